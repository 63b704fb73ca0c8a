using System;

namespace Installerific.Install
{
    /// <summary>
    /// The installer's command line: /SILENT, /UNINSTALL and /DESTINATION=folder, in any case and
    /// order. The folder may be quoted, as in /DESTINATION="C:\App".
    /// </summary>
    public class StartParms
    {
        private const string DestinationArgument = "/DESTINATION=";

        public StartParms(string[] args)
        {
            foreach (var arg in args)
            {
                if (arg.Equals("/SILENT", StringComparison.OrdinalIgnoreCase))
                    Silent = true;
                else if (arg.Equals("/UNINSTALL", StringComparison.OrdinalIgnoreCase))
                    Uninstall = true;
                else if (arg.StartsWith(DestinationArgument, StringComparison.OrdinalIgnoreCase))
                    Destination = arg.Substring(DestinationArgument.Length).Trim('"');
            }
        }

        /// <summary>
        /// Run without asking anything and close when done
        /// </summary>
        public bool Silent { get; set; }

        /// <summary>
        /// Remove the product instead of installing it
        /// </summary>
        public bool Uninstall { get; set; }

        /// <summary>
        /// Install: the folder the application folder is made in. Uninstall: the installed folder.
        /// </summary>
        public string Destination { get; set; }
    }
}
