using System;
using System.Diagnostics;
using System.IO;

namespace TortaliaSoftware.Common
{
    /// <summary>
    /// A plain text log. The caller chooses the file and whether lines also go to the console.
    /// </summary>
    public static class SimpleLog
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// Write each line to the console as well
        /// </summary>
        public static bool _logConsole;

        /// <summary>
        /// Full path of the log file. Nothing is written to a file while it is empty.
        /// </summary>
        public static string _logFile;

        /// <summary>
        /// Append a message
        /// </summary>
        public static void Log(string message)
        {
            var line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message;

            lock (_lock)
            {
                if (_logConsole)
                    Console.WriteLine(line);

                if (!string.IsNullOrEmpty(_logFile))
                    File.AppendAllText(_logFile, line + Environment.NewLine);
            }
        }

        /// <summary>
        /// Append an exception with its stack trace
        /// </summary>
        public static void Log(Exception ex)
        {
            Log(ex.ToString());
        }

        /// <summary>
        /// Write an entry to the system's Application event log
        /// </summary>
        public static void LogToEventLog(string message, EventLogEntryType type)
        {
            EventLog.WriteEntry("Application", message, type);
        }
    }
}
