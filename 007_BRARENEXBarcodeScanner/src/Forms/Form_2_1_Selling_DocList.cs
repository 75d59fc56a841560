/*
 * Shows a list of selling documents in a grid and opens one in Form_2_1_Selling_Doc, chosen from
 * the grid or by typing or scanning its number into the code box. bindData loads the table into
 * both the grid and the _dtDocs field, which the lookup and the open step both read. The form
 * reloads the list each time an opened document form closes. Enter, Escape and the arrow keys are
 * routed so the form can be used from the keyboard alone.
 */
namespace BRARENEX.BarcodeScanner.Forms
{
    #region Using directives.
    
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using BRARENEX.BarcodeScanner.Services;
    using EventArgs = System.EventArgs;
    using BRARENEX.BarcodeScanner.UserControls;
    
    #endregion


    /// <summary>
    /// List of selling documents.
    /// </summary>
    public class Form_2_1_Selling_DocList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dataGridData;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStylePlaces;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnItemCode;
		private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonClose;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnComp;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBoxCode;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonShow;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnMonth;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnClient;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnClientAddr;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnSisestatud;
		private System.Windows.Forms.Timer t;


		#region Instants of this class.

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Dispose.
        
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.dataGridData = new System.Windows.Forms.DataGrid();
			this.dataGridTableStylePlaces = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumnItemCode = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnComp = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnMonth = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnClient = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnClientAddr = new System.Windows.Forms.DataGridTextBoxColumn();
			this.buttonClose = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxCode = new System.Windows.Forms.TextBox();
			this.buttonShow = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
			this.dataGridTextBoxColumnSisestatud = new System.Windows.Forms.DataGridTextBoxColumn();
			this.SuspendLayout();

