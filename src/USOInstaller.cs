using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Microsoft.Win32;

namespace USOSetup
{
    public enum InstallerMode { Install, Update, Uninstall }

    public enum InstallationResult { Success, Failed }

    public enum InstallationState { Preparing, DownloadingPackages, ExtractingPackages, InstallingPrerequisites, InstallingFonts, InstallingCertificates, CreatingShortcuts, CreatingUninstaller, Uninstalling }

    public delegate void InstallationStateChangedEventHandler(object sender, InstallationState state);

    public delegate void DownloadProgressChangedEventHandler(object sender, Int64 receivedBytes, Int64 totalBytes, int percentage);

    public class USOInstaller
    {
        // The download server; stubs/serve listens here
        private const string ServerUrl = "http://127.0.0.1:8080/";
        // Our own registry key and the one Windows lists the uninstaller under
        private const string SettingsKey = @"Software\USO";
        private const string UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\USO";
        private string licenseVersionServer;

        public InstallerMode Mode { get; private set; }
        public event InstallationStateChangedEventHandler InstallationStateChanged;
        public event DownloadProgressChangedEventHandler DownloadProgressChanged;

        public USOInstaller(InstallerMode mode)
        {
            Mode = mode;
        }

        // The install folder, kept in the registry so the copy that runs from temp finds it too
        public static string InstallationPath
        {
            get { return (string)Registry.CurrentUser.CreateSubKey(SettingsKey).GetValue("InstallationPath"); }
            set { Registry.CurrentUser.CreateSubKey(SettingsKey).SetValue("InstallationPath", value); }
        }

        public string LicenseUrl
        {
            get { return ServerUrl + "license.txt"; }
        }

        // Read once from the server; null when it can't be reached
        public string LicenseVersionServer
        {
            get
            {
                if (licenseVersionServer == null)
                {
                    try
                    {
                        licenseVersionServer = new WebClient().DownloadString(ServerUrl + "license-version.txt").Trim();
                    }
                    catch (WebException) { }
                }
                return licenseVersionServer;
            }
        }

        // The licence version the user accepted last
        public string LicenseVersionClient
        {
            get { return (string)Registry.CurrentUser.CreateSubKey(SettingsKey).GetValue("LicenseVersion"); }
            set { Registry.CurrentUser.CreateSubKey(SettingsKey).SetValue("LicenseVersion", value); }
        }

        // Without the server there is nothing to accept; run() then fails on the download
        public bool isLicenseUpToDate
        {
            get { return LicenseVersionServer == null || LicenseVersionServer == LicenseVersionClient; }
        }

        private static string ShortcutPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "USO.url"); }
        }

        // Runs the installation on a pool thread, so the events come off the UI thread
        public Task<InstallationResult> run()
        {
            return Task.Run(() =>
            {
                try
                {
                    if (Mode == InstallerMode.Uninstall)
                    {
                        uninstall();
                    }
                    else
                    {
                        install();
                    }
                    return InstallationResult.Success;
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    return InstallationResult.Failed;
                }
            });
        }

        private void setState(InstallationState state)
        {
            InstallationStateChanged?.Invoke(this, state);
        }

        private void install()
        {
            string folder = InstallationPath;
            // A folder that isn't stored or can't be created ends the run here
            setState(InstallationState.Preparing);
            Directory.CreateDirectory(folder);

            setState(InstallationState.DownloadingPackages);
            string package = Path.Combine(Path.GetTempPath(), "uso_package.zip");
            using (WebClient client = new WebClient())
            {
                client.DownloadProgressChanged += (sender, e) => DownloadProgressChanged?.Invoke(this, e.BytesReceived, e.TotalBytesToReceive, e.ProgressPercentage);
                client.DownloadFileTaskAsync(ServerUrl + "package.zip", package).Wait();
            }

            // Entry by entry, so an update overwrites the files it replaces
            setState(InstallationState.ExtractingPackages);
            using (ZipArchive archive = ZipFile.OpenRead(package))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string target = Path.Combine(folder, entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    if (entry.Name != "")
                    {
                        entry.ExtractToFile(target, true);
                    }
                }
            }
            File.Delete(package);

            setState(InstallationState.InstallingPrerequisites);
            foreach (string file in Directory.GetFiles(Path.Combine(folder, "prerequisites"), "*.exe"))
            {
                Process.Start(file).WaitForExit();
            }

            setState(InstallationState.InstallingFonts);
            string fonts = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            Directory.CreateDirectory(fonts);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\Fonts"))
            {
                foreach (string file in Directory.GetFiles(Path.Combine(folder, "fonts"), "*.ttf"))
                {
                    // A font already installed may be in use, so it stays as it is
                    string font = Path.Combine(fonts, Path.GetFileName(file));
                    if (!File.Exists(font))
                    {
                        File.Copy(file, font);
                    }
                    key.SetValue(Path.GetFileNameWithoutExtension(file) + " (TrueType)", font);
                }
            }

            setState(InstallationState.InstallingCertificates);
            X509Store store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            foreach (string file in Directory.GetFiles(Path.Combine(folder, "certificates"), "*.cer"))
            {
                store.Add(new X509Certificate2(file));
            }
            store.Close();

            // A plain-text internet shortcut, as there is no COM to write a .lnk
            setState(InstallationState.CreatingShortcuts);
            Directory.CreateDirectory(Path.GetDirectoryName(ShortcutPath));
            File.WriteAllText(ShortcutPath, "[InternetShortcut]\r\nURL=" + new Uri(Path.Combine(folder, "USO.exe")).AbsoluteUri + "\r\n");

            // The running setup becomes the uninstaller; File.Copy onto itself would empty it
            setState(InstallationState.CreatingUninstaller);
            string setup = typeof(USOInstaller).Assembly.Location;
            string uninstaller = Path.Combine(folder, "uso_setup.exe");
            if (Path.GetFullPath(setup) != Path.GetFullPath(uninstaller))
            {
                File.Copy(setup, uninstaller, true);
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(UninstallKey))
            {
                key.SetValue("DisplayName", "USO");
                key.SetValue("InstallLocation", folder);
                key.SetValue("UninstallString", "\"" + uninstaller + "\" /uninstall");
            }
        }

        // Removes everything but the servers' files; fonts and certificates stay
        private void uninstall()
        {
            setState(InstallationState.Uninstalling);
            // Without a stored folder this throws before anything is removed
            string folder = InstallationPath;
            foreach (string path in Directory.GetFileSystemEntries(folder))
            {
                if (Path.GetFileName(path) == "Servers")
                {
                    continue;
                }
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
                else
                {
                    File.Delete(path);
                }
            }
            File.Delete(ShortcutPath);
            Registry.CurrentUser.DeleteSubKeyTree(UninstallKey, false);
            Registry.CurrentUser.CreateSubKey(SettingsKey).DeleteValue("InstallationPath", false);
        }

        // Starts the installed program, and waits for it to end when asked to
        public void startExecutable(bool waitForExit)
        {
            Process process = Process.Start(Path.Combine(InstallationPath, "USO.exe"));
            if (waitForExit)
            {
                process.WaitForExit();
            }
        }
    }
}
