using System.Windows.Forms;
using Xunit;
using static PrivaRix.Tests.Helpers;

namespace PrivaRix.Tests
{
    public class LoginTests
    {
        [Fact]
        public void WrongPinIsRefusedAndRightPinShowsRegistration()
        {
            Sql("AxaptaDbConnectionString", "DELETE FROM EMPLTABLE WHERE EMPLID=@p0", "960601");
            Sql("AxaptaDbConnectionString", "INSERT INTO EMPLTABLE (EMPLID, NAME, EMPLACTIVE, HCDOLPHINPASSWORD) VALUES (@p0, @p1, 1, @p2)", "960601", "Mari Maasikas", "6006");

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
    }
}
