using System;
using System.ComponentModel;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// A file inside a TargetFolder. IsDirty is hidden from property grids and is raised by a
    /// change to Path or FileName. The folder clears it through its own IsDirty setter.
    /// </summary>
    [Serializable]
    public class TargetFile
    {
        private string _path;
        private string _fileName;

        /// <summary>
        /// Controls if any property of this object or any child has been changed
        /// </summary>
        [Browsable(false)]
        public bool IsDirty { get; set; }

        /// <summary>
        /// Path of the file
        /// </summary>
        public string Path
        {
            get { return _path; }
            set
            {
                if (value != _path)
                {
                    IsDirty = true;
                }
                _path = value;
            }
        }

        /// <summary>
        /// File name of the file
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set
            {
                if (value != _fileName)
                {
                    IsDirty = true;
                }
                _fileName = value;
            }
        }
        public TargetFile()
        {
        }
    }
}
