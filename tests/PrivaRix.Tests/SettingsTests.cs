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
    }
}
