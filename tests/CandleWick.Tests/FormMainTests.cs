using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HC_CandleWick;
using HC_CommonLib.Services;
using Xunit;

namespace CandleWick.Tests
{
    /// <summary>
    /// 009's main window against 003's host: the login dialog is answered from a timer while it is
    /// shown, then the testing tab is driven through its own handler.
    /// </summary>
    [Collection("DataService")]
    public class FormMainTests : WickTestBase
    {
        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void LoginPutsTheNameOnLogoutAndTestingTakesBatchThenOperation()
        {
            string password = InsertEmployee();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                FormLogin login = Application.OpenForms.OfType<FormLogin>().FirstOrDefault();
                if (login != null)
                {
                    timer.Stop();
                    login.textBoxPassword.Text = password;
                    login.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            using (FormMain form = new FormMain())
            {
                Assert.Equal("Logi välja: Küünla Mari " + run, Field<Button>(form, "buttonLogout").Text);
                MethodInfo process = typeof(FormMain).GetMethod("ProcessTestingCode", BindingFlags.Instance | BindingFlags.NonPublic);
                Field<TextBox>(form, "tbTestingCode").Text = "FB" + run;
                process.Invoke(form, null);
                Assert.Equal("OP-ID kood: (FB" + run + ")", Field<Label>(form, "lblTestingText").Text);
                Field<TextBox>(form, "tbTestingCode").Text = "T1";
                process.Invoke(form, null);
                Assert.Equal("Partii FB" + run + ": operatsioon T1 registreeritud", Field<Label>(form, "labelStatusTesting").Text);
                Assert.Equal("Partiinumbri kood:", Field<Label>(form, "lblTestingText").Text);
            }
        }
    }
}
