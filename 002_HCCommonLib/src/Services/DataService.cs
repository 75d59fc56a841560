/*
 * Wraps the SOAP client in static methods for a Windows Forms caller and turns every call failure
 * into a message box, a log entry and an empty or null result instead of an exception.
 * InitWebService must run first because it creates the one shared client and sets its address and
 * timeout. LoginWick stores the signed-in user's id in static state, each query then sends that id
 * as userId, and Logout clears it. Query and status answers are copied into this namespace's own
 * ResponceData and StatusData, while melting-station data and tables are passed through as the
 * service returns them.
 */
namespace HC_CommonLib.Services
{
    using System.Data;
    using System.Windows.Forms;
    using HC_CommonLib.BarcodeScannerWebService;

    /// <summary>
    /// Arguments
    /// </summary>
    public class EventArgs : System.EventArgs
    {
        /// <summary>
        /// Holds a connection state for event handlers. Inside this namespace the class takes the
        /// name EventArgs, which is why its base is written as System.EventArgs.
        /// </summary>
        public bool _isConnected;

        public EventArgs(bool isConnected)
        {
            _isConnected = isConnected;
        }
    }

    /// <summary>
    /// Parameters for checks
    /// </summary>
    public class ResponceData
    {
        /// <summary>
        /// Copied from the service's Txt and may be null.
        /// </summary>
        public string Text;
        /// <summary>
        /// Starts false, so a response that was never filled in reads as invalid.
        /// </summary>
        public bool isValid = false;
    }

    /// <summary>
    /// Web service with generated proxy
    /// </summary>
    public static class DataService
    {
        #region Constants

        /// <summary>
        /// Given in milliseconds, as SoapHttpClientProtocol.Timeout expects, so 60000 gives each
        /// call 60 seconds before it throws into the calling method's catch.
        /// </summary>
        private const int SYNC_SERVICE_TIMEOUT = 60000;

        #endregion

        #region Fields

        /// <summary>
        /// Shared by every method and null until InitWebService runs, so a call made before that
        /// throws inside its try and is reported like a lost connection.
        /// </summary>
        private static SyncService _syncService;
        /// <summary>
        /// Null until LoginWick succeeds and empty after Logout. Every query sends its current
        /// value as userId, and Login never sets it.
        /// </summary>
        private static string _loggedInUserId;

        #endregion

        #region Properties

