/*
 * Drives a UserControlWorkSheet hosted in a form through its scan box and checks what it shows,
 * what it sends to the print queue and what it reads from the database. Each test seeds or clears
 * rows with Sql, builds a sheet for a worker code, hosts it, then presses Enter with a code in the
 * operation box. Printing is checked in two ways. One is a PrintPage counter hooked onto the
 * sheet's private print document. The other is the PDF the queue leaves in ~/PDF, which
 * PrintedPage rasterises so that AssertInkIn can look for dark pixels where each text should
 * stand.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PrivaRix.Tests.Helpers;

namespace PrivaRix.Tests
{
    public class WorkSheetTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so these static settings are put back before
        /// each one. The NORVANIX printer name is not reset here, so every test that prints sets it
        /// itself.
        /// </summary>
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
            // Each call adds a new handler around its own local counter, so the pages one Scan
            // reports are only those printed during that call, even on a sheet scanned before.
            Field<PrintDocument>(sheet, "printDocument1").PrintPage += (s, e) => printed++;
            sheet.ShowMe();
            // Assert.Single fails the scan unless exactly one answer, a text and a colour, was
            // collected during the key press.
            var answer = Assert.Single(Answers(() => PressEnter(sheet, "textBoxOperationId", code)));
            // The count is read right after PressEnter returns, so only pages printed before the
            // press finished are counted.
            pages = printed;
            return answer;
        }

        /// <summary>
        /// Path.Combine throws on a null first argument, so HOME must be set for this class to
        /// load.
        /// </summary>
        private static readonly string PdfFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        private static string[] Pdfs()
        {
            // A missing folder counts as holding no PDFs, so a first print that creates the folder
            // still shows up as new.
            return Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf") : new string[0];
        }

        /// <summary>
        /// The page that the program sent to the printer's queue since the PDFs given: cups-pdf's
        /// file in ~/PDF, rendered by Ghostscript at 100 dots an inch, one pixel a page unit.
        /// </summary>
        private static Bitmap PrintedPage(string[] before)
        {
            string png = Path.GetTempFileName();
            // The sleep sits in the loop's step part and so also runs after each continue, giving
            // up to 100 tries 200 ms apart, about 20 seconds of polling.
            for (int i = 0; i < 100; i++, System.Threading.Thread.Sleep(200))
            {
                // Only the first file not in before is taken, so before must be snapshotted just
                // ahead of the print being checked.
                string pdf = Pdfs().Except(before).FirstOrDefault();
                if (pdf == null)
                    continue;
                // The pause gives the queue time to finish writing the PDF before Ghostscript
                // reads it.
                System.Threading.Thread.Sleep(500);
                // -dBATCH and -dNOPAUSE make gs exit on its own once it has rendered, which is
                // what lets WaitForExit return.
                Process gs = Process.Start(new ProcessStartInfo("gs", "-q -dSAFER -dNOPAUSE -dBATCH -sDEVICE=pnggray -r100 -sOutputFile=" + png + " " + pdf) { UseShellExecute = false });
                gs.WaitForExit();
                // A non-zero exit, such as for a file still being written, leads to another try on
                // the same file after the 200 ms sleep.
                if (gs.ExitCode == 0)
                    return new Bitmap(png);
            }
            throw new Xunit.Sdk.XunitException("no page reached " + PdfFolder);
        }

        private static void AssertInkIn(Bitmap page, Rectangle area)
        {
            // Coordinates are hundredths of an inch on the page, which equal pixels at 100 dpi.
            // The loops stop at the first pixel below half brightness. GetPixel throws outside the
            // bitmap, so the area must lie within the page.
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
            // Cleared here because the big-label test sets it and the static value would otherwise
            // carry over into this test.
            AppSettings.NORVANIXPrinterName = string.Empty;
            // The old row is deleted first so that the insert cannot collide with one left by an
            // earlier run.
            Sql("AxaptaDbConnectionString", "DELETE FROM PRODTABLE WHERE PRODID=@p0", "TT960631");
            Sql("AxaptaDbConnectionString", "INSERT INTO PRODTABLE (PRODID, ITEMID, NAME, HCSHIFTNUMS) VALUES (@p0, '960631', 'Küünal', 3)", "TT960631");
            UserControlWorkSheet sheet = new UserControlWorkSheet("960631");
            using (Form form = Host(sheet))
            {
                int pages;
                string[] before = Pdfs();
                var answer = Scan(sheet, "TT960631", out pages);

                Assert.Equal(1, pages);
                Assert.Equal(Color.Black, answer.Item2);
                string fullCode = Field<Label>(sheet, "lblFullCode").Text;
                // The full code is the item, a dash and 14 digits. The reprint below scans it
                // back.
                Assert.Matches("^960631-[0-9]{14}$", fullCode);
                Assert.StartsWith("Prinditud " + fullCode, answer.Item1);
                // Exactly one dialog was opened during the scan, and it must already be disposed
                // by the time the answer is checked.
                Assert.True(Assert.Single(Dialogs).IsDisposed);
                Assert.Equal("960631", Field<Label>(sheet, "lblMainCode").Text);
                // The shown name is not the NAME column 'Küünal' inserted above.
                Assert.Equal("Toode 960631", Field<Label>(sheet, "lblItemName").Text);

                Bitmap page = PrintedPage(before);
                // Each rectangle, in page units, must hold at least one dark pixel.
                AssertInkIn(page, new Rectangle(12, 80, 200, 40));
                AssertInkIn(page, new Rectangle(20, 9, 100, 30));
                AssertInkIn(page, new Rectangle(20, 40, 190, 40));
                AssertInkIn(page, new Rectangle(20, 130, 190, 15));
                // The time of the date, at the right of its box.
                AssertInkIn(page, new Rectangle(195, 14, 44, 13));

                // A reprint of the printed batch prints that batch again.
                before = Pdfs();
                answer = Scan(sheet, fullCode, out pages);
                Assert.Equal(1, pages);
                Assert.StartsWith("Prinditud " + fullCode, answer.Item1);
                // An unchanged full code shows that the reprint made no new 14-digit batch number.
                Assert.Equal(fullCode, Field<Label>(sheet, "lblFullCode").Text);
                // Only the bottom text band is checked on the reprinted page.
                AssertInkIn(PrintedPage(before), new Rectangle(20, 130, 190, 15));
            }
        }

        [Fact]
        public void StockGridShowsTheStoreAndRefreshesOnItsTimer()
        {
            // Only stock at this location is shown in the grid. It matches the INVENTLOCATIONID of
            // the dim row inserted below.
            AppSettings.StoreId = "PRX-S641";
            foreach (string table in new[] { "INVENTSUM", "INVENTTABLE", "INVENTTABLEMODULE" })
            {
                Sql("AxaptaDbConnectionString", "DELETE FROM " + table + " WHERE ITEMID=@p0", "960641");
            }
            Sql("AxaptaDbConnectionString", "DELETE FROM INVENTDIM WHERE INVENTDIMID=@p0", "PRX-D641");
            Sql("AxaptaDbConnectionString", "INSERT INTO INVENTTABLE (ITEMID, ITEMNAME) VALUES (@p0, 'Tahvelküünal')", "960641");
            Sql("AxaptaDbConnectionString", "INSERT INTO INVENTTABLEMODULE (ITEMID, MODULETYPE, UNITID) VALUES (@p0, 1, 'tk')", "960641");
            Sql("AxaptaDbConnectionString", "INSERT INTO INVENTDIM (INVENTDIMID, INVENTLOCATIONID) VALUES (@p0, 'PRX-S641')", "PRX-D641");
            // 12.5 is expected back in the grid as the text "12.50".
            Sql("AxaptaDbConnectionString", "INSERT INTO INVENTSUM (ITEMID, INVENTDIMID, AVAILPHYSICAL) VALUES (@p0, 'PRX-D641', 12.5)", "960641");
            UserControlWorkSheet sheet = new UserControlWorkSheet("960641");
            using (Form form = Host(sheet))
            {
                sheet.ShowMe();
                DataGridViewCellCollection cells = Field<DataGridView>(sheet, "dgwStoreState").Rows[0].Cells;
                // The grid's first row holds item, quantity as two-decimal text, name and unit.
                Assert.Equal(new object[] { "960641", "12.50", "Tahvelküünal", "tk" }, new[] { cells[0].Value, cells[1].Value, cells[2].Value, cells[3].Value });

                // This is a second stock row for the same item and dim, which the grid must add to
                // the first.
                Sql("AxaptaDbConnectionString", "INSERT INTO INVENTSUM (ITEMID, INVENTDIMID, AVAILPHYSICAL) VALUES (@p0, 'PRX-D641', 7.25)", "960641");
                Timer timer = Field<Timer>(sheet, "_tRefreshData");
                // The private tick handler is called directly instead of waiting on the timer's
                // interval.
                Call(sheet, "tRefreshData_Tick", timer, EventArgs.Empty);

                // 12.5 + 7.25 = 19.75, shown as two-decimal text.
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
                string[] before = Pdfs();
                // This test sets up no PRODTABLE row for TT632, yet the scan must still print one
                // page.
                Scan(sheet, "TT632", out pages);
                Assert.Equal(1, pages);

                UserControlBigPrintLabel label = Field<UserControlBigPrintLabel>(sheet, "userControlBigPrintLabel");
                string fullCode = label.labelBarcodeTop.Text;
                Assert.Matches("^TT632-[0-9]{14}$", fullCode);
                // The label's parts lie on its panel, printed at the label's size.
                Bitmap page = PrintedPage(before);
                // Part positions are in panel coordinates. With a 400-wide label and an 800-wide
                // panel the x scale is 0.5, so a part at Left 100 is looked for from x 50 on the
                // page.
                SizeF scale = new SizeF((float)label.Width / label.panelToPrintNew.Width, (float)label.Height / label.panelToPrintNew.Height);
                foreach (Control part in new Control[] { label.panelBarcodeTop, label.panelBarcodeCenterLeft, label.panelBarcodeCenter, label.panelBarcodeCenterRight, label.panelBarcodeBottom,
                    label.labelBarcodeTop, label.labelCode, label.labelDateTime, label.labelArtNo, label.labelWeight, label.labelBarcodeBottom })
                {
                    // Rectangle.Round turns the scaled float bounds into the whole pixels that
                    // AssertInkIn walks.
                    AssertInkIn(page, Rectangle.Round(new RectangleF(part.Left * scale.Width, part.Top * scale.Height, part.Width * scale.Width, part.Height * scale.Height)));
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

                // A refused scan must not reach the print document at all.
                Assert.Equal(0, pages);
                Assert.Equal(Tuple.Create("Töötaja või kood puudub", Color.Red), answer);

                // A code that is no TT and has no dash is answered the same way.
                answer = Scan(sheet, "960637", out pages);
                Assert.Equal(Tuple.Create("Töötaja või kood puudub", Color.Red), answer);
                // The one dialog opened over both scans is closed by their end.
                Assert.True(Assert.Single(Dialogs).IsDisposed);
            }

            // An item-batch code that does not split in two is not printed, and said so in red.
            Sql("AxaptaDbConnectionString", "DELETE FROM PRODTABLE WHERE PRODID=@p0", "TT960634");
            // The item id already holds a dash, so the full code becomes 7639-1- followed by the
            // batch digits. That is the text the answer quotes after its opening words.
            Sql("AxaptaDbConnectionString", "INSERT INTO PRODTABLE (PRODID, ITEMID, NAME, HCSHIFTNUMS) VALUES (@p0, '7639-1', 'Küünal', 3)", "TT960634");
            sheet = new UserControlWorkSheet("960634");
            using (Form form = Host(sheet))
            {
                int pages;
                var answer = Scan(sheet, "TT960634", out pages);

                Assert.Equal(0, pages);
                Assert.Equal(Color.Red, answer.Item2);
                Assert.StartsWith("Batch id on vales formaadis: '7639-1-", answer.Item1);
            }
        }

        [Fact]
        public void MaterialWaitingForItsTtIsNamedOnTheSheet()
        {
            AppSettings.NORVANIXPrinterName = string.Empty;
            Sql("AxaptaDbConnectionString", "DELETE FROM INVENTTABLE WHERE ITEMID=@p0", "960635");
            // HC_TAHT set to 1 is the only thing that sets 960635 apart from a plain item.
            Sql("AxaptaDbConnectionString", "INSERT INTO INVENTTABLE (ITEMID, ITEMNAME, HC_TAHT) VALUES (@p0, 'Taht', 1)", "960635");
            // The file lists 960636, the item the test then treats as a buffer item.
            string bufferItems = Path.Combine(Path.GetTempPath(), "intranet-buffer-items.txt");
            File.WriteAllText(bufferItems, "960636\n");
            UserControlWorkSheet sheet = new UserControlWorkSheet("960635");
            using (Form form = Host(sheet))
            {
                sheet.ShowMe();
                Label material = Field<Label>(sheet, "labelScannedTTCode");

                // A material that needs a TT, never printed here.
                Answers(() => PressEnter(sheet, "textBoxOperationId", "960635-B1"));
                Assert.True(material.Visible);
                Assert.Equal("Materjaali kood: 960635-B1", material.Text);

                // A buffer item, then its TT.
                Answers(() => PressEnter(sheet, "textBoxOperationId", "960636-B1"));
                Assert.True(material.Visible);
                Assert.Equal("Materjaali kood: 960636-B1", material.Text);
                // The TT scan after the buffer item gives one black answer naming both the buffer
                // code and the TT.
                var answer = Assert.Single(Answers(() => PressEnter(sheet, "textBoxOperationId", "TT960636")));
                Assert.Equal(Tuple.Create("Puhver 960636-B1 kasutatud: TT960636", Color.Black), answer);
            }
            File.Delete(bufferItems);
        }
    }
}
