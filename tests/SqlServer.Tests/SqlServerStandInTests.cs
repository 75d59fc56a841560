using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace SqlServer.Tests
{
    // Runs SqlClient (Mono's managed one under Mono) against the SQL Server stand-in on 1433.
    public class SqlServerStandInTests
    {
        private const string ConnectionString = "Data Source=127.0.0.1,1433;Initial Catalog=measurment;User ID=sa;Password=x";

        // The statements 013 PLCConnector sends for a new burning: insert, read the id back by
        // group number and start time, close it by id.
        [Fact]
        public void BurningInsertReadBackAndUpdate()
        {
            var groupNr = new Random().Next(1000, 30000);
            var start = new DateTime(2026, 3, 4, 10, 20, 30, 123);
            var ended = start.AddHours(2);
            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                var insert = new SqlCommand("INSERT INTO [burning_new] ([production_time],[group_nr],[first_candle_event],[burnerID]) VALUES (@createdTime,@groupNr,@startTime,@burner)", conn);
                insert.Parameters.AddWithValue("@createdTime", start.AddMinutes(-5));
                insert.Parameters.AddWithValue("@groupNr", groupNr);
                insert.Parameters.AddWithValue("@startTime", start);
                insert.Parameters.AddWithValue("@burner", "Mari");
                Assert.Equal(1, insert.ExecuteNonQuery());

                var select = new SqlCommand("SELECT [burnID] FROM [burning_new] WHERE [group_nr]=@groupNr AND [first_candle_event]=@startTime", conn);
                select.Parameters.AddWithValue("@groupNr", groupNr);
                select.Parameters.Add("@startTime", SqlDbType.DateTime).Value = start;
                var burnId = 0;
                using (var reader = select.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        burnId = reader.GetInt32(reader.GetOrdinal("burnID"));
                    }
                }
                Assert.NotEqual(0, burnId);

                var update = new SqlCommand("UPDATE [burning_new] SET [burning_ended] = @endTime WHERE [burnID]=@id", conn);
                update.Parameters.AddWithValue("@endTime", ended);
                update.Parameters.AddWithValue("@id", burnId);
                Assert.Equal(1, update.ExecuteNonQuery());

                var last = new SqlCommand("SELECT TOP 1 [burning_ended],[burnID] FROM [burning_new] WHERE [group_nr]=@groupNr ORDER BY [first_candle_event] DESC", conn);
                last.Parameters.AddWithValue("@groupNr", groupNr);
                using (var reader = last.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal(ended, reader.GetDateTime(reader.GetOrdinal("burning_ended")));
                    Assert.Equal("burnID", reader.GetName(1));
                }
            }
        }
    
        // Typed parameters go in as SQL Server types and come back as the same .NET types.
        [Fact]
        public void TypedParametersRoundTrip()
        {
            var text = new string('õ', 5000);
            var bytes = new byte[10000];
            new Random(1).NextBytes(bytes);
            var guid = Guid.NewGuid();
            var when = new DateTime(2026, 12, 31, 23, 59, 58, 997);
            using (var conn = new SqlConnection(ConnectionString))
            using (var cmd = new SqlCommand("SELECT @i AS i, @d AS d, @dt AS dt, @b AS b, @n AS n, @s AS s, @v AS v, @g AS g", conn))
            {
                conn.Open();
                cmd.Parameters.AddWithValue("@i", -7);
                cmd.Parameters.AddWithValue("@d", 1234.56m);
                cmd.Parameters.AddWithValue("@dt", when);
                cmd.Parameters.AddWithValue("@b", true);
                cmd.Parameters.Add("@n", SqlDbType.Int).Value = DBNull.Value;
                cmd.Parameters.AddWithValue("@s", text);
                cmd.Parameters.AddWithValue("@v", bytes);
                cmd.Parameters.AddWithValue("@g", guid);
                using (var reader = cmd.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal(-7, reader.GetInt32(0));
                    Assert.Equal(1234.56m, reader.GetDecimal(1));
                    Assert.Equal(when, reader.GetDateTime(2));
                    Assert.True(reader.GetBoolean(3));
                    Assert.True(reader.IsDBNull(4));
                    Assert.Equal(text, reader.GetString(5));
                    Assert.Equal(bytes, (byte[])reader.GetValue(6));
                    Assert.Equal(guid, reader.GetGuid(7));
                }
            }
        }

        // A failing statement throws SqlException with PostgreSQL's message; the connection
        // stays usable, also after a pooled reopen (reset flag).
        [Fact]
        public void ErrorsAndPooledReuse()
        {
            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                var e = Assert.Throws<SqlException>(() => new SqlCommand("SELECT [x] FROM [no_such_table]", conn).ExecuteScalar());
                Assert.Contains("no_such_table", e.Message);
                Assert.Equal(208, e.Number);
                new SqlCommand("USE master", conn).ExecuteNonQuery();
            }
            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                Assert.NotNull(new SqlCommand("SELECT COUNT(*) FROM [burning_new]", conn).ExecuteScalar());
            }
        }

        // SqlCommand.Cancel with rows still unread sends ATTENTION; the stand-in acknowledges it
        // and the connection goes on.
        [Fact]
        public void CancelIsAcknowledged()
        {
            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                var cmd = new SqlCommand("SELECT 1 UNION ALL SELECT 2", conn);
                using (var reader = cmd.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    cmd.Cancel();
                }
                Assert.Equal(1, new SqlCommand("SELECT 1", conn).ExecuteScalar());
            }
        }
    }
}
