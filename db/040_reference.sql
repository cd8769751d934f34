-- Reference rows the program assumes: the document types it uses by number, the pharmacy itself
-- as contragent 0, the own-catalogue supplier item 1, the default certifying organisation 1, the
-- sale discount type 1 and the one firm settings row. No demo data.

-- document types: 2, 3, 4, 5, 9, 10, 12 as in NewSync Data/Constants.cs; 2 and 5 incoming
-- (Reports vwGoodsFlow filter), 3 sales (Reports TurnoverBook, Util/Data.cs), 8 return to supplier
-- (Reports Util/Data.cs), 13 requisition and 11 its orders to suppliers (RalteTro Data/GetData.cs)
SET IDENTITY_INSERT [CO].[DocTypes] ON
INSERT INTO [CO].[DocTypes] ([Id], [Name], [ShortName], [MD], [MW]) VALUES
    (2, N'Приходная накладная', N'Приход', getdate(), 'admin'),
    (3, N'Кассовый чек', N'Чек', getdate(), 'admin'),
    (4, N'Внутреннее перемещение: расход', N'Перемещение (расход)', getdate(), 'admin'),
    (5, N'Внутреннее перемещение: приход', N'Перемещение (приход)', getdate(), 'admin'),
    (8, N'Возврат поставщику', N'Возврат поставщику', getdate(), 'admin'),
    (9, N'Списание', N'Списание', getdate(), 'admin'),
    (10, N'Переоценка', N'Переоценка', getdate(), 'admin'),
    (11, N'Заказ поставщику', N'Заказ', getdate(), 'admin'),
    (12, N'Разбивка упаковки', N'Разбивка', getdate(), 'admin'),
    (13, N'Заявка', N'Заявка', getdate(), 'admin')
SET IDENTITY_INSERT [CO].[DocTypes] OFF
GO
-- contragent 0: the pharmacy itself (Reports Util/Common.cs GetAptekaName, ReportCoordinationPrices;
-- the contragent of internal documents)
SET IDENTITY_INSERT [CA].[Contragents] ON
INSERT INTO [CA].[Contragents] ([Id], [Name], [ShortName], [INN], [IsSeller], [MD], [MW]) VALUES
    (0, N'Аптека', N'Аптека', NULL, 0, getdate(), 'admin')
SET IDENTITY_INSERT [CA].[Contragents] OFF
GO
-- supplier item 1: lines entered from the pharmacy's own catalogue (AddRowWithInnerGoods.cs
-- sends SupplierGoodsId = 1)
SET IDENTITY_INSERT [CA].[GoodsVsContragents] ON
INSERT INTO [CA].[GoodsVsContragents] ([Id], [GoodsId], [ContragentId], [GoodsCode], [GoodsName], [ToDelete], [MD], [MW]) VALUES
    (1, NULL, 0, 0, N'Внутренний справочник', 0, getdate(), 'admin')
SET IDENTITY_INSERT [CA].[GoodsVsContragents] OFF
GO
-- certifying organisation 1: used when none is chosen (AddRowWithInnerGoods.cs)
SET IDENTITY_INSERT [CO].[CertificateOrgs] ON
INSERT INTO [CO].[CertificateOrgs] ([Id], [Name], [MD], [MW]) VALUES
    (1, N'Не указан', getdate(), 'admin')
SET IDENTITY_INSERT [CO].[CertificateOrgs] OFF
GO
-- sale discount type 1: the one every receipt is written with (Sales/CashReceipt.cs)
SET IDENTITY_INSERT [CO].[SaleDiscountTypes] ON
INSERT INTO [CO].[SaleDiscountTypes] ([Id], [Name], [MD], [MW]) VALUES
    (1, N'Без скидки', getdate(), 'admin')
SET IDENTITY_INSERT [CO].[SaleDiscountTypes] OFF
GO
-- the firm settings row the program reads and writes (Util/Setting.cs FirmSetting: Rows[0])
SET IDENTITY_INSERT [PR].[FirmSettings] ON
INSERT INTO [PR].[FirmSettings] ([Id], [Profile], [MD], [MW]) VALUES
    (1, NULL, getdate(), 'admin')
SET IDENTITY_INSERT [PR].[FirmSettings] OFF
GO
-- the cash desk's fiscal register: its serial number is DrvFRSerialNumber of GarlaTo.exe.config
-- (Sales/OpenCash.cs and CloseCash.cs list the registers of the attached serial number)
INSERT INTO [CD].[CashRegisters] ([DepartmentId], [Name], [KkmNumber], [MD], [MW]) VALUES
    (0, N'Касса 1', '00000001', getdate(), 'admin')
