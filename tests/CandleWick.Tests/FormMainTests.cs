using System;
using System.Data;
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
    /// shown, then each tab is driven through its own handlers.
    /// </summary>
    [Collection("DataService")]
    public class FormMainTests : WickTestBase
    {
        private static T Field<T>(Control control, string name)
        {
            return (T)control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        private static void Call(FormMain form, string method, params object[] args)
        {
            typeof(FormMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        /// <summary>FormMain, logged in with a new employee's password.</summary>
        private FormMain LoggedIn()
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
            return new FormMain();
        }

        [Fact]
        public void LoginPutsTheNameOnLogoutAndTestingTakesBatchThenOperation()
        {
            using (FormMain form = LoggedIn())
            {
                Assert.Equal("Logi välja: Küünla Mari " + run, Field<Button>(form, "buttonLogout").Text);
                Field<TextBox>(form, "tbTestingCode").Text = "FB" + run;
                Call(form, "ProcessTestingCode");
                Assert.Equal("OP-ID kood: (FB" + run + ")", Field<Label>(form, "lblTestingText").Text);
                Field<TextBox>(form, "tbTestingCode").Text = "T1";
                Call(form, "ProcessTestingCode");
                Assert.Equal("Partii FB" + run + ": operatsioon T1 registreeritud", Field<Label>(form, "labelStatusTesting").Text);
                Assert.Equal("Partiinumbri kood:", Field<Label>(form, "lblTestingText").Text);
            }
        }

        [Fact]
        public void CheckTabShowsTheBatchStatusAndItsLog()
        {
            using (FormMain form = LoggedIn())
            {
                DataService.TestingQuery("KB" + run);
                Field<TabControl>(form, "tabControl1").SelectedIndex = 1;
                Field<TextBox>(form, "textBoxCheckCode").Text = "KB" + run;
                Call(form, "textBoxCheckCode_KeyDown", form, new KeyEventArgs(Keys.Enter));
                Assert.Equal("Partii KB" + run + ": Alustamata, töötaja C" + run, Field<Label>(form, "labelCheckStatus").Text);
                DataTable log = (DataTable)Field<DataGrid>(Field<UserControlDataGrid>(form, "userControlDataGridCheckLogs"), "dataGridCheck").DataSource;
                Assert.Equal("Skaneeritud", Assert.Single(log.Rows.Cast<DataRow>())["Toiming"]);
            }
        }

        [Fact]
        public void MovementTabTakesBatchThenStore()
        {
            using (FormMain form = LoggedIn())
            {
                DataService.TestingQuery("MB" + run);
                Field<TabControl>(form, "tabControl1").SelectedIndex = 2;
                Field<TextBox>(form, "textBoxMovement").Text = "MB" + run;
                Call(form, "ProcessMovementCode");
                Assert.Equal("Ladu: (MB" + run + ")", Field<Label>(form, "labelMovementCode").Text);
                Field<TextBox>(form, "textBoxMovement").Text = "L" + run;
                Call(form, "ProcessMovementCode");
                Assert.Equal("Partii MB" + run + " viidud lattu L" + run, Field<Label>(form, "labelStatusMovement").Text);
                Assert.Equal("Partiinumbri kood:", Field<Label>(form, "labelMovementCode").Text);
            }
        }
    }
}
