namespace Installerific.Install.WindowsInstaller
{
    /// <summary>
    /// A shortcut with its paths resolved against the install folder
    /// </summary>
    public class WindowsShortCut
    {
        /// <summary>
        /// Folder under the start menu's Programs; used by start menu shortcuts only
        /// </summary>
        public string ShortcutFolder { get; set; }

        /// <summary>
        /// The file the shortcut starts
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Arguments passed to FilePath
        /// </summary>
        public string Arguments { get; set; }

        public string IconPath { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The shortcut's file is Name.lnk
        /// </summary>
        public string Name { get; set; }
    }
}
