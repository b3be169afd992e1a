/*
 * Shows the progress of an install, update or uninstall performed by USOInstaller and keeps the
 * window open until that work ends. The constructor builds the installer and, outside uninstall
 * mode, asks for license acceptance when the installer reports it out of date. Loading the form
 * starts the async run, which subscribes to the installer's state and download events before
 * awaiting its result; both handlers re-enter themselves on the UI thread. The PreventClose flag
 * is shared between the run and the closing handler: it stays true until the run finishes, so any
 * earlier close is refused or must be confirmed.
 */
using System;
using System.Windows.Forms;

namespace USOSetup
{
    public partial class frmInstallationProgress : System.Windows.Forms.Form
    {
        // The installer itself
        private USOInstaller installer;
        private ProgressBar progressBar;
        private Label lblCurrentState;
        // Preventing the user from closing the form
        private bool PreventClose = true;
        private Label lblGeneralInfo;

        // Constructor
        public frmInstallationProgress(InstallerMode mode)
        {
            InitializeComponent();

            // Create a new installer instance
            installer = new USOInstaller(mode);

            // Accept the license agreement of Unturned Server Organiser
            if(mode != InstallerMode.Uninstall)
            {
                // The license is only checked for install and update, since uninstall accepts
                // nothing new.
                if (!installer.isLicenseUpToDate)
                {
                    frmLicenseAgreement license = new frmLicenseAgreement(installer.LicenseUrl);
                    license.ShowDialog();
                    // The dialog's result is not read. Once it closes, the server's license
                    // version is stored as the client's accepted version.
                    installer.LicenseVersionClient = installer.LicenseVersionServer;
                }
            }
            else
            {
                // Removing the control box hides the close button during uninstall. The closing
                // handler still refuses any other close attempt.
                this.ControlBox = false;
                this.lblGeneralInfo.Text = "We are currently removing Unturned Server Organiser from your system ..";
            }
        }

        private void frmInstallationProgress_Load(object sender, EventArgs e)
        {
            // run is async void, so Load returns at the first await and the form stays responsive
            // while the installer works.
            run();
        }

        // Run the installer
        private async void run()
        {
            // Register for events that informs us about the progress
            installer.DownloadProgressChanged += Installer_DownloadProgressChanged;
            // Subscribing before awaiting run ensures events raised early in the installation
            // reach the form.
            installer.InstallationStateChanged += Installer_InstallationStateChanged;
            // The await resumes on the UI thread through the WinForms synchronization context, so
            // the code below may touch controls directly.
            InstallationResult result = await installer.run(); // Finally run the installation

            // Check the result
            if (result == InstallationResult.Success)
            {
                if(installer.Mode == InstallerMode.Uninstall)
                {
                    // PreventClose must be cleared before Close, otherwise the closing handler
                    // would cancel the close and the form would stay open.
                    PreventClose = false;
                    MessageBox.Show(this, "Unturned Server Organiser has been uninstalled but don't worry we kept your servers files. If you don't like to keep them you can manually delete them.", "Uninstalled", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    // Launches the installed program before this form closes, which ends the
                    // setup.
                    installer.startExecutable(false); // Start uso, so the user can lein back
                    PreventClose = false;
                    this.Close();
                }
            }
            else
            {
                // Any result other than Success lands here, whatever the mode.
                PreventClose = false;
                MessageBox.Show(this, "We are not able to install, update or uninstall Unturned Server Organiser. Some possible reason could be:\nYour computer ist not connected to the internet.\nWe are not able to access the directory you selected.\nA version of Unturned Server Organiser is running.\n\nMost issues can be solved by restarting your computer.", "Installation failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }
        }

        // A new event has been thrown that tells us about the installation state
        private void Installer_InstallationStateChanged(object sender, InstallationState state)
        {
            // This method must be called because this event is not called on the UI thread
            if (this.InvokeRequired)
            {
                // Invoke blocks the installer's thread until the UI thread has run the handler
                // again. The return keeps this call from touching controls off the UI thread.
                this.Invoke((MethodInvoker)(() => Installer_InstallationStateChanged(sender, state)));
                return;
            }

            // Update installation state
            this.progressBar.Style = ProgressBarStyle.Marquee;
            // Marquee style is set first because a state has no measurable progress. States not
            // listed leave the label text unchanged.
            switch (state)
            {
                case InstallationState.Preparing:
                    this.lblCurrentState.Text = "Preparing for installation..";
                    break;
                case InstallationState.DownloadingPackages:
                    this.lblCurrentState.Text = "Downloading packages..";
                    break;
                case InstallationState.ExtractingPackages:
                    this.lblCurrentState.Text = "Extracting packages..";
                    break;
                case InstallationState.InstallingPrerequisites:
                    this.lblCurrentState.Text = "Installing Prerequisites..";
                    break;
                case InstallationState.InstallingFonts:
                    this.lblCurrentState.Text = "Installing fonts..";
                    break;
                case InstallationState.InstallingCertificates:
                    this.lblCurrentState.Text = "Installing certificates..";
                    break;
                case InstallationState.CreatingShortcuts:
                    this.lblCurrentState.Text = "Creating shortcuts..";
                    break;
                case InstallationState.CreatingUninstaller:
                    this.lblCurrentState.Text = "Creating uninstaller..";
                    break;
                case InstallationState.Uninstalling:
                    this.lblCurrentState.Text = "Removing Unturned Server Organiser..";
                    break;
            }
        }

        // A new event has been thrown that tells us about the progress of the download progress
        private void Installer_DownloadProgressChanged(object sender, Int64 receivedBytes, Int64 totalBytes, int percentage)
        {
            // ProgressBar.Value throws when percentage falls outside 0 to 100, and Invoke can
            // throw once the form is disposed. The empty catch drops such an update instead of
            // failing the installer's thread.
            try
            {
                // This method must be called because this event is not called on the UI thread
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)(() => Installer_DownloadProgressChanged(sender, receivedBytes, totalBytes, percentage)));
                    return;
                }

                // Update values
                this.progressBar.Style = ProgressBarStyle.Blocks;
                // Switching from marquee to blocks, the maximum is reset to 100 so percentage maps
                // directly to the bar.
                this.progressBar.Maximum = 100;
                this.progressBar.Value = percentage;
                // One MB here is 1,000,000 bytes, and Math.Round on decimal rounds halves to even.
                // For example, 12,500,000 bytes shows as 12MB and 13,500,000 as 14MB.
                this.lblCurrentState.Text = string.Format("Downloading packages ({0}MB of {1}MB, {2}%)", Math.Round(receivedBytes / 1000000.0m), Math.Round(totalBytes / 1000000.0m), percentage);
            }
            catch (Exception) { }
        }

        // Preventing the user from closing the form
        private void frmInstallationProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the flag is set the run has not finished. Once a result has been handled, this
            // handler lets the close through.
            if (PreventClose)
            {
                if(installer.Mode == InstallerMode.Uninstall)
                {
                    // Uninstall cannot be cancelled. The flag stays true, so the close below is
                    // cancelled.
                    MessageBox.Show(this, "We are sorry but we disabled canceling the removing process!", "Canceling not supported.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    if (MessageBox.Show(this, "Canceling the installation or updating process will probably take Unturned Server Organiser into an instable state.\nDo you still like to cancel?", "Canceling not supported.", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Answering Yes clears the flag, so this close proceeds even though the
                        // installer is still running.
                        PreventClose = false;
                    }
                }
            }

            // Cancels the close exactly when the flag is still set after the checks above.
            e.Cancel = PreventClose;
        }
    }
}
