/*
 * Static data access for a shop-floor terminal. Init copies three connection strings into static
 * fields; every later method opens its own SqlConnection to one of them, or builds a GET URL and
 * passes it to SendQueryToAxapta, which returns the response body or a text starting with "1;".
 * Init must run before any database method, because the connection strings start empty. Static
 * state persists between calls: the last event id seen by ReadFingerprintEvents, the scrap work
 * center lists, and the line stop reason list. None of these is ever reset after it is filled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Configuration;
using System.Net;
using System.IO;
using HC_DbUtilityLibrary;
using PersonEntity = HC_DbUtilityLibrary.EntityPerson;

namespace PrivaRix
{
    public class DbLayer
    {
        /// <summary>
        /// Local database used by the line stop methods. It stays empty until Init runs.
        /// </summary>
        private static string _connectionString=string.Empty;
        /// <summary>
        /// Event log database, read by ReadFingerprintEvents and written by LoginToAnother.
        /// </summary>
        private static string _connectionStringBioStar = string.Empty;
        /// <summary>
        /// Database used by most lookups: employees, registrations, routes, stock, items and
        /// reasons.
        /// </summary>
        private static string _connectionStringAxapta = string.Empty;

        /// <summary>
        /// Highest nEventLogIdn returned so far by ReadFingerprintEvents. Events at or below it are
        /// skipped on later calls for the life of the process. It starts at 0, so the first call
        /// sees every event in the time window.
        /// </summary>
        private static int _lastReadedId =0;

        private static string GetConnectionString()
        {
            return _connectionString;
        }

        /// <summary>
        /// Reads three entries whose names share the configSection prefix. For example, "Line1"
        /// reads "Line1.DbConnectionString", "Line1.BiostarDbConnectionString" and
        /// "Line1.AxaptaDbConnectionString". A missing entry makes the indexer return null, and
        /// reading .ConnectionString then throws NullReferenceException.
        /// </summary>
        public static void Init(string configSection)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            ConnectionStringsSection section = config.GetSection("connectionStrings") as ConnectionStringsSection;
            // Unprotecting changes only the loaded Configuration object, so the values read below
            // are plain text. Nothing calls Save, so the file on disk keeps its protected form.
            if (section.SectionInformation.IsProtected)
            {
                section.SectionInformation.UnprotectSection();
            }

            _connectionString = section.ConnectionStrings[configSection+".DbConnectionString"].ConnectionString;
            _connectionStringBioStar = section.ConnectionStrings[configSection + ".BiostarDbConnectionString"].ConnectionString;
            _connectionStringAxapta = section.ConnectionStrings[configSection + ".AxaptaDbConnectionString"].ConnectionString;
        }

        #region Person

        /// <summary>
        /// Works in two phases. First it finds the newest unseen badge events for readerId inside
        /// the last secondsToLookInPast seconds of database time. Then it confirms the user is an
        /// active employee and reads the name. It returns null when there is no new event or no
        /// active employee matches. The configSection argument is not read here.
        /// </summary>
        public static PersonEntity ReadFingerprintEvents(string configSection, int readerId, int secondsToLookInPast)
        {
            PersonEntity person = null;
            //if need to find events in the past
            using (SqlConnection conn = new SqlConnection(_connectionStringBioStar))
            {
                conn.Open();
                //find db datetime now
                DateTime now=new DateTime();
                // The window is measured from the database clock rather than the local clock, so
                // it lines up with how createdDate was stamped. If the query yields no row, now
                // stays at DateTime.MinValue.
                using(SqlCommand comm=new SqlCommand("SELECT GETDATE()", conn))
                {
                    SqlDataReader reader = comm.ExecuteReader();
                    while (reader.Read())
                    {
                        now = reader.GetDateTime(0);
                    }
                    reader.Close();
                }

                //find latest events the given number of seconds back in time
                DateTime dateToLookFrom = now.AddSeconds(-secondsToLookInPast);
                // nUserID > 0 drops events with no user. There is no ORDER BY, so person ends up
                // as whichever row the reader yields last. For example, with now 10:00:30 and
                // secondsToLookInPast 30, rows with createdDate from 10:00:00 onward qualify.
                using (SqlCommand comm = new SqlCommand("SELECT [nEventLogIdn],[nUserID] FROM [TB_EVENT_LOG] WHERE [nUserID] > 0 AND [nReaderIdn]=@readerId AND [createdDate] >= @date AND [nEventLogIdn] > @evReadedId", conn))
                {
                    comm.Parameters.Clear();
                    comm.Parameters.AddWithValue("@readerId", readerId);
                    comm.Parameters.AddWithValue("@date", dateToLookFrom);
                    comm.Parameters.AddWithValue("@evReadedId", _lastReadedId);
                    SqlDataReader reader = comm.ExecuteReader();
                    while (reader.Read())
                    {
                        // Each row replaces person, so only one user is returned even when several
                        // events match.
                        person = new PersonEntity();
                        person.Id = reader.GetInt32(reader.GetOrdinal("nUserID"));
                        person.ReaderId = readerId.ToString();

                        // Keeps the maximum id over all rows, not just the row that becomes
                        // person. For example, rows 101, 103, 102 leave _lastReadedId at 103, so
                        // the next call asks for ids above 103.
                        if (reader.GetInt32(reader.GetOrdinal("nEventLogIdn")) > _lastReadedId)
                        {
                            _lastReadedId = reader.GetInt32(reader.GetOrdinal("nEventLogIdn"));
                        }
                    }
                    reader.Close();
                }
                conn.Close();
            }
            // The name lookup runs only when an event was found, and it uses a second database.
            if(person != null)
            {
                bool found = false;
                using (SqlConnection conn = new SqlConnection(_connectionStringAxapta))
                {
                    conn.Open();
                    // Both sides are trimmed so padded EMPLID values still match. The integer id
                    // is passed as the parameter and compared as text after trimming.
                    using (SqlCommand comm = new SqlCommand("SELECT [NAME] FROM [EMPLTABLE] WHERE ltrim(rtrim([EMPLID]))=rtrim(ltrim(@id)) AND [EMPLACTIVE]=1", conn))
                    {
                        comm.Parameters.Clear();
                        comm.Parameters.AddWithValue("@id", person.Id);
                        SqlDataReader reader = comm.ExecuteReader();
                        // If several active rows share the id, the last name read wins, and a log
                        // line is written for each row.
                        while (reader.Read())
                        {
                            person.Name = reader.GetString(reader.GetOrdinal("NAME"));
                            found = true;
                            Logger.log(String.Format("Got user data. Id:{0}, Name:{1}, Reader Id:{2}", person.Id, person.Name, person.ReaderId));
                        }
                        reader.Close();
                    }
                    conn.Close();
                }
                // An event whose user is not an active employee yields null. _lastReadedId has
                // already moved past that event, so it will not be offered again.
                if(!found) person = null;
            }
            return person;
        }

        /// <summary>
        /// Returns the active employee whose HCDOLPHINPASSWORD equals pin, or null when none
        /// matches. If several match, the last row read wins. EMPLID is parsed with int.Parse,
        /// which accepts surrounding spaces (" 42 " gives 42) but throws FormatException for
        /// non-numeric text.
        /// </summary>
        public static PersonEntity LoginWithPin(string pin)
        {
            PersonEntity person = null;
            using (SqlConnection conn = new SqlConnection(_connectionStringAxapta))
            {
                conn.Open();

                using (SqlCommand comm = new SqlCommand("SELECT [EMPLID],[NAME] FROM [EMPLTABLE] WHERE [HCDOLPHINPASSWORD]=@pin AND [EMPLACTIVE]=1", conn))
                {
                    comm.Parameters.Clear();
                    comm.Parameters.AddWithValue("@pin", pin);

                    using (SqlDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            person = new PersonEntity();
                            person.Id = int.Parse(reader.GetString(reader.GetOrdinal("EMPLID")));
                            person.Name = reader.GetString(reader.GetOrdinal("NAME"));
                        }
                    }
                }
            }
            return person;
        }

        #endregion

        #region Work registration

        /// <summary>
        /// Returns up to 30 registrations for one worker, newest transdate first, or an empty list.
        /// workerId is compared with the trimmed emplid.
        /// </summary>
        public static List<WorkRegistrationEntity> GetMyLastWorkRegistrations(string workerId)
        {
            List<WorkRegistrationEntity> regs = new List<WorkRegistrationEntity>();

            using (SqlConnection conn = new SqlConnection(_connectionStringAxapta))
            {
                conn.Open();
            
                // The comma-separated tables are inner joins. A registration without a matching
                // contract, employee or production order row is left out.
                using (SqlCommand comm = new SqlCommand(
                    "select TOP 30 transdate,shift,wrkctrid,ltrim(rtrim(he.prodid)) AS numberTT,oprid,e.name as emplname,p.name as prodname from hcaemplregistrationprod as he, pclcontracttable as ct, empltable as e, prodtable as p where ct.contractid=he.contractid and e.emplid=ct.employee and p.prodid=he.prodid and ltrim(rtrim(e.emplid))=@workerId order by transdate desc",
                    conn))
                {
                    comm.Parameters.Clear();
                    comm.Parameters.AddWithValue("@workerId", workerId);

                    SqlDataReader reader = comm.ExecuteReader();
                    while (reader.Read())
                    {
                        WorkRegistrationEntity reg = new WorkRegistrationEntity();
                        // WorkerId receives the employee name column emplname, not the id.
                        reg.WorkerId = reader.GetString(reader.GetOrdinal("emplname"));
                        reg.Date = reader.GetDateTime(reader.GetOrdinal("transdate"));
                        reg.NumberTT = reader.GetString(reader.GetOrdinal("numberTT"));
                        reg.ProductName = reader.GetString(reader.GetOrdinal("prodname"));
                        reg.WorkControl = reader.GetString(reader.GetOrdinal("wrkctrid"));
                        reg.Operation = reader.GetString(reader.GetOrdinal("oprid"));
                        // Every column is read with a typed getter, so a NULL in any of them
                        // throws instead of being skipped.
                        reg.Shift = reader.GetInt32(reader.GetOrdinal("shift"));
                        regs.Add(reg);
                    }
                    reader.Close();
                }
                conn.Close();
            }

            return regs;
        }

        /// <summary>
        /// Result of the route lookup. With exactly one route row the three strings are filled and
        /// both flags are false. With several rows only MultipleResults is true. With none only
        /// NoResults is true, and the strings stay null.
        /// </summary>
        public class WorkCenterAndOperationReturnObject
        {
            public String WorkCenter { get; set; }
            public String Operation { get; set; }
            public String OperationNumber { get; set; }

            public bool MultipleResults { get; set; }
            public bool NoResults { get; set; }
        }

        /// <summary>
        /// Collects every route row for the trimmed production id, then reduces them to one of the
        /// three outcomes described on the result type.
        /// </summary>
        public static WorkCenterAndOperationReturnObject GetWorkingCenterAndOperation(string ttNumber)
        {
            var result = new WorkCenterAndOperationReturnObject();
            using (SqlConnection conn = new SqlConnection(_connectionStringAxapta))
            {
                conn.Open();
                using (SqlCommand comm = new SqlCommand(
                    "select oprid,wrkctrid,oprnum from prodroute where ltrim(rtrim(prodid))=@ttNumber",
                    conn))
                {
                    comm.Parameters.Clear();
                    comm.Parameters.AddWithValue("@ttNumber", ttNumber);

                    SqlDataReader reader = comm.ExecuteReader();
                    List<String> workCenters = new List<String>();
                    List<String> operations = new List<String>();
                    List<int> operationNumbers = new List<int>();
                    while (reader.Read())
                    {
                        workCenters.Add(reader.GetString(reader.GetOrdinal("wrkctrid")));
                        operations.Add(reader.GetString(reader.GetOrdinal("oprid")));
                        operationNumbers.Add(reader.GetInt32(reader.GetOrdinal("oprnum")));
                    }
                    reader.Close();
                    // Each row adds one item to each list, so the three counts are always equal.
                    // This test is therefore true exactly when one row was read.
                    if (workCenters.Count == 1 && operations.Count == 1 && operationNumbers.Count == 1)
                    {
                        result.WorkCenter = workCenters[0];
                        result.Operation = operations[0];
                        // oprnum is read as an int and handed back as text, for example 20 becomes
                        // "20".
                        result.OperationNumber = operationNumbers[0].ToString();
                        result.MultipleResults = false;
                        result.NoResults = false;
                    }
                    else if(workCenters.Count>1)
                    {
                        result.MultipleResults=true;
                        result.NoResults = false;
                    }
                    else
                    {
                        // Reached only when no row was read. MultipleResults keeps its default
                        // false.
                        result.NoResults = true;
                    }
                }
                conn.Close();
            }

            return result;
        }

        /// <summary>
        /// Returns the shift labels allowed for a production order, with the shift matching the
        /// current local hour first. The result is empty when the order is missing or when
        /// hcshiftnums is not in 1..3 or 21..22.
        /// </summary>
        public static string[] GetShift(string ttNumber)
        {
            List<int> shifts = new List<int>();
            List<string> shiftStrings = new List<string>();
            int numShifts = 0;

            using (SqlConnection conn = new SqlConnection(_connectionStringAxapta))
            {
                conn.Open();
                using (SqlCommand comm = new SqlCommand(
                    "select hcshiftnums from prodtable where ltrim(rtrim(prodid))=@ttNumber",
                    conn))
                {
                    comm.Parameters.Clear();
                    comm.Parameters.AddWithValue("@ttNumber", ttNumber);

                    SqlDataReader reader = comm.ExecuteReader();
                    while (reader.Read())
                    {
                        // If several rows match, the last value read is used. With no rows
                        // numShifts stays 0 and the method returns an empty array.
                        numShifts = reader.GetInt32(reader.GetOrdinal("hcshiftnums"));
                    }
                    reader.Close();
                }
                conn.Close();
            }

            if (numShifts > 0)
            {
                // Uses the terminal's local clock, not database time.
                int hour = DateTime.Now.Hour;

                if (numShifts <= 3)
                {
                    // Hours 6–13 give shift 1, 14–21 give 2, and everything else gives 3. For
                    // example, at hour 15 with numShifts 3 the order is [2, 1, 3]. At hour 23 with
                    // numShifts 2, shift 3 is not allowed, so the list is [1, 2].
                    int ownShift = (hour >= 6 && hour < 14) ? 1 : (hour >= 14 && hour < 22) ? 2 : 3;
                    if (ownShift <= numShifts)
                    {
                        shifts.Add(ownShift);
                    }
                    for (int i = 1; i <= numShifts; i++)
                    {
                        if (i != ownShift) shifts.Add(i);
                    }
                }
                else if (numShifts > 20 && numShifts <= 22)
                {
                    // Hours 6–17 give shift 21, otherwise 22. At hour 7 with numShifts 22 the
                    // order is [21, 22]. At hour 19 with numShifts 21, shift 22 is dropped and the
                    // list is [21].
                    int ownShift = (hour >= 6 && hour < 18) ? 21 : 22;
                    if (ownShift <= numShifts)
                    {
                        shifts.Add(ownShift);
                    }
                    for (int i = 21; i <= numShifts; i++)
                    {
                        if (i != ownShift) shifts.Add(i);
                    }
                }

                foreach (int i in shifts)
                {
                    // Each shift number is looked up in SHIFT_DICTIONARY, and the labels keep the
                    // list order.
                    shiftStrings.Add(WorkRegistrationEntity.SHIFT_DICTIONARY[i]);
                }
            }

            return shiftStrings.ToArray();
        }

        /// <summary>
        /// Scrap work center cache held as two parallel lists, where index i of workCenterIds
        /// belongs to index i of workCenterValues. GetWorkCenterComboDataForScrap fills them and
        /// GetWorkCenterIdByNameForScrap reads them.
        /// </summary>
        private static List<string> workCenterIds = new List<string>();
        private static List<string> workCenterValues = new List<string>();
 
        #endregion

        #region Scrap registration

        /// <summary>
        /// Loads group work centers on the first call and returns their names from then on. If the
        /// query returns nothing, the lists stay empty and the query runs again on the next call.
        /// </summary>
        public static string[] GetWorkCenterComboDataForScrap()
        {
            if (workCenterIds.Count == 0)
            {
                using (SqlConnection conn = new SqlConnection(_connectionStringAxapta))
                {
                    conn.Open();
                    using (SqlCommand comm = new SqlCommand(
                        "select distinct(WRKCTRGROUPID) as groupid, name from WRKCTRTABLE where isgroup=1",
                        conn))
                    {
                        comm.Parameters.Clear();

                        SqlDataReader reader = comm.ExecuteReader();
                        while (reader.Read())
                        {
                            workCenterIds.Add(reader.GetString(reader.GetOrdinal("groupid")));
                            workCenterValues.Add(reader.GetString(reader.GetOrdinal("name")));
                        }
                        reader.Close();
                    }
                    conn.Close();
                }
            }

            return workCenterValues.ToArray();
        }

        /// <summary>
        /// Maps a name shown in the combo back to its group id through the parallel lists, taking
        /// the first match. It returns an empty string when the name is absent or the cache has not
        /// been loaded. A null workCenterName throws NullReferenceException.
        /// </summary>
        public static string GetWorkCenterIdByNameForScrap(string workCenterName)
        {
            string workCenterId=string.Empty;
            for(int i=0;i<workCenterValues.Count;i++)
            {
                if (workCenterName.Equals(workCenterValues[i]))
                {
                    workCenterId = workCenterIds[i];
                    break;
                }
            }
            return workCenterId;
        }

        #endregion

        #region Axapta communication

        /// <summary>
        /// Converts the shift label back to its number with GetShiftByValue and sends one
        /// registration as a GET request. It returns the server's reply, or a text starting with
        /// "1" when the arguments fit neither URL form.
        /// </summary>
        public static string AddRegistration(string readerId, string workerId, DateTime date, string numberTT, string shift, string workCenter, string operation, string operationNumber)
        {
            int shiftNumber = WorkRegistrationEntity.GetShiftByValue(shift);
            string url=string.Empty;
            // The work center and operation form is used only when no operation number is given.
            // Any non-empty operationNumber selects the second form, whatever the other two values
            // are.
            if (!string.IsNullOrEmpty(workCenter) && !string.IsNullOrEmpty(operation) && string.IsNullOrEmpty(operationNumber))
            {
                url =AppSettings.AxaptaUrl + "regnew.php?reader_id={0}&user_id={1}&tt={2}&shift={3}&date={4}&work={5}&operation={6}";
                // The date is written as two-digit day, two-digit month and four-digit year,
                // separated by dots.
                url = String.Format(url, readerId, workerId, numberTT, shiftNumber, date.ToString("dd.MM.yyyy"), workCenter, operation);
            }
            else if (!string.IsNullOrEmpty(operationNumber))
            {
                url = AppSettings.AxaptaUrl + "regnew.php?reader_id={0}&user_id={1}&tt={2}&shift={3}&date={4}&opr_num={5}";
                url = String.Format(url, readerId, workerId, numberTT, shiftNumber, date.ToString("dd.MM.yyyy"), operationNumber);
            }
            else
            {
                // Returned directly without contacting the server.
                return "1Error in query parameters";
            }
            return SendQueryToAxapta(url);
        }

        public static string AddScrapRegistration(string urlData)
        {
            // urlData is placed after "?" as it is, so the caller supplies the whole query string.
            string url = AppSettings.PrinterUrl + "?{0}";
            url = String.Format(url, urlData);

            return SendQueryToAxapta(url);
        }

        public static string LoadNeededStuff(string numberTT)
        {
            // Asks the server for the needs of one production order and returns the raw reply.
            string url = AppSettings.AxaptaUrl + "vajadused.php?tt={0}";
            url = String.Format(url, numberTT);
            return SendQueryToAxapta(url);
        }

        public static string LoadUllInfo(string code)
        {
            // Requests the ullinfo task for a code from the printer endpoint.
            string url = AppSettings.PrinterUrl + "?code={0}&task=ullinfo";
            url = String.Format(url, code);
            return SendQueryToAxapta(url);
        }

        /// <summary>
        /// Lists one worker's registrations between start and end inclusive, oldest first,
        /// optionally narrowed to one production order. It uses the same joins and column mapping
        /// as GetMyLastWorkRegistrations, but without the 30-row limit.
        /// </summary>
        public static List<WorkRegistrationEntity> GetWorkRegistrationsReport(DateTime start, DateTime end, string numberTT, string workerId)
        {
            List<WorkRegistrationEntity> regs = new List<WorkRegistrationEntity>();

            using (SqlConnection conn = new SqlConnection(_connectionStringAxapta))
            {
                conn.Open();
                // The SQL fragment and the @numberTT parameter are added under the same test, so
                // the command never refers to an undeclared parameter.
                string numberFilter = string.IsNullOrEmpty(numberTT) ? string.Empty : " AND ltrim(rtrim(he.prodid))=@numberTT";
                using (SqlCommand comm = new SqlCommand(
                    "select transdate,shift,wrkctrid,ltrim(rtrim(he.prodid)) AS numberTT,oprid,e.name as emplname,p.name as prodname from hcaemplregistrationprod as he, pclcontracttable as ct, empltable as e, prodtable as p "
                    + "where ct.contractid=he.contractid and e.emplid=ct.employee and p.prodid=he.prodid and ltrim(rtrim(e.emplid))=@workerId "
                    + "AND transdate>=@dateStart AND transdate<=@dateEnd" + numberFilter + " ORDER BY transdate ASC",
                    conn))
                {
                    comm.Parameters.Clear();
                    comm.Parameters.AddWithValue("@workerId", workerId);
                    comm.Parameters.AddWithValue("@dateStart", start);
                    comm.Parameters.AddWithValue("@dateEnd", end);
                    if (!string.IsNullOrEmpty(numberTT))
                    {
                        comm.Parameters.AddWithValue("@numberTT", numberTT);
                    }

                    SqlDataReader reader = comm.ExecuteReader();
                    while (reader.Read())
                    {
                        WorkRegistrationEntity reg = new WorkRegistrationEntity();
                        reg.WorkerId = reader.GetString(reader.GetOrdinal("emplname"));
                        reg.Date = reader.GetDateTime(reader.GetOrdinal("transdate"));
                        reg.NumberTT = reader.GetString(reader.GetOrdinal("numberTT"));
                        reg.ProductName = reader.GetString(reader.GetOrdinal("prodname"));
                        reg.WorkControl = reader.GetString(reader.GetOrdinal("wrkctrid"));
                        reg.Operation = reader.GetString(reader.GetOrdinal("oprid"));
                        reg.Shift = reader.GetInt32(reader.GetOrdinal("shift"));
                        regs.Add(reg);
                    }
                    reader.Close();
                }
                conn.Close();
            }

            return regs;
        }

        /// <summary>
        /// Sends a GET request and returns the whole response body. Any exception is caught and
        /// turned into a string starting with "1;", so callers receive text rather than an
        /// exception.
        /// </summary>
        private static string SendQueryToAxapta(string url)
        {
            string result = string.Empty;

            try
            {
                WebRequest request = WebRequest.Create(url);
                // Timeout is in milliseconds, so 30000 allows 30 seconds for GetResponse.
                request.Timeout = 30000;
                using (WebResponse response = request.GetResponse())
                {
                    // StreamReader without an encoding argument decodes as UTF-8 unless the body
                    // has a byte order mark.
                    using (StreamReader readStream = new StreamReader(response.GetResponseStream()))
                    {
                        result = readStream.ReadToEnd();
                    }
                }
            }
            catch (WebException)
            {
                // WebException covers connection failures, timeouts and HTTP error statuses. They
                // all get this fixed text, which starts with "1;".
                result = "1;Proovi uuesti , serveriga ei saanu ühenust. Kontrolli võrguühenust.";
            }
            catch (Exception ex)
            {
                // Any other failure returns "1;" followed by the full exception text, including
                // its stack trace.
                result = "1;"+ex.ToString();
            }

            return result;
        }

        /// <summary>
        /// Writes an event row for workerId on the reader AlternateDeviceId, stamped with database
        /// time. A ReadFingerprintEvents call polling that reader id can then pick the user up
        /// within its window. Nothing happens when AlternateDeviceId is 0 or negative.
        /// </summary>
        public static void LoginToAnother(string workerId)
        {
            if (AppSettings.AlternateDeviceId > 0)
            {
                using (SqlConnection connBiostar = new SqlConnection(_connectionStringBioStar))
                {
                    connBiostar.Open();
                    // current database date
                    DateTime now = new DateTime();
                    using (SqlCommand comm = new SqlCommand("SELECT GETDATE()", connBiostar))
                    {
                        using (SqlDataReader reader = comm.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                now = reader.GetDateTime(0);
                            }
                        }
                    }

                    // The other columns take the fixed values listed in VALUES, and createdDate
                    // takes the database time read just above.
                    using (SqlCommand comm = new SqlCommand("INSERT INTO [TB_EVENT_LOG] " +
                                                            "([nDateTime],[nReaderIdn],[nEventIdn],[nUserID],[nIsLog],[nTNAEvent],[nIsUseTA],[nType],[createdDate]) " +
                                                            "VALUES (-1,@nReaderIdn,55,@nUserID,0,0,255,1,@createdDate)",
                                                            connBiostar))
                    {
                        comm.Parameters.Clear();
                        comm.Parameters.AddWithValue("@nReaderIdn", AppSettings.AlternateDeviceId);
                        comm.Parameters.AddWithValue("@nUserID", workerId);
                        comm.Parameters.AddWithValue("@createdDate", now);
                        comm.ExecuteNonQuery();
                    }

                    connBiostar.Close();
                }
            }
        }
        #endregion

        #region Store

        /// <summary>
        /// Returns the non-zero stock for the store AppSettings.StoreId, summed per item and also
        /// per batch when showBatch is set. At most 500 rows are returned, ordered by item and then
        /// batch. It returns an empty list when StoreId is empty.
        /// </summary>
        public static List<StoreStateEntity> GetStoreState(bool showBatch)
        {
            List<StoreStateEntity> stock = new List<StoreStateEntity>();

            if (!string.IsNullOrEmpty(AppSettings.StoreId))
            {
                using (SqlConnection conn = new SqlConnection(_connectionStringAxapta))
                {
                    conn.Open();
                    string select = string.Empty;
                    string groupBy = string.Empty;
                    // The same batch column goes into the select list, the GROUP BY and the ORDER
                    // BY. Leaving it out of any one of them would make the SQL invalid or change
                    // the grouping.
                    if (showBatch)
                    {
                        select = ",inventbatchid as [Batch]";
                        groupBy = ",inventbatchid";
                    }
                    // str(...,20,2) turns the sum into text with two decimals, and ltrim/rtrim
                    // strip the padding, so 12.5 becomes "12.50". Name and Unit come from
                    // subqueries; a missing row gives NULL, and GetString then throws.
                    string query = string.Format("select TOP 500 itemid as [Code],ltrim(rtrim(str(sum(availphysical),20,2))) as [Amount],(select itemname from inventtable where inventtable.itemid=s.itemid) as [Name], (select unitid from inventtablemodule as m where m.itemid=s.itemid and moduletype='1') as [Unit]{0}  from inventsum " +
                        " as s, inventdim as d where s.inventdimid=d.inventdimid  and inventlocationid =@storeId group by itemid{1} having sum( availphysical)<>0 order by itemid{1}", select, groupBy);
                    using (SqlCommand comm = new SqlCommand(
                        query,
                        conn))
                    {
                        comm.Parameters.Clear();
                        comm.Parameters.AddWithValue("@storeId", AppSettings.StoreId);

                        using (SqlDataReader reader = comm.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                StoreStateEntity item = new StoreStateEntity();
                                item.Code = reader.GetString(reader.GetOrdinal("Code"));
                                item.Amount = reader.GetString(reader.GetOrdinal("Amount"));
                                item.Name = reader.GetString(reader.GetOrdinal("Name"));
                                item.Unit = reader.GetString(reader.GetOrdinal("Unit"));
                                if (showBatch)
                                {
                                    item.Batch = reader.GetString(reader.GetOrdinal("Batch"));
                                }
                                stock.Add(item);
                            }
                        }
                    }
                    conn.Close();
                }
            }
            return stock;
        }

        #endregion

        #region Complex printing stap 1

        /// <summary>
        /// Returns hc_ikeaull for the item produced by the trimmed production order. It is 0 when
        /// no row matches, and the last row's value when several do.
        /// </summary>
        public static int CheckCodeToPrint(string code)
        {
            int result = 0;
            using (SqlConnection conn = new SqlConnection(_connectionStringAxapta))
            {
                conn.Open();
                using (SqlCommand comm = new SqlCommand(
                    "select hc_ikeaull from inventtable where itemid in (select itemid from prodtable where ltrim(rtrim(prodid))=@code)",
                    conn))
                {
                    comm.Parameters.AddWithValue("@code", code);
                    using (SqlDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result = reader.GetInt32(0);
                        }
                    }
                }
                conn.Close();

            }
            return result;
        }
        /// <summary>
        /// Same lookup as CheckCodeToPrint, but it reads hc_taht.
        /// </summary>
        public static int CheckHcTahtCodeToPrint(string code)
        {
            int result = 0;
            using (SqlConnection conn = new SqlConnection(_connectionStringAxapta))
            {
                conn.Open();
                using (SqlCommand comm = new SqlCommand(
                    "select hc_taht from inventtable where itemid in (select itemid from prodtable where ltrim(rtrim(prodid))=@code)",
                    conn))
                {
                    comm.Parameters.AddWithValue("@code", code);
                    using (SqlDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result = reader.GetInt32(0);
                        }
                    }
                }
                conn.Close();

            }
            return result;
        }
        /// <summary>
        /// Reads hc_taht directly by trimmed item id instead of going through the production order.
        /// It returns 0 when there is no match.
        /// </summary>
        public static int CheckHcTahtCodeToPrintByCode(string code)
        {
            int result = 0;
            using (SqlConnection conn = new SqlConnection(_connectionStringAxapta))
            {
                conn.Open();
                using (SqlCommand comm = new SqlCommand(
                    "select hc_taht from inventtable where ltrim(rtrim(itemid))=@code",
                    conn))
                {
                    comm.Parameters.AddWithValue("@code", code);
                    using (SqlDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result = reader.GetInt32(0);
                        }
                    }
                }
                conn.Close();

            }
            return result;
        }
        public static string SendDataToUrlIsBuffer(string workerId, string num)
        {
            // Asks the printer endpoint whether the code is a buffer, using the hc_isbuffer task.
            string url = AppSettings.PrinterUrl + "?user_id={0}&code={1}&task=hc_isbuffer";
            url = String.Format(url, workerId, num);

            return SendQueryToAxapta(url);
        }
        /// <summary>
        /// The printer flag is "1" when PrinterName is set, otherwise "0". When number2 is given it
        /// becomes code and numberTT moves to code2. For example, numberTT "A" and number2 "B" give
        /// code=B&amp;code2=A.
        /// </summary>
        public static string GetPrintData(string workerId, string numberTT, string number2)
        {
            string url = AppSettings.PrinterUrl + "?user_id={0}&code={1}&printer={2}";
            url = String.Format(url, workerId, numberTT, string.IsNullOrEmpty(AppSettings.PrinterName) ? "0" : "1");
            if (!string.IsNullOrEmpty(number2))
            {
                url = AppSettings.PrinterUrl + "?user_id={0}&code={1}&printer={2}";
                url = String.Format(url, workerId, number2, string.IsNullOrEmpty(AppSettings.PrinterName) ? "0" : "1");
                url += "&code2=" + numberTT;
            }
            return SendQueryToAxapta(url);
        }
        public static string GetPrintDataForComplexCode(string workerId, string number)
        {
            // Requests a reprint for one code, with action=wick and the same printer flag as
            // GetPrintData.
            string url = AppSettings.PrinterUrl + "?user_id={0}&code={1}&printer={2}&action=wick&task=reprint";
            url = String.Format(url, workerId, number, string.IsNullOrEmpty(AppSettings.PrinterName) ? "0" : "1");

            return SendQueryToAxapta(url);
        }
        public static string RefactorCode(string workerId, string number)
        {
            // Sends the refactory task for a code.
            string url = AppSettings.PrinterUrl + "?user_id={0}&code={1}&task=refactory";
            url = String.Format(url, workerId, number);

            return SendQueryToAxapta(url);
        }
        public static string SendDataToUrl(string workerId, string numberTT, string number2)
        {
            // Note the argument order: code receives number2 and code2 receives numberTT. done=0
            // and there is no printer flag.
            string url = AppSettings.PrinterUrl + "?user_id={0}&code={1}&code2={2}&done=0";
            url = String.Format(url, workerId, number2, numberTT);

            return SendQueryToAxapta(url);
        }
        public static string SendDataToUrlWhenReady(string workerId, string numberTT)
        {
            // Same endpoint with done=1, the order number as code, and the printer flag.
            string url = AppSettings.PrinterUrl + "?user_id={0}&code={1}&done=1&printer={2}";
            url = String.Format(url, workerId, numberTT, string.IsNullOrEmpty(AppSettings.PrinterName) ? "0" : "1");

            return SendQueryToAxapta(url);
        }
        public static string SendDataToUrlMaterialCode(string workerId, string materialCode, string numberTT)
        {
            // Sends a material code as code with the order number as code2, plus the printer flag.
            string url = AppSettings.PrinterUrl + "?user_id={0}&code={1}&code2={2}&printer={3}";
            url = String.Format(url, workerId, materialCode, numberTT, string.IsNullOrEmpty(AppSettings.PrinterName) ? "0" : "1");

            return SendQueryToAxapta(url);
        }
        public static string SendDataToUrlComplexCode(string workerId, string complexCode, string numberTT)
        {
            // Here the order number travels as tt, not code2, along with the printer flag.
            string url = AppSettings.PrinterUrl + "?user_id={0}&code={1}&tt={2}&printer={3}";
            url = String.Format(url, workerId, complexCode, numberTT, string.IsNullOrEmpty(AppSettings.PrinterName) ? "0" : "1");

            return SendQueryToAxapta(url);
        }
        public static string SendDataToUrlComplexCodeIsBuffer(string workerId, string complexCode, string numberTT)
        {
            // Same parameters as SendDataToUrlComplexCode, but with task=buffer_using and no
            // printer flag.
            string url = AppSettings.PrinterUrl + "?user_id={0}&code={1}&tt={2}&task=buffer_using";
            url = String.Format(url, workerId, complexCode, numberTT);
            return SendQueryToAxapta(url);
        }
        public static string GetDataFromUrl(string urlPart)
        {
            // Appends a caller-built query string after "?" unchanged.
            string url = AppSettings.PrinterUrl + "?{0}";
            url = String.Format(url, urlPart);

            return SendQueryToAxapta(url);
        }
        #endregion

        #region Line stop

        /// <summary>
        /// Every line stop reason from the local database, loaded on first use. A null or empty
        /// list triggers a reload, so an empty table is queried again on every call.
        /// </summary>
        static List<LineStopReasonEntity> _lineStopReasons;

        /// <summary>
        /// Returns the reasons whose ParentId equals parentId, or the top-level reasons (no
        /// ParentId) when parentId is null. FindAll builds a new list each time, but its elements
        /// are the cached objects.
        /// </summary>
        public static List<LineStopReasonEntity> GetLineStopReasons(int? parentId)
        {
            if (_lineStopReasons == null || _lineStopReasons.Count == 0)
            {
                _lineStopReasons = new List<LineStopReasonEntity>();
                using (SqlConnection connLocal = new SqlConnection(_connectionString))
                {
                    connLocal.Open();

                    using (SqlCommand comm = new SqlCommand("select [Id],[ParentId],[Text] from [stants].[dbo].[LineCheckStopReasons]", connLocal))
                    {
                        using (SqlDataReader readerLocal = comm.ExecuteReader())
                        {
                            while (readerLocal.Read())
                            {
                                LineStopReasonEntity reason = new LineStopReasonEntity();
                                reason.Id = readerLocal.GetInt32(readerLocal.GetOrdinal("Id"));
                                // ParentId may be NULL in the table, and such rows become
                                // top-level reasons.
                                if (!readerLocal.IsDBNull(readerLocal.GetOrdinal("ParentId")))
                                {
                                    reason.ParentId = readerLocal.GetInt32(readerLocal.GetOrdinal("ParentId"));
                                }
                                reason.Value = readerLocal.GetString(readerLocal.GetOrdinal("Text"));
                                _lineStopReasons.Add(reason);
                            }
                        }
                    }

                    connLocal.Close();
                }
            }


            // For example, with rows (1, null), (2, 1) and (3, 1), a null argument returns [1] and
            // an argument of 1 returns [2, 3].
            return _lineStopReasons.FindAll(e => parentId.HasValue ? (e.ParentId.HasValue && e.ParentId.Value == parentId.Value) : !e.ParentId.HasValue);
        }

        /// <summary>
        /// Walks every unanswered problem row (line=0) on this production line in id order. For
        /// each one it looks at the event just before it. If that event is a stop (line=1), the row
        /// is returned as an open line stop. If that event is an answered non-stop, the run of
        /// problem rows from there up to the next stop is marked answered. The loop ends when no
        /// unvisited unanswered row remains.
        /// </summary>
        public static List<LineStopEntity> GetLineStopEvents()
        {
            List<LineStopEntity> events = new List<LineStopEntity>();
            using (SqlConnection connLocal = new SqlConnection(_connectionString))
            {
                connLocal.Open();

                // Comma-separated ids already visited. Excluding them makes each TOP 1 query
                // return the next row, which is what lets the loop end. The list holds only
                // integers read from the database.
                StringBuilder existingIds = new StringBuilder();
                bool found = true;
                do
                {
                    string existingIdsCondition = existingIds.Length == 0 ? string.Empty : "AND [id] NOT IN(" + existingIds + ")";
                    using (SqlCommand comm = new SqlCommand("SELECT TOP 1 [id],[date] FROM [stants].[dbo].[Event] WHERE [is_answered]=0 AND [line]=0 AND [prod_line]=@lineNr " + existingIdsCondition + " ORDER BY [id] ASC", connLocal))
                    {
                        comm.Parameters.AddWithValue("@lineNr", AppSettings.LineNumber);
                        using (SqlDataReader readerLocal = comm.ExecuteReader())
                        {
                            // HasRows is false once every unanswered row has been visited, and
                            // that ends the do–while loop.
                            found = readerLocal.HasRows;
                            while (readerLocal.Read())
                            {
                                int stopperId = readerLocal.GetInt32(readerLocal.GetOrdinal("id"));
                                DateTime date = readerLocal.GetDateTime(readerLocal.GetOrdinal("date"));
                                if (existingIds.Length > 0)
                                {
                                    existingIds.Append(",");
                                }
                                existingIds.Append(stopperId);

                                // A second connection is opened because readerLocal still holds
                                // the first one open. Without multiple active result sets, a
                                // SqlConnection cannot run another command while a reader is open
                                // on it.
                                using (SqlConnection connLocal2 = new SqlConnection(_connectionString))
                                {
                                    connLocal2.Open();

                                    int lastEventId = 0;
                                    bool isStop = false;
                                    bool isAnswered = false;
                                    // Finds the event with the largest id below the current row on
                                    // the same line. If there is none, isStop and isAnswered stay
                                    // false and the row is neither returned nor updated.
                                    using (SqlCommand comm2 = new SqlCommand("SELECT TOP 1 [id],[line],[is_answered] FROM [stants].[dbo].[Event] WHERE [prod_line]=@lineNr AND [id]<@rowId ORDER BY [id] DESC", connLocal2))
                                    {
                                        comm2.Parameters.Clear();
                                        comm2.Parameters.AddWithValue("@lineNr", AppSettings.LineNumber);
                                        comm2.Parameters.AddWithValue("@rowId", stopperId);
                                        using (SqlDataReader readerLocal2 = comm2.ExecuteReader())
                                        {
                                            while (readerLocal2.Read())
                                            {
                                                lastEventId = readerLocal2.GetInt32(readerLocal2.GetOrdinal("id"));
                                                isStop = readerLocal2.GetBoolean(readerLocal2.GetOrdinal("line"));
                                                isAnswered = readerLocal2.GetBoolean(readerLocal2.GetOrdinal("is_answered"));
                                            }
                                        }
                                    }

                                    // The row directly follows a stop event, so it is reported as
                                    // an open stop that still needs a reason.
                                    if (isStop)
                                    {
                                        LineStopEntity lineStop = new LineStopEntity();
                                        lineStop.Id = stopperId;
                                        lineStop.Date = date;

                                        events.Add(lineStop);
                                    }
                                    else
                                    {
                                        if (isAnswered)
                                        {
                                            int lastIdToUpdate = 0;
                                            // The next stop on the line after the current row
                                            // bounds the update. If there is none, lastIdToUpdate
                                            // stays 0 and the update has no upper limit.
                                            using (SqlCommand comm3 = new SqlCommand("SELECT TOP 1 [id] FROM [stants].[dbo].[Event] WHERE [prod_line]=@lineNr AND [line]=1 AND [id]>@rowId ORDER BY [id] ASC", connLocal2))
                                            {
                                                comm3.Parameters.Clear();
                                                comm3.Parameters.AddWithValue("@lineNr", AppSettings.LineNumber);
                                                comm3.Parameters.AddWithValue("@rowId", stopperId);
                                                using (SqlDataReader readerLocal3 = comm3.ExecuteReader())
                                                {
                                                    while (readerLocal3.Read())
                                                    {
                                                        lastIdToUpdate = readerLocal3.GetInt32(readerLocal3.GetOrdinal("id"));
                                                    }
                                                }
                                            }

                                            string lastIdToUpdateExp = string.Empty;
                                            if (lastIdToUpdate > 0)
                                            {
                                                lastIdToUpdateExp = " AND [id]<@lastIdToUpdate";
                                            }

                                            //update problems to answered
                                            using (SqlCommand comm4 = new SqlCommand("UPDATE [stants].[dbo].[Event] SET [is_answered]=1 WHERE [prod_line]=@lineNr AND [line]=0 AND [id]>@rowId" + lastIdToUpdateExp, connLocal2))
                                            {
                                                comm4.Parameters.Clear();
                                                comm4.Parameters.AddWithValue("@lineNr", AppSettings.LineNumber);
                                                // The lower bound is the previous event's id, so the
                                                // current row itself is included. For example, with
                                                // previous 40 answered, current 41 and next stop 45,
                                                // problem rows 41 to 44 are marked answered.
                                                comm4.Parameters.AddWithValue("@rowId", lastEventId);
                                                if (lastIdToUpdate > 0)
                                                {
                                                    comm4.Parameters.AddWithValue("@lastIdToUpdate", lastIdToUpdate);
                                                }
                                                comm4.ExecuteNonQuery();
                                            }
                                        }
                                    }

                                    connLocal2.Close();
                                }
                            }
                        }
                    }
                } while (found);
                connLocal.Close();
            }


            return events;
        }

        /// <summary>
        /// Stores the chosen reason, note and worker on one event, with the answer time taken from
        /// the database clock. It then marks the following problem rows on this line as answered,
        /// up to the next stop or to the end when there is no later stop.
        /// </summary>
        public static void AddLineStopReasonAnswer(int eventId, int reasonId, string notes, string workerId)
        {
            using (SqlConnection connLocal = new SqlConnection(_connectionString))
            {
                connLocal.Open();


                using (SqlCommand comm = new SqlCommand("UPDATE [stants].[dbo].[Event] SET [is_answered]=1, [stop_reason_id]=@stopReasonId, [stop_reason_note]=@note,[answer_time]=GETDATE(), [answer_worker_id]=@workerId WHERE [id]=@id", connLocal))
                {

                    comm.Parameters.AddWithValue("@stopReasonId", reasonId);
                    comm.Parameters.AddWithValue("@note", notes);
                    comm.Parameters.AddWithValue("@workerId", workerId);
                    comm.Parameters.AddWithValue("@id", eventId);
                    comm.ExecuteNonQuery();
                }

                int lastIdToUpdate = 0;
                // Finds the first stop after eventId, which ends the range of problem rows to
                // close.
                using (SqlCommand comm = new SqlCommand("SELECT TOP 1 [id] FROM [stants].[dbo].[Event] WHERE [prod_line]=@lineNr AND [line]=1 AND [id]>@rowId ORDER BY [id] ASC", connLocal))
                {
                    comm.Parameters.Clear();
                    comm.Parameters.AddWithValue("@lineNr", AppSettings.LineNumber);
                    comm.Parameters.AddWithValue("@rowId", eventId);
                    using (SqlDataReader readerLocal = comm.ExecuteReader())
                    {
                        while (readerLocal.Read())
                        {
                            lastIdToUpdate = readerLocal.GetInt32(readerLocal.GetOrdinal("id"));
                        }
                    }
                }

                string lastIdToUpdateExp = string.Empty;
                if (lastIdToUpdate > 0)
                {
                    lastIdToUpdateExp = " AND [id]<@lastIdToUpdate";
                }

                using (SqlCommand comm = new SqlCommand("UPDATE [stants].[dbo].[Event] SET [is_answered]=1 WHERE [prod_line]=@lineNr AND [line]=0 AND [id]>@rowId" + lastIdToUpdateExp, connLocal))
                {
                    comm.Parameters.Clear();
                    comm.Parameters.AddWithValue("@lineNr", AppSettings.LineNumber);
                    // The range starts after eventId itself, which the first update already
                    // answered. For example, with eventId 50 and the next stop at 58, rows 51 to
                    // 57 with line=0 are marked answered.
                    comm.Parameters.AddWithValue("@rowId", eventId);
                    if (lastIdToUpdate > 0)
                    {
                        comm.Parameters.AddWithValue("@lastIdToUpdate", lastIdToUpdate);
                    }
                    comm.ExecuteNonQuery();
                }
                connLocal.Close();
            }
        }

        #endregion

        #region Read problem data
        /// <summary>
        /// Plain holder for one production order's id, item id, name and work center id, filled by
        /// GetProblemsDataByTT.
        /// </summary>
        public class ProblemsData
        {
            public string productId;
            public string itemId;
            public string name;
            public string wId;
        }
        /// <summary>
        /// When no order matches, the returned object has all fields null. An order whose route
        /// has no work center gets a null wId.
        /// </summary>
        public static ProblemsData GetProblemsDataByTT(string ttNumber)
        {
            // Starts with every field null. The fields are set only if a row is read.
            var data = new ProblemsData();
            using (SqlConnection conn = new SqlConnection(_connectionStringAxapta))
            {
                conn.Open();
                // The database name is written into the query. The work center comes from a route
                // row picked with top 1 and no ORDER BY. Both sides of the id are trimmed before
                // comparing.
                using (SqlCommand comm = new SqlCommand(
                    "select prodid,itemid,name,(select top 1 WRKCTRID from axdb_new2.dbo.prodroute where axdb_new2.dbo.prodtable.prodid=prodid) as wid from axdb_new2.dbo.prodtable where ltrim(rtrim(prodid))=ltrim(rtrim(@ttNumber))",
                    conn))
                {
                    comm.Parameters.Clear();
                    comm.Parameters.AddWithValue("@ttNumber", ttNumber);

                    SqlDataReader reader = comm.ExecuteReader();
                    while (reader.Read())
                    {
                        // The text is trimmed again because the stored values can carry padding.
                        data.productId = reader.GetString(0).Trim();
                        data.itemId = reader.GetString(1).Trim();
                        data.name = reader.GetString(2).Trim();
                        // This is the only column that is checked for NULL; a NULL in the first
                        // three columns throws.
                        data.wId = reader.IsDBNull(3) ? null : reader.GetString(3).Trim();
                    }
                    reader.Close();
                }
                conn.Close();
            }
            return data;
        }
        #endregion

        #region Report problems

        /// <summary>
        /// One feedback reason with its id and decoded name, returned by GetReasons1 and
        /// GetReasons2.
        /// </summary>
        public class Reason
        {
            public int id;
            public string name;
        }

        public static List<Reason> GetReasons1(string wId)
        {
            var reasons = new List<Reason>();
            using (var conn = new SqlConnection(_connectionStringAxapta))
            {
                conn.Open();
                string query = string.IsNullOrEmpty(wId) ? "select reason,id from [hc-feedback].dbo.reasons where wid is null and parentid is null" : "select reason,id from [hc-feedback].dbo.reasons where wid=@wId and parentid is null";
                using (SqlCommand comm = new SqlCommand(
                    query,
                    conn))
                {
                    comm.Parameters.Clear();
                    if (!string.IsNullOrEmpty(wId))
                    {
                        comm.Parameters.AddWithValue("@wId", wId);
                    }
                    SqlDataReader reader = comm.ExecuteReader();
                    while (reader.Read())
                    {
                        // Rows with a NULL reason text are skipped, as in GetReasons2.
                        if (!reader.IsDBNull(0))
                        {
                            var reason = new Reason();
                            reason.id = reader.GetInt32(1);
                            // Column 0 is the reason text and column 1 is the id, matching the
                            // select order.
                            reason.name = DecodeFromUtf8(reader.GetString(0));
                            reasons.Add(reason);
                        }
                    }
                    reader.Close();
                }
                conn.Close();
            }
            return reasons;
        }
        /// <summary>
        /// Treats each char as one byte by keeping only its low 8 bits, then decodes those bytes as
        /// UTF-8. For example, the two chars U+00C3 U+00A4 become the bytes C3 A4 and decode to the
        /// single char U+00E4. Chars above U+00FF lose their high byte, and invalid byte sequences
        /// come out as U+FFFD.
        /// </summary>
        static string DecodeFromUtf8(string utf8String)
        {
            // copy the string as UTF-8 bytes.
            byte[] utf8Bytes = new byte[utf8String.Length];
            for (int i = 0; i < utf8String.Length; ++i)
            {
                utf8Bytes[i] = (byte)utf8String[i];
            }

            return Encoding.UTF8.GetString(utf8Bytes, 0, utf8Bytes.Length);
        }
        /// <summary>
        /// Returns every child reason of parentId, whatever its work center. Names are decoded the
        /// same way as in GetReasons1.
        /// </summary>
        public static List<Reason> GetReasons2(int parentId)
        {
            var reasons = new List<Reason>();
            using (var conn = new SqlConnection(_connectionStringAxapta))
            {
                conn.Open();
                string query = "select reason,id from [hc-feedback].dbo.reasons where parentid=@parentId";
                using (SqlCommand comm = new SqlCommand(query,conn))
                {
                    comm.Parameters.Clear();
                    comm.Parameters.AddWithValue("@parentId", parentId);
                    SqlDataReader reader = comm.ExecuteReader();
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull(0))
                        {
                            var reason = new Reason();
                            reason.id = reader.GetInt32(1);
                            reason.name = DecodeFromUtf8(reader.GetString(0));
                            reasons.Add(reason);
                        }
                    }
                    reader.Close();
                }
                conn.Close();
            }
            return reasons;
        }
        #endregion
        #region Report problems

        /// <summary>
        /// Sends a caller-built problem report query string to the printer endpoint and returns the
        /// raw reply or a "1;" error text.
        /// </summary>
        public static string AddProblemRegistration(string urlData)
        {
            string url = AppSettings.PrinterUrl + "?{0}";
            url = String.Format(url, urlData);

            return SendQueryToAxapta(url);
        }
        #endregion
        #region App Config to LCD
        /// <summary>
        /// The address is fixed in the code rather than read from AppSettings. Failures come back
        /// as "1;" text like every other SendQueryToAxapta call.
        /// </summary>
        public static string GetConfigFromUrl()
        {
            string url = "http://203.0.113.151/wrconf.php";
            return SendQueryToAxapta(url);
        }
        #endregion
    }
}
