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
-- Internal transfers (001 Stock/ShiftsOut, ShiftOut, ShiftsIn, ShiftIn; 006 Data/Shifts.cs). An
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
