/*
 * Holds order lines read from the database in a typed table.
 * GoodsVsContragentsTableAdapter.GetData runs one SQL query and fills a new
 * GoodsVsContragentsDataTable, whose rows are GoodsVsContragentsRow, so callers can index or
 * enumerate typed rows. The query fills only the first six columns, and DATEP through NAMEPROD
 * stay DBNull until a caller sets them. Each GetData call builds a new table, and successive calls
 * share only the adapter's connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace RalteTro.DataSets
{
    /// <summary>
    /// Typed DataSet "MyData": the lines of an order to a supplier in the columns of the Moron
    /// order table (Orders/Moron.cs).
    /// </summary>
    public partial class MyData : DataSet
    {
        public class GoodsVsContragentsDataTable : DataTable, IEnumerable<GoodsVsContragentsRow>
        {
            public GoodsVsContragentsDataTable() : base("GoodsVsContragents")
            {
                // Column names match the aliases in GetData's SELECT, which is how Fill places
                // each value; the last seven columns get no value from that query.
                Columns.Add("NLKLEK", typeof(int));
                Columns.Add("NAMELEK", typeof(string));
                Columns.Add("CENA", typeof(decimal));
                Columns.Add("CENABAZ", typeof(decimal));
                Columns.Add("SROK", typeof(DateTime));
                Columns.Add("COUNTS", typeof(int));
                Columns.Add("DATEP", typeof(DateTime));
                Columns.Add("DATEZ", typeof(DateTime));
                Columns.Add("TIMEZ", typeof(string));
                Columns.Add("KURSP", typeof(decimal));
                Columns.Add("TYPEPROD", typeof(int));
                Columns.Add("PROCPROD", typeof(decimal));
                Columns.Add("NAMEPROD", typeof(string));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// An index outside 0..Count-1 throws.
            /// </summary>
            public GoodsVsContragentsRow this[int index]
            {
                get { return (GoodsVsContragentsRow)Rows[index]; }
            }

            protected override Type GetRowType()
            {
                return typeof(GoodsVsContragentsRow);
            }

            /// <summary>
            /// DataTable calls this for each new row, including the rows that Fill adds, so the
            /// casts in the indexer and the enumerator always succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new GoodsVsContragentsRow(builder);
            }

            public IEnumerator<GoodsVsContragentsRow> GetEnumerator()
            {
                foreach (DataRow row in Rows)
                    yield return (GoodsVsContragentsRow)row;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        public class GoodsVsContragentsRow : DataRow
        {
            internal GoodsVsContragentsRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Getters cast the stored value directly, so reading a column that holds DBNull throws
            /// InvalidCastException; the Is...Null methods cover the columns the query can leave
            /// empty.
            /// </summary>
            public int NLKLEK { get { return (int)this["NLKLEK"]; } }
            public string NAMELEK { get { return (string)this["NAMELEK"]; } }
            public decimal CENA { get { return (decimal)this["CENA"]; } }
            public decimal CENABAZ { get { return (decimal)this["CENABAZ"]; } }
            public DateTime SROK { get { return (DateTime)this["SROK"]; } }
            public int COUNTS { get { return (int)this["COUNTS"]; } }
            /// <summary>
            /// These seven columns are not in GetData's SELECT, so they read as DBNull until set
            /// here.
            /// </summary>
            public DateTime DATEP { get { return (DateTime)this["DATEP"]; } set { this["DATEP"] = value; } }
            public DateTime DATEZ { get { return (DateTime)this["DATEZ"]; } set { this["DATEZ"] = value; } }
            public string TIMEZ { get { return (string)this["TIMEZ"]; } set { this["TIMEZ"] = value; } }
            public decimal KURSP { get { return (decimal)this["KURSP"]; } set { this["KURSP"] = value; } }
            public int TYPEPROD { get { return (int)this["TYPEPROD"]; } set { this["TYPEPROD"] = value; } }
            public decimal PROCPROD { get { return (decimal)this["PROCPROD"]; } set { this["PROCPROD"] = value; } }
            public string NAMEPROD { get { return (string)this["NAMEPROD"]; } set { this["NAMEPROD"] = value; } }

            public bool IsCENANull() { return IsNull("CENA"); }
            /// <summary>
            /// CENABAZ and SROK come from the LEFT OUTER JOIN on PR.PriceLinesParsed and are DBNull
            /// for a line with no parsed price line.
            /// </summary>
            public bool IsCENABAZNull() { return IsNull("CENABAZ"); }
            public bool IsSROKNull() { return IsNull("SROK"); }
            public bool IsCOUNTSNull() { return IsNull("COUNTS"); }
        }
    }
}

namespace RalteTro.Data.MyDataTableAdapters
{
    using RalteTro.DataSets;

    /// <summary>
    /// The lines of the orders to suppliers (type 11) made from the requisition of a number for
    /// the department of the note: supplier's code and name, price, registry price, shelf life of
    /// the offer and quantity.
    /// </summary>
    public class GoodsVsContragentsTableAdapter
    {
        private SqlConnection connection;

        internal SqlConnection Connection
        {
            // Created empty on first access and kept, so later calls share one connection object,
            // whose connection string must be set before GetData runs.
            get { return connection ?? (connection = new SqlConnection()); }
        }

        public MyData.GoodsVsContragentsDataTable GetData(string deptName, string docNumber, string note)
        {
            // Joins each type-11 document d1 to its parent d of type 13, chosen by the parent's
            // DocNumber and the child's Note; CENA is the unit price, e.g. QnttySum 250 over Qntty
            // 4 gives 62.50. A goods line that matches several price lines gives one row for each
            // of them.
            SqlCommand command = new SqlCommand(@"SELECT g.GoodsCode AS NLKLEK, g.GoodsName AS NAMELEK,
    CAST(m.QnttySum / m.Qntty AS decimal(19,2)) AS CENA, p.ReestrPrice AS CENABAZ, p.ReadyBefore AS SROK, m.Qntty AS COUNTS
FROM CA.Documents AS d1
    INNER JOIN CA.Documents AS d ON d1.ParentId = d.Id
    INNER JOIN CD.ManageDocLines AS m ON m.DocId = d1.Id
    INNER JOIN CA.GoodsVsContragents AS g ON g.Id = m.GoodsVsContragentsId
    LEFT OUTER JOIN PR.PriceLinesParsed AS p ON p.GoodsVsContragentsId = g.Id
WHERE d.DocTypeId = 13 AND d1.DocTypeId = 11 AND d.DocNumber = @DocNumber AND d1.Note = @Note", Connection);
            command.Parameters.AddWithValue("@DocNumber", docNumber);
            command.Parameters.AddWithValue("@Note", note);
            MyData.GoodsVsContragentsDataTable table = new MyData.GoodsVsContragentsDataTable();
            // Fill opens the connection if it is closed and closes it again afterwards.
            new SqlDataAdapter(command).Fill(table);
            return table;
        }
    }
}
