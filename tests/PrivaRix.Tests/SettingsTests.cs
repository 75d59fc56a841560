/*
 * Tests the settings form and the settings loader. Saving writes the application settings section
 * of the executable's config. A settings XML updates only what it holds in readable form, and a
 * failing database check keeps the dialog from closing.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Xunit;
using static PrivaRix.Tests.Helpers;

namespace PrivaRix.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SavedEmptyPrinterNameStaysEmpty()
        {
            using (FormSettings form = new FormSettings())
            {
                Call(form, "btnSave_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // Reads the saved value back from the config file itself, not through the settings
            // object.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ClientSettingsSection section = (ClientSettingsSection)config.SectionGroups["applicationSettings"].Sections["PrivaRix.Properties.Settings"];
            Assert.Equal(string.Empty, section.Settings.Get("NORVANIXPrinterName").Value.ValueXml.InnerText);
        }

        // A settings file keeps the value of each setting it lacks or cannot read.
        [Fact]
        public void SettingsXmlKeepsWhatItLacks()
        {
            AppSettings.ReadingIntervalInSeconds = 2;
            AppSettings.LogoutTimeoutPrinter = 60;
            AppSettings.PrinterUrl = "http://127.0.0.1:8081/r/toiming.php";
            AppSettings.IsRegistrationMode = true;

            // "tund" is not a number, so LogoutTimeoutPrinter keeps 60 while PrinterName is taken;
            // the three settings the XML omits keep the values set above.
            AppSettings.LoadXml("<seaded><LogoutTimeoutPrinter>tund</LogoutTimeoutPrinter><PrinterName>ZDesigner_GK420t</PrinterName></seaded>");

            Assert.Equal(2, AppSettings.ReadingIntervalInSeconds);
            Assert.Equal(60, AppSettings.LogoutTimeoutPrinter);
            Assert.Equal("http://127.0.0.1:8081/r/toiming.php", AppSettings.PrinterUrl);
            Assert.Equal("ZDesigner_GK420t", AppSettings.PrinterName);
            Assert.True(AppSettings.IsRegistrationMode);
        }

        [Fact]
        public void BadConnectionIsRefusedAndTheFormStaysOpen()
        {
            using (FormSettings form = new FormSettings())
            {
                // This machine has no Windows login for the server.
                Field<CheckBox>(form, "cbUseIntegratedAx").Checked = true;
                // Answers collects the messages shown while the save runs; exactly one is
                // expected, and DialogResult must not become OK.
                var answers = Answers(() => Call(form, "btnSave_Click", null, EventArgs.Empty));

                Assert.Equal("Pole ühendust andmebaasiga'Axapta', palun vaata üle parammetrid.", Assert.Single(answers).Item1);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
