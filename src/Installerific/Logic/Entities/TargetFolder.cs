using System;
using System.Collections.Generic;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// Node of the target folder tree. Parent links use Id rather than object references, so the
    /// whole tree lives in one flat list.
    /// </summary>
    [Serializable]
    public class TargetFolder
    {
        private bool _isDirty;
        public TargetFolder()
        {
            Items = new List<TargetFile>();
            // Each instance gets a fresh Id, so children can point at it through Parent before it
            // is added anywhere.
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// Unique gui
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Parent (Null if root level)
        /// </summary>
        public Guid? Parent { get; set; }

        /// <summary>
        /// Name of folder
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// Default folders are not deleted even if empty.
        /// If the folder is a default folder, no "Remove" button is provided.
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// If true, no "Add Files" is available.   This is set to true
        /// in the "PortableApps" root folder only.   This is how "PortableApps"
        /// can be in the folder tree but still must contain only the single folder
        /// for the Portable App.
        /// </summary>
        public bool NoAddAllowed { get; set; }

        /// <summary>
        /// Controls if any property of this object or any child has been changed
        /// </summary>
        public bool IsDirty
        {
            get
            {
                // Items must never be null, because this getter and the setter iterate it without
                // a check. Name, Parent and the flags are auto-properties and do not raise
                // IsDirty.
                return _isDirty || IsListDirty(Items);
            }
            set
            {
                _isDirty = value;
                foreach(TargetFile item in Items)
                {
                    item.IsDirty = value;
                }
            }
        }

        private bool IsListDirty(List<TargetFile> list)
        {
            foreach (TargetFile item in list)
            {
                if (item.IsDirty)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The list of Files in the folder
        /// </summary>
        public List<TargetFile> Items { get; set; }
    }
}
