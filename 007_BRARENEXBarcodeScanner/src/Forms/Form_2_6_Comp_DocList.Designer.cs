namespace BRARENEX.BarcodeScanner.Forms {
    public partial class Form_2_6_Comp_DocList : System.Windows.Forms.Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer t;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.dataGridData = new System.Windows.Forms.DataGrid();
            this.dataGridTableStylePlaces = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumnItemCode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumnDesc = new System.Windows.Forms.DataGridTextBoxColumn();
            this.buttonClose = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.buttonShow = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.dataGridTextBoxColumnSisestatud = new System.Windows.Forms.DataGridTextBoxColumn();
            this.SuspendLayout();
            // 
            // dataGridData
            // 
            this.dataGridData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridData.BackgroundColor = System.Drawing.Color.Gray;
            this.dataGridData.Location = new System.Drawing.Point(3, 28);
            this.dataGridData.Name = "dataGridData";
            this.dataGridData.RowHeadersVisible = false;
            this.dataGridData.Size = new System.Drawing.Size(632, 398);
            this.dataGridData.TabIndex = 1;
            this.dataGridData.TableStyles.Add(this.dataGridTableStylePlaces);
            this.dataGridData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridData_KeyDown);
            this.dataGridData.DoubleClick += new System.EventHandler(this.dataGridData_DoubleClick);
            // 
            // dataGridTableStylePlaces
            // 
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnItemCode);
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnDesc);
            this.dataGridTableStylePlaces.GridColumnStyles.Add(this.dataGridTextBoxColumnSisestatud);
            this.dataGridTableStylePlaces.MappingName = "docs";
            // 
            // dataGridTextBoxColumnItemCode
            // 
            this.dataGridTextBoxColumnItemCode.Format = "";
            this.dataGridTextBoxColumnItemCode.FormatInfo = null;
            this.dataGridTextBoxColumnItemCode.HeaderText = "Kood";
            this.dataGridTextBoxColumnItemCode.MappingName = "Kood";
            this.dataGridTextBoxColumnItemCode.Width = 90;
            // 
            // dataGridTextBoxColumnDesc
            // 
            this.dataGridTextBoxColumnDesc.Format = "";
            this.dataGridTextBoxColumnDesc.FormatInfo = null;
            this.dataGridTextBoxColumnDesc.HeaderText = "Kirjeldus";
            this.dataGridTextBoxColumnDesc.MappingName = "Kirjeldus";
            this.dataGridTextBoxColumnDesc.Width = 250;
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
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.Text = "Kood:";
            // 
            // textBoxCode
            // 
            this.textBoxCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxCode.Location = new System.Drawing.Point(49, 3);
            this.textBoxCode.MaxLength = 30;
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.Size = new System.Drawing.Size(586, 19);
            this.textBoxCode.TabIndex = 0;
            this.textBoxCode.Text = "12345";
            this.textBoxCode.WordWrap = false;
            this.textBoxCode.GotFocus += new System.EventHandler(this.textBoxCode_GotFocus);
            this.textBoxCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCode_KeyDown);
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
            // dataGridTextBoxColumnSisestatud
            // 
            this.dataGridTextBoxColumnSisestatud.Format = "";
            this.dataGridTextBoxColumnSisestatud.FormatInfo = null;
            this.dataGridTextBoxColumnSisestatud.HeaderText = "Sisestatud";
            this.dataGridTextBoxColumnSisestatud.MappingName = "Sisestatud";
            // 
            // Form_2_6_Comp_DocList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.buttonShow);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.dataGridData);
            this.MinimizeBox = false;
            this.Text = "Komplektid";
            this.Name = "Form_2_6_Comp_DocList";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGrid dataGridData;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStylePlaces;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonClose;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnItemCode;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBoxCode;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonShow;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnDesc;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnSisestatud;
    }
}
