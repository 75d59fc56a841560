/*
 * Appends timestamped entries to log.txt in the folder held in APPLICATION_PATH; the exception
 * overload builds the source, message, stack trace and any inner exception into one text and
 * passes it to the string overload.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace HC_CommonLib.Services
{
    public static class Logger
    {
        public static string APPLICATION_PATH;
        
        public static void Log(string msg)
        {
			// Append mode creates the file if it is missing and writes at its end; disposing the
			// writer also closes this stream.
			FileStream file = File.Open(APPLICATION_PATH + "/log.txt", FileMode.Append);
            using (StreamWriter sw = new StreamWriter(file))
            {
                // A null msg throws here when Trim is called.
                sw.Write(DateTime.Now.ToString("dd.MM HH:mm:ss") + ":\n" + msg.Trim() + "\n\n");
            }
        }

        public static void Log(String source, Exception e)
        {
            String msg = source + ":\n" + e.Message + "\n" + e.StackTrace + "\n" + e.ToString();
            if (e.InnerException != null)
            {
                msg += "\nInner exception: " + e.InnerException.ToString();
            }
            Log(msg);
        }
    }
}
