/*
 * Lets a user work through one document. It loads the document's rows into a grid and accepts
 * scanned or typed codes. Each code is checked against the document and recorded either through
 * the server or locally, and the grid is then reloaded. The constructor keeps the document row and
 * store id, sets the title and the online checkbox from fields of that row, and does the first
 * bind. Codes reach CodeEntered from Enter in the code box or from the timer tick. After each
 * successful add, BindData refetches the rows and empties the code box for the next scan.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRARENEX.BarcodeScanner.Services;
using EventArgs = System.EventArgs;
using BRARENEX.BarcodeScanner.UserControls;
using System.Data;

namespace BRARENEX.BarcodeScanner.Forms
{
    public class Form_2_4_Work_Doc : Form
    {
        private System.Windows.Forms.DataGrid dataGridData;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyleRows;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonClose;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnItemCode;
        private System.Windows.Forms.Label lblCode;
        public System.Windows.Forms.TextBox textBoxCode;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnAmount;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnItem;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnAmountScanned;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnStore;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnUnit;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton btnSendDoc;
        private System.Windows.Forms.CheckBox checkBoxOnline;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnUll;

        /// <summary>
        /// Column 0 of this row is passed as the document key to every DataService call; the title
        /// also uses columns 0 and 1.
        /// </summary>
        private DataRow _doc;
        private DataTable _rows;
        private String _storeId;
        
        public Form_2_4_Work_Doc(DataRow doc, String storeId)
        {
            InitializeComponent();
            _doc = doc;
            _storeId = storeId;
            this.Text = _doc[0].ToString() +" - " + _doc[1].ToString();
            t = new Timer();
            t.Interval = 500;
            t.Tick += new EventHandler(t_Tick);

            btnSendDoc.Visible = DataService.IsSubmitMode;

            // The unboxing cast requires column 3 to hold a boxed Int32; DBNull or another numeric
            // type throws InvalidCastException. A value of 1 presets online mode, and any other
            // value leaves it off.
            Int32 forceSubmit = (Int32)_doc[3];
            checkBoxOnline.Checked = forceSubmit == 1;
            BindData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.dataGridData = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyleRows = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumnItemCode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnStore = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnAmountScanned = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnAmount = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnItem = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnUnit = new System.Windows.Forms.DataGridTextBoxColumn();
            this.buttonClose = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.lblCode = new System.Windows.Forms.Label();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.btnSendDoc = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.checkBoxOnline = new System.Windows.Forms.CheckBox();
            this.dataGridTextBoxColumnUll = new System.Windows.Forms.DataGridTextBoxColumn();
            this.SuspendLayout();
            // 
            // dataGridData
            // 
            this.dataGridData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridData.BackgroundColor = Color.FromArgb(128, 128, 128);
            this.dataGridData.Location = new System.Drawing.Point(3, 28);
            this.dataGridData.Name = "dataGridData";
            this.dataGridData.RowHeadersVisible = false;
            this.dataGridData.Size = new System.Drawing.Size(632, 398);
            this.dataGridData.TabIndex = 2;
            this.dataGridData.TableStyles.Add(this.dataGridTableStyleRows);
            this.dataGridData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridData_KeyDown);
            // 
            // dataGridTableStyleRows
            // 
            this.dataGridTableStyleRows.GridColumnStyles.Add(this.dataGridTextBoxColumnItemCode);
            this.dataGridTableStyleRows.GridColumnStyles.Add(this.dataGridTextBoxColumnUll);
            this.dataGridTableStyleRows.GridColumnStyles.Add(this.dataGridTextBoxColumnStore);
            this.dataGridTableStyleRows.GridColumnStyles.Add(this.dataGridTextBoxColumnAmountScanned);
            this.dataGridTableStyleRows.GridColumnStyles.Add(this.dataGridTextBoxColumnAmount);
            this.dataGridTableStyleRows.GridColumnStyles.Add(this.dataGridTextBoxColumnItem);
            this.dataGridTableStyleRows.GridColumnStyles.Add(this.dataGridTextBoxColumnUnit);
            this.dataGridTableStyleRows.MappingName = "rows";
            // 
            // dataGridTextBoxColumnItemCode
            // 
            this.dataGridTextBoxColumnItemCode.Format = "";
            this.dataGridTextBoxColumnItemCode.FormatInfo = null;
            this.dataGridTextBoxColumnItemCode.HeaderText = "Kood";
            this.dataGridTextBoxColumnItemCode.MappingName = "Kood";
            this.dataGridTextBoxColumnItemCode.Width = 40;
            // 
            // dataGridTextBoxColumnStore
            // 
            this.dataGridTextBoxColumnStore.Format = "";
            this.dataGridTextBoxColumnStore.FormatInfo = null;
            this.dataGridTextBoxColumnStore.HeaderText = "Ladu";
            this.dataGridTextBoxColumnStore.MappingName = "Ladu";
            this.dataGridTextBoxColumnStore.Width = 40;
            // 
            // dataGridTextBoxColumnAmountScanned
            // 
            this.dataGridTextBoxColumnAmountScanned.Format = "";
            this.dataGridTextBoxColumnAmountScanned.FormatInfo = null;
            this.dataGridTextBoxColumnAmountScanned.HeaderText = "Tehtud";
            this.dataGridTextBoxColumnAmountScanned.MappingName = "Tehtud";
            // 
            // dataGridTextBoxColumnAmount
            // 
            this.dataGridTextBoxColumnAmount.Format = "";
            this.dataGridTextBoxColumnAmount.FormatInfo = null;
            this.dataGridTextBoxColumnAmount.HeaderText = "Vaja";
            this.dataGridTextBoxColumnAmount.MappingName = "Vaja";
            this.dataGridTextBoxColumnAmount.Width = 40;
            // 
            // dataGridTextBoxColumnItem
            // 
            this.dataGridTextBoxColumnItem.Format = "";
            this.dataGridTextBoxColumnItem.FormatInfo = null;
            this.dataGridTextBoxColumnItem.HeaderText = "Nimetus";
            this.dataGridTextBoxColumnItem.MappingName = "Nimetus";
            this.dataGridTextBoxColumnItem.Width = 180;
            // 
            // dataGridTextBoxColumnUnit
            // 
            this.dataGridTextBoxColumnUnit.Format = "";
            this.dataGridTextBoxColumnUnit.FormatInfo = null;
            this.dataGridTextBoxColumnUnit.HeaderText = "Ühik";
            this.dataGridTextBoxColumnUnit.MappingName = "Ühik";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(585, 432);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(50, 20);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Lahku";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonClose_KeyDown);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(3, 5);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(40, 16);
            this.lblCode.Text = "Kood:";
            // 
            // textBoxCode
            // 
            this.textBoxCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxCode.Location = new System.Drawing.Point(44, 3);
            this.textBoxCode.MaxLength = 30;
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new System.Drawing.Size(591, 19);
            this.textBoxCode.TabIndex = 0;
            this.textBoxCode.Text = "12345";
            this.textBoxCode.WordWrap = false;
            this.textBoxCode.GotFocus += new System.EventHandler(this.textBoxCode_GotFocus);
            this.textBoxCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCode_KeyDown);
            // 
            // btnSendDoc
            // 
            this.btnSendDoc.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnSendDoc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSendDoc.Location = new System.Drawing.Point(495, 432);
            this.btnSendDoc.Name = "btnSendDoc";
            this.btnSendDoc.Size = new System.Drawing.Size(84, 20);
            this.btnSendDoc.TabIndex = 3;
            this.btnSendDoc.Text = "Sisesta leht";
            this.btnSendDoc.Click += new System.EventHandler(this.btnSendDoc_Click_1);
            // 
            // checkBoxOnline
            // 
            this.checkBoxOnline.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.checkBoxOnline.Location = new System.Drawing.Point(376, 432);
            this.checkBoxOnline.Name = "checkBoxOnline";
            this.checkBoxOnline.Size = new System.Drawing.Size(113, 20);
            this.checkBoxOnline.TabIndex = 5;
            this.checkBoxOnline.Text = "online rezhiim";
            // 
            // dataGridTextBoxColumnUll
            // 
            this.dataGridTextBoxColumnUll.Format = "";
            this.dataGridTextBoxColumnUll.FormatInfo = null;
            this.dataGridTextBoxColumnUll.HeaderText = "ULL";
            this.dataGridTextBoxColumnUll.MappingName = "ULL";
            this.dataGridTextBoxColumnUll.Width = 90;
            // 
            // Form_2_4_Work_Doc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.checkBoxOnline);
            this.Controls.Add(this.btnSendDoc);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.dataGridData);
            this.MinimizeBox = false;
            this.Name = "Form_2_4_Work_Doc";
            this.Text = "Tööleht";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }
        #endregion

        #region Methods
        private void BindData()
        {
            // The grid's table style has MappingName "rows", so its column layout applies only if
            // the returned table's TableName is "rows". Otherwise the grid falls back to default
            // columns.
            _rows = DataService.GetWorkDocRows(_doc[0].ToString());
            
            this.dataGridData.DataSource = _rows;
            
            //reset
            textBoxCode.Text = String.Empty;
            // Clearing the box and refocusing it lets the next scan start in an empty box without
            // a click.
            textBoxCode.Focus();
        }
        #endregion

        #region Event handlers
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        Timer t;

        private void t_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first so that one enable produces one tick. The code is
            // processed only if the box still has focus.
            t.Enabled = false;
            if (textBoxCode.Focused)
            {
                CodeEntered();
            }
        }
        
        /// <summary>
        /// Both Enter and Escape close the form, so the close button can be used without a pointer.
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

        private void dataGridData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                buttonClose_Click(this, EventArgs.Empty);
            }
        }

        private void textBoxCode_GotFocus(object sender, EventArgs e)
        {
            this.textBoxCode.SelectAll();
        }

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
                buttonClose.Focus();
            }
            else if (e.KeyCode == Keys.Up)
            {
                buttonClose.Focus();
            }
        }
        
        private void CodeEntered()
        {
          
            // Empty or whitespace-only input is ignored without any message.
            if (!string.IsNullOrEmpty(textBoxCode.Text.Trim()))
            {
                // '+' is turned into '-' so both separators work, e.g. "123+45" becomes "123-45".
                string enteredCode = textBoxCode.Text.Trim().Replace('+', '-');
                string ull = string.Empty;
                
                // A non-null result from checkUllCode is used directly as the code parts, and the
                // whole entered code is kept as ull. Otherwise ull stays empty and the code is
                // split on '-'.
                string[] codes = DataService.checkUllCode(enteredCode);
                if (codes != null)
                {
                    ull = enteredCode;
                }
                else
                {
                    codes = enteredCode.Split('-');
                }

                // Exactly two parts are required: "123-45" gives item "123" and batch "45", while
                // "123" or "123-45-6" reaches the format warning.
                if (codes.Length == 2)
                {
                    string itemCode = codes[0];
                    string batchCode = codes[1];
                    // The checks run before any write: the item must belong to the document, and
                    // the item and batch pair must not be scanned yet. Each failure shows a
                    // warning and refocuses the box.
                    if (!DataService.IsArticlePresentInDocument(_doc[0].ToString(), itemCode))
                    {
                        MessageBox.Show("Kaup pole tellitud", "Hoiatus");
                        textBoxCode.Focus();
                        return;
                    }

                    if (DataService.IsArticleAndBatchAllreadyScanned(_doc[0].ToString(), itemCode, batchCode))
                    {
                        MessageBox.Show("Alus on juba loetud", "Hoiatus");
                        textBoxCode.Focus();
                        return;
                    }

                    if (checkBoxOnline.Checked)
                    {
                        if (!DataService.IsConnected)
                        {
                            MessageBox.Show("Puudub ühendus serveriga", "Hoiatus");
                            textBoxCode.Focus();
                            return;
                        }
                        String answer = DataService.AddWorkDocumentRowOnline(_doc[0].ToString(), itemCode, batchCode, _storeId, ull);
                        // A null, empty or "OK" answer in any letter case counts as success and
                        // rebinds. For example "ok" succeeds, while "ERR" is shown as a server
                        // error.
                        if (!(!string.IsNullOrEmpty(answer) && !answer.ToUpper().Equals("OK")))
                        {
                            BindData();
                        }
                        else
                        {
                            MessageBox.Show("Serveri viga: " + answer, "Hoiatus");
                            textBoxCode.Focus();
                        }
                    }
                    else
                    {
                        DataService.AddWorkAndMovementDocumentRow(_doc[0].ToString(), itemCode, batchCode, _storeId, false, ull);
                        BindData();
                    }
                }
                else
                {
                    MessageBox.Show("Kood on vale formaadis", "Hoiatus", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }
        #endregion

        private void btnSendDoc_Click_1(object sender, EventArgs e)
        {
            // Only a Yes answer writes a row with empty item, batch and ull, and then closes the
            // form; No leaves it open.
            if (MessageBox.Show("Kas oled kindel?", "Sisestamine", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {
                DataService.AddWorkAndMovementDocumentRow(_doc[0].ToString(), string.Empty, string.Empty, _storeId, false, string.Empty);
                this.buttonClose_Click(this, EventArgs.Empty);
            }
        }
    }
}
