/*
 * Defines the single logging call that WinServiceLogger forwards formatted messages to.
 */
namespace HC_PlcUtilityLibrary
{
    public interface ILoggable
    {
         void Log(string message);
    }
}
