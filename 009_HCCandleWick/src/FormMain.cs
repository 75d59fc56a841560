/*
 * Runs a tabbed scanning screen. The constructor forces a login, and each tab switch resets or
 * refreshes the chosen page through tabControl1_SelectedIndexChanged. The testing and movement
 * pages take two scans: a first code that DataService accepts is kept in a field, and the next
 * code is sent together with it, after which the page resets. The check page sends one code and
 * fills a log grid, and the status page shows counts and a grid from DataService. Replies are
 * shown in a status label, black when valid and red otherwise.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using HC_CommonLib.Services;
using EventArgs = System.EventArgs;

namespace HC_CandleWick
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// First accepted code on the testing page; while empty, the next scan is treated as a
        /// first-step code. initTestingPanel clears it.
        /// </summary>
        private string scannedCode = String.Empty;
        /// <summary>
        /// Same role as scannedCode for the movement page; initMovementPanel clears it.
        /// </summary>
        private string scannedMovementCode = String.Empty;

        public FormMain()
        {
            InitializeComponent();
            this.Text += " " + (this.GetType().Assembly.GetName().Version.ToString(2));
            
            // Reuses the logout path at startup, so the session is cleared, the button is hidden,
            // the first tab is reset and the login dialog opens before the form is shown.
            buttonLogout_Click(this.buttonLogout, EventArgs.Empty);
        }

        /// <summary>
        /// Enter on the focused logout button acts as a click.
        /// </summary>
        private void buttonLogout_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonLogout_Click(this.buttonLogout, EventArgs.Empty);
            }
        }

        private void buttonLogout_Click(Object sender, EventArgs e)
        {
            DataService.Logout();
            // Drops the operator name from the caption; ShowLogin puts the new name back after a
            // successful login.
            buttonLogout.Text = "Logi välja";
            buttonLogout.Visible = false;
            tabControl1.SelectedIndex = 0;
            // Setting SelectedIndex to a value it already has may not raise SelectedIndexChanged,
            // so the handler is called directly to make sure the testing page is reset.
            tabControl1_SelectedIndexChanged(tabControl1, EventArgs.Empty);
            ShowLogin();
        }

        /// <summary>
        /// Reopens the same dialog until DataService.LoginWick returns a non-empty operator name.
        /// An empty password reopens it without a message, a wrong one shows "Vale salasõna" first,
        /// and a result other than OK ends the process.
        /// </summary>
        private void ShowLogin()
        {
            Boolean isLoginDone = false;
            String operatorName = String.Empty;

            FormLogin formLogin = new FormLogin();
            while (!isLoginDone)
            {
                DialogResult dr = formLogin.ShowDialog();
                // The wait cursor covers the LoginWick call and is put back on both the OK and the
                // cancel branch.
                Cursor.Current = Cursors.WaitCursor;
                if (dr.Equals(DialogResult.OK))
                {
                    String password = formLogin.textBoxPassword.Text.Trim();
                    if (!String.IsNullOrEmpty(password))
                    {
                        operatorName =  DataService.LoginWick(password);
                        if (String.IsNullOrEmpty(operatorName))
                        {
                            MessageBox.Show("Vale salasõna");
                        }
                        else
                        {
                            isLoginDone = true;
                        }
                    }
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    // Application.Exit would not end a program whose message loop has not started
                    // yet, as at the login that the constructor opens.
                    Environment.Exit(0);
                    return;
                }
            }
            // Reached only after a successful login; the cancel branch ends the process before
            // this line.
            formLogin.Dispose();
            buttonLogout.Text = "Logi välja: " + operatorName;
            buttonLogout.Visible = true;
            tabControl1.SelectedIndex = 0;
            tabControl1_SelectedIndexChanged(tabControl1, EventArgs.Empty);
        }

        /// <summary>
        /// Indexes follow the order in which InitializeComponent adds the tab pages. Case 3 queries
        /// DataService again each time the status tab is opened.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    initTestingPanel();
                    break;
                case 1:
                    initCheckPanel();
                    break;
                case 2:
                    initMovementPanel();
                    break;
                case 3:
                    RefreshStatus();
                    break;
            }
        }

        private void tbCode_KeyDown(object sender, KeyEventArgs e)

        {
            if (e.KeyCode == Keys.Enter)
            {
                ProcessTestingCode();
            }
        }

        private void tbCode_GotFocus(object sender, EventArgs e)
        {
            tbTestingCode.SelectAll();
        }

        /// <summary>
        /// First step (scannedCode empty): TestingQuery checks the code, and only a valid reply
        /// stores it and changes the prompt. An invalid or null reply leaves the page on step one.
        /// Second step: both codes go to TestingQueryOperation. Example: scanning "A" with a valid
        /// reply changes the prompt to "OP-ID kood: (A)"; then scanning "B" calls
        /// TestingQueryOperation("A", "B") and returns the page to the batch prompt.
        /// </summary>
        private void ProcessTestingCode()
        {
            String code = tbTestingCode.Text.Trim();

            if (!String.IsNullOrEmpty(code))
            {
                if (String.IsNullOrEmpty(scannedCode))
                {
                    ResponceData responce = DataService.TestingQuery(code);
                    if (responce != null)
                    {
                        if (responce.isValid == true)
                        {
                            scannedCode = code;
                            lblTestingText.Text = String.Format("OP-ID kood: ({0})", scannedCode);
                        }
                        labelStatusTesting.Text = responce.Text;
                        labelStatusTesting.ForeColor = responce.isValid ? Color.Black : Color.Red;
                    }
                    tbTestingCode.Text = String.Empty;
                    tbTestingCode.Focus();
                }
                else
                {
                    ResponceData responce = DataService.TestingQueryOperation(scannedCode, code);
                    // Resets to step one whatever the reply. This comes before the reply is
                    // written because initTestingPanel empties labelStatusTesting.
                    initTestingPanel();
                    if (responce != null)
                    {
                        labelStatusTesting.Text = responce.Text;
                        labelStatusTesting.ForeColor = responce.isValid ? Color.Black : Color.Red;
                    }
                }
            }
        }

        private void initTestingPanel()
        {
            scannedCode = String.Empty;
            lblTestingText.Text = "Partiinumbri kood:";
            tbTestingCode.Text = String.Empty;
            tbTestingCode.Focus();
            labelStatusTesting.Text = String.Empty;
        }

        private void textBoxCheckCode_GotFocus(object sender, EventArgs e)
        {
            textBoxCheckCode.SelectAll();
        }

        private void textBoxCheckCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                String code = textBoxCheckCode.Text.Trim();
                if (!String.IsNullOrEmpty(code))
                {
                    // CheckQuery and GetCheckLogs both run for every non-empty code, even when the
                    // check reply is null or invalid.
                    ResponceData responce = DataService.CheckQuery(code);
                    if (responce != null)
                    {
                        labelCheckStatus.Text = responce.Text;
                        labelCheckStatus.ForeColor = responce.isValid ? Color.Black : Color.Red;
                    }
                    DataTable dtb = DataService.GetCheckLogs(code);
                    userControlDataGridCheckLogs.SetData(dtb);
                    textBoxCheckCode.Text = String.Empty;
                    textBoxCheckCode.Focus();
                }
            }
        }

        private void initCheckPanel()
        {
            textBoxCheckCode.Text = String.Empty;
            textBoxCheckCode.Focus();
            labelCheckStatus.Text = String.Empty;
            userControlDataGridCheckLogs.SetData(null);
        }

        private void textBoxMovement_GotFocus(object sender, EventArgs e)
        {
            textBoxMovement.SelectAll();
        }

        private void textBoxMovement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ProcessMovementCode();
            }
        }

        /// <summary>
        /// Puts the movement page back on its first step: clears the held code, restores the prompt
        /// and empties the input and the reply.
        /// </summary>
        private void initMovementPanel()
        {
            scannedMovementCode = String.Empty;
            labelMovementCode.Text = "Partiinumbri kood:";
            textBoxMovement.Text = String.Empty;
            textBoxMovement.Focus();
            labelStatusMovement.Text = String.Empty;
        }

        /// <summary>
        /// Works like ProcessTestingCode. A valid MovementQuery reply keeps the code and shows it
        /// in the prompt as "Ladu: (code)". The next code is sent with it to MovementQueryStore,
        /// and the page resets before the reply is shown, so the reply stays visible.
        /// </summary>
        private void ProcessMovementCode()
        {
            String code = textBoxMovement.Text.Trim();

            if (!String.IsNullOrEmpty(code))
            {
                if (String.IsNullOrEmpty(scannedMovementCode))
                {
                    ResponceData responce = DataService.MovementQuery(code);
                    if (responce != null)
                    {
                        if (responce.isValid == true)
                        {
                            scannedMovementCode = code;
                            labelMovementCode.Text = String.Format("Ladu: ({0})", scannedMovementCode);
                        }
                        labelStatusMovement.Text = responce.Text;
                        labelStatusMovement.ForeColor = responce.isValid ? Color.Black : Color.Red;
                    }
                    textBoxMovement.Text = String.Empty;
                    textBoxMovement.Focus();
                }
                else
                {
                    ResponceData responce = DataService.MovementQueryStore(scannedMovementCode, code);
                    initMovementPanel();
                    if (responce != null)
                    {
                        labelStatusMovement.Text = responce.Text;
                        labelStatusMovement.ForeColor = responce.isValid ? Color.Black : Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// A null result from GetStatus shows "-" for all three counts. The grid is loaded from
        /// GetStatusGrid either way.
        /// </summary>
        private void RefreshStatus()
        {
            StatusData status = DataService.GetStatus();            
            if (status != null)
            {
                labelStatusFree.Text = String.Format("Vabastatud: {0}", status.numFree);
                labelStatusBusy.Text = String.Format("Vabastamata: {0}", status.numBusy);
                labelStatusWaiting.Text = String.Format("Alustamata: {0}", status.numWaiting);
            }
            else
            {
                labelStatusFree.Text = "Vabastatud: -";
                labelStatusBusy.Text = "Vabastamata: -";
                labelStatusWaiting.Text = "Alustamata: -";
            }
            DataTable dtb = DataService.GetStatusGrid();
            userControlDataGridStatus.SetData(dtb);
        }
    }
}
