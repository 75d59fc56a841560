/*
 * Polls a PLC at the configured address and port and copies its weight records into the database.
 * Each round opens the connection, reads a header of three weights and two type codes, then reads
 * up to 20 record blocks. Each record is saved as a Measurement carrying the header values, and a
 * done flag is then written back. Importing stops at the first record already stored or the first
 * failure. The connection is closed every round, and the loop sleeps between rounds.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using HC_DbUtilityLibrary;
using HC_Weight.Properties;
using HC_PlcUtilityLibrary;

namespace HC_Weight
{
    public class Worker
    {
        /// <summary>
        /// Read at the top of each pass; DoWork resets it to true, so a StopWork call made before
        /// DoWork starts has no effect.
        /// </summary>
        private bool _running = true;

        public void DoWork()
        {
            _running = true;

            var plc = new OmronPlcHelper(Settings.Default.PlcIp, Settings.Default.PlcPort, 5000, "800002000000000100");
            while (_running)
            {
                string cmd;
                string read;
                try
                {
                    if (plc.Initialize())
                    {
                        try
                        {
                            /// read header
                            Logger.log("Reading header: D0-D7");

                            cmd = string.Format(CultureInfo.InvariantCulture, "82{0}000008",
                                                         0.ToString("X", CultureInfo.InvariantCulture).PadLeft(4, '0'));
                            // The header reply must hold at least 32 characters: three 8-character
                            // weights, then type codes at 24 and 28; a non-digit field makes
                            // int.Parse throw into the outer catch.
                            read = plc.ExecuteCommand(cmd, 30, true);

                            // Each weight is two 4-digit fields joined with a point as the decimal
                            // mark, e.g. "0012" and "0500" give "12.0500", read the same on any
                            // machine.
                            decimal weightTare = decimal.Parse(int.Parse(read.Substring(0, 4), NumberStyles.Integer) + "." + read.Substring(4, 4), CultureInfo.InvariantCulture);
                            decimal weightNormal = decimal.Parse(int.Parse(read.Substring(8, 4), NumberStyles.Integer) + "." + read.Substring(12, 4), CultureInfo.InvariantCulture);
                            decimal weightAlert = decimal.Parse(int.Parse(read.Substring(16, 4), NumberStyles.Integer) + "." + read.Substring(20, 4), CultureInfo.InvariantCulture);
                            int candleType = int.Parse(read.Substring(24, 4), NumberStyles.Integer);
                            int tareType = int.Parse(read.Substring(28, 4), NumberStyles.Integer);
                        
                            /// read data from PLC
                            for (var i = 0; i < 20; i++)
                            {
                                try
                                {
                                    // Record blocks sit 10 addresses apart, D100 through D290; for
                                    // i = 1 the address 110 is written as hex "006E".
                                    var offset = i*10;
                                    Logger.log("Reading from address: D" + (100 + offset));
                                    cmd = string.Format(CultureInfo.InvariantCulture, "82{0}00000A",
                                                        (100 + offset).ToString("X", CultureInfo.InvariantCulture).
                                                            PadLeft(4, '0'));
                                    read = plc.ExecuteCommand(cmd, 34, true);

                                    /// parse response
                                    var date = DateTime.ParseExact(read.Substring(0, 12), "yyMMddHHmmss", CultureInfo.InvariantCulture);
                                    // Joins the whole part at 12 with the two characters at 18,
                                    // skipping those at 16; "0012" and "50" give 12.50.
                                    var weight = decimal.Parse(int.Parse(read.Substring(12, 4), NumberStyles.Integer) + "." +
                                                               read.Substring(18, 2), CultureInfo.InvariantCulture);
                                    var candleNr = int.Parse(read.Substring(20, 4), NumberStyles.Integer);
                                    var lineNr = int.Parse(read.Substring(24, 4), NumberStyles.Integer);

                                    // A fresh context per record, disposed after its save, so one
                                    // failing record leaves no pending changes for the next.
                                    using (var db = new DbConnection())
                                    {
                                        // A record with the same Date and LineNr already stored
                                        // ends the loop, so later slots are not read this round.
                                        var existing = from m in db.Measurements
                                                       where
                                                           m.Date == date &&
                                                           m.LineNr == lineNr
                                                       select m;
                                        // stop 
                                        if (existing.Count() > 0)
                                            break;

                                        // Id stays 0; the header values read once per round go
                                        // into every record saved in that round.
                                        var measurement = new Measurement
                                        {
                                            Date = date,
                                            Weight = weight,
                                            CandleNr = candleNr,
                                            LineNr = lineNr,
                                            WeightTare = weightTare,
                                            WeightNormal = weightNormal,
                                            WeightAlert = weightAlert,
                                            CandleType = candleType,
                                            TareType = tareType
                                        };

                                        /// save to database
                                        db.AddToMeasurements(measurement);
                                        db.SaveChanges();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A parse, query or save failure ends the loop, but records
                                    // already committed stay and the done flag below is still
                                    // written.
                                    Logger.log(ex.StackTrace);
                                    break;
                                }
                            }

                            // Writes one word with value 0001 to D8 to tell the PLC reading is done.
                            cmd = string.Format(CultureInfo.InvariantCulture, "82{0}0000010001",
                                                        8.ToString("X", CultureInfo.InvariantCulture).
                                                            PadLeft(4, '0'));
                            plc.ExecuteCommand(cmd, 15, false);
                        }
                        finally
                        {
                            // Runs even when the header read throws, so the connection is closed
                            // before the outer catch logs.
                            plc.Deinitialize();
                        }
                    }

                }
                catch (Exception ex)
                {
                    // A failure here skips the done signal, and the loop retries after the
                    // interval.
                    Logger.log(ex.StackTrace);
                }
                Thread.Sleep(TimeSpan.FromSeconds(Settings.Default.intervalInSeconds));
            }
        }

        public void StopWork()
        {
            // Only clears the flag; a running DoWork finishes its current round and sleep first.
            _running = false;
        }
    }
}
