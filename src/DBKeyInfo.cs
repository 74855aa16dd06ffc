/*
 * Connects the KeyInfo table of a Jet database to a typed dataset through one OleDb data adapter,
 * and does nothing beyond setup and two getters. The constructor reads the database path and
 * builds select, insert, update and delete commands over the seven KeyInfo columns on a shared
 * connection. It also maps those columns to the dataset's KeyInfo table. Callers fetch the adapter
 * and the dataset and call Fill and Update themselves, so loading, change tracking and saving all
 * happen outside this class. It seeds no rows, and the INSERT writes KeyInfoID from the row, so
 * callers must set it, for example from DBIDMaxValues.GetNextID("KeyInfo").
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace LorviFen
{
    /// <summary>
    /// Builds the adapter and the dataset for the KeyInfo table. Callers use Fill and Update on the
    /// adapter. Each instance has its own connection and its own dataset.
    /// </summary>
    internal class DBKeyInfo
    {
        private dsLorviFen dsLorviFen1;
        private OleDbConnection oleDbConnection1;
        private OleDbDataAdapter oleDbDataAdapter1;
        private OleDbCommand oleDbSelectCommand1;
        private OleDbCommand oleDbInsertCommand1;
        private OleDbCommand oleDbUpdateCommand1;
        private OleDbCommand oleDbDeleteCommand1;

        private string dataBasePath;

        public DBKeyInfo()
        {
            // Read once; it decides which database file every command of this instance works on.
            dataBasePath = frmWelcome.GetDataBasePath();

            oleDbDataAdapter1 = new OleDbDataAdapter();
            oleDbSelectCommand1 = new OleDbCommand();
            oleDbInsertCommand1 = new OleDbCommand();
            oleDbUpdateCommand1 = new OleDbCommand();
            oleDbDeleteCommand1 = new OleDbCommand();
            oleDbConnection1 = new OleDbConnection();
            // BeginInit follows at once, holding back the dataset's initialisation until EndInit
            // at the end of the constructor, after its name and locale are set.
            dsLorviFen1 = new dsLorviFen();
            ((ISupportInitialize)(this.dsLorviFen1)).BeginInit();
            // 
            // oleDbDataAdapter1
            // 
            oleDbDataAdapter1.DeleteCommand = oleDbDeleteCommand1;
            // At Update, the adapter runs the insert for rows marked Added, the update for
            // Modified rows and the delete for Deleted rows.
            oleDbDataAdapter1.InsertCommand = oleDbInsertCommand1;
            oleDbDataAdapter1.SelectCommand = oleDbSelectCommand1;
            // Maps every source column to the same name, and the default result name "Table" to
            // the KeyInfo table, so a Fill that passes no table name also lands there.
            System.Data.Common.DataColumnMapping[] __mappings1 = new System.Data.Common.DataColumnMapping[] {
								new System.Data.Common.DataColumnMapping("KeyInfoID", "KeyInfoID"),
								new System.Data.Common.DataColumnMapping("ExamID", "ExamID"),
								new System.Data.Common.DataColumnMapping("SectionID", "SectionID"),
								new System.Data.Common.DataColumnMapping("TestForm", "TestForm"),
								new System.Data.Common.DataColumnMapping("Question", "Question"),
								new System.Data.Common.DataColumnMapping("Answer", "Answer"),
								new System.Data.Common.DataColumnMapping("Points", "Points")};
            System.Data.Common.DataTableMapping[] __mappings2 = new System.Data.Common.DataTableMapping[] {
								new System.Data.Common.DataTableMapping("Table", "KeyInfo", __mappings1)};
            oleDbDataAdapter1.TableMappings.AddRange(__mappings2);
            oleDbDataAdapter1.UpdateCommand = oleDbUpdateCommand1;
            // 
            // oleDbSelectCommand1
            // 
            oleDbSelectCommand1.CommandText = "SELECT KeyInfoID, ExamID, SectionID, TestForm, Question, Answer, Points FROM KeyInfo";
            // Has no WHERE or ORDER BY, so Fill loads the whole table in whatever order Jet
            // returns it.
            oleDbSelectCommand1.Connection = oleDbConnection1;
            // 
            // oleDbInsertCommand1
            // 
            oleDbInsertCommand1.CommandText = @"INSERT INTO KeyInfo(KeyInfoID, ExamID, SectionID, TestForm, Question, Answer, Points) VALUES (?, ?, ?, ?, ?, ?, ?)";
            // Placeholders are positional, so the seven parameters below must keep the order
            // KeyInfoID, ExamID, SectionID, TestForm, Question, Answer, Points.
            oleDbInsertCommand1.Connection = oleDbConnection1;
            // Each takes the current value of the row column named last.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("KeyInfoID", System.Data.OleDb.OleDbType.Integer, 0, "KeyInfoID"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("ExamID", System.Data.OleDb.OleDbType.Integer, 0, "ExamID"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("SectionID", System.Data.OleDb.OleDbType.Integer, 0, "SectionID"));
            // TestForm and Answer are text parameters of size 4.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("TestForm", System.Data.OleDb.OleDbType.VarWChar, 4, "TestForm"));
            // Question is sent as an integer, between the two text fields.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("Question", System.Data.OleDb.OleDbType.Integer, 0, "Question"));
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("Answer", System.Data.OleDb.OleDbType.VarWChar, 4, "Answer"));
            // Points is sent as a Double, so fractional point values are kept.
            oleDbInsertCommand1.Parameters.Add(new OleDbParameter("Points", System.Data.OleDb.OleDbType.Double, 0, "Points"));
            // 
            // oleDbUpdateCommand1
            // 
            oleDbUpdateCommand1.CommandText = @"UPDATE KeyInfo SET KeyInfoID = ?, ExamID = ?, SectionID = ?, TestForm = ?, Question = ?, Answer = ?, Points = ? WHERE (KeyInfoID = ?) AND (ExamID = ?) AND (SectionID = ?) AND (TestForm = ?) AND (Question = ?) AND (Answer = ?) AND (Points = ?)";
            // The SET list takes the row's current values, KeyInfoID included, and the WHERE list
            // takes its values as loaded. A row changed or removed in the file since Fill matches
            // nothing, and Update throws DBConcurrencyException.
            oleDbUpdateCommand1.Connection = oleDbConnection1;
            // The first seven parameters are current values for the SET list.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("KeyInfoID", System.Data.OleDb.OleDbType.Integer, 0, "KeyInfoID"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("ExamID", System.Data.OleDb.OleDbType.Integer, 0, "ExamID"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("SectionID", System.Data.OleDb.OleDbType.Integer, 0, "SectionID"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("TestForm", System.Data.OleDb.OleDbType.VarWChar, 4, "TestForm"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Question", System.Data.OleDb.OleDbType.Integer, 0, "Question"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Answer", System.Data.OleDb.OleDbType.VarWChar, 4, "Answer"));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Points", System.Data.OleDb.OleDbType.Double, 0, "Points"));
            // The next seven are DataRowVersion.Original values for the WHERE list, in the same
            // column order.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_KeyInfoID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "KeyInfoID", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_ExamID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ExamID", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_SectionID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SectionID", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_TestForm", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TestForm", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_Question", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Question", DataRowVersion.Original, null));
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_Answer", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Answer", DataRowVersion.Original, null));
            // Points is compared with = against the original Double as loaded by Fill.
            oleDbUpdateCommand1.Parameters.Add(new OleDbParameter("Original_Points", System.Data.OleDb.OleDbType.Double, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Points", DataRowVersion.Original, null));
            // 
            // oleDbDeleteCommand1
            // 
            oleDbDeleteCommand1.CommandText = @"DELETE FROM KeyInfo WHERE (KeyInfoID = ?) AND (ExamID = ?) AND (SectionID = ?) AND (TestForm = ?) AND (Question = ?) AND (Answer = ?) AND (Points = ?)";
            // Uses seven Original-version parameters only, one per WHERE test, because a deleted
            // row has no current version.
            oleDbDeleteCommand1.Connection = oleDbConnection1;
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_KeyInfoID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "KeyInfoID", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_ExamID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ExamID", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_SectionID", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SectionID", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_TestForm", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TestForm", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_Question", System.Data.OleDb.OleDbType.Integer, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Question", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_Answer", System.Data.OleDb.OleDbType.VarWChar, 4, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Answer", DataRowVersion.Original, null));
            oleDbDeleteCommand1.Parameters.Add(new OleDbParameter("Original_Points", System.Data.OleDb.OleDbType.Double, 0, ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Points", DataRowVersion.Original, null));

            // 
            // oleDbConnection1
            // 
            string CS = @"Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;" +
                "Data Source=\"" + dataBasePath + "\";" +
                "Jet OLEDB:Engine Type=5;" +
                "Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist security info=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Global Bulk Transactions=1";

            // Jet 4.0 OLE DB connection to the path read above; the quotes around the path keep
            // spaces or semicolons inside the Data Source value.
            oleDbConnection1.ConnectionString = CS;

            // 
            // dsLorviFen1
            // 
            this.dsLorviFen1.DataSetName = "dsLorviFen";
            // The locale sets string comparison rules for the dataset's tables, for example in
            // Select filters on TestForm or Answer.
            this.dsLorviFen1.Locale = new System.Globalization.CultureInfo("en-US");
            ((System.ComponentModel.ISupportInitialize)(this.dsLorviFen1)).EndInit();

        }

        /// <summary>
        /// Returns the same dataset on every call.
        /// </summary>
        public dsLorviFen GetLorviFen()
        {
            // Stays empty until a caller runs Fill into it; this class never loads it.
            return dsLorviFen1;
        }

        /// <summary>
        /// Returns the same adapter on every call.
        /// </summary>
        public OleDbDataAdapter GetDataAdapter()
        {
            // Fill and Update on this adapter open and close the shared connection themselves when
            // it is closed.
            return oleDbDataAdapter1;
        }
    }
}
