using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using HC_BioEntry_Security.Properties;

namespace HC_BioEntry_Security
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
            Application.Run(new FormCarInfo(Settings.Default.ReaderId, GetLastReadedId()));
        }

        /// <summary>
        /// The highest event id in BioStar's event log, or 0 when the log is empty.
        /// </summary>
        static int GetLastReadedId()
        {
            using (SqlConnection conn = new SqlConnection(Settings.Default.BiostarDbConnectionString))
            {
                conn.Open();
                using (SqlCommand comm = new SqlCommand("SELECT MAX([nEventLogIdn]) FROM [TB_EVENT_LOG]", conn))
                {
                    object id = comm.ExecuteScalar();
                    return id == DBNull.Value ? 0 : (int)id;
                }
            }
        }
    }
}
