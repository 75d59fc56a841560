/*
 * Turns codes typed or scanned into the input box into DbLayer requests, shows each answer in a
 * modal message and, when an answer carries print data, prints a barcode label. All work starts
 * from a Return key press in textBoxOperationId. The fields _scannedTTNumber, _scannedComplexCode,
 * _materialMode and isBufferCheck carry a pending first scan over to the next press, and InitPanel
 * clears them once a sequence ends. PrintData fills either the small panelToPrint labels or
 * userControlBigPrintLabel, chosen by whether AppSettings.NORVANIXPrinterName is empty, and the
 * PrintPage handler then redraws the same controls onto the page. While shown, a timer reloads the
 * store state grid.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using BarcodeLib;

namespace PrivaRix
{
    public partial class UserControlWorkSheet : UserControl
    {
        /// <summary>
        /// Holds code number of manufactured goods transport tag
        /// </summary>
        private string _scannedTTNumber = string.Empty;

        /// <summary>
        /// Holds barcode of raw materials for production package
        /// </summary>
        private string _scannedComplexCode = string.Empty;

        /// <summary>
        /// If _scannedTTNumber has number of manufactured goods transport tag, then
        /// it is necessary to indicate that means we got barcode of material and next
        /// we should process barcodes of materials to fill tables.
        /// If manufactured goods transport tag number was not scanned, 
        /// but scanned code was recognized as material and printing should occurs.
        /// </summary>
        private bool _materialMode = false;

        /// <summary>
        /// MAAP check 
        /// </summary>
        private bool isBufferCheck = false;

        /// <summary>
        /// The PrintPage handler is attached once here, so every later printDocument1.Print call
        /// draws through printDocument1_PrintPage. The workerId given here is passed to every
        /// DbLayer call that sends a scan.
        /// </summary>
        public UserControlWorkSheet(string workerId)
        {
            InitializeComponent();
            _workerId = workerId;
            printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
        }

        /// <summary>
        /// The refresh timer field is only assigned in ShowMe, so the null test covers a HideMe
        /// that comes before any ShowMe.
        /// </summary>
        public void HideMe()
        {
            if (_tRefreshData != null)
            {
                _tRefreshData.Stop();
                _tRefreshData.Dispose();
            }
            Visible = false;
        }

        public void ShowMe()
        {
            // Each ShowMe builds a new refresh timer. The setting is in seconds, so a value of 30
            // gives an interval of 30000 ms.
            _tRefreshData = new Timer();
            _tRefreshData.Interval = AppSettings.StoreStateRefreshTimeout * 1000;
            _tRefreshData.Tick += new EventHandler(tRefreshData_Tick);
            // RefreshData fills the grid at once and starts the timer, so the first reload does
            // not wait a full interval.
            RefreshData();
            Visible = true;
            // This one-shot timer moves focus into the input box 100 ms later, after the control
            // has become visible.
            Timer tFocus = new Timer();
            tFocus.Interval = 100;
            tFocus.Tick += new EventHandler(tFocus_Tick);
            tFocus.Enabled = true;
        }

        /// <summary>
        /// Runs only once. The sender is the timer made in ShowMe, which is disabled and disposed
        /// on its first tick before focus is set.
        /// </summary>
        void tFocus_Tick(object sender, EventArgs e)
        {
            Timer tFocus = sender as Timer;
            tFocus.Enabled = false;
            tFocus.Dispose();
            textBoxOperationId.Focus();
        }

        /// <summary>
        /// The worker id given to the constructor, sent with every scan.
        /// </summary>
        private string _workerId;

        /// <summary>
        /// Loads the data now by calling the tick handler directly, then restarts the timer, so the
        /// next automatic reload comes a full interval after this one. Needs the timer that ShowMe
        /// creates.
        /// </summary>
        void RefreshData()
        {
            _tRefreshData.Stop();
            tRefreshData_Tick(_tRefreshData, EventArgs.Empty);
            _tRefreshData.Start();
        }

        private void tRefreshData_Tick(object sender, EventArgs e)
        {
            // Replacing the DataSource rebinds the grid, whose columns read Code, Amount, Name and
            // Unit.
            storeStateEntityBindingSource.DataSource = DbLayer.GetStoreState(false);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            HideMe();
        }

        private void textBoxOperationId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                
                // The logout timers restart on every Return, even when the input turns out to be
                // empty.
                FormMain.StartOrRestartLogoutTimers();
                string scannedCode = textBoxOperationId.Text.Trim();
                // Blank or whitespace-only input is ignored and leaves all pending state as it
                // was.
                if (string.IsNullOrEmpty(scannedCode))
                {
                    return;
                }
                string response;
                int printCheck;
                // A remembered TT number means this press is the second scan of a pair.
                if (!string.IsNullOrEmpty(_scannedTTNumber))
                {
                    /// IT IS TIME TO PRINT CURRENT ORDER
                    if (_materialMode)
                    {
                        // In material mode the scan is a material, sent together with the
                        // remembered TT number. InitPanel then ends the pair whether or not
                        // anything printed.
                        response = DbLayer.SendDataToUrlMaterialCode(_workerId, scannedCode, _scannedTTNumber);
                        ProcessPrintingResponceForPrintCommand(response);
                        InitPanel();
                    }
                    else
                    {
                        // Without material mode the scan and the TT number go to GetPrintData. The
                        // answer is only shown, not printed.
                        response = DbLayer.GetPrintData(_workerId, _scannedTTNumber, scannedCode);
                        ProcessPrintingResponce(response);
                        InitPanel();
                    }
                }
                else
                {
                    /// IT SHOULD BE FIRST COMMAND ON THE SHEET

                    /// CHECK IF ENTERED CODE CAN BE RECOGNIZED AS TT NUMBER
                    if (scannedCode.StartsWith("TT", StringComparison.OrdinalIgnoreCase))
                    {
                        // The TT prefix test ignores case, so "tt" also counts. A complex code
                        // remembered from an earlier scan makes this TT scan complete a
                        // material-then-TT pair.
                        if (!string.IsNullOrEmpty(_scannedComplexCode))
                        {
                            //Maap check
                            if (isBufferCheck)
                            {
                                // The buffer answer is only shown. InitPanel is not called, so
                                // _scannedComplexCode and isBufferCheck stay set, and a further TT
                                // scan takes this same branch again.
                                response = DbLayer.SendDataToUrlComplexCodeIsBuffer(_workerId, _scannedComplexCode, scannedCode);
                                ShowInfoMessage(response);
                            }
                            else
                            {
                                // Sends the pair and prints if the answer is printable, then ends
                                // the sequence.
                                response = DbLayer.SendDataToUrlComplexCode(_workerId, _scannedComplexCode, scannedCode);
                                ProcessPrintingResponceForPrintCommand(response);
                                InitPanel();
                            }

                        }
                        else
                        {

                            // A TT code scanned first is remembered and shown, and the input box
                            // is cleared for the next scan.
                            printCheck = DbLayer.CheckCodeToPrint(scannedCode);
                            /// OK, clear data in a textbox, but remember the code entered, should restore after printing
                            _scannedTTNumber = scannedCode;
                            // The template is set again before formatting, because Text may still
                            // hold an earlier code or the material suffix added below.
                            labelScannedTTCode.Text = "TT kood: {0}";
                            labelScannedTTCode.Text = string.Format(labelScannedTTCode.Text, _scannedTTNumber);
                            labelScannedTTCode.Visible = true;
                            clearInput();

                            // When the first check returns 1, nothing more happens now, and the
                            // next scan goes to GetPrintData with this TT number.
                            if (printCheck != 1)
                            {

                                // A second check returning 1 switches to material mode and returns
                                // with the TT number kept, so the following scans are sent as
                                // materials.
                                printCheck = DbLayer.CheckHcTahtCodeToPrint(scannedCode);
                                if (printCheck == 1)
                                {
                                    labelScannedTTCode.Text += " skaneeri materjalid";
                                    _materialMode = true;
                                    return;
                                }
                                // When both checks fail, the TT code alone is sent, the label is
                                // printed if the answer allows it, and the sequence ends.
                                response = DbLayer.GetPrintData(_workerId, scannedCode, null);
                                ProcessPrintingResponceForPrintCommand(response);
                                 InitPanel();
                            }


                        }
                    }
                    else
                    {
                        // '+' is treated as the separator, so "123+456" becomes "123-456" and
                        // splits into two parts.
                        scannedCode=scannedCode.Replace('+', '-');
                        string[] codeParts = scannedCode.Split('-');

                        // Any code that does not split into exactly two parts is passed to
                        // DbLayer.RefactorCode, and the returned code is split again.
                        if(codeParts.Length != 2)
                        {
                            scannedCode = DbLayer.RefactorCode(_workerId, scannedCode);
                            codeParts = scannedCode.Split('-');

                        }
                        
                       //If entered code can be recognized as material

                        if (codeParts.Length == 2)
                        {
                            // A two-part code is first tried as a complex code. If a label
                            // printed, the sequence ends here.
                            response = DbLayer.GetPrintDataForComplexCode(_workerId, scannedCode);
                            bool isSuccessfully = ProcessPrintingResponceForPrintCommand(response);
                            if (isSuccessfully)
                            {
                                InitPanel();
                                return;
                            }
                            else{ 

                            // When nothing printed, the code is kept for a following TT scan.
                            // isBufferCheck is set just after it, so a stale flag from an earlier
                            // sequence is never read.
                            _scannedComplexCode = scannedCode;

                            //Maap check
                            isBufferCheck = false;
                                // The buffer check uses only the part before '-'. A reply of
                                // exactly "1" turns the prompt to "TT kood:" and sends the next TT
                                // scan down the buffer branch.
                                string bufferCheckResult = DbLayer.SendDataToUrlIsBuffer(_workerId, codeParts[0]);
                                if (bufferCheckResult == "1")
                                {
                                    isBufferCheck = true;
                                    label2.Text = "TT kood:";
                                    labelScannedTTCode.Text = "Materjaali kood: {0}";
                                    labelScannedTTCode.Text = string.Format(labelScannedTTCode.Text, scannedCode);
                                    labelScannedTTCode.Visible = true;
                                    clearInput();

                                    return;
                                }

                            // This check also uses only the first part. A result of 1 gives the
                            // same TT prompt but with isBufferCheck false, so the next TT scan
                            // goes to SendDataToUrlComplexCode.
                            printCheck = DbLayer.CheckHcTahtCodeToPrintByCode(codeParts[0]);
                            if (printCheck == 1)
                            {
                                label2.Text = "TT kood:";
                                labelScannedTTCode.Text = "Materjaali kood: {0}";
                                labelScannedTTCode.Text = string.Format(labelScannedTTCode.Text, scannedCode);
                                labelScannedTTCode.Visible = true;
                                clearInput();
                                return;
                            }
                            else
                            {
                                // Otherwise the code is sent alone, the answer is only shown, and
                                // the sequence ends.
                                response = DbLayer.GetPrintData(_workerId, scannedCode, null);
                                ProcessPrintingResponce(response);
                                InitPanel();
                                return;
                            }

                            }
                        }
                        else
                        {
                            // scannedCode now holds RefactorCode's answer, so it is tested again
                            // before being sent on its own.
                            if (!string.IsNullOrEmpty(scannedCode))
                            {
                                response = DbLayer.GetPrintData(_workerId, scannedCode, null);
                                ProcessPrintingResponce(response);
                                InitPanel();
                            }
                        }
                    }
                } // Printing excution
            }
        }

        /// <summary>
        /// This method initializes information panel and input controls before 
        /// current or following print should be executed.
        /// </summary>
        private void InitPanel()
        {
            // isBufferCheck is left as it is. It is only read while _scannedComplexCode is set,
            // and the one place that sets that field resets the flag too.
            _scannedTTNumber = _scannedComplexCode = string.Empty;
            _materialMode = false;
            label2.Text = "Kood:";
            labelScannedTTCode.Text = string.Empty;
            labelScannedTTCode.Visible = false;
            clearInput();
        }

        /// <summary>
        /// Remove current text from input box and sets focus back to input control
        /// </summary>
        private void clearInput()
        {
            // Called after every handled scan, so the next scan starts in an empty, focused box.
            textBoxOperationId.Text = string.Empty;
            textBoxOperationId.Focus();
        }

        private void ProcessPrintingResponce(string responce)
        {
            // Expects "status;text". Any parts after the second are ignored.
            string[] result = responce.Split(new char[] { ';' });
            // With fewer than two parts, status stays "1", so the raw answer is shown in red
            // inside the format-error text.
            string status = "1", text = "Vastus oli vales formaadis: '" + responce + "'";
            if (result.Length > 1)
            {
                status = result[0];
                text = result[1];
            }
            FormInfoMessage formInfoMessage = new FormInfoMessage();
            // Example: "0;Salvestatud" shows "Salvestatud" in black and reloads the grid. Any
            // other status shows in red and reloads nothing.
            formInfoMessage.SetFontColor(status.Equals("0") ? Color.Black : Color.Red);
            formInfoMessage.SetText(text);
            // ShowDialog blocks until the user closes the message. The form is disposed
            // afterwards.
            formInfoMessage.ShowDialog();
            formInfoMessage.Dispose();
            clearInput();
            if (status.Equals("0"))
            {
                RefreshData();
            }
        }

        /// <summary>
        /// Processes the answer from database and prints the barcode label when the answer holds print data.
        /// </summary>
        /// <param name="responce">Answer from database.</param>
        /// <returns>TRUE - everything is ok and printing was successful. Outher case FALSE.</returns>
        private bool ProcessPrintingResponceForPrintCommand(string responce)
        {
            bool printed = false;
            string[] responceParts = responce.Split(new char[] { ';' });
            // With fewer than two parts the status stays empty. Nothing is printed or refreshed,
            // and ShowInfoMessage then gets the raw answer without ';' and shows no dialog.
            string status = string.Empty, text = string.Empty;
            if (responceParts.Length > 1)
            {
                status = responceParts[0];
                text = responceParts[1];
            }

            if (status.Equals("0"))
            {
                // A printable answer has exactly four ';'-separated parts: status;text;item-batch
                // code;name. Any other count with status "0" is treated as a format error and
                // nothing is printed.
                if (responceParts.Length != 4)
                {
                    status = "1";
                    text = "Vastus oli vales formaadis: '" + responce + "'";
                }
                else
                {
                    string itemIdBatchId = responceParts[2];
                    // Example: "0;OK;725102-X;NAME" gives a main code of "725102" and passes X to
                    // the date parse below.
                    string[] idBatchId = itemIdBatchId.Split('-');
                    string name = responceParts[3];
                    // The item-batch code must split on '-' into exactly two parts, the first one
                    // used as the main code and the second carrying the timestamp.
                    if (idBatchId.Length == 2)
                    {
                        string mainCode = idBatchId[0];
                        // Only the first 12 characters of the batch part are read, from year to
                        // minute, so any seconds after them are dropped. A part shorter than 12
                        // characters makes Substring throw, and text not in that pattern makes
                        // ParseExact throw. Neither is caught in this method.
                        DateTime dt = DateTime.ParseExact(idBatchId[1].Substring(0, 12), "yyyyMMddHHmm", null);
                        PrintData(itemIdBatchId, mainCode, name, dt);
                        printed = true;
                    }
                    else
                    {
                        status = "1";
                        text = "Batch id on vales formaadis: '" + itemIdBatchId + "'";
                    }
                }
            }
            // The dialog shows the local status and text, so an answer that could not be printed
            // shows in red.
            ShowInfoMessage(responceParts.Length > 1 ? status + ";" + text : responce);
            // The status is still "0" here only when a label printed, so only a printed label
            // reloads the grid.
            if (status.Equals("0"))
            {
                RefreshData();
            }
            return printed;
        }

        private void ShowInfoMessage(string responce)
        {
            // Answers without ';' show no dialog at all, but the input is still cleared.
            string[] responceParts = responce.Split(new char[] { ';' });
            if (responceParts.Length > 1)
            {
                string status = responceParts[0];
                string text = responceParts[1];
                FormInfoMessage formInfoMessage = new FormInfoMessage();
                formInfoMessage.SetFontColor(status.Equals("0") ? Color.Black : Color.Red);
                formInfoMessage.SetText(text);
                formInfoMessage.ShowDialog();
                formInfoMessage.Dispose();
            }
            clearInput();
        }

        private void PrintData(string itemIdBatchId, string mainCode, string name, DateTime dateTime)
        {
            // An empty NORVANIX printer setting selects the small label and
            // AppSettings.PrinterName. Otherwise the big label control is filled and sent to the
            // NORVANIX printer.
            if (string.IsNullOrEmpty(AppSettings.NORVANIXPrinterName))
            {
                lblFullCode.Text = itemIdBatchId;
                Barcode barcode = new Barcode();
                // The CODE128 image is made 200 by 40, the same size as panelBarcode. PrintPage
                // later draws it from this BackgroundImage.
                panelBarcode.BackgroundImage = barcode.Encode(TYPE.CODE128, itemIdBatchId, 200, 40);
                barcode.Dispose();
                lblMainCode.Text = mainCode;
                lblItemName.Text = name;
                // The label shows day.month hour:minute, with no year.
                lblDate.Text = dateTime.ToString("dd.MM HH:mm");
                printDocument1.PrinterSettings.PrinterName = AppSettings.PrinterName;
            }
            else
            {
                // setupData fills the big label's controls, which PrintPage then reads one by one.
                userControlBigPrintLabel.setupData(itemIdBatchId, mainCode, name, dateTime);
                printDocument1.PrinterSettings.PrinterName = AppSettings.NORVANIXPrinterName;
            }
            // StandardPrintController prints without the printing progress dialog. Print runs at
            // once and raises PrintPage for the page.
            printDocument1.PrintController = new StandardPrintController();
            printDocument1.Print();
        }


        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Makes the same choice as PrintData, so the page is drawn from the controls that
            // PrintData just filled.
            if (string.IsNullOrEmpty(AppSettings.NORVANIXPrinterName))
            {
                // The bitmap takes panelToPrint's size, 224 by 148 as set in InitializeComponent.
                // The bitmap is disposed in finally even when drawing throws.
                Bitmap bitmap = new Bitmap(panelToPrint.Width, panelToPrint.Height);
                try
                {
                    Graphics graphics = Graphics.FromImage(bitmap);
                    StringFormat sf = new StringFormat();
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Alignment = StringAlignment.Center;
                    // Positions follow the small label panel layout, in pixels of the label's bitmap
                    // (one page unit each on the page), with the text of the labels set in PrintData.
                    graphics.DrawString(lblMainCode.Text, new Font(FontFamily.GenericSansSerif, 18, FontStyle.Bold), Brushes.Black, new Rectangle(20, 9, 100, 30));
                    graphics.DrawString(lblDate.Text, new Font(FontFamily.GenericSansSerif, 8), Brushes.Black, new Rectangle(150, 14, 89, 13));
                    graphics.DrawString(lblItemName.Text, new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold), Brushes.Black, new Rectangle(20, 40, 190, 40), sf);
                    // Draws the CODE128 image that PrintData stored as the panel's background.
                    graphics.DrawImage(panelBarcode.BackgroundImage, new Rectangle(12, 80, 200, 40));
                    graphics.DrawString(lblFullCode.Text, new Font(FontFamily.GenericSansSerif, 8), Brushes.Black, new Rectangle(20, 130, 190, 15), sf);
                    graphics.Dispose();
                    // Drawn one pixel to one page unit. With the default page unit of a hundredth
                    // of an inch, 224 by 148 gives a label of about 2.24 by 1.48 inches.
                    e.Graphics.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
                }
                finally
                {
                    bitmap.Dispose();
                }
            }
            else
            {
                // The label's parts lie on its panel, which grows with the screen font's scaling;
                // the panel's picture is drawn at the label's own size.
                Bitmap bitmap = new Bitmap(userControlBigPrintLabel.panelToPrintNew.Width, userControlBigPrintLabel.panelToPrintNew.Height);
                try
                {
                    // Each block below copies one child control onto the bitmap at that control's
                    // own location and size, in its own font.
                    Graphics graphics = Graphics.FromImage(bitmap);
                    StringFormat center_sf = new StringFormat();
                    center_sf.LineAlignment = StringAlignment.Center;
                    center_sf.Alignment = StringAlignment.Center;
                    StringFormat right_sf = new StringFormat();
                    // Far on both axes puts text in the bottom-right corner of its rectangle. It
                    // is used for values that stand at the right, while captions use the default
                    // top-left.
                    right_sf.LineAlignment = StringAlignment.Far;
                    right_sf.Alignment = StringAlignment.Far;

                    {
                        Panel panel = userControlBigPrintLabel.panelBarcodeTop;
                        // Barcode panels are drawn from their BackgroundImage, which must be set
                        // here, because DrawImage does not take a null image.
                        graphics.DrawImage(panel.BackgroundImage, new Rectangle(panel.Location.X, panel.Location.Y, panel.Width, panel.Height));
                    }
                    {
                        Label label = userControlBigPrintLabel.labelBarcodeTop;
                        // Texts under barcodes are centered both ways in their label's rectangle.
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height), center_sf);
                    }
                    {
                        Label label = userControlBigPrintLabel.labelCode;
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height), right_sf);
                    }
                    {
                        Label label = userControlBigPrintLabel.labelDateTime;
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height), right_sf);
                    }
                    {
                        Label label = userControlBigPrintLabel.labelArtNoLabel;
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height));
                    }
                    {
                        Label label = userControlBigPrintLabel.labelArtNo;
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height));
                    }
                    {
                        Label label = userControlBigPrintLabel.labelSupplierLabel;
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height));
                    }
                    {
                        Label label = userControlBigPrintLabel.labelSupplier;
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height), right_sf);
                    }
                    {
                        Label label = userControlBigPrintLabel.labelDateStampLabel;
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height));
                    }
                    {
                        Label label = userControlBigPrintLabel.labelDateStamp;
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height), right_sf);
                    }
                    {
                        Label label = userControlBigPrintLabel.labelQuantityLabel;
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height));
                    }
                    {
                        Label label = userControlBigPrintLabel.labelQuantity;
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height), right_sf);
                    }
                    {
                        Label label = userControlBigPrintLabel.labelWeightLabel;
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height));
                    }
                    {
                        Label label = userControlBigPrintLabel.labelWeight;
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height));
                    }

                    {
                        Panel panel = userControlBigPrintLabel.panelBarcodeCenterRight;
                        // Items are drawn in this order, so a later label covers an earlier image
                        // wherever they overlap.
                        graphics.DrawImage(panel.BackgroundImage, new Rectangle(panel.Location.X, panel.Location.Y, panel.Width, panel.Height));
                    }

                    {
                        Panel panel = userControlBigPrintLabel.panelBarcodeCenterLeft;
                        graphics.DrawImage(panel.BackgroundImage, new Rectangle(panel.Location.X, panel.Location.Y, panel.Width, panel.Height));
                    }
                    {
                        Label label = userControlBigPrintLabel.labelBarcodeCenterLeft;
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height), center_sf);
                    }

                    {
                        Panel panel = userControlBigPrintLabel.panelBarcodeCenter;
                        graphics.DrawImage(panel.BackgroundImage, new Rectangle(panel.Location.X, panel.Location.Y, panel.Width, panel.Height));
                    }
                    {
                        Label label = userControlBigPrintLabel.labelBarcodeCenter;
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height), center_sf);
                    }

                    {
                        Panel panel = userControlBigPrintLabel.panelBarcodeBottom;
                        graphics.DrawImage(panel.BackgroundImage, new Rectangle(panel.Location.X, panel.Location.Y, panel.Width, panel.Height));
                    }
                    {
                        Label label = userControlBigPrintLabel.labelBarcodeBottom;
                        graphics.DrawString(label.Text, label.Font, Brushes.Black, new Rectangle(label.Location.X, label.Location.Y, label.Width, label.Height), center_sf);
                    }
                    graphics.Dispose();
                    // The bitmap has the inner panel's size but is stretched to the whole
                    // control's size. At the 400 by 650 size set in InitializeComponent, that
                    // gives about 4 by 6.5 inches on the page.
                    e.Graphics.DrawImage(bitmap, 0, 0, userControlBigPrintLabel.Width, userControlBigPrintLabel.Height);
                }
                finally
                {
                    bitmap.Dispose();
                }
            }
        }
    }
}
