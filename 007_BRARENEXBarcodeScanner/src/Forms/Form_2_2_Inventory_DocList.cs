/*
 * Lists inventory documents and opens the chosen one for counting. The constructor loads the list
 * once into _dtDocs. Enter or a double-click on the grid, or the Vali button, runs
 * buttonShow_Click, which asks for a store with FormStore and then opens Form_2_2_Inventory_Doc
 * for the current row. Escape closes the form from the grid or either button.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BRARENEX.BarcodeScanner.Services;
using BRARENEX.BarcodeScanner.UserControls;

namespace BRARENEX.BarcodeScanner.Forms
{
	public class Form_2_2_Inventory_DocList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dataGridData;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStylePlaces;
		private PihukasButton buttonClose;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnItemCode;
		private PihukasButton buttonShow;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnDesc;

		/// <summary>
		/// The document list bound to the grid. Its rows are handed to Form_2_2_Inventory_Doc,
		/// which reads column 0, the id aliased as Kood, as the document id.
		/// </summary>
		DataTable _dtDocs = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form_2_2_Inventory_DocList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The aliases Kood and Kirjeldus must match the MappingName of the two grid columns
			// for those columns to bind; the list is ordered by id.
			dataGridData.DataSource = _dtDocs = DataService.GetDocs("5", "[id] AS [Kood],[name] AS [Kirjeldus]", "[id]");
			// With no documents, focus goes to the close button so Enter or Escape still close the
			// form.
			if (_dtDocs.Rows.Count > 0) {
                dataGridData.Select(0);
			} else {
				buttonClose.Focus();
			}
		}

		private void buttonClose_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		private void buttonShow_Click(object sender, System.EventArgs e)
		{
			// Guards against having no current row (index -1) and against an index beyond the
			// loaded rows.
			if (this.dataGridData.CurrentRowIndex >= 0 && this._dtDocs != null && _dtDocs.Rows.Count > dataGridData.CurrentRowIndex)
			{
				FormStore formStore = new FormStore();
				DialogResult res = formStore.ShowDialog();
				if (res == DialogResult.OK) {
					string storeId = formStore.StoreCode;
					// formStore is disposed on both branches because a form shown with ShowDialog
					// is not disposed when it closes.
					formStore.Dispose();
					// The wait cursor covers the document form's constructor, which loads the
					// document rows before the form appears.
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
					Form_2_2_Inventory_Doc form = new Form_2_2_Inventory_Doc(this._dtDocs.Rows[dataGridData.CurrentRowIndex], storeId);

					// Show is non-modal, so this list stays open behind the document form, and
					// nothing here reloads it when that form closes.
					form.Show();
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				}
				else
					formStore.Dispose();
			}
		}

		private void buttonShow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == System.Windows.Forms.Keys.Enter) {
				buttonShow_Click(this, System.EventArgs.Empty);
			} else if (e.KeyCode == System.Windows.Forms.Keys.Escape) {
				buttonClose_Click(this, System.EventArgs.Empty);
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
			if (e.KeyCode == System.Windows.Forms.Keys.Enter) {
				buttonShow_Click(this, System.EventArgs.Empty);
			} else if (e.KeyCode == System.Windows.Forms.Keys.Escape) {
				buttonClose_Click(this, System.EventArgs.Empty);
			} else if (e.KeyCode == System.Windows.Forms.Keys.Right) {
				buttonShow.Focus();
			} else if (e.KeyCode == System.Windows.Forms.Keys.Left) {
				buttonClose.Focus();
			}
		}



		private void dataGridData_DoubleClick(object sender, System.EventArgs e) {
			buttonShow_Click(this, System.EventArgs.Empty);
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
			this.dataGridTextBoxColumnDesc = new System.Windows.Forms.DataGridTextBoxColumn();
			this.buttonClose = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
			this.buttonShow = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
			this.SuspendLayout();
			// 
			// dataGridData
			// 
			this.dataGridData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dataGridData.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.dataGridData.Location = new System.Drawing.Point(3, 3);
			this.dataGridData.Name = "dataGridData";
			this.dataGridData.RowHeadersVisible = false;
			this.dataGridData.Size = new System.Drawing.Size(632, 423);
			this.dataGridData.TabIndex = 1;
			this.dataGridData.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									 this.dataGridTableStylePlaces});
			this.dataGridData.DoubleClick += new System.EventHandler(this.dataGridData_DoubleClick);
			this.dataGridData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridData_KeyDown);
			// 
			// dataGridTableStylePlaces
			// 
			this.dataGridTableStylePlaces.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													   this.dataGridTextBoxColumnItemCode,
																													   this.dataGridTextBoxColumnDesc});
			this.dataGridTableStylePlaces.MappingName = "docs";
			// 
			// dataGridTextBoxColumnItemCode
			// 
			this.dataGridTextBoxColumnItemCode.Format = "";
			this.dataGridTextBoxColumnItemCode.FormatInfo = null;
			this.dataGridTextBoxColumnItemCode.HeaderText = "Kood";
			this.dataGridTextBoxColumnItemCode.MappingName = "Kood";
			this.dataGridTextBoxColumnItemCode.Width = 70;
			// 
			// dataGridTextBoxColumnDesc
			// 
			this.dataGridTextBoxColumnDesc.Format = "";
			this.dataGridTextBoxColumnDesc.FormatInfo = null;
			this.dataGridTextBoxColumnDesc.HeaderText = "Kirjeldus";
			this.dataGridTextBoxColumnDesc.MappingName = "Kirjeldus";
			this.dataGridTextBoxColumnDesc.Width = 140;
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
			// buttonShow
			// 
			this.buttonShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonShow.Location = new System.Drawing.Point(3, 432);
			this.buttonShow.Name = "buttonShow";
			this.buttonShow.Size = new System.Drawing.Size(50, 20);
			this.buttonShow.TabIndex = 2;
			this.buttonShow.Text = "Vali";
			this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
			this.buttonShow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonShow_KeyDown);
			// 
			// Form_2_2_Inventory_DocList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.buttonShow);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.dataGridData);
			this.MinimizeBox = false;
			this.Name = "Form_2_2_Inventory_DocList";
			this.Text = "Inventuur";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
