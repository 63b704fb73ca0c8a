/*
 * Decides, once and at construction, whether a user name and license string match a built-in list
 * of blocked user name and license pairs. When they match, it builds a message naming the product
 * and website. FraudLogic fills its list and then runs the check from its constructor, so
 * ValidLicense and AdditionalInfo are fixed results that are only read afterwards; Entry just
 * carries one pair. An empty user name together with an empty license counts as valid without
 * consulting the list.
 */
using System.Collections.Generic;

namespace TortaliaSoftware.Licensing
{
    /// <summary>
    /// Contains a username and license
    /// </summary>
    internal class Entry
    {
        private string _userName = string.Empty;
        private string _license = string.Empty;
        

        public Entry(string userName, string license)
        {
            _userName = userName;
            _license = license;
        }

        public string UserName
        {
            get { return _userName;  }
            set { _userName = value;  }
        }

        public string License
        {
            get { return _license; }
            set { _license = value; }
        }

       
    }

    /// <summary>
    /// Private class for wizard use only.  Not usable for external applications
    /// </summary>
    internal class FraudLogic
    {
        #region Fields

        /// <summary>
        /// The bracketed placeholders are replaced in CheckForFraud with the product name and
        /// website; text without them would pass through unchanged.
        /// </summary>
        private const string CRACK_MESSAGE = "Software piracy is a crime. You are running a cracked version of [PRODUCTNAME]. Please purchase a full version at [WEBSITE]";

        private readonly string _productCode = string.Empty;
        private readonly string _productName = string.Empty;
        private readonly string _website = string.Empty;
        private readonly string _userName = string.Empty;
        private readonly string _license = string.Empty;
        private string _additionalInfo = string.Empty;
        /// <summary>
        /// Starts true, so the result is valid unless CheckForFraud finds a matching entry.
        /// </summary>
        private bool _validLicense = true;

        /// <summary>
        /// Each entry pairs a user name prefix with a license value; an entry whose license value
        /// is empty matches any license.
        /// </summary>
        private List<Entry> _fraudList = new List<Entry>();

        #endregion Fields

        /// <summary>
        /// Creates a Fraud Logic object which determines if a license textbox contain a valid license
        /// </summary>
        public FraudLogic(string productCode, string productName, string website, string userName, string license)
        {
            _productCode = productCode;
            _productName = productName;
            _website = website;
            _userName = userName;
            _license = license;
            // Order matters: CheckForFraud reads the list, so the list must be loaded first, and
            // since the inputs are readonly this is the only time the result is computed.
            LoadFraudList();
            CheckForFraud();
        }

        /// <summary>
        /// Adds people who we know cracked our software before
        /// </summary>
        private void LoadFraudList()
        {
            // Replaces the list rather than appending to it, so loading again does not duplicate
            // entries.
            _fraudList = new List<Entry>();

            AddToFraudList("Dana Example", "CRYPT");
            AddToFraudList("Dana Example", "FTP");
            AddToFraudList("Dana Example", "WIZ");
            AddToFraudList("Dana Example", "ADIFF");
            AddToFraudList("Robin Sample", "CRYPT");
            AddToFraudList("Casey Demo", "NUNIT");
            AddToFraudList("jordan placeholder", "WIZ");
            AddToFraudList("jordan placeholder", "LOG");
            AddToFraudList("Taylor Mock 100818", "MAIL");
            // An empty license value makes this entry match its user name prefix with any license
            // or product code.
            AddToFraudList("Morgan Dummy 100832", "");
            AddToFraudList("Riley Fictional", "MAIL");
            AddToFraudList("Sample Shop Account 102508", "MAIL");
            AddToFraudList("Quinn Trial", "");
            
        }

        private void AddToFraudList(string userName, string license)
        {
            _fraudList.Add(new Entry(userName, license));
        }

        private void CheckForFraud()
        {
            // The check is skipped only when both are empty; a user name with an empty license
            // still goes through the loop.
            if (_userName.Length == 0 && _license.Length == 0)
            {
                _validLicense = true;
                _additionalInfo = string.Empty;
                return;
            }

            for (int index = 0; index < _fraudList.Count; index++)
            {
                // The user name is matched as a prefix, so a name that only begins with an entry's
                // UserName still matches. Given that, any one of three tests marks the result
                // invalid: the license equals the entry's License, the product code equals it, or
                // the entry's License is empty. Example: user "X 5" against entry ("X", "WIZ")
                // matches when the product code is "WIZ", even if the license typed differs.
                if (_userName.StartsWith(_fraudList[index].UserName) &&
                    _license == _fraudList[index].License ||
                    _userName.StartsWith(_fraudList[index].UserName) &&
                    _productCode == _fraudList[index].License ||
                    (_userName.StartsWith(_fraudList[index].UserName)  && _fraudList[index].License == string.Empty)
                    )
                {
                    // The first match ends the search, so later entries are not checked.
                    _validLicense = false;
                    _additionalInfo = CRACK_MESSAGE;
                    _additionalInfo = _additionalInfo.Replace("[PRODUCTNAME]", _productName);
                    _additionalInfo = _additionalInfo.Replace("[WEBSITE]", _website);
                    return;
                }
            }
        }

        /// <summary>
        /// Whether the license is valid
        /// </summary>
        public bool ValidLicense
        {
            get { return _validLicense;  }
        }

        /// <summary>
        /// Contains a user message about invalid licenses
        /// </summary>
        public string AdditionalInfo
        {
            get
            {
                return _additionalInfo;
            }
        }
    }
}
