/*
 * Loads supplier receipt documents (DocTypeId 2) dated in [dateF, dateT) into the typed table.
 * Each row covers one document and one VAT rate and holds the net supplier sum, the retail sum and
 * the VAT inside that retail sum. The table is not cleared first, so Fill adds new rows to any
 * rows already there. Errors are shown in a message box instead of being thrown.
 */
using System;

namespace Reports.RoznDocIncome
{
    public class DataLoader
    {
        public static void GetData(DataSet.DataDataTable data, string ConnectionString, DateTime dateF, DateTime dateT)
        {
            #region Отчёт
            // The net sum removes VAT from the supplier amount. For example, price 110, quantity 2
            // and VAT 10 give 220*100/110 = 200. Casting 100 to decimal makes SQL Server do the
            // division in decimal, not in integers. A null VAT rate counts as 0. Because the query
            // groups by NDSTax, a document with two VAT rates gives two rows. AptVatSum takes the
            // VAT out of the retail sum: retail 330 at 10% gives 30. Rows are ordered by DocDate,
            // the second column.
            string sqlstringDocs = @"With Data(SupplierName,DocDate,DocNum,SupplierDocNum,SupplierDocDate,SumNOTAX,RetailSum,NDSTax) as
(
SELECT     CA.Contragents.Name, CA.Documents.DocDate, CA.Documents.DocNumber, 
CA.Documents.ContragentDocNumber, CA.Documents.ContragentDocDate, 
sum(vwInputLines.SupplierPrice * vwInputLines.DocQntty * (cast(100 as decimal)/(100+isnull(vwInputLines.NDSTax,0)))),
-- sum(vwInputLines.SupplierSumNOTAX),
sum(vwInputLines.RetailSum), isnull(vwInputLines.NDSTax,0)
FROM  CA.Documents INNER JOIN
CA.Contragents ON CA.Documents.ContragentId = CA.Contragents.Id INNER JOIN
CD.Parties ON CA.Documents.Id = CD.Parties.DocId INNER JOIN
vwInputLines ON CD.Parties.Id = vwInputLines.PartyId
WHERE     (CA.Documents.DocTypeId = 2) AND CA.Documents.DocDate >= @DateF AND CA.Documents.DocDate < @DateT
group by CA.Contragents.Name, CA.Documents.DocDate, CA.Documents.DocNumber, 
CA.Documents.ContragentDocNumber, CA.Documents.ContragentDocDate,vwInputLines.NDSTax

)
select SupplierName,DocDate,DocNum,SupplierDocNum,SupplierDocDate,
SumNOTAX as [Sum],NDSTax as VatPercent, RetailSum as AptSum, 
(RetailSum * NDSTax/(100+NDSTax)) as AptVatSum
--,(RetailSum - (RetailSum * NDSTax/(100+NDSTax)) - SumNOTAX) as nzn
from Data
--where SumNOTAX > 0
order by 2";

            #endregion
            try
            {
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
                {
                    // The end date is exclusive in the query, so a report for whole days needs
                    // dateT set to the start of the day after the last day wanted.
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sqlstringDocs, conn);
                    System.Data.SqlClient.SqlParameter par1 = new System.Data.SqlClient.SqlParameter("@DateF", System.Data.SqlDbType.DateTime);
                    par1.Value = dateF;
                    cmd.Parameters.Add(par1);
                    System.Data.SqlClient.SqlParameter par2 = new System.Data.SqlClient.SqlParameter("@DateT", System.Data.SqlDbType.DateTime);
                    par2.Value = dateT;
                    cmd.Parameters.Add(par2);


                    System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                    da.Fill(data);
                }
            }
            catch (System.Data.SqlClient.SqlException er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message);
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message);
            }

        }
    }
}
