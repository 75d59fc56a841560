-- BioStar's database (biostar): the tables and columns that 005 (DbLayer.RegisterCar, ModelBioStar),
-- 006 (login events) and 008 read and write.
CREATE TABLE [dbo].[TB_USER_DEPT] (
    [nDepartmentIdn] int NOT NULL PRIMARY KEY,
    [sName] nvarchar(64) NOT NULL DEFAULT '',
    [sDepartment] nvarchar(64) NOT NULL DEFAULT '',
    [nDepth] smallint NOT NULL DEFAULT 0,
    [nParentIdn] int NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[TB_USER] (
    [nUserIdn] int NOT NULL PRIMARY KEY,
    [sUserName] nvarchar(64) NOT NULL DEFAULT '',
    [sTelNumber] nvarchar(32) NOT NULL DEFAULT '',
    [sEmail] nvarchar(64) NOT NULL DEFAULT '',
    [sUserID] nvarchar(32) NOT NULL DEFAULT '',
    [sPassword] nvarchar(64) NOT NULL DEFAULT '',
    [nStartDate] int NOT NULL DEFAULT 0,
    [nEndDate] int NOT NULL DEFAULT 0,
    [nAdminLevel] int NOT NULL DEFAULT 0,
    [nAuthMode] int NOT NULL DEFAULT 0,
    [nAuthLimitCount] int NOT NULL DEFAULT 0,
    [nTimedAPB] int NOT NULL DEFAULT 0,
    [nDepartmentIdn] int NULL
)
GO
CREATE TABLE [dbo].[TB_USER_CUSTOMINFO] (
    [nUserIdn] int NOT NULL PRIMARY KEY,
    [sFieldValue5] nvarchar(128) NULL
)
GO
CREATE TABLE [dbo].[TB_EVENT_LOG] (
    [nEventLogIdn] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [nDateTime] int NOT NULL,
    [nReaderIdn] int NOT NULL,
    [nEventIdn] int NOT NULL,
    [nUserID] int NOT NULL,
    [nIsLog] smallint NOT NULL,
    [nTNAEvent] smallint NOT NULL,
    [nIsUseTA] smallint NOT NULL,
    [nType] smallint NOT NULL,
    [createdDate] datetime NULL
)
GO
