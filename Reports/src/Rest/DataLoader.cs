/*
 * Loads stock balances as of a date into the typed table. A common table expression sums
 * document-line quantities per party over documents dated before the given date and keeps only
 * positive totals. Those totals are then joined to goods, input-line and department details and
 * sorted by department and goods name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Reports.Rest
{
    public class DataLoader
    {
        public static void GetData(DataSet.DataDataTable data, string ConnectionString, string departName, DateTime DateF)
        {
            // The date test is strict, so documents dated exactly at DateF are not counted.
            string queryL = @"WITH DATA(PartyId,[SUM])
AS
(
SELECT  CD.Parties.Id, SUM(CA.GoodsDocLines.Qntty)
FROM         CD.Parties INNER JOIN
CA.GoodsDocLines ON CD.Parties.Id = CA.GoodsDocLines.PartyId INNER JOIN
CA.Documents ON CA.GoodsDocLines.DocId = CA.Documents.Id
WHERE     CA.Documents.DocDate < @DocDate
GROUP BY CD.Parties.Id
HAVING      (SUM(Qntty) > 0)
)
select dep.Name as DepartName, g.FullName as GoodsName,d.[sum] as Rest, 
p.RetailPrice as Price,il.RetailMarkup , il.SupplierPrice, il.NDSTax 
from DATA d INNER JOIN CD.Parties p
ON d.PartyId = p.Id INNER JOIN dbo.vwGoodsDetailed g
ON g.Id = p.GoodsId inner join CD.InputLines  il
on p.InputLineId = il.Id INNER JOIN CO.Departments dep
ON dep.Id = p.DepartmentId
order by  DepartName, GoodsName"; 
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand(queryL, conn);
                    SqlParameter param = new SqlParameter("@DocDate", SqlDbType.DateTime);
                    param.Value = DateF;
                    cmd.Parameters.Add(param);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // Fill opens the closed connection itself and closes it afterwards.
                    da.Fill(data);
                }
            }
            catch (SqlException ex)
            {
                // Errors are shown rather than rethrown, so the caller gets no failure signal and
                // data may stay empty or partly filled.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
