/*
 * Routes log messages, through process-wide static settings, to the console and to an optional
 * ILoggable engine. Callers set Enabled, PrintToScreen and LogEngine, and Log reads them on every
 * call.
 */
using System;
using System.Diagnostics;

namespace HC_PlcUtilityLibrary
{
    #region WinServiceLogger
    public static class WinServiceLogger
    {
        static bool                 _enabled;
        static bool                 _printToScreen;
        static ILoggable            _logEngine;

        public static bool Enabled
        {
            get
            {
                return _enabled;
            }

            set
            {
                _enabled = value;
            }
        }

        public static bool PrintToScreen
        {
            get
            {
                return _printToScreen;
            }

            set
            {
                _printToScreen = value;
            }
        }

        public static ILoggable LogEngine
        {
            get
            {
                return _logEngine;
            }

            set
            {
                _logEngine = value;
            }
        }

        public static void Log(string message, EventLogEntryType type)
        {
            // Error entries pass even when Enabled is false; other types are dropped unless
            // logging is enabled.
            if (Enabled || (type == EventLogEntryType.Error))
            {
                if (PrintToScreen)
                {
                    // Only the console line has a timestamp; the engine gets "Type: message", for
                    // example "Warning: disk low".
                    Console.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + type.ToString() + ": " + message);
                }

                if (LogEngine != null)
                {
                    LogEngine.Log(string.Format("{0}: {1}", type.ToString(), message));
                }
            }
        }
    }
    #endregion
}
