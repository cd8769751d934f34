-- Logins, database user and role of ValmeTor: the administrator login admin (password admin),
-- its user in this database and the role DIAdmin that Data/Sync.cs IsAdmin looks for through
-- dbo.vwDIRoleMembers; admin owns the database (db_owner) and administers the server (sysadmin).
-- Run in the database ValmeTor.
CREATE LOGIN admin WITH PASSWORD = 'admin'
GO
CREATE USER admin FOR LOGIN admin
GO
CREATE ROLE DIAdmin
GO
ALTER ROLE DIAdmin ADD MEMBER admin
GO
ALTER ROLE db_owner ADD MEMBER admin
GO
ALTER SERVER ROLE sysadmin ADD MEMBER admin
GO
