namespace HC_CandleWick
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonLogout = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageTesting = new System.Windows.Forms.TabPage();
            this.labelStatusTesting = new System.Windows.Forms.Label();
            this.tbTestingCode = new System.Windows.Forms.TextBox();
            this.lblTestingText = new System.Windows.Forms.Label();
            this.tabPageCheck = new System.Windows.Forms.TabPage();
            this.userControlDataGridCheckLogs = new UserControlDataGrid();
            this.labelCheckStatus = new System.Windows.Forms.Label();
            this.textBoxCheckCode = new System.Windows.Forms.TextBox();
            this.labelCheck = new System.Windows.Forms.Label();
            this.tabPageMovement = new System.Windows.Forms.TabPage();
            this.labelStatusMovement = new System.Windows.Forms.Label();
            this.textBoxMovement = new System.Windows.Forms.TextBox();
            this.labelMovementCode = new System.Windows.Forms.Label();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.labelStatusWaiting = new System.Windows.Forms.Label();
            this.labelStatusBusy = new System.Windows.Forms.Label();
            this.labelStatusFree = new System.Windows.Forms.Label();
            this.userControlDataGridStatus = new UserControlDataGrid();
            this.tabControl1.SuspendLayout();
            this.tabPageTesting.SuspendLayout();
            this.tabPageCheck.SuspendLayout();
            this.tabPageMovement.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonLogout
            // 
            this.buttonLogout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLogout.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.buttonLogout.Location = new System.Drawing.Point(3, 420);
            this.buttonLogout.Name = "buttonLogout";
            this.buttonLogout.Size = new System.Drawing.Size(632, 33);
            this.buttonLogout.TabIndex = 3;
            this.buttonLogout.Text = "Logi välja";
            this.buttonLogout.Click += new System.EventHandler(this.buttonLogout_Click);
            this.buttonLogout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonLogout_KeyDown);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageTesting);
            this.tabControl1.Controls.Add(this.tabPageCheck);
            this.tabControl1.Controls.Add(this.tabPageMovement);
            this.tabControl1.Controls.Add(this.tabPageStatus);
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(632, 413);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageTesting
            // 
            this.tabPageTesting.Controls.Add(this.labelStatusTesting);
            this.tabPageTesting.Controls.Add(this.tbTestingCode);
            this.tabPageTesting.Controls.Add(this.lblTestingText);
            this.tabPageTesting.Location = new System.Drawing.Point(4, 32);
            this.tabPageTesting.Name = "tabPageTesting";
            this.tabPageTesting.Size = new System.Drawing.Size(624, 377);
            this.tabPageTesting.Text = "Testimine";
            // 
            // labelStatusTesting
            // 
            this.labelStatusTesting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatusTesting.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.labelStatusTesting.Location = new System.Drawing.Point(3, 67);
            this.labelStatusTesting.Name = "labelStatusTesting";
            this.labelStatusTesting.Size = new System.Drawing.Size(618, 310);
            this.labelStatusTesting.Text = "1qqqqq\r\n22322ü\r\nsdsads";
            // 
            // tbTestingCode
            // 
            this.tbTestingCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTestingCode.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.tbTestingCode.Location = new System.Drawing.Point(8, 27);
            this.tbTestingCode.Name = "tbTestingCode";
            this.tbTestingCode.Size = new System.Drawing.Size(613, 39);
            this.tbTestingCode.TabIndex = 3;
            this.tbTestingCode.Text = "XXX";
            this.tbTestingCode.GotFocus += new System.EventHandler(this.tbCode_GotFocus);
            this.tbTestingCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCode_KeyDown);
            // 
            // lblTestingText
            // 
            this.lblTestingText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTestingText.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.lblTestingText.Location = new System.Drawing.Point(3, -3);
            this.lblTestingText.Name = "lblTestingText";
            this.lblTestingText.Size = new System.Drawing.Size(618, 40);
            this.lblTestingText.Text = "Partiinumbri kood:";
            // 
            // tabPageCheck
            // 
            this.tabPageCheck.Controls.Add(this.userControlDataGridCheckLogs);
            this.tabPageCheck.Controls.Add(this.labelCheckStatus);
            this.tabPageCheck.Controls.Add(this.textBoxCheckCode);
            this.tabPageCheck.Controls.Add(this.labelCheck);
            this.tabPageCheck.Location = new System.Drawing.Point(4, 32);
            this.tabPageCheck.Name = "tabPageCheck";
            this.tabPageCheck.Size = new System.Drawing.Size(624, 377);
            this.tabPageCheck.Text = "Jälgimine";
            // 
            // userControlDataGridCheckLogs
            // 
            this.userControlDataGridCheckLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlDataGridCheckLogs.Location = new System.Drawing.Point(3, 155);
            this.userControlDataGridCheckLogs.Name = "userControlDataGridCheckLogs";
            this.userControlDataGridCheckLogs.Size = new System.Drawing.Size(618, 219);
            this.userControlDataGridCheckLogs.TabIndex = 9;
            // 
            // labelCheckStatus
            // 
            this.labelCheckStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCheckStatus.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.labelCheckStatus.Location = new System.Drawing.Point(3, 67);
            this.labelCheckStatus.Name = "labelCheckStatus";
            this.labelCheckStatus.Size = new System.Drawing.Size(618, 85);
            this.labelCheckStatus.Text = "1qqqqq\r\n22322\r\nsdsads";
            // 
            // textBoxCheckCode
            // 
            this.textBoxCheckCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCheckCode.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.textBoxCheckCode.Location = new System.Drawing.Point(8, 27);
            this.textBoxCheckCode.Name = "textBoxCheckCode";
            this.textBoxCheckCode.Size = new System.Drawing.Size(613, 39);
            this.textBoxCheckCode.TabIndex = 7;
            this.textBoxCheckCode.Text = "XXX";
            this.textBoxCheckCode.GotFocus += new System.EventHandler(this.textBoxCheckCode_GotFocus);
            this.textBoxCheckCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCheckCode_KeyDown);
            // 
            // labelCheck
            // 
            this.labelCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCheck.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelCheck.Location = new System.Drawing.Point(3, -3);
            this.labelCheck.Name = "labelCheck";
            this.labelCheck.Size = new System.Drawing.Size(601, 40);
            this.labelCheck.Text = "Partiinumbri kood:";
            // 
            // tabPageMovement
            // 
            this.tabPageMovement.Controls.Add(this.labelStatusMovement);
            this.tabPageMovement.Controls.Add(this.textBoxMovement);
            this.tabPageMovement.Controls.Add(this.labelMovementCode);
            this.tabPageMovement.Location = new System.Drawing.Point(4, 32);
            this.tabPageMovement.Name = "tabPageMovement";
            this.tabPageMovement.Size = new System.Drawing.Size(624, 377);
            this.tabPageMovement.Text = "Liikumine";
            // 
            // labelStatusMovement
            // 
            this.labelStatusMovement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatusMovement.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.labelStatusMovement.Location = new System.Drawing.Point(3, 67);
            this.labelStatusMovement.Name = "labelStatusMovement";
            this.labelStatusMovement.Size = new System.Drawing.Size(618, 310);
            this.labelStatusMovement.Text = "1qqqqq\r\n22322\r\nsdsads";
            // 
            // textBoxMovement
            // 
            this.textBoxMovement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMovement.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.textBoxMovement.Location = new System.Drawing.Point(8, 27);
            this.textBoxMovement.Name = "textBoxMovement";
            this.textBoxMovement.Size = new System.Drawing.Size(613, 39);
            this.textBoxMovement.TabIndex = 11;
            this.textBoxMovement.Text = "XXX";
            this.textBoxMovement.GotFocus += new System.EventHandler(this.textBoxMovement_GotFocus);
            this.textBoxMovement.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxMovement_KeyDown);
            // 
            // labelMovementCode
            // 
            this.labelMovementCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMovementCode.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelMovementCode.Location = new System.Drawing.Point(3, -3);
            this.labelMovementCode.Name = "labelMovementCode";
            this.labelMovementCode.Size = new System.Drawing.Size(601, 40);
            this.labelMovementCode.Text = "Partiinumbri kood:";
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.userControlDataGridStatus);
            this.tabPageStatus.Controls.Add(this.labelStatusWaiting);
            this.tabPageStatus.Controls.Add(this.labelStatusBusy);
            this.tabPageStatus.Controls.Add(this.labelStatusFree);
            this.tabPageStatus.Location = new System.Drawing.Point(4, 32);
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.Size = new System.Drawing.Size(624, 377);
            this.tabPageStatus.Text = "Staatus";
            // 
            // labelStatusWaiting
            // 
            this.labelStatusWaiting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatusWaiting.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelStatusWaiting.Location = new System.Drawing.Point(3, 90);
            this.labelStatusWaiting.Name = "labelStatusWaiting";
            this.labelStatusWaiting.Size = new System.Drawing.Size(618, 40);
            this.labelStatusWaiting.Text = "Alustamata: X";
            // 
            // labelStatusBusy
            // 
            this.labelStatusBusy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatusBusy.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelStatusBusy.Location = new System.Drawing.Point(3, 47);
            this.labelStatusBusy.Name = "labelStatusBusy";
            this.labelStatusBusy.Size = new System.Drawing.Size(618, 40);
            this.labelStatusBusy.Text = "Vabastamata: X";
            // 
            // labelStatusFree
            // 
            this.labelStatusFree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatusFree.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelStatusFree.Location = new System.Drawing.Point(3, 4);
            this.labelStatusFree.Name = "labelStatusFree";
            this.labelStatusFree.Size = new System.Drawing.Size(618, 40);
            this.labelStatusFree.Text = "Vabastatud: X";
            // 
            // userControlDataGridStatus
            // 
            this.userControlDataGridStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlDataGridStatus.Location = new System.Drawing.Point(3, 133);
            this.userControlDataGridStatus.Name = "userControlDataGridStatus";
            this.userControlDataGridStatus.Size = new System.Drawing.Size(618, 241);
            this.userControlDataGridStatus.TabIndex = 10;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonLogout);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.Text = "BRARENEX Candle Wick";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tabControl1.ResumeLayout(false);
            this.tabPageTesting.ResumeLayout(false);
            this.tabPageCheck.ResumeLayout(false);
            this.tabPageMovement.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonLogout;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageTesting;
        private System.Windows.Forms.TabPage tabPageCheck;
        private System.Windows.Forms.TextBox tbTestingCode;
        private System.Windows.Forms.Label lblTestingText;
        private System.Windows.Forms.TextBox textBoxCheckCode;
        private System.Windows.Forms.Label labelCheck;
        private System.Windows.Forms.TabPage tabPageMovement;
        private System.Windows.Forms.TabPage tabPageStatus;
        private System.Windows.Forms.Label labelStatusTesting;
        private System.Windows.Forms.Label labelCheckStatus;
        private System.Windows.Forms.Label labelStatusMovement;
        private System.Windows.Forms.TextBox textBoxMovement;
        private System.Windows.Forms.Label labelMovementCode;
        private System.Windows.Forms.Label labelStatusWaiting;
        private System.Windows.Forms.Label labelStatusBusy;
        private System.Windows.Forms.Label labelStatusFree;
        private UserControlDataGrid userControlDataGridCheckLogs;
        private UserControlDataGrid userControlDataGridStatus;
    }
}
