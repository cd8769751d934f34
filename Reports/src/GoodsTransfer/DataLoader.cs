/*
 * Loads goods-movement rows for a date range into the typed table, one row per document line, with
 * the line's department, goods name, party barcode, contractor, price and discount. Each row also
 * carries the party's running stock before each date bound and the line's own incoming or outgoing
 * quantity. The one method picks one of two nearly identical SQL texts, depending on whether a
 * goods id is given, and places the caller's filter text into the {0} slot. It then binds the date
 * and goods parameters and lets a data adapter run the batch and fill the table. Errors are shown
 * in a message box instead of being thrown.
 */
using System;

namespace Reports.GoodsTransfer
{
    public class DataLoader
    {
        /// <summary>
        /// depFiltr is pasted into the SQL by string.Format right after the last WHERE condition,
        /// so it has to be a complete SQL fragment that fits there (for example one starting with
        /// AND). When goodsId is null, the report covers all goods.
        /// </summary>
        public static void GetData(DataSet.DataDataTable data, string ConnectionString, string DepName, DateTime DateF, DateTime DateT, int? goodsId,string depFiltr)
        {
            #region Отчёт
            // The batch first collects line ids into @tab: lines whose document date falls in
            // [DateF, DateT] (BETWEEN includes both ends), plus lines from vwGoodsFlow dated
            // before DateF with DocTypeId 2 or 5 whose summed quantity is positive. StartCount and
            // EndCount sum every line of the row's party before DateF and before DateT. For
            // example, +10 before DateF and -3 inside the range gives 10 and 7. IncomeCount counts
            // only positive quantities in this row's own document, and ExpenceCount turns a
            // negative line quantity into a positive one (-3 becomes 3).
            string sqlstringDPartyStock = @"DECLARE @tab TABLE(pId int primary key)
insert into @tab
SELECT DISTINCT  CA.GoodsDocLines.Id
FROM CA.GoodsDocLines INNER JOIN
CA.Documents ON CA.GoodsDocLines.DocId = CA.Documents.Id
WHERE     (CA.Documents.DocDate BETWEEN @DateF AND @DateT)
OR CA.GoodsDocLines.Id IN
/*(SELECT     CA.GoodsDocLines.Id
FROM         CA.GoodsDocLines INNER JOIN
                      CA.Documents ON CA.GoodsDocLines.DocId = CA.Documents.Id INNER JOIN
                      CD.Parties ON CA.GoodsDocLines.PartyId = CD.Parties.Id
WHERE     (CA.Documents.DocDate < @DateF) AND (CD.Parties.RestQntty > 0))*/
(SELECT  GodsDocLinesId 
FROM         dbo.vwGoodsFlow
WHERE     DocDate < @DateF and DocTypeId in (2,5)
GROUP BY GodsDocLinesId 
HAVING      (SUM(Qntty) > 0))
SELECT     ISNULL(CO.Departments.Name,'***') AS DepartName, 
vwGoodsDetailed.FullName AS GoodsName, CD.Parties.GoodsId AS 
GoodsCode, /*CD.Parties.RetailPrice*/ CA.GoodsDocLines.RetailSum/CA.GoodsDocLines.Qntty AS Price, 
CD.Parties.BarCode AS Barcode, CA.Contragents.ShortName AS Contractor,
(
select isnull(sum(g.Qntty),0)
from CA.GoodsDocLines g inner join CA.Documents d
on d.Id = g.DocId
where g.PartyId = CD.Parties.Id and d.docDate < @DateF
)AS StartCount,
(
select isnull(sum(g.Qntty),0)
from CA.GoodsDocLines g inner join CA.Documents d
on d.Id = g.DocId
where g.PartyId = CD.Parties.Id and d.docDate < @DateT
) AS EndCount,
(
select isnull(sum(g.Qntty),0)
from CA.GoodsDocLines g inner join CA.Documents d
on d.Id = g.DocId
where g.PartyId = CD.Parties.Id and d.docDate BETWEEN @DateF AND @DateT
AND g.Qntty > 0 AND d.Id = CA.Documents.Id
)  AS IncomeCount,

CASE WHEN CA.GoodsDocLines.Qntty < 0 THEN CA.GoodsDocLines.Qntty * - 1 ELSE 0 END AS ExpenceCount, 
CA.Documents.DocNumber, CO.DocTypes.ShortName AS DocType, 
CA.Documents.DocDate, CA.Documents.DocTypeId AS DocTypeCode,
CD.Parties.RetailPrice as Price1,
CA.GoodsDocLines.DiscountValue as Discount
FROM   CA.GoodsDocLines INNER JOIN
CA.Documents ON CA.GoodsDocLines.DocId = CA.Documents.Id INNER JOIN
CD.Parties ON CA.GoodsDocLines.PartyId = CD.Parties.Id INNER JOIN
CO.DocTypes ON CA.Documents.DocTypeId = CO.DocTypes.Id INNER JOIN
CA.Contragents ON CA.Documents.ContragentId = CA.Contragents.Id INNER JOIN
vwGoodsDetailed ON vwGoodsDetailed.Id = CD.Parties.GoodsId LEFT OUTER JOIN
CO.Departments ON CA.Documents.DepartmentId = CO.Departments.Id
WHERE     
CA.GoodsDocLines.Id in (Select pId from @tab) and
(CA.Documents.DocDate < @DateT) {0}
ORDER BY DepartName, GoodsName, Barcode
";
            // Same batch as the one above, with one added condition that keeps only parties of
            // @GoodsId; the caller's fragment still goes after it.
            string sqlstringDPartyStock2 = @"DECLARE @tab TABLE(pId int primary key)
insert into @tab
SELECT DISTINCT  CA.GoodsDocLines.Id
FROM CA.GoodsDocLines INNER JOIN
CA.Documents ON CA.GoodsDocLines.DocId = CA.Documents.Id
WHERE     (CA.Documents.DocDate BETWEEN @DateF AND @DateT)
OR CA.GoodsDocLines.Id IN
/*(SELECT     CA.GoodsDocLines.Id
FROM         CA.GoodsDocLines INNER JOIN
                      CA.Documents ON CA.GoodsDocLines.DocId = CA.Documents.Id INNER JOIN
                      CD.Parties ON CA.GoodsDocLines.PartyId = CD.Parties.Id
WHERE     (CA.Documents.DocDate < @DateF) AND (CD.Parties.RestQntty > 0))*/
(SELECT  GodsDocLinesId
FROM         dbo.vwGoodsFlow
WHERE     DocDate < @DateF and DocTypeId in (2,5)
GROUP BY GodsDocLinesId
HAVING      (SUM(Qntty) > 0))
SELECT     ISNULL(CO.Departments.Name,'***') AS DepartName, 
vwGoodsDetailed.FullName AS GoodsName, CD.Parties.GoodsId AS 
GoodsCode,  CA.GoodsDocLines.RetailSum/CA.GoodsDocLines.Qntty AS Price, 

CD.Parties.BarCode AS Barcode, CA.Contragents.ShortName AS Contractor,
(
select isnull(sum(g.Qntty),0)
from CA.GoodsDocLines g inner join CA.Documents d
on d.Id = g.DocId
where g.PartyId = CD.Parties.Id and d.docDate < @DateF
)AS StartCount,
(
select isnull(sum(g.Qntty),0)
from CA.GoodsDocLines g inner join CA.Documents d
on d.Id = g.DocId
where g.PartyId = CD.Parties.Id and d.docDate < @DateT
) AS EndCount,
(
select isnull(sum(g.Qntty),0)
from CA.GoodsDocLines g inner join CA.Documents d
on d.Id = g.DocId
where g.PartyId = CD.Parties.Id and d.docDate BETWEEN @DateF AND @DateT
AND g.Qntty > 0 AND d.Id = CA.Documents.Id
)  AS IncomeCount,

CASE WHEN CA.GoodsDocLines.Qntty < 0 THEN CA.GoodsDocLines.Qntty * - 1 ELSE 0 END AS ExpenceCount, 
CA.Documents.DocNumber, CO.DocTypes.ShortName AS DocType, 
CA.Documents.DocDate, CA.Documents.DocTypeId AS DocTypeCode,
CD.Parties.RetailPrice as Price1,
CA.GoodsDocLines.DiscountValue as Discount
FROM   CA.GoodsDocLines INNER JOIN
CA.Documents ON CA.GoodsDocLines.DocId = CA.Documents.Id INNER JOIN
CD.Parties ON CA.GoodsDocLines.PartyId = CD.Parties.Id INNER JOIN
CO.DocTypes ON CA.Documents.DocTypeId = CO.DocTypes.Id INNER JOIN
CA.Contragents ON CA.Documents.ContragentId = CA.Contragents.Id INNER JOIN
vwGoodsDetailed ON vwGoodsDetailed.Id = CD.Parties.GoodsId LEFT OUTER JOIN
CO.Departments ON CA.Documents.DepartmentId = CO.Departments.Id
WHERE     
CA.GoodsDocLines.Id in (Select pId from @tab) and
(CA.Documents.DocDate < @DateT) AND CD.Parties.GoodsId = @GoodsId {0}
ORDER BY DepartName, GoodsName, Barcode
";
            #endregion

            try
            {
                // Clearing and then accepting changes leaves an empty table with no pending row
                // states, so Fill does not add to rows from an earlier run.
                data.Clear();
                data.AcceptChanges();
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
                {
                    System.Data.SqlClient.SqlCommand cmd;
                    // The text is chosen here so that @GoodsId is bound below only when the SQL
                    // actually refers to it.
                    if (goodsId == null)
                    {
                        cmd = new System.Data.SqlClient.SqlCommand(string.Format(sqlstringDPartyStock, depFiltr), 
                            conn);
                    }
                    else
                        cmd = new System.Data.SqlClient.SqlCommand(string.Format(sqlstringDPartyStock2,depFiltr),
                           conn);

                    System.Data.SqlClient.SqlParameter parna = new System.Data.SqlClient.SqlParameter("@DepartName", System.Data.SqlDbType.VarChar, 50);
                    parna.Value = DepName;
                    cmd.Parameters.Add(parna);
                    // The bounds are not used the same way: @tab and IncomeCount treat DateT as
                    // inclusive, but the outer WHERE and EndCount require DocDate < @DateT.
                    System.Data.SqlClient.SqlParameter par2 = new System.Data.SqlClient.SqlParameter("@DateF", System.Data.SqlDbType.DateTime);
                    par2.Value = DateF;
                    cmd.Parameters.Add(par2);
                    System.Data.SqlClient.SqlParameter par3 = new System.Data.SqlClient.SqlParameter("@DateT", System.Data.SqlDbType.DateTime);
                    par3.Value = DateT;
                    cmd.Parameters.Add(par3);
                    if (goodsId != null)
                    {
                        System.Data.SqlClient.SqlParameter StId = new System.Data.SqlClient.SqlParameter("@GoodsId", System.Data.SqlDbType.Int);
                        // The cast cannot fail here because the null case is handled in the branch
                        // above.
                        StId.Value = (int)goodsId;
                        cmd.Parameters.Add(StId);
                    }

                    System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                    // Fill opens and closes the unopened connection by itself, and it maps result
                    // columns to table columns by their alias names.
                    da.Fill(data);
                }
            }
            catch (System.Data.SqlClient.SqlException er)
            {
                // If an error comes before Fill, the caller is left with the table that was just
                // emptied.
                System.Windows.Forms.MessageBox.Show(er.Message);
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message);
            }

        }
    }
}
