-- hc_meltingstation and log: read and written by 012 MeltingStationWindowsService (005 DbLayer) and 003 SyncService.
CREATE TABLE [dbo].[hc_meltingstation] (
    [MELTINGSTATIONID] nvarchar(20) NOT NULL PRIMARY KEY,
    [COLORRGB] nvarchar(20) NULL,
    [MEMORYADDR] int NOT NULL,
    [CONTROLLERIP] nvarchar(50) NULL,
    [LOGOUTSEK] int NOT NULL,
    [msLevelServIP] nvarchar(50) NULL,
    [msLevelMemoryAddr] nvarchar(20) NULL,
    [msLevel] int NOT NULL,
    [itemCheck] int NOT NULL
)
GO
CREATE TABLE [dbo].[log] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [Date] datetime NULL,
    [Text] nvarchar(max) NULL,
    [sname] nvarchar(50) NULL
)
GO
