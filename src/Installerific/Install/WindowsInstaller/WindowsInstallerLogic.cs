using Microsoft.Win32;

namespace Installerific.Install.WindowsInstaller
{
    /// <summary>
    /// The product's entry in Programs and Features, a key under HKEY_LOCAL_MACHINE
    /// </summary>
    public class WindowsInstallerLogic
    {
        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

        /// <summary>
        /// Write the product's key. Values that are not set are left out.
        /// </summary>
        public void AddToProgramsAndFeatures(WindowsApplication app)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(GetKeyName(app)))
            {
                SetValue(key, "DisplayName", app.DisplayName);
                SetValue(key, "DisplayVersion", app.DisplayVersion);
                SetValue(key, "Publisher", app.Publisher);
                SetValue(key, "DisplayIcon", app.DisplayIcon);
                SetValue(key, "UninstallString", app.UninstallerString);
                SetValue(key, "URLInfoAbout", app.URLInfoAbout);
                SetValue(key, "Contact", app.Contact);
                key.SetValue("EstimatedSize", (int)(app.Size / 1024), RegistryValueKind.DWord);
            }
        }

        /// <summary>
        /// Delete the product's key; a key that is not there is no error.
        /// </summary>
        public void RemoveFromProgramsAndFeatures(WindowsApplication app)
        {
            Registry.LocalMachine.DeleteSubKeyTree(GetKeyName(app), false);
        }

        private static string GetKeyName(WindowsApplication app)
        {
            return UninstallKey + "{" + app.InstallGuid + "}";
        }

        private static void SetValue(RegistryKey key, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
                key.SetValue(name, value);
        }
    }
}
