/*
 * Holds the Windows installer settings: application ID, installer file name, contact text, FTP
 * details and a list of shortcuts. IsDirty combines its own flag with those of FtpInfo and every
 * shortcut, and setting it pushes the value to all of them. EnsureChildren keeps FtpInfo and the
 * shortcut list non-null and runs in the constructor and in both IsDirty accessors.
 */
using System;
using System.Collections.Generic;

namespace Installerific.Logic.Entities
{
    [Serializable]
    public class WindowsInfo
    {
        private string _windowsInstallationExecutableName;
        private string _windowsApplicationID;
        private string _contact;
        /// <summary>
        /// Holds changes to this object's own fields; FtpInfo and the shortcuts keep their own
        /// flags.
        /// </summary>
        private bool _isDirty;

        public FTPInfo FtpInfo { get; set; }

        /// <summary>
        /// Controls if any property of this object or any child has been changed
        /// </summary>
        public bool IsDirty
        {
            get
            {
                // && binds tighter than ||, so the last term is (WindowsShortcuts != null &&
                // IsListDirty(...)); the first dirty part ends the check.
                EnsureChildren();
                return
                    _isDirty
                    || FtpInfo.IsDirty
                    || WindowsShortcuts != null && IsListDirty(WindowsShortcuts);
            }
            set
            {
                EnsureChildren();
                if (FtpInfo != null)
                {
                    FtpInfo.IsDirty = value;
                }
                if(WindowsShortcuts != null)
                {
                    foreach (Shortcut item in WindowsShortcuts)
                    {
                        item.IsDirty = value;
                    }
                }
                _isDirty = value;
            }
        }

        /// <summary>
        /// Returns true at the first dirty shortcut, and false for an empty list.
        /// </summary>
        private bool IsListDirty(List<Shortcut> list)
        {
            foreach (Shortcut item in list)
            {
                if (item.IsDirty)
                    return true;
            }
            return false;
        }

        public List<Shortcut> WindowsShortcuts { get; set; }

        /// <summary>
        /// Windows Application AppID.  Defaults to ProductName with any spaces or characters removed.
        /// </summary>
        public String WindowsApplicationID
        {
            get { return _windowsApplicationID; }
            set
            {
                if (_windowsApplicationID != value)
                {
                    // These setters assign the public IsDirty property, so a changed value also
                    // marks FtpInfo and every shortcut dirty.
                    IsDirty = true;
                }
                _windowsApplicationID = value;
            }
        }

        /// <summary>
        /// File name of installation executable.  Defaults to %WindowsApplicationID%_Install.exe
        /// </summary>
        public string WindowsInstallationExecutableName
        {
            get { return _windowsInstallationExecutableName; }
            set
            {
                if (_windowsInstallationExecutableName != value)
                {
                    IsDirty = true;
                }
                _windowsInstallationExecutableName = value;
            }
        }

        public String Contact
        {
            get { return _contact; }
            set
            {
                if (_contact != value)
                {
                    IsDirty = true;
                }
                _contact = value;
            }
        }

        public WindowsInfo()
        {
            // Creates the FTP info and an empty shortcut list before the default name is assigned,
            // since that setter's cascade reaches them.
            EnsureChildren();
            WindowsInstallationExecutableName = "%WindowsApplicationID%_Install.exe";
            // Clears the dirtiness that the default name just spread to this object and its
            // children.
            this.IsDirty = false;
        }
        /// <summary>
        /// Only null members are replaced; an existing FtpInfo or shortcut list is left as it is.
        /// </summary>
        public void EnsureChildren()
        {
            if (FtpInfo == null)
            {
                FtpInfo = new FTPInfo();
            }
            if(WindowsShortcuts == null)
            {
                WindowsShortcuts = new List<Shortcut>();
            }
        }
    }
}
