/*
 * Holds the FTP upload settings of one project section; every setter raises IsDirty when the
 * assigned value differs from the stored one. IsDirty is only ever set here, so it stays true even
 * when a value is later changed back.
 */
using System;
using System.Security.Authentication;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// Where a section uploads its build. ProjectInfo copies these between the Portable and Windows
    /// sections.
    /// </summary>
    [Serializable]
    public class FTPInfo
    {
        private string _host;
        private string _userName;
        private string _password;
        private bool _enableSSL;
        private SslProtocols _sslProtocol;

        /// <summary>
        /// Its public setter is the only way to clear the flag; assigning an unchanged value to any
        /// property leaves it untouched.
        /// </summary>
        public bool IsDirty { get; set; }

        public string Host
        {
            get { return _host; }
            set
            {
                // String != compares contents, so an equal string held in a different instance
                // does not count as a change.
                if (_host != value)
                {
                    IsDirty = true;
                }
                _host = value;
            }
        }

        public string UserName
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

        public string Password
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

        public bool EnableSSL
        {
            get { return _enableSSL; }
            set
            {
                if (_enableSSL != value)
                {
                    IsDirty = true;
                }
                _enableSSL = value;
            }
        }

        /// <summary>
        /// Only meaningful when EnableSSL is set
        /// </summary>
        public SslProtocols SslProtocol
        {
            get { return _sslProtocol; }
            set
            {
                // SslProtocols is a flags enum, so any added or removed protocol bit counts as a
                // change.
                if (_sslProtocol != value)
                {
                    IsDirty = true;
                }
                _sslProtocol = value;
            }
        }
    }
}
