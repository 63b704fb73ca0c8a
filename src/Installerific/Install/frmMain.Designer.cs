namespace Installerific.Install
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;

    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.wizInstallerific = new TortaliaSoftware.ThemedWizard.Wizard();
            this.pgWelcome = new TortaliaSoftware.ThemedWizard.WelcomePage();
            this.pgLicensing = new TortaliaSoftware.ThemedWizard.InteriorPage();
            this.pnlLicenseAgreement = new System.Windows.Forms.Panel();
            this.rtfLicense = new System.Windows.Forms.RichTextBox();
            this.pnlLicenseAccept = new System.Windows.Forms.Panel();
            this.chkAccept = new System.Windows.Forms.CheckBox();
            this.pgDestination = new TortaliaSoftware.ThemedWizard.InteriorPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblRemainingSpaceValue = new System.Windows.Forms.Label();
            this.lblAvailableSpaceValue = new System.Windows.Forms.Label();
            this.lblSpaceRequiredValue = new System.Windows.Forms.Label();
            this.lblRemainingSpace = new System.Windows.Forms.Label();
            this.lblAvailableSpace = new System.Windows.Forms.Label();
            this.lblSpaceRequired = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtDestinationFolder = new System.Windows.Forms.TextBox();
            this.lblDestinationFolder = new System.Windows.Forms.Label();
            this.pgProgress = new TortaliaSoftware.ThemedWizard.InteriorPage();
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.pgFinish = new TortaliaSoftware.ThemedWizard.CompletionPage();
            this.lblFinishSubtitle = new System.Windows.Forms.Label();
            this.lblFinishTitle = new System.Windows.Forms.Label();
            this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.epValidation = new System.Windows.Forms.ErrorProvider(this.components);
            this.pgLicensing.SuspendLayout();
            this.pnlLicenseAgreement.SuspendLayout();
            this.pnlLicenseAccept.SuspendLayout();
            this.pgDestination.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pgProgress.SuspendLayout();
            this.pnlProgress.SuspendLayout();
            this.pgFinish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).BeginInit();
            this.SuspendLayout();
            // 
            // wizInstallerific
            // 
            this.wizInstallerific.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizInstallerific.FinishButtonEnabled = true;
            this.wizInstallerific.Location = new System.Drawing.Point(0, 0);
            this.wizInstallerific.Name = "wizInstallerific";
            this.wizInstallerific.NextButtonText = "&Next >";
            this.wizInstallerific.SeparateFinishButton = false;
            this.wizInstallerific.Size = new System.Drawing.Size(762, 574);
            this.wizInstallerific.WizardPages.Add(this.pgWelcome);
            this.wizInstallerific.WizardPages.Add(this.pgLicensing);
            this.wizInstallerific.WizardPages.Add(this.pgDestination);
            this.wizInstallerific.WizardPages.Add(this.pgProgress);
            this.wizInstallerific.WizardPages.Add(this.pgFinish);
            this.wizInstallerific.NextButtonClick += new TortaliaSoftware.ThemedWizard.WizardNextButtonClickEventHandler(this.wizInstallerific_NextButtonClick);
            this.wizInstallerific.FinishButtonClick += new System.EventHandler(this.wizInstallerific_FinishButtonClick);
            this.wizInstallerific.PageLoaded += new System.EventHandler(this.wizInstallerific_PageLoaded);
            this.wizInstallerific.CancelButtonClick += new System.EventHandler(this.wizInstallerific_CancelButtonClick);
            this.wizInstallerific.HelpButtonClick += new System.EventHandler(this.wizInstallerific_HelpButtonClick);
            // 
            // pgWelcome
            // 
            this.pgWelcome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pgWelcome.Icon = ((System.Drawing.Image)(resources.GetObject("pgWelcome.Icon")));
            this.pgWelcome.LeftPanelBackgroundImage = ((System.Drawing.Image)(resources.GetObject("pgWelcome.LeftPanelBackgroundImage")));
            this.pgWelcome.Name = "pgWelcome";
            this.pgWelcome.Subtitle = "The Installerific Wizard will install %ProductName% in your Portable Apps Directo" +
    "ry. Please click Next to continue.";
            this.pgWelcome.Title = "Welcome to %ProductName% Setup";
            this.pgWelcome.WizardColor = System.Drawing.SystemColors.ControlText;
            // 
            // pgLicensing
            // 
            this.pgLicensing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pgLicensing.Controls.Add(this.pnlLicenseAgreement);
            this.pgLicensing.Controls.Add(this.pnlLicenseAccept);
            this.pgLicensing.HeaderPanelBackgroundImage = ((System.Drawing.Image)(resources.GetObject("pgLicensing.HeaderPanelBackgroundImage")));
            this.pgLicensing.Icon = ((System.Drawing.Image)(resources.GetObject("pgLicensing.Icon")));
            this.pgLicensing.Name = "pgLicensing";
            this.pgLicensing.Subtitle = "Please review and accept the license agreement.";
            this.pgLicensing.Title = "License Agreement";
            this.pgLicensing.WizardColor = System.Drawing.Color.White;
            // 
            // pnlLicenseAgreement
            // 
            this.pnlLicenseAgreement.Controls.Add(this.rtfLicense);
            this.pnlLicenseAgreement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLicenseAgreement.Location = new System.Drawing.Point(0, 60);
            this.pnlLicenseAgreement.Name = "pnlLicenseAgreement";
            this.pnlLicenseAgreement.Size = new System.Drawing.Size(0, 0);
            this.pnlLicenseAgreement.TabIndex = 3;
            // 
            // rtfLicense
            // 
            this.rtfLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfLicense.Location = new System.Drawing.Point(0, 0);
            this.rtfLicense.Name = "rtfLicense";
            this.rtfLicense.ReadOnly = true;
            this.rtfLicense.Size = new System.Drawing.Size(0, 0);
            this.rtfLicense.TabIndex = 0;
            this.rtfLicense.Text = "";
            // 
            // pnlLicenseAccept
            // 
            this.pnlLicenseAccept.Controls.Add(this.chkAccept);
            this.pnlLicenseAccept.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLicenseAccept.Location = new System.Drawing.Point(0, -34);
            this.pnlLicenseAccept.Name = "pnlLicenseAccept";
            this.pnlLicenseAccept.Size = new System.Drawing.Size(0, 34);
            this.pnlLicenseAccept.TabIndex = 2;
            // 
            // chkAccept
            // 
            this.chkAccept.AutoSize = true;
            this.chkAccept.Location = new System.Drawing.Point(12, 9);
            this.chkAccept.Name = "chkAccept";
            this.chkAccept.Size = new System.Drawing.Size(172, 17);
            this.chkAccept.TabIndex = 0;
            this.chkAccept.Text = "I accept the license agreement";
            this.chkAccept.UseVisualStyleBackColor = true;
            this.chkAccept.CheckedChanged += new System.EventHandler(this.chkAccept_CheckedChanged);
            // 
            // pgDestination
            // 
            this.pgDestination.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pgDestination.Controls.Add(this.groupBox1);
            this.pgDestination.Controls.Add(this.btnBrowse);
            this.pgDestination.Controls.Add(this.txtDestinationFolder);
            this.pgDestination.Controls.Add(this.lblDestinationFolder);
            this.pgDestination.HeaderPanelBackgroundImage = ((System.Drawing.Image)(resources.GetObject("pgDestination.HeaderPanelBackgroundImage")));
            this.pgDestination.Icon = ((System.Drawing.Image)(resources.GetObject("pgDestination.Icon")));
            this.pgDestination.Name = "pgDestination";
            this.pgDestination.Subtitle = "Please select the destination folder for the application.";
            this.pgDestination.Title = "Destination Folder";
            this.pgDestination.WizardColor = System.Drawing.Color.White;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lblRemainingSpaceValue);
            this.groupBox1.Controls.Add(this.lblAvailableSpaceValue);
            this.groupBox1.Controls.Add(this.lblSpaceRequiredValue);
            this.groupBox1.Controls.Add(this.lblRemainingSpace);
            this.groupBox1.Controls.Add(this.lblAvailableSpace);
            this.groupBox1.Controls.Add(this.lblSpaceRequired);
            this.groupBox1.Location = new System.Drawing.Point(16, 145);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(413, 100);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // lblRemainingSpaceValue
            // 
            this.lblRemainingSpaceValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemainingSpaceValue.AutoSize = true;
            this.lblRemainingSpaceValue.Location = new System.Drawing.Point(282, 75);
            this.lblRemainingSpaceValue.Name = "lblRemainingSpaceValue";
            this.lblRemainingSpaceValue.Size = new System.Drawing.Size(125, 13);
            this.lblRemainingSpaceValue.TabIndex = 5;
            this.lblRemainingSpaceValue.Text = "lblRemainingSpaceValue";
            this.lblRemainingSpaceValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAvailableSpaceValue
            // 
            this.lblAvailableSpaceValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAvailableSpaceValue.AutoSize = true;
            this.lblAvailableSpaceValue.Location = new System.Drawing.Point(289, 49);
            this.lblAvailableSpaceValue.Name = "lblAvailableSpaceValue";
            this.lblAvailableSpaceValue.Size = new System.Drawing.Size(118, 13);
            this.lblAvailableSpaceValue.TabIndex = 4;
            this.lblAvailableSpaceValue.Text = "lblAvailableSpaceValue";
            this.lblAvailableSpaceValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSpaceRequiredValue
            // 
            this.lblSpaceRequiredValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpaceRequiredValue.AutoSize = true;
            this.lblSpaceRequiredValue.Location = new System.Drawing.Point(289, 20);
            this.lblSpaceRequiredValue.Name = "lblSpaceRequiredValue";
            this.lblSpaceRequiredValue.Size = new System.Drawing.Size(118, 13);
            this.lblSpaceRequiredValue.TabIndex = 3;
            this.lblSpaceRequiredValue.Text = "lblSpaceRequiredValue";
            this.lblSpaceRequiredValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRemainingSpace
            // 
            this.lblRemainingSpace.AutoSize = true;
            this.lblRemainingSpace.Location = new System.Drawing.Point(7, 78);
            this.lblRemainingSpace.Name = "lblRemainingSpace";
            this.lblRemainingSpace.Size = new System.Drawing.Size(91, 13);
            this.lblRemainingSpace.TabIndex = 2;
            this.lblRemainingSpace.Text = "Remaining Space";
            // 
            // lblAvailableSpace
            // 
            this.lblAvailableSpace.AutoSize = true;
            this.lblAvailableSpace.Location = new System.Drawing.Point(7, 49);
            this.lblAvailableSpace.Name = "lblAvailableSpace";
            this.lblAvailableSpace.Size = new System.Drawing.Size(84, 13);
            this.lblAvailableSpace.TabIndex = 1;
            this.lblAvailableSpace.Text = "Available Space";
            // 
            // lblSpaceRequired
            // 
            this.lblSpaceRequired.AutoSize = true;
            this.lblSpaceRequired.Location = new System.Drawing.Point(7, 20);
            this.lblSpaceRequired.Name = "lblSpaceRequired";
            this.lblSpaceRequired.Size = new System.Drawing.Size(84, 13);
            this.lblSpaceRequired.TabIndex = 0;
            this.lblSpaceRequired.Text = "Space Required";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(453, 102);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "&Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtDestinationFolder
            // 
            this.txtDestinationFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestinationFolder.Location = new System.Drawing.Point(16, 104);
            this.txtDestinationFolder.Name = "txtDestinationFolder";
            this.txtDestinationFolder.Size = new System.Drawing.Size(413, 20);
            this.txtDestinationFolder.TabIndex = 2;
            this.txtDestinationFolder.TextChanged += new System.EventHandler(this.txtDestinationFolder_TextChanged);
            // 
            // lblDestinationFolder
            // 
            this.lblDestinationFolder.AutoSize = true;
            this.lblDestinationFolder.Location = new System.Drawing.Point(13, 87);
            this.lblDestinationFolder.Name = "lblDestinationFolder";
            this.lblDestinationFolder.Size = new System.Drawing.Size(92, 13);
            this.lblDestinationFolder.TabIndex = 1;
            this.lblDestinationFolder.Text = "Destination Folder";
            // 
            // pgProgress
            // 
            this.pgProgress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pgProgress.Controls.Add(this.pnlProgress);
            this.pgProgress.HeaderPanelBackgroundImage = ((System.Drawing.Image)(resources.GetObject("pgProgress.HeaderPanelBackgroundImage")));
            this.pgProgress.Icon = ((System.Drawing.Image)(resources.GetObject("pgProgress.Icon")));
            this.pgProgress.Name = "pgProgress";
            this.pgProgress.Subtitle = "Please wait while %ProductName% is installed";
            this.pgProgress.Title = "Installing %ProductName%";
            this.pgProgress.WizardColor = System.Drawing.Color.White;
            // 
            // pnlProgress
            // 
            this.pnlProgress.Controls.Add(this.progress);
            this.pnlProgress.Controls.Add(this.lblProgress);
            this.pnlProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProgress.Location = new System.Drawing.Point(0, -67);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(0, 67);
            this.pnlProgress.TabIndex = 2;
            // 
            // progress
            // 
            this.progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progress.Location = new System.Drawing.Point(15, 35);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(0, 17);
            this.progress.TabIndex = 2;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(12, 10);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(58, 13);
            this.lblProgress.TabIndex = 1;
            this.lblProgress.Text = "lblProgress";
            // 
            // pgFinish
            // 
            this.pgFinish.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pgFinish.BackgroundImage")));
            this.pgFinish.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pgFinish.Controls.Add(this.lblFinishSubtitle);
            this.pgFinish.Controls.Add(this.lblFinishTitle);
            this.pgFinish.Name = "pgFinish";
            this.pgFinish.WizardColor = System.Drawing.SystemColors.ControlText;
            // 
            // lblFinishSubtitle
            // 
            this.lblFinishSubtitle.AutoSize = true;
            this.lblFinishSubtitle.BackColor = System.Drawing.Color.Transparent;
            this.lblFinishSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinishSubtitle.ForeColor = System.Drawing.Color.White;
            this.lblFinishSubtitle.Location = new System.Drawing.Point(13, 31);
            this.lblFinishSubtitle.Name = "lblFinishSubtitle";
            this.lblFinishSubtitle.Size = new System.Drawing.Size(128, 13);
            this.lblFinishSubtitle.TabIndex = 1;
            this.lblFinishSubtitle.Text = "Please click Finish to exit.";
            // 
            // lblFinishTitle
            // 
            this.lblFinishTitle.AutoSize = true;
            this.lblFinishTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblFinishTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinishTitle.ForeColor = System.Drawing.Color.White;
            this.lblFinishTitle.Location = new System.Drawing.Point(13, 13);
            this.lblFinishTitle.Name = "lblFinishTitle";
            this.lblFinishTitle.Size = new System.Drawing.Size(207, 13);
            this.lblFinishTitle.TabIndex = 0;
            this.lblFinishTitle.Text = "%ProductName% Setup is Complete";
            // 
            // epValidation
            // 
            this.epValidation.ContainerControl = this;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 574);
            this.Controls.Add(this.wizInstallerific);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "%ProductName% - Installerific Wizard";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.pgLicensing.ResumeLayout(false);
            this.pnlLicenseAgreement.ResumeLayout(false);
            this.pnlLicenseAccept.ResumeLayout(false);
            this.pnlLicenseAccept.PerformLayout();
            this.pgDestination.ResumeLayout(false);
            this.pgDestination.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pgProgress.ResumeLayout(false);
            this.pnlProgress.ResumeLayout(false);
            this.pnlProgress.PerformLayout();
            this.pgFinish.ResumeLayout(false);
            this.pgFinish.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TortaliaSoftware.ThemedWizard.Wizard wizInstallerific;
        private TortaliaSoftware.ThemedWizard.WelcomePage pgWelcome;
        private TortaliaSoftware.ThemedWizard.InteriorPage pgLicensing;
        private TortaliaSoftware.ThemedWizard.CompletionPage pgFinish;
        private System.Windows.Forms.Panel pnlLicenseAgreement;
        private System.Windows.Forms.RichTextBox rtfLicense;
        private System.Windows.Forms.Panel pnlLicenseAccept;
        private System.Windows.Forms.CheckBox chkAccept;
        private TortaliaSoftware.ThemedWizard.InteriorPage pgDestination;
        private System.Windows.Forms.Label lblDestinationFolder;
        private TortaliaSoftware.ThemedWizard.InteriorPage pgProgress;
        private System.Windows.Forms.FolderBrowserDialog dlgFolder;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblAvailableSpace;
        private System.Windows.Forms.Label lblSpaceRequired;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtDestinationFolder;
        private System.Windows.Forms.ErrorProvider epValidation;
        private System.Windows.Forms.Label lblRemainingSpaceValue;
        private System.Windows.Forms.Label lblAvailableSpaceValue;
        private System.Windows.Forms.Label lblSpaceRequiredValue;
        private System.Windows.Forms.Label lblRemainingSpace;
        private System.Windows.Forms.Panel pnlProgress;
        private System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Label lblFinishSubtitle;
        private System.Windows.Forms.Label lblFinishTitle;
    }
}
