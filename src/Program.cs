/*
 * Runs the setup in one of three modes chosen by command-line switch: /update and /uninstall go
 * straight to the progress form, and any other start opens the welcome form. For the two switch
 * modes, a run outside the temp folder without a debugger first copies the executable into temp
 * and relaunches that copy with the same switch. The copy is then what runs the installer.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace USOSetup
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Check mode update
            if (Environment.GetCommandLineArgs().Contains("/update"))
            {
                // Copy the setup to temp so he can't be locked
                if (!System.Diagnostics.Debugger.IsAttached && !string.Equals(System.IO.Path.GetFullPath(Application.StartupPath + System.IO.Path.DirectorySeparatorChar), System.IO.Path.GetFullPath(System.IO.Path.GetTempPath()), StringComparison.OrdinalIgnoreCase))
                {
                    // The copy overwrites any earlier one in temp. When it starts, its startup
                    // path equals the temp path, so it takes the else branch and shows the
                    // progress form. This process returns from Main and exits.
                    System.IO.File.Copy(Application.ExecutablePath, System.IO.Path.GetTempPath() + "\\uso_setup.exe", true);
                    System.Diagnostics.Process.Start(System.IO.Path.GetTempPath() + "\\uso_setup.exe", "/update");
                }
                else
                {
                    // Reached only from the temp copy or under a debugger. The form's Load handler
                    // starts the update.
                    Application.Run(new frmInstallationProgress(InstallerMode.Update));
                }
            }
            // Check mode uninstall
            else if (Environment.GetCommandLineArgs().Contains("/uninstall"))
            {
                // Copy the setup to temp so he can't be locked
                if (!System.Diagnostics.Debugger.IsAttached && !string.Equals(System.IO.Path.GetFullPath(Application.StartupPath + System.IO.Path.DirectorySeparatorChar), System.IO.Path.GetFullPath(System.IO.Path.GetTempPath()), StringComparison.OrdinalIgnoreCase))
                {
                    // Same relaunch as the update branch, passing /uninstall so the copy picks the
                    // uninstall branch.
                    System.IO.File.Copy(Application.ExecutablePath, System.IO.Path.GetTempPath() + "\\uso_setup.exe", true);
                    System.Diagnostics.Process.Start(System.IO.Path.GetTempPath() + "\\uso_setup.exe", "/uninstall");
                }
                else
                {
                    Application.Run(new frmInstallationProgress(InstallerMode.Uninstall));
                }
            }
            // Start welcome page for standard mode install/update
            else
            {
                // No recognised switch, so this is a normal interactive install or update. /update
                // is checked first if both switches are given.
                Application.Run(new frmWelcome());
            }
        }
    }
}
