/*
 * Fills a typed table with the party lines of one department that still have stock and whose
 * ReadyBefore date is earlier than dateEnd. Each row adds goods details, the supplier price and
 * the counterparty name. Rows come back latest ReadyBefore first. Lines with a NULL ReadyBefore
 * fail the comparison and are left out.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Reports.WorkingLives {
    public class DataLoader {
        public static void GetData(DataSet.DataDataTable data, string connectionString, DateTime dateEnd, int departmentId) {
            string query = @"SELECT     vwGoodsDetailed.FullName, CD.Parties.RetailPrice, CD.InputLines.SupplierPrice, 
CD.Parties.RestQntty, CD.InputLines.ReadyBefore, CA.Contragents.Name, 
CD.Parties.BarCode, vwGoodsDetailed.ManufacturerName, vwGoodsDetailed.CountryName
FROM         CD.Parties INNER JOIN
CD.InputLines ON CD.Parties.InputLineId = CD.InputLines.Id INNER JOIN
vwGoodsDetailed ON CD.Parties.GoodsId = vwGoodsDetailed.Id INNER JOIN
CA.Contragents ON CD.InputLines.ContragentId = CA.Contragents.Id
WHERE     (CD.Parties.RestQntty > 0) AND (CD.Parties.DepartmentId = @DepartmentId) AND 
(CD.InputLines.ReadyBefore < @dateEnd)-- OR CD.InputLines.ReadyBefore IS NULL)
ORDER BY CD.InputLines.ReadyBefore DESC";
            try {
                using ( SqlConnection conn = new SqlConnection(connectionString) ) {
                    SqlCommand cmd = new SqlCommand(query, conn);
                    cmd.Parameters.AddWithValue("@DepartmentId", departmentId);
                    cmd.Parameters.AddWithValue("@dateEnd", dateEnd);
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    // Fill opens and closes the connection itself. Errors are rethrown to the
                    // caller rather than shown here.
                    adapter.Fill(data);
                }
            }catch(SqlException ex) {
                ex.ToString();
                throw ex;
            }catch(System.Exception ex2) {
                ex2.ToString();
                throw ex2;
            }
        }
    }
}
