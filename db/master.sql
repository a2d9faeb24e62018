-- master, the catalog that multi-tenant services log in to before they switch to their own
-- database: master_info holds its version and tenant_database one row per tenant, with the
-- address and login of that tenant's ZYDB (port and instance may be NULL). Plain T-SQL, for
-- sqlcmd on SQL Server or for stubs/SqlServer (the stand-in).
CREATE TABLE master_info (
    version INT NULL,
    revision INT NULL
)
GO
CREATE TABLE tenant_database (
    tenant_id INT IDENTITY(1,1) PRIMARY KEY,
    tenant NVARCHAR(256) NOT NULL,
    server NVARCHAR(256) NOT NULL,
    port INT NULL,
    [database] NVARCHAR(128) NOT NULL,
    username NVARCHAR(128) NOT NULL,
    password NVARCHAR(128) NOT NULL,
    instance NVARCHAR(64) NULL
)
GO
