using System;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// Settings for building the installer. IsDirty is raised by a changed value and reset by the
    /// project.
    /// </summary>
    [Serializable]
    public class BuildOptions
    {
        private string _installGuid;

        public bool IsDirty { get; set; }

        /// <summary>
        /// Identifies the installed product, for example in Programs and Features
        /// </summary>
        public string InstallGuid
        {
            get { return _installGuid; }
            set
            {
                if (_installGuid != value)
                {
                    IsDirty = true;
                }
                _installGuid = value;
            }
        }
    }
}
