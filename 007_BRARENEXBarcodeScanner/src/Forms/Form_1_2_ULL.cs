/*
 * Does one lookup per Enter in the code box or press of the show button. The trimmed code and any
 * ticked date bounds go to DataService.GetArticleByUllCode, and its text goes straight into
 * labelResult. The form is driven by keys, and Escape closes it from the code box and from both
 * buttons. Both date pickers start unticked, so by default no date limit is passed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using BRARENEX.BarcodeScanner.Services;


namespace BRARENEX.BarcodeScanner.Forms
{
	/// <summary>
	/// ULL lookup screen: reads a scanned ULL code and shows the article and batch found for it in
	/// the synced ULL table, optionally only for batches made within the chosen dates.
	/// </summary>
	public class Form_1_2_ULL : System.Windows.Forms.Form
	{
		private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonClose;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBoxCode;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker dateTimePickerTo;
		public System.Windows.Forms.Label labelResult;
		private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonShow;
	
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
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonClose = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxCode = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
			this.labelResult = new System.Windows.Forms.Label();
			this.buttonShow = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
			this.SuspendLayout();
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
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.Text = "ULL:";
			// 
			// textBoxCode
			// 
			this.textBoxCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxCode.Location = new System.Drawing.Point(40, 3);
			this.textBoxCode.MaxLength = 30;
			this.textBoxCode.Name = "textBoxCode";
			this.textBoxCode.Size = new System.Drawing.Size(151, 19);
			this.textBoxCode.TabIndex = 0;
			this.textBoxCode.WordWrap = false;
			this.textBoxCode.GotFocus += new System.EventHandler(this.textBoxCode_GotFocus);
			this.textBoxCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCode_KeyDown);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(0, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.Text = "Alates:";
			// 
			// dateTimePickerFrom
			// 
			this.dateTimePickerFrom.Checked = false;
			this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerFrom.Location = new System.Drawing.Point(40, 25);
			this.dateTimePickerFrom.Name = "dateTimePickerFrom";
			this.dateTimePickerFrom.ShowCheckBox = true;
			this.dateTimePickerFrom.Size = new System.Drawing.Size(151, 19);
			this.dateTimePickerFrom.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(0, 49);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 16);
			this.label3.Text = "Kuni:";
			// 
			// dateTimePickerTo
			// 
			this.dateTimePickerTo.Checked = false;
			this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerTo.Location = new System.Drawing.Point(40, 47);
			this.dateTimePickerTo.Name = "dateTimePickerTo";
			this.dateTimePickerTo.ShowCheckBox = true;
			this.dateTimePickerTo.Size = new System.Drawing.Size(151, 19);
			this.dateTimePickerTo.TabIndex = 2;
			// 
			// labelResult
			// 
			this.labelResult.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
			 | System.Windows.Forms.AnchorStyles.Right;
			this.labelResult.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.labelResult.Location = new System.Drawing.Point(3, 75);
			this.labelResult.Name = "labelResult";
			this.labelResult.Size = new System.Drawing.Size(632, 351);
			// 
			// buttonShow
			// 
			this.buttonShow.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.buttonShow.Location = new System.Drawing.Point(3, 432);
			this.buttonShow.Name = "buttonShow";
			this.buttonShow.Size = new System.Drawing.Size(50, 20);
			this.buttonShow.TabIndex = 3;
			this.buttonShow.Text = "Kuva";
			this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
			this.buttonShow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonShow_KeyDown);
			// 
			// Form_1_2_ULL
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Controls.Add(this.buttonShow);
			this.Controls.Add(this.labelResult);
			this.Controls.Add(this.dateTimePickerTo);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.dateTimePickerFrom);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBoxCode);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonClose);
			this.MinimizeBox = false;
			this.Name = "Form_1_2_ULL";
			this.Text = "ULL";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		
		public Form_1_2_ULL()
		{
			InitializeComponent();

			// Clears any designer text so the form opens with an empty code and an empty result.
			this.textBoxCode.Text = this.labelResult.Text = String.Empty;
			this.textBoxCode.Focus();
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void buttonShow_Click(object sender, System.EventArgs e)
		{
			string scannedCode = this.textBoxCode.Text.Trim();
			// A blank or all-space code does nothing, and the last result stays shown.
			if (string.IsNullOrEmpty(scannedCode))
				return;

			// An unticked date leaves that side of the range open.
			DateTime? dtFrom = null;
			DateTime? dtTo = null;
			// .Date drops the time, so picking 14:30 on a day passes that day at 00:00.
			if (this.dateTimePickerFrom.Checked)
				dtFrom = this.dateTimePickerFrom.Value.Date;
			if (this.dateTimePickerTo.Checked)
				dtTo = this.dateTimePickerTo.Value.Date;

			// The returned text is shown unchanged, whatever DataService puts in it for a found or
			// a missing code.
			this.labelResult.Text = DataService.GetArticleByUllCode(scannedCode, dtFrom, dtTo);

			// Selecting the code lets the next scan replace it.
			this.textBoxCode.Focus();
			this.textBoxCode.SelectAll();
		}

		private void buttonShow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.buttonShow_Click(this, System.EventArgs.Empty);
			else if (e.KeyCode == Keys.Escape)
				this.buttonClose_Click(this, System.EventArgs.Empty);
		}
		
		/// <summary>
		/// Enter and Escape both close, since Enter on this button means pressing it.
		/// </summary>
		private void buttonClose_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.buttonClose_Click(this, System.EventArgs.Empty);
			else if (e.KeyCode == Keys.Escape)
				this.buttonClose_Click(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Down steps to the first date picker, and Up wraps to the close button.
		/// </summary>
		private void textBoxCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.buttonShow_Click(this, System.EventArgs.Empty);
			else if (e.KeyCode == Keys.Escape)
				this.buttonClose_Click(this, System.EventArgs.Empty);
			else if (e.KeyCode == Keys.Down)
				this.dateTimePickerFrom.Focus();
			else if (e.KeyCode == Keys.Up)
				this.buttonClose.Focus();
		}

		private void textBoxCode_GotFocus(object sender, System.EventArgs e)
		{
			this.textBoxCode.SelectAll();
		}

	}
}
