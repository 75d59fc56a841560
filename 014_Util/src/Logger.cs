/*
 * Writes log messages to the console, a size-rotated file, a Windows event log and a pluggable
 * ILoggable sink, each switched on through static properties that all callers share. The
 * one-argument overload logs at Information level and the two-argument one does the work. Error
 * entries are written even when Enabled is false.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Util
{
    /// <summary>
    /// Lets callers plug in their own sink, which receives the entry type and message joined, as in
    /// "Error: text".
    /// </summary>
    public interface ILoggable
    {
        void Log(string message);
    }

    public static class Logger
    {
        public static bool Enabled { get; set; }
        public static bool PrintToScreen { get; set; }
        public static bool PrintToFile { get; set; }
        public static ILoggable LogEngine { get; set; }
        public static EventLog EventLogInstance { get; set; }

        public static void Log(string message)
        {
            Log(message, EventLogEntryType.Information);
        }

        public static void Log(string message, EventLogEntryType type)
        {
            // Errors pass this check even when logging is disabled, so they still reach each
            // enabled output.
            if ((Enabled) || (type == EventLogEntryType.Error))
            {
                if (PrintToScreen)
                {
                    Console.WriteLine(string.Concat(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), " ", type.ToString(), ": ", message));
                }

                if (PrintToFile)
                {
                    const string fullPath = "main.log";
                    FileInfo file = new FileInfo(fullPath);
                    // Once main.log exceeds 100000 bytes it is copied over any existing old.log
                    // and then deleted, so only one older file is kept.
                    if (file.Exists && (file.Length > 100000))
                    {
                        file.CopyTo("old.log", true);
                        file.Delete();
                    }

                    DateTime dt = DateTime.Now;

                    if (!File.Exists(fullPath))
                    {
                        FileStream fStream = File.Create(fullPath);
                        fStream.Close();
                    }
                    StreamWriter sw;
                    try
                    {
                        sw = File.AppendText(fullPath);
                        sw.WriteLine(string.Concat(dt.ToString("MM.dd hh:mm:ss"), "> ", message));
                        sw.Flush();
                        sw.Close();
                    }
                    catch (Exception ex)
                    {
                        // Write failures go to the console and are not rethrown, so the event log
                        // and LogEngine still get the message.
                        Console.WriteLine(ex.Message.ToString());
                    }

                }

                if (EventLogInstance != null)
                {
                    EventLogInstance.WriteEntry(message, type);
                }

                if (LogEngine != null)
                {
                    LogEngine.Log(String.Format("{0}: {1}", type.ToString(), message));
                }
            }
        }
    }
}
