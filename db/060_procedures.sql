-- Stored procedures the program calls by name, or that its adapters use for writes of more than
-- one statement. Those that write in a transaction set XACT_ABORT ON: a statement that fails
-- undoes the whole transaction, so that no stock moves half-way.

-- Deletes an outgoing transfer (document type 4) that nobody has changed since it was read
-- (Data/ShiftOut.cs): its lines give their quantities back to their batches.
CREATE PROCEDURE dbo.ShiftOutDocDelete
    @Original_Id int,
    @Original_MD datetime
AS
SET NOCOUNT ON
SET XACT_ABORT ON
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
-- Closes an open shift of a fiscal register (Sales/CloseCash.cs, the CashRegisterClose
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
-- Writes a new stock document of type @DocTypeId (9 write-off, 10 repricing) with the next
-- number of its type (Stock/WriteOff, Reprice through their list's adapter).
CREATE PROCEDURE dbo.StockDocInsert
    @DocTypeId int,
    @DocDate datetime,
    @Note varchar(250),
    @MW varchar(50),
    @Id int OUTPUT,
    @DocNumber varchar(20) OUTPUT,
    @MD datetime OUTPUT
AS
SET NOCOUNT ON
SET XACT_ABORT ON
BEGIN TRAN
SET @MD = GETDATE()
SELECT @DocNumber = CAST(ISNULL(MAX(CAST(DocNumber AS int)), 0) + 1 AS varchar(20)) FROM CA.Documents WHERE DocTypeId = @DocTypeId
INSERT INTO CA.Documents (DocTypeId, DocNumber, DocDate, ContragentId, Note, MD, MW)
VALUES (@DocTypeId, @DocNumber, @DocDate, 0, @Note, @MD, @MW)
SET @Id = SCOPE_IDENTITY()
COMMIT
GO
-- Deletes a write-off or repricing that nobody has changed since it was read: its lines give
-- their quantities back to their batches, and a repricing's new batches go, unless they have
-- moved since.
CREATE PROCEDURE dbo.StockDocDelete
    @Original_Id int,
    @Original_MD datetime
AS
SET NOCOUNT ON
SET XACT_ABORT ON
BEGIN TRAN
IF NOT EXISTS (SELECT * FROM CA.Documents WHERE Id = @Original_Id AND MD = @Original_MD AND DocTypeId IN (9, 10))
BEGIN
    ROLLBACK
    RAISERROR (N'Документ изменён или удалён другим пользователем', 16, 1)
    RETURN
END
IF EXISTS (SELECT * FROM CA.GoodsDocLines AS l INNER JOIN CD.Parties AS p ON p.Id = l.PartyId
    WHERE p.DocId = @Original_Id AND l.DocId <> @Original_Id)
BEGIN
    ROLLBACK
    RAISERROR (N'Товар по новой цене уже в движении', 16, 1)
    RETURN
END
UPDATE CD.Parties
SET RestQntty = RestQntty - (SELECT SUM(l.Qntty) FROM CA.GoodsDocLines AS l WHERE l.DocId = @Original_Id AND l.PartyId = CD.Parties.Id),
    MD = GETDATE(), MW = SUSER_SNAME()
WHERE Id IN (SELECT PartyId FROM CA.GoodsDocLines WHERE DocId = @Original_Id)
DELETE FROM CA.RepriceWriteoffLines WHERE LineId IN (SELECT Id FROM CA.GoodsDocLines WHERE DocId = @Original_Id)
DELETE FROM CA.GoodsDocLines WHERE DocId = @Original_Id
DELETE FROM CD.Parties WHERE DocId = @Original_Id
DELETE FROM CA.Documents WHERE Id = @Original_Id
COMMIT
GO
-- Writes a write-off line (@NewRetailPrice NULL) or a repricing line of document @DocId: takes
-- @Qntty off the batch @PartyId; a repricing puts it on a new batch at @NewRetailPrice with a
-- barcode of its own.
CREATE PROCEDURE dbo.RepriceWriteoffLineInsert
    @DocId int,
    @PartyId int,
    @Qntty int,
    @NewRetailPrice decimal(19,2),
    @ReasonId int,
    @ReasonText varchar(250),
    @QualityLossMark varchar(250),
    @Note varchar(250),
    @MW varchar(50),
    @Id int OUTPUT,
    @MD datetime OUTPUT
AS
SET NOCOUNT ON
SET XACT_ABORT ON
DECLARE @Price decimal(19,2), @Rest int, @NewPartyId int
BEGIN TRAN
SELECT @Price = RetailPrice, @Rest = RestQntty FROM CD.Parties WHERE Id = @PartyId
IF @Rest IS NULL OR @Rest < @Qntty
BEGIN
    ROLLBACK
    RAISERROR (N'Остаток партии меньше количества строки', 16, 1)
    RETURN
END
SET @MD = GETDATE()
UPDATE CD.Parties SET RestQntty = RestQntty - @Qntty, MD = @MD, MW = @MW WHERE Id = @PartyId
INSERT INTO CA.GoodsDocLines (DocId, PartyId, Qntty, RetailSum, Note, MD, MW)
VALUES (@DocId, @PartyId, -@Qntty, -@Qntty * @Price, @Note, @MD, @MW)
SET @Id = SCOPE_IDENTITY()
IF @NewRetailPrice IS NOT NULL
BEGIN
    INSERT INTO CD.Parties (DocId, InputLineId, GoodsId, DepartmentId, RetailPrice, BarCode, RestQntty, MD, MW)
    SELECT @DocId, InputLineId, GoodsId, DepartmentId, @NewRetailPrice, '', @Qntty, @MD, @MW FROM CD.Parties WHERE Id = @PartyId
    SET @NewPartyId = SCOPE_IDENTITY()
    UPDATE CD.Parties SET BarCode = '2' + RIGHT('00000000000' + CAST(@NewPartyId AS varchar(11)), 11) WHERE Id = @NewPartyId
    INSERT INTO CA.GoodsDocLines (DocId, PartyId, Qntty, RetailSum, Note, MD, MW)
    VALUES (@DocId, @NewPartyId, @Qntty, @Qntty * @NewRetailPrice, @Note, @MD, @MW)
END
INSERT INTO CA.RepriceWriteoffLines (LineId, NewPartyId, ReasonId, ReasonText, QualityLossMark, MD, MW)
VALUES (@Id, @NewPartyId, @ReasonId, @ReasonText, @QualityLossMark, @MD, @MW)
COMMIT
GO
-- Changes a write-off or repricing line that nobody has changed since it was read: the batch
-- gets the old quantity back and gives the new one; a repricing's new batch takes the new
-- quantity and price, unless it has moved since.
CREATE PROCEDURE dbo.RepriceWriteoffLineUpdate
    @Original_Id int,
    @Original_MD datetime,
    @Qntty int,
    @NewRetailPrice decimal(19,2),
    @ReasonId int,
    @ReasonText varchar(250),
    @QualityLossMark varchar(250),
    @Note varchar(250),
    @MW varchar(50),
    @MD datetime OUTPUT
AS
SET NOCOUNT ON
SET XACT_ABORT ON
DECLARE @PartyId int, @Old int, @DocId int, @NewPartyId int, @Price decimal(19,2), @Rest int
BEGIN TRAN
SELECT @PartyId = PartyId, @Old = -Qntty, @DocId = DocId FROM CA.GoodsDocLines WHERE Id = @Original_Id AND MD = @Original_MD
IF @PartyId IS NULL
BEGIN
    ROLLBACK
    RAISERROR (N'Строка изменена или удалена другим пользователем', 16, 1)
    RETURN
END
SELECT @NewPartyId = NewPartyId FROM CA.RepriceWriteoffLines WHERE LineId = @Original_Id
SELECT @Price = RetailPrice, @Rest = RestQntty FROM CD.Parties WHERE Id = @PartyId
IF @Rest + @Old < @Qntty
BEGIN
    ROLLBACK
    RAISERROR (N'Остаток партии меньше количества строки', 16, 1)
    RETURN
END
IF EXISTS (SELECT * FROM CA.GoodsDocLines WHERE PartyId = @NewPartyId AND DocId <> @DocId)
BEGIN
    ROLLBACK
    RAISERROR (N'Товар по новой цене уже в движении', 16, 1)
    RETURN
END
SET @MD = GETDATE()
UPDATE CD.Parties SET RestQntty = RestQntty + @Old - @Qntty, MD = @MD, MW = @MW WHERE Id = @PartyId
UPDATE CA.GoodsDocLines SET Qntty = -@Qntty, RetailSum = -@Qntty * @Price, Note = @Note, MD = @MD, MW = @MW WHERE Id = @Original_Id
UPDATE CD.Parties SET RetailPrice = @NewRetailPrice, RestQntty = @Qntty, MD = @MD, MW = @MW WHERE Id = @NewPartyId
UPDATE CA.GoodsDocLines SET Qntty = @Qntty, RetailSum = @Qntty * @NewRetailPrice, Note = @Note, MD = @MD, MW = @MW
WHERE DocId = @DocId AND PartyId = @NewPartyId
UPDATE CA.RepriceWriteoffLines SET ReasonId = @ReasonId, ReasonText = @ReasonText, QualityLossMark = @QualityLossMark, MD = @MD, MW = @MW
WHERE LineId = @Original_Id
COMMIT
GO
-- Deletes a write-off or repricing line that nobody has changed since it was read: the batch
-- gets its quantity back, and a repricing's new batch goes, unless it has moved since.
CREATE PROCEDURE dbo.RepriceWriteoffLineDelete
    @Original_Id int,
    @Original_MD datetime
AS
SET NOCOUNT ON
SET XACT_ABORT ON
DECLARE @PartyId int, @Qntty int, @DocId int, @NewPartyId int
BEGIN TRAN
SELECT @PartyId = PartyId, @Qntty = Qntty, @DocId = DocId FROM CA.GoodsDocLines WHERE Id = @Original_Id AND MD = @Original_MD
IF @PartyId IS NULL
BEGIN
    ROLLBACK
    RAISERROR (N'Строка изменена или удалена другим пользователем', 16, 1)
    RETURN
END
SELECT @NewPartyId = NewPartyId FROM CA.RepriceWriteoffLines WHERE LineId = @Original_Id
IF EXISTS (SELECT * FROM CA.GoodsDocLines WHERE PartyId = @NewPartyId AND DocId <> @DocId)
BEGIN
    ROLLBACK
    RAISERROR (N'Товар по новой цене уже в движении', 16, 1)
    RETURN
END
UPDATE CD.Parties SET RestQntty = RestQntty - @Qntty, MD = GETDATE(), MW = SUSER_SNAME() WHERE Id = @PartyId
DELETE FROM CA.RepriceWriteoffLines WHERE LineId = @Original_Id
DELETE FROM CA.GoodsDocLines WHERE Id = @Original_Id OR (DocId = @DocId AND PartyId = @NewPartyId)
DELETE FROM CD.Parties WHERE Id = @NewPartyId
COMMIT
GO
-- Supplier invoices (document type 2) taken in from supplier files or entered by hand
-- (Data/Nkld.cs, ReceptionGoods/WaybillsImportList.cs, AddRowWithInnerGoods.cs).

-- Writes the header of a supplier invoice into this database's department; a header without a
-- number is numbered by its Id. Returns the header written.
CREATE PROCEDURE dbo.SupplierInvoiceDocInsert
    @DocDate datetime,
    @DocNumber varchar(20) = NULL,
    @ContragentId int,
    @ContragentDocDate datetime,
    @ContragentDocNumber varchar(20),
    @PaymentDate datetime,
    @Note varchar(250) = NULL,
    @MD datetime,
    @MW varchar(50)
AS
SET NOCOUNT ON
DECLARE @Id int
INSERT INTO CA.Documents (DocTypeId, DocNumber, DocDate, DepartmentId, ContragentId, ContragentDocNumber, ContragentDocDate, PaymentDate, Note, MD, MW)
SELECT 2, @DocNumber, @DocDate, ISNULL(MIN(DepartmentId), 0), @ContragentId, @ContragentDocNumber, @ContragentDocDate, @PaymentDate, @Note, @MD, @MW
FROM PR.DepartmentOptions
SET @Id = SCOPE_IDENTITY()
UPDATE CA.Documents SET DocNumber = CAST(@Id AS varchar(20)) WHERE Id = @Id AND DocNumber IS NULL
SELECT d.Id, d.DocNumber, d.DocDate, d.DepartmentId, d.ContragentId, d.ContragentDocNumber, d.ContragentDocDate, d.PaymentDate, d.Note,
    0 AS Lines, CAST(0 AS decimal(19,2)) AS SupplierSum, CAST(0 AS decimal(19,2)) AS RetailSum, d.MD, d.MW
FROM CA.Documents AS d WHERE d.Id = @Id
GO
-- Changes the header of a supplier invoice nobody has changed since it was read; its lines keep
-- the supplier's document number and date.
CREATE PROCEDURE dbo.SupplierInvoiceDocUpdate
    @DocDate smalldatetime,
    @DocNumber varchar(20),
    @ContragentId int,
    @ContragentDocDate smalldatetime = NULL,
    @ContragentDocNumber varchar(20) = NULL,
    @PaymentDate smalldatetime = NULL,
    @Note varchar(250) = NULL,
    @MD datetime,
    @MW varchar(50),
    @Original_Id int,
    @Original_MD datetime
AS
SET NOCOUNT ON
UPDATE CD.InputLines
SET ContragentId = @ContragentId, ContragentDocDate = @ContragentDocDate, ContragentDocNumber = @ContragentDocNumber
WHERE DocId = @Original_Id AND EXISTS (SELECT * FROM CA.Documents WHERE Id = @Original_Id AND MD = @Original_MD AND DocTypeId = 2)
SET NOCOUNT OFF
UPDATE CA.Documents
SET DocDate = @DocDate, DocNumber = @DocNumber, ContragentId = @ContragentId, ContragentDocDate = @ContragentDocDate,
    ContragentDocNumber = @ContragentDocNumber, PaymentDate = @PaymentDate, Note = @Note, MD = @MD, MW = @MW
WHERE Id = @Original_Id AND MD = @Original_MD AND DocTypeId = 2
GO
-- Writes a line of a supplier invoice and posts its goods to stock: the batch (CD.Parties) in the
-- invoice's department at the retail price, with the supplier's barcode or, without one, the
-- batch's Id as its barcode, and the incoming movement line. Returns the line and its batch.
CREATE PROCEDURE dbo.SupplierInvoiceLinesInsert
    @DocId int,
    @GoodsId int,
    @BarCode varchar(20) = NULL,
    @DocQntty int,
    @Qntty int = NULL,
    @SupplierGoodsId int,
    @ManufacturerPrice decimal(19,2) = NULL,
    @SupplierPrice decimal(19,2),
    @SupplierSumNOTAX decimal(19,2) = NULL,
    @ImportMarkup float = NULL,
    @SupplierMarkup float = NULL,
    @BatchNumber nvarchar(50) = NULL,
    @ReadyBefore datetime = NULL,
    @MadeDate datetime = NULL,
    @NDSTax tinyint = NULL,
    @NDSValue decimal(19,2) = NULL,
    @ReestrPrice decimal(19,2) = NULL,
    @ReestrDate datetime = NULL,
    @GTDNumber nvarchar(50) = NULL,
    @CertificateNumber nvarchar(50) = NULL,
    @CertificateDate datetime = NULL,
    @CertificateOrgId int = NULL,
    @RetailMarkup float = NULL,
    @RetailPrice decimal(19,2),
    @Note varchar(250) = NULL,
    @MD datetime,
    @MW varchar(50)
AS
SET NOCOUNT ON
SET XACT_ABORT ON
DECLARE @LineId int, @PartyId int
SET @Qntty = ISNULL(@Qntty, @DocQntty)
BEGIN TRAN
INSERT INTO CD.InputLines (DocId, GoodsId, SupplierGoodsId, DocQntty, Qntty, ManufacturerPrice, SupplierPrice, SupplierSumNOTAX,
    ImportMarkup, SupplierMarkup, BatchNumber, ReadyBefore, MadeDate, NDSTax, NDSValue, ReestrPrice, ReestrDate, GTDNumber,
    CertificateNumber, CertificateDate, CertificateOrgId, RetailMarkup, ContragentId, ContragentDocDate, ContragentDocNumber, Note, MD, MW)
SELECT @DocId, @GoodsId, @SupplierGoodsId, @DocQntty, @Qntty, @ManufacturerPrice, @SupplierPrice, @SupplierSumNOTAX,
    @ImportMarkup, @SupplierMarkup, @BatchNumber, @ReadyBefore, @MadeDate, @NDSTax, @NDSValue, @ReestrPrice, @ReestrDate, @GTDNumber,
    @CertificateNumber, @CertificateDate, @CertificateOrgId, @RetailMarkup, d.ContragentId, d.ContragentDocDate, d.ContragentDocNumber, @Note, @MD, @MW
FROM CA.Documents AS d WHERE d.Id = @DocId AND d.DocTypeId = 2
SET @LineId = SCOPE_IDENTITY()
IF @LineId IS NULL
BEGIN
    ROLLBACK
    RAISERROR (N'Накладная не найдена', 16, 1)
    RETURN
END
INSERT INTO CD.Parties (DocId, InputLineId, GoodsId, DepartmentId, RetailPrice, BarCode, RestQntty, MD, MW)
SELECT @DocId, @LineId, @GoodsId, d.DepartmentId, @RetailPrice, ISNULL(NULLIF(@BarCode, ''), ''), @Qntty, @MD, @MW
FROM CA.Documents AS d WHERE d.Id = @DocId
SET @PartyId = SCOPE_IDENTITY()
UPDATE CD.Parties SET BarCode = CAST(@PartyId AS varchar(20)) WHERE Id = @PartyId AND BarCode = ''
INSERT INTO CA.GoodsDocLines (DocId, PartyId, Qntty, RetailSum, MD, MW)
VALUES (@DocId, @PartyId, @Qntty, @Qntty * @RetailPrice, @MD, @MW)
COMMIT
SELECT @LineId AS Id, @PartyId AS PartyId
GO
-- Changes a line of a supplier invoice nobody has changed since it was read (@Id, @MD), and its
-- batch and incoming movement: the batch's rest moves by the change of the quantity.
CREATE PROCEDURE dbo.SupplierInvoiceLinesUpdate
    @GoodsId int,
    @BarCode varchar(20) = NULL,
    @Quantity int,
    @QuantityShipped int = NULL,
    @SupplierGoodsId int,
    @ManufOutlayPNds decimal(19,2) = NULL,
    @SupplierPNds decimal(19,2),
    @SupplierSumNOTAX decimal(19,2) = NULL,
    @ImportMarkup float = NULL,
    @SupplierMarkup float = NULL,
    @BatchNumber nvarchar(50) = NULL,
    @ReadyBefore datetime = NULL,
    @MadeDate datetime = NULL,
    @NDSTax tinyint = NULL,
    @NDSValue decimal(19,2) = NULL,
    @ReestrPrice decimal(19,2) = NULL,
    @ReestrDate datetime = NULL,
    @GTDNumber nvarchar(50) = NULL,
    @CertificateNumber nvarchar(50) = NULL,
    @CertificateDate datetime = NULL,
    @SertificatedOrgId int = NULL,
    @RetailMarkup float = NULL,
    @RetailPrice decimal(19,2),
    @Note varchar(255) = NULL,
    @InsertDate datetime = NULL,
    @Insertor varchar(255) = NULL,
    @Id int,
    @MD datetime = NULL
AS
SET NOCOUNT ON
SET XACT_ABORT ON
DECLARE @OldQntty int, @DocId int
SET @QuantityShipped = ISNULL(@QuantityShipped, @Quantity)
SET @InsertDate = ISNULL(@InsertDate, GETDATE())
BEGIN TRAN
SELECT @OldQntty = Qntty, @DocId = DocId FROM CD.InputLines WHERE Id = @Id AND MD = @MD
IF @DocId IS NULL
BEGIN
    ROLLBACK
    RAISERROR (N'Строка накладной изменена или удалена другим пользователем', 16, 1)
    RETURN
END
UPDATE CD.InputLines
SET GoodsId = @GoodsId, SupplierGoodsId = @SupplierGoodsId, DocQntty = @Quantity, Qntty = @QuantityShipped,
    ManufacturerPrice = @ManufOutlayPNds, SupplierPrice = @SupplierPNds, SupplierSumNOTAX = @SupplierSumNOTAX,
    ImportMarkup = @ImportMarkup, SupplierMarkup = @SupplierMarkup, BatchNumber = @BatchNumber, ReadyBefore = @ReadyBefore,
    MadeDate = @MadeDate, NDSTax = @NDSTax, NDSValue = @NDSValue, ReestrPrice = @ReestrPrice, ReestrDate = @ReestrDate,
    GTDNumber = @GTDNumber, CertificateNumber = @CertificateNumber, CertificateDate = @CertificateDate,
    CertificateOrgId = @SertificatedOrgId, RetailMarkup = @RetailMarkup, Note = @Note, MD = @InsertDate, MW = @Insertor
WHERE Id = @Id
UPDATE CD.Parties
SET GoodsId = @GoodsId, RetailPrice = @RetailPrice, BarCode = ISNULL(NULLIF(@BarCode, ''), BarCode),
    RestQntty = RestQntty + @QuantityShipped - @OldQntty, MD = @InsertDate, MW = @Insertor
WHERE InputLineId = @Id AND DocId = @DocId
UPDATE CA.GoodsDocLines
SET Qntty = @QuantityShipped, RetailSum = @QuantityShipped * @RetailPrice, MD = @InsertDate, MW = @Insertor
WHERE DocId = @DocId AND PartyId IN (SELECT Id FROM CD.Parties WHERE InputLineId = @Id AND DocId = @DocId)
COMMIT
SELECT @Id AS Id
GO
-- Adds a goods item of an assortment item (Data/Goods.cs NewGood): returns its row (Id, MD).
CREATE PROCEDURE dbo.GoodsInsert
    @AssortmentId int,
    @ManufacturerId int,
    @CountryId int,
    @WholesalePack int,
    @RetailPack int,
    @ChildId int = NULL,
    @AllowUnPack bit = 0,
    @ManufactureBarCode varchar(50) = NULL,
    @FixedPrice decimal(19,2) = NULL,
    @DefekturaAggregate bit = 0,
    @Note varchar(250) = NULL,
    @MD datetime,
    @MW varchar(50)
AS
SET NOCOUNT ON
INSERT INTO CA.Goods (AssortmentId, ManufacturerId, CountryId, WholesalePack, RetailPack, ChildId, AllowUnPack,
    ManufactureBarCode, FixedPrice, DefekturaAggregate, Note, MD, MW)
VALUES (@AssortmentId, @ManufacturerId, @CountryId, @WholesalePack, @RetailPack, @ChildId, @AllowUnPack,
    @ManufactureBarCode, @FixedPrice, @DefekturaAggregate, @Note, @MD, @MW)
SELECT Id, MD FROM CA.Goods WHERE Id = SCOPE_IDENTITY()
GO
-- Changes a goods item that nobody has changed since it was read (Data/Goods.cs GoodsModifi):
-- returns its row (Id, MD).
CREATE PROCEDURE dbo.GoodsUpdate
    @AssortmentId int,
    @ManufacturerId int,
    @CountryId int,
    @WholesalePack int,
    @RetailPack int,
    @ChildId int = NULL,
    @AllowUnPack bit = 0,
    @ManufactureBarCode varchar(50) = NULL,
    @FixedPrice decimal(19,2) = NULL,
    @DefekturaAggregate bit = 0,
    @Note varchar(250) = NULL,
    @MD datetime,
    @MW varchar(50),
    @ToDelete bit = 0,
    @Original_Id int,
    @Original_MD datetime
AS
SET NOCOUNT ON
UPDATE CA.Goods
SET AssortmentId = @AssortmentId, ManufacturerId = @ManufacturerId, CountryId = @CountryId,
    WholesalePack = @WholesalePack, RetailPack = @RetailPack, ChildId = @ChildId, AllowUnPack = @AllowUnPack,
    ManufactureBarCode = @ManufactureBarCode, FixedPrice = @FixedPrice, DefekturaAggregate = @DefekturaAggregate,
    Note = @Note, ToDelete = @ToDelete, MD = @MD, MW = @MW
WHERE Id = @Original_Id AND MD = @Original_MD
IF @@ROWCOUNT = 0
BEGIN
    RAISERROR (N'Товар изменён или удалён другим пользователем', 16, 1)
    RETURN
END
SELECT Id, MD FROM CA.Goods WHERE Id = @Original_Id
GO
-- Deletes a goods item that nobody has changed since it was read and that no batch or supplier
-- invoice line holds (Data/Goods.cs GoodsDelete); the caller reads the count of rows deleted.
CREATE PROCEDURE dbo.GoodsDelete
    @Original_Id int,
    @Original_MD datetime,
    @MW varchar(50)
AS
IF EXISTS (SELECT * FROM CD.Parties WHERE GoodsId = @Original_Id)
    OR EXISTS (SELECT * FROM CD.InputLines WHERE GoodsId = @Original_Id)
BEGIN
    RAISERROR (N'Товар есть в документах, его нельзя удалить', 16, 1)
    RETURN
END
DELETE FROM CA.Goods WHERE Id = @Original_Id AND MD = @Original_MD
GO
-- A new requisition (document type 13) of today for a department, numbered after the last one
-- (ReceptionGoods/Orders.cs, the Requisitions adapter); its Id comes back as a result.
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
SET XACT_ABORT ON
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
-- The needs of a department's goods for a purchase order (ReceptionGoods/Order.cs with the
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
-- Writes a cash receipt (document type 3) of an open register shift, in the department of the
-- register (Data/Cash.cs); returns its Id and MD. The first letter of @СashlessPayment is the
-- Cyrillic С, as the program sends it.
CREATE PROCEDURE dbo.CashRegisterDocInsert
    @DocDate smalldatetime,
    @DocNumber int,
    @CashRegisterShiftId int,
    @DepartmentUserId int = NULL,
    @SaleDiscountTypesId int = 1,
    @СashlessPayment bit = 0,
    @Note varchar(250) = NULL,
    @MD datetime,
    @MW varchar(50)
AS
SET NOCOUNT ON
INSERT INTO CA.Documents (DocTypeId, DocNumber, DocDate, DepartmentId, ContragentId, DepartmentUserId, CashRegisterShiftId, SaleDiscountTypesId, CashlessPayment, Note, MD, MW)
SELECT 3, CAST(@DocNumber AS varchar(20)), @DocDate, r.DepartmentId, 0, @DepartmentUserId, @CashRegisterShiftId, @SaleDiscountTypesId, @СashlessPayment, @Note, @MD, @MW
FROM CD.CashRegisterShifts AS s INNER JOIN CD.CashRegisters AS r ON r.Id = s.CashRegisterId
WHERE s.Id = @CashRegisterShiftId AND s.CloseDate IS NULL
IF @@ROWCOUNT = 0
BEGIN
    RAISERROR (N'Смена кассы не открыта', 16, 1)
    RETURN
END
SELECT Id, MD FROM CA.Documents WHERE Id = SCOPE_IDENTITY()
GO
-- Writes a line of a cash receipt (Data/Cash.cs) and writes its quantity off the batch; the
-- line goes out of stock, so Qntty and RetailSum are stored negative. Returns the line's Id.
CREATE PROCEDURE dbo.CashRegisterLinesInsert
    @DocId int,
    @PartyId int,
    @Qntty int,
    @RetailSum decimal(19,2),
    @DiscountValue tinyint = 0,
    @Note varchar(250) = NULL,
    @MD datetime,
    @MW varchar(50)
AS
SET NOCOUNT ON
SET XACT_ABORT ON
DECLARE @Id int
BEGIN TRAN
INSERT INTO CA.GoodsDocLines (DocId, PartyId, Qntty, RetailSum, DiscountValue, Note, MD, MW)
VALUES (@DocId, @PartyId, -@Qntty, -@RetailSum, @DiscountValue, @Note, @MD, @MW)
SET @Id = SCOPE_IDENTITY()
UPDATE CD.Parties SET RestQntty = RestQntty - @Qntty, MD = GETDATE(), MW = @MW WHERE Id = @PartyId
COMMIT
SELECT @Id AS Id
GO
-- Deletes a cash receipt that nobody has changed since it was written (Data/Cash.cs
-- Rollback): its lines give their quantities back to their batches.
CREATE PROCEDURE dbo.CashRegisterDocDelete
    @Original_Id int,
    @Original_MD datetime
AS
SET NOCOUNT ON
SET XACT_ABORT ON
BEGIN TRAN
IF NOT EXISTS (SELECT * FROM CA.Documents WHERE Id = @Original_Id AND MD = @Original_MD AND DocTypeId = 3)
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
-- Splits one unit of a batch whose goods may be unpacked into the goods of its child pack
-- (Stock/CashDisgather.cs, Stock/Disgather.cs): a pack split document (type 12) takes the
-- unit out of the batch and brings in two new batches of @GoodsId, @Qntty1 at @RetailPrice1 and
-- @Qntty2 at @RetailPrice2, each with a barcode of its own ('2' and its Id); @NewId is the document.
CREATE PROCEDURE dbo.DisgatherGoodsInsert
    @PartyId int,
    @GoodsId int,
    @RetailPrice1 decimal(19,2),
    @Qntty1 int,
    @RetailPrice2 decimal(19,2),
    @Qntty2 int,
    @Note varchar(250) = NULL,
    @MW varchar(50),
    @NewId int = NULL OUTPUT
AS
SET NOCOUNT ON
SET XACT_ABORT ON
IF NOT EXISTS (SELECT * FROM CD.Parties AS p INNER JOIN CA.Goods AS g ON g.Id = p.GoodsId
    WHERE p.Id = @PartyId AND p.RestQntty >= 1 AND g.AllowUnPack = 1)
BEGIN
    RAISERROR (N'Партию нельзя разукомплектовать: нет остатка или товар не разрешено разделять', 16, 1)
    RETURN
END
IF NOT EXISTS (SELECT * FROM CD.Parties AS p INNER JOIN CA.Goods AS g ON g.Id = p.GoodsId INNER JOIN CA.Goods AS c ON c.Id = @GoodsId
    WHERE p.Id = @PartyId AND @Qntty1 > 0 AND @Qntty2 > 0 AND g.RetailPack = (@Qntty1 + @Qntty2) * c.RetailPack)
BEGIN
    RAISERROR (N'Партию нельзя разделить: количества должны быть больше нуля и составлять упаковку', 16, 1)
    RETURN
END
BEGIN TRAN
INSERT INTO CA.Documents (DocTypeId, DocDate, DepartmentId, ContragentId, Note, MD, MW)
SELECT 12, GETDATE(), DepartmentId, 0, @Note, GETDATE(), @MW FROM CD.Parties WHERE Id = @PartyId
SET @NewId = SCOPE_IDENTITY()
UPDATE CA.Documents SET DocNumber = CAST(@NewId AS varchar(20)) WHERE Id = @NewId
INSERT INTO CA.GoodsDocLines (DocId, PartyId, Qntty, RetailSum, MD, MW)
SELECT @NewId, Id, -1, -RetailPrice, GETDATE(), @MW FROM CD.Parties WHERE Id = @PartyId
UPDATE CD.Parties SET RestQntty = RestQntty - 1, MD = GETDATE(), MW = @MW WHERE Id = @PartyId
INSERT INTO CD.Parties (DocId, InputLineId, GoodsId, DepartmentId, RetailPrice, BarCode, RestQntty, MD, MW)
SELECT @NewId, InputLineId, @GoodsId, DepartmentId, @RetailPrice1, '', @Qntty1, GETDATE(), @MW FROM CD.Parties WHERE Id = @PartyId
INSERT INTO CD.Parties (DocId, InputLineId, GoodsId, DepartmentId, RetailPrice, BarCode, RestQntty, MD, MW)
SELECT @NewId, InputLineId, @GoodsId, DepartmentId, @RetailPrice2, '', @Qntty2, GETDATE(), @MW FROM CD.Parties WHERE Id = @PartyId
UPDATE CD.Parties SET BarCode = '2' + RIGHT('000000000000' + CAST(Id AS varchar(12)), 12) WHERE DocId = @NewId
INSERT INTO CA.GoodsDocLines (DocId, PartyId, Qntty, RetailSum, MD, MW)
SELECT @NewId, Id, RestQntty, RestQntty * RetailPrice, GETDATE(), @MW FROM CD.Parties WHERE DocId = @NewId
COMMIT
GO
-- Returns to suppliers (document type 8; ReceptionGoods/SupplierReturns, SupplierReturn):
-- each line takes its quantity off a party received from the supplier (Qntty < 0 in
-- CA.GoodsDocLines).

-- Writes a new return to supplier @ContragentId with the next number of its type.
CREATE PROCEDURE dbo.SupplierReturnDocInsert
    @DocDate datetime,
    @ContragentId int,
    @Note varchar(250),
    @MW varchar(50),
    @Id int OUTPUT,
    @DocNumber varchar(20) OUTPUT,
    @MD datetime OUTPUT
AS
SET NOCOUNT ON
SET XACT_ABORT ON
BEGIN TRAN
SET @MD = GETDATE()
SELECT @DocNumber = CAST(ISNULL(MAX(CAST(DocNumber AS int)), 0) + 1 AS varchar(20)) FROM CA.Documents WHERE DocTypeId = 8
INSERT INTO CA.Documents (DocTypeId, DocNumber, DocDate, DepartmentId, ContragentId, Note, MD, MW)
SELECT 8, @DocNumber, @DocDate, ISNULL(MIN(DepartmentId), 0), @ContragentId, @Note, @MD, @MW FROM PR.DepartmentOptions
SET @Id = SCOPE_IDENTITY()
COMMIT
GO
-- Deletes a return to a supplier that nobody has changed since it was read: its lines give their
-- quantities back to their parties.
CREATE PROCEDURE dbo.SupplierReturnDocDelete
    @Original_Id int,
    @Original_MD datetime
AS
SET NOCOUNT ON
SET XACT_ABORT ON
BEGIN TRAN
IF NOT EXISTS (SELECT * FROM CA.Documents WHERE Id = @Original_Id AND MD = @Original_MD AND DocTypeId = 8)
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
-- Writes a line of return @DocId: takes @Qntty off the party @PartyId, which must have as much.
CREATE PROCEDURE dbo.SupplierReturnLineInsert
    @DocId int,
    @PartyId int,
    @Qntty int,
    @Note varchar(250),
    @MW varchar(50),
    @Id int OUTPUT,
    @MD datetime OUTPUT
AS
SET NOCOUNT ON
SET XACT_ABORT ON
DECLARE @Price decimal(19,2), @Rest int
BEGIN TRAN
SELECT @Price = RetailPrice, @Rest = RestQntty FROM CD.Parties WHERE Id = @PartyId
IF @Rest IS NULL OR @Rest < @Qntty
BEGIN
    ROLLBACK
    RAISERROR (N'Остаток партии меньше количества строки', 16, 1)
    RETURN
END
SET @MD = GETDATE()
UPDATE CD.Parties SET RestQntty = RestQntty - @Qntty, MD = @MD, MW = @MW WHERE Id = @PartyId
INSERT INTO CA.GoodsDocLines (DocId, PartyId, Qntty, RetailSum, Note, MD, MW)
VALUES (@DocId, @PartyId, -@Qntty, -@Qntty * @Price, @Note, @MD, @MW)
SET @Id = SCOPE_IDENTITY()
COMMIT
GO
-- Changes a line of a return that nobody has changed since it was read: the party gets the old
-- quantity back and gives the new one.
CREATE PROCEDURE dbo.SupplierReturnLineUpdate
    @Original_Id int,
    @Original_MD datetime,
    @Qntty int,
    @Note varchar(250),
    @MW varchar(50),
    @MD datetime OUTPUT
AS
SET NOCOUNT ON
SET XACT_ABORT ON
DECLARE @PartyId int, @Old int, @Price decimal(19,2), @Rest int
BEGIN TRAN
SELECT @PartyId = PartyId, @Old = -Qntty FROM CA.GoodsDocLines WHERE Id = @Original_Id AND MD = @Original_MD
IF @PartyId IS NULL
BEGIN
    ROLLBACK
    RAISERROR (N'Строка изменена или удалена другим пользователем', 16, 1)
    RETURN
END
SELECT @Price = RetailPrice, @Rest = RestQntty FROM CD.Parties WHERE Id = @PartyId
IF @Rest + @Old < @Qntty
BEGIN
    ROLLBACK
    RAISERROR (N'Остаток партии меньше количества строки', 16, 1)
    RETURN
END
SET @MD = GETDATE()
UPDATE CD.Parties SET RestQntty = RestQntty + @Old - @Qntty, MD = @MD, MW = @MW WHERE Id = @PartyId
UPDATE CA.GoodsDocLines SET Qntty = -@Qntty, RetailSum = -@Qntty * @Price, Note = @Note, MD = @MD, MW = @MW WHERE Id = @Original_Id
COMMIT
GO
-- Deletes a line of a return that nobody has changed since it was read: the party gets its
-- quantity back.
CREATE PROCEDURE dbo.SupplierReturnLineDelete
    @Original_Id int,
    @Original_MD datetime
AS
SET NOCOUNT ON
SET XACT_ABORT ON
DECLARE @PartyId int, @Qntty int
BEGIN TRAN
SELECT @PartyId = PartyId, @Qntty = Qntty FROM CA.GoodsDocLines WHERE Id = @Original_Id AND MD = @Original_MD
IF @PartyId IS NULL
BEGIN
    ROLLBACK
    RAISERROR (N'Строка изменена или удалена другим пользователем', 16, 1)
    RETURN
END
UPDATE CD.Parties SET RestQntty = RestQntty - @Qntty, MD = GETDATE(), MW = SUSER_SNAME() WHERE Id = @PartyId
DELETE FROM CA.GoodsDocLines WHERE Id = @Original_Id
COMMIT
GO
-- Puts a supplier's current price list aside before a new one is loaded (RalteTro InDB.ArhivePrice):
-- its matched and unmatched lines are no longer offered.
CREATE PROCEDURE dbo.ArhivePriceFor
    @ContragentId int
AS
SET NOCOUNT ON
DELETE FROM PR.PriceLinesParsed WHERE ContragentId = @ContragentId
DELETE FROM PR.PriceLinesNOTParsed WHERE ContragentId = @ContragentId
GO
-- One line of a supplier's price list (RalteTro InDB.PriceItemsInsert): a line whose supplier code is
-- linked to our goods (CA.GoodsVsContragents) is an offer (PR.PriceLinesParsed, Note the
-- supplier's own item id), any other waits for its link (PR.PriceLinesNOTParsed).
CREATE PROCEDURE dbo.PriceLinesInsert
    @ContragentId int,
    @GoodsCode int,
    @GoodsName nvarchar(255),
    @CountryName nvarchar(20) = NULL,
    @ManufacturerName nvarchar(70) = NULL,
    @Price decimal(19,2),
    @Qntty int,
    @NDSTax tinyint = NULL,
    @BatchNumber nvarchar(50) = NULL,
    @ReadyBefore smalldatetime = NULL,
    @ReestrPrice decimal(19,2) = NULL,
    @ReestrDate smalldatetime = NULL,
    @Mandatory bit = NULL,
    @Drastic bit = NULL,
    @RetailPack int = NULL,
    @ManufactureBarCode varchar(50) = NULL,
    @GNVLS bit = NULL,
    @Note varchar(250) = NULL
AS
SET NOCOUNT ON
DECLARE @LinkId int, @GoodsId int
SELECT TOP 1 @LinkId = Id, @GoodsId = GoodsId FROM CA.GoodsVsContragents
WHERE ContragentId = @ContragentId AND GoodsCode = @GoodsCode AND GoodsId IS NOT NULL AND ToDelete = 0
ORDER BY Id
IF @LinkId IS NOT NULL
    INSERT INTO PR.PriceLinesParsed (ContragentId, GoodsVsContragentsId, GoodsId, Price, Qntty, NDSTax, BatchNumber,
        ReadyBefore, ReestrPrice, ReestrDate, Note, MD, MW)
    VALUES (@ContragentId, @LinkId, @GoodsId, @Price, @Qntty, @NDSTax, @BatchNumber,
        @ReadyBefore, @ReestrPrice, @ReestrDate, @Note, GETDATE(), SUSER_SNAME())
ELSE
    INSERT INTO PR.PriceLinesNOTParsed (ContragentId, GoodsCode, GoodsName, CountryName, ManufacturerName, Price, Qntty,
        NDSTax, BatchNumber, ReadyBefore, ReestrPrice, Note, MD, MW)
    VALUES (@ContragentId, @GoodsCode, @GoodsName, @CountryName, @ManufacturerName, @Price, @Qntty,
        @NDSTax, @BatchNumber, @ReadyBefore, @ReestrPrice, @Note, GETDATE(), SUSER_SNAME())
RETURN 0
GO
-- Writes a customer return (document type 15) of the receipt of @ContragentDocNumber and
-- @ContragentDocDate (Sales/CustomerReturn.cs); numbered by its Id when @DocNumber is NULL.
CREATE PROCEDURE dbo.CustomerReturnDocInsert
    @DocDate datetime,
    @DocNumber varchar(20) = NULL,
    @ContragentDocDate datetime = NULL,
    @ContragentDocNumber varchar(20) = NULL,
    @Note varchar(250) = NULL,
    @MD datetime,
    @MW varchar(50)
AS
SET NOCOUNT ON
DECLARE @Id int
INSERT INTO CA.Documents (DocTypeId, DocNumber, DocDate, ContragentId, ContragentDocNumber, ContragentDocDate, Note, MD, MW)
VALUES (15, @DocNumber, @DocDate, 0, @ContragentDocNumber, @ContragentDocDate, @Note, @MD, @MW)
SET @Id = SCOPE_IDENTITY()
UPDATE CA.Documents SET DocNumber = CAST(@Id AS varchar(20)) WHERE Id = @Id AND DocNumber IS NULL
SELECT Id, DocNumber, MD FROM CA.Documents WHERE Id = @Id
GO
-- Deletes a customer return that nobody has changed since it was written: its lines take their
-- quantities out of their batches again.
CREATE PROCEDURE dbo.CustomerReturnDocDelete
    @Original_Id int,
    @Original_MD datetime
AS
SET NOCOUNT ON
SET XACT_ABORT ON
BEGIN TRAN
IF NOT EXISTS (SELECT * FROM CA.Documents WHERE Id = @Original_Id AND MD = @Original_MD AND DocTypeId = 15)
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
-- Writes a line of a customer return: @Qntty of receipt line @ReturnLineId come back into its
-- batch; no more than the receipt sold less what was returned of it before. The return takes the
-- department of its first batch. Returns the line's Id and MD.
CREATE PROCEDURE dbo.CustomerReturnLinesInsert
    @DocId int,
    @ReturnLineId int,
    @PartyId int,
    @Qntty int,
    @RetailSum decimal(19,2),
    @Note varchar(250) = NULL,
    @MD datetime,
    @MW varchar(50)
AS
SET NOCOUNT ON
SET XACT_ABORT ON
DECLARE @Id int, @Left int
SELECT @Left = -s.Qntty - ISNULL((SELECT SUM(r.Qntty) FROM CA.GoodsDocLines AS r INNER JOIN CA.Documents AS rd ON rd.Id = r.DocId AND rd.DocTypeId = 15
    WHERE r.ReturnLineId = s.Id), 0)
FROM CA.GoodsDocLines AS s WHERE s.Id = @ReturnLineId AND s.PartyId = @PartyId
IF @Left IS NULL OR @Qntty < 1 OR @Qntty > @Left
BEGIN
    RAISERROR (N'Возвращается больше, чем продано по чеку', 16, 1)
    RETURN
END
BEGIN TRAN
INSERT INTO CA.GoodsDocLines (DocId, PartyId, Qntty, RetailSum, ReturnLineId, Note, MD, MW)
VALUES (@DocId, @PartyId, @Qntty, @RetailSum, @ReturnLineId, @Note, @MD, @MW)
SET @Id = SCOPE_IDENTITY()
UPDATE CD.Parties SET RestQntty = RestQntty + @Qntty, MD = GETDATE(), MW = @MW WHERE Id = @PartyId
UPDATE CA.Documents SET DepartmentId = (SELECT DepartmentId FROM CD.Parties WHERE Id = @PartyId) WHERE Id = @DocId AND DepartmentId IS NULL
COMMIT
SELECT Id, MD FROM CA.GoodsDocLines WHERE Id = @Id
GO
-- Changes the quantity of a customer return line nobody has changed since it was read; the batch
-- follows, and the line returns no more than its receipt line sold. Returns its Id and new MD.
CREATE PROCEDURE dbo.CustomerReturnLinesUpdate
    @Qntty int,
    @RetailSum decimal(19,2),
    @Note varchar(250) = NULL,
    @MW varchar(50),
    @Original_Id int,
    @Original_MD datetime
AS
SET NOCOUNT ON
SET XACT_ABORT ON
DECLARE @Old int, @Left int, @PartyId int
SELECT @Old = l.Qntty, @PartyId = l.PartyId,
    @Left = -s.Qntty - ISNULL((SELECT SUM(r.Qntty) FROM CA.GoodsDocLines AS r INNER JOIN CA.Documents AS rd ON rd.Id = r.DocId AND rd.DocTypeId = 15
        WHERE r.ReturnLineId = s.Id), 0)
FROM CA.GoodsDocLines AS l INNER JOIN CA.GoodsDocLines AS s ON s.Id = l.ReturnLineId
WHERE l.Id = @Original_Id AND l.MD = @Original_MD
IF @Old IS NULL
BEGIN
    RAISERROR (N'Строка изменена или удалена другим пользователем', 16, 1)
    RETURN
END
IF @Qntty < 1 OR @Qntty - @Old > @Left
BEGIN
    RAISERROR (N'Возвращается больше, чем продано по чеку', 16, 1)
    RETURN
END
BEGIN TRAN
UPDATE CA.GoodsDocLines SET Qntty = @Qntty, RetailSum = @RetailSum, Note = @Note, MD = GETDATE(), MW = @MW WHERE Id = @Original_Id
UPDATE CD.Parties SET RestQntty = RestQntty + @Qntty - @Old, MD = GETDATE(), MW = @MW WHERE Id = @PartyId
COMMIT
SELECT Id, MD FROM CA.GoodsDocLines WHERE Id = @Original_Id
GO
-- Deletes a customer return line nobody has changed since it was read; its quantity leaves the
-- batch again.
CREATE PROCEDURE dbo.CustomerReturnLinesDelete
    @Original_Id int,
    @Original_MD datetime
AS
SET NOCOUNT ON
SET XACT_ABORT ON
DECLARE @Old int, @PartyId int
SELECT @Old = Qntty, @PartyId = PartyId FROM CA.GoodsDocLines WHERE Id = @Original_Id AND MD = @Original_MD
IF @Old IS NULL
BEGIN
    RAISERROR (N'Строка изменена или удалена другим пользователем', 16, 1)
    RETURN
END
BEGIN TRAN
UPDATE CD.Parties SET RestQntty = RestQntty - @Old, MD = GETDATE(), MW = SUSER_SNAME() WHERE Id = @PartyId
DELETE FROM CA.GoodsDocLines WHERE Id = @Original_Id
COMMIT
SELECT @Original_Id AS Id
GO
-- Internal transfers (Stock/ShiftsOut, ShiftOut, ShiftsIn, ShiftIn; NewSync Data/Shifts.cs). An
-- outgoing transfer (type 4) takes its lines' quantities off their batches (lines negative); an
-- incoming one (type 5) brings each line in as an invoice line with a new batch in its department.
-- ShiftDepartmentId is the department the goods go to; a document without a number is numbered
-- by its type.
CREATE PROCEDURE dbo.ShiftOutDocInsert
    @Id int = NULL OUTPUT,
    @DocDate datetime,
    @DocNumber varchar(20) = NULL OUTPUT,
    @ShiftDepartmentId int,
    @ParentId int = NULL,
    @Note varchar(250) = NULL,
    @MD datetime = NULL OUTPUT,
    @MW varchar(50)
AS
SET NOCOUNT ON
IF @DocNumber IS NULL
    SELECT @DocNumber = CAST(COUNT(*) + 1 AS varchar(20)) FROM CA.Documents WHERE DocTypeId = 4
SET @MD = GETDATE()
INSERT INTO CA.Documents (DocTypeId, DocNumber, DocDate, ParentId, ShiftDepartmentId, Note, MD, MW)
VALUES (4, @DocNumber, @DocDate, @ParentId, @ShiftDepartmentId, @Note, @MD, @MW)
SET @Id = SCOPE_IDENTITY()
GO
-- Returns the new line's Id.
CREATE PROCEDURE dbo.ShiftOutLinesInsert
    @DocId int,
    @PartyId int,
    @Qntty int,
    @RetailSum decimal(19,2),
    @MD datetime,
    @MW varchar(50),
    @Note varchar(250) = NULL
AS
SET NOCOUNT ON
SET XACT_ABORT ON
BEGIN TRAN
UPDATE CD.Parties SET RestQntty = RestQntty - @Qntty, MD = GETDATE(), MW = @MW
WHERE Id = @PartyId AND RestQntty >= @Qntty
IF @@ROWCOUNT = 0
BEGIN
    ROLLBACK
    RAISERROR (N'Остаток партии меньше перемещаемого количества', 16, 1)
    RETURN
END
INSERT INTO CA.GoodsDocLines (DocId, PartyId, Qntty, RetailSum, Note, MD, MW)
VALUES (@DocId, @PartyId, 0 - @Qntty, 0 - @RetailSum, @Note, @MD, @MW)
SELECT CAST(SCOPE_IDENTITY() AS int) AS Id
COMMIT
GO
CREATE PROCEDURE dbo.ShiftOutLinesUpdate
    @Original_Id int,
    @Qntty int,
    @RetailSum decimal(19,2),
    @Note varchar(250) = NULL,
    @MW varchar(50)
AS
SET NOCOUNT ON
SET XACT_ABORT ON
BEGIN TRAN
UPDATE CD.Parties SET RestQntty = RestQntty - @Qntty - (SELECT l.Qntty FROM CA.GoodsDocLines l WHERE l.Id = @Original_Id), MD = GETDATE(), MW = @MW
WHERE Id = (SELECT l.PartyId FROM CA.GoodsDocLines l WHERE l.Id = @Original_Id)
UPDATE CA.GoodsDocLines SET Qntty = 0 - @Qntty, RetailSum = 0 - @RetailSum, Note = @Note, MD = GETDATE(), MW = @MW
WHERE Id = @Original_Id
COMMIT
GO
CREATE PROCEDURE dbo.ShiftOutLinesDelete
    @Original_Id int
AS
SET NOCOUNT ON
SET XACT_ABORT ON
BEGIN TRAN
UPDATE CD.Parties SET RestQntty = RestQntty - (SELECT l.Qntty FROM CA.GoodsDocLines l WHERE l.Id = @Original_Id), MD = GETDATE(), MW = SUSER_SNAME()
WHERE Id = (SELECT l.PartyId FROM CA.GoodsDocLines l WHERE l.Id = @Original_Id)
DELETE FROM CA.GoodsDocLines WHERE Id = @Original_Id
COMMIT
GO
-- Changes the department and note of a transfer that nobody has changed since it was read; the
-- batches an incoming transfer made move with it.
CREATE PROCEDURE dbo.ShiftDocUpdate
    @Original_Id int,
    @Original_MD datetime,
    @ShiftDepartmentId int,
    @Note varchar(250) = NULL,
    @MW varchar(50),
    @MD datetime = NULL OUTPUT
AS
SET NOCOUNT ON
SET XACT_ABORT ON
SET @MD = GETDATE()
BEGIN TRAN
UPDATE CA.Documents SET ShiftDepartmentId = @ShiftDepartmentId, Note = @Note, MD = @MD, MW = @MW
WHERE Id = @Original_Id AND MD = @Original_MD
IF @@ROWCOUNT = 0
BEGIN
    ROLLBACK
    RAISERROR (N'Документ изменён или удалён другим пользователем', 16, 1)
    RETURN
END
UPDATE CD.Parties SET DepartmentId = @ShiftDepartmentId, MD = @MD, MW = @MW WHERE DocId = @Original_Id
COMMIT
GO
CREATE PROCEDURE dbo.ShiftInDocInsert
    @Id int = NULL OUTPUT,
    @DocDate datetime,
    @DocNumber varchar(20) = NULL OUTPUT,
    @ShiftDepartmentId int,
    @ContragentDocDate datetime = NULL,
    @ContragentDocNumber varchar(20) = NULL,
    @ParentId int = NULL,
    @Note varchar(250) = NULL,
    @MD datetime = NULL OUTPUT,
    @MW varchar(50)
AS
SET NOCOUNT ON
IF @DocNumber IS NULL
    SELECT @DocNumber = CAST(COUNT(*) + 1 AS varchar(20)) FROM CA.Documents WHERE DocTypeId = 5
SET @MD = GETDATE()
SET NOCOUNT OFF
INSERT INTO CA.Documents (DocTypeId, DocNumber, DocDate, ParentId, ShiftDepartmentId, ContragentDocNumber, ContragentDocDate, Note, MD, MW)
VALUES (5, @DocNumber, @DocDate, @ParentId, @ShiftDepartmentId, @ContragentDocNumber, @ContragentDocDate, @Note, @MD, @MW)
SET @Id = SCOPE_IDENTITY()
GO
-- One line of an incoming transfer: the invoice line, its batch in the document's department
-- with the whole quantity in stock, and the movement line.
CREATE PROCEDURE dbo.ShiftInLinesInsert
    @DocId int,
    @GoodsId int,
    @BarCode varchar(20),
    @DocQntty int,
    @Qntty int = NULL,
    @SupplierGoodsId int = NULL,
    @ManufacturerPrice decimal(19,2) = NULL,
    @SupplierPrice decimal(19,2) = NULL,
    @SupplierSumNOTAX decimal(19,2) = NULL,
    @ImportMarkup float = NULL,
    @SupplierMarkup float = NULL,
    @BatchNumber nvarchar(50) = NULL,
    @ReadyBefore datetime = NULL,
    @MadeDate datetime = NULL,
    @NDSTax tinyint = NULL,
    @NDSValue decimal(19,2) = NULL,
    @ReestrDate datetime = NULL,
    @GTDNumber nvarchar(50) = NULL,
    @CertificateNumber nvarchar(50) = NULL,
    @CertificateDate datetime = NULL,
    @CertificateOrgId int = NULL,
    @RetailMarkup float = NULL,
    @ReestrPrice decimal(19,2) = NULL,
    @RetailPrice decimal(19,2),
    @ContragentId int = NULL,
    @ContragentDocDate datetime = NULL,
    @ContragentDocNumber varchar(20) = NULL,
    @ReturnLineId int = NULL,
    @Note varchar(250) = NULL,
    @MD datetime,
    @MW varchar(50)
AS
SET NOCOUNT ON
SET XACT_ABORT ON
DECLARE @InputLineId int, @PartyId int
SET @Qntty = ISNULL(@Qntty, @DocQntty)
BEGIN TRAN
INSERT INTO CD.InputLines (DocId, GoodsId, SupplierGoodsId, DocQntty, Qntty, ManufacturerPrice, SupplierPrice, SupplierSumNOTAX,
    ImportMarkup, SupplierMarkup, BatchNumber, ReadyBefore, MadeDate, NDSTax, NDSValue, ReestrPrice, ReestrDate, GTDNumber,
    CertificateNumber, CertificateDate, CertificateOrgId, RetailMarkup, ContragentId, ContragentDocDate, ContragentDocNumber, Note, MD, MW)
VALUES (@DocId, @GoodsId, @SupplierGoodsId, @DocQntty, @Qntty, @ManufacturerPrice, ISNULL(@SupplierPrice, 0), @SupplierSumNOTAX,
    @ImportMarkup, @SupplierMarkup, @BatchNumber, @ReadyBefore, @MadeDate, @NDSTax, @NDSValue, @ReestrPrice, @ReestrDate, @GTDNumber,
    @CertificateNumber, @CertificateDate, @CertificateOrgId, @RetailMarkup, ISNULL(@ContragentId, 0), @ContragentDocDate, @ContragentDocNumber, @Note, @MD, @MW)
SET @InputLineId = SCOPE_IDENTITY()
INSERT INTO CD.Parties (DocId, InputLineId, GoodsId, DepartmentId, RetailPrice, BarCode, RestQntty, MD, MW)
SELECT @DocId, @InputLineId, @GoodsId, d.ShiftDepartmentId, @RetailPrice, ISNULL(@BarCode, ''), @Qntty, @MD, @MW
FROM CA.Documents d WHERE d.Id = @DocId
SET @PartyId = SCOPE_IDENTITY()
SET NOCOUNT OFF
INSERT INTO CA.GoodsDocLines (DocId, PartyId, Qntty, RetailSum, ReturnLineId, Note, MD, MW)
VALUES (@DocId, @PartyId, @Qntty, @Qntty * @RetailPrice, @ReturnLineId, @Note, @MD, @MW)
COMMIT
GO
-- The real quantity and the block of an incoming line: its batch's rest follows the quantity.
CREATE PROCEDURE dbo.ShiftInLinesUpdate
    @Original_Id int,
    @Qntty int,
    @Blocked bit,
    @MW varchar(50)
AS
SET NOCOUNT ON
SET XACT_ABORT ON
BEGIN TRAN
UPDATE CD.Parties SET RestQntty = RestQntty + @Qntty - (SELECT il.Qntty FROM CD.InputLines il WHERE il.Id = @Original_Id),
    Blocked = @Blocked, MD = GETDATE(), MW = @MW
WHERE InputLineId = @Original_Id
UPDATE CA.GoodsDocLines SET Qntty = @Qntty, RetailSum = @Qntty * (SELECT p.RetailPrice FROM CD.Parties p WHERE p.Id = CA.GoodsDocLines.PartyId),
    MD = GETDATE(), MW = @MW
WHERE DocId = (SELECT il.DocId FROM CD.InputLines il WHERE il.Id = @Original_Id)
    AND PartyId IN (SELECT p.Id FROM CD.Parties p WHERE p.InputLineId = @Original_Id)
UPDATE CD.InputLines SET Qntty = @Qntty, MD = GETDATE(), MW = @MW WHERE Id = @Original_Id
COMMIT
GO
-- Removes an incoming line whose batch has not moved since.
CREATE PROCEDURE dbo.ShiftInLinesDelete
    @Original_Id int
AS
SET NOCOUNT ON
SET XACT_ABORT ON
IF EXISTS (SELECT * FROM CA.GoodsDocLines l INNER JOIN CD.Parties p ON p.Id = l.PartyId
    WHERE p.InputLineId = @Original_Id AND l.DocId <> p.DocId)
BEGIN
    RAISERROR (N'Товар строки уже перемещался', 16, 1)
    RETURN
END
BEGIN TRAN
DELETE FROM CA.GoodsDocLines WHERE PartyId IN (SELECT p.Id FROM CD.Parties p WHERE p.InputLineId = @Original_Id)
DELETE FROM CD.Parties WHERE InputLineId = @Original_Id
DELETE FROM CD.InputLines WHERE Id = @Original_Id
COMMIT
GO
-- Deletes an incoming transfer that nobody has changed since it was read and whose batches have
-- not moved since.
CREATE PROCEDURE dbo.ShiftInDocDelete
    @Original_Id int,
    @Original_MD datetime
AS
SET NOCOUNT ON
SET XACT_ABORT ON
IF NOT EXISTS (SELECT * FROM CA.Documents WHERE Id = @Original_Id AND MD = @Original_MD AND DocTypeId = 5)
BEGIN
    RAISERROR (N'Документ изменён или удалён другим пользователем', 16, 1)
    RETURN
END
IF EXISTS (SELECT * FROM CA.GoodsDocLines l INNER JOIN CD.Parties p ON p.Id = l.PartyId
    WHERE p.DocId = @Original_Id AND l.DocId <> @Original_Id)
BEGIN
    RAISERROR (N'Товар документа уже перемещался', 16, 1)
    RETURN
END
BEGIN TRAN
DELETE FROM CA.GoodsDocLines WHERE DocId = @Original_Id
DELETE FROM CD.Parties WHERE DocId = @Original_Id
DELETE FROM CD.InputLines WHERE DocId = @Original_Id
DELETE FROM CA.Documents WHERE Id = @Original_Id
COMMIT
GO
