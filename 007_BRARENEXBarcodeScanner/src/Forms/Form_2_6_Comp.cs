/*
 * A data-entry form that adds scanned article lines to one kit document tied to a sales document,
 * and shows the lines already saved. The user enters a code and presses Enter, which reveals the
 * amount box; pressing Enter there runs AmountEntered. That method splits the code, parses the
 * quantity and runs DataService checks in a fixed order. Only if every check passes does it write
 * a row and call BindData, which reloads the grid and clears both boxes. The document row, store
 * id and sales document id are captured once in the constructor and used by every DataService
 * call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARENEX.BarcodeScanner.Services;
using EventArgs = System.EventArgs;

namespace BRARENEX.BarcodeScanner.Forms
{
    public class Form_2_6_Comp : Form
    {
        
        #region INIT

        /// <summary>
        /// Init form
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="storeId"></param>
        /// <param name="salesDocId"></param>
        public Form_2_6_Comp(DataRow doc, String storeId, String salesDocId)
        {
            InitializeComponent();
            t = new Timer();
            t.Interval = 500;
            t.Tick += new EventHandler(t_Tick);
            _doc = doc;
            _storeId = storeId;
            _salesDocId = salesDocId;
            lblCode.Text = "Kood:";
            // Takes the second space-separated token of the document's second column, so a caption
            // "K 42 x" shows "42"; a caption with no space makes the [1] index throw here and the
            // form is not built.
            lblCompCode.Text = _doc[1].ToString().Split(' ')[1] + " Seotud MT number: " + _salesDocId;
            // The submit button is shown only in submit mode; otherwise the form only collects
            // lines.
            btnSendDoc.Visible = DataService.IsSubmitMode;
            // Replaces the designer placeholder texts in both boxes with empty strings and loads
            // the grid.
            BindData();
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// Read data from DB and fill in the dataGrid
        /// </summary>
        private void BindData()
        {
            // Column 0 of the document row is the key used for every DataService call in this
            // form. The grid styles only apply when the returned table's name equals the style's
            // mapping name "rows", and its columns are named Kood, Ladu, Kogus, Nimetus and Ühik.
            _rows = DataService.GetComplectDocRows(_doc[0].ToString());
            dataGridData.DataSource = _rows;
            // Clears both boxes after each saved row. The amount box stays visible and enabled
            // once a code has been accepted.
            textBoxCode.Text = textBoxAmount.Text = string.Empty;
            textBoxCode.Focus();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        void t_Tick(object sender, EventArgs e)
        {
            // Switching the timer off first makes each start yield a single tick; the code is
            // accepted only if the code box still has focus.
            t.Enabled = false;
            if (textBoxCode.Focused)
            {
                CodeEntered();
            }
        }

        private void buttonClose_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Escape both close the form from the close button.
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
            textBoxCode.SelectAll();
        }

        private void textBoxCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter here only reveals and focuses the amount box; nothing is checked or saved
            // until Enter in the amount box.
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
                // Down moves to the amount box only after a non-blank code has enabled it; before
                // that it skips to the close button.
                if (textBoxAmount.Enabled)
                {
                    textBoxAmount.Focus();
                }
                else 
                {
                    buttonClose.Focus();
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                buttonClose.Focus();
            }
        }

        private void textBoxAmount_GotFocus(object sender, EventArgs e)
        {
            textBoxAmount.SelectAll();
        }

        private void textBoxAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                AmountEntered();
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
                textBoxCode.Focus();
            }
        }

        private void CodeEntered()
        {
            // A blank or whitespace-only code does nothing, so the amount box stays hidden and
            // focus stays put.
            if (!string.IsNullOrEmpty(textBoxCode.Text.Trim()))
            {
                lblAmount.Visible = textBoxAmount.Visible = true;
                textBoxAmount.Enabled = true;
                textBoxAmount.Focus();
            }
        }

        private void AmountEntered()
        {
            // A blank amount is ignored with no message.
            if (!string.IsNullOrEmpty(textBoxAmount.Text.Trim()))
            {
                // A '+' in the scanned text is treated as the '-' separator, so "A+3" is handled
                // as "A-3".
                var enteredArtCode = textBoxCode.Text.Trim().Replace('+', '-');
                String ullCode = string.Empty;
                // When the register recognises the whole code, its returned parts are used and the
                // full entered code is kept as ullCode; otherwise the code is split on '-', so
                // "A-3" gives article "A" and batch "3".
                String[] codeParts = DataService.checkUllCode(enteredArtCode);
                if (codeParts != null)
                {
                    ullCode = enteredArtCode;
                }
                else
                {
                    codeParts = enteredArtCode.Split('-');
                }
                // Exactly two parts are required: "A" or "A-3-1" from the split, or a register
                // result of any other length, ends in the format warning.
                if (codeParts.Length == 2)
                {
                    String artCode = codeParts[0];
                    String artBatch = codeParts[1];
                    float artquantity = 0;
                    try
                    {
                        // The amount is parsed with GLOBAL_NFI_POINT first and then with
                        // GLOBAL_NFI. Only when both throw is the warning shown, and the entered
                        // text is kept for correction.
                        artquantity = float.Parse(textBoxAmount.Text.Trim(), DataService.GLOBAL_NFI_POINT);
                    }
                    catch
                    {
                        try
                        {
                            artquantity = float.Parse(textBoxAmount.Text.Trim(), DataService.GLOBAL_NFI);
                        }
                        catch
                        {
                            MessageBox.Show("Tähelepanu! Kogus peab olema number!", "Hoiatus", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            textBoxAmount.Focus();
                            return;
                        }
                    }
                    // Checks run in this order: known article, article listed in the sales
                    // document, quantity within what that document still allows, then the
                    // confirmation prompt. The first failure shows its message and returns focus
                    // to the code box without clearing anything or writing a row.
                    if (!DataService.IsArticlePresentInDatabase(artCode))
                    {
                        MessageBox.Show(@"Tundmatu kaup", "Hoiatus");
                        textBoxCode.Focus();
                        return;
                    }
                    if (!DataService.IsArticlePresentInConnectedSalesDoc(artCode, _salesDocId))
                    {
                        MessageBox.Show(@"Kaup ei eksisteeri MT dokumendis", "Hoiatus");
                        textBoxCode.Focus();
                        return;
                    }
                    // This kit document's key is passed with the sales document id and quantity,
                    // so earlier lines of this document can count against the limit.
                    if (!DataService.IsArticleAvailableAmountPresentInConnectedSalesDoc(_doc[0].ToString(), artCode, _salesDocId, artquantity))
                    {
                        MessageBox.Show(@"Kogus ületab MT koguse", "Hoiatus");
                        textBoxCode.Focus();
                        return;
                    }
                    Boolean needWarn = DataService.IsScannedAmountNeedWarning(artCode, artquantity, _salesDocId);
                    if (needWarn)
                    {
                        // Any answer other than Yes abandons the line, leaving both boxes filled.
                        if (MessageBox.Show(@"Kas oled kindel, et kogus on õige?", "Hoiatus", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                        {
                            textBoxCode.Focus();
                            return;
                        }
                    }
                    // ullCode is empty when the code was split on '-' and the full code when the
                    // register recognised it. BindData then shows the new row and clears the
                    // inputs for the next scan.
                    DataService.AddComplectOrInventoryOrBuyingDocumentRow(_doc[0].ToString(), artCode, artBatch, _storeId, artquantity, ullCode);
                    BindData();
                }
                else
                {
                    // The format warning leaves both entries and the focus unchanged.
                    MessageBox.Show(@"Kood on vale formaadis", "Hoiatus", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Send Doc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendDoc_Click(object sender, EventArgs e)
        {
            // Only a Yes answer submits; No leaves the form open with its lines.
            if (MessageBox.Show("Kas oled kindel?", "Sisestamine", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Submitting writes a row with empty code, batch and ullCode and zero quantity
                // through the same call used for scanned lines; the form then closes.
                DataService.AddComplectOrInventoryOrBuyingDocumentRow(_doc[0].ToString(), string.Empty, string.Empty, _storeId, 0, string.Empty);
                buttonClose_Click(this, EventArgs.Empty);
            }
        }
        #endregion

        #region DESIGNER

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container if one was created, then the base form's
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: code and amount boxes at the top, the document caption below them and
        /// the grid filling the rest. The amount box and its label start hidden and disabled until
        /// CodeEntered reveals them.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridData = new System.Windows.Forms.DataGrid();
            this.dataGridTableStylePlaces = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumnItemCode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnStore = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnAmount = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnItem = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnUnit = new System.Windows.Forms.DataGridTextBoxColumn();
            this.buttonClose = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.label5 = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.lblCompCode = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.textBoxAmount = new System.Windows.Forms.TextBox();
            this.btnSendDoc = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.SuspendLayout();
            // 
            // dataGridData
            // 
            this.dataGridData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridData.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.dataGridData.Location = new System.Drawing.Point(3, 44);
            this.dataGridData.Name = "dataGridData";
            this.dataGridData.RowHeadersVisible = false;
            this.dataGridData.Size = new System.Drawing.Size(632, 382);
            this.dataGridData.TabIndex = 2;
            this.dataGridData.TableStyles.Add(this.dataGridTableStylePlaces);
            this.dataGridData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridData_KeyDown);
            // 
            // dataGridTableStylePlaces
            // 
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnItemCode);
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnStore);
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnAmount);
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
            // dataGridTextBoxColumnStore
            // 
            this.dataGridTextBoxColumnStore.Format = "";
            this.dataGridTextBoxColumnStore.FormatInfo = null;
            this.dataGridTextBoxColumnStore.HeaderText = "Ladu";
            this.dataGridTextBoxColumnStore.MappingName = "Ladu";
            // 
            // dataGridTextBoxColumnAmount
            // 
            this.dataGridTextBoxColumnAmount.Format = "";
            this.dataGridTextBoxColumnAmount.FormatInfo = null;
            this.dataGridTextBoxColumnAmount.HeaderText = "Tehtud";
            this.dataGridTextBoxColumnAmount.MappingName = "Kogus";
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
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(3, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 16);
            this.label5.Text = "Komplekti nr:";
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
            this.textBoxCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxCode.Location = new System.Drawing.Point(44, 3);
            this.textBoxCode.MaxLength = 30;
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new System.Drawing.Size(142, 19);
            this.textBoxCode.TabIndex = 0;
            this.textBoxCode.Text = "12345";
            this.textBoxCode.WordWrap = false;
            this.textBoxCode.GotFocus += new System.EventHandler(this.textBoxCode_GotFocus);
            this.textBoxCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCode_KeyDown);
            // 
            // lblCompCode
            // 
            this.lblCompCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompCode.Location = new System.Drawing.Point(85, 25);
            this.lblCompCode.Name = "lblCompCode";
            this.lblCompCode.Size = new System.Drawing.Size(550, 16);
            this.lblCompCode.Text = "1234567890";
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(188, 5);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(48, 16);
            this.lblAmount.Text = "Kogus:";
            this.lblAmount.Visible = false;
            // 
            // textBoxAmount
            // 
            this.textBoxAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBoxAmount.Enabled = false;
            this.textBoxAmount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxAmount.Location = new System.Drawing.Point(236, 3);
            this.textBoxAmount.MaxLength = 10;
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new System.Drawing.Size(37, 19);
            this.textBoxAmount.TabIndex = 1;
            this.textBoxAmount.Text = "99999";
            this.textBoxAmount.Visible = false;
            this.textBoxAmount.WordWrap = false;
            this.textBoxAmount.GotFocus += new System.EventHandler(this.textBoxAmount_GotFocus);
            this.textBoxAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAmount_KeyDown);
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
            this.btnSendDoc.Click += new System.EventHandler(this.btnSendDoc_Click);
            // 
            // Form_2_6_Comp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.btnSendDoc);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.textBoxAmount);
            this.Controls.Add(this.lblCompCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.dataGridData);
            this.MinimizeBox = false;
            this.Name = "Form_2_6_Comp";
            this.Text = "Komplekt";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        #endregion

        #region PRIVATE FIELDS

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 500 ms timer whose tick accepts the code box if it has focus; its handler is wired in
        /// the constructor.
        /// </summary>
        private Timer t;
        /// <summary>
        /// Kit document row: column 0 is its key and column 1 supplies the caption shown in
        /// lblCompCode.
        /// </summary>
        private DataRow _doc;
        /// <summary>
        /// Table last loaded by BindData and bound to the grid; each save replaces it.
        /// </summary>
        private DataTable _rows;
        /// <summary>
        /// Store id written with each added line.
        /// </summary>
        private String _storeId;
        /// <summary>
        /// Connected sales document id, shown in the caption and used by every article check.
        /// </summary>
        private String _salesDocId;

        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonClose;
        private System.Windows.Forms.DataGrid dataGridData;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStylePlaces;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnItemCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblCode;
        public System.Windows.Forms.TextBox textBoxCode;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnAmount;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnItem;
        private System.Windows.Forms.Label lblCompCode;
        private System.Windows.Forms.Label lblAmount;
        public System.Windows.Forms.TextBox textBoxAmount;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnStore;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnUnit;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton btnSendDoc;

        #endregion
    }
}
