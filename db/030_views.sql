-- Views of ValmeTor that the program reads: goods with their names (vwGoodsDetailed), stock
-- movements (vwGoodsFlow by incoming line, vwGoodsTransfer by batch), supplier invoice lines
-- with their batches (vwInputLines) and the members of database roles (vwDIRoleMembers).

-- one row per goods item, names never NULL
CREATE VIEW dbo.vwGoodsDetailed AS
SELECT g.Id, a.Name AS FullName, ISNULL(m.Name, '') AS ManufacturerName,
    ISNULL(c.Name, '') AS CountryName, g.RetailPack
FROM CA.Goods g
    INNER JOIN CA.Assortment a ON a.Id = g.AssortmentId
    LEFT OUTER JOIN CO.Manufacturers m ON m.Id = g.ManufacturerId
    LEFT OUTER JOIN CO.Countries c ON c.Id = g.CountryId
GO
-- every movement line of a batch, keyed by the line that brought the batch in:
-- GodsDocLinesId and DocTypeId are those of the incoming line and its document, DocDate,
-- Qntty and RetailSum those of the movement; SUM(Qntty) per GodsDocLinesId up to a date is
-- the batch's balance then, SUM(RetailSum) the stock's value
CREATE VIEW dbo.vwGoodsFlow AS
SELECT i.Id AS GodsDocLinesId, d.DocDate, di.DocTypeId, l.Qntty, l.RetailSum
FROM CA.GoodsDocLines l
    INNER JOIN CA.Documents d ON d.Id = l.DocId
    INNER JOIN CD.Parties p ON p.Id = l.PartyId
    INNER JOIN CA.GoodsDocLines i ON i.PartyId = p.Id AND i.DocId = p.DocId
    INNER JOIN CA.Documents di ON di.Id = i.DocId
GO
-- every movement line of a batch with its document's date, type and department
CREATE VIEW dbo.vwGoodsTransfer AS
SELECT l.PartyId, d.DocDate, d.DocTypeId, d.DepartmentId, l.Qntty
FROM CA.GoodsDocLines l
    INNER JOIN CA.Documents d ON d.Id = l.DocId
GO
-- supplier invoice lines with the batch each one made (same document)
CREATE VIEW dbo.vwInputLines AS
SELECT il.Id, il.DocId, p.Id AS PartyId, il.GoodsId, il.BatchNumber, il.NDSTax,
    il.ManufacturerPrice, il.ReestrPrice, il.ReestrDate, il.ImportMarkup, il.SupplierMarkup,
    il.SupplierPrice, il.SupplierSumNOTAX, il.DocQntty, il.Qntty, il.RetailMarkup, p.RetailPrice,
    CAST(il.Qntty * p.RetailPrice AS decimal(19,2)) AS RetailSum
FROM CD.InputLines il
    INNER JOIN CD.Parties p ON p.InputLineId = il.Id AND p.DocId = il.DocId
GO
-- database users and the roles they are members of (Data/Sync.cs IsAdmin: role DIAdmin)
CREATE VIEW dbo.vwDIRoleMembers AS SELECT m.principal_id AS UserId, m.name AS UserName, r.name AS RoleName FROM sys.database_role_members rm JOIN sys.database_principals r ON rm.role_principal_id = r.principal_id JOIN sys.database_principals m ON rm.member_principal_id = m.principal_id
GO
