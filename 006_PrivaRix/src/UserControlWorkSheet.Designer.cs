using System.Drawing.Printing;
namespace PrivaRix
{
    partial class UserControlWorkSheet
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelScannedTTCode = new System.Windows.Forms.Label();
            this.panelToPrint = new System.Windows.Forms.Panel();
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblMainCode = new System.Windows.Forms.Label();
            this.lblFullCode = new System.Windows.Forms.Label();
            this.panelBarcode = new System.Windows.Forms.Panel();
            this.textBoxOperationId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dgwStoreState = new System.Windows.Forms.DataGridView();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.codeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeStateEntityBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.userControlBigPrintLabel = new PrivaRix.UserControlBigPrintLabel();
            this.groupBox1.SuspendLayout();
            this.panelToPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwStoreState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeStateEntityBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.userControlBigPrintLabel);
            this.groupBox1.Controls.Add(this.buttonClose);
            this.groupBox1.Controls.Add(this.labelScannedTTCode);
            this.groupBox1.Controls.Add(this.panelToPrint);
            this.groupBox1.Controls.Add(this.textBoxOperationId);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dgwStoreState);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(657, 542);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tööleht";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(576, 19);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Sulge";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // labelScannedTTCode
            // 
            this.labelScannedTTCode.AutoSize = true;
            this.labelScannedTTCode.Location = new System.Drawing.Point(243, 24);
            this.labelScannedTTCode.Name = "labelScannedTTCode";
            this.labelScannedTTCode.Size = new System.Drawing.Size(69, 13);
            this.labelScannedTTCode.TabIndex = 14;
            this.labelScannedTTCode.Text = "TT Kood: {0}";
            this.labelScannedTTCode.Visible = false;
            // 
            // panelToPrint
            // 
            this.panelToPrint.BackColor = System.Drawing.Color.White;
            this.panelToPrint.Controls.Add(this.lblItemName);
            this.panelToPrint.Controls.Add(this.lblDate);
            this.panelToPrint.Controls.Add(this.lblMainCode);
            this.panelToPrint.Controls.Add(this.lblFullCode);
            this.panelToPrint.Controls.Add(this.panelBarcode);
            this.panelToPrint.Location = new System.Drawing.Point(338, 305);
            this.panelToPrint.Name = "panelToPrint";
            this.panelToPrint.Size = new System.Drawing.Size(224, 148);
            this.panelToPrint.TabIndex = 13;
            this.panelToPrint.Visible = false;
            // 
            // lblItemName
            // 
            this.lblItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblItemName.Location = new System.Drawing.Point(0, 39);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(224, 40);
            this.lblItemName.TabIndex = 7;
            this.lblItemName.Text = "TEALIGHT 50 \"Brightwick\"";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDate.Location = new System.Drawing.Point(112, 14);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(89, 13);
            this.lblDate.TabIndex = 6;
            this.lblDate.Text = "29.09 20:37";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMainCode
            // 
            this.lblMainCode.AutoSize = true;
            this.lblMainCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMainCode.Location = new System.Drawing.Point(17, 9);
            this.lblMainCode.Name = "lblMainCode";
            this.lblMainCode.Size = new System.Drawing.Size(97, 29);
            this.lblMainCode.TabIndex = 5;
            this.lblMainCode.Text = "725102";
            // 
            // lblFullCode
            // 
            this.lblFullCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFullCode.Location = new System.Drawing.Point(11, 123);
            this.lblFullCode.Name = "lblFullCode";
            this.lblFullCode.Size = new System.Drawing.Size(200, 15);
            this.lblFullCode.TabIndex = 5;
            this.lblFullCode.Text = "725102-20110929203721";
            this.lblFullCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelBarcode
            // 
            this.panelBarcode.Location = new System.Drawing.Point(12, 80);
            this.panelBarcode.Name = "panelBarcode";
            this.panelBarcode.Size = new System.Drawing.Size(200, 40);
            this.panelBarcode.TabIndex = 4;
            // 
            // textBoxOperationId
            // 
            this.textBoxOperationId.Location = new System.Drawing.Point(57, 21);
            this.textBoxOperationId.Name = "textBoxOperationId";
            this.textBoxOperationId.Size = new System.Drawing.Size(180, 20);
            this.textBoxOperationId.TabIndex = 0;
            this.textBoxOperationId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxOperationId_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Kood:";
            // 
            // dgwStoreState
            // 
            this.dgwStoreState.AllowUserToAddRows = false;
            this.dgwStoreState.AllowUserToDeleteRows = false;
            this.dgwStoreState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgwStoreState.AutoGenerateColumns = false;
            this.dgwStoreState.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwStoreState.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codeDataGridViewTextBoxColumn,
            this.amountDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.unitDataGridViewTextBoxColumn});
            this.dgwStoreState.DataSource = this.storeStateEntityBindingSource;
            this.dgwStoreState.Location = new System.Drawing.Point(6, 48);
            this.dgwStoreState.MultiSelect = false;
            this.dgwStoreState.Name = "dgwStoreState";
            this.dgwStoreState.ReadOnly = true;
            this.dgwStoreState.RowHeadersVisible = false;
            this.dgwStoreState.Size = new System.Drawing.Size(645, 488);
            this.dgwStoreState.TabIndex = 10;
            this.dgwStoreState.TabStop = false;
            // 
            // codeDataGridViewTextBoxColumn
            // 
            this.codeDataGridViewTextBoxColumn.DataPropertyName = "Code";
            this.codeDataGridViewTextBoxColumn.HeaderText = "Kood";
            this.codeDataGridViewTextBoxColumn.MinimumWidth = 80;
            this.codeDataGridViewTextBoxColumn.Name = "codeDataGridViewTextBoxColumn";
            this.codeDataGridViewTextBoxColumn.ReadOnly = true;
            this.codeDataGridViewTextBoxColumn.Width = 80;
            // 
            // amountDataGridViewTextBoxColumn
            // 
            this.amountDataGridViewTextBoxColumn.DataPropertyName = "Amount";
            this.amountDataGridViewTextBoxColumn.HeaderText = "Kogus";
            this.amountDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.amountDataGridViewTextBoxColumn.Name = "amountDataGridViewTextBoxColumn";
            this.amountDataGridViewTextBoxColumn.ReadOnly = true;
            this.amountDataGridViewTextBoxColumn.Width = 50;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Nimetus";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // unitDataGridViewTextBoxColumn
            // 
            this.unitDataGridViewTextBoxColumn.DataPropertyName = "Unit";
            this.unitDataGridViewTextBoxColumn.HeaderText = "Ühik";
            this.unitDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.unitDataGridViewTextBoxColumn.Name = "unitDataGridViewTextBoxColumn";
            this.unitDataGridViewTextBoxColumn.ReadOnly = true;
            this.unitDataGridViewTextBoxColumn.Width = 50;
            // 
            // storeStateEntityBindingSource
            // 
            this.storeStateEntityBindingSource.DataSource = typeof(PrivaRix.StoreStateEntity);
            // 
            // userControlBigPrintLabel
            // 
            this.userControlBigPrintLabel.Location = new System.Drawing.Point(6, 102);
            this.userControlBigPrintLabel.Name = "userControlBigPrintLabel";
            this.userControlBigPrintLabel.Size = new System.Drawing.Size(400, 650);
            this.userControlBigPrintLabel.TabIndex = 15;
            this.userControlBigPrintLabel.Visible = false;
            // 
            // UserControlWorkSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "UserControlWorkSheet";
            this.Size = new System.Drawing.Size(657, 542);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelToPrint.ResumeLayout(false);
            this.panelToPrint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwStoreState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeStateEntityBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private PrintDocument printDocument1;
        private System.Windows.Forms.BindingSource storeStateEntityBindingSource;
        private System.Windows.Forms.Label labelScannedTTCode;
        private System.Windows.Forms.Panel panelToPrint;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblMainCode;
        private System.Windows.Forms.Label lblFullCode;
        private System.Windows.Forms.Panel panelBarcode;
        private System.Windows.Forms.TextBox textBoxOperationId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgwStoreState;
        private System.Windows.Forms.DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn amountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button buttonClose;
        private UserControlBigPrintLabel userControlBigPrintLabel;
        private System.Windows.Forms.Timer _tRefreshData;
    }
}
