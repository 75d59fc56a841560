using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using TechCameraPLCServer;
using TechCameraPLCServer.Properties;
using Util;
using Xunit;

namespace TechCamera.Tests
{
    /// <summary>
    /// One poll of the service is one call of the connectors; the PLC stand-in at PLCIP is set by
    /// FINS writes as the controller would set itself, the SQL Server stand-in holds measurment.
    /// </summary>
    public class ConnectorTests
    {
        // Each test has its own group, so a later run only meets ended groups of the others.
        private readonly DateTime start = new DateTime(DateTime.Now.Ticks / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond);

        [Fact]
        public void GroupStartsThenEndsAndClosesItsCandles()
        {
            StartGroup(1, 3);
            PLCConnector.StartProcessing();

            object[] run = Row("SELECT [production_time],[burnerID],[burning_ended],[burnID] FROM [burning_new] WHERE [group_nr]=1 AND [first_candle_event]=@p", start);
            // production_time is expected to be start with its seconds dropped, so 12:34:56 gives
            // 12:34:00. This matches the area 82 copy of the time, which StartGroup writes without
            // its seconds word.
            Assert.Equal(start.AddSeconds(-start.Second), run[0]);
            Assert.Equal("Tester 123", run[1]);
            Assert.Equal(DBNull.Value, run[2]);

            Write("B1", 1, 0);   // group 1 stops burning
            Write("82", 111 + 2 * 10, 754);   // candle 3's timer
            PLCConnector.StartProcessing();

            // burning_ended now holds a DateTime instead of DBNull, so the second poll closed the
            // run; run[3] is its burnID.
            Assert.IsType<DateTime>(Row("SELECT [burning_ended] FROM [burning_new] WHERE [burnID]=@p", run[3])[0]);
            Assert.Equal(754, Row("SELECT [burn_time] FROM [candles_new] WHERE [burnID]=@p AND [candle_nr]=3", run[3])[0]);
        }

        [Fact]
        public void GroupStopReadsItsOwnCandleTen()
        {
            StartGroup(5, 10);
            PLCConnector.StartProcessing();
            object burnId = Row("SELECT [burnID] FROM [burning_new] WHERE [group_nr]=5 AND [first_candle_event]=@p", start)[0];

            Write("B1", 5, 0);   // group 5 stops with candle 10 still burning
            Write("82", 111 + 49 * 10, 987);   // its candle 10's timer
            // Group 4's candle 10 sits at index 39 and gets a different value. Reading 987 rather
            // than 555 shows that the stop read index 49, which is (5-1)*10 + (10-1).
            Write("82", 111 + 39 * 10, 555);   // group 4's candle 10's timer
            PLCConnector.StartProcessing();

            Assert.Equal(987, Row("SELECT [burn_time] FROM [candles_new] WHERE [burnID]=@p AND [candle_nr]=10", burnId)[0]);
        }

        [Fact]
        public void CandleLightsThenGoesOut()
        {
            StartGroup(2, 4);
            PLCConnector.StartProcessing();
            object burnId = Row("SELECT [burnID] FROM [burning_new] WHERE [group_nr]=2 AND [first_candle_event]=@p", start)[0];
            // While the candle burns, its candles_new row exists but burn_time stays DBNull.
            Assert.Equal(DBNull.Value, Row("SELECT [burn_time] FROM [candles_new] WHERE [burnID]=@p AND [candle_nr]=4", burnId)[0]);

            Write("B1", 11, 0);   // candle 4 of group 2 goes out
            // The timer address 111 + 10 * 13 = 241 belongs to group 2 candle 4, whose index is
            // (2-1)*10 + (4-1).
            Write("82", 111 + 13 * 10, 1234);
            PLCConnector.StartProcessing();

            Assert.Equal(1234, Row("SELECT [burn_time] FROM [candles_new] WHERE [burnID]=@p AND [candle_nr]=4", burnId)[0]);
        }

