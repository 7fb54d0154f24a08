using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Calvetix.DriverDeployment;
using Calvetix.DriverDeployment.ChromeleonDrivers;
using Calvetix.DriverDeployment.Interfaces;
using Microsoft.Win32;
using Xunit;

// The deployment starts "MsiExec.exe" by name; Mono finds the installer stand-in (stubs/Installer)
// in the working directory, so each test that installs runs in a temporary folder holding a copy of
// it and the packages, and reads the stand-in's MsiExec.log there. The packages come from
// DeploymentSettings.Settings (its list is replaced); none of their product codes is installed.
public class DriverDeploymentTests : IDisposable
{
    private const string COMMON = "{9E1D0C3A-0000-4000-8000-00000000000A}";
    private const string GC = "{9E1D0C3A-0000-4000-8000-00000000000B}";
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "DriverDeploymentTests_" + Guid.NewGuid().ToString("N"));
    private readonly string _oldDir = Directory.GetCurrentDirectory();

    public DriverDeploymentTests()
    {
        Directory.CreateDirectory(_dir);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MsiExec.exe"), Path.Combine(_dir, "MsiExec.exe"));
        File.WriteAllText(Path.Combine(_dir, "Common.msi"), "package");
        File.WriteAllText(Path.Combine(_dir, "GC.msi"), "package");
        DeploymentSettings.Settings.PackageList.Clear();
        DeploymentSettings.Settings.PackageList.Add(Package(COMMON, "Common", "Common.msi"));
        DeploymentSettings.Settings.PackageList.Add(Package(GC, "GC", "GC.msi", COMMON));
        Directory.SetCurrentDirectory(_dir);
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(_oldDir);
        Directory.Delete(_dir, true);
    }

    private static PackageInformation Package(string code, string name, string msi, params string[] dependsOn)
    {
        return new PackageInformation { ProductCode = code, ProductName = name, MsiFilePath = msi, Version = "2.10", InstallerVersion = "2.1.0.5", DependentPackageList = dependsOn.ToList() };
    }

    private static DeploymentInformation Installed(string code, string name, string installerVersion)
    {
        return new DeploymentInformation { Guid = code, ProductName = name, CurrentInstallerVersion = installerVersion, LatestVersion = "2.10", LatestInstallerVersion = "2.1.0.5", HasAction = true, MsiFilePath = name + ".msi", DependentPackageList = new List<string>() };
    }

    private string[] Log()
    {
        string log = Path.Combine(_dir, "MsiExec.log");
        return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
    }

    private static void WaitWhileProcessing(Func<bool> isProcessing)
    {
        for (int i = 0; i < 300 && isProcessing(); i++)
        {
            Thread.Sleep(100);
        }
        Assert.False(isProcessing());
    }

    private static T Page<T>(ILauncherViewModel viewModel)
    {
        return viewModel.Controls.OfType<T>().Single();
    }

    private static DefaultModel RunModel(EnumMode mode, params DeploymentInformation[] packages)
    {
        DefaultModel model = new DefaultModel { DeploymentList = packages.ToList(), Mode = mode };
        model.DoAction();
        WaitWhileProcessing(() => model.IsProcessing);
        model.UpdateStatus();
        return model;
    }

    // The job: welcome -> mode (Install) -> packages -> product ID -> install -> finish, the pages
    // and view models as the launcher joins them; the stand-in installs each package with the ID.
    [Fact]
    public void Launcher_WalksFromWelcomeToInstallAndFinish()
    {
        DefaultModel model = new DefaultModel();
        string error;
        Assert.True(model.Initialize(out error));
        ViewModel viewModel = new ViewModel();
        viewModel.Initialize(model);
        viewModel.Initialize();
        Assert.False(viewModel.PreviousEnabled);

        viewModel.OnNext();
        Assert.False(viewModel.NextEnabled);
        RadioButton[] modes = Page<SelectModeUI>(viewModel).Controls.OfType<RadioButton>().ToArray();
        Assert.False(modes[1].Enabled);
        modes[0].Checked = true;
        Assert.True(viewModel.NextEnabled);

        viewModel.OnNext();
        Assert.Equal(new object[] { true, true }, viewModel.PackageTableSet.Tables[0].Rows.Cast<DataRow>().Select(r => r["Action"]));
        viewModel.OnNext();
        Page<ProductIDUI>(viewModel).BindingContext = new BindingContext();
        TextBox productID = Page<ProductIDUI>(viewModel).Controls.OfType<TextBox>().Single();
        productID.Text = "PID-42";
        productID.DataBindings[0].WriteValue();
        viewModel.OnNext();
        Assert.Equal("Install", viewModel.NextText);

        viewModel.OnNext();
        Assert.True(viewModel.TimerEnabled);
        Assert.False(viewModel.NextEnabled);
        WaitWhileProcessing(() => viewModel.TimerEnabled);
        viewModel.OnTickTimer();
        Assert.Equal(new object[] { "Finished", "Finished" }, viewModel.PackageTableSet.Tables[0].Rows.Cast<DataRow>().Select(r => r["Status"]));
        string[] log = Log();
        Assert.Equal(2, log.Length);
        Assert.Contains("MsiExec /i " + Path.Combine(_dir, "Common.msi") + " REBOOT=Suppress /qn PRODUCT_ID=PID-42 -> 0", log[0]);
        Assert.Contains("/i " + Path.Combine(_dir, "GC.msi"), log[1]);

        viewModel.OnNext();
        Assert.True(viewModel.IsFinish);
        Assert.True(viewModel.OnCancel());
    }

    // Installed version (registered under the product code) against the settings' latest installer version.
    [Fact]
    public void Initialize_ReadsInstalledVersionsAndComparesThemToTheSettings()
    {
        string key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + GC;
        Registry.LocalMachine.CreateSubKey(key).SetValue("DisplayVersion", "2.1.0.4");
        try
        {
            DefaultModel model = new DefaultModel();
            string error;
            model.Initialize(out error);
            DeploymentInformation common = model.DeploymentList[0], gc = model.DeploymentList[1];
            Assert.False(common.IsInstalled());
            Assert.Equal("Not Installed", common.CurrentVersion);
            Assert.True(gc.IsInstalled());
            Assert.Equal("2.10", gc.CurrentVersion);
            Assert.False(gc.IsLatest());
            Assert.Equal(new[] { COMMON }, gc.DependentPackageList);
        }
        finally
        {
            Registry.LocalMachine.DeleteSubKeyTree(key, false);
        }
    }

    [Theory]
    [InlineData("2.1.0.5", "2.1.0.5", "9.99", true)]
    [InlineData("2.1.0.4", "2.1.0.5", "2.10", false)]
    [InlineData("2.1.0.4", "", "2.10", true)]
    [InlineData("2.1.0.4", "", "2.1", false)]
    [InlineData("Not Installed", "", "Not Installed", false)]
    [InlineData("", "", "", false)]
    public void IsLatest_ComparesInstallerVersionsElseProductVersions(string current, string latestInstaller, string latest, bool isLatest)
    {
        DeploymentInformation information = new DeploymentInformation { CurrentInstallerVersion = current, LatestInstallerVersion = latestInstaller, LatestVersion = latest };
        Assert.Equal(isLatest, information.IsLatest());
    }

    // Add: a package that is not the latest is checked; Remove: installed ones, the others have no row.
    [Fact]
    public void ModeSelection_ChecksPackagesByMode()
    {
        DefaultModel model = new DefaultModel { DeploymentList = new List<DeploymentInformation> {
            Installed("{A}", "Latest", "2.1.0.5"), Installed("{B}", "Older", "2.1.0.4"), Installed("{C}", "Missing", "Not Installed") } };
        ViewModel viewModel = new ViewModel();
        viewModel.Initialize(model);
        viewModel.Mode = EnumMode.Add;
        Assert.Equal(new[] { "Older", "Missing" }, viewModel.PackageTableSet.Tables[0].Select("Action = true").Select(r => (string)r["Title"]));
        Assert.Equal(3, viewModel.PackageTableSet.Tables[0].Rows.Count);
        viewModel.Mode = EnumMode.Remove;
        Assert.Equal(new[] { "Latest", "Older" }, viewModel.PackageTableSet.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["Title"]));

        // The remove path skips the product ID page and its next button says Remove.
        viewModel.Initialize();
        viewModel.OnNext();
        Page<SelectModeUI>(viewModel).Controls.OfType<RadioButton>().ElementAt(1).Checked = true;
        viewModel.OnNext();
        viewModel.OnNext();
        Assert.Equal("Remove", viewModel.NextText);
        viewModel.OnPrevious();
        Assert.True(viewModel.Controls[2].Visible);
    }

    // Default view model (098): a package follows the packages it depends on when they are (un)checked.
    [Fact]
    public void DefaultViewModel_DependentPackageFollowsItsDependency()
    {
        DeploymentInformation common = Installed(COMMON, "Common", "Not Installed");
        DeploymentInformation gc = Installed(GC, "GC", "Not Installed");
        gc.DependentPackageList = new List<string> { COMMON };
        DefaultViewModel viewModel = new DefaultViewModel();
        viewModel.Initialize(new DefaultModel { DeploymentList = new List<DeploymentInformation> { common, gc }, Mode = EnumMode.Add });
        DataRowCollection rows = viewModel.PackageTableSet.Tables[0].Rows;
        rows[0]["Action"] = false;
        Assert.False((bool)rows[1]["Action"]);
        rows[0]["Action"] = true;
        Assert.True((bool)rows[1]["Action"]);
    }

    // An installed package is removed by product code before its package is installed again; the
    // page's argument goes with every call.
    [Fact]
    public void Install_OfAnInstalledPackageRemovesItFirst()
    {
        DefaultModel model = new DefaultModel { DeploymentList = new List<DeploymentInformation> { Installed(GC, "GC", "2.1.0.4") }, Mode = EnumMode.Add };
        model.AddArgument("PRODUCT_ID", "old");
        model.AddArgument("PRODUCT_ID", "new");
        model.DoAction();
        WaitWhileProcessing(() => model.IsProcessing);
        string[] log = Log();
        Assert.Contains("MsiExec /x " + GC + " REBOOT=Suppress /qn -> 0", log[0]);
        Assert.Contains("MsiExec /i " + Path.Combine(_dir, "GC.msi") + " REBOOT=Suppress /qn PRODUCT_ID=new -> 0", log[1]);

        model = RunModel(EnumMode.Remove, Installed(GC, "GC", "2.1.0.4"));
        Assert.Contains("MsiExec /x " + GC + " REBOOT=Suppress /qn -> 0", Log()[2]);
        Assert.Equal("Finished", model.DeploymentList[0].GetStatus());
    }

    // An installed package whose new package file is missing is not removed: it stays installed.
    [Fact]
    public void Install_WithoutThePackageFileKeepsTheInstalledVersion()
    {
        DeploymentInformation gc = Installed(GC, "GC", "2.1.0.4");
        gc.MsiFilePath = "Missing.msi";
        DefaultModel model = RunModel(EnumMode.Add, gc);
        Assert.Equal("NotFound", model.DeploymentList[0].GetStatus());
        Assert.Empty(Log());
    }

    // Error paths: a missing package never reaches the installer; an invalid one fails with the
    // installer's code (on Linux its low 8 bits: 1620 -> 84); without an installer the status stays.
    [Fact]
    public void Install_ErrorPaths()
    {
        File.WriteAllText(Path.Combine(_dir, "Empty.msi"), "");
        DefaultModel model = RunModel(EnumMode.Add, Installed("{M}", "Missing", "Not Installed"), Installed("{E}", "Empty", "Not Installed"));
        Assert.Equal("NotFound", model.DeploymentList[0].GetStatus());
        Assert.Equal("Failed(84)", model.DeploymentList[1].GetStatus());
        Assert.Single(Log());

        File.Delete(Path.Combine(_dir, "MsiExec.exe"));
        model = RunModel(EnumMode.Add, Installed(GC, "GC", "Not Installed"));
        Assert.Equal("Preparing", model.DeploymentList[0].GetStatus());
    }

    // 3010 (restart needed) counts as success; any other non-zero code fails.
    [Fact]
    public void ExitCode_PendingRebootIsSuccess()
    {
        ShellExecuteInstall.MsiExecInfo info = new ShellExecuteInstall.MsiExecInfo();
        info.Initialize(GC, "GC.msi", false, false, new List<ShellExecuteInstall.MsiExecArgument>());
        int code;
        info.UpdateStatus(ShellExecuteInstall.MsiResult_PendingReboot);
        Assert.Equal(EnumDeploymentStatus.Finished, info.GetStatus(out code));
        info.UpdateStatus(1603);
        Assert.Equal(EnumDeploymentStatus.Failed, info.GetStatus(out code));
        Assert.Equal(1603, code);
    }

    // Cancel while installing aborts: the packages not yet started are canceled (the runner starts
    // after 150 ms, so at least the last one), Cancel is greyed.
    [Fact]
    public void Cancel_WhileInstallingAbortsTheRest()
    {
        DefaultModel model = new DefaultModel { DeploymentList = new List<DeploymentInformation> { Installed(COMMON, "Common", "Not Installed"), Installed(GC, "GC", "Not Installed"), Installed("{L}", "LC", "Not Installed") } };
        DefaultViewModel viewModel = new DefaultViewModel();
        viewModel.Initialize(model);
        viewModel.Initialize();
        model.DoAction();
        Assert.False(viewModel.OnCancel());
        Assert.False(viewModel.CancelEnabled);
        WaitWhileProcessing(() => model.IsProcessing);
        model.UpdateStatus();
        Assert.Equal("Canceled", model.DeploymentList[2].GetStatus());
        Assert.True(Log().Length < 2);
    }

    // The shipped sample settings are read beside the assembly (in a fresh domain: they load once).
    [Fact]
    public void Settings_AreReadFromTheFileBesideTheAssembly()
    {
        AppDomain domain = AppDomain.CreateDomain("DeploymentSettings", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
        try
        {
            domain.DoCallBack(ReadSettings);
            Assert.Equal("Calvetix Instrument Drivers: Driver common components, GC drivers, LC drivers", domain.GetData("result"));
        }
        finally
        {
            AppDomain.Unload(domain);
        }
    }

    private static void ReadSettings()
    {
        AppDomain.CurrentDomain.SetData("result", DeploymentSettings.Settings.ProductName + ": "
            + string.Join(", ", new PackageControl().GetPackageList(false).Select(p => p.ProductName)));
    }
}
