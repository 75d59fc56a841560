/*
 * Lists the documents of type "3" in a grid and lets the user open one, either by picking a row or
 * by entering a target store code. bindData loads _dtDocs and binds the grid to the same table, so
 * grid row indices can be used on _dtDocs. Opening a row shows Form_2_3_Movement_Doc without
 * blocking and reloads the list when that form closes. Entering a code checks that the store
 * exists, then opens the document whose description names it, creating that document first if none
 * matches. Enter, Escape and arrow keys replace pointer input on each control.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BRARENEX.BarcodeScanner.Services;
using BRARENEX.BarcodeScanner.UserControls;
using EventArgs = System.EventArgs;

namespace BRARENEX.BarcodeScanner.Forms
{
    public class Form_2_3_Movement_DocList : Form
    {
        /// <summary>
        /// One-shot timer: t_Tick switches it off before acting, so each enabling leads to at most
        /// one CodeEntered call.
        /// </summary>
        System.Windows.Forms.Timer t;
        /// <summary>
        /// Table currently bound to the grid. It is reassigned on every reload so it and the grid
        /// always refer to the same object.
        /// </summary>
        DataTable _dtDocs = null;

        private System.Windows.Forms.DataGrid dataGridData;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStylePlaces;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnItemCode;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonClose;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnDesc;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnSisestatud;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBoxCode;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonShow;
        private System.ComponentModel.IContainer components = null;

        public Form_2_3_Movement_DocList()
        {
            InitializeComponent();
            t = new Timer();
            t.Interval = 500;
            t.Tick += new EventHandler(t_Tick);
            bindData();
        }

        private void bindData()
        {
            // The aliases become the DataTable column names that the grid column styles and
            // CodeEntered look up: Kood, Kirjeldus and Sisestatud.
            dataGridData.DataSource = _dtDocs = DataService.GetDocs("3", "[id] AS [Kood],[name] AS [Kirjeldus],[is_entered] AS [Sisestatud]", "[id]");
            // Clearing the box on every reload also wipes the designer's preset text, and
            // refocusing it readies the form for the next scan.
            textBoxCode.Text = string.Empty;
            textBoxCode.Focus();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void t_Tick(object sender, EventArgs e)
        {
            t.Enabled = false;

            if (textBoxCode.Focused)
            {
                CodeEntered();
            }
        }

        private void buttonShow_Click(object sender, EventArgs e)
        {
            // CurrentRowIndex is used directly as an index into _dtDocs.Rows, so the grid must
            // list the table's rows in their stored order. A value of -1 (no row) or an index past
            // the end does nothing.
            if (dataGridData.CurrentRowIndex >= 0 && _dtDocs != null && _dtDocs.Rows.Count > dataGridData.CurrentRowIndex)
            {
                Cursor.Current = Cursors.WaitCursor;
                Form_2_3_Movement_Doc frm = new Form_2_3_Movement_Doc(_dtDocs.Rows[dataGridData.CurrentRowIndex]);
                frm.Show();
                // Reloading on close refreshes the list and clears the code box once the document
                // form is gone.
                frm.Closed += new EventHandler(frm_Closed);
                Cursor.Current = Cursors.Default;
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
            else
                if (e.KeyCode == Keys.Escape)
                {
                    buttonClose_Click(this, EventArgs.Empty);
                }
        }

        private void buttonClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonClose_Click(this, EventArgs.Empty);
            }
            else
                if (e.KeyCode == Keys.Escape)
                {
                    buttonClose_Click(this, EventArgs.Empty);
                }
        }

        private void textBoxCode_GotFocus(object sender, EventArgs e)
        {
            textBoxCode.SelectAll();
        }

        /// <summary>
        /// Down enters the grid and Up jumps to Close. From the grid, Right leads on to Vali and
        /// Left comes back here.
        /// </summary>
        private void textBoxCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CodeEntered();
            }
            else
                if (e.KeyCode == Keys.Escape)
                {
                    buttonClose_Click(this, EventArgs.Empty);
                }
                else
                    if (e.KeyCode == Keys.Down)
                    {
                        dataGridData.Focus();
                    }
                    else
                        if (e.KeyCode == Keys.Up)
                        {
                            buttonClose.Focus();
                        }
        }

        private void dataGridData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonShow_Click(this, EventArgs.Empty);
            }
            else
                if (e.KeyCode == Keys.Escape)
                {
                    buttonClose_Click(this, EventArgs.Empty);
                }
                else
                    if (e.KeyCode == Keys.Right)
                    {
                        buttonShow.Focus();
                    }
                    else
                        if (e.KeyCode == Keys.Left)
                        {
                            textBoxCode.Focus();
                        }
        }

        private void dataGridData_DoubleClick(object sender, EventArgs e)
        {
            buttonShow_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Empty or whitespace-only input is ignored, and an unknown store only shows a warning and
        /// changes nothing.
        /// </summary>
        private void CodeEntered()
        {
            string code = textBoxCode.Text.Trim();

            if (!string.IsNullOrEmpty(code))
            {
                // uue dokumendi lisamiseks peab ladu eksisteerima rrs tabelis
                if (!DataService.IsStorePresent(code))
                {
                    MessageBox.Show("Antud ladu ei eksisteeri", "Hoiatus");
                }
                else
                {
                    // leida antud ladude dokumentide seast 
                    // üks mis on selle kirjelduses kolmanda osana
                    bool found = false;
                    // A row matches when its description splits on single spaces into exactly four
                    // words and the third word equals the code, ignoring case. With code "abc", "w
                    // x ABC z" matches, but "w x ABC" (three words) and "w  x ABC z" (the double
                    // space makes five parts) do not.
                    for (int i = 0; i < _dtDocs.Rows.Count; i++)
                    {
                        string[] words = _dtDocs.Rows[i]["Kirjeldus"].ToString().Split(' ');
                        if (words.Length == 4)
                        {
                            if (words[2].Equals(code, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // buttonShow_Click opens the row at CurrentRowIndex, so that index
                                // must be set as well as the highlight.
                                dataGridData.Select(i);
                                dataGridData.CurrentRowIndex = i;
                                found = true;
                                break;
                            }
                        }
                    }

                    // lisada uus dokument
                    if (found)
                    {
                        // avada ridade sisestamise ekraan
                        buttonShow_Click(buttonShow, EventArgs.Empty);
                    }
                    else
                    {
                        // No document exists for this store yet. The code creates one, rebinds the
                        // grid to a freshly loaded table, then runs the search again, which opens
                        // the row if the new description matches.
                        DataService.CreateMovementDoc(code);

                        // avada ridade sisestamise ekraan
                        dataGridData.DataSource = _dtDocs = DataService.GetDocs("3", "[id] AS [Kood],[name] AS [Kirjeldus],[is_entered] AS [Sisestatud]", "[id]");
                        CodeEntered();
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// The column styles apply only while the bound table's name equals the style's
        /// MappingName, docs.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridData = new System.Windows.Forms.DataGrid();
            this.dataGridTableStylePlaces = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumnItemCode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnDesc = new System.Windows.Forms.DataGridTextBoxColumn();
            this.buttonClose = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.buttonShow = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.dataGridTextBoxColumnSisestatud = new System.Windows.Forms.DataGridTextBoxColumn();
            this.SuspendLayout();
            // 
            // dataGridData
            // 
            this.dataGridData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dataGridData.Location = new System.Drawing.Point(3, 28);
            this.dataGridData.Name = "dataGridData";
            this.dataGridData.RowHeadersVisible = false;
            this.dataGridData.Size = new System.Drawing.Size(632, 398);
            this.dataGridData.TabIndex = 1;
            this.dataGridData.TableStyles.Add(this.dataGridTableStylePlaces);
            this.dataGridData.DoubleClick += new System.EventHandler(this.dataGridData_DoubleClick);
            this.dataGridData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridData_KeyDown);
            // 
            // dataGridTableStylePlaces
            // 
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnItemCode);
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnDesc);
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnSisestatud);
            this.dataGridTableStylePlaces.MappingName = "docs";
            // 
            // dataGridTextBoxColumnItemCode
            // 
            this.dataGridTextBoxColumnItemCode.Format = "";
            this.dataGridTextBoxColumnItemCode.FormatInfo = null;
            this.dataGridTextBoxColumnItemCode.HeaderText = "Kood";
            this.dataGridTextBoxColumnItemCode.MappingName = "Kood";
            this.dataGridTextBoxColumnItemCode.Width = 90;
            // 
            // dataGridTextBoxColumnDesc
            // 
            this.dataGridTextBoxColumnDesc.Format = "";
            this.dataGridTextBoxColumnDesc.FormatInfo = null;
            this.dataGridTextBoxColumnDesc.HeaderText = "Kirjeldus";
            this.dataGridTextBoxColumnDesc.MappingName = "Kirjeldus";
            this.dataGridTextBoxColumnDesc.Width = 250;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(585, 432);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(50, 20);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Lahku";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonClose_KeyDown);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 16);
            this.label1.Text = "Sihtladu:";
            // 
            // textBoxCode
            // 
            this.textBoxCode.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxCode.Location = new System.Drawing.Point(67, 3);
            this.textBoxCode.MaxLength = 30;
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new System.Drawing.Size(568, 19);
            this.textBoxCode.TabIndex = 0;
            this.textBoxCode.Text = "12345";
            this.textBoxCode.WordWrap = false;
            this.textBoxCode.GotFocus += new System.EventHandler(this.textBoxCode_GotFocus);
            this.textBoxCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCode_KeyDown);
            // 
            // buttonShow
            // 
            this.buttonShow.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.buttonShow.Location = new System.Drawing.Point(3, 432);
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new System.Drawing.Size(50, 20);
            this.buttonShow.TabIndex = 2;
            this.buttonShow.Text = "Vali";
            this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
            this.buttonShow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonShow_KeyDown);
            // 
            // dataGridTextBoxColumnSisestatud
            // 
            this.dataGridTextBoxColumnSisestatud.Format = "";
            this.dataGridTextBoxColumnSisestatud.FormatInfo = null;
            this.dataGridTextBoxColumnSisestatud.HeaderText = "Sisestatud";
            this.dataGridTextBoxColumnSisestatud.MappingName = "Sisestatud";
            // 
            // Form_2_3_Movement_DocList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.buttonShow);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.dataGridData);
            this.MinimizeBox = false;
            this.Name = "Form_2_3_Movement_DocList";
            this.Text = "Liikumised";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
