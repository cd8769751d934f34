/*
 * Runs parameterized SQL queries that look up the lines of child documents under a parent document
 * found by its number, and returns goods codes, quantities and, in most cases, unit prices. Each
 * method opens its own connection, binds its parameters and fills a new DataTable through a
 * SqlDataAdapter. GetMoronData is the exception: it uses the typed dataset adapter. GetCiaData and
 * GetApteka2002Data first ask Util for the parent contragent and filter on that id. The class has
 * no fields, so its calls share no state and can be made in any order.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using RalteTro.DataSets;

namespace RalteTro.Data
{
    public class GetData
    {

        /// <summary>
        /// Returns goods code and quantity for the supplier's sub-documents whose parent is a type
        /// 13 document with the given number and note.
        /// </summary>
        public DataTable GetData1(int contragentId, string docNumber, string connectionString,string note)
        {
            // Here d is the parent found by number and d1 are its children. Each ManageDocLines
            // row of a matching child gives one output row with no DISTINCT, so two identical
            // lines stay as two rows, unlike the DISTINCT queries below.
            string sel = @"SELECT     CA.GoodsVsContragents.GoodsCode, CD.ManageDocLines.Qntty
FROM         CA.Documents AS d1 INNER JOIN
                      CA.Documents AS d ON d1.ParentId = d.Id INNER JOIN
                      CD.ManageDocLines ON d1.Id = CD.ManageDocLines.DocId INNER JOIN
                      CA.GoodsVsContragents ON CD.ManageDocLines.GoodsVsContragentsId = CA.GoodsVsContragents.Id 
WHERE     (d.DocTypeId = 13) AND (d.DocNumber = @DocNumber) AND (d1.ContragentId = @ContragentId) AND d1.Note = @Note";
            // Fill opens the closed connection itself and closes it again, and the using block
            // disposes it even when Fill throws.
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                try
                {
                    SqlCommand select = new SqlCommand(sel, conn);
                    select.Parameters.AddWithValue("@DocNumber", docNumber);
                    select.Parameters.AddWithValue("@ContragentId", contragentId);
                    select.Parameters.AddWithValue("@Note",note);
                    SqlDataAdapter ap = new SqlDataAdapter(select);
                    DataTable tbl = new DataTable();
                    ap.Fill(tbl);
                    return tbl;
                }
                catch (Exception exc)
                {
                    // The ToString result is thrown away; the same exception object goes on to the
                    // caller, so a partly filled table is never returned.
                    exc.ToString();
                    throw exc;
                }
            }
        }
      

        /// <summary>
        /// Filters by the parent contragent that Util resolves, not by contragentId itself.
        /// </summary>
        public DataTable GetCiaData(int contragentId, string docNumber, string connectionString,string note)
        {
            // This lookup runs before the try block and makes its own database call, so a failure
            // here reaches the caller directly.
            int parentContragentId = Util.GetParentContragent(connectionString, contragentId);
            // The price per unit is QnttySum divided by Qntty; for example 150 / 3 gives 50. A
            // line with Qntty 0 makes the query fail with a divide-by-zero error.
            string spName = @"SELECT DISTINCT  g.GoodsCode, m.QnttySum /m.Qntty AS Price, m.Qntty
FROM         CA.Documents AS d1 INNER JOIN
CA.Documents AS d ON d1.ParentId = d.Id INNER JOIN
CD.ManageDocLines AS m ON d1.Id = m.DocId INNER JOIN
CA.GoodsVsContragents AS g ON 
m.GoodsVsContragentsId = g.Id 
WHERE     (d.DocTypeId = 13) AND (d.DocNumber = @DocNumber) AND 
(d1.ContragentId = @ContragentId) AND d1.Note = @Note";


            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                try
                {
                    SqlCommand select = new SqlCommand(spName, conn);
                    select.Parameters.AddWithValue("@DocNumber", docNumber);
                    // The parent id from Util is bound here in place of the caller's contragentId.
                    // A contragent whose documents are stored under its parent therefore matches
                    // those documents.
                    select.Parameters.AddWithValue("@ContragentId", parentContragentId);
                    select.Parameters.AddWithValue("@Note",note);
                    SqlDataAdapter ap = new SqlDataAdapter(select);
                    DataTable tbl = new DataTable();
                    ap.Fill(tbl);
                    return tbl;
                }
                catch (Exception exc)
                {
                    exc.ToString();
                    throw exc;
                }
            }
        }

        /// <summary>
        /// Uses the typed dataset adapter. Its connection string is replaced so that the query runs
        /// against the given database.
        /// </summary>
        public MyData.GoodsVsContragentsDataTable GetMoronData(string ConnectionString, string docNum, 
            string deptNam,string note)
        {
            // A new adapter is built on each call, so changing its connection string does not
            // affect other callers.
            MyDataTableAdapters.GoodsVsContragentsTableAdapter ap =
                new MyDataTableAdapters.GoodsVsContragentsTableAdapter();
            ap.Connection.ConnectionString = ConnectionString;

            // The arguments go in the order department, document number, note, which is not the
            // order of this method's own parameters. Keep them matched to the adapter's GetData
            // signature when editing.
            MyData.GoodsVsContragentsDataTable table 
                        = ap.GetData(deptNam, docNum,note);

            return table;
           
        }
        public DataTable GetKatrenData(int contragentId, string docNumber, string connectionString,string note)
        {
            // Only this method rejects a null or empty number, and it does so before any
            // connection is created. The other methods send the value to the query as given.
            if (string.IsNullOrEmpty(docNumber))
                throw new ArgumentException("Не определен номер документа");
            // The left join to parsed price lines can return several rows for one good; DISTINCT
            // only removes rows that are fully identical.
            string sel = @"SELECT DISTINCT    g.GoodsCode AS GoodId, p.Note AS VendorId, p.ReadyBefore AS LifeTime, 
m.QnttySum / m.Qntty AS Price, m.Qntty AS Amount
FROM         CA.Documents AS d1 INNER JOIN
CD.ManageDocLines AS m ON d1.Id = m.DocId INNER JOIN
CA.GoodsVsContragents AS g ON m.GoodsVsContragentsId = g.Id INNER JOIN
CA.Documents AS d ON d1.ParentId = d.Id LEFT OUTER JOIN
PR.PriceLinesParsed AS p ON g.Id = p.GoodsVsContragentsId
WHERE     (d.DocTypeId = 13) AND  (d.DocNumber = @DocNumber) AND (d1.ContragentId = @ContragentId) AND d1.Note = @Note";
            // The try wraps the using block, so errors from opening or disposing the connection
            // also reach the catch clauses.
            try
            {
                using(SqlConnection conn = new SqlConnection(connectionString))
                {
                    SqlCommand select = new SqlCommand(sel, conn);
                    select.Parameters.AddWithValue("@DocNumber", docNumber);
                    select.Parameters.AddWithValue("@ContragentId", contragentId);
                    select.Parameters.AddWithValue("@Note",note);
                    SqlDataAdapter ap = new SqlDataAdapter(select);
                    DataTable tbl = new DataTable();
                    ap.Fill(tbl);
                    return tbl;
                }
            }
            catch (SqlException sqlExc)
            {
                // SqlException is caught first but handled exactly like the general case. Both
                // clauses pass the same exception on unchanged.
                sqlExc.ToString();
                throw sqlExc;
            }
            catch (Exception exc)
            {
                exc.ToString();
                throw exc;
            }
        }

        /// <summary>
        /// Filters on the child document type 11 and ignores the note parameter, unlike the type 13
        /// queries above.
        /// </summary>
        public DataTable GetApteka2002Data(int contragentId, string docNumber, string connectionString,string note)
        {
            // The type filter applies to the child d1, and the parent's type is not checked. So a
            // parent of any type with this number can match, as long as it has type 11 children.
            string spName =
@"
SELECT  DISTINCT   CA.GoodsVsContragents.GoodsCode AS CODEPST, m.QnttySum / m.Qntty AS PRICE, 
m.Qntty AS QNT
FROM         CA.Documents AS d1 INNER JOIN
CD.ManageDocLines AS m ON d1.Id = m.DocId INNER JOIN
CA.Documents AS d ON d1.ParentId = d.Id INNER JOIN
CA.GoodsVsContragents ON m.GoodsVsContragentsId = CA.GoodsVsContragents.Id
WHERE     (d1.DocTypeId = 11)
AND  (d.DocNumber = @DocNumber) AND (d1.ContragentId = @ContragentId)";       

            // Like GetCiaData, this swaps in the parent contragent before querying, and the lookup
            // sits outside the try.
            int parentnContragentId = Util.GetParentContragent(connectionString, contragentId);
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    SqlCommand select = new SqlCommand(spName, conn);
                    select.Parameters.AddWithValue("@DocNumber", docNumber);
                    // No @Note parameter is added because the SQL text has no such placeholder.
                    // Adding one here without changing the query would have no effect on the
                    // result.
                    select.Parameters.AddWithValue("@ContragentId", parentnContragentId);
                    SqlDataAdapter ap = new SqlDataAdapter(select);
                    DataTable tbl = new DataTable();
                    ap.Fill(tbl);
                    return tbl;
                }
            }
            catch (SqlException sqlExc)
            {
                sqlExc.ToString();
                throw sqlExc;
            }
            catch (Exception exc)
            {
                exc.ToString();
                throw exc;
            }
        }

        /// <summary>
        /// The contragent is fixed to 50 in the SQL text; contragentId and note are not used.
        /// </summary>
        public DataTable GetGenesisData(int contragentId, string docNumber, string connectionString, string note)
        {
            // The text matches GetApteka2002Data except for the fixed contragent. With DISTINCT,
            // two lines with the same code, price and quantity collapse into one row, so their
            // quantities are not summed.
            string sel =
@"SELECT  DISTINCT   CA.GoodsVsContragents.GoodsCode AS CODEPST, m.QnttySum / m.Qntty AS PRICE, 
m.Qntty AS QNT
FROM         CA.Documents AS d1 INNER JOIN
CD.ManageDocLines AS m ON d1.Id = m.DocId INNER JOIN
CA.Documents AS d ON d1.ParentId = d.Id INNER JOIN
CA.GoodsVsContragents ON m.GoodsVsContragentsId = CA.GoodsVsContragents.Id
WHERE     (d1.DocTypeId = 11)
AND  (d.DocNumber = @DocNumber) AND (d1.ContragentId = 50)";

            try
            {
                using(SqlConnection conn = new SqlConnection(connectionString))
                {
                    SqlCommand select = new SqlCommand(sel, conn);
                    // @DocNumber is the only parameter bound, so the result depends on the
                    // document number alone.
                    select.Parameters.AddWithValue("@DocNumber", docNumber);
                    SqlDataAdapter ap = new SqlDataAdapter(select);
                    DataTable tbl = new DataTable();
                    ap.Fill(tbl);
                    return tbl;
                }
            }
            catch (SqlException sqlExc)
            {
                sqlExc.ToString();
                throw sqlExc;
            }
            catch (Exception exc)
            {
                exc.ToString();
                throw exc;
            }

        }
    }
}
