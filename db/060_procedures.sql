-- Stored procedures the program calls by name, or that its adapters use for writes of more than
-- one statement.

-- Deletes an outgoing transfer (document type 4) that nobody has changed since it was read
-- (001 Data/ShiftOut.cs): its lines give their quantities back to their batches.
CREATE PROCEDURE dbo.ShiftOutDocDelete
    @Original_Id int,
    @Original_MD datetime
AS
SET NOCOUNT ON
BEGIN TRAN
IF NOT EXISTS (SELECT * FROM CA.Documents WHERE Id = @Original_Id AND MD = @Original_MD AND DocTypeId = 4)
BEGIN
    ROLLBACK
    RAISERROR (N'Документ изменён или удалён другим пользователем', 16, 1)
    RETURN
END
UPDATE CD.Parties
SET RestQntty = RestQntty - (SELECT SUM(l.Qntty) FROM CA.GoodsDocLines AS l WHERE l.DocId = @Original_Id AND l.PartyId = CD.Parties.Id),
    MD = GETDATE(), MW = SUSER_SNAME()
WHERE Id IN (SELECT PartyId FROM CA.GoodsDocLines WHERE DocId = @Original_Id)
DELETE FROM CA.GoodsDocLines WHERE DocId = @Original_Id
DELETE FROM CA.Documents WHERE Id = @Original_Id
COMMIT
GO
-- Closes an open shift of a fiscal register (001 Sales/CloseCash.cs, the CashRegisterClose
-- adapter): @DocState comes back 1 when the shift was closed now, 0 when it was not open.
CREATE PROCEDURE dbo.CashRegisterShiftClose
    @Id int,
    @Modified int = NULL,
    @F varchar(250) = NULL,
    @DocState int = NULL OUTPUT
AS
SET NOCOUNT ON
UPDATE CD.CashRegisterShifts
SET CloseDate = GETDATE(), CloseUserId = @Modified, Note = ISNULL(@F, Note), MD = GETDATE(), MW = SUSER_SNAME()
WHERE Id = @Id AND CloseDate IS NULL
SET @DocState = @@ROWCOUNT
GO
-- A new requisition (document type 13) of today for a department, numbered after the last one
-- (007 ReceptionGoods/Orders.cs, the Requisitions adapter); its Id comes back as a result.
CREATE PROCEDURE dbo.RequisitionInsert
    @ShiftDepartmentId int,
    @Note varchar(250) = NULL,
    @MW varchar(50) = NULL
AS
SET NOCOUNT ON
DECLARE @Number int
SELECT @Number = ISNULL(MAX(CAST(DocNumber AS int)), 0) + 1 FROM CA.Documents WHERE DocTypeId = 13 AND ISNUMERIC(DocNumber) = 1
INSERT INTO CA.Documents (DocTypeId, DocNumber, DocDate, ShiftDepartmentId, ContragentId, Note, MD, MW)
VALUES (13, CAST(@Number AS varchar(20)), CAST(CAST(GETDATE() AS date) AS datetime), @ShiftDepartmentId, 0, @Note, GETDATE(), @MW)
SELECT CAST(SCOPE_IDENTITY() AS int) AS Id
GO
-- Deletes a requisition that nobody has changed since it was read, with its orders to suppliers
-- (type 11) and their lines.
CREATE PROCEDURE dbo.RequisitionDelete
    @Original_Id int,
    @Original_MD datetime
AS
SET NOCOUNT ON
BEGIN TRAN
IF NOT EXISTS (SELECT * FROM CA.Documents WHERE Id = @Original_Id AND MD = @Original_MD AND DocTypeId = 13)
BEGIN
    ROLLBACK
    RAISERROR (N'Документ изменён или удалён другим пользователем', 16, 1)
    RETURN
