using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BurningApp.Properties;

namespace BurningApp
{
    /// <summary>
    /// Asks for the worker's PIN. It closes with OK only for the PIN of an active employee, and
    /// with Retry for any other PIN, so Program shows it again. Cancel closes the program.
    /// </summary>
    public class FormLogin : Form
    {
        private Label labelPassword;
        private TextBox textBoxPassword;
        private Button buttonOk;
        private Button buttonCancel;
        private Label labelError;
        private IContainer components = null;

        public FormLogin()
        {
            InitializeComponent();
            labelError.Visible = false;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            textBoxPassword.Text = textBoxPassword.Text.Trim();
            if (checkPassword(textBoxPassword.Text))
            {
                labelError.Visible = false;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                labelError.Visible = true;
                textBoxPassword.Text = string.Empty;
                this.DialogResult = DialogResult.Retry;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The PIN is checked as the other programs of the suite check it: an active employee in
        /// Axapta's EMPLTABLE with this HCDOLPHINPASSWORD. Axapta's database is on the same server.
        /// </summary>
        private bool checkPassword(string pin)
        {
            var ret = false;
            using (var con = new SqlConnection(Settings.Default.Db1))
            {
                con.Open();
                using (var command = new SqlCommand("SELECT [EMPLID],[NAME] FROM [axdb_new2].[dbo].[EMPLTABLE] WHERE [HCDOLPHINPASSWORD]=@pin AND [EMPLACTIVE]=1", con))
                {
                    command.Parameters.AddWithValue("@pin", pin);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            ret = true;
                        }
                    }
                }
            }
            return ret;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPassword.Location = new System.Drawing.Point(12, 15);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(60, 20);
            this.labelPassword.TabIndex = 3;
            this.labelPassword.Text = "Parool";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPassword.Location = new System.Drawing.Point(96, 12);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(174, 26);
            this.textBoxPassword.TabIndex = 0;
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOk.Location = new System.Drawing.Point(96, 74);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(84, 28);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "Sisene";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(186, 74);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(84, 28);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Katkesta";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelError
            // 
            this.labelError.AutoSize = true;
            this.labelError.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelError.ForeColor = System.Drawing.Color.Red;
            this.labelError.Location = new System.Drawing.Point(92, 46);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(110, 20);
            this.labelError.TabIndex = 4;
            this.labelError.Text = "Vale parool";
            // 
            // FormLogin
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 114);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HC Burning App";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
