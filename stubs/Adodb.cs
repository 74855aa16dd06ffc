// Stand-in for the ADODB COM library (ADO), which does not run on this machine. It stands in for
// the Jet engine's connection; the work is handed to SQLite through Mono.Data.Sqlite, so the
// .mdb file the code names is a SQLite file. Only the members the program calls are here.
using System.Data.OleDb;

namespace ADODB
{
    public class Connection
    {
        public string Provider { get; set; }

        /// <summary>
        /// The file this connection is open on, or null while it is closed.
        /// </summary>
        internal string DataBasePath { get; private set; }

        /// <summary>
        /// The connection string may be a Jet connection string or the database path alone.
        /// </summary>
        public void Open(string ConnectionString, string UserID, string Password, int Options)
        {
            DataBasePath = JetDataSource.GetPath(ConnectionString);
            JetDataSource.Connect(DataBasePath).Close();
        }

        public void Close()
        {
            DataBasePath = null;
        }
    }

    public class ConnectionClass : Connection
    {
    }
}
