-- Tables of ValmeTor. Every table has an identity Id and MD/MW (modified when / by whom); the
-- columns are those the program's SQL, stored-procedure parameters and typed DataSets use.
-- Goods movement: headers in CA.Documents (DocTypeId -> CO.DocTypes), lines in CA.GoodsDocLines
-- (Qntty > 0 in, < 0 out; RetailSum signed the same way), batches in CD.Parties (RestQntty),
-- supplier invoice lines in CD.InputLines, order lines in CD.ManageDocLines.

-- CO: common dictionaries ---------------------------------------------------------------------

CREATE TABLE [CO].[DocTypes] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(100) NOT NULL,
    [ShortName] nvarchar(50) NOT NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_DocTypes PRIMARY KEY CLUSTERED (Id)
)
GO
CREATE TABLE [CO].[Departments] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(100) NOT NULL,
    [ShortName] nvarchar(50) NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_Departments PRIMARY KEY CLUSTERED (Id)
)
GO
CREATE TABLE [CO].[Catalog] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(255) NOT NULL,
    [ToDelete] bit NOT NULL DEFAULT ((0)),
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_Catalog PRIMARY KEY CLUSTERED (Id)
)
GO
CREATE TABLE [CO].[MedForm] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(100) NOT NULL,
    [ToDelete] bit NOT NULL DEFAULT ((0)),
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_MedForm PRIMARY KEY CLUSTERED (Id)
)
GO
CREATE TABLE [CO].[AssessmentGroup] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(100) NOT NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_AssessmentGroup PRIMARY KEY CLUSTERED (Id)
)
GO
CREATE TABLE [CO].[Manufacturers] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(100) NOT NULL,
    [ToDelete] bit NOT NULL DEFAULT ((0)),
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_Manufacturers PRIMARY KEY CLUSTERED (Id)
)
GO
CREATE TABLE [CO].[Countries] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(50) NOT NULL,
    [ToDelete] bit NOT NULL DEFAULT ((0)),
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_Countries PRIMARY KEY CLUSTERED (Id)
)
GO
-- certifying organisations of input lines (typed adapter SetificatedOrg: Id, Name)
CREATE TABLE [CO].[CertificateOrgs] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(255) NOT NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_CertificateOrgs PRIMARY KEY CLUSTERED (Id)
)
GO
CREATE TABLE [CO].[SaleDiscountTypes] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(100) NOT NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_SaleDiscountTypes PRIMARY KEY CLUSTERED (Id)
)
GO

-- CA: contragents, goods, documents ------------------------------------------------------------

