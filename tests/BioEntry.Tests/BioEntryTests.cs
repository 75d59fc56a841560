/*
 * Exercises the registration dialog FormCarInfo and DbLayer against the biostar database (users
 * and event logs) and the BioEntrySecurity database (security entries and reader settings). xUnit
 * builds a new instance for every test, so the constructor first runs Dispose to clear anything a
 * failed run left behind, then seeds the two test users with their code field. Dispose removes
 * everything again after the test. Every row a test writes is keyed to reader 9901, to the two
 * user ids, or to a reader id starting with T99, and those keys are exactly what the clean-up
 * deletes by. LastReadedId passes the newest event log id to each registration.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using HC_BioEntry_Security;
using HC_DbUtilityLibrary;
using Xunit;

namespace BioEntry.Tests
{
    /// <summary>
    /// 008's registration dialog and 005's DbLayer against the biostar and BioEntrySecurity
    /// databases of the SQL Server stand-in. The tests use reader 9901 and users 990101-990102.
    /// </summary>
    public class BioEntryTests : IDisposable
    {
        const string Biostar = "Data Source=127.0.0.1,1433;Initial Catalog=biostar;User ID=sa;Password=sa";
        const string Security = "Data Source=127.0.0.1,1433;Initial Catalog=BioEntrySecurity;User ID=sa;Password=sa";
        const int Reader = 9901;

        static object Scalar(string db, string sql, params object[] args)
        {
            using (var con = new SqlConnection(db))
            {
                con.Open();
                using (var command = new SqlCommand(sql, con))
                {
                    for (int i = 0; i < args.Length; i++)
                    {
                        command.Parameters.AddWithValue("@p" + i, args[i]);
                    }
                    return command.ExecuteScalar();
                }
            }
        }

        public BioEntryTests()
        {
            // Clears first, so rows left by an aborted earlier run cannot make the inserts below
            // collide.
            Dispose();
            Scalar(Biostar, "insert into TB_USER (nUserIdn,sUserName,sUserID) values (990101,'Mari Maasikas','990101')");
            Scalar(Biostar, "insert into TB_USER_CUSTOMINFO (nUserIdn,sFieldValue5) values (990101,'123ABC')");
            Scalar(Biostar, "insert into TB_USER (nUserIdn,sUserName,sUserID) values (990102,'Jüri Juurikas','990102')");
            Scalar(Biostar, "insert into TB_USER_CUSTOMINFO (nUserIdn,sFieldValue5) values (990102,'777XYZ')");
        }

        public void Dispose()
        {
            Scalar(Biostar, "delete from TB_EVENT_LOG where nReaderIdn=@p0", Reader);
            Scalar(Biostar, "delete from TB_USER_CUSTOMINFO where nUserIdn in (990101,990102)");
            Scalar(Biostar, "delete from TB_USER where nUserIdn in (990101,990102)");
            Scalar(Security, "delete from SecurityEntry where ReaderId like 'T99%'");
            Scalar(Security, "delete from Settings where ReaderId=@p0", Reader);
        }

        static int LastReadedId()
        {
            var id = Scalar(Biostar, "select max(nEventLogIdn) from TB_EVENT_LOG");
            // max over an empty table gives NULL, which arrives as DBNull and is turned into 0.
            return id == DBNull.Value ? 0 : (int)id;
        }

        [Fact]
        public void FormIgnoresEmptyCodeThenRegistersPersonBySUserIdAndCloses()
        {
            var form = new FormCarInfo(Reader, LastReadedId());
            form.Show();
            var register = form.GetType().GetMethod("buttonRegister_Click", BindingFlags.Instance | BindingFlags.NonPublic);
            string message = null;
            // Answers any message box with OK and keeps its text. The WinForms timer keeps ticking
            // because the modal box pumps messages.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open.GetType().Name == "MessageBoxForm")
                    {
                        message = (string)open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(open);
                        open.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();

            // Whitespace only counts as empty: no box appears and the form stays open.
            form.Controls.OfType<TextBox>().First().Text = "  ";
            register.Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.Null(message);
            Assert.False(form.IsDisposed);

            // The padding is trimmed, so the code matches the first user's sUserID.
            form.Controls.OfType<TextBox>().First().Text = " 990101 ";
            register.Invoke(form, new object[] { null, EventArgs.Empty });
            timer.Stop();

            Assert.Equal("Registreeritud Mari Maasikas", message);
            Assert.True(form.IsDisposed);
            // Exactly one log row for this reader and user, with event 45 and a creation time set.
            Assert.Equal(1, Convert.ToInt32(Scalar(Biostar, "select count(*) from TB_EVENT_LOG where nReaderIdn=@p0 and nUserID=990101 and nEventIdn=45 and createdDate is not null", Reader)));
        }

        [Fact]
        public void RegistersPersonByFieldValue5()
        {
            // '777xyz' matches the stored '777XYZ' even though the case differs.
            var name = DbLayer.RegisterCar("777xyz", Reader, LastReadedId());

            Assert.Equal("Jüri Juurikas", name);
            Assert.Equal(1, Convert.ToInt32(Scalar(Biostar, "select count(*) from TB_EVENT_LOG where nReaderIdn=@p0 and nUserID=990102", Reader)));
            var created = (DateTime)Scalar(Biostar, "select createdDate from TB_EVENT_LOG where nReaderIdn=@p0", Reader);
            // nDateTime holds createdDate as whole seconds since the Unix epoch.
            Assert.Equal((int)(created - new DateTime(1970, 1, 1)).TotalSeconds, Scalar(Biostar, "select nDateTime from TB_EVENT_LOG where nReaderIdn=@p0", Reader));
        }

        [Fact]
        public void UnknownCodeRegistersNothing()
        {
            var name = DbLayer.RegisterCar("999NOBODY", Reader, LastReadedId());

            // An unknown code returns the empty string and writes no log row.
            Assert.Equal("", name);
            Assert.Equal(0, Convert.ToInt32(Scalar(Biostar, "select count(*) from TB_EVENT_LOG where nReaderIdn=@p0", Reader)));
        }

        [Fact]
        public void SecurityEntriesOfAPeriodAreFilteredByReaderAndEmployee()
        {
            var day = new DateTime(2031, 3, 1);
            // Hour 30 is 06:00 on the following day, after the queried end of day plus one, so
            // that entry is left out of both results.
            foreach (var e in new[] { new { H = 9, R = "T99A", E = "9002" }, new { H = 7, R = "T99A", E = "9001" }, new { H = 8, R = "T99B", E = "9001" }, new { H = 30, R = "T99A", E = "9001" } })
            {
                Scalar(Security, "insert into SecurityEntry (Date,ReaderId,EmployeeId,EmployeeName,IsEntering,nEventIdn) values (@p0,@p1,@p2,'Test',1,0)", day.AddHours(e.H), e.R, e.E);
            }
            // Init must be called with the settings name before any query.
            DbLayer.Init("HC_BioEntry_Security.Properties.Settings");

            var all = DbLayer.GetSecurityEntries(day, day.AddDays(1));
            var filtered = DbLayer.GetSecurityEntries(day, day.AddDays(1), "T99A", "9001");

            // The entries come back sorted by time (hours 7, 8, 9), and Id reads the employee id
            // as a number.
            Assert.Equal(new[] { 7, 8, 9 }, all.Select(p => p.Date.Hour));
            Assert.Equal(new[] { 9001, 9001, 9002 }, all.Select(p => p.Id));
            // Only the 07:00 entry matches both reader T99A and employee 9001.
            Assert.Equal(new[] { 7 }, filtered.Select(p => p.Date.Hour));
        }

        [Fact]
        public async Task ReaderCheckingEveryScanDrawsScanOne()
        {
            // ScanAmountWithinCheck 1 means a check on every scan, so the scan number drawn can
            // only be 1.
            Scalar(Security, "insert into Settings (ReaderId,ScanAmountWithinCheck,CurrentScanNumber,CalculatedScanNumberToCheck) values (@p0,1,1,1)", Reader);
            DbLayer.Init("HC_BioEntry_Security.Properties.Settings");

            // Run on a pool thread and raced against a 20-second delay, so a LoadSettings that
            // never returns fails the test instead of hanging it.
            var load = Task.Run(() => DbLayer.LoadSettings(Reader));
            Assert.Same(load, await Task.WhenAny(load, Task.Delay(20000)));
            Assert.Equal(1, Scalar(Security, "select CalculatedScanNumberToCheck from Settings where ReaderId=@p0", Reader));
            // Loading the settings resets CurrentScanNumber to 0.
            Assert.Equal(0, Scalar(Security, "select CurrentScanNumber from Settings where ReaderId=@p0", Reader));
        }
    }
}
