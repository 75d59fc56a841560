using System.Windows.Forms;

namespace HC_CandleWick
{
    /// <summary>
    /// Password dialog: OK hands the password in textBoxPassword to the caller, Cancel ends the login.
    /// </summary>
    public partial class FormLogin : Form
    {
        public FormLogin()
        {
            InitializeComponent();
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            // Each showing starts with an empty password box.
            if (Visible)
                textBoxPassword.Text = string.Empty;
            base.OnVisibleChanged(e);
        }
    }
}
