/*
 * Holds the login details and the API and download addresses for a flash-drive app listing, and
 * flags itself dirty whenever any of its four string properties is set to a different value.
 */
using System;

namespace Installerific.Logic.Entities
{
    [Serializable]
    public class MoreFlashDriveAppsInfo
    {
        private string _apiURL;
        private string _userName;
        private string _password;
        private string _downloadURL;

        /// <summary>
        /// Raised by each setter on a real change and cleared only from outside, for example by
        /// ProjectInfo's cascading IsDirty setter.
        /// </summary>
        public bool IsDirty { get; set; }

        public String ApiURL
        {
            get { return _apiURL; }
            set
            {
                // Strings compare by value, so assigning identical text keeps the flag as it is,
                // while going from null to an empty string counts as a change.
                if (_apiURL != value)
                {
                    IsDirty = true;
                }
                _apiURL = value;
            }
        }

        public String UserName
        {
            get { return _userName; }
            set
            {
                if (_userName != value)
                {
                    IsDirty = true;
                }
                _userName = value;
            }
        }

        public String Password
        {
            get { return _password; }
            set
            {
                if (_password != value)
                {
                    IsDirty = true;
                }
                _password = value;
            }
        }

        public String DownloadURL
        {
            get { return _downloadURL; }
            set
            {
                if (_downloadURL != value)
                {
                    IsDirty = true;
                }
                _downloadURL = value;
            }
        }
        public MoreFlashDriveAppsInfo()
        {
            this.IsDirty = false;
        }
    }
}
