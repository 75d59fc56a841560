/*
 * Tests one pass of the weighing worker. The constructor loads a header and two weighing records
 * into PLC memory, clears the done word D8 and removes earlier rows for the two record times. A
 * worker thread then runs until D8 turns nonzero and is stopped. Results are read back from the
 * Measurements table through the connection string inside the program's Entity Framework setting.
 * Tests share PLC memory and rows, so each one relies on the constructor's reset.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using HC_DbUtilityLibrary;
using HC_PlcUtilityLibrary;
using HC_Weight;
using Xunit;

namespace HCWeight.Tests
{
    /// <summary>
    /// The Worker of 010 against the PLC stand-in (FINS on 127.0.0.20) and the SQL Server stand-in
    /// (HC_Weight). The PLC holds numbers as BCD words: 0x0012 reads as 12.
    /// </summary>
    public class WorkerTests
    {
        private const string Plc = "127.0.0.20";
        private static readonly DateTime first = new DateTime(2024, 6, 21, 8, 15, 30);
        private static readonly DateTime second = new DateTime(2024, 6, 21, 8, 16, 0);

        public WorkerTests()
        {
            Logger.mode = LoggerMode.CONSOLE;
            // Under the test host Mono's settings provider finds no entry assembly and so no
            // config file: the test gives the program's settings the values its App.config holds.
            var settings = (ApplicationSettingsBase)Type.GetType("HC_Weight.Properties.Settings, HC_Weight").GetProperty("Default").GetValue(null);
            settings["PlcIp"] = Plc;
            settings["PlcPort"] = 9600;
            settings["intervalInSeconds"] = 1;
            Execute("delete from Measurements where Date in (@first, @second)");
            // D0-D7: tare 12,0500, normal 13,0000, alert 14,2500, candle type 3, tare type 2.
            WritePlc(0, "00120500001300000014250000030002");
            // D100: 24-06-21 08:15:30, weight 123,45, candle 7, line 1; D110: 08:16:00, 124,50,
            // candle 8, line 2; D120 empty.
            WritePlc(100, "240621081530012300450007000100000000000024062108160001240050000800020000000000000000000000000000000000000000");
            // D8 is cleared last, so a nonzero D8 after a pass can only come from the worker.
            WritePlc(8, "0000");
        }

        [Fact]
        public void PassStoresNewRecordsAndSetsDone()
        {
            RunPass();

            Assert.Equal(1, SocketPlcHelper.ReadInDataInHex(Plc, 8));
            Assert.Equal(123.45m, Scalar("select Weight from Measurements where Date = @first"));
            Assert.Equal(124.50m, Scalar("select Weight from Measurements where Date = @second"));
            Assert.Equal(12.05m, Scalar("select WeightTare from Measurements where Date = @second"));
            Assert.Equal(2, Convert.ToInt32(Scalar("select count(*) from Measurements where Date in (@first, @second)")));
        }

        [Fact]
        public void PassStopsAtFirstStoredRecord()
        {
            // The first record is already stored, so the pass must stop there: the count stays 1,
            // and the later record, though new, is not stored.
            Execute("insert into Measurements (Date, LineNr, Weight, CandleNr, WeightTare, WeightNormal, WeightAlert, CandleType, TareType) values (@first, 1, 123.45, 7, 12.05, 13, 14.25, 3, 2)");

            RunPass();

            Assert.Equal(1, SocketPlcHelper.ReadInDataInHex(Plc, 8));
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from Measurements where Date in (@first, @second)")));
        }

        [Fact]
        public void PassOnAMachineWithPointDecimalsStoresTheSameWeights()
        {
            // A default culture set before the worker thread starts applies to that thread, so its
            // number handling runs with point decimals; null in the finally returns later threads
            // to the system culture.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US");
            try
            {
                RunPass();
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = null;
            }

            Assert.Equal(123.45m, Scalar("select Weight from Measurements where Date = @first"));
            Assert.Equal(12.05m, Scalar("select WeightTare from Measurements where Date = @first"));
        }

        [Fact]
        public void PassesFailingOnTheHeaderCloseTheirSockets()
        {
            // A is not a decimal digit, so the header word at D0 cannot be read as BCD, and each
            // pass fails on it.
            WritePlc(0, "00AB");
            // Counts this process's open file descriptors, listed under /proc on Linux; with a
            // one-second interval, the 2.5 s wait covers about two failing passes.
            int before = Directory.GetFileSystemEntries("/proc/self/fd").Length;

            var worker = new Worker();
            var thread = new Thread(worker.DoWork) { IsBackground = true };
            thread.Start();
            Thread.Sleep(2500);
            worker.StopWork();
            thread.Join(TimeSpan.FromSeconds(5));

            Assert.Equal(before, Directory.GetFileSystemEntries("/proc/self/fd").Length);
        }

        private static void RunPass()
        {
            var worker = new Worker();
            var thread = new Thread(worker.DoWork) { IsBackground = true };
            thread.Start();
            var watch = Stopwatch.StartNew();
            // Polls D8 every 200 ms for up to 30 s; on timeout the test goes on, and its asserts
            // fail instead of hanging.
            while (SocketPlcHelper.ReadInDataInHex(Plc, 8) == 0 && watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                Thread.Sleep(200);
            }
            worker.StopWork();
            thread.Join(TimeSpan.FromSeconds(5));
        }

        private static void WritePlc(int address, string words)
        {
            var plc = new OmronPlcHelper(Plc, 9600, 5000, "800002000000000100");
            plc.Initialize();
            // The word count is the hex length over four, as each word is four hex digits: the
            // 32-digit D0 string gives 8 words, D0 to D7, and address 8 is written as 0008.
            plc.ExecuteCommand(string.Format("82{0:X4}00{1:X4}", address, words.Length / 4) + words, 16, false);
            plc.Deinitialize();
        }

        private static object Scalar(string sql)
        {
            using (var conn = new SqlConnection(ConnectionString()))
            using (var cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                // Both times are bound on every call, so any query here may name either one.
                cmd.Parameters.AddWithValue("@first", first);
                cmd.Parameters.AddWithValue("@second", second);
                return cmd.ExecuteScalar();
            }
        }

        private static void Execute(string sql)
        {
            Scalar(sql);
        }

        private static string ConnectionString()
        {
            string ef = ConfigurationManager.ConnectionStrings["DbConnection"].ConnectionString;
            // Takes the plain SQL Server connection string out of the Entity Framework one the
            // program's config holds.
            return new System.Data.Entity.Core.EntityClient.EntityConnectionStringBuilder(ef).ProviderConnectionString;
        }
    }
}
