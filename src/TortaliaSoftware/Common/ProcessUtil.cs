using System;
using System.Diagnostics;

namespace TortaliaSoftware.Common
{
    public static class ProcessUtil
    {
        /// <summary>
        /// Start a file or a web page through the shell, as a double click would
        /// </summary>
        public static void Shell(string fileName, string arguments, ProcessWindowStyle windowStyle, bool waitForExit)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(fileName, arguments)
            {
                UseShellExecute = true,
                WindowStyle = windowStyle
            };

            // Mono's shell execute cannot open a web page or a document, so off Windows they go to
            // xdg-open, the desktop's own opener.
            if (Environment.OSVersion.Platform == PlatformID.Unix && string.IsNullOrEmpty(arguments))
                startInfo = new ProcessStartInfo("xdg-open", "\"" + fileName + "\"") { UseShellExecute = false };

            // The shell may hand the work to a process that is already running and return none.
            using (Process process = Process.Start(startInfo))
            {
                if (waitForExit && process != null)
                    process.WaitForExit();
            }
        }
    }
}
