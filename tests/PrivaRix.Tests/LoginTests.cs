/*
 * Tests employee login on the main window in three ways: by a PIN typed into a shown form, by a
 * fingerprint event row that the reader's polling timer finds, and by the logout timer clearing
 * the session. Each test first replaces its employee row, then reads the worker label and the
 * content panel, where a logged-in employee sees exactly one registration control.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static PrivaRix.Tests.Helpers;

namespace PrivaRix.Tests
{
    public class LoginTests
    {
        private static void Worker(string id, string name, string pin)
        {
            // Deleting first lets the insert succeed on every rerun.
            Sql("AxaptaDbConnectionString", "DELETE FROM EMPLTABLE WHERE EMPLID=@p0", id);
            Sql("AxaptaDbConnectionString", "INSERT INTO EMPLTABLE (EMPLID, NAME, EMPLACTIVE, HCDOLPHINPASSWORD) VALUES (@p0, @p1, 1, @p2)", id, name, pin);
        }

        [Fact]
        public void WrongPinIsRefusedAndRightPinShowsRegistration()
        {
            Worker("960601", "Mari Maasikas", "6006");

            using (FormMain form = new FormMain())
            {
                form.Show();
                Panel content = Field<Panel>(form, "panelContent");

                PressEnter(form, "textBoxPin", "6007");
                Assert.Equal("Vale PIN kood!", Field<Label>(form, "labelInfo").Text);
                Assert.Empty(content.Controls);

                PressEnter(form, "textBoxPin", "6006");
                Assert.Equal("Mari Maasikas", Field<Label>(form, "labelWorker").Text);
                Assert.IsType<UserControlRegistration>(Assert.Single(content.Controls));
            }
        }

        [Fact]
        public void FingerprintEventOfTheReaderLogsIn()
        {
            Worker("960602", "Jüri Juurikas", "6008");
            Sql("BiostarDbConnectionString", "DELETE FROM TB_EVENT_LOG WHERE nReaderIdn=@p0", 960602);

            using (FormMain form = new FormMain())
            {
                form.Show();
                // The device id is set after the form is built and before the tick, so the tick
                // looks for events of this reader.
                AppSettings.DeviceId = 960602;
                // nUserID matches the EMPLID inserted above, which ties the event to that
                // employee.
                Sql("BiostarDbConnectionString", "INSERT INTO TB_EVENT_LOG (nDateTime, nReaderIdn, nEventIdn, nUserID, nIsLog, nTNAEvent, nIsUseTA, nType, createdDate) VALUES (-1, @p0, 55, 960602, 0, 0, 255, 1, GETDATE())", 960602);
                // The timer handler is called directly instead of waiting for the timer to fire.
                Call(form, "tFingerprint_Tick", null, EventArgs.Empty);

                Assert.Equal("Jüri Juurikas", Field<Label>(form, "labelWorker").Text);
                Assert.IsType<UserControlRegistration>(Assert.Single(Field<Panel>(form, "panelContent").Controls));
            }
        }

        [Fact]
        public void LogoutTimerLogsTheWorkerOut()
        {
            Worker("960603", "Mari Maasikas", "6009");

            using (FormMain form = new FormMain())
            {
                form.Show();
                PressEnter(form, "textBoxPin", "6009");
                // The logout timer and its handler are static, so both are reached without an
                // instance, and the timer is passed as sender.
                Timer logout = (Timer)typeof(FormMain).GetField("_tLogout", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

                typeof(FormMain).GetMethod("tLogout_Tick", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { logout, EventArgs.Empty });

                Assert.Equal(string.Empty, Field<Label>(form, "labelWorker").Text);
                Assert.Empty(Field<Panel>(form, "panelContent").Controls);
            }
        }
    }
}
