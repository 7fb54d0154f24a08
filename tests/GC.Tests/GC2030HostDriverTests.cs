using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.GC2030.Configuration;
using Calvetix.ChromeleonGCDriver.GC2030.Driver;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.TalleDex.GC2Def;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Xunit;

// Part 051: the GC2030 host driver (DriverID Calvetix.Nexis) as the data system drives it: the
// instrument configuration (049's GCConfig with the GC2030 module's settings), InitPorts, Init and
// Connect on the driver kit stand-in, then its devices, properties, commands and channels, over the
// GC2030 module (101) created from the package definition, connected to 145's demo GC.
[Collection("GC NLog configuration")]
public class GC2030HostDriverTests : IDisposable
{
    // The demo GC takes one connection per address name: this class uses its own.
    private const string DemoAddress = "127.0.0.51";
    private readonly List<GCDriverPlugIn> _drivers = new List<GCDriverPlugIn>();

    public GC2030HostDriverTests()
    {
        Deploy();
    }

    // The runner may load each assembly from a shadow copy: the files the driver reads beside the
    // infrastructure assembly (package info, method property map) are put beside that copy, the
    // package info naming the build output folder where the definition and the modules are.
    private static void Deploy()
    {
        Assembly infrastructure = typeof(UCCreator).Assembly;
        string here = System.IO.Path.GetDirectoryName(infrastructure.Location);
        string output = System.IO.Path.GetDirectoryName(new Uri(infrastructure.CodeBase).LocalPath);
        // The sampler's tray description (a headspace sampler's) is read from RackDefs.xml beside the driver.
        string driver = System.IO.Path.GetDirectoryName(typeof(GCDriverPlugIn).Assembly.Location);
        if (!string.Equals(driver, output, StringComparison.Ordinal))
            File.Copy(System.IO.Path.Combine(output, "RackDefs.xml"), System.IO.Path.Combine(driver, "RackDefs.xml"), true);
        if (string.Equals(here, output, StringComparison.Ordinal)) return;
        File.WriteAllText(System.IO.Path.Combine(here, "GC2030_PackageInfo.xml"),
            "<PackageInfo><PackageDefinition>GC2030_PackageDefinition.xml</PackageDefinition><Path>" + output + "</Path></PackageInfo>");
        foreach (string map in Directory.GetFiles(output, "*PropertyMap.xml"))
            File.Copy(map, System.IO.Path.Combine(here, System.IO.Path.GetFileName(map)), true);
    }

    public void Dispose()
    {
        foreach (GCDriverPlugIn driver in _drivers)
        {
            driver.Disconnect();
            driver.Exit();
        }
    }

    // The instrument configuration as the configuration plug-in hands it over: the driver part
    // (package, demo mode, device name, connection) and the GC2030 module's settings.
    internal static string Configuration(bool simulation = true, string deviceName = "GC", bool demo = true, string address = DemoAddress)
    {
        GCZConfigData module = GC2030DirectControlTests.Configured();
        module.CommunicationSettings.SystemID.UpdateByStringValue("DALTENIXDEMO");
        module.CommunicationSettings.CommunicationType.UpdateByEnum(EGCCommunicationType.TCPIP);
        module.CommunicationSettings.IPAddress.UpdateByStringValue(address);
        module.CommunicationSettings.Demo.UpdateByBoolValue(demo);
        module.UpdateMetaData();

        var config = new Calvetix.ChromeleonGCDriver.GC2030.Configuration.GCConfig();
        Assert.True(config.UpdateByXML(new XElement("Configuration", new XElement("Driver", new XElement("PackageKey", "GC2030"),
            new XElement("IsSimulationMode", simulation), new XElement("DeviceName", deviceName), new XElement("IsDefault", false),
            new XElement("ConnectionType", "TCPIP"), new XElement("ConnectionInfo", address))).ToString()));
        config.UpdateDeviceSettings(new List<IDeviceSettings> { new AutoConfigDeviceSettings("GC2030", "GC2030", module.GetXmlValue(), 0) });
        return config.CrateXML();
    }

