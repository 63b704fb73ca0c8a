using System;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// A file system step of the portable section. PortableInfo resets IsDirty through its own.
    /// </summary>
    [Serializable]
    public class FileSystemAction
    {
        public bool IsDirty { get; set; }
    }
}
