-- axdb_new2: the Axapta tables and columns the suite reads and writes (SQL Server types).

-- 006 PrivaRix
CREATE TABLE [EMPLTABLE] (
    [EMPLID] nvarchar(20) NOT NULL,
    [NAME] nvarchar(60) NOT NULL,
    [EMPLACTIVE] int NOT NULL,
    [HCDOLPHINPASSWORD] nvarchar(20) NOT NULL
)
GO
CREATE TABLE [hcaemplregistrationprod] (
    [transdate] datetime NOT NULL,
    [shift] int NOT NULL,
    [wrkctrid] nvarchar(10) NOT NULL,
    [prodid] nvarchar(20) NOT NULL,
    [oprid] nvarchar(10) NOT NULL,
    [contractid] nvarchar(20) NOT NULL
)
GO
CREATE TABLE [pclcontracttable] (
    [contractid] nvarchar(20) NOT NULL,
    [employee] nvarchar(20) NOT NULL
)
GO
CREATE TABLE [prodtable] (
    [prodid] nvarchar(20) NOT NULL,
    [name] nvarchar(60) NOT NULL,
    [itemid] nvarchar(20) NOT NULL,
    [hcshiftnums] int NOT NULL
)
GO
CREATE TABLE [prodroute] (
    [prodid] nvarchar(20) NOT NULL,
    [oprnum] int NOT NULL,
    [oprid] nvarchar(10) NOT NULL,
    [wrkctrid] nvarchar(10) NOT NULL
)
GO
CREATE TABLE [WRKCTRTABLE] (
    [WRKCTRGROUPID] nvarchar(10) NOT NULL,
    [NAME] nvarchar(60) NOT NULL,
    [ISGROUP] int NOT NULL
)
GO
CREATE TABLE [inventsum] (
    [itemid] nvarchar(20) NOT NULL,
    [inventdimid] nvarchar(20) NOT NULL,
    [availphysical] numeric(28,12) NOT NULL
)
GO
CREATE TABLE [inventdim] (
    [inventdimid] nvarchar(20) NOT NULL,
    [inventlocationid] nvarchar(10) NOT NULL,
    [inventbatchid] nvarchar(20) NOT NULL
)
GO
CREATE TABLE [inventtable] (
    [itemid] nvarchar(20) NOT NULL,
    [itemname] nvarchar(60) NOT NULL,
    [hc_ikeaull] int NOT NULL,
    [hc_taht] int NOT NULL
)
GO
CREATE TABLE [inventtablemodule] (
    [itemid] nvarchar(20) NOT NULL,
    [moduletype] int NOT NULL,
    [unitid] nvarchar(10) NOT NULL
)
GO
