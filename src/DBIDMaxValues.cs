/*
 * Keeps, in the IDMaxValues table, the highest ID used so far for each table in a fixed list, and
 * hands out new IDs from it. FillInStandardEntries seeds each missing entry from the MAX of that
 * table's ID column. GetNextID reloads the table, adds one to the stored value, writes it back and
 * returns it. DBGroups and DBOutputSettings create a fresh instance for each ID they need, so
 * every call reads and writes the file through a new connection. Seeding has to come before the
 * first GetNextID for a table, which otherwise finds no row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace LorviFen
{
    /// <summary>
    /// Builds the adapter and the dataset for the IDMaxValues table. Callers use Fill and Update on the
    /// adapter. Each instance has its own connection and its own dataset.
    /// </summary>
    internal class DBIDMaxValues
    {
        private dsLorviFen dsLorviFen1;
        private OleDbConnection oleDbConnection1;
        private OleDbDataAdapter oleDbDataAdapter1;
        private OleDbCommand oleDbSelectCommand1;
        private OleDbCommand oleDbInsertCommand1;
        private OleDbCommand oleDbUpdateCommand1;
        private OleDbCommand oleDbDeleteCommand1;

        private string dataBasePath;

        public DBIDMaxValues()
        {
            // Read once; the connection string below is built from it.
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
            // Maps the three source columns, and the default result name "Table", to the same
            // names in the IDMaxValues table of the typed dataset.
            System.Data.Common.DataColumnMapping[] __mappings1 = new System.Data.Common.DataColumnMapping[] {
								new System.Data.Common.DataColumnMapping("IDMaxValuesID", "IDMaxValuesID"),
								new System.Data.Common.DataColumnMapping("TableName", "TableName"),
								new System.Data.Common.DataColumnMapping("IDMaxValue", "IDMaxValue")};
            System.Data.Common.DataTableMapping[] __mappings2 = new System.Data.Common.DataTableMapping[] {
								new System.Data.Common.DataTableMapping("Table", "IDMaxValues", __mappings1)};
            oleDbDataAdapter1.TableMappings.AddRange(__mappings2);
            oleDbDataAdapter1.UpdateCommand = oleDbUpdateCommand1;
            // 
            // oleDbSelectCommand1
            // 
            oleDbSelectCommand1.CommandText = "SELECT IDMaxValuesID, TableName, IDMaxValue FROM IDMaxValues";
            // This one connection serves all four adapter commands and the MAX queries in
            // FillInStandardEntries.
            oleDbSelectCommand1.Connection = oleDbConnection1;
            // 
            // oleDbInsertCommand1
            // 
            oleDbInsertCommand1.CommandText = @"INSERT INTO IDMaxValues(IDMaxValuesID, TableName, IDMaxValue) VALUES (?, ?, ?)";
            // Placeholders bind by position, so the three parameters follow the INSERT column
            // order.
            oleDbInsertCommand1.Connection = oleDbConnection1;
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("IDMaxValuesID", System.Data.OleDb.OleDbType.Integer, 0, "IDMaxValuesID"));
            // TableName is text of size 32; the longest name in idColumns, StudentResponses, has
            // 16 characters.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("TableName", System.Data.OleDb.OleDbType.VarWChar, 32, "TableName"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("IDMaxValue", System.Data.OleDb.OleDbType.Integer, 0, "IDMaxValue"));
            // 
            // oleDbUpdateCommand1
            // 
            oleDbUpdateCommand1.CommandText = @"UPDATE IDMaxValues SET IDMaxValuesID = ?, TableName = ?, IDMaxValue = ? WHERE (IDMaxValuesID = ?) AND (TableName = ?) AND (IDMaxValue = ?)";
            // The WHERE list holds the values as loaded. When two callers read the same
            // IDMaxValue, the second UPDATE matches no row and throws DBConcurrencyException,
            // rather than returning the same ID twice.
            oleDbUpdateCommand1.Connection = oleDbConnection1;
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("IDMaxValuesID", System.Data.OleDb.OleDbType.Integer, 0, "IDMaxValuesID"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("TableName", System.Data.OleDb.OleDbType.VarWChar, 32, "TableName"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("IDMaxValue", System.Data.OleDb.OleDbType.Integer, 0, "IDMaxValue"));
            // Original-version parameters, in the same order as the WHERE columns.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_IDMaxValuesID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDMaxValuesID", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_TableName", System.Data.OleDb.OleDbType.VarWChar, 32, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TableName", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_IDMaxValue", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDMaxValue", DataRowVersion.Original, null));
            // 
            // oleDbDeleteCommand1
            // 
            oleDbDeleteCommand1.CommandText = @"DELETE FROM IDMaxValues WHERE (IDMaxValuesID = ?) AND (TableName = ?) AND (IDMaxValue = ?)";
            // The delete matches on the original values only.
            oleDbDeleteCommand1.Connection = oleDbConnection1;
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_IDMaxValuesID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDMaxValuesID", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_TableName", System.Data.OleDb.OleDbType.VarWChar, 32, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TableName", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_IDMaxValue", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDMaxValue", DataRowVersion.Original, null));

            // 
            // oleDbConnection1
            // 
            string CS = @"Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;" +
                "Data Source=\"" + dataBasePath + "\";" +
                "Jet OLEDB:Engine Type=5;" +
                "Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist security info=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Global Bulk Transactions=1";

            // The same Jet 4.0 connection string as the other table classes, aimed at the path
            // read above.
            oleDbConnection1.ConnectionString = CS;

            // 
            // dsLorviFen1
            // 
            this.dsLorviFen1.DataSetName = "dsLorviFen";
            // Sets the culture the dataset's tables use for string comparison in the TableName
            // filters below.
            this.dsLorviFen1.Locale = new System.Globalization.CultureInfo("en-US");
            ((System.ComponentModel.ISupportInitialize)(this.dsLorviFen1)).EndInit();

        }

        /// <summary>
        /// Returns the same dataset on every call.
        /// </summary>
        public dsLorviFen GetLorviFen()
        {
            // After GetNextID, this dataset holds the freshly reloaded rows with the new value
            // already accepted.
            return dsLorviFen1;
        }

        /// <summary>
        /// Returns the same adapter on every call.
        /// </summary>
        public OleDbDataAdapter GetDataAdapter()
        {
            // Its commands run on the same connection that GetNextID and FillInStandardEntries
            // use.
            return oleDbDataAdapter1;
        }

        /// <summary>
        /// The tables whose IDs are handed out here, each with its ID column.
        /// </summary>
        private static readonly string[,] idColumns = new string[,] {
            { "OutputSettings", "OutputSettingsID" }, { "StudentInfo", "StudentInfoID" }, { "Groups", "GroupID" },
            { "StudentsGroups", "StudentsGroupsID" }, { "Exams", "ExamID" }, { "Sections", "SectionID" },
            { "KeyInfo", "KeyInfoID" }, { "Tests", "TestID" }, { "StudentResponses", "StudentResponseID" },
            { "SingleItems", "SingleItemsID" } };

        /// <summary>
        /// Adds a row for each table that has none, holding the highest ID now in that table.
        /// Rows already there are left as they are, so this can run at every start.
        /// </summary>
        public bool FillInStandardEntries()
        {
            // Loads the existing entries, so only tables without one are seeded.
            oleDbDataAdapter1.Fill(dsLorviFen1, "IDMaxValues");

            DataTable idMaxValues = dsLorviFen1.Tables["IDMaxValues"];

            // Walks the ten rows of idColumns in order; GetLength(0) is the row count, column 0
            // holds the table name and column 1 its ID column.
            for (int k = 0; k < idColumns.GetLength(0); k++)
            {
                // An existing entry is not reseeded here, even if its stored value has fallen
                // below the table's real maximum.
                if (idMaxValues.Select("TableName = '" + idColumns[k, 0] + "'").Length != 0)
                {
                    continue;
                }

                OleDbCommand maxCommand = new OleDbCommand();
                // Table and column names come from idColumns and are joined into the SQL text. On
                // a table with no rows, MAX returns NULL.
                maxCommand.CommandText = "SELECT MAX(" + idColumns[k, 1] + ") FROM " + idColumns[k, 0];
                maxCommand.Connection = oleDbConnection1;

                // The connection is opened only around the scalar query and closed again, so Fill
                // and Update find it closed and manage it themselves.
                oleDbConnection1.Open();
                // ExecuteScalar returns the first column of the first row, here the single MAX
                // value.
                object maxID = maxCommand.ExecuteScalar();
                oleDbConnection1.Close();

                DataRow dataRow = idMaxValues.NewRow();
                // The entry's ID is its position in idColumns plus one, so Groups, the third row,
                // gets 3. Reordering the array changes the IDs that later seeds receive.
                dataRow["IDMaxValuesID"] = k + 1;
                dataRow["TableName"] = idColumns[k, 0];
                // An empty table gives DBNull, stored as 0, so the first GetNextID returns 1. A
                // table whose largest ExamID is 17 stores 17, and the next ID handed out is 18.
                dataRow["IDMaxValue"] = (maxID == null || maxID == DBNull.Value) ? 0 : Convert.ToInt32(maxID);
                idMaxValues.Rows.Add(dataRow);
            }

            // One Update inserts every row added in the loop; when none were added, it sends
            // nothing.
            oleDbDataAdapter1.Update(dsLorviFen1, "IDMaxValues");
            // Marks the rows unchanged, so a later Update on this dataset does not send them
            // again.
            idMaxValues.AcceptChanges();

            // Returns true on every path that completes; errors come out as exceptions.
            return true;
        }

        /// <summary>
        /// The IDs are not autonumbers: this hands out the next ID of a table and saves it as the
        /// table's highest.
        /// </summary>
        public int GetNextID(string tableName)
        {
            // Clearing before Fill drops rows loaded earlier, so the value used is the one stored
            // in the file now, including changes made by other instances.
            dsLorviFen1.Tables["IDMaxValues"].Clear();
            oleDbDataAdapter1.Fill(dsLorviFen1, "IDMaxValues");

            // Takes the first row with that table name. With no such row, the [0] index throws
            // IndexOutOfRangeException, so FillInStandardEntries must have seeded the table first.
            DataRow dataRow = dsLorviFen1.Tables["IDMaxValues"].Select("TableName = '" + tableName + "'")[0];

            // The cast unboxes the stored value and needs it to be an Int32. Example: a stored 41
            // becomes 42, is written back and is returned.
            int nextID = (int)dataRow["IDMaxValue"] + 1;
            dataRow["IDMaxValue"] = nextID;

            // Writes only this changed row, through the UPDATE whose WHERE checks the values read
            // by Fill.
            oleDbDataAdapter1.Update(dsLorviFen1, "IDMaxValues");
            dsLorviFen1.Tables["IDMaxValues"].AcceptChanges();

            // The ID is already saved when the caller gets it, so it stays used even if the
            // caller's own insert then fails.
            return nextID;
        }
    }
}