END
DELETE FROM CD.ManageDocLines WHERE DocId IN (SELECT Id FROM CA.Documents WHERE ParentId = @Original_Id AND DocTypeId = 11)
DELETE FROM CA.Documents WHERE ParentId = @Original_Id AND DocTypeId = 11
DELETE FROM CA.Documents WHERE Id = @Original_Id
COMMIT
GO
-- The needs of a department's goods for a purchase order (007 ReceptionGoods/Order.cs with the
-- parameters of CalcOrder), one row per goods item sold in the period:
-- * the department's sales (receipts, type 3) of the period are summed per day; with
--   @WithAggregate the goods marked DefekturaAggregate are counted together with the others of
--   their assortment and retail pack (sales and stock alike);
-- * category (GoodsCategoryId): 1 sold on at least every second day, 2 on at least one day a
--   week, 3 more rarely; peaks are looked for in categories 1 and 2, in 3 with @UseThirdCategory;
-- * a day whose sale is above @PeekCoeff times the mean sale of the goods' sale days is a peak
--   (PeekCount counts runs of peak days), the other days are the usual sales;
-- * ZO, the usual stock, is Wilson's order size sqrt(2 * usual sales * @IputCost / (@StoreCoef
--   * usual price)); ZV, the peak stock, is the excess of a peak day over the usual day's
--   outflow for @ForDaysPeek days; goods without usual sales are left to the user (ManualCalc);
-- * ZU, the need, is ZO + ZV less the stock (TtlRest), rounded up, not below 0; for goods
--   cheaper than @PriceForRound it is rounded up to whole wholesale packs (ZURounded, with the
--   Remainder of ZU in a pack and the DeltaQntty added); DaysForCalc is how many days the stock
--   with the need lasts at the usual outflow.
CREATE PROCEDURE dbo.CalcZakaz
    @DepartmentId int,
    @PeriodBegin smalldatetime,
    @PeriodEnd smalldatetime,
    @ForDaysPeek int,
    @PeekCoeff int,
    @UseThirdCategory bit,
    @StoreCoef real,
    @IputCost real,
    @PriceForRound real,
    @DaySaleSum decimal(19,2) = NULL OUTPUT,
    @UslStockDays real = NULL OUTPUT,
    @PeekStockDays real = NULL OUTPUT,
    @WithAggregate bit = 0
AS
SET NOCOUNT ON
DECLARE @FullDays int
SET @FullDays = DATEDIFF(day, @PeriodBegin, @PeriodEnd) + 1

SELECT g.Id AS GoodsId,
    CASE WHEN @WithAggregate = 1 AND g.DefekturaAggregate = 1
        THEN (SELECT MIN(s.Id) FROM CA.Goods AS s WHERE s.AssortmentId = g.AssortmentId AND s.RetailPack = g.RetailPack
            AND s.DefekturaAggregate = 1)
        ELSE g.Id END AS GroupId
INTO #Groups
FROM CA.Goods AS g

SELECT gr.GroupId, DATEDIFF(day, @PeriodBegin, d.DocDate) AS DayNo, -SUM(l.Qntty) AS Qntty, -SUM(l.RetailSum) AS SaleSum
INTO #Days
FROM CA.Documents AS d
    INNER JOIN CA.GoodsDocLines AS l ON l.DocId = d.Id
    INNER JOIN CD.Parties AS p ON p.Id = l.PartyId
    INNER JOIN #Groups AS gr ON gr.GoodsId = p.GoodsId
WHERE d.DocTypeId = 3 AND d.DepartmentId = @DepartmentId
    AND d.DocDate >= @PeriodBegin AND d.DocDate < DATEADD(day, 1, @PeriodEnd)
GROUP BY gr.GroupId, DATEDIFF(day, @PeriodBegin, d.DocDate)

SELECT GroupId, SUM(Qntty) AS TtlSaleQntty, SUM(SaleSum) AS TtlSaleSum, COUNT(*) AS TtlSaleDayCount,
    CASE WHEN COUNT(*) * 2 >= @FullDays THEN 1 WHEN COUNT(*) * 7 >= @FullDays THEN 2 ELSE 3 END AS CategoryId,
    CAST(SUM(Qntty) AS float) / COUNT(*) AS MeanQntty
