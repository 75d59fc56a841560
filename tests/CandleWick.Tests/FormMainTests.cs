/*
 * Drives the main window end to end through reflection, since the form is never shown and no keys
 * or tab clicks reach it. Each test builds a FormMain whose constructor shows the login dialog,
 * which a timer answers. The test then sets private text boxes, calls private handlers directly
 * and reads labels and grid tables back from private fields. Every code carries the run suffix, so
 * each test sees only its own batches.
 */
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
            // Reads a private instance field by name; a wrong name makes GetField return null, and
            // the call then fails with NullReferenceException.
            return (T)control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        private static void Call(FormMain form, string method, params object[] args)
        {
            typeof(FormMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        /// <summary>
        /// FormMain, logged in with a new employee's password, typed after a wrong one; a third
        /// showing of the login dialog is cancelled.
        /// </summary>
        private FormMain LoggedIn()
        {
            string password = InsertEmployee();
            string[] typed = { "xx" + run, password };
            int shown = 0;
            // Set when a showing is answered and cleared only once no visible login form exists,
            // so each showing is answered once even though the 100 ms timer ticks many times while
            // it is open.
            bool answered = false;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                FormLogin login = Application.OpenForms.OfType<FormLogin>().FirstOrDefault(f => f.Visible);
                if (login == null)
                    answered = false;
                else if (!answered)
                {
                    answered = true;
                    if (shown < typed.Length)
                        login.textBoxPassword.Text += typed[shown];
                    // First showing: the wrong password and OK, shown becomes 1. Second: the real
                    // one and OK, shown becomes 2. Any later showing gets no text and Cancel, so
                    // the constructor cannot keep asking forever.
                    login.DialogResult = shown++ < typed.Length ? DialogResult.OK : DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                // The constructor shows the login dialog modally; the timer ticks through that
                // dialog's message loop, and the finally disposes the timer whether login succeeds
                // or the constructor throws.
                return new FormMain();
            }
            finally
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void LoginPutsTheNameOnLogoutAndTestingTakesBatchThenOperation()
        {
            using (FormMain form = LoggedIn())
            {
                Assert.Equal("Logi välja: Küünla Mari " + run, Field<Button>(form, "buttonLogout").Text);
                Field<TextBox>(form, "tbTestingCode").Text = "FB" + run;
                // The first code is taken as the batch and shown in the prompt in brackets. The
                // second is taken as an operation on that batch, after which the prompt returns to
                // asking for a batch.
                Call(form, "ProcessTestingCode");
                Assert.Equal("OP-ID kood: (FB" + run + ")", Field<Label>(form, "lblTestingText").Text);
                Field<TextBox>(form, "tbTestingCode").Text = "T1";
                Call(form, "ProcessTestingCode");
                Assert.Equal("Partii FB" + run + ": operatsioon T1 registreeritud", Field<Label>(form, "labelStatusTesting").Text);
                Assert.Equal("Partiinumbri kood:", Field<Label>(form, "lblTestingText").Text);
            }
        }

        [Fact]
        public void CheckTabShowsTheStatusAndLogOfEachBatchLookedUp()
        {
            using (FormMain form = LoggedIn())
            {
                // Batches are registered straight through DataService; KA stays without operations
                // while KB gets T1.
                DataService.TestingQuery("KA" + run);
                DataService.TestingQuery("KB" + run);
                DataService.TestingQueryOperation("KB" + run, "T1");
                Field<TabControl>(form, "tabControl1").SelectedIndex = 1;
                DataGrid grid = Field<DataGrid>(Field<UserControlDataGrid>(form, "userControlDataGridCheckLogs"), "dataGridCheck");
                Field<TextBox>(form, "textBoxCheckCode").Text = "KA" + run;
                // The key handler is called directly with Enter, as the hidden form gets no
                // keystrokes.
                Call(form, "textBoxCheckCode_KeyDown", form, new KeyEventArgs(Keys.Enter));
                Assert.Equal("Partii KA" + run + ": Alustamata, töötaja C" + run, Field<Label>(form, "labelCheckStatus").Text);
                Assert.Equal("Skaneeritud", Assert.Single(((DataTable)grid.DataSource).Rows.Cast<DataRow>())["Toiming"]);
                Field<TextBox>(form, "textBoxCheckCode").Text = "KB" + run;
                Call(form, "textBoxCheckCode_KeyDown", form, new KeyEventArgs(Keys.Enter));
                Assert.StartsWith("Partii KB" + run + ": ", Field<Label>(form, "labelCheckStatus").Text);
                // Two rows, not three: the KB lookup replaces KA's row instead of adding to it.
                Assert.Equal(2, ((DataTable)grid.DataSource).Rows.Count);
            }
        }

        [Fact]
        public void StatusTabCountsTheBatchesEachTimeItOpens()
        {
            using (FormMain form = LoggedIn())
            {
                DataService.TestingQuery("SA" + run);
                DataService.TestingQuery("SB" + run);
                DataService.TestingQueryOperation("SB" + run, "T1");
                TabControl tabs = Field<TabControl>(form, "tabControl1");
                DataGrid grid = Field<DataGrid>(Field<UserControlDataGrid>(form, "userControlDataGridStatus"), "dataGridCheck");
                for (int opening = 0; opening < 2; opening++)
                {
                    // The form is not shown, so the tab control raises no SelectedIndexChanged.
                    foreach (int tab in new[] { 0, 3 })
                    {
                        tabs.SelectedIndex = tab;
                        Call(form, "tabControl1_SelectedIndexChanged", tabs, System.EventArgs.Empty);
                    }
                    // SB, with its operation, lands in the first count, and SA, without one, in
                    // the third.
                    Assert.Equal("Vabastamata: 1", Field<Label>(form, "labelStatusBusy").Text);
                    Assert.Equal("Vabastatud: 0", Field<Label>(form, "labelStatusFree").Text);
                    Assert.Equal("Alustamata: 1", Field<Label>(form, "labelStatusWaiting").Text);
                    Assert.Equal(2, ((DataTable)grid.DataSource).Rows.Count);
                    Assert.Equal("Töötaja", ((DataTable)grid.DataSource).Columns[3].ColumnName);
                }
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
                // As on the testing tab, the first code is the batch and the second the store it
                // is moved to, after which the prompt returns to the batch.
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
