/*
 * Appends plain-text log entries to per-day files in a folder under the system temp directory.
 * Each constructor builds that folder, creates it if it is absent, and fixes both file paths from
 * the current date. `Log` picks an entry layout from the `LogType` and opens the information file
 * once per call to append the entry.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace LanneVio.Logging
{
    public class Logger
    {
        private string _rootPath;
        private string _infoLogPath;
        private string _debugLogPath;

        public string RootPath { get => _rootPath; set => _rootPath = value; }
        public string InfoLogPath { get => _infoLogPath; set => _infoLogPath = value; }
        public string DebugLogPath { get => _debugLogPath; set => _debugLogPath = value; }

        public Logger()
        {
            // `Directory.CreateDirectory` also creates any missing parent folders, so the `Exists`
            // check only skips a redundant call.
            RootPath = Path.Combine(Path.GetTempPath(), "Bluefield Tools");

            if (!Directory.Exists(RootPath))
            {
                Directory.CreateDirectory(RootPath);
            }

            // The dated file names are computed once here, so a logger that outlives midnight
            // keeps appending to the earlier day's files.
            InfoLogPath = CreateLogFileNm();
            DebugLogPath = CreateDebugLogFileNm();
        }

        public Logger(string appName)
        {
            // `Path.Combine` throws `ArgumentNullException` on a null `appName`, before any folder
            // is created.
            RootPath = Path.Combine(Path.GetTempPath(), "Bluefield Tools", appName);

            if (!Directory.Exists(RootPath))
            {
                Directory.CreateDirectory(RootPath);
            }
            
            InfoLogPath = CreateLogFileNm();
            DebugLogPath = CreateDebugLogFileNm();
        }

        private string CreateLogFileNm()
        {
            // The name is "InformationLog-" followed by the date as four-digit year, two-digit
            // month and two-digit day, joined by hyphens.
            return Path.Combine(RootPath, "InformationLog-" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
        }

        private string CreateDebugLogFileNm()
        {
            return Path.Combine(RootPath, "DebugLog-" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
        }

        private void LogItem(TextWriter w, string logLocation, string logMessage)
        {
            w.Write(Environment.NewLine);
            // Only the time is written, in the current culture's long format; the date is known
            // only from the file name.
            w.WriteLine("Log Entry : " + DateTime.Now.ToLongTimeString());
            w.WriteLine("  L:" + logLocation);
            w.WriteLine("  M:" + logMessage);
            w.WriteLine("-------------------------------");
        }

        private void LogItemList(TextWriter w, string logLocation, string logMessage, List<object> logList)
        {
            w.Write(Environment.NewLine);
            w.WriteLine("Log Entry : " + DateTime.Now.ToLongTimeString());
            w.WriteLine("  L:" + logLocation);
            w.WriteLine("  M:" + logMessage);
            // When the list is null, a marker line replaces the item lines, so the entry still
            // shows the list was expected.
            if (logList != null)
            {
                foreach (var x in logList)
                {
                    // A null element writes an empty item line.
                    w.WriteLine("    I:" + x);
                }
            }
            else
            {
                w.WriteLine("  ExM:LogList is null");
            }
            w.WriteLine("-------------------------------");
        }

        private void LogException(TextWriter w, string logLocation, string logMessage, Exception exception)
        {
            w.Write(Environment.NewLine);
            w.WriteLine("Log Entry : " + DateTime.Now.ToLongTimeString());
            w.WriteLine("  L:" + logLocation);
            w.WriteLine("  M:" + logMessage);
            // A null exception produces a marker line instead of message and stack lines.
            if (exception != null)
            {
                w.WriteLine("  ExM:" + exception.Message);
                w.WriteLine("  ExS:" + exception.StackTrace);
            }
            else
            {
                w.WriteLine("  ExM:Exception is null");
            }
            w.WriteLine("-------------------------------");
        }

        public void Log(LogType logType, string logLocation, string logMessage, List<object> logList = null, Exception exception = null)
        {
            switch (logType)
            {
                case LogType.Information:
                    // `File.AppendText` creates the file if needed; the `using` block closes it
                    // after every entry, so each entry reaches disk before `Log` returns.
                    using (StreamWriter w = File.AppendText(InfoLogPath))
                    {
                        LogItem(w, logLocation, logMessage);
                    }
                    break;
                case LogType.InformationExtended:
                    using (StreamWriter w = File.AppendText(InfoLogPath))
                    {
                        LogItemList(w, logLocation, logMessage, logList);
                    }
                    break;
                // The two debug cases write nothing.
                case LogType.Debug:
                    break;
                case LogType.DebugExtended:
                    break;
                case LogType.Error:
                    // Error entries are appended to the information log file, not the debug one.
                    using (StreamWriter w = File.AppendText(InfoLogPath))
                    {
                        LogException(w, logLocation, logMessage, exception);
                    }
                    break;
            }
        }
    }
}
