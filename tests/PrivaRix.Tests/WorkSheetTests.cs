using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xunit;
using static PrivaRix.Tests.Helpers;

namespace PrivaRix.Tests
{
    public class WorkSheetTests
    {
        public WorkSheetTests()
        {
            AppSettings.PrinterUrl = "http://127.0.0.1:8081/r/toiming.php";
            AppSettings.PrinterName = "ZDesigner_GK420t";
            AppSettings.StoreId = string.Empty;
        }

        /// <summary>
        /// Scans a code on a shown work sheet; returns the answers shown and the pages printed.
        /// </summary>
        private static Tuple<string, Color> Scan(UserControlWorkSheet sheet, string code, out int pages)
        {
            int printed = 0;
            Field<PrintDocument>(sheet, "printDocument1").PrintPage += (s, e) => printed++;
            sheet.ShowMe();
            var answer = Assert.Single(Answers(() => PressEnter(sheet, "textBoxOperationId", code)));
            pages = printed;
            return answer;
        }

        /// <summary>
        /// Prints the sheet's last label again through a preview print controller.
        /// </summary>
        private static Bitmap PreviewPage(UserControlWorkSheet sheet)
        {
            PrintDocument document = Field<PrintDocument>(sheet, "printDocument1");
            PreviewPrintController preview = new PreviewPrintController();
            document.PrintController = preview;
            document.Print();
            return new Bitmap(Assert.Single(preview.GetPreviewPageInfo()).Image);
        }

        private static void AssertInkIn(Bitmap page, Rectangle area)
        {
            bool ink = false;
            for (int x = area.Left; x < area.Right && !ink; x++)
                for (int y = area.Top; y < area.Bottom && !ink; y++)
                    ink = page.GetPixel(x, y).GetBrightness() < 0.5f;
            Assert.True(ink, "no text at " + area);
        }

        // The label of a TT scan carries the item of the TT's production order.
        [Fact]
        public void TtScanPrintsTheSmallLabel()
        {
            AppSettings.NORVANIXPrinterName = string.Empty;
            Sql("AxaptaDbConnectionString", "DELETE FROM PRODTABLE WHERE PRODID=@p0", "TT960631");
            Sql("AxaptaDbConnectionString", "INSERT INTO PRODTABLE (PRODID, ITEMID, NAME, HCSHIFTNUMS) VALUES (@p0, '960631', 'Küünal', 3)", "TT960631");
            UserControlWorkSheet sheet = new UserControlWorkSheet("960631");
            using (Form form = Host(sheet))
            {
                int pages;
                var answer = Scan(sheet, "TT960631", out pages);

                Assert.Equal(1, pages);
                Assert.Equal(Color.Black, answer.Item2);
                string fullCode = Field<Label>(sheet, "lblFullCode").Text;
                Assert.Matches("^960631-[0-9]{14}$", fullCode);
                Assert.StartsWith("Prinditud " + fullCode, answer.Item1);
                Assert.Equal("960631", Field<Label>(sheet, "lblMainCode").Text);
                Assert.Equal("Toode 960631", Field<Label>(sheet, "lblItemName").Text);

                Bitmap page = PreviewPage(sheet);
                AssertInkIn(page, new Rectangle(12, 80, 200, 40));
                AssertInkIn(page, new Rectangle(20, 9, 100, 30));
                AssertInkIn(page, new Rectangle(20, 40, 190, 40));
                AssertInkIn(page, new Rectangle(20, 130, 190, 15));
            }
        }

