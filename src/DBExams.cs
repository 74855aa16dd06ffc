/*
 * Prepares everything needed to read and write the Exams table of a Jet database: a data adapter,
 * its four SQL commands, one shared connection and an empty typed dataset. The constructor does
 * all of the setup, and the two getters hand the same adapter and dataset to any caller. Data
 * leaves the database through the select command, lands in the dataset's "Exams" table through the
 * table mapping, and returns through the insert, update or delete command. No connection is opened
 * here; the adapter opens and closes the connection itself when Fill or Update finds it closed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace LorviFen
{
    /// <summary>
    /// Each instance owns its own connection, adapter and dataset, so two instances never share
    /// rows or pending changes.
    /// </summary>
    internal class DBExams
    {
        /// <summary>
        /// The getter returns this same object on every call, so every caller sees the rows and
        /// pending changes of one shared dataset.
        /// </summary>
        private dsLorviFen dsLorviFen1;
        private OleDbConnection oleDbConnection1;
        private OleDbDataAdapter oleDbDataAdapter1;
        private OleDbCommand oleDbSelectCommand1;
        private OleDbCommand oleDbInsertCommand1;
        private OleDbCommand oleDbUpdateCommand1;
        private OleDbCommand oleDbDeleteCommand1;

        /// <summary>
        /// Read once in the constructor and used only to build the connection string, so a later
        /// change to the path has no effect on this instance.
        /// </summary>
        private string dataBasePath;

        public DBExams()
        {
            // This must run before the connection string is assembled below, because the path is
            // spliced into its Data Source entry.
            dataBasePath = frmWelcome.GetDataBasePath();

            oleDbDataAdapter1 = new OleDbDataAdapter();
            oleDbSelectCommand1 = new OleDbCommand();
            oleDbInsertCommand1 = new OleDbCommand();
            oleDbUpdateCommand1 = new OleDbCommand();
            oleDbDeleteCommand1 = new OleDbCommand();
            oleDbConnection1 = new OleDbConnection();
            dsLorviFen1 = new dsLorviFen();
            ((ISupportInitialize)(this.dsLorviFen1)).BeginInit();
            // 
            // oleDbDataAdapter1
            // 
            oleDbDataAdapter1.DeleteCommand = oleDbDeleteCommand1;
            oleDbDataAdapter1.InsertCommand = oleDbInsertCommand1;
            oleDbDataAdapter1.SelectCommand = oleDbSelectCommand1;
            // Each source column maps to a dataset column of the same name, so the names in the
            // SQL below must stay in step with the dataset's Exams columns.
            System.Data.Common.DataColumnMapping[] __mappings1 = new System.Data.Common.DataColumnMapping[] {
								new System.Data.Common.DataColumnMapping("ExamID", "ExamID"),
								new System.Data.Common.DataColumnMapping("ExamName", "ExamName"),
								new System.Data.Common.DataColumnMapping("MasteryLevel", "MasteryLevel"),
								new System.Data.Common.DataColumnMapping("TotalScore", "TotalScore"),
								new System.Data.Common.DataColumnMapping("RequireName", "RequireName"),
								new System.Data.Common.DataColumnMapping("FormType", "FormType"),
								new System.Data.Common.DataColumnMapping("NumberOfQuestions", "NumberOfQuestions"),
								new System.Data.Common.DataColumnMapping("Hidden", "Hidden")};
            // "Table" is the source name the adapter uses when Fill or Update gets a dataset
            // without a table name, so such calls read and write the dataset's "Exams" table.
            System.Data.Common.DataTableMapping[] __mappings2 = new System.Data.Common.DataTableMapping[] {
								new System.Data.Common.DataTableMapping("Table", "Exams", __mappings1)};
            // All the commands are created and attached to the adapter before their text and
            // parameters are set. This works because the adapter holds the command objects
            // themselves, so later changes to them still apply.
            oleDbDataAdapter1.TableMappings.AddRange(__mappings2);
            oleDbDataAdapter1.UpdateCommand = oleDbUpdateCommand1;
            // 
            // oleDbSelectCommand1
            // 
            oleDbSelectCommand1.CommandText = "SELECT ExamID, ExamName, MasteryLevel, TotalScore, RequireName, FormType, Number" +
				"OfQuestions, Hidden FROM Exams";
            // The select has no WHERE clause, so a Fill loads every row of Exams.
            oleDbSelectCommand1.Connection = oleDbConnection1;
            // 
            // oleDbInsertCommand1
            // 
            oleDbInsertCommand1.CommandText = @"INSERT INTO Exams(ExamID, ExamName, MasteryLevel, TotalScore, RequireName, FormType, NumberOfQuestions, Hidden) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
            oleDbInsertCommand1.Connection = oleDbConnection1;
            // OLE DB fills the question marks by position, not by name, so the order of these Add
            // calls must match the column order in the INSERT text. Each parameter reads its value
            // from the row's source column of the same name.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("ExamID", System.Data.OleDb.OleDbType.Integer, 0, "ExamID"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("ExamName", System.Data.OleDb.OleDbType.VarWChar, 40, "ExamName"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("MasteryLevel", System.Data.OleDb.OleDbType.VarWChar, 4, "MasteryLevel"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("TotalScore", System.Data.OleDb.OleDbType.Double, 0, "TotalScore"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("RequireName", System.Data.OleDb.OleDbType.Boolean, 2, "RequireName"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("FormType", System.Data.OleDb.OleDbType.VarWChar, 24, "FormType"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("NumberOfQuestions", System.Data.OleDb.OleDbType.Integer, 0, "NumberOfQuestions"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("Hidden", System.Data.OleDb.OleDbType.Boolean, 2, "Hidden"));
            // 
            // oleDbUpdateCommand1
            // 
            oleDbUpdateCommand1.CommandText = @"UPDATE Exams SET ExamID = ?, ExamName = ?, MasteryLevel = ?, TotalScore = ?, RequireName = ?, FormType = ?, NumberOfQuestions = ?, Hidden = ? WHERE (ExamID = ?) AND (ExamName = ?) AND (MasteryLevel = ?) AND (TotalScore = ?) AND (RequireName = ?) AND (FormType = ?) AND (NumberOfQuestions = ?) AND (Hidden = ?)";
            // The WHERE clause tests every column against the row's value as it was loaded. If
            // anyone changed or removed the row in the database in the meantime, no row matches
            // and zero rows are affected. The adapter's default response to that is a
            // DBConcurrencyException.
            oleDbUpdateCommand1.Connection = oleDbConnection1;
            // The first eight parameters fill the SET list from the row's current values, in the
            // same order as the columns in the UPDATE text.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("ExamID", System.Data.OleDb.OleDbType.Integer, 0, "ExamID"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("ExamName", System.Data.OleDb.OleDbType.VarWChar, 40, "ExamName"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("MasteryLevel", System.Data.OleDb.OleDbType.VarWChar, 4, "MasteryLevel"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("TotalScore", System.Data.OleDb.OleDbType.Double, 0, "TotalScore"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("RequireName", System.Data.OleDb.OleDbType.Boolean, 2, "RequireName"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("FormType", System.Data.OleDb.OleDbType.VarWChar, 24, "FormType"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("NumberOfQuestions", System.Data.OleDb.OleDbType.Integer, 0, "NumberOfQuestions"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Hidden", System.Data.OleDb.OleDbType.Boolean, 2, "Hidden"));
            // Parameters nine to sixteen use DataRowVersion.Original and fill the WHERE clause, in
            // its order. For example, if ExamName was edited from one title to another, SET
            // receives the new title and WHERE receives the old one.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_ExamID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ExamID", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_ExamName", System.Data.OleDb.OleDbType.VarWChar, 40, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ExamName", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_MasteryLevel", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MasteryLevel", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_TotalScore", System.Data.OleDb.OleDbType.Double, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TotalScore", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_RequireName", System.Data.OleDb.OleDbType.Boolean, 2, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RequireName", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_FormType", System.Data.OleDb.OleDbType.VarWChar, 24, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FormType", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_NumberOfQuestions", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NumberOfQuestions", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_Hidden", System.Data.OleDb.OleDbType.Boolean, 2, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Hidden", DataRowVersion.Original, null));
            // 
            // oleDbDeleteCommand1
            // 
            oleDbDeleteCommand1.CommandText = @"DELETE FROM Exams WHERE (ExamID = ?) AND (ExamName = ?) AND (MasteryLevel = ?) AND (TotalScore = ?) AND (RequireName = ?) AND (FormType = ?) AND (NumberOfQuestions = ?) AND (Hidden = ?)";
            // A deleted row no longer has current values, so the delete binds only original
            // values. Its eight parameters follow the WHERE clause's column order.
            oleDbDeleteCommand1.Connection = oleDbConnection1;
            // The long constructor form exists only to pass DataRowVersion.Original. Direction,
            // nullability, precision and scale are left at Input, false, 0 and 0.
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_ExamID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ExamID", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_ExamName", System.Data.OleDb.OleDbType.VarWChar, 40, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ExamName", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_MasteryLevel", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MasteryLevel", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_TotalScore", System.Data.OleDb.OleDbType.Double, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TotalScore", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_RequireName", System.Data.OleDb.OleDbType.Boolean, 2, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RequireName", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_FormType", System.Data.OleDb.OleDbType.VarWChar, 24, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FormType", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_NumberOfQuestions", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NumberOfQuestions", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_Hidden", System.Data.OleDb.OleDbType.Boolean, 2, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Hidden", DataRowVersion.Original, null));

            // 
            // oleDbConnection1
            // 
            string CS = @"Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;" +
                "Data Source=\"" + dataBasePath + "\";" +
                "Jet OLEDB:Engine Type=5;" +
                "Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist security info=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Global Bulk Transactions=1";

            // The Data Source path is wrapped in double quotes so that a path with spaces stays
            // one value. Mode=Share Deny None lets other connections open the same file while this
            // one is open.
            oleDbConnection1.ConnectionString = CS;

            // 
            // dsLorviFen1
            // 
            this.dsLorviFen1.DataSetName = "dsLorviFen";
            // A fixed en-US locale makes the dataset's string comparisons, sorting and expression
            // parsing the same on every machine, whatever the system culture.
            this.dsLorviFen1.Locale = new System.Globalization.CultureInfo("en-US");
            ((System.ComponentModel.ISupportInitialize)(this.dsLorviFen1)).EndInit();

        }

        /// <summary>
        /// The dataset starts empty. It holds rows only after a caller passes it to the adapter's
        /// Fill.
        /// </summary>
        public dsLorviFen GetLorviFen()
        {
            return dsLorviFen1;
        }

        /// <summary>
        /// When Update is called with the dataset, the adapter goes through the Exams rows. For
        /// each row, its RowState selects the insert, update or delete command; unchanged rows are
        /// skipped.
        /// </summary>
        public OleDbDataAdapter GetDataAdapter()
        {
            return oleDbDataAdapter1;
        }
    }
}
