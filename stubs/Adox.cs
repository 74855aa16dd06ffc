// Stand-in for the ADOX COM library (ADO Extensions for DDL), which does not run on this machine.
// It stands in for the Jet engine's catalog; the work is handed to SQLite through
// Mono.Data.Sqlite, so the .mdb file the code names is a SQLite file. Columns are declared so
// that SQLite hands back Int32, String, Double and Boolean, and text longer than a column's
// declared length fails, as in Jet. Only the members the program calls are here.
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using Mono.Data.Sqlite;

namespace ADOX
{
    public enum DataTypeEnum
    {
        adInteger = 3,
        adDouble = 5,
        adBoolean = 11,
        adVarWChar = 202
    }

    public class Catalog
    {
        private string dataBasePath;

        public Catalog()
        {
            Tables = new Tables(this);
        }

        public Tables Tables { get; private set; }

        /// <summary>
        /// An open ADODB.Connection, or null.
        /// </summary>
        public object ActiveConnection
        {
            set
            {
                ADODB.Connection connection = value as ADODB.Connection;
                if (connection != null)
                {
                    dataBasePath = connection.DataBasePath;
                }
                else
                {
                    dataBasePath = null;
                }
            }
        }

        /// <summary>
        /// Makes a new database file; an existing file is an error, as in Jet.
        /// </summary>
        public object Create(string ConnectString)
        {
            string path = JetDataSource.GetPath(ConnectString);
            if (File.Exists(path))
            {
                throw new IOException("Database already exists: " + path);
            }
            SqliteConnection.CreateFile(path);
            dataBasePath = path;
            return dataBasePath;
        }

        /// <summary>
        /// Runs the SQL; a table name it takes as a value is passed as the parameter @name.
        /// </summary>
        internal int Execute(string sql, string name = null)
        {
            using (SqliteConnection connection = JetDataSource.Connect(dataBasePath))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                if (name != null)
                {
                    command.Parameters.AddWithValue("@name", name);
                }
                object result = command.ExecuteScalar();
                return result is long ? (int)(long)result : 0;
            }
        }
    }

    public class CatalogClass : Catalog
    {
    }

    public class Tables
    {
        private readonly Catalog catalog;

        internal Tables(Catalog catalog)
        {
            this.catalog = catalog;
        }

        /// <summary>
        /// A table that is in the file.
        /// </summary>
        public Table this[object Item]
        {
            get
            {
                if (catalog.Execute("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @name", (string)Item) == 0)
                {
                    throw new ArgumentException("Item cannot be found in the collection: " + Item);
                }
                return new Table { Name = (string)Item, Catalog = catalog };
            }
        }

        public void Append(object Item)
        {
            Table table = (Table)Item;
            List<string> columns = new List<string>();
            foreach (Column column in table.Columns.Items)
            {
                columns.Add(column.Definition());
            }
            catalog.Execute("CREATE TABLE [" + table.Name + "] (" + string.Join(", ", columns) + ")");
            table.Catalog = catalog;
        }

        public void Delete(object Item)
        {
            catalog.Execute("DROP TABLE [" + Item + "]");
        }
    }

    public class Table
    {
        public Table()
        {
            Columns = new Columns(this);
            Indexes = new Indexes(this);
        }

        public string Name { get; set; }
        public Columns Columns { get; private set; }
        public Indexes Indexes { get; private set; }

        /// <summary>
        /// The catalog once the table is in the file; null while it is built in memory.
        /// </summary>
        internal Catalog Catalog { get; set; }
    }

    public class TableClass : Table
    {
    }

    public class Column
    {
        public string Name { get; set; }
        public DataTypeEnum Type { get; set; }
        public int DefinedSize { get; set; }
        public Catalog ParentCatalog { get; set; }

        internal string Definition()
        {
            switch (Type)
            {
                case DataTypeEnum.adInteger:
                    return "[" + Name + "] INT";
                case DataTypeEnum.adDouble:
                    return "[" + Name + "] DOUBLE";
                case DataTypeEnum.adBoolean:
                    return "[" + Name + "] BOOLEAN DEFAULT 0";
                default:
                    return "[" + Name + "] NVARCHAR(" + DefinedSize + ") CHECK (length([" + Name + "]) <= " + DefinedSize + ")";
            }
        }
    }

    public class Columns
    {
        private readonly Table table;
        internal readonly List<Column> Items = new List<Column>();

        internal Columns(Table table)
        {
            this.table = table;
        }

        public Column this[object Item]
        {
            get { return Items.Find(c => c.Name == (string)Item); }
        }

        /// <summary>
        /// For a table in the file, the number of its columns there.
        /// </summary>
        public int Count
        {
            get
            {
                if (table != null && table.Catalog != null)
                {
                    return table.Catalog.Execute("SELECT COUNT(*) FROM pragma_table_info(@name)", table.Name);
                }
                return Items.Count;
            }
        }

        /// <summary>
        /// On a table that is in the file, the column is added to the file.
        /// </summary>
        public void Append(object Item, DataTypeEnum Type, int DefinedSize)
        {
            Column column = new Column { Name = (string)Item, Type = Type, DefinedSize = DefinedSize };
            if (table != null && table.Catalog != null)
            {
                table.Catalog.Execute("ALTER TABLE [" + table.Name + "] ADD COLUMN " + column.Definition());
            }
            Items.Add(column);
        }
    }

    public class Index
    {
        public Index()
        {
            Columns = new Columns(null);
        }

        public string Name { get; set; }
        public bool Unique { get; set; }
        public bool PrimaryKey { get; set; }
        public Columns Columns { get; private set; }
    }

    public class IndexClass : Index
    {
    }

    public class Indexes
    {
        private readonly Table table;

        internal Indexes(Table table)
        {
            this.table = table;
        }

        public void Append(object Item, object Columns)
        {
            Index index = (Index)Item;
            List<string> names = new List<string>();
            foreach (Column column in index.Columns.Items)
            {
                names.Add("[" + column.Name + "]");
            }
            table.Catalog.Execute("CREATE " + (index.Unique || index.PrimaryKey ? "UNIQUE " : "") + "INDEX [" + index.Name + "] ON [" + table.Name + "] (" + string.Join(", ", names) + ")");
        }
    }
}
