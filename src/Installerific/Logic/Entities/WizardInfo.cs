/*
 * Holds the text for each page of the install and uninstall wizard: titles and subtitles for the
 * welcome, license, destination, progress and finish pages, plus the license body and the accept
 * label. The constructor gives every text except WizLicense a default, many containing the literal
 * %ProductName% placeholder, and then clears IsDirty. After that, each setter raises IsDirty only
 * when given different text, and the flag is cleared only from outside.
 */
using System;

namespace Installerific.Logic.Entities
{
    [Serializable]
    public class WizardInfo
    {
        private string _wizTitle;
        private string _wizWelcomeTitle;
        private string _wizWelcomeSubTitle;
        private string _wizLicenseTitle;
        private string _wizLicenseSubTitle;
        private string _wizLicense;
        private string _wizLicenseAccept;
        private string _wizDestinationTitle;
        private string _wizDestinationSubTitle;
        private string _wizProgressTitle;
        private string _wizProgressSubTitle;
        private string _wizFinishTitle;
        private string _wizFinishSubTitle;
        private string _wizWelcomeUninstallTitle;
        private string _wizWelcomeUninstallSubTitle;
        private string _wizProgressUninstallTitle;
        private string _wizProgressUninstallSubTitle;

        public WizardInfo()
        {
            // Assigning through the setters marks the object dirty as each default is stored; the
            // last line of the constructor undoes that.
            WizTitle= @"%ProductName% - Installerific Wizard";
            WizWelcomeTitle= @"Welcome to %ProductName% Setup";
            WizWelcomeSubTitle= @"The Installerific Wizard will install %ProductName% in your Portable Apps Directory. Please click Next to continue.";
            WizWelcomeUninstallTitle= @"Uninstall %ProductName%";
            WizWelcomeUninstallSubTitle = @"The product will be removed entirely. Please click Next to continue.";
            WizLicenseTitle= @"License Agreement";
            WizLicenseSubTitle= @"Please review and accept the license agreement.";
            WizLicenseAccept= @"I accept the license agreement";
            WizDestinationTitle = @"Destination Folder";
            WizDestinationSubTitle= @"Please select the destination folder for the application.";
            WizProgressTitle= @"Installing %ProductName%";
            WizProgressSubTitle= @"Please wait while %ProductName% is installed";
            WizProgressUninstallTitle = @"Uninstalling %ProductName%";
            WizProgressUninstallSubTitle = @"Please wait while %ProductName% is uninstalled";
            WizFinishTitle= @"%ProductName% Setup is Complete";
            WizFinishSubTitle= @"Please click Finish to exit.";

            // Without this reset, a freshly built WizardInfo would read as changed.
            this.IsDirty = false;
        }

        /// <summary>
        /// A plain flag with no children to combine; ProjectInfo includes it in its own check and
        /// its cascading setter.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Title of the wizard: Defaults to "%ProductName% - Installerific Wizard"
        /// </summary>
        public string WizTitle
        {
            get { return _wizTitle; }
            set
            {
                // Text is compared by value, so setting a default again, such as "License
                // Agreement" on WizLicenseTitle, leaves a clean object clean.
                if (_wizTitle != value)
                {
                    IsDirty = true;
                }
                _wizTitle = value;
            }
        }

        /// <summary>
        /// Welcome Page Title: Defaults to "Welcome to %ProductName% Setup"
        /// </summary>
        public string WizWelcomeTitle
        {
            get { return _wizWelcomeTitle; }
            set
            {
                if (_wizWelcomeTitle != value)
                {
                    IsDirty = true;
                }
                _wizWelcomeTitle = value;
            }
        }

        /// <summary>
        /// Welcome Page Sub Title Line
        /// Defaults to "The Installerific Wizard will install %ProductName% in your Portable Apps Directory. Please click Next to continue."
        /// </summary>
        public string WizWelcomeSubTitle
        {
            get { return _wizWelcomeSubTitle; }
            set
            {
                if (_wizWelcomeSubTitle != value)
                {
                    IsDirty = true;
                }
                _wizWelcomeSubTitle = value;
            }
        }

        /// <summary>
        /// Uninstall Welcome Page Title: Defaults to "Uninstall %ProductName%"
        /// </summary>
        public string WizWelcomeUninstallTitle
        {
            get { return _wizWelcomeUninstallTitle; }
            set
            {
                if (_wizWelcomeUninstallTitle != value)
                {
                    IsDirty = true;
                }
                _wizWelcomeUninstallTitle = value;
            }
        }