GO
-- department 0: this database's own, the head office (Data/Sync.cs IsOffice: the lowest
-- PR.DepartmentOptions.DepartmentId 0); an exchange file (Sync/Upload.cs) names it
SET IDENTITY_INSERT [CO].[Departments] ON
INSERT INTO [CO].[Departments] ([Id], [Name], [ShortName], [MD], [MW]) VALUES
    (0, N'Аптека', N'Аптека', getdate(), 'admin')
SET IDENTITY_INSERT [CO].[Departments] OFF
GO
INSERT INTO [PR].[DepartmentOptions] ([DepartmentId], [MD], [MW]) VALUES (0, getdate(), 'admin')
GO
-- the reasons a write-off or repricing line is chosen from (Stock/RepriceLine, WriteOffLine)
INSERT INTO [CO].[RepriceWriteoffReason] ([Name], [MD], [MW]) VALUES
    (N'Истёк срок годности', getdate(), 'admin'),
    (N'Бой, порча', getdate(), 'admin'),
    (N'Потеря качества', getdate(), 'admin'),
    (N'Прочее', getdate(), 'admin')
GO
-- the "empty" ledger accounts and subconto types 0 and 1: the chart of accounts hides them, a
-- posting type side without an account or subconto takes 1 (Export_1C)
SET IDENTITY_INSERT [CO].[LedgerAccounts] ON
INSERT INTO [CO].[LedgerAccounts] ([Id], [ParentId], [AccountNumber], [Name], [MD], [MW]) VALUES
    (0, NULL, NULL, NULL, getdate(), 'admin'),
    (1, NULL, NULL, NULL, getdate(), 'admin')
SET IDENTITY_INSERT [CO].[LedgerAccounts] OFF
GO
SET IDENTITY_INSERT [CO].[LedgerSubcontoTypes] ON
INSERT INTO [CO].[LedgerSubcontoTypes] ([Id], [Name], [MD], [MW]) VALUES
    (0, NULL, getdate(), 'admin'),
    (1, NULL, getdate(), 'admin')
SET IDENTITY_INSERT [CO].[LedgerSubcontoTypes] OFF
GO
-- document type 14: a refusal, goods a customer asked for and the pharmacy lacked (Sales/
-- CashReceipt.cs "Отказ", Data/Refusals.cs); its lines (goods, quantity) are in CD.ManageDocLines
SET IDENTITY_INSERT [CO].[DocTypes] ON
INSERT INTO [CO].[DocTypes] ([Id], [Name], [ShortName], [MD], [MW]) VALUES
    (14, N'Отказ покупателю', N'Отказ', getdate(), 'admin')
SET IDENTITY_INSERT [CO].[DocTypes] OFF
GO
-- document type 15: a customer's return against a cash receipt (Sales/CustomerReturn.cs); its
-- lines bring goods back into their batches and name the receipt line they return (ReturnLineId)
SET IDENTITY_INSERT [CO].[DocTypes] ON
INSERT INTO [CO].[DocTypes] ([Id], [Name], [ShortName], [MD], [MW]) VALUES
    (15, N'Возврат от покупателя', N'Возврат от покупателя', getdate(), 'admin')
SET IDENTITY_INSERT [CO].[DocTypes] OFF
GO
-- catalog entry, med form and assessment group 0: those of an assortment item that names none
-- (Dictionary/AssortmentDetails; NewSync Data/All.cs joins every item to all three)
SET IDENTITY_INSERT [CO].[Catalog] ON
INSERT INTO [CO].[Catalog] ([Id], [Name], [MD], [MW]) VALUES (0, N'Не указан', getdate(), 'admin')
SET IDENTITY_INSERT [CO].[Catalog] OFF
GO
SET IDENTITY_INSERT [CO].[MedForm] ON
INSERT INTO [CO].[MedForm] ([Id], [Name], [MD], [MW]) VALUES (0, N'Не указана', getdate(), 'admin')
SET IDENTITY_INSERT [CO].[MedForm] OFF
GO
SET IDENTITY_INSERT [CO].[AssessmentGroup] ON
INSERT INTO [CO].[AssessmentGroup] ([Id], [Name], [MD], [MW]) VALUES (0, N'Не указана', getdate(), 'admin')
SET IDENTITY_INSERT [CO].[AssessmentGroup] OFF
GO
