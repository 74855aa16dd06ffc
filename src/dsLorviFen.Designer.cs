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
        private OutputSettingsDataTable tableOutputSettings;
        
        private IDMaxValuesDataTable tableIDMaxValues;
        
        private StudentInfoDataTable tableStudentInfo;
        
        private GroupsDataTable tableGroups;
        
        private StudentsGroupsDataTable tableStudentsGroups;
        
        private ExamsDataTable tableExams;
        
        private SectionsDataTable tableSections;
        
        private KeyInfoDataTable tableKeyInfo;
        
        private TestsDataTable tableTests;
        
        private StudentResponsesDataTable tableStudentResponses;
        
        private SingleItemsDataTable tableSingleItems;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsLorviFen() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OutputSettingsDataTable OutputSettings {
            get {
                return this.tableOutputSettings;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IDMaxValuesDataTable IDMaxValues {
            get {
                return this.tableIDMaxValues;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public StudentInfoDataTable StudentInfo {
            get {
                return this.tableStudentInfo;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GroupsDataTable Groups {
            get {
                return this.tableGroups;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public StudentsGroupsDataTable StudentsGroups {
            get {
                return this.tableStudentsGroups;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExamsDataTable Exams {
            get {
                return this.tableExams;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SectionsDataTable Sections {
            get {
                return this.tableSections;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public KeyInfoDataTable KeyInfo {
            get {
                return this.tableKeyInfo;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TestsDataTable Tests {
            get {
                return this.tableTests;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public StudentResponsesDataTable StudentResponses {
            get {
                return this.tableStudentResponses;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SingleItemsDataTable SingleItems {
            get {
                return this.tableSingleItems;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsLorviFen";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsLorviFen.xsd";
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.EnforceConstraints = true;
            this.tableOutputSettings = new OutputSettingsDataTable();
            base.Tables.Add(this.tableOutputSettings);
            this.tableIDMaxValues = new IDMaxValuesDataTable();
            base.Tables.Add(this.tableIDMaxValues);
            this.tableStudentInfo = new StudentInfoDataTable();
            base.Tables.Add(this.tableStudentInfo);
            this.tableGroups = new GroupsDataTable();
            base.Tables.Add(this.tableGroups);
            this.tableStudentsGroups = new StudentsGroupsDataTable();
            base.Tables.Add(this.tableStudentsGroups);
            this.tableExams = new ExamsDataTable();
            base.Tables.Add(this.tableExams);
            this.tableSections = new SectionsDataTable();
            base.Tables.Add(this.tableSections);
            this.tableKeyInfo = new KeyInfoDataTable();
            base.Tables.Add(this.tableKeyInfo);
            this.tableTests = new TestsDataTable();
            base.Tables.Add(this.tableTests);
            this.tableStudentResponses = new StudentResponsesDataTable();
            base.Tables.Add(this.tableStudentResponses);
            this.tableSingleItems = new SingleItemsDataTable();
            base.Tables.Add(this.tableSingleItems);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public class OutputSettingsDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnOutputSettingsID;
            
            private global::System.Data.DataColumn columnOutputSettingsName;
            
            private global::System.Data.DataColumn columnStudentID;
            
            private global::System.Data.DataColumn columnStudentName;
            
            private global::System.Data.DataColumn columnTotalScoreMaxPoints;
            
            private global::System.Data.DataColumn columnTotalScorePoints;
            
            private global::System.Data.DataColumn columnTotalScorePercent;
            
            private global::System.Data.DataColumn columnMasteryLevel;
            
            private global::System.Data.DataColumn columnSectionScoreMaxPoints;
            
            private global::System.Data.DataColumn columnSectionScorePoints;
            
            private global::System.Data.DataColumn columnSectionScorePercent;
            
            private global::System.Data.DataColumn columnStudentResponses;
            
            private global::System.Data.DataColumn columnCorrectAnswers;
            
            private global::System.Data.DataColumn columnTriesBeforeShowWrong;
            
            private global::System.Data.DataColumn columnTriesBeforeShowKey;
            
            private global::System.Data.DataColumn columnExportDelimiter;
            
            private global::System.Data.DataColumn columnOtherDelimiter;
            
            private global::System.Data.DataColumn columnStudentAttempts;
            
            private global::System.Data.DataColumn columnClassMastery;
            
            private global::System.Data.DataColumn columnItemAnalysis;
            
            private global::System.Data.DataColumn columnViewType;
            
            private global::System.Data.DataColumn columnDefaultRow;
            
            private global::System.Data.DataColumn columnTestStatistics;
            
            private global::System.Data.DataColumn columnFreqDistChart;
            
            private global::System.Data.DataColumn columnHidden;
            
            private global::System.Data.DataColumn columnPrintToDefault;
            
            private global::System.Data.DataColumn columnPrintToCard;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OutputSettingsDataTable() {
                this.TableName = "OutputSettings";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OutputSettingsIDColumn {
                get {
                    return this.columnOutputSettingsID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OutputSettingsNameColumn {
                get {
                    return this.columnOutputSettingsName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StudentIDColumn {
                get {
                    return this.columnStudentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StudentNameColumn {
                get {
                    return this.columnStudentName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalScoreMaxPointsColumn {
                get {
                    return this.columnTotalScoreMaxPoints;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalScorePointsColumn {
                get {
                    return this.columnTotalScorePoints;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalScorePercentColumn {
                get {
                    return this.columnTotalScorePercent;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MasteryLevelColumn {
                get {
                    return this.columnMasteryLevel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SectionScoreMaxPointsColumn {
                get {
                    return this.columnSectionScoreMaxPoints;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SectionScorePointsColumn {
                get {
                    return this.columnSectionScorePoints;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SectionScorePercentColumn {
                get {
                    return this.columnSectionScorePercent;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StudentResponsesColumn {
                get {
                    return this.columnStudentResponses;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CorrectAnswersColumn {
                get {
                    return this.columnCorrectAnswers;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TriesBeforeShowWrongColumn {
                get {
                    return this.columnTriesBeforeShowWrong;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TriesBeforeShowKeyColumn {
                get {
                    return this.columnTriesBeforeShowKey;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExportDelimiterColumn {
                get {
                    return this.columnExportDelimiter;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OtherDelimiterColumn {
                get {
                    return this.columnOtherDelimiter;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StudentAttemptsColumn {
                get {
                    return this.columnStudentAttempts;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ClassMasteryColumn {
                get {
                    return this.columnClassMastery;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemAnalysisColumn {
                get {
                    return this.columnItemAnalysis;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ViewTypeColumn {
                get {
                    return this.columnViewType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefaultRowColumn {
                get {
                    return this.columnDefaultRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TestStatisticsColumn {
                get {
                    return this.columnTestStatistics;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FreqDistChartColumn {
                get {
                    return this.columnFreqDistChart;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HiddenColumn {
                get {
                    return this.columnHidden;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PrintToDefaultColumn {
                get {
                    return this.columnPrintToDefault;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PrintToCardColumn {
                get {
                    return this.columnPrintToCard;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnOutputSettingsID = new global::System.Data.DataColumn("OutputSettingsID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutputSettingsID);
                this.columnOutputSettingsName = new global::System.Data.DataColumn("OutputSettingsName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutputSettingsName);
                this.columnStudentID = new global::System.Data.DataColumn("StudentID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStudentID);
                this.columnStudentName = new global::System.Data.DataColumn("StudentName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStudentName);
                this.columnTotalScoreMaxPoints = new global::System.Data.DataColumn("TotalScoreMaxPoints", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalScoreMaxPoints);
                this.columnTotalScorePoints = new global::System.Data.DataColumn("TotalScorePoints", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalScorePoints);
                this.columnTotalScorePercent = new global::System.Data.DataColumn("TotalScorePercent", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalScorePercent);
                this.columnMasteryLevel = new global::System.Data.DataColumn("MasteryLevel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasteryLevel);
                this.columnSectionScoreMaxPoints = new global::System.Data.DataColumn("SectionScoreMaxPoints", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSectionScoreMaxPoints);
                this.columnSectionScorePoints = new global::System.Data.DataColumn("SectionScorePoints", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSectionScorePoints);
                this.columnSectionScorePercent = new global::System.Data.DataColumn("SectionScorePercent", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSectionScorePercent);
                this.columnStudentResponses = new global::System.Data.DataColumn("StudentResponses", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStudentResponses);
                this.columnCorrectAnswers = new global::System.Data.DataColumn("CorrectAnswers", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCorrectAnswers);
                this.columnTriesBeforeShowWrong = new global::System.Data.DataColumn("TriesBeforeShowWrong", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTriesBeforeShowWrong);
                this.columnTriesBeforeShowKey = new global::System.Data.DataColumn("TriesBeforeShowKey", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTriesBeforeShowKey);
                this.columnExportDelimiter = new global::System.Data.DataColumn("ExportDelimiter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExportDelimiter);
                this.columnOtherDelimiter = new global::System.Data.DataColumn("OtherDelimiter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOtherDelimiter);
                this.columnStudentAttempts = new global::System.Data.DataColumn("StudentAttempts", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStudentAttempts);
                this.columnClassMastery = new global::System.Data.DataColumn("ClassMastery", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClassMastery);
                this.columnItemAnalysis = new global::System.Data.DataColumn("ItemAnalysis", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemAnalysis);
                this.columnViewType = new global::System.Data.DataColumn("ViewType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewType);
                this.columnDefaultRow = new global::System.Data.DataColumn("DefaultRow", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefaultRow);
                this.columnTestStatistics = new global::System.Data.DataColumn("TestStatistics", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestStatistics);
                this.columnFreqDistChart = new global::System.Data.DataColumn("FreqDistChart", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreqDistChart);
                this.columnHidden = new global::System.Data.DataColumn("Hidden", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHidden);
                this.columnPrintToDefault = new global::System.Data.DataColumn("PrintToDefault", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintToDefault);
                this.columnPrintToCard = new global::System.Data.DataColumn("PrintToCard", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintToCard);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnOutputSettingsID}, true));
                this.columnOutputSettingsID.AllowDBNull = false;
                this.columnOutputSettingsID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OutputSettingsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OutputSettingsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public class IDMaxValuesDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnIDMaxValuesID;
            
            private global::System.Data.DataColumn columnTableName;
            
            private global::System.Data.DataColumn columnIDMaxValue;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IDMaxValuesDataTable() {
                this.TableName = "IDMaxValues";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDMaxValuesIDColumn {
                get {
                    return this.columnIDMaxValuesID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TableNameColumn {
                get {
                    return this.columnTableName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDMaxValueColumn {
                get {
                    return this.columnIDMaxValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnIDMaxValuesID = new global::System.Data.DataColumn("IDMaxValuesID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDMaxValuesID);
                this.columnTableName = new global::System.Data.DataColumn("TableName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableName);
                this.columnIDMaxValue = new global::System.Data.DataColumn("IDMaxValue", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDMaxValue);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIDMaxValuesID}, true));
                this.columnIDMaxValuesID.AllowDBNull = false;
                this.columnIDMaxValuesID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IDMaxValuesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IDMaxValuesRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public class StudentInfoDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnStudentInfoID;
            
            private global::System.Data.DataColumn columnStudentID;
            
            private global::System.Data.DataColumn columnStudentLastName;
            
            private global::System.Data.DataColumn columnStudentFirstName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StudentInfoDataTable() {
                this.TableName = "StudentInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StudentInfoIDColumn {
                get {
                    return this.columnStudentInfoID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StudentIDColumn {
                get {
                    return this.columnStudentID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StudentLastNameColumn {
                get {
                    return this.columnStudentLastName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StudentFirstNameColumn {
                get {
                    return this.columnStudentFirstName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnStudentInfoID = new global::System.Data.DataColumn("StudentInfoID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStudentInfoID);
                this.columnStudentID = new global::System.Data.DataColumn("StudentID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStudentID);
                this.columnStudentLastName = new global::System.Data.DataColumn("StudentLastName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStudentLastName);
                this.columnStudentFirstName = new global::System.Data.DataColumn("StudentFirstName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStudentFirstName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnStudentInfoID}, true));
                this.columnStudentInfoID.AllowDBNull = false;
                this.columnStudentInfoID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StudentInfoRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(StudentInfoRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public class GroupsDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnGroupID;
            
            private global::System.Data.DataColumn columnGroupName;
            
            private global::System.Data.DataColumn columnDefaultRow;
            
            private global::System.Data.DataColumn columnHidden;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GroupsDataTable() {
                this.TableName = "Groups";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupIDColumn {
                get {
                    return this.columnGroupID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupNameColumn {
                get {
                    return this.columnGroupName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefaultRowColumn {
                get {
                    return this.columnDefaultRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HiddenColumn {
                get {
                    return this.columnHidden;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnGroupID = new global::System.Data.DataColumn("GroupID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnGroupName = new global::System.Data.DataColumn("GroupName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupName);
                this.columnDefaultRow = new global::System.Data.DataColumn("DefaultRow", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefaultRow);
                this.columnHidden = new global::System.Data.DataColumn("Hidden", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHidden);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnGroupID}, true));
                this.columnGroupID.AllowDBNull = false;
                this.columnGroupID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GroupsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(GroupsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public class StudentsGroupsDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnStudentsGroupsID;
            
            private global::System.Data.DataColumn columnStudentInfoID;
            
            private global::System.Data.DataColumn columnGroupID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StudentsGroupsDataTable() {
                this.TableName = "StudentsGroups";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StudentsGroupsIDColumn {
                get {
                    return this.columnStudentsGroupsID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StudentInfoIDColumn {
                get {
                    return this.columnStudentInfoID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupIDColumn {
                get {
                    return this.columnGroupID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnStudentsGroupsID = new global::System.Data.DataColumn("StudentsGroupsID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStudentsGroupsID);
                this.columnStudentInfoID = new global::System.Data.DataColumn("StudentInfoID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStudentInfoID);
                this.columnGroupID = new global::System.Data.DataColumn("GroupID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnStudentsGroupsID}, true));
                this.columnStudentsGroupsID.AllowDBNull = false;
                this.columnStudentsGroupsID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StudentsGroupsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(StudentsGroupsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public class ExamsDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnExamID;
            
            private global::System.Data.DataColumn columnExamName;
            
            private global::System.Data.DataColumn columnMasteryLevel;
            
            private global::System.Data.DataColumn columnTotalScore;
            
            private global::System.Data.DataColumn columnRequireName;
            
            private global::System.Data.DataColumn columnFormType;
            
            private global::System.Data.DataColumn columnNumberOfQuestions;
            
            private global::System.Data.DataColumn columnHidden;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ExamsDataTable() {
                this.TableName = "Exams";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExamIDColumn {
                get {
                    return this.columnExamID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExamNameColumn {
                get {
                    return this.columnExamName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MasteryLevelColumn {
                get {
                    return this.columnMasteryLevel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalScoreColumn {
                get {
                    return this.columnTotalScore;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RequireNameColumn {
                get {
                    return this.columnRequireName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FormTypeColumn {
                get {
                    return this.columnFormType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NumberOfQuestionsColumn {
                get {
                    return this.columnNumberOfQuestions;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HiddenColumn {
                get {
                    return this.columnHidden;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnExamID = new global::System.Data.DataColumn("ExamID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExamID);
                this.columnExamName = new global::System.Data.DataColumn("ExamName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExamName);
                this.columnMasteryLevel = new global::System.Data.DataColumn("MasteryLevel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasteryLevel);
                this.columnTotalScore = new global::System.Data.DataColumn("TotalScore", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalScore);
                this.columnRequireName = new global::System.Data.DataColumn("RequireName", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequireName);
                this.columnFormType = new global::System.Data.DataColumn("FormType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFormType);
                this.columnNumberOfQuestions = new global::System.Data.DataColumn("NumberOfQuestions", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberOfQuestions);
                this.columnHidden = new global::System.Data.DataColumn("Hidden", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHidden);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnExamID}, true));
                this.columnExamID.AllowDBNull = false;
                this.columnExamID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ExamsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ExamsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public class SectionsDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnSectionID;
            
            private global::System.Data.DataColumn columnExamID;
            
            private global::System.Data.DataColumn columnSectionName;
            
            private global::System.Data.DataColumn columnTotalPoints;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SectionsDataTable() {
                this.TableName = "Sections";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SectionIDColumn {
                get {
                    return this.columnSectionID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExamIDColumn {
                get {
                    return this.columnExamID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SectionNameColumn {
                get {
                    return this.columnSectionName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalPointsColumn {
                get {
                    return this.columnTotalPoints;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnSectionID = new global::System.Data.DataColumn("SectionID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSectionID);
                this.columnExamID = new global::System.Data.DataColumn("ExamID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExamID);
                this.columnSectionName = new global::System.Data.DataColumn("SectionName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSectionName);
                this.columnTotalPoints = new global::System.Data.DataColumn("TotalPoints", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalPoints);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSectionID}, true));
                this.columnSectionID.AllowDBNull = false;
                this.columnSectionID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SectionsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SectionsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public class KeyInfoDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnKeyInfoID;
            
            private global::System.Data.DataColumn columnExamID;
            
            private global::System.Data.DataColumn columnSectionID;
            
            private global::System.Data.DataColumn columnTestForm;
            
            private global::System.Data.DataColumn columnQuestion;
            
            private global::System.Data.DataColumn columnAnswer;
            
            private global::System.Data.DataColumn columnPoints;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KeyInfoDataTable() {
                this.TableName = "KeyInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KeyInfoIDColumn {
                get {
                    return this.columnKeyInfoID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExamIDColumn {
                get {
                    return this.columnExamID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SectionIDColumn {
                get {
                    return this.columnSectionID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TestFormColumn {
                get {
                    return this.columnTestForm;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QuestionColumn {
                get {
                    return this.columnQuestion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AnswerColumn {
                get {
                    return this.columnAnswer;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PointsColumn {
                get {
                    return this.columnPoints;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnKeyInfoID = new global::System.Data.DataColumn("KeyInfoID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKeyInfoID);
                this.columnExamID = new global::System.Data.DataColumn("ExamID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExamID);
                this.columnSectionID = new global::System.Data.DataColumn("SectionID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSectionID);
                this.columnTestForm = new global::System.Data.DataColumn("TestForm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestForm);
                this.columnQuestion = new global::System.Data.DataColumn("Question", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuestion);
                this.columnAnswer = new global::System.Data.DataColumn("Answer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnswer);
                this.columnPoints = new global::System.Data.DataColumn("Points", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPoints);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnKeyInfoID}, true));
                this.columnKeyInfoID.AllowDBNull = false;
                this.columnKeyInfoID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new KeyInfoRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(KeyInfoRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public class TestsDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnTestID;
            
            private global::System.Data.DataColumn columnTestName;
            
            private global::System.Data.DataColumn columnExamID;
            
            private global::System.Data.DataColumn columnGroupID;
            
            private global::System.Data.DataColumn columnOutputSettingsID;
            
            private global::System.Data.DataColumn columnHidden;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TestsDataTable() {
                this.TableName = "Tests";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TestIDColumn {
                get {
                    return this.columnTestID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TestNameColumn {
                get {
                    return this.columnTestName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExamIDColumn {
                get {
                    return this.columnExamID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupIDColumn {
                get {
                    return this.columnGroupID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OutputSettingsIDColumn {
                get {
                    return this.columnOutputSettingsID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HiddenColumn {
                get {
                    return this.columnHidden;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnTestID = new global::System.Data.DataColumn("TestID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestID);
                this.columnTestName = new global::System.Data.DataColumn("TestName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestName);
                this.columnExamID = new global::System.Data.DataColumn("ExamID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExamID);
                this.columnGroupID = new global::System.Data.DataColumn("GroupID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnOutputSettingsID = new global::System.Data.DataColumn("OutputSettingsID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutputSettingsID);
                this.columnHidden = new global::System.Data.DataColumn("Hidden", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHidden);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnTestID}, true));
                this.columnTestID.AllowDBNull = false;
                this.columnTestID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TestsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TestsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public class StudentResponsesDataTable : global::System.Data.DataTable {
            
            private global::System.Data.DataColumn columnStudentResponseID;
            
            private global::System.Data.DataColumn columnStudentInfoID;
            
            private global::System.Data.DataColumn columnTestID;
            
            private global::System.Data.DataColumn columnAnswers;
            
            private global::System.Data.DataColumn columnAnswers2;
            
            private global::System.Data.DataColumn columnAttempt;
            
            private global::System.Data.DataColumn columnTestForm;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StudentResponsesDataTable() {
                this.TableName = "StudentResponses";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StudentResponseIDColumn {
                get {
                    return this.columnStudentResponseID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StudentInfoIDColumn {
                get {
                    return this.columnStudentInfoID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TestIDColumn {
                get {
                    return this.columnTestID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AnswersColumn {
                get {
                    return this.columnAnswers;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Answers2Column {
                get {
                    return this.columnAnswers2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AttemptColumn {
                get {
                    return this.columnAttempt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TestFormColumn {
                get {
                    return this.columnTestForm;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnStudentResponseID = new global::System.Data.DataColumn("StudentResponseID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStudentResponseID);
                this.columnStudentInfoID = new global::System.Data.DataColumn("StudentInfoID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStudentInfoID);
                this.columnTestID = new global::System.Data.DataColumn("TestID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestID);
                this.columnAnswers = new global::System.Data.DataColumn("Answers", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnswers);
                this.columnAnswers2 = new global::System.Data.DataColumn("Answers2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnswers2);
                this.columnAttempt = new global::System.Data.DataColumn("Attempt", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAttempt);
                this.columnTestForm = new global::System.Data.DataColumn("TestForm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestForm);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnStudentResponseID}, true));
                this.columnStudentResponseID.AllowDBNull = false;
                this.columnStudentResponseID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StudentResponsesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(StudentResponsesRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SingleItemsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnSingleItemsID;
            
            private global::System.Data.DataColumn columnScannerSensitivity;
            
            private global::System.Data.DataColumn columnProgramVersion;
            
            private global::System.Data.DataColumn columnProgramDate;
            
            private global::System.Data.DataColumn columnExportPath;
            
            private global::System.Data.DataColumn columnScannerWaitTime;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SingleItemsDataTable() {
                this.TableName = "SingleItems";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SingleItemsIDColumn {
                get {
                    return this.columnSingleItemsID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScannerSensitivityColumn {
                get {
                    return this.columnScannerSensitivity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProgramVersionColumn {
                get {
                    return this.columnProgramVersion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProgramDateColumn {
                get {
                    return this.columnProgramDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExportPathColumn {
                get {
                    return this.columnExportPath;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScannerWaitTimeColumn {
                get {
                    return this.columnScannerWaitTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnSingleItemsID = new global::System.Data.DataColumn("SingleItemsID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSingleItemsID);
                this.columnScannerSensitivity = new global::System.Data.DataColumn("ScannerSensitivity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScannerSensitivity);
                this.columnProgramVersion = new global::System.Data.DataColumn("ProgramVersion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProgramVersion);
                this.columnProgramDate = new global::System.Data.DataColumn("ProgramDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProgramDate);
                this.columnExportPath = new global::System.Data.DataColumn("ExportPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExportPath);
                this.columnScannerWaitTime = new global::System.Data.DataColumn("ScannerWaitTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScannerWaitTime);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSingleItemsID}, true));
                this.columnSingleItemsID.AllowDBNull = false;
                this.columnSingleItemsID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SingleItemsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SingleItemsRow);
            }
        }
        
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
