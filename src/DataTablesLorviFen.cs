/*
 * Builds a new Jet database file at the path given to the constructor and defines its whole schema
 * in one pass through ADOX. CreateTables creates the file through a catalog. For each of eleven
 * tables it appends the columns, binds each column to that catalog and appends the table. Only
 * then does it add a unique primary-key index on the table's integer ID column. Nothing links the
 * tables at the database level: columns such as ExamID or GroupID in other tables are plain
 * integers, so any relation among them is kept by the code that reads and writes rows.
 */
using System;

using ADOX;

namespace LorviFen
{
    /// <summary>
    /// Holds only the target file path; an instance is used by calling CreateTables, which creates
    /// the database file rather than opening an existing one.
    /// </summary>
    class DataTablesLorviFen
    {
        /// <summary>
        /// File system path of the database to create; it is inserted into the connection string as
        /// the data source value.
        /// </summary>
        private string dataBasePath;
        public DataTablesLorviFen(string dataBasePath)
        {
            this.dataBasePath = dataBasePath;
        }
        /// <summary>
        /// Creates the database and every table in a fixed order. No step is wrapped in error
        /// handling, so an exception from Create or any Append ends the call partway, leaving the
        /// file and whichever tables were appended before the failure.
        /// </summary>
        public void CreateTables()
        {
            // The catalog both creates the file and serves as the parent that each column is bound
            // to below, so it must exist before any table is built.
            ADOX.Catalog cat = new Catalog();
            // The engine option is not part of this string; it is added only for the Create call
            // on the next line.
            string connectionString = ("provider=Microsoft.JET.OLEDB.4.0;data source= " + dataBasePath + ";");
            // Create makes the new database file and connects the catalog to it; every table
            // appended later lands in this file.
            cat.Create(connectionString + "Jet OLEDB:Engine Type = 5");
            // Tables are assembled in memory first: columns are added to the Table object, and the
            // table reaches the database only at cat.Tables.Append.
            ADOX.Table table1 = new Table();
            table1.Name = "OutputSettings";
            // Each Append passes name, data type and defined size. For adVarWChar the size is the
            // column's maximum length in characters, for example 40 for OutputSettingsName; for
            // adInteger the 4 matches the type's byte width.
            table1.Columns.Append("OutputSettingsID", ADOX.DataTypeEnum.adInteger, 4);
            // Each column is looked up again by the name just appended and bound to the catalog;
            // the lookup string must match the Append name exactly, or the indexer call fails.
            table1.Columns["OutputSettingsID"].ParentCatalog = cat;
            table1.Columns.Append("OutputSettingsName", ADOX.DataTypeEnum.adVarWChar, 40);
            table1.Columns["OutputSettingsName"].ParentCatalog = cat;
            table1.Columns.Append("StudentID", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["StudentID"].ParentCatalog = cat;
            table1.Columns.Append("StudentName", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["StudentName"].ParentCatalog = cat;
            table1.Columns.Append("TotalScoreMaxPoints", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["TotalScoreMaxPoints"].ParentCatalog = cat;
            table1.Columns.Append("TotalScorePoints", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["TotalScorePoints"].ParentCatalog = cat;
            table1.Columns.Append("TotalScorePercent", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["TotalScorePercent"].ParentCatalog = cat;
            table1.Columns.Append("MasteryLevel", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["MasteryLevel"].ParentCatalog = cat;
            table1.Columns.Append("SectionScoreMaxPoints", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["SectionScoreMaxPoints"].ParentCatalog = cat;
            table1.Columns.Append("SectionScorePoints", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["SectionScorePoints"].ParentCatalog = cat;
            table1.Columns.Append("SectionScorePercent", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["SectionScorePercent"].ParentCatalog = cat;
            table1.Columns.Append("StudentResponses", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["StudentResponses"].ParentCatalog = cat;
            table1.Columns.Append("CorrectAnswers", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["CorrectAnswers"].ParentCatalog = cat;
            // The two Tries columns are integers, unlike most fields of this table, which are
            // stored as short text of up to 8 characters.
            table1.Columns.Append("TriesBeforeShowWrong", ADOX.DataTypeEnum.adInteger, 4);
            table1.Columns["TriesBeforeShowWrong"].ParentCatalog = cat;
            table1.Columns.Append("TriesBeforeShowKey", ADOX.DataTypeEnum.adInteger, 4);
            table1.Columns["TriesBeforeShowKey"].ParentCatalog = cat;
            table1.Columns.Append("ExportDelimiter", ADOX.DataTypeEnum.adVarWChar, 4);
            table1.Columns["ExportDelimiter"].ParentCatalog = cat;
            table1.Columns.Append("OtherDelimiter", ADOX.DataTypeEnum.adVarWChar, 4);
            table1.Columns["OtherDelimiter"].ParentCatalog = cat;
            table1.Columns.Append("StudentAttempts", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["StudentAttempts"].ParentCatalog = cat;
            table1.Columns.Append("ClassMastery", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["ClassMastery"].ParentCatalog = cat;
            table1.Columns.Append("ItemAnalysis", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["ItemAnalysis"].ParentCatalog = cat;
            table1.Columns.Append("ViewType", ADOX.DataTypeEnum.adVarWChar, 4);
            table1.Columns["ViewType"].ParentCatalog = cat;
            // adBoolean columns such as DefaultRow and Hidden are yes/no fields; the size passed
            // with them is given as 4, like the integer columns.
            table1.Columns.Append("DefaultRow", ADOX.DataTypeEnum.adBoolean, 4);
            table1.Columns["DefaultRow"].ParentCatalog = cat;
            table1.Columns.Append("TestStatistics", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["TestStatistics"].ParentCatalog = cat;
            table1.Columns.Append("FreqDistChart", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["FreqDistChart"].ParentCatalog = cat;
            table1.Columns.Append("Hidden", ADOX.DataTypeEnum.adBoolean, 4);
            table1.Columns["Hidden"].ParentCatalog = cat;
            table1.Columns.Append("PrintToDefault", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["PrintToDefault"].ParentCatalog = cat;
            table1.Columns.Append("PrintToCard", ADOX.DataTypeEnum.adVarWChar, 8);
            table1.Columns["PrintToCard"].ParentCatalog = cat;
            // Appending writes the table and its columns to the database; the primary-key index
            // built next is then added to this existing table.
            cat.Tables.Append(table1);
            // Each table gets one index, unique and primary key, over its single integer ID
            // column. No ID column has an auto-increment setting, so inserting code has to supply
            // every ID, and a repeated value is rejected by this index.
            ADOX.Index index1 = new Index();
            index1.Name = "UniqueOutputSettingsID";
            index1.Unique = true;
            index1.PrimaryKey = true;
            // The index column name refers to a column already in table1; the type and size repeat
            // those of that column.
            index1.Columns.Append("OutputSettingsID", DataTypeEnum.adInteger, 4);
            // The second argument is null because the key column was already added to the index's
            // own Columns collection.
            table1.Indexes.Append(index1, null);
            ADOX.Table table2 = new Table();
            // Each row holds a TableName text of up to 32 characters and an integer IDMaxValue,
            // keyed by IDMaxValuesID.
            table2.Name = "IDMaxValues";
            table2.Columns.Append("IDMaxValuesID", ADOX.DataTypeEnum.adInteger, 4);
            table2.Columns["IDMaxValuesID"].ParentCatalog = cat;
            table2.Columns.Append("TableName", ADOX.DataTypeEnum.adVarWChar, 32);
            table2.Columns["TableName"].ParentCatalog = cat;
            table2.Columns.Append("IDMaxValue", ADOX.DataTypeEnum.adInteger, 4);
            table2.Columns["IDMaxValue"].ParentCatalog = cat;
            cat.Tables.Append(table2);
            ADOX.Index index2 = new Index();
            index2.Name = "UniqueIDMaxValuesID";
            index2.Unique = true;
            index2.PrimaryKey = true;
            index2.Columns.Append("IDMaxValuesID", DataTypeEnum.adInteger, 4);
            table2.Indexes.Append(index2, null);
            ADOX.Table table4 = new Table();
            // Its integer StudentInfoID key is the value that StudentsGroups and StudentResponses
            // carry; StudentID is a separate text value of up to 12 characters.
            table4.Name = "StudentInfo";
            table4.Columns.Append("StudentInfoID", ADOX.DataTypeEnum.adInteger, 4);
            table4.Columns["StudentInfoID"].ParentCatalog = cat;
            table4.Columns.Append("StudentID", ADOX.DataTypeEnum.adVarWChar, 12);
            table4.Columns["StudentID"].ParentCatalog = cat;
            table4.Columns.Append("StudentLastName", ADOX.DataTypeEnum.adVarWChar, 24);
            table4.Columns["StudentLastName"].ParentCatalog = cat;
            table4.Columns.Append("StudentFirstName", ADOX.DataTypeEnum.adVarWChar, 24);
            table4.Columns["StudentFirstName"].ParentCatalog = cat;
            cat.Tables.Append(table4);
            ADOX.Index index4 = new Index();
            index4.Name = "UniqueStudentInfoID";
            index4.Unique = true;
            index4.PrimaryKey = true;
            index4.Columns.Append("StudentInfoID", DataTypeEnum.adInteger, 4);
            table4.Indexes.Append(index4, null);
            ADOX.Table table5 = new Table();
            // Group rows pair a name of up to 40 characters with the same DefaultRow and Hidden
            // yes/no flags used in OutputSettings.
            table5.Name = "Groups";
            table5.Columns.Append("GroupID", ADOX.DataTypeEnum.adInteger, 4);
            table5.Columns["GroupID"].ParentCatalog = cat;
            table5.Columns.Append("GroupName", ADOX.DataTypeEnum.adVarWChar, 40);
            table5.Columns["GroupName"].ParentCatalog = cat;
            table5.Columns.Append("DefaultRow", ADOX.DataTypeEnum.adBoolean, 4);
            table5.Columns["DefaultRow"].ParentCatalog = cat;
            table5.Columns.Append("Hidden", ADOX.DataTypeEnum.adBoolean, 4);
            table5.Columns["Hidden"].ParentCatalog = cat;
            cat.Tables.Append(table5);
            ADOX.Index index5 = new Index();
            index5.Name = "UniqueGroupID";
            index5.Unique = true;
            index5.PrimaryKey = true;
            index5.Columns.Append("GroupID", DataTypeEnum.adInteger, 4);
            table5.Indexes.Append(index5, null);
            ADOX.Table table6 = new Table();
            // Rows pair a StudentInfoID with a GroupID. Only StudentsGroupsID is indexed, so the
            // same pair can be stored more than once.
            table6.Name = "StudentsGroups";
            table6.Columns.Append("StudentsGroupsID", ADOX.DataTypeEnum.adInteger, 4);
            table6.Columns["StudentsGroupsID"].ParentCatalog = cat;
            table6.Columns.Append("StudentInfoID", ADOX.DataTypeEnum.adInteger, 4);
            table6.Columns["StudentInfoID"].ParentCatalog = cat;
            table6.Columns.Append("GroupID", ADOX.DataTypeEnum.adInteger, 4);
            table6.Columns["GroupID"].ParentCatalog = cat;
            cat.Tables.Append(table6);
            ADOX.Index index6 = new Index();
            index6.Name = "UniqueStudentsGroupsID";
            index6.Unique = true;
            index6.PrimaryKey = true;
            index6.Columns.Append("StudentsGroupsID", DataTypeEnum.adInteger, 4);
            table6.Indexes.Append(index6, null);
            ADOX.Table table7 = new Table();
            // TotalScore is a double, while MasteryLevel here is text of up to 4 characters and
            // NumberOfQuestions an integer.
            table7.Name = "Exams";
            table7.Columns.Append("ExamID", ADOX.DataTypeEnum.adInteger, 4);
            table7.Columns["ExamID"].ParentCatalog = cat;
            table7.Columns.Append("ExamName", ADOX.DataTypeEnum.adVarWChar, 40);
            table7.Columns["ExamName"].ParentCatalog = cat;
            table7.Columns.Append("MasteryLevel", ADOX.DataTypeEnum.adVarWChar, 4);
            table7.Columns["MasteryLevel"].ParentCatalog = cat;
            table7.Columns.Append("TotalScore", ADOX.DataTypeEnum.adDouble, 8);
            table7.Columns["TotalScore"].ParentCatalog = cat;
            table7.Columns.Append("RequireName", ADOX.DataTypeEnum.adBoolean, 4);
            table7.Columns["RequireName"].ParentCatalog = cat;
            table7.Columns.Append("FormType", ADOX.DataTypeEnum.adVarWChar, 24);
            table7.Columns["FormType"].ParentCatalog = cat;
            table7.Columns.Append("NumberOfQuestions", ADOX.DataTypeEnum.adInteger, 4);
            table7.Columns["NumberOfQuestions"].ParentCatalog = cat;
            table7.Columns.Append("Hidden", ADOX.DataTypeEnum.adBoolean, 4);
            table7.Columns["Hidden"].ParentCatalog = cat;
            cat.Tables.Append(table7);
            ADOX.Index index7 = new Index();
            index7.Name = "UniqueExamID";
            index7.Unique = true;
            index7.PrimaryKey = true;
            index7.Columns.Append("ExamID", DataTypeEnum.adInteger, 4);
            table7.Indexes.Append(index7, null);
            ADOX.Table table8 = new Table();
            // Each row carries the ExamID of its exam; TotalPoints is a double, like the Points
            // column of KeyInfo.
            table8.Name = "Sections";
            table8.Columns.Append("SectionID", ADOX.DataTypeEnum.adInteger, 4);
            table8.Columns["SectionID"].ParentCatalog = cat;
            table8.Columns.Append("ExamID", ADOX.DataTypeEnum.adInteger, 4);
            table8.Columns["ExamID"].ParentCatalog = cat;
            table8.Columns.Append("SectionName", ADOX.DataTypeEnum.adVarWChar, 20);
            table8.Columns["SectionName"].ParentCatalog = cat;
            table8.Columns.Append("TotalPoints", ADOX.DataTypeEnum.adDouble, 8);
            table8.Columns["TotalPoints"].ParentCatalog = cat;
            cat.Tables.Append(table8);
            ADOX.Index index8 = new Index();
            index8.Name = "UniqueSectionID";
            index8.Unique = true;
            index8.PrimaryKey = true;
            index8.Columns.Append("SectionID", DataTypeEnum.adInteger, 4);
            table8.Indexes.Append(index8, null);
            ADOX.Table table9 = new Table();
            // Rows carry ExamID, SectionID, TestForm and an integer Question with its Answer text
            // and double Points. Only KeyInfoID is indexed, so no combination of the others is
            // kept unique.
            table9.Name = "KeyInfo";
            table9.Columns.Append("KeyInfoID", ADOX.DataTypeEnum.adInteger, 4);
            table9.Columns["KeyInfoID"].ParentCatalog = cat;
            table9.Columns.Append("ExamID", ADOX.DataTypeEnum.adInteger, 4);
            table9.Columns["ExamID"].ParentCatalog = cat;
            table9.Columns.Append("SectionID", ADOX.DataTypeEnum.adInteger, 4);
            table9.Columns["SectionID"].ParentCatalog = cat;
            table9.Columns.Append("TestForm", ADOX.DataTypeEnum.adVarWChar, 4);
            table9.Columns["TestForm"].ParentCatalog = cat;
            table9.Columns.Append("Question", ADOX.DataTypeEnum.adInteger, 4);
            table9.Columns["Question"].ParentCatalog = cat;
            table9.Columns.Append("Answer", ADOX.DataTypeEnum.adVarWChar, 4);
            table9.Columns["Answer"].ParentCatalog = cat;
            table9.Columns.Append("Points", ADOX.DataTypeEnum.adDouble, 8);
            table9.Columns["Points"].ParentCatalog = cat;
            cat.Tables.Append(table9);
            ADOX.Index index9 = new Index();
            index9.Name = "UniqueKeyInfoID";
            index9.Unique = true;
            index9.PrimaryKey = true;
            index9.Columns.Append("KeyInfoID", DataTypeEnum.adInteger, 4);
            table9.Indexes.Append(index9, null);
            ADOX.Table table10 = new Table();
            // Each row points at an exam, a group and an output settings row through ExamID,
            // GroupID and OutputSettingsID, integers matching the key columns of Exams, Groups and
            // OutputSettings.
            table10.Name = "Tests";
            table10.Columns.Append("TestID", ADOX.DataTypeEnum.adInteger, 4);
            table10.Columns["TestID"].ParentCatalog = cat;
            table10.Columns.Append("TestName", ADOX.DataTypeEnum.adVarWChar, 40);
            table10.Columns["TestName"].ParentCatalog = cat;
            table10.Columns.Append("ExamID", ADOX.DataTypeEnum.adInteger, 4);
            table10.Columns["ExamID"].ParentCatalog = cat;
            table10.Columns.Append("GroupID", ADOX.DataTypeEnum.adInteger, 4);
            table10.Columns["GroupID"].ParentCatalog = cat;
            table10.Columns.Append("OutputSettingsID", ADOX.DataTypeEnum.adInteger, 4);
            table10.Columns["OutputSettingsID"].ParentCatalog = cat;
            table10.Columns.Append("Hidden", ADOX.DataTypeEnum.adBoolean, 4);
            table10.Columns["Hidden"].ParentCatalog = cat;
            cat.Tables.Append(table10);
            ADOX.Index index10 = new Index();
            index10.Name = "UniqueTestID";
            index10.Unique = true;
            index10.PrimaryKey = true;
            index10.Columns.Append("TestID", DataTypeEnum.adInteger, 4);
            table10.Indexes.Append(index10, null);
            ADOX.Table table11 = new Table();
            // Only StudentResponseID is unique, so several rows may share a StudentInfoID and
            // TestID, with the integer Attempt stored beside them; Answers and Answers2 each hold
            // up to 100 characters.
            table11.Name = "StudentResponses";
            table11.Columns.Append("StudentResponseID", ADOX.DataTypeEnum.adInteger, 4);
            table11.Columns["StudentResponseID"].ParentCatalog = cat;
            table11.Columns.Append("StudentInfoID", ADOX.DataTypeEnum.adInteger, 4);
            table11.Columns["StudentInfoID"].ParentCatalog = cat;
            table11.Columns.Append("TestID", ADOX.DataTypeEnum.adInteger, 4);
            table11.Columns["TestID"].ParentCatalog = cat;
            table11.Columns.Append("Answers", ADOX.DataTypeEnum.adVarWChar, 100);
            table11.Columns["Answers"].ParentCatalog = cat;
            table11.Columns.Append("Answers2", ADOX.DataTypeEnum.adVarWChar, 100);
            table11.Columns["Answers2"].ParentCatalog = cat;
            table11.Columns.Append("Attempt", ADOX.DataTypeEnum.adInteger, 4);
            table11.Columns["Attempt"].ParentCatalog = cat;
            table11.Columns.Append("TestForm", ADOX.DataTypeEnum.adVarWChar, 4);
            table11.Columns["TestForm"].ParentCatalog = cat;
            cat.Tables.Append(table11);
            ADOX.Index index11 = new Index();
            index11.Name = "UniqueStudentResponseID";
            index11.Unique = true;
            index11.PrimaryKey = true;
            index11.Columns.Append("StudentResponseID", DataTypeEnum.adInteger, 4);
            table11.Indexes.Append(index11, null);
            ADOX.Table table12 = new Table();
            // Columns of mixed types: text of up to 4, 20 and 120 characters and an integer
            // ScannerWaitTime. Nothing in the schema limits this table to one row.
            table12.Name = "SingleItems";
            table12.Columns.Append("SingleItemsID", ADOX.DataTypeEnum.adInteger, 4);
            table12.Columns["SingleItemsID"].ParentCatalog = cat;
            table12.Columns.Append("ScannerSensitivity", ADOX.DataTypeEnum.adVarWChar, 4);
            table12.Columns["ScannerSensitivity"].ParentCatalog = cat;
            table12.Columns.Append("ProgramVersion", ADOX.DataTypeEnum.adVarWChar, 4);
            table12.Columns["ProgramVersion"].ParentCatalog = cat;
            table12.Columns.Append("ProgramDate", ADOX.DataTypeEnum.adVarWChar, 20);
            table12.Columns["ProgramDate"].ParentCatalog = cat;
            table12.Columns.Append("ExportPath", ADOX.DataTypeEnum.adVarWChar, 120);
            table12.Columns["ExportPath"].ParentCatalog = cat;
            table12.Columns.Append("ScannerWaitTime", ADOX.DataTypeEnum.adInteger, 4);
            table12.Columns["ScannerWaitTime"].ParentCatalog = cat;
            cat.Tables.Append(table12);
            ADOX.Index index12 = new Index();
            index12.Name = "UniqueSingleItemsID";
            index12.Unique = true;
            index12.PrimaryKey = true;
            index12.Columns.Append("SingleItemsID", DataTypeEnum.adInteger, 4);
            // SingleItems is the last table; once this append returns, all eleven tables and their
            // primary keys exist in the file.
            table12.Indexes.Append(index12, null);
        }
    }
}