    private GCDriverPlugIn Started(DDKHost host, string configuration)
    {
        var driver = new GCDriverPlugIn();
        _drivers.Add(driver);
        driver.Configuration = configuration;
        driver.InitPorts(host);
        driver.Init(host);
        return driver;
    }

    private static List<string> NewAudit(DDKHost host, Action action)
    {
        int before = host.AuditTrail.Count;
        action();
        return host.AuditTrail.Skip(before).ToList();
    }

    // ---- jobs: the driver as the data system starts it ----

    [Fact]
    public void Init_WithAGC2030Configuration_CreatesTheDevicesPropertiesCommandsAndChannels()
    {
        var host = new DDKHost("GC2030-51a");
        Started(host, Configuration());

        IDevice gc = host.Devices.Single(d => d.Name == "GC");
        List<string> units = DDKHost.Children(gc).OfType<IDevice>().Where(d => !(d is IChannel)).Select(d => d.Name).ToList();
        Assert.Equal(new[] { "Inlet_1", "Column_1", "Detector_1", "AuxAPC_1" }, units);
        Assert.Equal("GC2030", DDKHost.ValueOf(host.Find("GC._ModuleID")));
        // The detector's signal is a channel with its acquisition commands; the method's detector
        // settings are properties of the detector, the system commands are the GC's.
        Assert.IsAssignableFrom<IChannel>(host.Find("GC.Detector_1_ch"));
        Assert.IsAssignableFrom<ICommand>(host.Find("GC.Detector_1_ch.AcqOn"));
        Assert.Equal("25", DDKHost.ValueOf(host.Find("GC.Detector_1.Temperature.Nominal")));
        Assert.True(((IProperty)host.Find("GC.Detector_1.Temperature.Nominal")).Writeable);
        Assert.IsAssignableFrom<ICommand>(host.Find("GC.Reset"));
        Assert.IsAssignableFrom<ICommand>(host.Find("GC.AbortRun"));
        // The module's configuration reaches the host as the units' settings.
        Assert.Equal("FID", DDKHost.ValueOf(host.Find("GC.Detector_1.UnitType")));
        Assert.Equal("SPL1", DDKHost.ValueOf(host.Find("GC.Inlet_1.Name")));
    }

    [Fact]
    public void Init_WithAnHS20BesideTheGC_BuildsTheHeadspaceModuleFromThePackage()
    {
        // The configuration plug-in's device list with a headspace sampler (module HS20) beside the GC.
        var config = new Calvetix.ChromeleonGCDriver.GC2030.Configuration.GCConfig();
        Assert.True(config.UpdateByXML(Configuration()));
        List<IDeviceSettings> devices = config.DeviceSettingsList;
        devices.Add(new AutoConfigDeviceSettings("GC2030", "HS20", "<HS20Config><SerialNo>DemoMode</SerialNo><IsDemo>true</IsDemo></HS20Config>", 0));
        config.UpdateDeviceSettings(devices);
        var host = new DDKHost("GC2030-51h");
        Started(host, config.CrateXML());

        Assert.Equal("HS20", DDKHost.ValueOf(host.Find("GC.HSS._ModuleID")));
        Assert.Equal("DemoMode", DDKHost.ValueOf(host.Find("GC.HSS.SerialNo")));
        Assert.Equal("10", DDKHost.ValueOf(host.Find("GC.HSS.LoopVolume")));
        Assert.IsAssignableFrom<ICommand>(host.Find("GC.Line1_HSS.Inject"));
    }

    [Fact]
    public void Connect_InDemoMode_ConnectsToTheDemoGCAndReportsReady()
    {
        var host = new DDKHost("GC2030-51b");
        GCDriverPlugIn driver = Started(host, Configuration());

        List<string> audit = NewAudit(host, () => driver.Connect());

        Assert.DoesNotContain(audit, line => line.StartsWith("[Error]", StringComparison.Ordinal));
        Assert.Equal("Ready", DDKHost.ValueOf(host.Find("GC.Ready")));
        Assert.Equal("Idle", DDKHost.ValueOf(host.Find("GC.Detector_1_ch.AcqState")));
    }

