using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace TortaliaSoftware.ThemedWizard
{
    /// <summary>
    /// The base of every page. A page fills the wizard's page area and is shown while it is the
    /// wizard's current page.
    /// </summary>
    [Designer(typeof(WizardPageDesigner)), ToolboxItem(false)]
    public class WizardPage : Panel
    {
        #region Fields

        private Color wizardColor = SystemColors.ControlText;

        /// <summary>
        /// Set while a theme is applied, so property changes made by the theme do not turn the theme
        /// to Custom.
        /// </summary>
        internal bool ApplyingTheme;

        #endregion Fields

        #region Constructors

        public WizardPage() : base()
        {
            Dock = DockStyle.Fill;
        }

        #endregion Constructors

        #region Properties

        [DefaultValue(typeof(Color), "ControlText"), Category("Appearance"), Description("The color of the texts the page paints.")]
        public Color WizardColor
        {
            get { return wizardColor; }
            set
            {
                if (wizardColor != value)
                {
                    wizardColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The wizard that holds the page; set when the page is added to its WizardPages.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Wizard Wizard { get; internal set; }

        /// <summary>
        /// The page's place among its wizard's pages, -1 while it has no wizard
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int PageIndex
        {
            get { return Wizard == null ? -1 : Wizard.WizardPages.IndexOf(this); }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Puts the page's appearance back to its defaults. A plain page has none of its own; pages
        /// with their own properties override it.
        /// </summary>
        internal virtual void Reset()
        {
        }

        #endregion Methods
    }

    /// <summary>
    /// Lets the controls of a page be edited in the designer.
    /// </summary>
    internal class WizardPageDesigner : ParentControlDesigner
    {
        #region Constructors

        public WizardPageDesigner()
            : base()
        {
        }

        #endregion
    }
}
