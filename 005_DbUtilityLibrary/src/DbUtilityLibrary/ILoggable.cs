namespace DbUtilityLibrary
{
    /// <summary>
    /// Log output interface.
    /// </summary>
    public interface ILoggable
    {
        /// <summary>
        /// Implementations receive the message as given; no level or format is imposed.
        /// </summary>
        void Log(string message);
    }
}
