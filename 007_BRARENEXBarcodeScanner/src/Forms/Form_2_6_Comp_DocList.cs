/*
 * Lists the kit documents, and lets the user open one either by picking a row or by typing or
 * scanning its code. bindData loads the rows into _dtDocs and binds them to the grid, and grid row
 * indexes are used directly as indexes into that table. Opening a document asks for a store, then
 * a number, and then shows Form_2_6_Comp. When that form closes, the list is reloaded. A code that
 * matches no row first creates a document and then opens it.
 */
using System;
using System.Windows.Forms;
using System.Data;

using BRARENEX.BarcodeScanner.Services;
using EventArgs = System.EventArgs;

namespace BRARENEX.BarcodeScanner.Forms
{
    public partial class Form_2_6_Comp_DocList : Form
    {
        /// <summary>
        /// The table now bound to the grid. It is replaced on every reload, so a row index is only
        /// valid against the latest load.
        /// </summary>
        private DataTable _dtDocs = null;

        public Form_2_6_Comp_DocList()
        {
            InitializeComponent();

            t = new Timer();
            t.Interval = 500;
            t.Tick += new EventHandler(t_Tick);

            // This runs after InitializeComponent because it uses the grid and the code box that
            // the designer creates.
            bindData();
        }

        #region KL tulemuse nimekirja sidumine

        private void bindData()
        {
            // The column aliases must equal the MappingName values of the grid's text box columns,
            // or those columns stay empty.
            dataGridData.DataSource = _dtDocs = DataService.GetDocs("4"
                , "[id] AS [Kood],[name] AS [Kirjeldus],[is_entered] AS [Sisestatud]"
                , "[id]");

            // Clears the code box and focuses it, ready for the next code.
            textBoxCode.Text = string.Empty;
            textBoxCode.Focus();
        }
        #endregion

        #region Sulgemise töötlejad

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Timer

        void t_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first means each start gives exactly one tick. The code is only
            // processed if the code box still has focus.
            t.Enabled = false;
            if (textBoxCode.Focused)
            {
                CodeEntered();
            }
        }
        #endregion

        #region Kirjete valiku töötlejad

        private void buttonShow_Click(object sender, EventArgs e)
        {
            // Guards the direct Rows[CurrentRowIndex] lookup below against having no selection, no
            // table or an index past the last row.
            if ((dataGridData.CurrentRowIndex > -1) && (_dtDocs != null) && (_dtDocs.Rows.Count > dataGridData.CurrentRowIndex))
            {
                FormStore frmStore = new FormStore();
                DialogResult dr = frmStore.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // The store code is read before Dispose. Each dialog is disposed on both the
                    // OK path and the cancel path.
                    String store = frmStore.StoreCode;
                    frmStore.Dispose();

                    FormNumberKL frmNumber = new FormNumberKL();
                    dr = frmNumber.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        String number = frmNumber.Code;
                        frmNumber.Dispose();

                        Cursor.Current = Cursors.WaitCursor;
                        // The detail form is shown modelessly. Its Closed handler reloads this
                        // list so that the Sisestatud values are refreshed.
                        Form_2_6_Comp frm = new Form_2_6_Comp(_dtDocs.Rows[dataGridData.CurrentRowIndex],store,number);
                        frm.Show();
                        frm.Closed += new EventHandler(frm_Closed);
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        frmNumber.Dispose();
                    }
                }
                else
                {
                    frmStore.Dispose();
                }
            }
        }

        void frm_Closed(object sender, EventArgs e)
        {
            bindData();
        }

        private void buttonShow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonShow_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buttonClose_Click(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Sulgemise nuppu töötlejad

        /// <summary>
        /// Enter and Escape both close the form.
        /// </summary>
        private void buttonClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonClose_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buttonClose_Click(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Koodi sisestamise töötlejad

        private void textBoxCode_GotFocus(object sender, EventArgs e)
        {
            textBoxCode.SelectAll();
        }

        /// <summary>
        /// Down moves to the grid. Up moves to the close button, so focus wraps around the form.
        /// </summary>
        private void textBoxCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CodeEntered();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buttonClose_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Down)
            {
                dataGridData.Focus();
            }
            else if (e.KeyCode == Keys.Up)
            {
                buttonClose.Focus();
            }
        }

        #endregion

        #region Leheküljel oleva nimekirja töötlejad

        /// <summary>
        /// Right moves to the Vali button and Left moves back to the code box.
        /// </summary>
        private void dataGridData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonShow_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buttonClose_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Right)
            {
                buttonShow.Focus();
            }
            else if (e.KeyCode == Keys.Left)
            {
                textBoxCode.Focus();
            }
        }

        private void dataGridData_DoubleClick(object sender, EventArgs e)
        {
            buttonShow_Click(this, EventArgs.Empty);
        }
        #endregion

        private void CodeEntered()
        {
            // Surrounding whitespace is trimmed. An empty or blank code does nothing.
            string code = textBoxCode.Text.Trim();
            if (!string.IsNullOrEmpty(code))
            {
                bool isFound = false;
                for (int i = 0; i < (_dtDocs.Rows.Count); i++)
                {
                    // A code matches a row whose description splits on single spaces into at
                    // least three words, against the words between the first and the last (the
                    // code as CreateComplectDoc wrote it, spaces and all), ignoring case.
                    string[] words = (_dtDocs.Rows[i]["Kirjeldus"]).ToString().Split(' ');
                    if (words.Length >= 3)
                    {
                        // Example: the code "ab 1" against the description "X AB 1 Y" gives the
                        // words X, AB, 1 and Y. Joining words 1 and 2 gives "AB 1", which equals
                        // the code when case is ignored.
                        if (String.Join(" ", words, 1, words.Length - 2).Equals(code, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Select highlights the row, and CurrentRowIndex sets the index that
                            // buttonShow_Click reads.
                            dataGridData.Select(i);
                            dataGridData.CurrentRowIndex = i;
                            isFound = true;
                            break;
                        }
                    }
                }
                if (!isFound)
                {
                    // Creates the missing document, reloads with the same query as bindData while
                    // keeping the typed code, then runs again so the new row is found and opened.
                    DataService.CreateComplectDoc(code);
                    dataGridData.DataSource = _dtDocs = DataService.GetDocs("4", "[id] AS [Kood],[name] AS [Kirjeldus],[is_entered] AS [Sisestatud]", "[id]");
                    CodeEntered();
                }
                else
                {
                    // A match goes straight to the store and number dialogs, just as if Vali had
                    // been pressed.
                    buttonShow_Click(buttonShow, EventArgs.Empty);
                }
            }
        }
   }
}
