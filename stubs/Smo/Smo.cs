// Stand-in for SQL Server Management Objects (SMO, Microsoft.SqlServer.Management.Smo and .Common).
// The served package Microsoft.SqlServer.SqlManagementObjects connects through
// Microsoft.Data.SqlClient, whose .NET Framework build needs its native Windows library
// (Microsoft.Data.SqlClient.SNI) and so cannot connect under Mono. This stand-in has only the members
// that Sync calls: a database's tables with their columns, indexes and foreign keys, read from
// SQL Server's catalog views (sys.tables, sys.columns, sys.indexes, sys.foreign_keys,
// INFORMATION_SCHEMA.COLUMNS) through the program's own SqlConnection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        public ServerConnection(SqlConnection sqlConnection)
        {
            SqlConnectionObject = sqlConnection;
        }

        public SqlConnection SqlConnectionObject { get; private set; }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    public class Server
    {
        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
            Databases = new DatabaseCollection(serverConnection.SqlConnectionObject);
        }

        public ServerConnection ConnectionContext { get; private set; }
        public DatabaseCollection Databases { get; private set; }
    }

    public class DatabaseCollection
    {
        private readonly SqlConnection connection;

        internal DatabaseCollection(SqlConnection connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// The database the connection is on, with its tables read at once; null for any other
        /// name, since only the connection's own catalog is read.
        /// </summary>
        public Database this[string name]
        {
            // SMO's Server.Databases finds any database on the server by name and gives null only
            // for one that does not exist. Here any name but the connection's own database gives
            // null, and each call builds a new Database that runs all three catalog queries again.
            get { return string.Equals(name, connection.Database, StringComparison.OrdinalIgnoreCase) ? new Database(name, connection) : null; }
        }
    }

    public class Database
    {
        internal Database(string name, SqlConnection connection)
        {
            Name = name;
            Tables = new TableCollection();
            bool close = connection.State == ConnectionState.Closed;
            if (close)
                connection.Open();
            try
            {
                Read(connection);
            }
            finally
            {
                if (close)
                    connection.Close();
            }
        }

        public string Name { get; private set; }
        public TableCollection Tables { get; private set; }

        private void Read(SqlConnection connection)
        {
            Dictionary<int, Table> byId = new Dictionary<int, Table>();
            Query(connection, @"SELECT t.object_id, s.name, t.name, c.name, ic.DATA_TYPE, c.is_identity, c.is_computed
FROM sys.tables t JOIN sys.schemas s ON s.schema_id = t.schema_id
JOIN sys.columns c ON c.object_id = t.object_id
JOIN INFORMATION_SCHEMA.COLUMNS ic ON ic.TABLE_SCHEMA = s.name AND ic.TABLE_NAME = t.name AND ic.COLUMN_NAME = c.name
ORDER BY s.name, t.name, c.column_id", r =>
            {
                Table table;
                if (!byId.TryGetValue(r.GetInt32(0), out table))
                    Tables.Add(byId[r.GetInt32(0)] = table = new Table(r.GetString(1), r.GetString(2)));
                SqlDataType type;
                // Any DATA_TYPE with no member in this enum, such as datetimeoffset, timestamp or
                // geography, becomes None, while SMO's SqlDataType has members for these. A max
                // column reads as NVarChar, VarChar or VarBinary, where SMO gives NVarCharMax,
                // VarCharMax or VarBinaryMax.
                if (!Enum.TryParse(r.GetString(4), true, out type))
                    type = SqlDataType.None;
                table.Columns.Add(new Column(r.GetString(3), new DataType(type), r.GetBoolean(5), r.GetBoolean(6)));
            });
            Query(connection, "SELECT object_id, name FROM sys.indexes WHERE name IS NOT NULL", r =>
            {
                Table table;
                if (byId.TryGetValue(r.GetInt32(0), out table))
                    table.Indexes.Add(new Index(r.GetString(1)));
            });
            ForeignKey key = null;
            Query(connection, @"SELECT fk.parent_object_id, fk.name, i.name, c.name
FROM sys.foreign_keys fk
JOIN sys.indexes i ON i.object_id = fk.referenced_object_id AND i.index_id = fk.key_index_id
JOIN sys.foreign_key_columns fc ON fc.constraint_object_id = fk.object_id
JOIN sys.columns c ON c.object_id = fc.parent_object_id AND c.column_id = fc.parent_column_id
ORDER BY fk.parent_object_id, fk.name, fc.constraint_column_id", r =>
            {
                Table table;
                if (!byId.TryGetValue(r.GetInt32(0), out table))
                    return;
                if (key == null || key.Parent != table || key.Name != r.GetString(1))
                    table.ForeignKeys.Add(key = new ForeignKey(table, r.GetString(1), r.GetString(2)));
                key.Columns.Add(new ForeignKeyColumn(r.GetString(3)));
            });
        }

        private static void Query(SqlConnection connection, string sql, Action<SqlDataReader> row)
        {
            using (SqlCommand command = new SqlCommand(sql, connection))
            using (SqlDataReader reader = command.ExecuteReader())
                while (reader.Read())
                    row(reader);
        }
    }

    /// <summary>
    /// A collection of SMO objects: Count and the indexer, in the catalog's order.
    /// </summary>
    public abstract class SmoCollection<T> : IEnumerable<T>
    {
        private readonly List<T> items = new List<T>();

        public int Count
        {
            get { return items.Count; }
        }

        public T this[int index]
        {
            get { return items[index]; }
        }

        internal void Add(T item)
        {
            items.Add(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class TableCollection : SmoCollection<Table>
    {
        /// <summary>
        /// The table of that name and schema (compared as the default collation does, ignoring
        /// case), or null.
        /// </summary>
        public Table this[string name, string schema]
        {
            get
            {
                foreach (Table table in this)
                    if (string.Equals(table.Name, name, StringComparison.OrdinalIgnoreCase) && string.Equals(table.Schema, schema, StringComparison.OrdinalIgnoreCase))
                        return table;
                return null;
            }
        }
    }

    public class ColumnCollection : SmoCollection<Column>
    {
    }

    public class IndexCollection : SmoCollection<Index>
    {
        public bool Contains(string name)
        {
            foreach (Index index in this)
                if (string.Equals(index.Name, name, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }
    }

    public class ForeignKeyCollection : SmoCollection<ForeignKey>
    {
    }

    public class ForeignKeyColumnCollection : SmoCollection<ForeignKeyColumn>
    {
    }

    public class Table
    {
        internal Table(string schema, string name)
        {
            Schema = schema;
            Name = name;
            Columns = new ColumnCollection();
            Indexes = new IndexCollection();
            ForeignKeys = new ForeignKeyCollection();
        }

        public string Schema { get; private set; }
        public string Name { get; private set; }
        public ColumnCollection Columns { get; private set; }
        public IndexCollection Indexes { get; private set; }
        public ForeignKeyCollection ForeignKeys { get; private set; }
    }

    public class Column
    {
        internal Column(string name, DataType dataType, bool identity, bool computed)
        {
            Name = name;
            DataType = dataType;
            Identity = identity;
            Computed = computed;
        }

        public string Name { get; private set; }
        public DataType DataType { get; private set; }
        public bool Identity { get; private set; }
        public bool Computed { get; private set; }
    }

    public class DataType
    {
        public DataType(SqlDataType sqlDataType)
        {
            SqlDataType = sqlDataType;
        }

        public SqlDataType SqlDataType { get; private set; }
    }

    /// <summary>
    /// The column types, named as INFORMATION_SCHEMA.COLUMNS.DATA_TYPE names them.
    /// </summary>
    public enum SqlDataType
    {
        None, BigInt, Binary, Bit, Char, Date, DateTime, DateTime2, Decimal, Float, Image, Int, Money, NChar, NText,
        Numeric, NVarChar, Real, SmallDateTime, SmallInt, SmallMoney, Text, Time, TinyInt, UniqueIdentifier,
        VarBinary, VarChar, Xml
    }

    public class Index
    {
        internal Index(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class ForeignKey
    {
        internal ForeignKey(Table parent, string name, string referencedKey)
        {
            Parent = parent;
            Name = name;
            ReferencedKey = referencedKey;
            Columns = new ForeignKeyColumnCollection();
        }

        public Table Parent { get; private set; }
        public string Name { get; private set; }
        /// <summary>
        /// The name of the primary key or unique index of the referenced table.
        /// </summary>
        public string ReferencedKey { get; private set; }
        public ForeignKeyColumnCollection Columns { get; private set; }
    }

    public class ForeignKeyColumn
    {
        internal ForeignKeyColumn(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
