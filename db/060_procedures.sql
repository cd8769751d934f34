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