-- Id 0 is the pharmacy itself
CREATE TABLE [CA].[Contragents] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(255) NOT NULL,
    [ShortName] nvarchar(100) NULL,
    [INN] varchar(12) NULL,
    [IsSeller] bit NOT NULL DEFAULT ((0)),
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_Contragents PRIMARY KEY CLUSTERED (Id)
)
GO
CREATE TABLE [CA].[Assortment] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(255) NOT NULL,
    [CatalogId] int NOT NULL DEFAULT ((0)),
    [MedFormId] int NOT NULL DEFAULT ((0)),
    [AssesmentGroupId] int NOT NULL DEFAULT ((0)),
    [ABList] nvarchar(50) NULL,
    [NotPatentedRus] nvarchar(255) NULL,
    [NotPatentedLat] nvarchar(255) NULL,
    [GNVLS] bit NOT NULL DEFAULT ((0)),
    [Mandatory] bit NOT NULL DEFAULT ((0)),
    [StoreTemperature] nvarchar(50) NULL,
    [BeforeOverdue] int NULL,
    [NoRecipe] bit NOT NULL DEFAULT ((0)),
    [ReferentPrice] decimal(19,2) NULL,
    [ReferentDate] datetime NULL,
    [Note] varchar(250) NULL,
    [ToDelete] bit NOT NULL DEFAULT ((0)),
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_Assortment PRIMARY KEY CLUSTERED (Id)
)
GO
-- a goods item: an assortment position from one manufacturer and country in one retail pack;
-- ChildId is the goods a pack is split into (AllowUnPack)
CREATE TABLE [CA].[Goods] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [AssortmentId] int NOT NULL,
    [ManufacturerId] int NOT NULL,
    [CountryId] int NOT NULL,
    [WholesalePack] int NOT NULL,
    [RetailPack] int NOT NULL,
    [ChildId] int NULL,
    [AllowUnPack] bit NOT NULL DEFAULT ((0)),
    [ManufactureBarCode] varchar(50) NULL,
    [FixedPrice] decimal(19,2) NULL,
    [DefekturaAggregate] bit NOT NULL DEFAULT ((0)),
    [ToDelete] bit NOT NULL DEFAULT ((0)),
    [Note] varchar(250) NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_Goods PRIMARY KEY CLUSTERED (Id)
)
GO
-- a supplier's item code and name linked to our goods (GoodsId NULL while not matched);
-- Id 1 stands for the pharmacy's own catalogue
CREATE TABLE [CA].[GoodsVsContragents] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [GoodsId] int NULL,
    [ContragentId] int NOT NULL,
    [GoodsCode] int NOT NULL,
    [GoodsName] nvarchar(255) NOT NULL,
    [CountryName] nvarchar(20) NULL,
    [ManufacturerName] nvarchar(70) NULL,
    [Note] varchar(250) NULL,
    [ToDelete] bit NOT NULL DEFAULT ((0)),
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_GoodsVsContragents PRIMARY KEY CLUSTERED (Id)
)
GO
-- document headers of every kind; ParentId links a document to the one it was made from
-- (order -> requisition, shift-out -> invoice); ShiftDepartmentId is the other department of an
-- internal transfer or requisition; ContragentId 0 = the pharmacy itself; WaybillFile is the
-- supplier's waybill file a supplier invoice was taken in from (ReceptionGoods/WaybillsImportList)
CREATE TABLE [CA].[Documents] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [DocTypeId] int NOT NULL,
    [DocNumber] varchar(20) NULL,
    [DocDate] datetime NOT NULL,
    [ParentId] int NULL,
    [DepartmentId] int NULL,
    [ShiftDepartmentId] int NULL,
    [ContragentId] int NOT NULL DEFAULT ((0)),
    [ContragentDocNumber] varchar(20) NULL,
    [ContragentDocDate] datetime NULL,
    [PaymentDate] datetime NULL,
    [DepartmentUserId] int NULL,
    [CashRegisterShiftId] int NULL,
    [SaleDiscountTypesId] int NULL,
    [CashlessPayment] bit NOT NULL DEFAULT ((0)),
    [Note] varchar(250) NULL,
    [WaybillFile] nvarchar(250) NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_Documents PRIMARY KEY CLUSTERED (Id)
)
GO
-- stock movement lines: one per document and batch; ReturnLineId is the line a return refers to
CREATE TABLE [CA].[GoodsDocLines] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [DocId] int NOT NULL,
    [PartyId] int NOT NULL,
    [Qntty] int NOT NULL,
    [RetailSum] decimal(19,2) NOT NULL,
    [DiscountValue] tinyint NOT NULL DEFAULT ((0)),
    [ReturnLineId] int NULL,
    [Note] varchar(250) NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_GoodsDocLines PRIMARY KEY CLUSTERED (Id),
    CONSTRAINT FK_GoodsDocLines_Documents FOREIGN KEY (DocId) REFERENCES [CA].[Documents] (Id)
)
GO

-- CD: stock and cash desk -----------------------------------------------------------------------

