/*
 * Writes timestamped lines to the console or to main.log, chosen by the public static mode field,
 * which defaults to file output. Before each file write, a log over 100000 bytes is copied over
 * old.log and deleted, so at most one older file is kept.
 */
using System;
using System.IO;

namespace HC_DbUtilityLibrary
{
  public static class Logger
  {
    public static LoggerMode mode = LoggerMode.FILE;

    /// <summary>
    /// Logs the specified message.
    /// </summary>
    /// <param name="message">The message.</param>
    public static void log(string message)
    {
      if (mode == LoggerMode.CONSOLE)
      {
        Console.WriteLine(DateTime.Now.ToString("MM.dd HH:mm:ss") + "> " + message);
        return;
      }
      string fileName = @"main.log";
      System.IO.FileInfo fi = new FileInfo(fileName);
      if (fi.Exists)
      {
        if (fi.Length > 100000)
        {
          fi.CopyTo("old.log", true);
          fi.Delete();
        }
      }
      DateTime date = DateTime.Now;

      if (!System.IO.File.Exists(fileName))
      {
        FileStream fs = System.IO.File.Create(fileName);
        fs.Close();
      }
      // Only the append is guarded; errors from the rotation or file creation above reach the
      // caller.
      try
      {
        using (StreamWriter sw = System.IO.File.AppendText(fileName))
        {
          // The timestamp uses a 24-hour clock and no year.
          sw.WriteLine(date.ToString("MM.dd HH:mm:ss") + "> " + message);
          sw.Flush();
        }
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }
    }
  }
}
