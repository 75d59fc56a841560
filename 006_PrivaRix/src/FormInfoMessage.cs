using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrivaRix
{
    /// <summary>
    /// Shows one answer to the worker: black for info, red for an error.
    /// </summary>
    public partial class FormInfoMessage : Form
    {
        public FormInfoMessage()
        {
            InitializeComponent();
        }

        public void SetFontColor(Color color)
        {
            labelMessage.ForeColor = color;
        }

        public void SetText(string text)
        {
            labelMessage.Text = text;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