        [Fact]
        public void StockGridShowsTheStoreAndRefreshesOnItsTimer()
        {
            AppSettings.StoreId = "PRX-S641";
            foreach (string table in new[] { "INVENTSUM", "INVENTTABLE", "INVENTTABLEMODULE" })
            {
                Sql("AxaptaDbConnectionString", "DELETE FROM " + table + " WHERE ITEMID=@p0", "960641");
            }
            Sql("AxaptaDbConnectionString", "DELETE FROM INVENTDIM WHERE INVENTDIMID=@p0", "PRX-D641");
            Sql("AxaptaDbConnectionString", "INSERT INTO INVENTTABLE (ITEMID, ITEMNAME) VALUES (@p0, 'Tahvelküünal')", "960641");
            Sql("AxaptaDbConnectionString", "INSERT INTO INVENTTABLEMODULE (ITEMID, MODULETYPE, UNITID) VALUES (@p0, 1, 'tk')", "960641");
            Sql("AxaptaDbConnectionString", "INSERT INTO INVENTDIM (INVENTDIMID, INVENTLOCATIONID) VALUES (@p0, 'PRX-S641')", "PRX-D641");
            Sql("AxaptaDbConnectionString", "INSERT INTO INVENTSUM (ITEMID, INVENTDIMID, AVAILPHYSICAL) VALUES (@p0, 'PRX-D641', 12.5)", "960641");
            UserControlWorkSheet sheet = new UserControlWorkSheet("960641");
            using (Form form = Host(sheet))
            {
                sheet.ShowMe();
                DataGridViewCellCollection cells = Field<DataGridView>(sheet, "dgwStoreState").Rows[0].Cells;
                Assert.Equal(new object[] { "960641", "12.50", "Tahvelküünal", "tk" }, new[] { cells[0].Value, cells[1].Value, cells[2].Value, cells[3].Value });

                Sql("AxaptaDbConnectionString", "INSERT INTO INVENTSUM (ITEMID, INVENTDIMID, AVAILPHYSICAL) VALUES (@p0, 'PRX-D641', 7.25)", "960641");
                Timer timer = Field<Timer>(sheet, "_tRefreshData");
                Assert.True(timer.Enabled);
                Assert.Equal(AppSettings.StoreStateRefreshTimeout * 1000, timer.Interval);
                Call(sheet, "tRefreshData_Tick", timer, EventArgs.Empty);

                Assert.Equal("19.75", Field<DataGridView>(sheet, "dgwStoreState").Rows[0].Cells[1].Value);
            }
        }

        [Fact]
        public void BigLabelPageCarriesItsBarcodesAndTexts()
        {
            AppSettings.NORVANIXPrinterName = "NORVANIX_Label";
            UserControlWorkSheet sheet = new UserControlWorkSheet("960632");
            using (Form form = Host(sheet))
            {
                int pages;
                Scan(sheet, "TT632", out pages);
                Assert.Equal(1, pages);

                UserControlBigPrintLabel label = Field<UserControlBigPrintLabel>(sheet, "userControlBigPrintLabel");
                string fullCode = label.labelBarcodeTop.Text;
                Assert.Matches("^TT632-[0-9]{14}$", fullCode);
                // The page is printed again: the label's parts outlive the first page.
                Bitmap page = PreviewPage(sheet);
                foreach (Panel panel in new[] { label.panelBarcodeTop, label.panelBarcodeCenterLeft, label.panelBarcodeCenter, label.panelBarcodeCenterRight, label.panelBarcodeBottom })
                {
                    AssertInkIn(page, panel.Bounds);
                }
                foreach (Label text in new[] { label.labelBarcodeTop, label.labelCode, label.labelDateTime, label.labelArtNo, label.labelWeight, label.labelBarcodeBottom })
                {
                    AssertInkIn(page, text.Bounds);
                }
                Assert.Equal("TT632", label.labelCode.Text);
            }
        }

        [Fact]
        public void FailedAnswerIsShownNotPrinted()
        {
            AppSettings.NORVANIXPrinterName = string.Empty;
            // Without a worker the intranet refuses the print.
            UserControlWorkSheet sheet = new UserControlWorkSheet(string.Empty);
            using (Form form = Host(sheet))
            {
                int pages;
                var answer = Scan(sheet, "TT633", out pages);

                Assert.Equal(0, pages);
                Assert.Equal(Tuple.Create("Töötaja või kood puudub", Color.Red), answer);
            }
        }
    }
}
