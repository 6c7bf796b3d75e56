/*
 * Checks where Logger writes and how an entry looks. Information, Error and InformationExtended
 * entries go, in call order, to one file named by today's date under the temp folder. Each entry
 * has an indented L: location line and an M: message line. An error adds an ExM: line with the
 * exception message, and each extra item gets an I: line, with null written as empty. A Debug
 * entry creates no file at all.
 */
using System;
using System.IO;
using LanneVio.Logging;
using Xunit;

namespace LanneVio.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void Log_AppendsInformationAndErrorToTheDaysLog_AndDebugWritesNothing()
        {
            string appName = "LoggerTest-" + Guid.NewGuid().ToString("N");
            var logger = new Logger(appName);
            try
            {
                Assert.Equal(Path.Combine(Path.GetTempPath(), "Bluefield Tools", appName, "InformationLog-" + DateTime.Now.ToString("yyyy-MM-dd") + ".log"), logger.InfoLogPath);

                logger.Log(LogType.Debug, "Debug", "not written");
                Assert.False(File.Exists(logger.InfoLogPath));
                Assert.False(File.Exists(logger.DebugLogPath));

                logger.Log(LogType.Information, "Place", "first message");
                logger.Log(LogType.Error, "Other", "second message", null, new InvalidOperationException("boom"));
                logger.Log(LogType.InformationExtended, "List", "third message", new System.Collections.Generic.List<object> { "a", null, 2 });

                string text = File.ReadAllText(logger.InfoLogPath);
                Assert.Contains("  L:Place" + Environment.NewLine + "  M:first message", text);
                Assert.Contains("  L:Other" + Environment.NewLine + "  M:second message" + Environment.NewLine + "  ExM:boom", text);
                Assert.True(text.IndexOf("first message") < text.IndexOf("second message"));
                // The trailing "---" shows that an entry ends with a separator line after its last
                // item.
                Assert.Contains("  M:third message" + Environment.NewLine + "    I:a" + Environment.NewLine + "    I:" + Environment.NewLine + "    I:2" + Environment.NewLine + "---", text);
                Assert.DoesNotContain("not written", text);
            }
            finally
            {
                // RootPath is removed so every log file the test produced goes with it.
                Directory.Delete(logger.RootPath, true);
            }
        }
    }
}