        [Fact]
        public void PictureLandsWithItsValues()
        {
            StartGroup(3, 5);
            // The timer of group 3 candle 5 (index 24) is set before the first poll; the
            // measurement row below is expected to carry this 600 as burn_time.
            Write("82", 111 + 24 * 10, 600);
            PLCConnector.StartProcessing();
            object burnId = Row("SELECT [burnID] FROM [burning_new] WHERE [group_nr]=3 AND [first_candle_event]=@p", start)[0];
            object candleId = Row("SELECT [candleID] FROM [candles_new] WHERE [burnID]=@p AND [candle_nr]=5", burnId)[0];

            string name = "pic" + start.Ticks + ".bmp";
            Directory.CreateDirectory(Settings.Default.FTPFolder);
            string path = Path.Combine(Settings.Default.FTPFolder, name);
            using (var bmp = new Bitmap(4, 4))
            {
                bmp.Save(path, ImageFormat.Bmp);
            }
            ReportPicture(name);

            object[] m = Row("SELECT [candleID],[wick_form],[flame_height],[room_temp],[burn_time],[seen],[area],[pic] FROM [measurment_new] WHERE [filename_byr]=@p", name);
            // The first seven columns are compared as one sequence. Float columns are widened to
            // double so that 25f equals 25d, and 77 is the word ReportPicture writes at address
            // 30.
            Assert.Equal(new object[] { candleId, "A", 25d, 23d, 600, "C2", 77 }, m.Take(7).Select(v => v is float ? (double)(float)v : v));
            // FF D8 is the JPEG start-of-image marker, so the picture is stored as JPEG and not as
            // the BMP bytes.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, ((byte[])m[7]).Take(2));
            // This check needs the folder to hold no other files, which is why the partial-upload
            // test deletes its own file.
            Assert.Empty(Directory.GetFiles(Settings.Default.FTPFolder));
            // Reads one word at area 82 address 0x31 (49). ReportPicture cleared it, so 0001 shows
            // that the picture poll set it.
            Assert.Equal("0001", Plc(p => p.ExecuteCommand("820031000001", 16, true)));
        }

