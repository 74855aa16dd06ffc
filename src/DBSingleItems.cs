/*
 * Connects an OleDbDataAdapter to the SingleItems table of a Jet database whose path comes from
 * frmWelcome.GetDataBasePath when the object is built. The constructor creates one connection and
 * four commands that share it, plus a typed dsLorviFen dataset. It then maps the adapter's default
 * "Table" result onto the dataset's SingleItems table. Callers get the adapter and the dataset
 * from the two getters, call Fill to load rows and Update to write changes back, and the adapter
 * opens and closes the connection during those calls. Update and delete match a row on the
 * original value of each column, so a row that was changed in the database after Fill makes Update
 * raise a DBConcurrencyException.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace LorviFen
{
    /// <summary>
    /// Builds the adapter and the dataset for the SingleItems table. Callers use Fill and Update on the
    /// adapter. Each instance has its own connection and its own dataset.
    /// </summary>
    internal class DBSingleItems
    {
        /// <summary>
        /// Typed dataset that receives the rows. GetLorviFen hands out this same instance, so every
        /// caller of one DBSingleItems reads and edits the same rows.
        /// </summary>
        private dsLorviFen dsLorviFen1;
        /// <summary>
        /// One connection shared by all four commands. It is never opened here, so Fill and Update
        /// open it and close it again when it is closed before the call.
        /// </summary>
        private OleDbConnection oleDbConnection1;
        private OleDbDataAdapter oleDbDataAdapter1;
        private OleDbCommand oleDbSelectCommand1;
        private OleDbCommand oleDbInsertCommand1;
        private OleDbCommand oleDbUpdateCommand1;
        private OleDbCommand oleDbDeleteCommand1;

        /// <summary>
        /// Read once in the constructor and built into the connection string. If the path from
        /// frmWelcome changes later, an existing instance still uses the old one.
        /// </summary>
        private string dataBasePath;

        public DBSingleItems()
        {
            // Must run before the connection string is built below, because that string embeds
            // this value.
            dataBasePath = frmWelcome.GetDataBasePath();

            oleDbDataAdapter1 = new OleDbDataAdapter();
            oleDbSelectCommand1 = new OleDbCommand();
            oleDbInsertCommand1 = new OleDbCommand();
            oleDbUpdateCommand1 = new OleDbCommand();
            oleDbDeleteCommand1 = new OleDbCommand();
            oleDbConnection1 = new OleDbConnection();
            // The BeginInit call that follows is paired with EndInit at the end of the
            // constructor. This defers the dataset's initialization until its name and locale are
            // set.
            dsLorviFen1 = new dsLorviFen();
            ((ISupportInitialize)(this.dsLorviFen1)).BeginInit();
            // 
            // oleDbDataAdapter1
            // 
            oleDbDataAdapter1.DeleteCommand = oleDbDeleteCommand1;
            oleDbDataAdapter1.InsertCommand = oleDbInsertCommand1;
            oleDbDataAdapter1.SelectCommand = oleDbSelectCommand1;
            // Identity mappings: each query column lands in the dataset column with the same name.
            System.Data.Common.DataColumnMapping[] __mappings1 = new System.Data.Common.DataColumnMapping[] {
								new System.Data.Common.DataColumnMapping("SingleItemsID", "SingleItemsID"),
								new System.Data.Common.DataColumnMapping("ScannerSensitivity", "ScannerSensitivity"),
								new System.Data.Common.DataColumnMapping("ProgramVersion", "ProgramVersion"),
								new System.Data.Common.DataColumnMapping("ProgramDate", "ProgramDate"),
								new System.Data.Common.DataColumnMapping("ExportPath", "ExportPath"),
								new System.Data.Common.DataColumnMapping("ScannerWaitTime", "ScannerWaitTime")};
            // Fill and Update called without a table name use the source name "Table". This
            // mapping sends those rows to the dataset's SingleItems table; without it, Fill would
            // create a separate table named Table.
            System.Data.Common.DataTableMapping[] __mappings2 = new System.Data.Common.DataTableMapping[] {
								new System.Data.Common.DataTableMapping("Table", "SingleItems", __mappings1)};
            oleDbDataAdapter1.TableMappings.AddRange(__mappings2);
            oleDbDataAdapter1.UpdateCommand = oleDbUpdateCommand1;
            // 
            // oleDbSelectCommand1
            // 
            oleDbSelectCommand1.CommandText = "SELECT SingleItemsID, ScannerSensitivity, ProgramVersion, ProgramDate, ExportPath, ScannerWaitTime FROM SingleItems";
            oleDbSelectCommand1.Connection = oleDbConnection1;
            // 
            // oleDbInsertCommand1
            // 
            oleDbInsertCommand1.CommandText = @"INSERT INTO SingleItems(SingleItemsID, ScannerSensitivity, ProgramVersion, ProgramDate, ExportPath, ScannerWaitTime) VALUES (?, ?, ?, ?, ?, ?)";
            oleDbInsertCommand1.Connection = oleDbConnection1;
            // OleDb binds parameters by position, not by name, so the order of these Add calls
            // must match the order of the question marks in the INSERT text. SingleItemsID is
            // taken from the row like any other column, because this command does not generate it.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("SingleItemsID", System.Data.OleDb.OleDbType.Integer, 0, "SingleItemsID"));
            // The last argument names the row column that feeds the parameter. Integer parameters
            // use size 0 because fixed-width types need no length.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("ScannerSensitivity", System.Data.OleDb.OleDbType.VarWChar, 4, "ScannerSensitivity"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("ProgramVersion", System.Data.OleDb.OleDbType.VarWChar, 4, "ProgramVersion"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("ProgramDate", System.Data.OleDb.OleDbType.VarWChar, 20, "ProgramDate"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("ExportPath", System.Data.OleDb.OleDbType.VarWChar, 120, "ExportPath"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("ScannerWaitTime", System.Data.OleDb.OleDbType.Integer, 0, "ScannerWaitTime"));
            // 
            // oleDbUpdateCommand1
            // 
            oleDbUpdateCommand1.CommandText = @"UPDATE SingleItems SET SingleItemsID = ?, ScannerSensitivity = ?, ProgramVersion = ?, ProgramDate = ?, ExportPath = ?, ScannerWaitTime = ? WHERE (SingleItemsID = ?) AND (ScannerSensitivity = ?) AND (ProgramVersion = ?) AND (ProgramDate = ?) AND (ExportPath = ?) AND (ScannerWaitTime = ?)";
            oleDbUpdateCommand1.Connection = oleDbConnection1;
            // The first six parameters fill the SET list with each row's current values, in the
            // same order as the SET list.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("SingleItemsID", System.Data.OleDb.OleDbType.Integer, 0, "SingleItemsID"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("ScannerSensitivity", System.Data.OleDb.OleDbType.VarWChar, 4, "ScannerSensitivity"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("ProgramVersion", System.Data.OleDb.OleDbType.VarWChar, 4, "ProgramVersion"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("ProgramDate", System.Data.OleDb.OleDbType.VarWChar, 20, "ProgramDate"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("ExportPath", System.Data.OleDb.OleDbType.VarWChar, 120, "ExportPath"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("ScannerWaitTime", System.Data.OleDb.OleDbType.Integer, 0, "ScannerWaitTime"));
            // These six read DataRowVersion.Original, the values as loaded or last accepted, and
            // fill the WHERE clause. If any column changed in the database since then, zero rows
            // match. Example: ExportPath is loaded, then edited elsewhere before Update, so Update
            // affects no row and throws.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_SingleItemsID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SingleItemsID", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_ScannerSensitivity", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ScannerSensitivity", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_ProgramVersion", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ProgramVersion", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_ProgramDate", System.Data.OleDb.OleDbType.VarWChar, 20, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ProgramDate", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_ExportPath", System.Data.OleDb.OleDbType.VarWChar, 120, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ExportPath", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_ScannerWaitTime", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ScannerWaitTime", DataRowVersion.Original, null));
            // 
            // oleDbDeleteCommand1
            // 
            oleDbDeleteCommand1.CommandText = @"DELETE FROM SingleItems WHERE (SingleItemsID = ?) AND (ScannerSensitivity = ?) AND (ProgramVersion = ?) AND (ProgramDate = ?) AND (ExportPath = ?) AND (ScannerWaitTime = ?)";
            oleDbDeleteCommand1.Connection = oleDbConnection1;
            // A deleted row keeps only its Original version, so every delete parameter reads
            // Original. As with update, all six stored columns must still match the row.
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_SingleItemsID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SingleItemsID", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_ScannerSensitivity", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ScannerSensitivity", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_ProgramVersion", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ProgramVersion", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_ProgramDate", System.Data.OleDb.OleDbType.VarWChar, 20, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ProgramDate", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_ExportPath", System.Data.OleDb.OleDbType.VarWChar, 120, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ExportPath", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_ScannerWaitTime", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ScannerWaitTime", DataRowVersion.Original, null));

            // 
            // oleDbConnection1
            // 
            string CS = @"Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;" +
                "Data Source=\"" + dataBasePath + "\";" +
                "Jet OLEDB:Engine Type=5;" +
                "Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist security info=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Global Bulk Transactions=1";

            // Mode=Share Deny None lets other connections open the same file at the same time,
            // such as those of the other table classes. The path is wrapped in double quotes so
            // spaces or semicolons in it stay part of the Data Source value.
            oleDbConnection1.ConnectionString = CS;

            // 
            // dsLorviFen1
            // 
            this.dsLorviFen1.DataSetName = "dsLorviFen";
            // en-US fixes how the dataset compares and sorts strings, whatever the machine's
            // culture is.
            this.dsLorviFen1.Locale = new System.Globalization.CultureInfo("en-US");
            ((System.ComponentModel.ISupportInitialize)(this.dsLorviFen1)).EndInit();

        }

        /// <summary>
        /// Returns the same dataset on every call.
        /// </summary>
        public dsLorviFen GetLorviFen()
        {
            // A caller that runs Fill and later Update must pass this same instance, so the
            // adapter can see each row's change state.
            return dsLorviFen1;
        }

        /// <summary>
        /// Returns the same adapter on every call.
        /// </summary>
        public OleDbDataAdapter GetDataAdapter()
        {
            // Its commands all use this instance's connection, so writes go to the database path
            // read at construction.
            return oleDbDataAdapter1;
        }
    }
}
