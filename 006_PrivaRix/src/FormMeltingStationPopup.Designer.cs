namespace PrivaRix
{
    partial class FormMeltingStationPopup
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelNumOfBags = new System.Windows.Forms.Label();
            this.buttonDone = new System.Windows.Forms.Button();
            this.panelBg = new System.Windows.Forms.Panel();
            this.panelBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelNumOfBags
            // 
            this.labelNumOfBags.AutoSize = true;
            this.labelNumOfBags.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelNumOfBags.Location = new System.Drawing.Point(69, 129);
            this.labelNumOfBags.Name = "labelNumOfBags";
            this.labelNumOfBags.Size = new System.Drawing.Size(163, 42);
            this.labelNumOfBags.TabIndex = 0;
            this.labelNumOfBags.Text = "{0} kotte";
            // 
            // buttonDone
            // 
            this.buttonDone.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.buttonDone.Location = new System.Drawing.Point(160, 337);
            this.buttonDone.Name = "buttonDone";
            this.buttonDone.Size = new System.Drawing.Size(75, 23);
            this.buttonDone.TabIndex = 3;
            this.buttonDone.Text = "OK";
            this.buttonDone.UseVisualStyleBackColor = true;
            this.buttonDone.Click += new System.EventHandler(this.buttonDone_Click);
            // 
            // panelBg
            // 
            this.panelBg.Controls.Add(this.labelNumOfBags);
            this.panelBg.Location = new System.Drawing.Point(47, 16);
            this.panelBg.Name = "panelBg";
            this.panelBg.Size = new System.Drawing.Size(300, 300);
            this.panelBg.TabIndex = 4;
            // 
            // FormMeltingStationPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 372);
            this.ControlBox = false;
            this.Controls.Add(this.panelBg);
            this.Controls.Add(this.buttonDone);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormMeltingStationPopup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kotte vannis";
            this.TopMost = true;
            this.panelBg.ResumeLayout(false);
            this.panelBg.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelNumOfBags;
        private System.Windows.Forms.Button buttonDone;
        private System.Windows.Forms.Panel panelBg;
    }
}
