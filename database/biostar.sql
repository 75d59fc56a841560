-- biostar: the BioStar tables and columns the suite reads and writes (SQL Server types).

-- 006 PrivaRix: fingerprint events (read), and the events written for the alternate reader
CREATE TABLE [TB_EVENT_LOG] (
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
