/*
 * Collects the rows that changed within a date window from selected tables of the configured SQL
 * Server database, and writes them to a binary file. Prepare opens the shared connection and uses
 * SMO to pick tables by schema and name. It orders the tables by their foreign keys and loads each
 * one's rows through GetTable into the static Tables list. Save then writes a header built from a
 * sync-info row, followed by every table in that list, so Prepare must run before Save. All state
 * is static and shared, and both methods poll a State object through UpdateState for progress and
 * return early once it reports cancellation.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

using static GarlaTo.DataSets.Sync;
using GarlaTo.Properties;

namespace GarlaTo.Sync
{
  internal static class Upload
  {
    #region Fields

    /// <summary>
    /// Tables picked by Prepare; during ordering it also holds the tables already placed, which
    /// IsReferencesToList checks against.
    /// </summary>
    private static List<Table> syncTables;

    /// <summary>
    /// One connection and one command serve every query, and the command keeps the date parameters
    /// added in the static constructor.
    /// </summary>
    private static SqlConnection sqlConnection;
    private static SqlCommand sqlCommand;

    /// <summary>
    /// Reused buffer for the optional order-by clause; GetTable resets it on each call.
    /// </summary>
    private static StringBuilder orderBy;
    private static BinaryFormatter binaryFormatter;
    /// <summary>
    /// Opened only inside Save; SaveInfo and SaveTable write through it, so they depend on Save
    /// having set it.
    /// </summary>
    private static BinaryWriter binaryWriter;

    /// <summary>
    /// Loaded tables that have at least one row, filled by Prepare and written by Save.
    /// </summary>
    private static List<DataTable> tables;
    /// <summary>
    /// Window bounds used by every query: the lower bound is inclusive and the upper bound
    /// exclusive against the MD column.
    /// </summary>
    private static DateTime date1;
    private static DateTime date2;

    #endregion
    #region Properties

    public static List<DataTable> Tables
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

    #endregion

    /// <summary>
    /// The parameters are created once here, and Prepare only changes their values; a
    /// CommandTimeout of 0 lets long reads run without a time limit.
    /// </summary>
    static Upload()
    {
      syncTables = new List<Table>();
      sqlConnection = new SqlConnection(Settings.Default.ValmeTorConnectionString);
      sqlCommand = new SqlCommand();

      orderBy = new StringBuilder();
      binaryFormatter = new BinaryFormatter();
      binaryWriter = null;

      tables = new List<DataTable>();
      sqlCommand.Connection = sqlConnection;
      sqlCommand.CommandTimeout = 0;
      sqlCommand.CommandType = CommandType.Text;
      sqlCommand.Parameters.Add("@date1", SqlDbType.DateTime);
      sqlCommand.Parameters.Add("@date2", SqlDbType.DateTime);
    }

    #region Private

    /// <summary>
    /// Returns true when keyName names an index on some table in the array that is not yet placed,
    /// which means the referencing table must wait for a later pass.
    /// </summary>
    private static bool IsReferencesToList(string keyName, Table[] tables)
    {
      Table syncTable;

      for(int n = 0, count = tables.Length; n < count; n++)
        if(!syncTables.Contains(syncTable = tables[n]) && syncTable.Indexes.Contains(keyName))
          return true;
      return false;
    }

    /// <summary>
    /// DoEvents pumps the UI message loop so the progress display repaints and a cancel request can
    /// set Cancelled; the result is false once it has.
    /// </summary>
    private static bool UpdateState(State state)
    {
      Application.DoEvents();
      return !state.Cancelled;
    }

    /// <summary>
    /// Closing brackets are doubled, so a name such as a]b becomes [a]]b].
    /// </summary>
    private static string QuoteName(string name)
    {
      return "[" + name.Replace("]", "]]") + "]";
    }

    #endregion
    #region Public

    /// <summary>
    /// The connection is closed in finally, so it is also closed on every early return after
    /// cancellation; state may be null, which disables progress reporting.
    /// </summary>
    public static void Prepare(State state, DateTime date1, DateTime date2, bool isOffice)
    {
      int count;

      try
      {
        sqlConnection.Open();
        sqlCommand.Parameters["@date1"].Value = Upload.date1 = date1;
        sqlCommand.Parameters["@date2"].Value = Upload.date2 = date2;

        //подбор списка таблиц согласно фильтру
        syncTables.Clear();
        tables.Clear();
        {
          Database database = new Server(new ServerConnection(sqlConnection)).Databases[sqlConnection.Database];
          count = database.Tables.Count;
          Table syncTable;

          for(int n = 0; n < count; n++)
          {
            syncTable = database.Tables[n];
            // Case-insensitive rules: with isOffice, every CO table plus the CA tables other than
            // Documents and GoodsDocLines; without it, only CA.Documents, CA.GoodsDocLines and
            // PR.DeleteLog.
            if(isOffice && string.Compare(syncTable.Schema, "CO", true) == 0 ||
              isOffice && (string.Compare(syncTable.Schema, "CA", true) == 0 && string.Compare(syncTable.Name, "Documents", true) != 0 && string.Compare(syncTable.Name, "GoodsDocLines", true) != 0) ||
              !isOffice && (string.Compare(syncTable.Schema, "CA", true) == 0 && (string.Compare(syncTable.Name, "Documents", true) == 0 || string.Compare(syncTable.Name, "GoodsDocLines", true) == 0)) ||
              !isOffice && string.Compare(syncTable.Schema, "PR", true) == 0 && string.Compare(syncTable.Name, "DeleteLog", true) == 0)
              syncTables.Add(syncTable);

            if(state != null && !UpdateState(state))
              return;
          }
          if(state != null)
          {
            // Two steps per table plus one: ordering raises Value to placed+1, then loading adds
            // one per table. For example, 5 tables give Maximum 11, with Value at 6 after ordering
            // and 11 after loading.
            state.Maximum = syncTables.Count * 2 + 1;
            state.Value = 1;
            if(!UpdateState(state))
              return;
          }
        }

        //подбор нужной последовательности таблиц с учетом ссылочной целостности данных
        count = syncTables.Count;
        // Repeated passes append each table whose foreign keys point at no key of a table still
        // unplaced. If Orders precedes Customers in the array and references it, the first pass
        // places Customers and the second places Orders.
        Table[] tempTables = syncTables.ToArray();
        syncTables.Clear();
        do
        {
          for(int n = 0; n < count; n++)
          {
            if(!syncTables.Contains(tempTables[n]))
            {
              bool isForeignKey = false;
              for(int i = 0, cnt = tempTables[n].ForeignKeys.Count; i < cnt; i++)
              {
                ForeignKey key = tempTables[n].ForeignKeys[i];

                // A key that references an index of the same table is skipped, so a self-reference
                // never blocks its own table.
                if(!tempTables[n].Indexes.Contains(key.ReferencedKey) && IsReferencesToList(key.ReferencedKey, tempTables))
                {
                  isForeignKey = true;
                  break;
                }
              }

              if(!isForeignKey)
                syncTables.Add(tempTables[n]);
            }

            if(state != null)
            {
              state.Value = syncTables.Count + 1;
              if(!UpdateState(state))
                return;
            }
          }
        }
        while(syncTables.Count < tempTables.Length);

        //получение данных таблиц
        if(state != null)
        {
          state.Value = syncTables.Count + 1;
          if(!UpdateState(state))
            return;
        }

        // count still equals the number of selected tables, which after ordering is
        // syncTables.Count.
        for(int n = 0; n < count; n++)
        {
          // A null result comes from cancellation, and the UpdateState call below then ends the
          // loop.
          DataTable tempTable = GetTable(state, syncTables[n]);

          // Tables with no changed rows are left out, so the file holds only tables that have
          // data.
          if(tempTable != null && tempTable.Rows.Count > 0)
            tables.Add(tempTable);

          if(state != null)
          {
            state.Value += 1;
            if(!UpdateState(state))
              return;
          }
        }
      }
      finally
      {
        sqlConnection.Close();
      }
    }

    /// <summary>
    /// Reads the window's rows into a new table named schema.name and keeps schema and name in
    /// ExtendedProperties, where SaveTable reads them back.
    /// </summary>
    private static DataTable GetTable(State state, Table syncTable)
    {
      int count;

      if(state != null)
      {
        state.StateText = string.Format(Resources.strUploadTable, syncTable.Schema, syncTable.Name);
        if(!UpdateState(state))
          return null;
      }

      orderBy.Length = 0;
      // Only self-referencing foreign keys add sort columns, so parent rows in the same table come
      // back ordered by those columns.
      for(int n = 0, ccount = syncTable.ForeignKeys.Count; n < ccount; n++)
      {
        ForeignKey key = syncTable.ForeignKeys[n];

        if(syncTable.Indexes.Contains(key.ReferencedKey))
          for(int i = 0, cicount = key.Columns.Count; i < cicount; i++)
          {
            orderBy.Append(',');
            orderBy.Append(QuoteName(key.Columns[i].Name));
          }
      }
      if(orderBy.Length > 0)
      {
        // The leading comma becomes a space before the keyword is prepended, so ",[ParentId]"
        // becomes " order by [ParentId]".
        orderBy[0] = ' ';
        orderBy.Insert(0, " order by");
      }
      // Each selected table must have an MD column for this query to run.
      sqlCommand.CommandText = string.Format("select*from {0}.{1} where MD>=@date1 and MD<@date2{2}", QuoteName(syncTable.Schema), QuoteName(syncTable.Name), orderBy.ToString());

      SqlDataReader reader = sqlCommand.ExecuteReader();
      DataTable table = new DataTable(syncTable.Schema + "." + syncTable.Name);
      table.ExtendedProperties["Schema"] = syncTable.Schema;
      table.ExtendedProperties["Name"] = syncTable.Name;
      try
      {
        // Column names, types and read-only flags come from the reader's schema, in the same order
        // that GetValues fills the array.
        using(DataTable schemaTable = reader.GetSchemaTable())
        {
          count = schemaTable.Rows.Count;
          for(int n = 0; n < count; n++)
          {
            DataRow row = schemaTable.Rows[n];
            DataColumn column = table.Columns.Add((string)row["ColumnName"], (Type)row["DataType"]);
            column.ReadOnly = (bool)row["IsReadOnly"];
          }

          object[] values = new object[count];
          while(reader.Read())
          {
            reader.GetValues(values);
            table.Rows.Add(values);

            // Cancellation returns null, and the finally block still closes the reader so the
            // shared connection can run the next command.
            if(state != null && !UpdateState(state))
              return null;
          }
        }
      }
      finally
      {
        reader.Close();
      }
      return table;
    }

    /// <summary>
    /// An existing file is deleted first, because OpenWrite would otherwise keep the trailing bytes
    /// of a longer old file.
    /// </summary>
    public static void Save(State state, SyncInfosRow syncInfosRow, string fileName)
    {
      int count;

      try
      {
        if(File.Exists(fileName))
          File.Delete(fileName);

        binaryWriter = new BinaryWriter(File.OpenWrite(fileName));
        count = tables.Count;

        if(state != null)
        {
          // One step for the header plus one per table.
          state.Maximum = count + 1;
          if(!UpdateState(state))
            return;
        }

        SaveInfo(syncInfosRow);
        if(state != null)
        {
          state.Value = 1;
          if(!UpdateState(state))
            return;
        }

        // The table count comes before the tables so a reader knows how many follow.
        binaryWriter.Write(count);
        for(int n = 0; n < count; n++)
        {
          SaveTable(state, tables[n]);
          if(state != null)
          {
            state.Value += 1;
            if(!UpdateState(state))
              return;
          }
        }
      }
      finally
      {
        if(binaryWriter != null)
          binaryWriter.Close();
      }
    }

    /// <summary>
    /// Header layout: Id, department id, short name, full name, both window bounds as
    /// DateTime.ToBinary values, and the note. It ends with the row count of the whole SyncInfos
    /// table and, for each row, its department id and DownloadAccepted, written as 0 when the value
    /// is not a DateTime.
    /// </summary>
    private static void SaveInfo(SyncInfosRow syncInfosRow)
    {
      binaryWriter.Write(syncInfosRow.Id);

      binaryWriter.Write(syncInfosRow.DepartmentId);
      binaryWriter.Write(syncInfosRow.DepartmentShortName);
      binaryWriter.Write(syncInfosRow.DepartmentName);

      binaryWriter.Write(date1.ToBinary());
      binaryWriter.Write(date2.ToBinary());

      binaryWriter.Write(syncInfosRow.Note);

      int count;
      SyncInfosDataTable table = (SyncInfosDataTable)syncInfosRow.Table;
      binaryWriter.Write(count = table.Rows.Count);
      for(int n = 0; n < count; n++)
      {
        SyncInfosRow row = (SyncInfosRow)table.Rows[n];
        binaryWriter.Write(row.DepartmentId);
        binaryWriter.Write(row[table.DownloadAcceptedColumn] is DateTime ? row.DownloadAccepted.ToBinary() : 0L);
      }
    }

    /// <summary>
    /// Layout: schema, name, column count, then each column's name, TypeCode as an int and ReadOnly
    /// flag, then the row count, and for each cell a null flag followed by the value when the cell
    /// is not null.
    /// </summary>
    private static void SaveTable(State state, DataTable table)
    {
      string tableSchema = (string)table.ExtendedProperties["Schema"];
      string tableName = (string)table.ExtendedProperties["Name"];
      if(state != null)
      {
        state.StateText = string.Format(Resources.strSaveTable, tableSchema, tableName);
        if(!UpdateState(state))
          return;
      }

      int columnsCount = table.Columns.Count;
      binaryWriter.Write(tableSchema);
      binaryWriter.Write(tableName);
      binaryWriter.Write(columnsCount);
      for(int n = 0; n < columnsCount; n++)
      {
        DataColumn column = table.Columns[n];

        binaryWriter.Write(column.ColumnName);
        binaryWriter.Write((int)Type.GetTypeCode(column.DataType));
        binaryWriter.Write(column.ReadOnly);
      }

      int count = table.Rows.Count;
      binaryWriter.Write(count);

      for(int n = 0; n < count; n++)
      {
        DataRow row = table.Rows[n];

        for(int i = 0; i < columnsCount; i++)
        {
          DataColumn column = table.Columns[i];

          binaryWriter.Write(row.IsNull(i));
          if(!row.IsNull(i))
            switch(Type.GetTypeCode(column.DataType))
            {
              case TypeCode.Boolean: binaryWriter.Write((bool)row[i]); break;
              case TypeCode.Byte: binaryWriter.Write((byte)row[i]); break;
              case TypeCode.Char: binaryWriter.Write((char)row[i]); break;
              // ToBinary keeps the DateTime Kind along with the ticks.
              case TypeCode.DateTime: binaryWriter.Write(((DateTime)row[i]).ToBinary()); break;
              case TypeCode.Decimal: binaryWriter.Write((decimal)row[i]); break;
              case TypeCode.Double: binaryWriter.Write((double)row[i]); break;
              case TypeCode.Int16: binaryWriter.Write((short)row[i]); break;
              case TypeCode.Int32: binaryWriter.Write((int)row[i]); break;
              case TypeCode.Int64: binaryWriter.Write((long)row[i]); break;
              // Object-typed values go through BinaryFormatter directly on the underlying stream,
              // between the writer's own fields.
              case TypeCode.Object: binaryFormatter.Serialize(binaryWriter.BaseStream, row[i]); break;
              case TypeCode.Single: binaryWriter.Write((float)row[i]); break;
              case TypeCode.String: binaryWriter.Write((string)row[i]); break;
            }

          if(state != null && !UpdateState(state))
            return;
        }
      }
    }

    #endregion
  }
}
