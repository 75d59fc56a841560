-- hc-feedback: the problem reasons 006 PrivaRix reads (SQL Server types). The reason text holds
-- UTF-8 bytes as single-byte characters; the reader decodes them.

CREATE TABLE [reasons] (
    [id] int NOT NULL PRIMARY KEY,
    [reason] varchar(255) NULL,
    [wid] nvarchar(10) NULL,
    [parentid] int NULL
)
GO
