/*
 * Checks how the driver's configuration domain turns system, auto-configuration, signal and rack
 * XML into settings and back. The constructor writes a package definition, a package-info file
 * beside each of two assemblies and a DefaultConfiguration.xml, all tied to a fresh random package
 * key, and Dispose deletes them. The definition names the nested module classes by assembly path
 * and class name, and each module reports its model, traces and sequence modes from the config XML
 * it is given. Each test can therefore steer results through the XML it builds. The builder
 * helpers assemble that XML, and Parse runs it through TryCreateChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test and calls Dispose after it, so every test gets its own
/// key and its own copy of the files.
/// </summary>
public class ChromeleonGCDriverInstrumentDomainTests : IDisposable
{
    // ---- module stand-ins the package definition names: each reads its behaviour from its config XML ----

    public class Module : IUCConfigIFBase
    {
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        /// <summary>
        /// Filled by SetConfigSettings and read by GetConfigOptions and GetSequenceProcessingMode,
        /// so calling either of those first throws NullReferenceException.
        /// </summary>
        protected XElement Settings;

        public void GetDefaultConfigSettings(out string xml) { xml = "<Config><Model>Default</Model></Config>"; }
        public void SetConfigSettings(string xml) { Settings = XElement.Parse(xml); }
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new UCConnectionInfo(); }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        /// <summary>
        /// The module ID is the config's &lt;Model&gt; text; for the sampler in HSConfig that is
        /// HS-S, which the first test expects as the sub device's model name.
        /// </summary>
        public void GetConfigOptions(out IUCConfigOptions options) { options = new UCConfigOptions("M") { ModuleID = (string)Settings.Element("Model") }; }
    }

    // Two chromatogram traces (Signal1 in pA, Signal2 in mV); the sequence mode is the config's <Mode>.
    public class TraceModule : Module, IUCConfigIFChromTrace, IUCConfigIFSequenceProcessModes
    {
        public int GetTotalNumberOfChromTraces() { return 2; }
        public void GetChromTraceInfo(int n, out IUCChromTraceInfo info)
        {
            // Trace 1 is in pA and any other trace in mV; for n = 2 this gives T2, mV and Signal2,
            // which the auto-configuration test expects as GC2030_2 in mV.
            info = new UCChromTraceInfo { TraceName = "T" + n, YAxisTitle = n == 1 ? "pA" : "mV", SignalID = "Signal" + n };
        }
        public void GetSequenceProcessingMode(out ESequenceProcessModes supported, out ESequenceProcessModes defaultMode, out bool normal)
        {
            string mode = (string)Settings.Element("Mode");
            // Without <Mode> only normal sequence is supported; otherwise the text must name an
            // enum member exactly, or Enum.Parse throws ArgumentException.
            supported = mode == null ? ESequenceProcessModes.eNormalSequence : (ESequenceProcessModes)Enum.Parse(typeof(ESequenceProcessModes), mode);
            defaultMode = ESequenceProcessModes.eNormalSequence;
            normal = true;
        }
    }

    /// <summary>
    /// Adds the injector interface, which the rack test expects to decide which sub device shares
    /// the combined device's rack.
    /// </summary>
    public sealed class SamplerModule : TraceModule, IUCConfigIFInjector
    {
        public void GetInjectorInfo(out IUCInjectorInfo injectorInfo) { injectorInfo = null; }
    }

    // The combined module hands out each <Module id="autoConfigID"> child of its config, in order.
    public sealed class CombinedModule : Module, IUCConfigIFCombinedConfig
    {
        /// <summary>
        /// The caller supplies the array, which needs a slot for every &lt;Module&gt; child or
        /// indexing throws; "&lt;HS /&gt;" fills none.
        /// </summary>
        public void GetModuleConfigurations(ref IUCCombinedConfigModuleInfo[] infos)
        {
            var modules = Settings.Elements("Module").ToList();
            // Each entry pairs the id attribute with the first child element as text, e.g.
            // AC_HSSampler with the sampler's <Config>.
            for (int i = 0; i < modules.Count; i++)
                infos[i] = new UCCombinedConfigModuleInfo((string)modules[i].Attribute("id"), modules[i].Elements().First().ToString());
        }
    }

    /// <summary>
    /// Records the module ID for every rack it is asked for, so the rack test can check how many
    /// were made and in what order.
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

    // Records, for each list it converts, the module and the device name its signals are named by.
    sealed class NamingConverter : IConverterSignalSettings
    {
        private readonly string _name;
        public readonly List<string> Used;
        /// <summary>
        /// CreateChanged passes the same Used list on, so every converter derived from one instance
        /// writes to a single list the test can read.
        /// </summary>
        public NamingConverter(string name, List<string> used) { _name = name; Used = used; }
        public List<SignalSettings> Convert(List<ISignalSettings> signals, string moduleID) { Used.Add(moduleID + "|" + _name); return new List<SignalSettings>(); }
        public IConverterSignalSettings CreateChanged(string deviceName) { return new NamingConverter(deviceName, Used); }
    }

    // A driver's configuration as the HS-20 one is made: package key, driver name and the part's factories.
    sealed class Config : DDKConfiguration
    {
        /// <summary>
        /// Uses the standard signal converter and the null rack factory, with the driver name
        /// GC-Test.
        /// </summary>
        public Config(string key) : base(key, "GC-Test", new DeviceSettingsFactory(key, new ConverterSignalSettings(), new NullRackSettingsFactory())) { }
    }

    private readonly List<string> _files = new List<string>();
    /// <summary>
    /// The GUID, formatted without dashes, keeps each instance's file names apart from those of
    /// other tests.
    /// </summary>
    private readonly string _key = "T062_" + Guid.NewGuid().ToString("N");
    /// <summary>
    /// The domain looks for this file beside the assembly that holds DDKConfiguration.
    /// </summary>
    private readonly string _defaultConfig = Path.Combine(Path.GetDirectoryName(typeof(DDKConfiguration).Assembly.Location), "DefaultConfiguration.xml");

    private static string Component(string element, Type type)
    {
        // Type.FullName gives nested classes in Outer+Inner form, so the definition can name these
        // nested modules.
        return "<" + element + "><RelativeAssemblyPath>" + type.Assembly.Location + "</RelativeAssemblyPath><ClassName>" + type.FullName + "</ClassName></" + element + ">";
    }

    private static string Entry(string tag, string id, string name, string role, Type type)
    {
        // AutoConfigID is "AC_" plus the ID, so GC becomes AC_GC, the ID the auto-configuration
        // test sends; the tests expect NameResource as the device name and RoleID as the unit ID.
        return "<" + tag + "><ID>" + id + "</ID><AutoConfigID>AC_" + id + "</AutoConfigID><NameResource>" + name + "</NameResource><RoleID>" + role + "</RoleID>" +
               Component("ConfigIF", type) + "</" + tag + ">";
    }

    // Installs the package (GC, Valve, combined HS with sub modules HSSampler and HSOven) under a fresh key, and the
    // driver's DefaultConfiguration.xml beside the part.
    public ChromeleonGCDriverInstrumentDomainTests()
    {
        string definition = Path.Combine(Path.GetTempPath(), _key + "_Definition.xml");
        // The sub categories' order inside the combined category is the order the first test
        // expects for sub devices: sampler 1, oven 2.
        File.WriteAllText(definition, "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order>" +
            Entry("ModuleCategory", "GC", "GC2030", "GCRole", typeof(TraceModule)) +
            Entry("ModuleCategory", "Valve", "Valve", "ValveRole", typeof(Module)) +
            "<CombinedModuleCategory><ID>HS</ID><AutoConfigID>AC_HS</AutoConfigID><NameResource>HS20</NameResource>" + Component("CombinedConfigIF", typeof(CombinedModule)) +
            Entry("SubModuleCategory", "HSSampler", "Sampler", "SAMPLER", typeof(SamplerModule)) +
            Entry("SubModuleCategory", "HSOven", "Oven", "OVEN", typeof(TraceModule)) +
            "</CombinedModuleCategory></PackageDefinition>");
        _files.Add(definition);
        // The part's own lookups and the data helper's each read the key's package info beside their assembly.
        foreach (Type beside in new[] { typeof(UCCreator), typeof(Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.UCCreator) })
        {
            // The info gives only the definition's file name plus the temp folder it sits in.
            string info = Path.Combine(Path.GetDirectoryName(beside.Assembly.Location), _key + "_PackageInfo.xml");
            File.WriteAllText(info, "<PackageInfo><PackageDefinition>" + Path.GetFileName(definition) + "</PackageDefinition><Path>" + Path.GetTempPath() + "</Path></PackageInfo>");
            _files.Add(info);
        }
        // Of the fields the default-configuration test checks, only DeviceName agrees with this
        // file; key, flags and connection fields differ, so that test shows they are not taken
        // from here as written.
        File.WriteAllText(_defaultConfig, "<Configuration><Driver><PackageKey>FileKey</PackageKey><IsSimulationMode>True</IsSimulationMode>" +
            "<DeviceName>GC_1</DeviceName><IsDefault>False</IsDefault><ConnectionInfo>X</ConnectionInfo><ConnectionType>LAN</ConnectionType>" +
            "<DeviceList /></Driver></Configuration>");
        _files.Add(_defaultConfig);
    }

    public void Dispose()
    {
        // Distinct covers the case where both assemblies share a folder; File.Delete ignores a
        // missing file, which matters after the test that deletes the default configuration.
        foreach (string path in _files.Distinct())
            File.Delete(path);
    }

    // ---- the data system's configuration XML ----

    private static XElement Signal(string moduleID, string signalID, string name, string type = "Chromatogram")
    {
        // Factor 2.5 and XUnit nm are fixed here; the round-trip test expects the factor back, and
        // the naming test expects nm to survive only on spectrum signals.
        return new XElement("Signal", new XElement("SignalID", signalID), new XElement("ModuleID", moduleID), new XElement("TraceNum", 1),
            new XElement("Type", type), new XElement("Enabled", "true"), new XElement("Name", name), new XElement("Factor", "2.5"),
            new XElement("Unit", "pA"), new XElement("XUnit", "nm"));
    }

    private static XElement Device(string type, string name, string moduleID, int order, string cbmConfig, string autoConfigID = null, params XElement[] extra)
    {
        // The name attribute carries the device type, the unit ID is the module ID plus "Unit" and
        // the model is the type plus "-M"; extra elements are added inside the device.
        var device = new XElement("Device", new XAttribute("name", type), new XElement("Parameter", new XAttribute("name", "Device Name"), name),
            new XElement("Enabled", "true"), new XElement("ModuleID", moduleID), new XElement("UnitID", moduleID + "Unit"),
            new XElement("DeviceOrder", order), new XElement("ModelName", type + "-M"), new XElement("CBMConfiguration", cbmConfig), extra);
        // The factory test expects the combined form only when this element is present.
        if (autoConfigID != null)
            device.Add(new XElement("AutoConfigID", autoConfigID));
        return device;
    }

    private static string HSConfig(string samplerMode, string ovenMode)
    {
        // The Module ids match the sub categories' AutoConfigIDs, and each mode sets what that sub
        // module supports.
        return "<HS><Module id=\"AC_HSSampler\"><Config><Model>HS-S</Model><Mode>" + samplerMode + "</Mode></Config></Module>" +
               "<Module id=\"AC_HSOven\"><Config><Model>HS-O</Model><Mode>" + ovenMode + "</Mode></Config></Module></HS>";
    }

    private static XElement Rack()
    {
        // One rack type, at position MP_L, which the first test looks up and the rack test adds a
        // second time.
        return XElement.Parse("<Rack><EnableAutoDetection>false</EnableAutoDetection><HasRackChanger>true</HasRackChanger><MTPOrder>RowMajor</MTPOrder>" +
                              "<RackTypes><RackType id=\"MP_L\">Rack_1p5ml_70</RackType></RackTypes></Rack>");
    }

    private string SystemXml(params XElement[] devices)
    {
        // Every system document uses this instance's key, simulation True, USB and S-100, which
        // the first test expects back.
        return new XElement("Configuration", new XElement("Driver", new XElement("PackageKey", _key), new XElement("IsSimulationMode", "True"),
            new XElement("DeviceName", "GC_1"), new XElement("IsDefault", "False"), new XElement("ConnectionInfo", "S-100"),
            new XElement("ConnectionType", "USB"), new XElement("DeviceList", devices))).ToString();
    }

    private string StandardXml()
    {
        // HS takes orders 1 and 2 through its two sub devices, so the GC is 3 and the valve 4; HS
        // stores only the oven's Signal1, under the name "Oven front".
        return SystemXml(
            Device("HS20", "HS_1", "HS", 1, HSConfig("eFullSequenceDownload", "eNextSampleOverlap"), "AC_HS",
                new XElement("Signals", Signal("HSOven", "Signal1", "Oven front"))),
            Device("GC2030", "GC_1", "GC", 3, "<Config><Model>GC-M</Model><Mode>eNextSampleOverlap</Mode></Config>", null,
                new XElement("Signals", Signal("GC", "Signal1", "FID")), Rack()),
            Device("Valve", "Valve_1", "Valve", 4, "<Config><Model>V</Model></Config>"));
    }

    private IConfiguration Parse(string xml)
    {
        IConfiguration created;
        // Fails the test at once if the XML is not accepted, so callers may rely on the result.
        Assert.True(new Config(_key).TryCreateChanged(xml, out created));
        return created;
    }

    // ---- Jobs ----

    [Fact]
    public void SystemConfigurationXmlIsParsedIntoDeviceSettingsThroughThePackageDefinition()
    {
        IConfiguration config = Parse(StandardXml());

        Assert.Equal(new object[] { _key, true, "GC_1", "USB", "S-100", false },
            new object[] { config.PackageKey, config.IsSimulationMode, config.DeviceName, config.ConnectionType, config.ConnectionInfo, config.IsDefault });
        // The HS device has an AutoConfigID, so it is expected in combined form; the GC has none.
        var hs = Assert.IsType<DeviceSettingsCombined>(config.DeviceSettingsList[0]);
        var gc = Assert.IsType<DeviceSettings>(config.DeviceSettingsList[1]);
        Assert.Equal("Rack_1p5ml_70", gc.RackSetting.RackTypeMap[RackPositionID.MP_L]);
        Assert.Equal("FID", Assert.Single(gc.SignalSettingsList).Name);

        // The combined device's sub devices come from its configuration, named and placed by the package definition.
        var subs = hs.GetSubDeviceSettings();
        // Each string joins module, unit, name, model and order.
        Assert.Equal(new[] { "HSSampler|SAMPLER|Sampler|HS-S|1", "HSOven|OVEN|Oven|HS-O|2" },
            subs.Select(d => string.Join("|", d.ModuleID, d.UnitID, d.DeviceName, d.ModelName, d.DeviceOrder)));
        // The stored oven signal keeps its name; the others are the modules' own, prefixed with the device name.
        Assert.Equal(new[] { "Sampler_1", "Sampler_2", "Oven front", "Oven_2" }, hs.SignalSettingsList.Select(s => s.Name));

        // What the driver writes back reads the same.
        var written = new Config(_key);
        // Starts from a fresh configuration so that only the parsed device list is written, then
        // parses the output again to compare device XML.
        written.UpdateDeviceSettings(config.DeviceSettingsList);
        IConfiguration again = Parse(written.ToXMLString());
        Assert.Equal(config.DeviceSettingsList.Select(d => d.ToXElement().ToString()), again.DeviceSettingsList.Select(d => d.ToXElement().ToString()));
    }

    [Fact]
    public void AutoConfigurationCreatesTheDevicesAndTheirSignals()
    {
        var config = new Config(_key);
        string gcConfig = "<Config><Model>GC-2030</Model><SerialNo>S-7</SerialNo></Config>";
        // The true flag marks the HS entry; the response is serialised and read back, so both
        // directions of the response XML are exercised.
        string xml = new AutoConfigResponse("USB", "1", new List<AutoConfigResponseEntry>
        {
            new AutoConfigResponseEntry("AC_HS", HSConfig("eNormalSequence", "eNormalSequence"), true),
            new AutoConfigResponseEntry("AC_GC", gcConfig, false),
        }).ToXML();

        new AutoConfigResponse(xml).UpdateConfigData(config);

        Assert.False(config.IsDefault);
        // The GC config's <SerialNo> S-7 is expected to become the connection info.
        Assert.Equal("S-7", config.ConnectionInfo);
        // The combined device takes the system's name and orders 1-2; the GC follows at 3.
        Assert.Equal(new[] { "HS|GC_1|1", "GC|GC2030|3" }, config.DeviceSettingsList.Select(d => d.ModuleID + "|" + d.DeviceName + "|" + d.DeviceOrder));
        var gc = config.DeviceSettingsList[1];
        // The unit ID is the role from the definition, and the config XML is kept verbatim.
        Assert.Equal(new[] { "GCRole", "GC-2030", gcConfig }, new[] { gc.UnitID, gc.ModelName, gc.CBMConfiguration });
        Assert.Equal(new[] { "Signal1|GC|GC2030_1|pA|Chromatogram", "Signal2|GC|GC2030_2|mV|Chromatogram" },
            gc.SignalSettingsList.Select(s => string.Join("|", s.SignalID, s.ModuleID, s.Name, s.Unit, s.Type)));

        var written = XElement.Parse(config.ToXMLString()).Element("Driver");
        Assert.Equal("S-7", (string)written.Element("ConnectionInfo"));
        // Only the combined device is expected to write an AutoConfigID; the GC's reads back as
        // null.
        Assert.Equal(new[] { "AC_HS", null }, written.Element("DeviceList").Elements("Device").Select(d => (string)d.Element("AutoConfigID")));
    }

    [Fact]
    public void SequenceProcessInfoFollowsTheModulesModes()
    {
        IConfiguration config = Parse(StandardXml());

        SequenceProcessInfo info = config.GetSequenceProcessInfo();

        // Both flags are expected because HS sets full download through its sampler and the GC
        // sets overlap.
        Assert.True(info.FullSequenceDownloadEnabled);
        Assert.True(info.OverlapEnabled);
        // Full download wins over overlap in the combined device; the valve's module has no modes and stays out.
        var devices = config.DeviceSettingsList;
        // Two entries: the Valve's config class lacks the sequence-mode interface.
        Assert.Equal(2, info.SequenceProcessTypeMap.Count);
        Assert.Equal(SequenceProcessModes.FullSequenceDownload, info.SequenceProcessTypeMap[devices[0]]);
        Assert.Equal(SequenceProcessModes.NextSampleOverlap, info.SequenceProcessTypeMap[devices[1]]);
    }

    // ---- Rules and error paths ----

    [Fact]
    public void CombinedDeviceTakesOverlapOnlyFromSubDevicesAndDisabledDevicesAreSkipped()
    {
        // A's oven allows overlap, B's modules are both normal, C has no mode, and D alone allows
        // full download.
        IConfiguration config = Parse(SystemXml(
            Device("HS20", "A", "HS", 1, HSConfig("eNormalSequence", "eNextSampleOverlap"), "AC_HS"),
            Device("HS20", "B", "HS", 3, HSConfig("eNormalSequence", "eNormalSequence"), "AC_HS"),
            Device("GC2030", "C", "GC", 5, "<Config><Model>M</Model></Config>"),
            Device("GC2030", "D", "GC", 6, "<Config><Model>M</Model><Mode>eFullSequenceDownload</Mode></Config>")));
        var devices = config.DeviceSettingsList;
        ((DeviceSettings)devices[3]).Enabled = false;

        SequenceProcessInfo info = config.GetSequenceProcessInfo();

        Assert.True(info.OverlapEnabled);
        Assert.False(info.FullSequenceDownloadEnabled);
        // B is expected to be absent from the map, although its modules are normal.
        Assert.Equal(new[] { "A|NextSampleOverlap", "C|NormalSequence" },
            info.SequenceProcessTypeMap.Select(p => p.Key.DeviceName + "|" + p.Value));
    }

    /// <summary>
    /// Covers empty text, unclosed XML, a missing Driver and a Driver without a DeviceList.
    /// </summary>
    [Theory]
    [InlineData("")]
    [InlineData("<Configuration><Driver>")]
    [InlineData("<Configuration />")]
    [InlineData("<Configuration><Driver><PackageKey>K</PackageKey></Driver></Configuration>")]
    public void EmptyBrokenOrIncompleteSystemXmlGivesAnInvalidConfiguration(string xml)
    {
        IConfiguration created;

        Assert.False(new Config(_key).TryCreateChanged(xml, out created));
        // Even when TryCreateChanged fails, it still hands out a configuration, one that reports
        // itself invalid.
        Assert.False(((DDKConfiguration)created).IsValid());
    }

    [Fact]
    public void FlagsReadOnlyTheirWrittenFormAndMissingConnectionInfoMeansDemo()
    {
        // Lower-case "true" and the absence of PackageKey and ConnectionInfo are the cases under
        // test.
        IConfiguration config = Parse("<Configuration><Driver><IsSimulationMode>true</IsSimulationMode><IsDefault>True</IsDefault><DeviceList /></Driver></Configuration>");

        // Only the exact text "True" counts, so "true" reads as false, while IsDefault's "True"
        // reads as true.
        Assert.False(config.IsSimulationMode);
        Assert.True(config.IsDefault);
        Assert.Equal("Demo", config.ConnectionInfo);
        Assert.Equal(string.Empty, config.PackageKey);
    }

    [Fact]
    public void DefaultConfigurationTakesTheCallersKeyAndUpdatesRewriteTheXml()
    {
        var config = new Config(_key);
        var driver = XElement.Parse(config.ToXMLString()).Element("Driver");
        // Only DeviceName agrees with DefaultConfiguration.xml; the key is the one passed in.
        Assert.Equal(new[] { _key, "False", "GC_1", "True", "Demo", "" },
            new[] { "PackageKey", "IsSimulationMode", "DeviceName", "IsDefault", "ConnectionInfo", "ConnectionType" }.Select(n => (string)driver.Element(n)));

        IConfiguration parsed = Parse(StandardXml());
        config.UpdateDeviceSettings(parsed.DeviceSettingsList.Skip(1).ToList());
        // The second call is expected to replace the list from the first, leaving only the valve.
        config.UpdateDeviceSettings(parsed.DeviceSettingsList.Skip(2).ToList());
        // Setting the general values is expected to clear IsDefault, shown by "False" below.
        config.UpdateGeneral(true, "GC_9");

        driver = XElement.Parse(config.ToXMLString()).Element("Driver");
        Assert.Equal(new[] { "True", "GC_9", "False" }, new[] { "IsSimulationMode", "DeviceName", "IsDefault" }.Select(n => (string)driver.Element(n)));
        Assert.Equal("Valve", (string)Assert.Single(Assert.Single(driver.Elements("DeviceList")).Elements("Device")).Element("ModuleID"));
    }

    [Fact]
    public void DefaultConfigurationFileMustBeThere()
    {
        // The constructor reads this file, so removing it is expected to raise
        // FileNotFoundException.
        File.Delete(_defaultConfig);

        Assert.Throws<FileNotFoundException>(() => new Config(_key));
    }

    [Fact]
    public void FactoryTakesCombinedFormOnlyWithAutoConfigIDAndNeedsEveryDeviceElement()
    {
        var factory = new DeviceSettingsFactory(_key, new ConverterSignalSettings(), new NullRackSettingsFactory());

        Assert.IsType<DeviceSettingsCombined>(factory.CreateOne(Device("HS20", "A", "HS", 1, "<HS />", "AC_HS")));
        Assert.IsType<DeviceSettings>(factory.CreateOne(Device("GC2030", "B", "GC", 2, "<Config />")));
        var broken = Device("GC2030", "B", "GC", 2, "<Config />");
        broken.Element("ModuleID").Remove();
        // Without ModuleID the factory is expected to throw NullReferenceException rather than
        // skip the device.
        Assert.Throws<NullReferenceException>(() => factory.Create(new XElement("DeviceList", broken)));
    }

    [Fact]
    public void ACombinedDeviceMadeAfterAnotherNamesItsSignalsByItsOwnName()
    {
        var converter = new NamingConverter(null, new List<string>());
        var factory = new DeviceSettingsFactory(_key, converter, new NullRackSettingsFactory());

        // The converter starts with a null name; each device should get a converter renamed to its
        // definition name, GC2030 then HS20.
        factory.CreateDeviceSettings(_key, "GC", "<Config><Model>M</Model></Config>", null, "GC_1", 1);
        factory.CreateCombinedDeviceSettings(_key, "HS", HSConfig("eNormalSequence", "eNormalSequence"), "AC_HS", "GC_1", 2);

        Assert.Equal(new[] { "GC|GC2030", "HS|HS20" }, converter.Used);
    }

    [Fact]
    public void CombinedDeviceWhoseAutoConfigIDIsUnknownHasNoSubDevicesOrSignals()
    {
        var factory = new DeviceSettingsFactory(_key, new ConverterSignalSettings(), new NullRackSettingsFactory());
        // AC_None matches no category in the definition, so the stored oven signal is expected to
        // be dropped too.
        var combined = (IDeviceSettingsCombined)factory.CreateOne(Device("HS20", "A", "HS", 1, "<HS />", "AC_None",
            new XElement("Signals", Signal("HSOven", "Signal1", "Oven front"))));

        Assert.Empty(combined.GetSubDeviceSettings());
        Assert.Empty(combined.SignalSettingsList);
    }

    [Fact]
    public void MissingRackIsMadeOnceAndOnlyInjectorSubDevicesShareIt()
    {
        var racks = new CountingRackFactory();
        var factory = new DeviceSettingsFactory(_key, new ConverterSignalSettings(), racks);
        var hs = (DeviceSettingsCombined)factory.CreateOne(Device("HS20", "A", "HS", 1, HSConfig("eNormalSequence", "eNormalSequence"), "AC_HS"));

        // The rack is made on first access and the same object returned afterwards.
        RackSetting rack = hs.RackSetting;
        Assert.Same(rack, hs.RackSetting);
        var subs = hs.GetSubDeviceSettings();

        Assert.Same(rack, ((IRackSettings)subs[0]).RackSetting);
        Assert.NotSame(rack, ((IRackSettings)subs[1]).RackSetting);
        // The factory is asked once for each module, combined device first, even though the
        // sampler, the injector, ends up with the combined rack.
        Assert.Equal(new[] { "HS", "HSSampler", "HSOven" }, racks.Modules);
    }

    [Fact]
    public void SignalNamesTakeTheDevicePrefixAndSpectrumSignalsKeepTheirXUnit()
    {
        var spectrum = SignalSettings.Parse(Signal("X", "Spectrum3", "S", "Spectrum"));
        spectrum.MinValue = 1;
        var signals = new List<ISignalSettings>
        {
            new SignalSettings(SignalType.Chromatogram, "Signal2", 2), new SignalSettings(SignalType.Chromatogram, "Reference4", 4),
            spectrum, new SignalSettings(SignalType.Aux, "Temp", 5),
        };

        // Signal2 gives GC1_2 from its trace number, Reference4 and Spectrum3 give GC1_Reference
        // and GC1_Spectrum, and Aux Temp keeps its name.
        var named = new ConverterSignalSettings().CreateChanged("GC1").Convert(signals, "GC");

        Assert.Equal(new[] { "GC1_2", "GC1_Reference", "GC1_Spectrum", "Temp" }, named.Select(s => s.Name));
        Assert.All(named, s => Assert.Equal("GC", s.ModuleID));
        Assert.Equal(new[] { "", "", "nm", "" }, named.Select(s => s.XUnit));
        // MinValue survives conversion, unlike MaxValue in the XML round trip below.
        Assert.Equal((double?)1, named[2].MinValue);
        // With a null device name the prefix falls back to "Device".
        Assert.Equal("Device_2", new ConverterSignalSettings(null).Convert(signals, "GC")[0].Name);
        Assert.Empty(new ConverterSignalSettings().Convert(null, "GC"));
    }

    [Fact]
    public void SignalXmlRoundTripsExceptLimitsAndNeedsAKnownType()
    {
        var signal = SignalSettings.Parse(Signal("GC", "Signal1", "FID"));
        signal.MaxValue = 5;

        var again = SignalSettings.Parse(signal.ToXElement());

        Assert.Equal(signal.ToXElement().ToString(), again.ToXElement().ToString());
        Assert.Equal(2.5, again.Factor);
        // Limits are not written to XML, so MaxValue 5 comes back as null.
        Assert.Null(again.MaxValue);
        var capital = Signal("GC", "Signal1", "FID");
        capital.Element("Enabled").Value = "True";
        // As with the driver flags, only lower-case "true" is read as enabled here.
        Assert.False(SignalSettings.Parse(capital).Enabled);
        // "UV" names no signal type, so parsing throws ArgumentException.
        Assert.Throws<ArgumentException>(() => SignalSettings.Parse(Signal("GC", "Signal1", "FID", "UV")));
    }

    [Fact]
    public void RackXmlRoundTripsAndEachPositionMayAppearOnce()
    {
        RackSetting rack = RackSetting.Parse(Rack());

        Assert.Equal(Rack().ToString(), RackSetting.Serialize(rack).ToString());
        // A null rack serialises to null rather than an empty element.
        Assert.Null(RackSetting.Serialize(null));
        var twice = Rack();
        twice.Element("RackTypes").Add(new XElement("RackType", new XAttribute("id", "MP_L"), "Rack_4ml_Cool"));
        // A second RackType for MP_L is expected to throw ArgumentException, as from adding a
        // duplicate key.
        Assert.Throws<ArgumentException>(() => RackSetting.Parse(twice));
    }
}
