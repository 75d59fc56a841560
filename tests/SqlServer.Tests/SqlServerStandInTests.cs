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
    }
}
