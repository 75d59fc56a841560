/*
 * Keeps a local SQL Server Compact database of employees, stores, articles, ull entries and
 * scanning documents in step with a remote sync service, and serves the scanner screens' lookups
 * and writes. CheckDatabase must run first, because every connection string is built from the
 * _dbPath it sets, and InitWebService must run before anything reaches _syncService. Server data
 * arrives as delimited strings and replaces the prior server copy, while scans made on the device
 * are stored as rows with is_local=1 until sent. A Windows Forms timer tracks connectivity and, on
 * reconnect, resends queued automatic work rows. All state is static and shared.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Net;
using System.Data.SqlServerCe;
using BRARENEX.BarcodeScanner.WCFService;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Configuration;

namespace BRARENEX.BarcodeScanner.Services
{
    /// <summary>
    /// Static, so the user fields, the service proxy and the connection flag are shared by every
    /// screen; the public fields can also be set directly by callers.
    /// </summary>
    public static class DataService
    {
        /// <summary>
        /// Set by Login from the [submit] column of the matched employee: true only when that
        /// column holds 1. Any other value leaves it false, including the 0 that SyncUsers stores
        /// when the submit field cannot be parsed.
        /// </summary>
        public static bool IsSubmitMode = false;

        /// <summary>
        /// Milliseconds given to the proxy's Timeout in InitWebService, so one service call may
        /// block for up to 60 seconds before it throws; each service call in this class sits inside
        /// a try that catches that exception.
        /// </summary>
        private const int SYNC_SERVICE_TIMEOUT = 60000;
        /// <summary>
        /// Interval in milliseconds of the timer that samples the host address, so a change in
        /// connection state is noticed up to about five seconds after it happens.
        /// </summary>
        private const int INTERNET_CONNECTION_CHECK_TIMEOUT = 5000;
        /// <summary>
        /// ROW_DELIMITER and DATA_DELIMITER are used as Regex.Split patterns; '#' and '-' are
        /// literal characters outside a character class, so the split is on the exact text. A
        /// payload such as A-#-B###C-#-D becomes two rows of two fields each.
        /// </summary>
        private const String ROW_DELIMITER = "###";
        private const String DATA_DELIMITER = "-#-";

        /// <summary>
        /// UserId, UserName and UserPass are filled by Login from the matched employee row. UserId
        /// is the fallback for every Send*DocDataRow call given an empty user id, and it is written
        /// into [empltable_emplid] of every row added on the device.
        /// </summary>
        public static String UserId;
        public static String UserName;
        public static String UserPass;

        /// <summary>
        /// Last state seen by t_Tick. It starts false, so the first tick that finds a non-loopback
        /// address counts as a change, raises InternetConnectionStateChanged and starts the resend
        /// of queued work rows.
        /// </summary>
        private static bool _isConnected = false;
        /// <summary>
        /// Set by Login from its onlyMyDataChecked argument; GetDocs then limits document types
        /// '1', '2' and '3' to those whose [usrid] equals UserId.
        /// </summary>
        public static bool IsUserDataMode = false;

        private static NumberFormatInfo _nfi;
        /// <summary>
        /// Number format of the current culture with the decimal separator forced to a comma. It is
        /// used to parse every quantity the service sends, so "12,5" becomes 12.5 whatever the
        /// device locale. Passing false to the CultureInfo constructor ignores user overrides of
        /// that culture.
        /// </summary>
        public static NumberFormatInfo GLOBAL_NFI
        {
            get
            {
                // Built lazily on first read and then reused; there is no lock, so two threads
                // reading at once could each build an equal instance.
                if (_nfi == null)
                {
                    _nfi = new CultureInfo(CultureInfo.CurrentCulture.Name, false).NumberFormat;
                    _nfi.NumberDecimalSeparator = ",";
                }
                return _nfi;
            }
        }

        private static NumberFormatInfo _nfiPoint;
        /// <summary>
        /// Same as GLOBAL_NFI except that the decimal separator is a point, for text written like
        /// "12.5".
        /// </summary>
        public static NumberFormatInfo GLOBAL_NFI_POINT
        {
            get
            {
                if (_nfiPoint == null)
                {
                    _nfiPoint = new CultureInfo(CultureInfo.CurrentCulture.Name, false).NumberFormat;
                    _nfiPoint.NumberDecimalSeparator = ".";
                }
                return _nfiPoint;
            }
        }

        private static String _dbPath;
        /// <summary>
        /// Schema version held in the single row of the [Version] table. CreateDB writes it into a
        /// new file; CheckDatabase compares it with the stored value and calls UpdateDB on any
        /// difference. Raising it changes the schema only where UpdateDB has a branch for the older
        /// stored value.
        /// </summary>
        private const String DBCurrentVersion = "3";
        /// <summary>
        /// _dbPath is null until CheckDatabase runs, so any database method called before that
        /// builds a connection string that names no file.
        /// </summary>
        private static String _connectionString
        {
            get { return "Data Source=" + _dbPath + ";Password=\"\";"; }
        }

        /// <summary>
        /// Proxy for the remote service, null until InitWebService; every sync and send method here
        /// calls through it.
        /// </summary>
        private static SyncService _syncService;

        public delegate void InternetConnectionStateChangedDelegate(EventArgs args);
        /// <summary>
        /// Raised from t_Tick only when the connection state flips, carrying the new state;
        /// handlers run inside the tick, before the resend of queued rows starts.
        /// </summary>
        public static event InternetConnectionStateChangedDelegate InternetConnectionStateChanged;

        #region Database

        /// <summary>
        /// Points _dbPath at db.sdf in the given folder, creates the file with the full current
        /// schema when it is absent, then reads the stored version. A freshly created file already
        /// holds DBCurrentVersion, so the comparison passes and UpdateDB is skipped; an existing
        /// file with a different version is migrated in place.
        /// </summary>
        public static void CheckDatabase(String path)
        {
            _dbPath = System.IO.Path.Combine(path, "db.sdf");
            if (!System.IO.File.Exists(_dbPath))
            {
                CreateDB();
            }
            string dBVersion = getDBVersion();
            if (!dBVersion.Equals(DBCurrentVersion))
            {
                UpdateDB(dBVersion);
            }
        }

        /// <summary>
        /// Builds an empty database at _dbPath, creates every table and index the rest of the class
        /// queries, then stamps the version. All statements share one command on one pooled
        /// connection. Columns are nvarchar(255) apart from the float quantities, the flags and the
        /// identity keys; [doc].[id] and [row].[docid] carry no uniqueness or foreign key, so
        /// documents and rows are linked only by matching text.
        /// </summary>
        private static void CreateDB()
        {
            // Any file already at the path is removed first, because SqlCeEngine.CreateDatabase
            // throws when the target file exists.
            if (System.IO.File.Exists(_dbPath))
            {
                System.IO.File.Delete(_dbPath);
            }
            // The engine creates the .sdf file and is disposed before the pooled connection opens
            // that same file.
            SqlCeEngine engine = new SqlCeEngine(_connectionString);
            engine.CreateDatabase();
            engine.Dispose();
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand())
            {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                //version
                command.CommandText = "CREATE TABLE [Version] ([CurrentVersion]  nvarchar(255))";
                command.ExecuteNonQuery();
                //empltable
                command.CommandText = "CREATE TABLE [empltable]" +
                        "([emplid] [nvarchar](255) NOT NULL PRIMARY KEY," +
                        "[name] [nvarchar](255) NOT NULL," +
                        "[hcdolphinpassword] [nvarchar](255) NOT NULL," +
                        "[submit] [int] DEFAULT 0)";
                command.ExecuteNonQuery();
                // Login finds employees by [hcdolphinpassword], which this index serves.
                command.CommandText = "CREATE INDEX ind_empltable on [empltable] ([hcdolphinpassword]) ";
                command.ExecuteNonQuery();
                //inventlocation
                command.CommandText = "CREATE TABLE [inventlocation]" +
                        "([inventlocationid] [nvarchar](255) NOT NULL PRIMARY KEY," +
                        "[name] [nvarchar](255) NOT NULL)";
                command.ExecuteNonQuery();
                command.CommandText = "CREATE INDEX ind_inventlocation on [inventlocation] ([inventlocationid]) ";
                command.ExecuteNonQuery();
                //inventtable
                command.CommandText = "CREATE TABLE [inventtable]" +
                        "([itemid] [nvarchar](255) NOT NULL PRIMARY KEY," +
                        "[itemname] [nvarchar](255) NOT NULL," +
                        "[defaultpalletqty] [float] NOT NULL," +
                        "[unitid] [nvarchar](255) NOT NULL," +
                        "[ull] [nvarchar](255) NOT NULL)";
                command.ExecuteNonQuery();
                command.CommandText = "CREATE INDEX ind_inventtable on [inventtable] ([itemid]) ";
                command.ExecuteNonQuery();
                //docs
                command.CommandText = "CREATE TABLE [doc]" +
                        "([ident] [int] IDENTITY NOT NULL PRIMARY KEY," +
                        "[id] [nvarchar](255) NOT NULL," +
                        "[name] [nvarchar](255) NOT NULL," +
                        "[type] [nvarchar](255) NOT NULL," +
                        "[salesid] [nvarchar](255)," +
                        "[deliverydate] [nvarchar](255)," +
                        "[deliveryaddress] [nvarchar](255)," +
                        "[is_local] [bit] DEFAULT 0," +
                        "[usrid] [nvarchar](255)," +
                        "[is_entered] [int] DEFAULT 0," +
                        "[is_force_submit] [int] DEFAULT 0)";
                command.ExecuteNonQuery();
                // [doc] is filtered by [type] in GetDocs, DeleteDocuments and the send queries.
                command.CommandText = "CREATE INDEX ind_doc on [doc] ([type]) ";
                command.ExecuteNonQuery();
                //docrows
                command.CommandText = "CREATE TABLE [row]" +
                        "([ident] [int] IDENTITY NOT NULL PRIMARY KEY," +
                        "[docid] [nvarchar](255) NOT NULL," +
                        "[inventtable_itemid] [nvarchar](255) NOT NULL," +
                        "[qty_ordered] [float]," +
                        "[qty_scanned] [float]," +
                        "[inventbatchid] [nvarchar](255)," +
                        "[inventlocationid] [nvarchar](255)," +
                        "[is_local] [bit] DEFAULT 0," +
                        "[empltable_emplid] [nvarchar](255)," +
                        "[date_added] [datetime]," +
                        "[is_auto] [bit] DEFAULT 0)";
                // [ident] is the key used by DeleteDocRow and the send queue. [is_local]=1 marks
                // scans made on the device, which DeleteDocuments keeps, and [is_auto]=1 marks the
                // work rows that TrySyncWorkDocumentRowOnline resends.
                command.ExecuteNonQuery();
                command.CommandText = "CREATE INDEX ind_row on [row] ([docid], [inventtable_itemid]) ";
                command.ExecuteNonQuery();
                command.CommandText = "CREATE INDEX ind_row2 on [row] ([inventlocationid], [inventtable_itemid]) ";
                command.ExecuteNonQuery();
                //ulltable
                command.CommandText = "CREATE TABLE [ulltable]" +
                        "([itemid] [nvarchar](255)," +
                        "[inventlocationid] [nvarchar](255)," +
                        "[inventbatchid] [nvarchar](255)," +
                        "[hc_inventbatchid] [nvarchar](255)," +
                        "[availphysical] [float])";
                command.ExecuteNonQuery();
                // checkUllCode and GetArticleByUllCode both look rows up by [hc_inventbatchid].
                command.CommandText = "CREATE INDEX ind_ulltable on [ulltable] ([hc_inventbatchid]) ";
                command.ExecuteNonQuery();
            }
            ConnectionPool.FreePooledConnection(connection);
            // The version row is written last, so a file whose table creation failed part way has
            // no version row and getDBVersion then throws.
            putDefaultDataToDB();
        }

        /// <summary>
        /// Inserts the only row of [Version]; getDBVersion and UpdateDB both assume exactly one row
        /// is there.
        /// </summary>
        private static void putDefaultDataToDB()
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand())
            {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = "INSERT INTO Version (CurrentVersion) VALUES (@CurrentVersion)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@CurrentVersion", DBCurrentVersion);
                command.ExecuteNonQuery();
            }
            ConnectionPool.FreePooledConnection(connection);
        }

        /// <summary>
        /// Reads [CurrentVersion] with ExecuteScalar, which takes the first row. With an empty
        /// [Version] table ExecuteScalar returns null and ToString throws, so CheckDatabase fails
        /// on a file that has no version row.
        /// </summary>
        private static String getDBVersion()
        {
            String v;
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand())
            {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = "select CurrentVersion from Version";
                v = command.ExecuteScalar().ToString();
            }
            ConnectionPool.FreePooledConnection(connection);
            return v;
        }

        /// <summary>
        /// Migrates a stored schema to DBCurrentVersion. Only the stored value "2" triggers schema
        /// changes: it adds the columns and the ull table that CreateDB now creates, in the same
        /// shape. Any other stored value gets no schema change, yet the final UPDATE still rewrites
        /// the version, so the next CheckDatabase sees a match and does not call this again.
        /// </summary>
        private static void UpdateDB(String databaseVersion)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            // The command is disposed and the connection returned in finally, so a failing
            // statement still releases both; the exception then leaves CheckDatabase with the
            // version unchanged.
            SqlCeCommand command = new SqlCeCommand();
            try
            {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                if (databaseVersion.Equals("2"))
                {
                    command.CommandText = "ALTER TABLE [doc] ADD COLUMN [usrid] [nvarchar](255);";
                    command.Parameters.Clear();
                    command.ExecuteNonQuery();

                    command.CommandText = "ALTER TABLE [doc] ADD COLUMN [is_entered] [int] DEFAULT 0;";
                    command.Parameters.Clear();
                    command.ExecuteNonQuery();

                    command.CommandText = "ALTER TABLE [row] ADD COLUMN [is_auto] [bit] DEFAULT 0;";
                    command.Parameters.Clear();
                    command.ExecuteNonQuery();

                    command.CommandText = "ALTER TABLE [doc] ADD COLUMN [is_force_submit] [int] DEFAULT 0;";
                    command.Parameters.Clear();
                    command.ExecuteNonQuery();

                    command.CommandText = "ALTER TABLE [empltable] ADD COLUMN [submit] [int] DEFAULT 0;";
                    command.Parameters.Clear();
                    command.ExecuteNonQuery();

                    command.CommandText = "CREATE TABLE [ulltable]" +
                        "([itemid] [nvarchar](255)," +
                        "[inventlocationid] [nvarchar](255)," +
                        "[inventbatchid] [nvarchar](255)," +
                        "[hc_inventbatchid] [nvarchar](255)," +
                        "[availphysical] [float])";
                    command.ExecuteNonQuery();
                    command.CommandText = "CREATE INDEX ind_ulltable on [ulltable] ([hc_inventbatchid]) ";
                    command.ExecuteNonQuery();
                }

                // Runs for every differing stored version, including values that have no branch
                // above.
                command.CommandText = "UPDATE Version SET CurrentVersion=@CurrentVersion";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@CurrentVersion", DBCurrentVersion);
                command.ExecuteNonQuery();

            }
            finally
            {
                if (command != null)
                    command.Dispose();
                ConnectionPool.FreePooledConnection(connection);
            }
        }
        #endregion

        #region INTERNET CONNECTION
        /// <summary>
        /// Starts a Windows Forms timer that samples connectivity every
        /// INTERNET_CONNECTION_CHECK_TIMEOUT milliseconds. The first check runs synchronously
        /// before the timer is enabled, so IsConnected is current when this returns. Tick is raised
        /// on the thread running the message loop, so each check and any resend it starts run
        /// there. Call it after CheckDatabase and InitWebService, since a first tick that finds a
        /// connection starts TrySyncWorkDocumentRowOnline.
        /// </summary>
        public static void InitInternetConnectionCheck()
        {
            Timer t = new Timer();
            t.Interval = INTERNET_CONNECTION_CHECK_TIMEOUT;
            t.Tick += new EventHandler(t_Tick);
            t_Tick(t, System.EventArgs.Empty);
            t.Enabled = true;
        }

        private static void t_Tick(object sender, System.EventArgs e)
        {
            IPHostEntry myHost = Dns.GetHostEntry(Dns.GetHostName());
            String ipAddr = myHost.AddressList[0].ToString();
            bool isConnected = ipAddr.Equals("127.0.0.1") ? false : true;
            if (isConnected != _isConnected)
            {
                // The field is set before the event fires, so handlers reading IsConnected see the
                // new state.
                _isConnected = isConnected;
                if (InternetConnectionStateChanged != null)
                {
                    InternetConnectionStateChanged(new EventArgs(_isConnected));
                }
                if (_isConnected)
                {
                    try
                    {
                        // This runs only on the change to connected, not on every tick while
                        // connected, so rows that fail to send wait for the next disconnect and
                        // reconnect.
                        TrySyncWorkDocumentRowOnline();
                    }
                    catch (Exception ex)
                    {
                        Logger.Log("TrySyncWorkDocumentRowOnline", ex);
                    }
                }
            }
        }

        public static bool IsConnected
        {
            get { return _isConnected; }
        }
        #endregion

        #region SYNC
        /// <summary>
        /// Service path appended to the configured host in InitWebService.
        /// </summary>
        private static String _syncServicePath
        {
            get { return "/BarcodeScanService/SyncService.svc"; }
        }

        public static void InitWebService()
        {
            _syncService = new SyncService();
            _syncService.Url = "http://" + ConfigurationManager.AppSettings["WebServiceIP"] + _syncServicePath;
            _syncService.Timeout = SYNC_SERVICE_TIMEOUT;
        }

        #region MANAGE DOCS
        /// <summary>
        /// Replaces [empltable] with the employee list from the service. The service call comes
        /// before the DELETE, so a failed call leaves the old table intact; after the DELETE, rows
        /// are inserted one by one without a transaction. Each row must split into exactly four
        /// fields (id, name, password, submit flag); other rows are skipped, including the single
        /// empty row an empty payload produces. A rejected insert, such as a duplicate [emplid], is
        /// logged and the loop continues.
        /// </summary>
        public static void SyncUsers()
        {
            try
            {
                String result = _syncService.GetUsers();
                SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
                using (SqlCeCommand command = new SqlCeCommand())
                {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    command.CommandText = "DELETE FROM [empltable]";
                    command.ExecuteNonQuery();
                    command.CommandText = "INSERT INTO [empltable] ([emplid],[name],[hcdolphinpassword],[submit]) VALUES (@id,@name,@pass,@submit)";
                    // Parameters are added once with their types and only their values change per
                    // row, so a single command serves the whole loop.
                    command.Parameters.Add("@id", SqlDbType.NVarChar);
                    command.Parameters.Add("@name", SqlDbType.NVarChar);
                    command.Parameters.Add("@pass", SqlDbType.NVarChar);
                    command.Parameters.Add("@submit", SqlDbType.Int);
                    var rows = Regex.Split(result, ROW_DELIMITER);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        String[] data = Regex.Split(rows[i], DATA_DELIMITER);
                        if (data.Length == 4)
                        {
                            command.Parameters["@id"].Value = data[0];
                            command.Parameters["@name"].Value = data[1];
                            command.Parameters["@pass"].Value = data[2];
                            // A submit field that is not an integer is stored as 0, which Login
                            // reads as IsSubmitMode false.
                            try
                            {
                                command.Parameters["@submit"].Value = int.Parse(data[3]);
                            }
                            catch
                            {
                                command.Parameters["@submit"].Value = 0;
                            }
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                // The password field is written as *** so the log line does not
                                // contain it.
                                Logger.Log(String.Format("{0}-{1}-{2}-{3}", data[0], data[1], "***", data[3]));
                                Logger.Log("SyncUsers ExecuteNonQuery", ex);
                            }
                        }
                    }
                }
                ConnectionPool.FreePooledConnection(connection);
            }
            catch (Exception ex)
            {
                Logger.Log("SyncUsers", ex);
            }
        }

        /// <summary>
        /// Same replace-all pattern as SyncUsers, for [inventlocation], with two fields per row:
        /// id, then name. A duplicate id is rejected by the primary key and logged. IsStorePresent
        /// reads this table.
        /// </summary>
        public static void SyncStores()
        {
            try
            {
                String result = _syncService.GetStores();
                SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
                using (SqlCeCommand command = new SqlCeCommand())
                {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    command.CommandText = "DELETE FROM [inventlocation]";
                    command.ExecuteNonQuery();
                    command.CommandText = "INSERT INTO [inventlocation] (inventlocationid,name) VALUES (@id,@name)";
                    command.Parameters.Add("@id", SqlDbType.NVarChar);
                    command.Parameters.Add("@name", SqlDbType.NVarChar);
                    var rows = Regex.Split(result, ROW_DELIMITER);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        String[] data = Regex.Split(rows[i], DATA_DELIMITER);
                        if (data.Length == 2)
                        {
                            command.Parameters["@id"].Value = data[0];
                            command.Parameters["@name"].Value = data[1];
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(String.Format("{0}-{1}", data[0], data[1]));
                                Logger.Log("SyncStores ExecuteNonQuery", ex);
                            }
                        }
                    }
                }
                ConnectionPool.FreePooledConnection(connection);
            }
            catch (Exception ex)
            {
                Logger.Log("SyncStores", ex);
            }
        }

        /// <summary>
        /// Replaces [inventtable] from the service with the same pattern. The pallet quantity is
        /// parsed with GLOBAL_NFI, so "12,5" gives 12.5; a value that fails to parse is logged and
        /// stored as 0, and GetArticleDefaultPaletteQty then returns 0 for that article, which
        /// switches off the pallet warning and makes each scan of it add a zero quantity.
        /// </summary>
        public static void SyncArticles()
        {
            try
            {
                String result = _syncService.GetArticles();
                SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
                using (SqlCeCommand command = new SqlCeCommand())
                {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    command.CommandText = "DELETE FROM [inventtable]";
                    command.ExecuteNonQuery();
                    command.CommandText = "INSERT INTO [inventtable] (itemid,itemname,defaultpalletqty,unitid,ull) VALUES (@id,@name,@gty,@unit,@ull)";
                    command.Parameters.Add("@id", SqlDbType.NVarChar);
                    command.Parameters.Add("@name", SqlDbType.NVarChar);
                    command.Parameters.Add("@gty", SqlDbType.Float);
                    command.Parameters.Add("@unit", SqlDbType.NVarChar);
                    command.Parameters.Add("@ull", SqlDbType.NVarChar);
                    var rows = Regex.Split(result, ROW_DELIMITER);
                    int syncedRows = 0;
                    for (int i = 0; i < rows.Length; i++)
                    {
                        String[] data = Regex.Split(rows[i], DATA_DELIMITER);
                        if (data.Length == 5)
                        {
                            // Wire order is ull value first, then item id, name, pallet quantity
                            // and unit, which differs from the column order in the INSERT.
                            command.Parameters["@ull"].Value = data[0];
                            command.Parameters["@id"].Value = data[1];
                            command.Parameters["@name"].Value = data[2];
                            float f = 0;
                            try
                            {
                                f = float.Parse(data[3], GLOBAL_NFI);
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(data[3] + "->" + f);
                                Logger.Log("SyncArticles Parse", ex);
                            }
                            command.Parameters["@gty"].Value = f;
                            command.Parameters["@unit"].Value = data[4];
                            try
                            {
                                command.ExecuteNonQuery();
                                syncedRows++;
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(String.Format("{0}-{1}-{2}-{3}-{4}", data[0], data[1], data[2], f, data[4]));
                                Logger.Log("SyncArticles ExecuteNonQuery", ex);
                            }
                        }
                    }
                }
                ConnectionPool.FreePooledConnection(connection);
            }
            catch (Exception ex)
            {
                Logger.Log("SyncArticles", ex);
            }
        }

        /// <summary>
        /// Replaces [ulltable] with rows of item id, location, batch id, the scanned code that
        /// checkUllCode and GetArticleByUllCode look up, and available quantity. The table has no
        /// key, so duplicates are accepted and one code may map to several rows; both readers keep
        /// the last row they read. A quantity that fails to parse with GLOBAL_NFI is stored as 0.
        /// </summary>
        public static void SyncULL()
        {
            try
            {
                String result = _syncService.GetULL();
                SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
                using (SqlCeCommand command = new SqlCeCommand())
                {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    command.CommandText = "DELETE FROM [ulltable]";
                    command.ExecuteNonQuery();
                    command.CommandText = "INSERT INTO [ulltable] (itemid,inventlocationid,inventbatchid,hc_inventbatchid,availphysical) VALUES (@itemid,@inventlocationid,@inventbatchid,@hc_inventbatchid,@availphysical)";
                    command.Parameters.Add("@itemid", SqlDbType.NVarChar);
                    command.Parameters.Add("@inventlocationid", SqlDbType.NVarChar);
                    command.Parameters.Add("@inventbatchid", SqlDbType.NVarChar);
                    command.Parameters.Add("@hc_inventbatchid", SqlDbType.NVarChar);
                    command.Parameters.Add("@availphysical", SqlDbType.Float);
                    var rows = Regex.Split(result, ROW_DELIMITER);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        String[] data = Regex.Split(rows[i], DATA_DELIMITER);
                        if (data.Length == 5)
                        {
                            command.Parameters["@itemid"].Value = data[0];
                            command.Parameters["@inventlocationid"].Value = data[1];
                            command.Parameters["@inventbatchid"].Value = data[2];
                            command.Parameters["@hc_inventbatchid"].Value = data[3];
                            float f = 0;
                            try
                            {
                                f = float.Parse(data[4], GLOBAL_NFI);
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(data[4] + "->" + f);
                                Logger.Log("SyncULL Parse", ex);
                            }
                            command.Parameters["@availphysical"].Value = f;
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(String.Format("{0}-{1}-{2}-{3}-{4}", data[0], data[1], data[2], data[3], f));
                                Logger.Log("SyncULL ExecuteNonQuery", ex);
                            }
                        }
                    }
                }
                ConnectionPool.FreePooledConnection(connection);
            }
            catch (Exception ex)
            {
                Logger.Log("SyncULL", ex);
            }
        }

        /// <summary>
        /// Refreshes documents of type '1' and their rows. DeleteDocuments first removes the server
        /// copies (is_local=0) and their server rows while keeping rows made on the device; then
        /// the header payload and the row payload are inserted in that order. Headers need seven
        /// fields and rows five, and other rows are skipped. A failed service call happens before
        /// DeleteDocuments, so the old documents stay.
        /// </summary>
        public static void SyncSellingDocs()
        {
            try
            {
                Logger.Log("SyncSellingDocs");
                DocumentDataType result = _syncService.GetSellingDocuments();
                SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
                DeleteDocuments("1", connection);
                using (SqlCeCommand command = new SqlCeCommand())
                {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;

                    //doc
                    command.CommandText = "INSERT INTO [doc] ([id],[name],[type],[salesid],[deliverydate],[deliveryaddress],[usrid]) VALUES (@id,@name,'1',@salesId,@delDate,@delAddr,@usrid)";
                    command.Parameters.Add("@id", SqlDbType.NVarChar);
                    command.Parameters.Add("@name", SqlDbType.NVarChar);
                    command.Parameters.Add("@salesId", SqlDbType.NVarChar);
                    command.Parameters.Add("@delDate", SqlDbType.NVarChar);
                    command.Parameters.Add("@delAddr", SqlDbType.NVarChar);
                    command.Parameters.Add("@usrid", SqlDbType.NVarChar);
                    var rows = Regex.Split(result.Document, ROW_DELIMITER);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        String[] data = Regex.Split(rows[i], DATA_DELIMITER);
                        if (data.Length == 7)
                        {
                            command.Parameters["@id"].Value = data[0];
                            // The stored name is field 5 trimmed, a colon and a space, then field
                            // 3; fields " X " and "Y" give "X: Y".
                            command.Parameters["@name"].Value = data[5].ToString().Trim() + ": " + data[3];
                            command.Parameters["@salesId"].Value = data[1];
                            command.Parameters["@delDate"].Value = data[2];
                            command.Parameters["@delAddr"].Value = data[4];
                            command.Parameters["@usrid"].Value = data[6];
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(String.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", data[0], data[1], data[2], data[3], data[4], data[5], data[6]));
                                Logger.Log("SyncSellingDocs DOC ExecuteNonQuery", ex);
                            }
                        }
                    }

                    //row
                    command.CommandText = "INSERT INTO [row] ([docid],[inventtable_itemid],[inventbatchid],[qty_ordered],[qty_scanned]) VALUES (@docId,@articleId,@batchId,@qtyOrdered,@qtyScanned)";
                    command.Parameters.Clear();
                    command.Parameters.Add("@docId", SqlDbType.NVarChar);
                    command.Parameters.Add("@articleId", SqlDbType.NVarChar);
                    command.Parameters.Add("@batchId", SqlDbType.NVarChar);
                    command.Parameters.Add("@qtyOrdered", SqlDbType.Float);
                    command.Parameters.Add("@qtyScanned", SqlDbType.Float);
                    // Row fields are doc id, item, batch, scanned, then ordered: the two
                    // quantities come in the opposite order from the other document types.
                    rows = Regex.Split(result.Rows, ROW_DELIMITER);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        String[] data = Regex.Split(rows[i], DATA_DELIMITER);
                        if (data.Length == 5)
                        {
                            command.Parameters["@docId"].Value = data[0];
                            command.Parameters["@articleId"].Value = data[1];
                            command.Parameters["@batchId"].Value = data[2];
                            float qtyOrderedFl = 0;
                            try
                            {
                                // Math.Abs stores a negative quantity as positive, so "-3,5" and
                                // "3,5" both give 3.5; a value that fails to parse is logged and
                                // stored as 0.
                                qtyOrderedFl = Math.Abs(float.Parse(data[4], GLOBAL_NFI));
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(data[4] + "->" + qtyOrderedFl);
                                Logger.Log("SyncWorkDocs Parse qty", ex);
                            }
                            command.Parameters["@qtyOrdered"].Value = qtyOrderedFl;
                            float qtyScannedFl = 0;
                            try
                            {
                                qtyScannedFl = Math.Abs(float.Parse(data[3], GLOBAL_NFI));
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(data[3] + "->" + qtyScannedFl);
                                Logger.Log("SyncWorkDocs Parse qtyScanned", ex);
                            }
                            command.Parameters["@qtyScanned"].Value = qtyScannedFl;
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(String.Format("{0}-{1}-{2}-{3}-{4}", data[0], data[1], data[2], data[3], data[4]));
                                Logger.Log("SyncSellingDocs ROW ExecuteNonQuery", ex);
                            }
                        }
                    }
                }
                ConnectionPool.FreePooledConnection(connection);
            }
            catch (Exception ex)
            {
                Logger.Log("SyncSellingDocs", ex);
            }
        }

        /// <summary>
        /// Refreshes type '2' documents the same way. Headers carry id, name, user id and a
        /// force-submit integer; rows carry doc id, item, batch, location, ordered and scanned
        /// quantity. AddWorkDocumentRowOnline calls this after each accepted scan, so every
        /// accepted online scan reloads all server work documents.
        /// </summary>
        public static void SyncWorkDocs()
        {
            try
            {
                DocumentDataType result = _syncService.GetWorkDocuments();
                SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
                DeleteDocuments("2", connection);
                using (SqlCeCommand command = new SqlCeCommand())
                {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;

                    //doc
                    command.CommandText = "INSERT INTO [doc] ([id],[name],[type],[usrid],[is_force_submit]) VALUES (@id,@name,'2',@usrid,@forceSubmit)";
                    command.Parameters.Add("@id", SqlDbType.NVarChar);
                    command.Parameters.Add("@name", SqlDbType.NVarChar);
                    command.Parameters.Add("@usrid", SqlDbType.NVarChar);
                    command.Parameters.Add("@forceSubmit", SqlDbType.Bit);
                    var rows = Regex.Split(result.Document, ROW_DELIMITER);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        String[] data = Regex.Split(rows[i], DATA_DELIMITER);
                        if (data.Length == 4)
                        {
                            command.Parameters["@id"].Value = data[0];
                            command.Parameters["@name"].Value = data[1];
                            command.Parameters["@usrid"].Value = data[2];
                            try
                            {
                                // A force-submit field that is not an integer is stored as 0.
                                command.Parameters["@forceSubmit"].Value = int.Parse(data[3]);
                            }
                            catch
                            {
                                command.Parameters["@forceSubmit"].Value = 0;
                            }
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(String.Format("{0}-{1}-{2}", data[0], data[1], data[2]));
                                Logger.Log("SyncWorkDocs DOC ExecuteNonQuery", ex);
                            }
                        }
                    }

                    //row
                    command.CommandText = "INSERT INTO [row] ([docid],[inventtable_itemid],[inventbatchid],[inventlocationid],[qty_ordered],[qty_scanned]) VALUES (@docId,@articleId,@batchId,@locationId,@qtyOrdered,@qtyScanned)";
                    command.Parameters.Clear();
                    command.Parameters.Add("@docId", SqlDbType.NVarChar);
                    command.Parameters.Add("@articleId", SqlDbType.NVarChar);
                    command.Parameters.Add("@batchId", SqlDbType.NVarChar);
                    command.Parameters.Add("@locationId", SqlDbType.NVarChar);
                    command.Parameters.Add("@qtyOrdered", SqlDbType.Float);
                    command.Parameters.Add("@qtyScanned", SqlDbType.Float);
                    rows = Regex.Split(result.Rows, ROW_DELIMITER);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        String[] data = Regex.Split(rows[i], DATA_DELIMITER);
                        if (data.Length == 6)
                        {
                            command.Parameters["@docId"].Value = data[0];
                            command.Parameters["@articleId"].Value = data[1];
                            command.Parameters["@batchId"].Value = data[2];
                            command.Parameters["@locationId"].Value = data[3];
                            float qtyOrderedFl = 0;
                            try
                            {
                                qtyOrderedFl = Math.Abs(float.Parse(data[4], GLOBAL_NFI));
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(data[4] + "->" + qtyOrderedFl);
                                Logger.Log("SyncWorkDocs Parse qty", ex);
                            }
                            command.Parameters["@qtyOrdered"].Value = qtyOrderedFl;
                            float qtyScannedFl = 0;
                            try
                            {
                                qtyScannedFl = Math.Abs(float.Parse(data[5], GLOBAL_NFI));
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(data[5] + "->" + qtyScannedFl);
                                Logger.Log("SyncWorkDocs Parse qtyScanned", ex);
                            }
                            command.Parameters["@qtyScanned"].Value = qtyScannedFl;
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(String.Format("{0}-{1}-{2}-{3}-{4}-{5}", data[0], data[1], data[2], data[3], qtyOrderedFl, qtyScannedFl));
                                Logger.Log("SyncWorkDocs ROW ExecuteNonQuery", ex);
                            }
                        }
                    }
                }
                ConnectionPool.FreePooledConnection(connection);
            }
            catch (Exception ex)
            {
                Logger.Log("SyncWorkDocs", ex);
            }
        }

        /// <summary>
        /// Refreshes type '3' documents: headers are id, name and user id, rows use the same six
        /// fields as work documents. Movement documents made by CreateMovementDoc have is_local=1
        /// and are left alone by DeleteDocuments.
        /// </summary>
        public static void SyncMovementDocs()
        {
            try
            {
                DocumentDataType result = _syncService.GetMovementDocuments();
                SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
                DeleteDocuments("3", connection);
                using (SqlCeCommand command = new SqlCeCommand())
                {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;

                    //doc
                    command.CommandText = "INSERT INTO [doc] ([id],[name],[type],[usrid]) VALUES (@id,@name,'3',@usrid)";
                    command.Parameters.Add("@id", SqlDbType.NVarChar);
                    command.Parameters.Add("@name", SqlDbType.NVarChar);
                    command.Parameters.Add("@usrid", SqlDbType.NVarChar);
                    var rows = Regex.Split(result.Document, ROW_DELIMITER);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        String[] data = Regex.Split(rows[i], DATA_DELIMITER);
                        if (data.Length == 3)
                        {
                            command.Parameters["@id"].Value = data[0];
                            command.Parameters["@name"].Value = data[1];
                            command.Parameters["@usrid"].Value = data[2];
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(String.Format("{0}-{1}-{2}", data[0], data[1], data[2]));
                                Logger.Log("SyncMovementDocs DOC ExecuteNonQuery", ex);
                            }
                        }
                    }

                    //row
                    command.CommandText = "INSERT INTO [row] ([docid],[inventtable_itemid],[inventbatchid],[inventlocationid],[qty_ordered],[qty_scanned]) VALUES (@docId,@articleId,@batchId,@locationId,@qtyOrdered,@qtyScanned)";
                    command.Parameters.Clear();
                    command.Parameters.Add("@docId", SqlDbType.NVarChar);
                    command.Parameters.Add("@articleId", SqlDbType.NVarChar);
                    command.Parameters.Add("@batchId", SqlDbType.NVarChar);
                    command.Parameters.Add("@locationId", SqlDbType.NVarChar);
                    command.Parameters.Add("@qtyOrdered", SqlDbType.Float);
                    command.Parameters.Add("@qtyScanned", SqlDbType.Float);
                    rows = Regex.Split(result.Rows, ROW_DELIMITER);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        String[] data = Regex.Split(rows[i], DATA_DELIMITER);
                        if (data.Length == 6)
                        {
                            command.Parameters["@docId"].Value = data[0];
                            command.Parameters["@articleId"].Value = data[1];
                            command.Parameters["@batchId"].Value = data[2];
                            command.Parameters["@locationId"].Value = data[3];
                            float qtyOrderedFl = 0;
                            try
                            {
                                qtyOrderedFl = Math.Abs(float.Parse(data[4], GLOBAL_NFI));
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(data[4] + "->" + qtyOrderedFl);
                                Logger.Log("SyncMovementDocs Parse qty", ex);
                            }
                            command.Parameters["@qtyOrdered"].Value = qtyOrderedFl;
                            float qtyScannedFl = 0;
                            try
                            {
                                qtyScannedFl = Math.Abs(float.Parse(data[5], GLOBAL_NFI));
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(data[5] + "->" + qtyScannedFl);
                                Logger.Log("SyncMovementDocs Parse qtyScanned", ex);
                            }
                            command.Parameters["@qtyScanned"].Value = qtyScannedFl;
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(String.Format("{0}-{1}-{2}-{3}-{4}-{5}", data[0], data[1], data[2], data[3], qtyOrderedFl, qtyScannedFl));
                                Logger.Log("SyncMovementDocs ROW ExecuteNonQuery", ex);
                            }
                        }
                    }
                }
                ConnectionPool.FreePooledConnection(connection);
            }
            catch (Exception ex)
            {
                Logger.Log("SyncMovementDocs", ex);
            }
        }

        /// <summary>
        /// Refreshes type '4' documents. Headers are only id and name, so [usrid] stays null; rows
        /// use the six-field layout.
        /// </summary>
        public static void SyncComplectDocs()
        {
            try
            {
                DocumentDataType result = _syncService.GetComplectDocuments();
                SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
                DeleteDocuments("4", connection);
                using (SqlCeCommand command = new SqlCeCommand())
                {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;

                    //doc
                    command.CommandText = "INSERT INTO [doc] ([id],[name],[type]) VALUES (@id,@name,'4')";
                    command.Parameters.Add("@id", SqlDbType.NVarChar);
                    command.Parameters.Add("@name", SqlDbType.NVarChar);
                    var rows = Regex.Split(result.Document, ROW_DELIMITER);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        String[] data = Regex.Split(rows[i], DATA_DELIMITER);
                        if (data.Length == 2)
                        {
                            command.Parameters["@id"].Value = data[0];
                            command.Parameters["@name"].Value = data[1];
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(String.Format("{0}-{1}", data[0], data[1]));
                                Logger.Log("SyncComplectDocs DOC ExecuteNonQuery", ex);
                            }
                        }
                    }

                    //row
                    command.CommandText = "INSERT INTO [row] ([docid],[inventtable_itemid],[inventbatchid],[inventlocationid],[qty_ordered],[qty_scanned]) VALUES (@docId,@articleId,@batchId,@locationId,@qtyOrdered,@qtyScanned)";
                    command.Parameters.Clear();
                    command.Parameters.Add("@docId", SqlDbType.NVarChar);
                    command.Parameters.Add("@articleId", SqlDbType.NVarChar);
                    command.Parameters.Add("@batchId", SqlDbType.NVarChar);
                    command.Parameters.Add("@locationId", SqlDbType.NVarChar);
                    command.Parameters.Add("@qtyOrdered", SqlDbType.Float);
                    command.Parameters.Add("@qtyScanned", SqlDbType.Float);
                    rows = Regex.Split(result.Rows, ROW_DELIMITER);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        String[] data = Regex.Split(rows[i], DATA_DELIMITER);
                        if (data.Length == 6)
                        {
                            command.Parameters["@docId"].Value = data[0];
                            command.Parameters["@articleId"].Value = data[1];
                            command.Parameters["@batchId"].Value = data[2];
                            command.Parameters["@locationId"].Value = data[3];
                            float qtyOrderedFl = 0;
                            try
                            {
                                qtyOrderedFl = Math.Abs(float.Parse(data[4], GLOBAL_NFI));
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(data[4] + "->" + qtyOrderedFl);
                                Logger.Log("SyncComplectDocs Parse qty", ex);
                            }
                            command.Parameters["@qtyOrdered"].Value = qtyOrderedFl;
                            float qtyScannedFl = 0;
                            try
                            {
                                qtyScannedFl = Math.Abs(float.Parse(data[5], GLOBAL_NFI));
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(data[5] + "->" + qtyScannedFl);
                                Logger.Log("SyncComplectDocs Parse qtyScanned", ex);
                            }
                            command.Parameters["@qtyScanned"].Value = qtyScannedFl;
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(String.Format("{0}-{1}-{2}-{3}-{4}-{5}", data[0], data[1], data[2], data[3], qtyOrderedFl, qtyScannedFl));
                                Logger.Log("SyncComplectDocs ROW ExecuteNonQuery", ex);
                            }
                        }
                    }
                }
                ConnectionPool.FreePooledConnection(connection);
            }
            catch (Exception ex)
            {
                Logger.Log("SyncComplectDocs", ex);
            }
        }

        /// <summary>
        /// Refreshes type '5' documents with the same two-field headers and six-field rows as
        /// SyncComplectDocs; GetInventoryDocRows later shows the ordered quantity under [Laos].
        /// </summary>
        public static void SyncInventoryDocs()
        {
            try
            {
                DocumentDataType result = _syncService.GetInventoryDocuments();
                SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
                DeleteDocuments("5", connection);
                using (SqlCeCommand command = new SqlCeCommand())
                {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;

                    //doc
                    command.CommandText = "INSERT INTO [doc] ([id],[name],[type]) VALUES (@id,@name,'5')";
                    command.Parameters.Add("@id", SqlDbType.NVarChar);
                    command.Parameters.Add("@name", SqlDbType.NVarChar);
                    var rows = Regex.Split(result.Document, ROW_DELIMITER);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        String[] data = Regex.Split(rows[i], DATA_DELIMITER);
                        if (data.Length == 2)
                        {
                            command.Parameters["@id"].Value = data[0];
                            command.Parameters["@name"].Value = data[1];
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(String.Format("{0}-{1}", data[0], data[1]));
                                Logger.Log("SyncInventoryDocs DOC ExecuteNonQuery", ex);
                            }
                        }
                    }

                    //row
                    command.CommandText = "INSERT INTO [row] ([docid],[inventtable_itemid],[inventbatchid],[inventlocationid],[qty_ordered],[qty_scanned]) VALUES (@docId,@articleId,@batchId,@locationId,@qtyOrdered,@qtyScanned)";
                    command.Parameters.Clear();
                    command.Parameters.Add("@docId", SqlDbType.NVarChar);
                    command.Parameters.Add("@articleId", SqlDbType.NVarChar);
                    command.Parameters.Add("@batchId", SqlDbType.NVarChar);
                    command.Parameters.Add("@locationId", SqlDbType.NVarChar);
                    command.Parameters.Add("@qtyOrdered", SqlDbType.Float);
                    command.Parameters.Add("@qtyScanned", SqlDbType.Float);
                    rows = Regex.Split(result.Rows, ROW_DELIMITER);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        String[] data = Regex.Split(rows[i], DATA_DELIMITER);
                        if (data.Length == 6)
                        {
                            command.Parameters["@docId"].Value = data[0];
                            command.Parameters["@articleId"].Value = data[1];
                            command.Parameters["@batchId"].Value = data[2];
                            command.Parameters["@locationId"].Value = data[3];
                            float qtyOrderedFl = 0;
                            try
                            {
                                qtyOrderedFl = Math.Abs(float.Parse(data[4], GLOBAL_NFI));
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(data[4] + "->" + qtyOrderedFl);
                                Logger.Log("SyncInventoryDocs Parse qty", ex);
                            }
                            command.Parameters["@qtyOrdered"].Value = qtyOrderedFl;
                            float qtyScannedFl = 0;
                            try
                            {
                                qtyScannedFl = Math.Abs(float.Parse(data[5], GLOBAL_NFI));
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(data[5] + "->" + qtyScannedFl);
                                Logger.Log("SyncInventoryDocs Parse qtyScanned", ex);
                            }
                            command.Parameters["@qtyScanned"].Value = qtyScannedFl;
                            try
                            {
                                command.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                Logger.Log(String.Format("{0}-{1}-{2}-{3}-{4}-{5}", data[0], data[1], data[2], data[3], qtyOrderedFl, qtyScannedFl));
                                Logger.Log("SyncInventoryDocs ROW ExecuteNonQuery", ex);
                            }
                        }
                    }
                }
                ConnectionPool.FreePooledConnection(connection);
            }
            catch (Exception ex)
            {
                Logger.Log("SyncInventoryDocs", ex);
            }
        }

        /// <summary>
        /// Finds or creates the buying document (type '6') for an entered id and returns its [doc]
        /// row, or null. When connected it asks the service: a four-field answer (id, name, sales
        /// id, delivery date) is inserted or updated as a server document, its server rows are
        /// replaced and the received rows added. Any other answer, or being offline, creates a
        /// device document with empty name and sales id and the current date as dd.MM.yyyy, unless
        /// one with that id exists. Exceptions are logged and the final lookup still runs.
        /// </summary>
        public static DataRow TrySyncBuyingDoc(String docIdEntered)
        {
            DataRow result = null;
            //1. otsida docuement main dataga
            try
            {
                // IsConnected reflects only the last timer sample, so a call made just after the
                // network drops still tries the service and can wait up to the proxy timeout.
                if (IsConnected)
                {
                    //2. kui ei leia (timeout) siis teha lokaalne dok
                    DocumentDataType outResult = _syncService.GetBuyingDocument(docIdEntered);
                    //3. kui leiab, siis synk
                    String[] dataMain = Regex.Split(outResult.Document, DATA_DELIMITER);
                    if (dataMain.Length == 4)
                    {
                        String docId = dataMain[0].ToString();
                        String name = dataMain[1].ToString();
                        String salesId = dataMain[2].ToString();
                        String deliveryDate = dataMain[3].ToString();
                        SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
                        //doc
                        int count = 0;
                        // COUNT(*) comes back as an int; if the query fails, count stays 0 and
                        // CreateNewBuyingDoc checks again before inserting.
                        using (SqlCeCommand command = new SqlCeCommand("SELECT COUNT(*) FROM [doc] WHERE [id]=@id", connection))
                        {
                            command.Parameters.AddWithValue("@id", docId);
                            try
                            {
                                Object o = command.ExecuteScalar();
                                if (o != null)
                                {
                                    count = (int)o;
                                }
                            }
                            catch (Exception e)
                            {
                                Logger.Log("TrySyncBuyingDoc get doc count", e);
                            }
                        }
                        // For an existing header the fields are refreshed and is_local is set to
                        // 0, so a document first created offline becomes a server document once
                        // the service knows it.
                        if (count <= 0)
                        {
                            CreateNewBuyingDoc(docId, name, salesId, deliveryDate, connection, false);
                        }
                        else
                        {
                            using (SqlCeCommand command = new SqlCeCommand("UPDATE [doc] SET [name]=@name,[salesid]=@salesid,[deliverydate]=@deliverydate,[is_local]=0 WHERE [id]=@id", connection))
                            {
                                command.Parameters.AddWithValue("@name", name);
                                command.Parameters.AddWithValue("@salesid", salesId);
                                command.Parameters.AddWithValue("@deliverydate", deliveryDate);
                                command.Parameters.AddWithValue("@id", docId);
                                try
                                {
                                    command.ExecuteNonQuery();
                                }
                                catch (Exception e)
                                {
                                    Logger.Log(String.Format("{0}-{1}-{2}-{3}", docId, name, salesId, deliveryDate));
                                    Logger.Log("TrySyncBuyingDoc UPDATE ExecuteNonQuery", e);
                                }
                            }
                            // Only server rows are deleted; scans made on the device (is_local=1)
                            // remain and are joined by the fresh server rows below.
                            using (SqlCeCommand command = new SqlCeCommand("DELETE FROM [row] WHERE [docid]=@docId AND [is_local]=0", connection))
                            {
                                command.Parameters.AddWithValue("@docId", docId);
                                try
                                {
                                    command.ExecuteNonQuery();
                                }
                                catch (Exception e)
                                {
                                    Logger.Log(String.Format("{0}", docId));
                                    Logger.Log("TrySyncBuyingDoc DELETE ExecuteNonQuery", e);
                                }
                            }
                        }
                        //row
                        using (SqlCeCommand command = new SqlCeCommand("INSERT INTO [row] ([docid],[inventtable_itemid],[inventbatchid],[inventlocationid],[qty_ordered],[qty_scanned]) VALUES (@docId,@articleId,@batchId,@locationId,@qtyOrdered,@qtyScanned)", connection))
                        {
                            command.Parameters.Add("@docId", SqlDbType.NVarChar);
                            command.Parameters.Add("@articleId", SqlDbType.NVarChar);
                            command.Parameters.Add("@batchId", SqlDbType.NVarChar);
                            command.Parameters.Add("@locationId", SqlDbType.NVarChar);
                            command.Parameters.Add("@qtyOrdered", SqlDbType.Float);
                            command.Parameters.Add("@qtyScanned", SqlDbType.Float);
                            // Each row carries its own doc id field, which is inserted as sent
                            // even if it differs from docId.
                            var rows = Regex.Split(outResult.Rows, ROW_DELIMITER);
                            for (int i = 0; i < rows.Length; i++)
                            {
                                String[] data = Regex.Split(rows[i], DATA_DELIMITER);
                                if (data.Length == 6)
                                {
                                    command.Parameters["@docId"].Value = data[0];
                                    command.Parameters["@articleId"].Value = data[1];
                                    command.Parameters["@batchId"].Value = data[2];
                                    command.Parameters["@locationId"].Value = data[3];
                                    float qtyOrderedFl = 0;
                                    try
                                    {
                                        qtyOrderedFl = Math.Abs(float.Parse(data[4], GLOBAL_NFI));
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(data[4] + "->" + qtyOrderedFl);
                                        Logger.Log("TrySyncBuyingDoc Parse qty", ex);
                                    }
                                    command.Parameters["@qtyOrdered"].Value = qtyOrderedFl;
                                    float qtyScannedFl = 0;
                                    try
                                    {
                                        qtyScannedFl = Math.Abs(float.Parse(data[5], GLOBAL_NFI));
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(data[5] + "->" + qtyScannedFl);
                                        Logger.Log("TrySyncBuyingDoc Parse qtyScanned", ex);
                                    }
                                    command.Parameters["@qtyScanned"].Value = qtyScannedFl;
                                    try
                                    {
                                        command.ExecuteNonQuery();
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.Log(String.Format("{0}-{1}-{2}-{3}-{4}-{5}", data[0], data[1], data[2], data[3], qtyOrderedFl, qtyScannedFl));
                                        Logger.Log("TrySyncBuyingDoc ROW ExecuteNonQuery", ex);
                                    }
                                }
                            }
                        }
                        ConnectionPool.FreePooledConnection(connection);
                    }
                    else
                    {
                        // An answer that does not split into four fields, such as an empty
                        // document string, is treated as not found and a device document is
                        // created under the entered id.
                        SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
                        CreateNewBuyingDoc(docIdEntered, String.Empty, String.Empty, DateTime.Now.ToString("dd.MM.yyyy"), connection, true);
                        ConnectionPool.FreePooledConnection(connection);
                    }
                }
                else
                {
                    SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
                    CreateNewBuyingDoc(docIdEntered, String.Empty, String.Empty, DateTime.Now.ToString("dd.MM.yyyy"), connection, true);
                    ConnectionPool.FreePooledConnection(connection);
                }
            }
            catch (Exception e)
            {
                Logger.Log("TrySyncBuyingDoc", e);
            }
            //4. get doc and return
            SqlCeConnection connection2 = ConnectionPool.GetPooledConnection(_connectionString);
            // The lookup uses docIdEntered, so if the service answered with a different id the row
            // read here is the one stored under the entered id. The result is null when no row
            // matches, for example when the service call threw before any document was created.
            DataTable resultTable = new DataTable("docs");
            using (SqlCeCommand command = new SqlCeCommand("SELECT [id],[name],[type],[salesid],[deliverydate],[is_local] FROM [doc] WHERE [id]=@id", connection2))
            {
                command.Parameters.AddWithValue("@id", docIdEntered);
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    resultTable.Load(reader);
                }
            }
            ConnectionPool.FreePooledConnection(connection2);
            if (resultTable.Rows.Count > 0)
            {
                result = resultTable.Rows[0];
            }
            return result;
        }

        /// <summary>
        /// Inserts a type '6' header only when no [doc] row with that id exists, of any type.
        /// isLocal becomes the literal 1 or 0 in the SQL text while the other values are
        /// parameters. Failures are logged and swallowed, so the caller cannot tell whether a row
        /// was added. The connection belongs to the caller and is not freed here.
        /// </summary>
        private static void CreateNewBuyingDoc(String docId, String name, String salesId, String deliveryDate, SqlCeConnection connection, bool isLocal)
        {
            int count = 0;
            using (SqlCeCommand command = new SqlCeCommand("SELECT COUNT(*) FROM [doc] WHERE [id]=@id", connection))
            {
                command.Parameters.AddWithValue("@id", docId);
                try
                {
                    Object o = command.ExecuteScalar();
                    if (o != null)
                    {
                        count = (int)o;
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(String.Format("{0}-{1}-{2}-{3}", docId, name, salesId, deliveryDate));
                    Logger.Log("TrySyncBuyingDoc COUNT ExecuteNonQuery", e);
                }
            }
            if (count == 0)
            {
                using (SqlCeCommand command = new SqlCeCommand("INSERT INTO [doc] ([id],[name],[type],[salesid],[deliverydate],[is_local]) VALUES (@id,@name,'6',@salesid,@deliverydate," + (isLocal ? "1" : "0") + ")", connection))
                {
                    command.Parameters.AddWithValue("@id", docId);
                    command.Parameters.AddWithValue("@name", name);
                    command.Parameters.AddWithValue("@salesid", salesId);
                    command.Parameters.AddWithValue("@deliverydate", deliveryDate);
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        Logger.Log(String.Format("{0}-{1}-{2}-{3}", docId, name, salesId, deliveryDate));
                        Logger.Log("TrySyncBuyingDoc INSERT ExecuteNonQuery", e);
                    }
                }
            }
        }

        /// <summary>
        /// Removes server copies (is_local=0) of one document type before a resync: ids are read
        /// first, then each header is deleted, then each of those ids' rows with is_local=0. Rows
        /// with is_local=1 are kept even though their header is gone, and the resync inserts the
        /// header again if the server still lists it. Headers created on the device are untouched.
        /// It runs on the caller's connection and lets exceptions reach the caller's catch.
        /// </summary>
        private static void DeleteDocuments(String docType, SqlCeConnection connection)
        {
            List<String> ids = new List<String>();
            using (SqlCeCommand command = new SqlCeCommand())
            {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = "SELECT [id] FROM [doc] WHERE [type]=@type AND [is_local]=0";
                command.Parameters.AddWithValue("@type", docType);
                // Ids are collected into a list so the reader is closed before the same command is
                // reused for the deletes.
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ids.Add(reader[0].ToString());
                    }
                }
                if (ids.Count > 0)
                {
                    command.Parameters.Clear();
                    command.Parameters.Add("@id", SqlDbType.NVarChar);
                    command.CommandText = "DELETE FROM [doc] WHERE [id]=@id";
                    foreach (String id in ids)
                    {
                        command.Parameters["@id"].Value = id;
                        command.ExecuteNonQuery();
                    }
                    command.CommandText = "DELETE FROM [row] WHERE [docid]=@id AND [is_local]=0";
                    foreach (String id in ids)
                    {
                        command.Parameters["@id"].Value = id;
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Asks the service directly for stock of a store and item; nothing is read from or written
        /// to the local database. The fourth and sixth service arguments are passed as true. On any
        /// failure an empty, unnamed table is returned, so callers see an error the same way as no
        /// stock.
        /// </summary>
        public static DataTable ShowStoreState(String store, String item, bool sumStores, bool showBatches)
        {
            DataTable result = new DataTable();
            try
            {
                result = _syncService.GetStoreState(store, item, sumStores, true, showBatches, true);
                result.TableName = "rows";
            }
            catch (Exception e)
            {
                Logger.Log("ShowStoreState", e);
            }
            return result;
        }

        /// <summary>
        /// Sends only codes starting with "00" to the service, with the current UserId, and returns
        /// its answer as is, null included. Codes with another prefix, and codes whose service call
        /// throws, come back unchanged.
        /// </summary>
        public static String RefactorUllCode(String scannedCode)
        {
            String code = scannedCode;
            if (scannedCode.StartsWith("00"))
            {
                try
                {
                    code = _syncService.RefactorCode(UserId, scannedCode);
                }
                catch (Exception e)
                {
                    Logger.Log("RefactorUllCode", e);
                }
            }
            return code;
        }

        /// <summary>
        /// Sends one selling scan straight to the service and returns its reply text; nothing is
        /// stored locally. An empty userId falls back to UserId. Exceptions do not escape: the
        /// reply becomes "LOCAL_ERROR: " followed by the exception text, so callers can tell a
        /// local failure from a server reply by that prefix.
        /// </summary>
        public static String SendSellingDocDataRow(String docId, String artId, String batchId, String userId)
        {
            String result = String.Empty;
            try
            {
                if (String.IsNullOrEmpty(userId))
                {
                    userId = UserId;
                }
                Logger.Log(String.Format("SendSellingDocDataRow: docId:{0}, artId:{1}, batchId:{2}, userId:{3}", docId, artId, batchId, userId));
                result = _syncService.SendSellingDocDataRow(docId, artId, batchId, userId);
                Logger.Log("SendSellingDocDataRow got answer: " + result);
            }
            catch (Exception e)
            {
                result = "LOCAL_ERROR: " + e;
                Logger.Log("SendSellingDocDataRow", e);
            }
            return result;
        }

        /// <summary>
        /// Same as SendSellingDocDataRow for work documents, with a location. The service gets
        /// false and true as its two flags, whereas AddWorkDocumentRowOnline and the resend pass
        /// true for both.
        /// </summary>
        public static String SendWorkDocDataRow(String docId, String artId, String batchId, String locationId, String userId)
        {
            String result = String.Empty;
            try
            {
                if (String.IsNullOrEmpty(userId))
                {
                    userId = UserId;
                }
                Logger.Log(String.Format("SendWorkDocDataRow: docId:{0}, artId:{1}, batchId:{2}, locationId:{3}, userId:{4}", docId, artId, batchId, locationId, userId));
                result = _syncService.SendWorkDocDataRow(docId, artId, batchId, locationId, userId, false, true);
                Logger.Log("SendWorkDocDataRow got answer: " + result);
            }
            catch (Exception e)
            {
                result = "LOCAL_ERROR: " + e;
                Logger.Log("SendWorkDocDataRow", e);
            }
            return result;
        }

        /// <summary>
        /// Movement scans are sent without a document id: the service gets only item, batch,
        /// location and user.
        /// </summary>
        public static String SendMovementDocDataRow(String artId, String batchId, String locationId, String userId)
        {
            String result = String.Empty;
            try
            {
                if (String.IsNullOrEmpty(userId))
                {
                    userId = UserId;
                }
                Logger.Log(String.Format("SendMovementDocDataRow: artId:{0}, batchId:{1}, locationId:{2}, userId:{3}", artId, batchId, locationId, userId));
                result = _syncService.SendMovementDocDataRow(artId, batchId, locationId, userId);
                Logger.Log("SendMovementDocDataRow got answer: " + result);
            }
            catch (Exception e)
            {
                result = "LOCAL_ERROR: " + e;
                Logger.Log("SendMovementDocDataRow", e);
            }
            return result;
        }

        /// <summary>
        /// Passes the caller's amount string on unparsed; unlike the selling, work and movement
        /// sends, this one carries a quantity.
        /// </summary>
        public static String SendComplectDocDataRow(String docId, String artId, String batchId, String locationId, String userId, String amount)
        {
            String result = String.Empty;
            try
            {
                if (String.IsNullOrEmpty(userId))
                {
                    userId = UserId;
                }
                Logger.Log(String.Format("SendComplectDocDataRow: docId:{0}, artId:{1}, batchId:{2}, locationId:{3}, userId:{4}, amount:{5}", docId, artId, batchId, locationId, userId, amount));
                result = _syncService.SendComplectDocDataRow(docId, artId, batchId, locationId, userId, amount);
                Logger.Log("SendComplectDocDataRow got answer: " + result);
            }
            catch (Exception e)
            {
                result = "LOCAL_ERROR: " + e;
                Logger.Log("SendComplectDocDataRow", e);
            }
            return result;
        }

        /// <summary>
        /// Same shape as SendComplectDocDataRow, calling the inventory endpoint.
        /// </summary>
        public static String SendInventoryDocDataRow(String docId, String artId, String batchId, String locationId, String userId, String amount)
        {
            String result = String.Empty;
            try
            {
                if (String.IsNullOrEmpty(userId))
                {
                    userId = UserId;
                }
                Logger.Log(String.Format("SendInventoryDocDataRow: docId:{0}, artId:{1}, batchId:{2}, locationId:{3}, userId:{4}, amount:{5}", docId, artId, batchId, locationId, userId, amount));
                result = _syncService.SendInventoryDocDataRow(docId, artId, batchId, locationId, userId, amount);
                Logger.Log("SendInventoryDocDataRow got answer: " + result);
            }
            catch (Exception e)
            {
                result = "LOCAL_ERROR: " + e;
                Logger.Log("SendInventoryDocDataRow", e);
            }
            return result;
        }

        /// <summary>
        /// Same shape as SendComplectDocDataRow, calling the buying endpoint.
        /// </summary>
        public static String SendBuyingDocDataRow(String docId, String artId, String batchId, String locationId, String userId, String amount)
        {
            String result = String.Empty;
            try
            {
                if (String.IsNullOrEmpty(userId))
                {
                    userId = UserId;
                }
                Logger.Log(String.Format("SendBuyingDocDataRow: docId:{0}, artId:{1}, batchId:{2}, locationId:{3}, userId:{4}, amount:{5}", docId, artId, batchId, locationId, userId, amount));
                result = _syncService.SendBuyingDocDataRow(docId, artId, batchId, locationId, userId, amount);
                Logger.Log("SendBuyingDocDataRow got answer: " + result);
            }
            catch (Exception e)
            {
                result = "LOCAL_ERROR: " + e;
                Logger.Log("SendBuyingDocDataRow", e);
            }
            return result;
        }

        /// <summary>
        /// Tries to record a work scan on the server first, as the current UserId with both flags
        /// true. An empty reply or "OK" in any letter case counts as success and reloads all work
        /// documents through SyncWorkDocs, which brings the accepted scan back as a server row. Any
        /// other reply, LOCAL_ERROR included, stores the scan as a local row with is_auto=1, which
        /// TrySyncWorkDocumentRowOnline resends on the next change to connected. The reply is
        /// returned either way.
        /// </summary>
        public static String AddWorkDocumentRowOnline(String docId, String artId, String batchId, String locationId, String ullCode)
        {
            #region send data by web service
            String result = String.Empty;
            try
            {
                Logger.Log(String.Format("SendWorkDocDataRow: docId:{0}, artId:{1}, batchId:{2}, locationId:{3}, userId:{4}", docId, artId, batchId, locationId, UserId));
                result = _syncService.SendWorkDocDataRow(docId, artId, batchId, locationId, UserId, true, true);
                Logger.Log("SendWorkDocDataRow got answer: " + result);
            }
            catch (Exception e)
            {
                result = "LOCAL_ERROR: " + e;
                Logger.Log("SendWorkDocDataRow", e);
            }
            #endregion
            // Example: "ok" upper-cases to "OK" and counts as success; "OK " with a trailing space
            // does not.
            if (String.IsNullOrEmpty(result) || result.ToUpper().Equals("OK"))
            {
                SyncWorkDocs();
            }
            else
            {
                AddWorkAndMovementDocumentRow(docId, artId, batchId, locationId, true, ullCode);
            }
            return result;
        }

        /// <summary>
        /// Resends queued automatic work rows: rows with is_local=1 and is_auto=1 whose header has
        /// type '2', ordered by batch id descending. Each row goes to the service under its own
        /// stored employee id; on an empty or "OK" reply it is deleted by [ident], otherwise it
        /// stays queued. Rows with is_auto=0 are never sent here. An exception from the query
        /// reaches the caller, while an exception from one send is caught and keeps that row.
        /// </summary>
        public static void TrySyncWorkDocumentRowOnline()
        {
            #region load all locals
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            DataTable resultTable = new DataTable("rows");
            // The join on [doc] means a queued row whose header no longer exists is not picked up.
            using (SqlCeCommand command = new SqlCeCommand("SELECT r.[ident],r.[docid],r.[inventtable_itemid],r.[inventbatchid],r.[inventlocationid],r.[empltable_emplid],r.[qty_scanned],d.[name] AS [doc_desc] FROM [row] AS r, [doc] AS d WHERE r.[docid]=d.[id] AND d.[type]='2' AND r.[is_local]=1 AND r.[is_auto]=1 ORDER BY r.[inventbatchid] DESC", connection))
            {
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    resultTable.Load(reader);
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            #endregion

            #region send all locals and update
            if (resultTable.Rows.Count > 0)
            {
                foreach (DataColumn dc in resultTable.Columns)
                {
                    dc.ReadOnly = false;
                }
                // Rows are copied into a list and the head is removed on each pass, so each row is
                // sent once per call whatever the reply.
                List<DataRow> drs = new List<DataRow>();
                foreach (DataRow dr in resultTable.Rows)
                {
                    drs.Add(dr);
                }
                while (drs.Count > 0)
                {
                    DataRow dr = drs[0];
                    #region send data by web service
                    String result = String.Empty;
                    try
                    {
                        result = _syncService.SendWorkDocDataRow(dr["docid"].ToString(),
                            dr["inventtable_itemid"].ToString(),
                            dr["inventbatchid"].ToString(),
                            dr["inventlocationid"].ToString(),
                            dr["empltable_emplid"].ToString(),
                            true,
                            true);
                        Logger.Log("TrySyncWorkDocumentRowOnline got answer: " + result);
                    }
                    catch (Exception e)
                    {
                        result = "LOCAL_ERROR: " + e;
                        Logger.Log("SendWorkDocDataRow", e);
                    }
                    #endregion
                    // Only the deletion depends on the reply; the row leaves the list either way,
                    // so the loop ends after one pass over all rows.
                    if (String.IsNullOrEmpty(result) || result.ToUpper().Equals("OK"))
                    {
                        DeleteDocRow(dr["ident"].ToString());
                    }
                    drs.Remove(dr);
                }
                // Local work documents whose rows have all been sent now have no local rows left,
                // so they are removed here; other types' local documents are not touched.
                DeleteEmptyLocalDocs("2");
            }
            #endregion
        }

        /// <summary>
        /// Finds employees whose [hcdolphinpassword] equals the typed password in the local table
        /// filled by SyncUsers, so login works offline but only for users present at the last sync.
        /// It succeeds only when exactly one row matches. The static user fields are assigned while
        /// rows are read: with no match they keep their earlier values, and with two matches they
        /// hold the second row's values although false is returned.
        /// </summary>
        public static bool Login(String password, bool onlyMyDataChecked)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand())
            {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = "SELECT [emplid],[name],[submit] FROM [empltable] WHERE [hcdolphinpassword]=@password";
                command.Parameters.AddWithValue("@password", password);
                SqlCeDataReader reader = command.ExecuteReader();
                var matches = 0;
                while (reader.Read())
                {
                    UserId = reader.GetString(reader.GetOrdinal("emplid"));
                    UserName = reader.GetString(reader.GetOrdinal("name"));
                    // Only the value 1 turns submit mode on.
                    IsSubmitMode = reader.GetInt32(reader.GetOrdinal("submit")) == 1;
                    UserPass = password;
                    IsUserDataMode = onlyMyDataChecked;
                    matches++;
                }
                reader.Close();
                if (matches != 1)
                {
                    ConnectionPool.FreePooledConnection(connection);
                    return false;
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return true;
        }

        /// <summary>
        /// True when the store id is in [inventlocation] as last filled by SyncStores; an empty
        /// table makes every id absent.
        /// </summary>
        public static bool IsStorePresent(String storeId)
        {
            bool result = false;
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand("SELECT COUNT(*) FROM [inventlocation] WHERE [inventlocationid]=@storeId", connection))
            {
                command.Parameters.AddWithValue("@storeId", storeId);
                Object o = command.ExecuteScalar();
                if (o != null)
                {
                    int count = (int)o;
                    result = count > 0;
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return result;
        }

        /// <summary>
        /// True when any row of the document has the item, whether it came from the server or was
        /// scanned here, and whatever its quantities.
        /// </summary>
        public static bool IsArticlePresentInDocument(String docId, String artId)
        {
            bool result = false;
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand("SELECT COUNT(*) FROM [row] WHERE [docid]=@docId AND [inventtable_itemid]=@artId", connection))
            {
                command.Parameters.AddWithValue("@docId", docId);
                command.Parameters.AddWithValue("@artId", artId);
                Object o = command.ExecuteScalar();
                if (o != null)
                {
                    int count = (int)o;
                    result = count > 0;
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return result;
        }

        /// <summary>
        /// Checks the article catalogue from SyncArticles; rows whose item is not there are also
        /// dropped by the inner joins in the Get*DocRows queries.
        /// </summary>
        public static bool IsArticlePresentInDatabase(String artId)
        {
            bool result = false;
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand("SELECT COUNT(*) FROM [inventtable] WHERE [itemid]=@artId", connection))
            {
                command.Parameters.AddWithValue("@artId", artId);
                Object o = command.ExecuteScalar();
                if (o != null)
                {
                    int count = (int)o;
                    result = count > 0;
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return result;
        }

        /// <summary>
        /// Runs the same query as IsArticlePresentInDocument, but takes the item first and the
        /// document second.
        /// </summary>
        public static bool IsArticlePresentInConnectedSalesDoc(String artId, String docId)
        {
            bool result = false;
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand("SELECT COUNT(*) FROM [row] WHERE [docid]=@docId AND [inventtable_itemid]=@artId", connection))
            {
                command.Parameters.AddWithValue("@docId", docId);
                command.Parameters.AddWithValue("@artId", artId);
                Object o = command.ExecuteScalar();
                if (o != null)
                {
                    int count = (int)o;
                    result = count > 0;
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return result;
        }

        /// <summary>
        /// Checks that amount still fits within what the linked sales document ordered: it sums
        /// [qty_scanned] for the item in docId, sums [qty_ordered] for the item in salesDocId, and
        /// returns ordered minus scanned &gt;= amount. Example: 100 ordered and 60 scanned with
        /// amount 40 gives true; amount 41 gives false.
        /// </summary>
        public static bool IsArticleAvailableAmountPresentInConnectedSalesDoc(String docId, String artId, String salesDocId, float amount)
        {
            float result = 0;
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand("SELECT SUM([qty_scanned]) FROM [row] WHERE [docid]=@docId AND [inventtable_itemid]=@artId", connection))
            {
                command.Parameters.AddWithValue("@docId", docId);
                command.Parameters.AddWithValue("@artId", artId);
                Object o = command.ExecuteScalar();
                // SUM over no rows yields DBNull rather than null; its empty string fails
                // float.Parse, the exception is swallowed and result stays 0.
                if (o != null)
                {
                    try
                    {
                        // Parsed with the current culture, the same culture ToString used, so the
                        // value round-trips.
                        result = float.Parse(o.ToString());
                    }
                    catch
                    {
                    }
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            float initAmount = getInitialAmountToScanInMTdoc(artId, salesDocId);
            return initAmount - result >= amount;
        }

        /// <summary>
        /// Total ordered quantity of an item across the rows of salesDocId, or 0 when there are no
        /// such rows or the sum cannot be parsed.
        /// </summary>
        private static float getInitialAmountToScanInMTdoc(String artId, String salesDocId)
        {
            float result = 0;
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand("SELECT SUM([qty_ordered]) FROM [row] WHERE [docid]=@docId AND [inventtable_itemid]=@artId", connection))
            {
                command.Parameters.AddWithValue("@docId", salesDocId);
                command.Parameters.AddWithValue("@artId", artId);
                Object o = command.ExecuteScalar();
                if (o != null)
                {
                    try
                    {
                        result = float.Parse(o.ToString());
                    }
                    catch
                    {
                    }
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return result;
        }

        /// <summary>
        /// Warns unless the amount equals the part of the ordered total that does not fill a whole
        /// pallet. Example: pallet size 100 and 250 ordered leave a remainder of 50, so amount 50
        /// returns false and amount 100 returns true. When the ordered total is a whole number of
        /// pallets the remainder is 0 and any non-zero amount warns. Articles with no pallet size,
        /// or a size of 0, never warn.
        /// </summary>
        public static bool IsScannedAmountNeedWarning(String artId, float amount, String salesDocId)
        {
            float pQty = GetArticleDefaultPaletteQty(artId);
            if (pQty > 0)
            {
                float initAmount = getInitialAmountToScanInMTdoc(artId, salesDocId);
                float rest = initAmount % pQty;
                return !(rest == amount);
            }
            return false;
        }

        /// <summary>
        /// Reads the pallet size stored by SyncArticles, or 0 when the article is unknown or the
        /// value cannot be converted. The value is written with GLOBAL_NFI and parsed back with it,
        /// so the comma separator round-trips whatever the device culture.
        /// </summary>
        public static float GetArticleDefaultPaletteQty(String artId)
        {
            float result = 0;
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand("SELECT defaultpalletqty FROM [inventtable] WHERE [itemid]=@artId", connection))
            {
                command.Parameters.AddWithValue("@artId", artId);
                Object o = command.ExecuteScalar();
                if (o != null)
                {
                    try
                    {
                        result = float.Parse(Convert.ToString(o, GLOBAL_NFI), GLOBAL_NFI);
                    }
                    catch
                    {
                    }
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return result;
        }

        /// <summary>
        /// True when any row of the document has this item and batch, whether it came from the
        /// server or was scanned here; the location is not compared.
        /// </summary>
        public static bool IsArticleAndBatchAllreadyScanned(String docId, String artId, String batchId)
        {
            bool result = false;
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand("SELECT COUNT(*) FROM [row] WHERE [docid]=@docId AND [inventtable_itemid]=@artId AND [inventbatchid]=@batchId", connection))
            {
                command.Parameters.AddWithValue("@docId", docId);
                command.Parameters.AddWithValue("@artId", artId);
                command.Parameters.AddWithValue("@batchId", batchId);
                Object o = command.ExecuteScalar();
                if (o != null)
                {
                    int count = (int)o;
                    result = count > 0;
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return result;
        }

        /// <summary>
        /// Lists documents of one type. selectParams and orderBy are placed verbatim into the SQL
        /// text by String.Format, so they must be valid column lists; only the type and the user id
        /// are parameters. For types '1' to '3' with IsUserDataMode on, only documents whose
        /// [usrid] equals UserId are returned; a null UserId is compared as an empty string, which
        /// never matches a null [usrid].
        /// </summary>
        public static DataTable GetDocs(String type, String selectParams, String orderBy)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            DataTable result = new DataTable("docs");
            String addString = String.Empty;
            if (IsUserDataMode == true && (type.Equals("1") || type.Equals("2") || type.Equals("3")))
            {
                addString = " AND [usrid]=@usrid";
            }
            // Example: selectParams "[id],[name]" and orderBy "[name]" give SELECT [id],[name]
            // FROM [doc] WHERE [type]=@type ORDER BY [name], with the usrid condition placed
            // before ORDER BY when filtering.
            using (SqlCeCommand command = new SqlCeCommand(String.Format("SELECT {0} FROM [doc] WHERE [type]=@type" + addString + " ORDER BY {1}", selectParams, orderBy), connection))
            {
                command.Parameters.AddWithValue("@type", type);
                if (addString.Length > 0)
                {
                    command.Parameters.AddWithValue("@usrid", UserId ?? String.Empty);
                }
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    result.Load(reader);
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return result;
        }

        /// <summary>
        /// Summarises a work document per item and location, with scanned and ordered totals and
        /// article data under the aliases shown. The inner join on [inventtable] drops rows whose
        /// item is not in the catalogue, including the empty-item marker rows added when a document
        /// is marked entered. Local and server rows are summed together.
        /// </summary>
        public static DataTable GetWorkDocRows(String docId)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            DataTable result = new DataTable("rows");
            using (SqlCeCommand command = new SqlCeCommand("SELECT [inventtable_itemid] AS [Kood], a.[ull] AS [ULL], SUM([qty_scanned]) AS [Tehtud], SUM([qty_ordered]) AS [Vaja], a.[itemname] AS [Nimetus], [inventlocationid] AS [Ladu], a.[unitid] AS [Ühik] FROM [row],[inventtable] AS a WHERE [row].[inventtable_itemid]=a.[itemid] AND [docid]=@docId GROUP BY [inventtable_itemid],[inventlocationid], a.[itemname], a.[unitid], a.[ull] ORDER BY [inventtable_itemid]", connection))
            {
                command.Parameters.AddWithValue("@docId", docId);
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    result.Load(reader);
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return result;
        }

        /// <summary>
        /// Gives the same per-item, per-location totals as GetWorkDocRows without the ordered sum,
        /// then adds a text column [Alused] holding the scanned total divided by the article's
        /// pallet size, rounded to a whole number.
        /// </summary>
        public static DataTable GetMovementDocRows(String docId)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            DataTable result = new DataTable("rows");
            using (SqlCeCommand command = new SqlCeCommand("SELECT [inventtable_itemid] AS [Kood], a.[ull] AS [ULL], SUM([qty_scanned]) AS [Tehtud], a.[itemname] AS [Nimetus], [inventlocationid] AS [Ladu], a.[unitid] AS [Ühik] FROM [row],[inventtable] AS a WHERE [row].[inventtable_itemid]=a.[itemid] AND [docid]=@docId GROUP BY [inventtable_itemid], [inventlocationid], a.[itemname], a.[unitid], a.[ull] ORDER BY [inventtable_itemid]", connection))
            {
                command.Parameters.AddWithValue("@docId", docId);
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    result.Load(reader);
                }
            }
            // The column is added after Load, so it holds strings and stays DBNull for rows where
            // either quantity is zero or unreadable.
            result.Columns.Add("Alused");
            // One lookup per summary row, reusing the connection before it is freed.
            using (SqlCeCommand command = new SqlCeCommand("SELECT [defaultpalletqty] FROM [inventtable] WHERE [itemid]=@id", connection))
            {
                command.Parameters.Add("@id", SqlDbType.NVarChar);
                foreach (DataRow row in result.Rows)
                {
                    command.Parameters["@id"].Value = row["Kood"].ToString();
                    var qtyObj = command.ExecuteScalar();
                    if (qtyObj != null)
                    {
                        float qtyScanned = 0;
                        float qtyPerPallet = 0;
                        try
                        {
                            // The SUM comes back as a double, written with GLOBAL_NFI to parse back
                            // whatever the device locale.
                            qtyScanned = Math.Abs(float.Parse(Convert.ToString(row["Tehtud"], GLOBAL_NFI), GLOBAL_NFI));
                        }
                        catch
                        {
                        }
                        try
                        {
                            qtyPerPallet = Math.Abs(float.Parse(Convert.ToString(qtyObj, GLOBAL_NFI), GLOBAL_NFI));
                        }
                        catch
                        {
                        }
                        if (qtyScanned > 0 && qtyPerPallet > 0)
                        {
                            // Example: 260 scanned with a pallet size of 100 gives 2.6, written as
                            // "3"; 240 scanned gives "2".
                            float calcQty = qtyScanned / qtyPerPallet;
                            row["Alused"] = calcQty.ToString("F0", System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return result;
        }

        /// <summary>
        /// Totals the scanned quantity per item and location for a kit document under [Kogus]; no
        /// ordered column is returned.
        /// </summary>
        public static DataTable GetComplectDocRows(String docId)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            DataTable result = new DataTable("rows");
            using (SqlCeCommand command = new SqlCeCommand("SELECT [inventtable_itemid] AS [Kood], [inventlocationid] AS [Ladu], SUM([qty_scanned]) AS [Kogus], a.[itemname] AS [Nimetus], a.[unitid] AS [Ühik] FROM [row],[inventtable] AS a WHERE [row].[inventtable_itemid]=a.[itemid] AND [docid]=@docId GROUP BY [inventtable_itemid], [inventlocationid], a.[itemname], a.[unitid] ORDER BY [inventtable_itemid]", connection))
            {
                command.Parameters.AddWithValue("@docId", docId);
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    result.Load(reader);
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return result;
        }

        /// <summary>
        /// Totals scanned ([Loetud]) and ordered ([Laos]) quantities. The GROUP BY includes the
        /// location while the SELECT does not, so an item held at two locations shows as two rows
        /// with the same code.
        /// </summary>
        public static DataTable GetInventoryDocRows(String docId)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            DataTable result = new DataTable("rows");
            using (SqlCeCommand command = new SqlCeCommand("SELECT [inventtable_itemid] AS [Kood], SUM([qty_scanned]) AS [Loetud], SUM([qty_ordered]) AS [Laos], a.[itemname] AS [Nimetus], a.[unitid] AS [Ühik] FROM [row],[inventtable] AS a WHERE [row].[inventtable_itemid]=a.[itemid] AND [docid]=@docId GROUP BY [inventtable_itemid], [inventlocationid], a.[itemname], a.[unitid] ORDER BY [inventtable_itemid]", connection))
            {
                command.Parameters.AddWithValue("@docId", docId);
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    result.Load(reader);
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return result;
        }

        /// <summary>
        /// Totals ordered, scanned and remaining quantities per item; [Teha] is ordered minus
        /// scanned, so 10 ordered and 4 scanned give 6, and scanning more than ordered gives a
        /// negative value. [ull] is unqualified, but only [inventtable] has that column. Selling
        /// rows get no location from SyncSellingDocs or AddSellingDocumentRow, so grouping by
        /// location leaves one row per item.
        /// </summary>
        public static DataTable GetSellingDocRows(String docId)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            DataTable result = new DataTable("rows");
            using (SqlCeCommand command = new SqlCeCommand("SELECT [inventtable_itemid] AS [Kood], [ull] AS [ULL], SUM([qty_ordered]) AS [Vaja], SUM([qty_scanned]) AS [Tegi], SUM([qty_ordered])-SUM([qty_scanned]) AS [Teha], a.[itemname] AS [Nimetus], a.[unitid] AS [Ühik] FROM [row],[inventtable] AS a WHERE [row].[inventtable_itemid]=a.[itemid] AND [docid]=@docId GROUP BY [inventtable_itemid],[inventlocationid], a.[itemname], a.[unitid], a.[ull] ORDER BY [inventtable_itemid]", connection))
            {
                command.Parameters.AddWithValue("@docId", docId);
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    result.Load(reader);
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return result;
        }

        /// <summary>
        /// Totals the scanned quantity per item for a buying document; rows from TrySyncBuyingDoc
        /// carry locations, so one item can appear once per location.
        /// </summary>
        public static DataTable GetBuyingDocRows(String docId)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            DataTable result = new DataTable("rows");
            using (SqlCeCommand command = new SqlCeCommand("SELECT [inventtable_itemid] AS [Kood], SUM([qty_scanned]) AS [Kogus], a.[itemname] AS [Nimetus], a.[unitid] AS [Ühik] FROM [row],[inventtable] AS a WHERE [row].[inventtable_itemid]=a.[itemid] AND [docid]=@docId GROUP BY [inventtable_itemid], [inventlocationid], a.[itemname], a.[unitid] ORDER BY [inventtable_itemid]", connection))
            {
                command.Parameters.AddWithValue("@docId", docId);
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    result.Load(reader);
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return result;
        }

        /// <summary>
        /// Stores a scan for a work or movement document as a local row (is_local=1, qty_ordered 0)
        /// stamped with UserId and the current time. Empty artId and batchId mean the document is
        /// being marked entered: [is_entered] is set and a zero-quantity marker row is added.
        /// Otherwise the scanned quantity is the article's pallet size from [inventtable], or 0 for
        /// an unknown article, so each scan counts one pallet and repeated scans add separate rows.
        /// artId and batchId must not be null.
        /// </summary>
        public static void AddWorkAndMovementDocumentRow(String docId, String artId, String batchId, String locationId, bool isAuto, String ullCode)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            if (artId.Equals(String.Empty) && batchId.Equals(String.Empty))
            {
                using (SqlCeCommand command = new SqlCeCommand("UPDATE [doc] SET [is_entered]=1 WHERE [id]=@docId", connection))
                {
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@docId", docId);
                    command.ExecuteNonQuery();
                    command.CommandText = "INSERT INTO [row] " +
                            "([docid],[inventtable_itemid],[inventbatchid],[inventlocationid],[qty_ordered],[qty_scanned],[is_local],[empltable_emplid],[date_added],[is_auto]) " +
                            "VALUES (@docId,@articleId,@batchId,@locationId,0,@qtyScanned,1,@empId,@date,@isAuto)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@docId", docId);
                    command.Parameters.AddWithValue("@articleId", artId);
                    command.Parameters.AddWithValue("@batchId", batchId);
                    command.Parameters.AddWithValue("@locationId", locationId);
                    command.Parameters.AddWithValue("@qtyScanned", 0);
                    command.Parameters.AddWithValue("@empId", UserId);
                    command.Parameters.AddWithValue("@date", DateTime.Now);
                    command.Parameters.AddWithValue("@isAuto", isAuto ? 1 : 0);
                    command.ExecuteNonQuery();
                }
            }
            else
            {
                using (SqlCeCommand command = new SqlCeCommand("SELECT [defaultpalletqty] FROM [inventtable] WHERE [itemid]=@itemId", connection))
                {
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@itemId", artId);
                    double qty = 0;
                    using (SqlCeDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The float column is read as a double; [itemid] is the primary key,
                            // so at most one row is read.
                            qty = reader.GetDouble(0);
                        }
                    }
                    command.CommandText = "INSERT INTO [row] " +
                            "([docid],[inventtable_itemid],[inventbatchid],[inventlocationid],[qty_ordered],[qty_scanned],[is_local],[empltable_emplid],[date_added],[is_auto]) " +
                            "VALUES (@docId,@articleId,@batchId,@locationId,0,@qtyScanned,1,@empId,@date,@isAuto)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@docId", docId);
                    command.Parameters.AddWithValue("@articleId", artId);
                    command.Parameters.AddWithValue("@batchId", batchId);
                    command.Parameters.AddWithValue("@locationId", locationId);
                    command.Parameters.AddWithValue("@qtyScanned", qty);
                    command.Parameters.AddWithValue("@empId", UserId);
                    command.Parameters.AddWithValue("@date", DateTime.Now);
                    // isAuto true, as passed by AddWorkDocumentRowOnline, queues the row for
                    // TrySyncWorkDocumentRowOnline.
                    command.Parameters.AddWithValue("@isAuto", isAuto ? 1 : 0);
                    command.ExecuteNonQuery();
                }
            }
            ConnectionPool.FreePooledConnection(connection);
        }

        /// <summary>
        /// Stores a counted quantity for a kit, inventory or buying document. Empty article and
        /// batch with qty 0 mark the document entered, as in the other add methods. Otherwise an
        /// existing row for the same document, item, batch and location has its [qty_scanned]
        /// replaced, not increased, and becomes local; without one a local row is inserted.
        /// Example: a stored 5 and qty 8 leave 8, not 13. No is_auto value is written, so these
        /// rows keep the column default.
        /// </summary>
        public static void AddComplectOrInventoryOrBuyingDocumentRow(String docId, String artId, String batchId, String locationId, float qty, String ullCode)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            if (artId.Equals(String.Empty) && batchId.Equals(String.Empty) && qty == 0)
            {
                using (SqlCeCommand command = new SqlCeCommand("UPDATE [doc] SET [is_entered]=1 WHERE [id]=@docId", connection))
                {
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@docId", docId);
                    command.ExecuteNonQuery();
                    command.CommandText = "INSERT INTO [row] " +
                            "([docid],[inventtable_itemid],[inventbatchid],[inventlocationid],[qty_ordered],[qty_scanned],[is_local],[empltable_emplid],[date_added]) " +
                            "VALUES (@docId,@articleId,@batchId,@locationId,0,@qtyScanned,1,@empId,@date)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@docId", docId);
                    command.Parameters.AddWithValue("@articleId", artId);
                    command.Parameters.AddWithValue("@batchId", batchId);
                    command.Parameters.AddWithValue("@locationId", locationId);
                    command.Parameters.AddWithValue("@qtyScanned", qty);
                    command.Parameters.AddWithValue("@empId", UserId);
                    command.Parameters.AddWithValue("@date", DateTime.Now);
                    command.ExecuteNonQuery();
                }
            }
            else
            {
                using (SqlCeCommand command = new SqlCeCommand("SELECT [ident],[qty_scanned] FROM [row] WHERE [docid]=@docId AND [inventtable_itemid]=@artId AND [inventbatchid]=@batchId AND [inventlocationid]=@locationId", connection))
                {
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@docId", docId);
                    command.Parameters.AddWithValue("@artId", artId);
                    command.Parameters.AddWithValue("@batchId", batchId);
                    command.Parameters.AddWithValue("@locationId", locationId);
                    // resId starts at -1 and IDENTITY keys start at 1, so a value above 0 means a
                    // matching row was read; with several matches the last one read is the one
                    // updated.
                    int resId = -1;
                    float currQty = 0;
                    using (SqlCeDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            try
                            {
                                resId = int.Parse(reader[0].ToString(), GLOBAL_NFI);
                            }
                            catch { }
                            try
                            {
                                // The stored double is written with GLOBAL_NFI and parsed back the
                                // same way, so the comparison below does not depend on the device
                                // culture.
                                currQty = float.Parse(Convert.ToString(reader[1], GLOBAL_NFI), GLOBAL_NFI);
                            }
                            catch { }
                        }
                    }
                    if (resId > 0)
                    {
                        // An equal quantity skips the update, so an unchanged server row keeps
                        // is_local=0 and does not appear in GetDocRowsToSend.
                        if (qty != currQty)
                        {
                            // Setting is_local=1 also keeps an edited server row through the next
                            // DeleteDocuments.
                            command.CommandText = "UPDATE [row] SET [qty_scanned]=@qtyScanned,[is_local]=1 WHERE [ident]=@id";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@qtyScanned", qty);
                            command.Parameters.AddWithValue("@id", resId);
                            command.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        command.CommandText = "INSERT INTO [row] " +
                            "([docid],[inventtable_itemid],[inventbatchid],[inventlocationid],[qty_ordered],[qty_scanned],[is_local],[empltable_emplid],[date_added]) " +
                            "VALUES (@docId,@articleId,@batchId,@locationId,0,@qtyScanned,1,@empId,@date)";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@docId", docId);
                        command.Parameters.AddWithValue("@articleId", artId);
                        command.Parameters.AddWithValue("@batchId", batchId);
                        command.Parameters.AddWithValue("@locationId", locationId);
                        command.Parameters.AddWithValue("@qtyScanned", qty);
                        command.Parameters.AddWithValue("@empId", UserId);
                        command.Parameters.AddWithValue("@date", DateTime.Now);
                        command.ExecuteNonQuery();
                    }
                }
            }
            ConnectionPool.FreePooledConnection(connection);
        }

        /// <summary>
        /// Same as AddWorkAndMovementDocumentRow for selling documents, except that no location is
        /// stored and no is_auto value is written, so TrySyncWorkDocumentRowOnline never picks
        /// these rows up.
        /// </summary>
        public static void AddSellingDocumentRow(String docId, String artId, String batchId, String ullCode)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            if (artId.Equals(String.Empty) && batchId.Equals(String.Empty))
            {
                using (SqlCeCommand command = new SqlCeCommand("UPDATE [doc] SET [is_entered]=1 WHERE [id]=@docId", connection))
                {
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@docId", docId);
                    command.ExecuteNonQuery();
                    command.CommandText = "INSERT INTO [row] " +
                            "([docid],[inventtable_itemid],[inventbatchid],[qty_ordered],[qty_scanned],[is_local],[empltable_emplid],[date_added]) " +
                            "VALUES (@docId,@articleId,@batchId,0,@qtyScanned,1,@empId,@date)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@docId", docId);
                    command.Parameters.AddWithValue("@articleId", artId);
                    command.Parameters.AddWithValue("@batchId", batchId);
                    command.Parameters.AddWithValue("@qtyScanned", 0);
                    command.Parameters.AddWithValue("@empId", UserId);
                    command.Parameters.AddWithValue("@date", DateTime.Now);
                    command.ExecuteNonQuery();
                }
            }
            else
            {
                using (SqlCeCommand command = new SqlCeCommand("SELECT [defaultpalletqty] FROM [inventtable] WHERE [itemid]=@itemId", connection))
                {
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@itemId", artId);
                    double qty = 0;
                    using (SqlCeDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            qty = reader.GetDouble(0);
                        }
                    }
                    command.CommandText = "INSERT INTO [row] " +
                            "([docid],[inventtable_itemid],[inventbatchid],[qty_ordered],[qty_scanned],[is_local],[empltable_emplid],[date_added]) " +
                            "VALUES (@docId,@articleId,@batchId,0,@qtyScanned,1,@empId,@date)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@docId", docId);
                    command.Parameters.AddWithValue("@articleId", artId);
                    command.Parameters.AddWithValue("@batchId", batchId);
                    command.Parameters.AddWithValue("@qtyScanned", qty);
                    command.Parameters.AddWithValue("@empId", UserId);
                    command.Parameters.AddWithValue("@date", DateTime.Now);
                    command.ExecuteNonQuery();
                }
            }
            ConnectionPool.FreePooledConnection(connection);
        }

        /// <summary>
        /// Returns every local row of documents of the given type, with the document name as
        /// [doc_desc], batch ids descending. Unlike TrySyncWorkDocumentRowOnline it ignores
        /// is_auto, so manual rows, automatic rows and the empty marker rows all appear. Columns
        /// are made writable after loading so callers can edit the table; such edits stay in memory
        /// only.
        /// </summary>
        public static DataTable GetDocRowsToSend(String type)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            DataTable result = new DataTable("rows");
            using (SqlCeCommand command = new SqlCeCommand("SELECT r.[ident],r.[docid],r.[inventtable_itemid],r.[inventbatchid],r.[inventlocationid],r.[empltable_emplid],r.[qty_scanned],d.[name] AS [doc_desc] FROM [row] AS r, [doc] AS d WHERE r.[docid]=d.[id] AND d.[type]=@type AND r.[is_local]=1 ORDER BY r.[inventbatchid] DESC", connection))
            {
                command.Parameters.AddWithValue("@type", type);
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    result.Load(reader);
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            foreach (DataColumn dc in result.Columns)
            {
                dc.ReadOnly = false;
            }
            return result;
        }

        /// <summary>
        /// Deletes one row by [ident]; an id that matches nothing deletes nothing.
        /// </summary>
        public static void DeleteDocRow(String docRowId)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand("DELETE FROM [row] WHERE [ident]=@id", connection))
            {
                command.Parameters.AddWithValue("@id", docRowId);
                command.ExecuteNonQuery();
            }
            ConnectionPool.FreePooledConnection(connection);
        }

        /// <summary>
        /// Creates an empty device movement document (type '3', is_local=1) for the current user.
        /// Its id is "LOCAL-" followed by DateTime.Now.Ticks, and its name joins the fixed text,
        /// the location and the current date as dd.MM.yyyy.
        /// </summary>
        public static void CreateMovementDoc(String locationId)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand("INSERT INTO [doc] ([id],[name],[type],[is_local],[usrid]) VALUES (@id,@name,'3',1,@usrid)", connection))
            {
                command.Parameters.AddWithValue("@id", "LOCAL-" + DateTime.Now.Ticks);
                command.Parameters.AddWithValue("@usrid", UserId);
                command.Parameters.AddWithValue("@name", String.Format("Liikumine lattu {0} {1}", locationId, DateTime.Now.ToString("dd.MM.yyyy")));
                command.ExecuteNonQuery();
            }
            ConnectionPool.FreePooledConnection(connection);
        }

        /// <summary>
        /// Creates an empty device kit document (type '4', is_local=1) in the same way, with the
        /// scanned code in its name; no [usrid] is set, and GetDocs does not filter type '4' by
        /// user.
        /// </summary>
        public static void CreateComplectDoc(String code)
        {
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand("INSERT INTO [doc] ([id],[name],[type],[is_local]) VALUES (@id,@name,'4',1)", connection))
            {
                command.Parameters.AddWithValue("@id", "LOCAL-" + DateTime.Now.Ticks);
                command.Parameters.AddWithValue("@name", String.Format("Komplektialus {0} {1}", code, DateTime.Now.ToString("dd.MM.yyyy")));
                command.ExecuteNonQuery();
            }
            ConnectionPool.FreePooledConnection(connection);
        }

        /// <summary>
        /// Deletes every local document of the type (a LIKE pattern, all types by default) that
        /// has no local rows left. This also hits documents created locally that have not had a
        /// scan yet, such as a freshly created movement or kit document.
        /// </summary>
        public static void DeleteEmptyLocalDocs(String type = "%")
        {
            // The pattern "%" matches every type; a value without wildcards such as "2" matches
            // only that type.
            List<String> localIdsList = new List<string>();
            List<String> candidatesList = new List<string>();
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand("SELECT [id] FROM [doc] WHERE [doc].[is_local]=1 AND [doc].[type] LIKE @type", connection))
            {
                command.Parameters.AddWithValue("@type", type);
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        String id = reader[0].ToString();
                        if (!localIdsList.Contains(id))
                        {
                            localIdsList.Add(id);
                        }
                    }
                }
            }

            // Only rows with is_local=1 are counted, so a local document that holds nothing but
            // server rows is still deleted.
            using (SqlCeCommand command = new SqlCeCommand("SELECT COUNT(*) FROM [row] WHERE [docid]=@docId AND [is_local]=1", connection))
            {
                command.Parameters.Add("@docId", SqlDbType.NVarChar);
                foreach (String docId in localIdsList)
                {
                    command.Parameters["@docId"].Value = docId;
                    Object localRows = command.ExecuteScalar();
                    if (localRows != null)
                    {
                        try
                        {
                            int count = (int)localRows;
                            // A document with no local rows becomes a candidate; deletion waits
                            // until every count is done.
                            if (count <= 0)
                            {
                                if (!candidatesList.Contains(docId))
                                {
                                    candidatesList.Add(docId);
                                }
                            }
                        }
                        catch { }
                    }
                }
            }

            // Only headers are deleted; any rows with is_local=0 under a deleted id stay in [row].
            using (SqlCeCommand command = new SqlCeCommand("DELETE FROM [doc] WHERE [id]=@docId", connection))
            {
                command.Parameters.Add("@docId", SqlDbType.NVarChar);
                foreach (String docId in candidatesList)
                {
                    command.Parameters["@docId"].Value = docId;
                    command.ExecuteNonQuery();
                }
            }

            ConnectionPool.FreePooledConnection(connection);
        }

        /// <summary>
        /// Maps a code starting with "00" to its item id and batch id through [ulltable]. Returns a
        /// two-element array taken from the last matching row when there are several, or null when
        /// the code has another prefix or no row matches. Both columns must be non-null, since
        /// GetString throws on DBNull.
        /// </summary>
        public static String[] checkUllCode(String scannedCode)
        {
            String[] result = null;
            if (scannedCode.StartsWith("00"))
            {
                SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
                using (SqlCeCommand command = new SqlCeCommand("SELECT [itemid],[inventbatchid] FROM [ulltable] WHERE [hc_inventbatchid]=@hc_inventbatchid", connection))
                {
                    command.Parameters.AddWithValue("@hc_inventbatchid", scannedCode);
                    using (SqlCeDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result = new String[2];
                            result[0] = reader.GetString(reader.GetOrdinal("itemid"));
                            result[1] = reader.GetString(reader.GetOrdinal("inventbatchid"));
                        }
                    }
                }
                ConnectionPool.FreePooledConnection(connection);
            }
            return result;
        }

        /// <summary>
        /// Describes the article behind a scanned code as four lines: item-batch, name, ull value
        /// and the code itself, or "Puudub" when nothing qualifies. With neither date given every
        /// match qualifies; otherwise the first eight characters of the batch id are read as
        /// yyyyMMdd and must fall within the given bounds, both inclusive. When several rows match,
        /// the last one in range supplies the text.
        /// </summary>
        public static String GetArticleByUllCode(String scannedCode, DateTime? dtFrom, DateTime? dtTo)
        {
            String result = "Puudub";
            SqlCeConnection connection = ConnectionPool.GetPooledConnection(_connectionString);
            using (SqlCeCommand command = new SqlCeCommand("SELECT [inventtable].[itemid], [inventtable].[itemname], [inventtable].[ull], [ulltable].[inventbatchid] FROM [ulltable], [inventtable] WHERE [ulltable].[itemid]=[inventtable].[itemid] AND [ulltable].[hc_inventbatchid]=@hc_inventbatchid", connection))
            {
                command.Parameters.AddWithValue("@hc_inventbatchid", scannedCode);
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        String code = reader.GetString(0);
                        String artName = reader.GetString(1);
                        String ullArt = reader.GetString(2);
                        String inbatch = reader.GetString(3);
                        if (dtFrom == null && dtTo == null)
                        {
                            result = code + "-" + inbatch + "\n" + artName + "\n" + ullArt + "\n" + scannedCode;
                        }
                        else
                        {
                            // A batch id shorter than eight characters or not holding a date makes
                            // ParseExact throw, and nothing here catches it. The parsed date is at
                            // midnight, so a dtTo later on that day includes the batch while a
                            // dtFrom after midnight on that day excludes it.
                            DateTime dtInBatch = DateTime.ParseExact(inbatch.Substring(0, 8), "yyyyMMdd", null);
                            if ((dtFrom == null || dtFrom.Value.Ticks <= dtInBatch.Ticks) && (dtTo == null || dtTo.Value.Ticks >= dtInBatch.Ticks))
                            {
                                result = code + "-" + inbatch + "\n" + artName + "\n" + ullArt + "\n" + scannedCode;
                            }
                            else
                            {
                                // An out-of-range match leaves result unchanged: the default text
                                // or an earlier in-range match.
                                Logger.Log("out of range");
                            }
                        }
                    }
                }
            }
            ConnectionPool.FreePooledConnection(connection);
            return result;
        }
        #endregion
    }
}
