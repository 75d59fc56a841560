namespace PrivaRix
{
    /// <summary>
    /// A line stop reason; top-level reasons have no parent.
    /// </summary>
    public class LineStopReasonEntity
    {
        public int Id { get; set; }
        public int? ParentId { get; set; }
        public string Value { get; set; }
    }
}
