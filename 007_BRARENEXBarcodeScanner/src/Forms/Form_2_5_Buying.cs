/*
 * Drives a goods-receiving screen in two stages, keyed on whether _orderCode is empty. In the
 * first stage CodeEntered passes the scanned order number to DataService.TrySyncBuyingDoc. On
 * success it keeps the returned row in _doc and shows the document's rows through BindData. In the
 * second stage CodeEntered checks a scanned item code and opens the amount box with a default
 * quantity; AmountEntered then parses the amount, checks the item against the database and the
 * document, writes a row and rebinds the grid. The code box keeps the accepted item code between
 * those two calls, so AmountEntered reads it again from there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BRARENEX.BarcodeScanner.Services;
using EventArgs = System.EventArgs;

namespace BRARENEX.BarcodeScanner.Forms
{
    /// <summary>
    /// Receiving screen in two stages: while _orderCode is empty the code box takes an order number,
    /// afterwards it takes item codes of the form code-suffix ('+' is accepted as the separator
    /// too).
    /// </summary>
    public class Form_2_5_Buying : Form
    {
        #region Fields

        /// <summary>
        /// One-shot timer: t_Tick disables it before acting, so each start gives at most one
        /// CodeEntered call; the constructor wires it up but leaves it stopped.
        /// </summary>
        private Timer t;
        /// <summary>
        /// Header row of the order document returned by TrySyncBuyingDoc, null until an order is
        /// scanned; its "id" keys every row lookup and insert, and its "is_local" decides whether
        /// items must already be on the order.
        /// </summary>
        private DataRow _doc;
        /// <summary>
        /// Rows of the current document as last loaded by BindData and shown in the grid.
        /// </summary>
        private DataTable _rows;
        /// <summary>
        /// Empty while the screen waits for an order number; once set, every later scan in the code
        /// box is treated as an item code.
        /// </summary>
        private string _orderCode = string.Empty;
        /// <summary>
        /// Passed unchanged into each row that AmountEntered writes.
        /// </summary>
        private string _storeId = string.Empty;

        private System.Windows.Forms.DataGrid dataGridData;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStylePlaces;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonClose;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnItemCode;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblCode;
        public System.Windows.Forms.TextBox textBoxCode;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnAmount;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnItem;
        private System.Windows.Forms.Label lblCodeValue;
        private System.Windows.Forms.Label lblAmount;
        public System.Windows.Forms.TextBox textBoxAmount;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnUnit;

        #endregion

        #region Constructors

        /// <summary>
        /// Clears the sample texts the designer puts in both boxes and switches the caption to the
        /// order-number prompt, so the screen opens in the first stage.
        /// </summary>
        public Form_2_5_Buying(string storeId)
        {
            InitializeComponent();
            _storeId = storeId;

            t = new Timer();
            t.Interval = 500;
            t.Tick += new EventHandler(t_Tick);

            textBoxCode.Text = textBoxAmount.Text = string.Empty;
            lblCode.Text = "OT nr:";
            lblCodeValue.Text = string.Empty;
            textBoxCode.Focus();
        }

        #endregion

        #region EventHandlers

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        void t_Tick(object sender, EventArgs e)
        {
            // Stopped first so that one start produces one tick; the scan is only processed if the
            // user is still in the code box.
            t.Enabled = false;

            if (textBoxCode.Focused)
            {
                CodeEntered();
            }
        }

        /// <summary>
        /// Enter and Escape both close the screen when the button has focus.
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
                buttonClose_Click(this, EventArgs.Empty);
        }

        private void textBoxCode_GotFocus(object sender, EventArgs e)
        {
            textBoxCode.SelectAll();
        }

        /// <summary>
        /// Down moves to the amount box only once CodeEntered has enabled it, otherwise to the
        /// close button; Up goes to the close button.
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

        /// <summary>
        /// Enter commits the amount; Up returns to the code box, where Enter would run the
        /// item-code checks again.
        /// </summary>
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

        #endregion

        #region Methods
        /// <summary>
        /// Reloads all rows of the current document instead of appending, so the grid shows what
        /// was actually stored; _doc must be set first. The grid's table style is mapped to "rows",
        /// so its columns only apply if the returned table has that name. Clearing both boxes
        /// readies the screen for the next item.
        /// </summary>
        private void BindData()
        {
            _rows = DataService.GetBuyingDocRows(_doc["id"].ToString());

            dataGridData.DataSource = _rows;

            // empty the form fields
            textBoxCode.Text = textBoxAmount.Text = string.Empty;
            textBoxCode.Focus();
        }

        #endregion

        #region private functions
        /// <summary>
        /// Blank or whitespace-only input does nothing in either stage.
        /// </summary>
        private void CodeEntered()
        {
            // if code has been entered (document is scanned)
            if (!string.IsNullOrEmpty(textBoxCode.Text.Trim()))
            {
                // if no current document scanned then scan for new document
                if (string.IsNullOrEmpty(_orderCode))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // _orderCode is set only after a document is found, so a null result shows an
                    // error and the next scan is again read as an order number.
                    _doc = DataService.TrySyncBuyingDoc(textBoxCode.Text.Trim());
                    if (_doc == null)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Tekkis viga, proovi uuesti.");
                        return;
                    }
                    else
                    {
                        // document found, proceed
                        _orderCode = textBoxCode.Text.Trim();
                        lblCodeValue.Text = _orderCode;
                        lblCode.Text = "Kood:";
                        BindData();

                        Cursor.Current = Cursors.Default;
                    }
                }
                // if document scanned then scan for item barcode
                else 
                {
                    // '+' becomes '-' before the split, so "A100+7" and "A100-7" both give
                    // ["A100","7"]; input with no separator or more than one, such as "A-1-2",
                    // gives a length other than 2 and is ignored without any message.
                    string[] codeParts = textBoxCode.Text.Trim().Replace('+', '-').Split('-');
                    if (codeParts.Length == 2)
                    {
                        string code = codeParts[0];
                        string pallet = codeParts[1];
                        if (!DataService.IsArticlePresentInDatabase(code))
                        {
                            MessageBox.Show("Tundmatu kaup", "Hoiatus");
                            textBoxCode.Focus();
                            return;
                        }

                        // The amount box is shown and filled with the article's default pallet
                        // quantity; it stays enabled for the rest of the session.
                        lblAmount.Visible = textBoxAmount.Visible = true;
                        textBoxAmount.Enabled = true;
                        textBoxAmount.Text = DataService.GetArticleDefaultPaletteQty(code).ToString();
                        textBoxAmount.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Tries the quantity in two number formats: first with DataService.GLOBAL_NFI_POINT and,
        /// only if that throws, with DataService.GLOBAL_NFI; if both fail the user is warned and
        /// nothing is saved.
        /// </summary>
        private void AmountEntered()
        {
            float amount = 0;
            try
            {
                amount = float.Parse(textBoxAmount.Text.Trim(), DataService.GLOBAL_NFI_POINT);
            }
            catch
            {
                try
                {
                    amount = float.Parse(textBoxAmount.Text.Trim(), DataService.GLOBAL_NFI);
                }
                catch
                {
                    MessageBox.Show("Tähelepanu! Kogus peab olema number!", "Hoiatus", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    textBoxAmount.Focus();
                    return;
                }
            }

            // The item code is read again from the code box, which still holds the scan that
            // CodeEntered accepted.
            string code = textBoxCode.Text.Trim().Replace('+', '-');
            string ullCode = string.Empty;
            // A non-null result from checkUllCode takes the place of the plain split; either way
            // exactly two parts are needed, otherwise the format warning is shown.
            string [] codeParts = DataService.checkUllCode(code);
            if (codeParts != null)
            {
                // When checkUllCode recognises the code, the whole scanned string is stored as the
                // ULL code and its returned parts are used for article and batch number.
                ullCode = code;
            }
            else
            {
                codeParts= code.Split('-');
            }
            if (codeParts.Length == 2)
            {
                string itemCode = codeParts[0];
                string batchNr = codeParts[1];

                // if code is really not present - allow user to re-enter
                if (!DataService.IsArticlePresentInDatabase(itemCode))
                {
                    MessageBox.Show("Tundmatu kaup", "Hoiatus");
                    textBoxCode.Focus();
                }
                else if (!_doc["is_local"].ToString().Equals("True") && !DataService.IsArticlePresentInDocument(_doc["id"].ToString(), itemCode)) // if is_local than do nothing with it
                {
                    // Reached only when the document's is_local value is not the string "True";
                    // such documents take only articles already listed in them, while local ones
                    // take any article known to the database.
                    MessageBox.Show("Kaup pole tellitud", "Hoiatus");// if code is not present in current document- refuse
                    textBoxCode.Focus();
                }
                else
                {
                    // Each accepted scan adds a row with the amount and store, plus the full
                    // scanned string as ULL code when checkUllCode matched; BindData then reloads
                    // the grid and empties both boxes.
                    DataService.AddComplectOrInventoryOrBuyingDocumentRow(_doc["id"].ToString(), itemCode, batchNr, _storeId, amount, ullCode);
                    BindData();// data saved - re-bind data to grid
                }
            }
            else
            {
                // if code cannot be divided - rescan
                MessageBox.Show("Kood on vale formaadis", "Hoiatus", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        #endregion
        #region Dispose

        /// <summary>
        /// Disposes the designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support 
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridData = new System.Windows.Forms.DataGrid();
            this.dataGridTableStylePlaces = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumnItemCode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnAmount = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnItem = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnUnit = new System.Windows.Forms.DataGridTextBoxColumn();
            this.buttonClose = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.label5 = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.lblCodeValue = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.textBoxAmount = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // dataGridData
            // 
            this.dataGridData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridData.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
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
            // dataGridTextBoxColumnAmount
            // 
            this.dataGridTextBoxColumnAmount.Format = "";
            this.dataGridTextBoxColumnAmount.FormatInfo = null;
            this.dataGridTextBoxColumnAmount.HeaderText = "Kogus";
            this.dataGridTextBoxColumnAmount.MappingName = "Kogus";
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
            this.dataGridTextBoxColumnUnit.Width = 40;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(585, 432);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(50, 20);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Lahku";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonClose_KeyDown);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(3, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 16);
            this.label5.Text = "Ostutellimuse nr.:";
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
            this.textBoxCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxCode.Location = new System.Drawing.Point(44, 3);
            this.textBoxCode.MaxLength = 30;
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new System.Drawing.Size(107, 19);
            this.textBoxCode.TabIndex = 0;
            this.textBoxCode.Text = "12345";
            this.textBoxCode.WordWrap = false;
            this.textBoxCode.GotFocus += new System.EventHandler(this.textBoxCode_GotFocus);
            this.textBoxCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCode_KeyDown);
            // 
            // lblCodeValue
            // 
            this.lblCodeValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCodeValue.Location = new System.Drawing.Point(108, 25);
            this.lblCodeValue.Name = "lblCodeValue";
            this.lblCodeValue.Size = new System.Drawing.Size(527, 16);
            this.lblCodeValue.Text = "1234567890";
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(151, 5);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(48, 16);
            this.lblAmount.Text = "Kogus:";
            this.lblAmount.Visible = false;
            // 
            // textBoxAmount
            // 
            this.textBoxAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAmount.Enabled = false;
            this.textBoxAmount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxAmount.Location = new System.Drawing.Point(199, 3);
            this.textBoxAmount.MaxLength = 10;
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new System.Drawing.Size(37, 19);
            this.textBoxAmount.TabIndex = 1;
            this.textBoxAmount.Text = "1234";
            this.textBoxAmount.Visible = false;
            this.textBoxAmount.WordWrap = false;
            this.textBoxAmount.GotFocus += new System.EventHandler(this.textBoxAmount_GotFocus);
            this.textBoxAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAmount_KeyDown);
            // 
            // Form_2_5_Buying
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.textBoxAmount);
            this.Controls.Add(this.lblCodeValue);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.dataGridData);
            this.MinimizeBox = false;
            this.Name = "Form_2_5_Buying";
            this.Text = "Ostutellimus";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
