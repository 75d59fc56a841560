using System;
using System.Diagnostics;

namespace DbUtilityLibrary
{
  /// <summary>
  /// Filters messages to the console and to an optional ILoggable sink.
  /// </summary>
  public static class WinServiceLogger
  {
    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="WinServiceLogger"/> is enabled.
    /// </summary>
    /// <value>
    ///   <c>true</c> if enabled; otherwise, <c>false</c>.
    /// </value>
    public static bool Enabled { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether [print to screen].
    /// </summary>
    /// <value>
    ///   <c>true</c> if [print to screen]; otherwise, <c>false</c>.
    /// </value>
    public static bool PrintToScreen { get; set; }

    /// <summary>
    /// Gets or sets the log engine.
    /// </summary>
    /// <value>
    /// The log engine.
    /// </value>
    public static ILoggable LogEngine { get; set; }

    /// <summary>
    /// Logs the specified message.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="type">The type.</param>
    public static void Log(string message, EventLogEntryType type)
    {
      // Errors are always logged, even when Enabled is false. Other types are logged only when it
      // is true.
      if (Enabled || type == EventLogEntryType.Error)
      {
        if (PrintToScreen)
        {
          Console.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + type.ToString() + ": " + message);   
        }
        // With no LogEngine set, messages go only to the console, and only if PrintToScreen is
        // set.
        if (LogEngine != null)
        {
          LogEngine.Log(string.Format("{0}: {1}", type.ToString(), message));
        }
      }
    }
  }
}
