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
-- Writes a cash receipt (document type 3) of an open register shift, in the department of the
-- register (001 Data/Cash.cs); returns its Id and MD. The first letter of @СashlessPayment is the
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
-- Writes a line of a cash receipt (001 Data/Cash.cs) and writes its quantity off the batch; the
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
DECLARE @Id int
BEGIN TRAN
INSERT INTO CA.GoodsDocLines (DocId, PartyId, Qntty, RetailSum, DiscountValue, Note, MD, MW)
VALUES (@DocId, @PartyId, -@Qntty, -@RetailSum, @DiscountValue, @Note, @MD, @MW)
SET @Id = SCOPE_IDENTITY()
UPDATE CD.Parties SET RestQntty = RestQntty - @Qntty, MD = GETDATE(), MW = @MW WHERE Id = @PartyId
COMMIT
SELECT @Id AS Id
GO
-- Deletes a cash receipt that nobody has changed since it was written (001 Data/Cash.cs
-- Rollback): its lines give their quantities back to their batches.
CREATE PROCEDURE dbo.CashRegisterDocDelete
    @Original_Id int,
    @Original_MD datetime
AS
SET NOCOUNT ON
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
-- (001 Stock/CashDisgather.cs, Stock/Disgather.cs): a pack split document (type 12) takes the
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
IF NOT EXISTS (SELECT * FROM CD.Parties AS p INNER JOIN CA.Goods AS g ON g.Id = p.GoodsId
    WHERE p.Id = @PartyId AND p.RestQntty >= 1 AND g.AllowUnPack = 1)
BEGIN
    RAISERROR (N'Партию нельзя разукомплектовать: нет остатка или товар не разрешено разделять', 16, 1)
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
