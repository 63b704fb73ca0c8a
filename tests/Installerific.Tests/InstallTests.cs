/*
 * Runs the installer end to end with the sample project: silent and wizard installs and
 * uninstalls, cancelling part way, the Help button, reading command-line switches, choosing
 * destination and application folders, and unpacking the archive. Each test gets its own folder
 * under the temp directory, made in the constructor and deleted with its contents in Dispose.
 * AssertInstalled and AssertUninstalled check the same list of files and the same registry key, so
 * an install and its uninstall are measured alike. Shortcuts and the registry lie outside the test
 * folder, which is why these tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Installerific.Install;
using Installerific.Install.GZip;
using Installerific.Logic.Entities;
using Microsoft.Win32;
using Xunit;
using static Installerific.Tests.FormDriver;

namespace Installerific.Tests
{
    public class InstallTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each test instance keeps one run's leftovers apart from another's.
        /// </summary>
        private readonly string _parent = Path.Combine(Path.GetTempPath(), "InstallerificTests", Guid.NewGuid().ToString());
        /// <summary>
        /// The sample project supplies the install GUID, the file count and the total size that the
        /// assertions compare with.
        /// </summary>
        private readonly ProjectInfo _sample = new ProjectLogic().GetProjectInfo();
        private readonly InstallLogic _installLogic = new InstallLogic();

        public InstallTests()
        {
            Directory.CreateDirectory(_parent);
        }

        public void Dispose()
        {
            Directory.Delete(_parent, true);
        }

        /// <summary>
        /// Matches what GetApplicationFolder gives in Windows mode, author then application id,
        /// placed under the chosen destination.
        /// </summary>
        private string InstalledFolder
        {
            get { return Path.Combine(_parent, "Sample Author", "SampleApp"); }
        }

        /// <summary>
        /// Each place the sample's Windows mode install leaves something
        /// </summary>
        private IEnumerable<string> WindowsModeFiles()
        {
            // These shortcuts sit under the user's profile and desktop, not under _parent, so
            // Dispose does not remove them. Only the uninstall checks show that they are gone.
            var appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var pinned = Path.Combine(appData, "Microsoft", "Internet Explorer", "Quick Launch", "User Pinned");
            var startMenu = Path.Combine(appData, "Microsoft", "Windows", "Start Menu", "Programs", "Sample App");
            yield return Path.Combine(InstalledFolder, "Uninstall.exe");
            yield return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "Sample App.lnk");
            yield return Path.Combine(startMenu, "Sample App.lnk");
            // The order matters: ElementAt(3) in AssertInstalled picks this Uninstall shortcut.
            yield return Path.Combine(startMenu, "Uninstall.lnk");
            yield return Path.Combine(pinned, "TaskBar", "Sample App.lnk");
            yield return Path.Combine(pinned, "StartMenu", "Sample App.lnk");
        }

        private RegistryKey OpenProgramsAndFeaturesKey()
        {
            // The key is named by the install GUID in braces. OpenSubKey returns null when the key
            // is absent, and AssertUninstalled relies on that.
            return Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{" + _sample.BuildOptions.InstallGuid + "}");
        }

        private void AssertInstalled()
        {
            foreach (var file in new[] { "SampleApp.cmd", "SampleApp.ico", "ReadMe.txt", Path.Combine("Data", "Settings.ini") })
                Assert.True(File.Exists(Path.Combine(InstalledFolder, file)), file);
            foreach (var file in WindowsModeFiles())
                Assert.True(File.Exists(file), file);

            // The destination is quoted so that a path with spaces, such as one containing "Sample
            // Author", stays one argument.
            var uninstallCommand = $"/UNINSTALL /DESTINATION=\"{InstalledFolder}\"";
            // A saved shortcut is read back as name=value lines, so its Arguments line is matched
            // as plain text.
            Assert.Contains("Arguments=" + uninstallCommand, File.ReadAllLines(WindowsModeFiles().ElementAt(3)));
            using (var key = OpenProgramsAndFeaturesKey())
            {
                Assert.Equal("Sample App", key.GetValue("DisplayName"));
                Assert.Equal("1.0.0", key.GetValue("DisplayVersion"));
                Assert.Equal("Sample Author", key.GetValue("Publisher"));
                Assert.Equal(Path.Combine(InstalledFolder, "Uninstall.exe") + " " + uninstallCommand, key.GetValue("UninstallString"));
                // EstimatedSize is in whole kilobytes from integer division, for example 5000
                // bytes gives 4. Convert.ToInt64 accepts whichever integer type the registry
                // returns.
                Assert.Equal(_sample.SumOfFileSizes / 1024, Convert.ToInt64(key.GetValue("EstimatedSize")));
            }
        }

        private void AssertUninstalled()
        {
            Assert.False(Directory.Exists(InstalledFolder));
            foreach (var file in WindowsModeFiles())
                Assert.False(File.Exists(file), file);
            Assert.Null(OpenProgramsAndFeaturesKey());
        }

        [Fact]
        public void SilentInstallThenSilentUninstall()
        {
            Program.Main(new[] { "/SILENT", "/DESTINATION=" + _parent });
            AssertInstalled();

            // Lowercase switches and a quoted destination check that the same command line works
            // however it is cased and quoted.
            Program.Main(new[] { "/uninstall", "/silent", $"/DESTINATION=\"{InstalledFolder}\"" });
            AssertUninstalled();
        }

        [Fact]
        public void WizardInstallThenWizardUninstall()
        {
            // With no arguments the wizard starts on its first page. DoEvents lets the form finish
            // loading, which is when the wizard shows that page.
            var form = new frmMain(new StartParms(new string[0]));
            form.Show();
            Application.DoEvents();
            Assert.Equal("Sample App - Installerific Wizard", form.Text);

            Click(form, "&Next >");
            Assert.Contains("Sample App is provided by Sample Author", Find<RichTextBox>(form).Text);
            // On the licence page Next stays disabled until the agreement box is checked.
            Assert.False(IsEnabled(form, "&Next >"));
            Find<CheckBox>(form).Checked = true;
            Click(form, "&Next >");

            // No Program Files here: the user has to name the folder.
            var destination = Find<TextBox>(form);
            Assert.Equal(string.Empty, destination.Text);
            Assert.False(IsEnabled(form, "&Next >"));
            destination.Text = Path.Combine(_parent, "missing", "Sample Author", "SampleApp");
            // The error provider is private, so it is read by reflection. A path under a folder
            // that does not exist gets an error at once and keeps Next disabled.
            var validation = (ErrorProvider)typeof(frmMain).GetField("epValidation", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.Equal("Invalid directory", validation.GetError(destination));
            Assert.False(IsEnabled(form, "&Next >"));
            destination.Text = InstalledFolder;
            Assert.Equal(string.Empty, validation.GetError(destination));

            // This Next runs the install itself. The assertions that follow show the install is
            // expected to be done once Click returns.
            Click(form, "&Next >");
            AssertInstalled();
            Assert.NotNull(Find<Label>(form, "Sample App Setup is Complete"));
            Click(form, "&Finish");
            Assert.False(form.Visible);

            // In uninstall mode with a destination given, the first Next removes the install.
            form = new frmMain(new StartParms(new[] { "/UNINSTALL", "/DESTINATION=" + InstalledFolder }));
            form.Show();
            Application.DoEvents();
            Click(form, "&Next >");
            AssertUninstalled();
            Click(form, "&Finish");
        }

        [Fact]
        public void CancelDuringTheInstallStopsIt()
        {
            // Given a destination, the folder page is filled in beforehand with that folder plus
            // the application folder.
            var form = new frmMain(new StartParms(new[] { "/DESTINATION=" + _parent }));
            form.Show();
            Application.DoEvents();
            Click(form, "&Next >");
            Find<CheckBox>(form).Checked = true;
            Click(form, "&Next >");
            Assert.Equal(InstalledFolder, Find<TextBox>(form).Text);

            // Cancel is clicked as the first file is reported.
            var progress = (Label)typeof(frmMain).GetField("lblProgress", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            // The handler clicks Cancel on the first progress update. The Visible check stops it
            // clicking again after cancelling hides the form, since Click fails when no button can
            // be found.
            progress.TextChanged += (s, e) => { if (form.Visible) Click(form, "Cancel"); };
            Click(form, "&Next >");

            Assert.False(form.Visible);
            // The folder may still exist, but no file, shortcut or registry entry from the stopped
            // install is left.
            Assert.Empty(Directory.GetFiles(InstalledFolder, "*", SearchOption.AllDirectories));
            foreach (var file in WindowsModeFiles())
                Assert.False(File.Exists(file), file);
            Assert.Null(OpenProgramsAndFeaturesKey());
        }

        [Fact]
        public void HelpOpensTheHelpPage()
        {
            var opened = Path.Combine(_parent, "opened.txt");
            var browser = Path.Combine(_parent, "browser.sh");
            // A script set as BROWSER writes the address it receives to a file, so the test can
            // see what Help opened without a real browser.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > \"" + opened + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + browser + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", browser);
            var form = new frmMain(new StartParms(new string[0]));
            try
            {
                form.Show();
                Application.DoEvents();
                Click(form, "&Help");

                // The browser runs as its own process, so the file is polled up to 100 times at
                // 100 ms, about ten seconds.
                for (int wait = 0; wait < 100 && !File.Exists(opened); wait++)
                    Thread.Sleep(100);
                Assert.Equal("https://example.com/sampleapp/help", File.ReadAllText(opened).Trim());
            }
            finally
            {
                // BROWSER applies to the whole test process, so it is cleared even when the test
                // fails.
                Environment.SetEnvironmentVariable("BROWSER", null);
                form.Close();
            }
        }

        /// <summary>
        /// Rows: switches in any case and order, quotes stripped from the destination, unknown
        /// switches ignored, and Destination null when it is not given.
        /// </summary>
        [Theory]
        [InlineData(new[] { "/SILENT", "/UNINSTALL", "/DESTINATION=\"/opt/Sample App\"" }, true, true, "/opt/Sample App")]
        [InlineData(new[] { "/destination=/opt/app", "/silent" }, true, false, "/opt/app")]
        [InlineData(new[] { "/Uninstall", "/other" }, false, true, null)]
        public void ArgumentsInAnyCaseAndOrder(string[] args, bool silent, bool uninstall, string destination)
        {
            var startParms = new StartParms(args);

            Assert.Equal(silent, startParms.Silent);
            Assert.Equal(uninstall, startParms.Uninstall);
            Assert.Equal(destination, startParms.Destination);
        }

        [Fact]
        public void DestinationFolderForEachMode()
        {
            var none = new StartParms(new string[0]);
            var project = new ProjectInfo { InstallMode = InstallMode.Windows };
            // In Windows mode a given destination wins, and otherwise Program Files is used.
            Assert.Equal("/given", _installLogic.GetDestinationFolder(project, new StartParms(new[] { "/DESTINATION=/given" })));
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), _installLogic.GetDestinationFolder(project, none));

            project.InstallMode = InstallMode.PortableApps;
            // Portable mode looks for a PortableApps folder at the root of the drive that holds
            // the installer's assembly, and gives null when there is none. The test creates that
            // folder only if it was missing and deletes only what it created.
            var portableApps = Path.Combine(Path.GetPathRoot(typeof(InstallLogic).Assembly.Location), "PortableApps");
            var existed = Directory.Exists(portableApps);
            if (!existed)
            {
                Assert.Null(_installLogic.GetDestinationFolder(project, none));
                Directory.CreateDirectory(portableApps);
            }
            try
            {
                Assert.Equal(portableApps, _installLogic.GetDestinationFolder(project, none));
            }
            finally
            {
                if (!existed)
                    Directory.Delete(portableApps);
            }
        }

        [Fact]
        public void ApplicationFolderForEachMode()
        {
            var project = new ProjectInfo { InstallMode = InstallMode.Windows, Author = "Sample Author" };
            project.PortableInfo.PortableApplicationId = "SamplePortable";
            project.WindowsInfo.WindowsApplicationID = "SampleWindows";
            Assert.Equal(Path.Combine("Sample Author", "SampleWindows"), _installLogic.GetApplicationFolder(project));

            project.InstallMode = InstallMode.PortableApps;
            // Portable mode uses the portable id plus "Portable", with no author folder.
            Assert.Equal("SamplePortablePortable", _installLogic.GetApplicationFolder(project));
        }

        [Fact]
        public void ExtractUnpacksEveryFileWithAMessageEach()
        {
            var messages = new List<string>();

            // The callback is called once for each unpacked file, so the message count has to
            // equal the file count.
            new GZipLogic().Extract(_parent, messages.Add);

            var files = Directory.GetFiles(_parent, "*", SearchOption.AllDirectories);
            Assert.Equal(_sample.CountOfFiles, files.Length);
            Assert.Equal(_sample.SumOfFileSizes, files.Sum(f => new FileInfo(f).Length));
            Assert.Equal(files.Length, messages.Count);
            // Messages name each file by its path in the archive, with forward slashes.
            Assert.Contains("Installing Data/Settings.ini", messages);
        }
    }
}
