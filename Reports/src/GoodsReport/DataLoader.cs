/*
 * Fills two typed report tables with goods movement between two dates. Incoming lines (positive
 * quantity) are grouped per document and counterparty, and outgoing lines (negative quantity) per
 * day and document type. Both methods bind the dates as DateTime parameters and fill through a
 * data adapter, which opens and closes the connection itself. Any error is shown in a message box
 * instead of being thrown, which leaves the table partly or wholly empty.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace Reports.GoodsReport {
    public class DataLoader {
        public static void GetInputData(DataSet.DataInputDataTable data, string connectionString, DateTime dateF, DateTime dateT) {
            // The date range excludes dateF and includes dateT. Tara is always zero here, so the
            // column exists but carries no value.
            string query = @"SELECT C.ShortName as Name, D.DocDate, D.ContragentDocNumber as DocNumber, 
sum(L.RetailSum) as Sum,CAST(0 AS decimal) AS Tara
--, T.ShortName AS DocTypeName
FROM CA.GoodsDocLines AS L INNER JOIN CA.Documents AS D ON L.DocId = D.Id 
INNER JOIN CO.DocTypes AS T ON D.DocTypeId = T.Id 
LEFT OUTER JOIN CA.Contragents AS C ON D.ContragentId = C.Id
WHERE L.Qntty > 0 AND D.DocDate > @DateF AND D.DocDate <=@DateT
GROUP BY D.DocDate,D.ContragentDocNumber,C.ShortName
order by D.DocDate";

            try {
                using ( SqlConnection conn = new SqlConnection(connectionString) ) {
                    SqlCommand cmd = new SqlCommand(query, conn);
                    SqlParameter param = new SqlParameter("@DateF", SqlDbType.DateTime);
                    param.Value = dateF;
                    cmd.Parameters.Add(param);
                    param = new SqlParameter("@DateT", SqlDbType.DateTime);
                    param.Value = dateT;
                    cmd.Parameters.Add(param);

                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    // Fill adds rows to the table without clearing it first.
                    adapter.Fill(data);
                }
            } catch (SqlException ex) {
                MessageBox.Show(ex.Message);
            } catch (System.Exception ex2) {
                MessageBox.Show(ex2.Message);
            }
        }

        public static void GetOutputData(DataSet.DataOutputDataTable data, string connectionString, DateTime dateF, DateTime dateT) {
            // Converting DocDate to a style 104 string and back drops the time of day, so all
            // outgoing lines of one type on one day form one row. The sum is negated to show the
            // outflow as positive, and DocNumber is blank.
            string query = @"SELECT T.ShortName AS Name, convert(datetime, convert(varchar,D.DocDate,104),104) as DocDate,'' as DocNumber, 
sum(L.RetailSum*-1) as [Sum],CAST(0 AS decimal) AS Tara
FROM CA.GoodsDocLines AS L INNER JOIN CA.Documents AS D ON L.DocId = D.Id 
INNER JOIN CO.DocTypes AS T ON D.DocTypeId = T.Id 
LEFT OUTER JOIN CA.Contragents AS C ON D.ContragentId = C.Id
WHERE L.Qntty < 0 AND D.DocDate > @DateF AND D.DocDate <= @DateT
GROUP BY convert(datetime, convert(varchar,D.DocDate,104),104), T.ShortName
order by 2";

            try {
                using ( SqlConnection conn = new SqlConnection(connectionString) ) {
                    SqlCommand cmd = new SqlCommand(query, conn);
                    SqlParameter param = new SqlParameter("@DateF", SqlDbType.DateTime);
                    param.Value = dateF;
                    cmd.Parameters.Add(param);
                    param = new SqlParameter("@DateT", SqlDbType.DateTime);
                    param.Value = dateT;
                    cmd.Parameters.Add(param);

                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    adapter.Fill(data);
                }
            } catch (SqlException ex) {
                MessageBox.Show(ex.Message);
            } catch (System.Exception ex2) {
                MessageBox.Show(ex2.Message);
            }
        }
    }
}
