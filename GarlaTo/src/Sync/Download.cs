/*
 * Reads a binary sync package from a file into DataTables, then applies those rows to a SQL Server
 * database. Load reads the header into the shared syncInfo, then reads each table's column layout
 * and rows, giving every table two leading columns for per-row result status and message. Process
 * opens the connection, uses SMO to find each target table, runs an insert-or-update command for
 * every row in file order, then runs delete commands in reverse table order for rows flagged
 * ToDelete. All state is static (connection, command, text builders, loaded tables), so Load must
 * finish before Process and calls must not overlap. Progress and cancellation go through a State
 * object whose UI is kept live with DoEvents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using GarlaTo.Properties;

namespace GarlaTo.Sync
{
    internal static class Download
    {
        /// <summary>
        /// SMO tables matching the entries of tables by index; refilled by every Process call.
        /// </summary>
        private static List<Table>      syncTables      = new List<Table>();
        /// <summary>
        /// One connection for all database work; Process opens it and closes it in its finally
        /// block.
        /// </summary>
        private static SqlConnection    sqlConnection   = new SqlConnection(Settings.Default.ValmeTorConnectionString);
        /// <summary>
        /// A single command reused for every insert, update and delete; each table rebuilds its
        /// text, and its parameters are rebuilt for the insert pass and once more for the delete
        /// pass.
        /// </summary>
        private static SqlCommand       sqlCommand      = new SqlCommand();
        /// <summary>
        /// Used only for TypeCode.Object cell values; the static constructor gives it the
        /// ObjectColumnBinder.
        /// </summary>
        private static BinaryFormatter  binaryFormatter = new BinaryFormatter();
        /// <summary>
        /// Reader over the file being loaded; LoadInfo and LoadTable read from it, so they only
        /// work while Load has it open and positioned.
        /// </summary>
        private static BinaryReader     binaryReader    = null;
        /// <summary>
        /// Scratch builders for the SQL fragments, cleared at the start of each InsertOrUpdateTable
        /// call.
        /// </summary>
        private static StringBuilder    columnsText     = new StringBuilder();
        private static StringBuilder    valuesText      = new StringBuilder();
        private static StringBuilder    whereText       = new StringBuilder();
        private static StringBuilder    setText         = new StringBuilder();
        private static SyncInfo         syncInfo;
        private static StringBuilder    errorLog        = new StringBuilder();
        /// <summary>
        /// One DataTable per table in the file, in file order; null until the first Load.
        /// </summary>
        private static DataTable[]      tables          = null;
        /// <summary>
        /// Date range from the package header, also copied into syncInfo.
        /// </summary>
        private static DateTime         date1           = default(DateTime);
        private static DateTime         date2           = default(DateTime);

        /// <summary>
        /// Called once the header has been read and before any table data is read.
        /// </summary>
        public delegate void SyncInfoLoaded();

        /// <summary>
        /// Restricts what BinaryFormatter may create to four types; any other type name throws
        /// SerializationException, which escapes LoadTable and aborts Load.
        /// </summary>
        internal sealed class ObjectColumnBinder : SerializationBinder
        {
            private static readonly Type[] allowedTypes = { typeof(byte[]), typeof(Guid), typeof(TimeSpan), typeof(DateTimeOffset) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                string shortName = new AssemblyName(assemblyName).Name;
                foreach (Type allowed in allowedTypes)
                    if (allowed.FullName == typeName && allowed.Assembly.GetName().Name == shortName) return allowed;
                throw new SerializationException(typeName);
            }
        }

        public static SyncInfo SyncInfo
        {
            get { return syncInfo; }
        }
        public static StringBuilder ErrorLog
        {
            get { return errorLog; }
        }
        public static DataTable[] Tables
        {
            get { return tables; }
        }
        public static DateTime Date1
        {
            get { return date1; }
        }
        public static DateTime Date2
        {
            get { return date2; }
        }

        /// <summary>
        /// A CommandTimeout of 0 lets each command run with no time limit. The binder is set here
        /// so every Deserialize call goes through it.
        /// </summary>
        static Download()
        {
            syncInfo.Accepted = new List<Accepted>();
            sqlCommand.Connection = sqlConnection;
            sqlCommand.CommandTimeout = 0;
            sqlCommand.CommandType = CommandType.Text;
            binaryFormatter.Binder = new ObjectColumnBinder();
        }

        /// <summary>
        /// Pumps the Windows Forms message queue so a cancel request can set Cancelled; a false
        /// result tells the caller to stop at once.
        /// </summary>
        private static bool UpdateState(State state)
        {
            System.Windows.Forms.Application.DoEvents();
            return !state.Cancelled;
        }

        public static void Load(State state, string fileName)
        {
            Load(state, fileName, null);
        }
        /// <summary>
        /// Reads the header, fires the callback, then reads the table count and each table in turn.
        /// A cancel leaves tables partly filled, with later entries still null. The finally block
        /// closes the reader on success, cancel or exception.
        /// </summary>
        public static void Load(State state, string fileName, SyncInfoLoaded syncInfoLoaded)
        {
            int tablesCount;
            int tablesIndex;

            try
            {
                binaryReader = new BinaryReader(File.OpenRead(fileName));
                LoadInfo();
                if (syncInfoLoaded != null) syncInfoLoaded();
                tablesCount = binaryReader.ReadInt32();

                if (state != null)
                {
                    state.Maximum = tablesCount;
                    if (!UpdateState(state)) return;
                }

                // A new array replaces whatever a previous Load left.
                tables = new DataTable[tablesCount];
                for (tablesIndex = 0; tablesIndex < tablesCount; tablesIndex++)
                {
                    LoadTable(state, tablesIndex);
                    if (state != null)
                    {
                        state.Value++;
                        if (!UpdateState(state)) return;
                    }
                }
            }
            finally
            {
                if (binaryReader != null) binaryReader.Close();
            }
        }
        /// <summary>
        /// Header layout: id and department id as Int32, two length-prefixed strings, two dates
        /// stored as DateTime.ToBinary values, a note, then a count followed by that many id/date
        /// pairs. Only meaningful while binaryReader sits at the start of the file.
        /// </summary>
        public static void LoadInfo()
        {
            syncInfo.Id = binaryReader.ReadInt32();
            syncInfo.DepartmentId = binaryReader.ReadInt32();
            syncInfo.DepartmentShortName = binaryReader.ReadString();
            syncInfo.DepartmentName = binaryReader.ReadString();
            syncInfo.Date1 = date1 = DateTime.FromBinary(binaryReader.ReadInt64());
            syncInfo.Date2 = date2 = DateTime.FromBinary(binaryReader.ReadInt64());
            syncInfo.Note = binaryReader.ReadString();

            // Cleared first so a second load does not keep the previous package's entries.
            syncInfo.Accepted.Clear();
            // Accepted is a struct, since its fields are assigned without construction, so each
            // Add stores a copy and one local can be reused.
            Accepted accepted;
            int acceptedCount = binaryReader.ReadInt32();
            for (int i = 0; i < acceptedCount; i++)
            {
                accepted.Id = binaryReader.ReadInt32();
                accepted.Date = DateTime.FromBinary(binaryReader.ReadInt64());
                syncInfo.Accepted.Add(accepted);
            }
        }
        /// <summary>
        /// Table layout: schema, name, column count, then per column a name, an Int32 TypeCode and
        /// a read-only flag, then a row count and, for each row, a null flag per column followed by
        /// the value when present.
        /// </summary>
        private static void LoadTable(State state, int index)
        {
            string tableSchema = binaryReader.ReadString();
            string tableName = binaryReader.ReadString();
            if (state != null)
            {
                state.StateText = string.Format(Resources.strLoadTable, tableSchema, tableName);
                if (!UpdateState(state)) return;
            }

            DataTable table = new DataTable(tableSchema + '.' + tableName);
            table.ExtendedProperties["Schema"] = tableSchema;
            table.ExtendedProperties["Name"] = tableName;
            // These two columns hold the result code and error text written by Process, which is
            // why data columns start at index 2.
            table.Columns.Add("Row.Status", typeof(int));
            table.Columns.Add("Message", typeof(string));
            tables[index] = table;

            // For example, a file count of 3 gives columnCount 5; columnTypes[0] and [1] stay
            // unused.
            int columnCount = binaryReader.ReadInt32() + 2;
            TypeCode[] columnTypes = new TypeCode[columnCount];

            Type type;
            string columnName;
            DataColumn column;
            for (int columnIndex = 2; columnIndex < columnCount; columnIndex++)
            {
                columnName = binaryReader.ReadString();
                columnTypes[columnIndex] = (TypeCode)binaryReader.ReadInt32();
                switch (columnTypes[columnIndex])
                {
                    case TypeCode.Boolean   : type = typeof(bool); break;
                    case TypeCode.Byte      : type = typeof(byte); break;
                    case TypeCode.Char      : type = typeof(char); break;
                    case TypeCode.DateTime  : type = typeof(DateTime); break;
                    case TypeCode.Decimal   : type = typeof(decimal); break;
                    case TypeCode.Double    : type = typeof(double); break;
                    case TypeCode.Int16     : type = typeof(Int16); break;
                    case TypeCode.Int32     : type = typeof(Int32); break;
                    case TypeCode.Int64     : type = typeof(Int64); break;
                    case TypeCode.Object    : type = typeof(object); break;
                    case TypeCode.Single    : type = typeof(Single); break;
                    case TypeCode.String    : type = typeof(string); break;
                    // Type codes without a case here become object columns.
                    default                 : type = typeof(object); break;
                }
                column = table.Columns.Add(columnName, type);
                column.ReadOnly = binaryReader.ReadBoolean();
            }

            int rowCount = binaryReader.ReadInt32();
            DataRow row;
            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                row = table.NewRow();
                for (int columnIndex = 2; columnIndex < columnCount; columnIndex++)
                {
                    // A true flag means no value follows in the stream and the cell keeps its
                    // default DBNull.
                    if (!binaryReader.ReadBoolean())
                    {
                        switch (columnTypes[columnIndex])
                        {
                            case TypeCode.Boolean   : row[columnIndex] = binaryReader.ReadBoolean(); break;
                            case TypeCode.Byte      : row[columnIndex] = binaryReader.ReadByte(); break;
                            case TypeCode.Char      : row[columnIndex] = binaryReader.ReadChar(); break;
                            case TypeCode.DateTime  : row[columnIndex] = DateTime.FromBinary(binaryReader.ReadInt64()); break;
                            case TypeCode.Decimal   : row[columnIndex] = binaryReader.ReadDecimal(); break;
                            case TypeCode.Double    : row[columnIndex] = binaryReader.ReadDouble(); break;
                            case TypeCode.Int16     : row[columnIndex] = binaryReader.ReadInt16(); break;
                            case TypeCode.Int32     : row[columnIndex] = binaryReader.ReadInt32(); break;
                            case TypeCode.Int64     : row[columnIndex] = binaryReader.ReadInt64(); break;
                            // The object is read directly from the underlying stream, so the
                            // BinaryFormatter payload sits inline between the other values.
                            case TypeCode.Object    : row[columnIndex] = binaryFormatter.Deserialize(binaryReader.BaseStream); break;
                            case TypeCode.Single    : row[columnIndex] = binaryReader.ReadSingle(); break;
                            case TypeCode.String    : row[columnIndex] = binaryReader.ReadString(); break;
                        }
                    }

                    // Returning here skips Rows.Add, so a row interrupted by cancel is dropped.
                    if (state != null && !UpdateState(state)) return;
                }
                table.Rows.Add(row);
            }
        }

        /// <summary>
        /// Needs a prior Load, since it reads tables. The progress maximum adds, per table, its
        /// column count plus its row count, doubled when a ToDelete column exists because those
        /// rows are visited by both passes: 7 columns and 10 rows with ToDelete give 7 + 20 = 27.
        /// </summary>
        public static void Process(State state)
        {
            try
            {
                errorLog.Length = 0;
                sqlConnection.Open();
                ServerConnection sc = new ServerConnection(sqlConnection);        
                Server server = new Server(sc);    
                // The SMO database is the one named by the connection string.
                Database db = server.Databases[sqlConnection.Database];

                int totalRows = 0;
                int tablesIndex;
                int tablesCount = tables.Length;

                if (state != null)
                {
                    DataTable tmpTable;
                    for (tablesIndex = 0; tablesIndex < tablesCount; tablesIndex++)
                    {
                        tmpTable = tables[tablesIndex];
                        totalRows += tmpTable.Columns.Count + tmpTable.Rows.Count * (tmpTable.Columns.Contains("ToDelete") ? 2 : 1);
                    }

                    state.Maximum = totalRows;
                    if (!UpdateState(state)) return;
                }

                syncTables.Clear();
                PropertyCollection pc;
                for (tablesIndex = 0; tablesIndex < tablesCount; tablesIndex++)
                {
                    pc = tables[tablesIndex].ExtendedProperties;
                    // SMO tables are looked up by the Name and Schema stored on each DataTable,
                    // keeping syncTables aligned with tables by index.
                    syncTables.Add(db.Tables[(string)pc["Name"], (string)pc["Schema"]]);

                    InsertOrUpdateTable(state, tablesIndex);
                    if (state != null && !UpdateState(state)) return;
                }

                // The delete pass parameters are set once here; DeleteTable only swaps
                // CommandText.
                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.Add("@Result", SqlDbType.Int).Direction = ParameterDirection.InputOutput;
                sqlCommand.Parameters.Add("@Original_Id", SqlDbType.Int);
                // Deletes run from the last table to the first, the reverse of the insert pass.
                for (tablesIndex = tablesCount - 1; tablesIndex >= 0; tablesIndex--)
                {
                    DeleteTable(state, tablesIndex);
                    if (state != null && !UpdateState(state)) return;
                }
            }
            finally
            {
                sqlConnection.Close();
            }
        }
        /// <summary>
        /// Builds one parameterised command from the database's own column list, then executes it
        /// for each row not flagged ToDelete. The template receives schema, name, column list,
        /// value list, where clause, set clause and the identity_insert on/off statements as
        /// placeholders {0} through {7}.
        /// </summary>
        private static void InsertOrUpdateTable(State state, int index)
        {
            Table syncTable = syncTables[index];
            DataTable importTable = tables[index];
            string tmp;

            if (state != null)
            {
                state.StateText = string.Format(Resources.strDownloadTable, syncTable.Schema, syncTable.Name);
                if (!UpdateState(state)) return;
            }

            bool identity = false;
            columnsText.Length = 0;
            valuesText.Length = 0;
            whereText.Length = 0;
            setText.Length = 0;
            sqlCommand.Parameters.Clear();
            sqlCommand.Parameters.Add("@Result", SqlDbType.Int).Direction = ParameterDirection.InputOutput;

            int columnsIndex;
            int columnsCount = syncTable.Columns.Count;
            Column syncColumn;
            SqlDataType columnDataType;

            for (columnsIndex = 0; columnsIndex < columnsCount; columnsIndex++)
            {
                syncColumn = syncTable.Columns[columnsIndex];
                // One identity column is enough to wrap the command in identity_insert on/off,
                // letting the stored ids be inserted as explicit values.
                if (syncColumn.Identity) identity = true;
                // Computed columns get no parameter and appear in no fragment.
                if (!syncColumn.Computed)
                {
                    sqlCommand.Parameters.Add("@" + syncColumn.Name, DbTypeConverter.ToSqlDbType(syncColumn.DataType));

                    columnsText.Append(',');
                    columnsText.Append(syncColumn.Name);

                    valuesText.Append(",@");
                    valuesText.Append(syncColumn.Name);

                    // Id goes only into the column and value lists; MD and MW go into the set list
                    // but not the where clause; every other column goes into both.
                    if (string.Compare(syncColumn.Name, "Id", true) != 0)
                    {
                        if (string.Compare(syncColumn.Name, "MD", true) != 0 &&
                            string.Compare(syncColumn.Name, "MW", true) != 0)
                        {
                            columnDataType = syncColumn.DataType.SqlDataType;
                            // SQL Server cannot compare xml values with =, so both sides are
                            // converted to varchar(max).
                            if (columnDataType == SqlDataType.Xml)
                            {
                                whereText.Append(" and convert(varchar(max), ");
                                whereText.Append(syncColumn.Name);
                                whereText.Append(")=convert(varchar(max), @");
                                whereText.Append(syncColumn.Name);
                                whereText.Append(")");
                            }
                            else
                            {
                                whereText.Append(" and ");
                                whereText.Append(syncColumn.Name);
                                whereText.Append("=@");
                                whereText.Append(syncColumn.Name);
                            }
                        }

                        setText.Append(',');
                        setText.Append(syncColumn.Name);
                        setText.Append("=@");
                        setText.Append(syncColumn.Name);
                    }
                }

                if (state != null)
                {
                    state.Value++;
                    if (!UpdateState(state)) return;
                }
            }

            // Each fragment begins with a separator, which is removed here: ",Id,Name" becomes
            // "Id,Name" and " and Name=@Name" becomes "Name=@Name". If the where fragment is
            // empty, Remove(0, 5) throws.
            columnsText.Remove(0, 1);
            valuesText.Remove(0, 1);
            whereText.Remove(0, 5);
            setText.Remove(0, 1);

            sqlCommand.CommandText = string.Format(Resources.strTemplateInsertUpdate,
                syncTable.Schema, syncTable.Name, columnsText.ToString(), valuesText.ToString(), whereText.ToString(), setText.ToString(),
                identity ? string.Format("set identity_insert {0}.{1} on", syncTable.Schema, syncTable.Name) : string.Empty,
                identity ? string.Format("set identity_insert {0}.{1} off", syncTable.Schema, syncTable.Name) : string.Empty);
            
            DataColumn importColumn = importTable.Columns["ToDelete"];
            int rowsIndex;
            int rowsCount = importTable.Rows.Count;
            DataRow importRow;

            for (rowsIndex = 0; rowsIndex < rowsCount; rowsIndex++)
            {
                importRow = importTable.Rows[rowsIndex];
                // Rows flagged ToDelete are left to DeleteTable.
                if (importColumn == null || !(bool)importRow[importColumn])
                {
                    try
                    {
                        sqlCommand.Parameters["@Result"].Value = 0;

                        for (columnsIndex = 0; columnsIndex < columnsCount; columnsIndex++)
                        {
                            syncColumn = syncTable.Columns[columnsIndex];
                            if (!syncColumn.Computed)
                            {
                                // Columns are matched by position: database column i reads import
                                // column i + 2, so the file must list columns in the database's
                                // order, computed ones included.
                                sqlCommand.Parameters["@" + syncColumn.Name].Value = importRow[columnsIndex + 2];
                                if (state != null && !UpdateState(state)) return;
                            }
                        }
                        sqlCommand.ExecuteNonQuery();

                        // The @Result value set by the template becomes the row's status.
                        importRow[0] = sqlCommand.Parameters["@Result"].Value;
                    }
                    catch (SqlException ex)
                    {
                        importRow[0] = -1;
                        // Failures get status -1 and a "procedure (line): message" text, stored on
                        // the row and added to the error log that Process cleared.
                        importRow[1] = tmp = string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message);
                        errorLog.AppendLine(tmp);
                    }
                }

                // Every row counts toward progress, skipped ones included, matching the estimate
                // in Process.
                if (state != null)
                {
                    state.Value++;
                    if (!UpdateState(state)) return;
                }
            }
        }
        private static void DeleteTable(State state, int index)
        {
            Table syncTable = syncTables[index];
            DataTable importTable = tables[index];
            string tmp;

            if (state != null)
            {
                state.StateText = string.Format(Resources.strDeleteTableRows, syncTable.Schema, syncTable.Name);
                if (!UpdateState(state)) return;
            }

            // The delete template takes only schema and table name.
            sqlCommand.CommandText = string.Format(Resources.strTemplateDeleteLog, syncTable.Schema, syncTable.Name);

            DataColumn importColumn = importTable.Columns["ToDelete"];
            if (importColumn != null)
            {
                int rowsIndex;
                int rowsCount = importTable.Rows.Count;

                DataRow importRow;
                for (rowsIndex = rowsCount - 1; rowsIndex >= 0; rowsIndex--)
                {
                    importRow = importTable.Rows[rowsIndex];
                    if ((bool)importRow[importColumn])
                    {
                        try
                        {
                            sqlCommand.Parameters["@Result"].Value = 0;
                            sqlCommand.Parameters["@Original_Id"].Value = importRow["Id"];
                            sqlCommand.ExecuteNonQuery();

                            // The returned @Result becomes the row's status, as in the insert
                            // pass; failures below record -1 and the message.
                            importRow[0] = sqlCommand.Parameters["@Result"].Value;
                        }
                        catch (SqlException ex)
                        {
                            importRow[0] = -1;
                            importRow[1] = tmp = string.Format("{0} ({1}): {2}",
                                ex.Procedure, ex.LineNumber, ex.Message);
                            errorLog.AppendLine(tmp);
                        }
                    }

                    // Each visited row counts toward progress, giving the second pass counted in
                    // the Process estimate.
                    if (state != null)
                    {
                        state.Value++;
                        if (!UpdateState(state)) return;
                    }
                }
            }
        }
    }
}
