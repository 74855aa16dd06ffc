/*
 * Prepares an OLE DB data adapter and a typed dataset for the Tests table of the Jet database file
 * whose path frmWelcome.GetDataBasePath returns. The constructor does all the wiring. The select,
 * insert, update and delete commands share one connection. The adapter's table mapping sends the
 * default source table into the dataset's Tests table. Update and delete find a row by all six of
 * its original column values. No connection is opened and no row is read until a caller runs the
 * adapter against the dataset that the two getters hand out.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace LorviFen
{
    /// <summary>
    /// Builds the adapter and the dataset for the Tests table. Callers use Fill and Update on the
    /// adapter. Each instance has its own connection and its own dataset.
    /// </summary>
    internal class DBTests
    {
        /// <summary>
        /// Created and configured in the constructor but left empty; it holds rows only after a
        /// caller fills it through the adapter.
        /// </summary>
        private dsLorviFen dsLorviFen1;
        /// <summary>
        /// The constructor never opens it; DbDataAdapter.Fill and Update open a closed connection
        /// for the length of the call and close it again.
        /// </summary>
        private OleDbConnection oleDbConnection1;
        private OleDbDataAdapter oleDbDataAdapter1;
        private OleDbCommand oleDbSelectCommand1;
        private OleDbCommand oleDbInsertCommand1;
        private OleDbCommand oleDbUpdateCommand1;
        private OleDbCommand oleDbDeleteCommand1;

        /// <summary>
        /// Read once in the constructor and built into the connection string, so a later change to
        /// the path returned by frmWelcome does not reach an existing instance.
        /// </summary>
        private string dataBasePath;

        public DBTests()
        {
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
            // Source and dataset column names are identical, so these mappings rename nothing;
            // they only belong to the table mapping below.
            System.Data.Common.DataColumnMapping[] __mappings1 = new System.Data.Common.DataColumnMapping[] {
								new System.Data.Common.DataColumnMapping("TestID", "TestID"),
								new System.Data.Common.DataColumnMapping("TestName", "TestName"),
								new System.Data.Common.DataColumnMapping("ExamID", "ExamID"),
								new System.Data.Common.DataColumnMapping("GroupID", "GroupID"),
								new System.Data.Common.DataColumnMapping("OutputSettingsID", "OutputSettingsID"),
								new System.Data.Common.DataColumnMapping("Hidden", "Hidden")};
            // Fill(dataset) without a table name writes into a source table called "Table"; this
            // mapping sends those rows to the dataset's Tests table rather than to a new table
            // named "Table".
            System.Data.Common.DataTableMapping[] __mappings2 = new System.Data.Common.DataTableMapping[] {
								new System.Data.Common.DataTableMapping("Table", "Tests", __mappings1)};
            oleDbDataAdapter1.TableMappings.AddRange(__mappings2);
            oleDbDataAdapter1.UpdateCommand = oleDbUpdateCommand1;
            // 
            // oleDbSelectCommand1
            // 
            oleDbSelectCommand1.CommandText = "SELECT TestID, TestName, ExamID, GroupID, OutputSettingsID, Hidden FROM Tests";
            oleDbSelectCommand1.Connection = oleDbConnection1;
            // 
            // oleDbInsertCommand1
            // 
            oleDbInsertCommand1.CommandText = @"INSERT INTO Tests(TestID, TestName, ExamID, GroupID, OutputSettingsID, Hidden) VALUES (?, ?, ?, ?, ?, ?)";
            oleDbInsertCommand1.Connection = oleDbConnection1;
            // OLE DB binds the question-mark placeholders by position, not by name, so these six
            // parameters must stay in the same order as the columns in the INSERT text.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("TestID", System.Data.OleDb.OleDbType.Integer, 0, "TestID"));
            // The 40-character size matches the MaxLength of the test name box on the Answer Keys
            // page.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("TestName", System.Data.OleDb.OleDbType.VarWChar, 40, "TestName"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("ExamID", System.Data.OleDb.OleDbType.Integer, 0, "ExamID"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("GroupID", System.Data.OleDb.OleDbType.Integer, 0, "GroupID"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("OutputSettingsID", System.Data.OleDb.OleDbType.Integer, 0, "OutputSettingsID"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("Hidden", System.Data.OleDb.OleDbType.Boolean, 2, "Hidden"));
            // 
            // oleDbUpdateCommand1
            // 
            oleDbUpdateCommand1.CommandText = @"UPDATE Tests SET TestID = ?, TestName = ?, ExamID = ?, GroupID = ?, OutputSettingsID = ?, Hidden = ? WHERE (TestID = ?) AND (TestName = ?) AND (ExamID = ?) AND (GroupID = ?) AND (OutputSettingsID = ?) AND (Hidden = ?)";
            oleDbUpdateCommand1.Connection = oleDbConnection1;
            // These six take the row's current values for the SET list; they must come first, in
            // SET order, because the placeholders are bound by position.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("TestID", System.Data.OleDb.OleDbType.Integer, 0, "TestID"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("TestName", System.Data.OleDb.OleDbType.VarWChar, 40, "TestName"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("ExamID", System.Data.OleDb.OleDbType.Integer, 0, "ExamID"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("GroupID", System.Data.OleDb.OleDbType.Integer, 0, "GroupID"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("OutputSettingsID", System.Data.OleDb.OleDbType.Integer, 0, "OutputSettingsID"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Hidden", System.Data.OleDb.OleDbType.Boolean, 2, "Hidden"));
            // The Original_ parameters read DataRowVersion.Original, the values the row held when
            // it was filled or last accepted, and fill the WHERE clause in its column order. If
            // any of the six no longer matches the database, the statement affects no row and the
            // adapter's Update throws a DBConcurrencyException.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_TestID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TestID", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_TestName", System.Data.OleDb.OleDbType.VarWChar, 40, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TestName", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_ExamID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ExamID", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_GroupID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "GroupID", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_OutputSettingsID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "OutputSettingsID", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_Hidden", System.Data.OleDb.OleDbType.Boolean, 2, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Hidden", DataRowVersion.Original, null));
            // 
            // oleDbDeleteCommand1
            // 
            oleDbDeleteCommand1.CommandText = @"DELETE FROM Tests WHERE (TestID = ?) AND (TestName = ?) AND (ExamID = ?) AND (GroupID = ?) AND (OutputSettingsID = ?) AND (Hidden = ?)";
            oleDbDeleteCommand1.Connection = oleDbConnection1;
            // A deleted row has no current version, so the delete command binds only Original
            // values, in the order of its WHERE clause.
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_TestID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TestID", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_TestName", System.Data.OleDb.OleDbType.VarWChar, 40, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TestName", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_ExamID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ExamID", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_GroupID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "GroupID", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_OutputSettingsID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "OutputSettingsID", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_Hidden", System.Data.OleDb.OleDbType.Boolean, 2, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Hidden", DataRowVersion.Original, null));

            // 
            // oleDbConnection1
            // 
            string CS = @"Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;" +
                "Data Source=\"" + dataBasePath + "\";" +
                "Jet OLEDB:Engine Type=5;" +
                "Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist security info=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Global Bulk Transactions=1";

            // The path is wrapped in double quotes so that a path with spaces or semicolons stays
            // one Data Source value. Assigning the string does not open the file, so a wrong path
            // shows up first when Fill or Update opens the connection.
            oleDbConnection1.ConnectionString = CS;

            // 
            // dsLorviFen1
            // 
            this.dsLorviFen1.DataSetName = "dsLorviFen";
            // A fixed en-US locale makes string comparison and sorting inside the dataset, as in
            // Select filters, independent of the machine's regional settings.
            this.dsLorviFen1.Locale = new System.Globalization.CultureInfo("en-US");
            ((System.ComponentModel.ISupportInitialize)(this.dsLorviFen1)).EndInit();

        }

        /// <summary>
        /// Returns the same dataset on every call.
        /// </summary>
        public dsLorviFen GetLorviFen()
        {
            // The field itself is returned, so every caller shares one dataset and sees rows that
            // another caller filled or changed.
            return dsLorviFen1;
        }

        /// <summary>
        /// Returns the same adapter on every call.
        /// </summary>
        public OleDbDataAdapter GetDataAdapter()
        {
            // Callers share this one adapter; a change to its commands or mappings affects every
            // later Fill and Update made through this instance.
            return oleDbDataAdapter1;
        }
    }
}
