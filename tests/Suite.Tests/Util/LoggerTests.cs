/*
 * Checks how Util.Logger writes to file. Errors are written even when the logger is disabled, and
 * a main.log over 100000 bytes is moved to old.log before the next entry. Each test runs in its
 * own temp folder set as the current directory, because the logger writes these files relative to
 * it. The CurrentDirectory collection keeps classes that change the directory from running at the
 * same time.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Suite.Tests.Util
{
    [Collection("CurrentDirectory")]
    public class LoggerTests : IDisposable
    {
        private readonly string oldDir = Directory.GetCurrentDirectory();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "loggertest" + Guid.NewGuid().ToString("N"));

        public LoggerTests()
        {
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            global::Util.Logger.PrintToScreen = false;
            global::Util.Logger.PrintToFile = true;
        }

        public void Dispose()
        {
            // The logger's settings are static, so they are turned off before the folder is
            // deleted, leaving them quiet for later tests.
            global::Util.Logger.Enabled = false;
            global::Util.Logger.PrintToFile = false;
            Directory.SetCurrentDirectory(oldDir);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DisabledLoggerWritesErrorsOnly()
        {
            global::Util.Logger.Enabled = false;
            global::Util.Logger.Log("plain info", EventLogEntryType.Information);
            global::Util.Logger.Log("broken", EventLogEntryType.Error);

            string text = File.ReadAllText("main.log");
            Assert.DoesNotContain("plain info", text);
            Assert.Contains("> broken", text);
        }

        [Fact]
        public void LogPast100000BytesRotatesIntoOldLog()
        {
            global::Util.Logger.Enabled = true;
            // 100001 bytes is one byte past the limit, so the next Log rotates. old.log keeps all
            // 100001 bytes and main.log starts again with the new line.
            File.WriteAllText("main.log", new string('x', 100001));
            global::Util.Logger.Log("fresh", EventLogEntryType.Information);

            Assert.Equal(100001, new FileInfo("old.log").Length);
            Assert.EndsWith("> fresh" + Environment.NewLine, File.ReadAllText("main.log"));
        }
    }
}
