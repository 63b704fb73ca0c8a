using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TortaliaSoftware.ThemedWizard
{
    public delegate void WizardNextButtonClickEventHandler(Wizard sender, WizardNextButtonClickEventArgs args);

    /// <summary>
    /// Raised before the wizard moves to the next page. Cancel keeps the wizard where the handler
    /// left it.
    /// </summary>
    public class WizardNextButtonClickEventArgs : CancelEventArgs
    {
    }

    /// <summary>
    /// The pages of a wizard. Adding a page makes it a child of the wizard and the wizard its owner.
    /// </summary>
    public class WizardPageCollection : Collection<WizardPage>
    {
        private readonly Wizard owner;

        internal WizardPageCollection(Wizard owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            item.Wizard = owner;
            item.Visible = index == owner.CurrentPageIndex;
            owner.AddPage(item);
        }
    }

    /// <summary>
    /// Shows one page at a time above a bar of Back, Next, Finish, Cancel and Help buttons.
    /// </summary>
    [DefaultEvent("NextButtonClick")]
    public class Wizard : UserControl
    {
        #region Fields

        private readonly WizardPageCollection wizardPages;

        private readonly Panel pagePanel = new Panel();

        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();

        private readonly Button backButton = new Button();

        private readonly Button nextButton = new Button();

        private readonly Button finishButton = new Button();

        private readonly Button cancelButton = new Button();

        private readonly Button helpButton = new Button();

        private int currentPageIndex;

        private bool backButtonEnabled = true;

        private bool nextButtonEnabled = true;

        private bool finishButtonEnabled = true;

        private bool cancelButtonEnabled = true;

        private bool helpButtonEnabled = true;

        private bool separateFinishButton;

        private string nextButtonText = "&Next >";

        #endregion Fields

        #region Events

        public event WizardNextButtonClickEventHandler NextButtonClick;

        public event EventHandler FinishButtonClick;

        public event EventHandler CancelButtonClick;

        public event EventHandler HelpButtonClick;

        /// <summary>
        /// Raised after a page is shown
        /// </summary>
        public event EventHandler PageLoaded;

        #endregion Events

        #region Constructors

        public Wizard() : base()
        {
            wizardPages = new WizardPageCollection(this);

            // The buttons flow from the right: Cancel at the right edge, Help leftmost.
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Height = 44;
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Padding = new Padding(6, 9, 6, 0);
            AddButton(cancelButton, "Cancel", cancelButton_Click);
            AddButton(finishButton, "&Finish", finishButton_Click);
            AddButton(nextButton, nextButtonText, nextButton_Click);
            AddButton(backButton, "< &Back", backButton_Click);
            AddButton(helpButton, "&Help", helpButton_Click);

            Label separator = new Label();
            separator.BorderStyle = BorderStyle.Fixed3D;
            separator.Dock = DockStyle.Bottom;
            separator.Height = 2;

            pagePanel.Dock = DockStyle.Fill;
            Controls.Add(pagePanel);
            Controls.Add(separator);
            Controls.Add(buttonPanel);
            UpdateButtons();
        }

        #endregion Constructors

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Behavior"), Description("The pages of the wizard.")]
        public WizardPageCollection WizardPages
        {
            get { return wizardPages; }
        }

        /// <summary>
        /// Setting it shows that page and then raises PageLoaded.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CurrentPageIndex
        {
            get { return currentPageIndex; }
            set
            {
                currentPageIndex = value;
                ShowCurrentPage();
            }
        }

        [DefaultValue(true), Category("Behavior")]
        public bool BackButtonEnabled
        {
            get { return backButtonEnabled; }
            set { backButtonEnabled = value; UpdateButtons(); }
        }

        [DefaultValue(true), Category("Behavior")]
        public bool NextButtonEnabled
        {
            get { return nextButtonEnabled; }
            set { nextButtonEnabled = value; UpdateButtons(); }
        }

        [DefaultValue(true), Category("Behavior")]
        public bool FinishButtonEnabled
        {
            get { return finishButtonEnabled; }
            set { finishButtonEnabled = value; UpdateButtons(); }
        }

        [DefaultValue(true), Category("Behavior")]
        public bool CancelButtonEnabled
        {
            get { return cancelButtonEnabled; }
            set { cancelButtonEnabled = value; UpdateButtons(); }
        }

        [DefaultValue(true), Category("Behavior")]
        public bool HelpButtonEnabled
        {
            get { return helpButtonEnabled; }
            set { helpButtonEnabled = value; UpdateButtons(); }
        }

        /// <summary>
        /// With a separate Finish button, Next stays Next and is off on the last page; otherwise Next
        /// reads Finish there.
        /// </summary>
        [DefaultValue(false), Category("Behavior")]
        public bool SeparateFinishButton
        {
            get { return separateFinishButton; }
            set { separateFinishButton = value; UpdateButtons(); }
        }

        [DefaultValue("&Next >"), Category("Appearance"), Localizable(true)]
        public string NextButtonText
        {
            get { return nextButtonText; }
            set { nextButtonText = value; UpdateButtons(); }
        }

        private bool OnLastPage
        {
            get { return currentPageIndex == wizardPages.Count - 1; }
        }

        #endregion Properties

        #region Methods

        internal void AddPage(WizardPage page)
        {
            // A hidden page is not docked, so it is given the page area's size here; controls
            // anchored to its right and bottom edges keep their distances from then on.
            page.Size = pagePanel.ClientSize;
            pagePanel.Controls.Add(page);
            UpdateButtons();
        }

        private void AddButton(Button button, string text, EventHandler click)
        {
            button.Text = text;
            button.Size = new Size(75, 23);
            button.Click += click;
            buttonPanel.Controls.Add(button);
        }

        private void ShowCurrentPage()
        {
            for (int index = 0; index < wizardPages.Count; index++)
            {
                wizardPages[index].Visible = index == currentPageIndex;
            }
            UpdateButtons();
            OnPageLoaded(EventArgs.Empty);
        }

        private void UpdateButtons()
        {
            backButton.Enabled = backButtonEnabled && currentPageIndex > 0;
            nextButton.Text = OnLastPage && !separateFinishButton ? "&Finish" : nextButtonText;
            nextButton.Enabled = nextButtonEnabled && !(OnLastPage && separateFinishButton);
            finishButton.Visible = separateFinishButton;
            finishButton.Enabled = finishButtonEnabled;
            cancelButton.Enabled = cancelButtonEnabled;
            helpButton.Enabled = helpButtonEnabled;
        }

        /// <summary>
        /// The first page is loaded once the wizard is created.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A page whose window was made before the wizard's (InteriorPage measures its texts
            // when they are set) can be left outside the page area; adding it again moves it in.
            foreach (WizardPage page in wizardPages)
            {
                pagePanel.Controls.Remove(page);
                pagePanel.Controls.Add(page);
            }

            if (wizardPages.Count > 0 && !DesignMode)
                ShowCurrentPage();
        }

        protected virtual void OnPageLoaded(EventArgs e)
        {
            if (PageLoaded != null)
                PageLoaded(this, e);
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            if (OnLastPage && !separateFinishButton)
            {
                finishButton_Click(sender, e);
                return;
            }

            WizardNextButtonClickEventArgs args = new WizardNextButtonClickEventArgs();
            if (NextButtonClick != null)
                NextButtonClick(this, args);

            if (!args.Cancel)
                CurrentPageIndex = currentPageIndex + 1;
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            CurrentPageIndex = currentPageIndex - 1;
        }

        private void finishButton_Click(object sender, EventArgs e)
        {
            if (FinishButtonClick != null)
                FinishButtonClick(this, e);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (CancelButtonClick != null)
                CancelButtonClick(this, e);
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            if (HelpButtonClick != null)
                HelpButtonClick(this, e);
        }

        #endregion Methods
    }
}
