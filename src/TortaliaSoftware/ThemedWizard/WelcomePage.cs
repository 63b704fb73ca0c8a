using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TortaliaSoftware.ThemedWizard
{
    /// <summary>
    /// The first page: an image panel on the left with the icon on it, and the title and subtitle
    /// on the right.
    /// </summary>
    [Designer(typeof(WizardPageDesigner)), DefaultEvent("Click"), ToolboxItem(false)]
    public class WelcomePage : TortaliaSoftware.ThemedWizard.WizardPage
    {
        #region Fields

        private Image leftPanelBackgroundImage = null;

        private Image iconImage = null;

        private string title = string.Empty;

        private Font titleFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point);

        private string subtitle = string.Empty;

        private Font subtitleFont = new Font("Microsoft Sans Serif", 8.25F, GraphicsUnit.Point);

        #endregion Fields

        #region Constructors

        public WelcomePage() : base()
        {
            // Every rectangle depends on Width and Height, so the page repaints whole on a resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        #endregion Constructors

        #region Properties

        [DefaultValue(null), Category("Appearance"), Description("The background image of the left panel.")]
        public Image LeftPanelBackgroundImage
        {
            get { return leftPanelBackgroundImage; }
            set
            {
                if (leftPanelBackgroundImage != value)
                {
                    leftPanelBackgroundImage = value;
                    Invalidate(LeftPanelRect);
                }
            }
        }

        [DefaultValue(null), Category("Appearance"), Description("The icon image of the page.")]
        public Image Icon
        {
            get { return iconImage; }
            set
            {
                if (iconImage != value)
                {
                    iconImage = value;
                    Invalidate(LeftPanelRect);
                }
            }
        }

        [Category("Appearance"), DefaultValue(""), Description("The title of the page."), Localizable(true)]
        public string Title
        {
            get { return title; }
            set
            {
                if (title != value)
                {
                    title = value;
                    Invalidate(TextRect);
                }
            }
        }

        [Category("Appearance"), DefaultValue(""), Description("The subtitle of the page."), Localizable(true)]
        public string Subtitle
        {
            get { return subtitle; }
            set
            {
                if (subtitle != value)
                {
                    subtitle = value;
                    Invalidate(TextRect);
                }
            }
        }

        #region RectToInvalidate

        protected virtual Rectangle LeftPanelRect
        {
            // The left panel is 164 pixels wide and as high as the page.
            get { return new Rectangle(0, 0, 164, Height); }
        }

        protected virtual Rectangle IconRect
        {
            // A 48x48 square centred at the top of the left panel.
            get { return new Rectangle(58, 12, 48, 48); }
        }

        protected virtual Rectangle TextRect
        {
            // Everything right of the left panel, with a 12-pixel margin.
            get { return new Rectangle(176, 12, Width - 188, Height - 24); }
        }

        #endregion RectToInvalidate

        #endregion Properties

        #region Methods

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            if (leftPanelBackgroundImage != null)
            {
                g.DrawImage(leftPanelBackgroundImage, LeftPanelRect);
            }
            if (iconImage != null)
            {
                g.DrawImage(iconImage, IconRect);
            }

            // The subtitle starts 12 pixels below the title, in whatever height the title leaves.
            Rectangle r = TextRect;
            using (Brush brush = new SolidBrush(WizardColor))
            {
                SizeF titleSize = g.MeasureString(title, titleFont, r.Width);
                g.DrawString(title, titleFont, brush, new RectangleF(r.X, r.Y, r.Width, titleSize.Height));
                g.DrawString(subtitle, subtitleFont, brush,
                             new RectangleF(r.X, r.Y + titleSize.Height + 12, r.Width, r.Height - titleSize.Height - 12));
            }
        }

        #endregion Methods
    }
}
