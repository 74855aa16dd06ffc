/*
 * Connects the OutputSettings table of a Jet database to a typed dataset through one OleDb data
 * adapter, and seeds the two standard view settings. Each row holds one named set of output
 * choices over 27 columns: mostly short text flags, two integer try counts, two delimiter fields,
 * a view type, and the Boolean DefaultRow and Hidden. The constructor builds the select, insert,
 * update and delete commands on a single connection, and callers use the adapter and dataset from
 * the getters for Fill and Update. FillInStandardEntries loads the table and inserts "Default Form
 * View" and "Default Table View" when missing, taking their IDs from DBIDMaxValues.GetNextID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace LorviFen
{
    /// <summary>
    /// Builds the adapter and the dataset for the OutputSettings table. Callers use Fill and Update on the
    /// adapter. Each instance has its own connection and its own dataset.
    /// </summary>
    internal class DBOutputSettings
    {
        private dsLorviFen dsLorviFen1;
        private OleDbConnection oleDbConnection1;
        private OleDbDataAdapter oleDbDataAdapter1;
        private OleDbCommand oleDbSelectCommand1;
        private OleDbCommand oleDbInsertCommand1;
        private OleDbCommand oleDbUpdateCommand1;
        private OleDbCommand oleDbDeleteCommand1;

        private string dataBasePath;

        public DBOutputSettings()
        {
            // Read once; the connection string is assembled from it further down, so a later path
            // change does not reach this instance.
            dataBasePath = frmWelcome.GetDataBasePath();

            oleDbDataAdapter1 = new OleDbDataAdapter();
            oleDbSelectCommand1 = new OleDbCommand();
            oleDbInsertCommand1 = new OleDbCommand();
            oleDbUpdateCommand1 = new OleDbCommand();
            oleDbDeleteCommand1 = new OleDbCommand();
            oleDbConnection1 = new OleDbConnection();
            // BeginInit follows straight away, so the dataset's initialisation waits for EndInit
            // at the end of the constructor, after its name and locale are set.
            dsLorviFen1 = new dsLorviFen();
            ((ISupportInitialize)(this.dsLorviFen1)).BeginInit();
            // 
            // oleDbDataAdapter1
            // 
            oleDbDataAdapter1.DeleteCommand = oleDbDeleteCommand1;
            oleDbDataAdapter1.InsertCommand = oleDbInsertCommand1;
            oleDbDataAdapter1.SelectCommand = oleDbSelectCommand1;
            // One mapping per column, 27 in all, each to the same name, plus the default result
            // name "Table" to the OutputSettings table.
            System.Data.Common.DataColumnMapping[] __mappings1 = new System.Data.Common.DataColumnMapping[] {
								new System.Data.Common.DataColumnMapping("OutputSettingsID", "OutputSettingsID"),
								new System.Data.Common.DataColumnMapping("OutputSettingsName", "OutputSettingsName"),
								new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
								new System.Data.Common.DataColumnMapping("StudentName", "StudentName"),
								new System.Data.Common.DataColumnMapping("TotalScoreMaxPoints", "TotalScoreMaxPoints"),
								new System.Data.Common.DataColumnMapping("TotalScorePoints", "TotalScorePoints"),
								new System.Data.Common.DataColumnMapping("TotalScorePercent", "TotalScorePercent"),
								new System.Data.Common.DataColumnMapping("MasteryLevel", "MasteryLevel"),
								new System.Data.Common.DataColumnMapping("SectionScoreMaxPoints", "SectionScoreMaxPoints"),
								new System.Data.Common.DataColumnMapping("SectionScorePoints", "SectionScorePoints"),
								new System.Data.Common.DataColumnMapping("SectionScorePercent", "SectionScorePercent"),
								new System.Data.Common.DataColumnMapping("StudentResponses", "StudentResponses"),
								new System.Data.Common.DataColumnMapping("CorrectAnswers", "CorrectAnswers"),
								new System.Data.Common.DataColumnMapping("TriesBeforeShowWrong", "TriesBeforeShowWrong"),
								new System.Data.Common.DataColumnMapping("TriesBeforeShowKey", "TriesBeforeShowKey"),
								new System.Data.Common.DataColumnMapping("ExportDelimiter", "ExportDelimiter"),
								new System.Data.Common.DataColumnMapping("OtherDelimiter", "OtherDelimiter"),
								new System.Data.Common.DataColumnMapping("StudentAttempts", "StudentAttempts"),
								new System.Data.Common.DataColumnMapping("ClassMastery", "ClassMastery"),
								new System.Data.Common.DataColumnMapping("ItemAnalysis", "ItemAnalysis"),
								new System.Data.Common.DataColumnMapping("ViewType", "ViewType"),
								new System.Data.Common.DataColumnMapping("DefaultRow", "DefaultRow"),
								new System.Data.Common.DataColumnMapping("TestStatistics", "TestStatistics"),
								new System.Data.Common.DataColumnMapping("FreqDistChart", "FreqDistChart"),
								new System.Data.Common.DataColumnMapping("Hidden", "Hidden"),
								new System.Data.Common.DataColumnMapping("PrintToDefault", "PrintToDefault"),
								new System.Data.Common.DataColumnMapping("PrintToCard", "PrintToCard")};
            System.Data.Common.DataTableMapping[] __mappings2 = new System.Data.Common.DataTableMapping[] {
								new System.Data.Common.DataTableMapping("Table", "OutputSettings", __mappings1)};
            oleDbDataAdapter1.TableMappings.AddRange(__mappings2);
            oleDbDataAdapter1.UpdateCommand = oleDbUpdateCommand1;
            // 
            // oleDbSelectCommand1
            // 
            oleDbSelectCommand1.CommandText = "SELECT OutputSettingsID, OutputSettingsName, StudentID, StudentName, TotalScoreMaxPoints, TotalScorePoints, TotalScorePercent, MasteryLevel, SectionScoreMaxPoints, SectionScorePoints, SectionScorePercent, StudentResponses, CorrectAnswers, TriesBeforeShowWrong, TriesBeforeShowKey, ExportDelimiter, OtherDelimiter, StudentAttempts, ClassMastery, ItemAnalysis, ViewType, DefaultRow, TestStatistics, FreqDistChart, Hidden, PrintToDefault, PrintToCard FROM OutputSettings";
            // Lists the 27 columns explicitly, in the same order as the INSERT and UPDATE texts,
            // with no WHERE clause, so Fill loads every settings row, hidden ones included.
            oleDbSelectCommand1.Connection = oleDbConnection1;
            // 
            // oleDbInsertCommand1
            // 
            oleDbInsertCommand1.CommandText = @"INSERT INTO OutputSettings(OutputSettingsID, OutputSettingsName, StudentID, StudentName, TotalScoreMaxPoints, TotalScorePoints, TotalScorePercent, MasteryLevel, SectionScoreMaxPoints, SectionScorePoints, SectionScorePercent, StudentResponses, CorrectAnswers, TriesBeforeShowWrong, TriesBeforeShowKey, ExportDelimiter, OtherDelimiter, StudentAttempts, ClassMastery, ItemAnalysis, ViewType, DefaultRow, TestStatistics, FreqDistChart, Hidden, PrintToDefault, PrintToCard) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            // OutputSettingsID is written from the row like any other column, so each new row must
            // carry its ID before Update runs.
            oleDbInsertCommand1.Connection = oleDbConnection1;
            // Placeholders bind by position, so the 27 parameters below must keep the column order
            // of the INSERT text; their names are labels only.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("OutputSettingsID", System.Data.OleDb.OleDbType.Integer, 0, "OutputSettingsID"));
            // OutputSettingsName is text of size 40, enough for the standard names; the longer
            // one, "Default Table View", has 18 characters.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("OutputSettingsName", System.Data.OleDb.OleDbType.VarWChar, 40, "OutputSettingsName"));
            // From StudentID on, the show choices are text parameters of size 8; "True" and
            // "False" both fit.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("StudentID", System.Data.OleDb.OleDbType.VarWChar, 8, "StudentID"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("StudentName", System.Data.OleDb.OleDbType.VarWChar, 8, "StudentName"));
            // The total-score choices come next: max points, points and percent, then mastery
            // level, each a text flag of size 8.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("TotalScoreMaxPoints", System.Data.OleDb.OleDbType.VarWChar, 8, "TotalScoreMaxPoints"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("TotalScorePoints", System.Data.OleDb.OleDbType.VarWChar, 8, "TotalScorePoints"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("TotalScorePercent", System.Data.OleDb.OleDbType.VarWChar, 8, "TotalScorePercent"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("MasteryLevel", System.Data.OleDb.OleDbType.VarWChar, 8, "MasteryLevel"));
            // The section-score choices follow the same pattern as the total-score ones.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("SectionScoreMaxPoints", System.Data.OleDb.OleDbType.VarWChar, 8, "SectionScoreMaxPoints"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("SectionScorePoints", System.Data.OleDb.OleDbType.VarWChar, 8, "SectionScorePoints"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("SectionScorePercent", System.Data.OleDb.OleDbType.VarWChar, 8, "SectionScorePercent"));
            // These two are text of size 8, like the score flags before them.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("StudentResponses", System.Data.OleDb.OleDbType.VarWChar, 8, "StudentResponses"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("CorrectAnswers", System.Data.OleDb.OleDbType.VarWChar, 8, "CorrectAnswers"));
            // The two try counts are sent as Integer; the standard rows store 1 and 2.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("TriesBeforeShowWrong", System.Data.OleDb.OleDbType.Integer, 0, "TriesBeforeShowWrong"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("TriesBeforeShowKey", System.Data.OleDb.OleDbType.Integer, 0, "TriesBeforeShowKey"));
            // The delimiter parameters have size 4, which holds "Tab" and "Othr"; ViewType below
            // has the same size for "Form" and "Tabl".
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("ExportDelimiter", System.Data.OleDb.OleDbType.VarWChar, 4, "ExportDelimiter"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("OtherDelimiter", System.Data.OleDb.OleDbType.VarWChar, 4, "OtherDelimiter"));
            // StudentAttempts, ClassMastery and ItemAnalysis are further text flags of size 8.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("StudentAttempts", System.Data.OleDb.OleDbType.VarWChar, 8, "StudentAttempts"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("ClassMastery", System.Data.OleDb.OleDbType.VarWChar, 8, "ClassMastery"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("ItemAnalysis", System.Data.OleDb.OleDbType.VarWChar, 8, "ItemAnalysis"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("ViewType", System.Data.OleDb.OleDbType.VarWChar, 4, "ViewType"));
            // DefaultRow and Hidden are the only Boolean parameters; every other flag is stored as
            // text.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("DefaultRow", System.Data.OleDb.OleDbType.Boolean, 2, "DefaultRow"));
            // TestStatistics and FreqDistChart continue the text flags after the Boolean
            // DefaultRow; parameter order follows the column order, not the types.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("TestStatistics", System.Data.OleDb.OleDbType.VarWChar, 8, "TestStatistics"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("FreqDistChart", System.Data.OleDb.OleDbType.VarWChar, 8, "FreqDistChart"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("Hidden", System.Data.OleDb.OleDbType.Boolean, 2, "Hidden"));
            // PrintToDefault and PrintToCard are text flags too, and the standard rows set both to
            // "False".
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("PrintToDefault", System.Data.OleDb.OleDbType.VarWChar, 8, "PrintToDefault"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("PrintToCard", System.Data.OleDb.OleDbType.VarWChar, 8, "PrintToCard"));
            // 
            // oleDbUpdateCommand1
            // 
            oleDbUpdateCommand1.CommandText = @"UPDATE OutputSettings SET OutputSettingsID = ?, OutputSettingsName = ?, StudentID = ?, StudentName = ?, TotalScoreMaxPoints = ?, TotalScorePoints = ?, TotalScorePercent = ?, MasteryLevel = ?, SectionScoreMaxPoints = ?, SectionScorePoints = ?, SectionScorePercent = ?, StudentResponses = ?, CorrectAnswers = ?, TriesBeforeShowWrong = ?, TriesBeforeShowKey = ?, ExportDelimiter = ?, OtherDelimiter = ?, StudentAttempts = ?, ClassMastery = ?, ItemAnalysis = ?, ViewType = ?, DefaultRow = ?, TestStatistics = ?, FreqDistChart = ?, Hidden = ?, PrintToDefault = ?, PrintToCard = ? WHERE (OutputSettingsID = ?) AND (OutputSettingsName = ?) AND (StudentID = ?) AND (StudentName = ?) AND (TotalScoreMaxPoints = ?) AND (TotalScorePoints = ?) AND (TotalScorePercent = ?) AND (MasteryLevel = ?) AND (SectionScoreMaxPoints = ?) AND (SectionScorePoints = ?) AND (SectionScorePercent = ?) AND (StudentResponses = ?) AND (CorrectAnswers = ?) AND (TriesBeforeShowWrong = ?) AND (TriesBeforeShowKey = ?) AND (ExportDelimiter = ?) AND (OtherDelimiter = ?) AND (StudentAttempts = ?) AND (ClassMastery = ?) AND (ItemAnalysis = ?) AND (ViewType = ?) AND (DefaultRow = ?) AND (TestStatistics = ?) AND (FreqDistChart = ?) AND (Hidden = ?) AND (PrintToDefault = ?) AND (PrintToCard = ?)";
            // The UPDATE takes 54 parameters: 27 current values for SET, then 27 original values
            // for WHERE, in the same column order. Because every column is tested, a row changed
            // or removed in the file since it was loaded matches nothing, and Update throws
            // DBConcurrencyException rather than overwrite it.
            oleDbUpdateCommand1.Connection = oleDbConnection1;
            // These are current values in SET order; OutputSettingsID is among them, so a changed
            // ID is written too.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("OutputSettingsID", System.Data.OleDb.OleDbType.Integer, 0, "OutputSettingsID"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("OutputSettingsName", System.Data.OleDb.OleDbType.VarWChar, 40, "OutputSettingsName"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("StudentID", System.Data.OleDb.OleDbType.VarWChar, 8, "StudentID"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("StudentName", System.Data.OleDb.OleDbType.VarWChar, 8, "StudentName"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("TotalScoreMaxPoints", System.Data.OleDb.OleDbType.VarWChar, 8, "TotalScoreMaxPoints"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("TotalScorePoints", System.Data.OleDb.OleDbType.VarWChar, 8, "TotalScorePoints"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("TotalScorePercent", System.Data.OleDb.OleDbType.VarWChar, 8, "TotalScorePercent"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("MasteryLevel", System.Data.OleDb.OleDbType.VarWChar, 8, "MasteryLevel"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("SectionScoreMaxPoints", System.Data.OleDb.OleDbType.VarWChar, 8, "SectionScoreMaxPoints"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("SectionScorePoints", System.Data.OleDb.OleDbType.VarWChar, 8, "SectionScorePoints"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("SectionScorePercent", System.Data.OleDb.OleDbType.VarWChar, 8, "SectionScorePercent"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("StudentResponses", System.Data.OleDb.OleDbType.VarWChar, 8, "StudentResponses"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("CorrectAnswers", System.Data.OleDb.OleDbType.VarWChar, 8, "CorrectAnswers"));
            // The try counts again, as Integer, in the SET list.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("TriesBeforeShowWrong", System.Data.OleDb.OleDbType.Integer, 0, "TriesBeforeShowWrong"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("TriesBeforeShowKey", System.Data.OleDb.OleDbType.Integer, 0, "TriesBeforeShowKey"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("ExportDelimiter", System.Data.OleDb.OleDbType.VarWChar, 4, "ExportDelimiter"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("OtherDelimiter", System.Data.OleDb.OleDbType.VarWChar, 4, "OtherDelimiter"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("StudentAttempts", System.Data.OleDb.OleDbType.VarWChar, 8, "StudentAttempts"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("ClassMastery", System.Data.OleDb.OleDbType.VarWChar, 8, "ClassMastery"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("ItemAnalysis", System.Data.OleDb.OleDbType.VarWChar, 8, "ItemAnalysis"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("ViewType", System.Data.OleDb.OleDbType.VarWChar, 4, "ViewType"));
            // The Boolean DefaultRow in the SET list, with the same type and size as in the
            // INSERT.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("DefaultRow", System.Data.OleDb.OleDbType.Boolean, 2, "DefaultRow"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("TestStatistics", System.Data.OleDb.OleDbType.VarWChar, 8, "TestStatistics"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("FreqDistChart", System.Data.OleDb.OleDbType.VarWChar, 8, "FreqDistChart"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Hidden", System.Data.OleDb.OleDbType.Boolean, 2, "Hidden"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("PrintToDefault", System.Data.OleDb.OleDbType.VarWChar, 8, "PrintToDefault"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("PrintToCard", System.Data.OleDb.OleDbType.VarWChar, 8, "PrintToCard"));
            // From here on, the parameters use DataRowVersion.Original and fill the WHERE tests,
            // one per column, in the same order as the SET list.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_OutputSettingsID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "OutputSettingsID", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_OutputSettingsName", System.Data.OleDb.OleDbType.VarWChar, 40, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "OutputSettingsName", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_StudentName", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentName", DataRowVersion.Original, null));
            // Original score flags; each must equal the value loaded by Fill for the update to
            // find the row.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_TotalScoreMaxPoints", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TotalScoreMaxPoints", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_TotalScorePoints", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TotalScorePoints", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_TotalScorePercent", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TotalScorePercent", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_MasteryLevel", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MasteryLevel", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_SectionScoreMaxPoints", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SectionScoreMaxPoints", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_SectionScorePoints", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SectionScorePoints", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_SectionScorePercent", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SectionScorePercent", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_StudentResponses", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentResponses", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_CorrectAnswers", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CorrectAnswers", DataRowVersion.Original, null));
            // Original try counts, so an edited count is matched by the value it had before the
            // edit.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_TriesBeforeShowWrong", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TriesBeforeShowWrong", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_TriesBeforeShowKey", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TriesBeforeShowKey", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_ExportDelimiter", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ExportDelimiter", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_OtherDelimiter", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "OtherDelimiter", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_StudentAttempts", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentAttempts", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_ClassMastery", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ClassMastery", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_ItemAnalysis", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ItemAnalysis", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_ViewType", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ViewType", DataRowVersion.Original, null));
            // Original DefaultRow, so a row whose DefaultRow was changed in memory is still found
            // by its loaded value.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_DefaultRow", System.Data.OleDb.OleDbType.Boolean, 2, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DefaultRow", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_TestStatistics", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TestStatistics", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_FreqDistChart", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FreqDistChart", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_Hidden", System.Data.OleDb.OleDbType.Boolean, 2, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Hidden", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_PrintToDefault", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PrintToDefault", DataRowVersion.Original, null));
            // Last of the 54; a missing or misplaced parameter would shift every later placeholder
            // by one.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_PrintToCard", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PrintToCard", DataRowVersion.Original, null));
            // 
            // oleDbDeleteCommand1
            // 
            oleDbDeleteCommand1.CommandText = @"DELETE FROM OutputSettings WHERE (OutputSettingsID = ?) AND (OutputSettingsName = ?) AND (StudentID = ?) AND (StudentName = ?) AND (TotalScoreMaxPoints = ?) AND (TotalScorePoints = ?) AND (TotalScorePercent = ?) AND (MasteryLevel = ?) AND (SectionScoreMaxPoints = ?) AND (SectionScorePoints = ?) AND (SectionScorePercent = ?) AND (StudentResponses = ?) AND (CorrectAnswers = ?) AND (TriesBeforeShowWrong = ?) AND (TriesBeforeShowKey = ?) AND (ExportDelimiter = ?) AND (OtherDelimiter = ?) AND (StudentAttempts = ?) AND (ClassMastery = ?) AND (ItemAnalysis = ?) AND (ViewType = ?) AND (DefaultRow = ?) AND (TestStatistics = ?) AND (FreqDistChart = ?) AND (Hidden = ?) AND (PrintToDefault = ?) AND (PrintToCard = ?)";
            // The DELETE matches on all 27 columns, and its parameters are Original versions only,
            // since a deleted row has no current values.
            oleDbDeleteCommand1.Connection = oleDbConnection1;
            // Same order as the WHERE list of the DELETE text.
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_OutputSettingsID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "OutputSettingsID", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_OutputSettingsName", System.Data.OleDb.OleDbType.VarWChar, 40, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "OutputSettingsName", DataRowVersion.Original, null));
            // Original student flags, text of size 8 as in the insert.
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_StudentName", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentName", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_TotalScoreMaxPoints", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TotalScoreMaxPoints", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_TotalScorePoints", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TotalScorePoints", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_TotalScorePercent", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TotalScorePercent", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_MasteryLevel", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MasteryLevel", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_SectionScoreMaxPoints", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SectionScoreMaxPoints", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_SectionScorePoints", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SectionScorePoints", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_SectionScorePercent", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SectionScorePercent", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_StudentResponses", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentResponses", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_CorrectAnswers", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CorrectAnswers", DataRowVersion.Original, null));
            // Original try counts as Integer, keeping the same position as in the UPDATE's WHERE
            // list.
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_TriesBeforeShowWrong", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TriesBeforeShowWrong", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_TriesBeforeShowKey", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TriesBeforeShowKey", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_ExportDelimiter", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ExportDelimiter", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_OtherDelimiter", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "OtherDelimiter", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_StudentAttempts", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentAttempts", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_ClassMastery", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ClassMastery", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_ItemAnalysis", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ItemAnalysis", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_ViewType", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ViewType", DataRowVersion.Original, null));
            // Original DefaultRow, Boolean as in the other two commands.
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_DefaultRow", System.Data.OleDb.OleDbType.Boolean, 2, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DefaultRow", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_TestStatistics", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TestStatistics", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_FreqDistChart", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FreqDistChart", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_Hidden", System.Data.OleDb.OleDbType.Boolean, 2, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Hidden", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_PrintToDefault", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PrintToDefault", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_PrintToCard", System.Data.OleDb.OleDbType.VarWChar, 8, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PrintToCard", DataRowVersion.Original, null));

            // 
            // oleDbConnection1
            // 
            string CS = @"Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;" +
                "Data Source=\"" + dataBasePath + "\";" +
                "Jet OLEDB:Engine Type=5;" +
                "Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist security info=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Global Bulk Transactions=1";

            // Jet 4.0 OLE DB connection string with the path in double quotes as Data Source;
            // Mode=Share Deny None leaves the file open to the other table classes' own
            // connections.
            oleDbConnection1.ConnectionString = CS;

            // 
            // dsLorviFen1
            // 
            this.dsLorviFen1.DataSetName = "dsLorviFen";
            // String comparisons in this dataset's tables, including the name filter in
            // FillInStandardEntries, follow this locale.
            this.dsLorviFen1.Locale = new System.Globalization.CultureInfo("en-US");
            ((System.ComponentModel.ISupportInitialize)(this.dsLorviFen1)).EndInit();

        }

        /// <summary>
        /// Returns the same dataset on every call.
        /// </summary>
        public dsLorviFen GetLorviFen()
        {
            // FillInStandardEntries loads into this same dataset, so after it runs the dataset
            // holds the table's rows with the new defaults accepted.
            return dsLorviFen1;
        }

        /// <summary>
        /// Returns the same adapter on every call.
        /// </summary>
        public OleDbDataAdapter GetDataAdapter()
        {
            // All its commands run on this instance's connection; Fill and Update open and close
            // it when it is closed.
            return oleDbDataAdapter1;
        }

        /// <summary>
        /// Adds the two default views, "Default Form View" and "Default Table View", when they are
        /// missing. Every show, print and export choice is stored as "True" or "False"; the
        /// delimiter as "Tab", ",", "\",\"" or "Othr" (then OtherDelimiter holds it); the view type
        /// as "Form" or "Tabl".
        /// </summary>
        public bool FillInStandardEntries()
        {
            // Loads the stored rows first, so the name checks below see what is in the file.
            oleDbDataAdapter1.Fill(dsLorviFen1, "OutputSettings");

            DataTable outputSettings = dsLorviFen1.Tables["OutputSettings"];

            // The two arrays are paired by index: entry 0 gives "Default Form View" with "Form",
            // entry 1 gives "Default Table View" with "Tabl". They must stay the same length.
            string[] names = new string[] { "Default Form View", "Default Table View" };
            string[] viewTypes = new string[] { "Form", "Tabl" };

            for (int k = 0; k < names.Length; k++)
            {
                // A row with this name counts as present whatever its other values or Hidden flag,
                // and it is left untouched. Only missing standard rows are added, so repeated runs
                // add nothing.
                if (outputSettings.Select("OutputSettingsName = '" + names[k] + "'").Length != 0)
                {
                    continue;
                }

                // NewRow gives a detached row with the table's column defaults; it joins the table
                // only at Rows.Add below.
                DataRow dataRow = outputSettings.NewRow();

                // First, every column the dataset types as string is set to "True", so each text
                // show or report flag starts switched on without being named here.
                foreach (DataColumn column in outputSettings.Columns)
                {
                    if (column.DataType == typeof(string))
                    {
                        // This also writes "True" into the name, delimiter and view-type columns.
                        // The assignments after the loop replace those values, so they must stay
                        // after it.
                        dataRow[column] = "True";
                    }
                }

                // GetNextID saves the new highest ID through its own connection at once, one call
                // per added row. If the stored highest is 5 and both rows are missing, the form
                // view gets 6 and the table view gets 7.
                dataRow["OutputSettingsID"] = new DBIDMaxValues().GetNextID("OutputSettings");
                dataRow["OutputSettingsName"] = names[k];
                // The try counts are set here directly, since the string loop left them untouched.
                dataRow["TriesBeforeShowWrong"] = 1;
                dataRow["TriesBeforeShowKey"] = 2;
                // With Tab as the delimiter, OtherDelimiter is set to an empty string rather than
                // left as the "True" the loop wrote.
                dataRow["ExportDelimiter"] = "Tab";
                dataRow["OtherDelimiter"] = "";
                // Picks "Form" for k = 0 and "Tabl" for k = 1.
                dataRow["ViewType"] = viewTypes[k];
                // Both standard rows are marked as default rows and left visible.
                dataRow["DefaultRow"] = true;
                dataRow["Hidden"] = false;
                // The two print flags are the exceptions to the "True" the loop set.
                dataRow["PrintToDefault"] = "False";
                dataRow["PrintToCard"] = "False";

                outputSettings.Rows.Add(dataRow);
            }

            // One Update inserts the rows added in the loop, whether zero, one or two. Their IDs
            // were taken earlier, so they stay used even if this insert fails.
            oleDbDataAdapter1.Update(dsLorviFen1, "OutputSettings");
            // Marks all rows unchanged, so a later Update on this dataset will not send them
            // again.
            outputSettings.AcceptChanges();

            // Returns true on every path that completes; failures surface as exceptions.
            return true;
        }
    }
}