    [Fact]
    public void ResetCommand_RunsOnTheConnectedGC()
    {
        var host = new DDKHost("GC2030-51c");
        GCDriverPlugIn driver = Started(host, Configuration());
        driver.Connect();

        List<string> audit = NewAudit(host, () => host.RunCommand("GC.Reset"));

        Assert.Contains(audit, line => line.Contains("<COMMAND>Reset was executed"));
        Assert.DoesNotContain(audit, line => line.StartsWith("[Error]", StringComparison.Ordinal));
    }

    // ---- rules the jobs rest on ----

    // Method settings belong to the instrument program: set by hand, the driver refuses and audits
    // it, and the property keeps its value.
    [Fact]
    public void MethodProperty_SetByHand_IsRefusedAndKeepsItsValue()
    {
        var host = new DDKHost("GC2030-51d");
        GCDriverPlugIn driver = Started(host, Configuration());
        driver.Connect();

        List<string> audit = NewAudit(host, () => host.SetProperty("GC.Detector_1.Temperature.Nominal", "200"));

        Assert.Contains(audit, line => line.Contains("prohibited in the method setting"));
        Assert.Equal("25", DDKHost.ValueOf(host.Find("GC.Detector_1.Temperature.Nominal")));
    }

    // Data come with a run only: acquisition switched by hand is refused and delivers nothing.
    [Fact]
    public void ManualAcquisition_IsRefusedAndDeliversNoData()
    {
        var host = new DDKHost("GC2030-51e");
        GCDriverPlugIn driver = Started(host, Configuration());
        driver.Connect();

        List<string> audit = NewAudit(host, () =>
        {
            host.RunCommand("GC.Detector_1_ch.AcqOn");
            host.RunCommand("GC.Detector_1_ch.AcqOff");
        });

        Assert.Contains(audit, line => line.Contains("Manual acquisition ON/OFF is not allowed"));
        Assert.Empty(DDKHost.Data((IChannel)host.Find("GC.Detector_1_ch")));
    }

    // One driver per instrument: a second driver for the same instrument name is refused at Init,
    // and the configuration plug-in's check reports the name as taken.
    [Fact]
    public void SecondDriverForTheSameInstrument_IsRefused()
    {
        var host = new DDKHost("GC2030-51f");
        Started(host, Configuration());

        var second = new GCDriverPlugIn();
        second.Configuration = Configuration();
        Assert.Throws<Calvetix.UniversalControl.Types.UCNotImplementedException>(() => second.Init(new DDKHost("GC2030-51f")));

        string answer;
        second.OnSendReceive(host, Calvetix.ChromeleonGCDriver.CMDataHelper.SendReceiveCommand.CreateCheckCanCreateCommand("GC2030-51f").GetCommandXml(), out answer);
        Assert.Equal(bool.FalseString, answer);
        second.OnSendReceive(host, Calvetix.ChromeleonGCDriver.CMDataHelper.SendReceiveCommand.CreateCheckCanCreateCommand("GC2030-51-free").GetCommandXml(), out answer);
        Assert.Equal(bool.TrueString, answer);
    }

    // Connect and the other calls before Init are logged no-ops, as the data system may call them.
    [Fact]
    public void CallsBeforeInit_DoNothing()
    {
        var driver = new GCDriverPlugIn();
        driver.Configuration = Configuration();
        driver.Connect();
        driver.Disconnect();
        driver.Exit();
    }

    // A GC that does not answer: Connect fails with the driver's message and leaves no engine running.
    [Fact]
    public void Connect_ToAGCThatDoesNotAnswer_Fails()
    {
        var host = new DDKHost("GC2030-51g");
        GCDriverPlugIn driver = Started(host, Configuration(simulation: false, demo: false, address: "127.0.0.52"));

        var failed = Assert.Throws<ApplicationException>(() => driver.Connect());

        Assert.Contains("Failed to connect the instrument", failed.Message);
    }
}
