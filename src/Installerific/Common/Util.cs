using System;
using System.IO;
using Installerific.Logic.Entities;

namespace Installerific.Common
{
    public static class Util
    {
        /// <summary>
        /// Replace the project's tags (%ProductName%, %Author%, %PortableApplicationID% and
        /// %WindowsApplicationID%) with its values. A null or empty text comes back as it is.
        /// </summary>
        public static string ReplaceTags(ProjectInfo info, string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;

            return text
                .Replace("%ProductName%", info.ProductName)
                .Replace("%Author%", info.Author)
                .Replace("%PortableApplicationID%", info.PortableInfo.PortableApplicationId)
                .Replace("%WindowsApplicationID%", info.WindowsInfo.WindowsApplicationID);
        }

        /// <summary>
        /// True for a network path such as \\server\share\folder
        /// </summary>
        public static bool IsUNCPath(string path)
        {
            return path.StartsWith(@"\\", StringComparison.Ordinal);
        }

        /// <summary>
        /// Size in bytes of the drive that holds the path
        /// </summary>
        public static long GetDriveTotalSize(string path)
        {
            return GetDrive(path).TotalSize;
        }

        /// <summary>
        /// Free bytes that the current user may use on the drive that holds the path
        /// </summary>
        public static long GetDriveAvailableFreeSpace(string path)
        {
            return GetDrive(path).AvailableFreeSpace;
        }

        private static DriveInfo GetDrive(string path)
        {
            return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path)));
        }
    }
}
