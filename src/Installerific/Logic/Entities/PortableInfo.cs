/*
 * Keeps the settings for packaging the app as a portable download: identifiers, download and
 * update URLs, language and category text, FTP details, and lists of file-system and registry
 * actions. IsDirty combines this object's own change flag with the flags of FtpInfo and every
 * action in both lists, and setting it pushes the same value down to all of them. EnsureChildren
 * runs in the constructor and in both IsDirty accessors, so those children are never null when the
 * flag is used. The constructor assigns the default executable name and then clears the dirty
 * state that assignment caused.
 */
using System;
using System.Collections.Generic;

namespace Installerific.Logic.Entities
{
    [Serializable]
    public class PortableInfo
    {
        private string _category;
        private string _language;
        private string _splashName;
        private string _portableAutoUpdateUrl;
        private string _portableDownloadUrl;
        private string _portableInstallationExecutableName;
        private string _portableApplicationId;
        private bool _wipe;
        private string _commandLineParameters;

        /// <summary>
        /// Tracks changes to this object's own fields only; FtpInfo and the actions keep their own
        /// flags, which IsDirty combines.
        /// </summary>
        private bool _isDirty;

        public PortableInfo()
        {
            // Gives a new object empty action lists and a fresh FTPInfo, so none of them is null.
            EnsureChildren();

            // The placeholder text is stored as-is; this assignment sets _isDirty to true, which
            // the next line undoes.
            PortableInstallationExecutableName = "%PortableApplicationID%Portable.paf.exe";
            this.IsDirty = false;
        }

        public List<FileSystemAction> FileSystemActions { get; set; }
        public List<RegistryAction> RegistryActions { get; set; }

        /// <summary>
        /// Controls if any property of this object or any child has been changed
        /// </summary>
        public bool IsDirty
        {
            // Reading the flag can create missing children through EnsureChildren. The || chain
            // stops at the first dirty part in the order own flag, FtpInfo, file-system actions,
            // registry actions; for example, a dirty FtpInfo returns true without scanning either
            // list.
            get
            {
                EnsureChildren();
                return
                    _isDirty
                    || FtpInfo.IsDirty
                    || (this.FileSystemActions != null && IsListDirty(this.FileSystemActions))
                    || (this.RegistryActions != null && IsListDirty(this.RegistryActions))
                ;
            }
            // The same value goes to every file-system action, every registry action, FtpInfo and
            // this object, so reading the flag right afterwards returns exactly what was written.
            set
            {
                EnsureChildren();
                if (this.FileSystemActions != null)
                {
                    foreach (FileSystemAction fileSystemAction in this.FileSystemActions)
                    {
                        fileSystemAction.IsDirty = value;
                    }
                }
                if (this.RegistryActions != null)
                {
                    foreach (RegistryAction registryAction in this.RegistryActions)
                    {
                        registryAction.IsDirty = value;
                    }
                }
                FtpInfo.IsDirty = value;
                _isDirty = value;
            }
        }

        /// <summary>
        /// Returns true at the first dirty item, and false for an empty list. There are two
        /// overloads because the two lists hold different element types.
        /// </summary>
        private bool IsListDirty(List<FileSystemAction> list)
        {
            foreach (FileSystemAction item in list)
            {
                if (item.IsDirty)
                    return true;
            }
            return false;
        }
        private bool IsListDirty(List<RegistryAction> list)
        {
            foreach (RegistryAction item in list)
            {
                if (item.IsDirty)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Wipe directory before writing?
        /// </summary>
        public bool Wipe
        {
            get { return _wipe; }
            set
            {
                // Writes the private field rather than the IsDirty property, so only this object's
                // flag is raised and the children are left alone; the same holds for every setter
                // below.
                if (_wipe != value)
                {
                    _isDirty = true;
                }
                _wipe = value;
            }
        }

        /// <summary>
        /// Portable Applications AppID.  Defaults to ProductName with any spaces or characters removed.
        /// </summary>
        public String PortableApplicationId
        {
            get { return _portableApplicationId; }
            set
            {
                // Compared by string value, so null to "" counts as a change, but re-assigning
                // equal text does not.
                if (_portableApplicationId != value)
                {
                    _isDirty = true;
                }
                _portableApplicationId = value;
            }
        }

        /// <summary>
        /// File name of installation executable.  Defaults to %PortableApplicationID%Portable.paf.exe
        /// </summary>
        public string PortableInstallationExecutableName
        {
            get { return _portableInstallationExecutableName; }
            set
            {
                if (_portableInstallationExecutableName != value)
                {
                    _isDirty = true;
                }
                _portableInstallationExecutableName = value;
            }
        }

        public string Category
        {
            get { return _category; }
            set
            {
                if (_category != value)
                {
                    _isDirty = true;
                }
                _category = value;
            }
        }

        /// <summary>
        /// Pipe- delimited list of 2-digit country codes and languages.   See Portable Apps documentation for list of codes
        /// </summary>
        public string Language
        {
            get { return _language; }
            set
            {
                if (_language != value)
                {
                    _isDirty = true;
                }
                _language = value;
            }
        }

        public string SplashName
        {
            get { return _splashName; }
            set
            {
                if (_splashName != value)
                {
                    _isDirty = true;
                }
                _splashName = value;
            }
        }

        /// <summary>
        /// Base location from which the ZIP file will be downloaded
        /// </summary>
        public string PortableDownloadUrl
        {
            get { return _portableDownloadUrl; }
            set
            {
                if (_portableDownloadUrl != value)
                {
                    _isDirty = true;
                }
                _portableDownloadUrl = value;
            }
        }

        /// <summary>
        /// Base location for Portable Apps updates
        /// </summary>
        public string PortableAutoUpdateUrl
        {
            get { return _portableAutoUpdateUrl; }
            set
            {
                if (_portableAutoUpdateUrl != value)
                {
                    _isDirty = true;
                }
                _portableAutoUpdateUrl = value;
            }
        }

        /// <summary>
        /// Command Line Parameters to the PAF exe
        /// </summary>
        public string CommandLineParameters
        {
            get { return _commandLineParameters; }
            set
            {
                // The operands are in the other order here, but string != gives the same result
                // either way.
                if (value != _commandLineParameters)
                {
                    _isDirty = true;
                }
                _commandLineParameters = value;
            }
        }

        /// <summary>
        /// Replacing this object is not tracked itself; only the FTPInfo's own IsDirty feeds into
        /// this object's flag.
        /// </summary>
        public FTPInfo FtpInfo { get; set; }

        /// <summary>
        /// Replaces each null child with a new empty instance and leaves existing children, with
        /// their contents, untouched.
        /// </summary>
        private void EnsureChildren()
        {
            if (FileSystemActions == null)
            {
                FileSystemActions = new List<FileSystemAction>();
            }
            if (RegistryActions == null)
            {
                RegistryActions = new List<RegistryAction>();
            }
            if(FtpInfo == null)
            {
                FtpInfo = new FTPInfo();
            }
        }
    }
}
