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
-- Adds a goods item of an assortment item (001 Data/Goods.cs NewGood): returns its row (Id, MD).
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
-- Changes a goods item that nobody has changed since it was read (001 Data/Goods.cs GoodsModifi):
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
-- invoice line holds (001 Data/Goods.cs GoodsDelete); the caller reads the count of rows deleted.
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
