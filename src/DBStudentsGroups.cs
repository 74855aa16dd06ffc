/*
 * Sets up an OLE DB data adapter for the StudentsGroups table and an empty dsLorviFen dataset for
 * it to fill. The database path comes from frmWelcome.GetDataBasePath(). The constructor wires the
 * select, insert, update and delete commands to one shared connection. Callers get the adapter and
 * dataset through GetDataAdapter and GetLorviFen and then run Fill or Update themselves. Both
 * getters return the same instances on every call, so all callers of one DBStudentsGroups share
 * them.
 */
using System;
using System.Data.OleDb;
using System.Data.Common;
using System.Data;

namespace LorviFen
{
	/// <summary>
	/// Summary description for DBStudentsGroups.
	/// </summary>
	internal class DBStudentsGroups
	{
		/// <summary>
		/// Holds all four commands; its table mapping sends the default source table "Table" into
		/// the dataset's StudentsGroups table.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter1;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		/// <summary>
		/// Shared by all four commands, so Fill and Update through this adapter work on one
		/// database file.
		/// </summary>
		private System.Data.OleDb.OleDbConnection oleDbConnection1;
		private dsLorviFen dsLorviFen1;
		/// <summary>
		/// Read once in the constructor; the connection string is built from this copy, so a later
		/// change to the path does not reach an existing instance.
		/// </summary>
		private string dataBasePath;

		public DBStudentsGroups()
		{
			// Must run before the connection string is built, which places this value between
			// double quotes as the Data Source.
			dataBasePath = frmWelcome.GetDataBasePath();
			this.oleDbDataAdapter1 = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			// Gets a Jet 4.0 OLE DB connection string built from dataBasePath; nothing here opens
			// it, and Fill and Update open and close it themselves when it is closed.
			this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
			// Holds no rows until a caller passes it to the adapter's Fill.
			this.dsLorviFen1 = new dsLorviFen();
			((System.ComponentModel.ISupportInitialize)(this.dsLorviFen1)).BeginInit();

			// 
			// oleDbDataAdapter1
			// 
			this.oleDbDataAdapter1.DeleteCommand = this.oleDbDeleteCommand1;
			this.oleDbDataAdapter1.InsertCommand = this.oleDbInsertCommand1;
			this.oleDbDataAdapter1.SelectCommand = this.oleDbSelectCommand1;
			// Fill with a dataset and no table name writes into a source table named "Table"; this
			// mapping redirects it to StudentsGroups and keeps the three column names as they are.
			this.oleDbDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										 new System.Data.Common.DataTableMapping("Table", "StudentsGroups", new System.Data.Common.DataColumnMapping[] {
																																																							new System.Data.Common.DataColumnMapping("StudentsGroupsID", "StudentsGroupsID"),
																																																							new System.Data.Common.DataColumnMapping("StudentInfoID", "StudentInfoID"),
																																																							new System.Data.Common.DataColumnMapping("GroupID", "GroupID")})});
			this.oleDbDataAdapter1.UpdateCommand = this.oleDbUpdateCommand1;
			// 
			// oleDbSelectCommand1
			// 
			this.oleDbSelectCommand1.CommandText = "SELECT StudentsGroupsID, StudentInfoID, GroupID FROM StudentsGroups";
			this.oleDbSelectCommand1.Connection = this.oleDbConnection1;
			// 
			// oleDbInsertCommand1
			// 
			this.oleDbInsertCommand1.CommandText = "INSERT INTO StudentsGroups(StudentsGroupsID, StudentInfoID, GroupID) VALUES (?, ?" +
				", ?)";
			this.oleDbInsertCommand1.Connection = this.oleDbConnection1;
			// OLE DB binds ? markers by position, not by name, so these three Add calls must stay
			// in the same order as the INSERT column list.
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("StudentsGroupsID", System.Data.OleDb.OleDbType.Integer, 0, "StudentsGroupsID"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("StudentInfoID", System.Data.OleDb.OleDbType.Integer, 0, "StudentInfoID"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("GroupID", System.Data.OleDb.OleDbType.Integer, 0, "GroupID"));
			// 
			// oleDbUpdateCommand1
			// 
			this.oleDbUpdateCommand1.CommandText = "UPDATE StudentsGroups SET StudentsGroupsID = ?, StudentInfoID = ?, GroupID = ? WH" +
				"ERE (StudentsGroupsID = ?) AND (StudentInfoID = ?) AND (GroupID = ?)";
			this.oleDbUpdateCommand1.Connection = this.oleDbConnection1;
			// The first three parameters feed SET with current values; the last three, marked
			// Original, feed WHERE. A row matches only if all three columns still hold the values
			// read at Fill time, or else zero rows change and Update throws
			// DBConcurrencyException. Example: a row read as (5, 12, 3) and edited to GroupID 4
			// sends 5, 12, 4, 5, 12, 3.
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("StudentsGroupsID", System.Data.OleDb.OleDbType.Integer, 0, "StudentsGroupsID"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("StudentInfoID", System.Data.OleDb.OleDbType.Integer, 0, "StudentInfoID"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("GroupID", System.Data.OleDb.OleDbType.Integer, 0, "GroupID"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_StudentsGroupsID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentsGroupsID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_StudentInfoID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentInfoID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_GroupID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "GroupID", System.Data.DataRowVersion.Original, null));
			// 
			// oleDbDeleteCommand1
			// 
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM StudentsGroups WHERE (StudentsGroupsID = ?) AND (StudentInfoID = ?) A" +
				"ND (GroupID = ?)";
			this.oleDbDeleteCommand1.Connection = this.oleDbConnection1;
			// Delete matches on all three original values in WHERE order StudentsGroupsID,
			// StudentInfoID, GroupID; reordering these calls would compare the wrong columns.
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_StudentsGroupsID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentsGroupsID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_StudentInfoID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "StudentInfoID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_GroupID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "GroupID", System.Data.DataRowVersion.Original, null));
			// 
			// oleDbConnection1
			// 
			this.oleDbConnection1.ConnectionString = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database L" +
				"ocking Mode=1;Data Source=\"" + this.dataBasePath + "\";Jet OLEDB:Engine Type=5;Provider=\"Micros" +
				"oft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;persist securit" +
				"y info=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Encrypt Databas" +
				"e=False;Jet OLEDB:Create System Database=False;Jet OLEDB:Don\'t Copy Locale on Co" +
				"mpact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLE" +
				"DB:Global Bulk Transactions=1";
			// 
			// dsLorviFen1
			// 
			this.dsLorviFen1.DataSetName = "dsLorviFen";
			// Fixes the culture for string comparison, sorting and filtering in the dataset's
			// tables, whatever the machine's own settings are.
			this.dsLorviFen1.Locale = new System.Globalization.CultureInfo("en-US");

			((System.ComponentModel.ISupportInitialize)(this.dsLorviFen1)).EndInit();		
		}

		/// <summary>
		/// Returns the one dataset built in the constructor, not a copy; edits made through it are
		/// what Update later writes back.
		/// </summary>
		public dsLorviFen GetLorviFen()
		{
			return this.dsLorviFen1;
		}
		
		/// <summary>
		/// Returns the shared adapter; pair it with the dataset from GetLorviFen so its
		/// StudentsGroups mapping matches that dataset's table.
		/// </summary>
		public OleDbDataAdapter GetDataAdapter()
		{
			return this.oleDbDataAdapter1;
		}
		

	}
}
