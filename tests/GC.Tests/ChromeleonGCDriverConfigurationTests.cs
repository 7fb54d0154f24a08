/*
 * Tests the GC driver's configuration side. Package() writes a package definition and its info
 * file beside the infrastructure assembly, and the definition points at the module classes
 * declared here. Autoconfig results built from that package key then travel through XML into
 * responses, and the responses update a Config that records every update. Package() must run
 * before any AutoConfigResult is built from its key, because the key names the info file the
 * driver looks up. Dispose removes every folder and file the tests created. The line tests work
 * only through Config.Line1/Line2, and the signal and device tests feed ISignalSettings
 * implementations into AutoConfigSignalSettings and AutoConfigDeviceSettings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Xunit;

public class ChromeleonGCDriverConfigurationTests : IDisposable
{
    /// <summary>
    /// Every package folder and info file written by Package is listed here so Dispose can delete
    /// it; without this, each test would leave a package beside the driver assembly.
    /// </summary>
    private readonly List<string> _folders = new List<string>();
    private readonly List<string> _files = new List<string>();

    public void Dispose()
    {
        // The delete is recursive because each package folder still holds its Def.xml.
        foreach (string folder in _folders)
            Directory.Delete(folder, true);
        foreach (string file in _files)
            File.Delete(file);
    }

    // ---- module stand-ins, created by the package definition as the driver deploys them ----

    // A module without autoconfiguration: its settings are <Config> with Model, Type, Address and Signal children.
    public class PlainModule : IUCConfigIFBase
    {
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        /// <summary>
        /// Settings starts as an empty Config element, so GetConnectionInfo and GetConfigOptions
        /// return nulls instead of failing when no settings have been set yet.
        /// </summary>
        protected XElement Settings = new XElement("Config");

        public void GetDefaultConfigSettings(out string xml) { xml = "<Config><Model>Default</Model></Config>"; }
        public void SetConfigSettings(string xml) { Settings = XElement.Parse(xml); }
        /// <summary>
        /// The explicit string cast of a missing element yields null, so a module without Type or
        /// Address reports null for them.
        /// </summary>
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new UCConnectionInfo { Type = (string)Settings.Element("Type"), Address = (string)Settings.Element("Address") }; }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        public void GetConfigOptions(out IUCConfigOptions options) { options = new UCConfigOptions("GC") { ModuleID = (string)Settings.Element("Model") }; }
    }

    // A detector that takes the detected settings and reports one chromatogram per Signal child.
    public class DetectorModule : PlainModule, IUCConfigIFAutoCFGBase, IUCConfigIFChromTrace
    {
        /// <summary>
        /// The AutoConfigured marker is added after parsing, so a test can see in CBMConfiguration
        /// that the detected XML went through this path rather than through SetConfigSettings.
        /// </summary>
        public void SetAutoConfigSettings(string xml) { Settings = XElement.Parse(xml); Settings.Add(new XElement("AutoConfigured", true)); }
        public void GetConfigSettings(out string xml) { xml = Settings.ToString(SaveOptions.DisableFormatting); }
        /// <summary>
        /// One trace per Signal child: GcDetected has two, so the GC device ends up with two
        /// signals.
        /// </summary>
        public int GetTotalNumberOfChromTraces() { return Settings.Elements("Signal").Count(); }
        public void GetChromTraceInfo(int n, out IUCChromTraceInfo info)
        {
            // n is one-based, so trace 1 reads ElementAt(0). The id attribute becomes SignalID and
            // the element text becomes TraceName; GcDetected gives Signal1/FID and Signal2/TCD.
            XElement signal = Settings.Elements("Signal").ElementAt(n - 1);
            info = new UCChromTraceInfo { TraceName = signal.Value, YAxisTitle = "pA", SignalID = (string)signal.Attribute("id") };
        }
    }

    /// <summary>
    /// Used for the HS combined category. GetModuleConfigurations leaves the array it is handed
    /// untouched.
    /// </summary>
    public sealed class CombinedModule : DetectorModule, IUCConfigIFCombinedConfig
    {
        public void GetModuleConfigurations(ref IUCCombinedConfigModuleInfo[] moduleInfos) { }
    }

    // Two detections under one autoconfig ID need the user to pick one.
    public sealed class Resolver : IUCPostAutoConfigIF
    {
        /// <summary>
        /// True exactly when an ID repeats: {"GC-AC","GC-AC"} has 1 distinct ID out of 2, so
        /// resolution is needed; the settings are not looked at.
        /// </summary>
        public bool IsAutoConfigResolutionNeeded(string[] deviceID, string[] autoConfigSettings) { return deviceID.Distinct().Count() != deviceID.Length; }
    }

    // The resolution page: the user keeps the last detection of each ID.
    public sealed class ResolverUI : IUCUIPostAutoConfig
    {
        public string[] IDs;
        public string[] Settings;
        public void SetDeviceInformation(string[] deviceID, string[] autoConfigSettings) { IDs = deviceID; Settings = autoConfigSettings; }
        public void GetDeviceInformation(out string[] deviceID, out string[] autoConfigSettings)
        {
            // An index is kept only when it is the last occurrence of its ID, and the kept indices
            // stay in their original order. For {"GC-AC","GC-AC"}, LastIndexOf gives 1 for both,
            // so only index 1 survives; that is why the resolution test expects the second
            // detection's address 10.0.0.6.
            int[] kept = Enumerable.Range(0, IDs.Length).Where(i => Array.LastIndexOf(IDs, IDs[i]) == i).ToArray();
            deviceID = kept.Select(i => IDs[i]).ToArray();
            autoConfigSettings = kept.Select(i => Settings[i]).ToArray();
        }
        public void ShowHelp() { }
    }

    // The instrument configuration the plug-in updates; records the order of updates.
    private sealed class Config : IConfiguration
    {
        /// <summary>
        /// Records the order of updates; the first job expects "connection" before "devices".
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        public Config(string packageKey) { PackageKey = packageKey; }
        public string DriverName { get { return "GC"; } }
        public bool IsSimulationMode { get { return false; } }
        public string DeviceName { get { return "GC"; } }
        public string PackageKey { get; private set; }
        public string ConnectionType { get; private set; }
        public string ConnectionInfo { get; private set; }
        public bool IsDefault { get; set; }
        public List<IDeviceSettings> DeviceSettingsList { get; private set; }
        public List<IDeviceSettings> GetExtractedDeviceSettingsList() { return DeviceSettingsList; }
        public string GetConnectionInfoDisplayItemName() { return ConnectionType; }
        public long Line1 { get; set; }
        public long Line2 { get; set; }
        /// <summary>
        /// These members throw, so any call to them during a test fails that test with
        /// NotSupportedException.
        /// </summary>
        public string CrateXML() { throw new NotSupportedException(); }
        public bool UpdateByXML(string systemProvidedConfigXML) { throw new NotSupportedException(); }
        public bool UpdateConfigXML(UCIFUniqueID ucID, string configXML) { throw new NotSupportedException(); }
        public void UpdateDeviceSettings(List<IDeviceSettings> deviceSettingsList) { DeviceSettingsList = deviceSettingsList; Calls.Add("devices"); }
        public void UpdateConnectionInfo(string connectionType, string connectionInfo) { ConnectionType = connectionType; ConnectionInfo = connectionInfo; Calls.Add("connection"); }
        public void UpdateGeneral(bool isSimulationMode, string deviceName) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Implements both identification and spectrum settings, so range, digit and XUnit can be
    /// copied. TraceNum is fixed at 2 so the copy can be seen as the last field "/2" of the
    /// chromatogram check.
    /// </summary>
    private sealed class Signal : ISignalSettingsIdentification, ISpectrumSignalSettings
    {
        public Signal(string id, SignalType type) { SignalID = id; Type = type; }
        public string SignalID { get; private set; }
        public string ModuleID { get; set; }
        public int TraceNum { get { return 2; } }
        public SignalType Type { get; private set; }
        public bool Enabled { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public double Factor { get; set; }
        public double? MinValue { get; set; }
        public double? MaxValue { get; set; }
        public int? Digit { get; set; }
        public string XUnit { get; set; }
    }

    /// <summary>
    /// Carries only the base signal settings; the tests use it to show that range, digit and XUnit
    /// come out null or empty when the source has none. TraceNum is fixed at 1.
    /// </summary>
    private sealed class BareSignal : ISignalSettings
    {
        public BareSignal(string id, SignalType type) { SignalID = id; Type = type; }
        public string SignalID { get; private set; }
        public string ModuleID { get; set; }
        public int TraceNum { get { return 1; } }
        public SignalType Type { get; private set; }
        public bool Enabled { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public double Factor { get; set; }
    }

    /// <summary>
    /// Writes the assembly's full location and the type's full name, so the driver loads these test
    /// classes as the module implementations.
    /// </summary>
    private static string Component(string element, Type type)
    {
        return "<" + element + "><RelativeAssemblyPath>" + type.Assembly.Location + "</RelativeAssemblyPath><ClassName>" +
               type.FullName + "</ClassName></" + element + ">";
    }

    // A package as the driver deploys it: KEY_PackageInfo.xml beside the infrastructure assembly.
    private string Package(bool withResolution = true)
    {
        // The package goes into the folder of the assembly that holds UCCreator, which is where
        // the driver looks for KEY_PackageInfo.xml.
        string driverFolder = Path.GetDirectoryName(typeof(UCCreator).Assembly.Location);
        // A fresh GUID in "N" format (32 hex digits, no hyphens) makes each call's key and folder
        // unique, so tests do not overwrite one another's packages.
        string key = "C" + Guid.NewGuid().ToString("N");
        string folder = Path.Combine(driverFolder, key);
        Directory.CreateDirectory(folder);
        _folders.Add(folder);
        // Declares GC (detector, RoleID GCRole) and AUX (plain module) categories, plus the
        // combined HS category whose only sub-category carries the role. The post-autoconfig UI
        // and IF are included only when withResolution is true. The expected "HS|HS20||..."
        // summary shows the combined device getting an empty UnitID.
        File.WriteAllText(Path.Combine(folder, "Def.xml"),
            "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order>" +
            "<ModuleCategory><ID>GC</ID><AutoConfigID>GC-AC</AutoConfigID><NameResource>GC2030</NameResource><RoleID>GCRole</RoleID>" + Component("ConfigIF", typeof(DetectorModule)) + "</ModuleCategory>" +
            "<ModuleCategory><ID>AUX</ID><AutoConfigID>AUX-AC</AutoConfigID><NameResource>AuxBox</NameResource><RoleID>AuxRole</RoleID>" + Component("ConfigIF", typeof(PlainModule)) + "</ModuleCategory>" +
            "<CombinedModuleCategory><ID>HS</ID><AutoConfigID>HS-AC</AutoConfigID><NameResource>HS20</NameResource>" + Component("CombinedConfigIF", typeof(CombinedModule)) +
            "<SubModuleCategory><ID>HSSub</ID><RoleID>HSRole</RoleID></SubModuleCategory></CombinedModuleCategory>" +
            "<AutoConfig><ID>AC</ID><NameResource>Auto</NameResource>" +
            (withResolution ? Component("PostAutoConfigUI", typeof(ResolverUI)) + Component("PostAutoConfigIF", typeof(Resolver)) : "") +
            "</AutoConfig></PackageDefinition>");
        // The info file points at Def.xml by name and at the package folder by absolute path.
        File.WriteAllText(Path.Combine(driverFolder, key + "_PackageInfo.xml"),
            "<PackageInfo><PackageDefinition>Def.xml</PackageDefinition><Path>" + folder + "</Path></PackageInfo>");
        _files.Add(Path.Combine(driverFolder, key + "_PackageInfo.xml"));
        return key;
    }

    private const string GcDetected = "<Config><Model>GC-2030</Model><Type>TCPIP</Type><Address>10.0.0.5</Address><Signal id=\"Signal1\">FID</Signal><Signal id=\"Signal2\">TCD</Signal></Config>";
    private const string HsDetected = "<Config><Model>HS-20</Model><Type>TCPIP</Type><Address>10.0.0.9</Address></Config>";

    private static string Summary(IDeviceSettings d)
    {
        // Fields in this order: ModuleID, DeviceName, UnitID, TypeName, ModelName, DeviceOrder,
        // then id=name pairs. In "GC|GC2030|GCRole|GC2030|GC-2030|0|...", the names come from
        // NameResource, the unit from RoleID and the model from the detected Model element.
        return string.Join("|", d.ModuleID, d.DeviceName, d.UnitID, d.TypeName, d.ModelName, d.DeviceOrder,
            string.Join(",", d.GetSignalSettingsList().Select(s => s.SignalID + "=" + s.Name)));
    }

    // ---- jobs ----

    // The driver's autoconfig result travels as XML to the config plug-in, which turns it into the
    // configuration's connection and devices.
    [Fact]
    public void AutoConfig_DriverResultReadBackByThePlugIn_FillsConnectionAndDevices()
    {
        string key = Package();
        // The result is written to XML and read back on the next line, so the assertions cover the
        // XML round trip as well as the direct path.
        string xml = new AutoConfigResult(key, new[] { "GC-AC", "HS-AC" }, new[] { GcDetected, HsDetected }).ToXML();

        var result = new AutoConfigResult(xml);
        Assert.True(result.IsSuccess());
        Assert.False(result.IsAutoConfigResolutionNeeded());
        AutoConfigResponse response = result.Create();
        Assert.True(response.IsSuccess());
        var config = new Config(key);
        response.UpdateConfigData(config);

        Assert.Equal(new[] { "connection", "devices" }, config.Calls);
        Assert.Equal("TCPIP", config.ConnectionType);
        // The connection comes from HS, the combined module's detection, not from GC, which comes
        // first.
        Assert.Equal("10.0.0.9", config.ConnectionInfo);
        // The GC signals come back renamed as Detector_1_ch/Detector_2_ch, not FID/TCD, and
        // DeviceOrder follows entry order 0, 1.
        Assert.Equal(new[]
        {
            "GC|GC2030|GCRole|GC2030|GC-2030|0|Signal1=Detector_1_ch,Signal2=Detector_2_ch",
            "HS|HS20||HS20|HS-20|1|",
        }, config.DeviceSettingsList.Select(Summary));
        Assert.All(config.DeviceSettingsList, d => Assert.Equal(key, d.PackageKey));
        Assert.Contains("<AutoConfigured>true</AutoConfigured>", config.DeviceSettingsList[0].CBMConfiguration);
    }

    // The response is written as XML and read back; the read-back root updates a configuration the same way.
    [Fact]
    public void AutoConfigResponse_WrittenAsXmlAndReadBack_UpdatesTheConfigurationTheSameWay()
    {
        string key = Package();
        AutoConfigResponse response = new AutoConfigResult(key, new[] { "GC-AC", "HS-AC" }, new[] { GcDetected, HsDetected }).Create();
        var direct = new Config(key);
        response.UpdateConfigData(direct);

        // Reading the response XML back keeps each entry's IsCombined flag; HS-AC is True because
        // HS is declared as a CombinedModuleCategory.
        AutoConfigResponseRoot root = AutoConfigResponseRoot.ToObject(response.ToXML());
        var readBack = new Config(key);
        root.UpdateConfigData(readBack);

        Assert.Equal(new[] { "GC-AC:False", "HS-AC:True" }, root.AutoConfigResponseEntryCollection.Select(e => e.AutoConfigID + ":" + e.IsCombined));
        Assert.Equal(direct.ConnectionInfo, readBack.ConnectionInfo);
        Assert.Equal(direct.DeviceSettingsList.Select(Summary), readBack.DeviceSettingsList.Select(Summary));
        Assert.Equal(direct.DeviceSettingsList[0].CBMConfiguration, readBack.DeviceSettingsList[0].CBMConfiguration);
    }

    // Two detections under one ID: the resolution page gets them, the user's pick replaces the result.
    [Fact]
    public void PostAutoConfig_ResolutionPageGetsTheDetections_AndItsPickReplacesTheResult()
    {
        string key = Package();
        // The second detection differs only in its address, so the surviving address shows which
        // detection the pick kept.
        string second = GcDetected.Replace("10.0.0.5", "10.0.0.6");
        var result = new AutoConfigResult(new AutoConfigResult(key, new[] { "GC-AC", "GC-AC" }, new[] { GcDetected, second }).ToXML());

        Assert.True(result.IsAutoConfigResolutionNeeded());
        // The page comes from the PostAutoConfigUI component and already holds both detections in
        // their original order.
        var ui = (ResolverUI)result.CreateConfiguredUI();
        Assert.Equal(new[] { "GC-AC", "GC-AC" }, ui.IDs);
        Assert.Equal(new[] { GcDetected, second }, ui.Settings);

        // UpdateBy reads the page's pick, so only the last GC-AC detection stays in the result and
        // the duplicate no longer needs resolution.
        result.UpdateBy(ui);
        var config = new Config(key);
        result.Create().UpdateConfigData(config);

        Assert.True(result.IsSuccess());
        Assert.False(result.IsAutoConfigResolutionNeeded());
        Assert.Equal("10.0.0.6", config.ConnectionInfo);
        Assert.Single(config.DeviceSettingsList);
    }

    // The host attaches the device to instruments; the config page sets line 2; names follow the lines.
    [Fact]
    public void Lines_AttachingToInstrumentsSetsTheLinesAndTheirNames()
    {
        var config = new Config("GC");

        // A new CMLineConfig is built on the same Config each time, so all line state lives in
        // Config.Line1/Line2, not in the wrapper.
        new CMLineConfig(config).AttachedTo = 1;
        Assert.Equal("Both line1 & 2", new CMLineConfig(config).InstrumentInfo(1));

        new CMLineConfig(config).UpdateLine2(2);
        var lines = new CMLineConfig(config);
        Assert.Equal(3, lines.AttachedTo);
        Assert.Equal("Line1", lines.InstrumentInfo(1));
        Assert.Equal("Line2", lines.InstrumentInfo(2));

        // Attaching to 2 alone puts both lines on instrument 2.
        lines.AttachedTo = 2;
        Assert.Equal(2, lines.GetLine1());
        Assert.Equal(2, lines.GetLine2());
        Assert.Equal("Both line1 & 2", lines.InstrumentInfo(2));
    }

    // A device's settings XML is stored with its symbol and read back by the driver.
    [Fact]
    public void SymbolAdditionalInfo_DeviceSettingsStoredWithTheSymbolAreReadBack()
    {
        // The device settings XML and the package key are stored together in one XML text and both
        // come back from it.
        string stored = new SymbolAdditionalInfo("<Device><ModuleID>GC</ModuleID></Device>", "GC2030").ToXML();

        var readBack = new SymbolAdditionalInfo(stored);

        Assert.Equal("<Device><ModuleID>GC</ModuleID></Device>", readBack.GetDeviceSettingsXML());
        Assert.Equal("GC2030", readBack.GetPackageKey());
    }

    // ---- rules: autoconfig result ----

    [Fact]
    public void Result_ErrorTravelsToTheResponse_WithoutElementsNothingIsResolved_UnreadableXmlFailsOnUse()
    {
        string key = Package();
        var failed = new AutoConfigResult(key, "No instrument found");
        // An error result accepts UpdateBy(null) and stays unresolved, with no page.
        failed.UpdateBy(null);

        Assert.False(failed.IsAutoConfigResolutionNeeded());
        Assert.Null(failed.CreateConfiguredUI());
        // A null error message becomes "Error" on the response.
        Assert.Equal("Error", new AutoConfigResult(key, (string)null).Create().GetErrorMessage());

        var readBack = new AutoConfigResult(failed.ToXML());
        Assert.False(readBack.IsSuccess());
        Assert.Equal("No instrument found", readBack.GetErrorMessage());
        AutoConfigResponse response = readBack.Create();
        Assert.False(response.IsSuccess());
        Assert.Equal("No instrument found", response.GetErrorMessage());

        // Text that is not XML is accepted by the constructor, and the NullReferenceException
        // appears only on first use.
        Assert.Throws<NullReferenceException>(() => new AutoConfigResult("not xml").IsSuccess());
    }

    [Fact]
    public void Result_PairsOnlyAsManyAsBothArrays_SkipsIDsWithoutAutoconfig_ConnectionFromFirstWhenNoCombined()
    {
        string key = Package();
        // Four IDs against three settings give three pairs: AUX-AC/HS, Unknown/HS and GC-AC/GC,
        // while HS-AC gets nothing. AUX has no autoconfig interface and Unknown is not in the
        // package, so only GC becomes a device, and with no combined entry the connection is GC's
        // 10.0.0.5.
        var result = new AutoConfigResult(key, new[] { "AUX-AC", "Unknown", "GC-AC", "HS-AC" },
            new[] { HsDetected, HsDetected, GcDetected });

        var config = new Config(key);
        result.Create().UpdateConfigData(config);

        Assert.Equal(3, XElement.Parse(result.ToXML()).Element("ResultElements").Elements().Count());
        Assert.Equal("10.0.0.5", config.ConnectionInfo);
        Assert.Equal(new[] { "GC" }, config.DeviceSettingsList.Select(d => d.ModuleID));
    }

    [Fact]
    public void Result_PackageWithoutPostAutoconfig_NeedsNoResolution_AndHasNoPage()
    {
        // Without post-autoconfig components, duplicate IDs need no resolution and there is no
        // page.
        string key = Package(withResolution: false);
        var result = new AutoConfigResult(key, new[] { "GC-AC", "GC-AC" }, new[] { GcDetected, GcDetected });

        Assert.False(result.IsAutoConfigResolutionNeeded());
        Assert.Null(result.CreateConfiguredUI());
    }

    // ---- rules: autoconfig response ----

    [Fact]
    public void Response_UsbTakesTheSerialNo_OthersTheAddress_OrdersRunOn_MissingEntriesGiveNoDevices()
    {
        string key = Package();
        // The detected XML is escaped so it sits as text inside ResultConfigXML.
        string entries = "<AutoConfigResponseEntryCollection>" +
            "<AutoConfigResponseEntry><AutoConfigID>GC-AC</AutoConfigID><ResultConfigXML>" + System.Security.SecurityElement.Escape(GcDetected) + "</ResultConfigXML><IsCombined>false</IsCombined></AutoConfigResponseEntry>" +
            "<AutoConfigResponseEntry><AutoConfigID>GC-AC</AutoConfigID><ResultConfigXML>" + System.Security.SecurityElement.Escape(GcDetected) + "</ResultConfigXML><IsCombined>false</IsCombined></AutoConfigResponseEntry>" +
            "</AutoConfigResponseEntryCollection>";
        var usb = new Config(key);
        var network = new Config(key);
        var none = new Config(key);

        // For USB the connection info is the SerialNo S123, not the Address COM5. The two GC-AC
        // entries give DeviceOrder 0 and 1 even though their IDs repeat.
        AutoConfigResponseRoot.ToObject("<AutoconfigResponse>" + entries + "<ConnectionType>USB</ConnectionType><Address>COM5</Address><SerialNo>S123</SerialNo></AutoconfigResponse>").UpdateConfigData(usb);
        // For other connection types the Address is used; without an entry collection the device
        // list is empty rather than null.
        AutoConfigResponseRoot.ToObject("<AutoconfigResponse><ConnectionType>Network</ConnectionType><Address>10.0.0.7</Address><SerialNo>S123</SerialNo></AutoconfigResponse>").UpdateConfigData(network);
        // A null error with no entries still updates the connection, here 10.0.0.8.
        new AutoConfigResponse("TCPIP", "10.0.0.8", new List<AutoConfigResponseEntry>(), null).UpdateConfigData(none);

        Assert.Equal("S123", usb.ConnectionInfo);
        Assert.Equal(new[] { 0, 1 }, usb.DeviceSettingsList.Select(d => d.DeviceOrder));
        Assert.Equal("10.0.0.7", network.ConnectionInfo);
        Assert.Empty(network.DeviceSettingsList);
        Assert.Equal("10.0.0.8", none.ConnectionInfo);
        Assert.Empty(none.DeviceSettingsList);
    }

    [Fact]
    public void Response_EntriesAddedAfterClearAreTheOnlyOnesWritten_ErrorDecidesSuccess()
    {
        var response = new AutoConfigResponse("TCPIP", "10.0.0.5", new List<AutoConfigResponseEntry> { new AutoConfigResponseEntry("OLD", "<Old/>", false) }, "");
        // ClearEntry drops the OLD entry given to the constructor, so only the entry added
        // afterwards is written.
        response.ClearEntry();
        response.AddEntry("GC-AC", "<Config/>", true);

        AutoConfigResponseRoot root = AutoConfigResponseRoot.ToObject(response.ToXML());

        AutoConfigResponseEntry entry = Assert.Single(root.AutoConfigResponseEntryCollection);
        Assert.Equal("GC-AC|<Config/>|True", entry.AutoConfigID + "|" + entry.ResultConfigXML + "|" + entry.IsCombined);
        Assert.True(response.IsSuccess());
        // An empty error string counts as success; any message, such as "Timeout", makes the
        // response fail.
        Assert.False(new AutoConfigResponse("", "", new List<AutoConfigResponseEntry>(), "Timeout").IsSuccess());
    }

    [Fact]
    public void ResponseEntry_SerialNoFromTheConfigXml_EmptyWhenAbsent_BrokenXmlThrows()
    {
        // The serial number is read from a SerialNo element in the config XML and is empty when
        // that element is absent; unbalanced XML throws XmlException.
        Assert.Equal("S123", new AutoConfigResponseEntry("GC-AC", "<Config><SerialNo>S123</SerialNo></Config>", false).GetSerialNo());
        Assert.Equal(string.Empty, new AutoConfigResponseEntry("GC-AC", "<Config><Model>GC</Model></Config>", false).GetSerialNo());
        Assert.Throws<XmlException>(() => new AutoConfigResponseEntry("GC-AC", "<Config>", false).GetSerialNo());
    }

    // ---- rules: device and signal settings ----

    [Fact]
    public void Signals_NamedByKindAndID_SpectrumKeepsXUnit_IdentificationKeepsRange()
    {
        // Names follow the kind and the digits of the ID: chromatogram "Signal3" becomes
        // Detector_3_ch, aux "Signal1" becomes Device_CH_1, "GC_Reference_2" becomes
        // Detector_Reference_ch, every spectrum becomes Device_CH_Spectrum, and a monitor keeps
        // its ID "Oven".
        var chrom = new AutoConfigSignalSettings(new Signal("Signal3", SignalType.Chromatogram) { MinValue = -1, MaxValue = 10, Digit = 3, XUnit = "nm", Unit = "pA", Factor = 2 });
        var aux = new AutoConfigSignalSettings(new BareSignal("Signal1", SignalType.Aux));
        var reference = new AutoConfigSignalSettings(new BareSignal("GC_Reference_2", SignalType.Chromatogram));
        var spectrum = new AutoConfigSignalSettings(new Signal("PDA_Spectrum_1", SignalType.Spectrum) { XUnit = "nm" });
        var bareSpectrum = new AutoConfigSignalSettings(new BareSignal("Spectrum", SignalType.Spectrum));
        var other = new AutoConfigSignalSettings(new BareSignal("Oven", SignalType.Monitor));

        Assert.Equal(new[] { "Detector_3_ch", "Device_CH_1", "Detector_Reference_ch", "Device_CH_Spectrum", "Device_CH_Spectrum", "Oven" },
            new[] { chrom, aux, reference, spectrum, bareSpectrum, other }.Select(s => s.Name));
        // Range, digit, unit, factor and TraceNum are copied from a source with identification
        // settings.
        Assert.Equal("-1/10/3/pA/2/2", chrom.MinValue + "/" + chrom.MaxValue + "/" + chrom.Digit + "/" + chrom.Unit + "/" + chrom.Factor + "/" + chrom.TraceNum);
        // XUnit is kept only for spectrum signals: the chromatogram's "nm" is dropped, and a
        // spectrum source without XUnit gives an empty string.
        Assert.Null(chrom.XUnit);
        Assert.Equal("nm", spectrum.XUnit);
        Assert.Equal(string.Empty, bareSpectrum.XUnit);
        Assert.Null(aux.MinValue);
        Assert.Null(aux.Digit);
    }

    [Fact]
    public void DeviceSettings_SignalListIsACopy_UpdatesRenameTheSignals_ModuleWithoutTracesHasNone()
    {
        string key = Package();
        // The last argument becomes DeviceOrder. The AUX device takes its unit from the AUX RoleID
        // and its model from whatever XML it is given, here HS-20.
        var device = new AutoConfigDeviceSettings(key, "GC", GcDetected, 4);
        var aux = new AutoConfigDeviceSettings(key, "AUX", HsDetected, 5);

        // GetSignalSettingsList hands out a copy, so clearing it leaves the device's two signals
        // in place.
        List<ISignalSettings> list = device.GetSignalSettingsList();
        list.Clear();
        Assert.Equal(2, device.SignalSettingList.Count);
        // Updating replaces the list and renames each signal by kind and ID, so the name "Mine"
        // becomes Device_CH_9.
        device.UpdateSignalSettingsList(new List<ISignalSettings> { new BareSignal("Signal9", SignalType.Aux) { Name = "Mine" } });

        AutoConfigSignalSettings only = Assert.Single(device.SignalSettingList);
        Assert.Equal("Device_CH_9", only.Name);
        Assert.Equal(4, device.DeviceOrder);
        Assert.Equal("AuxRole|HS-20", aux.UnitID + "|" + aux.ModelName);
        // PlainModule has no chrom trace interface, so its device has no signals.
        Assert.Empty(aux.GetSignalSettingsList());
    }

    // ---- rules: instrument lines ----

    [Fact]
    public void Lines_RemovedInstrumentMovesItsLine_SameUnionOrAddedInstrumentChangesNothing_UnknownGivesNoName()
    {
        var config = new Config("GC") { Line1 = 1, Line2 = 2, IsDefault = true };
        var lines = new CMLineConfig(config);

        lines.AttachedTo = 1;
        Assert.Equal("1/1", config.Line1 + "/" + config.Line2);

        lines.AttachedTo = 1;
        // Repeating the same set, or adding instrument 2 to get 3, leaves the lines at 1/1.
        lines.AttachedTo = 3;
        Assert.Equal("1/1", config.Line1 + "/" + config.Line2);

        config.Line2 = 2;
        lines.AttachedTo = 6;
        Assert.Equal("4/2", config.Line1 + "/" + config.Line2);

        // No line is on instrument 1 any more, so its name is empty, as it is for instrument 0 on
        // a fresh configuration.
        Assert.Equal(string.Empty, lines.InstrumentInfo(1));
        Assert.Equal(string.Empty, new CMLineConfig(new Config("GC")).InstrumentInfo(0));
        Assert.True(lines.IsDefault());
    }

    [Fact]
    public void SymbolAdditionalInfo_UnreadableTextGivesEmptyValues()
    {
        // Unreadable text gives empty values, and writing them out and reading them back keeps the
        // key empty.
        var info = new SymbolAdditionalInfo("not xml");

        Assert.Equal(string.Empty, info.GetDeviceSettingsXML());
        Assert.Equal(string.Empty, info.GetPackageKey());
        Assert.Equal(string.Empty, new SymbolAdditionalInfo(info.ToXML()).GetPackageKey());
    }
}
