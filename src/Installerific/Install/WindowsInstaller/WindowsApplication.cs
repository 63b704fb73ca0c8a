namespace Installerific.Install.WindowsInstaller
{
    /// <summary>
    /// An installed product as Programs and Features lists it
    /// </summary>
    public class WindowsApplication
    {
        /// <summary>
        /// Names the product's key under the Uninstall key
        /// </summary>
        public string InstallGuid { get; set; }

        public string DisplayName { get; set; }

        public string ApplicationVersion { get; set; }

        public string DisplayVersion { get; set; }

        public string DisplayIcon { get; set; }

        public string Publisher { get; set; }

        /// <summary>
        /// Size of the installed files in bytes
        /// </summary>
        public long Size { get; set; }

        /// <summary>
        /// The command that uninstalls the product
        /// </summary>
        public string UninstallerString { get; set; }

        public string URLInfoAbout { get; set; }

        public string Contact { get; set; }
    }
}
