-- stants: the line-control tables 006 PrivaRix reads and writes (SQL Server types).

CREATE TABLE [Event] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [date] datetime NOT NULL,
    [prod_line] nvarchar(10) NOT NULL,
    [line] bit NOT NULL,
    [is_answered] bit NOT NULL,
    [stop_reason_id] int NULL,
    [stop_reason_note] nvarchar(500) NULL,
    [answer_time] datetime NULL,
    [answer_worker_id] nvarchar(20) NULL
)
GO
CREATE TABLE [LineCheckStopReasons] (
    [Id] int NOT NULL PRIMARY KEY,
    [ParentId] int NULL,
    [Text] nvarchar(200) NOT NULL
)
GO
