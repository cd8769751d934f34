/*
 * Holds the department list that reports choose from. Common is a DataSet with one Departs table
 * of Id and Name. DepartsTableAdapter fills a separate Departs table from CO.Departments, sorted
 * by Name, through its own connection, whose ConnectionString the caller must set before GetData.
 */
using System.Data;
using System.Data.SqlClient;
using Reports.Util;

namespace Reports.CommanData
{
    /// <summary>
    /// Typed DataSet "Common": the departments the reports choose from.
    /// </summary>
    public class Common : System.Data.DataSet
    {
        private readonly DepartsDataTable departs = new DepartsDataTable();

        public Common()
        {
            DataSetName = "Common";
            Tables.Add(departs);
        }

        public DepartsDataTable Departs { get { return departs; } }

        public class DepartsDataTable : TypedTable
        {
            public DepartsDataTable() : base("Departs", "Id", typeof(int), "Name", typeof(string))
            {
            }
        }
    }
}

namespace Reports.CommanData.CommonTableAdapters
{
    public class DepartsTableAdapter
    {
        private readonly SqlConnection connection = new SqlConnection();

        /// <summary>
        /// The caller sets its ConnectionString.
        /// </summary>
        public SqlConnection Connection
        {
            get { return connection; }
        }

        public Common.DepartsDataTable GetData()
        {
            Common.DepartsDataTable table = new Common.DepartsDataTable();
            // Fill opens and closes the connection itself. Each call returns a new table, so a
            // Common instance's own Departs table stays empty unless the caller copies rows into
            // it.
            new SqlDataAdapter(new SqlCommand("SELECT Id, Name FROM CO.Departments ORDER BY Name", connection)).Fill(table);
            return table;
        }
    }
}
