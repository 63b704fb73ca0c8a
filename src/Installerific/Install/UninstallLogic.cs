/*
 * Undoes a Windows-mode installation: Uninstall reads the embedded project info, deletes the
 * installed files, and removes the shortcuts and the Programs and Features entry only when the
 * file step reports success. Progress text goes to a caller-supplied delegate or, by default, to
 * the log file. The silent flag is kept in a field for the file-error handler and for Start pin
 * removal. The static helpers rebuild shortcut and registry descriptions from the project info and
 * the install folder. When the running uninstaller sits in that folder, a hidden PowerShell
 * finishes deleting it after this process ends.
 */
using Installerific.Install.GZip;
using Installerific.Install.WindowsInstaller;
using Installerific.Logic.Entities;
using TortaliaSoftware.Common;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Installerific.Install
{
    public class UninstallLogic
    {
        /// <summary>
        /// Set at the start of each Uninstall call; it decides whether a file error throws or shows
        /// a message box.
        /// </summary>
        private bool _silent;

        public void Uninstall(bool silent, string destinationPath, ProgressDelegate progressAction = null)
        {
            _silent = silent;
            if (progressAction == null)
                progressAction = new ProgressDelegate(GZipProgress);

            // Throws when the project resource is missing.
            var projectLogic = new ProjectLogic();
            var info = projectLogic.GetProjectInfo();

            // Only the Windows install mode is handled; any other mode returns with nothing
            // removed.
            if (info.InstallMode == InstallMode.Windows)
            {
                // Only the file name of EXELocation is matched, so C:\build\App.exe matches an
                // installed App.exe.
                if (RemoveFiles(destinationPath, Path.GetFileName(info.EXELocation), progressAction))
                {
                    RemoveWindowsShortcuts(info, destinationPath, progressAction);
                    RemoveFromProgramsAndFeatures(info, destinationPath, progressAction);
                }
            }

        }


        private void GZipProgress(string message)
        {
            Log.Info(message);
        }

        private void RemoveWindowsShortcuts(ProjectInfo info, string destinationPath, ProgressDelegate progressAction)
        {
            progressAction("RemoveWindowsShortcuts");

            // Filled by the first Start Menu shortcut that targets the main executable, and later
            // used to place the Uninstall shortcut.
            var executableShortcutFolder = string.Empty;
            MakeShortCut makeShortCut = new MakeShortCut();

            foreach (var shortcut in info.WindowsInfo.WindowsShortcuts)
            {
                ShortcutType shortcutType;
                WindowsShortCut wshShortcut = GetWindowsShortCut(shortcut, destinationPath, out shortcutType);
                progressAction($"Removing {shortcutType.ToString().InsertSpaces()} Shortcut {shortcut.Name}");

                switch (shortcutType)
                {
                    case ShortcutType.Desktop:
                        makeShortCut.RemoveShortcutFromDesktop(wshShortcut);
                        break;
                    case ShortcutType.StartMenu:
                        executableShortcutFolder = GetExecutableShortcutFolder(info, executableShortcutFolder, wshShortcut);
                        makeShortCut.RemoveShortcutFromStartMenu(wshShortcut);
                        break;
                    case ShortcutType.TaskBar:
                        makeShortCut.RemovePinnedShortcutFromTaskBar(wshShortcut);
                        break;
                    case ShortcutType.PinToStartMenu:
                        makeShortCut.RemovePinnedShortcutFromStart(_silent, wshShortcut);
                        break;
                    default:
                        break;
                }
            }

            // The Uninstall shortcut is not in the project's list, so it is removed separately.
            makeShortCut.RemoveShortcutFromStartMenu(GetUninstallShortCut(info, executableShortcutFolder));
        }

        /// <summary>
        /// The project's shortcut with its paths combined with the install folder
        /// </summary>
        internal static WindowsShortCut GetWindowsShortCut(Logic.Entities.Shortcut shortcut, string destinationPath, out ShortcutType shortcutType)
        {
            // If the project path is rooted, Path.Combine discards destinationPath and the project
            // path is used as it stands.
            var filepath = Path.Combine(destinationPath, shortcut.FilePath);
            var iconpath = Path.Combine(destinationPath, shortcut.IconPath);
            // Enum.Parse is case-sensitive here and throws ArgumentException when the text is not
            // a ShortcutType name.
            shortcutType = (ShortcutType)Enum.Parse(typeof(ShortcutType), shortcut.ShortcutType);

            WindowsShortCut wshShortcut = new WindowsShortCut();
            wshShortcut.ShortcutFolder = shortcut.ShortcutFolder;
            wshShortcut.FilePath = filepath;
            wshShortcut.IconPath = iconpath;
            wshShortcut.Description = shortcut.Description;
            wshShortcut.Name = shortcut.Name;
            return wshShortcut;
        }

        internal static string GetExecutableShortcutFolder(ProjectInfo info, string executableShortcutFolder, WindowsShortCut wshShortcut)
        {
            var filepath = wshShortcut.FilePath;
            // Once a folder is recorded, later shortcuts leave it unchanged; only file names are
            // compared, not folders.
            if (string.IsNullOrEmpty(executableShortcutFolder))
                if (Path.GetFileName(info.EXELocation) == Path.GetFileName(filepath))
                    executableShortcutFolder = wshShortcut.ShortcutFolder;

            return executableShortcutFolder;
        }

        /// <summary>
        /// The start menu shortcut "Uninstall", in the folder recorded for the main executable.
        /// Without a recorded folder it falls back to Author\ProductName.
        /// </summary>
        internal static WindowsShortCut GetUninstallShortCut(ProjectInfo info, string executableShortcutFolder)
        {
            WindowsShortCut wshUninstall = new WindowsShortCut();

            if (!string.IsNullOrEmpty(executableShortcutFolder))
                wshUninstall.ShortcutFolder = executableShortcutFolder;
            else
                wshUninstall.ShortcutFolder = Path.Combine(info.Author, info.ProductName);

            wshUninstall.Name = "Uninstall";
            return wshUninstall;
        }

        private void RemoveFromProgramsAndFeatures(ProjectInfo info, string destinationPath, ProgressDelegate progressAction)
        {
            progressAction("Removing from programs and features");
            WindowsInstallerLogic logic = new WindowsInstallerLogic();
            logic.RemoveFromProgramsAndFeatures(GetWindowsApplication(info, destinationPath));
        }

        /// <summary>
        /// The product as Programs and Features lists it, uninstalled by the Uninstall.exe in the
        /// install folder
        /// </summary>
        internal static WindowsApplication GetWindowsApplication(ProjectInfo info, string destinationPath)
        {
            // Install folder C:\Apps\X gives the uninstall string C:\Apps\X\Uninstall.exe
            // /UNINSTALL /DESTINATION="C:\Apps\X".
            var uninstallLocation = Path.Combine(destinationPath, "Uninstall.exe");

            return new WindowsApplication()
            {
                InstallGuid = info.BuildOptions.InstallGuid,
                DisplayName = info.ProductName,
                ApplicationVersion = info.FileVersion,
                DisplayVersion = info.ProductVersion,
                DisplayIcon = uninstallLocation,
                Publisher = info.Author,
                Size = info.SumOfFileSizes,
                UninstallerString = $"{uninstallLocation} /UNINSTALL /DESTINATION=\"{destinationPath}\"",
                URLInfoAbout = info.WebPagesInfo.ProductWebPage,
                Contact = info.WindowsInfo.Contact
            };
        }

        private bool RemoveFiles(string destinationPath, string exeFilename, ProgressDelegate progressAction)
        {
            progressAction("Removing files");
            // A missing or empty folder counts as success, so the shortcuts and the registry entry
            // are still removed.
            if (string.IsNullOrEmpty(destinationPath) || !Directory.Exists(destinationPath))
                return true;

            // Taken once, top-level files only; the later loops all work from this list.
            var filesInDir = Directory.GetFiles(destinationPath);

            try
            {
                // The main executable goes first; if it is in use, the exception aborts the method
                // before any other file is touched.
                var exeToRemove = GetExeFile(filesInDir, exeFilename);
                if (exeToRemove != null)
                    File.Delete(exeToRemove);

                foreach (var file in filesInDir)
                {
                    //don't remove self right now
                    if (!Path.GetFileName(file).StartsWith("uninstall.exe", StringComparison.OrdinalIgnoreCase))
                        File.Delete(file);
                }

                // Windows cannot delete the running uninstaller, so there what is left goes once this
                // process has ended.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT && filesInDir.Any(IsRunningExecutable))
                {
                    DeleteDirectoryAfterExit(destinationPath);
                    return true;
                }

                // Deletes what the first loop skipped; File.Delete does not throw for the paths
                // already removed.
                foreach (var file in filesInDir)
                {
                    File.Delete(file);
                }

                FileUtil.DeleteDirectory(destinationPath);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                ShowDeleteFileErrorMessage();
                return false;
            }
            catch (IOException)
            {
                ShowDeleteFileErrorMessage();
                return false;
            }
        }

        private static bool IsRunningExecutable(string file)
        {
            // Compares against this assembly's location, ignoring case as Windows paths do.
            return string.Equals(Path.GetFullPath(file), typeof(UninstallLogic).Assembly.Location, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A hidden PowerShell waits for this process to end, then deletes the folder with all that
        /// is still in it.
        /// </summary>
        private static void DeleteDirectoryAfterExit(string path)
        {
            // Doubling each single quote escapes it inside PowerShell's single-quoted string, so
            // C:\It's becomes 'C:\It''s'; -LiteralPath keeps brackets from being read as
            // wildcards, and Wait-Process blocks until this process id has exited.
            var command = $"Wait-Process -Id {Process.GetCurrentProcess().Id}; Remove-Item -LiteralPath '{Path.GetFullPath(path).Replace("'", "''")}' -Recurse -Force";
            ProcessUtil.Shell("powershell.exe", $"-NoProfile -NonInteractive -Command \"{command}\"", ProcessWindowStyle.Hidden, false);
        }

        private static string GetExeFile(string[] files, string exeFilename)
        {
            foreach (var file in files)
            {
                // An exact, case-sensitive name comparison, unlike the uninstall.exe prefix test.
                if (Path.GetFileName(file) == exeFilename)
                    return file;
            }

            return null;
        }

        private void ShowDeleteFileErrorMessage()
        {
            // In silent mode the exception leaves RemoveFiles and Uninstall; otherwise RemoveFiles
            // returns false and the shortcuts and registry entry stay in place.
            if (_silent)
                throw new Exception("Cannot remove files for uninstall.  Files in use");
            else
                MessageBox.Show("Cannot remove files for uninstall.  Files in use, please exit.", "Files in use", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

}