			//dataGridData
			this.dataGridData.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom);
			this.dataGridData.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.dataGridData.Location = new System.Drawing.Point(3, 28);
			this.dataGridData.Name = "dataGridData";
			this.dataGridData.RowHeadersVisible = false;
			this.dataGridData.Size = new System.Drawing.Size(632, 398);
			this.dataGridData.TabIndex = 1;

			this.dataGridData.TableStyles.Add(this.dataGridTableStylePlaces);
			this.dataGridData.DoubleClick += new System.EventHandler(this.dataGridData_DoubleClick);
			this.dataGridData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridData_KeyDown);

			// dataGridTableStylePlaces
			this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnItemCode);
			this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnComp);
			this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnMonth);
			this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnClient);
			this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnClientAddr);
			this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnSisestatud);
			this.dataGridTableStylePlaces.MappingName = "docs";
			
			// dataGridTextBoxColumnItemCode
			this.dataGridTextBoxColumnItemCode.Format = "";
			this.dataGridTextBoxColumnItemCode.FormatInfo = null;
			this.dataGridTextBoxColumnItemCode.HeaderText = "MT nr.";
			this.dataGridTextBoxColumnItemCode.MappingName = "doc_id";
			
			// dataGridTextBoxColumnComp
			this.dataGridTextBoxColumnComp.Format = "";
			this.dataGridTextBoxColumnComp.FormatInfo = null;
			this.dataGridTextBoxColumnComp.HeaderText = "KL nr.";
			this.dataGridTextBoxColumnComp.MappingName = "comp_id";
			
			// dataGridTextBoxColumnMonth
			this.dataGridTextBoxColumnMonth.Format = "";
			this.dataGridTextBoxColumnMonth.FormatInfo = null;
			this.dataGridTextBoxColumnMonth.HeaderText = "Tarne";
			this.dataGridTextBoxColumnMonth.MappingName = "month";

			// dataGridTextBoxColumnClient
			this.dataGridTextBoxColumnClient.Format = "";
			this.dataGridTextBoxColumnClient.FormatInfo = null;
			this.dataGridTextBoxColumnClient.HeaderText = "Saaja";
			this.dataGridTextBoxColumnClient.MappingName = "client";
			this.dataGridTextBoxColumnClient.Width = 140;

			// dataGridTextBoxColumnClientAddr
			this.dataGridTextBoxColumnClientAddr.Format = "";
			this.dataGridTextBoxColumnClientAddr.FormatInfo = null;
			this.dataGridTextBoxColumnClientAddr.HeaderText = "Saaja aadress";
			this.dataGridTextBoxColumnClientAddr.MappingName = "addr";
			this.dataGridTextBoxColumnClientAddr.Width = 180;

			// buttonClose
			this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(585, 432);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(50, 20);
			this.buttonClose.TabIndex = 3;
			this.buttonClose.Text = "Lahku";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			this.buttonClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonClose_KeyDown);

			// label1
			this.label1.Location = new System.Drawing.Point(3, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.Text = "Kood:";

			// textBoxCode
			this.textBoxCode.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.textBoxCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxCode.Location = new System.Drawing.Point( 44, 3);
			this.textBoxCode.MaxLength = 30;
			this.textBoxCode.Name = "textBoxCode";
			this.textBoxCode.Size = new System.Drawing.Size(591, 19);
			this.textBoxCode.TabIndex = 0;
			this.textBoxCode.Text = "12345";
			this.textBoxCode.WordWrap = false;
			this.textBoxCode.GotFocus += new System.EventHandler(this.textBoxCode_GotFocus);
			this.textBoxCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCode_KeyDown);

			// buttonShow
			this.buttonShow.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonShow.Location = new System.Drawing.Point(3, 432);
			this.buttonShow.Name = "buttonShow";
			this.buttonShow.Size = new System.Drawing.Size(50, 20);
			this.buttonShow.TabIndex = 2;
			this.buttonShow.Text = "Vali";
			this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
			this.buttonShow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonShow_KeyDown);

			// dataGridTextBoxColumnSisestatud
			this.dataGridTextBoxColumnSisestatud.Format = "";
			this.dataGridTextBoxColumnSisestatud.FormatInfo = null;
			this.dataGridTextBoxColumnSisestatud.HeaderText = "Sisestatud";
			this.dataGridTextBoxColumnSisestatud.MappingName = "sisestatud";

			//Form_2_1_Selling_DocList
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.buttonShow);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBoxCode);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.dataGridData);
			this.MinimizeBox = false;
			this.Name = "Form_2_1_Selling_DocList";
			this.Text = "Müügitellimus";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);
		}
		#endregion
		
		/// <summary>
		/// Holds the same DataTable the grid displays, so a grid row index is used directly as an
		/// index into its Rows.
		/// </summary>
		private System.Data.DataTable _dtDocs = null;

		public Form_2_1_Selling_DocList()
		{
			InitializeComponent();
			
			// The timer's Tick handler turns the timer off first, so each start gives at most one
			// tick, 500 ms later.
			t = new Timer();
			t.Interval = 500;
			t.Tick += new System.EventHandler(t_Tick);

			bindData();
		}
		
		#region Bind data.
        
        /// <summary>
        /// Bind data method.
        /// </summary>
        private void bindData()
        {
			// The chained assignment sets _dtDocs and the grid source to one table. The aliases
			// comp_id, doc_id, month, client, addr and sisestatud must match the MappingName
			// values of the "docs" table style, or those columns stay empty. The raw id and
			// salesid columns are not shown but remain in each row handed to the document form.
			dataGridData.DataSource = 
			_dtDocs =
				DataService.GetDocs
				(
					 "1", 
					 "[id],[salesid],LTRIM([id]) AS [comp_id],LTRIM([salesid]) AS [doc_id],[deliverydate] AS [month],[name] AS [client],[deliveryaddress] AS [addr],[is_entered] AS [sisestatud]",
					 "[id] DESC"
				);
			// Clearing the box replaces the designer's "12345" text, so each load or reload starts
			// with an empty code field ready for the next scan.
			this.textBoxCode.Text = string.Empty;
			this.textBoxCode.Focus();
		}

		#endregion

        // Close button - Click - event.
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void t_Tick(object sender, EventArgs e)
		{
			t.Enabled = false;
			
			// The lookup runs only if the code box still has focus when the tick fires.
			if (textBoxCode.Focused)
				CodeEntered();
		}

		// Show button - Click - event.
		private void buttonShow_Click(object sender, System.EventArgs e)
		{
			// The check keeps CurrentRowIndex inside _dtDocs.Rows; with no selection it is -1 and
			// nothing opens.
			if (this.dataGridData.CurrentRowIndex >= 0 && _dtDocs != null && _dtDocs.Rows.Count > dataGridData.CurrentRowIndex)
			{
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

				Form_2_1_Selling_Doc frm = new Form_2_1_Selling_Doc(_dtDocs.Rows[dataGridData.CurrentRowIndex]);
				// The document form opens modelessly, and the Closed handler reloads the list when
				// the user leaves it.
				frm.Show();
				frm.Closed += new EventHandler(frm_Closed);

                Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		private void frm_Closed(object sender, EventArgs e)
		{
			bindData();
		}

		private void buttonShow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Enter)
				buttonShow_Click(this, System.EventArgs.Empty);
			else if(e.KeyCode == System.Windows.Forms.Keys.Escape)
				buttonClose_Click(this, System.EventArgs.Empty);
		}

		private void buttonClose_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Here Enter and Escape both close the form.
			if(e.KeyCode == System.Windows.Forms.Keys.Enter)
				buttonClose_Click(this, System.EventArgs.Empty);
			else if(e.KeyCode == System.Windows.Forms.Keys.Escape)
				buttonClose_Click(this, System.EventArgs.Empty);
		}

		private void textBoxCode_GotFocus(object sender, System.EventArgs e)
		{
			this.textBoxCode.SelectAll();
		}

		// Code textbox - KeyDown - event.
		private void textBoxCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Enter)
				CodeEntered();
			else if(e.KeyCode == System.Windows.Forms.Keys.Escape)
				buttonClose_Click(this, System.EventArgs.Empty);
			else if(e.KeyCode == System.Windows.Forms.Keys.Down)
				dataGridData.Focus();
			else if(e.KeyCode == System.Windows.Forms.Keys.Up)
				buttonClose.Focus();
		}

		private void dataGridData_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Enter)
				buttonShow_Click(this, System.EventArgs.Empty);
			else if(e.KeyCode == System.Windows.Forms.Keys.Escape)
				buttonClose_Click(this, System.EventArgs.Empty);
			else if(e.KeyCode == System.Windows.Forms.Keys.Right)
				buttonShow.Focus();
			else if(e.KeyCode == System.Windows.Forms.Keys.Left)
				textBoxCode.Focus();
		}
		
		private void dataGridData_DoubleClick(object sender, System.EventArgs e)
		{
			buttonShow_Click(this, EventArgs.Empty);
		}

		/// <summary>
		/// Code entered or scanned: search the document with this number and open it.
		/// </summary>
		private void CodeEntered()
		{
			// Trim drops surrounding spaces, so " 1001 " is compared as "1001".
			string code = this.textBoxCode.Text.Trim();

			if (!string.IsNullOrEmpty(code))
			{
				// Search code in the documents table
				bool _found = false;
				// The first row whose doc_id equals the code, ignoring case, is selected and made
				// current so buttonShow_Click opens that row. For example, "ab12" matches "AB12".
				for (int i = 0; i < _dtDocs.Rows.Count; i++)
				{
					if (_dtDocs.Rows[i]["doc_id"].ToString().Equals(code, StringComparison.InvariantCultureIgnoreCase))
					{
						dataGridData.Select(i);
						dataGridData.CurrentRowIndex = i;
						_found = true;
						break;
					}
				}

				if (_found)
				{
					// Found, call buttonShow click
					buttonShow_Click(this, EventArgs.Empty);
				}
				else
				{
					// Not found, select the code
					this.textBoxCode.Focus();
					// When nothing matches, the text is selected again so the next scan or
					// keystroke replaces it.
					this.textBoxCode.SelectAll();
				}
			}
		}
	}
}
