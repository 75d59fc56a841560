/*
 * Tests work registration on an order and the problem reasons of an order. The first test seeds an
 * order with one route step, a contract and an employee, then scans the order number on a
 * registration control hosted in a form. It checks that shift, work centre, operation and number
 * are filled, registers, and reads the registration back from the grid and the report. The second
 * test reads an order without a route and its reasons. Every seed is deleted before it is
 * inserted, so reruns start from the same rows.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PrivaRix.Tests.Helpers;

namespace PrivaRix.Tests
{
    public class WorkRegistrationTests
    {
        [Fact]
        public void TtScanFillsShiftAndOperationAndRegistreeriSendsThem()
        {
            // Points AppSettings at a web host on this machine for the sending step.
            AppSettings.AxaptaUrl = "http://127.0.0.1:8081/r/";
            Sql("AxaptaDbConnectionString", "DELETE FROM PRODTABLE WHERE PRODID=@p0", "TT960621");
            Sql("AxaptaDbConnectionString", "DELETE FROM PRODROUTE WHERE PRODID=@p0", "TT960621");
            Sql("AxaptaDbConnectionString", "INSERT INTO PRODTABLE (PRODID, ITEMID, NAME, HCSHIFTNUMS) VALUES (@p0, 'PRX-621', 'Küünal', 3)", "TT960621");
            Sql("AxaptaDbConnectionString", "INSERT INTO PRODROUTE (PRODID, OPRNUM, OPRID, WRKCTRID) VALUES (@p0, 20, 'VALAMINE', 'PRX-WC')", "TT960621");
            Sql("AxaptaDbConnectionString", "DELETE FROM HCAEMPLREGISTRATIONPROD WHERE CONTRACTID=@p0", "PRX-C621");
            Sql("AxaptaDbConnectionString", "DELETE FROM PCLCONTRACTTABLE WHERE CONTRACTID=@p0", "PRX-C621");
            Sql("AxaptaDbConnectionString", "DELETE FROM EMPLTABLE WHERE EMPLID=@p0", "960621");
            Sql("AxaptaDbConnectionString", "INSERT INTO PCLCONTRACTTABLE (CONTRACTID, EMPLOYEE) VALUES (@p0, '960621')", "PRX-C621");
            Sql("AxaptaDbConnectionString", "INSERT INTO EMPLTABLE (EMPLID, NAME) VALUES (@p0, 'Mari Maasikas')", "960621");
            int hour = DateTime.Now.Hour;
            // The expected shift comes from the current hour: 6 to 13 gives 1, 14 to 21 gives 2,
            // and 22 to 23 or 0 to 5 give 3; for example, hour 23 gives 3.
            int shift = hour >= 6 && hour < 14 ? 1 : hour >= 14 && hour < 22 ? 2 : 3;

            UserControlRegistration registration = new UserControlRegistration("960621");
            using (Form form = Host(registration))
            {
                registration.ShowMe();
                PressEnter(registration, "textBoxOperationId", "TT960621");

                // The shift is shown as its SHIFT_DICTIONARY entry, not its number; the other
                // values come from the single PRODROUTE row seeded above.
                Assert.Equal(WorkRegistrationEntity.SHIFT_DICTIONARY[shift], Field<ComboBox>(registration, "comboBoxShift").SelectedItem);
                Assert.Equal("PRX-WC", Field<ComboBox>(registration, "comboBoxWorkCenter").SelectedItem);
                Assert.Equal("VALAMINE", Field<ComboBox>(registration, "comboBoxOperation").SelectedItem);
                Assert.Equal("20", Field<TextBox>(registration, "textBoxOperationNumber").Text);

                var answers = Answers(() => Call(registration, "buttonOk_Click", null, EventArgs.Empty));

                Assert.Equal(Tuple.Create("Registreeritud: TT960621, vahetus " + shift + ", operatsioon 20", Color.Black), Assert.Single(answers));
                // The one dialog opened during registration must be disposed, and the order box
                // cleared for the next scan.
                Assert.True(Assert.Single(Dialogs).IsDisposed);
                Assert.Equal(string.Empty, Field<TextBox>(registration, "textBoxOperationId").Text);
                WorkRegistrationEntity shown = Assert.Single((System.Collections.Generic.List<WorkRegistrationEntity>)Field<DataGridView>(registration, "dgwRegistrations").DataSource);
                // The date is compared with DateTime.Today, so the shown entry must carry the date
                // with no time part.
                Assert.Equal(new object[] { "TT960621", "PRX-WC", "VALAMINE", shift, DateTime.Today }, new object[] { shown.NumberTT, shown.WorkControl, shown.Operation, shown.Shift, shown.Date });
            }

            // The report filtered by the order number.
            WorkRegistrationEntity reported = Assert.Single(DbLayer.GetWorkRegistrationsReport(DateTime.Today, DateTime.Today.AddDays(1), "TT960621", "960621"));
            Assert.Equal("TT960621", reported.NumberTT);
        }

        // An order whose route has no work centre yet gets the reasons of no work centre; a reason
        // without text is not offered.
        [Fact]
        public void ProblemReasonsOfAnOrderWithoutRoute()
        {
            Sql("AxaptaDbConnectionString", "DELETE FROM PRODTABLE WHERE PRODID=@p0", "TT960623");
            Sql("AxaptaDbConnectionString", "DELETE FROM PRODROUTE WHERE PRODID=@p0", "TT960623");
            Sql("AxaptaDbConnectionString", "INSERT INTO PRODTABLE (PRODID, ITEMID, NAME, HCSHIFTNUMS) VALUES (@p0, 'PRX-623', 'Küünal', 3)", "TT960623");
            Sql("AxaptaDbConnectionString", "DELETE FROM [hc-feedback].dbo.reasons WHERE id IN (@p0, @p1)", 960623, 960624);
            // The reasons table lives in another database and is reached by its three-part name
            // over the same connection.
            Sql("AxaptaDbConnectionString", "INSERT INTO [hc-feedback].dbo.reasons (id, reason) VALUES (@p0, 'Tahi puudub'), (@p1, NULL)", 960623, 960624);

            DbLayer.ProblemsData data = DbLayer.GetProblemsDataByTT("TT960623");
            // No route means no work centre, so wId is null and is passed on as such to
            // GetReasons1.
            Assert.Equal(new[] { "TT960623", "PRX-623", null }, new[] { data.productId, data.itemId, data.wId });

            // Only the two seeded ids are kept, as the table may hold other reasons.
            var reasons = DbLayer.GetReasons1(data.wId).Where(r => r.id == 960623 || r.id == 960624);
            Assert.Equal("Tahi puudub", Assert.Single(reasons).name);
        }
    }
}
