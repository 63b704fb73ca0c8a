using System;
using System.IO;
using IWshRuntimeLibrary;

namespace Installerific.Install.WindowsInstaller
{
    /// <summary>
    /// Writes and deletes the shortcut files Name.lnk on the desktop, in the start menu and among the
    /// pinned shortcuts, through Windows Script Host.
    /// </summary>
    public class MakeShortCut
    {
        public void CreateShortcutOnDesktop(WindowsShortCut shortcut)
        {
            Save(DesktopFolder, shortcut);
        }

        public void CreateShortcutInStartMenu(WindowsShortCut shortcut)
        {
            Save(GetStartMenuFolder(shortcut), shortcut);
        }

        public void PinShortcutToTaskBar(WindowsShortCut shortcut)
        {
            Save(TaskBarFolder, shortcut);
        }

        /// <summary>
        /// Writing the pinned file asks the user nothing, so silent changes nothing here.
        /// </summary>
        public void PinShortcutToStart(bool silent, WindowsShortCut shortcut)
        {
            Save(PinnedStartFolder, shortcut);
        }

        public void RemoveShortcutFromDesktop(WindowsShortCut shortcut)
        {
            Delete(DesktopFolder, shortcut);
        }

        /// <summary>
        /// The shortcut's folders go too, from the inside out, as far as the shortcut leaves them
        /// empty.
        /// </summary>
        public void RemoveShortcutFromStartMenu(WindowsShortCut shortcut)
        {
            var folder = GetStartMenuFolder(shortcut);
            Delete(folder, shortcut);

            while (folder.Length > ProgramsFolder.Length && Directory.Exists(folder) && Directory.GetFileSystemEntries(folder).Length == 0)
            {
                Directory.Delete(folder);
                folder = Path.GetDirectoryName(folder);
            }
        }

        public void RemovePinnedShortcutFromTaskBar(WindowsShortCut shortcut)
        {
            Delete(TaskBarFolder, shortcut);
        }

        /// <summary>
        /// Deleting the pinned file asks the user nothing, so silent changes nothing here.
        /// </summary>
        public void RemovePinnedShortcutFromStart(bool silent, WindowsShortCut shortcut)
        {
            Delete(PinnedStartFolder, shortcut);
        }

        private static string DesktopFolder
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory); }
        }

        private static string ProgramsFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Windows", "Start Menu", "Programs"); }
        }

        private static string TaskBarFolder
        {
            get { return Path.Combine(QuickLaunchFolder, "User Pinned", "TaskBar"); }
        }

        private static string PinnedStartFolder
        {
            get { return Path.Combine(QuickLaunchFolder, "User Pinned", "StartMenu"); }
        }

        private static string QuickLaunchFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Internet Explorer", "Quick Launch"); }
        }

        private static string GetStartMenuFolder(WindowsShortCut shortcut)
        {
            // An empty ShortcutFolder puts the shortcut straight into Programs.
            return Path.Combine(ProgramsFolder, shortcut.ShortcutFolder ?? string.Empty);
        }

        private static string GetShortcutFile(string folder, WindowsShortCut shortcut)
        {
            return Path.Combine(folder, shortcut.Name + ".lnk");
        }

        private static void Save(string folder, WindowsShortCut shortcut)
        {
            Directory.CreateDirectory(folder);

            WshShell shell = new WshShell();
            IWshShortcut link = (IWshShortcut)shell.CreateShortcut(GetShortcutFile(folder, shortcut));
            link.TargetPath = shortcut.FilePath;
            link.Arguments = shortcut.Arguments ?? string.Empty;
            link.Description = shortcut.Description ?? string.Empty;
            link.IconLocation = shortcut.IconPath ?? string.Empty;
            link.Save();
        }

        private static void Delete(string folder, WindowsShortCut shortcut)
        {
            // A shortcut that is not there is no error.
            var file = GetShortcutFile(folder, shortcut);
            if (System.IO.File.Exists(file))
                System.IO.File.Delete(file);
        }
    }
}