        /// <summary>
        /// Uninstall Welcome Page Sub Title Line
        /// Defaults to "The product will be removed entirely. Please click Next to continue."
        /// </summary>
        public string WizWelcomeUninstallSubTitle
        {
            get { return _wizWelcomeUninstallSubTitle; }
            set
            {
                if (_wizWelcomeUninstallSubTitle != value)
                {
                    IsDirty = true;
                }
                _wizWelcomeUninstallSubTitle = value;
            }
        }

        /// <summary>
        /// License Page Title Line: Defaults to "License Agreement"
        /// </summary>
        public string WizLicenseTitle
        {
            get { return _wizLicenseTitle; }
            set
            {
                if (_wizLicenseTitle != value)
                {
                    IsDirty = true;
                }
                _wizLicenseTitle = value;
            }
        }

        /// <summary>
        /// License Page Sub Title Line: Defaults to "Please review and accept the license agreement."
        /// </summary>
        public string WizLicenseSubTitle
        {
            get { return _wizLicenseSubTitle; }
            set
            {
                if (_wizLicenseSubTitle != value)
                {
                    IsDirty = true;
                }
                _wizLicenseSubTitle = value;
            }
        }

        /// <summary>
        /// The license body gets no default, so it stays null until assigned; the first assignment
        /// of any string, even "", marks the object dirty.
        /// </summary>
        public string WizLicense
        {
            get { return _wizLicense; }
            set
            {
                if (_wizLicense != value)
                {
                    IsDirty = true;
                }
                _wizLicense = value;
            }
        }

        public string WizLicenseAccept
        {
            get { return _wizLicenseAccept; }
            set
            {
                if (_wizLicenseAccept != value)
                {
                    IsDirty = true;
                }
                _wizLicenseAccept = value;
            }
        }

        /// <summary>
        /// Defaults to "Destination Folder", which has no placeholder.
        /// </summary>
        public string WizDestinationTitle
        {
            get { return _wizDestinationTitle; }
            set
            {
                if (_wizDestinationTitle != value)
                {
                    IsDirty = true;
                }
                _wizDestinationTitle = value;
            }
        }

        /// <summary>
        /// Defaults to the destination prompt set in the constructor; the same by-value comparison
        /// decides whether the flag is raised.
        /// </summary>
        public string WizDestinationSubTitle
        {
            get { return _wizDestinationSubTitle; }
            set
            {
                if (_wizDestinationSubTitle != value)
                {
                    IsDirty = true;
                }
                _wizDestinationSubTitle = value;
            }
        }

        /// <summary>
        /// Defaults to "Installing %ProductName%", with the placeholder stored as-is.
        /// </summary>
        public string WizProgressTitle
        {
            get { return _wizProgressTitle; }
            set
            {
                if (_wizProgressTitle != value)
                {
                    IsDirty = true;
                }
                _wizProgressTitle = value;
            }
        }

        /// <summary>
        /// Defaults to "Please wait while %ProductName% is installed".
        /// </summary>
        public string WizProgressSubTitle
        {
            get { return _wizProgressSubTitle; }
            set
            {
                if (_wizProgressSubTitle != value)
                {
                    IsDirty = true;
                }
                _wizProgressSubTitle = value;
            }
        }
        /// <summary>
        /// Uninstall counterpart of WizProgressTitle, defaulting to "Uninstalling %ProductName%".
        /// </summary>
        public string WizProgressUninstallTitle
        {
            get { return _wizProgressUninstallTitle; }
            set
            {
                if (_wizProgressUninstallTitle != value)
                {
                    IsDirty = true;
                }
                _wizProgressUninstallTitle = value;
            }
        }

        /// <summary>
        /// Defaults to "Please wait while %ProductName% is uninstalled".
        /// </summary>
        public string WizProgressUninstallSubTitle
        {
            get { return _wizProgressUninstallSubTitle; }
            set
            {
                if (_wizProgressUninstallSubTitle != value)
                {
                    IsDirty = true;
                }
                _wizProgressUninstallSubTitle = value;
            }
        }

        /// <summary>
        /// Defaults to "%ProductName% Setup is Complete".
        /// </summary>
        public string WizFinishTitle
        {
            get { return _wizFinishTitle; }
            set
            {
                if (_wizFinishTitle != value)
                {
                    IsDirty = true;
                }
                _wizFinishTitle = value;
            }
        }

        /// <summary>
        /// Defaults to "Please click Finish to exit."; like every setter here, assigning null after
        /// a string counts as a change.
        /// </summary>
        public string WizFinishSubTitle
        {
            get { return _wizFinishSubTitle; }
            set
            {
                if (_wizFinishSubTitle != value)
                {
                    IsDirty = true;
                }
                _wizFinishSubTitle = value;
            }
        }
    }
}
