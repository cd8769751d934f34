/*
 * Loads data for one document's price coordination report from SQL Server into typed tables.
 * GetData fills the line rows and GetInfo fills the header row. Both run a query parameterized by
 * docId through a SqlDataAdapter. Any failure is shown in a message box and swallowed, so callers
 * get no exception and may receive an empty or partly filled table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Reports.ReportCoordinationPrices
{
	public class DataLoader
	{
		public static void GetData(DataSet.DataDataTable data, string connectionString, int docId)
		{
			// The net manufacturer price strips the VAT percentage. For example, price 118 with
			// NDSTax 18 gives 118 * 100 / 118 = 100, and a NULL tax counts as 0, leaving the price
			// unchanged. Markup sums and the retail breakdown come back as typed zeros that
			// nothing here computes. DocTypeId 3 is excluded, and rows sort by the first column,
			// Name.
			string query = @"SELECT     vwGoodsDetailed.FullName as [Name], vwInputLines.BatchNumber as Seria, 
(vwGoodsDetailed.ManufacturerName + '  ' + vwGoodsDetailed.CountryName) as Manufacturer, 
vwInputLines.NDSTax, 
vwInputLines.ManufacturerPrice * (CAST(100 AS decimal) / (100 + ISNULL(vwInputLines.NDSTax, 0))) AS ManufacturerPriceNoNDS, 
vwInputLines.ManufacturerPrice AS ManufacturerPraceWithNDS, vwInputLines.ReestrPrice AS ReestPrice, 
vwInputLines.ReestrDate, vwInputLines.ImportMarkup, 
CAST(0 AS decimal) AS ImportMarkupSum, vwInputLines.SupplierMarkup AS OptMarkup, 
CAST(0 AS decimal) AS OptMarkupSum, CAST(0 AS float) AS AllMarkup, CAST(0 AS decimal) AS AllMarkupSum, 
CAST(0 AS decimal) AS OptNoNDS, CAST(0 AS decimal) AS OptNDS, vwInputLines.SupplierPrice as OptWithNDS, 
vwInputLines.DocQntty AS Qntty, vwInputLines.RetailMarkup AS RetailMarkupPrc, 
CAST(0 AS decimal) AS RetailMarkupSum, CAST(0 AS decimal) AS RetailPriceNoNDS, 
CAST(0 AS float) AS RetauiPriceNSDPrc, CAST(0 AS decimal) AS RetailPriceNDSValue, 
vwInputLines.RetailPrice as RetailPriceWithNDS
FROM  vwInputLines INNER JOIN
vwGoodsDetailed ON vwInputLines.GoodsId = vwGoodsDetailed.Id INNER JOIN
CA.Documents ON vwInputLines.DocId = CA.Documents.Id
WHERE     (CA.Documents.DocTypeId <> 3) AND  (CA.Documents.Id = @DocId)
order by 1";

			try
			{
				// The using block disposes the connection. Fill opens and closes the connection
				// itself, so no explicit Open is needed.
				using(SqlConnection connection = new SqlConnection(connectionString))
				{
					SqlCommand command = new SqlCommand(query, connection);
					// Binding docId as a typed Int parameter keeps the value out of the query
					// text.
					SqlParameter parameter = new SqlParameter("@DocId", SqlDbType.Int);
					parameter.Value = docId;
					command.Parameters.Add(parameter);

					SqlDataAdapter adapter = new SqlDataAdapter(command);
					adapter.Fill((DataTable)data);
				}
			}
			catch(SqlException sqlex)
			{
				// Errors end here: the message is shown and the method returns normally, keeping
				// any rows already filled.
				System.Windows.Forms.MessageBox.Show(sqlex.Message);
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
			return;
		}

		public static void GetInfo(DataSet.InfoDataTable info, string connectionString, int docId)
		{
			// The pharmacy name and INN come from the contragent with Id 0, while the seller is
			// the document's own contragent. An unknown docId yields no rows.
			string query = @"SELECT CA.Documents.ContragentDocNumber as DocNum, 
CA.Documents.ContragentDocDate as DocDate,
(SELECT Name
FROM  CA.Contragents
WHERE  (Id = 0)) AS AptekaName,
(SELECT  INN
FROM  CA.Contragents AS Contragents_2
WHERE (Id = 0)) AS AptekaINN, Contragents_1.Name AS SellerName, 
Contragents_1.INN AS SellerINN
FROM  CA.Contragents AS Contragents_1 INNER JOIN
CA.Documents ON Contragents_1.Id = CA.Documents.ContragentId 
AND Contragents_1.Id = CA.Documents.ContragentId 
WHERE     (CA.Documents.Id = @DocId)";

			try
			{
				using(SqlConnection connection = new SqlConnection(connectionString))
				{
					SqlCommand command = new SqlCommand(query, connection);
					SqlParameter parameter = new SqlParameter("@DocId", SqlDbType.Int);
					parameter.Value = docId;
					command.Parameters.Add(parameter);

					SqlDataAdapter adapter = new SqlDataAdapter(command);
					adapter.Fill((DataTable)info);
				}
			}
			catch(SqlException sqlex)
			{
				// Handled as in GetData: the failure is shown and not rethrown.
				System.Windows.Forms.MessageBox.Show(sqlex.Message);
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}
	}
}
