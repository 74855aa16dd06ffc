#pragma warning disable 1591

namespace LorviFen {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsLorviFen : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OutputSettingsRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefaultRowNull() {
                this[this.tableOutputSettings.DefaultRowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestStatisticsNull() {
                return this.IsNull(this.tableOutputSettings.TestStatisticsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestStatisticsNull() {
                this[this.tableOutputSettings.TestStatisticsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFreqDistChartNull() {
                return this.IsNull(this.tableOutputSettings.FreqDistChartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFreqDistChartNull() {
                this[this.tableOutputSettings.FreqDistChartColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiddenNull() {
                return this.IsNull(this.tableOutputSettings.HiddenColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHiddenNull() {
                this[this.tableOutputSettings.HiddenColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrintToDefaultNull() {
                return this.IsNull(this.tableOutputSettings.PrintToDefaultColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrintToDefaultNull() {
                this[this.tableOutputSettings.PrintToDefaultColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrintToCardNull() {
                return this.IsNull(this.tableOutputSettings.PrintToCardColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrintToCardNull() {
                this[this.tableOutputSettings.PrintToCardColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IDMaxValuesRow : global::System.Data.DataRow {
            
            private IDMaxValuesDataTable tableIDMaxValues;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IDMaxValuesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIDMaxValues = ((IDMaxValuesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDMaxValuesID {
                get {
                    return ((int)(this[this.tableIDMaxValues.IDMaxValuesIDColumn]));
                }
                set {
                    this[this.tableIDMaxValues.IDMaxValuesIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TableName {
                get {
                    try {
                        return ((string)(this[this.tableIDMaxValues.TableNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TableName\' in table \'IDMaxValues\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIDMaxValues.TableNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDMaxValue {
                get {
                    try {
                        return ((int)(this[this.tableIDMaxValues.IDMaxValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDMaxValue\' in table \'IDMaxValues\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableIDMaxValues.IDMaxValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTableNameNull() {
                return this.IsNull(this.tableIDMaxValues.TableNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTableNameNull() {
                this[this.tableIDMaxValues.TableNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDMaxValueNull() {
                return this.IsNull(this.tableIDMaxValues.IDMaxValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDMaxValueNull() {
                this[this.tableIDMaxValues.IDMaxValueColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class KeyInfoRow : global::System.Data.DataRow {
            
            private KeyInfoDataTable tableKeyInfo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal KeyInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableKeyInfo = ((KeyInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int KeyInfoID {
                get {
                    return ((int)(this[this.tableKeyInfo.KeyInfoIDColumn]));
                }
                set {
                    this[this.tableKeyInfo.KeyInfoIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ExamID {
                get {
                    try {
                        return ((int)(this[this.tableKeyInfo.ExamIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExamID\' in table \'KeyInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKeyInfo.ExamIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SectionID {
                get {
                    try {
                        return ((int)(this[this.tableKeyInfo.SectionIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SectionID\' in table \'KeyInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKeyInfo.SectionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TestForm {
                get {
                    try {
                        return ((string)(this[this.tableKeyInfo.TestFormColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestForm\' in table \'KeyInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKeyInfo.TestFormColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Question {
                get {
                    try {
                        return ((int)(this[this.tableKeyInfo.QuestionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Question\' in table \'KeyInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKeyInfo.QuestionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Answer {
                get {
                    try {
                        return ((string)(this[this.tableKeyInfo.AnswerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Answer\' in table \'KeyInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKeyInfo.AnswerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Points {
                get {
                    try {
                        return ((double)(this[this.tableKeyInfo.PointsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Points\' in table \'KeyInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKeyInfo.PointsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExamIDNull() {
                return this.IsNull(this.tableKeyInfo.ExamIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExamIDNull() {
                this[this.tableKeyInfo.ExamIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSectionIDNull() {
                return this.IsNull(this.tableKeyInfo.SectionIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSectionIDNull() {
                this[this.tableKeyInfo.SectionIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestFormNull() {
                return this.IsNull(this.tableKeyInfo.TestFormColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestFormNull() {
                this[this.tableKeyInfo.TestFormColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQuestionNull() {
                return this.IsNull(this.tableKeyInfo.QuestionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQuestionNull() {
                this[this.tableKeyInfo.QuestionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAnswerNull() {
                return this.IsNull(this.tableKeyInfo.AnswerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAnswerNull() {
                this[this.tableKeyInfo.AnswerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPointsNull() {
                return this.IsNull(this.tableKeyInfo.PointsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPointsNull() {
                this[this.tableKeyInfo.PointsColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SectionsRow : global::System.Data.DataRow {
            
            private SectionsDataTable tableSections;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SectionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSections = ((SectionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SectionID {
                get {
                    return ((int)(this[this.tableSections.SectionIDColumn]));
                }
                set {
                    this[this.tableSections.SectionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ExamID {
                get {
                    try {
                        return ((int)(this[this.tableSections.ExamIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExamID\' in table \'Sections\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSections.ExamIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SectionName {
                get {
                    try {
                        return ((string)(this[this.tableSections.SectionNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SectionName\' in table \'Sections\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSections.SectionNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TotalPoints {
                get {
                    try {
                        return ((double)(this[this.tableSections.TotalPointsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TotalPoints\' in table \'Sections\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSections.TotalPointsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExamIDNull() {
                return this.IsNull(this.tableSections.ExamIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExamIDNull() {
                this[this.tableSections.ExamIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSectionNameNull() {
                return this.IsNull(this.tableSections.SectionNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSectionNameNull() {
                this[this.tableSections.SectionNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalPointsNull() {
                return this.IsNull(this.tableSections.TotalPointsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalPointsNull() {
                this[this.tableSections.TotalPointsColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TestsRow : global::System.Data.DataRow {
            
            private TestsDataTable tableTests;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TestsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTests = ((TestsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TestID {
                get {
                    return ((int)(this[this.tableTests.TestIDColumn]));
                }
                set {
                    this[this.tableTests.TestIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TestName {
                get {
                    try {
                        return ((string)(this[this.tableTests.TestNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestName\' in table \'Tests\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTests.TestNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ExamID {
                get {
                    try {
                        return ((int)(this[this.tableTests.ExamIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ExamID\' in table \'Tests\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTests.ExamIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GroupID {
                get {
                    try {
                        return ((int)(this[this.tableTests.GroupIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GroupID\' in table \'Tests\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTests.GroupIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OutputSettingsID {
                get {
                    try {
                        return ((int)(this[this.tableTests.OutputSettingsIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutputSettingsID\' in table \'Tests\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTests.OutputSettingsIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Hidden {
                get {
                    try {
                        return ((bool)(this[this.tableTests.HiddenColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Hidden\' in table \'Tests\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTests.HiddenColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestNameNull() {
                return this.IsNull(this.tableTests.TestNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestNameNull() {
                this[this.tableTests.TestNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExamIDNull() {
                return this.IsNull(this.tableTests.ExamIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExamIDNull() {
                this[this.tableTests.ExamIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupIDNull() {
                return this.IsNull(this.tableTests.GroupIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupIDNull() {
                this[this.tableTests.GroupIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOutputSettingsIDNull() {
                return this.IsNull(this.tableTests.OutputSettingsIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOutputSettingsIDNull() {
                this[this.tableTests.OutputSettingsIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiddenNull() {
                return this.IsNull(this.tableTests.HiddenColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHiddenNull() {
                this[this.tableTests.HiddenColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class StudentInfoRow : global::System.Data.DataRow {
            
            private StudentInfoDataTable tableStudentInfo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StudentInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStudentInfo = ((StudentInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StudentInfoID {
                get {
                    return ((int)(this[this.tableStudentInfo.StudentInfoIDColumn]));
                }
                set {
                    this[this.tableStudentInfo.StudentInfoIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StudentID {
                get {
                    try {
                        return ((string)(this[this.tableStudentInfo.StudentIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StudentID\' in table \'StudentInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStudentInfo.StudentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StudentLastName {
                get {
                    try {
                        return ((string)(this[this.tableStudentInfo.StudentLastNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StudentLastName\' in table \'StudentInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStudentInfo.StudentLastNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StudentFirstName {
                get {
                    try {
                        return ((string)(this[this.tableStudentInfo.StudentFirstNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StudentFirstName\' in table \'StudentInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStudentInfo.StudentFirstNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStudentIDNull() {
                return this.IsNull(this.tableStudentInfo.StudentIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStudentIDNull() {
                this[this.tableStudentInfo.StudentIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStudentLastNameNull() {
                return this.IsNull(this.tableStudentInfo.StudentLastNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStudentLastNameNull() {
                this[this.tableStudentInfo.StudentLastNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStudentFirstNameNull() {
                return this.IsNull(this.tableStudentInfo.StudentFirstNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStudentFirstNameNull() {
                this[this.tableStudentInfo.StudentFirstNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class GroupsRow : global::System.Data.DataRow {
            
            private GroupsDataTable tableGroups;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal GroupsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGroups = ((GroupsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GroupID {
                get {
                    return ((int)(this[this.tableGroups.GroupIDColumn]));
                }
                set {
                    this[this.tableGroups.GroupIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GroupName {
                get {
                    try {
                        return ((string)(this[this.tableGroups.GroupNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GroupName\' in table \'Groups\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGroups.GroupNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DefaultRow {
                get {
                    try {
                        return ((bool)(this[this.tableGroups.DefaultRowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefaultRow\' in table \'Groups\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGroups.DefaultRowColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Hidden {
                get {
                    try {
                        return ((bool)(this[this.tableGroups.HiddenColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Hidden\' in table \'Groups\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGroups.HiddenColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupNameNull() {
                return this.IsNull(this.tableGroups.GroupNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupNameNull() {
                this[this.tableGroups.GroupNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefaultRowNull() {
                return this.IsNull(this.tableGroups.DefaultRowColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefaultRowNull() {
                this[this.tableGroups.DefaultRowColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHiddenNull() {
                return this.IsNull(this.tableGroups.HiddenColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHiddenNull() {
                this[this.tableGroups.HiddenColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class StudentsGroupsRow : global::System.Data.DataRow {
            
            private StudentsGroupsDataTable tableStudentsGroups;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StudentsGroupsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStudentsGroups = ((StudentsGroupsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StudentsGroupsID {
                get {
                    return ((int)(this[this.tableStudentsGroups.StudentsGroupsIDColumn]));
                }
                set {
                    this[this.tableStudentsGroups.StudentsGroupsIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StudentInfoID {
                get {
                    try {
                        return ((int)(this[this.tableStudentsGroups.StudentInfoIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StudentInfoID\' in table \'StudentsGroups\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStudentsGroups.StudentInfoIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GroupID {
                get {
                    try {
                        return ((int)(this[this.tableStudentsGroups.GroupIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GroupID\' in table \'StudentsGroups\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStudentsGroups.GroupIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStudentInfoIDNull() {
                return this.IsNull(this.tableStudentsGroups.StudentInfoIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStudentInfoIDNull() {
                this[this.tableStudentsGroups.StudentInfoIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupIDNull() {
                return this.IsNull(this.tableStudentsGroups.GroupIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupIDNull() {
                this[this.tableStudentsGroups.GroupIDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class StudentResponsesRow : global::System.Data.DataRow {
            
            private StudentResponsesDataTable tableStudentResponses;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StudentResponsesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStudentResponses = ((StudentResponsesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StudentResponseID {
                get {
                    return ((int)(this[this.tableStudentResponses.StudentResponseIDColumn]));
                }
                set {
                    this[this.tableStudentResponses.StudentResponseIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StudentInfoID {
                get {
                    try {
                        return ((int)(this[this.tableStudentResponses.StudentInfoIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StudentInfoID\' in table \'StudentResponses\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStudentResponses.StudentInfoIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TestID {
                get {
                    try {
                        return ((int)(this[this.tableStudentResponses.TestIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestID\' in table \'StudentResponses\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStudentResponses.TestIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Answers {
                get {
                    try {
                        return ((string)(this[this.tableStudentResponses.AnswersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Answers\' in table \'StudentResponses\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStudentResponses.AnswersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Answers2 {
                get {
                    try {
                        return ((string)(this[this.tableStudentResponses.Answers2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Answers2\' in table \'StudentResponses\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStudentResponses.Answers2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Attempt {
                get {
                    try {
                        return ((int)(this[this.tableStudentResponses.AttemptColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Attempt\' in table \'StudentResponses\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStudentResponses.AttemptColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TestForm {
                get {
                    try {
                        return ((string)(this[this.tableStudentResponses.TestFormColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TestForm\' in table \'StudentResponses\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStudentResponses.TestFormColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStudentInfoIDNull() {
                return this.IsNull(this.tableStudentResponses.StudentInfoIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStudentInfoIDNull() {
                this[this.tableStudentResponses.StudentInfoIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestIDNull() {
                return this.IsNull(this.tableStudentResponses.TestIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestIDNull() {
                this[this.tableStudentResponses.TestIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAnswersNull() {
                return this.IsNull(this.tableStudentResponses.AnswersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAnswersNull() {
                this[this.tableStudentResponses.AnswersColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
