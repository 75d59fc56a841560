using System;
using System.Drawing;
using System.Windows.Forms;
using HC_DbUtilityLibrary;

namespace PrivaRix
{
    /// <summary>
    /// Logs the worker in by PIN or fingerprint and shows the registration panel or the work
    /// sheet until the worker is logged out.
    /// </summary>
    public partial class FormMain : Form
    {
        private const string CONFIG_SECTION = "PrivaRix.Properties.Settings";

        private static FormMain _instance;
        // One countdown for the whole program; the controls and the settings form restart it on
        // every action of the worker.
        private static Timer _tLogout = new Timer();

        private string _workerId;
        private UserControlRegistration _registration;
        private UserControlWorkSheet _workSheet;

        static FormMain()
        {
            _tLogout.Tick += new EventHandler(tLogout_Tick);
        }

        public FormMain()
        {
            InitializeComponent();
            _instance = this;
            DbLayer.Init(CONFIG_SECTION);
            LoadSettings();
            tFingerprint.Interval = AppSettings.ReadingIntervalInSeconds * 1000;
            tFingerprint.Enabled = true;
        }

        /// <summary>
        /// Logs the worker out after LogoutTimeoutRegistrator (registration mode) or
        /// LogoutTimeoutPrinter (work sheet) minutes from now.
        /// </summary>
        public static void StartOrRestartLogoutTimers()
        {
            _tLogout.Stop();
            _tLogout.Interval = (AppSettings.IsRegistrationMode ? AppSettings.LogoutTimeoutRegistrator : AppSettings.LogoutTimeoutPrinter) * 60000;
            _tLogout.Start();
        }

        /// <summary>
        /// Copies the saved settings into AppSettings, which the rest of the program reads.
        /// </summary>
        private static void LoadSettings()
        {
            Properties.Settings settings = Properties.Settings.Default;
            AppSettings.DeviceId = settings.DeviceId;
            AppSettings.AlternateDeviceId = settings.AlternateDeviceId;
            AppSettings.LogoutTimeoutRegistrator = settings.LogoutTimeoutRegistrator;
            AppSettings.LogoutTimeoutPrinter = settings.LogoutTimeoutPrinter;
            AppSettings.AxaptaUrl = settings.AxaptaUrl;
            AppSettings.NORVANIXPrinterName = settings.NORVANIXPrinterName;
            AppSettings.PrinterUrl = settings.PrinterUrl;
            AppSettings.PrinterName = settings.PrinterName;
            AppSettings.PrintingResponceTimeout = settings.PrintingResponceTimeout;
            AppSettings.StoreStateRefreshTimeout = settings.StoreStateRefreshTimeout;
            AppSettings.StoreId = settings.StoreId;
            AppSettings.IsRegistrationMode = settings.IsRegistrationMode;
            AppSettings.IsLineControlOn = settings.IsLineControlOn;
            AppSettings.LineCheckInterval = settings.LineCheckInterval;
            AppSettings.LineNumber = settings.LineNumber;
        }

        private void Login(EntityPerson person)
        {
            Logout();
            _workerId = person.Id.ToString();
            labelWorker.Text = person.Name;
            labelInfo.Text = string.Empty;
            if (AppSettings.IsRegistrationMode)
            {
                _registration = new UserControlRegistration(_workerId);
                _registration.Dock = DockStyle.Fill;
                panelContent.Controls.Add(_registration);
                _registration.ShowMe();
            }
            else
            {
                _workSheet = new UserControlWorkSheet(_workerId);
                _workSheet.Dock = DockStyle.Fill;
                panelContent.Controls.Add(_workSheet);
                _workSheet.ShowMe();
                _workSheet.VisibleChanged += new EventHandler(workSheet_VisibleChanged);
            }
            StartOrRestartLogoutTimers();
        }

        private void Logout()
        {
            _tLogout.Stop();
            _workerId = null;
            labelWorker.Text = string.Empty;
            // The field is cleared before HideMe, so the sheet's VisibleChanged does not log out
            // again.
            if (_registration != null)
            {
                UserControlRegistration registration = _registration;
                _registration = null;
                registration.HideMe();
                registration.Dispose();
            }
            if (_workSheet != null)
            {
                UserControlWorkSheet workSheet = _workSheet;
                _workSheet = null;
                workSheet.HideMe();
                workSheet.Dispose();
            }
            textBoxPin.Focus();
        }

        private static void tLogout_Tick(object sender, EventArgs e)
        {
            if (_instance != null && !_instance.IsDisposed)
            {
                _instance.Logout();
            }
        }

        private void tFingerprint_Tick(object sender, EventArgs e)
        {
            // Twice the polling interval is looked back, so no event falls between two polls;
            // ReadFingerprintEvents itself skips the events it has already returned.
            EntityPerson person = DbLayer.ReadFingerprintEvents(CONFIG_SECTION, AppSettings.DeviceId, AppSettings.ReadingIntervalInSeconds * 2);
            if (person != null)
            {
                Login(person);
            }
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            EntityPerson person = DbLayer.LoginWithPin(textBoxPin.Text.Trim());
            textBoxPin.Text = string.Empty;
            if (person == null)
            {
                labelInfo.Text = "Vale PIN kood!";
                textBoxPin.Focus();
                return;
            }
            Login(person);
            // A PIN login leaves no reader event, so the terminal of the alternate reader is told
            // here.
            DbLayer.LoginToAnother(_workerId);
        }

        private void textBoxPin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                buttonLogin_Click(buttonLogin, EventArgs.Empty);
            }
        }

        private void workSheet_VisibleChanged(object sender, EventArgs e)
        {
            // The sheet's close button hides it, which ends the worker's turn.
            if (sender == _workSheet && !_workSheet.Visible)
            {
                Logout();
            }
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            using (FormSettings formSettings = new FormSettings())
            {
                if (formSettings.ShowDialog() == DialogResult.OK)
                {
                    LoadSettings();
                }
            }
        }
    }
}
