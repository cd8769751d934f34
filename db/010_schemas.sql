-- Schemas of ValmeTor (dbo exists already): CO common dictionaries, CA goods, contragents and
-- documents, CD stock and cash desk, PR prices, orders and local settings.
CREATE SCHEMA CO
GO
CREATE SCHEMA CA
GO
CREATE SCHEMA CD
GO
CREATE SCHEMA PR
GO
