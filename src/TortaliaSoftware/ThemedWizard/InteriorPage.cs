/*
 * Draws a wizard page with a 60-pixel header band, filled with a color or an image, and an
 * optional 48-pixel icon at its right. A title and subtitle are measured to fit beside the icon,
 * and a 3D divider runs under the band. Each appearance setter invalidates only the area its value
 * affects; Title and Subtitle union the text regions from before and after the change so that both
 * the old and the new text are repainted. GetTextRects holds the layout shared by OnPaint and the
 * invalidation code. In design mode the header image and icon setters switch the wizard's Theme
 * property to Custom unless a theme is being applied.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using TortaliaSoftware.ThemedWizard.Properties;
using System.Diagnostics.CodeAnalysis;

namespace TortaliaSoftware.ThemedWizard
{
    /// <summary>
    /// Ties the page to InteriorPageDesigner at design time and keeps it out of the toolbox.
    /// </summary>
    [Designer(typeof(InteriorPageDesigner)), DefaultEvent("Click"), ToolboxItem(false)]
    public class InteriorPage : TortaliaSoftware.ThemedWizard.WizardPage
    {
        #region Fields

        private Color headerPanelBackColor = SystemColors.ControlLightLight;

        private Image headerPanelBackgroundImage = null;

        private Image iconImage = null;

        /// <summary>
        /// The initial title and subtitle come from the theme resources, the same strings that
        /// Reset restores.
        /// </summary>
        private string title = ThemesResource.ResourceManager.GetString("InteriorTitle");

        private Font titleFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point);

        private string subtitle = ThemesResource.ResourceManager.GetString("InteriorSubtitle");

        private Font subtitleFont = new Font("Microsoft Sans Serif", 8.25F,
                                             GraphicsUnit.Point);

        /// <summary>
        /// An empty, transparent panel docked to the top at header height; the header itself is
        /// drawn by OnPaint, not by this panel.
        /// </summary>
        private Panel panel = new Panel();


        #endregion Fields


        #region Constructors

        public InteriorPage() : base()
        {
            // UserPaint with double buffering lets OnPaint draw the header without flicker, and
            // ResizeRedraw repaints the whole page on resize, which the width-dependent icon and
            // text positions require.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);

            panel.BackColor = Color.Transparent;
            panel.Dock = System.Windows.Forms.DockStyle.Top;
            // Matches the 60-pixel height of HeaderRect.
            panel.Height = 60;

            this.Layout += new LayoutEventHandler(InteriorPage_Layout); 
            this.Controls.Add(panel); 
        }

        
        #endregion Constructors

        /// <summary>
        /// Keeps the header panel at the back of the z-order
        /// </summary>
        void InteriorPage_Layout(object sender, LayoutEventArgs e)
        {
            // A control at the back of the z-order is docked first, so this reserves the top 60
            // pixels before other docked child controls are laid out below it.
            panel.SendToBack(); 
        }

        #region Properties



        [DefaultValue(typeof(Color), "ControlLightLight"), Category("Appearance"), Description("The back color of the header panel.")]
        public Color HeaderPanelBackColor
        {
            get { return headerPanelBackColor; }
            set
            {
                if (headerPanelBackColor != value)
                {
                    headerPanelBackColor = value;
                    // Only the header band is repainted, since nothing else on the page uses this
                    // color.
                    Invalidate(HeaderRect);
                }
            }
        }

        [DefaultValue(null), Category("Appearance"), Description("The background "
                      + "image of the header panel.")]
        public Image HeaderPanelBackgroundImage
        {
            get
            {
                return headerPanelBackgroundImage;
            }
            set
            {
                if (headerPanelBackgroundImage != value)
                {
                    headerPanelBackgroundImage = value;
                    Invalidate(HeaderRect);
                    // Only edits made in the designer mark the theme as Custom. While a theme is
                    // being applied (ApplyingTheme), it must not overwrite itself. The change goes
                    // through the property descriptor so the designer sees it; a wizard without a
                    // Theme property is left alone.
                    if (!ApplyingTheme && DesignMode)
                    {
                        PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(Wizard);
                        PropertyDescriptor theme = properties["Theme"];
                        if (theme != null)
                        {
                            theme.SetValue(Wizard, Themes.Custom);
                        }
                    }
                }
            }
        }

        [DefaultValue(null), Category("Appearance"), Description("The icon image of the page.")]
        public Image Icon
        {
            get
            {
                return iconImage;
            }
            set
            {
                if (iconImage != value)
                {
                    if (iconImage == null || value == null)
                    {
                        /* We have to invalidate the whole top area because
                            * the size of the text changes. */
                        iconImage = value;
                        // Adding or removing the icon changes the text width (Width - 12 versus
                        // Width - 66 in GetTextRects), so the whole area inside the 6-pixel
                        // margins is repainted, not just the icon square.
                        Invalidate(new Rectangle(6, 6, Width - 12, 48));
                    }
                    else
                    {
                        iconImage = value;
                        // Swapping one icon for another leaves the text layout unchanged, so only
                        // the icon square is repainted.
                        Invalidate(IconRect);
                    }

                    //Set theme to custom
                    if (!ApplyingTheme && DesignMode)
                    {
                        PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(Wizard);
                        PropertyDescriptor theme = properties["Theme"];
                        if (theme != null)
                        {
                            theme.SetValue(Wizard, Themes.Custom);
                        }
                    }
                }
            }
        }

        #region RectToInvalidate

        protected virtual Rectangle HeaderRect
        {
            // Full width, top 60 pixels; OnPaint fills it and draws the divider just below it.
            get { return new Rectangle(0, 0, Width, 60); }
        }

        protected virtual Rectangle IconRect
        {
            // A 48-pixel square inset 6 pixels from the top and right edges; on a 500-pixel-wide
            // page it spans x 446 to 494.
            get { return new Rectangle(Width - 54, 6, 48, 48); }
        }


        #endregion RectToInvalidate

        [Category("Appearance"), Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue("New Wizard Page."), Description("The title of the page."), Localizable(true)]
        public string Title
        {
            get { return title; }
            set
            {
                if (title != value)
                {
                    // The region is taken before the change so that it covers the old text; the
                    // union with the region after the change also covers text that grew or shrank.
                    Region region = GetTextRegionToInvalidate();
                    title = value;
                    using (Region newRegion = GetTextRegionToInvalidate())
                        region.Union(newRegion);
                    // Invalidate the required area.
                    Invalidate(region);
                    region.Dispose();
                }
            }
        }

        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue("Description for the new page."), Description("The subtitle of the page."), Localizable(true), Category("Appearance")]
        public string Subtitle
        {
            get { return subtitle; }
            set
            {
                if (subtitle != value)
                {
                    // Same before-and-after union as Title, because changing the subtitle can move
                    // or resize the text block.
                    Region region = GetTextRegionToInvalidate();
                    subtitle = value;
                    using (Region newRegion = GetTextRegionToInvalidate())
                        region.Union(newRegion);
                    Invalidate(region);
                    region.Dispose();
                }
            }
        }

        protected virtual void GetTextRects(out RectangleF titleRect, out RectangleF subtitleRect, Graphics graphics)
        {
            // Text wraps within the page width minus the 6-pixel margins, and also minus the
            // 54-pixel icon column when an icon is set; for a 500-pixel page that gives 488 or
            // 434.
            int width = iconImage == null ? Width - 12 : Width - 66;
            if (title != null && title.Length != 0)
            {
                // The height is capped at 48, the space inside the header's top and bottom
                // margins.
                SizeF textSize = graphics.MeasureString(title, titleFont, new Size(width, 48));
                if (textSize.Width <= 0 || textSize.Height <= 0)
                    titleRect = RectangleF.Empty;
                else
                {
                    titleRect = new RectangleF(new PointF(6, 6), textSize);
                }
            }
            else
                titleRect = RectangleF.Empty;

            if (subtitle != null && subtitle.Length != 0)
            {
                // With no title, titleRect.Height is 0 and the subtitle gets all 48 pixels; with a
                // title it gets what remains of 42 after a 6-pixel gap, for example 29 under a
                // 13-pixel title.
                float dy = titleRect.IsEmpty ? 48 - titleRect.Height : 42 - titleRect.Height;
                SizeF textSize = graphics.MeasureString(subtitle, subtitleFont, new SizeF(width, dy));
                if (textSize.Width <= 0 || textSize.Height <= 0)
                    subtitleRect = RectangleF.Empty;
                else
                {
                    // Without a title the subtitle starts at the corner (6, 6); with one it is
                    // indented to x 12 and placed just below the title, for example at y 25 under
                    // a 13-pixel title.
                    subtitleRect = new RectangleF(new PointF(titleRect.IsEmpty ? 6 : 12, titleRect.IsEmpty ? 6 : 12 + titleRect.Height), textSize);
                }
            }
            else
                subtitleRect = RectangleF.Empty;
        }

        protected void GetTextRects(out RectangleF titleRect, out RectangleF subtitleRect)
        {
            // Measures with a temporary Graphics from the control, which the finally block
            // disposes even if measuring throws.
            Graphics graphics = CreateGraphics();
            try
            {
                GetTextRects(out titleRect, out subtitleRect, graphics);
            }
            finally
            {
                if (graphics != null)
                    graphics.Dispose();
            }
        }

        protected Region GetTextRegionToInvalidate()
        {
            RectangleF titleRect;
            RectangleF subtitleRect;
            GetTextRects(out titleRect, out subtitleRect);

            return GetTextRegionToInvalidate(titleRect, subtitleRect);
        }

        protected Region GetTextRegionToInvalidate(RectangleF titleRect, RectangleF subtitleRect)
        {
            // When both title and subtitle are empty the region is empty, so invalidating it
            // repaints nothing.
            if (titleRect.IsEmpty)
            {
                if (subtitleRect.IsEmpty)
                    return new Region(RectangleF.Empty);
                else
                    return new Region(subtitleRect);
            }
            else
            {
                if (subtitleRect.IsEmpty)
                {
                    return new Region(titleRect);
                }
                else
                {
                    // With both texts present, the region spans the full text column from (6, 6),
                    // 6 plus both heights tall, which ends exactly at the subtitle's bottom edge.
                    // For example, 13-pixel texts give 32, reaching y 38.
                    return new Region(
                        new RectangleF(6, 6, iconImage == null ? Width - 12 : Width - 66, 6 + titleRect.Height +
                                       subtitleRect.Height));
                }
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Values go through the public setters so each change invalidates its own area. In design
        /// mode, the image and icon setters can also mark the theme Custom unless ApplyingTheme is
        /// set.
        /// </summary>
        internal override void Reset()
        {
            HeaderPanelBackColor = SystemColors.ControlLightLight;
            HeaderPanelBackgroundImage = null;
            Icon = null;
            BackColor = SystemColors.Control;
            BackgroundImage = null;
            BackgroundImageLayout = ImageLayout.Tile;
            ForeColor = SystemColors.ControlText;
            // These are the same resource strings as the field initializers, so a reset page shows
            // its initial text.
            Title = ThemesResource.ResourceManager.GetString("InteriorTitle");
            Subtitle = ThemesResource.ResourceManager.GetString("InteriorSubtitle");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first, then the header is drawn over it.
            base.OnPaint(e);
            Graphics g = e.Graphics;

            Rectangle r = HeaderRect;
            if (headerPanelBackgroundImage == null)
            {
                using (Brush brush = new SolidBrush(headerPanelBackColor))
                {
                    g.FillRectangle(brush, r);
                }
            }
            else
            {
                g.DrawImage(headerPanelBackgroundImage, r);
            }

            // A 2-pixel 3D border directly under the header band, starting at y 60.
            Rectangle r1 = new Rectangle(r.Left, r.Bottom, r.Width, 2);
            ControlPaint.DrawBorder3D(g, r1);

            Rectangle r2 = IconRect;
            // Shrunk by one pixel on each side so the image or dashed outline stays inside the
            // area IconRect invalidates.
            r2.Inflate(-1, -1);
            if (iconImage != null)
            {
                g.DrawImage(iconImage, r2);
            }
            else
            {
                // The dashed outline marks the empty icon slot only in the designer; at run time
                // nothing is drawn there.
                if (DesignMode)
                {
                    using (Pen pen = new
                        Pen(SystemColors.ControlDark))
                    {
                        pen.DashStyle = DashStyle.Dash;
                        g.DrawRectangle(pen, r2);
                    }
                }
            }

            RectangleF titleRect;
            RectangleF subtitleRect;
            // Uses the same measuring overload as the invalidation code, so the drawn text lands
            // inside the regions that were invalidated.
            GetTextRects(out titleRect, out subtitleRect);
            // The text is drawn in WizardColor rather than ForeColor.
            using (Brush brush = new SolidBrush(WizardColor))
            {
                if (!titleRect.IsEmpty)
                {
                    g.DrawString(title, titleFont, brush, titleRect);
                }
                if (!subtitleRect.IsEmpty)
                {
                    g.DrawString(subtitle, subtitleFont, 
                                 brush, subtitleRect);
                }
            }
        }

        #endregion Methods

        private void InitializeComponent()
        {
            this.SuspendLayout();
            
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Adds no members to WizardPageDesigner; it gives the Designer attribute on InteriorPage a
    /// type of its own.
    /// </summary>
    internal class InteriorPageDesigner : TortaliaSoftware.ThemedWizard.WizardPageDesigner
    {
        #region Constructors

        public InteriorPageDesigner()
            : base()
        {
        }

        #endregion
    }
}
