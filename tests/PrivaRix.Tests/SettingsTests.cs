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
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ClientSettingsSection section = (ClientSettingsSection)config.SectionGroups["applicationSettings"].Sections["PrivaRix.Properties.Settings"];
            Assert.Equal(string.Empty, section.Settings.Get("NORVANIXPrinterName").Value.ValueXml.InnerText);
        }

        [Fact]
        public void BadConnectionIsRefusedAndTheFormStaysOpen()
        {
            using (FormSettings form = new FormSettings())
            {
                // This machine has no Windows login for the server.
                Field<CheckBox>(form, "cbUseIntegratedAx").Checked = true;
                var answers = Answers(() => Call(form, "btnSave_Click", null, EventArgs.Empty));

                Assert.Equal("Pole ühendust andmebaasiga'Axapta', palun vaata üle parammetrid.", Assert.Single(answers).Item1);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
