namespace PrivaRix
{
    /// <summary>
    /// One line of the stock-state grid; the amount comes as text from the database.
    /// </summary>
    public class StoreStateEntity
    {
        public string Code { get; set; }
        public string Amount { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public string Batch { get; set; }
    }
}
