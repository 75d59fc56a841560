/*
 * Appends timestamped entries to log.txt under APPLICATION_PATH; the exception overload first
 * builds the message from the exception's message, stack trace and any inner exception.
 */
using System;

namespace BRARENEX.BarcodeScanner.Services
{
	// Simple logger class
	public static class Logger
	{
		public static string APPLICATION_PATH;

		public static void Log(string msg)
		{
			System.IO.FileStream log = null;

			log = System.IO.File.Open(APPLICATION_PATH + @"/log.txt", System.IO.FileMode.Append);
			System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(log);
			// The stamp has day, month and time but no year, and each entry ends with a blank
			// line.
			streamWriter.Write(DateTime.Now.ToString("dd.MM HH:mm:ss") + ":\n" + msg.Trim() + "\n\n");
			streamWriter.Close();
		}

		public static void Log(string source, Exception e)
		{
			string msg = source + ":\n" + e.Message + "\n" + e.StackTrace;
			if (e.InnerException != null)
				msg += "\nInner exception: " + e.InnerException.ToString();
			Log(msg);
		}
	}
}
