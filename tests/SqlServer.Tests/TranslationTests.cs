using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Xunit;

namespace SqlServer.Tests
{
    // The T-SQL the suite sends, through SqlClient against the SQL Server stand-in (its
    // TSqlTranslator), giving what SQL Server gives for the same data.
    public class TranslationTests
    {
        private const string ConnectionString = "Data Source=127.0.0.1,1433;Initial Catalog=measurment;User ID=sa;Password=x";

        private static readonly Random Rnd = new Random();

        private static SqlConnection Open()
        {
            var conn = new SqlConnection(ConnectionString);
            conn.Open();
            return conn;
        }

        private static SqlCommand Command(SqlConnection conn, string sql, params object[] nameValues)
        {
            var cmd = new SqlCommand(sql, conn);
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
            }
            return cmd;
        }

        private static List<object[]> Rows(SqlConnection conn, string sql, params object[] nameValues)
        {
            var rows = new List<object[]>();
            using (var reader = Command(conn, sql, nameValues).ExecuteReader())
            {
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
            return rows;
        }

        // Entity Framework's insert batch: the INSERT, then the SELECT of the new identity.
        private static object EfInsertBurning(SqlConnection conn, int groupNr, DateTime start, string burner)
        {
            return Command(conn, "insert [dbo].[burning_new]([group_nr], [first_candle_event], [burnerID])\r\nvalues (@0, @1, @2)\r\n"
                + "select [burnID]\r\nfrom [dbo].[burning_new]\r\nwhere @@ROWCOUNT > 0 and [burnID] = scope_identity()",
                "@0", groupNr, "@1", start, "@2", burner).ExecuteScalar();
        }

        [Fact]
        public void EfInsertReturnsItsIdentity()
        {
            using (var conn = Open())
            {
                var groupNr = Rnd.Next(100000, 900000);
                var id = EfInsertBurning(conn, groupNr, DateTime.Today, "ef");
                Assert.IsType<int>(id);
                Assert.Equal(groupNr, Command(conn, "SELECT [group_nr] FROM [burning_new] WHERE [burnID]=@id", "@id", id).ExecuteScalar());
            }
        }

        [Fact]
        public void TopInSubqueryPicksOneRow()
        {
            using (var conn = Open())
            {
                var groupNr = Rnd.Next(100000, 900000);
                EfInsertBurning(conn, groupNr, new DateTime(2026, 3, 4, 10, 0, 0), "a");
                var latest = EfInsertBurning(conn, groupNr, new DateTime(2026, 3, 4, 11, 0, 0), "b");
                EfInsertBurning(conn, groupNr, new DateTime(2026, 3, 4, 9, 0, 0), "c");
                var rows = Rows(conn, "select burnID from burning_new where burnID in (select top 1 burnID from burning_new where group_nr=@g order by first_candle_event desc)", "@g", groupNr);
                Assert.Equal(latest, Assert.Single(rows)[0]);
            }
        }

        // 001's history query: labels built with + from DATEDIFF(hour) and DATEDIFF(MINUTE), which
        // count the boundaries crossed (10:59:30 -> 12:01:10 is 2 hours and 62 minutes).
        [Fact]
        public void HistoryLabelConcatenatesDatediffBoundaries()
        {
            using (var conn = Open())
            {
                var burnId = EfInsertBurning(conn, Rnd.Next(100000, 900000), new DateTime(2026, 3, 4, 10, 59, 30), "h");
                Command(conn, "insert into candles_new (burnid,candle_nr) values (@burnId, 1)", "@burnId", burnId).ExecuteNonQuery();
                var candleId = Command(conn, "select candleid from candles_new where burnid=@burnId", "@burnId", burnId).ExecuteScalar();
                Command(conn, "insert into measurment_new (candleid,measure_time,wick_form,flame_height,room_temp,wind_speed) values (@c, @t, N'sirge', 12.5, 21.25, 0.5)",
                    "@c", candleId, "@t", new DateTime(2026, 3, 4, 12, 1, 10)).ExecuteNonQuery();
                using (var reader = Command(conn, "select  convert(varchar(10),ROW_NUMBER() OVER (ORDER BY m.measure_time asc)) + ' - ' + right('00'+convert(varchar(10),datediff(hour,b.first_candle_event ,m.measure_time)),2)+ ':' +right('00'+convert(varchar(10),datediff(MINUTE,b.first_candle_event ,m.measure_time)%60 ),2)  as [Põlemis aeg],m.wick_form [Wick position],cast(m.flame_height as decimal(9,2)) as [Flame height(mm)],cast(m.room_temp as decimal (9,2)) as [Temp.],cast(m.wind_speed as decimal(9,2))  as [Wind speed] from measurment_new as m , burning_new as b , candles_new as c where b.burnID=c.burnID and c.candleID=m.candleid and  m.candleID=@candleId order by m.measure_time desc",
                    "@candleId", candleId).ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal("Põlemis aeg", reader.GetName(0));
                    Assert.Equal("1 - 02:02", reader.GetString(0));
                    Assert.Equal("Wick position", reader.GetName(1));
                    Assert.Equal(12.5m, reader.GetDecimal(2));
                }
            }
        }

        // 003's delivery date: CONVERT(VARCHAR(10), d, 104) is dd.mm.yyyy.
        [Fact]
        public void Convert104IsDayMonthYear()
        {
            using (var conn = Open())
            {
                var burnId = EfInsertBurning(conn, Rnd.Next(100000, 900000), new DateTime(2026, 3, 4, 23, 59, 0), "d");
                Assert.Equal("04.03.2026", Command(conn, "select CONVERT(VARCHAR(10), b.first_candle_event, 104) AS [deliverydate] from burning_new as b where b.burnID=@id", "@id", burnId).ExecuteScalar());
            }
        }

        // 003's `name = expr` select items name their columns; other expressions stay unnamed.
        [Fact]
        public void AliasEqualsExpressionNamesTheColumn()
        {
            using (var conn = Open())
            {
                var burnId = EfInsertBurning(conn, 7, DateTime.Today, "");
                using (var reader = Command(conn, "select inventqty = case when  burnerID<>'' then group_nr else 0 end, Kogus = group_nr * 2, group_nr + 1 from burning_new where burnID=@id", "@id", burnId).ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal("inventqty", reader.GetName(0));
                    Assert.Equal(0, reader.GetInt32(0));
                    Assert.Equal("Kogus", reader.GetName(1));
                    Assert.Equal(14, reader.GetInt32(1));
                    // An expression without a name has none, as on SQL Server.
                    Assert.Equal("", reader.GetName(2));
                }
            }
        }

        // [db].[dbo].[t] and db.dbo.t name tables of another database from this one.
        [Fact]
        public void ThreePartNamesReachAnotherDatabase()
        {
            using (var conn = Open())
            {
                var groupNr = Rnd.Next(100000, 900000);
                Command(conn, "CREATE DATABASE [sqltrans-test]").ExecuteNonQuery();
                Command(conn, "CREATE TABLE [sqltrans-test].[dbo].[Groups] ([group_nr] int NOT NULL, [Nimetus] nvarchar(50) NULL)").ExecuteNonQuery();
                Command(conn, "insert into [sqltrans-test].[dbo].[Groups] values (@g, N'Rühm')", "@g", groupNr).ExecuteNonQuery();
                var burnId = EfInsertBurning(conn, groupNr, DateTime.Today, "x");
                Assert.Equal("Rühm", Command(conn, "select g.Nimetus from measurment.dbo.burning_new as b, [sqltrans-test].dbo.Groups as g where b.group_nr=g.group_nr and b.burnID=@id", "@id", burnId).ExecuteScalar());
            }
        }

        // Text compares as SQL Server's default collation does: without case, also after LTRIM/RTRIM
        // and in LIKE with a parameter.
        [Fact]
        public void TextComparesWithoutCase()
        {
            using (var conn = Open())
            {
                var groupNr = Rnd.Next(100000, 900000);
                var burner = "Mari Maasikas " + groupNr;
                EfInsertBurning(conn, groupNr, DateTime.Today, burner);
                Assert.Equal(1, Command(conn, "select count(*) from burning_new where burnerID=@b and group_nr=@g", "@b", burner.ToUpper(), "@g", groupNr).ExecuteScalar());
                Assert.Equal(1, Command(conn, "select count(*) from burning_new where LTRIM(RTRIM(burnerID))=@b and group_nr=@g", "@b", burner.ToLower(), "@g", groupNr).ExecuteScalar());
                Assert.Equal(1, Command(conn, "select count(*) from burning_new where burnerID like @b and group_nr=@g", "@b", "MARI%", "@g", groupNr).ExecuteScalar());
                Assert.Equal(0, Command(conn, "select count(*) from burning_new where burnerID not like 'mari %' and group_nr=@g", "@g", groupNr).ExecuteScalar());
            }
        }
    }
}
