using System.Windows.Forms;

namespace HC_CandleWick
{
    partial class UserControlDataGrid
    {
        private DataGrid dataGridCheck;
        private DataGridTableStyle dataGridTableStyle1;
        private DataGridTextBoxColumn dataGridTextBoxColumn1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            dataGridCheck = new DataGrid();
            dataGridTableStyle1 = new DataGridTableStyle();
            SuspendLayout();
            //
            // dataGridCheck
            // 
            dataGridCheck.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            dataGridCheck.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            dataGridCheck.Location = new System.Drawing.Point(0, 0);
            dataGridCheck.Name = "dataGridCheck";
            dataGridCheck.RowHeadersVisible = false;
            dataGridCheck.Size = new System.Drawing.Size(406, 330);
            dataGridCheck.TabIndex = 11;
            dataGridCheck.TableStyles.Add(dataGridTableStyle1);
            dataGridCheck.TabStop = false;
            //
            // UserControlDataGrid
            //
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(dataGridCheck);
            Name = "UserControlDataGrid";
            Size = new System.Drawing.Size(406, 330);
            ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components = null;
    }
}
