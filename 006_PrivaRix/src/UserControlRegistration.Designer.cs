namespace PrivaRix
{
    public partial class UserControlRegistration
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
            components = new System.ComponentModel.Container();
            groupBox2 = new System.Windows.Forms.GroupBox();
            textBoxOperationNumber = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            lblWorkCenterWarning = new System.Windows.Forms.Label();
            comboBoxOperation = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            comboBoxWorkCenter = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            comboBoxDate = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            buttonOk = new System.Windows.Forms.Button();
            comboBoxShift = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            textBoxOperationId = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            dgwRegistrations = new System.Windows.Forms.DataGridView();
            Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Shift = new System.Windows.Forms.DataGridViewTextBoxColumn();
            OpId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            WorkControl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Operation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            workRegistrationBindingSource = new System.Windows.Forms.BindingSource(components);
            idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            readerIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            workerIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            numberTTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            productNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            workControlDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            operationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            shiftDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            shiftAsStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dateAsStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dateTimeAsStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgwRegistrations).BeginInit();
            ((System.ComponentModel.ISupportInitialize)workRegistrationBindingSource).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            groupBox2.Controls.Add(textBoxOperationNumber);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(lblWorkCenterWarning);
            groupBox2.Controls.Add(comboBoxOperation);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(comboBoxWorkCenter);
            groupBox2.Controls.Add(label4);
            groupBox2.Controls.Add(comboBoxDate);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(buttonOk);
            groupBox2.Controls.Add(comboBoxShift);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(textBoxOperationId);
            groupBox2.Controls.Add(label2);
            groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            groupBox2.Location = new System.Drawing.Point(4, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(883, 204);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "Registreerimine";
            // 
            // textBoxOperationNumber
            // 
            textBoxOperationNumber.Enabled = false;
            textBoxOperationNumber.Location = new System.Drawing.Point(108, 91);
            textBoxOperationNumber.Name = "textBoxOperationNumber";
            textBoxOperationNumber.Size = new System.Drawing.Size(180, 26);
            textBoxOperationNumber.TabIndex = 3;
            textBoxOperationNumber.KeyDown += textBoxOperationNumber_KeyDown;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(8, 94);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(94, 20);
            label6.TabIndex = 18;
            label6.Text = "Op Number:";
            // 
            // lblWorkCenterWarning
            // 
            lblWorkCenterWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblWorkCenterWarning.ForeColor = System.Drawing.Color.Red;
            lblWorkCenterWarning.Location = new System.Drawing.Point(294, 19);
            lblWorkCenterWarning.Name = "lblWorkCenterWarning";
            lblWorkCenterWarning.Size = new System.Drawing.Size(143, 38);
            lblWorkCenterWarning.TabIndex = 16;
            lblWorkCenterWarning.Text = "Antud TT numbri jaoks töökeskus pole leitud!";
            lblWorkCenterWarning.Visible = false;
            // 
            // comboBoxOperation
            // 
            comboBoxOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxOperation.Enabled = false;
            comboBoxOperation.FormattingEnabled = true;
            comboBoxOperation.Location = new System.Drawing.Point(415, 57);
            comboBoxOperation.Name = "comboBoxOperation";
            comboBoxOperation.Size = new System.Drawing.Size(180, 28);
            comboBoxOperation.TabIndex = 2;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(309, 60);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(100, 20);
            label5.TabIndex = 15;
            label5.Text = "Operatsioon:";
            // 
            // comboBoxWorkCenter
            // 
            comboBoxWorkCenter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxWorkCenter.Enabled = false;
            comboBoxWorkCenter.FormattingEnabled = true;
            comboBoxWorkCenter.Location = new System.Drawing.Point(108, 57);
            comboBoxWorkCenter.Name = "comboBoxWorkCenter";
            comboBoxWorkCenter.Size = new System.Drawing.Size(180, 28);
            comboBoxWorkCenter.TabIndex = 1;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 60);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(90, 20);
            label4.TabIndex = 13;
            label4.Text = "Töökeskus:";
            // 
            // comboBoxDate
            // 
            comboBoxDate.Enabled = false;
            comboBoxDate.FormattingEnabled = true;
            comboBoxDate.Location = new System.Drawing.Point(415, 125);
            comboBoxDate.Name = "comboBoxDate";
            comboBoxDate.Size = new System.Drawing.Size(180, 28);
            comboBoxDate.TabIndex = 5;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(334, 128);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(75, 20);
            label1.TabIndex = 10;
            label1.Text = "Kuupäev:";
            // 
            // buttonOk
            // 
            buttonOk.Location = new System.Drawing.Point(108, 157);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(100, 30);
            buttonOk.TabIndex = 6;
            buttonOk.Text = "Registreeri";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += buttonOk_Click;
            // 
            // comboBoxShift
            // 
            comboBoxShift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxShift.FormattingEnabled = true;
            comboBoxShift.Location = new System.Drawing.Point(108, 123);
            comboBoxShift.Name = "comboBoxShift";
            comboBoxShift.Size = new System.Drawing.Size(180, 28);
            comboBoxShift.TabIndex = 4;
            comboBoxShift.KeyDown += comboBoxShift_KeyDown;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(29, 126);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(73, 20);
            label3.TabIndex = 7;
            label3.Text = "Vahetus:";
            // 
            // textBoxOperationId
            // 
            textBoxOperationId.Location = new System.Drawing.Point(108, 25);
            textBoxOperationId.Name = "textBoxOperationId";
            textBoxOperationId.Size = new System.Drawing.Size(180, 26);
            textBoxOperationId.TabIndex = 0;
            textBoxOperationId.KeyDown += textBoxOperationId_KeyDown;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(11, 28);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(91, 20);
            label2.TabIndex = 5;
            label2.Text = "TT Number:";
            // 
            // groupBox1
            // 
            groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            groupBox1.Controls.Add(dgwRegistrations);
            groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            groupBox1.Location = new System.Drawing.Point(4, 213);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(883, 314);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            groupBox1.Text = "Viimased registreerimised";
            // 
            // dgwRegistrations
            // 
            dgwRegistrations.AllowUserToAddRows = false;
            dgwRegistrations.AllowUserToDeleteRows = false;
            dgwRegistrations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dgwRegistrations.AutoGenerateColumns = false;
            dgwRegistrations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgwRegistrations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Date, Shift, OpId, ProductName, WorkControl, Operation, idDataGridViewTextBoxColumn, readerIdDataGridViewTextBoxColumn, workerIdDataGridViewTextBoxColumn, dateDataGridViewTextBoxColumn, numberTTDataGridViewTextBoxColumn, productNameDataGridViewTextBoxColumn, workControlDataGridViewTextBoxColumn, operationDataGridViewTextBoxColumn, shiftDataGridViewTextBoxColumn, shiftAsStringDataGridViewTextBoxColumn, dateAsStringDataGridViewTextBoxColumn, dateTimeAsStringDataGridViewTextBoxColumn });
            dgwRegistrations.DataSource = workRegistrationBindingSource;
            dgwRegistrations.Location = new System.Drawing.Point(6, 19);
            dgwRegistrations.MultiSelect = false;
            dgwRegistrations.Name = "dgwRegistrations";
            dgwRegistrations.ReadOnly = true;
            dgwRegistrations.RowHeadersVisible = false;
            dgwRegistrations.Size = new System.Drawing.Size(871, 289);
            dgwRegistrations.TabIndex = 0;
            dgwRegistrations.DataBindingComplete += dgwRegistrations_DataBindingComplete;
            dgwRegistrations.RowPostPaint += dgwRegistrations_RowPostPaint;
            // 
            // Date
            // 
            Date.DataPropertyName = "DateAsString";
            Date.HeaderText = "Kuupäev";
            Date.MinimumWidth = 100;
            Date.Name = "Date";
            Date.ReadOnly = true;
            Date.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Shift
            // 
            Shift.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            Shift.DataPropertyName = "ShiftAsString";
            Shift.HeaderText = "Vahetus";
            Shift.MinimumWidth = 100;
            Shift.Name = "Shift";
            Shift.ReadOnly = true;
            // 
            // OpId
            // 
            OpId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            OpId.DataPropertyName = "NumberTT";
            OpId.HeaderText = "TT Number";
            OpId.MinimumWidth = 110;
            OpId.Name = "OpId";
            OpId.ReadOnly = true;
            OpId.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            OpId.Width = 110;
            // 
            // ProductName
            // 
            ProductName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            ProductName.DataPropertyName = "ProductName";
            ProductName.HeaderText = "TT Nimi";
            ProductName.MinimumWidth = 250;
            ProductName.Name = "ProductName";
            ProductName.ReadOnly = true;
            // 
            // WorkControl
            // 
            WorkControl.DataPropertyName = "WorkControl";
            WorkControl.HeaderText = "Töökeskus";
            WorkControl.Name = "WorkControl";
            WorkControl.ReadOnly = true;
            // 
            // Operation
            // 
            Operation.DataPropertyName = "Operation";
            Operation.HeaderText = "Operatsioon";
            Operation.Name = "Operation";
            Operation.ReadOnly = true;
            // 
            // workRegistrationBindingSource
            // 
            workRegistrationBindingSource.DataSource = typeof(WorkRegistrationEntity);
            // 
            // idDataGridViewTextBoxColumn
            // 
            idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            idDataGridViewTextBoxColumn.HeaderText = "Id";
            idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            idDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // readerIdDataGridViewTextBoxColumn
            // 
            readerIdDataGridViewTextBoxColumn.DataPropertyName = "ReaderId";
            readerIdDataGridViewTextBoxColumn.HeaderText = "ReaderId";
            readerIdDataGridViewTextBoxColumn.Name = "readerIdDataGridViewTextBoxColumn";
            readerIdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // workerIdDataGridViewTextBoxColumn
            // 
            workerIdDataGridViewTextBoxColumn.DataPropertyName = "WorkerId";
            workerIdDataGridViewTextBoxColumn.HeaderText = "WorkerId";
            workerIdDataGridViewTextBoxColumn.Name = "workerIdDataGridViewTextBoxColumn";
            workerIdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dateDataGridViewTextBoxColumn
            // 
            dateDataGridViewTextBoxColumn.DataPropertyName = "Date";
            dateDataGridViewTextBoxColumn.HeaderText = "Date";
            dateDataGridViewTextBoxColumn.Name = "dateDataGridViewTextBoxColumn";
            dateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // numberTTDataGridViewTextBoxColumn
            // 
            numberTTDataGridViewTextBoxColumn.DataPropertyName = "NumberTT";
            numberTTDataGridViewTextBoxColumn.HeaderText = "NumberTT";
            numberTTDataGridViewTextBoxColumn.Name = "numberTTDataGridViewTextBoxColumn";
            numberTTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // productNameDataGridViewTextBoxColumn
            // 
            productNameDataGridViewTextBoxColumn.DataPropertyName = "ProductName";
            productNameDataGridViewTextBoxColumn.HeaderText = "ProductName";
            productNameDataGridViewTextBoxColumn.Name = "productNameDataGridViewTextBoxColumn";
            productNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // workControlDataGridViewTextBoxColumn
            // 
            workControlDataGridViewTextBoxColumn.DataPropertyName = "WorkControl";
            workControlDataGridViewTextBoxColumn.HeaderText = "WorkControl";
            workControlDataGridViewTextBoxColumn.Name = "workControlDataGridViewTextBoxColumn";
            workControlDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // operationDataGridViewTextBoxColumn
            // 
            operationDataGridViewTextBoxColumn.DataPropertyName = "Operation";
            operationDataGridViewTextBoxColumn.HeaderText = "Operation";
            operationDataGridViewTextBoxColumn.Name = "operationDataGridViewTextBoxColumn";
            operationDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // shiftDataGridViewTextBoxColumn
            // 
            shiftDataGridViewTextBoxColumn.DataPropertyName = "Shift";
            shiftDataGridViewTextBoxColumn.HeaderText = "Shift";
            shiftDataGridViewTextBoxColumn.Name = "shiftDataGridViewTextBoxColumn";
            shiftDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // shiftAsStringDataGridViewTextBoxColumn
            // 
            shiftAsStringDataGridViewTextBoxColumn.DataPropertyName = "ShiftAsString";
            shiftAsStringDataGridViewTextBoxColumn.HeaderText = "ShiftAsString";
            shiftAsStringDataGridViewTextBoxColumn.Name = "shiftAsStringDataGridViewTextBoxColumn";
            shiftAsStringDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dateAsStringDataGridViewTextBoxColumn
            // 
            dateAsStringDataGridViewTextBoxColumn.DataPropertyName = "DateAsString";
            dateAsStringDataGridViewTextBoxColumn.HeaderText = "DateAsString";
            dateAsStringDataGridViewTextBoxColumn.Name = "dateAsStringDataGridViewTextBoxColumn";
            dateAsStringDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dateTimeAsStringDataGridViewTextBoxColumn
            // 
            dateTimeAsStringDataGridViewTextBoxColumn.DataPropertyName = "DateTimeAsString";
            dateTimeAsStringDataGridViewTextBoxColumn.HeaderText = "DateTimeAsString";
            dateTimeAsStringDataGridViewTextBoxColumn.Name = "dateTimeAsStringDataGridViewTextBoxColumn";
            dateTimeAsStringDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // UserControlRegistration
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            DoubleBuffered = true;
            Name = "UserControlRegistration";
            Size = new System.Drawing.Size(890, 530);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgwRegistrations).EndInit();
            ((System.ComponentModel.ISupportInitialize)workRegistrationBindingSource).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxOperationNumber;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblWorkCenterWarning;
        private System.Windows.Forms.ComboBox comboBoxOperation;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxWorkCenter;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.ComboBox comboBoxShift;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxOperationId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgwRegistrations;
        private System.Windows.Forms.BindingSource workRegistrationBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shift;
        private System.Windows.Forms.DataGridViewTextBoxColumn OpId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn WorkControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Operation;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn readerIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn workerIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberTTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn productNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn workControlDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn operationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shiftDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shiftAsStringDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateAsStringDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateTimeAsStringDataGridViewTextBoxColumn;
    }
}
