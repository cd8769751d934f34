/*
 * Loads a product's supplier price lines from SQL Server into a typed PriceLinesDataTable, sorted
 * cheapest first and then by largest quantity. One of three query texts is chosen: plain lines,
 * lines left-joined to an order document's own lines, or lines widened to aggregated analog
 * products. An optional SQL predicate from the caller is spliced into whichever text runs. All
 * three texts return the same fourteen columns, so one reader loop fills the rows.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using GarlaTo.Data;
using System.Data;
using System.Windows.Forms;
using GarlaTo.DataSets;

namespace GarlaTo.Data
{
    /// <summary>
    /// Holds no state; each call opens its own connection from Common.Connection.
    /// </summary>
    public class PriceLines
    {

        /// <summary>
        /// docId takes precedence over agg, so agg only matters when docId is null; excludestr is
        /// raw SQL applied to the PLP, C and GVC aliases.
        /// </summary>
        public NOrderData.PriceLinesDataTable GetPriceLines(int goodsId, int? docId, bool agg, string excludestr)
        {
            // Plain lines for one product; the three order columns are cast NULLs so the column
            // set matches the other two queries.
            const String E = @"
SELECT     PLP.GoodsId, PLP.GoodsVsContragentsId, GVC.GoodsName, C.Name, PLP.BatchNumber, PLP.ReadyBefore, PLP.ReestrPrice, 
PLP.NDSTax, PLP.Price, PLP.Qntty, CAST(NULL AS INT) AS DocId, CAST(NULL AS INT) AS OrderQntty, 
CAST(NULL AS DECIMAL(19,2)) AS QnttySum, GVC.ContragentId
FROM         PR.PriceLinesParsed AS PLP INNER JOIN
                      CA.Contragents AS C ON PLP.ContragentId = C.Id
AND C.IsSeller = 1 --исключаем медицину для вас
INNER JOIN CA.GoodsVsContragents AS GVC ON PLP.GoodsVsContragentsId = GVC.Id
WHERE     (PLP.GoodsId = @goodsId)
{0}
ORDER BY PLP.Price ASC, PLP.Qntty DESC";

            // Same lines, with the left join to CD.ManageDocLines for @docId filling DocId,
            // OrderQntty and QnttySum only on lines already in that document and leaving NULLs
            // elsewhere.
            const String F = @"
SELECT     PLP.GoodsId, PLP.GoodsVsContragentsId, GVC.GoodsName, C.Name, PLP.BatchNumber, PLP.ReadyBefore, 
PLP.ReestrPrice, PLP.NDSTax, PLP.Price, PLP.Qntty, 
M.DocId, M.Qntty AS OrderQntty, M.QnttySum, GVC.ContragentId
FROM         PR.PriceLinesParsed AS PLP INNER JOIN
CA.Contragents AS C ON PLP.ContragentId = C.Id AND C.IsSeller = 1 --исключаем медицину для вас
INNER JOIN
CA.GoodsVsContragents AS GVC ON PLP.GoodsVsContragentsId = GVC.Id LEFT OUTER JOIN
CD.ManageDocLines AS M ON GVC.Id = M.GoodsVsContragentsId AND M.DocId = @docId
WHERE     (PLP.GoodsId = @goodsId)
{0}
ORDER BY PLP.Price ASC, PLP.Qntty DESC";

            // The first branch adds lines of other goods sharing the product's AssortmentId and
            // RetailPack, where both are marked DefekturaAggregate and the other is not ToDelete.
            // The second branch adds the product's own lines. The ORDER BY sorts the whole UNION
            // ALL.
            const String G = @"
SELECT	PLP.GoodsId, PLP.GoodsVsContragentsId, GVC.GoodsName, C.Name, PLP.BatchNumber, PLP.ReadyBefore, 
		PLP.ReestrPrice, PLP.NDSTax, PLP.Price, PLP.Qntty, CAST(NULL AS INT) AS DocId, 
		CAST(NULL AS INT) AS OrderQntty, CAST(NULL AS DECIMAL(19,2)) AS QnttySum, GVC.ContragentId
FROM	PR.PriceLinesParsed AS PLP 
		INNER JOIN
        CA.Contragents AS C ON PLP.ContragentId = C.Id
		AND C.IsSeller = 1 --исключаем медицину для вас (МедДляВас, id=319895)
		INNER JOIN 
		CA.GoodsVsContragents AS GVC ON PLP.GoodsVsContragentsId = GVC.Id
		INNER JOIN
        dbo.vwGoodsDetailed as vwg ON vwg.Id=PLP.GoodsId
        INNER JOIN
(SELECT g1.Id
FROM CA.Goods AS g1 INNER JOIN
CA.Goods AS g2 ON g1.AssortmentId = g2.AssortmentId AND g1.RetailPack = g2.RetailPack 
AND g1.Id <> g2.Id
INNER JOIN
vwGoodsDetailed ON g1.Id = vwGoodsDetailed.Id 
INNER JOIN
vwGoodsDetailed AS vwGoodsDetailed_1 ON g2.Id = vwGoodsDetailed_1.Id
WHERE (g1.ToDelete = 0) AND (g1.DefekturaAggregate = 1) AND (g2.Id = @goodsId) AND (g2.DefekturaAggregate = 1)
) AS AggregatedGoods ON AggregatedGoods.Id=PLP.GoodsId
{1}
-- Показывает первичный препарат или если не агрегированный
UNION ALL
SELECT     PLP.GoodsId, PLP.GoodsVsContragentsId, GVC.GoodsName, C.Name, PLP.BatchNumber, PLP.ReadyBefore, PLP.ReestrPrice, 
PLP.NDSTax, PLP.Price, PLP.Qntty, CAST(NULL AS INT) AS DocId, CAST(NULL AS INT) AS OrderQntty, 
CAST(NULL AS DECIMAL(19,2)) AS QnttySum, GVC.ContragentId
FROM         PR.PriceLinesParsed AS PLP INNER JOIN
                      CA.Contragents AS C ON PLP.ContragentId = C.Id
AND C.IsSeller = 1 --исключаем медицину для вас
INNER JOIN CA.GoodsVsContragents AS GVC ON PLP.GoodsVsContragentsId = GVC.Id
INNER JOIN
dbo.vwGoodsDetailed as vwg ON vwg.Id=PLP.GoodsId
WHERE     (PLP.GoodsId = @goodsId) {0}
ORDER BY PLP.Price ASC, PLP.Qntty DESC
";



            // The first branch of G has no WHERE of its own, so it takes the predicate as a full
            // WHERE clause, while the other texts append it with AND; for "PLP.Price < 100" these
            // become "WHERE (PLP.Price < 100)" and "AND PLP.Price < 100".
            var aggExcl = String.Format("WHERE ({0})", excludestr);
            var excl = String.Format("AND {0}", excludestr);

            // An empty excludestr leaves both placeholders blank; a null one throws here, since
            // Length is read.
            if (excludestr.Length == 0)
            {
                aggExcl = String.Empty;
                excl = String.Empty;
            }

            // G fills {0} and {1}, while E and F only have {0}.
            var G1 = String.Format(G, excl, aggExcl);
            var F1 = String.Format(F, excl);
            var E1 = String.Format(E, excl);

            try
            {
                var table = new NOrderData.PriceLinesDataTable();
                using (var cn = Common.Connection)
                {
                    SqlCommand cm;
                    // Only the chosen text gets @docId, since E and G do not declare it.
                    if (docId != null)
                    {
                        cm = new SqlCommand(F1, cn);
                        cm.Parameters.AddWithValue("@docId", docId.Value);
                    }
                    else
                        cm = agg ? new SqlCommand(G1, cn) : new SqlCommand(E1, cn);

                    // The connection is opened only after the parameters are set; using disposes
                    // it when the block exits, including after the return.
                    cm.Parameters.AddWithValue("@goodsId", goodsId);
                    cn.Open();
                    var dr = cm.ExecuteReader();
                    // Ordinals are looked up once by name, so they do not depend on column order.
                    var colGoodsId = dr.GetOrdinal("GoodsId");
                    var colGoodsVsContragentsId = dr.GetOrdinal("GoodsVsContragentsId");
                    var colGoodsName = dr.GetOrdinal("GoodsName");
                    var colContragentName = dr.GetOrdinal("Name");
                    var colBatchNumber = dr.GetOrdinal("BatchNumber");
                    var colReadyBefore = dr.GetOrdinal("ReadyBefore");
                    var colReestrPrice = dr.GetOrdinal("ReestrPrice");
                    var colNDSTAx = dr.GetOrdinal("NDSTax");
                    var colPrice = dr.GetOrdinal("Price");
                    var colQntty = dr.GetOrdinal("Qntty");
                    var colDocId = dr.GetOrdinal("DocId");
                    var colOrder = dr.GetOrdinal("OrderQntty");
                    var colOrderSum = dr.GetOrdinal("QnttySum");
                    var colContragentId = dr.GetOrdinal("ContragentId");
                    while (dr.Read())
                    {
                        // These four columns come from inner joins and are read without a DBNull
                        // check.
                        var row = table.NewPriceLinesRow();
                        row.GoodsId = dr.GetInt32(colGoodsId);
                        row.GoodsVsContragentsId = dr.GetInt32(colGoodsVsContragentsId);
                        row.GoodsName = dr.GetString(colGoodsName);
                        row.Name = dr.GetString(colContragentName);

                        // Nullable columns are assigned only when present, so absent values stay
                        // unset in the row.
                        if (!dr.IsDBNull(colOrderSum)) row.OrderSum = dr.GetDecimal(colOrderSum);
                        if (!dr.IsDBNull(colOrder)) row.Order = dr.GetInt32(colOrder);
                        if (!dr.IsDBNull(colDocId)) row.DocId = dr.GetInt32(colDocId);
                        if (!dr.IsDBNull(colBatchNumber)) row.BatchNumber = dr.GetString(colBatchNumber);
                        if (!dr.IsDBNull(colReadyBefore)) row.ReadyBefore = dr.GetDateTime(colReadyBefore);
                        if (!dr.IsDBNull(colReestrPrice)) row.ReestrPrice = dr.GetDecimal(colReestrPrice);
                        // NDSTax is read as a byte, so the column must be tinyint.
                        if (!dr.IsDBNull(colNDSTAx)) row.NDSTax = dr.GetByte(colNDSTAx);
                        if (!dr.IsDBNull(colContragentId))
                        {
                            row.ContragentId = dr.GetInt32(colContragentId);
                        }

                        // Price and Qntty are read with no DBNull check, so every row must carry
                        // both.
                        row.Price = dr.GetDecimal(colPrice);
                        row.Qntty = dr.GetInt32(colQntty);
                        table.Rows.Add(row);
                    }
                    return table;
                }
            }
            catch (SqlException err)
            {
                // Both handlers rethrow the original exception unchanged, keeping its stack trace
                // for the caller.
                var strErr = err.ToString();
                throw;
            }
            catch (Exception err)
            {
                var strErr = err.ToString();
                throw;
            }
        }
    }
}
