using System;

namespace PrivaRix
{
    /// <summary>
    /// An unanswered line event that follows a stop.
    /// </summary>
    public class LineStopEntity
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
    }
}
