/*
 * Provides the shared setup for the desktop-client tests and one test of the logger. WickTestBase
 * points the logger at the temp directory and DataService at a local host, and keeps a message-box
 * closer running for the test's lifetime. It also lets a test insert an employee whose id and
 * password carry a per-instance suffix. LoggerTests checks that a failed log call does not block
 * later ones.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HC_CommonLib.Services;
using Xunit;

namespace CandleWick.Tests
{
    /// <summary>
    /// Runs 002's DataService against 003's host (stubs/SyncServiceHost) and the intranet
    /// stand-in. The employee is an EMPLTABLE row that the test inserts.
    /// </summary>
    public abstract class WickTestBase : IDisposable
    {
        private const string CONNECTION = "Data Source=127.0.0.1,1433;Initial Catalog=axdb_new2;User ID=sa;Password=sa";
        /// <summary>
        /// Milliseconds cut to at most eight digits, so the ids one test instance creates differ
        /// from those of earlier runs; for example, 63 800 000 012 345 ms gives "12345". There is
        /// no zero padding, so the length varies.
        /// </summary>
        protected readonly string run = (DateTime.Now.Ticks / 10000 % 100000000).ToString();
        /// <summary>
        /// A Windows Forms timer, so its ticks run on the UI thread through whatever message loop
        /// is running, including the loop a modal box runs.
        /// </summary>
        private readonly Timer messageBoxCloser = new Timer();

        protected WickTestBase()
        {
            Logger.APPLICATION_PATH = Path.GetTempPath();
            DataService.InitWebService("127.0.0.1:8080");
            // A failed call shows DataService's modal message box; closing it lets the test fail
            // instead of waiting for a click.
            messageBoxCloser.Interval = 1000;
            messageBoxCloser.Tick += (s, e) =>
            {
                // Only forms whose type comes from the Windows Forms assembly itself are closed,
                // so the program's own forms stay open; ToList takes a copy because closing a form
                // changes OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Assembly == typeof(Form).Assembly).ToList())
                    form.Close();
            };
            messageBoxCloser.Start();
        }

        public void Dispose()
        {
            messageBoxCloser.Dispose();
        }

        protected string InsertEmployee()
        {
            using (SqlConnection con = new SqlConnection(CONNECTION))
            using (SqlCommand cmd = new SqlCommand("insert into EMPLTABLE (EMPLID, NAME, HCDOLPHINPASSWORD, DATAAREAID) values (@id, @name, @password, 'hc')", con))
            {
                con.Open();
                cmd.Parameters.AddWithValue("@id", "C" + run);
                cmd.Parameters.AddWithValue("@name", "Küünla Mari " + run);
                cmd.Parameters.AddWithValue("@password", "cw" + run);
                cmd.ExecuteNonQuery();
            }
            return "cw" + run;
        }
    }

    [Collection("DataService")]
    public class LoggerTests
    {
        [Fact]
        public void AnEntryThatFailsLeavesTheLogFileToTheNext()
        {
            Logger.APPLICATION_PATH = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "wicklog" + DateTime.Now.Ticks)).FullName;
            Assert.Throws<NullReferenceException>(() => Logger.Log(null));
            Logger.Log("GetStatus: viga");
            Assert.Contains("GetStatus: viga", File.ReadAllText(Logger.APPLICATION_PATH + "/log.txt"));
        }
    }
}
