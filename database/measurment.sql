-- Database measurment: candle burn tests (001 BurningApp, 013 TechCameraPLCServer).
CREATE TABLE [dbo].[burning_new] (
    [burnID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [production_time] datetime NULL,
    [group_nr] int NULL,
    [first_candle_event] datetime NULL,
    [burnerID] nvarchar(50) NULL,
    [burning_ended] datetime NULL,
    [last_check] datetime NULL,
    [check_time] int NOT NULL DEFAULT 60,
    [firstint] int NOT NULL DEFAULT 30,
    [smolder] int NOT NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[candles_new] (
    [candleID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [burnID] int NOT NULL,
    [candle_nr] int NOT NULL,
    [burn_time] int NULL
)
GO
CREATE TABLE [dbo].[measurment_new] (
    [measurID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [candleID] int NOT NULL,
    [measure_time] datetime NULL,
    [wick_form] nvarchar(50) NULL,
    [flame_height] float NULL,
    [room_temp] float NULL,
    [wind_speed] float NULL,
    [pic] varbinary(max) NULL,
    [burn_time] int NULL,
    [seen] nvarchar(50) NULL,
    [area] int NULL,
    [filename_byr] nvarchar(255) NULL,
    [created_date] datetime NULL
)
GO
