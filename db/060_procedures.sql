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
-- Supplier invoices (document type 2) taken in from supplier files or entered by hand
-- (001 Data/Nkld.cs, ReceptionGoods/WaybillsImportList.cs, AddRowWithInnerGoods.cs).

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