-- goods lines of supplier invoices (and of internal incoming documents made from them)
CREATE TABLE [CD].[InputLines] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [DocId] int NOT NULL,
    [GoodsId] int NOT NULL,
    [SupplierGoodsId] int NULL,
    [DocQntty] int NOT NULL,
    [Qntty] int NOT NULL,
    [ManufacturerPrice] decimal(19,2) NULL,
    [SupplierPrice] decimal(19,2) NOT NULL,
    [SupplierSumNOTAX] decimal(19,2) NULL,
    [ImportMarkup] float NULL,
    [SupplierMarkup] float NULL,
    [BatchNumber] nvarchar(50) NULL,
    [ReadyBefore] datetime NULL,
    [MadeDate] datetime NULL,
    [NDSTax] tinyint NULL,
    [NDSValue] decimal(19,2) NULL,
    [ReestrPrice] decimal(19,2) NULL,
    [ReestrDate] datetime NULL,
    [GTDNumber] nvarchar(50) NULL,
    [CertificateNumber] nvarchar(50) NULL,
    [CertificateDate] datetime NULL,
    [CertificateOrgId] int NULL,
    [RetailMarkup] float NULL,
    [ContragentId] int NOT NULL,
    [ContragentDocDate] datetime NULL,
    [ContragentDocNumber] varchar(20) NULL,
    [Note] varchar(250) NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_InputLines PRIMARY KEY CLUSTERED (Id),
    CONSTRAINT FK_InputLines_Documents FOREIGN KEY (DocId) REFERENCES [CA].[Documents] (Id)
)
GO
-- batches: goods received by one document line into one department, at one retail price
CREATE TABLE [CD].[Parties] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [DocId] int NOT NULL,
    [InputLineId] int NULL,
    [GoodsId] int NOT NULL,
    [DepartmentId] int NOT NULL,
    [RetailPrice] decimal(19,2) NOT NULL,
    [BarCode] varchar(20) NOT NULL,
    [RestQntty] int NOT NULL DEFAULT ((0)),
    [Blocked] bit NOT NULL DEFAULT ((0)),
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_Parties PRIMARY KEY CLUSTERED (Id)
)
GO
-- goods lines of requisitions and supplier orders (price = QnttySum / Qntty)
CREATE TABLE [CD].[ManageDocLines] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [DocId] int NOT NULL,
    [GoodsVsContragentsId] int NULL,
    [GoodsId] int NOT NULL,
    [Qntty] int NULL,
    [QnttySum] decimal(19,2) NULL,
    [Note] varchar(250) NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_ManageDocLines PRIMARY KEY CLUSTERED (Id),
    CONSTRAINT FK_ManageDocLines_Documents FOREIGN KEY (DocId) REFERENCES [CA].[Documents] (Id)
)
GO
-- the department's users (cashiers); Login is the SQL Server login
CREATE TABLE [CD].[DepartmentUsers] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [DepartmentId] int NOT NULL,
    [Name] nvarchar(100) NOT NULL,
    [Login] varchar(50) NOT NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_DepartmentUsers PRIMARY KEY CLUSTERED (Id)
)
GO
-- fiscal registers, found by the register's serial number
CREATE TABLE [CD].[CashRegisters] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [DepartmentId] int NOT NULL,
    [Name] nvarchar(50) NOT NULL,
    [KkmNumber] varchar(20) NOT NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_CashRegisters PRIMARY KEY CLUSTERED (Id)
)
GO
-- a register's shift from opening to closing; receipts point at it (Documents.CashRegisterShiftId)
CREATE TABLE [CD].[CashRegisterShifts] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [CashRegisterId] int NOT NULL,
    [OpenDate] datetime NOT NULL,
    [OpenUserId] int NULL,
    [CloseDate] datetime NULL,
    [CloseUserId] int NULL,
    [Note] varchar(250) NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_CashRegisterShifts PRIMARY KEY CLUSTERED (Id)
)
GO

-- PR: prices, supplier groups, local settings -------------------------------------------------

