-- The entry-security database (BioEntrySecurity): the tables of 005's ModelBioEntrySecurity.
CREATE TABLE [dbo].[SecurityEntry] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Date] datetime NOT NULL,
    [ReaderId] nvarchar(50) NULL,
    [EmployeeId] nvarchar(50) NOT NULL,
    [Comment] nvarchar(500) NULL,
    [EmployeeName] nvarchar(100) NOT NULL,
    [IsEntering] bit NOT NULL,
    [nEventIdn] int NOT NULL
)
GO
CREATE TABLE [dbo].[Settings] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ReaderId] int NOT NULL,
    [ScanAmountWithinCheck] int NOT NULL,
    [CurrentScanNumber] int NOT NULL,
    [CalculatedScanNumberToCheck] int NOT NULL
)
GO
CREATE TABLE [dbo].[usersIN] (
    [Date] datetime NOT NULL,
    [IsEntering] bit NOT NULL,
    [EmployeeId] nvarchar(50) NOT NULL,
    [EmployeeName] nvarchar(100) NOT NULL
)
GO
CREATE TABLE [dbo].[WorkRegistration] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ReaderId] nvarchar(50) NOT NULL,
    [WorkerId] nvarchar(50) NOT NULL,
    [Date] datetime NOT NULL,
    [NumberTT] nvarchar(50) NOT NULL,
    [Shift] int NOT NULL
)
GO