        private static string _syncServicePath
        {
            get
            {
                // Appended after the host part of the address, so it must keep its leading slash.
                return "/BarcodeScanService/SyncService.svc";
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Init web service with proxy
        /// </summary>
        public static void InitWebService(string webServiceIp)
        {
            // Calling again replaces the client, so a new address applies to all later calls while
            // _loggedInUserId is kept.
            _syncService = new SyncService();
            _syncService.Url = "http://" + webServiceIp + _syncServicePath;
            _syncService.Timeout = SYNC_SERVICE_TIMEOUT;
        }

        #region New prototype

        /// <summary>
        /// Login
        /// </summary>
        public static string Login(string password)
        {
            // Yields one of three results: "ok" on success, "err" when the service rejects the
            // password, and empty when the call itself failed.
            string login = string.Empty;
            bool loginResult;
            bool loginResultSpecified;

            try
            {
                _syncService.Login(password, out loginResult, out loginResultSpecified);
                // Both flags must be true, so a reply missing LoginResult counts as "err" just as
                // a false one does.
                if (loginResultSpecified == true && loginResult == true)
                    login = "ok";
                else
                    login = "err";
            }
            catch (System.Exception ex)
            {
                // Every method here shows this same warning for any exception, so a fault on the
                // server looks to the user like a lost connection.
                MessageBox.Show("Ühendus serveriga puudub. Proovi uuesti.", "Hoiatus");
                Logger.Log("Login", ex);
                // Reset to empty so the caller can tell a failed call from a rejected password.
                login = string.Empty;
            }
            return login;
        }

        public static MeltingStationDataType GetMeltingStationData(string code)
        {
            // Stays null when the call throws, and a nil reply also gives null, so callers must
            // null-check.
            MeltingStationDataType data = null;
            try
            {
                data = _syncService.GetMeltingStationData(code);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Ühendus serveriga puudub. Proovi uuesti.", "Hoiatus");
                Logger.Log("GetMeltingStationData", ex);
            }
            return data;
        }

        public static string SetPallette(string code, string palletteCode)
        {
            // Empty on failure, while a null answer from the service passes through unchanged.
            string result = string.Empty;
            try
            {
                result = _syncService.SetPallette(code, palletteCode);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Ühendus serveriga puudub. Proovi uuesti.", "Hoiatus");
                Logger.Log("SetPallette", ex);
            }
            return result;
        }

        /// <summary>
        /// Login
        /// </summary>
        public static string LoginWick(string password)
        {
            string login = string.Empty;

            try
            {
                LoginData data = _syncService.LoginWick(password);
                // The service answers an unknown password with no LoginData at all.
                if (data != null && !string.IsNullOrEmpty(data.Id))
                {
                    // Stored only on success, so a rejected or failed login leaves the previous
                    // user id in place.
                    _loggedInUserId = data.Id;
                    // Returns Name, which callers test for emptiness, and a null Name yields null
                    // even though the id was stored.
                    login = data.Name;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Ühendus serveriga puudub. Proovi uuesti.", "Hoiatus");
                Logger.Log("Login", ex);
                login = string.Empty;
            }

            return login;
        }

        /// <summary>
        /// Logout
        /// </summary>
        public static void Logout()
        {
            // Set to empty rather than null, so later queries send an empty userId.
            _loggedInUserId = string.Empty;
        }

        /// <summary>
        /// Query
        /// </summary>
        public static ResponceData TestingQuery(string code)
        {
            try
            {
                // The qualified name selects the proxy's ResponceData, because the unqualified
                // name inside this namespace means the local class.
                BarcodeScannerWebService.ResponceData data = _syncService.TestingQuery(code, _loggedInUserId);
                ResponceData response = new ResponceData();
                // Flag is copied without its Specified flag, so a missing Flag becomes isValid
                // false.
                response.isValid = data.Flag;
                response.Text = data.Txt;
                return response;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Ühendus serveriga puudub. Proovi uuesti.", "Hoiatus");
                Logger.Log("TestingQuery", ex);
                // Returns null on failure, so callers must tell no answer (null) apart from an
                // answer with isValid false.
                return null;
            }
        }

        /// <summary>
        /// Query
        /// </summary>
        public static ResponceData TestingQueryOperation(string code, string operationCode)
        {
            try
            {
                // operationCode is passed between code and the stored user id to match the proxy's
                // parameter order.
                BarcodeScannerWebService.ResponceData data = _syncService.TestingQueryOperation(code, operationCode, _loggedInUserId);
                ResponceData response = new ResponceData();
                response.isValid = data.Flag;
                response.Text = data.Txt;
                return response;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Ühendus serveriga puudub. Proovi uuesti.", "Hoiatus");
                Logger.Log("TestingQueryOperation", ex);
                return null;
            }
        }

        /// <summary>
        /// Query
        /// </summary>
        public static ResponceData CheckQuery(string code)
        {
            try
            {
                // Follows the same copy pattern as TestingQuery, with its result separated from
                // failures in the same way.
                BarcodeScannerWebService.ResponceData data = _syncService.CheckQuery(code, _loggedInUserId);
                ResponceData response = new ResponceData();
                response.isValid = data.Flag;
                response.Text = data.Txt;
                return response;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Ühendus serveriga puudub. Proovi uuesti.", "Hoiatus");
                Logger.Log("CheckQuery", ex);
                return null;
            }
        }
        
        /// <summary>
        /// Get check logs
        /// </summary>
        public static DataTable GetCheckLogs(string code)
        {
            try
            {
                // Returns the table exactly as the service sent it, and returns null only from the
                // catch or a nil reply.
                return _syncService.GetCheckLogs(code, _loggedInUserId);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Ühendus serveriga puudub. Proovi uuesti.", "Hoiatus");
                Logger.Log("GetCheckLogs", ex);
                return null;
            }
        }

        /// <summary>
        /// Query
        /// </summary>
        public static ResponceData MovementQuery(string code)
        {
            try
            {
                // Sends the stored user id, so before any LoginWick the service receives a null
                // userId.
                BarcodeScannerWebService.ResponceData data = _syncService.MovementQuery(code, _loggedInUserId);
                ResponceData response = new ResponceData();
                response.isValid = data.Flag;
                response.Text = data.Txt;
                return response;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Ühendus serveriga puudub. Proovi uuesti.", "Hoiatus");
                Logger.Log("MovementQuery", ex);
                return null;
            }
        }

        /// <summary>
        /// Query
        /// </summary>
        public static ResponceData MovementQueryStore(string code, string operationCode)
        {
            try
            {
                // The operationCode argument travels as the proxy's storeCode parameter.
                BarcodeScannerWebService.ResponceData data = _syncService.MovementQueryStore(code, operationCode, _loggedInUserId);
                ResponceData response = new ResponceData();
                response.isValid = data.Flag;
                response.Text = data.Txt;
                return response;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Ühendus serveriga puudub. Proovi uuesti.", "Hoiatus");
                Logger.Log("MovementQueryStore", ex);
                return null;
            }
        }

        /// <summary>
        /// Get statuses
        /// </summary>
        public static StatusData GetStatus()
        {
            try
            {
                BarcodeScannerWebService.StatusData statistics = _syncService.GetStatus(_loggedInUserId);
                StatusData statusData = new StatusData();
                // Counts are copied regardless of their Specified flags, so a counter missing from
                // the reply arrives as 0.
                statusData.numBusy = statistics.NumBusy;
                statusData.numFree = statistics.NumFree;
                statusData.numWaiting = statistics.NumWaiting;
                return statusData;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Ühendus serveriga puudub. Proovi uuesti.", "Hoiatus");
                Logger.Log("GetStatus", ex);
                return null;
            }
        }

        public static DataTable GetStatusGrid()
        {
            try
            {
                // Returns null on failure, like GetCheckLogs.
                return _syncService.GetStatusGrid(_loggedInUserId);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Ühendus serveriga puudub. Proovi uuesti.", "Hoiatus");
                Logger.Log("GetStatusGrid", ex);
                return null;
            }
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Status counts
    /// </summary>
    public class StatusData
    {
        /// <summary>
        /// Plain counters filled only by GetStatus, so callers never see the service's presence
        /// flags.
        /// </summary>
        public int numBusy;
        public int numFree;
        public int numWaiting;
    }
}
