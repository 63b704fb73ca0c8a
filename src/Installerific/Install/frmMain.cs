/*
 * Runs a themed install or uninstall wizard over project data loaded once in the constructor, with
 * page titles and texts taken from that data after tag replacement. Page-loaded handling drives
 * the flow: the license page ties Next to the accept box, the destination page fills in and checks
 * a folder, and the progress page runs InstallIt or UninstallIt on the UI thread. Progress comes
 * back through GZipProgress, which pumps messages and stops the run once Cancel has set
 * _cancelled. In silent mode the Shown handler prepares the folder and moves to the progress page,
 * and the form closes when the work ends. ShowSpace writes _driveSpace and CheckDestinationFolder
 * reads it, so the two must run in that order.
 */
using System;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Installerific.Common;
using Installerific.Install.Properties;
using Installerific.Logic.Entities;
using TortaliaSoftware.Common.Gui;
using TortaliaSoftware.Common;

namespace Installerific.Install
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Project data from ProjectLogic; when it comes back null, ChangeWizardText returns early
        /// and the designer texts stay.
        /// </summary>
        private ProjectInfo _info;
        /// <summary>
        /// Free bytes on the drive last shown by ShowSpace, or 0 for an empty or UNC path, which
        /// CheckDestinationFolder treats as unknown.
        /// </summary>
        private long _driveSpace;
        private readonly StartParms _startParms;
        private readonly InstallLogic _installLogic;
        private bool _initialValue;
        /// <summary>
        /// Set by the Cancel handler and read by GZipProgress between steps of a running install or
        /// uninstall.
        /// </summary>
        private bool _cancelled;

        public frmMain(StartParms startParms)
        {
            _installLogic = new InstallLogic();
            _startParms = startParms;
            // InitializeComponent must run first, because ChangeWizardText writes into the
            // controls it creates.
            InitializeComponent();            
            ChangeWizardText();
        }

        /// <summary>
        /// Builds the target as the base destination plus the application folder, creates it if
        /// needed, and puts it in the text box, where InstallIt reads it.
        /// </summary>
        private void PerformSilentInstall()
        {
            string destinationFolder = _installLogic.GetDestinationFolder(_info, _startParms);
            destinationFolder = Path.Combine(destinationFolder, _installLogic.GetApplicationFolder(_info));

            if (!Directory.Exists(destinationFolder))
            {
                Directory.CreateDirectory(destinationFolder);
            }
            
            txtDestinationFolder.Text = destinationFolder;
            // Jumps past the welcome, license and destination pages.
            wizInstallerific.CurrentPageIndex = pgProgress.PageIndex;
            Application.DoEvents();
        }

        /// <summary>
        /// Runs on each entry to the destination page: a value already in the box is checked, then
        /// replaced by the default path when GetDestinationFolder gives one. For example, a base of
        /// "D:\PortableApps" and an application folder "MyApp" give "D:\PortableApps\MyApp", while
        /// the space rows show the drive of "D:\PortableApps".
        /// </summary>
        private void SetDestinationFolder()
        {
            if (!string.IsNullOrEmpty(txtDestinationFolder.Text))
            {
                CheckDestinationFolder();
            }

            string destinationFolder = _installLogic.GetDestinationFolder(_info, _startParms);

            if (!string.IsNullOrEmpty(destinationFolder))
            {
                ShowSpace(destinationFolder);
                // Suppresses TextChanged validation while the default path is written on the first
                // entry; a value replaced on a later entry is checked as it changes.
                _initialValue = string.IsNullOrEmpty(txtDestinationFolder.Text);
                txtDestinationFolder.Text = Path.Combine(destinationFolder, _installLogic.GetApplicationFolder(_info));
                _initialValue = false;
            }
            else
            {
                // With no destination available the user must type or browse a folder to go on.
                // A folder already there keeps the result of its check above.
                if (string.IsNullOrEmpty(txtDestinationFolder.Text))
                {
                    ShowSpace(null);
                    wizInstallerific.NextButtonEnabled = false;    
                }
            }
        }

        /// <summary>
        /// Sizes are shown in MB by integer division by 1048576, so 5368709120 bytes shows 5,120
        /// and anything under 1048576 shows as 0. For an empty or UNC path the two drive rows are
        /// hidden and only the required size stays.
        /// </summary>
        private void ShowSpace(string path)
        {
            if (string.IsNullOrEmpty(path) || Util.IsUNCPath(path))
            {
                _driveSpace = 0;
                lblAvailableSpace.Visible = false;
                lblAvailableSpaceValue.Visible = false;
                lblRemainingSpace.Visible = false;
                lblRemainingSpaceValue.Visible = false;
                return;
            }
            
            // This row shows the drive's total size, and the row below shows its free space.
            lblAvailableSpaceValue.Text = (Util.GetDriveTotalSize(path) / 1048576).ToString("0,0") + " MB";
            
            _driveSpace = Util.GetDriveAvailableFreeSpace(path);
            lblRemainingSpaceValue.Text = (_driveSpace / 1048576).ToString("0,0") + " MB";

            lblAvailableSpace.Visible = true;
            lblAvailableSpaceValue.Visible = true;
            lblRemainingSpace.Visible = true;
            lblRemainingSpaceValue.Visible = true;
        }

        /// <summary>
        /// Update the text fields for the wizard
        /// </summary>
        private void ChangeWizardText()
        {
            // Uninstall mode picks its own welcome and progress texts; the other pages use the
            // same texts in both modes.
            var project = new ProjectLogic();
            _info = project.GetProjectInfo();

            if (_info == null) return;

            Text = Util.ReplaceTags(_info, _info.WizardInfo.WizTitle);

             if (_startParms.Uninstall)
             {
                 pgWelcome.Title = Util.ReplaceTags(_info, _info.WizardInfo.WizWelcomeUninstallTitle);
                 pgWelcome.Subtitle = Util.ReplaceTags(_info,_info.WizardInfo.WizWelcomeUninstallSubTitle);
             }
             else
             {
                 pgWelcome.Title = Util.ReplaceTags(_info, _info.WizardInfo.WizWelcomeTitle);
                 pgWelcome.Subtitle = Util.ReplaceTags(_info, _info.WizardInfo.WizWelcomeSubTitle);
             }

            pgDestination.Title = Util.ReplaceTags(_info, _info.WizardInfo.WizDestinationTitle);
            pgDestination.Subtitle = Util.ReplaceTags(_info, _info.WizardInfo.WizDestinationSubTitle);
            // Shown in KB by integer division by 1024, so 2500000 bytes shows 2,441 KB, while the
            // free-space check compares raw bytes.
            lblSpaceRequiredValue.Text = (_info.SumOfFileSizes / 1024).ToString("0,0") + " KB";

            pgLicensing.Title = Util.ReplaceTags(_info, _info.WizardInfo.WizLicenseTitle);
            pgLicensing.Subtitle = Util.ReplaceTags(_info,_info.WizardInfo.WizLicenseSubTitle);
            rtfLicense.Text = Util.ReplaceTags(_info,_info.LicenseInfo.LicenseAgreement);

            if (_startParms.Uninstall)
            {
                pgProgress.Title = Util.ReplaceTags(_info, _info.WizardInfo.WizProgressUninstallTitle);
                pgProgress.Subtitle = Util.ReplaceTags(_info, _info.WizardInfo.WizProgressUninstallSubTitle);
            }
            else
            {
                pgProgress.Title = Util.ReplaceTags(_info, _info.WizardInfo.WizProgressTitle);
                pgProgress.Subtitle = Util.ReplaceTags(_info, _info.WizardInfo.WizProgressSubTitle);
            }

            lblFinishTitle.Text = Util.ReplaceTags(_info, _info.WizardInfo.WizFinishTitle);
            lblFinishSubtitle.Text = Util.ReplaceTags(_info, _info.WizardInfo.WizFinishSubTitle);
        }

        /// <summary>
        /// Takes the first non-empty of the help, support and product pages and does nothing if all
        /// three are empty.
        /// </summary>
        private void wizInstallerific_HelpButtonClick(object sender, EventArgs e)
        {
            string url;

            if (!string.IsNullOrEmpty(_info.WebPagesInfo.HelpWebPage))
                url = _info.WebPagesInfo.HelpWebPage;
            else if (!string.IsNullOrEmpty(_info.WebPagesInfo.SupportWebPage))
                url = _info.WebPagesInfo.SupportWebPage;
            else
                url = _info.WebPagesInfo.ProductWebPage;

            if (!string.IsNullOrEmpty(url))
                ProcessUtil.Shell(url, string.Empty, ProcessWindowStyle.Hidden, false);
        }

        /// <summary>
        /// Jump straight to the progress page when uninstalling
        /// </summary>
        private void wizInstallerific_NextButtonClick(TortaliaSoftware.ThemedWizard.Wizard sender, TortaliaSoftware.ThemedWizard.WizardNextButtonClickEventArgs args)
        {
            // Only Next on the welcome page is redirected; on every other page Next moves as
            // usual.
            if (_startParms.Uninstall && wizInstallerific.CurrentPageIndex == pgWelcome.PageIndex)
            {
                args.Cancel = true;
                wizInstallerific.CurrentPageIndex = pgProgress.PageIndex;
            }
        }

        private void wizInstallerific_FinishButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        private void chkAccept_CheckedChanged(object sender, EventArgs e)
        {
            // Next is usable on the license page only while the box is checked.
            wizInstallerific.NextButtonEnabled = chkAccept.Checked;
        }

        private void wizInstallerific_CancelButtonClick(object sender, EventArgs e)
        {
            // An install or uninstall in progress stops at its next step, in GZipProgress.
            _cancelled = true;
            // Closing here does not end a running install by itself; the flag does that at the
            // next progress call.
            Close();
        }

        private void wizInstallerific_PageLoaded(object sender, EventArgs e)
        {
            // Re-applies the checkbox state on return, since other pages may have turned Next on.
            if (wizInstallerific.CurrentPageIndex == pgLicensing.PageIndex)
            {
                wizInstallerific.NextButtonEnabled = chkAccept.Checked;
                wizInstallerific.Refresh();
            }
            else if (wizInstallerific.CurrentPageIndex == pgProgress.PageIndex)
            {
                // Install or uninstall runs on the UI thread inside this handler; only Cancel
                // stays usable, and it stops the run.
                wizInstallerific.BackButtonEnabled = false;
                wizInstallerific.NextButtonEnabled = false;
                wizInstallerific.HelpButtonEnabled = false;
                wizInstallerific.CancelButtonEnabled = true;

                if (_startParms.Uninstall)
                {
                    UninstallIt();
                }
                else
                {
                    InstallIt();
                }
            }
            else if (wizInstallerific.CurrentPageIndex == pgDestination.PageIndex)
            {
                 SetDestinationFolder();
            }
            else
            {
                // Welcome and finish pages turn Next back on after a license or destination page
                // turned it off.
                wizInstallerific.NextButtonEnabled = true;
            }
        }

        /// <summary>
        /// Uses a fixed range of 10, and GZipProgress wraps the bar when it fills, so the bar
        /// cycles rather than showing a true fraction.
        /// </summary>
        private void UninstallIt()
        {
            try
            {
                GZip.ProgressDelegate gzipDelegate = GZipProgress;
                progress.Maximum = 10;
                var logic = new UninstallLogic();


                logic.Uninstall(_startParms.Silent, _startParms.Destination, gzipDelegate);

                lblProgress.Text = "Finished";
                progress.Value = progress.Maximum;

                Application.DoEvents();

                // A silent run ends by closing the form; otherwise the finish page is shown with
                // Cancel and Back off, leaving Finish to close.
                if (_startParms.Silent)
                {
                    Close();
                }
                else
                {
                    Thread.Sleep(500);
                    wizInstallerific.CurrentPageIndex = pgFinish.PageIndex;
                    wizInstallerific.CancelButtonEnabled = false;
                    wizInstallerific.BackButtonEnabled = false;
                }
            }
            catch (OperationCanceledException)
            {
                // Cancel was clicked: the form is already closed.
            }
            catch (Exception why)
            {
                // After any other failure the wizard stays on the progress page with only Cancel
                // enabled.
                GuiException.HandleException(why);
            }      
        }

        private void InstallIt()
        {
         
            try
            {
                // The folder comes from the text box, filled by the destination page or by
                // PerformSilentInstall.
                string folder = txtDestinationFolder.Text;
                GZip.ProgressDelegate gzipDelegate = GZipProgress;
                
                // The bar range is the file count, for example 250 files give a range of 250; with
                // no counted files 100 is used so the range is never zero.
                if (_info.CountOfFiles > 0)
                    progress.Maximum = _info.CountOfFiles;
                else
                    progress.Maximum = 100;
                
                _installLogic.Install(_startParms.Silent, folder, gzipDelegate);

                lblProgress.Text = "Finished";
                progress.Value = progress.Maximum;
                
                Application.DoEvents();

                if (_startParms.Silent)
                {
                    Close();
                }
                else
                {
                    // Silent runs skip the pause and close at once.
                    Thread.Sleep(500); //Pause a bit before showing the finish
                    wizInstallerific.CurrentPageIndex = pgFinish.PageIndex;
                    wizInstallerific.CancelButtonEnabled = false;
                    wizInstallerific.BackButtonEnabled = false;
                }

            }
            catch (OperationCanceledException)
            {
                // Cancel was clicked: the form is already closed.
            }
            catch (Exception why)
            {
                GuiException.HandleException(why);
            }
        }

        /// <summary>
        /// Event for GZip dll progress (visual)
        /// </summary>
        /// <param name="message"></param>
        private void GZipProgress(string message)
        {
            // When the bar is full it restarts: with a maximum of 10 and a value of 10 it drops to
            // 0 and then shows 1.
            lblProgress.Text = message;

            if(progress.Value >= progress.Maximum)
                progress.Value = 0;

            progress.Value = progress.Value + 1;

            // Lets the label and bar repaint and lets a pending Cancel click run during the
            // synchronous install.
            Application.DoEvents();

            // A Cancel click handled just now ends the run here, before its next step.
            if (_cancelled)
                throw new OperationCanceledException();
        }

        /// <summary>
        /// The chosen path is used as it stands, with no application folder appended; setting the
        /// text then runs CheckDestinationFolder.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == dlgFolder.ShowDialog(this))
            {
                ShowSpace(dlgFolder.SelectedPath);
                txtDestinationFolder.Text = dlgFolder.SelectedPath;
            }
        }

        private void txtDestinationFolder_TextChanged(object sender, EventArgs e)
        {
            // The default path is assigned without validation on the first entry; the guard is set
            // around that assignment in SetDestinationFolder.
            if(!_initialValue)
                CheckDestinationFolder();
        }

        private void CheckDestinationFolder()
        {
            // GetApplicationFolder must not return null here, since EndsWith throws for that. Only
            // the name at the end is removed, so "D:\Apps\MyApp" with "MyApp" is checked as
            // "D:\Apps\", a parent that must already exist.
            string path = txtDestinationFolder.Text;
            string applicationFolder = _installLogic.GetApplicationFolder(_info);
            if (path.EndsWith(applicationFolder, StringComparison.Ordinal))
                path = path.Substring(0, path.Length - applicationFolder.Length);
            // The old error is cleared and Next enabled first, so only a check below that fails
            // turns them back off.
            epValidation.SetError(txtDestinationFolder, string.Empty);
            wizInstallerific.NextButtonEnabled = true;

            if (!Directory.Exists(path))
            {
                epValidation.SetError(txtDestinationFolder, "Invalid directory");
                wizInstallerific.NextButtonEnabled = false;
            }
            else
            {
                // A typed folder may be on another drive than the one shown, so its space is read.
                ShowSpace(path);
                // With 300 MB of files and 200 MB free the folder is refused; an unknown free
                // space of 0 skips the check.
                if (_driveSpace > 0 && _info.SumOfFileSizes > _driveSpace)
                {
                    epValidation.SetError(txtDestinationFolder, "Not enough free space");
                    wizInstallerific.NextButtonEnabled = false;
                }
            }
        }

        /// <summary>
        /// Runs after the form is first displayed, so a silent run shows the wizard while it works.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            if (_startParms.Silent)
                PerformSilentInstall();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // The form icon comes from the project resources rather than from the designer.
            Icon = Resources.FormIcon;
        }
    }
}
