using System;
using System.ComponentModel;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// A shortcut for the Windows or Chocolatey section. It holds plain strings only, and the
    /// placeholders in ShortcutFolder are not resolved here.
    /// </summary>
    [Serializable]
    public class Shortcut
    {
        private string _shorcutFolder;
        private string _name;
        private string _description;
        private string _filePath;
        private string _iconPath;
        private string _shortcutType;

        /// <summary>
        /// Controls if any property of this object or any child has been changed
        /// </summary>
        [Browsable(false)]
        public bool IsDirty { get; set; }

        /// <summary>
        /// Windows can support:
        ///   Shourtcut will go in main Start\Programs folder,
        ///   A program on the root of the media
        ///   %ProductName% - Friendly Name of product
        ///   %Author% - Friendly Author of product
        /// </summary>
        public string ShortcutFolder
        {
            get { return _shorcutFolder; }
            set
            {
                // Each setter raises IsDirty only on a real change, including null to empty. The
                // flag is cleared by whoever holds the shortcut list.
                if (_shorcutFolder != value)
                {
                    IsDirty = true;
                }
                _shorcutFolder = value;
            }
        }

        /// <summary>
        /// For Chocolatey "Shortcuts" only,
        /// if the shortcut is for a Console Application, use "Console" in the value,
        /// otherwise, use "Shortcut".   These values (which default if not supplied) are 
        /// capitalized, because the .NET Serialize converts these values to upper case.
        /// </summary>
        public string ShortcutType
        {
            get { return _shortcutType; }
            set
            {
                if (_shortcutType != value)
                {
                    IsDirty = true;
                }
                _shortcutType = value;
            }
        }


        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    IsDirty = true;
                }
                _name = value;
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    IsDirty = true;
                }
                _description = value;
            }
        }

        public string FilePath
        {
            get { return _filePath; }
            set
            {
                if (_filePath != value)
                {
                    IsDirty = true;
                }
                _filePath = value;
            }
        }

        public string IconPath
        {
            get { return _iconPath; }
            set
            {
                if (_iconPath != value)
                {
                    IsDirty = true;
                }
                _iconPath = value;
            }
        }
        /// <summary>
        /// All fields start null and IsDirty starts false. No default is assigned in this class, so
        /// ShortcutType stays null until set.
        /// </summary>
        public Shortcut()
        {

        }
    }
}
