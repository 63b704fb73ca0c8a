using System.IO;

namespace TortaliaSoftware.Common
{
    public static class FileUtil
    {
        /// <summary>
        /// Delete a folder with all of its files and subfolders
        /// </summary>
        public static void DeleteDirectory(string path)
        {
            Directory.Delete(path, true);
        }
    }
}