        [Fact]
        public void CandleTimeErrorReplyGivesNoBurnTime()
        {
            using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (var server = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ReceiveTimeout = 2000 })
            {
                // The controller answers the timer read with end code 1103 (address out of range).
                Task.Run(() =>
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] request = peer.Receive(ref from);
                    // The reply is a 10-byte FINS header echoing request[9], the service ID, so it
                    // matches the request; then come command 0101 and the end code.
                    peer.Send(new byte[] { 0xC0, 0x00, 0x02, 0x00, 0x01, 0x00, 0x00, 0x00, 0x00, request[9], 0x01, 0x01, 0x11, 0x03 }, 14, from);
                });
                var getCandleTime = typeof(PLCConnector).GetMethod("GetCandleTime", BindingFlags.NonPublic | BindingFlags.Static);
                // GetCandleTime is private, so it is invoked by reflection and its exception
                // arrives wrapped in TargetInvocationException. The 2000 ms receive timeout bounds
                // the wait.
                var e = Assert.Throws<TargetInvocationException>(() => getCandleTime.Invoke(null, new object[] { server, peer.Client.LocalEndPoint, 3 }));
                Assert.IsType<FormatException>(e.InnerException);
            }
        }

        [Fact]
        public void PartlyUploadedBitmapStaysForTheNextPoll()
        {
            string name = "part" + start.Ticks + ".bmp";
            Directory.CreateDirectory(Settings.Default.FTPFolder);
            string path = Path.Combine(Settings.Default.FTPFolder, name);
            using (var bmp = new Bitmap(4, 4))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Bmp);
                // Only the first 20 bytes of the bitmap are written, as if the upload were still
                // running.
                File.WriteAllBytes(path, ms.ToArray().Take(20).ToArray());
            }
            try
            {
                ReportPicture(name);

                // The flag stays unset, and the bitmap is kept and not held open.
                Assert.Equal("0000", Plc(p => p.ExecuteCommand("820031000001", 16, true)));
                // Opening with FileShare.None throws while any other handle to the file is open,
                // so reaching the block shows the poll released it.
                using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
            }
            finally
            {
                // The file is deleted even on failure, since the picture test expects an empty FTP
                // folder.
                File.Delete(path);
            }
        }

        [Fact]
        public void ServicePollsFromStartToStop()
        {
            Settings.Default["PLCIterationInterval"] = 200;
            StartGroup(4, 6);
            var service = new CameraPLCService();
            // OnStart and OnStop are protected, so they are called by reflection; OnStart takes a
            // string[], passed as an empty array inside the object[].
            Func<string, object> call = name => typeof(CameraPLCService).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(service, name == "OnStart" ? new object[] { new string[0] } : null);
            call("OnStart");
            try
            {
                // Waits at most 50 × 200 ms = 10 s for group 4's row and stops as soon as it
                // exists.
                for (int i = 0; i < 50 && Count("SELECT COUNT(*) FROM [burning_new] WHERE [group_nr]=4 AND [first_candle_event]=@p") == 0; i++)
                {
                    Thread.Sleep(200);
                }
            }
            finally
            {
                call("OnStop");
                // A poll that the timer started before Stop runs to its end; it must not meet the
                // next test's polls.
                Thread.Sleep(2000);
            }
            // Exactly one row shows that the polls after the first never opened a second run for
            // the same group and start time.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM [burning_new] WHERE [group_nr]=4 AND [first_candle_event]=@p"));
        }

        private int Count(string sql)
        {
            // COUNT(*) comes back as int, and @p is this test's start.
            return (int)Row(sql, start)[0];
        }

        /// <summary>The controller reports the bitmap as picture 1, and the picture poll runs.</summary>
        private static void ReportPicture(string name)
        {
            // The flag at address 49 is cleared first, so the later read sees only what this poll
            // sets.
            Write("82", 49, 0);
            // The name is padded with NUL to 30 characters, which gives 15 words from address 58.
            Write("82", 58, Ascii(name.PadRight(30, '\0')));
            // picture 1, flame 25,0 mm, wick "A", seen "C2", camera at group 3 candle 5, 24-03-15 14:30:05
            Write("82", 50, 1, 250, 0x0C, 0x0B, 25, 0x2403, 0x1514, 0x3005);
            Write("82", 30, 77);
            // The text "23" packs into the single word 0x3233.
            Write("82", 1099, Ascii("23"));
            PLCPictureConnector.StartProcessing();
        }

        private void StartGroup(int group, int candle)
        {
            // Each value is turned into BCD, so 45 becomes 4 * 16 + 5 = 0x45.
            int[] bcd = new[] { start.Second, start.Minute, start.Hour, start.Day, start.Month, start.Year % 100 }.Select(v => v / 10 * 16 + v % 10).ToArray();
            // All six BCD words go to area B1 at 200 + 10 per group, so group 5 lands at 240.
            Write("B1", 200 + 10 * (group - 1), bcd);
            // The time without its seconds goes to area 82 at 3100 + 100 per group, and the burner
            // text goes to 2100 + 20 per group.
            Write("82", 3100 + 100 * (group - 1), bcd.Skip(1).ToArray());
            Write("82", 2100 + 20 * (group - 1), Ascii("Tester 123456"));
            // Sets the bit numbered by candle in the group's candle word; candle 3 gives 1 << 3 =
            // 8.
            Write("B1", 10 + group - 1, 1 << candle);
            // Bit 5 of the group word at B1 address group is set here, and the tests clear this
            // word to stop the group.
            Write("B1", group, 1 << 5);
        }

        private static int[] Ascii(string text)
        {
            // Odd-length text gets a trailing space so that every word has two bytes.
            byte[] b = Encoding.ASCII.GetBytes(text.Length % 2 == 0 ? text : text + " ");
            // The first byte of each pair becomes the high byte, so "AB" gives 0x4142.
            return Enumerable.Range(0, b.Length / 2).Select(i => b[2 * i] << 8 | b[2 * i + 1]).ToArray();
        }

        private static void Write(string area, int address, params int[] words)
        {
            // The command is area, four hex digits of address, bit 00, four hex digits of word
            // count, then each word in four hex digits. For example, Write("B1", 1, 0) sends
            // B100010000010000.
            Plc(p => p.ExecuteCommand(area + address.ToString("X4") + "00" + words.Length.ToString("X4") + string.Concat(words.Select(w => w.ToString("X4"))), 16, false));
        }

        private static string Plc(Func<PlcConnector, string> command)
        {
            // Each command gets a fresh connector with a 2000 timeout, and the finally block
            // deinitializes it even when the command throws.
            var plc = new PlcConnector(Settings.Default.PLCIP, Settings.Default.PLCPort, 2000, "800002000000000100");
            plc.Initialize();
            try
            {
                return command(plc);
            }
            finally
            {
                plc.Deinitialize();
            }
        }

        private static object[] Row(string sql, object p)
        {
            using (var conn = new SqlConnection(Settings.Default.ConnectionString))
            using (var command = new SqlCommand(sql, conn))
            {
                conn.Open();
                command.Parameters.AddWithValue("@p", p);
                using (var reader = command.ExecuteReader())
                {
                    // An empty result fails the test with the query text as its message. Only the
                    // first row is read, and NULL columns come back as DBNull.
                    Assert.True(reader.Read(), sql);
                    var values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    return values;
                }
            }
        }
    }
}
