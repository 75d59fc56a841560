/*
 * Starts the application. It sets the log folder, prepares the local database, the connection
 * check and the web service, and synchronizes when online. It then loops on the login dialog until
 * a password is accepted or the user cancels. Only a successful login runs FormMain as the message
 * loop. Any exception shows a message, is logged and ends the process.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Reflection;

using BRARENEX.BarcodeScanner.Forms;
using BRARENEX.BarcodeScanner.Services;


namespace BRARENEX.BarcodeScanner
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            // määrata jooksev directory
            string currentDirectory = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            // CodeBase is a URI, so it is converted to a local path before its directory is taken.
            // The logger gets this folder before any step that might fail and need logging.
            Logger.APPLICATION_PATH = currentDirectory;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // kataloog mille peab alati olemas olema
                DataService.CheckDatabase(currentDirectory);
                DataService.InitInternetConnectionCheck();
                DataService.InitWebService();

                if (DataService.IsConnected)
                {
                    // kui on internet siis sinhroniseerida see fail
                    using (FormSynchronization form = new FormSynchronization())
                    {
                        form.ShowDialog();
                    }
                }

                // äitame login
                bool logged = false;
                FormLogin formL = new FormLogin();
                // Each pass shows the dialog again. An empty password or a rejected login keeps
                // logged false and shows the error. Cancel breaks out without a message, and
                // logged stays false, so FormMain never starts.
                do
                {
                    if (formL.ShowDialog().Equals(DialogResult.OK))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // kontrollime koodi
                        string pass = formL.textBoxPassword.Text.Trim();
                        if (!string.IsNullOrEmpty(pass))
                        {
                            bool onlyMyData = formL.checkBox1.Checked;
                            logged = DataService.Login(pass, onlyMyData);
                        }
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        break;
                    }
                    if (!logged)
                    {
                        MessageBox.Show("Vale salasõna");
                    }
                } while (!logged);
                formL.Dispose();

                // kui login oli edukas siis
                if (logged)
                {
                    Application.Run(new FormMain());
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Tekkis viga, vaata log.txt");
                Logger.Log("Main", e);
                // Killing the process ends it immediately instead of returning from Main.
                Process.GetCurrentProcess().Kill();
            }
        }
    }
}
