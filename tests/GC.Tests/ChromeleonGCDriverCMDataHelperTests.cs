/*
 * Tests the GC driver's data-helper layer: building and resolving property names, flattening
 * resource descriptions, reading device settings from a deployed package, the property and
 * help-text maps, send/receive command XML, report text formatting, copying next injections,
 * resource results and audit-level mapping. The constructor routes every NLog logger into an
 * in-memory target, so tests can assert exact log lines or that nothing was logged. Dispose
 * detaches that target and deletes the package folders and files the tests wrote beside the driver
 * assemblies. Package() writes a package definition that DeviceSettingsHelper finds by its key.
 * LoadMaps() must run before any PropertyMapCreator test. Resource lookups go through a
 * dictionary-backed resources class filled by MethodResources.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml.Linq;
using System.Xml.Serialization;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.CMDataHelper.DDKProperties;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;
using UCInjectionInfo = Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation.UCInjectionInfo;
using UCInjectionType = Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation.UCInjectionType;
using UCInjectorType = Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation.UCInjectorType;

// UCPropertyHelper and ReportFormatter log through NLog's process-wide configuration.
[Collection("GC NLog configuration")]
public class ChromeleonGCDriverCMDataHelperTests : IDisposable
{
    /// <summary>
    /// Collects each log event as "level|message". Tests split on '|' to check levels, or call
    /// Assert.Empty to prove a path logged nothing.
    /// </summary>
    private readonly MemoryTarget _memory;
    /// <summary>
    /// Folders created by Package(). Dispose deletes each one recursively, including its Def.xml.
    /// </summary>
    private readonly List<string> _folders = new List<string>();
    private readonly List<string> _files = new List<string>();

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with an empty memory target.
    /// </summary>
    public ChromeleonGCDriverCMDataHelperTests()
    {
        var config = new LoggingConfiguration();
        _memory = new MemoryTarget("mem") { Layout = "${level}|${message}" };
        config.AddTarget(_memory);
        // The "*" rule at Trace sends every logger at every level to the memory target, so no log
        // line escapes the assertions.
        config.LoggingRules.Add(new LoggingRule("*", LogLevel.Trace, _memory));
        // Replaces NLog's process-wide configuration. This is why the class shares a collection
        // with the other tests that configure NLog.
        LogManager.Configuration = config;
    }

    public void Dispose()
    {
        // Drops the memory target from NLog before the next test installs its own configuration.
        LogManager.Configuration = null;
        foreach (string folder in _folders)
            Directory.Delete(folder, true);
        foreach (string file in _files)
            File.Delete(file);
    }

    // ---- module stand-ins: a module's resources and its config interface ----

    class Ident : IUCKeyIdentification
    {
        public Ident(string id) { ID = id; }
        public string ID { get; private set; }
        /// <summary>
        /// Name mirrors ID, so a description's name always equals the key-value ID it describes.
        /// </summary>
        public string Name { get { return ID; } }
    }

    /// <summary>
    /// A description with child entries. Walking Entries builds dotted paths: Oven containing Ramp
    /// containing Rate yields "Oven.Ramp.Rate".
    /// </summary>
    sealed class IdentGroup : Ident, IUCKeyIdentificationCollection
    {
        public IdentGroup(string id, params IUCKeyIdentification[] entries) : base(id) { Entries = entries; }
        public IUCKeyIdentification[] Entries { get; private set; }
    }

    /// <summary>
    /// Implements only the read members of the resource interface, backed by the two public
    /// dictionaries. Any path that reaches a setter, check or action fails with
    /// NotSupportedException.
    /// </summary>
    sealed class Resources : IUCResourceDescriptions
    {
        public readonly Dictionary<string, IUCKeyValue> Values = new Dictionary<string, IUCKeyValue>();
        public readonly Dictionary<string, IUCKeyIdentification> Descriptions = new Dictionary<string, IUCKeyIdentification>();

        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            // An unknown id returns UnknownID with a null value. The helper logs that result by
            // name and text, as the lookup test expects.
            return Values.TryGetValue(id, out value) ? UCResourceResult.OK : UCResourceResult.UnknownID;
        }
        public IUCKeyIdentification GetResourceDescription(string id)
        {
            IUCKeyIdentification one;
            // An unknown id gives a null description instead of throwing.
            return Descriptions.TryGetValue(id, out one) ? one : null;
        }
        /// <summary>
        /// The category argument is ignored. Every registered description is returned.
        /// </summary>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory) { return Descriptions.Values.ToArray(); }
        /// <summary>
        /// Each id maps to its description, with null in the slot of an unknown id.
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
    /// A config interface with no trace interfaces. Settings is assigned only by SetConfigSettings,
    /// so GetConnectionInfo and GetConfigOptions need that call first.
    /// </summary>
    public class PlainModule : IUCConfigIFBase
    {
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        protected XElement Settings;

        /// <summary>
        /// This default XML is what DeviceSettingsHelper ends up with when no config is passed in;
        /// the combined-module test expects it verbatim.
        /// </summary>
        public void GetDefaultConfigSettings(out string xml) { xml = "<Config><Address>default</Address><Model>GC-D</Model></Config>"; }
        public void SetConfigSettings(string xml) { Settings = XElement.Parse(xml); }
        /// <summary>
        /// The explicit string conversion of a missing element gives null, so a config without
        /// Address yields a null address.
        /// </summary>
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new UCConnectionInfo { Address = (string)Settings.Element("Address") }; }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        /// <summary>
        /// ModuleID comes from the Model element; this is where DeviceSettingsHelper.Model gets its
        /// value.
        /// </summary>
        public void GetConfigOptions(out IUCConfigOptions options) { options = new UCConfigOptions("GC") { ModuleID = (string)Settings.Element("Model") }; }
    }

    /// <summary>
    /// Reports two chromatogram traces, one spectrum trace and one aux trace, each with its own
    /// signal ID and Y-axis unit.
    /// </summary>
    public sealed class TraceModule : PlainModule, IUCConfigIFChromTrace, IUCConfigIFUVSpectrumTrace, IUCConfigIFAuxTrace
    {
        public int GetTotalNumberOfChromTraces() { return 2; }
        public void GetChromTraceInfo(int n, out IUCChromTraceInfo info)
        {
            // Trace 1 gets a full trace info with signal ID GC_FID. Any other index gets
            // PlainChromTrace, which has no signal ID. The tests expect FID as the only
            // chromatogram signal.
            info = n == 1 ? new UCChromTraceInfo { TraceName = "FID", YAxisTitle = "pA", SignalID = "GC_FID" } : (IUCChromTraceInfo)new PlainChromTrace { TraceName = "TCD" };
        }
        public int GetTotalNumberOfUVSpectrumTraces() { return 1; }
        public void GetUVSpectrumTraceInfo(int n, out IUCUVSpectrumTraceInfo info) { info = new SpectrumTrace { TraceName = "Scan", YAxisTitle = "mAU", XAxisTitle = "nm", SignalID = "GC_SCAN" }; }
        public int GetTotalNumberOfAuxTraces() { return 1; }
        public void GetAuxTraceInfo(int n, out IUCAuxTraceInfo info) { info = new UCAuxTraceInfo { TraceName = "Oven", YAxisTitle = "degC", SignalID = "GC_OVEN" }; }
    }

    sealed class PlainChromTrace : IUCChromTraceInfo
    {
        public bool WantMultiChannnel { get; set; }
        public bool IsIntegrable { get; set; }
        public bool IsEquidistant { get; set; }
        public string TraceName { get; set; }
        public string DetectorName { get; set; }
        public string YAxisTitle { get; set; }
        public double YAxisMult { get; set; }
    }

    /// <summary>
    /// Also implements the extended trace interface, which carries SignalID. XAxisTitle surfaces as
    /// XUnit on the spectrum signal settings ("nm").
    /// </summary>
    sealed class SpectrumTrace : IUCUVSpectrumTraceInfo, IUCTraceInfoEx
    {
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

    /// <summary>
    /// Builds a component element from the type's absolute assembly location and its full name. For
    /// a nested class the full name contains '+', for example
    /// "ChromeleonGCDriverCMDataHelperTests+TraceModule".
    /// </summary>
    private static string Component(string element, Type type)
    {
        return "<" + element + "><RelativeAssemblyPath>" + type.Assembly.Location + "</RelativeAssemblyPath><ClassName>" +
               type.FullName + "</ClassName></" + element + ">";
    }

    // A package as the driver deploys it: KEY_PackageInfo.xml beside the infrastructure assembly.
    private string Package()
    {
        string driverFolder = Path.GetDirectoryName(typeof(UCCreator).Assembly.Location);
        // "D" plus 32 hex digits gives each test its own package key and folder, so tests never
        // share a definition.
        string key = "D" + Guid.NewGuid().ToString("N");
        string folder = Path.Combine(driverFolder, key);
        Directory.CreateDirectory(folder);
        // Registered right after creation, so Dispose removes the folder even if a later write
        // throws.
        _folders.Add(folder);
        // Declares three categories. GC is a single module with role GCRole, Bare is a module with
        // no role and no traces, and HS is a combined module whose only role sits on its
        // sub-category. The device-settings tests tell these cases apart by Unit: "GCRole", empty
        // string and null.
        File.WriteAllText(Path.Combine(folder, "Def.xml"),
            "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order>" +
            "<ModuleCategory><ID>GC</ID><NameResource>GC2030</NameResource><RoleID>GCRole</RoleID>" + Component("ConfigIF", typeof(TraceModule)) + "</ModuleCategory>" +
            "<ModuleCategory><ID>Bare</ID><NameResource>Bare</NameResource>" + Component("ConfigIF", typeof(PlainModule)) + "</ModuleCategory>" +
            "<CombinedModuleCategory><ID>HS</ID><NameResource>HS20</NameResource>" + Component("CombinedConfigIF", typeof(TraceModule)) +
            "<SubModuleCategory><ID>HSSub</ID><RoleID>HSRole</RoleID></SubModuleCategory></CombinedModuleCategory>" +
            "</PackageDefinition>");
        // The info file is named "<key>_PackageInfo.xml" and holds an absolute Path, so the
        // definition is found regardless of where the folder sits.
        File.WriteAllText(Path.Combine(driverFolder, key + "_PackageInfo.xml"),
            "<PackageInfo><PackageDefinition>Def.xml</PackageDefinition><Path>" + folder + "</Path></PackageInfo>");
        _files.Add(Path.Combine(driverFolder, key + "_PackageInfo.xml"));
        return key;
    }

    // The part reads PropertyMap.xml and HelpTextMap.xml beside itself once per process.
    private static bool _mapsLoaded;

    /// <summary>
    /// Returns text only for "HelpTemp" and null for every other name. This lets the help map show
    /// one resolved text and one fallback to AltText.
    /// </summary>
    sealed class Strings : ResourceManager
    {
        public override string GetString(string name, CultureInfo culture) { return name == "HelpTemp" ? "Oven temperature" : null; }
    }

    private static void LoadMaps()
    {
        if (_mapsLoaded)
            return;
        // The map files must sit in the same folder as the PropertyMapCreator assembly.
        string folder = Path.GetDirectoryName(typeof(PropertyMapCreator).Assembly.Location);
        string propertyMap = Path.Combine(folder, "PropertyMap.xml");
        string helpMap = Path.Combine(folder, "HelpTextMap.xml");
        // The GC/Oven map holds one property, bool, enum and string item, two commands (one with a
        // parameter, one without) and one ignored item. The GC/Empty map has only an empty
        // Properties section, so it separates an empty section from a missing one.
        File.WriteAllText(propertyMap,
            "<PropertyMaps>" +
            "<PropertyMap><PackageKey>GC</PackageKey><UnitID>Oven</UnitID>" +
            "<Properties><Property><DDK>Temperature</DDK><CBM>method@Oven.Temp</CBM></Property></Properties>" +
            "<Bools><Bool><DDK>Ready</DDK><CBM>status@Ready</CBM><TrueLabel>Ready</TrueLabel><FalseLabel>NotReady</FalseLabel></Bool></Bools>" +
            "<Enums><Enum><DDK>Mode</DDK><CBM>method@Mode</CBM><Labels>" +
            "<Label><Name>Split</Name><DDKValue>0</DDKValue><CBMValue>SPL</CBMValue></Label>" +
            "<Label><Name>Splitless</Name><DDKValue>1</DDKValue><CBMValue>SPLESS</CBMValue></Label></Labels></Enum></Enums>" +
            "<Strings><String><DDK>Comment</DDK><CBM>method@Comment</CBM><Length>32</Length></String></Strings>" +
            "<Commands><Command><DDK>Purge</DDK><CBM>config@Purge</CBM><Params><Param><DDKParam>Time</DDKParam><CBMParam>PurgeTime</CBMParam></Param></Params></Command>" +
            "<Command><DDK>Reset</DDK><CBM>config@Reset</CBM></Command></Commands>" +
            "<IgnoredItems><CBM>status@Serial</CBM></IgnoredItems>" +
            "</PropertyMap>" +
            "<PropertyMap><PackageKey>GC</PackageKey><UnitID>Empty</UnitID><Properties /></PropertyMap>" +
            "</PropertyMaps>");
        // Temperature's help comes from the "HelpTemp" resource. Mode's "Missing" resource
        // resolves to null, leaving its AltText as the only text.
        File.WriteAllText(helpMap,
            "<HelpTextMaps><HelpTextMap><PackageKey>GC</PackageKey><UnitID>Oven</UnitID><HelpTexts>" +
            "<HelpText><PropertyID>Temperature</PropertyID><ResourceID>HelpTemp</ResourceID><AltText /></HelpText>" +
            "<HelpText><PropertyID>Mode</PropertyID><ResourceID>Missing</ResourceID><AltText>Injection mode</AltText></HelpText>" +
            "</HelpTexts></HelpTextMap></HelpTextMaps>");
        try
        {
            // These two calls make PropertyMapCreator read both files. The later map tests rely on
            // the maps staying available after the files are deleted below.
            PropertyMapCreator.GetIgnoredItemList("GC", "Oven");
            PropertyMapCreator.GetHelpTextMap(new Strings(), "GC", "Oven");
            _mapsLoaded = true;
        }
        finally
        {
            // Runs even when loading throws, so no map file is left in the assembly folder.
            File.Delete(propertyMap);
            File.Delete(helpMap);
        }
    }

    // A module's method page: Oven { Temp, Ramp { Rate } } and Mode, as its resources hand them out.
    private static Resources MethodResources()
    {
        // Builds the value tree Oven { Temp = 80.5, Ramp { Rate = 10 } }. The top-level key is the
        // first dotted segment of a resource ID.
        var ramp = new UCKeyValueCollection("Ramp").GetInterface();
        ramp.Add(new UCKeyValueInt("Rate", 10).GetInterface());
        var oven = new UCKeyValueCollection("Oven").GetInterface();
        oven.Add(new UCKeyValueDouble("Temp", 80.5).GetInterface());
        oven.Add(ramp);
        var resources = new Resources();
        resources.Values["Oven"] = oven;
        resources.Values["Mode"] = new UCKeyValueString("Mode", "SPL").GetInterface();
        // The description tree mirrors the value tree ID for ID; the name-resolution tests depend
        // on that.
        resources.Descriptions["Oven"] = new IdentGroup("Oven", new Ident("Temp"), new IdentGroup("Ramp", new Ident("Rate")));
        resources.Descriptions["Mode"] = new Ident("Mode");
        return resources;
    }

    private static UCPropertyHelper Helper(Resources resources)
    {
        // Only the "method" identifier is registered, so a name such as "status@Oven" finds no
        // resources.
        return new UCPropertyHelper(new Dictionary<string, IUCResources> { { "method", resources } });
    }

    // ---- jobs ----

    [Fact]
    public void KeyValues_BuiltForAModuleAreFoundAgainByTheirPropertyNames()
    {
        UCPropertyHelper helper = Helper(MethodResources());
        string name = UCPropertyHelper.CreateName(UCResourceIdentifier.Method, "Oven.Ramp.Rate");

        // Resolves only the first dotted segment and returns the whole Oven collection.
        // GetTargetEntryFromUCName then walks the remaining segments inside it.
        IUCKeyValue top = helper.GetUCKeyValue(name);
        var rate = (IUCKeyValueInt)helper.GetTargetEntryFromUCName(top, name);
        // The full name, identifier included, is passed back in; only the part after the top
        // segment selects the child entry.
        var temp = (IUCKeyValueDouble)helper.GetTargetEntryFromUCName(top, "method@Oven.Temp");

        Assert.Equal("method@Oven.Ramp.Rate", name);
        Assert.Equal("Oven", top.ID);
        Assert.Equal(10, rate.Value);
        Assert.Equal(80.5, temp.Value);
        Assert.Equal("SPL", ((IUCKeyValueString)helper.GetUCKeyValue("method@Mode")).Value);
        // Successful lookups write no log lines.
        Assert.Empty(_memory.Logs);
    }

    [Fact]
    public void Resources_DescriptionsGivePropertyNamesThatResolveBackToTheirLeaves()
    {
        Resources resources = MethodResources();
        UCPropertyHelper helper = Helper(resources);

        List<string> names = ResourceExpander.GetPropertyList("method", resources.GetResourceDescriptions(string.Empty));

        Assert.Equal(new[] { "method@Oven.Temp", "method@Oven.Ramp.Rate", "method@Mode" }, names);
        Assert.Equal(new[] { "Temp", "Rate", "Mode" }, names.Select(n => helper.GetTargetDescription(n).ID));
        Assert.Equal(new[] { "method", "method", "method" }, names.Select(UCPropertyHelper.GetIdentifier));
        // The resource ID is the text after '@'.
        Assert.Equal("Oven.Ramp.Rate", UCPropertyHelper.GetResourceID(names[1]));
    }

    [Fact]
    public void DeviceSettings_ReadNameRoleModelAndSignalsFromTheModulesTraceInfos()
    {
        string key = Package();

        // Arguments are the package key, the category ID and the module's config XML.
        var helper = new DeviceSettingsHelper(key, "GC", "<Config><Address>10.0.0.5</Address><Model>GC-2030</Model></Config>");

        // Name comes from the category's NameResource, ID is the category ID, Unit is its RoleID
        // and Model is the config option's ModuleID.
        Assert.Equal("GC2030", helper.Name);
        Assert.Equal("GC", helper.ID);
        Assert.Equal("GCRole", helper.Unit);
        Assert.Equal("GC-2030", helper.Model);
        // Signals are listed chromatogram first, then spectrum, then aux. Each signal's unit is
        // its trace's Y-axis title.
        Assert.Equal(new[] { "GC_FID", "GC_SCAN", "GC_OVEN" }, helper.Signals.Select(s => s.SignalID));
        Assert.Equal(new[] { SignalType.Chromatogram, SignalType.Spectrum, SignalType.Aux }, helper.Signals.Select(s => s.Type).ToArray());
        Assert.Equal(new[] { "FID", "Scan", "Oven" }, helper.Signals.Select(s => s.Name));
        Assert.Equal(new[] { "pA", "mAU", "degC" }, helper.Signals.Select(s => s.Unit));
        Assert.All(helper.Signals, s => Assert.Equal("GC", s.ModuleID));
        Assert.All(helper.Signals, s => Assert.True(s.Enabled));
        Assert.Equal("nm", ((ISpectrumSignalSettings)helper.Signals[1]).XUnit);
        // The static helpers build the module from the package for a single call. They need no
        // helper instance.
        Assert.Equal("10.0.0.5", DeviceSettingsHelper.GetUCConnctionInfo(key, "GC", "<Config><Address>10.0.0.5</Address></Config>"));
        Assert.Equal("GC-X", DeviceSettingsHelper.GetConfigOptions(key, "GC", "<Config><Model>GC-X</Model></Config>").ModuleID);
    }

    [Fact]
    public void PropertyMap_MapsDeviceKitPropertiesToModuleProperties()
    {
        // The map files exist only while LoadMaps runs, so it has to come first.
        LoadMaps();

        GeneralPropertyItem general = Assert.Single(PropertyMapCreator.GetGeneralPropertyMap("GC", "Oven"));
        BoolPropertyItem ready = Assert.Single(PropertyMapCreator.GetBoolPropertyMap("GC", "Oven"));
        EnumPropertyItem mode = Assert.Single(PropertyMapCreator.GetEnumPropertyMap("GC", "Oven"));
        StringPropertyItem comment = Assert.Single(PropertyMapCreator.GetStringPropertyMap("GC", "Oven"));
        List<CommandPropertyItem> commands = PropertyMapCreator.GetCommandMap("GC", "Oven");
        List<HelpTextItem> help = PropertyMapCreator.GetHelpTextMap(new Strings(), "GC", "Oven");

        Assert.Equal("Temperature=method@Oven.Temp", general.DDKName + "=" + general.CBMName);
        Assert.Equal("status@Ready Ready/NotReady", ready.CBMName + " " + ready.TrueLabel + "/" + ready.FalseLabel);
        Assert.Equal(new[] { "Split:0:SPL", "Splitless:1:SPLESS" }, mode.Labels.Select(l => l.Name + ":" + l.DDKValue + ":" + l.CBMValue));
        Assert.Equal(32, comment.Length);
        // ParamNames maps the device-kit parameter name to the module parameter name.
        Assert.Equal("PurgeTime", commands[0].ParamNames["Time"]);
        // A command without Params gets an empty dictionary, not null.
        Assert.Empty(commands[1].ParamNames);
        // An empty AltText element reads as empty text. A null resource string leaves HelpText
        // empty, so only AltText carries Mode's help.
        Assert.Equal(new[] { "Temperature|Oven temperature|", "Mode||Injection mode" },
            help.Select(h => h.PropertyID + "|" + h.HelpText + "|" + h.AlternativeText));
    }

    [Fact]
    public void SendReceive_TheConfigPluginsRequestIsReadBackByTheDriver()
    {
        // Wraps the config XML and request XML into a UCRequest command for module GC;
        // GetCommandXml serialises it.
        string xml = SendReceiveCommand.CreateRequestResponseCommand("GC", "<Config a=\"1\" />", "<Request>Devices</Request>").GetCommandXml();

        var received = new SendReceiveCommand(xml);
        // The received command's Argument holds the request-response XML, which Parse splits back
        // into its two parts.
        ConfigRequestResponse request = ConfigRequestResponse.Parse(received.Argument);

        Assert.Equal(SendReceiveCommandType.UCRequest, received.Command);
        Assert.Equal("GC", received.ModuleID);
        Assert.Equal("<Config a=\"1\" />", request.ConfigXml);
        Assert.Equal("<Request>Devices</Request>", request.XmlRequest);
        // Round-trips of the other two command kinds: the command type survives for CanCreate, and
        // the argument survives for CheckCanCreate.
        Assert.Equal(SendReceiveCommandType.CanCreate, new SendReceiveCommand(SendReceiveCommand.CreateCanCreateCommand("TB1").GetCommandXml()).Command);
        Assert.Equal("TB1", new SendReceiveCommand(SendReceiveCommand.CreateCheckCanCreateCommand("TB1").GetCommandXml()).Argument);
    }

    /// <summary>
    /// Replaces the built-in table formatting for the table IDs it is registered under. It writes
    /// depth, name and row count.
    /// </summary>
    sealed class CountTable : ITableFormatter
    {
        public string FormatTableType(int nestDepth, TableType tableType) { return nestDepth + ":" + tableType.Name + " rows=" + tableType.Row.Length + Environment.NewLine; }
    }

    /// <summary>
    /// ReportFormatter takes report XML text, so the test serialises the object model with
    /// XmlSerializer first.
    /// </summary>
    private static string Serialize(ReportType report)
    {
        using (var writer = new StringWriter())
        {
            new XmlSerializer(typeof(ReportType)).Serialize(writer, report);
            return writer.ToString();
        }
    }

    [Fact]
    public void Report_BuiltWithReportHelperIsFormattedAsIndentedText()
    {
        ReportType report = ReportHelper.CreateReportType("ConfigReportID", "GC-1");
        report.Parameter = new[] { ReportHelper.CreateParameterType("Serial", "Serial", "S123") };
        SectionType oven = ReportHelper.CreateSectionType("Oven", "Column oven");
        ParameterType temp = ReportHelper.CreateParameterType("Temp", "Temperature", "80");
        temp.Unit = "degC";
        oven.Parameter = new[] { temp };
        TableType program = ReportHelper.CreateTableType("Prog", "Program");
        program.Row = new[] { new RowType { RowIndex = 1, Parameter = new[] { ReportHelper.CreateParameterType("Rate", "Rate", "10") } } };
        TableType steps = ReportHelper.CreateTableType("Steps", "Steps");
        steps.Row = new[] { new RowType(), new RowType() };
        oven.Table = new[] { program, steps };
        report.Section = new[] { oven };

        // The dictionary is keyed by table ID, so only "Steps" goes to CountTable. "Prog" has no
        // entry and is formatted by ReportFormatter itself.
        string text = new ReportFormatter(Serialize(report), new Dictionary<string, ITableFormatter> { { "Steps", new CountTable() } }).Format();

        // Indent grows one tab per level: report parameter 1, section 2, its parameters and table
        // titles 3, rows 4 ("Program: 1" from table name and RowIndex), row parameters 5. A
        // parameter line is name, value, space, unit, so Serial without a unit ends in a space.
        // The custom formatter gets depth 2 and its output is not indented.
        Assert.Equal(
            "\tSerial: S123 " + Environment.NewLine +
            "\t\tColumn oven" + Environment.NewLine +
            "\t\t\tTemperature: 80 degC" + Environment.NewLine +
            "\t\t\tProgram" + Environment.NewLine +
            "\t\t\t\tProgram: 1" + Environment.NewLine +
            "\t\t\t\t\tRate: 10" + Environment.NewLine +
            "2:Steps rows=2" + Environment.NewLine, text);
    }

    [Fact]
    public void NextInjection_CopiesEachMatchingInjectorsInjection()
    {
        // Current has injectors INJ1 and INJ2; next has INJ1 and INJ3.
        var current = new UCInjectionInfo { Injectors = new IUCInjectorType[] { new UCInjectorType(new UCInjectionType("1", 1.0), "INJ1"), new UCInjectorType(new UCInjectionType("2", 2.0), "INJ2") } };
        var nextSource = new UCInjectionType("7", 0.5) { SampleID = "S7" };
        var next = new UCInjectionInfo { Injectors = new IUCInjectorType[] { new UCInjectorType(nextSource, "INJ1"), new UCInjectorType(new UCInjectionType("9", 9.0), "INJ3") } };

        // Matches injectors by name. INJ1 receives a copy of next's INJ1 injection. INJ2 has no
        // match and keeps a null NextInjection, INJ3 has no counterpart and is ignored, and
        // current's own injections stay as they were.
        current.SetNextInjection(next);

        IUCInjectorType[] injectors = current.Injectors;
        Assert.Equal(2, injectors.Length);
        Assert.Equal("7", injectors[0].NextInjection.InjectionVial);
        Assert.Equal("S7", injectors[0].NextInjection.SampleID);
        // A separate object, so later changes to next's injection don't reach current.
        Assert.NotSame(next.Injectors[0].Injection, injectors[0].NextInjection);
        Assert.Null(injectors[1].NextInjection);
        Assert.Equal("1", injectors[0].Injection.InjectionVial);
    }

    // ---- rules: property names and lookups ----

    [Fact]
    public void PropertyNames_IdentifierAndResourceIDComeFromTheFirstAt_ProcessNamesCarryThePrefix()
    {
        // Process names put "process_" in front of the identifier text.
        string process = UCPropertyHelper.CreateNameForProcess(UCResourceIdentifier.SystemCheck, "Run");

        Assert.Equal("process_SystemCheck@Run", process);
        Assert.Equal("process_SystemCheck", UCPropertyHelper.GetIdentifier(process));
        // For "A@B@C" only "B" is returned: the segment after the first '@', up to the next one.
        Assert.Equal("B", UCPropertyHelper.GetResourceID("A@B@C"));
        // Without an '@' both parts come back null rather than throwing.
        Assert.Null(UCPropertyHelper.GetResourceID("NoSeparator"));
        Assert.Null(UCPropertyHelper.GetIdentifier("NoSeparator"));
        // ToStringExt's texts follow the enum's declaration order. A value outside the enum throws
        // ArgumentOutOfRangeException.
        Assert.Equal(new[] { "config", "method", "status", "pretreatment", "SystemCheck", "NeedleStrokeSettings", "SolventSetting", "SolventCalculator" },
            Enum.GetValues(typeof(UCResourceIdentifier)).Cast<UCResourceIdentifier>().Select(e => e.ToStringExt()));
        Assert.Throws<ArgumentOutOfRangeException>(() => ((UCResourceIdentifier)99).ToStringExt());
    }

    [Fact]
    public void Lookups_UnknownModuleOrPropertyOrAPathThroughALeaf_GiveNull_AndFailedReadsAreLogged()
    {
        UCPropertyHelper helper = Helper(MethodResources());
        IUCKeyValue oven = helper.GetUCKeyValue("method@Oven");

        // The "status" identifier has no registered resources, so this returns null without
        // logging.
        Assert.Null(helper.GetUCKeyValue("status@Oven"));
        Assert.Null(helper.GetTargetDescription("status@Oven"));
        // Descriptions give null silently both for a path through a leaf and for a missing middle
        // segment.
        Assert.Null(helper.GetTargetDescription("method@Oven.Temp.Deeper"));
        Assert.Null(helper.GetTargetDescription("method@Oven.None.Rate"));
        Assert.Null(helper.GetTargetEntryFromUCName(oven, "method@Oven.None"));
        // A name with only the top segment resolves to the top value itself.
        Assert.Same(oven, helper.GetTargetEntryFromUCName(oven, "method@Oven"));
        Assert.Empty(_memory.Logs);

        // An unknown ID in a known module fails at the resource level and is logged as an Error,
        // with the result's enum name and text.
        Assert.Null(helper.GetUCKeyValue("method@Flow"));
        // Unlike the description lookup, an entry path through a leaf logs an error.
        Assert.Null(helper.GetTargetEntryFromUCName(oven, "method@Oven.Temp.Deeper"));
        Assert.Equal(2, _memory.Logs.Count);
        Assert.StartsWith("Error|[]Failed to get CBM property at Get CBMKeyValue. CBM property name:method@Flow, Error type:UnknownID, Error string:Unknown ID", _memory.Logs[0]);
        Assert.StartsWith("Error|[]Failed to get target entry. abmName:method@Oven.Temp.Deeper", _memory.Logs[1]);
        // Null descriptions give a null list, not an empty one.
        Assert.Null(ResourceExpander.GetPropertyList("method", null));
    }

    [Fact]
    public void KeyValueCollections_ChangeOnlyThroughTheirMethods_AndRemoveTheFirstMatchingID()
    {
        IUCKeyValueCollection collection = new UCKeyValueCollection("Oven").GetInterface();
        collection.AddNewEntry("A");
        collection.AddNewEntry("B");
        // After this the entries are B, A, B.
        collection.InsertNewEntry(0, "B");
        // Writing into the Entries array leaves the collection unchanged; the final assertion
        // proves that Z never appears.
        collection.Entries[0] = new UCKeyValue("Z").GetInterface();

        // Removes only the first B, leaving A, B. The RemoveID call below with an unknown ID does
        // nothing.
        collection.RemoveID("B");
        collection.RemoveID("None");

        Assert.Equal(new[] { "A", "B" }, collection.Entries.Select(e => e.ID));
        collection.Clear();
        Assert.Empty(collection.Entries);
    }

    // ---- rules: resource results and log levels ----

    [Fact]
    public void ResourceResults_SharedWellKnownResults_ParsedByName_UnknownNamesGiveInvalidArgument()
    {
        // The name is parsed against the enum, and the given text becomes ResultString.
        IUCResourceResult parsed = UCResourceResult.Create("AccessDenied", "locked");

        // Create with an enum value always builds a new result, even for OK.
        Assert.NotSame(UCResourceResult.OK, UCResourceResult.Create(EResourceResult.OK));
        Assert.Equal("OK", UCResourceResult.OK.ResultString);
        Assert.Equal(EResourceResult.AccessDenied, parsed.ResourceResult);
        Assert.Equal("locked", parsed.ResultString);
        Assert.Equal("Invalid value", UCResourceResult.Create(EResourceResult.InvalidValue).ResultString);
        // Parsing is case-sensitive, so "accessdenied" and null both fall back to the shared
        // InvalidArgument instance.
        Assert.Same(UCResourceResult.InvalidArgument, UCResourceResult.Create("accessdenied", "x"));
        Assert.Same(UCResourceResult.InvalidArgument, UCResourceResult.Create(null, "x"));
        // An undefined enum value still creates a result, but with a null ResultString.
        Assert.Null(UCResourceResult.Create((EResourceResult)99).ResultString);
    }

    [Fact]
    public void LogErrorCodes_MapToAuditLevelsBySeverity()
    {
        // Grouped by expected level. Information, audit-trail and unknown codes give Message;
        // warning and user-stopped give Warning; aborting the current run gives Error; aborting
        // the sequence, now or after the run, gives Abort.
        var codes = new[]
        {
            ELogErrorCodes.eLogInformationMessage, ELogErrorCodes.eLogDataAuditTrailEntry, ELogErrorCodes.eUnknown,
            ELogErrorCodes.eLogWarningMessage, ELogErrorCodes.eLogAndUserStoppedCurrentRun,
            ELogErrorCodes.eLogAndAbortCurrentRunOnly,
            ELogErrorCodes.eLogAndAbortSequence, ELogErrorCodes.eLogAndAbortSequenceAfterRunCompletes,
        };

        Assert.Equal(
            new[] { EAuditLevel.Message, EAuditLevel.Message, EAuditLevel.Message, EAuditLevel.Warning, EAuditLevel.Warning, EAuditLevel.Error, EAuditLevel.Abort, EAuditLevel.Abort },
            codes.Select(LogErrorCodeConverter.ConvertToEAuditLevel).ToArray());
    }

    // ---- rules: device settings ----

    [Fact]
    public void DeviceSettings_CombinedModuleHasNoUnit_EmptyConfigTakesTheDefaults_NoTraceInterfaceGivesNoSignals()
    {
        string key = Package();

        // No config argument, so the default XML from GetDefaultConfigSettings is used.
        var combined = new DeviceSettingsHelper(key, "HS");
        var bare = new DeviceSettingsHelper(key, "Bare", null);

        Assert.Equal("HS20", combined.Name);
        // The role sits on the sub-category, so Unit is empty string here but null for Bare, whose
        // category has no role at all.
        Assert.Equal(string.Empty, combined.Unit);
        Assert.Equal("<Config><Address>default</Address><Model>GC-D</Model></Config>", combined.Config);
        Assert.Equal("GC-D", combined.Model);
        // Numbering restarts for each trace type, so the FID, spectrum and aux signals each carry
        // TraceNum 1.
        Assert.Equal(3, combined.Signals.Count);
        Assert.Equal(new[] { 1, 1, 1 }, combined.Signals.Select(s => s.TraceNum));
        Assert.Null(bare.Unit);
        // Without trace interfaces Signals stays null rather than becoming an empty list.
        Assert.Null(bare.Signals);
    }

    // ---- rules: property map ----

    [Fact]
    public void PropertyMap_MissingMapOrSectionGivesNull_HelpTextsGiveEmpty_UnmappedLeavesUnknowns()
    {
        LoadMaps();

        // An unknown unit gives null. GC/Empty exists but has no Bools section, so that also gives
        // null.
        Assert.Null(PropertyMapCreator.GetGeneralPropertyMap("GC", "None"));
        Assert.Null(PropertyMapCreator.GetBoolPropertyMap("GC", "Empty"));
        // A present but empty section gives an empty list, which tells it apart from a missing
        // section.
        Assert.Empty(PropertyMapCreator.GetGeneralPropertyMap("GC", "Empty"));
        Assert.Null(PropertyMapCreator.GetIgnoredItemList("GC", "Empty"));
        // Help texts differ: an unknown unit gives an empty list, not null.
        Assert.Empty(PropertyMapCreator.GetHelpTextMap(new Strings(), "GC", "None"));

        // Drops every name mapped as a property, bool, enum, string or command, plus the ignored
        // items. "method@Flow" appears twice and is reported once.
        List<string> unmapped = PropertyMapCreator.GetUnmappedItemList("GC", "Oven",
            new List<string> { "method@Oven.Temp", "status@Ready", "method@Mode", "config@Purge", "status@Serial", "method@Comment", "method@Flow", "method@Flow" });

        Assert.Equal(new[] { "method@Flow" }, unmapped);
        // With no map for the unit, the input names come back unchanged.
        Assert.Equal(new[] { "x", "y" }, PropertyMapCreator.GetUnmappedItemList("GC", "None", new List<string> { "x", "y" }));
    }

    // ---- rules: send/receive commands and reports ----

    [Fact]
    public void SendReceive_IncompleteRequestsAndEmptyArgumentsGiveNull_UnknownCommandsThrow()
    {
        // An empty config XML or an empty module ID yields no command at all.
        Assert.Null(SendReceiveCommand.CreateRequestResponseCommand("GC", "", "<R/>"));
        Assert.Null(SendReceiveCommand.CreateRequestResponseCommand("", "<C/>", "<R/>"));
        // An empty argument makes GetCommandXml return null.
        Assert.Null(new SendReceiveCommand("GC", SendReceiveCommandType.UCCommand, "").GetCommandXml());

        // Empty XML parses as AutoConfig with an empty module ID.
        var empty = new SendReceiveCommand("");
        Assert.Equal(SendReceiveCommandType.AutoConfig, empty.Command);
        Assert.Equal(string.Empty, empty.ModuleID);

        // The element shape is accepted; only the unrecognised command id causes the
        // ArgumentException.
        Assert.Throws<ArgumentException>(() => new SendReceiveCommand("<S><Command id=\"Other\" ModuleID=\"GC\">x</Command></S>"));
        // A request-response with ConfigXml but no request element throws NullReferenceException
        // from Parse.
        Assert.Throws<NullReferenceException>(() => ConfigRequestResponse.Parse("<ConfigRequestResponse><ConfigXml /></ConfigRequestResponse>"));
    }

    [Fact]
    public void Report_EmptyOrForeignOrBrokenXmlGivesEmptyTextAndLogs()
    {
        ReportType noRows = ReportHelper.CreateReportType("R", "GC");
        // A table with no rows makes Format fail and return empty text.
        noRows.Table = new[] { ReportHelper.CreateTableType("T", "Table") };

        Assert.Equal("", new ReportFormatter("", new Dictionary<string, ITableFormatter>()).Format());
        Assert.Equal("", new ReportFormatter("<Other />", new Dictionary<string, ITableFormatter>()).Format());
        Assert.Equal("", new ReportFormatter(Serialize(noRows), new Dictionary<string, ITableFormatter>()).Format());

        // The seven levels span all three Format calls. Indexes 2 and 5 pin where the
        // deserialisation failure and the Format exception fall, so adding or removing a log line
        // in ReportFormatter shifts them.
        Assert.Equal(new[] { "Error", "Info", "Error", "Trace", "Info", "Error", "Info" }, _memory.Logs.Select(l => l.Split('|')[0]));
        Assert.Contains("Failed to deserialize reportXML.", _memory.Logs[2]);
        Assert.Contains("Exception occured at Format() method", _memory.Logs[5]);
    }
}
