/*
 * Form that shows one selling document's rows in a grid and records scanned codes against it. The
 * constructor takes the document row, builds the header from it and loads the rows through
 * BindData. Each entered code goes through CodeEntered, which checks it with DataService, adds a
 * row and reloads the grid. Keyboard handlers close the form on Escape, and the send button adds a
 * row with empty values before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using BRARENEX.BarcodeScanner.Services;
using EventArgs = System.EventArgs;


namespace BRARENEX.BarcodeScanner.Forms
{
    /// <summary>
    /// Summary of Form_2_1.
    /// </summary>
    public class Form_2_1_Selling_Doc : System.Windows.Forms.Form
    {
        /// <summary>
        /// One-shot timer: t_Tick turns it off before doing any work, so each enable gives a single
        /// tick.
        /// </summary>
        private Timer t;
        /// <summary>
        /// Document row passed in; its "id" column, or its first column, identifies the document in
        /// every DataService call.
        /// </summary>
        private DataRow _doc;
        /// <summary>
        /// Replaced on every BindData call, never edited in place.
        /// </summary>
        private DataTable _rows;
        private System.Windows.Forms.DataGrid dataGridData;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStylePlaces;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonClose;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnItemCode;
        private System.Windows.Forms.Label lblCode;
        public System.Windows.Forms.TextBox textBoxCode;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnAmount;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnItem;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnAmountScanned;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnAmountDiff;
        private DataGridTextBoxColumn dataGridTextBoxColumnUnit;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton btnSendDoc;
        private DataGridTextBoxColumn dataGridTextBoxColumnUll;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The doc row must contain the columns doc_id, client, month, addr and id, or the header
        /// line and BindData will throw.
        /// </summary>
        public Form_2_1_Selling_Doc(DataRow doc)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _doc = doc;

            t = new Timer();
            t.Interval = 500;
            t.Tick += new EventHandler(t_Tick);
            lblHeader.Text = _doc["doc_id"] + ", " + _doc["client"] + ", " + _doc["month"] + ", " + _doc["addr"];

            this.btnSendDoc.Visible = DataService.IsSubmitMode;

            BindData();
        }

        /// <summary>
        /// Reloads all rows from DataService after each accepted scan instead of updating the grid
        /// locally, then clears the text box for the next code.
        /// </summary>
        private void BindData()
        {
             _rows = DataService.GetSellingDocRows(_doc["id"].ToString());
            // The grid's column styles use the mapping name "rows", so they apply only when the
            // returned table has that name.
            dataGridData.DataSource = _rows;
            
            textBoxCode.Text = string.Empty;
            textBoxCode.Focus();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disables the timer first so a slow CodeEntered cannot be re-entered by further ticks,
        /// and only acts while the code box still has focus.
        /// </summary>
        private void t_Tick(object sender, EventArgs e)
        {
            t.Enabled = false;
            if (textBoxCode.Focused)
            {
              CodeEntered();
            }
        }

        /// <summary>
        /// Return and Escape both close the form when the close button has focus.
        /// </summary>
        private void buttonClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.buttonClose_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.buttonClose_Click(this, EventArgs.Empty);
            }
        }

        private void dataGridData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.buttonClose_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Selecting all text means a rejected code stays visible but the next scan overwrites it
        /// instead of appending.
        /// </summary>
        private void textBoxCode_GotFocus(object sender, EventArgs e)
        {
            textBoxCode.SelectAll();
        }

        private void textBoxCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                CodeEntered();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.buttonClose_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Down)
            {
                this.buttonClose.Focus();
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.buttonClose.Focus();
            }
        }

        /// <summary>
        /// Blank or whitespace-only input is ignored. Example: "ABC+12" becomes "ABC-12". If
        /// checkUllCode returns null, it splits into item "ABC" and batch "12" with an empty ull
        /// code. Otherwise its parts are used and the whole barcode is kept as the ull code.
        /// </summary>
        private void CodeEntered()
        {
            if (!string.IsNullOrEmpty(textBoxCode.Text.Trim()))
            {
                string barcode = textBoxCode.Text.Trim().Replace('+', '-');

                string ullcode = String.Empty;
                string[] codeParts = DataService.checkUllCode(barcode);
                if (codeParts != null)
                {
                    ullcode = barcode;
                }
                else
                {
                    codeParts = barcode.Split('-');
                }


                // Exactly two parts are required; "A-B-C" gives three and ends in the format
                // warning.
                if (codeParts.Length == 2)
                {

                    string itemCode = codeParts[0];
                    string batchNumber = codeParts[1];

                    // The article must belong to the document before the duplicate check runs.
                    // Each rejection refocuses the box and returns without adding anything.
                    if (!DataService.IsArticlePresentInDocument(_doc["id"].ToString(), itemCode))
                    {
                        MessageBox.Show("Kaup pole tellitud", "Hoiatus");
                        textBoxCode.Focus();
                        return;
                    }
                    if (DataService.IsArticleAndBatchAllreadyScanned(_doc[0].ToString(), itemCode, batchNumber))
                    {
                        MessageBox.Show("Alus on juba loetud", "Hoiatus");
                        textBoxCode.Focus();
                        return;
                    }
                    
                    DataService.AddSellingDocumentRow(_doc[0].ToString(), itemCode, batchNumber, ullcode);
                    
                    BindData();
                }
                else
                {
                    MessageBox.Show("Kood on vale formaadis", "Hoiatus",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void btnSendDoc_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Kas oled kindel?", "Sisestamine",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Adds a row whose item, batch and ull code are all empty, then closes through the
                // same path as the close button.
                DataService.AddSellingDocumentRow(_doc[0].ToString(), string.Empty, string.Empty, string.Empty);
                buttonClose_Click(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on explicit disposal, not from the finalizer
            // path.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridData = new System.Windows.Forms.DataGrid();
            this.dataGridTableStylePlaces = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumnItemCode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnAmount = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnAmountScanned = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnAmountDiff = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnItem = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnUnit = new System.Windows.Forms.DataGridTextBoxColumn();
            this.buttonClose = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.lblCode = new System.Windows.Forms.Label();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnSendDoc = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.dataGridTextBoxColumnUll = new System.Windows.Forms.DataGridTextBoxColumn();
            this.SuspendLayout();
            // 
            // dataGridData
            // 
            this.dataGridData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.dataGridData.BackgroundColor = Color.Gray;
            this.dataGridData.Location = new System.Drawing.Point(3, 60);
            this.dataGridData.Name = "dataGridData";
            this.dataGridData.RowHeadersVisible = false;
            this.dataGridData.Size = new System.Drawing.Size(632, 366);
            this.dataGridData.TabIndex = 2;
            this.dataGridData.TableStyles.Add(this.dataGridTableStylePlaces);
            this.dataGridData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridData_KeyDown);
            // 
            // dataGridTableStylePlaces
            // 
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnItemCode);
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnUll);
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnAmount);
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnAmountScanned);
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnAmountDiff);
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnItem);
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnUnit);
            this.dataGridTableStylePlaces.MappingName = "rows";
            // 
            // dataGridTextBoxColumnItemCode
            // 
            this.dataGridTextBoxColumnItemCode.Format = "";
            this.dataGridTextBoxColumnItemCode.FormatInfo = null;
            this.dataGridTextBoxColumnItemCode.HeaderText = "Kood";
            this.dataGridTextBoxColumnItemCode.MappingName = "Kood";
            this.dataGridTextBoxColumnItemCode.Width = 40;
            // 
            // dataGridTextBoxColumnAmount
            // 
            this.dataGridTextBoxColumnAmount.Format = "";
            this.dataGridTextBoxColumnAmount.FormatInfo = null;
            this.dataGridTextBoxColumnAmount.HeaderText = "Vaja";
            this.dataGridTextBoxColumnAmount.MappingName = "Vaja";
            this.dataGridTextBoxColumnAmount.Width = 40;
            // 
            // dataGridTextBoxColumnAmountScanned
            // 
            this.dataGridTextBoxColumnAmountScanned.Format = "";
            this.dataGridTextBoxColumnAmountScanned.FormatInfo = null;
            this.dataGridTextBoxColumnAmountScanned.HeaderText = "Tegi";
            this.dataGridTextBoxColumnAmountScanned.MappingName = "Tegi";
            this.dataGridTextBoxColumnAmountScanned.Width = 40;
            // 
            // dataGridTextBoxColumnAmountDiff
            // 
            this.dataGridTextBoxColumnAmountDiff.Format = "";
            this.dataGridTextBoxColumnAmountDiff.FormatInfo = null;
            this.dataGridTextBoxColumnAmountDiff.HeaderText = "Teha";
            this.dataGridTextBoxColumnAmountDiff.MappingName = "Teha";
            this.dataGridTextBoxColumnAmountDiff.Width = 40;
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
            this.dataGridTextBoxColumnUnit.Width = 30;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.lblCode.Location = new System.Drawing.Point(3, 37);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(40, 16);
            this.lblCode.Text = "Kood:";
            // 
            // textBoxCode
            // 
            this.textBoxCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxCode.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
            this.textBoxCode.Location = new System.Drawing.Point(44, 35);
            this.textBoxCode.MaxLength = 30;
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new System.Drawing.Size(591, 19);
            this.textBoxCode.TabIndex = 0;
            this.textBoxCode.Text = "12345";
            this.textBoxCode.WordWrap = false;
            this.textBoxCode.GotFocus += new System.EventHandler(this.textBoxCode_GotFocus);
            this.textBoxCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCode_KeyDown);
            // 
            // lblHeader
            // 
            this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeader.Location = new System.Drawing.Point(3, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(632, 32);
            this.lblHeader.Text = "Kood Kood Kood Kood Kood Kood Kood Kood Kood Kood Kood Kood Kood Kood ";
            // 
            // btnSendDoc
            // 
            this.btnSendDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendDoc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSendDoc.Location = new System.Drawing.Point(495, 432);
            this.btnSendDoc.Name = "btnSendDoc";
            this.btnSendDoc.Size = new System.Drawing.Size(84, 20);
            this.btnSendDoc.TabIndex = 3;
            this.btnSendDoc.Text = "Sisesta leht";
            this.btnSendDoc.Click += new EventHandler(btnSendDoc_Click);
            // 
            // dataGridTextBoxColumnUll
            // 
            this.dataGridTextBoxColumnUll.Format = "";
            this.dataGridTextBoxColumnUll.FormatInfo = null;
            this.dataGridTextBoxColumnUll.HeaderText = "ULL";
            this.dataGridTextBoxColumnUll.MappingName = "ULL";
            this.dataGridTextBoxColumnUll.Width = 90;
            // 
            // Form_2_1_Selling_Doc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.btnSendDoc);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.dataGridData);
            this.MinimizeBox = false;
            this.Name = "Form_2_1_Selling_Doc";
            this.Text = "Müügitellimus";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }
		#endregion
    }
}
