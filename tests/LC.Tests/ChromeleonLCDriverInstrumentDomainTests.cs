/*
 * Checks the driver's instrument configuration. DDKConfiguration reads and writes the data
 * system's configuration XML, and DefaultDeviceSettingsFactory turns Device elements into plain or
 * combined device settings through the package definition. AutoConfiguration, sequence process
 * information, signal naming and rack data are tested as well. The constructor installs this
 * assembly as the package under a fresh key with a definition naming the nested module classes. It
 * reads the definition once so the factory caches it, and then restores the shared definition XML.
 * It also writes a default configuration file beside the driver part. The module classes keep
 * whatever XML SetConfigSettings receives and answer every query from it, so each device's
 * CBMConfiguration decides its model, connection and sub modules.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

public class ChromeleonLCDriverInstrumentDomainTests : IDisposable
{
    // ---- module stand-ins the package definition names; auto configuration hands over their config XML ----

    public class Module : IUCConfigIFBase, IUCConfigIFAutoCFGBase
    {
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        /// <summary>
        /// Holds the XML last handed to SetConfigSettings; auto configuration reaches it through
        /// SetAutoConfigSettings.
        /// </summary>
        protected XElement Settings;

        public void GetDefaultConfigSettings(out string xml) { xml = "<Config><Model>Default</Model></Config>"; }
        public void SetConfigSettings(string xml) { Settings = XElement.Parse(xml); }
        public void SetAutoConfigSettings(string xml) { SetConfigSettings(xml); }
        public void GetConfigSettings(out string xml) { xml = Settings.ToString(SaveOptions.DisableFormatting); }
        /// <summary>
        /// Type and Address come from the module's own settings; SysConfig supplies them, which is
        /// how auto configuration sets the configuration's connection type and info.
        /// </summary>
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new UCConnectionInfo { Type = (string)Settings.Element("Type"), Address = (string)Settings.Element("Address") }; }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        /// <summary>
        /// The options' ModuleID carries the Model value; the tests expect model names such as
        /// "SPD-20A" and "CBM-20A" to come from it.
        /// </summary>
        public void GetConfigOptions(out IUCConfigOptions options) { options = new UCConfigOptions { ModuleID = (string)Settings.Element("Model") }; }
    }

    // Two chromatogram signals (Signal1, Reference) in normal sequence mode.
    public class Detector : Module, IUCConfigIFChromTrace, IUCConfigIFSequenceProcessModes
    {
        /// <summary>
        /// Virtual so that Oven can report another supported mode while it keeps the same traces.
        /// </summary>
        protected virtual ESequenceProcessModes Mode { get { return ESequenceProcessModes.eNormalSequence; } }
        public int GetTotalNumberOfChromTraces() { return 2; }
        /// <summary>
        /// Trace 1 becomes "Signal1" and any other number "Reference"; the tests expect exactly
        /// these two signal IDs.
        /// </summary>
        public void GetChromTraceInfo(int n, out IUCChromTraceInfo info)
        {
            info = DataFactory.CreateChromTraceInfo();
            info.TraceName = "Trace" + n;
            info.YAxisTitle = "mAU";
            ((IUCTraceInfoEx)info).SignalID = n == 1 ? "Signal1" : "Reference";
        }
        public void GetSequenceProcessingMode(out ESequenceProcessModes supported, out ESequenceProcessModes defaultMode, out bool normal)
        {
            // Only the supported mode differs between classes; the default is always normal.
            supported = Mode;
            defaultMode = ESequenceProcessModes.eNormalSequence;
            normal = true;
        }
    }

    public sealed class Oven : Detector
    {
        /// <summary>
        /// The oven supports full sequence download, which is why the combined SYS device reports
        /// that mode.
        /// </summary>
        protected override ESequenceProcessModes Mode { get { return ESequenceProcessModes.eFullSequenceDownload; } }
    }

    public sealed class Sampler : Module, IUCConfigIFInjector, IUCConfigIFSequenceProcessModes
    {
        public void GetInjectorInfo(out IUCInjectorInfo injectorInfo) { injectorInfo = null; }
        public void GetSequenceProcessingMode(out ESequenceProcessModes supported, out ESequenceProcessModes defaultMode, out bool normal)
        {
            // The sampler supports next-sample overlap, and that mode reaches the combined device
            // only through this sub device.
            supported = ESequenceProcessModes.eNextSampleOverlap;
            defaultMode = ESequenceProcessModes.eNormalSequence;
            normal = true;
        }
    }

    // The system controller hands out each <Module id="autoConfigID"> child of its config, in order, in a new array
    // (as the LC combined modules do).
    public sealed class Combined : Module, IUCConfigIFCombinedConfig
    {
        public void GetModuleConfigurations(ref IUCCombinedConfigModuleInfo[] infos)
        {
            // The ref array is replaced by a new one. For SysConfig(true, true) it holds two
            // entries: "AC_SAMPLER" with the SIL-20A Config element and "AC_OVEN" with the CTO-20A
            // one, in that order.
            infos = Settings.Elements("Module").Select(m => (IUCCombinedConfigModuleInfo)new UCCombinedConfigModuleInfo
            {
                ModuleDeviceID = (string)m.Attribute("id"), ModuleConfiguration = m.Elements().First().ToString()
            }).ToArray();
        }
    }

    /// <summary>
    /// Records the module ID of every call in order and returns a new rack each time, so identical
    /// instances prove that the settings reuse one rack.
    /// </summary>
    sealed class CountingRackFactory : IRackSettingsFactory
    {
        public readonly List<string> Modules = new List<string>();
        public RackSetting Create(string moduleID, string unitID, string packageKey, string configXML)
        {
            Modules.Add(moduleID);
            return new RackSetting();
        }
    }

    private readonly List<string> _files = new List<string>();
    /// <summary>
    /// A fresh key is needed because the package factory caches its result per key.
    /// </summary>
    private readonly string _key = "T085_" + Guid.NewGuid().ToString("N");
    private readonly string _defaultFile;
    /// <summary>
    /// The default configuration file and RackDefs.xml are read from the folder of the driver part.
    /// </summary>
    private static readonly string PartFolder = Path.GetDirectoryName(typeof(DDKConfiguration).Assembly.Location);
    private static readonly string RackDefs = Path.Combine(PartFolder, "RackDefs.xml");
    /// <summary>
    /// Holds the original RackDefs.xml bytes when a test overwrites an existing file, so Dispose
    /// can put them back.
    /// </summary>
    private byte[] _shippedRackDefs;

    private static string Component(string element, Type type)
    {
        // The absolute path from CodeBase is rooted, so the factory uses it as it is.
        return "<" + element + "><RelativeAssemblyPath>" + new Uri(type.Assembly.CodeBase).LocalPath + "</RelativeAssemblyPath><ClassName>" +
               type.FullName + "</ClassName></" + element + ">";
    }

    private static string Entry(string tag, string id, string name, string role, Type type)
    {
        // For example, Entry("ModuleCategory", "UV", "UV Detector", "DET", typeof(Detector)) gives
        // ID UV, auto configuration ID "AC_UV", name "name:UV Detector" and role DET, and builds
        // Detector as its ConfigIF.
        return "<" + tag + "><ID>" + id + "</ID><AutoConfigID>AC_" + id + "</AutoConfigID><NameResource>" + name + "</NameResource><RoleID>" + role +
               "</RoleID>" + Component("ConfigIF", type) + "</" + tag + ">";
    }

    // Installs this test assembly as the package (UV detector, pump, system controller SYS with sampler and oven) under
    // a fresh key, and the driver's default configuration file beside the part.
    public ChromeleonLCDriverInstrumentDomainTests()
    {
        string info = Path.Combine(Path.GetDirectoryName(typeof(UCCreator).Assembly.Location), _key + "_PackageInfo.xml");
        File.WriteAllText(info, "<PackageInfo><PackageDefinition>LC.Tests.dll</PackageDefinition><Path>" +
            Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath) + "</Path></PackageInfo>");
        _files.Add(info);
        // The definition XML is shared with the infrastructure tests, so it is swapped only for
        // the one read below and restored in finally, even when the assertion fails.
        string previous = LCInfrastructureTestPackage.Xml;
        LCInfrastructureTestPackage.Xml = "<PackageDefinition><NameResource>LC</NameResource><Order>1</Order>" +
            Entry("ModuleCategory", "UV", "UV Detector", "DET", typeof(Detector)) + Entry("ModuleCategory", "PUMP", "Pump", "PUMP", typeof(Module)) +
            "<CombinedModuleCategory><ID>SYS</ID><AutoConfigID>AC_SYS</AutoConfigID><NameResource>System</NameResource><CombinedConfigUI/>" +
            Component("CombinedConfigIF", typeof(Combined)) +
            Entry("SubModuleCategory", "SAMPLER", "Sampler", "AS", typeof(Sampler)) + Entry("SubModuleCategory", "OVEN", "Oven", "CTO", typeof(Oven)) +
            "</CombinedModuleCategory></PackageDefinition>";
        try
        {
            // This must run while the swapped XML is in place; later lookups for this key return
            // the cached definition.
            Assert.NotNull(PackageDefinitionFactory.GetPackage(_key)); // read once, then cached per key
        }
        finally
        {
            LCInfrastructureTestPackage.Xml = previous;
        }
        _defaultFile = _key + "_Default.xml";
        // The file's own PackageKey, "FileKey", is not the one the loaded configuration ends up
        // with.
        File.WriteAllText(Path.Combine(PartFolder, _defaultFile), "<Configuration><Driver><PackageKey>FileKey</PackageKey><IsSimulationMode>True</IsSimulationMode>" +
            "<DeviceName>LC_1</DeviceName><IsDefault>False</IsDefault><ConnectionInfo>X</ConnectionInfo><ConnectionType>LAN</ConnectionType>" +
            new XElement("DeviceList", Device("Pump_1", "PUMP", 1, "<Config><Model>LC-20AD</Model></Config>")) +
            "<AutoConfigIDList><AutoConfigID>AC_PUMP</AutoConfigID></AutoConfigIDList></Driver></Configuration>");
        _files.Add(Path.Combine(PartFolder, _defaultFile));
    }

    public void Dispose()
    {
        foreach (string path in _files)
            File.Delete(path);
        // RackDefs.xml is restored only when it existed before; a newly written one is in _files
        // and was deleted above.
        if (_shippedRackDefs != null)
            File.WriteAllBytes(RackDefs, _shippedRackDefs);
    }

    // ---- the data system's configuration XML ----

    private static XElement Signal(string moduleID, string signalID, string name, string type = "Chromatogram")
    {
        // Every signal gets TraceNum 1, Factor 2.5 and both units, so round-trip tests can check
        // that these values survive.
        return new XElement("Signal", new XElement("SignalID", signalID), new XElement("ModuleID", moduleID), new XElement("TraceNum", 1),
            new XElement("Type", type), new XElement("Enabled", "true"), new XElement("Name", name), new XElement("Factor", "2.5"),
            new XElement("Unit", "mAU"), new XElement("XUnit", "nm"));
    }

    private static XElement Device(string name, string moduleID, int order, string cbmConfig, params XElement[] extra)
    {
        // UnitID is always the module ID plus "Unit"; extra elements such as Signals or Rack are
        // appended after CBMConfiguration.
        return new XElement("Device", new XElement("Parameter", new XAttribute("name", "Device Name"), name),
            new XElement("Enabled", "true"), new XElement("ModuleID", moduleID), new XElement("UnitID", moduleID + "Unit"),
            new XElement("DeviceOrder", order), new XElement("ModelName", moduleID + "-M"), new XElement("CBMConfiguration", cbmConfig), extra);
    }

    private static string SysConfig(bool sampler, bool oven)
    {
        // Sampler and oven entries are keyed by their auto configuration IDs and are written
        // sampler first, the order the sub devices then take.
        return "<Sys><Model>CBM-20A</Model><Type>LAN</Type><Address>10.0.0.5</Address>" +
               (sampler ? "<Module id=\"AC_SAMPLER\"><Config><Model>SIL-20A</Model></Config></Module>" : "") +
               (oven ? "<Module id=\"AC_OVEN\"><Config><Model>CTO-20A</Model></Config></Module>" : "") + "</Sys>";
    }

    private static XElement Rack()
    {
        // This rack uses two positions, MP_L and Changer_B, each with its own rack type.
        return XElement.Parse("<Rack><EnableAutoDetection>false</EnableAutoDetection><HasRackChanger>true</HasRackChanger><MTPOrder>RowMajor</MTPOrder>" +
                              "<RackTypes><RackType id=\"MP_L\">Rack_1p5ml_70</RackType><RackType id=\"Changer_B\">Plate_MTP96</RackType></RackTypes></Rack>");
    }

    private string SystemXml(params XElement[] devices)
    {
        // The driver element always carries this class's key, so devices are resolved against the
        // installed definition.
        return new XElement("Configuration", new XElement("Driver", new XElement("PackageKey", _key), new XElement("IsSimulationMode", "True"),
            new XElement("DeviceName", "LC_1"), new XElement("IsDefault", "False"), new XElement("ConnectionInfo", "10.0.0.5"),
            new XElement("ConnectionType", "LAN"), new XElement("DeviceList", devices))).ToString();
    }

    private string StandardXml()
    {
        // SYS has both sub modules and a stored OVEN signal; UV has a stored signal and a rack;
        // Pump has neither.
        return SystemXml(
            Device("LC_1", "SYS", 1, SysConfig(true, true), new XElement("Signals", Signal("OVEN", "Signal1", "Oven front"))),
            Device("UV_1", "UV", 3, "<Config><Model>SPD-20A</Model></Config>", new XElement("Signals", Signal("UV", "Signal1", "UV ch1")), Rack()),
            Device("Pump_1", "PUMP", 4, "<Config><Model>LC-20AD</Model></Config>"));
    }

    private DefaultDeviceSettingsFactory Factory(IRackSettingsFactory racks = null)
    {
        // Without a rack factory, NullRackSettingsFactory is used.
        return new DefaultDeviceSettingsFactory(_key, new DefaultConverterSignalSettings(), racks ?? new NullRackSettingsFactory());
    }

    private DDKConfiguration NewConfig()
    {
        // Each configuration starts from the default file written in the constructor.
        return new DDKConfiguration(_key, "LC-Test", Factory(), _defaultFile);
    }

    private IConfiguration Parse(string xml)
    {
        IConfiguration created;
        // Parse only returns a configuration whose creation succeeded.
        Assert.True(NewConfig().TryCreateChanged(xml, out created));
        return created;
    }

    // ---- Jobs ----

    [Fact]
    public void SystemConfigurationXmlIsParsedIntoDeviceSettingsThroughThePackageDefinition()
    {
        IConfiguration config = Parse(StandardXml());

        Assert.Equal(new object[] { _key, true, "LC_1", "LAN", "10.0.0.5", false },
            new object[] { config.PackageKey, config.IsSimulationMode, config.DeviceName, config.ConnectionType, config.ConnectionInfo, config.IsDefault });
        // SYS becomes the combined form because it is a CombinedModuleCategory in the definition.
        var sys = Assert.IsType<DeviceSettingsCombined>(config.DeviceSettingsList[0]);
        var uv = Assert.IsType<DeviceSettings>(config.DeviceSettingsList[1]);
        // The rack type map is keyed by the position parsed from each RackType id attribute.
        Assert.Equal("Plate_MTP96", uv.RackSetting.RackTypeMap[RackPositionID.Changer_B]);
        Assert.Equal("UV ch1", Assert.Single(uv.SignalSettingsList).Name);

        // The sub devices come from the controller's configuration, named and placed by the package definition.
        Assert.Equal(new[] { "SAMPLER|AS|name:Sampler|SIL-20A|1", "OVEN|CTO|name:Oven|CTO-20A|2" },
            sys.GetSubDeviceSettings().Select(d => string.Join("|", d.ModuleID, d.UnitID, d.DeviceName, d.ModelName, d.DeviceOrder)));
        // The stored oven signal keeps its name; the other is the module's own, prefixed with the module ID.
        Assert.Equal(new[] { "Oven front", "OVEN_Reference" }, sys.SignalSettingsList.Select(s => s.Name));

        // What the driver writes back reads the same.
        var written = NewConfig();
        // Writing the parsed devices into a fresh configuration and reading that XML again must
        // give identical device XML.
        written.UpdateDeviceSettings(config.DeviceSettingsList);
        IConfiguration again = Parse(written.ToXMLString());
        Assert.Equal(config.DeviceSettingsList.Select(d => d.ToXElement().ToString()), again.DeviceSettingsList.Select(d => d.ToXElement().ToString()));
    }

    [Fact]
    public void AutoConfigurationCreatesTheDevicesAndTheirSignals()
    {
        var config = NewConfig();
        string uvConfig = "<Config><Model>SPD-20A</Model></Config>";
        // The IDs and configuration strings are paired by index.
        var found = new AutoConfiguration(new[] { "AC_UV", "AC_SYS" }, new[] { uvConfig, SysConfig(true, true) });

        // The result crosses to the driver as XML.
        AutoConfiguration.Parse(found.ToXmlString()).UpdateConfigData(config);

        // Applying auto configuration clears the default flag.
        Assert.False(config.IsDefault);
        // The connection comes from the SYS settings' Type and Address, which Combined passes on
        // through GetConnectionInfo.
        Assert.Equal(new[] { "LAN", "10.0.0.5" }, new[] { config.ConnectionType, config.ConnectionInfo });
        Assert.Equal(new[] { "AC_UV", "AC_SYS" }, config.AutoConfigIDList);
        // The controller takes the system's name and orders 2-3 after the detector.
        Assert.Equal(new[] { "UV|name:UV Detector|1|DET|SPD-20A", "SYS|LC_1|2||CBM-20A" },
            config.DeviceSettingsList.Select(d => string.Join("|", d.ModuleID, d.DeviceName, d.DeviceOrder, d.UnitID, d.ModelName)));
        // Both traces of the detector become signals. Signal1 is named "UV_1" and Reference
        // "UV_Reference", each with the trace's unit and the chromatogram type.
        Assert.Equal(new[] { "Signal1|UV|UV_1|mAU|Chromatogram", "Reference|UV|UV_Reference|mAU|Chromatogram" },
            config.DeviceSettingsList[0].SignalSettingsList.Select(s => string.Join("|", s.SignalID, s.ModuleID, s.Name, s.Unit, s.Type)));
        // The sampler and oven are numbered 2 and 3, after the UV detector at 1.
        Assert.Equal(new[] { 2, 3 }, ((IDeviceSettingsCombined)config.DeviceSettingsList[1]).GetSubDeviceSettings().Select(d => d.DeviceOrder));
        Assert.Equal(new[] { "SPD-20A", "CBM-20A" }, found.GetModelNameList(config));

        var written = XElement.Parse(config.ToXMLString()).Element("Driver");
        Assert.Equal("10.0.0.5", (string)written.Element("ConnectionInfo"));
        // The raw configuration strings are written back unchanged, one AutoConfigSettings element
        // each, in the order they were found.
        Assert.Equal(new[] { uvConfig, SysConfig(true, true) }, written.Element("AutoConfigSettingsList").Elements("AutoConfigSettings").Select(e => e.Value));
        Assert.Equal(new[] { "UV", "SYS" }, written.Element("DeviceList").Elements("Device").Select(d => (string)d.Element("ModuleID")));
    }

    // The controller found first: each entry takes its own unit order, whatever units the controller's sub devices use.
    [Fact]
    public void AutoConfigurationWithTheControllerFirstCreatesEveryDevice()
    {
        var config = NewConfig();
        // The same two entries in the reverse order must still produce both devices.
        new AutoConfiguration(new[] { "AC_SYS", "AC_UV" }, new[] { SysConfig(true, true), "<Config><Model>SPD-20A</Model></Config>" }).UpdateConfigData(config);

        Assert.Equal(new[] { "SYS", "UV" }, config.DeviceSettingsList.Select(d => d.ModuleID));
    }

    // A device the user disabled is read back disabled.
    [Fact]
    public void ADisabledDeviceStaysDisabledWhenTheConfigurationIsRead()
    {
        XElement uv = Device("UV_1", "UV", 1, "<Config><Model>SPD-20A</Model></Config>");
        // Only the Enabled value changes; everything else in the device stays valid.
        uv.Element("Enabled").Value = "false";

        Assert.False(Parse(SystemXml(uv)).DeviceSettingsList[0].Enabled);
    }

    [Fact]
    public void SequenceProcessInfoFollowsTheModulesModes()
    {
        IConfiguration config = Parse(StandardXml());

        SequenceProcessInfo info = config.GetSequenceProcessInfo();

        // Full download is enabled by the oven and overlap by the sampler, both sub devices of
        // SYS.
        Assert.True(info.FullSequenceDownloadEnabled);
        Assert.True(info.OverlapEnabled);
        // Full download wins over overlap in the controller; the pump has no sequence modes and stays out.
        var devices = config.DeviceSettingsList;
        // Only SYS and UV have entries; the pump's Module class does not implement
        // IUCConfigIFSequenceProcessModes.
        Assert.Equal(2, info.SequenceProcessTypeMap.Count);
        Assert.Equal(SequenceProcessModes.FullSequenceDownload, info.SequenceProcessTypeMap[devices[0]]);
        Assert.Equal(SequenceProcessModes.NormalSequence, info.SequenceProcessTypeMap[devices[1]]);
    }

    // ---- Rules and error paths ----

    [Fact]
    public void CombinedDeviceTakesOverlapOnlyFromSubDevicesAndDisabledDevicesAreSkipped()
    {
        // A has only a sampler and B has no sub modules. C is a stand-alone oven that is disabled
        // below, and D is a detector.
        IConfiguration config = Parse(SystemXml(
            Device("A", "SYS", 1, SysConfig(true, false)),
            Device("B", "SYS", 2, SysConfig(false, false)),
            Device("C", "OVEN", 3, "<Config><Model>CTO</Model></Config>"),
            Device("D", "UV", 4, "<Config><Model>SPD</Model></Config>")));
        ((DeviceSettings)config.DeviceSettingsList[2]).Enabled = false;

        SequenceProcessInfo info = config.GetSequenceProcessInfo();

        // Overlap comes from A's sampler. Full download is off because the only oven, C, is
        // disabled, and disabled devices are skipped.
        Assert.True(info.OverlapEnabled);
        Assert.False(info.FullSequenceDownloadEnabled);
        // B has no entry because Combined itself reports no sequence modes, so a combined device
        // gets a mode only from its sub devices.
        Assert.Equal(new[] { "A|NextSampleOverlap", "D|NormalSequence" }, info.SequenceProcessTypeMap.Select(p => p.Key.DeviceName + "|" + p.Value));
    }

    [Theory]
    [InlineData(null)]
    [InlineData("<Configuration><Driver>")]
    [InlineData("<Configuration />")]
    [InlineData("<Configuration><Driver><PackageKey>K</PackageKey></Driver></Configuration>")]
    public void EmptyBrokenOrIncompleteSystemXmlGivesAnInvalidConfiguration(string xml)
    {
        IConfiguration created;

        // The four inputs are null, cut-off XML, a configuration with no Driver element, and a
        // Driver without a DeviceList.
        Assert.False(NewConfig().TryCreateChanged(xml, out created));
        // Even when creation fails, the out value is still a DDKConfiguration, and it reports
        // itself invalid.
        Assert.False(((DDKConfiguration)created).IsValid());
    }

    [Fact]
    public void FlagsReadOnlyTheirWrittenFormAndMissingConnectionInfoMeansDemo()
    {
        IConfiguration config = Parse("<Configuration><Driver><IsSimulationMode>true</IsSimulationMode><IsDefault>True</IsDefault><DeviceList />" +
                                      "<AutoConfigIDList><A>AC_UV</A><B>AC_SYS</B></AutoConfigIDList></Driver></Configuration>");

        // "true" in lower case is not read as simulation mode, while "True" sets IsDefault.
        Assert.False(config.IsSimulationMode);
        Assert.True(config.IsDefault);
        // A missing ConnectionInfo reads as "Demo" and a missing PackageKey as empty.
        Assert.Equal("Demo", config.ConnectionInfo);
        Assert.Equal(string.Empty, config.PackageKey);
        // AutoConfigIDList is read by value in document order, whatever its child elements are
        // called.
        Assert.Equal(new[] { "AC_UV", "AC_SYS" }, config.AutoConfigIDList);
    }

    [Fact]
    public void DefaultConfigurationTakesTheCallersKeyAndUpdatesRewriteTheXml()
    {
        var config = NewConfig();
        var driver = XElement.Parse(config.ToXMLString()).Element("Driver");
        // The caller's key replaces the file's "FileKey". The file's IsDefault, ConnectionInfo and
        // ConnectionType values are not kept; they are written as True, Demo and empty.
        Assert.Equal(new[] { _key, "False", "LC_1", "True", "Demo", "" },
            new[] { "PackageKey", "IsSimulationMode", "DeviceName", "IsDefault", "ConnectionInfo", "ConnectionType" }.Select(n => (string)driver.Element(n)));
        Assert.Equal("PUMP", Assert.Single(config.DeviceSettingsList).ModuleID);
        Assert.Equal(new[] { "AC_PUMP" }, config.AutoConfigIDList);

        // Only the auto configuration lists leave the default state as it is.
        config.UpdateAutoConfigSettingsList(new List<string> { "AC_UV" }, new List<string> { "<Config />" });
        // After the auto configuration lists are updated, IsDefault is still true.
        Assert.True(config.IsDefault);
        // Updating the devices (UV and Pump, with SYS skipped) clears the default flag.
        config.UpdateDeviceSettings(Parse(StandardXml()).DeviceSettingsList.Skip(1).ToList());
        config.UpdateGeneral(true, "LC_9");

        driver = XElement.Parse(config.ToXMLString()).Element("Driver");
        // The single AutoConfigIDList child makes the element's string value exactly "AC_UV".
        Assert.Equal(new[] { "True", "LC_9", "False", "AC_UV" },
            new[] { "IsSimulationMode", "DeviceName", "IsDefault", "AutoConfigIDList" }.Select(n => (string)driver.Element(n)));
        Assert.Equal(new[] { "UV", "PUMP" }, driver.Element("DeviceList").Elements("Device").Select(d => (string)d.Element("ModuleID")));
        // An empty ID list gives null rather than an empty list; the two IDs here each get order
        // 1.
        Assert.Null(config.GetUnitOrderList(new string[0]));
        Assert.Equal(new[] { 1, 1 }, config.GetUnitOrderList(new[] { "AC_UV", "AC_SYS" }));
        // A default file that does not exist makes the constructor throw.
        Assert.Throws<FileNotFoundException>(() => new DDKConfiguration(_key, "LC-Test", Factory(), _key + "_Missing.xml"));
    }

    [Fact]
    public void AutoConfigurationErrorKeepsOnlyItsMessageAndUnpairedListsCannotUpdate()
    {
        var failed = AutoConfiguration.Parse(new AutoConfiguration("No response").ToXmlString());
        // An error result keeps only its message, and the device list is empty after the XML round
        // trip.
        Assert.True(failed.HasError);
        Assert.Equal("No response", failed.ErrorMessage);
        Assert.Empty(failed.DeviceAutoConfigSettingsList);

        var xml = XElement.Parse(new AutoConfiguration(new[] { "AC_UV" }, new[] { "<Config />" }).ToXmlString());
        // Setting HasError in otherwise valid XML drops the device list when it is parsed.
        xml.Element("HasError").Value = "true";
        Assert.Empty(AutoConfiguration.Parse(xml.ToString()).DeviceAutoConfigSettingsList);

        var unpaired = new AutoConfiguration(new[] { "AC_UV", "AC_SYS" }, new[] { "<Config />" });
        // Lists of different lengths leave DeviceAutoConfigSettingsList null. UpdateConfigData
        // then throws before changing anything, so the configuration is still the default.
        Assert.Null(unpaired.DeviceAutoConfigSettingsList);
        var config = NewConfig();
        Assert.Throws<ArgumentNullException>(() => unpaired.UpdateConfigData(config));
        Assert.True(config.IsDefault);
    }

    [Fact]
    public void FactoryTakesCombinedFormOnlyForCombinedModulesAndNeedsEveryDeviceElement()
    {
        var factory = Factory();

        // The form is chosen by whether the module is combined in the definition, not by the
        // device XML.
        Assert.IsType<DeviceSettingsCombined>(factory.CreateOne(Device("A", "SYS", 1, SysConfig(false, false))));
        Assert.IsType<DeviceSettings>(factory.CreateOne(Device("B", "UV", 2, "<Config />")));
        IDeviceSettings renamed;
        // The map renames a module ID while the device is read, here from "UV_OLD" to "UV".
        new DeviceSettings().TryCreateChanged(Device("C", "UV_OLD", 3, "<Config />"), out renamed, new Dictionary<string, string> { { "UV_OLD", "UV" } });
        Assert.Equal("UV", renamed.ModuleID);
        var broken = Device("B", "UV", 2, "<Config />");
        broken.Element("ModuleID").Remove();
        // A Device without ModuleID is not skipped; Create throws.
        Assert.Throws<NullReferenceException>(() => factory.Create(new XElement("DeviceList", broken)));
    }

    [Fact]
    public void MissingRackIsMadeOnceAndOnlyInjectorSubDevicesShareIt()
    {
        var racks = new CountingRackFactory();
        // The SYS device has no Rack element, so the rack comes from the factory.
        var sys = (DeviceSettingsCombined)Factory(racks).CreateOne(Device("A", "SYS", 1, SysConfig(true, true)));

        RackSetting rack = sys.RackSetting;
        // Reading the rack twice gives the same instance; the factory is not called again.
        Assert.Same(rack, sys.RackSetting);
        var subs = sys.GetSubDeviceSettings();

        // The sampler, an IUCConfigIFInjector, shares the controller's rack, while the oven gets
        // its own.
        Assert.Same(rack, ((IRackSettings)subs[0]).RackSetting);
        Assert.NotSame(rack, ((IRackSettings)subs[1]).RackSetting);
        // The factory is called once per device: the controller first, then each sub device in
        // order.
        Assert.Equal(new[] { "SYS", "SAMPLER", "OVEN" }, racks.Modules);
    }

    [Fact]
    public void SignalNamesTakeTheDevicePrefixAndSpectrumSignalsKeepTheirXUnit()
    {
        var spectrum = SignalSettings.Parse(Signal("X", "Spectrum3", "S", "Spectrum"));
        // MinValue is set only to check that the converter keeps it.
        spectrum.MinValue = 1;
        var signals = new List<ISignalSettings>
        {
            new SignalSettings(SignalType.Chromatogram, "Signal2", 2), new SignalSettings(SignalType.Chromatogram, "Reference4", 4),
            spectrum, new SignalSettings(SignalType.Aux, "Temp", 5),
        };

        // The device name "UV Detector" is used without its space as the prefix. "Signal2" becomes
        // "UVDetector_2" and "Reference4" becomes "UVDetector_Reference". The Aux signal keeps its
        // own name.
        var named = new DefaultConverterSignalSettings().CreateChanged("UV Detector", 1).Convert(signals, "UV", 1);

        Assert.Equal(new[] { "UVDetector_2", "UVDetector_Reference", "UVDetector_Spectrum", "Temp" }, named.Select(s => s.Name));
        Assert.All(named, s => Assert.Equal("UV", s.ModuleID));
        // Only the spectrum signal keeps its XUnit; the others come out empty.
        Assert.Equal(new[] { "", "", "nm", "" }, named.Select(s => s.XUnit));
        Assert.Equal((double?)1, named[2].MinValue);
        // A null device name falls back to the prefix "Device".
        Assert.Equal("Device_2", new DefaultConverterSignalSettings(null, 1).Convert(signals, "UV", 1)[0].Name);
        // A null signal list gives an empty result.
        Assert.Empty(new DefaultConverterSignalSettings().Convert(null, "UV", 1));
    }

    [Fact]
    public void SignalXmlRoundTripsExceptLimitsAndDevicesTakeSignalsAsCopies()
    {
        var signal = SignalSettings.Parse(Signal("UV", "Signal1", "UV ch1"));
        signal.MaxValue = 5;

        var again = SignalSettings.Parse(signal.ToXElement());

        Assert.Equal(signal.ToXElement().ToString(), again.ToXElement().ToString());
        Assert.Equal(2.5, again.Factor);
        // Limits are not written to XML, so MaxValue is lost on the round trip while Factor
        // survives.
        Assert.Null(again.MaxValue);
        // "UV" is not a signal type the parser accepts.
        Assert.Throws<ArgumentException>(() => SignalSettings.Parse(Signal("UV", "Signal1", "UV ch1", "UV")));

        IDeviceSettings device = new DeviceSettings();
        // A device without signals writes no Signals element.
        Assert.Null(device.ToXElement().Element("Signals"));
        device.SignalSettingsList = new List<ISignalSettings> { signal };
        // Assigning null leaves the earlier list in place. That list holds a copy of the signal,
        // not the same instance, and the copy still keeps MaxValue 5.
        device.SignalSettingsList = null;
        Assert.NotSame(signal, Assert.Single(device.SignalSettingsList));
        Assert.Equal(5, ((SignalSettings)device.SignalSettingsList[0]).MaxValue);
    }

    [Fact]
    public void RackXmlRoundTripsAndEachPositionMayAppearOnce()
    {
        RackSetting rack = RackSetting.Parse(Rack());

        Assert.Equal(Rack().ToString(), RackSetting.Serialize(rack).ToString());
        // Serializing no rack gives no element.
        Assert.Null(RackSetting.Serialize(null));
        var twice = Rack();
        twice.Element("RackTypes").Add(new XElement("RackType", new XAttribute("id", "MP_L"), "Rack_4ml_Cool"));
        // A second RackType with the id MP_L is rejected.
        Assert.Throws<ArgumentException>(() => RackSetting.Parse(twice));
    }

    [Fact]
    public void RackDefinitionsGiveDefaultsAndTheRackListShowsResourceNames()
    {
        // An existing RackDefs.xml is saved to be restored later; a new one is only registered for
        // deletion.
        if (File.Exists(RackDefs))
            _shippedRackDefs = File.ReadAllBytes(RackDefs);
        else
            _files.Add(RackDefs);
        File.WriteAllText(RackDefs, "<RackDefs><RackDevices>" +
            "<RackDevice><RackUnitID>SIL-30AC</RackUnitID><RackTypes><RackType>Rack_1p5ml_70</RackType><RackType default=\"true\">Rack_1ml_Cool</RackType>" +
            "<RackType>Plate_Odd</RackType></RackTypes></RackDevice>" +
            "<RackDevice default=\"true\"><RackUnitID>RackChanger</RackUnitID><RackTypes><RackType>ChangerRack</RackType></RackTypes></RackDevice>" +
            "</RackDevices><TrayDescriptions><TrayDescription><RackType>Rack_1p5ml_70</RackType><Description>tray [num]</Description>" +
            "<Description_Auto>auto [num]</Description_Auto></TrayDescription></TrayDescriptions></RackDefs>");

        var defs = new RackDefinitions();

        // The RackDevice marked default="true" becomes the default rack device.
        Assert.Equal("RackChanger", defs.DefaultRackDevice);
        // Each device's default is its RackType marked default. A device with one type gets that
        // type, and an unlisted device gets null.
        Assert.Equal(new[] { "Rack_1ml_Cool", "ChangerRack", null }, new[] { "SIL-30AC", "RackChanger", "SIL-20A" }.Select(defs.GetDefaultRackType));
        Assert.Null(defs.GetRackTypes("SIL-20A"));
        // The auto flag picks Description_Auto over Description.
        Assert.Equal(new[] { "auto [num]", "tray [num]" }, new[] { true, false }.Select(auto => defs.GetTrayDescription("Rack_1p5ml_70", auto)));
        // Known rack types show their resource display names; "Plate_Odd" has none and shows its
        // own name.
        Assert.Equal(new[] { "1.5 mL Vial (70 Well)", "1 mL Vial (COOL)", "Plate_Odd" }, RackDataMap.GetRackTypeList("SIL-30AC").Select(m => m.DisplayText));
        Assert.Equal(new[] { "ColumnMajor|Column Order", "RowMajor|Row Order" }, RackDataMap.GetMTPOrderList().Select(m => m.ID + "|" + m.DisplayText));
        Assert.Equal("Rack Changer", RackDataMap.GetDisplayRackName("ChangerRack"));
    }

    [Fact]
    public void NamesMapBackOnlyForListedCodesAndModels()
    {
        RackCode code;
        Assert.True(RackCodeRepository.TryGetRackCode(RackCodeRepository.GetRackName(RackCode.RackMTP96_Cool), out code));
        Assert.Equal(RackCode.RackMTP96_Cool, code);
        // A code with no listed name gives an empty string.
        Assert.Equal(string.Empty, RackCodeRepository.GetRackName(RackCode.MPMTP96));
        Assert.False(RackCodeRepository.TryGetRackCode("Unknown", out code));
        // An unknown name fails and leaves RackNone.
        Assert.Equal(RackCode.RackNone, code);

        Assert.Equal(FCVModel.FCV11ALS, FCVModelHelper.ToFCVModel(FCVModelHelper.ToString(FCVModel.FCV11ALS)));
        // An unknown model string maps to None, while an undefined enum value cannot be turned
        // into a string and throws.
        Assert.Equal(FCVModel.None, FCVModelHelper.ToFCVModel("FCV-99"));
        Assert.Throws<ArgumentOutOfRangeException>(() => FCVModelHelper.ToString((FCVModel)99));

        // Capital letters map from 1 to 26 and anything else gives 0; numbers outside 1 to 26 give
        // an empty string.
        Assert.Equal(new[] { 1, 26, 0 }, new[] { 'A', 'Z', 'a' }.Select(AlphaNumConverter.AlphaToNum));
        Assert.Equal(new[] { "C", "", "" }, new[] { 3, 0, 27 }.Select(AlphaNumConverter.NumToAlpha));
    }
}
