/*
 * Shows the login dialog until it returns OK or Cancel, then runs the main form only after OK.
 */
using System;
using System.Windows.Forms;

namespace BurningApp
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var loginSucessful = false;
            var loginForm = new FormLogin();
            var result = loginForm.ShowDialog();
            // Any other result from the login dialog shows it again; Cancel ends the program
            // without opening the main form.
            while (!(result == DialogResult.Cancel))
            {
                if (result == DialogResult.OK)
                {
                    loginSucessful = true;
                    break;
                }
                result = loginForm.ShowDialog();
            }
            if (loginSucessful)
            {
                Application.Run(new FormMain());
            }
        }
    }
}
