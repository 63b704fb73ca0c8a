/*
 * The root of an Installerific project: product metadata, paths, the tree of target folders, and
 * one settings object for each output section (wizard, build, Chocolatey, web pages, license,
 * portable, Windows, flash-drive listing). IsDirty combines this object's flag with those of every
 * section and every target folder, and its setter pushes one value to all of them. EnsureChildren
 * fills in missing sections before IsDirty or SetDefaults touch them; the constructor and
 * SetDefaults both call it and finish by clearing the dirty state. MediaDirectory and FileName are
 * computed again from ProjectDirectory and ProjectName on each read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Installerific.Logic.Entities
{
    [Serializable]
    public class ProjectInfo
    {
        private string _projectName;
        private string _projectDirectory;
        private string _exeLocation;
        private string _productName;
        private string _author;
        private string _summary;
        private string _description;
        private string _productVersion;
        private string _fileVersion;
        private int _countOfFiles;
        private long _sumOfFileSizes;
        /// <summary>
        /// Holds only this object's own field changes; the sections and folders each keep their own
        /// flag.
        /// </summary>
        private bool _isDirty;
        private string _theme;

        /// <summary>
        /// Holds a string that is read and written through GetGoToNode, SetGoToNode and
        /// ClearGoToNode.
        /// </summary>
        internal string GoToNode { get; set; }

        /// <summary>
        /// Defines how to handle the "Previous" folder(s) when installing a new release.
        /// Also defines the default for the PreserveFromPrevious property of each folder and file.
        /// </summary>
        public InstallMode InstallMode { get; set; }

        /// <summary>
        /// All Folders of the Target Media
        /// </summary>
        public List<TargetFolder> TargetFolders { get; set; }

        /// <summary>
        /// Version of the Installerific File Format.  Intended to be used if changes are ever made to this file format, control over backward compatibility.
        /// Always 1.0 in this release.
        /// </summary>
        public string InstallerificFormatVersion { get; set; }
        public WizardInfo WizardInfo { get; set; }
        public BuildOptions BuildOptions { get; set; }
        public ChocolateyInfo ChocolateyInfo { get; set; }
        public WebPagesInfo WebPagesInfo { get; set; }
        public LicenseInfo LicenseInfo { get; set; }
        public PortableInfo PortableInfo { get; set; }
        public WindowsInfo WindowsInfo { get; set; }
        public MoreFlashDriveAppsInfo MoreFlashDriveAppsInfo { get; set; }

        /// <summary>
        /// Controls if any property of this object or any child has been changed
        /// </summary>
        public bool IsDirty
        {
            get
            {
                // Reading the flag first creates any missing section, so the chain below never
                // reaches a null section. Evaluation stops at the first dirty part, in the listed
                // order.
                EnsureChildren();
                return
                    _isDirty
                    || BuildOptions.IsDirty
                    || ChocolateyInfo.IsDirty
                    || LicenseInfo.IsDirty
                    || MoreFlashDriveAppsInfo.IsDirty
                    || PortableInfo.IsDirty
                    || WebPagesInfo.IsDirty
                    || WindowsInfo.IsDirty
                    || WizardInfo.IsDirty
                    || (TargetFolders != null && IsListDirty(TargetFolders))
                   ;
            }
            // Writes the value to this object, to all eight sections and to every target folder.
            // Each section's own setter carries it further down; for example, PortableInfo passes
            // it on to its FTP info and action lists, and each TargetFolder passes it to its
            // files.
            set
            {
                EnsureChildren();
                _isDirty = value;
                BuildOptions.IsDirty = value;
                ChocolateyInfo.IsDirty = value;
                LicenseInfo.IsDirty = value;
                MoreFlashDriveAppsInfo.IsDirty = value;
                PortableInfo.IsDirty = value;
                WebPagesInfo.IsDirty = value;
                WindowsInfo.IsDirty = value;
                WizardInfo.IsDirty = value;
                if(TargetFolders != null)
                {
                    foreach (TargetFolder item in TargetFolders)
                    {
                        item.IsDirty = value;
                    }
                }
            }
        }

        /// <summary>
        /// The first dirty folder ends the scan, and an empty list counts as clean.
        /// </summary>
        private bool IsListDirty(List<TargetFolder> list)
        {
            foreach(TargetFolder item in list)
            {
                if (item.IsDirty)
                    return true;
            }
            return false;
        }

        public ProjectInfo()
        {
            // Creates each missing section; the IsDirty = false that follows then resets this
            // object and every section, so a new project reports no changes.
            EnsureChildren();
            this.IsDirty = false;
        }

        public String ProjectName
        {
            get { return _projectName; }
            set
            {
                if (_projectName != value)
                {
                    // Only _isDirty is raised here, not the sections' flags. Strings are compared
                    // by value, so null to "" counts as a change.
                    _isDirty = true;
                }
                _projectName = value;
            }
        }

        public String ProjectDirectory
        {
            get { return _projectDirectory; }
            set
            {
                if (_projectDirectory != value)
                {
                    _isDirty = true;
                }
                _projectDirectory = value;
            }
        }

        public String EXELocation
        {
            get { return _exeLocation; }
            set
            {
                if (_exeLocation != value)
                {
                    _isDirty = true;
                }
                _exeLocation = value;
            }
        }

        public String ProductName
        {
            get { return _productName; }
            set
            {
                if (_productName != value)
                {
                    _isDirty = true;
                }
                _productName = value;
            }
        }

        public String Author
        {
            get { return _author; }
            set
            {
                if (_author != value)
                {
                    _isDirty = true;
                }
                _author = value;
            }
        }

        public String Summary
        {
            get { return _summary; }
            set
            {
                if (_summary != value)
                {
                    _isDirty = true;
                }
                _summary = value;
            }
        }

        public String Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _isDirty = true;
                }
                _description = value;
            }
        }

        public String ProductVersion
        {
            get { return _productVersion; }
            set
            {
                if (_productVersion != value)
                {
                    _isDirty = true;
                }
                _productVersion = value;
            }
        }

        public String FileVersion
        {
            get { return _fileVersion; }
            set
            {
                if (_fileVersion != value)
                {
                    _isDirty = true;
                }
                _fileVersion = value;
            }
        }

        /// <summary>
        /// Count of Files to copy into the media
        /// </summary>
        public int CountOfFiles
        {
            // Re-assigning the same count leaves the flag unchanged.
            get { return _countOfFiles; }
            set
            {
                if (_countOfFiles != value)
                {
                    _isDirty = true;
                }
                _countOfFiles = value;
            }
        }

        /// <summary>
        /// Sum of file sizes of all Files to copy into the media.  Initialized by the "Preserve Types"
        /// function of the Preserve settings.  That is, set to 0 if the Preserve Types function was not applied.
        /// "Recalculate" updates ONLY this value.
        /// </summary>
        public long SumOfFileSizes
        {
            get { return _sumOfFileSizes; }
            set
            {
                if (_sumOfFileSizes != value)
                {
                    _isDirty = true;
                }
                _sumOfFileSizes = value;
            }
        }
        /// <summary>
        /// Full path to location of the Media.   For internal use only.   Setter not available by design.
        /// </summary>
        public string MediaDirectory
        {
            get
            {
                // Both null and "" throw DirectoryNotFoundException instead of returning a
                // relative path; for example, ProjectDirectory "C:\Proj" gives "C:\Proj\Media".
                if (String.IsNullOrEmpty(ProjectDirectory))
                {
                    throw new DirectoryNotFoundException("ProjectDirectory property is blank");
                }
                return Path.Combine(ProjectDirectory, "Media");
            }
        }
        
        /// <summary>
        /// File name of the Installerific file.
        /// </summary>
        public string FileName
        {
            get
            {
                // http://stackoverflow.com/questions/309485/c-sharp-sanitize-file-name
                var invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
                // A null ProjectName joins as empty, which gives " Installerific.json".
                var filename = ProjectName + " Installerific.json";
                // Removes every occurrence of each invalid character; for example, ProjectName
                // "A/B" yields "AB Installerific.json". Characters that appear in both invalid
                // sets just do nothing on their second pass.
                foreach(char c in invalidChars)
                {
                    filename = filename.Replace(c.ToString(), string.Empty);
                }
                return filename;
            }
        }
        /// <summary>
        /// Theme Name.   Default is WorldConnect.
        /// </summary>
        public string Theme
        {
            get { return _theme; }
            set
            {
                if (_theme != value)
                {
                    // Unlike the other setters, this assigns the public IsDirty property, so a
                    // changed theme also marks every section and target folder dirty through the
                    // cascading setter.
                    IsDirty = true;
                }
                _theme = value;
            }
        }

        /// <summary>
        /// Returns null until SetGoToNode or ClearGoToNode has run.
        /// </summary>
        public string GetGoToNode()
        {
            return GoToNode;
        }

        public void ClearGoToNode()
        {
            // Stores an empty string, not null; SetGoToNode treats both as unset.
            GoToNode = string.Empty;
        }

        public void SetGoToNode(string node)
        {
            // Only the first value sticks: SetGoToNode("A") followed by SetGoToNode("B") leaves
            // "A" until ClearGoToNode runs.
            if (string.IsNullOrEmpty(GoToNode))
            {
                GoToNode = node;
            }
        }

        /// <summary>
        /// Copy the FTP info from the Portable Apps section to the Windows section (do nothing if settings do not apply)
        /// </summary>
        public void CopyFromPortableToWindowsFtp()
        {
            // Copies only when both sections name the same host, and the host itself is never
            // copied; otherwise nothing changes.
            if (WindowsInfo.FtpInfo.Host == PortableInfo.FtpInfo.Host) 
            {
                WindowsInfo.FtpInfo.UserName = PortableInfo.FtpInfo.UserName;
                WindowsInfo.FtpInfo.Password = PortableInfo.FtpInfo.Password;
                WindowsInfo.FtpInfo.EnableSSL = PortableInfo.FtpInfo.EnableSSL;
                // With SSL off, the Windows side keeps whatever SslProtocol it already had.
                if (PortableInfo.FtpInfo.EnableSSL) // If SSL is not enabled, nothing special about the protocol being used.
                {
                    WindowsInfo.FtpInfo.SslProtocol = PortableInfo.FtpInfo.SslProtocol;
                }
            }
        }
        /// <summary>
        /// Copy the FTP info from the Windows section to the Portable Apps section (do nothing if settings do not apply)
        /// </summary>
        public void CopyFromWindowsToPortableFtp()
        {
            // Does the same as the method above with the source and target swapped; the same host
            // check and SSL rule apply.
            if (WindowsInfo.FtpInfo.Host == PortableInfo.FtpInfo.Host)
            {
                PortableInfo.FtpInfo.UserName = WindowsInfo.FtpInfo.UserName;
                PortableInfo.FtpInfo.Password = WindowsInfo.FtpInfo.Password;
                PortableInfo.FtpInfo.EnableSSL = WindowsInfo.FtpInfo.EnableSSL;
                if (WindowsInfo.FtpInfo.EnableSSL) // If SSL is not enabled, nothing special about the protocol being used.
                {
                    PortableInfo.FtpInfo.SslProtocol = WindowsInfo.FtpInfo.SslProtocol;
                }
            }
        }
        /// <summary>
        /// Set Defaults for member properties
        /// </summary>
        public void SetDefaults()
        {
            // Makes sure TargetFolders and every section exist before the Theme setter and the
            // folder setup methods use them.
            EnsureChildren();

            // The Theme setter spreads dirtiness through the whole tree; the IsDirty = false at
            // the end clears it again.
            this.Theme = "WorldConnect";
            // A plain auto-property, so it has no effect on IsDirty.
            this.InstallerificFormatVersion = "1.0";

            // PortableApps Section
            SetupPortableAppsFolder();

            // Chocolatey Section
            SetupChocolateyFolder();

            //Windows Section
            SetupWindowsFolder();

            // Runs last, so every flag raised by the defaults above is cleared and a project fresh
            // from SetDefaults reads as unchanged.
            this.IsDirty = false;
        }

        /// <summary>
        /// Replaces only null members; for existing Chocolatey and Windows sections it also gives a
        /// null shortcut list an empty one.
        /// </summary>
        public void EnsureChildren()
        {
            if (TargetFolders == null)
            {
                TargetFolders = new List<TargetFolder>();
            }

            if(BuildOptions == null)
            {
                BuildOptions = new BuildOptions();
            }
            if(ChocolateyInfo == null)
            {
                ChocolateyInfo = new ChocolateyInfo();
            }
            else
            {
                // Leaves an existing shortcut list and its items untouched.
                if(ChocolateyInfo.ChocolateyShortcuts == null)
                {
                    ChocolateyInfo.ChocolateyShortcuts = new List<Shortcut>();
                }
            }
            if( LicenseInfo == null)
            {
                LicenseInfo = new LicenseInfo();    
            }
            if(PortableInfo == null)
            {
                PortableInfo = new PortableInfo();
            }
            if(WebPagesInfo == null)
            {
                WebPagesInfo = new WebPagesInfo();
            }
            if(WindowsInfo == null)
            {
                WindowsInfo = new WindowsInfo();
            }
            else
            {

                if (WindowsInfo.WindowsShortcuts == null)
                {
                    WindowsInfo.WindowsShortcuts = new List<Shortcut>();
                }
            }
            if(WizardInfo == null)
            {
                WizardInfo = new WizardInfo();
            }
            if(MoreFlashDriveAppsInfo == null)
            {
                MoreFlashDriveAppsInfo = new MoreFlashDriveAppsInfo();
            }
        }

        private void SetupWindowsFolder()
        {
            // Each TargetFolder gets its Guid in its own constructor, so a child can point its
            // Parent at that Id right after the parent is created; a null Parent marks a root.
            TargetFolder rfWindowsFolder = new TargetFolder()
            {
                Parent = null,
                Name = "Windows",
                IsDefault = true,
            };
            // Builds the chain Windows, then Program Files, then %Author%, then
            // %WindowsApplicationID%, all marked default; the percent names are stored as literal
            // text.
            TargetFolders.Add(rfWindowsFolder);

            TargetFolder rfProgramFolder = new TargetFolder()
            {
                Parent = rfWindowsFolder.Id,
                Name = "Program Files",
                IsDefault = true,
            };
            TargetFolders.Add(rfProgramFolder);

            TargetFolder rfAuthor = new TargetFolder()
            {
                Parent = rfProgramFolder.Id,
                Name = "%Author%",
                IsDefault = true,
            };
            TargetFolders.Add(rfAuthor);

            TargetFolder rfAppName = new TargetFolder()
            {
                Parent = rfAuthor.Id,
                Name = "%WindowsApplicationID%",
                IsDefault = true,
            };
            TargetFolders.Add(rfAppName);
        }

        private void SetupChocolateyFolder()
        {
            //
            // Chocolatey
            //

            TargetFolder rfChocFolder = new TargetFolder()
            {
                Parent = null,
                Name = "Chocolatey",
                IsDefault = true
            };
            // Chocolatey gets a single default root folder with no children.
            TargetFolders.Add(rfChocFolder);
        }

        private void SetupPortableAppsFolder()
        {
            // Replaces TargetFolders with a new list, throwing away any folders already there, so
            // SetDefaults calls this before the Chocolatey and Windows setups add their roots.
            TargetFolders = new List<TargetFolder>();

            // The only folder created with NoAddAllowed set.
            TargetFolder rfPortableAppsFolder = new TargetFolder()
            {
                Parent = null,
                Name = "PortableApps",
                IsDefault = true,
                NoAddAllowed = true
            };
            TargetFolders.Add(rfPortableAppsFolder);

            TargetFolder rfAppNamePortableFolder = new TargetFolder()
            {
                Parent = rfPortableAppsFolder.Id,
                Name = "%PortableApplicationID%Portable",
                IsDefault = true
            };
            TargetFolders.Add(rfAppNamePortableFolder);

            TargetFolder rfAppFolder = new TargetFolder()
            {
                Parent = rfAppNamePortableFolder.Id,
                Name = "App",
                IsDefault = true
            };
            TargetFolders.Add(rfAppFolder);

            TargetFolder rfAppNameFolder = new TargetFolder()
            {
                Parent = rfAppFolder.Id,
                Name = "%PortableApplicationID%",
                IsDefault = true
            };
            TargetFolders.Add(rfAppNameFolder);

            // Data hangs off the %PortableApplicationID%Portable folder, next to App, while
            // DefaultData below hangs off App. The resulting tree is PortableApps, then the
            // Portable folder, holding App (with %PortableApplicationID% and DefaultData inside)
            // and Data.
            TargetFolder rfDataFolder = new TargetFolder()
            {
                Parent = rfAppNamePortableFolder.Id,
                Name = "Data",
                IsDefault = true
            };
            TargetFolders.Add(rfDataFolder);

            TargetFolder rfDefaultDataFolder = new TargetFolder()
            {
                Parent = rfAppFolder.Id,
                Name = "DefaultData",
                IsDefault = true
            };
            TargetFolders.Add(rfDefaultDataFolder);
        }

        /// <summary>
        /// Remove a target for, and any descendants
        /// </summary>
        /// <param name="id"></param>
        public void RemoveTargetFolder(Guid id)
        {
            // Walks from the end, so removing the current entry does not shift entries still to be
            // visited. For the list [A, B with parent A, C with parent B], removing A recurses
            // into B, which recurses into C, so C, then B, then A are removed.
            for (int i = TargetFolders.Count - 1; i >= 0; i--)
            {
                if (TargetFolders[i].Id == id)
                {
                    TargetFolders.Remove(TargetFolders[i]);
                }
                else if (TargetFolders[i].Parent == id)
                {
                    RemoveTargetFolder(TargetFolders[i].Id);
                }
            }
            // Uses the cascading setter, so every section and every remaining folder is flagged
            // dirty. This also runs in each recursive call, and when no folder matched.
            IsDirty = true;
        }
    }
}
