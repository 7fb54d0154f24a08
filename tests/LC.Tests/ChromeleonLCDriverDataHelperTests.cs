/*
 * Checks the LC driver's data helpers: property names and lookups through UCPropertyHelper,
 * resource expansion, device settings read from a package's config interface, property and
 * help-text maps, send/receive command XML, report formatting, injection info, audit levels, key
 * value collections and resource results. Each test instance points NLog's process-wide
 * configuration at a memory target, so tests can assert exact log lines. Dispose removes that
 * configuration and deletes the files the test wrote. Package writes a package info file beside
 * the infrastructure assembly and briefly swaps in a test package definition. LoadMaps writes both
 * map files, forces one read and deletes them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml.Linq;
using System.Xml.Serialization;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.DataHelper.DDKProperties;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl;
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
using EAuditLevel = Calvetix.ChromeleonLCDriver.Infrastructure.EAuditLevel;

// UCPropertyHelper and ReportFormatter log through NLog's process-wide configuration.
[Collection("LC NLog configuration")]
public class ChromeleonLCDriverDataHelperTests : IDisposable
{
    /// <summary>
    /// Collects each log event as "level|message"; tests compare the count, the order and the exact
    /// text of these lines.
    /// </summary>
    private readonly MemoryTarget _memory;
    /// <summary>
    /// Package info files written by Package, deleted in Dispose.
    /// </summary>
    private readonly List<string> _files = new List<string>();

    public ChromeleonLCDriverDataHelperTests()
    {
        // A rule for every logger from Trace upward sends everything to the memory target.
        // Assigning LogManager.Configuration replaces the process-wide setup, which is why the
        // class sits in a shared collection so it does not run in parallel with others.
        var config = new LoggingConfiguration();
        _memory = new MemoryTarget("mem") { Layout = "${level}|${message}" };
        config.AddTarget(_memory);
        config.LoggingRules.Add(new LoggingRule("*", LogLevel.Trace, _memory));
        LogManager.Configuration = config;
    }

    public void Dispose()
    {
        // Clearing the configuration stops later tests from logging into this instance's target.
        LogManager.Configuration = null;
        foreach (string file in _files)
            File.Delete(file);
    }

    // ---- module stand-ins: a module's resources and its config interface ----

    class Ident : IUCKeyIdentification
    {
        /// <summary>
        /// Description of a single setting; Name is the same as ID.
        /// </summary>
        public Ident(string id) { ID = id; }
        public string ID { get; private set; }
        public string Name { get { return ID; } }
    }

    /// <summary>
    /// Description of a struct; Entries can nest further groups.
    /// </summary>
    sealed class IdentGroup : Ident, IUCKeyIdentificationCollection
    {
        public IdentGroup(string id, params IUCKeyIdentification[] entries) : base(id) { Entries = entries; }
        public IUCKeyIdentification[] Entries { get; private set; }
    }

    /// <summary>
    /// In-memory method resources. Only reads by ID and description lookups work. Every other
    /// member throws NotSupportedException, so a helper that relied on them would fail these tests.
    /// </summary>
    sealed class Resources : IUCResourceDescriptions
    {
        public readonly Dictionary<string, IUCKeyValue> Values = new Dictionary<string, IUCKeyValue>();
        public readonly Dictionary<string, IUCKeyIdentification> Descriptions = new Dictionary<string, IUCKeyIdentification>();

        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            // An unknown ID gives an UnknownID result; UCPropertyHelper logs it (test at 952).
            return Values.TryGetValue(id, out value) ? UCResourceResult.OK : UCResourceResult.Create(EResourceResult.UnknownID);
        }
        public IUCKeyIdentification GetResourceDescription(string id)
        {
            IUCKeyIdentification one;
            // An unknown ID gives null, with no result object.
            return Descriptions.TryGetValue(id, out one) ? one : null;
        }
        /// <summary>
        /// The category is ignored; all descriptions are returned.
        /// </summary>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory) { return Descriptions.Values.ToArray(); }
        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { return ids.Select(GetResourceDescription).ToArray(); }
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value) { throw new NotSupportedException(); }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollback, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult CheckResource(string id) { throw new NotSupportedException(); }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { throw new NotSupportedException(); }
    }

    // A detector's config interface: the config XML holds its address and model.
    public class PlainModule : IUCConfigIFBase
    {
        /// <summary>
        /// Both events are never raised.
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        /// <summary>
        /// The parsed config, null until SetConfigSettings runs. GetConnectionInfo and
        /// GetConfigOptions read it, so a config must be set before either is called.
        /// </summary>
        protected XElement Settings;

        /// <summary>
        /// The defaults that the device settings use when no config is given (test at 1010).
        /// </summary>
        public void GetDefaultConfigSettings(out string xml) { xml = "<Config><Address>default</Address><Model>SPD-D</Model></Config>"; }
        public void SetConfigSettings(string xml) { Settings = XElement.Parse(xml); }
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new Calvetix.LCDriver.DataHelper.UCConnectionInfo { Address = (string)Settings.Element("Address") }; }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        /// <summary>
        /// The config's Model is reported as the options' ModuleID, which the test at 812 reads
        /// back.
        /// </summary>
        public void GetConfigOptions(out IUCConfigOptions options) { options = new Calvetix.LCDriver.DataHelper.UCConfigOptions { ModuleID = (string)Settings.Element("Model") }; }
    }

    /// <summary>
    /// One class serves every trace-info interface, including IUCTraceInfoEx, so it can carry a
    /// SignalID.
    /// </summary>
    public class TraceInfo : IUCChromTraceInfo, IUCUVSpectrumTraceInfo, IUCAuxTraceInfo, IUCTraceInfoEx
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

    // A chromatogram trace info without the extended signal identification.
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

    // Two chromatograms (the first without IUCTraceInfoEx), one spectrum, one aux trace.
    public sealed class TraceModule : PlainModule, IUCConfigIFChromTrace, IUCConfigIFUVSpectrumTrace, IUCConfigIFAuxTrace
    {
        /// <summary>
        /// Two chromatogram traces; only trace 2 carries a signal ID.
        /// </summary>
        public int GetTotalNumberOfChromTraces() { return 2; }
        public void GetChromTraceInfo(int n, out IUCChromTraceInfo info)
        {
            // Trace number 2 gets the extended info; any other number, here 1, gets the plain
            // trace without a signal ID.
            info = n == 2 ? new TraceInfo { TraceName = "Ch1", YAxisTitle = "mAU", SignalID = "UV_CH1" } : (IUCChromTraceInfo)new PlainChromTrace { TraceName = "Ch0" };
        }
        public int GetTotalNumberOfUVSpectrumTraces() { return 1; }
        public void GetUVSpectrumTraceInfo(int n, out IUCUVSpectrumTraceInfo info) { info = new TraceInfo { TraceName = "3D", YAxisTitle = "mAU", XAxisTitle = "nm", SignalID = "PDA_3D" }; }
        public int GetTotalNumberOfAuxTraces() { return 1; }
        public void GetAuxTraceInfo(int n, out IUCAuxTraceInfo info) { info = new TraceInfo { TraceName = "CellTemp", YAxisTitle = "degC", SignalID = "UV_TEMP" }; }
    }

    /// <summary>
    /// Names a component by this test assembly's local file path and the class's full name, so the
    /// package can load it. Nothing is escaped.
    /// </summary>
    private static string Component(string element, Type type)
    {
        return "<" + element + "><RelativeAssemblyPath>" + new Uri(type.Assembly.CodeBase).LocalPath + "</RelativeAssemblyPath><ClassName>" +
               type.FullName + "</ClassName></" + element + ">";
    }

    // A package as the driver deploys it: KEY_PackageInfo.xml beside the infrastructure assembly
    // names the package assembly (this test assembly, whose IPackage hands out the definition).
    private string Package()
    {
        // The package info has to sit in the infrastructure assembly's folder to be found.
        string driverFolder = Path.GetDirectoryName(typeof(UCCreator).Assembly.Location);
        // A new key for every call, so the definition cached under an earlier key is never reused.
        string key = "T080_" + Guid.NewGuid().ToString("N");
        string info = Path.Combine(driverFolder, key + "_PackageInfo.xml");
        // Points the package definition at this test assembly and its folder.
        File.WriteAllText(info, "<PackageInfo><PackageDefinition>LC.Tests.dll</PackageDefinition><Path>" +
            Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath) + "</Path></PackageInfo>");
        _files.Add(info);
        string previous = LCInfrastructureTestPackage.Xml;
        // UV uses TraceModule with role DET, Bare uses PlainModule with role NONE, and the
        // combined category LCi uses TraceModule with one sub-category.
        LCInfrastructureTestPackage.Xml =
            "<PackageDefinition><NameResource>LC</NameResource><Order>1</Order>" +
            "<ModuleCategory><ID>UV</ID><NameResource>UVD</NameResource><RoleID>DET</RoleID>" + Component("ConfigIF", typeof(TraceModule)) + "</ModuleCategory>" +
            "<ModuleCategory><ID>Bare</ID><NameResource>Bare</NameResource><RoleID>NONE</RoleID>" + Component("ConfigIF", typeof(PlainModule)) + "</ModuleCategory>" +
            "<CombinedModuleCategory><ID>LCi</ID><NameResource>LCi</NameResource><CombinedConfigUI/>" + Component("CombinedConfigIF", typeof(TraceModule)) +
            "<SubModuleCategory><ID>LCiUV</ID><NameResource>Sub</NameResource><RoleID>SUB</RoleID></SubModuleCategory></CombinedModuleCategory>" +
            "</PackageDefinition>";
        try
        {
            Assert.NotNull(PackageDefinitionFactory.GetPackage(key)); // read once, then cached per key
        }
        finally
        {
            // The previous definition is restored even if the read fails, so other tests see it
            // unchanged.
            LCInfrastructureTestPackage.Xml = previous;
        }
        return key;
    }

    // The part reads PropertyMap.xml and HelpTextMap.xml beside itself once per process.
    private static bool _mapsLoaded;

    sealed class Strings : ResourceManager
    {
        /// <summary>
        /// Only "HelpWave" resolves; every other name gives null, so that help entry falls back to
        /// its alternative text.
        /// </summary>
        public override string GetString(string name, CultureInfo culture) { return name == "HelpWave" ? "Detection wavelength" : null; }
    }

    private static void LoadMaps()
    {
        // The maps are read once per process, so writing and loading them again would have no
        // effect.
        if (_mapsLoaded)
            return;
        string folder = Path.GetDirectoryName(typeof(PropertyMapCreator).Assembly.Location);
        string propertyMap = Path.Combine(folder, "PropertyMap.xml");
        string helpMap = Path.Combine(folder, "HelpTextMap.xml");
        // The UV map has one entry of each kind (property, bool, enum, string), two commands and
        // one ignored item. The "Empty" map has only an empty Properties section.
        File.WriteAllText(propertyMap,
            "<PropertyMaps>" +
            "<PropertyMap><PackageKey>LC</PackageKey><UnitID>UV</UnitID>" +
            "<Properties><Property><DDK>Wavelength</DDK><CBM>method@Detector.Wavelength</CBM></Property></Properties>" +
            "<Bools><Bool><DDK>Lamp</DDK><CBM>status@Lamp</CBM><TrueLabel>On</TrueLabel><FalseLabel>Off</FalseLabel></Bool></Bools>" +
            "<Enums><Enum><DDK>Polarity</DDK><CBM>method@Polarity</CBM><Labels>" +
            "<Label><Name>Plus</Name><DDKValue>0</DDKValue><CBMValue>POS</CBMValue></Label>" +
            "<Label><Name>Minus</Name><DDKValue>1</DDKValue><CBMValue>NEG</CBMValue></Label></Labels></Enum></Enums>" +
            "<Strings><String><DDK>Comment</DDK><CBM>method@Comment</CBM><Length>16</Length></String></Strings>" +
            "<Commands><Command><DDK>AutoZero</DDK><CBM>config@AutoZero</CBM><Params><Param><DDKParam>Delay</DDKParam><CBMParam>ZeroDelay</CBMParam></Param></Params></Command>" +
            "<Command><DDK>Reset</DDK><CBM>config@Reset</CBM></Command></Commands>" +
            "<IgnoredItems><CBM>status@Serial</CBM></IgnoredItems>" +
            "</PropertyMap>" +
            "<PropertyMap><PackageKey>LC</PackageKey><UnitID>Empty</UnitID><Properties /></PropertyMap>" +
            "</PropertyMaps>");
        // Wavelength's help comes from a resource. Polarity names a resource that does not resolve
        // and carries alternative text.
        File.WriteAllText(helpMap,
            "<HelpTextMaps><HelpTextMap><PackageKey>LC</PackageKey><UnitID>UV</UnitID><HelpTexts>" +
            "<HelpText><PropertyID>Wavelength</PropertyID><ResourceID>HelpWave</ResourceID><AltText /></HelpText>" +
            "<HelpText><PropertyID>Polarity</PropertyID><ResourceID>Missing</ResourceID><AltText>Signal polarity</AltText></HelpText>" +
            "</HelpTexts></HelpTextMap></HelpTextMaps>");
        try
        {
            // These two calls force both files to be read while they exist. The flag is set only
            // after both reads succeed.
            PropertyMapCreator.GetIgnoredItemList("LC", "UV");
            PropertyMapCreator.GetHelpTextMap(new Strings(), "LC", "UV");
            _mapsLoaded = true;
        }
        finally
        {
            // The files are deleted even if a read fails.
            File.Delete(propertyMap);
            File.Delete(helpMap);
        }
    }

    // A detector's method page: Detector { Wavelength, Time { Stop } } and Polarity.
    private static Resources MethodResources()
    {
        // The struct Time with the member Stop 30.
        var time = new UCKeyValueCollection("Time").GetInterface();
        time.Add(new UCKeyValueInt("Stop", 30).GetInterface());
        // Detector holds Wavelength 254, Lamp true and the nested Time.
        var detector = new UCKeyValueCollection("Detector").GetInterface();
        detector.Add(new UCKeyValueDouble("Wavelength", 254.0).GetInterface());
        detector.Add(new UCKeyValueBool("Lamp", true).GetInterface());
        detector.Add(time);
        var resources = new Resources();
        resources.Values["Detector"] = detector;
        resources.Values["Polarity"] = new UCKeyValueString("Polarity", "POS").GetInterface();
        // The descriptions mirror the value nesting: Detector holds Time holds Stop, and Polarity
        // is simple.
        resources.Descriptions["Detector"] = new IdentGroup("Detector", new Ident("Wavelength"), new Ident("Lamp"), new IdentGroup("Time", new Ident("Stop")));
        resources.Descriptions["Polarity"] = new Ident("Polarity");
        return resources;
    }

    private static UCPropertyHelper Helper(Resources resources)
    {
        // The resources are keyed by the identifier "method", so only names that start with
        // "method@" resolve.
        return new UCPropertyHelper(new Dictionary<string, IUCResources> { { "method", resources } });
    }

    // ---- jobs ----

    [Fact]
    public void KeyValues_BuiltForAModuleAreFoundAgainByTheirPropertyNames()
    {
        UCPropertyHelper helper = Helper(MethodResources());
        // CreateName joins the identifier and the resource ID with "@".
        string name = UCPropertyHelper.CreateName(UCResourceIdentifier.Method, "Detector.Time.Stop");

        // GetUCKeyValue returns the top-level value, whose ID is the part of the resource ID
        // before the first dot.
        IUCKeyValue top = helper.GetUCKeyValue(name);
        // GetTargetEntryFromUCName walks the remaining dotted members down from the top value
        // given.
        var stop = (IUCKeyValueInt)helper.GetTargetEntryFromUCName(top, name);
        var lamp = (IUCKeyValueBool)helper.GetTargetEntryFromUCName(top, "method@Detector.Lamp");

        Assert.Equal("method@Detector.Time.Stop", name);
        Assert.Equal("Detector", top.ID);
        Assert.Equal(30, stop.Value);
        Assert.True(lamp.Value);
        Assert.Equal(254.0, ((IUCKeyValueDouble)helper.GetTargetEntryFromUCName(top, "method@Detector.Wavelength")).Value);
        Assert.Equal("POS", ((IUCKeyValueString)helper.GetUCKeyValue("method@Polarity")).Value);
        // Successful lookups write nothing to the log.
        Assert.Empty(_memory.Logs);
    }

    [Fact]
    public void Resources_DescriptionsGivePropertyNamesThatResolveBackToTheirLeaves()
    {
        Resources resources = MethodResources();
        UCPropertyHelper helper = Helper(resources);

        // GetPropertyList flattens the nested descriptions depth-first into leaf names prefixed
        // with the identifier and "@".
        List<string> names = ResourceExpander.GetPropertyList("method", resources.GetResourceDescriptions(string.Empty));

        Assert.Equal(new[] { "method@Detector.Wavelength", "method@Detector.Lamp", "method@Detector.Time.Stop", "method@Polarity" }, names);
        // Each flattened name resolves back to the description of its own leaf.
        Assert.Equal(new[] { "Wavelength", "Lamp", "Stop", "Polarity" }, names.Select(n => helper.GetTargetDescription(n).ID));
        Assert.All(names, n => Assert.Equal("method", UCPropertyHelper.GetIdentifier(n)));
        Assert.Equal("Detector.Time.Stop", UCPropertyHelper.GetResourceID(names[2]));
    }

    [Fact]
    public void DeviceSettings_TraceInfosOfTheModuleBecomeSignals()
    {
        string key = Package();

        // The arguments are the package key, the module category ID and a config XML.
        var helper = new DeviceSettingsHelper(key, "UV", "<Config><Address>192.168.0.5</Address><Model>SPD-20A</Model></Config>");

        Assert.Equal("name:UVD", helper.Name);
        Assert.Equal("UV", helper.ID);
        Assert.Equal("DET", helper.Unit);
        Assert.Equal("SPD-20A", helper.Model);
        // The first chromatogram has no signal ID and is left out. The rest follow the order
        // chromatogram, spectrum, aux.
        Assert.Equal(new[] { "UV_CH1", "PDA_3D", "UV_TEMP" }, helper.Signals.Select(s => s.SignalID));
        Assert.Equal(new[] { SignalType.Chromatogram, SignalType.Spectrum, SignalType.Aux }, helper.Signals.Select(s => s.Type).ToArray());
        Assert.Equal(new[] { "Ch1", "3D", "CellTemp" }, helper.Signals.Select(s => s.Name));
        Assert.Equal(new[] { "mAU", "mAU", "degC" }, helper.Signals.Select(s => s.Unit));
        Assert.All(helper.Signals, s => Assert.Equal("UV", s.ModuleID));
        Assert.All(helper.Signals, s => Assert.True(s.Enabled));
        Assert.Equal("nm", ((ISpectrumSignalSettings)helper.Signals[1]).XUnit);
        // The static helpers read a config passed in directly, without building a helper.
        Assert.Equal("192.168.0.5", DeviceSettingsHelper.GetUCConnctionInfo(key, "UV", "<Config><Address>192.168.0.5</Address></Config>"));
        Assert.Equal("SPD-M", DeviceSettingsHelper.GetConfigOptions(key, "UV", "<Config><Model>SPD-M</Model></Config>").ModuleID);
    }

    [Fact]
    public void PropertyMap_MapsDeviceKitPropertiesToModuleProperties()
    {
        LoadMaps();

        // Assert.Single checks that the UV map has exactly one entry of each of these kinds.
        GeneralPropertyItem general = Assert.Single(PropertyMapCreator.GetGeneralPropertyMap("LC", "UV"));
        BoolPropertyItem lamp = Assert.Single(PropertyMapCreator.GetBoolPropertyMap("LC", "UV"));
        EnumPropertyItem polarity = Assert.Single(PropertyMapCreator.GetEnumPropertyMap("LC", "UV"));
        StringPropertyItem comment = Assert.Single(PropertyMapCreator.GetStringPropertyMap("LC", "UV"));
        List<CommandPropertyItem> commands = PropertyMapCreator.GetCommandMap("LC", "UV");
        List<HelpTextItem> help = PropertyMapCreator.GetHelpTextMap(new Strings(), "LC", "UV");

        Assert.Equal("Wavelength=method@Detector.Wavelength", general.DDKName + "=" + general.CBMName);
        Assert.Equal("status@Lamp On/Off", lamp.CBMName + " " + lamp.TrueLabel + "/" + lamp.FalseLabel);
        Assert.Equal(new[] { "Plus:0:POS", "Minus:1:NEG" }, polarity.Labels.Select(l => l.Name + ":" + l.DDKValue + ":" + l.CBMValue));
        Assert.Equal(16, comment.Length);
        Assert.Equal("ZeroDelay", commands[0].ParamNames["Delay"]);
        Assert.Empty(commands[1].ParamNames);
        // Wavelength has resource text and no alternative. Polarity's resource does not resolve,
        // so its help text is empty and its alternative text is kept.
        Assert.Equal(new[] { "Wavelength|Detection wavelength|", "Polarity||Signal polarity" },
            help.Select(h => h.PropertyID + "|" + h.HelpText + "|" + h.AlternativeText));
    }

    [Fact]
    public void SendReceive_TheConfigPagesRequestIsReadBackByTheDriver()
    {
        var request = new ConfigRequestResponse { ConfigXml = "<Config a=\"1\" />", XmlRequest = "<Request>Lamp</Request>" };
        // The request is serialized into the argument of a UCRequest command addressed to module
        // "UV".
        string xml = new SendReceiveCommand("UV", SendReceiveCommandType.UCRequest, request.ToXmlString()).GetCommandXml();

        var received = new SendReceiveCommand(xml);
        // The command XML round-trips, and the argument parses back into the same config and
        // request strings.
        ConfigRequestResponse read = ConfigRequestResponse.Parse(received.Argument);

        Assert.Equal(SendReceiveCommandType.UCRequest, received.Command);
        Assert.Equal("UV", received.ModuleID);
        Assert.Equal("<Config a=\"1\" />", read.ConfigXml);
        Assert.Equal("<Request>Lamp</Request>", read.XmlRequest);
        var canCreate = new SendReceiveCommand(SendReceiveCommand.CreateCanCreateCommand("TB1").GetCommandXml());
        Assert.Equal(SendReceiveCommandType.CanCreate, canCreate.Command);
        Assert.Equal("TB1", canCreate.Argument);
        // The CanCreate command carries TB1 as its argument and has no module ID.
        Assert.Equal(string.Empty, canCreate.ModuleID);
        Assert.Equal(SendReceiveCommandType.AutoConfig, new SendReceiveCommand(SendReceiveCommand.CreateAutoConfigCommand("<Auto/>").GetCommandXml()).Command);
    }

    /// <summary>
    /// A custom formatter for tables named "Steps". It writes the nesting depth, the table name and
    /// the row count, without indentation.
    /// </summary>
    sealed class CountTable : ITableFormatter
    {
        public string FormatTableType(int nestDepth, TableType tableType) { return nestDepth + ":" + tableType.Name + " rows=" + tableType.Row.Length + Environment.NewLine; }
    }

    /// <summary>
    /// Serialized with XmlSerializer, the form in which ReportFormatter takes its input.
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
        ReportType report = ReportHelper.CreateReportType("ConfigReportID", "LC-1");
        report.Parameter = new[] { ReportHelper.CreateParameterType("Serial", "Serial", "S123") };
        SectionType uv = ReportHelper.CreateSectionType("UV", "Detector");
        ParameterType wave = ReportHelper.CreateParameterType("Wave", "Wavelength", "254");
        wave.Unit = "nm";
        uv.Parameter = new[] { wave };
        TableType signals = ReportHelper.CreateTableType("Signals", "Signals");
        ParameterType factor = ReportHelper.CreateParameterType("Factor", "Factor", "1.0");
        factor.Unit = "x";
        signals.Row = new[] { new RowType { RowIndex = 1, Parameter = new[] { ReportHelper.CreateParameterType("SignalName", "", "Ch1"), factor } } };
        TableType steps = ReportHelper.CreateTableType("Steps", "Steps");
        steps.Row = new[] { new RowType(), new RowType() };
        uv.Table = new[] { signals, steps };
        report.Section = new[] { uv };

        // Only the "Steps" table uses the custom formatter; every other table uses the built-in
        // layout.
        string text = new ReportFormatter(Serialize(report), new Dictionary<string, ITableFormatter> { { "Steps", new CountTable() } }).Format();

        // Indentation is one tab per level. Report and section parameters print "value unit",
        // which leaves a trailing space when there is no unit. Table rows print their unnamed
        // parameter as a heading and "valueunit" below it with no space. The custom Steps line
        // gets no tabs and shows depth 2.
        Assert.Equal(
            "\tSerial: S123 " + Environment.NewLine +
            "\t\tDetector" + Environment.NewLine +
            "\t\t\tWavelength: 254 nm" + Environment.NewLine +
            "\t\t\tSignals" + Environment.NewLine +
            "\t\t\t\tCh1" + Environment.NewLine +
            "\t\t\t\t\tFactor: 1.0x" + Environment.NewLine +
            "2:Steps rows=2" + Environment.NewLine, text);
    }

    [Fact]
    public void NextInjection_CopiesEachMatchingInjectorsInjection()
    {
        var current = new UCInjectionInfo { Injectors = new IUCInjectorType[] { new UCInjectorType(new UCInjectionType("1", 1.0), "L"), new UCInjectorType(new UCInjectionType("2", 2.0), "R") } };
        var nextSource = new UCInjectionType("7", 0.5) { SampleID = "S7" };
        var next = new UCInjectionInfo { Injectors = new IUCInjectorType[] { new UCInjectorType(nextSource, "L"), new UCInjectorType(new UCInjectionType("9", 9.0), "X") } };

        // Injectors are matched by their name. L gets a copy of the next L injection, R has no
        // match and keeps no next injection, and X in the next info is ignored.
        current.SetNextInjection(next);

        IUCInjectorType[] injectors = current.Injectors;
        Assert.Equal(2, injectors.Length);
        Assert.Equal("7", injectors[0].NextInjection.InjectionVial);
        Assert.Equal("S7", injectors[0].NextInjection.SampleID);
        // The next injection is copied, not shared with the source object.
        Assert.NotSame(next.Injectors[0].Injection, injectors[0].NextInjection);
        Assert.Null(injectors[1].NextInjection);
        // The current injection is unchanged by setting the next one.
        Assert.Equal("1", injectors[0].Injection.InjectionVial);
    }

    [Fact]
    public void LogErrorCodes_MapToAuditLevelsBySeverity()
    {
        var codes = new[]
        {
            ELogErrorCodes.eLogInformationMessage, ELogErrorCodes.eLogDataAuditTrailEntry, ELogErrorCodes.eUnknown,
            ELogErrorCodes.eLogWarningMessage, ELogErrorCodes.eLogAndUserStoppedCurrentRun,
            ELogErrorCodes.eLogAndAbortCurrentRunOnly,
            ELogErrorCodes.eLogAndAbortSequence, ELogErrorCodes.eLogAndAbortSequenceAfterRunCompletes,
        };

        // Information, audit trail and unknown map to Message; warning and user stop map to
        // Warning; aborting the run maps to Error; aborting the sequence, now or after the run,
        // maps to Abort.
        Assert.Equal(
            new[] { EAuditLevel.Message, EAuditLevel.Message, EAuditLevel.Message, EAuditLevel.Warning, EAuditLevel.Warning, EAuditLevel.Error, EAuditLevel.Abort, EAuditLevel.Abort },
            codes.Select(LogErrorCodeConverter.ConvertToEAuditLevel).ToArray());
    }

    // ---- rules: property names and lookups ----

    [Fact]
    public void PropertyNames_IdentifierAndResourceIDComeFromTheFirstAt_ProcessNamesCarryThePrefix()
    {
        // Process identifiers get the prefix "process_" before the name from ToStringExt.
        string process = UCPropertyHelper.CreateNameForProcess(UCResourceIdentifier.SolventCalculator, "Usage");

        Assert.Equal("process_SolventCalculator@Usage", process);
        Assert.Equal("process_SolventCalculator", UCPropertyHelper.GetIdentifier(process));
        Assert.Equal("B", UCPropertyHelper.GetResourceID("A@B@C"));
        // Without any "@", both the resource ID and the identifier are null.
        Assert.Null(UCPropertyHelper.GetResourceID("NoSeparator"));
        Assert.Null(UCPropertyHelper.GetIdentifier("NoSeparator"));
        // ToStringExt gives these names in the enum's declared order.
        Assert.Equal(new[] { "config", "method", "status", "pretreatment", "SystemCheck", "NeedleStrokeSettings", "SolventSetting", "SolventCalculator" },
            Enum.GetValues(typeof(UCResourceIdentifier)).Cast<UCResourceIdentifier>().Select(e => e.ToStringExt()));
        // An undefined enum value throws ArgumentOutOfRangeException.
        Assert.Throws<ArgumentOutOfRangeException>(() => ((UCResourceIdentifier)99).ToStringExt());
    }

    [Fact]
    public void Lookups_UnknownModuleOrPropertyOrAPathThroughALeaf_GiveNull_AndFailedReadsAreLogged()
    {
        UCPropertyHelper helper = Helper(MethodResources());
        IUCKeyValue detector = helper.GetUCKeyValue("method@Detector");

        // An unknown identifier gives null without logging. So do description paths through a leaf
        // or a missing member, and an entry path to a missing member.
        Assert.Null(helper.GetUCKeyValue("status@Detector"));
        Assert.Null(helper.GetTargetDescription("status@Detector"));
        Assert.Null(helper.GetTargetDescription("method@Detector.Lamp.Deeper"));
        Assert.Null(helper.GetTargetDescription("method@Detector.None.Stop"));
        Assert.Null(helper.GetTargetEntryFromUCName(detector, "method@Detector.None"));
        // A name that stops at the top value returns that same value.
        Assert.Same(detector, helper.GetTargetEntryFromUCName(detector, "method@Detector"));
        Assert.Empty(_memory.Logs);

        // Two failures are logged: an unknown resource ID under a known identifier, with the
        // result's type and text, and an entry path that runs through a leaf.
        Assert.Null(helper.GetUCKeyValue("method@Flow"));
        Assert.Null(helper.GetTargetEntryFromUCName(detector, "method@Detector.Lamp.Deeper"));
        Assert.Equal(2, _memory.Logs.Count);
        Assert.Equal("Error|Failed to get CBM property at Get CBMKeyValue. CBM property name:method@Flow, Error type:UnknownID, Error string:Unknown ID", _memory.Logs[0]);
        Assert.Equal("Error|Failed to get target entry. abmName:method@Detector.Lamp.Deeper", _memory.Logs[1]);
        // Null descriptions give a null list.
        Assert.Null(ResourceExpander.GetPropertyList("method", null));
    }

    [Fact]
    public void KeyValueCollections_ChangeOnlyThroughTheirMethods_AndRemoveTheFirstMatchingID()
    {
        IUCKeyValueCollection collection = new UCKeyValueCollection("Time").GetInterface();
        collection.AddNewEntry("A");
        collection.AddNewEntry("B");
        // After these calls the entries are B, A, B.
        collection.InsertNewEntry(0, "B");
        // Assigning into Entries does not change the collection, so it stays B, A, B.
        collection.Entries[0] = new UCKeyValue("Z").GetInterface();

        // RemoveID removes only the first B, leaving A, B. Removing an unknown ID changes nothing.
        collection.RemoveID("B");
        collection.RemoveID("None");

        Assert.Equal(new[] { "A", "B" }, collection.Entries.Select(e => e.ID));
        collection.Clear();
        Assert.Empty(collection.Entries);
    }

    // ---- rules: resource results ----

    [Fact]
    public void ResourceResults_SharedWellKnownResults_ParsedByName_UnknownNamesGiveInvalidArgument()
    {
        IUCResourceResult parsed = UCResourceResult.Create("AccessDenied", "locked");

        // OK is one shared instance, but Create(OK) builds a new one.
        Assert.NotSame(UCResourceResult.OK, UCResourceResult.Create(EResourceResult.OK));
        Assert.Equal("OK", UCResourceResult.OK.ResultString);
        Assert.Equal(EResourceResult.AccessDenied, parsed.ResourceResult);
        Assert.Equal("locked", parsed.ResultString);
        Assert.Equal("Invalid value", UCResourceResult.Create(EResourceResult.InvalidValue).ResultString);
        // Names are matched with exact case. An unmatched name or a null name gives the shared
        // InvalidArgument instance.
        Assert.Same(UCResourceResult.InvalidArgument, UCResourceResult.Create("accessdenied", "x"));
        Assert.Same(UCResourceResult.InvalidArgument, UCResourceResult.Create(null, "x"));
        // An undefined enum value gives a result with no text.
        Assert.Null(UCResourceResult.Create((EResourceResult)99).ResultString);
    }

    // ---- rules: device settings ----

    [Fact]
    public void DeviceSettings_CombinedModuleHasNoUnit_EmptyConfigTakesTheDefaults_TracesWithoutSignalIDsAreLeftOut()
    {
        string key = Package();

        // No config is passed, so the combined module takes the module's default config.
        var combined = new DeviceSettingsHelper(key, "LCi");
        // Bare is given a null config and also takes the defaults.
        var bare = new DeviceSettingsHelper(key, "Bare", null);

        Assert.Equal("name:LCi", combined.Name);
        // A combined category has no role, so its unit is empty.
        Assert.Equal(string.Empty, combined.Unit);
        Assert.Equal("<Config><Address>default</Address><Model>SPD-D</Model></Config>", combined.Config);
        Assert.Equal("SPD-D", combined.Model);
        // The first chromatogram has no signal ID: the list is shorter, the index stays the trace's own.
        Assert.Equal(new[] { 2, 1, 1 }, combined.Signals.Select(s => s.TraceNum));
        Assert.Equal("SPD-D", bare.Model);
        // PlainModule has no trace interfaces, so Signals is null, not empty.
        Assert.Null(bare.Signals);
    }

    // ---- rules: property map ----

    [Fact]
    public void PropertyMap_MissingMapOrSectionGivesNull_HelpTextsGiveEmpty_UnmappedLeavesUnknowns()
    {
        LoadMaps();

        // An unknown unit gives a null map.
        Assert.Null(PropertyMapCreator.GetGeneralPropertyMap("LC", "None"));
        // The Empty map has a Properties section but no Bools, so its bool map is null and its
        // general map is empty.
        Assert.Null(PropertyMapCreator.GetBoolPropertyMap("LC", "Empty"));
        Assert.Empty(PropertyMapCreator.GetGeneralPropertyMap("LC", "Empty"));
        // A map without IgnoredItems gives null.
        Assert.Null(PropertyMapCreator.GetIgnoredItemList("LC", "Empty"));
        // Help texts give an empty list, not null, for a unit with no help map.
        Assert.Empty(PropertyMapCreator.GetHelpTextMap(new Strings(), "LC", "None"));

        // Properties, bools, enums, strings, commands and ignored items all count as mapped. Only
        // method@Flow remains, and its duplicate appears once.
        List<string> unmapped = PropertyMapCreator.GetUnmappedItemList("LC", "UV",
            new List<string> { "method@Detector.Wavelength", "status@Lamp", "method@Polarity", "config@AutoZero", "status@Serial", "method@Comment", "method@Flow", "method@Flow" });

        Assert.Equal(new[] { "method@Flow" }, unmapped);
        // For a unit with no map, the input list is returned as given.
        Assert.Equal(new[] { "x", "y" }, PropertyMapCreator.GetUnmappedItemList("LC", "None", new List<string> { "x", "y" }));
    }

    // ---- rules: send/receive commands and reports ----

    [Fact]
    public void SendReceive_EmptyArgumentsGiveNoXml_EmptyInputKeepsDefaults_UnknownCommandsAndIncompleteRequestsThrow()
    {
        // An empty argument gives no command XML.
        Assert.Null(new SendReceiveCommand("UV", SendReceiveCommandType.UCCommand, "").GetCommandXml());

        // Empty input keeps the defaults: AutoConfig, no module ID and an empty argument.
        var empty = new SendReceiveCommand("");
        Assert.Equal(SendReceiveCommandType.AutoConfig, empty.Command);
        Assert.Equal(string.Empty, empty.ModuleID);
        Assert.Equal(string.Empty, empty.Argument);

        // "RequestResponse" is not a command type, so the constructor throws ArgumentException.
        Assert.Throws<ArgumentException>(() => new SendReceiveCommand("<S><Command id=\"RequestResponse\" ModuleID=\"UV\">x</Command></S>"));
        // A response without an XmlRequest element throws NullReferenceException when parsed.
        Assert.Throws<NullReferenceException>(() => ConfigRequestResponse.Parse("<ConfigRequestResponse><ConfigXml /></ConfigRequestResponse>"));
    }

    [Fact]
    public void Report_EmptyOrForeignOrBrokenXmlGivesEmptyTextAndLogs_TablesWithoutRowsOrParametersGiveNothing()
    {
        ReportType noId = ReportHelper.CreateReportType("R", "LC");
        // A table whose ID is null but that has a row with a parameter.
        TableType broken = ReportHelper.CreateTableType(null, "Table");
        broken.Row = new[] { new RowType { Parameter = new[] { ReportHelper.CreateParameterType("A", "A", "1") } } };
        noId.Table = new[] { broken };
        ReportType empty = ReportHelper.CreateReportType("R", "LC");
        TableType noRows = ReportHelper.CreateTableType("T1", "NoRows");
        TableType noParameters = ReportHelper.CreateTableType("T2", "NoParameters");
        // One row has a parameter and one has none.
        noParameters.Row = new[] { new RowType { Parameter = new[] { ReportHelper.CreateParameterType("A", "A", "1") } }, new RowType() };
        empty.Table = new[] { noRows, noParameters };

        // Tables without rows and rows without parameters produce empty text and no log entries.
        Assert.Equal("", new ReportFormatter(Serialize(empty), new Dictionary<string, ITableFormatter>()).Format());
        Assert.Empty(_memory.Logs);

        // An empty string, a foreign root element and a table with a null ID each give empty text
        // instead of throwing.
        Assert.Equal("", new ReportFormatter("", new Dictionary<string, ITableFormatter>()).Format());
        Assert.Equal("", new ReportFormatter("<Other />", new Dictionary<string, ITableFormatter>()).Format());
        Assert.Equal("", new ReportFormatter(Serialize(noId), new Dictionary<string, ITableFormatter>()).Format());

        // The expected log levels in order. The third line reports the failed deserialization, and
        // the sixth the exception caught in Format.
        Assert.Equal(new[] { "Debug", "Error", "Debug", "Trace", "Error", "Debug", "Error" }, _memory.Logs.Select(l => l.Split('|')[0]));
        Assert.Contains("Failed to deserialize reportXML.", _memory.Logs[2]);
        Assert.Contains("Exception occurred at Format() method", _memory.Logs[5]);
    }
}
