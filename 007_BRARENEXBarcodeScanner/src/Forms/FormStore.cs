namespace BRARENEX.BarcodeScanner.Forms
{
    /// <summary>
    /// Store code dialog: the code dialog of FormNumberKL asking for a store. It closes with OK
    /// only when a non-empty trimmed code is entered, and the caller reads StoreCode after OK.
    /// </summary>
    public class FormStore : FormNumberKL
    {
        public FormStore()
        {
            this.Controls["label2"].Text = "Ladu:";
            this.Name = "FormStore";
            this.Text = "Ladu";
        }

        /// <summary>
        /// Sisestatud ladu
        /// </summary>
        public string StoreCode
        {
            get { return this.Code; }
        }
    }
}
