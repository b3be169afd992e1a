using System;
using System.IO;
using System.Windows.Forms;

namespace USOSetup
{
    public partial class frmWelcome : System.Windows.Forms.Form
    {
        // Install, or update when a folder is stored already
        private InstallerMode mode = InstallerMode.Install;

        // Constructor
        public frmWelcome()
        {
            InitializeComponent();

            // Offer an update of the stored folder, else an install into a folder the user may change
            if (USOInstaller.InstallationPath != null)
            {
                mode = InstallerMode.Update;
                this.txtInstallationPath.Text = USOInstaller.InstallationPath;
                this.txtInstallationPath.Visible = false;
                this.btnBrowse.Visible = false;
                this.btnInstall.Text = "Update";
                this.lblGeneralInfo.Text = "USO is installed in " + USOInstaller.InstallationPath + ".\r\nWe will update it to the newest version.";
            }
            else
            {
                // ProgramFiles is empty under Mono
                this.txtInstallationPath.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "USO");
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    this.txtInstallationPath.Text = dialog.SelectedPath;
                }
            }
        }

        private void btnInstall_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.txtInstallationPath.Text))
            {
                MessageBox.Show(this, "Please choose the folder to install USO into.", "No folder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The installer reads the folder from the registry
            USOInstaller.InstallationPath = this.txtInstallationPath.Text;
            this.Hide();
            new frmInstallationProgress(mode).ShowDialog();
            // Closing the last window ends the setup
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
