namespace DbUtilityLibrary
{
    /// <summary>
    /// 日志输出接口
    /// </summary>
    public interface ILoggable
    {
        /// <summary>
        /// Implementations receive the message as given; no level or format is imposed.
        /// </summary>
        void Log(string message);
    }
}
