using Installerific.Common;
using Installerific.Install.GZip;
using Installerific.Install.WindowsInstaller;
using Installerific.Logic.Entities;
using TortaliaSoftware.Common;
using System;
using System.IO;

namespace Installerific.Install
{
    public class InstallLogic
    {
        /// <summary>
        /// The folder the application folder is made in: the /DESTINATION given, else the
        /// PortableApps folder at the root of the drive the installer runs from (PortableApps mode)
        /// or Program Files (Windows mode). Null or empty when there is none.
        /// </summary>
        public string GetDestinationFolder(ProjectInfo info, StartParms startParms)
        {
            if (!string.IsNullOrEmpty(startParms.Destination))
                return startParms.Destination;

            if (info.InstallMode == InstallMode.PortableApps)
            {
                var portableApps = Path.Combine(Path.GetPathRoot(typeof(InstallLogic).Assembly.Location), "PortableApps");
                return Directory.Exists(portableApps) ? portableApps : null;
            }

            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        }

        /// <summary>
        /// The folder made under the destination, named as the project's default target folders
        /// name it: %PortableApplicationID%Portable, or %Author% then %WindowsApplicationID%.
        /// </summary>
        public string GetApplicationFolder(ProjectInfo info)
        {
            if (info.InstallMode == InstallMode.PortableApps)
                return Util.ReplaceTags(info, "%PortableApplicationID%Portable");

            return Path.Combine(Util.ReplaceTags(info, "%Author%"), Util.ReplaceTags(info, "%WindowsApplicationID%"));
        }

        /// <summary>
        /// Unpack the product's files into the folder. Windows mode then adds Uninstall.exe, the
        /// shortcuts and the Programs and Features entry, which UninstallLogic removes again.
        /// </summary>
        public void Install(bool silent, string folder, ProgressDelegate progress)
        {
            var projectLogic = new ProjectLogic();
            var info = projectLogic.GetProjectInfo();

            Directory.CreateDirectory(folder);
            new GZipLogic().Extract(folder, progress);

            if (info.InstallMode == InstallMode.Windows)
            {
                progress("Adding Uninstall.exe");
                // This assembly is the installer's own exe, which holds the project.
                File.Copy(typeof(InstallLogic).Assembly.Location, Path.Combine(folder, "Uninstall.exe"), true);

                CreateWindowsShortcuts(silent, info, folder, progress);

                progress("Adding to programs and features");
                new WindowsInstallerLogic().AddToProgramsAndFeatures(UninstallLogic.GetWindowsApplication(info, folder));
            }
        }

        private void CreateWindowsShortcuts(bool silent, ProjectInfo info, string folder, ProgressDelegate progress)
        {
            var executableShortcutFolder = string.Empty;
            MakeShortCut makeShortCut = new MakeShortCut();

            foreach (var shortcut in info.WindowsInfo.WindowsShortcuts)
            {
                ShortcutType shortcutType;
                WindowsShortCut wshShortcut = UninstallLogic.GetWindowsShortCut(shortcut, folder, out shortcutType);
                progress($"Creating {shortcutType.ToString().InsertSpaces()} Shortcut {shortcut.Name}");

                switch (shortcutType)
                {
                    case ShortcutType.Desktop:
                        makeShortCut.CreateShortcutOnDesktop(wshShortcut);
                        break;
                    case ShortcutType.StartMenu:
                        // The Uninstall shortcut goes beside the first one that starts the main
                        // executable, where UninstallLogic looks for it.
                        executableShortcutFolder = UninstallLogic.GetExecutableShortcutFolder(info, executableShortcutFolder, wshShortcut);
                        makeShortCut.CreateShortcutInStartMenu(wshShortcut);
                        break;
                    case ShortcutType.TaskBar:
                        makeShortCut.PinShortcutToTaskBar(wshShortcut);
                        break;
                    case ShortcutType.PinToStartMenu:
                        makeShortCut.PinShortcutToStart(silent, wshShortcut);
                        break;
                }
            }

            WindowsShortCut wshUninstall = UninstallLogic.GetUninstallShortCut(info, executableShortcutFolder);
            wshUninstall.FilePath = Path.Combine(folder, "Uninstall.exe");
            wshUninstall.IconPath = wshUninstall.FilePath;
            wshUninstall.Arguments = $"/UNINSTALL /DESTINATION=\"{folder}\"";
            makeShortCut.CreateShortcutInStartMenu(wshUninstall);
        }
    }
}
