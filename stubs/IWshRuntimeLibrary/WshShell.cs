// Stand-in for Windows Script Host's COM library IWshRuntimeLibrary, which needs COM and is not
// there off Windows. It holds only what the installer calls, and Save() writes a small text file
// with the shortcut's fields instead of a real .lnk file.
using System.IO;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// A shortcut file and what it points at
    /// </summary>
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShell
    {
        /// <summary>
        /// A shortcut to be written at pathLink by its Save()
        /// </summary>
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string _fullName;

        public WshShortcut(string fullName)
        {
            _fullName = fullName;
        }

        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }

        public void Save()
        {
            File.WriteAllLines(_fullName, new[]
            {
                "TargetPath=" + TargetPath,
                "Arguments=" + Arguments,
                "Description=" + Description,
                "IconLocation=" + IconLocation
            });
        }
    }
}
