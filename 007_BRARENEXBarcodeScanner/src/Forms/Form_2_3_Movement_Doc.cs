/*
 * Shows the rows of one movement document in a grid and lets the user scan or type item codes to
 * add rows to it. The constructor takes the document row, reads the store id and header from it,
 * and loads the rows. Enter in the code box calls CodeEntered, which parses the code and rejects
 * duplicates and unknown items. It then adds a row through DataService and reloads the grid with
 * BindData. The send button, shown only in submit mode, writes one more row with empty item and
 * pallet codes and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARENEX.BarcodeScanner.Services;
using EventArgs = System.EventArgs;

namespace BRARENEX.BarcodeScanner.Forms
{
	public class Form_2_3_Movement_Doc : Form
	{
		private DataGrid dataGridData;
		private DataGridTableStyle dataGridTableStylePlaces;
		private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonClose;
		private DataGridTextBoxColumn dataGridTextBoxColumnItemCode;
		private Label lblCode;
		public TextBox textBoxCode;
		private DataGridTextBoxColumn dataGridTextBoxColumnAmount;
		private DataGridTextBoxColumn dataGridTextBoxColumnItem;
		private DataGridTextBoxColumn dataGridTextBoxColumnPalletQty;
		private Label lblHeader;
		private DataGridTextBoxColumn dataGridTextBoxColumnStore;
		private DataGridTextBoxColumn dataGridTextBoxColumnUnit;
		private BRARENEX.BarcodeScanner.UserControls.PihukasButton btnSendDoc;
		private DataGridTextBoxColumn dataGridTextBoxColumnUll;
		private Timer t;
		/// <summary>
		/// Column 0 is the document key passed to every DataService call; column 1 is the header
		/// text, which also yields _storeId.
		/// </summary>
		private DataRow _doc;
		private DataTable _rows;
		private string _storeId;
		private System.ComponentModel.IContainer components = null;

		public Form_2_3_Movement_Doc(DataRow doc)
		{
			InitializeComponent();
			_doc = doc;
            string[] nameWords;
            // Splits on single spaces and takes the third word, so "A B C D" gives "C"; fewer than
            // three words throws IndexOutOfRangeException.
            nameWords = _doc[1].ToString().Split(' ');
            _storeId = nameWords[2];
            lblHeader.Text = _doc[1].ToString();
            t = new Timer();
			t.Interval = 500;
			t.Tick += new EventHandler(t_Tick);
			btnSendDoc.Visible = DataService.IsSubmitMode;
			BindData();
		}

		#region protected override void Dispose(bool disposing)
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region private void InitializeComponent()
		private void InitializeComponent()
		{
			dataGridData = new DataGrid();
			dataGridTableStylePlaces = new DataGridTableStyle();
			dataGridTextBoxColumnItemCode = new DataGridTextBoxColumn();
			dataGridTextBoxColumnStore = new DataGridTextBoxColumn();
			dataGridTextBoxColumnAmount = new DataGridTextBoxColumn();
			dataGridTextBoxColumnPalletQty = new DataGridTextBoxColumn();
			dataGridTextBoxColumnItem = new DataGridTextBoxColumn();
			dataGridTextBoxColumnUnit = new DataGridTextBoxColumn();
			buttonClose = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
			lblCode = new Label();
			textBoxCode = new TextBox();
			lblHeader = new Label();
			btnSendDoc = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
			dataGridTextBoxColumnUll = new DataGridTextBoxColumn();
			SuspendLayout();
			// 
			// dataGridData
			// 
			dataGridData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dataGridData.BackgroundColor = Color.FromArgb(128, 128, 128);
			dataGridData.Location = new Point(3, 44);
			dataGridData.Name = "dataGridData";
			dataGridData.RowHeadersVisible = false;
			dataGridData.Size = new Size(632, 382);
			dataGridData.TabIndex = 2;
			dataGridData.TableStyles.Add(dataGridTableStylePlaces);
			dataGridData.KeyDown += new KeyEventHandler(dataGridData_KeyDown);
			// 
			// dataGridTableStylePlaces
			// 
			dataGridTableStylePlaces.GridColumnStyles.Add(dataGridTextBoxColumnItemCode);
			dataGridTableStylePlaces.GridColumnStyles.Add(dataGridTextBoxColumnUll);
			dataGridTableStylePlaces.GridColumnStyles.Add(dataGridTextBoxColumnStore);
			dataGridTableStylePlaces.GridColumnStyles.Add(dataGridTextBoxColumnAmount);
			dataGridTableStylePlaces.GridColumnStyles.Add(dataGridTextBoxColumnPalletQty);
			dataGridTableStylePlaces.GridColumnStyles.Add(dataGridTextBoxColumnItem);
			dataGridTableStylePlaces.GridColumnStyles.Add(dataGridTextBoxColumnUnit);
			dataGridTableStylePlaces.MappingName = "rows";
			// 
			// dataGridTextBoxColumnItemCode
			// 
			dataGridTextBoxColumnItemCode.Format = "";
			dataGridTextBoxColumnItemCode.FormatInfo = null;
			dataGridTextBoxColumnItemCode.HeaderText = "Kood";
			dataGridTextBoxColumnItemCode.MappingName = "Kood";
			dataGridTextBoxColumnItemCode.Width = 40;
			// 
			// dataGridTextBoxColumnStore
			// 
			dataGridTextBoxColumnStore.Format = "";
			dataGridTextBoxColumnStore.FormatInfo = null;
			dataGridTextBoxColumnStore.HeaderText = "Ladu";
			dataGridTextBoxColumnStore.MappingName = "Ladu";
			dataGridTextBoxColumnStore.Width = 40;
			// 
			// dataGridTextBoxColumnAmount
			// 
			dataGridTextBoxColumnAmount.Format = "";
			dataGridTextBoxColumnAmount.FormatInfo = null;
			dataGridTextBoxColumnAmount.HeaderText = "Tehtud";
			dataGridTextBoxColumnAmount.MappingName = "Tehtud";
			// 
			// dataGridTextBoxColumnPalletQty
			// 
			dataGridTextBoxColumnPalletQty.Format = "";
			dataGridTextBoxColumnPalletQty.FormatInfo = null;
			dataGridTextBoxColumnPalletQty.HeaderText = "Alused";
			dataGridTextBoxColumnPalletQty.MappingName = "Alused";
			// 
			// dataGridTextBoxColumnItem
			// 
			dataGridTextBoxColumnItem.Format = "";
			dataGridTextBoxColumnItem.FormatInfo = null;
			dataGridTextBoxColumnItem.HeaderText = "Nimetus";
			dataGridTextBoxColumnItem.MappingName = "Nimetus";
			dataGridTextBoxColumnItem.Width = 180;
			// 
			// dataGridTextBoxColumnUnit
			// 
			dataGridTextBoxColumnUnit.Format = "";
			dataGridTextBoxColumnUnit.FormatInfo = null;
			dataGridTextBoxColumnUnit.HeaderText = "Ühik";
			dataGridTextBoxColumnUnit.MappingName = "Ühik";
			// 
			// buttonClose
			// 
			buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonClose.DialogResult = DialogResult.Cancel;
			buttonClose.Location = new Point(585, 432);
			buttonClose.Name = "buttonClose";
			buttonClose.Size = new Size(50, 20);
			buttonClose.TabIndex = 3;
			buttonClose.Text = "Lahku";
			buttonClose.Click += new EventHandler(buttonClose_Click);
			buttonClose.KeyDown += new KeyEventHandler(buttonClose_KeyDown);
			// 
			// lblCode
			// 
			lblCode.Location = new Point(3, 21);
			lblCode.Name = "lblCode";
			lblCode.Size = new Size(40, 16);
			lblCode.Text = "Kood:";
			// 
			// textBoxCode
			// 
			textBoxCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			textBoxCode.BorderStyle = BorderStyle.Fixed3D;
			textBoxCode.Font = new Font("Tahoma", 8F, FontStyle.Regular);
			textBoxCode.Location = new Point(49, 19);
			textBoxCode.MaxLength = 30;
			textBoxCode.Name = "textBoxCode";
			textBoxCode.Size = new Size(586, 19);
			textBoxCode.TabIndex = 0;
			textBoxCode.Text = "12345";
			textBoxCode.WordWrap = false;
			textBoxCode.GotFocus += new EventHandler(textBoxCode_GotFocus);
			textBoxCode.KeyDown += new KeyEventHandler(textBoxCode_KeyDown);
			// 
			// lblHeader
			// 
			lblHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblHeader.Location = new Point(3, 0);
			lblHeader.Name = "lblHeader";
			lblHeader.Size = new Size(632, 16);
			lblHeader.Text = "Kood Kood Kood ";
			// 
			// btnSendDoc
			// 
			btnSendDoc.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnSendDoc.DialogResult = DialogResult.Cancel;
			btnSendDoc.Location = new Point(495, 432);
			btnSendDoc.Name = "btnSendDoc";
			btnSendDoc.Size = new Size(84, 20);
			btnSendDoc.TabIndex = 4;
			btnSendDoc.Text = "Sisesta leht";
			btnSendDoc.Click += new EventHandler(btnSendDoc_Click);
			// 
			// dataGridTextBoxColumnUll
			// 
			dataGridTextBoxColumnUll.Format = "";
			dataGridTextBoxColumnUll.FormatInfo = null;
			dataGridTextBoxColumnUll.HeaderText = "ULL";
			dataGridTextBoxColumnUll.MappingName = "ULL";
			dataGridTextBoxColumnUll.Width = 90;
			// 
			// Form_2_3_Movement_Doc
			// 
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(638, 455);
			Controls.Add(btnSendDoc);
			Controls.Add(lblHeader);
			Controls.Add(lblCode);
			Controls.Add(textBoxCode);
			Controls.Add(buttonClose);
			Controls.Add(dataGridData);
			MinimizeBox = false;
			Name = "Form_2_3_Movement_Doc";
			Text = "Liikumine";
			WindowState = FormWindowState.Maximized;
			ResumeLayout(false);
		}
		#endregion

		#region private void BindData()
		/// <summary>
		/// sobitab dokumendi read grid'i ja 
		/// asetab tekstiboksi fookusse
		/// </summary>
		private void BindData()
		{
			// Reloads all rows from DataService after each change instead of appending. The grid's
			// column styles apply only if the returned table is named "rows".
			_rows = DataService.GetMovementDocRows(_doc[0].ToString());
			dataGridData.DataSource = _rows;
			// Clearing and refocusing lets the next scan start in an empty box.
			textBoxCode.Text = string.Empty;
			textBoxCode.Focus();
		}
		#endregion

		#region private void buttonClose_Click(object sender, System.EventArgs e)
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion

		#region private void t_Tick(object sender, System.EventArgs e)
		private void t_Tick(object sender, System.EventArgs e)
		{
			// The timer disables itself first, so each enabling yields one tick at most.
			t.Enabled = false;
			if (textBoxCode.Focused)
			{
				CodeEntered();
			}
		}
		#endregion

		#region private void buttonClose_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		private void buttonClose_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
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

		#region private void dataGridData_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		private void dataGridData_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				buttonClose_Click(this, EventArgs.Empty);
			}
		}
		#endregion

		#region private void textBoxCode_GotFocus(object sender, System.EventArgs e)
		private void textBoxCode_GotFocus(object sender, System.EventArgs e)
		{
			// Selecting all text means the next scan replaces the old code instead of appending to
			// it.
			textBoxCode.SelectAll();
		}
		#endregion

		#region private void textBoxCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		private void textBoxCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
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
				// Up and Down both move focus to the close button.
				this.buttonClose.Focus();
			}
			else if (e.KeyCode == Keys.Up)
			{
				this.buttonClose.Focus();
			}
		}
		#endregion

		private void CodeEntered()
		{
		    // code has been entered
			if (!string.IsNullOrEmpty(textBoxCode.Text.Trim()))
			{
                // '+' is treated as '-', so "123+45" and "123-45" give the same item and pallet.
                string enteredCode = textBoxCode.Text.Trim().Replace('+','-');
			    string barCodeUll = string.Empty;
                // A non-null result from checkUllCode is used as the parts, and the whole code is
                // kept as the ULL barcode. Otherwise the code is split on '-' and the ULL value
                // stays empty.
                string[] codeParts = DataService.checkUllCode(enteredCode);
                if (codeParts != null)
                {
                    barCodeUll = enteredCode;
                }
			    else
			    {

			        codeParts = enteredCode.Split('-');
			    }
				// Only exactly two parts are accepted: "ABC-7" gives item "ABC" and pallet "7",
				// while "A-B-C" or "ABC" gets the format warning.
				if (codeParts.Length == 2)
				{
					string itemCode = codeParts[0];
					string palletNr = codeParts[1];
					//ei tohi sama kaupa mitu rida doci lisada
					if (DataService.IsArticleAndBatchAllreadyScanned(_doc[0].ToString(), itemCode, palletNr))
					{
						MessageBox.Show("Alus on juba loetud", "Hoiatus");
						this.textBoxCode.Focus();
						return;
					}
					//kaup peab  olema tabelis
					if (!DataService.IsArticlePresentInDatabase(itemCode))
					{
						MessageBox.Show("Tundmatu kaup", "Hoiatus");
						this.textBoxCode.Focus();
						return;
					}

					// The row is saved with the store id taken from the header. BindData then
					// reloads the grid and clears the code box.
					DataService.AddWorkAndMovementDocumentRow(_doc[0].ToString(), itemCode, palletNr, _storeId, false, barCodeUll);
					BindData();
				}
				else
				{
					MessageBox.Show("Kood on vale formaadis", "Hoiatus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

        private void btnSendDoc_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Kas oled kindel?", "Sisestamine", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // The send action stores a row with empty item, pallet and ULL values for this
                // document, then closes without asking again.
                DataService.AddWorkAndMovementDocumentRow(_doc[0].ToString(), string.Empty, string.Empty, _storeId, false, string.Empty);
                buttonClose_Click(this, EventArgs.Empty);
            }
        }



    }
}
