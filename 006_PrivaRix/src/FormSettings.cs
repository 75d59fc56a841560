/*
 * Loads the program's settings and three SQL Server connection strings from the executable's
 * configuration file into the form, and writes them back when Save is pressed. The constructor
 * reads the applicationSettings values. It decrypts the connectionStrings section if it is
 * protected, then splits each connection string with SqlConnectionStringBuilder into server,
 * database, integrated flag, user and password boxes. btnSave_Click validates and writes the plain
 * settings and saves them. It then builds each connection string and test-opens it, and only after
 * all three open does it store them, re-encrypted, in a second save. Three checkbox handlers keep
 * the credential boxes empty and disabled while integrated authentication is on, and all four
 * handlers first call FormMain.StartOrRestartLogoutTimers.
 */
namespace PrivaRix
{
    using System;
    using System.Configuration;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    /// <summary>
    /// Settings form.
    /// </summary>
    public partial class FormSettings : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormSettings"/> class.
        /// </summary>
        public FormSettings ()
        {
            // InitializeComponent must run first: it creates the controls filled below and wires
            // the CheckedChanged handlers, so setting a Checked value later in this constructor
            // can run those handlers.
            this.InitializeComponent();
            // ConfigurationUserLevel.None opens the configuration file that belongs to the
            // executable rather than a per-user file; btnSave_Click opens the same file.
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            var group = config.SectionGroups["applicationSettings"];
            // The cast assumes the section registered under this name is a ClientSettingsSection;
            // each value is read as the inner text of its serialized value element, so every field
            // starts as raw text.
            var section = (ClientSettingsSection)group.Sections["PrivaRix.Properties.Settings"];
            // Every setting read here must be present in the PrivaRix.Properties.Settings section,
            // or Get returns null and the form fails to construct.
            this.tbDeviceID.Text = section.Settings.Get("DeviceId").Value.ValueXml.InnerText;

            var sec = config.GetSection("connectionStrings") as ConnectionStringsSection;
            // A section encrypted by a protected-configuration provider is decrypted in memory so
            // the strings can be read; this configuration object is local and is never saved here.
            if (sec.SectionInformation.IsProtected)
            {
                sec.SectionInformation.UnprotectSection();
            }

            // The builder splits the stored string into keywords; a keyword absent from it reads
            // back as empty text or false, so a string with only Data Source and Initial Catalog
            // leaves both credential boxes empty.
            var bioDbConnSb =
                new SqlConnectionStringBuilder(
                    sec.ConnectionStrings["PrivaRix.Properties.Settings.DbConnectionString"].ConnectionString);

            this.tbServerBioEntrySecurity.Text = bioDbConnSb.DataSource;
            this.tbDatabseBioEntrySecurity.Text = bioDbConnSb.InitialCatalog;
            // Setting Checked to true raises cbIntegratedBioEntrySecurity_CheckedChanged, which
            // empties and disables the user and password boxes before the next two lines refill
            // them from the builder; setting false when already false raises nothing, so the boxes
            // stay enabled.
            this.cbIntegratedBioEntrySecurity.Checked = bioDbConnSb.IntegratedSecurity;
            this.tbUserBioEntrySecurity.Text = bioDbConnSb.UserID;
            this.tbPassBioEntrySecurity.Text = bioDbConnSb.Password;

            var axaDbConnSb = new SqlConnectionStringBuilder(
                    sec.ConnectionStrings["PrivaRix.Properties.Settings.AxaptaDbConnectionString"].ConnectionString);

            this.tbServerAx.Text = axaDbConnSb.DataSource;
            this.tbDatabaseAx.Text = axaDbConnSb.InitialCatalog;
            // Same order as for the BioEntry Security group: the Axapta handler runs before the
            // credentials are copied in.
            this.cbUseIntegratedAx.Checked = axaDbConnSb.IntegratedSecurity;
            this.tbUsernameAx.Text = axaDbConnSb.UserID;
            this.tbPasswordAx.Text = axaDbConnSb.Password;

            var biostarConnSb = new SqlConnectionStringBuilder(
                    sec.ConnectionStrings["PrivaRix.Properties.Settings.BiostarDbConnectionString"].ConnectionString);

            this.tbServerBiostar.Text = biostarConnSb.DataSource;
            this.tbDatabaseBiostar.Text = biostarConnSb.InitialCatalog;
            this.cbIntegratedBiostar.Checked = biostarConnSb.IntegratedSecurity;
            this.tbUserBiostar.Text = biostarConnSb.UserID;
            this.tbPassBiostar.Text = biostarConnSb.Password;

            this.tbAltId.Text = section.Settings.Get("AlternateDeviceId").Value.ValueXml.InnerText;
            this.textBoxAxaptaUrl.Text = section.Settings.Get("AxaptaUrl").Value.ValueXml.InnerText;

            this.tbRegistratorLogoutTimeoutInMinutes.Text = section.Settings.Get("LogoutTimeoutRegistrator").Value.ValueXml.InnerText;
            // Checked only when the stored text equals "True" in any letter case; any other text,
            // including empty, leaves it unchecked.
            this.checkBoxIsRegistratorModeOn.Checked = section.Settings.Get("IsRegistrationMode").Value.ValueXml.InnerText.Equals("True", StringComparison.OrdinalIgnoreCase);
            this.tbPrintingUrl.Text = section.Settings.Get("PrinterUrl").Value.ValueXml.InnerText;
            this.tbPrinter.Text = section.Settings.Get("PrinterName").Value.ValueXml.InnerText;
            this.textBoxNORVANIXPrinter.Text = section.Settings.Get("NORVANIXPrinterName").Value.ValueXml.InnerText;
            this.tbPrintingResponceTimeoutInSeconds.Text = section.Settings.Get("PrintingResponceTimeout").Value.ValueXml.InnerText;
            this.tbStoreStateRefreshTimeoutInSeconds.Text = section.Settings.Get("StoreStateRefreshTimeout").Value.ValueXml.InnerText;
            this.tbPrintingLogoutTimeoutInMinutes.Text = section.Settings.Get("LogoutTimeoutPrinter").Value.ValueXml.InnerText;
            this.textBoxStore.Text = section.Settings.Get("StoreId").Value.ValueXml.InnerText;


            // Same case-insensitive "True" test as the registration mode flag.
            this.checkBoxMeltingStation.Checked = section.Settings.Get("IsMeltingStationMode").Value.ValueXml.InnerText.Equals("True", StringComparison.OrdinalIgnoreCase);
            this.textBoxMeltingStationStoreStateGridRefreshTimeout.Text = section.Settings.Get("MeltingStationStoreStateGridRefreshTimeout").Value.ValueXml.InnerText;
            this.textBoxMeltingStationTankGridRefreshTimeout.Text = section.Settings.Get("MeltingStationTankGridRefreshTimeout").Value.ValueXml.InnerText;
            this.textBoxControllerIP.Text = section.Settings.Get("MeltingStationControllerIp").Value.ValueXml.InnerText;
            this.textBoxControllerPort.Text = section.Settings.Get("MeltingStationControllerPort").Value.ValueXml.InnerText;
            this.textBoxNumOfTanks.Text = section.Settings.Get("MeltingStationNumOfTanks").Value.ValueXml.InnerText;
            this.textBoxInactiveTanks.Text = section.Settings.Get("MeltingStationInactiveTanks").Value.ValueXml.InnerText;
            // The tank list is copied verbatim into a multiline box; nothing here parses it.
            this.textBoxTanks.Text = section.Settings.Get("MeltingStationTanks").Value.ValueXml.InnerText;

            this.checkBoxLineControlEnabled.Checked = section.Settings.Get("IsLineControlOn").Value.ValueXml.InnerText.Equals("True", StringComparison.OrdinalIgnoreCase);
            this.textBoxLineCheckInterval.Text = section.Settings.Get("LineCheckInterval").Value.ValueXml.InnerText;
            this.textBoxLineNumber.Text = section.Settings.Get("LineNumber").Value.ValueXml.InnerText;
            
        }

