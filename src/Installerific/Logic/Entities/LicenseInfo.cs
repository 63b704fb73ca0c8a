using System;

namespace Installerific.Logic.Entities
{
    /// <summary>
    /// The licence the user accepts in the wizard
    /// </summary>
    [Serializable]
    public class LicenseInfo
    {
        private string _licenseAgreement;

        public bool IsDirty { get; set; }

        /// <summary>
        /// Text shown on the licence page. Tags such as %ProductName% are replaced there.
        /// </summary>
        public string LicenseAgreement
        {
            get { return _licenseAgreement; }
            set
            {
                if (_licenseAgreement != value)
                {
                    IsDirty = true;
                }
                _licenseAgreement = value;
            }
        }
    }
}
