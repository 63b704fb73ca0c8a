/*
 * Checks the project model: a change deep in any child object marks the whole project dirty, the
 * default folder trees, removing a folder with its subtree, copying FTP settings between the two
 * install modes, and derived names. Target folders are one flat list in which each folder points
 * to its parent by id. The tests rebuild these links into paths to check the tree's shape.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Authentication;
using Installerific.Logic.Entities;
using Xunit;

namespace Installerific.Tests
{
    public class EntitiesTests
    {
        /// <summary>
        /// Each case pairs a label, used as the assertion message, with an action that changes one
        /// value one or more levels below ProjectInfo. The cases cover nested objects and items
        /// added to collections.
        /// </summary>
        public static IEnumerable<object[]> DeepChanges()
        {
            yield return new object[] { "build options", (Action<ProjectInfo>)(p => p.BuildOptions.InstallGuid = "guid") };
            yield return new object[] { "chocolatey shortcut", (Action<ProjectInfo>)(p => p.ChocolateyInfo.ChocolateyShortcuts.Add(new Shortcut { Name = "x" })) };
            yield return new object[] { "licence", (Action<ProjectInfo>)(p => p.LicenseInfo.LicenseAgreement = "text") };
            yield return new object[] { "portable ftp", (Action<ProjectInfo>)(p => p.PortableInfo.FtpInfo.EnableSSL = true) };
            // Here the added item is dirty itself, so the project has to pick up dirtiness from a
            // member of a collection.
            yield return new object[] { "file system action", (Action<ProjectInfo>)(p => p.PortableInfo.FileSystemActions.Add(new FileSystemAction { IsDirty = true })) };
            yield return new object[] { "windows ftp", (Action<ProjectInfo>)(p => p.WindowsInfo.FtpInfo.SslProtocol = SslProtocols.Tls12) };
            yield return new object[] { "windows shortcut", (Action<ProjectInfo>)(p => p.WindowsInfo.WindowsShortcuts.Add(new Shortcut { Name = "x" })) };
            // TargetFolders[0] exists only after SetDefaults, which the test runs before the
            // change.
            yield return new object[] { "target file", (Action<ProjectInfo>)(p => p.TargetFolders[0].Items.Add(new TargetFile { FileName = "a.txt" })) };
        }

        [Theory]
        [MemberData(nameof(DeepChanges))]
        public void AChangeDeepInAChildShowsAtTheTopAndResetClearsIt(string child, Action<ProjectInfo> change)
        {
            var project = new ProjectInfo();
            project.SetDefaults();
            // SetDefaults itself does not count as a change, so a freshly defaulted project starts
            // clean.
            Assert.False(project.IsDirty, child);

            change(project);
            Assert.True(project.IsDirty, child);

            // Clearing IsDirty on the root has to clear it down the tree too; otherwise the
            // child's change would still show.
            project.IsDirty = false;
            Assert.False(project.IsDirty, child);
        }

        [Fact]
        public void SetDefaultsBuildsThreeFolderTreesLinkedByParent()
        {
            var project = new ProjectInfo();
            project.SetDefaults();

            // A lambda cannot refer to itself in its own initializer, so it is declared as null
            // first and then assigned.
            Func<TargetFolder, string> pathOf = null;
            // Follows Parent ids up to a folder with no parent and joins the names with slashes.
            // Single fails the test if a parent id is missing or used twice.
            pathOf = f => f.Parent == null ? f.Name : pathOf(project.TargetFolders.Single(p => p.Id == f.Parent)) + "/" + f.Name;

            // The order here is the list's order, so the check covers insertion order as well as
            // the tree. DefaultData sits under App but comes after Data.
            Assert.Equal(new[]
            {
                "PortableApps",
                "PortableApps/%PortableApplicationID%Portable",
                "PortableApps/%PortableApplicationID%Portable/App",
                "PortableApps/%PortableApplicationID%Portable/App/%PortableApplicationID%",
                "PortableApps/%PortableApplicationID%Portable/Data",
                "PortableApps/%PortableApplicationID%Portable/App/DefaultData",
                "Chocolatey",
                "Windows",
                "Windows/Program Files",
                "Windows/Program Files/%Author%",
                "Windows/Program Files/%Author%/%WindowsApplicationID%",
            }, project.TargetFolders.Select(pathOf));
            Assert.True(project.TargetFolders.Single(f => f.Name == "PortableApps").NoAddAllowed);
            Assert.Equal("1.0", project.InstallerificFormatVersion);
        }

        [Fact]
        public void RemoveTargetFolderTakesTheWholeSubtree()
        {
            var project = new ProjectInfo();
            project.SetDefaults();
            var app = project.TargetFolders.Single(f => f.Name == "App");

            // Of the 11 default folders, App goes along with its children %PortableApplicationID%
            // and DefaultData, leaving 11 - 3 = 8. Data, App's sibling, stays.
            project.RemoveTargetFolder(app.Id);

            Assert.DoesNotContain(project.TargetFolders, f => f.Name == "App" || f.Name == "DefaultData" || f.Name == "%PortableApplicationID%");
            Assert.Contains(project.TargetFolders, f => f.Name == "Data");
            Assert.Equal(8, project.TargetFolders.Count);
            Assert.True(project.IsDirty);
        }

        [Theory]
        [InlineData("ftp.example.com", "ftp.example.com", true, true, true)]
        [InlineData("ftp.example.com", "ftp.example.com", false, true, false)]
        [InlineData("ftp.example.com", "other.example.com", true, false, false)]
        public void FtpSettingsAreCopiedOnlyForTheSameHost(string fromHost, string toHost, bool ssl, bool copied, bool protocolCopied)
        {
            // Each row runs once in each direction: portable to Windows, then Windows to portable.
            foreach (var toWindows in new[] { true, false })
            {
                var project = new ProjectInfo();
                var from = toWindows ? project.PortableInfo.FtpInfo : project.WindowsInfo.FtpInfo;
                var to = toWindows ? project.WindowsInfo.FtpInfo : project.PortableInfo.FtpInfo;
                from.Host = fromHost;
                from.UserName = "user";
                from.Password = "secret";
                from.EnableSSL = ssl;
                from.SslProtocol = SslProtocols.Tls12;
                to.Host = toHost;

                if (toWindows)
                    project.CopyFromPortableToWindowsFtp();
                else
                    project.CopyFromWindowsToPortableFtp();

                // Rows: the same host with SSL copies user, password, SSL and protocol. The same
                // host without SSL copies the credentials but leaves the protocol at None. A
                // different host copies nothing.
                Assert.Equal(copied ? "user" : null, to.UserName);
                Assert.Equal(copied ? "secret" : null, to.Password);
                Assert.Equal(copied && ssl, to.EnableSSL);
                Assert.Equal(protocolCopied ? SslProtocols.Tls12 : SslProtocols.None, to.SslProtocol);
            }
        }

        [Fact]
        public void FileNameDropsCharactersThatNoFileNameMayHold()
        {
            // The slash and the null character are dropped, then " Installerific.json" is added.
            var project = new ProjectInfo { ProjectName = "My/App\0" };

            Assert.Equal("MyApp Installerific.json", project.FileName);
        }

        [Fact]
        public void MediaDirectoryNeedsAProjectDirectory()
        {
            var project = new ProjectInfo();
            // With no ProjectDirectory, reading MediaDirectory throws instead of giving a path
            // relative to the current folder.
            Assert.Throws<DirectoryNotFoundException>(() => project.MediaDirectory);

            project.ProjectDirectory = "work";
            Assert.Equal(Path.Combine("work", "Media"), project.MediaDirectory);
        }
    }
}