        /// <summary>
        /// Use integrated security state changed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void cbUseIntegrated_CheckedChanged (object sender, EventArgs e)
        {
            // Each interaction with this form restarts the logout timers before doing its own
            // work.
            FormMain.StartOrRestartLogoutTimers();
            if (this.cbUseIntegratedAx.Checked)
            {
                // Switching to integrated authentication discards any typed user name and
                // password; unchecking later does not bring them back.
                this.tbUsernameAx.Text = this.tbPasswordAx.Text = string.Empty;
            }

            // The boxes are enabled exactly when integrated authentication is off, which is also
            // the only case in which btnSave_Click copies them into the connection string.
            this.tbUsernameAx.Enabled = this.tbPasswordAx.Enabled = !this.cbUseIntegratedAx.Checked;
        }

        /// <summary>
        /// Use integrated security state changed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void cbIntegratedBiostar_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the Axapta handler, applied to the Biostar credential boxes.
            FormMain.StartOrRestartLogoutTimers();
            if (this.cbIntegratedBiostar.Checked)
            {
                this.tbUserBiostar.Text = this.tbPassBiostar.Text = string.Empty;
            }
            this.tbUserBiostar.Enabled = this.tbPassBiostar.Enabled = !this.cbIntegratedBiostar.Checked;
        }

        /// <summary>
        /// Use integrated security state changed event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void cbIntegratedBioEntrySecurity_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the Axapta handler, applied to the BioEntry Security credential boxes.
            FormMain.StartOrRestartLogoutTimers();
            if (this.cbIntegratedBioEntrySecurity.Checked)
            {
                this.tbUserBioEntrySecurity.Text = this.tbPassBioEntrySecurity.Text = string.Empty;
            }

            this.tbUserBioEntrySecurity.Enabled = this.tbPassBioEntrySecurity.Enabled = !this.cbIntegratedBioEntrySecurity.Checked;
        }

        /// <summary>
        /// Save button click event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void btnSave_Click (object sender, EventArgs e)
        {
            FormMain.StartOrRestartLogoutTimers();
            // A fresh configuration object: edits below live only in it until config.Save, so
            // every early return before the first save discards them all and the file stays
            // unchanged.
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            var group = config.SectionGroups["applicationSettings"];
            var section = (ClientSettingsSection)group.Sections["PrivaRix.Properties.Settings"];
             
            // Whitespace-only input counts as empty because the text is trimmed before the test.
            if (string.IsNullOrEmpty(this.tbDeviceID.Text.Trim()))
            {
                MessageBox.Show("Seade ID on kohustuslik väli", "Hoiatus");
                return;
            }

            var numerical = 0;
            // Example: " 042 " trims to "042", parses to 42 and is stored as "42"; "12a" or a
            // value beyond the int range fails and aborts. Negative numbers pass.
            if (!int.TryParse(this.tbDeviceID.Text.Trim(), out numerical))
            {
                MessageBox.Show("Seade ID on numbriline väli", "Hoiatus");
                return;
            }

            // Numeric fields are stored as the parsed number's text, not as typed.
            section.Settings.Get("DeviceId").Value.ValueXml.InnerText = numerical.ToString();

            // The alternate ID is optional and stored as typed, trimmed, with no format check.
            section.Settings.Get("AlternateDeviceId").Value.ValueXml.InnerText = this.tbAltId.Text.Trim();

            if (string.IsNullOrEmpty(this.textBoxAxaptaUrl.Text.Trim()))
            {
                MessageBox.Show("Axapta URL on kohustuslik väli", "Hoiatus");
                return;
            }

            section.Settings.Get("AxaptaUrl").Value.ValueXml.InnerText = this.textBoxAxaptaUrl.Text.Trim();

            if (string.IsNullOrEmpty(this.tbDeviceID.Text.Trim()))
            {
                MessageBox.Show("Seade ID on kohustuslik väli", "Hoiatus");
                return;
            }

            numerical = 0;
            // Validation runs in screen order and stops at the first failure, so the user sees one
            // warning at a time.
            if (!int.TryParse(this.tbRegistratorLogoutTimeoutInMinutes.Text.Trim(), out numerical))
            {
                MessageBox.Show("Registraatori väljalogimise vahe on numbriline väli", "Hoiatus");
                return;
            }

            section.Settings.Get("LogoutTimeoutRegistrator").Value.ValueXml.InnerText = numerical.ToString();

            // Checkbox state is written as "True" or "False", the form the constructor's
            // case-insensitive test reads back.
            section.Settings.Get("IsRegistrationMode").Value.ValueXml.InnerText = this.checkBoxIsRegistratorModeOn.Checked ? "True" : "False";

            if (string.IsNullOrEmpty(this.tbPrintingUrl.Text.Trim()))
            {
                MessageBox.Show("Toimingu URL on kohustuslik väli", "Hoiatus");
                return;
            }

            section.Settings.Get("PrinterUrl").Value.ValueXml.InnerText = this.tbPrintingUrl.Text.Trim();
            // Both printer names are optional; an empty one becomes an empty element in the loop
            // before saving.
            section.Settings.Get("PrinterName").Value.ValueXml.InnerText = this.tbPrinter.Text.Trim();
            section.Settings.Get("NORVANIXPrinterName").Value.ValueXml.InnerText = this.textBoxNORVANIXPrinter.Text.Trim();

            numerical = 0;
            if (!int.TryParse(this.tbPrintingResponceTimeoutInSeconds.Text.Trim(), out numerical))
            {
                MessageBox.Show("Toimingute vahe on numbriline väli", "Hoiatus");
                return;
            }

            section.Settings.Get("PrintingResponceTimeout").Value.ValueXml.InnerText = numerical.ToString();

            numerical = 0;
            if (!int.TryParse(this.tbStoreStateRefreshTimeoutInSeconds.Text.Trim(), out numerical))
            {
                MessageBox.Show("Uuendamise vahe on numbriline väli", "Hoiatus");
                return;
            }

            section.Settings.Get("StoreStateRefreshTimeout").Value.ValueXml.InnerText = numerical.ToString();

            numerical = 0;
            if (!int.TryParse(this.tbPrintingLogoutTimeoutInMinutes.Text.Trim(), out numerical))
            {
                MessageBox.Show("Printimis väljalogimise vahe on numbriline väli", "Hoiatus");
                return;
            }

            section.Settings.Get("LogoutTimeoutPrinter").Value.ValueXml.InnerText = numerical.ToString();

            // The store id is free text; unlike the timeouts it is not parsed.
            section.Settings.Get("StoreId").Value.ValueXml.InnerText = this.textBoxStore.Text.Trim();


            // Melting Station        

            section.Settings.Get("IsMeltingStationMode").Value.ValueXml.InnerText = this.checkBoxMeltingStation.Checked ? "True" : "False";

            numerical = 0;
            if (!int.TryParse(this.textBoxMeltingStationStoreStateGridRefreshTimeout.Text.Trim(), out numerical))
            {
                MessageBox.Show("Sulatamine: Uuendamise vahe on numbriline väli", "Hoiatus");
                return;
            }

            section.Settings.Get("MeltingStationStoreStateGridRefreshTimeout").Value.ValueXml.InnerText = numerical.ToString();

            numerical = 0;
            if (!int.TryParse(this.textBoxMeltingStationTankGridRefreshTimeout.Text.Trim(), out numerical))
            {
                MessageBox.Show("Sulatamine: Vannide uuendamise vahe on numbriline väli", "Hoiatus");
                return;
            }

            section.Settings.Get("MeltingStationTankGridRefreshTimeout").Value.ValueXml.InnerText = numerical.ToString();

            // The controller IP is stored as trimmed text without address checks; the port below
            // only has to parse as an int, so a value such as 70000 passes.
            section.Settings.Get("MeltingStationControllerIp").Value.ValueXml.InnerText = this.textBoxControllerIP.Text.Trim();


            numerical = 0;
            if (!int.TryParse(this.textBoxControllerPort.Text.Trim(), out numerical))
            {
                MessageBox.Show("Kontrolleri port on numbriline väli", "Hoiatus");
                return;
            }

            section.Settings.Get("MeltingStationControllerPort").Value.ValueXml.InnerText = numerical.ToString();

            numerical = 0;
            if (!int.TryParse(this.textBoxNumOfTanks.Text.Trim(), out numerical))
            {
                MessageBox.Show("Vannide arv on numbriline väli", "Hoiatus");
                return;
            }

            section.Settings.Get("MeltingStationNumOfTanks").Value.ValueXml.InnerText = numerical.ToString();

            // Both tank lists are stored verbatim after trimming; nothing checks them against the
            // number of tanks.
            section.Settings.Get("MeltingStationInactiveTanks").Value.ValueXml.InnerText = this.textBoxInactiveTanks.Text.Trim();

            section.Settings.Get("MeltingStationTanks").Value.ValueXml.InnerText = this.textBoxTanks.Text.Trim();


            section.Settings.Get("IsLineControlOn").Value.ValueXml.InnerText = this.checkBoxLineControlEnabled.Checked ? "True" : "False";

            numerical = 0;
            if (!int.TryParse(this.textBoxLineCheckInterval.Text.Trim(), out numerical))
            {
                MessageBox.Show("Liinide kontroll: Uuendamise vahe on numbriline väli", "Hoiatus");
                return;
            }

            section.Settings.Get("LineCheckInterval").Value.ValueXml.InnerText = numerical.ToString();

            // The line number is stored as text without parsing, unlike the check interval above
            // it.
            section.Settings.Get("LineNumber").Value.ValueXml.InnerText = this.textBoxLineNumber.Text.Trim();

            // Settings are written to disk here, before any database connection is tested, so a
            // later connection failure still leaves these values saved; only the connection
            // strings are held back.
            // An empty value is written as an empty element: Mono writes <value></value> with a
            // line break inside, which reads back as a non-empty setting (e.g. the big label
            // printer name).
            foreach (SettingElement setting in section.Settings)
            {
                if (setting.Value.ValueXml.InnerText.Length == 0)
                {
                    ((System.Xml.XmlElement)setting.Value.ValueXml).IsEmpty = true;
                }
            }
            // forceSaveAll set to true writes the file even when no change was detected in the
            // loaded sections.
            config.Save(ConfigurationSaveMode.Modified, true);
            // Drops the cached copy of the named section so the next ConfigurationManager read
            // goes back to the file.
            ConfigurationManager.RefreshSection("PrivaRix.Properties.Settings");

            // A new builder starts blank: only server, database, integrated flag and, when not
            // integrated, user and password from the form end up in the string, so other keywords
            // in the stored string are not carried over.
            var axaConnString = new SqlConnectionStringBuilder();
            axaConnString.DataSource = this.tbServerAx.Text.Trim();
            axaConnString.InitialCatalog = this.tbDatabaseAx.Text.Trim();
            axaConnString.IntegratedSecurity = this.cbUseIntegratedAx.Checked;
            // With integrated security the credentials are never set, so the string carries no
            // user or password even if the boxes held text.
            if (!axaConnString.IntegratedSecurity)
            {
                axaConnString.UserID = this.tbUsernameAx.Text.Trim();
                axaConnString.Password = this.tbPasswordAx.Text.Trim();
            }

            // Try connections
            SqlConnection conn;
            // The test only opens and closes the connection; any exception, from an unknown server
            // to a failed login, lands in the same catch, shows one message and returns with
            // nothing more saved.
            try
            {
                conn = new SqlConnection(axaConnString.ConnectionString);
                conn.Open();
                conn.Close();
            }
            catch
            {
                MessageBox.Show("Pole ühendust andmebaasiga'Axapta', palun vaata üle parammetrid.", "Hoiatus");
                return;
            }

            // Biostar is built the same way and tested only after Axapta succeeded, so the checks
            // run Axapta, Biostar, BioEntry Security.
            var biostarConnString = new SqlConnectionStringBuilder();
            biostarConnString.DataSource = this.tbServerBiostar.Text.Trim();
            biostarConnString.InitialCatalog = this.tbDatabaseBiostar.Text.Trim();
            biostarConnString.IntegratedSecurity = this.cbIntegratedBiostar.Checked;
            if (!biostarConnString.IntegratedSecurity)
            {
                biostarConnString.UserID = this.tbUserBiostar.Text.Trim();
                biostarConnString.Password = this.tbPassBiostar.Text.Trim();
            }

            try
            {
                conn = new SqlConnection(biostarConnString.ConnectionString);
                conn.Open();
                conn.Close();
            }
            catch
            {
                MessageBox.Show("Pole ühendust andmebaasiga'Biostar', palun vaata üle parammetrid.", "Hoiatus");
                return;
            }

            // These BioEntry Security values are later stored under the entry named
            // DbConnectionString.
            var bioConnString = new SqlConnectionStringBuilder();
            bioConnString.DataSource = this.tbServerBioEntrySecurity.Text.Trim();
            bioConnString.InitialCatalog = this.tbDatabseBioEntrySecurity.Text.Trim();
            bioConnString.IntegratedSecurity = this.cbIntegratedBioEntrySecurity.Checked;
            if (!bioConnString.IntegratedSecurity)
            {
                bioConnString.UserID = this.tbUserBioEntrySecurity.Text.Trim();
                bioConnString.Password = this.tbPassBioEntrySecurity.Text.Trim();
            }

            try
            {
                conn = new SqlConnection(bioConnString.ConnectionString);
                conn.Open();
                conn.Close();
            }
            catch
            {
                MessageBox.Show("Pole ühendust andmebaasiga'BioEntrySecurity', palun vaata üle parammetrid.", "Hoiatus");
                return;
            }

            // Connection strings are written only after all three test connections opened, so a
            // failed test never overwrites the working strings in the configuration.
            // The configuration is opened anew: Mono's second Save of one Configuration object
            // writes the sections saved the first time as empty.
            config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Decrypted again if protected so its entries can be replaced before being encrypted
            // below.
            var sec =
                config.GetSection("connectionStrings") as
                ConnectionStringsSection;
            if (sec.SectionInformation.IsProtected)
            {
                sec.SectionInformation.UnprotectSection();
            }

            // Mapping matches the constructor's reads: BioEntry Security to DbConnectionString,
            // Axapta to AxaptaDbConnectionString, Biostar to BiostarDbConnectionString.
            sec.ConnectionStrings["PrivaRix.Properties.Settings.DbConnectionString"].ConnectionString =
                bioConnString.ConnectionString;
            sec.ConnectionStrings["PrivaRix.Properties.Settings.AxaptaDbConnectionString"].ConnectionString =
                axaConnString.ConnectionString;
            sec.ConnectionStrings["PrivaRix.Properties.Settings.BiostarDbConnectionString"].ConnectionString =
                biostarConnString.ConnectionString;
            // The section is encrypted with the DPAPI provider before saving, so the file holds it
            // encrypted even when it was plain text on load.
            sec.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
            config.Save(ConfigurationSaveMode.Modified, true);
            // After refreshing connectionStrings, the Settings default instance is reloaded so
            // later Properties.Settings reads see the saved values, then DbLayer.Init is called
            // with the settings section name.
            ConfigurationManager.RefreshSection("connectionStrings");
            Properties.Settings.Default.Reload();
            DbLayer.Init("PrivaRix.Properties.Settings");
            // Setting DialogResult on a form shown with ShowDialog closes it with OK; every failed
            // check above returns first, leaving the dialog open with the user's input.
            this.DialogResult = DialogResult.OK;
        }
    }
}