-- this database's own department(s); the lowest DepartmentId 0 means the head office
CREATE TABLE [PR].[DepartmentOptions] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [DepartmentId] int NOT NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_DepartmentOptions PRIMARY KEY CLUSTERED (Id)
)
GO
-- the firm's settings profile (XML); the program reads and writes the first row
CREATE TABLE [PR].[FirmSettings] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Profile] nvarchar(max) NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_FirmSettings PRIMARY KEY CLUSTERED (Id)
)
GO
-- supplier groups: a child contragent orders through its parent
CREATE TABLE [PR].[ContragentVsContragents] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [ParentContragentId] int NOT NULL,
    [ChildContragentId] int NOT NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_ContragentVsContragents PRIMARY KEY CLUSTERED (Id)
)
GO
-- one row per loaded supplier price list
CREATE TABLE [PR].[PriceInfo] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [ContragentId] int NOT NULL,
    [Loaded] datetime NOT NULL,
    [PriceDate] datetime NOT NULL,
    [Note] varchar(250) NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_PriceInfo PRIMARY KEY CLUSTERED (Id)
)
GO
-- price lines matched to our goods; Note holds the supplier's own item id
CREATE TABLE [PR].[PriceLinesParsed] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [ContragentId] int NOT NULL,
    [GoodsVsContragentsId] int NOT NULL,
    [GoodsId] int NOT NULL,
    [Price] decimal(19,2) NOT NULL,
    [Qntty] int NOT NULL,
    [NDSTax] tinyint NULL,
    [BatchNumber] nvarchar(50) NULL,
    [ReadyBefore] datetime NULL,
    [ReestrPrice] decimal(19,2) NULL,
    [ReestrDate] datetime NULL,
    [Note] varchar(250) NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_PriceLinesParsed PRIMARY KEY CLUSTERED (Id)
)
GO
-- price lines whose supplier item is not linked to our goods yet
CREATE TABLE [PR].[PriceLinesNOTParsed] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [ContragentId] int NOT NULL,
    [GoodsCode] int NOT NULL,
    [GoodsName] nvarchar(255) NOT NULL,
    [CountryName] nvarchar(20) NULL,
    [ManufacturerName] nvarchar(70) NULL,
    [Price] decimal(19,2) NOT NULL,
    [Qntty] int NOT NULL,
    [NDSTax] tinyint NULL,
    [BatchNumber] nvarchar(50) NULL,
    [ReadyBefore] datetime NULL,
    [ReestrPrice] decimal(19,2) NULL,
    [Note] varchar(250) NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_PriceLinesNOTParsed PRIMARY KEY CLUSTERED (Id)
)
GO
-- rows deleted at a branch, sent to the office by the exchange (Sync/Upload.cs)
CREATE TABLE [PR].[DeleteLog] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [SchemaName] varchar(50) NOT NULL,
    [TableName] varchar(128) NOT NULL,
    [RowId] int NOT NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_DeleteLog PRIMARY KEY CLUSTERED (Id)
)
GO
-- references between the dictionaries: the exchange (Sync/Upload.cs) writes the tables in
-- their order
ALTER TABLE [CA].[Assortment] ADD CONSTRAINT FK_Assortment_Catalog FOREIGN KEY (CatalogId) REFERENCES [CO].[Catalog] (Id)
GO
ALTER TABLE [CA].[Goods] ADD CONSTRAINT FK_Goods_Assortment FOREIGN KEY (AssortmentId) REFERENCES [CA].[Assortment] (Id)
GO
-- reasons of write-off and repricing lines (Stock/RepriceLine, WriteOffLine)
CREATE TABLE [CO].[RepriceWriteoffReason] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(100) NOT NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_RepriceWriteoffReason PRIMARY KEY CLUSTERED (Id)
)
GO
-- what a write-off (9) or repricing (10) line holds beside its stock movement: LineId is the line
-- that takes the quantity off the batch; a repricing moves it onto NewPartyId, a batch of the
-- same goods at the new retail price made by the repricing document
CREATE TABLE [CA].[RepriceWriteoffLines] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [LineId] int NOT NULL,
    [NewPartyId] int NULL,
    [ReasonId] int NOT NULL,
    [ReasonText] varchar(250) NULL,
    [QualityLossMark] varchar(250) NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_RepriceWriteoffLines PRIMARY KEY CLUSTERED (Id),
    CONSTRAINT FK_RepriceWriteoffLines_GoodsDocLines FOREIGN KEY (LineId) REFERENCES [CA].[GoodsDocLines] (Id)
)
GO

