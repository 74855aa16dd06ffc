namespace LorviFen {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsLorviFen")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class dsLorviFen : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SingleItemsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSingleItemsRow(SingleItemsRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                dsLorviFen ds = new dsLorviFen();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "SingleItemsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ExamsRow : global::System.Data.DataRow {
            private ExamsDataTable tableExams;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ExamsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableExams = ((ExamsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ExamID {
                get {
                    return ((int)(this[this.tableExams.ExamIDColumn]));
                }
                set {
                    this[this.tableExams.ExamIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ExamName {
                get {
                    try {
                        return ((string)(this[this.tableExams.ExamNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExamName\' in table \'Exams\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExams.ExamNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MasteryLevel {
                get {
                    try {
                        return ((string)(this[this.tableExams.MasteryLevelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MasteryLevel\' in table \'Exams\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExams.MasteryLevelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TotalScore {
                get {
                    try {
                        return ((double)(this[this.tableExams.TotalScoreColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TotalScore\' in table \'Exams\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExams.TotalScoreColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool RequireName {
                get {
                    try {
                        return ((bool)(this[this.tableExams.RequireNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RequireName\' in table \'Exams\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExams.RequireNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FormType {
                get {
                    try {
                        return ((string)(this[this.tableExams.FormTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FormType\' in table \'Exams\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExams.FormTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NumberOfQuestions {
                get {
                    try {
                        return ((int)(this[this.tableExams.NumberOfQuestionsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NumberOfQuestions\' in table \'Exams\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExams.NumberOfQuestionsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Hidden {
                get {
                    try {
                        return ((bool)(this[this.tableExams.HiddenColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Hidden\' in table \'Exams\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableExams.HiddenColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExamNameNull() {
                return this.IsNull(this.tableExams.ExamNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExamNameNull() {
                this[this.tableExams.ExamNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMasteryLevelNull() {
                return this.IsNull(this.tableExams.MasteryLevelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMasteryLevelNull() {
                this[this.tableExams.MasteryLevelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalScoreNull() {
                return this.IsNull(this.tableExams.TotalScoreColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalScoreNull() {
                this[this.tableExams.TotalScoreColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRequireNameNull() {
                return this.IsNull(this.tableExams.RequireNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRequireNameNull() {
                this[this.tableExams.RequireNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFormTypeNull() {
                return this.IsNull(this.tableExams.FormTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFormTypeNull() {
                this[this.tableExams.FormTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNumberOfQuestionsNull() {
                return this.IsNull(this.tableExams.NumberOfQuestionsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNumberOfQuestionsNull() {
                this[this.tableExams.NumberOfQuestionsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiddenNull() {
                return this.IsNull(this.tableExams.HiddenColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHiddenNull() {
                this[this.tableExams.HiddenColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OutputSettingsRow : global::System.Data.DataRow {
            private OutputSettingsDataTable tableOutputSettings;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OutputSettingsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOutputSettings = ((OutputSettingsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OutputSettingsID {
                get {
                    return ((int)(this[this.tableOutputSettings.OutputSettingsIDColumn]));
                }
                set {
                    this[this.tableOutputSettings.OutputSettingsIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OutputSettingsName {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.OutputSettingsNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutputSettingsName\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.OutputSettingsNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StudentID {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.StudentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StudentID\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.StudentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StudentName {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.StudentNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StudentName\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.StudentNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TotalScoreMaxPoints {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.TotalScoreMaxPointsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TotalScoreMaxPoints\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.TotalScoreMaxPointsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TotalScorePoints {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.TotalScorePointsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TotalScorePoints\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.TotalScorePointsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TotalScorePercent {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.TotalScorePercentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TotalScorePercent\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.TotalScorePercentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MasteryLevel {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.MasteryLevelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MasteryLevel\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.MasteryLevelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SectionScoreMaxPoints {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.SectionScoreMaxPointsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SectionScoreMaxPoints\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.SectionScoreMaxPointsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SectionScorePoints {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.SectionScorePointsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SectionScorePoints\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.SectionScorePointsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SectionScorePercent {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.SectionScorePercentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SectionScorePercent\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.SectionScorePercentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StudentResponses {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.StudentResponsesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StudentResponses\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.StudentResponsesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CorrectAnswers {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.CorrectAnswersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CorrectAnswers\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.CorrectAnswersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TriesBeforeShowWrong {
                get {
                    try {
                        return ((int)(this[this.tableOutputSettings.TriesBeforeShowWrongColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TriesBeforeShowWrong\' in table \'OutputSettings\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.TriesBeforeShowWrongColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TriesBeforeShowKey {
                get {
                    try {
                        return ((int)(this[this.tableOutputSettings.TriesBeforeShowKeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TriesBeforeShowKey\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.TriesBeforeShowKeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ExportDelimiter {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.ExportDelimiterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExportDelimiter\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.ExportDelimiterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OtherDelimiter {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.OtherDelimiterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OtherDelimiter\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.OtherDelimiterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StudentAttempts {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.StudentAttemptsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StudentAttempts\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.StudentAttemptsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ClassMastery {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.ClassMasteryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ClassMastery\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.ClassMasteryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemAnalysis {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.ItemAnalysisColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemAnalysis\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.ItemAnalysisColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ViewType {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.ViewTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ViewType\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.ViewTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DefaultRow {
                get {
                    try {
                        return ((bool)(this[this.tableOutputSettings.DefaultRowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefaultRow\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.DefaultRowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TestStatistics {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.TestStatisticsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestStatistics\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.TestStatisticsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FreqDistChart {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.FreqDistChartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FreqDistChart\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.FreqDistChartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Hidden {
                get {
                    try {
                        return ((bool)(this[this.tableOutputSettings.HiddenColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Hidden\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.HiddenColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PrintToDefault {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.PrintToDefaultColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintToDefault\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.PrintToDefaultColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PrintToCard {
                get {
                    try {
                        return ((string)(this[this.tableOutputSettings.PrintToCardColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintToCard\' in table \'OutputSettings\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOutputSettings.PrintToCardColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOutputSettingsNameNull() {
                return this.IsNull(this.tableOutputSettings.OutputSettingsNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOutputSettingsNameNull() {
                this[this.tableOutputSettings.OutputSettingsNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStudentIDNull() {
                return this.IsNull(this.tableOutputSettings.StudentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStudentIDNull() {
                this[this.tableOutputSettings.StudentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStudentNameNull() {
                return this.IsNull(this.tableOutputSettings.StudentNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStudentNameNull() {
                this[this.tableOutputSettings.StudentNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalScoreMaxPointsNull() {
                return this.IsNull(this.tableOutputSettings.TotalScoreMaxPointsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalScoreMaxPointsNull() {
                this[this.tableOutputSettings.TotalScoreMaxPointsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalScorePointsNull() {
                return this.IsNull(this.tableOutputSettings.TotalScorePointsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalScorePointsNull() {
                this[this.tableOutputSettings.TotalScorePointsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalScorePercentNull() {
                return this.IsNull(this.tableOutputSettings.TotalScorePercentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalScorePercentNull() {
                this[this.tableOutputSettings.TotalScorePercentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMasteryLevelNull() {
                return this.IsNull(this.tableOutputSettings.MasteryLevelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMasteryLevelNull() {
                this[this.tableOutputSettings.MasteryLevelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSectionScoreMaxPointsNull() {
                return this.IsNull(this.tableOutputSettings.SectionScoreMaxPointsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSectionScoreMaxPointsNull() {
                this[this.tableOutputSettings.SectionScoreMaxPointsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSectionScorePointsNull() {
                return this.IsNull(this.tableOutputSettings.SectionScorePointsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSectionScorePointsNull() {
                this[this.tableOutputSettings.SectionScorePointsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSectionScorePercentNull() {
                return this.IsNull(this.tableOutputSettings.SectionScorePercentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSectionScorePercentNull() {
                this[this.tableOutputSettings.SectionScorePercentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStudentResponsesNull() {
                return this.IsNull(this.tableOutputSettings.StudentResponsesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStudentResponsesNull() {
                this[this.tableOutputSettings.StudentResponsesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCorrectAnswersNull() {
                return this.IsNull(this.tableOutputSettings.CorrectAnswersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCorrectAnswersNull() {
                this[this.tableOutputSettings.CorrectAnswersColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTriesBeforeShowWrongNull() {
                return this.IsNull(this.tableOutputSettings.TriesBeforeShowWrongColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTriesBeforeShowWrongNull() {
                this[this.tableOutputSettings.TriesBeforeShowWrongColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTriesBeforeShowKeyNull() {
                return this.IsNull(this.tableOutputSettings.TriesBeforeShowKeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTriesBeforeShowKeyNull() {
                this[this.tableOutputSettings.TriesBeforeShowKeyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExportDelimiterNull() {
                return this.IsNull(this.tableOutputSettings.ExportDelimiterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExportDelimiterNull() {
                this[this.tableOutputSettings.ExportDelimiterColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOtherDelimiterNull() {
                return this.IsNull(this.tableOutputSettings.OtherDelimiterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOtherDelimiterNull() {
                this[this.tableOutputSettings.OtherDelimiterColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStudentAttemptsNull() {
                return this.IsNull(this.tableOutputSettings.StudentAttemptsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStudentAttemptsNull() {
                this[this.tableOutputSettings.StudentAttemptsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClassMasteryNull() {
                return this.IsNull(this.tableOutputSettings.ClassMasteryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClassMasteryNull() {
                this[this.tableOutputSettings.ClassMasteryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemAnalysisNull() {
                return this.IsNull(this.tableOutputSettings.ItemAnalysisColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemAnalysisNull() {
                this[this.tableOutputSettings.ItemAnalysisColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsViewTypeNull() {
                return this.IsNull(this.tableOutputSettings.ViewTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetViewTypeNull() {
                this[this.tableOutputSettings.ViewTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefaultRowNull() {
                return this.IsNull(this.tableOutputSettings.DefaultRowColumn);
            }
        }
    }
}
