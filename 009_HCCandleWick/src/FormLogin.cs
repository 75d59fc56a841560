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
    }
}
