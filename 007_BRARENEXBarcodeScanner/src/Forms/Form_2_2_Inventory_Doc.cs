/*
 * Shows the rows of one inventory document and lets the user add counted quantities to it by
 * scanned code. The constructor loads the rows through BindData, which also clears both input
 * boxes and focuses the code box. Enter in the code box runs CodeEntered, which validates the code
 * with CheckCode and pre-fills the amount box with the article's default palette quantity. Enter
 * in the amount box runs AmountEntered, which parses the amount, validates the code again, adds
 * the row through DataService and reloads the grid. Escape closes the form from the grid, either
 * input box or the close button.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BRARENEX.BarcodeScanner.Services;
using EventArgs = System.EventArgs;
using BRARENEX.BarcodeScanner.UserControls;

namespace BRARENEX.BarcodeScanner.Forms
{
	public class Form_2_2_Inventory_Doc : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dataGridData;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStylePlaces;
		private PihukasButton buttonClose;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnItemCode;
		private System.Windows.Forms.Label lblCode;
		public System.Windows.Forms.TextBox textBoxCode;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnAmount;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnItem;
		private System.Windows.Forms.Label lblAmount;
		public System.Windows.Forms.TextBox textBoxAmount;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnAmountScanned;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnUnit;
		/// <summary>
		/// Each tick of this 500 ms timer runs t_Tick, which checks the code only while the code
		/// box has focus.
		/// </summary>
		private System.Windows.Forms.Timer t;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The selected document row; its first column is used as the document id when loading rows
		/// and when adding a row.
		/// </summary>
		DataRow _doc = null;
		DataTable _rows = null;
		/// <summary>
		/// The store code chosen before this form opened; it is stored with each added row.
		/// </summary>
		string _storeId = null;
		public Form_2_2_Inventory_Doc(DataRow doc, string storeId)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_doc = doc;
			_storeId = storeId;
			t = new Timer();
			t.Interval = 500;
			t.Tick += new EventHandler(t_Tick);
			// Runs after InitializeComponent, so the designer's sample texts in the code and
			// amount boxes are cleared before the form appears.
			this.BindData();
		}

		private void BindData()
		{
			// Replaces _rows on each call, so after an added row the grid shows the document as
			// DataService returns it now.
			_rows = DataService.GetInventoryDocRows(_doc[0].ToString());
			this.dataGridData.DataSource = _rows;
			this.textBoxCode.Text = this.textBoxAmount.Text = string.Empty;
			this.textBoxCode.Focus();


		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.dataGridTextBoxColumnItem = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnUnit = new System.Windows.Forms.DataGridTextBoxColumn();
			this.buttonClose = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
			this.lblCode = new System.Windows.Forms.Label();
			this.textBoxCode = new System.Windows.Forms.TextBox();
			this.lblAmount = new System.Windows.Forms.Label();
			this.textBoxAmount = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// dataGridData
			// 
			this.dataGridData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dataGridData.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.dataGridData.Location = new System.Drawing.Point(3, 28);
			this.dataGridData.Name = "dataGridData";
			this.dataGridData.RowHeadersVisible = false;
			this.dataGridData.Size = new System.Drawing.Size(632, 398);
			this.dataGridData.TabIndex = 2;
			this.dataGridData.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									 this.dataGridTableStylePlaces});
			this.dataGridData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridData_KeyDown);
			// 
			// dataGridTableStylePlaces
			// 
			this.dataGridTableStylePlaces.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													   this.dataGridTextBoxColumnItemCode,
																													   this.dataGridTextBoxColumnAmount,
																													   this.dataGridTextBoxColumnAmountScanned,
																													   this.dataGridTextBoxColumnItem,
																													   this.dataGridTextBoxColumnUnit});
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
			this.dataGridTextBoxColumnAmount.HeaderText = "Laos";
			this.dataGridTextBoxColumnAmount.MappingName = "Laos";
			this.dataGridTextBoxColumnAmount.Width = 40;
			// 
			// dataGridTextBoxColumnAmountScanned
			// 
			this.dataGridTextBoxColumnAmountScanned.Format = "";
			this.dataGridTextBoxColumnAmountScanned.FormatInfo = null;
			this.dataGridTextBoxColumnAmountScanned.HeaderText = "Loetud";
			this.dataGridTextBoxColumnAmountScanned.MappingName = "Loetud";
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
			this.buttonClose.TabIndex = 3;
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
			// lblAmount
			// 
			this.lblAmount.Location = new System.Drawing.Point(151, 5);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(48, 16);
			this.lblAmount.Text = "Kogus:";
			// 
			// textBoxAmount
			// 
			this.textBoxAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxAmount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxAmount.Location = new System.Drawing.Point(199, 3);
			this.textBoxAmount.MaxLength = 10;
			this.textBoxAmount.Name = "textBoxAmount";
			this.textBoxAmount.Size = new System.Drawing.Size(37, 19);
			this.textBoxAmount.TabIndex = 1;
			this.textBoxAmount.Text = "1234";
			this.textBoxAmount.WordWrap = false;
			this.textBoxAmount.GotFocus += new System.EventHandler(this.textBoxAmount_GotFocus);
			this.textBoxAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAmount_KeyDown);
			// 
			// Form_2_2_Inventory_Doc
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.lblAmount);
			this.Controls.Add(this.textBoxAmount);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.textBoxCode);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.dataGridData);
			this.MinimizeBox = false;
			this.Name = "Form_2_2_Inventory_Doc";
			this.Text = "Inventuur";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);

		}
		#endregion

		private void t_Tick(object sender, EventArgs e)
		{
			// Disabling the timer first gives one tick per start. It also keeps later ticks from
			// running CodeEntered again while its warning box is open.
			t.Enabled = false;
			if (textBoxCode.Focused) {
				CodeEntered();
			}
		}

		private void buttonClose_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == System.Windows.Forms.Keys.Enter) {
				buttonClose_Click(this, System.EventArgs.Empty);
			} else if (e.KeyCode == System.Windows.Forms.Keys.Escape) {
				buttonClose_Click(this, System.EventArgs.Empty);
			}
		}

		private void dataGridData_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == System.Windows.Forms.Keys.Escape) {
				buttonClose_Click(this, System.EventArgs.Empty);
			}
		}

		private void textBoxCode_GotFocus(object sender, System.EventArgs e) {
			textBoxCode.SelectAll();
		}

		private void textBoxCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == System.Windows.Forms.Keys.Enter) {
				this.CodeEntered();
			} else if (e.KeyCode == System.Windows.Forms.Keys.Escape) {
				buttonClose_Click(this, System.EventArgs.Empty);
			} else if (e.KeyCode == System.Windows.Forms.Keys.Down) {
                // Skips a disabled amount box, so focus lands on a control that can take it.
                if (textBoxAmount.Enabled) {
                    this.textBoxAmount.Focus();
                } else {
                    this.buttonClose.Focus();
                }
			} else if (e.KeyCode == System.Windows.Forms.Keys.Up) {
				this.buttonClose.Focus();
			}
		}

		private void textBoxAmount_GotFocus(object sender, System.EventArgs e) {
			textBoxAmount.SelectAll();
		}

		private void textBoxAmount_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter) {
                this.AmountEntered();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape) {
                buttonClose_Click(this, System.EventArgs.Empty);
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Down) {
                this.buttonClose.Focus();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Up) {
                this.textBoxCode.Focus();
            }
		}

		/// <summary>
		/// Does nothing when the code is empty, malformed or unknown; for an unknown article
		/// CheckCode has already shown its warning.
		/// </summary>
		private void CodeEntered() {
			string[] codeParts = CheckCode(this.textBoxCode.Text.Trim());
			if (codeParts != null && codeParts.Length == 2) {
				string item = codeParts[0];
				// Only the article part is used here; the batch part is read again in
				// AmountEntered when the row is added.
				this.textBoxAmount.Text = DataService.GetArticleDefaultPaletteQty(item).ToString();
				this.textBoxAmount.Focus();
			}
		}

		/// <summary>
		/// Returns the article and batch parts when the code splits into exactly two and the
		/// article exists. Returns an empty array when the article is unknown, and null for an
		/// empty code or one that does not split into two. A '+' in the code is treated as the '-'
		/// separator.
		/// </summary>
		private string[] CheckCode(string code) {

			if (!string.IsNullOrEmpty(code)) {
				string ullCodeTwoPart = code.Replace('+', '-');
				// If checkUllCode returns null, the code is reformatted with RefactorUllCode and
				// split on '-' here. For example, "A+B" becomes "A-B" and, if RefactorUllCode
				// leaves it unchanged, splits into "A" and "B".
				string[] splittedCode = DataService.checkUllCode(ullCodeTwoPart);
				if (splittedCode == null) {
					ullCodeTwoPart = DataService.RefactorUllCode(ullCodeTwoPart);
					splittedCode = ullCodeTwoPart.Split('-');
				}
				if (splittedCode.Length == 2) {
					string artCode = splittedCode[0];
					// Shows the warning and returns focus to the code box; the empty result (null
					// means a wrong format) tells the caller to do nothing more with an unknown item.
					if (!DataService.IsArticlePresentInDatabase(artCode)) {
						System.Windows.Forms.MessageBox.Show("Tundmatu kaup", "Hoiatus");
						this.textBoxCode.Focus();
						return new string[0];
					} else {
						return splittedCode;
					}
				}
			}
			return null;
		}

		private void AmountEntered() {

			// A blank amount box does nothing.
			if (!string.IsNullOrEmpty(this.textBoxAmount.Text.Trim())) {
				float amount = 0;
				try {
					// DataService.GLOBAL_NFI_POINT is tried first and GLOBAL_NFI only if that
					// fails. If both fail, the user is warned and focus returns to the amount box.
					amount = Single.Parse(this.textBoxAmount.Text.Trim(), DataService.GLOBAL_NFI_POINT);
				}
				catch {
					try {
						amount = Single.Parse(this.textBoxAmount.Text.Trim(), DataService.GLOBAL_NFI);
					} catch {
						System.Windows.Forms.MessageBox.Show("Tähelepanu! Kogus peab olema number!", "Hoiatus", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						this.textBoxAmount.Focus();
						return;
					}
				}
				// The code is checked again because the user may have edited the code box after
				// CodeEntered pre-filled the amount.
				string[] codeParts = CheckCode(this.textBoxCode.Text.Trim());
				if (codeParts != null && codeParts.Length == 2) {
					string item = codeParts[0];
					string batchId = codeParts[1];
					// BindData then reloads the rows and clears both boxes, ready for the next
					// scan.
					DataService.AddComplectOrInventoryOrBuyingDocumentRow(_doc[0].ToString(), item, batchId, _storeId, amount, string.Empty);
					this.BindData();
				} else if (codeParts == null) {
					System.Windows.Forms.MessageBox.Show("Kood on vale formaadis", "Hoiatus", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
		}

	}
}
