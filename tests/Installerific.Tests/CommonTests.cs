/*
 * Checks shared helpers one at a time: tag replacement in project texts, spotting UNC network
 * paths, deleting a folder with everything in it, the file log, and splitting joined words. Each
 * test builds its input in memory or under a new temporary path, so no test relies on what another
 * leaves behind.
 */
using System;
using System.IO;
using Installerific.Common;
using Installerific.Logic.Entities;
using TortaliaSoftware.Common;
using Xunit;

namespace Installerific.Tests
{
    public class CommonTests
    {
        [Fact]
        public void ReplaceTagsPutsInTheProjectsValues()
        {
            var project = new ProjectInfo { ProductName = "Sample App", Author = "Sample Author" };
            project.PortableInfo.PortableApplicationId = "SamplePortable";
            project.WindowsInfo.WindowsApplicationID = "SampleWindows";

            // %ProductName% is in the template twice and both copies are replaced, so every
            // occurrence is substituted, not just the first.
            Assert.Equal("Sample App by Sample Author: SamplePortable, SampleWindows, Sample App",
                Util.ReplaceTags(project, "%ProductName% by %Author%: %PortableApplicationID%, %WindowsApplicationID%, %ProductName%"));
            // Null and empty templates come back as they went in instead of throwing.
            Assert.Null(Util.ReplaceTags(project, null));
            Assert.Equal(string.Empty, Util.ReplaceTags(project, string.Empty));
        }

        [Theory]
        [InlineData(@"\\server\share\folder", true)]
        [InlineData(@"C:\Program Files", false)]
        [InlineData("/tmp/folder", false)]
        public void IsUNCPathKnowsNetworkPaths(string path, bool unc)
        {
            Assert.Equal(unc, Util.IsUNCPath(path));
        }

        [Fact]
        public void DeleteDirectoryTakesSubfoldersToo()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(folder, "a", "b"));
            File.WriteAllText(Path.Combine(folder, "a", "b", "file.txt"), "x");

            FileUtil.DeleteDirectory(folder);

            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public void SimpleLogAppendsTimeStampedLinesToItsFile()
        {
            var file = Path.GetTempFileName();
            // The log path is static state that every caller shares. The old value is put back in
            // finally so that a failed write cannot leave later logging pointed at the temporary
            // file.
            var before = SimpleLog._logFile;
            SimpleLog._logFile = file;
            try
            {
                SimpleLog.Log("first");
                SimpleLog.Log(new InvalidOperationException("second"));
            }
            finally
            {
                SimpleLog._logFile = before;
            }

            var lines = File.ReadAllLines(file);
            File.Delete(file);
            // Each line starts with a year-month-day stamp to the millisecond, then one space,
            // then the message.
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3} first$", lines[0]);
            // A logged exception shows its type name followed by its message.
            Assert.Contains("InvalidOperationException: second", lines[1]);
        }

        [Theory]
        [InlineData("PinToStartMenu", "Pin To Start Menu")]
        [InlineData("Desktop", "Desktop")]
        public void InsertSpacesSplitsWords(string text, string expected)
        {
            Assert.Equal(expected, text.InsertSpaces());
        }
    }
}
