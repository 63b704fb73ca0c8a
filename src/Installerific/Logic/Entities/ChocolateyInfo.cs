using System;
using System.Collections.Generic;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// Chocolatey package settings. IsDirty covers its own flag and every Chocolatey shortcut.
    /// </summary>
    [Serializable]
    public class ChocolateyInfo
    {
        private bool _isDirty;

        public List<Shortcut> ChocolateyShortcuts { get; set; }

        /// <summary>
        /// Controls if any property of this object or any child has been changed
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _isDirty
                    || ChocolateyShortcuts != null && IsListDirty(ChocolateyShortcuts);
            }
            set
            {
                // Setting false clears every shortcut as well; setting true marks them all.
                if (ChocolateyShortcuts != null)
                {
                    foreach (Shortcut item in ChocolateyShortcuts)
                    {
                        item.IsDirty = value;
                    }
                }
                _isDirty = value;
            }
        }

        private bool IsListDirty(List<Shortcut> list)
        {
            foreach (Shortcut item in list)
            {
                if (item.IsDirty)
                    return true;
            }
            return false;
        }

        public ChocolateyInfo()
        {
            ChocolateyShortcuts = new List<Shortcut>();
        }
    }
}
