/*
 * Connects an OleDbDataAdapter to the StudentInfo table of the Jet database named by
 * frmWelcome.GetDataBasePath, which is read once when the object is built. The constructor sets up
 * one connection, select, insert, update and delete commands that share it, and a typed dsLorviFen
 * dataset. It maps the adapter's default "Table" result onto the dataset's StudentInfo table.
 * Callers take both objects from the getters and run Fill and then Update. Update and delete
 * compare every original column, so edits made elsewhere after Fill surface as a
 * DBConcurrencyException.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace LorviFen
{
    /// <summary>
    /// Builds the adapter and the dataset for the StudentInfo table. Callers use Fill and Update on the
    /// adapter. Each instance has its own connection and its own dataset.
    /// </summary>
    internal class DBStudentInfo
    {
        /// <summary>
        /// Shared typed dataset. Every caller of one instance sees the same StudentInfo rows and
        /// change state.
        /// </summary>
        private dsLorviFen dsLorviFen1;
        /// <summary>
        /// Used by all four commands. Fill and Update open it when needed and close it afterwards.
        /// </summary>
        private OleDbConnection oleDbConnection1;
        private OleDbDataAdapter oleDbDataAdapter1;
        private OleDbCommand oleDbSelectCommand1;
        private OleDbCommand oleDbInsertCommand1;
        private OleDbCommand oleDbUpdateCommand1;
        private OleDbCommand oleDbDeleteCommand1;

        /// <summary>
        /// Captured at construction. A later change to the path does not affect this instance.
        /// </summary>
        private string dataBasePath;

        public DBStudentInfo()
        {
            // Read before the connection string is built, because that string embeds the path.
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
            // Each of the four columns keeps its name between the query and the dataset.
            System.Data.Common.DataColumnMapping[] __mappings1 = new System.Data.Common.DataColumnMapping[] {
								new System.Data.Common.DataColumnMapping("StudentInfoID", "StudentInfoID"),
								new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
								new System.Data.Common.DataColumnMapping("StudentLastName", "StudentLastName"),
								new System.Data.Common.DataColumnMapping("StudentFirstName", "StudentFirstName")};
            // Sends the default source table "Table" to StudentInfo, so a plain Fill(dataset)
            // fills the typed table and does not add a new one.
            System.Data.Common.DataTableMapping[] __mappings2 = new System.Data.Common.DataTableMapping[] {
								new System.Data.Common.DataTableMapping("Table", "StudentInfo", __mappings1)};
            oleDbDataAdapter1.TableMappings.AddRange(__mappings2);
            oleDbDataAdapter1.UpdateCommand = oleDbUpdateCommand1;
            // 
            // oleDbSelectCommand1
            // 
            oleDbSelectCommand1.CommandText = "SELECT StudentInfoID, StudentID, StudentLastName, StudentFirstName FROM StudentInfo";
            oleDbSelectCommand1.Connection = oleDbConnection1;
            // 
            // oleDbInsertCommand1
            // 
            oleDbInsertCommand1.CommandText = @"INSERT INTO StudentInfo(StudentInfoID, StudentID, StudentLastName, StudentFirstName) VALUES (?, ?, ?, ?)";
            oleDbInsertCommand1.Connection = oleDbConnection1;
            // Parameters bind by position to the question marks, so their order must match the
            // column list in the INSERT. StudentInfoID is written from the row and is not
            // generated by this command.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("StudentInfoID", System.Data.OleDb.OleDbType.Integer, 0, "StudentInfoID"));
            // Sizes give the declared length of each text parameter: 12 for StudentID and 24 for
            // each name.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("StudentID", System.Data.OleDb.OleDbType.VarWChar, 12, "StudentID"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("StudentLastName", System.Data.OleDb.OleDbType.VarWChar, 24, "StudentLastName"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("StudentFirstName", System.Data.OleDb.OleDbType.VarWChar, 24, "StudentFirstName"));
            // 
            // oleDbUpdateCommand1
            // 
            oleDbUpdateCommand1.CommandText = @"UPDATE StudentInfo SET StudentInfoID = ?, StudentID = ?, StudentLastName = ?, StudentFirstName = ? WHERE (StudentInfoID = ?) AND (StudentID = ?) AND (StudentLastName = ?) AND (StudentFirstName = ?)";
            oleDbUpdateCommand1.Connection = oleDbConnection1;
            // The first four parameters carry the current row values for SET, in the same order as
            // the SET list.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("StudentInfoID", System.Data.OleDb.OleDbType.Integer, 0, "StudentInfoID"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("StudentID", System.Data.OleDb.OleDbType.VarWChar, 12, "StudentID"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("StudentLastName", System.Data.OleDb.OleDbType.VarWChar, 24, "StudentLastName"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("StudentFirstName", System.Data.OleDb.OleDbType.VarWChar, 24, "StudentFirstName"));
            // The next four carry the Original values for WHERE. If a last name was edited from
            // value A to value B, B goes to SET and A goes to WHERE, so the update succeeds only
            // if the database still holds A.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_StudentInfoID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentInfoID", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.VarWChar, 12, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_StudentLastName", System.Data.OleDb.OleDbType.VarWChar, 24, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentLastName", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_StudentFirstName", System.Data.OleDb.OleDbType.VarWChar, 24, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentFirstName", DataRowVersion.Original, null));
            // 
            // oleDbDeleteCommand1
            // 
            oleDbDeleteCommand1.CommandText = @"DELETE FROM StudentInfo WHERE (StudentInfoID = ?) AND (StudentID = ?) AND (StudentLastName = ?) AND (StudentFirstName = ?)";
            oleDbDeleteCommand1.Connection = oleDbConnection1;
            // Deleted rows expose only their Original version. The delete matches all four stored
            // columns, not just StudentInfoID.
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_StudentInfoID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentInfoID", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_StudentID", System.Data.OleDb.OleDbType.VarWChar, 12, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentID", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_StudentLastName", System.Data.OleDb.OleDbType.VarWChar, 24, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentLastName", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_StudentFirstName", System.Data.OleDb.OleDbType.VarWChar, 24, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentFirstName", DataRowVersion.Original, null));

            // 
            // oleDbConnection1
            // 
            string CS = @"Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;" +
                "Data Source=\"" + dataBasePath + "\";" +
                "Jet OLEDB:Engine Type=5;" +
                "Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist security info=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Global Bulk Transactions=1";

            // Share Deny None allows other connections, including the other table classes, to open
            // the file at the same time. The quoted path keeps spaces or semicolons inside the
            // Data Source value.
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
            // Pass this same instance to Fill and Update so the adapter sees which rows were
            // added, changed or deleted.
            return dsLorviFen1;
        }

        /// <summary>
        /// Returns the same adapter on every call.
        /// </summary>
        public OleDbDataAdapter GetDataAdapter()
        {
            // Bound to this instance's connection and to the path read at construction.
            return oleDbDataAdapter1;
        }
    }
}
