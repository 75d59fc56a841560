/*
 * Lets a worker register work against a TT number typed into the top text box. Pressing Enter
 * there asks DbLayer for the shifts and for the work center, operation and op number, and enables
 * or fills the fields by how many matches came back. The Registreeri button gathers the fields,
 * sends them with the device id and worker id to DbLayer.AddRegistration, shows the reply in a
 * modal message, then resets the panel. Each reset reloads the worker's last registrations into
 * the grid, whose binding handler colors rows by day using two fields it shares with the reset
 * method.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PrivaRix
{
    public partial class UserControlRegistration : UserControl
    {
        #region Fields and constructor

        /// <summary>
        /// Set once in the constructor and passed to both DbLayer calls that load the grid and save
        /// a registration.
        /// </summary>
        private string _currentWorkerId = string.Empty;
        //Regsitrationsi tabelis õige värvi valimiseks
        private DateTime _lastCheckedDateTime;
        /// <summary>
        /// The reset method sets this to LightGray, so the next coloring pass gives the first day
        /// group White.
        /// </summary>
        private Color _lastUsedColor = Color.White;

        public UserControlRegistration(string workerId)
        {
            InitializeComponent();
            _currentWorkerId = workerId;
        }

        #endregion

        #region Public methods

        public void HideMe()
        {
            Visible = false;
        }

        public void ShowMe()
        {
            // Clears anything left from an earlier use before the panel becomes visible.
            SetRegistrationPanelToInitialState();
            Visible = true;
            //tFocus timeri abil timer, sest muidu ei ole objekt eelnevale kasutaja tuvastusele järgnevalt enam nähtav
            Timer tFocus = new Timer();
            // One-shot timer: focus moves to the TT box about 100 ms after showing.
            tFocus.Interval = 100;
            tFocus.Tick += tFocus_Tick;
            tFocus.Enabled = true;
        }

        private void tFocus_Tick(object sender, EventArgs e)
        {
            // Disabling and disposing on the first tick keeps the timer from firing again.
            Timer tFocus = sender as Timer;
            tFocus.Enabled = false;
            tFocus.Dispose();
            textBoxOperationId.Focus();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Returns every input to its start state and reloads the grid; called on show and after
        /// each registration attempt.
        /// </summary>
        private void SetRegistrationPanelToInitialState()
        {
            textBoxOperationId.Text = string.Empty;
            comboBoxWorkCenter.Items.Clear();
            comboBoxWorkCenter.SelectedIndex = -1;
            comboBoxOperation.Items.Clear();
            comboBoxOperation.SelectedIndex = -1;
            
            //Töökeskuse ei leitud warning
            lblWorkCenterWarning.Visible = false;

            //Op number
            textBoxOperationNumber.Text = string.Empty;

            // These stay disabled until a TT lookup decides which of them apply.
            comboBoxWorkCenter.Enabled = comboBoxOperation.Enabled = textBoxOperationNumber.Enabled = false;

            //Teiste panelite sätted
            comboBoxShift.Items.Clear();
            comboBoxShift.SelectedIndex = -1;
            comboBoxDate.Enabled = true;
            comboBoxDate.Items.Clear();
            // The date list gets a single entry, today as day.month.year, at index 0, and is then
            // locked.
            comboBoxDate.Items.Add(DateTime.Now.ToString("dd.MM.yyyy"));
            comboBoxDate.SelectedIndex = 0;
            comboBoxDate.Enabled = false;

            //Viimased registreerimised
            List<WorkRegistrationEntity> lastRegistrations = DbLayer.GetMyLastWorkRegistrations(_currentWorkerId);
            dgwRegistrations.DataSource = lastRegistrations;
            //Migne värv tabelis
            _lastCheckedDateTime = new DateTime();
            // The date goes to DateTime.MinValue, which no real row date equals, so the first row
            // always starts a new color group.
            _lastUsedColor = Color.LightGray;
        }
     
        #endregion
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Every click restarts the logout timers, even when the TT number is empty.
            FormMain.StartOrRestartLogoutTimers();

            string opId = textBoxOperationId.Text.Trim();
            if (!string.IsNullOrEmpty(opId))
            {
                DateTime date = DateTime.Now;
                //Vanad registreerimised
                if (comboBoxDate.SelectedIndex == 1)
                {
                    date = date.AddDays(-1);
                }
                // GetItemText returns an empty string when no shift is selected.
                string shift = comboBoxShift.GetItemText(comboBoxShift.SelectedItem);
                string workCenter = string.Empty;
                // Disabled combos send an empty string. After a single-match lookup the key
                // handler disables both combos again, so here only opNumber carries lookup data.
                if (comboBoxWorkCenter.Enabled)
                {
                    if (comboBoxWorkCenter.SelectedIndex >= 0)
                    {
                        workCenter = comboBoxWorkCenter.GetItemText(comboBoxWorkCenter.SelectedItem);
                    }

                }
                string operation = string.Empty;
                if (comboBoxOperation.Enabled)
                {
                    if (comboBoxOperation.SelectedIndex >= 0)
                    {
                        operation = comboBoxOperation.GetItemText(comboBoxOperation.SelectedItem);
                    }
                }
                string opNumber = string.Empty;
                if (textBoxOperationNumber.Enabled)
                {
                    opNumber = textBoxOperationNumber.Text.Trim();
                }
                // The reply's first character is the status and the rest is the text shown to the
                // user.
                string dbResponce = DbLayer.AddRegistration(AppSettings.DeviceId.ToString(),
                                                            _currentWorkerId,
                                                            date,
                                                            opId,
                                                            shift,
                                                            workCenter,
                                                            operation,
                                                            opNumber);

                //0 - Info value, 1 - Error value
                string status = dbResponce.Substring(0, 1);
                // For example, the reply "0Saved" gives status "0" and black text "Saved"; any
                // other first character turns the text red. An empty reply would throw at
                // Substring(0, 1).
                string msg = dbResponce.Substring(1);

                FormInfoMessage formInfoMessage = new FormInfoMessage();
                formInfoMessage.SetFontColor(status.Equals("0") ? Color.Black : Color.Red);
                formInfoMessage.SetText(msg);
                formInfoMessage.ShowDialog();
                formInfoMessage.Dispose();

                // The panel is reset whether the status was info or error.
                SetRegistrationPanelToInitialState();
            }
            else
            {
                // Also shown when the box holds only whitespace, since the text is trimmed first.
                MessageBox.Show("TT number on tühi!");
            }
        }

        private void dgwRegistrations_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }

        /// <summary>
        /// Rows are walked in grid order, and the color flips each time the calendar date differs
        /// from the row before. For example, starting from LightGray, dates 3rd, 3rd, 2nd come out
        /// White, White, LightGray.
        /// </summary>
        private void dgwRegistrations_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dgwRegistrations.Rows)
            {
                WorkRegistrationEntity workReg = row.DataBoundItem as WorkRegistrationEntity;
                DateTime currentDate = workReg.Date.Date;
                if (currentDate != _lastCheckedDateTime)
                {
                    _lastCheckedDateTime = currentDate;
                    row.DefaultCellStyle.BackColor = _lastUsedColor == Color.LightGray ? Color.White : Color.LightGray;
                    _lastUsedColor = row.DefaultCellStyle.BackColor;
                }
                else
                {
                    row.DefaultCellStyle.BackColor = _lastUsedColor;
                }
            }
            // Only the date is cleared, so the color carries into the next pass.
            _lastCheckedDateTime = new DateTime();
        }

        private void textBoxOperationId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string opId = textBoxOperationId.Text.Trim();
                //Loon vahetuste comboboksi op_id-le
                comboBoxShift.Items.Clear();
                // The first shift is preselected when the lookup returns any.
                comboBoxShift.Items.AddRange(DbLayer.GetShift(opId));
                if (comboBoxShift.Items.Count > 0)
                {
                    comboBoxShift.SelectedIndex = 0;
                }

                comboBoxWorkCenter.Items.Clear();
                comboBoxOperation.Items.Clear();

                DbLayer.WorkCenterAndOperationReturnObject workCenterAndOperation = DbLayer.GetWorkingCenterAndOperation(opId);
                // When several records match, the combos stay empty and disabled, and the operator
                // types the op number by hand.
                if (workCenterAndOperation.MultipleResults)
                {
                    comboBoxOperation.Enabled = comboBoxWorkCenter.Enabled = false;
                    textBoxOperationNumber.Enabled = true;
                    textBoxOperationNumber.Focus();
                }
                else
                {
                    if (!workCenterAndOperation.NoResults)
                    {
                        // The combos are enabled just to fill and select the single match, then
                        // locked again.
                        comboBoxWorkCenter.Enabled = comboBoxOperation.Enabled = true;
                        //Töökeskus
                        comboBoxWorkCenter.Items.Add(workCenterAndOperation.WorkCenter);
                        comboBoxWorkCenter.SelectedIndex = 0;
                        //Operatsioon
                        comboBoxOperation.Items.Add(workCenterAndOperation.Operation);
                        comboBoxOperation.SelectedIndex = 0;
                        //Enabled off
                        comboBoxWorkCenter.Enabled = comboBoxOperation.Enabled = false;

                        //Op Numbrit
                        textBoxOperationNumber.Enabled = true;
                        // The op number is filled in but stays editable, and focus moves on to the
                        // shift.
                        textBoxOperationNumber.Text = workCenterAndOperation.OperationNumber;
                        comboBoxShift.Focus();
                    }
                    else
                    {
                        //Ei leidnud töökeskust sellele TT-le
                        //Näitab warningu, fookus siia tagasi ja textbox ka valitud
                        lblWorkCenterWarning.Visible = true;
                        // The warning stays visible until the next reset, even if a later lookup
                        // succeeds.
                        textBoxOperationId.Focus();
                        textBoxOperationId.SelectAll();
                    }
                }
            }
        }

        private void comboBoxShift_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus to Registreeri, so a second Enter presses it.
                buttonOk.Focus();
            }
        }

        private void textBoxOperationNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Same as the shift box: Enter moves focus to the button.
                buttonOk.Focus();
            }
        }
    }
}
