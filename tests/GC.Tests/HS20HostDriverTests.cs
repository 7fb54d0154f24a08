/*
 * Starts the HS20 driver plug-in on a DDKHost and checks the device, symbols, live status and
 * commands it creates from an instrument configuration built in code. The constructor installs the
 * default configuration, demo ini, a copied package definition and package info beside two
 * infrastructure assemblies. Where those assemblies run from outside the build output, it also
 * copies the property maps and rack definitions there. Started sets the configuration and calls
 * Init, and Connected also connects and waits for the first demo status. Dispose disconnects and
 * exits every driver before Put's recorded files are restored. Status reaches symbols
 * asynchronously, so assertions on it go through WaitFor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.HS20.Configuration;
using Calvetix.ChromeleonGCDriver.HS20.Driver;
using Calvetix.ChromeleonGCDriver.HS20.Driver.DDKProperty;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.GCDriver.HS20;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Definitions;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Calvetix.UniversalControl.Types;
using Xunit;

// Part 057: the HS20 host driver (DriverID Calvetix.HS20) as the data system drives it: the instrument
// configuration (056's HS20Config with the HS-20 module's settings), Init and Connect on the driver kit
// stand-in, then its device, properties and commands over the HS-20 module (124) created from the
// package definition, served by the demo HS-20 (HS20Ctrl.ini demo mode). DefaultConfiguration.xml,
// HS20Ctrl.ini and the HS20 package info are shared names: they are put in place for each test and the
// files found there before are put back.
[Collection("GC configuration forms")]
public class HS20HostDriverTests : IDisposable
{
    /// <summary>
    /// Original text per path touched by Put, or null for files that did not exist; only the first
    /// write records.
    /// </summary>
    private readonly Dictionary<string, string> _saved = new Dictionary<string, string>();
    /// <summary>
    /// Every driver started, including one whose Init threw, so Dispose can disconnect and exit
    /// each one.
    /// </summary>
    private readonly List<HS20DriverPlugIn> _drivers = new List<HS20DriverPlugIn>();
    /// <summary>
    /// Unique temp definition; Dispose deletes it directly because Put does not track it.
    /// </summary>
    private readonly string _definition = Path.Combine(Path.GetTempPath(), "T057_" + Guid.NewGuid().ToString("N") + "_Definition.xml");
    private readonly string _ini = Path.Combine(Path.GetDirectoryName(typeof(HS20CtrlINI).Assembly.Location), "HS20Ctrl.ini");

    private void Put(string path, string text)
    {
        if (!_saved.ContainsKey(path))
            _saved[path] = File.Exists(path) ? File.ReadAllText(path) : null;
        if (text == null) File.Delete(path); else File.WriteAllText(path, text);
    }

    public HS20HostDriverTests()
    {
        // Default configuration with an empty device list, the same text the configuration tests
        // install.
        Put(Path.Combine(Path.GetDirectoryName(typeof(DDKConfiguration).Assembly.Location), "DefaultConfiguration.xml"),
            "<Configuration><Driver><PackageKey>HS20</PackageKey><IsSimulationMode>False</IsSimulationMode><DeviceName>HS20</DeviceName>" +
            "<IsDefault>True</IsDefault><ConnectionInfo /><ConnectionType /><DeviceList /></Driver></Configuration>");
        // Demo=1 makes the controller serve the demo HS-20 that Connect reaches.
        Put(_ini, "[Mode]\r\nDemo=1\r\nInstrumentType=1\r\n");
        // The package info and the property maps the driver reads beside the infrastructure assemblies
        // (which the runner may load from shadow copies) are put there, the package info naming a copy
        // of the shipped package definition whose module paths point into the build output folder.
        string output = Path.GetDirectoryName(new Uri(typeof(HS20DriverPlugIn).Assembly.CodeBase).LocalPath);
        // The bare module file name becomes its absolute path in the output folder, so the module
        // loads from there.
        string definition = File.ReadAllText(Path.Combine(output, "HS20_PackageDefinition.xml"))
            .Replace(">Calvetix.GCDriver.HS20.dll<", ">" + Path.Combine(output, "Calvetix.GCDriver.HS20.dll") + "<");
        File.WriteAllText(_definition, definition);
        foreach (Type beside in new[] { typeof(Calvetix.ChromeleonGCDriver.Infrastructure.UCCreator), typeof(Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.UCCreator) })
        {
            string here = Path.GetDirectoryName(beside.Assembly.Location);
            Put(Path.Combine(here, "HS20_PackageInfo.xml"), "<PackageInfo><PackageDefinition>" + Path.GetFileName(_definition) + "</PackageDefinition><Path>" + Path.GetTempPath() + "</Path></PackageInfo>");
            // When the assembly already sits in the output folder, the maps are already beside it
            // and copying them onto themselves is skipped.
            if (string.Equals(here, output, StringComparison.Ordinal)) continue;
            foreach (string map in new[] { "ConfigPropertyMap.xml", "MethodPropertyMap.xml", "StatusPropertyMap.xml" })
                Put(Path.Combine(here, map), File.ReadAllText(Path.Combine(output, map)));
        }
        string domain = Path.GetDirectoryName(typeof(DDKConfiguration).Assembly.Location);
        // Rack definitions are copied beside the domain assembly only when it loads from another
        // folder.
        if (!string.Equals(domain, output, StringComparison.Ordinal))
            Put(Path.Combine(domain, "RackDefs.xml"), File.ReadAllText(Path.Combine(output, "RackDefs.xml")));
    }

    public void Dispose()
    {
        // Drivers are disconnected and exited before the files they may still read are restored.
        File.Delete(_definition);
        foreach (HS20DriverPlugIn driver in _drivers)
        {
            driver.Disconnect();
            driver.Exit();
        }
        foreach (var pair in _saved.Reverse())
        {
            if (pair.Value == null) File.Delete(pair.Key); else File.WriteAllText(pair.Key, pair.Value);
        }
    }

    internal static string Configuration(string deviceName = "HS20")
    {
        // Demo module settings: serial DemoMode and the demo flag, with UpdateMetaData called
        // after the values change and before their XML is taken.
        var module = new HS20ConfigData(true);
        module.SerialNo.UpdateByStringValue("DemoMode");
        module.IsDemoMode.UpdateByBoolValue(true);
        module.UpdateMetaData();
        var config = new HS20Config();
        var factory = (DeviceSettingsFactory)config.GetDeviceSettingsFactory();
        // One device-settings entry, under the package key and the module ID in the package, that
        // carries the module's XML.
        config.UpdateDeviceSettings(new List<IDeviceSettings> { factory.CreateDeviceSettings(HS20Config.PACKAGE_KEY, HS20Config.MODULEID_IN_PACKAGE, module.GetXmlValue(), "02", "", 0) });
        config.UpdateGeneral(false, deviceName);
        // USB and DemoMode match what the configuration wizard writes for the demo instrument.
        config.UpdateConnectionInfo("USB", "DemoMode");
        return config.ToXMLString();
    }

    private HS20DriverPlugIn Started(DDKHost host, string configuration)
    {
        var driver = new HS20DriverPlugIn();
        // Added before Init, so a driver whose Init throws is still cleaned up in Dispose.
        _drivers.Add(driver);
        // Set before Init, since Init creates the devices from it.
        driver.Configuration = configuration;
        driver.Init(host);
        return driver;
    }

    private static IEnumerable<ISymbol> Tree(ISymbol root)
    {
        // Yields every descendant depth-first, each parent before its children.
        foreach (ISymbol child in DDKHost.Children(root))
        {
            yield return child;
            foreach (ISymbol inner in Tree(child)) yield return inner;
        }
    }

    // One driver per instrument (the driver holds a named mutex per instrument): each test has its own.
    private static DDKHost NewHost()
    {
        // A new name per test, so no two tests share an instrument.
        return new DDKHost("HS20-57-" + Guid.NewGuid().ToString("N"));
    }

    private static string Value(DDKHost host, string path)
    {
        return DDKHost.ValueOf(host.Find(path));
    }

    // Status reaches the symbols through the driver's polling: waits up to 15 s for the value.
    private static void WaitFor(DDKHost host, string path, string expected)
    {
        // Stops as soon as the value matches; on timeout the assertion reports the last value
        // read.
        for (int i = 0; i < 150 && Value(host, path) != expected; i++) Thread.Sleep(100);
        Assert.Equal(expected, Value(host, path));
    }

    private HS20DriverPlugIn Connected(DDKHost host)
    {
        HS20DriverPlugIn driver = Started(host, Configuration());
        driver.Connect();
        // "Heater Off" is the connected demo's first status; waiting for it means polling has
        // started before the test acts.
        WaitFor(host, "HS20.StatusMessage", "Heater Off");
        return driver;
    }

    private static List<string> Errors(DDKHost host, int from)
    {
        // Entries from index from on. Because && binds tighter than ||, the DeviceErrorState
        // exclusion applies only to [Error] lines, and every [Critical] line counts.
        return host.AuditTrail.Skip(from).Where(m => m.StartsWith("[Error]") && !m.Contains("DeviceErrorState") || m.StartsWith("[Critical]")).ToList();
    }

    // ---- Jobs ----

    [Fact]
    public void Init_WithAnHS20Configuration_CreatesTheSamplerDevice_WithItsPropertiesAndCommands()
    {
        var host = NewHost();
        Started(host, Configuration("HS20_Front"));

        IDevice device = Assert.Single(host.Devices);
        Assert.Equal("HS20_Front", device.Name);
        // Nested structures can repeat names, so each name keeps its first symbol in tree order.
        Dictionary<string, ISymbol> symbols = Tree(device).GroupBy(s => s.Name).ToDictionary(g => g.Key, g => g.First());
        Assert.Equal("SAMPLER", DDKHost.ValueOf(symbols["_UnitID"]));
        Assert.Equal("5", DDKHost.ValueOf(symbols["EquilibratingTime"]));
        Assert.Equal("Not Connected", DDKHost.ValueOf(symbols["StatusMessage"]));
        Assert.Equal("HS20 vial tray, positions 1-90", DDKHost.ValueOf(symbols["DefineTries"]));
        // OvenTemperature is a structure rather than a plain property.
        Assert.Equal(SymbolType.Structure, host.Find("HS20_Front.OvenTemperature").Type);
        foreach (string command in new[] { "Inject", "Reset", "AbortRun", "ResetSwitchingValve", "ResetAnalysisCount", "SystemCheck_Run", "SystemCheck_Abort" })
            Assert.Equal(SymbolType.Command, symbols[command].Type);
    }

    [Fact]
    public void Connect_ToTheDemoHS20_BringsItsStatus_AndDisconnectReturnsToNotConnected()
    {
        var host = NewHost();
        HS20DriverPlugIn driver = Connected(host);

        // After "Heater Off" the demo reports Preparing, with the valve at Load and the injector
        // idle.
        WaitFor(host, "HS20.StatusType", "Preparing");
        Assert.Equal("Load", Value(host, "HS20.SwitchingValveV1.Value"));
        Assert.Equal("Idle", Value(host, "HS20.Injector_StatusMessage"));

        driver.Disconnect();
        // Disconnect resets the status symbols before returning, so no WaitFor is needed.
        Assert.Equal("NotConnected", Value(host, "HS20.StatusType"));
        Assert.Equal("Not Connected", Value(host, "HS20.StatusMessage"));
    }

    [Fact]
    public void SetProperties_AreSentToTheHS20_AndReadBackFromItsStatus_AndACommandRuns()
    {
        var host = NewHost();
        Connected(host);
        // Audit entries before this index are ignored, so only what the actions below log is
        // checked.
        int before = host.AuditTrail.Count;

        // Turning the oven control on brings the demo to Ready, with status type Standby.
        host.SetProperty("HS20.OvenTempCtrl", "On");
        WaitFor(host, "HS20.StatusMessage", "Ready");
        Assert.Equal("Standby", Value(host, "HS20.StatusType"));
        host.SetProperty("HS20.SwitchingValveV1.Nominal", "Inject");
        WaitFor(host, "HS20.SwitchingValveV1.Value", "Inject");

        // ResetSwitchingValve moves the valve back from Inject to Load.
        host.RunCommand("HS20.ResetSwitchingValve");
        WaitFor(host, "HS20.SwitchingValveV1.Value", "Load");
        Assert.Contains(host.AuditTrail.Skip(before), m => m.Contains("Heater on On performed."));
        Assert.Contains(host.AuditTrail.Skip(before), m => m.Contains("Reset valves performed."));
        Assert.Empty(Errors(host, before));
    }

    [Fact]
    public void Inject_OnTheReadyDemoHS20_IsAcceptedWithoutError()
    {
        var host = NewHost();
        Connected(host);
        host.SetProperty("HS20.OvenTempCtrl", "On");
        WaitFor(host, "HS20.StatusMessage", "Ready");
        int before = host.AuditTrail.Count;

        // Inject with position and volume arguments logs no error and leaves the instrument Ready.
        host.RunCommand("HS20.Inject", "Position=1", "Volume=1");

        Assert.Empty(Errors(host, before));
        Assert.Equal("Ready", Value(host, "HS20.Ready"));
    }

    [Fact]
    public void SystemCheck_Run_StartsTheHS20SystemCheck()
    {
        var host = NewHost();
        Connected(host);
        int before = host.AuditTrail.Count;

        host.RunCommand("HS20.SystemCheck_Run");

        Assert.Contains(host.AuditTrail.Skip(before), m => m.Contains("System check started"));
        Assert.Empty(Errors(host, before));
    }

    // ---- what the jobs rest on ----

    [Fact]
    public void Init_WithoutAConfiguredSampler_CreatesNoDevice()
    {
        var host = NewHost();
        // General settings only, with no device settings.
        var config = new HS20Config();
        config.UpdateGeneral(false, "HS20");

        Started(host, config.ToXMLString());

        Assert.Empty(host.Devices);
    }

    [Fact]
    public void Init_OfASecondDriverForTheSameInstrument_IsRefused()
    {
        var host = NewHost();
        Started(host, Configuration());

        // A second driver for the same host name throws on Init, and the first device stays the
        // only one.
        Assert.Throws<UCNotImplementedException>(() => Started(host, Configuration()));
        Assert.Single(host.Devices);
    }

    [Fact]
    public void SetProperty_OutOfTheSettableValvePositions_IsRefused()
    {
        var host = NewHost();
        Connected(host);

        // Home is refused as a nominal valve position, and the valve stays at Load.
        Assert.ThrowsAny<Exception>(() => host.SetProperty("HS20.SwitchingValveV1.Nominal", "Home"));
        Assert.Equal("Load", Value(host, "HS20.SwitchingValveV1.Value"));
    }

    /// <summary>
    /// The injection phase refines only Inject and the oven reason only Equilib. Return with
    /// Injecting and GCNotReady stays VialReturning, while Inject with an Unknown phase falls back
    /// to Idle.
    /// </summary>
    [Theory]
    [InlineData("Equilib", "Idle", "GCNotReady", RCVialStatus.Equilib_GCReady)]
    [InlineData("Equilib", "Idle", "CarryInVial", RCVialStatus.Equilib_Carry)]
    [InlineData("Equilib", "Idle", "Unknown", RCVialStatus.Equilib)]
    [InlineData("Inject", "Idle", "NotExtended", RCVialStatus.VialTransferring)]
    [InlineData("Inject", "Unknown", "NotExtended", RCVialStatus.Idle)]
    [InlineData("Return", "Injecting", "GCNotReady", RCVialStatus.VialReturning)]
    public void VialStatus_IsRefinedByTheInjectionPhaseOrOvenReasonOnlyInItsOwnActionPhase(string action, string injection, string reason, RCVialStatus expected)
    {
        Assert.Equal(expected, VialStatusCalculator.GetVialStatus(action, injection, reason));
    }

    [Fact]
    public void VialStatus_OnlyInjectingCountsAsInjecting()
    {
        // Only Injecting maps to Injecting; another active phase such as Pressurize maps to
        // NotInjecting.
        Assert.Equal(DDKVialStatus.Injecting, VialStatusCalculator.ConvertVialStatus(RCVialStatus.Injecting));
        Assert.Equal(DDKVialStatus.NotInjecting, VialStatusCalculator.ConvertVialStatus(RCVialStatus.Pressurize));
    }
}
