/*
 * Looks up stock levels: the store code and a scanned item code go to DataService.ShowStoreState,
 * and the returned table fills the grid. The store and batch columns are hidden when their check
 * boxes are cleared. Key handlers let the form be used by keyboard alone: Enter moves on or runs
 * the query, and Escape closes the form. The form also closes when DataService reports a lost
 * connection.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Drawing;

using BRARENEX.BarcodeScanner.Services;


namespace BRARENEX.BarcodeScanner.Forms
{
	public class Form_1_1_Store : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dataGridStore;
		private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonClose;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox textBoxStore;
		private System.Windows.Forms.CheckBox checkBoxAllStores;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBoxItem;
		private System.Windows.Forms.CheckBox checkBoxShowBatch;
		private System.Windows.Forms.Label label2;
		private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonShow;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnCode;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnStore;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnAmount;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnName;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnUnit;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnBatch;
	
		/// <summary>
		/// The handler must be detached here, or the static event would keep this form reachable
		/// and call Close on it after disposal.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				DataService.InternetConnectionStateChanged -= new BRARENEX.BarcodeScanner.Services.DataService.InternetConnectionStateChangedDelegate(DataService_InternetConnectionStateChanged);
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
			this.dataGridStore = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumnCode = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnStore = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnAmount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnUnit = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnBatch = new System.Windows.Forms.DataGridTextBoxColumn();
			this.buttonClose = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxStore = new System.Windows.Forms.TextBox();
			this.checkBoxAllStores = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxItem = new System.Windows.Forms.TextBox();
			this.checkBoxShowBatch = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonShow = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
			this.SuspendLayout();
			// 
			// dataGridStore
			// 
			this.dataGridStore.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
			 | System.Windows.Forms.AnchorStyles.Right;
			this.dataGridStore.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.dataGridStore.Location = new System.Drawing.Point(3, 44);
			this.dataGridStore.Name = "dataGridStore";
			this.dataGridStore.RowHeadersVisible = false;
			this.dataGridStore.Size = new System.Drawing.Size(632, 382);
			this.dataGridStore.TabIndex = 0;
			this.dataGridStore.TableStyles.Add(this.dataGridTableStyle1);
			this.dataGridStore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridStore_KeyDown);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumnCode);
			this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumnStore);
			this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumnAmount);
			this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumnName);
			this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumnUnit);
			this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumnBatch);
			this.dataGridTableStyle1.MappingName = "rows";
			// 
			// dataGridTextBoxColumnCode
			// 
			this.dataGridTextBoxColumnCode.Format = "";
			this.dataGridTextBoxColumnCode.FormatInfo = null;
			this.dataGridTextBoxColumnCode.HeaderText = "Kood";
			this.dataGridTextBoxColumnCode.MappingName = "Kood";
			this.dataGridTextBoxColumnCode.Width = 40;
			// 
			// dataGridTextBoxColumnStore
			// 
			this.dataGridTextBoxColumnStore.Format = "";
			this.dataGridTextBoxColumnStore.FormatInfo = null;
			this.dataGridTextBoxColumnStore.HeaderText = "Ladu";
			this.dataGridTextBoxColumnStore.MappingName = "Ladu";
			this.dataGridTextBoxColumnStore.Width = 40;
			// 
			// dataGridTextBoxColumnAmount
			// 
			this.dataGridTextBoxColumnAmount.Format = "";
			this.dataGridTextBoxColumnAmount.FormatInfo = null;
			this.dataGridTextBoxColumnAmount.HeaderText = "Kogus";
			this.dataGridTextBoxColumnAmount.MappingName = "Kogus";
			// 
			// dataGridTextBoxColumnName
			// 
			this.dataGridTextBoxColumnName.Format = "";
			this.dataGridTextBoxColumnName.FormatInfo = null;
			this.dataGridTextBoxColumnName.HeaderText = "Nimetus";
			this.dataGridTextBoxColumnName.MappingName = "Nimetus";
			this.dataGridTextBoxColumnName.Width = 180;
			// 
			// dataGridTextBoxColumnUnit
			// 
			this.dataGridTextBoxColumnUnit.Format = "";
			this.dataGridTextBoxColumnUnit.FormatInfo = null;
			this.dataGridTextBoxColumnUnit.HeaderText = "Ühik";
			this.dataGridTextBoxColumnUnit.MappingName = "Ühik";
			// 
			// dataGridTextBoxColumnBatch
			// 
			this.dataGridTextBoxColumnBatch.Format = "";
			this.dataGridTextBoxColumnBatch.FormatInfo = null;
			this.dataGridTextBoxColumnBatch.HeaderText = "Partii";
			this.dataGridTextBoxColumnBatch.MappingName = "Partii";
			this.dataGridTextBoxColumnBatch.Width = 120;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(585, 432);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(50, 20);
			this.buttonClose.TabIndex = 5;
			this.buttonClose.Text = "Lahku";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			this.buttonClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonClose_KeyDown);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(0, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(39, 16);
			this.label3.Text = "Ladu:";
			// 
			// textBoxStore
			// 
			this.textBoxStore.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxStore.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxStore.Location = new System.Drawing.Point(39, 3);
			this.textBoxStore.MaxLength = 10;
			this.textBoxStore.Name = "textBoxStore";
			this.textBoxStore.Size = new System.Drawing.Size(40, 19);
			this.textBoxStore.TabIndex = 0;
			this.textBoxStore.Text = "12345";
			this.textBoxStore.WordWrap = false;
			this.textBoxStore.GotFocus += new System.EventHandler(this.textBoxStore_GotFocus);
			this.textBoxStore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxStore_KeyDown);
			// 
			// checkBoxAllStores
			// 
			this.checkBoxAllStores.Checked = true;
			this.checkBoxAllStores.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAllStores.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.checkBoxAllStores.Location = new System.Drawing.Point(73, 24);
			this.checkBoxAllStores.Name = "checkBoxAllStores";
			this.checkBoxAllStores.Size = new System.Drawing.Size(23, 20);
			this.checkBoxAllStores.TabIndex = 2;
			this.checkBoxAllStores.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxAllStores_KeyDown);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(0, 25);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(79, 16);
			this.label5.Text = "Laod kokku:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(91, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.Text = "Kood:";
			// 
			// textBoxItem
			// 
			this.textBoxItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxItem.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxItem.Location = new System.Drawing.Point(131, 3);
			this.textBoxItem.MaxLength = 30;
			this.textBoxItem.Name = "textBoxItem";
			this.textBoxItem.Size = new System.Drawing.Size(60, 19);
			this.textBoxItem.TabIndex = 1;
			this.textBoxItem.Text = "12345";
			this.textBoxItem.WordWrap = false;
			this.textBoxItem.GotFocus += new System.EventHandler(this.textBoxItem_GotFocus);
			this.textBoxItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxItem_KeyDown);
			// 
			// checkBoxShowBatch
			// 
			this.checkBoxShowBatch.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.checkBoxShowBatch.Location = new System.Drawing.Point(183, 24);
			this.checkBoxShowBatch.Name = "checkBoxShowBatch";
			this.checkBoxShowBatch.Size = new System.Drawing.Size(23, 20);
			this.checkBoxShowBatch.TabIndex = 3;
			this.checkBoxShowBatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxShowBatch_KeyDown);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(102, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(82, 16);
			this.label2.Text = "Kuva partiid:";
			// 
			// buttonShow
			// 
			this.buttonShow.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.buttonShow.Location = new System.Drawing.Point(3, 432);
			this.buttonShow.Name = "buttonShow";
			this.buttonShow.Size = new System.Drawing.Size(50, 20);
			this.buttonShow.TabIndex = 4;
			this.buttonShow.Text = "Kuva";
			this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
			this.buttonShow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonShow_KeyDown);
			// 
			// Form_1_1_Store
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.buttonShow);
			this.Controls.Add(this.checkBoxShowBatch);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBoxItem);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBoxStore);
			this.Controls.Add(this.checkBoxAllStores);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.dataGridStore);
			this.MinimizeBox = false;
			this.Name = "Form_1_1_Store";
			this.Text = "Laoseis";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Timer t;
		
		public Form_1_1_Store()
		{
			InitializeComponent();

			// t_Tick turns the timer off on its first tick, so once enabled it acts as a one-shot
			// 500 ms delay.
			this.t = new System.Windows.Forms.Timer();
			this.t.Interval = 500;
			this.t.Tick += new EventHandler(t_Tick);

			// The handler is attached to a static event, so it fires for this form whatever
			// control has focus; Dispose detaches it.
			DataService.InternetConnectionStateChanged += new BRARENEX.BarcodeScanner.Services.DataService.InternetConnectionStateChangedDelegate(DataService_InternetConnectionStateChanged);

			// Initialize text fields
			this.textBoxStore.Text = this.textBoxItem.Text = String.Empty;
			// The store box gets focus first, so input starts with the store code, and its
			// GotFocus handler selects its text.
			this.textBoxStore.Focus();
			
		}

		/// <summary>
		/// Only a lost connection closes the form; a restored connection is ignored.
		/// </summary>
		void DataService_InternetConnectionStateChanged(Services.EventArgs args)
		{
			if (!args._isConnected)
			{
				this.buttonClose_Click(this, System.EventArgs.Empty);
			}
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		/// <summary>
		/// Focus moves to the item box only if the store box still has it, so a user who has moved
		/// elsewhere is not pulled back.
		/// </summary>
		private void t_Tick(object sender, System.EventArgs e)
		{
			this.t.Enabled = false;
			if (this.textBoxStore.Focused)
				this.textBoxItem.Focus();
		}

		/// <summary>
		/// Runs the query from the current field values, then clears and refocuses the item box so
		/// the next scan starts empty.
		/// </summary>
		private void buttonShow_Click(object sender, System.EventArgs e)
		{
			// Change cursor to be busy
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			string scannedCode = this.textBoxItem.Text.Trim();

			// checkUllCode returns null for a plain code; otherwise its first two entries are
			// joined with a dash, e.g. item "A1" and batch "B2" give "A1-B2".
			string[] itemAndBatch = DataService.checkUllCode(scannedCode);
			if (itemAndBatch != null)
				scannedCode = itemAndBatch[0] + '-' + itemAndBatch[1];

			Logger.Log("Store state scannedCode: " + scannedCode);

			DataTable data = DataService.ShowStoreState(this.textBoxStore.Text.Trim(), scannedCode, this.checkBoxAllStores.Checked, this.checkBoxShowBatch.Checked);

			this.dataGridStore.DataSource = data;

			// Columns are hidden after binding by marking them Hidden on the table; each check is
			// guarded because the table may be null or lack the column.
			if (!this.checkBoxAllStores.Checked && data != null && data.Columns != null && data.Columns.Contains("Ladu"))
				data.Columns["Ladu"].ColumnMapping = MappingType.Hidden;
			if (!this.checkBoxShowBatch.Checked && data != null && data.Columns != null && data.Columns.Contains("Partii"))
				data.Columns["Partii"].ColumnMapping = MappingType.Hidden;

			this.textBoxItem.Text = String.Empty;
			this.textBoxItem.Focus();

			// Change cursor to be normal
			System.Windows.Forms.Cursor.Current = Cursors.Default;

			// A result of 500 rows or more counts as cut off at 500, and the message comes after
			// the cursor reset so it does not show with the wait cursor.
			if (data != null && data.Rows.Count >= 500)
				MessageBox.Show("Tulemusi on rohkem kui 500. Kuvame esimesed 500. Täpsusta otsingut.", "Info");
		}

		private void buttonShow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.buttonShow_Click(this, System.EventArgs.Empty);
			else if (e.KeyCode == Keys.Escape)
				this.buttonClose_Click(this, System.EventArgs.Empty);
		}
		
		private void buttonClose_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.buttonClose_Click(this, System.EventArgs.Empty);
			else if (e.KeyCode == Keys.Escape)
				this.buttonClose_Click(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Enter in the grid runs the query again with whatever the input boxes hold.
		/// </summary>
		private void dataGridStore_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.buttonShow_Click(this, System.EventArgs.Empty);
			else if (e.KeyCode == Keys.Escape)
				this.buttonClose_Click(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Enter toggles the box in place, so both query options can be set without a pointer.
		/// </summary>
		private void checkBoxShowBatch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.checkBoxShowBatch.Checked = !this.checkBoxShowBatch.Checked;
			else if (e.KeyCode == Keys.Escape)
				this.buttonClose_Click(this, System.EventArgs.Empty);
		}

		private void checkBoxAllStores_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.checkBoxAllStores.Checked = !this.checkBoxAllStores.Checked;
			else if (e.KeyCode == Keys.Escape)
				this.buttonClose_Click(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Down jumps to the all-stores check box and Up goes back to the store box.
		/// </summary>
		private void textBoxItem_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.buttonShow_Click(this, System.EventArgs.Empty);
			else if (e.KeyCode == Keys.Escape)
				this.buttonClose_Click(this, System.EventArgs.Empty);
			else if (e.KeyCode == Keys.Down)
				this.checkBoxAllStores.Focus();
			else if (e.KeyCode == Keys.Up)
				this.textBoxStore.Focus();
		}

		/// <summary>
		/// Enter and Down both move to the item box; Up goes to the close button.
		/// </summary>
		private void textBoxStore_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.textBoxItem.Focus();
			else if (e.KeyCode == Keys.Escape)
				this.buttonClose_Click(this, System.EventArgs.Empty);
			else if (e.KeyCode == Keys.Down)
				this.textBoxItem.Focus();
			else if (e.KeyCode == Keys.Up)
				this.buttonClose.Focus();
		}

		/// <summary>
		/// Selecting all text on focus lets the next scan or keystroke replace the old value
		/// instead of adding to it.
		/// </summary>
		private void textBoxStore_GotFocus(object sender, System.EventArgs e)
		{
			this.textBoxStore.SelectAll();
		}

		private void textBoxItem_GotFocus(object sender, System.EventArgs e)
		{
			this.textBoxItem.SelectAll();
		}

	}
}