INTO #Totals
FROM #Days
GROUP BY GroupId
HAVING SUM(Qntty) > 0

SELECT x.GroupId, x.DayNo, x.Qntty, x.SaleSum,
    CASE WHEN (t.CategoryId < 3 OR @UseThirdCategory = 1) AND x.Qntty > @PeekCoeff * t.MeanQntty THEN 1 ELSE 0 END AS Peek
INTO #Marked
FROM #Days AS x INNER JOIN #Totals AS t ON t.GroupId = x.GroupId

SELECT t.GroupId, t.TtlSaleQntty, t.TtlSaleSum, t.TtlSaleDayCount, t.CategoryId,
    SUM(CASE WHEN m.Peek = 0 THEN m.Qntty ELSE 0 END) AS UslSaleQntty,
    SUM(CASE WHEN m.Peek = 0 THEN m.SaleSum ELSE 0 END) AS UslSaleSum,
    SUM(1 - m.Peek) AS UslSaleDayCount,
    SUM(CASE WHEN m.Peek = 0 THEN CAST(m.Qntty AS float) * m.Qntty ELSE 0 END) AS UslSquares,
    SUM(CASE WHEN m.Peek = 1 THEN m.Qntty ELSE 0 END) AS PeekSaleQntty,
    SUM(CASE WHEN m.Peek = 1 THEN m.SaleSum ELSE 0 END) AS PeekSaleSum,
    SUM(m.Peek) AS PeekSaleDayCount,
    SUM(CASE WHEN m.Peek = 1 THEN CAST(m.Qntty AS float) * m.Qntty ELSE 0 END) AS PeekSquares,
    SUM(CASE WHEN m.Peek = 1 AND NOT EXISTS (SELECT * FROM #Marked AS b
        WHERE b.GroupId = m.GroupId AND b.DayNo = m.DayNo - 1 AND b.Peek = 1) THEN 1 ELSE 0 END) AS PeekCount,
    ISNULL((SELECT SUM(p.RestQntty) FROM CD.Parties AS p INNER JOIN #Groups AS gr ON gr.GoodsId = p.GoodsId
        WHERE gr.GroupId = t.GroupId AND p.DepartmentId = @DepartmentId), 0) AS TtlRest
INTO #Calc
FROM #Totals AS t INNER JOIN #Marked AS m ON m.GroupId = t.GroupId
GROUP BY t.GroupId, t.TtlSaleQntty, t.TtlSaleSum, t.TtlSaleDayCount, t.CategoryId

SELECT c.*,
    CAST(c.UslSaleQntty AS float) / @FullDays AS UslSaleDayUhod,
    CASE WHEN c.PeekSaleDayCount > 0 THEN CAST(c.PeekSaleQntty AS float) / c.PeekSaleDayCount END AS PeekDayUhod,
    CASE WHEN c.UslSaleQntty > 0 AND @StoreCoef > 0
        THEN SQRT(2 * c.UslSaleQntty * @IputCost / (@StoreCoef * c.UslSaleSum / c.UslSaleQntty)) ELSE 0 END AS ZO,
    CASE WHEN c.PeekSaleDayCount > 0
        THEN (CAST(c.PeekSaleQntty AS float) / c.PeekSaleDayCount - CAST(c.UslSaleQntty AS float) / @FullDays) * @ForDaysPeek
        ELSE 0 END AS ZV
INTO #Stock
FROM #Calc AS c

SELECT s.*, CASE WHEN s.UslSaleQntty = 0 OR CEILING(s.ZO + s.ZV - s.TtlRest) < 0 THEN 0
    ELSE CAST(CEILING(s.ZO + s.ZV - s.TtlRest) AS int) END AS ZU
INTO #Need
FROM #Stock AS s

SELECT @DaySaleSum = CAST(SUM(TtlSaleSum) / @FullDays AS decimal(19,2)),
    @UslStockDays = CASE WHEN SUM(UslSaleDayUhod) > 0 THEN SUM(ZO) / SUM(UslSaleDayUhod) END,
    @PeekStockDays = @ForDaysPeek
