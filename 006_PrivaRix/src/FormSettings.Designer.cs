namespace PrivaRix
{
    partial class FormSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbUseIntegratedAx = new System.Windows.Forms.CheckBox();
            this.tbPasswordAx = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbUsernameAx = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbDatabaseAx = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbServerAx = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbIntegratedBiostar = new System.Windows.Forms.CheckBox();
            this.tbPassBiostar = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbUserBiostar = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbDatabaseBiostar = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbServerBiostar = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbIntegratedBioEntrySecurity = new System.Windows.Forms.CheckBox();
            this.tbPassBioEntrySecurity = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbUserBioEntrySecurity = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbDatabseBioEntrySecurity = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbServerBioEntrySecurity = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tbAltId = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbDeviceID = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxAxaptaUrl = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxIsRegistratorModeOn = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tbRegistratorLogoutTimeoutInMinutes = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.textBoxStore = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.tbPrintingLogoutTimeoutInMinutes = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbStoreStateRefreshTimeoutInSeconds = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbPrintingResponceTimeoutInSeconds = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbPrinter = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbPrintingUrl = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.textBoxTanks = new System.Windows.Forms.TextBox();
            this.textBoxInactiveTanks = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBoxNumOfTanks = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.textBoxMeltingStationTankGridRefreshTimeout = new System.Windows.Forms.TextBox();
            this.textBoxControllerPort = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBoxControllerIP = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.textBoxMeltingStationStoreStateGridRefreshTimeout = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.checkBoxMeltingStation = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.checkBoxLineControlEnabled = new System.Windows.Forms.CheckBox();
            this.textBoxLineCheckInterval = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.textBoxLineNumber = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textBoxNORVANIXPrinter = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbUseIntegratedAx);
            this.groupBox1.Controls.Add(this.tbPasswordAx);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tbUsernameAx);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tbDatabaseAx);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbServerAx);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(13, 68);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(284, 151);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "AXAPTA Andmebaas";
            // 
            // cbUseIntegratedAx
            // 
            this.cbUseIntegratedAx.AutoSize = true;
            this.cbUseIntegratedAx.Location = new System.Drawing.Point(86, 72);
            this.cbUseIntegratedAx.Name = "cbUseIntegratedAx";
            this.cbUseIntegratedAx.Size = new System.Drawing.Size(141, 17);
            this.cbUseIntegratedAx.TabIndex = 2;
            this.cbUseIntegratedAx.Text = "integreeritud autentimine";
            this.cbUseIntegratedAx.UseVisualStyleBackColor = true;
            this.cbUseIntegratedAx.CheckedChanged += new System.EventHandler(this.cbUseIntegrated_CheckedChanged);
            // 
            // tbPasswordAx
            // 
            this.tbPasswordAx.Location = new System.Drawing.Point(86, 121);
            this.tbPasswordAx.Name = "tbPasswordAx";
            this.tbPasswordAx.Size = new System.Drawing.Size(184, 20);
            this.tbPasswordAx.TabIndex = 4;
            this.tbPasswordAx.UseSystemPasswordChar = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Salasõna:";
            // 
            // tbUsernameAx
            // 
            this.tbUsernameAx.Location = new System.Drawing.Point(86, 95);
            this.tbUsernameAx.Name = "tbUsernameAx";
            this.tbUsernameAx.Size = new System.Drawing.Size(184, 20);
            this.tbUsernameAx.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Kasutajanimi:";
            // 
            // tbDatabaseAx
            // 
            this.tbDatabaseAx.Location = new System.Drawing.Point(86, 46);
            this.tbDatabaseAx.Name = "tbDatabaseAx";
            this.tbDatabaseAx.Size = new System.Drawing.Size(184, 20);
            this.tbDatabaseAx.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Andmebaas:";
            // 
            // tbServerAx
            // 
            this.tbServerAx.Location = new System.Drawing.Point(86, 20);
            this.tbServerAx.Name = "tbServerAx";
            this.tbServerAx.Size = new System.Drawing.Size(184, 20);
            this.tbServerAx.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Server:";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.Location = new System.Drawing.Point(99, 653);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Salvesta";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(412, 653);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Loobu";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbIntegratedBiostar);
            this.groupBox3.Controls.Add(this.tbPassBiostar);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.tbUserBiostar);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.tbDatabaseBiostar);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.tbServerBiostar);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Location = new System.Drawing.Point(13, 382);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(284, 151);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Biostar Andmebaas";
            // 
            // cbIntegratedBiostar
            // 
            this.cbIntegratedBiostar.AutoSize = true;
            this.cbIntegratedBiostar.Location = new System.Drawing.Point(86, 72);
            this.cbIntegratedBiostar.Name = "cbIntegratedBiostar";
            this.cbIntegratedBiostar.Size = new System.Drawing.Size(141, 17);
            this.cbIntegratedBiostar.TabIndex = 2;
            this.cbIntegratedBiostar.Text = "integreeritud autentimine";
            this.cbIntegratedBiostar.UseVisualStyleBackColor = true;
            this.cbIntegratedBiostar.CheckedChanged += new System.EventHandler(this.cbIntegratedBiostar_CheckedChanged);
            // 
            // tbPassBiostar
            // 
            this.tbPassBiostar.Location = new System.Drawing.Point(86, 121);
            this.tbPassBiostar.Name = "tbPassBiostar";
            this.tbPassBiostar.Size = new System.Drawing.Size(184, 20);
            this.tbPassBiostar.TabIndex = 4;
            this.tbPassBiostar.UseSystemPasswordChar = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Salasõna:";
            // 
            // tbUserBiostar
            // 
            this.tbUserBiostar.Location = new System.Drawing.Point(86, 95);
            this.tbUserBiostar.Name = "tbUserBiostar";
            this.tbUserBiostar.Size = new System.Drawing.Size(184, 20);
            this.tbUserBiostar.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Kasutajanimi:";
            // 
            // tbDatabaseBiostar
            // 
            this.tbDatabaseBiostar.Location = new System.Drawing.Point(86, 46);
            this.tbDatabaseBiostar.Name = "tbDatabaseBiostar";
            this.tbDatabaseBiostar.Size = new System.Drawing.Size(184, 20);
            this.tbDatabaseBiostar.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Andmebaas:";
            // 
            // tbServerBiostar
            // 
            this.tbServerBiostar.Location = new System.Drawing.Point(86, 20);
            this.tbServerBiostar.Name = "tbServerBiostar";
            this.tbServerBiostar.Size = new System.Drawing.Size(184, 20);
            this.tbServerBiostar.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(39, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Server:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbIntegratedBioEntrySecurity);
            this.groupBox4.Controls.Add(this.tbPassBioEntrySecurity);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.tbUserBioEntrySecurity);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.tbDatabseBioEntrySecurity);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.tbServerBioEntrySecurity);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Location = new System.Drawing.Point(13, 225);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(284, 151);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "BioEntry Security Andmebaas";
            // 
            // cbIntegratedBioEntrySecurity
            // 
            this.cbIntegratedBioEntrySecurity.AutoSize = true;
            this.cbIntegratedBioEntrySecurity.Location = new System.Drawing.Point(86, 72);
            this.cbIntegratedBioEntrySecurity.Name = "cbIntegratedBioEntrySecurity";
            this.cbIntegratedBioEntrySecurity.Size = new System.Drawing.Size(141, 17);
            this.cbIntegratedBioEntrySecurity.TabIndex = 2;
            this.cbIntegratedBioEntrySecurity.Text = "integreeritud autentimine";
            this.cbIntegratedBioEntrySecurity.UseVisualStyleBackColor = true;
            this.cbIntegratedBioEntrySecurity.CheckedChanged += new System.EventHandler(this.cbIntegratedBioEntrySecurity_CheckedChanged);
            // 
            // tbPassBioEntrySecurity
            // 
            this.tbPassBioEntrySecurity.Location = new System.Drawing.Point(86, 121);
            this.tbPassBioEntrySecurity.Name = "tbPassBioEntrySecurity";
            this.tbPassBioEntrySecurity.Size = new System.Drawing.Size(184, 20);
            this.tbPassBioEntrySecurity.TabIndex = 4;
            this.tbPassBioEntrySecurity.UseSystemPasswordChar = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(26, 124);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Salasõna:";
            // 
            // tbUserBioEntrySecurity
            // 
            this.tbUserBioEntrySecurity.Location = new System.Drawing.Point(86, 95);
            this.tbUserBioEntrySecurity.Name = "tbUserBioEntrySecurity";
            this.tbUserBioEntrySecurity.Size = new System.Drawing.Size(184, 20);
            this.tbUserBioEntrySecurity.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 98);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(69, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "Kasutajanimi:";
            // 
            // tbDatabseBioEntrySecurity
            // 
            this.tbDatabseBioEntrySecurity.Location = new System.Drawing.Point(86, 46);
            this.tbDatabseBioEntrySecurity.Name = "tbDatabseBioEntrySecurity";
            this.tbDatabseBioEntrySecurity.Size = new System.Drawing.Size(184, 20);
            this.tbDatabseBioEntrySecurity.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(14, 49);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Andmebaas:";
            // 
            // tbServerBioEntrySecurity
            // 
            this.tbServerBioEntrySecurity.Location = new System.Drawing.Point(86, 20);
            this.tbServerBioEntrySecurity.Name = "tbServerBioEntrySecurity";
            this.tbServerBioEntrySecurity.Size = new System.Drawing.Size(184, 20);
            this.tbServerBioEntrySecurity.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(39, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Server:";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tbAltId);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.tbDeviceID);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Location = new System.Drawing.Point(13, 12);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(574, 50);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Seade";
            // 
            // tbAltId
            // 
            this.tbAltId.Location = new System.Drawing.Point(418, 19);
            this.tbAltId.Name = "tbAltId";
            this.tbAltId.Size = new System.Drawing.Size(150, 20);
            this.tbAltId.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(296, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(116, 13);
            this.label16.TabIndex = 4;
            this.label16.Text = "Seade Alternatiivne ID:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(262, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(12, 13);
            this.label15.TabIndex = 3;
            this.label15.Text = "*";
            // 
            // tbDeviceID
            // 
            this.tbDeviceID.Location = new System.Drawing.Point(75, 19);
            this.tbDeviceID.Name = "tbDeviceID";
            this.tbDeviceID.Size = new System.Drawing.Size(184, 20);
            this.tbDeviceID.TabIndex = 0;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(14, 22);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(55, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Seade ID:";
            // 
            // textBoxAxaptaUrl
            // 
            this.textBoxAxaptaUrl.Location = new System.Drawing.Point(109, 20);
            this.textBoxAxaptaUrl.Multiline = true;
            this.textBoxAxaptaUrl.Name = "textBoxAxaptaUrl";
            this.textBoxAxaptaUrl.Size = new System.Drawing.Size(156, 60);
            this.textBoxAxaptaUrl.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(35, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Axapta URL:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(267, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(12, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "*";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxIsRegistratorModeOn);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.tbRegistratorLogoutTimeoutInMinutes);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.textBoxAxaptaUrl);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Location = new System.Drawing.Point(303, 68);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(284, 135);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Registraator";
            // 
            // checkBoxIsRegistratorModeOn
            // 
            this.checkBoxIsRegistratorModeOn.AutoSize = true;
            this.checkBoxIsRegistratorModeOn.Location = new System.Drawing.Point(109, 111);
            this.checkBoxIsRegistratorModeOn.Name = "checkBoxIsRegistratorModeOn";
            this.checkBoxIsRegistratorModeOn.Size = new System.Drawing.Size(148, 17);
            this.checkBoxIsRegistratorModeOn.TabIndex = 2;
            this.checkBoxIsRegistratorModeOn.Text = "kuva registreerimise menu";
            this.checkBoxIsRegistratorModeOn.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(156, 89);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(23, 13);
            this.label24.TabIndex = 21;
            this.label24.Text = "min";
            // 
            // tbRegistratorLogoutTimeoutInMinutes
            // 
            this.tbRegistratorLogoutTimeoutInMinutes.Location = new System.Drawing.Point(109, 86);
            this.tbRegistratorLogoutTimeoutInMinutes.Name = "tbRegistratorLogoutTimeoutInMinutes";
            this.tbRegistratorLogoutTimeoutInMinutes.Size = new System.Drawing.Size(40, 20);
            this.tbRegistratorLogoutTimeoutInMinutes.TabIndex = 1;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 89);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(97, 13);
            this.label28.TabIndex = 20;
            this.label28.Text = "Väljalogimise vahe:";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.textBoxNORVANIXPrinter);
            this.groupBox6.Controls.Add(this.label40);
            this.groupBox6.Controls.Add(this.textBoxStore);
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.tbPrintingLogoutTimeoutInMinutes);
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.tbStoreStateRefreshTimeoutInSeconds);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.tbPrintingResponceTimeoutInSeconds);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.tbPrinter);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.tbPrintingUrl);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Location = new System.Drawing.Point(303, 209);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(284, 213);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Printimine";
            // 
            // textBoxStore
            // 
            this.textBoxStore.Location = new System.Drawing.Point(225, 185);
            this.textBoxStore.Name = "textBoxStore";
            this.textBoxStore.Size = new System.Drawing.Size(40, 20);
            this.textBoxStore.TabIndex = 6;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(185, 188);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(34, 13);
            this.label29.TabIndex = 20;
            this.label29.Text = "Ladu:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(156, 188);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(23, 13);
            this.label27.TabIndex = 18;
            this.label27.Text = "min";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(155, 162);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(24, 13);
            this.label26.TabIndex = 17;
            this.label26.Text = "sek";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(155, 136);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(24, 13);
            this.label25.TabIndex = 16;
            this.label25.Text = "sek";
            // 
            // tbPrintingLogoutTimeoutInMinutes
            // 
            this.tbPrintingLogoutTimeoutInMinutes.Location = new System.Drawing.Point(109, 185);
            this.tbPrintingLogoutTimeoutInMinutes.Name = "tbPrintingLogoutTimeoutInMinutes";
            this.tbPrintingLogoutTimeoutInMinutes.Size = new System.Drawing.Size(40, 20);
            this.tbPrintingLogoutTimeoutInMinutes.TabIndex = 5;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 188);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(97, 13);
            this.label23.TabIndex = 13;
            this.label23.Text = "Väljalogimise vahe:";
            // 
            // tbStoreStateRefreshTimeoutInSeconds
            // 
            this.tbStoreStateRefreshTimeoutInSeconds.Location = new System.Drawing.Point(109, 159);
            this.tbStoreStateRefreshTimeoutInSeconds.Name = "tbStoreStateRefreshTimeoutInSeconds";
            this.tbStoreStateRefreshTimeoutInSeconds.Size = new System.Drawing.Size(40, 20);
            this.tbStoreStateRefreshTimeoutInSeconds.TabIndex = 4;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(7, 162);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(96, 13);
            this.label22.TabIndex = 11;
            this.label22.Text = "Uuendamise vahe:";
            // 
            // tbPrintingResponceTimeoutInSeconds
            // 
            this.tbPrintingResponceTimeoutInSeconds.Location = new System.Drawing.Point(109, 133);
            this.tbPrintingResponceTimeoutInSeconds.Name = "tbPrintingResponceTimeoutInSeconds";
            this.tbPrintingResponceTimeoutInSeconds.Size = new System.Drawing.Size(40, 20);
            this.tbPrintingResponceTimeoutInSeconds.TabIndex = 3;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(14, 136);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 13);
            this.label21.TabIndex = 9;
            this.label21.Text = "Toimingute vahe:";
            // 
            // tbPrinter
            // 
            this.tbPrinter.Location = new System.Drawing.Point(109, 81);
            this.tbPrinter.Name = "tbPrinter";
            this.tbPrinter.Size = new System.Drawing.Size(156, 20);
            this.tbPrinter.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(40, 84);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(63, 13);
            this.label20.TabIndex = 7;
            this.label20.Text = "Printeri nimi:";
            // 
            // tbPrintingUrl
            // 
            this.tbPrintingUrl.Location = new System.Drawing.Point(109, 15);
            this.tbPrintingUrl.Multiline = true;
            this.tbPrintingUrl.Name = "tbPrintingUrl";
            this.tbPrintingUrl.Size = new System.Drawing.Size(156, 60);
            this.tbPrintingUrl.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(267, 43);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(12, 13);
            this.label17.TabIndex = 7;
            this.label17.Text = "*";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(25, 18);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(78, 13);
            this.label19.TabIndex = 6;
            this.label19.Text = "Toimingu URL:";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.textBoxTanks);
            this.groupBox7.Controls.Add(this.textBoxInactiveTanks);
            this.groupBox7.Controls.Add(this.label36);
            this.groupBox7.Controls.Add(this.textBoxNumOfTanks);
            this.groupBox7.Controls.Add(this.label35);
            this.groupBox7.Controls.Add(this.label34);
            this.groupBox7.Controls.Add(this.textBoxMeltingStationTankGridRefreshTimeout);
            this.groupBox7.Controls.Add(this.textBoxControllerPort);
            this.groupBox7.Controls.Add(this.label33);
            this.groupBox7.Controls.Add(this.textBoxControllerIP);
            this.groupBox7.Controls.Add(this.label32);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.textBoxMeltingStationStoreStateGridRefreshTimeout);
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this.checkBoxMeltingStation);
            this.groupBox7.Location = new System.Drawing.Point(303, 428);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(284, 209);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Sulatusjaam";
            // 
            // textBoxTanks
            // 
            this.textBoxTanks.Location = new System.Drawing.Point(109, 146);
            this.textBoxTanks.Multiline = true;
            this.textBoxTanks.Name = "textBoxTanks";
            this.textBoxTanks.Size = new System.Drawing.Size(169, 53);
            this.textBoxTanks.TabIndex = 7;
            // 
            // textBoxInactiveTanks
            // 
            this.textBoxInactiveTanks.Location = new System.Drawing.Point(109, 120);
            this.textBoxInactiveTanks.Name = "textBoxInactiveTanks";
            this.textBoxInactiveTanks.Size = new System.Drawing.Size(169, 20);
            this.textBoxInactiveTanks.TabIndex = 6;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(18, 123);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(85, 13);
            this.label36.TabIndex = 30;
            this.label36.Text = "Miiteakt. vannid:";
            // 
            // textBoxNumOfTanks
            // 
            this.textBoxNumOfTanks.Location = new System.Drawing.Point(109, 94);
            this.textBoxNumOfTanks.Name = "textBoxNumOfTanks";
            this.textBoxNumOfTanks.Size = new System.Drawing.Size(40, 20);
            this.textBoxNumOfTanks.TabIndex = 5;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(36, 97);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(67, 13);
            this.label35.TabIndex = 28;
            this.label35.Text = "Vannide arv:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(266, 45);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(12, 13);
            this.label34.TabIndex = 26;
            this.label34.Text = "s";
            // 
            // textBoxMeltingStationTankGridRefreshTimeout
            // 
            this.textBoxMeltingStationTankGridRefreshTimeout.Location = new System.Drawing.Point(224, 42);
            this.textBoxMeltingStationTankGridRefreshTimeout.Name = "textBoxMeltingStationTankGridRefreshTimeout";
            this.textBoxMeltingStationTankGridRefreshTimeout.Size = new System.Drawing.Size(40, 20);
            this.textBoxMeltingStationTankGridRefreshTimeout.TabIndex = 2;
            // 
            // textBoxControllerPort
            // 
            this.textBoxControllerPort.Location = new System.Drawing.Point(238, 68);
            this.textBoxControllerPort.Name = "textBoxControllerPort";
            this.textBoxControllerPort.Size = new System.Drawing.Size(40, 20);
            this.textBoxControllerPort.TabIndex = 4;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(205, 71);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(28, 13);
            this.label33.TabIndex = 24;
            this.label33.Text = "port:";
            // 
            // textBoxControllerIP
            // 
            this.textBoxControllerIP.Location = new System.Drawing.Point(109, 68);
            this.textBoxControllerIP.Name = "textBoxControllerIP";
            this.textBoxControllerIP.Size = new System.Drawing.Size(90, 20);
            this.textBoxControllerIP.TabIndex = 3;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(34, 71);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(69, 13);
            this.label32.TabIndex = 22;
            this.label32.Text = "Kontrolleri IP:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(155, 45);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(64, 13);
            this.label30.TabIndex = 20;
            this.label30.Text = "s. ja vannid:";
            // 
            // textBoxMeltingStationStoreStateGridRefreshTimeout
            // 
            this.textBoxMeltingStationStoreStateGridRefreshTimeout.Location = new System.Drawing.Point(109, 42);
            this.textBoxMeltingStationStoreStateGridRefreshTimeout.Name = "textBoxMeltingStationStoreStateGridRefreshTimeout";
            this.textBoxMeltingStationStoreStateGridRefreshTimeout.Size = new System.Drawing.Size(40, 20);
            this.textBoxMeltingStationStoreStateGridRefreshTimeout.TabIndex = 1;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(7, 45);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(96, 13);
            this.label31.TabIndex = 19;
            this.label31.Text = "Uuendamise vahe:";
            // 
            // checkBoxMeltingStation
            // 
            this.checkBoxMeltingStation.AutoSize = true;
            this.checkBoxMeltingStation.Location = new System.Drawing.Point(109, 19);
            this.checkBoxMeltingStation.Name = "checkBoxMeltingStation";
            this.checkBoxMeltingStation.Size = new System.Drawing.Size(81, 17);
            this.checkBoxMeltingStation.TabIndex = 0;
            this.checkBoxMeltingStation.Text = "sulatusjaam";
            this.checkBoxMeltingStation.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label37);
            this.groupBox8.Controls.Add(this.checkBoxLineControlEnabled);
            this.groupBox8.Controls.Add(this.textBoxLineCheckInterval);
            this.groupBox8.Controls.Add(this.label39);
            this.groupBox8.Controls.Add(this.textBoxLineNumber);
            this.groupBox8.Controls.Add(this.label38);
            this.groupBox8.Location = new System.Drawing.Point(13, 539);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(284, 98);
            this.groupBox8.TabIndex = 7;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Liinide kontroll";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(153, 71);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(24, 13);
            this.label37.TabIndex = 23;
            this.label37.Text = "sek";
            // 
            // checkBoxLineControlEnabled
            // 
            this.checkBoxLineControlEnabled.AutoSize = true;
            this.checkBoxLineControlEnabled.Location = new System.Drawing.Point(107, 19);
            this.checkBoxLineControlEnabled.Name = "checkBoxLineControlEnabled";
            this.checkBoxLineControlEnabled.Size = new System.Drawing.Size(85, 17);
            this.checkBoxLineControlEnabled.TabIndex = 0;
            this.checkBoxLineControlEnabled.Text = "sisselülitatud";
            this.checkBoxLineControlEnabled.UseVisualStyleBackColor = true;
            // 
            // textBoxLineCheckInterval
            // 
            this.textBoxLineCheckInterval.Location = new System.Drawing.Point(107, 68);
            this.textBoxLineCheckInterval.Name = "textBoxLineCheckInterval";
            this.textBoxLineCheckInterval.Size = new System.Drawing.Size(40, 20);
            this.textBoxLineCheckInterval.TabIndex = 2;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(5, 71);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(96, 13);
            this.label39.TabIndex = 22;
            this.label39.Text = "Uuendamise vahe:";
            // 
            // textBoxLineNumber
            // 
            this.textBoxLineNumber.Location = new System.Drawing.Point(107, 42);
            this.textBoxLineNumber.Name = "textBoxLineNumber";
            this.textBoxLineNumber.Size = new System.Drawing.Size(40, 20);
            this.textBoxLineNumber.TabIndex = 1;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(34, 45);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(66, 13);
            this.label38.TabIndex = 28;
            this.label38.Text = "Liini number:";
            // 
            // textBoxNORVANIXPrinter
            // 
            this.textBoxNORVANIXPrinter.Location = new System.Drawing.Point(109, 107);
            this.textBoxNORVANIXPrinter.Name = "textBoxNORVANIXPrinter";
            this.textBoxNORVANIXPrinter.Size = new System.Drawing.Size(156, 20);
            this.textBoxNORVANIXPrinter.TabIndex = 2;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(13, 110);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(89, 13);
            this.label40.TabIndex = 22;
            this.label40.Text = "NORVANIX printeri nimi:";
            // 
            // FormSettings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(600, 685);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Seaded";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbUseIntegratedAx;
        private System.Windows.Forms.TextBox tbPasswordAx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbUsernameAx;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbDatabaseAx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbServerAx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox cbIntegratedBiostar;
        private System.Windows.Forms.TextBox tbPassBiostar;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbUserBiostar;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbDatabaseBiostar;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbServerBiostar;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox cbIntegratedBioEntrySecurity;
        private System.Windows.Forms.TextBox tbPassBioEntrySecurity;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbUserBioEntrySecurity;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbDatabseBioEntrySecurity;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbServerBioEntrySecurity;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox tbDeviceID;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxAxaptaUrl;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbAltId;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tbPrintingLogoutTimeoutInMinutes;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tbStoreStateRefreshTimeoutInSeconds;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tbPrintingResponceTimeoutInSeconds;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbPrinter;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbPrintingUrl;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tbRegistratorLogoutTimeoutInMinutes;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckBox checkBoxIsRegistratorModeOn;
        private System.Windows.Forms.TextBox textBoxStore;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBoxMeltingStationStoreStateGridRefreshTimeout;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.CheckBox checkBoxMeltingStation;
        private System.Windows.Forms.TextBox textBoxControllerPort;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox textBoxControllerIP;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBoxNumOfTanks;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBoxMeltingStationTankGridRefreshTimeout;
        private System.Windows.Forms.TextBox textBoxInactiveTanks;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.CheckBox checkBoxLineControlEnabled;
        private System.Windows.Forms.TextBox textBoxLineCheckInterval;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox textBoxLineNumber;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBoxTanks;
        private System.Windows.Forms.TextBox textBoxNORVANIXPrinter;
        private System.Windows.Forms.Label label40;
    }
}
