/*
 * Wraps SimpleLog so installer code can write to a log file and to the Windows event log without a
 * logging failure ever reaching the caller. The static constructor runs once, before the first use
 * of any member, and points SimpleLog at a per-executable file under LocalApplicationData,
 * deleting any file an earlier run left there. Every public method catches and discards all
 * exceptions from the logger.
 */
using TortaliaSoftware.Common;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Installerific.Install
{
    /// <summary>
    /// The log of the installer
    /// </summary>
    internal static class Log
    {
        static Log()
        {
            SimpleLog._logConsole = true;
            // Stays empty when there is no managed entry assembly, and then the file is named
            // without a prefix; an entry assembly named Setup.exe gives
            // Setup.InstallerificLog.txt.
            var executableName = string.Empty;
            Assembly entry = Assembly.GetEntryAssembly();
            var logFilename = "InstallerificLog.txt";
            if (entry != null)
            {
                executableName = Path.GetFileNameWithoutExtension(entry.Location);
            }

            var appFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TortaliaSoftware", "Installerific");
            if (!Directory.Exists(appFolder))
                Directory.CreateDirectory(appFolder);

            if (!string.IsNullOrEmpty(executableName))
                logFilename = executableName + "." + logFilename;

            SimpleLog._logFile = Path.Combine(appFolder, logFilename);

            // Removing the old log is best-effort: if the file is locked or access is denied, the
            // exception is ignored and construction still succeeds.
            try
            {
                if (File.Exists(SimpleLog._logFile))
                    File.Delete(SimpleLog._logFile);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Info message
        /// </summary>
        public static void Info(string message)
        {
            try
            {
                SimpleLog.Log(message);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Info to event log
        /// </summary>
        public static void InfoEventLog(string message)
        {
            try
            {
                // The fixed prefix marks these entries among others in the shared event log.
                SimpleLog.LogToEventLog("Installerific.Install " + message, EventLogEntryType.Information);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Error to the event log
        /// </summary>
        public static void ErrorEventLog(Exception ex)
        {
            try
            {
                SimpleLog.LogToEventLog("Installerific.Install " + ex, EventLogEntryType.Error);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Log an exception
        /// </summary>
        public static void Error(Exception ex)
        {
            try
            {
                SimpleLog.Log(ex);
            }
            catch (Exception)
            {

            }

            // A separate try block, so a failure writing the file entry does not stop the event
            // log entry.
            try
            {

                SimpleLog.LogToEventLog("Installerific.Install " + ex, EventLogEntryType.Error);
            }
            catch (Exception)
            {

            }
        }
    }
}
