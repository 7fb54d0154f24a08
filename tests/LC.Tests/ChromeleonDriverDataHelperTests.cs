/*
 * Exercises the driver's data helper with xUnit, using hand-made fakes in place of a detector
 * module. Before each test the constructor installs an NLog memory target, so assertions on
 * _memory.Logs see only that test's entries. Package registers a package definition in the
 * local-machine registry and writes its XML beside the test assembly. Dispose deletes the keys and
 * files that Package recorded. LoadMaps briefly writes property and help-text map files beside the
 * part, makes the part read them once, and then puts the earlier files back. The remaining helpers
 * build the resource tree, the property helper and report XML that the tests share.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml.Linq;
using System.Xml.Serialization;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataHelper;
using Calvetix.ChromeleonDriver.DataHelper.DDKProperties;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Microsoft.Win32;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;
using EAuditLevel = Calvetix.ChromeleonDriver.Infrastructure.EAuditLevel;

/// <summary>
/// The PDA family's data helper (part 021): RC key values and resources of the PDA module, the
/// property and help text maps, device settings from the package, send/receive commands,
/// configuration reports, injections and log levels.
/// </summary>
// RCPropertyHelper and ReportFormatter log through NLog's process-wide configuration; the map
// files beside the assemblies are shared with the LC data helper's tests.
[Collection("LC NLog configuration")]
public class ChromeleonDriverDataHelperTests : IDisposable
{
    /// <summary>
    /// Registry branch under HKEY_LOCAL_MACHINE where Package creates one subkey per call. Tests
    /// that call Package therefore need write access to this part of the machine hive.
    /// </summary>
    private const string Packages = @"SoftWare\Calvetix\CmDriver2\Packages\";
    /// <summary>
    /// Receives every log event as "level|message". Tests split each entry on '|' to check levels
    /// and compare whole messages.
    /// </summary>
    private readonly MemoryTarget _memory;
    /// <summary>
    /// Subkey names and file paths created by Package, recorded so that Dispose removes them even
    /// when a test fails.
    /// </summary>
    private readonly List<string> _keys = new List<string>();
    private readonly List<string> _files = new List<string>();

    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets a new configuration and an
    /// empty memory target. The "*" rule at Trace sends every logger's output at every level to the
    /// memory target.
    /// </summary>
    public ChromeleonDriverDataHelperTests()
    {
        var config = new LoggingConfiguration();
        _memory = new MemoryTarget("mem") { Layout = "${level}|${message}" };
        config.AddTarget(_memory);
        config.LoggingRules.Add(new LoggingRule("*", LogLevel.Trace, _memory));
        // Assigning LogManager.Configuration replaces the process-wide setup. This is why the
        // class joins a collection and does not run alongside other tests that do the same.
        LogManager.Configuration = config;
    }

    public void Dispose()
    {
        // Clearing the configuration stops later logging from reaching this instance's target.
        LogManager.Configuration = null;
        foreach (string key in _keys)
            Registry.LocalMachine.DeleteSubKeyTree(Packages + key, false);
        foreach (string file in _files)
            File.Delete(file);
    }

    // ---- the PDA module as the driver sees it: resources, traces, config interface ----

    class Ident : IUCKeyIdentification
    {
        /// <summary>
        /// Name returns the ID, so every description in the fake tree has the same ID and name.
        /// </summary>
        public Ident(string id) { ID = id; }
        public string ID { get; private set; }
        public string Name { get { return ID; } }
    }

    /// <summary>
    /// Collection description whose Entries hold the child descriptions, so a group can nest other
    /// groups, as Time does inside Channel.
    /// </summary>
    sealed class IdentGroup : Ident, IUCKeyIdentificationCollection
    {
        public IdentGroup(string id, params IUCKeyIdentification[] entries) : base(id) { Entries = entries; }
        public IUCKeyIdentification[] Entries { get; private set; }
    }

    /// <summary>
    /// Resource page backed by two dictionaries. Only the lookup members work, and the write, check
    /// and action members throw NotSupportedException. A code path that reaches them fails the
    /// test.
    /// </summary>
    sealed class Resources : IUCResourceDescriptions
    {
        public readonly Dictionary<string, IUCKeyValue> Values = new Dictionary<string, IUCKeyValue>();
        public readonly Dictionary<string, IUCKeyIdentification> Descriptions = new Dictionary<string, IUCKeyIdentification>();

        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            // An unknown ID gives an UnknownID result, not null. That result is what the Fatal log
            // line for "method@Flow" reports as "Error type:UnknownID, Error string:Unknown ID".
            return Values.TryGetValue(id, out value) ? RCResourceResult.OK : RCResourceResult.Create(EResourceResult.UnknownID);
        }
        public IUCKeyIdentification GetResourceDescription(string id)
        {
            IUCKeyIdentification one;
            // Returns null for an unknown ID, which the helper's description lookups treat as "not
            // found".
            return Descriptions.TryGetValue(id, out one) ? one : null;
        }
        /// <summary>
        /// Ignores the category and returns every stored description.
        /// </summary>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory) { return Descriptions.Values.ToArray(); }
        /// <summary>
        /// Keeps the position of each requested ID and gives null where the ID is unknown.
        /// </summary>
        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { return ids.Select(GetResourceDescription).ToArray(); }
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value) { throw new NotSupportedException(); }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollback, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult CheckResource(string id) { throw new NotSupportedException(); }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// One class serves as chromatogram, spectrum and aux trace info. The tests read its SignalID,
    /// TraceName, YAxisTitle and XAxisTitle back as the signal's ID, name, unit and X unit.
    /// </summary>
    public class Trace : IUCChromTraceInfo, IUCUVSpectrumTraceInfo, IUCAuxTraceInfo, IUCTraceInfoEx
    {
        public bool WantMultiChannnel { get; set; }
        public bool IsIntegrable { get; set; }
        public bool IsEquidistant { get; set; }
        public int Type { get; set; }
        public string XAxisTitle { get; set; }
        public double XAxisMult { get; set; }
        public string TraceName { get; set; }
        public string DetectorName { get; set; }
        public string YAxisTitle { get; set; }
        public double YAxisMult { get; set; }
        public int SignalIndex { get; set; }
        public string SignalID { get; set; }
        public string DeviceShortName { get; set; }
        public string DetectorPositionID { get; set; }
    }

    // A trace without the extended signal identification.
    public sealed class PlainTrace : IUCChromTraceInfo
    {
        public bool WantMultiChannnel { get; set; }
        public bool IsIntegrable { get; set; }
        public bool IsEquidistant { get; set; }
        public string TraceName { get; set; }
        public string DetectorName { get; set; }
        public string YAxisTitle { get; set; }
        public double YAxisMult { get; set; }
    }

    // The PDA detector's config interface: the config XML holds its address and model.
    public class BareModule : IUCConfigIFBase
    {
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        /// <summary>
        /// Parsed config from SetConfigSettings. GetConnectionInfo and GetConfigOptions read from
        /// it, so SetConfigSettings must come first or _settings is still null.
        /// </summary>
        private XElement _settings;

        /// <summary>
        /// Default config. The device settings test expects this exact string back as
        /// helper.Config, and the Model "SPD-M20A" as helper.Model.
        /// </summary>
        public void GetDefaultConfigSettings(out string xml) { xml = "<Config><Address>0</Address><Model>SPD-M20A</Model></Config>"; }
        public void SetConfigSettings(string xml) { _settings = XElement.Parse(xml); }
        /// <summary>
        /// The explicit string conversion of a missing XElement gives null instead of throwing. A
        /// config with only a Model therefore yields a null Address.
        /// </summary>
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new Calvetix.LCDriver.DataHelper.UCConnectionInfo { Address = (string)_settings.Element("Address") }; }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        /// <summary>
        /// ModuleID comes from the Model element. Given
        /// "&lt;Config&gt;&lt;Model&gt;SPD-M40&lt;/Model&gt;&lt;/Config&gt;" it is "SPD-M40".
        /// </summary>
        public void GetConfigOptions(out IUCConfigOptions options) { options = new Calvetix.LCDriver.DataHelper.UCConfigOptions { ModuleID = (string)_settings.Element("Model") }; }
    }

    // Two chromatograms (the first without a signal ID), the 3D spectrum, one aux trace.
    public sealed class PdaModule : BareModule, IUCConfigIFChromTrace, IUCConfigIFUVSpectrumTrace, IUCConfigIFAuxTrace
    {
        /// <summary>
        /// Trace numbers reach GetChromTraceInfo as 1 and 2. Only number 2 gets a Trace with a
        /// SignalID, and number 1 gets a PlainTrace without one.
        /// </summary>
        public int GetTotalNumberOfChromTraces() { return 2; }
        public void GetChromTraceInfo(int n, out IUCChromTraceInfo info)
        {
            // Trace 1 is the PlainTrace "Ch0", which has no signal ID. The tests expect it to be
            // left out of the signals while PDA_CH1 keeps TraceNum 2.
            info = n == 2 ? new Trace { TraceName = "PDA Ch1", YAxisTitle = "mAU", SignalID = "PDA_CH1" } : (IUCChromTraceInfo)new PlainTrace { TraceName = "Ch0" };
        }
        /// <summary>
        /// One trace of each kind. The number passed in is ignored, so the spectrum and the aux
        /// trace always come back the same.
        /// </summary>
        public int GetTotalNumberOfUVSpectrumTraces() { return 1; }
        public void GetUVSpectrumTraceInfo(int n, out IUCUVSpectrumTraceInfo info) { info = new Trace { TraceName = "3D", YAxisTitle = "mAU", XAxisTitle = "nm", SignalID = "PDA_3D" }; }
        public int GetTotalNumberOfAuxTraces() { return 1; }
        public void GetAuxTraceInfo(int n, out IUCAuxTraceInfo info) { info = new Trace { TraceName = "CellTemp", YAxisTitle = "degC", SignalID = "PDA_TEMP" }; }
    }

    /// <summary>
    /// Builds one Component element naming the config interface by assembly file name and
    /// Type.FullName. For a nested type FullName contains '+', as in
    /// "ChromeleonDriverDataHelperTests+PdaModule". The values are concatenated without escaping,
    /// so ids must be plain XML text.
    /// </summary>
    private static string Component(string id, string unit, Type module)
    {
        return "<Component><ID>" + id + "</ID><Name>" + id + " detector</Name><UnitID>" + unit + "</UnitID><ConfigIF><AssemblyName>" +
               Path.GetFileName(module.Assembly.Location) + "</AssemblyName><ClassName>" + module.FullName + "</ClassName></ConfigIF></Component>";
    }

    // A PDA package as the installer registers it: Path and PackageDefinition under the key.
    private string Package()
    {
        // Folder of the test assembly. It holds both the definition file and the assemblies named
        // in each ConfigIF.
        string folder = Path.GetDirectoryName(GetType().Assembly.Location);
        // The "N" format gives 32 hex digits without hyphens, so repeated runs and parallel
        // fixtures never share a key or a file name.
        string key = "T021_" + Guid.NewGuid().ToString("N");
        string file = key + "_PackageDefinition.xml";
        // One package with two components: PDA on unit DET with the full module, and Bare on unit
        // AUX with only the config interface.
        File.WriteAllText(Path.Combine(folder, file), "<PackageDefinition><Name>PDA</Name>" +
            Component("PDA", "DET", typeof(PdaModule)) + Component("Bare", "AUX", typeof(BareModule)) + "</PackageDefinition>");
        _files.Add(Path.Combine(folder, file));
        // CreateSubKey opens the key if it already exists. The using block closes the handle
        // before the helper under test reads the key.
        using (RegistryKey reg = Registry.LocalMachine.CreateSubKey(Packages + key))
        {
            // Path is the folder, and PackageDefinition is the file name relative to it.
            reg.SetValue("Path", folder);
            reg.SetValue("PackageDefinition", file);
        }
        // Recorded only after both values are written. The file path was recorded earlier, so both
        // are cleaned up.
        _keys.Add(key);
        return key;
    }

    // The part reads PropertyMap.xml and HelpTextMap.xml beside itself once per process.
    private static bool _mapsLoaded;

    /// <summary>
    /// Returns text only for "HelpLamp" and null for every other name. The test shows the Polarity
    /// entry, whose resource "Missing" is unknown, ends with no help text beside its alternative
    /// text.
    /// </summary>
    sealed class Strings : ResourceManager
    {
        public override string GetString(string name, CultureInfo culture) { return name == "HelpLamp" ? "D2 lamp on or off" : null; }
    }

    private static void LoadMaps()
    {
        // The flag is static, so the maps are written at most once per test process, whatever the
        // number of instances or tests that call this.
        if (_mapsLoaded)
            return;
        // Uses the folder of PropertyMapCreator's assembly, not the test assembly's, because the
        // part looks for the maps beside itself.
        string folder = Path.GetDirectoryName(typeof(PropertyMapCreator).Assembly.Location);
        string propertyMap = Path.Combine(folder, "PropertyMap.xml");
        string helpMap = Path.Combine(folder, "HelpTextMap.xml");
        // Null marks a file that did not exist before. The finally block then deletes the test
        // file instead of writing old content back.
        string oldProperty = File.Exists(propertyMap) ? File.ReadAllText(propertyMap) : null;
        string oldHelp = File.Exists(helpMap) ? File.ReadAllText(helpMap) : null;
        // Unit DET gets one general, bool, enum and string property, two commands and one ignored
        // item. Unit Empty has only an empty Properties list, which the null-versus-empty tests
        // rely on.
        File.WriteAllText(propertyMap,
            "<PropertyMaps>" +
            "<PropertyMap><PackageKey>PDA</PackageKey><UnitID>DET</UnitID>" +
            "<Properties><Property><DDK>Wavelength</DDK><CBM>method@Channel.Wavelength</CBM></Property></Properties>" +
            "<Bools><Bool><DDK>Lamp</DDK><CBM>status@Lamp</CBM><TrueLabel>On</TrueLabel><FalseLabel>Off</FalseLabel></Bool></Bools>" +
            "<Enums><Enum><DDK>Polarity</DDK><CBM>method@Polarity</CBM><Labels>" +
            "<Label><Name>Plus</Name><DDKValue>0</DDKValue><CBMValue>POS</CBMValue></Label>" +
            "<Label><Name>Minus</Name><DDKValue>1</DDKValue><CBMValue>NEG</CBMValue></Label></Labels></Enum></Enums>" +
            "<Strings><String><DDK>Comment</DDK><CBM>method@Comment</CBM><Length>16</Length></String></Strings>" +
            "<Commands><Command><DDK>AutoZero</DDK><CBM>config@AutoZero</CBM><Params><Param><DDKParam>Delay</DDKParam><CBMParam>ZeroDelay</CBMParam></Param></Params></Command>" +
            "<Command><DDK>Reset</DDK><CBM>config@Reset</CBM></Command></Commands>" +
            "<IgnoredItems><CBM>status@Serial</CBM></IgnoredItems>" +
            "</PropertyMap>" +
            "<PropertyMap><PackageKey>PDA</PackageKey><UnitID>Empty</UnitID><Properties /></PropertyMap>" +
            "</PropertyMaps>");
        // Lamp points at resource HelpLamp with an empty AltText. Polarity points at "Missing"
        // with AltText "Signal polarity", to show the fallback text.
        File.WriteAllText(helpMap,
            "<HelpTextMaps><HelpTextMap><PackageKey>PDA</PackageKey><UnitID>DET</UnitID><HelpTexts>" +
            "<HelpText><PropertyID>Lamp</PropertyID><ResourceID>HelpLamp</ResourceID><AltText /></HelpText>" +
            "<HelpText><PropertyID>Polarity</PropertyID><ResourceID>Missing</ResourceID><AltText>Signal polarity</AltText></HelpText>" +
            "</HelpTexts></HelpTextMap></HelpTextMaps>");
        try
        {
            // These two calls make the part read both files while the test contents are in place.
            // Later calls in any test see these maps even after the files are restored.
            PropertyMapCreator.GetIgnoredItemList("PDA", "DET");
            PropertyMapCreator.GetHelpTextMap(new Strings(), "PDA", "DET");
            // Set only after both reads succeed. If either throws, the next LoadMaps call writes
            // the files and tries again.
            _mapsLoaded = true;
        }
        finally
        {
            // Runs even when loading fails, so the files beside the part never keep the test
            // contents.
            if (oldProperty == null) File.Delete(propertyMap); else File.WriteAllText(propertyMap, oldProperty);
            if (oldHelp == null) File.Delete(helpMap); else File.WriteAllText(helpMap, oldHelp);
        }
    }

    // The PDA's method page: Channel { Wavelength, Lamp, Time { Stop } } and Polarity.
    private static Resources MethodResources()
    {
        // The value tree is built from the leaves up. Time gets Stop=30, and Channel gets
        // Wavelength=254.0, Lamp=true and then Time.
        IUCKeyValueCollection time = new RCKeyValueCollection("Time").GetInterface();
        time.Add(new RCKeyValueInt("Stop", 30).GetInterface());
        IUCKeyValueCollection channel = new RCKeyValueCollection("Channel").GetInterface();
        channel.Add(new RCKeyValueDouble("Wavelength", 254.0).GetInterface());
        channel.Add(new RCKeyValueBool("Lamp", true).GetInterface());
        channel.Add(time);
        var resources = new Resources();
        resources.Values["Channel"] = channel;
        // "POS" matches the CBMValue of the Plus label in the property map written by LoadMaps.
        resources.Values["Polarity"] = new RCKeyValueString("Polarity", "POS").GetInterface();
        // Descriptions mirror the value tree entry by entry. GetTargetDescription walks this tree
        // while GetTargetEntryFromRCName walks the values, and names from GetPropertyList must
        // resolve in both.
        resources.Descriptions["Channel"] = new IdentGroup("Channel", new Ident("Wavelength"), new Ident("Lamp"), new IdentGroup("Time", new Ident("Stop")));
        resources.Descriptions["Polarity"] = new Ident("Polarity");
        return resources;
    }

    private static RCPropertyHelper Helper(Resources resources)
    {
        // Only the "method" identifier is registered. Names with any other prefix, such as
        // "status@Channel", find no resources and give null without logging.
        return new RCPropertyHelper(new Dictionary<string, IUCResources> { { "method", resources } });
    }

    /// <summary>
    /// The formatter takes report XML as text, so each test report goes through XmlSerializer into
    /// a string.
    /// </summary>
    private static string Serialize(ReportType report)
    {
        using (var writer = new StringWriter())
        {
            new XmlSerializer(typeof(ReportType)).Serialize(writer, report);
            return writer.ToString();
        }
    }

    /// <summary>
    /// Table formatter that the tests register under the table name "Steps". The report test shows
    /// it receives nestDepth 1 for a table inside the top-level section, and that its text is
    /// written without indentation.
    /// </summary>
    sealed class CountTable : ITableFormatter
    {
        public string FormatTableType(int nestDepth, TableType tableType) { return nestDepth + ":" + tableType.Name + " rows=" + tableType.Row.Length + Environment.NewLine; }
    }

    // ---- jobs ----

    [Fact]
    public void KeyValues_OfThePdaMethodAreFoundByTheirPropertyNames()
    {
        RCPropertyHelper helper = Helper(MethodResources());
        // CreateName joins the identifier's text and the dotted path with '@'.
        string name = RCPropertyHelper.CreateName(RCResourceIdentifier.Method, "Channel.Time.Stop");

        // Only the first path segment selects the resource, so the result is the whole "Channel"
        // collection, not the Stop leaf.
        IUCKeyValue top = helper.GetRCKeyValue(name);

        Assert.Equal("method@Channel.Time.Stop", name);
        Assert.Equal("Channel", top.ID);
        // GetTargetEntryFromRCName walks the segments after the first from the given top entry:
        // Channel, then Time, then Stop, which gives 30.
        Assert.Equal(30, ((IUCKeyValueInt)helper.GetTargetEntryFromRCName(top, name)).Value);
        Assert.True(((IUCKeyValueBool)helper.GetTargetEntryFromRCName(top, "method@Channel.Lamp")).Value);
        Assert.Equal(254.0, ((IUCKeyValueDouble)helper.GetTargetEntryFromRCName(top, "method@Channel.Wavelength")).Value);
        Assert.Equal("POS", ((IUCKeyValueString)helper.GetRCKeyValue("method@Polarity")).Value);
        // Successful lookups write nothing to the log.
        Assert.Empty(_memory.Logs);
    }

    [Fact]
    public void Resources_DescriptionsGivePropertyNamesThatResolveBackToTheirLeaves()
    {
        Resources resources = MethodResources();
        RCPropertyHelper helper = Helper(resources);

        // Flattens the description tree depth-first into leaf names only. Groups contribute their
        // ID to the dotted path but no entry of their own, so four names result.
        List<string> names = ResourceExpander.GetPropertyList("method", resources.GetResourceDescriptions(string.Empty));

        Assert.Equal(new[] { "method@Channel.Wavelength", "method@Channel.Lamp", "method@Channel.Time.Stop", "method@Polarity" }, names);
        // Each flattened name resolves back to its leaf description, so the two walks agree.
        Assert.Equal(new[] { "Wavelength", "Lamp", "Stop", "Polarity" }, names.Select(n => helper.GetTargetDescription(n).ID));
        Assert.All(names, n => Assert.Equal("method", RCPropertyHelper.GetIdentifier(n)));
        // The resource ID is everything between the '@' and the end: "Channel.Time.Stop".
        Assert.Equal("Channel.Time.Stop", RCPropertyHelper.GetResourceID(names[2]));
    }

    [Fact]
    public void DeviceSettings_ThePdaModulesTracesBecomeSignals()
    {
        string key = Package();

        // Reads the package key from the registry, loads its definition file and picks the
        // component whose ID is "PDA".
        var helper = new DeviceSettingsHelper(key, "PDA");

        Assert.Equal("PDA detector", helper.Name);
        Assert.Equal("PDA", helper.ID);
        Assert.Equal("DET", helper.Unit);
        Assert.Equal("SPD-M20A", helper.Model);
        Assert.Equal("<Config><Address>0</Address><Model>SPD-M20A</Model></Config>", helper.Config);
        // Signals are ordered chromatograms, then spectra, then aux traces. Trace 1, which has no
        // signal ID, does not appear.
        Assert.Equal(new[] { "PDA_CH1", "PDA_3D", "PDA_TEMP" }, helper.Signals.Select(s => s.SignalID));
        Assert.Equal(new[] { SignalType.Chromatogram, SignalType.Spectrum, SignalType.Aux }, helper.Signals.Select(s => s.Type).ToArray());
        Assert.Equal(new[] { "PDA Ch1", "3D", "CellTemp" }, helper.Signals.Select(s => s.Name));
        Assert.Equal(new[] { "mAU", "mAU", "degC" }, helper.Signals.Select(s => s.Unit));
        // The spectrum signal's X unit comes from the trace's XAxisTitle.
        Assert.Equal("nm", ((ISpectrumSignalSettings)helper.Signals[1]).XUnit);
        // The static helpers pass the given config to a new config interface and read one value
        // from it. Address 12 gives "12".
        Assert.Equal("12", DeviceSettingsHelper.GetRCConnctionInfo(key, "PDA", "<Config><Address>12</Address></Config>"));
        Assert.Equal("SPD-M40", DeviceSettingsHelper.GetConfigOptions(key, "PDA", "<Config><Model>SPD-M40</Model></Config>").ModuleID);
    }

    [Fact]
    public void PropertyMap_MapsDeviceKitPropertiesToModuleProperties()
    {
        LoadMaps();

        // Assert.Single both checks that DET has exactly one item of each kind and returns it.
        GeneralPropertyItem general = Assert.Single(PropertyMapCreator.GetGeneralPropertyMap("PDA", "DET"));
        BoolPropertyItem lamp = Assert.Single(PropertyMapCreator.GetBoolPropertyMap("PDA", "DET"));
        EnumPropertyItem polarity = Assert.Single(PropertyMapCreator.GetEnumPropertyMap("PDA", "DET"));
        StringPropertyItem comment = Assert.Single(PropertyMapCreator.GetStringPropertyMap("PDA", "DET"));
        List<CommandPropertyItem> commands = PropertyMapCreator.GetCommandMap("PDA", "DET");
        List<HelpTextItem> help = PropertyMapCreator.GetHelpTextMap(new Strings(), "PDA", "DET");

        Assert.Equal("Wavelength=method@Channel.Wavelength", general.DDKName + "=" + general.CBMName);
        Assert.Equal("status@Lamp On/Off", lamp.CBMName + " " + lamp.TrueLabel + "/" + lamp.FalseLabel);
        Assert.Equal(new[] { "Plus:0:POS", "Minus:1:NEG" }, polarity.Labels.Select(l => l.Name + ":" + l.DDKValue + ":" + l.CBMValue));
        Assert.Equal(16, comment.Length);
        // Command parameters map device-kit parameter names to module parameter names, here Delay
        // to ZeroDelay.
        Assert.Equal("ZeroDelay", commands[0].ParamNames["Delay"]);
        // A command with no Params element still gets an empty map, not null.
        Assert.Empty(commands[1].ParamNames);
        // A null part and an empty part both join as nothing, so these strings only show which of
        // help text and alternative text carry words.
        Assert.Equal(new[] { "Lamp|D2 lamp on or off|", "Polarity||Signal polarity" },
            help.Select(h => h.PropertyID + "|" + h.HelpText + "|" + h.AlternativeText));
    }

    [Fact]
    public void SendReceive_TheConfigPagesRequestIsReadBackByTheDriver()
    {
        var request = new ConfigRequestResponse { ConfigXml = "<Config a=\"1\" />", XmlRequest = "<Request>Lamp</Request>" };
        // The request travels as the Argument text of a send/receive command.
        var sent = new SendReceiveCommand { Command = SendReceiveCommandType.RCRequest, Argument = request.ToXmlString() };

        var received = new SendReceiveCommand();
        // A round trip through GetCommandXml and SetCommandXml must keep both the command type and
        // the argument text.
        received.SetCommandXml(sent.GetCommandXml());
        // Parse recovers the config XML and the request XML as the exact strings that went in,
        // quotes included.
        ConfigRequestResponse read = ConfigRequestResponse.Parse(received.Argument);

        Assert.Equal(SendReceiveCommandType.RCRequest, received.Command);
        Assert.Equal("<Config a=\"1\" />", read.ConfigXml);
        Assert.Equal("<Request>Lamp</Request>", read.XmlRequest);
    }

    [Fact]
    public void Report_BuiltWithReportHelperIsFormattedAsIndentedText()
    {
        // Neither the report ID nor its name appears in the expected text. Output starts at the
        // report's own parameters.
        ReportType report = ReportHelper.CreateReportType("ConfigReportID", "PDA-1");
        report.Parameter = new[] { ReportHelper.CreateParmeterType("Serial", "Serial", "S123") };
        SectionType pda = ReportHelper.CreateSectionType("PDA", "Detector");
        ParameterType slit = ReportHelper.CreateParmeterType("Slit", "Slit width", "1.2");
        // A parameter with a unit is printed with a space before it ("1.2 nm"). The top-level
        // Serial parameter, which has no unit, still ends in a trailing space.
        slit.Unit = "nm";
        pda.Parameter = new[] { slit };
        TableType signals = ReportHelper.CreateTableType("Signals", "Signals");
        ParameterType wave = ReportHelper.CreateParmeterType("Wave", "Wavelength", "254");
        wave.Unit = "nm";
        // Inside a table the expected text shows a row line "Signals: 1" (table name and
        // RowIndex). It also prints the row parameter's unit with no space: "254nm".
        signals.Row = new[] { new RowType { RowIndex = 1, Parameter = new[] { wave } } };
        TableType steps = ReportHelper.CreateTableType("Steps", "Steps");
        steps.Row = new[] { new RowType(), new RowType() };
        pda.Table = new[] { signals, steps };
        report.Section = new[] { pda };

        // Tables named in the dictionary are handed to their formatter. Others, such as "Signals",
        // use the built-in indented layout.
        string text = new ReportFormatter(Serialize(report), new Dictionary<string, ITableFormatter> { { "Steps", new CountTable() } }).Format();

        Assert.Equal(
            "\tSerial: S123 " + Environment.NewLine +
            "\tDetector" + Environment.NewLine +
            "\t\tSlit width: 1.2 nm" + Environment.NewLine +
            "\t\tSignals" + Environment.NewLine +
            "\t\t\tSignals: 1" + Environment.NewLine +
            "\t\t\t\tWavelength: 254nm" + Environment.NewLine +
            "1:Steps rows=2" + Environment.NewLine, text);
    }

    [Fact]
    public void Injection_ASamplesNextInjectionIsCopiedFromTheNextSample()
    {
        var current = new RCInjectionInfo();
        current.Injection.InjectionVial = "1";
        var next = new RCInjectionInfo();
        next.Injection.InjectionVial = "2";
        next.Injection.InjectionVolume = 10.0;

        // The expected values show the NextInjection setter keeps its own copy. Setting vial 3 on
        // next.Injection afterwards leaves current.NextInjection at "2" with volume 10.0.
        current.NextInjection = next.Injection;
        next.Injection.InjectionVial = "3";
        // The clone's NextInjection is separate too. The SampleID set on current after cloning is
        // still null in the clone.
        RCInjectionInfo clone = current.Clone();
        current.NextInjection.SampleID = "changed";

        Assert.Equal("1", current.Injection.InjectionVial);
        Assert.Equal("2", current.NextInjection.InjectionVial);
        Assert.Equal(10.0, current.NextInjection.InjectionVolume);
        Assert.NotSame(next.Injection, current.NextInjection);
        Assert.Equal("2", clone.NextInjection.InjectionVial);
        Assert.Null(clone.NextInjection.SampleID);
    }

    [Fact]
    public void Injection_CanBeSetOnAnInfoMadeFromInjectors()
    {
        // Constructor taking the injector list. The test shows Injection can be assigned and read
        // back on an info built this way.
        var info = new RCInjectionInfo(new IUCInjectorType[] { new RCInjectorType() });
        var source = new RCInjectionType { InjectionVial = "4", InjectionVolume = 5.0 };

        info.Injection = source;

        Assert.Equal("4", info.Injection.InjectionVial);
        Assert.Equal(5.0, info.Injection.InjectionVolume);
    }

    [Fact]
    public void LogErrorCodes_OfTheModuleGiveTheDriversAuditLevels()
    {
        // Nine codes, including eUnknown and the undefined value 12345.
        var codes = new[]
        {
            ELogErrorCodes.eLogInformationMessage, ELogErrorCodes.eLogDataAuditTrailEntry, ELogErrorCodes.eLogAndUserStoppedCurrentRun,
            ELogErrorCodes.eLogAndAbortSequenceAfterRunCompletes, ELogErrorCodes.eUnknown, (ELogErrorCodes)12345,
            ELogErrorCodes.eLogWarningMessage, ELogErrorCodes.eLogAndAbortCurrentRunOnly, ELogErrorCodes.eLogAndAbortSequence,
        };

        // Only the warning code maps to Warning. Aborting the current run only and aborting the
        // sequence map to Error, and every other code, including undefined ones, maps to Message.
        Assert.Equal(
            new[] { EAuditLevel.Message, EAuditLevel.Message, EAuditLevel.Message, EAuditLevel.Message, EAuditLevel.Message, EAuditLevel.Message,
                    EAuditLevel.Warning, EAuditLevel.Error, EAuditLevel.Error },
            codes.Select(LogErrorCodeConverter.ConvertToEAuditLevel).ToArray());
    }

    // ---- rules: property names and lookups ----

    [Fact]
    public void PropertyNames_IdentifierAndResourceIDComeFromTheFirstAt_ProcessNamesCarryThePrefix()
    {
        // For process names the identifier gets a "process_" prefix: SystemCheck becomes
        // "process_SystemCheck@Result".
        string process = RCPropertyHelper.CreateNameForProcess(RCResourceIdentifier.SystemCheck, "Result");

        Assert.Equal("process_SystemCheck@Result", process);
        Assert.Equal("process_SystemCheck", RCPropertyHelper.GetIdentifier(process));
        // With more than one '@' the resource ID is only the text between the first and second:
        // "A@B@C" gives "B".
        Assert.Equal("B", RCPropertyHelper.GetResourceID("A@B@C"));
        // Without a '@', both the identifier and the resource ID are null rather than an
        // exception.
        Assert.Null(RCPropertyHelper.GetResourceID("NoSeparator"));
        Assert.Null(RCPropertyHelper.GetIdentifier("NoSeparator"));
        // ToStringExt gives each identifier's text in declaration order. The first three are lower
        // case, the rest keep their type-style names.
        Assert.Equal(new[] { "config", "method", "status", "pretreatment", "SystemCheck", "NeedleStrokeSettings", "SolventSetting", "SolventCalculator" },
            Enum.GetValues(typeof(RCResourceIdentifier)).Cast<RCResourceIdentifier>().Select(e => e.ToStringExt()));
        // An undefined identifier value throws ArgumentOutOfRangeException.
        Assert.Throws<ArgumentOutOfRangeException>(() => ((RCResourceIdentifier)99).ToStringExt());
    }

    [Fact]
    public void Lookups_UnknownResourceOrPropertyOrAPathThroughALeaf_GiveNull_AndFailedReadsAreLoggedAsAborts()
    {
        RCPropertyHelper helper = Helper(MethodResources());
        IUCKeyValue channel = helper.GetRCKeyValue("method@Channel");

        // These misses log nothing: an unregistered identifier, a description path through a leaf
        // or an unknown group, and an unknown child under a collection.
        Assert.Null(helper.GetRCKeyValue("status@Channel"));
        Assert.Null(helper.GetTargetDescription("status@Channel"));
        Assert.Null(helper.GetTargetDescription("method@Channel.Lamp.Deeper"));
        Assert.Null(helper.GetTargetDescription("method@Channel.None.Stop"));
        Assert.Null(helper.GetTargetEntryFromRCName(channel, "method@Channel.None"));
        // A name with no segment after the top entry returns that top entry itself.
        Assert.Same(channel, helper.GetTargetEntryFromRCName(channel, "method@Channel"));
        // A registered identifier whose resources are null also gives null without logging.
        Assert.Null(new RCPropertyHelper(new Dictionary<string, IUCResources> { { "method", null } }).GetRCKeyValue("method@Channel"));
        Assert.Empty(_memory.Logs);

        // A resource that answers with an error result is logged at Fatal with the error type and
        // text.
        Assert.Null(helper.GetRCKeyValue("method@Flow"));
        // A value path through a leaf is logged at Fatal, unlike the unknown child "None" earlier,
        // which gave null silently.
        Assert.Null(helper.GetTargetEntryFromRCName(channel, "method@Channel.Lamp.Deeper"));
        Assert.Equal(new[]
        {
            "Fatal|Failed to get CBM property at Get CBMKeyValue. CBM property name:method@Flow, Error type:UnknownID, Error string:Unknown ID",
            "Fatal|Failed to get target entry. abmName:method@Channel.Lamp.Deeper",
        }, _memory.Logs);
        // Null descriptions give a null list, not an empty one.
        Assert.Null(ResourceExpander.GetPropertyList("method", null));
        // GetTargetDescription does not guard a name without '@' and throws
        // IndexOutOfRangeException.
        Assert.Throws<IndexOutOfRangeException>(() => helper.GetTargetDescription("NoSeparator"));
    }

    [Fact]
    public void KeyValueCollections_ChangeOnlyThroughTheirMethods_AndRemoveTheFirstMatchingID()
    {
        IUCKeyValueCollection collection = new RCKeyValueCollection("Time").GetInterface();
        collection.AddNewEntry("A");
        collection.AddNewEntry("B");
        collection.InsertNewEntry(0, "B");
        // The expected result shows this assignment does not change the collection. [B, A, B]
        // stays as it is, RemoveID("B") leaves [A, B], and a copy of Entries would end as [Z, A].
        collection.Entries[0] = new RCKeyValue("Z").GetInterface();

        collection.RemoveID("B");
        // Removing an ID that is not present changes nothing and does not throw.
        collection.RemoveID("None");

        Assert.Equal(new[] { "A", "B" }, collection.Entries.Select(e => e.ID));
        collection.Clear();
        Assert.Empty(collection.Entries);
    }

    // ---- rules: resource results ----

    [Fact]
    public void ResourceResults_SharedWellKnownResults_ParsedByName_UnknownNamesGiveInvalidArgument()
    {
        IUCResourceResult parsed = RCResourceResult.Create("AccessDenied", "locked");

        // Creating from EResourceResult.OK builds a new instance instead of handing back the
        // shared OK result.
        Assert.NotSame(RCResourceResult.OK, RCResourceResult.Create(EResourceResult.OK));
        Assert.Equal(new[] { "OK", "Unavailable", "Invalid type", "Invalid value", "Unknown ID", "Access denied", "Invalid argument" },
            new[] { RCResourceResult.OK, RCResourceResult.Unavailable, RCResourceResult.InvalidType, RCResourceResult.InvalidValue,
                    RCResourceResult.UnknownID, RCResourceResult.AccessDenied, RCResourceResult.InvalidArgument }.Select(r => r.ResultString));
        // The string overload parses the name into the result code and uses the second argument as
        // ResultString.
        Assert.Equal(EResourceResult.AccessDenied, parsed.ResourceResult);
        Assert.Equal("locked", parsed.ResultString);
        Assert.Equal("Invalid value", RCResourceResult.Create(EResourceResult.InvalidValue).ResultString);
        // Name parsing is case-sensitive. A wrong-case or null name yields the shared
        // InvalidArgument instance.
        Assert.Same(RCResourceResult.InvalidArgument, RCResourceResult.Create("accessdenied", "x"));
        Assert.Same(RCResourceResult.InvalidArgument, RCResourceResult.Create(null, "x"));
        // An undefined code gets a null ResultString.
        Assert.Null(RCResourceResult.Create((EResourceResult)99).ResultString);
    }

    // ---- rules: device settings ----

    [Fact]
    public void DeviceSettings_AModuleWithoutTracesHasNoSignals_TracesWithoutSignalIDsAreLeftOut()
    {
        string key = Package();

        var pda = new DeviceSettingsHelper(key, "PDA");
        var bare = new DeviceSettingsHelper(key, "Bare");

        // The first chromatogram has no signal ID: the list is shorter, the index stays the trace's own.
        Assert.Equal(new[] { 2, 1, 1 }, pda.Signals.Select(s => s.TraceNum));
        Assert.All(pda.Signals, s => Assert.True(s.Enabled));
        // The Bare component reads its unit from the same definition file and its model from the
        // same default config as PDA.
        Assert.Equal("AUX", bare.Unit);
        Assert.Equal("SPD-M20A", bare.Model);
        // A module with no trace interfaces leaves Signals null, not an empty list.
        Assert.Null(bare.Signals);
    }

    // ---- rules: property map ----

    [Fact]
    public void PropertyMap_MissingMapOrSectionGivesNull_HelpTextsGiveEmpty_UnmappedLeavesUnknowns()
    {
        // Map reads here are served from the maps already loaded, even though the files themselves
        // have been restored.
        LoadMaps();

        // An unknown unit gives null. Unit Empty gives null for sections it lacks and an empty
        // list for its empty Properties.
        Assert.Null(PropertyMapCreator.GetGeneralPropertyMap("PDA", "None"));
        Assert.Null(PropertyMapCreator.GetBoolPropertyMap("PDA", "Empty"));
        Assert.Null(PropertyMapCreator.GetCommandMap("PDA", "Empty"));
        Assert.Empty(PropertyMapCreator.GetGeneralPropertyMap("PDA", "Empty"));
        Assert.Null(PropertyMapCreator.GetIgnoredItemList("PDA", "Empty"));
        // Help texts for an unknown unit come back as an empty list, unlike the property sections.
        Assert.Empty(PropertyMapCreator.GetHelpTextMap(new Strings(), "PDA", "None"));

        // The list contains names from every mapped section (general, bool, enum, command,
        // string), the ignored status@Serial, and method@Flow twice.
        List<string> unmapped = PropertyMapCreator.GetUnmappedItemList("PDA", "DET",
            new List<string> { "method@Channel.Wavelength", "status@Lamp", "method@Polarity", "config@AutoZero", "status@Serial", "method@Comment", "method@Flow", "method@Flow" });

        // Every mapped or ignored name is dropped and the duplicate collapses, leaving one
        // method@Flow.
        Assert.Equal(new[] { "method@Flow" }, unmapped);
        // For a unit without a map, every name counts as unmapped.
        Assert.Equal(new[] { "x", "y" }, PropertyMapCreator.GetUnmappedItemList("PDA", "None", new List<string> { "x", "y" }));
    }

    // ---- rules: send/receive commands and reports ----

    [Fact]
    public void SendReceive_EmptyArgumentsGiveNoXml_NullXmlChangesNothing_UnknownCommandsAndIncompleteRequestsThrow()
    {
        // An empty argument yields null instead of a command XML.
        Assert.Null(SendReceiveCommand.GetCommandXml(SendReceiveCommandType.RCCommand, ""));

        var command = new SendReceiveCommand { Command = SendReceiveCommandType.RCCommand, Argument = "keep" };
        // A null XML returns without touching the command or argument set before.
        command.SetCommandXml(null);
        Assert.Equal(SendReceiveCommandType.RCCommand, command.Command);
        Assert.Equal("keep", command.Argument);

        // A command id that the type does not accept throws ArgumentException.
        Assert.Throws<ArgumentException>(() => command.SetCommandXml("<S><Command id=\"RequestResponse\">x</Command></S>"));
        // A ConfigRequestResponse whose XML has no XmlRequest element throws
        // NullReferenceException.
        Assert.Throws<NullReferenceException>(() => ConfigRequestResponse.Parse("<ConfigRequestResponse><ConfigXml /></ConfigRequestResponse>"));
    }

    [Fact]
    public void Report_EmptyOrForeignOrBrokenXmlGivesEmptyTextAndLogs_TablesWithoutRowsGiveNothing()
    {
        ReportType noId = ReportHelper.CreateReportType("R", "PDA");
        // Table with a null ID and one row, placed directly on a report that has no sections.
        TableType broken = ReportHelper.CreateTableType(null, "Table");
        broken.Row = new[] { new RowType { Parameter = new[] { ReportHelper.CreateParmeterType("A", "A", "1") } } };
        noId.Table = new[] { broken };
        ReportType empty = ReportHelper.CreateReportType("R", "PDA");

        // A report with nothing in it formats to an empty string and writes no log entries.
        Assert.Equal("", new ReportFormatter(Serialize(empty), new Dictionary<string, ITableFormatter>()).Format());
        Assert.Empty(_memory.Logs);

        // An empty string, a foreign root element and the report with the null-ID table each also
        // format to an empty string.
        Assert.Equal("", new ReportFormatter("", new Dictionary<string, ITableFormatter>()).Format());
        Assert.Equal("", new ReportFormatter("<Other />", new Dictionary<string, ITableFormatter>()).Format());
        Assert.Equal("", new ReportFormatter(Serialize(noId), new Dictionary<string, ITableFormatter>()).Format());

        // Those three inputs write seven entries in this level order. The third carries the
        // deserialize failure and the sixth the Format exception.
        Assert.Equal(new[] { "Debug", "Error", "Debug", "Trace", "Error", "Debug", "Error" }, _memory.Logs.Select(l => l.Split('|')[0]));
        Assert.Contains("Failed to deserialize reportXML.", _memory.Logs[2]);
        Assert.Contains("Exception occured at Format() method", _memory.Logs[5]);
    }
}
