using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BurningApp.Properties;

namespace BurningApp
{
    /// <summary>
    /// Asks for the final smolder value of one ended candle and stores it on that candle's
    /// candles_new row.
    /// </summary>
    public class FormEnterFinalSmolderData : Form
    {
        private string burnId;
        private int candleNr;
        private Label labelSmolder;
        private TextBox textBoxSmolder;
        private Button buttonOk;
        private Label labelError;
        private IContainer components = null;

        public FormEnterFinalSmolderData(string burnId, int candleNr)
        {
            InitializeComponent();

            this.burnId = burnId;
            this.candleNr = candleNr;
            this.Text = "Küünal " + candleNr + " " + burnId;
            labelError.Visible = false;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                var v = 0f;
                // As in FormEnterData, text that cannot be parsed is stored as 0.
                float.TryParse(textBoxSmolder.Text.Trim(), NumberStyles.Any, null, out v);
                using (var con = new SqlConnection(Settings.Default.Db1))
                {
                    con.Open();
                    using (var command = new SqlCommand("update candles_new set final_smolder=@smolder where burnid=@burnId and candle_nr=@candleNr", con))
                    {
                        command.Parameters.AddWithValue("@smolder", v);
                        command.Parameters.AddWithValue("@burnId", burnId);
                        command.Parameters.AddWithValue("@candleNr", candleNr);
                        command.ExecuteNonQuery();
                    }
                }
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                labelError.Visible = true;
            }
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
            this.labelSmolder = new System.Windows.Forms.Label();
            this.textBoxSmolder = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.labelError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelSmolder
            // 
            this.labelSmolder.AutoSize = true;
            this.labelSmolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSmolder.Location = new System.Drawing.Point(12, 15);
            this.labelSmolder.Name = "labelSmolder";
            this.labelSmolder.Size = new System.Drawing.Size(130, 20);
            this.labelSmolder.TabIndex = 2;
            this.labelSmolder.Text = "Lõplik hõõgumine";
            // 
            // textBoxSmolder
            // 
            this.textBoxSmolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSmolder.Location = new System.Drawing.Point(165, 12);
            this.textBoxSmolder.Name = "textBoxSmolder";
            this.textBoxSmolder.Size = new System.Drawing.Size(120, 26);
            this.textBoxSmolder.TabIndex = 0;
            // 
            // buttonOk
            // 
            this.buttonOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOk.Location = new System.Drawing.Point(201, 50);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(84, 28);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "Salvesta";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelError
            // 
            this.labelError.AutoSize = true;
            this.labelError.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelError.ForeColor = System.Drawing.Color.Red;
            this.labelError.Location = new System.Drawing.Point(12, 54);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(120, 20);
            this.labelError.TabIndex = 3;
            this.labelError.Text = "Ei salvestatud";
            // 
            // FormEnterFinalSmolderData
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 90);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxSmolder);
            this.Controls.Add(this.labelSmolder);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEnterFinalSmolderData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HC Burning App";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