FROM #Need

SELECT @DepartmentId AS DepartmentId, gr.GoodsId,
    CAST(n.TtlSaleQntty AS int) AS TtlSaleQntty, CAST(n.TtlSaleSum AS decimal(19,2)) AS TtlSaleSum,
    CAST(n.TtlSaleDayCount AS int) AS TtlSaleDayCount, @FullDays AS TtlFullDays,
    CAST(n.TtlSaleSum / n.TtlSaleQntty AS decimal(19,2)) AS AvgSalePrice,
    CAST(n.UslSaleDayUhod AS real) AS UslSaleDayUhod,
    CAST(n.UslSquares / @FullDays - n.UslSaleDayUhod * n.UslSaleDayUhod AS real) AS UslSaleDisp,
    CAST(CASE WHEN n.UslSaleQntty > 0 THEN n.UslSaleSum / n.UslSaleQntty END AS real) AS UslAvgSalePrice,
    CAST(n.UslSaleQntty AS int) AS UslSaleQntty, CAST(n.UslSaleSum AS decimal(19,2)) AS UslSaleSum,
    CAST(n.UslSaleDayCount AS int) AS UslSaleDayCount,
    CAST(n.PeekDayUhod AS real) AS PeekDayUhod,
    CAST(CASE WHEN n.PeekSaleDayCount > 0 THEN n.PeekSquares / n.PeekSaleDayCount - n.PeekDayUhod * n.PeekDayUhod END AS real) AS PeekDisp,
    CAST(n.PeekSaleQntty AS int) AS PeekSaleQntty, CAST(n.PeekSaleSum AS decimal(19,2)) AS PeekSaleSum,
    CAST(n.PeekSaleDayCount AS int) AS PeekSaleDayCount, CAST(n.PeekCount AS int) AS PeekCount,
    CAST(CASE WHEN n.UslSaleQntty = 0 THEN 1 ELSE 0 END AS bit) AS ManualCalc,
    CAST(CASE WHEN n.UslSaleQntty = 0 THEN 0 ELSE 1 END AS bit) AS OrdinaryCalc,
    CAST(n.ZV AS real) AS ZV, CAST(n.ZO AS real) AS ZO, CAST(n.TtlRest AS int) AS TtlRest, n.ZU,
    CASE WHEN n.UslSaleDayUhod > 0 THEN CAST((n.TtlRest + n.ZU) / n.UslSaleDayUhod AS int) END AS DaysForCalc,
    CASE WHEN n.TtlSaleSum / n.TtlSaleQntty < @PriceForRound AND g.WholesalePack > 1 THEN n.ZU % g.WholesalePack ELSE 0 END AS Remainder,
    CASE WHEN n.TtlSaleSum / n.TtlSaleQntty < @PriceForRound AND g.WholesalePack > 1
        THEN CAST(CEILING(CAST(n.ZU AS float) / g.WholesalePack) AS int) * g.WholesalePack - n.ZU ELSE 0 END AS DeltaQntty,
    CASE WHEN n.TtlSaleSum / n.TtlSaleQntty < @PriceForRound AND g.WholesalePack > 1
        THEN CAST(CEILING(CAST(n.ZU AS float) / g.WholesalePack) AS int) * g.WholesalePack ELSE n.ZU END AS ZURounded,
    v.FullName AS GoodsName, g.WholesalePack AS GoodsPackQntty, CAST(n.CategoryId AS int) AS GoodsCategoryId,
    CAST(g.AssortmentId AS varchar(20)) AS GoodsAssortmentId
FROM #Need AS n
    INNER JOIN #Groups AS gr ON gr.GroupId = n.GroupId
    INNER JOIN CA.Goods AS g ON g.Id = gr.GoodsId
    INNER JOIN dbo.vwGoodsDetailed AS v ON v.Id = g.Id
ORDER BY v.FullName
GO
