/*
 * Tests the melting-station worker against PLC memory on two controller addresses and the database
 * table of stations. Each test inserts stations whose ids begin with T012, which the constructor
 * and Dispose delete. It then runs a worker thread until a condition holds or 20 s pass, and
 * checks PLC cells or log rows. One more test stops the service object without starting it.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using DbUtilityLibrary;
using MeltingStationWindowsService;
using Xunit;

namespace MeltingStation.Tests
{
    /// <summary>
    /// The service's Worker against the SQL Server stand-in (axdb_new2) and the PLC stand-in:
    /// FINS and the Unitronics peer (port 20256) on 127.0.0.12 and 127.0.0.13.
    /// </summary>
    public class WorkerTests : IDisposable
    {
        private static readonly string connectionString = ConfigurationManager.ConnectionStrings["AxaptaDbConnection"].ConnectionString;

        public WorkerTests()
        {
            // Under the test host Mono's settings provider finds no entry assembly and so no
            // config file: the test gives the service's settings the values its App.config holds.
            var settings = (ApplicationSettingsBase)Type.GetType("MeltingStationWindowsService.Properties.Settings, MeltingStationWindowsService").GetProperty("Default").GetValue(null);
            settings["AxaptaDbConnection"] = connectionString;
            settings["intervalInSeconds"] = 1;
            // Deleting at the start as well covers rows left behind when a run ends before
            // Dispose.
            Execute("delete from hc_meltingstation where MELTINGSTATIONID like 'T012%'");
        }

        public void Dispose()
        {
            Execute("delete from hc_meltingstation where MELTINGSTATIONID like 'T012%'");
        }

        [Fact]
        public void PassWritesLevelsOfEveryStationToItsController()
        {
            SocketPlcHelper.WriteIntData("127.0.0.12", 7, 1234);
            SocketPlcHelper.WriteIntData("127.0.0.13", 8, 4321);
            SocketPlcHelper.WriteIntData("127.0.0.13", 9, 0);
            foreach (var cell in new[] { Tuple.Create("127.0.0.12", 150), Tuple.Create("127.0.0.12", 250), Tuple.Create("127.0.0.13", 160), Tuple.Create("127.0.0.13", 260) })
            {
                // The target cells start at zero, so a nonzero value afterwards can only come from
                // this run's worker.
                SocketPlcHelper.WriteIntData(cell.Item1, cell.Item2, 0);
            }
            AddStation("T012A", 50, "127.0.0.12", "127.0.0.12:20256", "MI:7", 77);
            // Per the asserts, msLevel goes to the data address plus 100 and the level reading to
            // plus 200. Station A with 50 fills 150 with 77 and 250 with 1234; B with 60 fills 160
            // and 260.
            AddStation("T012B", 60, "127.0.0.13", "127.0.0.13:20256", "ML:8", 55);

            // Stops once B's level reading has arrived, a cell that needs both a read from the
            // level peer and a write to the controller.
            RunWorkerUntil(() => SocketPlcHelper.ReadInDataInHex("127.0.0.13", 260) != 0);

            Assert.Equal(77, SocketPlcHelper.ReadInDataInHex("127.0.0.12", 150));
            Assert.Equal(1234, SocketPlcHelper.ReadInDataInHex("127.0.0.12", 250));
            Assert.Equal(55, SocketPlcHelper.ReadInDataInHex("127.0.0.13", 160));
            Assert.Equal(4321, SocketPlcHelper.ReadInDataInHex("127.0.0.13", 260));
        }

        [Fact]
        public void SilentLevelControllerGivesLogRow()
        {
            // Nothing listens on 127.0.0.13:20257.
            string countSql = "select count(*) from log where sname = 'sulatusService' and Text like '%127.0.0.13:20257%'";
            // Counted before the run, since earlier runs may already have logged this endpoint;
            // the test needs at least one new row.
            int before = Count(countSql);
            // With no listener on port 20257, reading the level fails, and the worker is expected
            // to log that under the sulatusService name.
            AddStation("T012ERR", 70, "127.0.0.13", "127.0.0.13:20257", "MI:1", 10);

            RunWorkerUntil(() => Count(countSql) > before);

            Assert.True(Count(countSql) > before);
        }

        [Fact]
        public void ServiceStopsBeforeItsWorkerIsCreated()
        {
            var service = Activator.CreateInstance(Type.GetType("MeltingStationWindowsService.MeltingStationService, MeltingStationWindowsService"));
            // OnStop before OnStart means the service has no worker yet; the test passes when this
            // returns without throwing.
            service.GetType().GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, null);
        }

        private static void RunWorkerUntil(Func<bool> done)
        {
            var worker = new Worker();
            var thread = new Thread(worker.DoWork) { IsBackground = true };
            thread.Start();
            var watch = Stopwatch.StartNew();
            // Polls every 200 ms for up to 20 s; a timeout does not fail here, but the asserts
            // after it do.
            while (!done() && watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                Thread.Sleep(200);
            }
            worker.StopWork();
            thread.Join(TimeSpan.FromSeconds(5));
        }

        private static void AddStation(string id, int dataAddress, string ip, string levelIp, string levelAddress, int level)
        {
            // Fields the tests do not vary get fixed values: an empty colour, zero logout seconds
            // and itemCheck 0.
            using (var conn = new SqlConnection(connectionString))
            using (var cmd = new SqlCommand("insert into hc_meltingstation (MELTINGSTATIONID, COLORRGB, MEMORYADDR, CONTROLLERIP, LOGOUTSEK, msLevelServIP, msLevelMemoryAddr, msLevel, itemCheck) values (@id, '', @addr, @ip, 0, @levelIp, @levelAddr, @level, 0)", conn))
            {
                conn.Open();
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@addr", dataAddress);
                cmd.Parameters.AddWithValue("@ip", ip);
                cmd.Parameters.AddWithValue("@levelIp", levelIp);
                cmd.Parameters.AddWithValue("@levelAddr", levelAddress);
                cmd.Parameters.AddWithValue("@level", level);
                cmd.ExecuteNonQuery();
            }
        }

        private static int Count(string sql)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        private static void Execute(string sql)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
