using System.IO;
using System.IO.Compression;
using System.Reflection;

namespace Installerific.Install.GZip
{
    /// <summary>
    /// Reports one step of the work, such as the file being unpacked
    /// </summary>
    public delegate void ProgressDelegate(string message);

    /// <summary>
    /// Unpacks the product's files, which the build zips into the exe as the resource Media.zip.
    /// </summary>
    public class GZipLogic
    {
        /// <summary>
        /// Unpack every file into the folder, keeping subfolders and replacing files already there.
        /// The delegate is called once per file.
        /// </summary>
        public void Extract(string folder, ProgressDelegate progress)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Media.zip"))
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    // A zip made on Windows may separate folders with backslashes.
                    var target = Path.Combine(folder, Path.Combine(entry.FullName.Split('/', '\\')));

                    // Folder entries have no name and only make the folder.
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }

                    progress($"Installing {entry.FullName}");
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
        }
    }
}
