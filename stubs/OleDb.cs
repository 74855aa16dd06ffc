// Stand-in for the Jet 4.0 OLE DB engine (System.Data.OleDb), which does not run on this machine.
// The work is handed to SQLite through Mono.Data.Sqlite, so the .mdb file the code names is a
// SQLite file. Only the members the program calls are here; the positional '?' parameters are
// passed on by position.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
        Double = 5,
        Boolean = 11,
        VarWChar = 202
    }

    /// <summary>
    /// Finds the file a Jet connection string names, quoted or not. A string with no Data Source
    /// key is taken as the path itself. A backslash is a folder separator.
    /// </summary>
    internal static class JetDataSource
    {
        public static string GetPath(string connectionString)
        {
            Match match = Regex.Match(connectionString, "data source\\s*=\\s*(\"([^\"]*)\"|([^;]*))", RegexOptions.IgnoreCase);
            string path = match.Success ? (match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Value) : connectionString;
            return path.Trim().Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Opens the file; a file that is not there is an error, as in Jet.
        /// </summary>
        public static SqliteConnection Connect(string path)
        {
            if (File.Exists(path) == false)
            {
                throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            }
            SqliteConnection connection = new SqliteConnection("Data Source=" + path);
            connection.Open();
            return connection;
        }
    }

    public sealed class OleDbConnection : DbConnection
    {
        private string connectionString = "";
        private SqliteConnection connection;

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        public override string Database { get { return ""; } }
        public override string DataSource { get { return JetDataSource.GetPath(connectionString); } }
        public override string ServerVersion { get { return "04.00.0000"; } }
        public override ConnectionState State { get { return connection == null ? ConnectionState.Closed : ConnectionState.Open; } }

        /// <summary>
        /// Opening a connection that is already open does nothing here; the real OleDbConnection
        /// throws InvalidOperationException.
        /// </summary>
        public override void Open()
        {
            if (connection == null)
            {
                // A missing file surfaces as FileNotFoundException from Connect, where the real
                // Jet provider raises an OleDbException.
                connection = JetDataSource.Connect(DataSource);
            }
        }

        public override void Close()
        {
            if (connection != null)
            {
                connection.Close();
                connection = null;
            }
        }

        internal SqliteConnection Inner { get { return connection; } }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        /// <summary>
        /// Transactions throw NotSupportedException here, while the real OleDbConnection begins one
        /// on a Jet database.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new NotSupportedException(); }
        protected override DbCommand CreateDbCommand() { return new OleDbCommand { Connection = this }; }
    }

    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }
        public new OleDbParameterCollection Parameters { get { return parameters; } }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// The SQLite command for this text: each '?' outside quotes becomes @pN, bound to the
        /// N-th parameter.
        /// </summary>
        private SqliteCommand CreateSqliteCommand()
        {
            if (Connection == null || Connection.Inner == null)
            {
                throw new InvalidOperationException("The connection is not open.");
            }

            StringBuilder text = new StringBuilder();
            bool quoted = false;
            int n = 0;
            foreach (char c in CommandText)
            {
                if (c == '\'')
                {
                    quoted = !quoted;
                }
                if (c == '?' && !quoted)
                {
                    text.Append("@p" + n++);
                }
                else
                {
                    text.Append(c);
                }
            }

            SqliteCommand command = new SqliteCommand(text.ToString(), Connection.Inner);
            for (int i = 0; i < n; i++)
            {
                // A null Value is sent as DBNull here; the real OleDbCommand fails on a parameter
                // that has no value.
                command.Parameters.AddWithValue("@p" + i, parameters[i].Value ?? DBNull.Value);
            }
            return command;
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            {
                return command.ExecuteNonQuery();
            }
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            {
                return command.ExecuteScalar();
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return CreateSqliteCommand().ExecuteReader(behavior);
        }

        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter()
        {
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        /// <summary>
        /// The dataType argument is dropped here; the real constructor sets OleDbType from it.
        /// </summary>
        public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn) : this()
        {
            ParameterName = name;
            Size = size;
            SourceColumn = srcColumn;
        }

        /// <summary>
        /// Precision and scale are dropped here as well, and so is dbType; the real constructor
        /// keeps all of them.
        /// </summary>
        public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable,
            byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value)
            : this(parameterName, dbType, size, srcColumn)
        {
            Direction = direction;
            IsNullable = isNullable;
            SourceVersion = srcVersion;
            Value = value;
        }

        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public new OleDbParameter this[int index] { get { return items[index]; } }

        public OleDbParameter Add(OleDbParameter value)
        {
            items.Add(value);
            return value;
        }

        public override int Add(object value)
        {
            items.Add((OleDbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                Add(value);
            }
        }

        public override int Count { get { return items.Count; } }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }
        public override object SyncRoot { get { return items; } }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains((OleDbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf((OleDbParameter)value); }
        public override int IndexOf(string parameterName) { return items.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { items.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { items.Remove((OleDbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (OleDbParameter)value; }
    }

    /// <summary>
    /// Fill and Update are DbDataAdapter's own, with its table mappings, over the commands below.
    /// </summary>
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        /// <summary>
        /// The four command properties are write-only here; on the real OleDbDataAdapter they can
        /// be read back too.
        /// </summary>
        public new OleDbCommand SelectCommand
        {
            set { base.SelectCommand = value; }
        }

        public new OleDbCommand InsertCommand
        {
            set { base.InsertCommand = value; }
        }

        public new OleDbCommand UpdateCommand
        {
            set { base.UpdateCommand = value; }
        }

        public new OleDbCommand DeleteCommand
        {
            set { base.DeleteCommand = value; }
        }
    }
}
