-- Database HC_Weight: Measurements, written by 010 HCWeight through its EF model DbConnection (010_HCWeight/Model).
CREATE TABLE [dbo].[Measurements] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Date] datetime NOT NULL,
    [LineNr] int NOT NULL,
    [Weight] decimal(18,4) NOT NULL,
    [CandleNr] int NOT NULL,
    [WeightTare] decimal(18,4) NOT NULL,
    [WeightNormal] decimal(18,4) NOT NULL,
    [WeightAlert] decimal(18,4) NOT NULL,
    [CandleType] int NOT NULL,
    [TareType] int NOT NULL
)
GO