-- Export to 1C (Export_1C): the chart of accounts (a tree over ParentId), the subconto types
-- and the posting types with a debit and a credit account of five subconto types each. Ids 0 and
-- 1 of the accounts and subconto types are the "empty" rows (040_reference.sql).
CREATE TABLE [CO].[LedgerAccounts] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [ParentId] int NULL,
    [AccountNumber] nvarchar(20) NULL,
    [Name] nvarchar(150) NULL,
    [Note] nvarchar(250) NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_LedgerAccounts PRIMARY KEY CLUSTERED (Id),
    CONSTRAINT FK_LedgerAccounts_Parent FOREIGN KEY (ParentId) REFERENCES [CO].[LedgerAccounts] (Id)
)
GO
CREATE TABLE [CO].[LedgerSubcontoTypes] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(100) NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_LedgerSubcontoTypes PRIMARY KEY CLUSTERED (Id)
)
GO
CREATE TABLE [CO].[LedgerTransTypes] (
    [Id] int IDENTITY(1,1) NOT NULL,
    [Name] nvarchar(150) NULL,
    [DebitLedgerAccountId] int NOT NULL DEFAULT ((1)) REFERENCES [CO].[LedgerAccounts] (Id),
    [DebitSubcontoTypeId1] int NOT NULL DEFAULT ((1)) REFERENCES [CO].[LedgerSubcontoTypes] (Id),
    [DebitSubcontoTypeId2] int NOT NULL DEFAULT ((1)) REFERENCES [CO].[LedgerSubcontoTypes] (Id),
    [DebitSubcontoTypeId3] int NOT NULL DEFAULT ((1)) REFERENCES [CO].[LedgerSubcontoTypes] (Id),
    [DebitSubcontoTypeId4] int NOT NULL DEFAULT ((1)) REFERENCES [CO].[LedgerSubcontoTypes] (Id),
    [DebitSubcontoTypeId5] int NOT NULL DEFAULT ((1)) REFERENCES [CO].[LedgerSubcontoTypes] (Id),
    [CreditLedgerAccountId] int NOT NULL DEFAULT ((1)) REFERENCES [CO].[LedgerAccounts] (Id),
    [CreditSubcontoTypeId1] int NOT NULL DEFAULT ((1)) REFERENCES [CO].[LedgerSubcontoTypes] (Id),
    [CreditSubcontoTypeId2] int NOT NULL DEFAULT ((1)) REFERENCES [CO].[LedgerSubcontoTypes] (Id),
    [CreditSubcontoTypeId3] int NOT NULL DEFAULT ((1)) REFERENCES [CO].[LedgerSubcontoTypes] (Id),
    [CreditSubcontoTypeId4] int NOT NULL DEFAULT ((1)) REFERENCES [CO].[LedgerSubcontoTypes] (Id),
    [CreditSubcontoTypeId5] int NOT NULL DEFAULT ((1)) REFERENCES [CO].[LedgerSubcontoTypes] (Id),
    [Note] nvarchar(250) NULL,
    [MD] datetime NOT NULL DEFAULT (getdate()),
    [MW] varchar(50) NULL,
    CONSTRAINT PK_LedgerTransTypes PRIMARY KEY CLUSTERED (Id)
)
GO
