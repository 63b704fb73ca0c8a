/*
 * Stores the project's web addresses (product, support, buy-now, help, FAQ, forums, about and
 * source) as free text with no URL checking. Any setter that receives a different string sets
 * IsDirty, and the flag stays set until its owner resets it.
 */
using System;

namespace Installerific.Logic.Entities
{
    [Serializable]
    public class WebPagesInfo
    {
        private string _productWebPage;
        private string _supportWebPage;
        private string _buyNowWebPage;
        private string _helpWebPage;
        private string _faqWebPage;
        private string _forumsWebPage;
        private string _aboutWebPage;
        private string _projectSourceURL;

        /// <summary>
        /// A plain flag with no children. ProjectInfo reads it in its combined check and writes it
        /// in its cascading setter.
        /// </summary>
        public bool IsDirty { get; set; }

        public string ProjectSourceURL
        {
            get { return _projectSourceURL; }
            set
            {
                // Compared by string value, so setting identical text leaves the flag alone, while
                // null to "" or back counts as a change.
                if (_projectSourceURL != value)
                {
                    IsDirty = true;
                }
                _projectSourceURL = value;
            }
        }
        public String ProductWebPage
        {
            get { return _productWebPage; }
            set
            {
                // Like every setter here, it always stores the new value but raises the flag only
                // on a difference.
                if (_productWebPage != value)
                {
                    IsDirty = true;
                }
                _productWebPage = value;
            }
        }

        public String SupportWebPage
        {
            get { return _supportWebPage; }
            set
            {
                if (_supportWebPage != value)
                {
                    IsDirty = true;
                }
                _supportWebPage = value;
            }
        }

        public String BuyNowWebPage
        {
            get { return _buyNowWebPage; }
            set
            {
                if (_buyNowWebPage != value)
                {
                    IsDirty = true;
                }
                _buyNowWebPage = value;
            }
        }

        public String HelpWebPage
        {
            get { return _helpWebPage; }
            set
            {
                if (_helpWebPage != value)
                {
                    IsDirty = true;
                }
                _helpWebPage = value;
            }
        }

        public String FaqWebPage
        {
            get { return _faqWebPage; }
            set
            {
                if (_faqWebPage != value)
                {
                    IsDirty = true;
                }
                _faqWebPage = value;
            }
        }

        public String ForumsWebPage
        {
            get { return _forumsWebPage; }
            set
            {
                if (_forumsWebPage != value)
                {
                    IsDirty = true;
                }
                _forumsWebPage = value;
            }
        }

        public String AboutWebPage
        {
            get { return _aboutWebPage; }
            set
            {
                if (_aboutWebPage != value)
                {
                    IsDirty = true;
                }
                _aboutWebPage = value;
            }
        }
    }
}
