/*
 * Polls a PLC over UDP and mirrors its burning state into SQL tables, then attaches camera
 * measurements to the candle rows it created. StartProcessing opens one socket and runs
 * CheckGroups before CheckCandles, so the group ids that the group pass caches in
 * _currentGroupIdByNumber are ready when candle rows are matched. Every request is a hex string:
 * header, a two-digit sequence number from GetSID, a command code and parameters. The reply is
 * found by that same sequence number. SaveFTPData uses its own socket and relies on the cached
 * group ids from an earlier processing pass to find the candle row for a measurement.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Util;

namespace TechCameraPLCServer
{
    /// <summary>
    /// UDP connection to plc server
    /// </summary>
    internal static class PLCConnector
    {
        #region const and vars

        /// <summary>
        /// Read once when the type is first used, so a change to the settings takes effect only
        /// after a restart.
        /// </summary>
        private static readonly string PLC_IP = Properties.Settings.Default.PLCIP;
        private static readonly int PLC_PORT = Properties.Settings.Default.PLCPort;
        /// <summary>
        /// Milliseconds. When no reply arrives in time, ReceiveFrom throws SocketException, which
        /// ends the current StartProcessing pass at its catch block.
        /// </summary>
        private static readonly int SOCKET_RECEIVE_TIMEOUT = 2000;
        
        /// <summary>
        /// command sequence number
        /// </summary>
        private static int sid = 10;
        /// <summary>
        /// Every outgoing command is this text, then the decimal digits of the sequence number,
        /// then a command code and its parameters. StringToByteArray turns the whole string into
        /// bytes two hex characters at a time.
        /// </summary>
        private static readonly string CMD_HEADER = "800002000000000100";
        /// <summary>
        /// Reply parsing in GetDataPart splits on the sequence number followed by this code, so a
        /// reply is only accepted for the read that was sent with that number.
        /// </summary>
        private static readonly string CMD_MEMORY_READ = "0101";
        /// <summary>
        /// Must directly follow the sequence number and command code in a reply. Otherwise
        /// GetDataPart and GetServerTime return no data.
        /// </summary>
        private static readonly string CMD_RESPONCE_OK = "0000";

        /// <summary>
        /// Sent with no parameters. GetServerTime splits replies on the sequence number followed by
        /// this code, not on the memory read code.
        /// </summary>
        private static readonly string CMD_CONTROLLER_TIME = "0701";
        private static readonly string CMD_ROOM_TMP = "82044b000004"; //D1099 - D1102 
        private static readonly string CMD_CAMERA_POSITION = "820036000001"; //D54

        /// <summary>
        /// {0} takes a four-digit hex address, ADDRESS_BURNING_CANDLE plus the zero-based group
        /// index. For example, group index 2 gives 12, formatted as "000C".
        /// </summary>
        private static readonly string CMD_BURNING_CANDLE = "31{0}00000b"; //M0 - M55 (7 x M)
        private static readonly int ADDRESS_BURNING_CANDLE = 10;

        //10 candles in group with 10 minutes interval. from 1 t/m 9 are real and number 0 is fake - we convert it to number 10
        private static readonly string CMD_BURNING_TIME_CANDLE = "82{0}000001"; //TN0-TN9  
        /// <summary>
        /// GetCandleTime adds (candle number - 1) * 10 to this. For example, candle 13 gives 111 +
        /// 120 = 231, formatted as "00E7".
        /// </summary>
        private static readonly int ADDRESS_BURNING_TIME_CANDLE = 111;

        /// <summary>
        /// CheckGroups fills {0} with ADDRESS_BURNING plus the zero-based group index, so the five
        /// groups read addresses 1 through 5.
        /// </summary>
        private static readonly string CMD_BURNING_GROUP = "31{0}050001"; //M1-M5
        private static readonly int ADDRESS_BURNING = 1; //M1
        /// <summary>
        /// CheckGroups fills {0} with ADDRESS_START_BURNING_TIME + 10 * index. For example, index 4
        /// gives 240, formatted as "00F0".
        /// </summary>
        private static readonly string CMD_START_BURNING_TIME_GROUP = "b1{0}000006"; //TS1-TS5
        private static readonly int ADDRESS_START_BURNING_TIME = 200; //TS1-TS5
        /// <summary>
        /// SaveGroupStartTime uses ADDRESS_CREATED_TIME + 100 * (group - 1). For example, group 3
        /// gives 3300, formatted as "0CE4".
        /// </summary>
        private static readonly string CMD_CREATED_TIME_GROUP = "82{0}000005"; //DS1-DS5000 with 100 interval
        private static readonly int ADDRESS_CREATED_TIME = 3100; //DS1-DS5000 with 100 interval
        /// <summary>
        /// SaveGroupStartTime uses ADDRESS_STARTED_PERSON + 20 * (group - 1). For example, group 3
        /// gives 2140, formatted as "085C".
        /// </summary>
        private static readonly string CMD_STARTED_PERSON_GROUP = "82{0}000007"; //DS101-DS5000 with 20 interval
        private static readonly int ADDRESS_STARTED_PERSON = 2100; //DS101-DS5000 with 20 interval

        /// <summary>
        /// Maps group number 1 to 5 to the burnID of the burning_new row currently tracked for it.
        /// Entries are only added or overwritten, never removed. CheckCandles skips groups without
        /// an entry, and SaveFTPData indexes it directly.
        /// </summary>
        private static Dictionary<int, int> _currentGroupIdByNumber = new Dictionary<int, int>();
        /// <summary>
        /// Keyed by controller-wide candle number (group - 1) * 10 + candle, so keys run from 1 to
        /// 50. CheckCandles overwrites most entries from the database on each pass.
        /// CloseCandlesInGroup resets a group's ten slots to None.
        /// </summary>
        private static Dictionary<int, CandleState> _candleStateByNumber = new Dictionary<int, CandleState>();
        #endregion

        /// <summary>
        /// method for getting values from PLC
        /// </summary>
        public static void StartProcessing()
        {
            
            // Any exception, including a receive timeout or a failed parse in the steps below, is
            // logged here. The rest of the pass is skipped and nothing is rethrown.
            try
            {
                Logger.Log("Connecting to PLC...");
                
                // IPAddress.Parse throws on a malformed PLCIP setting; that is also caught and
                // logged below.
                var ip = new IPEndPoint(IPAddress.Parse(PLC_IP), PLC_PORT);
                // UDP has no real connection, so the "Got PLC connection" message below only means
                // the socket was created. The first failure shows up on the first receive.
                using (var server = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    server.ReceiveTimeout = SOCKET_RECEIVE_TIMEOUT;
                    Logger.Log("Got PLC connection");

                    //groups
                    CheckGroups(server, ip);

                    //candles
                    CheckCandles(server, ip);

                    // Close is called explicitly and the using block disposes the socket again.
                    // The second release has no further effect.
                    server.Close();
                }

                Logger.Log("Processing finished");

            }
            catch (Exception ex)
            {
                Logger.Log(ex.ToString(), EventLogEntryType.Error);
            }
        }

        //check groups burned/or not 
        private static void CheckGroups(Socket server, IPEndPoint ip)
        {
            // Collects zero-based indexes of groups whose start time could not be built. Those
            // groups are closed in the database after the polling loop.
            var endedGroups = new List<int>();

            // Five groups, indexes 0 to 4, with group numbers i + 1 in the database.
            for (int i = 0; i < 5; i++)
            {
                // This local shadows the static counter and holds the number sent with this
                // request, so the reply can be matched against it.
                int sid = GetSID();
                var commandBytes = StringToByteArray(CMD_HEADER + sid + CMD_MEMORY_READ + string.Format(CMD_START_BURNING_TIME_GROUP, (ADDRESS_START_BURNING_TIME + 10 * (i)).ToString("X").PadLeft(4, '0')));
                // GetTime returns default(DateTime) only when the read values do not form a valid
                // date. For example, registers that read zero give month 0, the constructor
                // throws, and the default comes back. An empty or unmatched reply throws inside
                // GetTime instead.
                var groupStartTime = GetTime(server, ip, commandBytes, sid);
                if (groupStartTime == default(DateTime))
                {
                    // The group is treated as ended. Its burning flag is not read and no start or
                    // end time is saved in this loop.
                    endedGroups.Add(i);
                    continue;
                }
                sid = GetSID();
                commandBytes = StringToByteArray(CMD_HEADER + sid + CMD_MEMORY_READ + string.Format(CMD_BURNING_GROUP, (ADDRESS_BURNING + (i)).ToString("X").PadLeft(4, '0')));
                // Any reply other than exactly "01" in the data part, including an unmatched one,
                // counts as not burning and leads to SaveGroupEndTime.
                var isGroupBurned = IsBurning(server, ip, commandBytes, sid);
                if (isGroupBurned)
                {
                    // Finds or creates the row for this start time and caches its id for the
                    // candle pass.
                    SaveGroupStartTime(server, ip, (i + 1), groupStartTime);
                }
                else
                {
                    // Also caches the id if a row with this start time exists. It closes the row
                    // when no end time has been stored yet.
                    SaveGroupEndTime((i + 1), groupStartTime, server, ip);
                }
            }
            if (endedGroups.Count > 0)
            {
                // A single controller time is read up front and used as the end time for every row
                // closed below.
                var controllerTime = GetControllerTime(server, ip);
                using (var conn = new SqlConnection(Properties.Settings.Default.ConnectionString))
                {
                    conn.Open();

                    // Finds every still-open row of a group, so more than one row per group can be
                    // closed in one pass.
                    var selectCommand = new SqlCommand("SELECT [burnID] FROM [burning_new] WHERE [group_nr]=@groupNr AND [burning_ended] IS NULL", conn);
                    selectCommand.Parameters.Add("@groupNr", System.Data.SqlDbType.SmallInt);
                    var updateCommand = new SqlCommand("UPDATE [burning_new] SET [burning_ended] = @endTime WHERE [burnID]=@burnId", conn);
                    updateCommand.Parameters.Add("@endTime", System.Data.SqlDbType.DateTime);
                    updateCommand.Parameters.Add("@burnId", System.Data.SqlDbType.Int);
                    // Keyed by burnID, so a row is updated once even if it were returned twice.
                    // All ids are collected before updating because only one open reader is
                    // allowed per connection here. The updates and the candle queries in
                    // CloseCandlesInGroup run only after every reader is closed.
                    var groupNrByBurnId = new Dictionary<int, int>();
                    for (int i = 0; i < endedGroups.Count; i++)
                    {
                        var groupNr = endedGroups[i] + 1;
                        selectCommand.Parameters["@groupNr"].Value = groupNr;
                        // The same command object is reused for each group with only the parameter
                        // value changed. Its reader has to be closed before the next
                        // ExecuteReader.
                        var reader = selectCommand.ExecuteReader();
                        while (reader.Read())
                        {
                            groupNrByBurnId[reader.GetInt32(reader.GetOrdinal("burnID"))] = groupNr;
                        }
                        reader.Close();
                    }
                    foreach (var kv in groupNrByBurnId)
                    {
                        updateCommand.Parameters["@endTime"].Value = controllerTime;
                        updateCommand.Parameters["@burnId"].Value = kv.Key;
                        updateCommand.ExecuteNonQuery();

                        // Passes the group number so candle numbers can be mapped to controller
                        // slots, and passes the row id to select that row's open candles.
                        CloseCandlesInGroup(kv.Value, server, ip, conn, kv.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Makes sure a burning_new row exists for a burning group and its start time, and records
        /// the row's id in _currentGroupIdByNumber. It reuses an existing row when one matches the
        /// group number and start time exactly.
        /// </summary>
        private static void SaveGroupStartTime(Socket server, IPEndPoint ip, int groupNr, DateTime groupStartTime)
        {
            using (var conn = new SqlConnection(Properties.Settings.Default.ConnectionString))
            {
                conn.Open();

                //find existed group id
                var groupId = GetGroupId(conn, groupNr, groupStartTime);
                // Zero means no row matches this start time, so a new burning period is recorded.
                if (groupId == 0)
                {
                    // Runs before the insert so that CheckPreviousGroup's "latest row" query still
                    // sees the earlier period and can close it.
                    CheckPreviousGroup(groupNr, conn, server, ip);

                    int sid = GetSID();
                    var commandBytes = StringToByteArray(CMD_HEADER + sid + CMD_MEMORY_READ + string.Format(CMD_CREATED_TIME_GROUP, (ADDRESS_CREATED_TIME + 100 * (groupNr - 1)).ToString("X").PadLeft(4, '0')));
                    // The creation time is read with minute precision only; GetTimeNoSeconds
                    // always sets seconds to zero.
                    var groupCreatedTime = GetTimeNoSeconds(server, ip, commandBytes, sid);

                    sid = GetSID();
                    commandBytes = StringToByteArray(CMD_HEADER + sid + CMD_MEMORY_READ + string.Format(CMD_STARTED_PERSON_GROUP, (ADDRESS_STARTED_PERSON + 20 * (groupNr - 1)).ToString("X").PadLeft(4, '0')));
                    // At most ten characters of the creator text are stored, taken from the start
                    // of the converted reply.
                    var creator = GetGroupCreator(server, ip, commandBytes, sid);

                    using (var command = new SqlCommand())
                    {
                        command.Connection = conn;
                        command.CommandType = System.Data.CommandType.Text;
                        command.CommandText = "INSERT INTO [burning_new] ([production_time],[group_nr],[first_candle_event],[burnerID]) VALUES (@createdTime,@groupNr,@startTime,@burner)";
                        command.Parameters.AddWithValue("@createdTime", groupCreatedTime);
                        command.Parameters.AddWithValue("@groupNr", groupNr);
                        command.Parameters.AddWithValue("@startTime", groupStartTime);
                        command.Parameters.AddWithValue("@burner", creator);
                        Logger.Log("groupCreatedTime: " + groupCreatedTime, EventLogEntryType.Information);
                        command.ExecuteNonQuery();
                    }

                    // Reset so that a failed lookup below leaves the cache untouched instead of
                    // storing a stale value.
                    groupId = 0;

                    using (var command = new SqlCommand())
                    {
                        command.Connection = conn;
                        command.CommandType = System.Data.CommandType.Text;
                        // Looks up the new id by the same group number and start time used for the
                        // insert. If several rows match, the last one read wins.
                        command.CommandText = "SELECT [burnID] FROM [burning_new] WHERE [group_nr]=@groupNr AND [first_candle_event]=@startTime";
                        command.Parameters.AddWithValue("@groupNr", groupNr);
                        command.Parameters.AddWithValue("@startTime", groupStartTime);

                        var reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            groupId = reader.GetInt32(reader.GetOrdinal("burnID"));
                        }
                        reader.Close();
                    }

                    // Only a found id is cached. Otherwise the group stays absent or keeps its
                    // previous id, and CheckCandles treats it accordingly.
                    if (groupId != 0)
                    {
                        _currentGroupIdByNumber[groupNr] = groupId;
                    }
                }
                else
                {
                    _currentGroupIdByNumber[groupNr] = groupId;
                }
            }
        }

        /// <summary>
        /// Closes the most recent row of a group, by first_candle_event, when that row has no
        /// burning_ended value yet. It uses the current controller time as the end and also fills
        /// in burn times for the row's open candles.
        /// </summary>
        private static void CheckPreviousGroup(int groupNr, SqlConnection conn, Socket server, IPEndPoint ip)
        {
            DateTime? endTime = null;
            int groupId = 0;
            using (var command = new SqlCommand())
            {
                command.Connection = conn;
                command.CommandType = System.Data.CommandType.Text;
                // TOP 1 with a descending order means only the newest row is examined. Older open
                // rows of the same group are left as they are.
                command.CommandText = "SELECT TOP 1 [burning_ended],[burnID] FROM [burning_new] WHERE [group_nr]=@groupNr ORDER BY [first_candle_event] DESC";
                command.Parameters.AddWithValue("@groupNr", groupNr);
                var reader = command.ExecuteReader();

                while (reader.Read())
                {
                    groupId = reader.GetInt32(reader.GetOrdinal("burnID"));
                    if (!reader.IsDBNull(reader.GetOrdinal("burning_ended")))
                    {
                        endTime = reader.GetDateTime(reader.GetOrdinal("burning_ended"));
                    }
                }
                reader.Close();
            }

            // A null end time here means either the newest row is still open or the group has no
            // row at all.
            if (!endTime.HasValue)
            {
                // The end time comes from the controller clock, not the server clock, so start and
                // end times share one time source.
                endTime = GetControllerTime(server, ip);
                using (var command = new SqlCommand())
                {
                    command.Connection = conn;
                    command.CommandType = System.Data.CommandType.Text;
                    command.CommandText = "UPDATE [burning_new] SET [burning_ended] = @endTime WHERE [burnID]=@id";
                    command.Parameters.AddWithValue("@endTime", endTime);
                    command.Parameters.AddWithValue("@id", groupId);

                    command.ExecuteNonQuery();
                }

                // Run after the row update; it reads the PLC burn time of each candle still
                // missing one and resets the group's slots in _candleStateByNumber.
                CloseCandlesInGroup(groupNr, server, ip, conn, groupId);
            }
        }

        /// <summary>
        /// Handles a group that has a start time but whose burning flag is off. It closes the
        /// matching row with the controller time if that row has no end time yet. When no row
        /// matches the start time, nothing is written.
        /// </summary>
        private static void SaveGroupEndTime(int groupNr, DateTime groupStartTime, Socket server, IPEndPoint ip)
        {
            using (var conn = new SqlConnection(Properties.Settings.Default.ConnectionString))
            {
                conn.Open();

                //find existed group id
                var groupId = GetGroupId(conn, groupNr, groupStartTime);
                // Zero means no row matches, for example when the group stopped before any pass
                // saw it burning. In that case the cache is not updated either.
                if (groupId != 0)
                {
                    // Cached even though the group has stopped, so CheckCandles still visits its
                    // candles and SaveFTPData can still resolve measurements for it.
                    _currentGroupIdByNumber[groupNr] = groupId;
                    // Stays false when the row has a NULL end time, so the row is closed further
                    // down.
                    bool hasEndTime = false;
                    //check end time in database
                    using (var command = new SqlCommand())
                    {
                        command.Connection = conn;
                        command.CommandType = System.Data.CommandType.Text;
                        command.CommandText = "SELECT [burning_ended] FROM [burning_new] WHERE [burnID]=@groupID";
                        command.Parameters.AddWithValue("@groupID", groupId);

                        var reader = command.ExecuteReader();

                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(reader.GetOrdinal("burning_ended")))
                            {
                                hasEndTime = true;
                            }
                        }
                        reader.Close();
                    }

                    // Makes the close idempotent: later passes that see the same stopped group
                    // leave an already stored end time and its candles untouched.
                    if (!hasEndTime)
                    {
                        var endTime = GetControllerTime(server, ip);

                        //update database
                        using (var command = new SqlCommand())
                        {
                            command.Connection = conn;
                            command.CommandType = System.Data.CommandType.Text;
                            command.CommandText = "UPDATE [burning_new] SET [burning_ended] = @endTime WHERE [burnID]=@id";
                            command.Parameters.AddWithValue("@endTime", endTime);
                            command.Parameters.AddWithValue("@id", groupId);

                            command.ExecuteNonQuery();
                        }

                        // Burn times are stored for candles that were still open when the group
                        // stopped.
                        CloseCandlesInGroup(groupNr, server, ip, conn, groupId);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Returns the burnID of the row matching the group number and start time exactly, or 0
        /// when there is none. If several rows match, the last one read is returned.
        /// </summary>
        private static int GetGroupId(SqlConnection conn, int groupNr, DateTime groupStartTime)
        {
            var groupId = 0;
            using (var command = new SqlCommand())
            {
                command.Connection = conn;
                command.CommandType = System.Data.CommandType.Text;
                command.CommandText = "SELECT [burnID] FROM [burning_new] WHERE [group_nr]=@groupNr AND [first_candle_event]=@startTime";
                command.Parameters.AddWithValue("@groupNr", groupNr);
                // Typed explicitly as DateTime, so the comparison against first_candle_event uses
                // that SQL type rather than one inferred from the value.
                command.Parameters.Add("@startTime", System.Data.SqlDbType.DateTime);
                command.Parameters["@startTime"].Value = groupStartTime;
                var reader = command.ExecuteReader();

                while (reader.Read())
                {
                    groupId = reader.GetInt32(reader.GetOrdinal("burnID"));
                }
                reader.Close();
            }
            return groupId;
        }

        /// <summary>
        /// Reads the controller clock. The result is default(DateTime) when the reply cannot be
        /// matched or holds an invalid date; GetServerTime describes this.
        /// </summary>
        private static DateTime GetControllerTime(Socket server, IPEndPoint ip)
        {
            int sid = GetSID();
            // The time command takes no address parameter, so only the header, the sequence number
            // and the command code are sent.
            var commandBytes = StringToByteArray(CMD_HEADER + sid + CMD_CONTROLLER_TIME);
            return GetServerTime(server, ip, commandBytes, sid);
        }

        /// <summary>
        /// Stores a PLC burn time for each candle of the given row that has none yet, then resets
        /// the group's ten slots in the candle state map. PLC reads happen while the reader is
        /// open, but the database updates wait until it is closed.
        /// </summary>
        private static void CloseCandlesInGroup(int groupNr, Socket server, IPEndPoint ip, SqlConnection conn, int groupId)
        {
            var burningTimeByCandleId = new Dictionary<int, int>();
            using (var command = new SqlCommand())
            {
                command.Connection = conn;
                command.CommandType = System.Data.CommandType.Text;
                // Only candles whose burn_time is still NULL are selected, so values stored
                // earlier are never overwritten here.
                command.CommandText = "SELECT [candleID],[candle_nr] FROM [candles_new] WHERE [burnID]=@burnId AND [burn_time] IS NULL";
                command.Parameters.AddWithValue("@burnId", groupId);
                
                var reader = command.ExecuteReader();

                while (reader.Read())
                {
                    var candleId = reader.GetInt32(reader.GetOrdinal("candleID"));
                    var candleNr = reader.GetInt32(reader.GetOrdinal("candle_nr"));

                    // Candle c of group g is controller number (g - 1) * 10 + c. For example,
                    // group 2 candle 3 gives 13, and group 2 candle 10 gives 20.
                    int number = (groupNr - 1) * 10 + candleNr;

                    // A UDP round trip per candle during the read. A failed parse in
                    // GetCandleBurningTime throws out of this method before any candle of the
                    // group is updated.
                    var candleTime = GetCandleTime(server, ip, number);
                    burningTimeByCandleId[candleId] = candleTime;
                }
                reader.Close();
            }

            // Skips creating the update command when no open candles were found; the state reset
            // below still runs.
            if (burningTimeByCandleId.Count > 0)
            {
                
                var updateCommand = new SqlCommand("UPDATE [candles_new] SET [burn_time] = @endTime WHERE [candleID] = @candleId", conn);
                updateCommand.Parameters.Add("@endTime", System.Data.SqlDbType.Int);
                updateCommand.Parameters.Add("@candleId", System.Data.SqlDbType.Int);
                foreach (var kv in burningTimeByCandleId)
                {
                    updateCommand.Parameters["@endTime"].Value = kv.Value;
                    updateCommand.Parameters["@candleId"].Value = kv.Key;
                    updateCommand.ExecuteNonQuery();
                }
            }

            // Resets the ten slots of the group. For example, group 2 resets indexes 11 through
            // 20.
            for (int i = (groupNr - 1) * 10 + 1; i <= groupNr * 10; i++)
            {
                // After the reset, the next CheckCandles pass rebuilds each slot's state from the
                // database and the PLC flags.
                _candleStateByNumber[i] = CandleState.None;
            }
        }

        /// <summary>
        /// Creates and closes candle rows for each group that has a cached id. It reads each
        /// group's burning bits from the PLC and compares them with the candle rows in the
        /// database. The three commands are prepared once and reused with new parameter values for
        /// all candles.
        /// </summary>
        private static void CheckCandles(Socket server, IPEndPoint ip)
        {
            using (var conn = new SqlConnection(Properties.Settings.Default.ConnectionString))
            {
                conn.Open();

                #region commands
                // May return no row, leaving candleRecordId at 0 and marking the candle as not yet
                // recorded.
                var selectCommand = new SqlCommand("SELECT [candleID],[burn_time] FROM [candles_new] WHERE [burnID]=@burnId AND [candle_nr]=@candleNr", conn);
                selectCommand.Parameters.Add("@burnId", System.Data.SqlDbType.Int);
                selectCommand.Parameters.Add("@candleNr", System.Data.SqlDbType.Int);
               
                var insertCommand = new SqlCommand("INSERT INTO [candles_new] ([burnID] ,[candle_nr]) VALUES (@burnId, @candleNr)", conn);
                insertCommand.Parameters.Add("@burnId", System.Data.SqlDbType.Int);
                insertCommand.Parameters.Add("@candleNr", System.Data.SqlDbType.Int);
                
                var updateCommand = new SqlCommand("UPDATE [candles_new] SET [burn_time] = @endTime WHERE [candleID] = @candleId", conn);
                updateCommand.Parameters.Add("@endTime", System.Data.SqlDbType.Int);
                updateCommand.Parameters.Add("@candleId", System.Data.SqlDbType.Int);
                #endregion

                // Groups 1 to 5 as zero-based indexes. Each group costs one UDP read for its ten
                // flags plus one database query per candle.
                for (int i = 0; i < 5; i++)
                {
                    // Groups that CheckGroups never linked to a row are skipped entirely, so their
                    // candles are neither inserted nor closed.
                    if (!_currentGroupIdByNumber.ContainsKey(i+1))
                    {
                        continue;
                    }

                    //get candle burning state by PLC
                    int sid = GetSID();
                    // One read returns the flags of all ten candles in the group. The address is
                    // ADDRESS_BURNING_CANDLE plus the group index.
                    var commandBytes = StringToByteArray(CMD_HEADER + sid + CMD_MEMORY_READ + string.Format(CMD_BURNING_CANDLE, (ADDRESS_BURNING_CANDLE+i).ToString("X").PadLeft(4,'0')));
                    var burningCandles = IsBurningCandle(server, ip, commandBytes, sid);
                    for (int j = 0; j < 10; j++)
                    {
                        // Each flag byte appears as two hex characters, and the second one is
                        // checked for "1". For example, candle j = 0 reads index 1 and j = 9 reads
                        // index 19 of the text after the count prefix.
                        var isBurning = (burningCandles.Substring(1 + 2 * j, 1).Equals("1"));
                        // Controller-wide number used for the state map and for GetCandleTime. For
                        // example, i = 1 and j = 2 give 13. The database stores j + 1, here 3, as
                        // candle_nr.
                        var candleNr = i * 10 + (j + 1);
                        
                        //get candle info
                        int candleRecordId = 0;
                        int burnTime = -1;
                        // Candle rows are matched by the group's cached burnID plus the in-group
                        // number, so a new row in the same group starts with fresh candle rows.
                        selectCommand.Parameters["@burnId"].Value = _currentGroupIdByNumber[i+1];
                        selectCommand.Parameters["@candleNr"].Value = j + 1;
                        // If several rows exist for one candle, the last one read decides both the
                        // id and the burn time.
                        var reader = selectCommand.ExecuteReader();

                        while (reader.Read())
                        {
                            candleRecordId = reader.GetInt32(reader.GetOrdinal("candleID"));
                            if (!reader.IsDBNull(reader.GetOrdinal("burn_time")))
                            {
                                burnTime = reader.GetInt32(reader.GetOrdinal("burn_time"));
                            }
                        }
                        reader.Close();

                        // The database result overrides whatever state was kept from the previous
                        // pass. A stored burn time means the candle is done; a row without one
                        // means it is burning.
                        if(candleRecordId > 0 && burnTime != -1)
                        {
                            _candleStateByNumber[candleNr] = CandleState.Processed;
                        }
                        else if(candleRecordId > 0 && burnTime == -1)
                        {
                            _candleStateByNumber[candleNr] = CandleState.Burning;
                        }
                        else if(candleRecordId == 0)
                        {
                            _candleStateByNumber[candleNr] = CandleState.None;
                        }

                        // When the candle has no state or is None, a row is inserted only if the
                        // PLC shows it burning now. An unlit candle is just marked NotBurning.
                        if (!_candleStateByNumber.ContainsKey(candleNr) || _candleStateByNumber[candleNr] == CandleState.None)
                        {
                            if (isBurning)
                            {
                                insertCommand.Parameters["@burnId"].Value = _currentGroupIdByNumber[i+1];
                                insertCommand.Parameters["@candleNr"].Value = j + 1;
                                insertCommand.ExecuteNonQuery();
                                _candleStateByNumber[candleNr] = CandleState.Burning;
                            }
                            else
                            {
                                _candleStateByNumber[candleNr] = CandleState.NotBurning;
                            }
                        }
                        else
                        {
                            // NotBurning to Burning inserts a row. Burning to not burning stores
                            // the burn time and marks the candle Processed. Processed candles are
                            // left alone until CloseCandlesInGroup resets the group.
                            switch (_candleStateByNumber[candleNr])
                            {
                                case CandleState.NotBurning:
                                    if (isBurning)
                                    {
                                        insertCommand.Parameters["@burnId"].Value = _currentGroupIdByNumber[i+1];
                                        insertCommand.Parameters["@candleNr"].Value = j + 1;
                                        insertCommand.ExecuteNonQuery();
                                        _candleStateByNumber[candleNr] = CandleState.Burning;
                                    }
                                    break;
                                case CandleState.Burning:
                                    // The flag has dropped for a candle whose row has no burn time
                                    // yet, so the PLC burn timer for its slot is read now.
                                    if (!isBurning)
                                    {
                                        if (candleRecordId > 0)
                                        {
                                            updateCommand.Parameters["@endTime"].Value = GetCandleTime(server, ip, candleNr);
                                            updateCommand.Parameters["@candleId"].Value = candleRecordId;
                                            updateCommand.ExecuteNonQuery();
                                        }
                                        // Set even when no row id was found, so this candle is not
                                        // handled again in the same pass.
                                        _candleStateByNumber[candleNr] = CandleState.Processed;
                                    }
                                    break;
                                default: break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads one candle's burn timer, addressed by its controller-wide number from 1 to 50 as
        /// explained at ADDRESS_BURNING_TIME_CANDLE. The value is returned as the integer stored in
        /// burn_time.
        /// </summary>
        private static int GetCandleTime(Socket server, IPEndPoint ip, int candleNr)
        {
            int sid = GetSID();
            // The address is computed in decimal, then formatted as four hex digits with leading
            // zeros before being placed in the command.
            var commandBytes = StringToByteArray(CMD_HEADER + sid + CMD_MEMORY_READ + string.Format(CMD_BURNING_TIME_CANDLE, (ADDRESS_BURNING_TIME_CANDLE + (candleNr-1) * 10).ToString("X").PadLeft(4, '0')));
            return GetCandleBurningTime(server, ip, commandBytes, sid);
        }

        /// <summary>
        /// Per-candle progress kept in _candleStateByNumber between polling passes. None means
        /// nothing is known; NotBurning means seen unlit with no row yet; Burning means a row
        /// exists without a burn time; Processed means the burn time is settled.
        /// </summary>
        private enum CandleState
        {
            None,
            NotBurning,
            Burning,
            Processed
        }

        /// <summary>
        /// Stores one camera measurement for the candle at cameraPosition, a controller-wide number
        /// such as 23 for group 3 candle 3. It reads the controller time and that candle's burn
        /// timer, finds the candle row under the group's cached burnID and inserts the measurement.
        /// If no candle row is found, the data is only logged.
        /// </summary>
        public static void SaveFTPData(byte[] fileData, string fileName, float flameHeight, string shape, int cameraPosition, float roomTemp, DateTime date, string seen, int area)
        {
            var ip = new IPEndPoint(IPAddress.Parse(PLC_IP), PLC_PORT);
            DateTime controllerTime;
            int candleBurnTime;
            using (var server = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                server.ReceiveTimeout = SOCKET_RECEIVE_TIMEOUT;
                controllerTime = GetControllerTime(server, ip);
                // cameraPosition is passed straight through as the controller-wide candle number,
                // the same numbering CheckCandles uses.
                candleBurnTime = GetCandleTime(server, ip, cameraPosition);
                server.Close();
            }

            // Position 23 gives groupNumber 3 and candleNumber 3. Position 30 gives groupNumber 3
            // and candleNumber 10.
            int groupNumber = (int)Math.Ceiling((double)cameraPosition / 10);
            // A remainder of 0 means the tenth candle of the group. For example, 30 gives 0, which
            // the check below turns into 10.
            int candleNumber = cameraPosition % 10;
            if (candleNumber == 0)
            {
                candleNumber = 10;
            }

            Logger.Log("Camera position=" + cameraPosition + " group number=" + groupNumber + " candle number=" + candleNumber);
            Logger.Log("Current group data in memory:");
            foreach (var kv in _currentGroupIdByNumber)
            {
                Logger.Log("Group nr=" + kv.Key + " id=" + kv.Value);
            }

            using (var conn = new SqlConnection(Properties.Settings.Default.ConnectionString))
            {
                conn.Open();

                int candleId = 0;
                using (var command = new SqlCommand())
                {
                    command.Connection = conn;
                    command.CommandType = System.Data.CommandType.Text;
                    command.CommandText = "SELECT [candleID] FROM [candles_new] WHERE [burnID]=@burnId AND [candle_nr]=@candleNr";
                    // This indexer requires that a processing pass has already cached an id for
                    // this group; it throws KeyNotFoundException otherwise.
                    command.Parameters.AddWithValue("@burnId", _currentGroupIdByNumber[groupNumber]);
                    command.Parameters.AddWithValue("@candleNr", candleNumber);
                    Logger.Log("Save camera data: candleNr=" + candleNumber + " camera position=" + cameraPosition + " group number=" + groupNumber + " group id=" + _currentGroupIdByNumber[groupNumber]);
                    var reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        candleId = reader.GetInt32(reader.GetOrdinal("candleID"));
                    }
                    reader.Close();
                }
                Logger.Log("SaveFTPData: candleId=" + candleId);

                // candleId stays 0 when no candle row exists yet, for example before CheckCandles
                // saw the candle burning. Then only the log line above is written.
                if (candleId > 0)
                {
                    using (var command = new SqlCommand())
                    {
                        command.Connection = conn;
                        command.CommandType = System.Data.CommandType.Text;
                        // measure_time holds the controller clock, while created_date is set by
                        // the database server's getdate(), so the two can differ.
                        command.CommandText = "INSERT INTO [measurment_new] " +
                            "([candleID],[measure_time],[wick_form],[flame_height],[room_temp],[pic],[burn_time],[seen],[area],[filename_byr],[created_date]) " +
                            "VALUES(@candleID,@measure_time,@wick_form,@flame_height,@room_temp,@pic,@burn_time,@seen,@area,@fileName,getdate())";
                        
                        command.Parameters.AddWithValue("@candleID", candleId);
                        command.Parameters.AddWithValue("@measure_time", controllerTime);
                        command.Parameters.AddWithValue("@wick_form", shape);
                        command.Parameters.AddWithValue("@flame_height", flameHeight);
                        command.Parameters.AddWithValue("@room_temp", roomTemp);
                        command.Parameters.AddWithValue("@pic", fileData);
                        command.Parameters.AddWithValue("@burn_time", candleBurnTime);
                        command.Parameters.AddWithValue("@seen", seen);
                        command.Parameters.AddWithValue("@area", area);
                        command.Parameters.AddWithValue("@fileName", fileName);
                        command.ExecuteNonQuery();
                        Logger.Log("Camera data saved");
                    }   
                }
            }

           
        }

        /// <summary>
        /// Send IsBurningCandle command and process data
        /// </summary>
        /// <param name="server">Socket</param>
        /// <param name="ip">IPEndPoint</param>
        /// <param name="cmd">command bytes</param>
        /// <param name="usedSid">sequence number</param>
        /// <returns>array of received positions which are burning</returns>
        private static string IsBurningCandle(Socket server, IPEndPoint ip, byte[] cmd, int usedSid)
        {
            // The command is sent as one datagram and the reply is read into a fixed buffer, so
            // any longer reply is not fully available here.
            server.SendTo(cmd, cmd.Length, SocketFlags.None, ip);
            EndPoint tmpRemote = new IPEndPoint(IPAddress.Any, 0);
            // Sized for this reply. BitConverter.ToString renders every byte, including unused
            // trailing zeros, as two uppercase hex characters joined by dashes, which are removed
            // next.
            byte[] data = new byte[25];
            server.ReceiveFrom(data, ref tmpRemote);
            var received = BitConverter.ToString(data).Replace("-", string.Empty);

            // The returned text holds two hex characters per flag, which CheckCandles indexes at
            // odd positions.
            return GetDataPart(received, usedSid).Substring(2); //first 2 positions from result are count of returned bits
        }

        /// <summary>
        /// Send GetCandleBurningTime command and process data
        /// </summary>
        /// <param name="server">Socket</param>
        /// <param name="ip">IPEndPoint</param>
        /// <param name="cmd">command bytes</param>
        /// <param name="usedSid">sequence number</param>
        /// <returns>candle burning time in seconds</returns>
        private static int GetCandleBurningTime(Socket server, IPEndPoint ip, byte[] cmd, int usedSid)
        {
            // Same send and receive pattern as the other reads, with a buffer sized for a single
            // word of data.
            server.SendTo(cmd, cmd.Length, SocketFlags.None, ip);
            EndPoint tmpRemote = new IPEndPoint(IPAddress.Any, 0);
            // The entire data part is parsed as hex, so any trailing zero bytes in this buffer
            // become part of the number.
            byte[] data = new byte[16];
            server.ReceiveFrom(data, ref tmpRemote);
            var received = BitConverter.ToString(data).Replace("-", string.Empty);

            var str = GetDataPart(received, usedSid);
            // An empty data part, meaning no match or a non-OK reply, makes this Parse throw, so
            // no burn time is stored from such a reply.
            return Int32.Parse(str, NumberStyles.HexNumber);
        }

        /// <summary>
        /// Send IsBurningGroup command and process data
        /// </summary>
        /// <param name="server">Socket</param>
        /// <param name="ip">IPEndPoint</param>
        /// <param name="cmd">command bytes</param>
        /// <param name="usedSid">sequence number</param>
        /// <returns>true - if group is burning, false - overvise</returns>
        private static bool IsBurning(Socket server, IPEndPoint ip, byte[] cmd, int usedSid)
        {
            // Sends the single-flag read that CheckGroups builds from CMD_BURNING_GROUP.
            server.SendTo(cmd, cmd.Length, SocketFlags.None, ip);
            EndPoint tmpRemote = new IPEndPoint(IPAddress.Any, 0);
            byte[] data = new byte[15];
            server.ReceiveFrom(data, ref tmpRemote);
            var received = BitConverter.ToString(data).Replace("-", string.Empty);

            string str = GetDataPart(received, usedSid);
            // The data part must be exactly "01". A longer buffer or an unmatched reply gives
            // false.
            return str.Equals("01"); //  1 - if group is burning, 0 - overvise
        }

        /// <summary>
        /// Send GetServerTime command and process data
        /// </summary>
        /// <param name="server">Socket</param>
        /// <param name="ip">IPEndPoint</param>
        /// <param name="cmd">command bytes</param>
        /// <param name="usedSid">sequence number</param>
        /// <returns>datetime from PLC</returns>
        private static DateTime GetServerTime(Socket server, IPEndPoint ip, byte[] cmd, int usedSid)
        {
            // Replies to the clock command are split on the sequence number plus
            // CMD_CONTROLLER_TIME, so GetDataPart cannot be used here.
            server.SendTo(cmd, cmd.Length, SocketFlags.None, ip);
            EndPoint tmpRemote = new IPEndPoint(IPAddress.Any, 0);
            byte[] data = new byte[26];
            server.ReceiveFrom(data, ref tmpRemote);
            var received = BitConverter.ToString(data).Replace("-", string.Empty);
            var dtm = new DateTime();
            // Exactly two parts are required. If the marker appears again inside the reply, the
            // split yields more parts and the default time is returned.
            var parts = received.Split(new [] { usedSid.ToString() + CMD_CONTROLLER_TIME }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 2)
            {
                if (parts[1].StartsWith(CMD_RESPONCE_OK))
                {
                    // Skips the four characters of the OK code. The next twelve are read as year,
                    // month, day, hour, minute and second, two characters each.
                    string str = parts[1].Substring(4);
                    // Each pair is parsed as a decimal number from the hex text, so a byte shown
                    // as 25 reads as 25. Only years 2000 to 2099 can be produced.
                    int year = int.Parse(str.Substring(0, 2)) + 2000;
                    int month = int.Parse(str.Substring(2, 2));
                    int day = int.Parse(str.Substring(4, 2));
                    int hour = int.Parse(str.Substring(6, 2));
                    int minute = int.Parse(str.Substring(8, 2));
                    int second = int.Parse(str.Substring(10, 2));

                    // An invalid combination such as month 0 is swallowed here and leaves dtm at
                    // default(DateTime), which callers treat as "no time". A non-digit pair throws
                    // from int.Parse above instead.
                    try
                    {
                        dtm = new DateTime(year, month, day, hour, minute, second);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // A mismatched or non-OK reply also returns default(DateTime).
            return dtm;
        }

        /// <summary>
        /// Send GetTime command and process data
        /// </summary>
        /// <param name="server">Socket</param>
        /// <param name="ip">IPEndPoint</param>
        /// <param name="cmd">command bytes</param>
        /// <param name="usedSid">sequence number</param>
        /// <returns>datetime from PLC</returns>
        private static DateTime GetTime(Socket server, IPEndPoint ip, byte[] cmd, int usedSid)
        {
            // Used for group start times. Unlike GetServerTime it needs GetDataPart to find the
            // data, so an empty data part throws on Substring below and no default is returned.
            server.SendTo(cmd, cmd.Length, SocketFlags.None, ip);
            EndPoint tmpRemote = new IPEndPoint(IPAddress.Any, 0);
            byte[] data = new byte[26];
            server.ReceiveFrom(data, ref tmpRemote);
            var received = BitConverter.ToString(data).Replace("-", string.Empty);

            // Drops the first two characters, then reads two characters out of every four, at
            // offsets 0, 4, 8, 12, 16 and 20. That is the first byte of each of six words.
            string str = GetDataPart(received, usedSid).Substring(2);
            // Parsed as decimal like the clock reply, giving values in the order second, minute,
            // hour, day, month, year.
            int second = int.Parse(str.Substring(0, 2));
            int minute = int.Parse(str.Substring(4, 2));
            int hour = int.Parse(str.Substring(8, 2));
            int day = int.Parse(str.Substring(12, 2));
            int month = int.Parse(str.Substring(16, 2));
            int year = int.Parse(str.Substring(20, 2)) + 2000;
            // An invalid date leaves this default value. CheckGroups relies on that to mark the
            // group as ended.
            var dtm = new DateTime();
            try
            {
                dtm = new DateTime(year, month, day, hour, minute, second);
            }
            catch (Exception)
            {
            }


            return dtm;
        }

        /// <summary>
        /// Send GetCreatedTime command and process data
        /// </summary>
        /// <param name="server">Socket</param>
        /// <param name="ip">IPEndPoint</param>
        /// <param name="cmd">command bytes</param>
        /// <param name="usedSid">sequence number</param>
        /// <returns>datetime from PLC</returns>
        private static DateTime GetTimeNoSeconds(Socket server, IPEndPoint ip, byte[] cmd, int usedSid)
        {
            // Same layout as GetTime but with five words, minute first and no seconds, at offsets
            // 0, 4, 8, 12 and 16 after the two-character prefix.
            server.SendTo(cmd, cmd.Length, SocketFlags.None, ip);
            EndPoint tmpRemote = new IPEndPoint(IPAddress.Any, 0);
            byte[] data = new byte[24];
            server.ReceiveFrom(data, ref tmpRemote);
            var received = BitConverter.ToString(data).Replace("-", string.Empty);

            // An empty data part makes this Substring throw, so a lost or non-OK reply stops the
            // insert of the new group row in SaveGroupStartTime.
            string str = GetDataPart(received, usedSid).Substring(2);
            // Parsed as decimal pairs; year 2000 is added to the last one.
            int minute = int.Parse(str.Substring(0, 2));
            int hour = int.Parse(str.Substring(4, 2));
            int day = int.Parse(str.Substring(8, 2));
            int month = int.Parse(str.Substring(12, 2));
            int year = int.Parse(str.Substring(16, 2)) + 2000;
            var dtm = new DateTime();
            try
            {
                dtm = new DateTime(year, month, day, hour, minute, 0);
            }
            catch (Exception)
            {
            }


            return dtm;
        }

        /// <summary>
        /// Send GetCreatorPerson command and process data
        /// </summary>
        /// <param name="server">Socket</param>
        /// <param name="ip">IPEndPoint</param>
        /// <param name="cmd">command bytes</param>
        /// <param name="usedSid">sequence number</param>
        /// <returns>name from PLC</returns>
        private static string GetGroupCreator(Socket server, IPEndPoint ip, byte[] cmd, int usedSid)
        {
            // Sends the seven-word read built from CMD_STARTED_PERSON_GROUP.
            server.SendTo(cmd, cmd.Length, SocketFlags.None, ip);
            EndPoint tmpRemote = new IPEndPoint(IPAddress.Any, 0);
            byte[] data = new byte[28];
            server.ReceiveFrom(data, ref tmpRemote);
            var received = BitConverter.ToString(data).Replace("-", string.Empty);

            var str = GetDataPart(received, usedSid);
            // Every two hex characters of the data part become one character. Only the first ten
            // characters are kept, so the stored text is cut to that length.
            return HexString2Ascii(str).Substring(0, 10);
        }

        /// <summary>
        /// Get 2-7 bytes from received message
        /// </summary>
        /// <param name="received">message</param>
        /// <param name="usedSID">sequence number</param>
        /// <returns>data part result</returns>
        private static string GetDataPart(string received, int usedSID)
        {
            // Stays empty unless exactly one match is found and the OK code follows it. Callers
            // that call Substring on an empty result throw.
            string result = String.Empty;
            // The sequence number's decimal digits are compared as hex text. For example, sequence
            // 42 is looked for as "420101". A match anywhere, even inside the data, changes the
            // part count and yields an empty result.
            var parts = received.Split(new[] { usedSID.ToString() + CMD_MEMORY_READ }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 2)
            {
                if (parts[1].StartsWith(CMD_RESPONCE_OK))
                {
                    // Drops the four characters of the OK code. The rest, including any unused
                    // trailing zero bytes of the buffer, is returned as data.
                    result = parts[1].Substring(4);
                }
            }
            return result;
        }

        /// <summary>
        /// get sequence number. If sequence number is 100 - reset to 10
        /// </summary>
        /// <returns>sequence number</returns>
        private static int GetSID()
        {
            // Values run from 10 to 99 and wrap around. For example, 99 is returned and the next
            // call returns 10. Keeping two digits keeps the command string an even length, so
            // StringToByteArray stays aligned on byte pairs.
            var currentSid = sid;
            sid++;
            // With only 90 distinct values, a late reply could carry the same number as a later
            // request once the counter has wrapped around.
            if (sid >= 100)
            {
                sid = 10;
            }
            return currentSid;
        }

        /// <summary>
        /// convert hex to bytes
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        private static byte[] StringToByteArray(String hex)
        {
            // Takes the characters at even positions with their following character, so "0101"
            // becomes the bytes 0x01 and 0x01. Upper or lower case hex digits are both accepted.
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// Turns each pair of hex characters into one character by its code, so "4142" becomes
        /// "AB". A trailing single character is ignored by the loop bound.
        /// </summary>
        private static string HexString2Ascii(string hexString)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i <= hexString.Length - 2; i += 2)
            {
                // Each pair is parsed as a hex number and used as the character code, so a zero
                // byte becomes a NUL character in the result.
                sb.Append(Convert.ToString(Convert.ToChar(int.Parse(hexString.Substring(i, 2), System.Globalization.NumberStyles.HexNumber))));
            }
            return sb.ToString();
        }
    }

}
