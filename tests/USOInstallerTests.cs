/*
 * Each test drives USOInstaller through run(), which attaches a state recorder and blocks on the
 * task until install or uninstall ends. Installing tests first store a fresh temp folder as the
 * installation path, because the installer reads the folder back from the registry. The assertions
 * then check the files, font entry, root certificate, desktop shortcut and uninstall key left
 * behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using USOSetup;
using Xunit;

// Needs stubs/serve on 127.0.0.1:8080; changes the current user's registry, fonts, certificates
// and desktop. One class, so the tests run one after the other.
public class USOInstallerTests
{
    /// <summary>
    /// Same key the installer writes its uninstall entry under, read here to see it written and
    /// later removed.
    /// </summary>
    private const string UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\USO";
    private static readonly string Shortcut = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "USO.url");

    /// <summary>
    /// Passing no list leaves states null, so the handler's Add is skipped.
    /// </summary>
    private static InstallationResult run(InstallerMode mode, List<InstallationState> states = null)
    {
        USOInstaller installer = new USOInstaller(mode);
        installer.InstallationStateChanged += (sender, state) => states?.Add(state);
        return installer.run().Result;
    }

    private static string newFolder()
    {
        // GetRandomFileName only makes a name, so install must create the folder itself.
        USOInstaller.InstallationPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        return USOInstaller.InstallationPath;
    }

    [Fact]
    public void InstallThenUpdate()
    {
        string folder = newFolder();
        List<InstallationState> states = new List<InstallationState>();
        Assert.Equal(InstallationResult.Success, run(InstallerMode.Install, states));
        // The exact order pins install's sequence of steps; Uninstalling never appears in this
        // mode.
        Assert.Equal(new[] { InstallationState.Preparing, InstallationState.DownloadingPackages, InstallationState.ExtractingPackages, InstallationState.InstallingPrerequisites, InstallationState.InstallingFonts, InstallationState.InstallingCertificates, InstallationState.CreatingShortcuts, InstallationState.CreatingUninstaller }, states.ToArray());
        Assert.True(File.Exists(Path.Combine(folder, "USO.exe")));
        // The prerequisite stub appends its own file name to started.log beside itself, which
        // shows install ran it.
        Assert.StartsWith("prerequisite.exe", File.ReadAllText(Path.Combine(folder, "prerequisites", "started.log")));
        Assert.True(File.Exists((string)Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\Fonts").GetValue("DejaVuSans (TrueType)")));
        X509Store root = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
        root.Open(OpenFlags.ReadOnly);
        Assert.NotEmpty(root.Certificates.Find(X509FindType.FindBySubjectName, "USO", false));
        Assert.Contains(Path.Combine(folder, "USO.exe"), File.ReadAllText(Shortcut));
        Assert.Equal("\"" + Path.Combine(folder, "uso_setup.exe") + "\" /uninstall", Registry.CurrentUser.OpenSubKey(UninstallKey).GetValue("UninstallString"));

        // Update runs install again over the same folder, so extraction overwrites files and
        // existing fonts are left in place.
        Assert.Equal(InstallationResult.Success, run(InstallerMode.Update));
    }

    [Fact]
    public void InstallFailsWhereTheFolderCantBeCreated()
    {
        // GetTempFileName creates a file, so a folder beneath it can't be created; CreateDirectory
        // throws and run returns Failed.
        USOInstaller.InstallationPath = Path.Combine(Path.GetTempFileName(), "USO");
        Assert.Equal(InstallationResult.Failed, run(InstallerMode.Install));
    }

    [Fact]
    public void UninstallKeepsOnlyServers()
    {
        string folder = newFolder();
        Assert.Equal(InstallationResult.Success, run(InstallerMode.Install));
        Directory.CreateDirectory(Path.Combine(folder, "Servers"));
        File.WriteAllText(Path.Combine(folder, "Servers", "server.cfg"), "");

        Assert.Equal(InstallationResult.Success, run(InstallerMode.Uninstall));
        // Everything else, uso_setup.exe included, must be gone.
        Assert.Equal(new[] { Path.Combine(folder, "Servers") }, Directory.GetFileSystemEntries(folder));
        Assert.True(File.Exists(Path.Combine(folder, "Servers", "server.cfg")));
        Assert.False(File.Exists(Shortcut));
        Assert.Null(Registry.CurrentUser.OpenSubKey(UninstallKey));

        // Nothing stored is left to remove
        Assert.Equal(InstallationResult.Failed, run(InstallerMode.Uninstall));
    }

    [Fact]
    public void LicenseIsUpToDateOnceAccepted()
    {
        // With no accepted version stored, the check is false whenever the server answers.
        Registry.CurrentUser.CreateSubKey(@"Software\USO").DeleteValue("LicenseVersion", false);
        USOInstaller installer = new USOInstaller(InstallerMode.Install);
        Assert.False(installer.isLicenseUpToDate);
        installer.LicenseVersionClient = installer.LicenseVersionServer;
        // A new instance reads the version back from the registry, not from the object that stored
        // it.
        Assert.True(new USOInstaller(InstallerMode.Install).isLicenseUpToDate);
    }
}
