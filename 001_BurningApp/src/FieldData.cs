namespace BurningApp
{
    /// <summary>
    /// One measurement input: its label, the measurment_new column it is stored in, and whether
    /// the value is a number. getData of UserControlData returns it with dataValue filled in.
    /// </summary>
    public class FieldData
    {
        public string label;
        public string dataColumn;
        public string dataValue;
        public bool isFloat;

        public FieldData(string label, string dataColumn, bool isFloat)
        {
            this.label = label;
            this.dataColumn = dataColumn;
            this.isFloat = isFloat;
        }
    }
}
