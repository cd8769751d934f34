/*
 * Builds a one-table DataSet of departments and fills it with a single query through
 * SyncInfosTableAdapter. The constructor creates SyncInfosDataTable and registers it in Tables,
 * and SyncInfos hands out that same instance. GetData instead fills a fresh table of the same
 * shape that is not attached to any Sync instance. Rows come back as SyncInfosRow because the
 * table's NewRowFromBuilder override builds them.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Typed DataSet "Sync": the departments an exchange file (Sync/Upload.cs) names.
    /// </summary>
    public partial class Sync : DataSet
    {
        private SyncInfosDataTable tableSyncInfos;

        public Sync()
        {
            DataSetName = "Sync";
            tableSyncInfos = new SyncInfosDataTable();
            Tables.Add(tableSyncInfos);
        }

        public SyncInfosDataTable SyncInfos
        {
            get { return tableSyncInfos; }
        }

        /// <summary>
        /// One row per department: the file's header takes the sending one, and each row's
        /// DownloadAccepted (NULL while none) goes into the file.
        /// </summary>
        public class SyncInfosDataTable : TypedTable<SyncInfosRow>
        {
            public SyncInfosDataTable() : base("SyncInfos")
            {
                AddColumn("Id", typeof(int));
                AddColumn("DepartmentId", typeof(int));
                AddColumn("DepartmentShortName", typeof(string));
                AddColumn("DepartmentName", typeof(string));
                AddColumn("Note", typeof(string));
                // The query casts NULL to datetime for this column, so every row GetData loads
                // starts with DBNull here.
                AddColumn("DownloadAccepted", typeof(DateTime));
            }

            public DataColumn DownloadAcceptedColumn
            {
                get { return Columns["DownloadAccepted"]; }
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SyncInfosRow(builder);
            }
        }

        public class SyncInfosRow : DataRow
        {
            internal SyncInfosRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public int DepartmentId { get { return (int)this["DepartmentId"]; } set { this["DepartmentId"] = value; } }
            public string DepartmentShortName { get { return (string)this["DepartmentShortName"]; } set { this["DepartmentShortName"] = value; } }
            public string DepartmentName { get { return (string)this["DepartmentName"]; } set { this["DepartmentName"] = value; } }
            public string Note { get { return (string)this["Note"]; } set { this["Note"] = value; } }
            /// <summary>
            /// Each getter unboxes its cell, so reading a cell that holds DBNull throws
            /// InvalidCastException. DownloadAccepted right after GetData is such a cell, so it has
            /// to be tested with IsNull before this getter is read.
            /// </summary>
            public DateTime DownloadAccepted { get { return (DateTime)this["DownloadAccepted"]; } set { this["DownloadAccepted"] = value; } }
        }
    }
}

namespace GarlaTo.DataSets.SyncTableAdapters
{
    public partial class SyncInfosTableAdapter : TableAdapter
    {
        /// <summary>
        /// The departments, this database's own first (the lowest PR.DepartmentOptions.DepartmentId,
        /// as Data.Sync.IsOffice reads it).
        /// </summary>
        public Sync.SyncInfosDataTable GetData()
        {
            Sync.SyncInfosDataTable table = new Sync.SyncInfosDataTable();
            // Id and DepartmentId are both d.Id, DepartmentShortName falls back to Name when
            // ShortName is NULL, and Note starts empty. The CASE puts the department whose Id
            // equals the lowest PR.DepartmentOptions id first, then sorts by Id: with ids 1, 2, 3
            // and MIN 2, the order is 2, 1, 3. With no options row, MIN is NULL, no Id matches,
            // and plain Id order remains.
            Fill(table, Command(@"SELECT d.Id, d.Id AS DepartmentId, ISNULL(d.ShortName, d.Name) AS DepartmentShortName, d.Name AS DepartmentName,
    N'' AS Note, CAST(NULL AS datetime) AS DownloadAccepted
FROM CO.Departments d
ORDER BY CASE WHEN d.Id = (SELECT MIN(DepartmentId) FROM PR.DepartmentOptions) THEN 0 ELSE 1 END, d.Id", CommandType.Text));
            return table;
        }
    }
}
