using System;
using System.Collections.Generic;

namespace PrivaRix
{
    /// <summary>
    /// One work registration row of the last-registrations grid.
    /// </summary>
    public class WorkRegistrationEntity
    {
        /// <summary>
        /// Shift codes and their texts: 1 to 3 for the three-shift day, 21 and 22 for the two
        /// twelve-hour shifts.
        /// </summary>
        public static readonly Dictionary<int, string> SHIFT_DICTIONARY = new Dictionary<int, string>
        {
            { 1, "1. vahetus (6-14)" },
            { 2, "2. vahetus (14-22)" },
            { 3, "3. vahetus (22-6)" },
            { 21, "Päev (6-18)" },
            { 22, "Öö (18-6)" }
        };

        /// <summary>
        /// Returns the shift code of a shift text, or 0 for a text that is no shift.
        /// </summary>
        public static int GetShiftByValue(string value)
        {
            foreach (KeyValuePair<int, string> shift in SHIFT_DICTIONARY)
            {
                if (shift.Value.Equals(value))
                {
                    return shift.Key;
                }
            }
            return 0;
        }

        public int Id { get; set; }
        public string ReaderId { get; set; }
        public string WorkerId { get; set; }
        public DateTime Date { get; set; }
        public string NumberTT { get; set; }
        public string ProductName { get; set; }
        public string WorkControl { get; set; }
        public string Operation { get; set; }
        public int Shift { get; set; }
        public string ShiftAsString { get { return SHIFT_DICTIONARY.ContainsKey(Shift) ? SHIFT_DICTIONARY[Shift] : Shift.ToString(); } }
        public string DateAsString { get { return Date.ToString("dd.MM.yyyy"); } }
        public string DateTimeAsString { get { return Date.ToString("dd.MM.yyyy HH:mm"); } }
    }
}
