/*
 * Drives the candle-burning forms against the measurment database, calling their private handlers
 * and reading their private fields by reflection. NewBurning writes a burning in group 99 with its
 * candles and records its id. Dispose, which xUnit calls after each test, deletes the
 * measurements, then the candles, then the burning for every recorded id. Open creates a FormMain
 * first, because FormEnterData is built from the row FormMain lists and from FormMain's field
 * list; a burning can therefore be opened only while it is due for a check. Enter fills the form's
 * data controls in their order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BurningApp;
using Xunit;

namespace BurningApp.Tests
{
    /// <summary>
    /// Drives 001's forms against the measurment database of the SQL Server stand-in. Each test
    /// makes its own burning and deletes it again.
    /// </summary>
    [Collection("BurningApp")]
    public class BurningTests : IDisposable
    {
        const string Db = "Data Source=127.0.0.1,1433;Initial Catalog=measurment;User ID=sa;Password=sa";
        /// <summary>
        /// Ids of the burnings this test made, so that Dispose can delete them.
        /// </summary>
        readonly List<int> burnIds = new List<int>();

        static object Get(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        static void Call(object o, string name)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        static object Scalar(string sql, params object[] args)
        {
            using (var con = new SqlConnection(Db))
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

        /// <summary>A burning whose first candle event was minutesAgo ago, with its candles.</summary>
        int NewBurning(int minutesAgo, int candles, int smolder)
        {
            var start = DateTime.Now.AddMinutes(-minutesAgo).AddMilliseconds(-new Random().Next(1000));
            // Whole seconds only, so the stored first_candle_event equals the @p0 the select below
            // matches on.
            start = start.AddTicks(-(start.Ticks % TimeSpan.TicksPerSecond));
            // firstint 30 puts the first check 30 minutes after the start, which the ending test
            // relies on.
            Scalar("insert into burning_new (production_time,group_nr,first_candle_event,burnerID,check_time,firstint,smolder) values (@p0,99,@p0,0,60,30,@p1)", start, smolder);
            // max(burnID) together with the exact start finds the row just inserted.
            var burnId = Convert.ToInt32(Scalar("select max(burnID) from burning_new where group_nr=99 and first_candle_event=@p0", start));
            burnIds.Add(burnId);
            for (int nr = 1; nr <= candles; nr++)
            {
                Scalar("insert into candles_new (burnID,candle_nr) values (@p0,@p1)", burnId, nr);
            }
            return burnId;
        }

        static DataRow ListedRow(FormMain main, int burnId)
        {
            // Returns null when FormMain does not list the burning.
            return ((DataTable)Get(main, "burnings")).Rows.Cast<DataRow>().FirstOrDefault(r => (int)r["burnID"] == burnId);
        }

        static FormEnterData Open(int burnId)
        {
            var main = new FormMain();
            return new FormEnterData(ListedRow(main, burnId), (List<FieldData>)Get(main, "fields"));
        }

        static void Enter(FormEnterData form, params string[] values)
        {
            var controls = (List<UserControlData>)Get(form, "dataControls");
            for (int i = 0; i < values.Length; i++)
            {
                // The first TextBox of each data control gets the value with the same index.
                controls[i].Controls.OfType<TextBox>().First().Text = values[i];
            }
        }

        public void Dispose()
        {
            foreach (var burnId in burnIds)
            {
                // Measurements go first, then candles, then the burning, because each delete
                // selects through the rows of the next table.
                Scalar("delete from measurment_new where candleid in (select candleID from candles_new where burnID=@p0)", burnId);
                Scalar("delete from candles_new where burnID=@p0", burnId);
                Scalar("delete from burning_new where burnID=@p0", burnId);
            }
        }

        [Fact]
        public void LoginAcceptsOnlyAnActiveEmployeesPin()
        {
            // Writes to axdb_new2 through this connection by a three-part name. Both test
            // employees are removed here first and again at the end.
            Scalar("delete from axdb_new2.dbo.EMPLTABLE where EMPLID in ('BT9001','BT9002')");
            Scalar("insert into axdb_new2.dbo.EMPLTABLE (EMPLID,NAME,HCDOLPHINPASSWORD,EMPLACTIVE) values ('BT9001','Mari','90017',1)");
            Scalar("insert into axdb_new2.dbo.EMPLTABLE (EMPLID,NAME,HCDOLPHINPASSWORD,EMPLACTIVE) values ('BT9002','Jüri','90027',0)");
            var login = new FormLogin();
            var password = (TextBox)Get(login, "textBoxPassword");

            password.Text = "90027";
            Call(login, "buttonOk_Click");
            // The inactive employee's PIN is answered with Retry.
            Assert.Equal(DialogResult.Retry, login.DialogResult);

            password.Text = " 90017 ";
            Call(login, "buttonOk_Click");
            // Surrounding spaces are trimmed, and the active employee's PIN is accepted.
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Scalar("delete from axdb_new2.dbo.EMPLTABLE where EMPLID in ('BT9001','BT9002')");
        }

        [Fact]
        public void MainListsOnlyBurningsDueForACheck()
        {
            var due = NewBurning(50, 1, 0);
            var notYet = NewBurning(10, 1, 0);
            var checkedLately = NewBurning(50, 1, 0);
            // Of the two 50-minute burnings, only the one checked 20 minutes ago drops out; the
            // burning started 10 minutes ago is not due yet.
            Scalar("update burning_new set last_check=@p0 where burnID=@p1", DateTime.Now.AddMinutes(-20), checkedLately);

            var main = new FormMain();

            Assert.NotNull(ListedRow(main, due));
            Assert.Null(ListedRow(main, notYet));
            Assert.Null(ListedRow(main, checkedLately));
        }

        [Fact]
        public void SavingAMeasurementInsertsItAndMovesToTheNextCandle()
        {
            var burnId = NewBurning(50, 2, 0);
            var form = Open(burnId);
            // Values in control order, with decimal commas.
            Enter(form, "kõver", "12,5", "21", "0,3");

            Call(form, "buttonOk_Click");

            using (var con = new SqlConnection(Db))
            {
                con.Open();
                var command = new SqlCommand("select m.wick_form, m.flame_height, m.room_temp, m.wind_speed, m.burn_time from measurment_new as m, candles_new as c where c.candleID=m.candleid and c.burnID=@burnId and c.candle_nr=1", con);
                command.Parameters.AddWithValue("@burnId", burnId);
                using (var reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal("kõver", reader.GetString(0));
                    Assert.Equal(12.5, Convert.ToDouble(reader[1]), 3);
                    Assert.Equal(21, Convert.ToDouble(reader[2]), 3);
                    Assert.Equal(0.3, Convert.ToDouble(reader[3]), 3);
                    // Seconds since the first candle event: 50 minutes and a little.
                    Assert.InRange(Convert.ToInt32(reader[4]), 3000, 3060);
                    Assert.False(reader.Read());
                }
            }
            // After saving, the form has moved on to candle 2 of 2.
            Assert.StartsWith("Küünal 2 kokku 2", ((GroupBox)Get(form, "groupBoxMain")).Text);
        }

        [Fact]
        public void HistoryLabelsAReadingWithTheTimeSinceLighting()
        {
            var burnId = NewBurning(50, 1, 0);
            // Lit at 09:53 the day before and read 97 minutes later, so the expected label is
            // candle 1 at 01:37.
            var lit = DateTime.Today.AddDays(-1).AddHours(9).AddMinutes(53);
            Scalar("update burning_new set first_candle_event=@p0 where burnID=@p1", lit, burnId);
            Scalar("insert into measurment_new (candleID,measure_time,wick_form) select candleID,@p0,'sirge' from candles_new where burnID=@p1", lit.AddMinutes(97), burnId);

            var history = (DataTable)((DataGridView)Get(Open(burnId), "dataGridViewHistory")).DataSource;

            Assert.Equal("1 - 01:37", history.Columns[1].ColumnName);
        }

        [Fact]
        public void EndingTheLastCandleStoresSmolderAndWritesTheNextCheck()
        {
            var burnId = NewBurning(50, 1, 1);
            var start = (DateTime)Scalar("select first_candle_event from burning_new where burnID=@p0", burnId);
            var form = Open(burnId);
            Enter(form, "sirge", "10", "20", "0");
            // Answers the modal dialogs the Kustunud button opens: the question with Yes, the
            // final smolder form with 2,5.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open is FormEnterFinalSmolderData)
                    {
                        ((TextBox)Get(open, "textBoxSmolder")).Text = "2,5";
                        Call(open, "buttonOk_Click");
                    }
                    else if (open.GetType().Name == "MessageBoxForm")
                    {
                        open.DialogResult = DialogResult.Yes;
                    }
                }
            };
            timer.Start();

            // Returns once the timer has answered the handler's modal dialogs.
            Call(form, "buttonEnded_Click");
            timer.Stop();

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(2.5, Convert.ToDouble(Scalar("select final_smolder from candles_new where burnID=@p0 and candle_nr=1", burnId)), 3);
            // burn_time is in minutes, about 50 since the first candle event.
            Assert.InRange(Convert.ToDouble(Scalar("select burn_time from candles_new where burnID=@p0 and candle_nr=1", burnId)), 50, 51);
            // First check: firstint (30) minutes after the first candle event.
            var lastCheck = (DateTime)Scalar("select last_check from burning_new where burnID=@p0", burnId);
            Assert.Equal(start.AddMinutes(30), lastCheck, TimeSpan.FromSeconds(1));
        }

        [Fact]
        public void InversedTablePivotsLabelsToColumns()
        {
            var table = new DataTable();
            table.Columns.Add("Põlemis aeg");
            table.Columns.Add("Temp.", typeof(decimal));
            table.Rows.Add("2 - 01:00", 21.5m);
            table.Rows.Add("1 - 00:30", 20m);

            // The label values become columns in row order, and every other column becomes a row
            // that starts with its own name.
            var inversed = FormEnterData.GetInversedDataTable(table, "Põlemis aeg");

            Assert.Equal(new[] { "Põlemis aeg", "2 - 01:00", "1 - 00:30" }, inversed.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(1, inversed.Rows.Count);
            // The values come back as strings, and 21.5m is written as '21,5'.
            Assert.Equal(new object[] { "Temp.", "21,5", "20" }, inversed.Rows[0].ItemArray);

            table.Rows.Add("1 - 00:30", 19m);
            // A repeated label, '1 - 00:30', would make a duplicate column, and the method throws
            // a plain Exception.
            Assert.Throws<Exception>(() => FormEnterData.GetInversedDataTable(table, "Põlemis aeg"));
        }
    }
}
