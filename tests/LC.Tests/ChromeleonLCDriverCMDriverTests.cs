/*
 * Builds a data-system device from a package of modules declared in XML, then drives it. The tests
 * cover a demo connection that polls module status, a command run and a refused acquisition, a
 * refused second driver, a can-create query, and a preflight that turns program steps into the
 * module's method XML. The constructor writes a package-info file and a property map beside the
 * driver assemblies and registers the package under a per-instance key. Factory and Driver then
 * assemble the device factory and the plug-in from that key, and Dispose exits every recorded
 * driver before deleting the written files. Preflight plays the host's side of a run by raising
 * the device's private event fields through reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.MethodOperator;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using LCDeviceControlModules;
using Xunit;

// Modules of a CBM20A/LCi family as this driver core loads them: 082's test modules, with a
// method resource that describes the oven temperature and a status without a "Ready" key.
namespace LCCMDriverModules
{
    /// <summary>
    /// Pairs the id and number that DoubleId takes with an access mode; the status uses ReadOnly
    /// for Temperature, and the method uses ReadWrite for OvenTemp.
    /// </summary>
    public class Key : DoubleId, Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationAccessMode
    {
        /// <summary>
        /// Passes id and min to DoubleId unchanged and keeps the mode, which has no public setter
        /// afterwards.
        /// </summary>
        public Key(string id, double min, Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes mode) : base(id, min) { AccessMode = mode; }
        public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes AccessMode { get; private set; }
    }

    /// <summary>A method resource that also answers which keys it holds.</summary>
    public class MethodResources : Resources, Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions
    {
        /// <summary>
        /// Matches ids with ordinal, case-sensitive string equality over Ids, so "OvenTemp" gives
        /// OK while "oventemp" or an id that was only put into Values gives UnknownID.
        /// </summary>
        public new Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult CheckResource(string id)
        {
            return Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCResourceResult.Create(
                Ids.Any(one => one.ID == id) ? Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK : Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.UnknownID);
        }

        /// <summary>
        /// Sets the values one at a time through SetResourceProperty in input order and returns one
        /// result per value; rollback is not read, and the return is always true, so callers must
        /// inspect the results to see a failure.
        /// </summary>
        public new bool SetResourceProperties(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue[] values, bool rollback, out Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult[] results)
        {
            results = values.Select(one => SetResourceProperty(one)).ToArray();
            return true;
        }

        /// <summary>The method XML of the held values, e.g. &lt;Method&gt;&lt;OvenTemp&gt;60&lt;/OvenTemp&gt;&lt;/Method&gt;.</summary>
        public string Xml()
        {
            // Each held value becomes one element named by its ID with its double as text, in the
            // dictionary's enumeration order; a held value that is not an IUCKeyValueDouble makes
            // the cast throw InvalidCastException.
            return new XElement("Method", Values.Values.Select(one => new XElement(one.ID, ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)one).Value))).ToString();
        }
    }

    public class MethodProcess : Process, Calvetix.UniversalControl.ResourceInterfaces.IUCResourcesProvider, Calvetix.UniversalControl.ProcessInterfaces.IUCProcessIFMethod
    {
        /// <summary>
        /// The only resource GetResourceInterface hands out, so validation, downloads and reads of
        /// the method all see this one object.
        /// </summary>
        public readonly MethodResources Method = new MethodResources();

        public MethodProcess()
        {
            // OvenTemp is declared read-write and given 40, so before any download
            // GetMethodSettings returns <Method><OvenTemp>40</OvenTemp></Method>.
            Method.Ids.Add(new Key("OvenTemp", 10, Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes.ReadWrite));
            Method.Values["OvenTemp"] = new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCKeyValueDouble("OvenTemp", 40).GetInterface();
        }

        /// <summary>
        /// Current and default settings come from the same held values, so after a download the
        /// default reflects the downloaded value too.
        /// </summary>
        public new void GetMethodSettings(out string xml) { xml = Method.Xml(); }
        public new void GetDefaultMethodSettings(out string xml) { xml = Method.Xml(); }
        /// <summary>
        /// The base process receives the XML first; each child element is then copied into Values
        /// under its local name, with its text read as a double.
        /// </summary>
        public new void SetMethodSettings(string xml)
        {
            base.SetMethodSettings(xml);
            // For example, <Method><OvenTemp>60</OvenTemp></Method> replaces OvenTemp with 60 and
            // adds any new name; text that is not a number makes the (double) conversion throw
            // FormatException after the base has already taken the XML.
            foreach (var one in XElement.Parse(xml).Elements())
            {
                Method.Values[one.Name.LocalName] = new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCKeyValueDouble(one.Name.LocalName, (double)one).GetInterface();
            }
        }

        /// <summary>
        /// Only the exact identifier "method" yields the resource; any other identifier, including
        /// different casing, gets null.
        /// </summary>
        public new void GetResourceInterface(string identifier, out Calvetix.UniversalControl.ResourceInterfaces.IUCResources resources) { resources = identifier == "method" ? Method : null; }
    }

    /// <summary>
    /// Gives the module a status with exactly one read-only key, Temperature, plus a
    /// SystemCheckRunState value.
    /// </summary>
    public class StatusControl : Control
    {
        public StatusControl()
        {
            // Clear drops whatever ids the base Control put there, so Temperature is the only
            // status id the driver sees.
            StatusResource.Ids.Clear();
            StatusResource.Ids.Add(new Key("Temperature", 20, Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes.ReadOnly));
            // The system check state every status poll reads; without it each poll audits an error.
            StatusResource.Values["SystemCheckRunState"] = new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCKeyValueString("SystemCheckRunState", "Idle").GetInterface();
        }
    }
}

// Part 075: the LC CM driver core as the CBM20A (071) and LCi (091) drivers join it: the device,
// properties, commands and channels built from a package's modules, connected in demo mode.
public class ChromeleonLCDriverCMDriverTests : IDisposable
{
    /// <summary>
    /// Feeds the driver a fixed configuration in which only the package key, the demo flag and the
    /// device list vary; DeviceName is the name the built device gets, as the first test asserts
    /// with "SYSCON1".
    /// </summary>
    private class Configuration : IConfiguration
    {
        public Configuration(string key, bool demo, params IDeviceSettings[] devices)
        {
            PackageKey = key;
            IsSimulationMode = demo;
            DeviceSettingsList = devices.ToList();
        }
        public bool IsSimulationMode { get; private set; }
        public string DeviceName { get { return "SYSCON1"; } }
        public string PackageKey { get; private set; }
        public string DriverName { get { return "LC driver"; } }
        public string RestrictionKey { get { return "T075"; } }
        public string ConnectionType { get { return "LAN"; } }
        public string ConnectionInfo { get { return "demo"; } }
        public bool IsDefault { get { return false; } }
        public bool EnableRemoteStartPort { get { return false; } }
        public List<IDeviceSettings> DeviceSettingsList { get; private set; }
        public List<string> AutoConfigIDList { get { return new List<string>(); } }
        public List<string> AutoConfigSettingsList { get { return new List<string>(); } }
        public string ToXMLString() { return "<Configuration/>"; }
        /// <summary>
        /// Never yields a changed configuration: it always returns false with null.
        /// </summary>
        public bool TryCreateChanged(string configXML, out IConfiguration created) { created = null; return false; }
        public IDeviceSettingsFactory GetDeviceSettingsFactory() { return null; }
        /// <summary>
        /// Reports no sequence processing and an empty per-device mode table.
        /// </summary>
        public SequenceProcessInfo GetSequenceProcessInfo() { return new SequenceProcessInfo(false, false, new Dictionary<IDeviceSettings, SequenceProcessModes>()); }
        public bool CanEditDeviceNameOnModulePage(string moduleID) { return true; }
        /// <summary>
        /// An empty order list for any auto-config ids.
        /// </summary>
        public int[] GetUnitOrderList(string[] autoConfigIDList) { return new int[0]; }
    }

    /// <summary>
    /// Names the device and its unit after the module ID, so "SYSCON" and "UV" are also the device
    /// names; CBMConfiguration is an empty Config element.
    /// </summary>
    private class Device : IDeviceSettings
    {
        public Device(string moduleID, int order, params ISignalSettings[] signals) { ModuleID = moduleID; DeviceOrder = order; DeviceName = moduleID; CBMConfiguration = "<Config/>"; SignalSettingsList = signals.ToList(); }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get; private set; }
        public string UnitID { get { return ModuleID; } }
        public int DeviceOrder { get; private set; }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public List<ISignalSettings> SignalSettingsList { get; set; }
        public XElement ToXElement() { return new XElement("Device"); }
        public bool TryCreateChanged(XElement device, out IDeviceSettings created, Dictionary<string, string> compatibleModuleID) { created = null; return false; }
    }

    /// <summary>
    /// SignalID is Name plus "_1", so "UV_A" gives "UV_A_1"; every signal is trace 1 and a
    /// chromatogram, and the setters of Enabled, Unit and Factor discard what they are given.
    /// </summary>
    private class Signal : ISignalSettings
    {
        public Signal(string moduleID, string name) { ModuleID = moduleID; Name = name; }
        public string SignalID { get { return Name + "_1"; } }
        public string ModuleID { get; set; }
        public int TraceNum { get { return 1; } }
        public SignalType Type { get { return SignalType.Chromatogram; } }
        public bool Enabled { get { return true; } set { } }
        public string Name { get; set; }
        public string Unit { get { return "mAU"; } set { } }
        public double Factor { get { return 1; } set { } }
    }

    // The family's demo responses (071/091 plug in their DemoResponseFactory): the chromatogram reads
    // the demo data at 250 nm; everything else passes the module's answers through.
    private class Responses : IUCDemoResponseFactory
    {
        /// <summary>
        /// Leaves the store untouched, so demo values start from what the modules themselves
        /// report.
        /// </summary>
        public void InitializeDemoResponse(Dictionary<string, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue> store, int deviceNumber = 0) { }
        public string CreateResponseXml(string requestXml, string responseXml, int deviceNumber = 0) { return responseXml; }
        public string CreateStatusXml(string statusXml, DemoRunStatus state, bool isParentStatus, double elapsedTime, int deviceNumber = 0, int masterDeviceNumber = 0) { return statusXml; }
        public Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue ChangePropetyValue(DemoRunStatus state, string id, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue keyValue, int deviceNumber = 0) { return keyValue; }
        /// <summary>
        /// A download goes straight to the module's process, which is how
        /// MethodProcess.SetMethodSettings receives the method XML in demo mode.
        /// </summary>
        public void SetDownloadMethod(Calvetix.UniversalControl.ProcessInterfaces.IUCProcessIFMethod processIF, string methodXml, int deviceNumber = 0) { processIF.SetMethodSettings(methodXml); }
        public Dictionary<int, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue> CreateChromSettingsMap(List<ISignalSettings> signals, Calvetix.UniversalControl.ResourceInterfaces.IUCResources resources, int deviceNumber = 0)
        {
            // One entry per signal, keyed by TraceNum, each a Wavelength of 250; since
            // Signal.TraceNum is always 1, a device with two signals makes ToDictionary throw
            // ArgumentException for the duplicate key.
            return signals.ToDictionary(one => one.TraceNum, one => (Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue)new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCKeyValueDouble("Wavelength", 250).GetInterface());
        }
    }

    /// <summary>
    /// xUnit creates a new instance per test, so each test gets its own instrument name and package
    /// key; the "N" format gives 32 hex digits without hyphens.
    /// </summary>
    private readonly string _instrument = "LC" + Guid.NewGuid().ToString("N");
    private readonly string _key = "T075_" + Guid.NewGuid().ToString("N");
    /// <summary>
    /// Paths written by the constructor, deleted in Dispose.
    /// </summary>
    private readonly List<string> _files = new List<string>();
    /// <summary>
    /// Drivers that finished Init, exited in Dispose.
    /// </summary>
    private readonly List<DriverPlugIn> _drivers = new List<DriverPlugIn>();

    private static string Component(string tag, string className)
    {
        // For example, Component("ControlIF", "X") gives
        // <ControlIF><RelativeAssemblyPath>LC.Tests.dll</RelativeAssemblyPath><ClassName>X</ClassName></ControlIF>.
        return "<" + tag + "><RelativeAssemblyPath>LC.Tests.dll</RelativeAssemblyPath><ClassName>" + className + "</ClassName></" + tag + ">";
    }

    private static string Module(string id)
    {
        // Both SYSCON and UV use the same config, control and process classes, so each module
        // carries OvenTemp and Temperature.
        return "<ModuleCategory><ID>" + id + "</ID><NameResource>" + id + "</NameResource><RoleID>" + id + "</RoleID>" +
               Component("ConfigIF", "LCDeviceControlModules.ChromConfig") + Component("ControlIF", "LCCMDriverModules.StatusControl") +
               Component("ProcessIF", "LCCMDriverModules.MethodProcess") + "</ModuleCategory>";
    }

    // The package (this test assembly's IPackage, as 011/012 are installed): a controller and a detector.
    public ChromeleonLCDriverCMDriverTests()
    {
        // The package-info file lies beside the UCCreator assembly and is named after the key; its
        // Path is this test assembly's folder, taken from CodeBase, which is a URI and so goes
        // through Uri.LocalPath.
        string info = Path.Combine(Path.GetDirectoryName(typeof(UCCreator).Assembly.Location), _key + "_PackageInfo.xml");
        File.WriteAllText(info, "<PackageInfo><PackageDefinition>LC.Tests.dll</PackageDefinition><Path>" +
            Path.GetDirectoryName(new Uri(typeof(ChromeleonLCDriverCMDriverTests).Assembly.CodeBase).LocalPath) + "</Path></PackageInfo>");
        _files.Add(info);
        // The property map the method converter reads beside the driver: the controller's oven temperature.
        string map = Path.Combine(Path.GetDirectoryName(typeof(MapConverterFactory).Assembly.Location), "T075_MethodPropertyMap.xml");
        // Maps SYSCON's symbol OvenTemp to the module id OvenTemp; Factory names this file when it
        // builds the map converter.
        File.WriteAllText(map, "<ArrayOfPropertyIDMap><PropertyIDMap><ModuleID>SYSCON</ModuleID><DDKName>OvenTemp</DDKName><UCID>OvenTemp</UCID></PropertyIDMap></ArrayOfPropertyIDMap>");
        _files.Add(map);
        // The package XML is static and read while GetPackage runs, so it is swapped in only for
        // that call and restored in finally even when the assertion throws.
        string previous = LCInfrastructureTestPackage.Xml;
        LCInfrastructureTestPackage.Xml = "<PackageDefinition><NameResource>LC</NameResource><Order>1</Order>" + Module("SYSCON") + Module("UV") + "</PackageDefinition>";
        try
        {
            Assert.NotNull(PackageDefinitionFactory.GetPackage(_key));
        }
        finally
        {
            LCInfrastructureTestPackage.Xml = previous;
        }
    }

    public void Dispose()
    {
        // Drivers exit before the files are deleted; File.Delete does not throw for a file that is
        // already gone.
        _drivers.ForEach(one => one.Exit());
        _files.ForEach(File.Delete);
    }

    /// <summary>
    /// Builds a new device factory on each call; the method validator and converter share one
    /// resolver and one map so they resolve ids the same way, and device control answers demo
    /// requests through Responses.
    /// </summary>
    private DefaultCMDeviceFactory Factory()
    {
        var map = new MapConverterFactory("T075_MethodPropertyMap.xml", new DefaultEnumValueTableFactory());
        var resolver = new DefaultIDResolverForKeyValue();
        var methodFactory = new MethodConverterValidatorFactory(map, resolver, new DefaultPropertyValueInternalToXML(), new DefaultPropertyValueFactoryUC(),
            new DefaultValidatorFactory(resolver, map, new Dictionary<string, List<string>>()));
        return new DefaultCMDeviceFactory("/Calvetix/T075", "SYSCON", methodFactory, new DefaultPropertyFactory(_key, new DefaultPropertyUpdator(), new DefaultEnumValueTableFactory()),
            new DefaultChannelDeviceFactory(), new DefaultDeviceControlFactory("/Calvetix/T075", "KeyLock", new Responses()),
            new SampleEntiresFactory(new DefaultInjectHandlingInfoFactory()), new DefaultInjectHandlingInfoFactory(), new NullTrayDescriptionFactory(),
            new DefaultProcessDefaultValueCreator(new NullPropertyFilter()), new DefaultSolventCalculator(), new NullDriverMethodPreValidator());
    }

    private DriverPlugIn Driver(DDKHost host, bool demo)
    {
        // SYSCON comes first in device order, and UV second with its one signal UV_A; every driver
        // gets a unique id from a fresh Guid.
        var driver = new DriverPlugIn(new Configuration(_key, demo, new Device("SYSCON", 1), new Device("UV", 2, new Signal("UV", "UV_A"))),
            Factory(), new DefaultCMControlSendService(_key), "Calvetix.T075" + Guid.NewGuid().ToString("N"));
        // Init attaches the driver to the host and builds the devices; only after it returns is
        // the driver recorded, so a driver whose Init throws is never exited.
        driver.Init(host);
        _drivers.Add(driver);
        return driver;
    }

    private static List<string> Names(ISymbol symbol)
    {
        return DDKHost.Children(symbol).Select(one => one.Name).ToList();
    }

    /// <summary>
    /// Checks done up to seconds × 10 times with 100 ms sleeps between checks, then checks once
    /// more; with the default of 10 that is at most 100 sleeps, about 10 s, and it returns as soon
    /// as done holds.
    /// </summary>
    private static bool Wait(Func<bool> done, int seconds = 10)
    {
        for (int i = 0; i < seconds * 10 && !done(); i++)
        {
            Thread.Sleep(100);
        }
        return done();
    }

    // ---- the data system's side of a run: its program steps and the device events it raises ----

    private class Steps : List<IProgramStep>, IProgramSteps { }

    private class Step : IProgramStep
    {
        public RetentionTime Retention { get; set; }
    }

    /// <summary>
    /// One object serves as both the step and its own value, answering the int and the double view
    /// of Number; the int view truncates, so 60.7 reads as 60, and null stays null.
    /// </summary>
    private class SetStep : Step, IPropertyAssignmentStep, IIntPropertyValue, IDoublePropertyValue
    {
        public IProperty Property { get; set; }
        public IPropertyValue Value { get { return this; } }
        int? IIntPropertyValue.Value { get { return (int?)Number; } }
        double? IDoublePropertyValue.Value { get { return Number; } }
        public double? Number { get; set; }
    }

    private class CommandStep : Step, ICommandStep
    {
        public ICommand Command { get; set; }
    }

    /// <summary>
    /// A manual run or a sample run whose program time is zero and which always counts as a
    /// pre-execution check; audit-trail text is dropped.
    /// </summary>
    private class Run : IRunContext
    {
        public Run(bool manual, params Step[] steps)
        {
            IsManual = manual;
            ProgramSteps = new Steps();
            ((Steps)ProgramSteps).AddRange(steps);
        }
        public bool IsManual { get; private set; }
        public bool IsSample { get { return !IsManual; } }
        public bool IsStandAlone { get { return false; } }
        public bool IsPreExecCheck { get { return true; } }
        public bool IsReadyCheck { get { return false; } }
        public bool IsSemanticCheck { get { return false; } }
        public object CustomData { get; set; }
        public IProgramSteps ProgramSteps { get; private set; }
        public RetentionTime ProgramTime { get { return new RetentionTime(0, true); } }
        public InstrumentID InstrumentID { get { return InstrumentID.INSTRUMENT_1; } }
        public void AddAuditTrail(string text) { }
    }

    private static Step Set(DDKHost host, string path, double value)
    {
        // The found symbol must be a property or the cast throws InvalidCastException; every step
        // is placed at retention 0.
        return new SetStep { Retention = new RetentionTime(0, true), Property = (IProperty)host.Find(path), Number = value };
    }

    private static Step Command(DDKHost host, string path)
    {
        return new CommandStep { Retention = new RetentionTime(0, true), Command = (ICommand)host.Find(path) };
    }

    /// <summary>
    /// Walks from the runtime type up through its base types to the first private instance field
    /// with the event's name, where a field-like event keeps its delegate, and invokes it with
    /// args.
    /// </summary>
    private static void Raise(object symbol, string name, params object[] args)
    {
        for (Type type = symbol.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (field != null)
            {
                ((Delegate)field.GetValue(symbol)).DynamicInvoke(args);
                return;
            }
        }
        throw new ArgumentException(name);
    }

    /// <summary>The preflight of a run: begin and end on the device; returns the controller's method the driver made of the program.</summary>
    private static string Preflight(IDevice device, Run run)
    {
        // Begin must precede End; the driver is expected to leave a RunContextData in
        // run.CustomData, whose cast below throws otherwise.
        Raise(device, "OnPreflightBegin", new PreflightEventArgs(run));
        Raise(device, "OnPreflightEnd", new PreflightEventArgs(run));
        DeviceMethodInfo info;
        // Returns the method XML of the entry keyed 1, or null when there is none.
        return ((RunContextData)run.CustomData).SystemMethodInfo.DeviceMethodInfos.TryGetValue(1, out info) ? info.MethodXml : null;
    }

    // ---- jobs ----

    [Fact]
    public void DriverBuildsTheControllerWithModulePropertiesCommandsSubDeviceAndChannel()
    {
        var host = new DDKHost(_instrument);
        Driver(host, true);

        var device = Assert.Single(host.Devices);
        Assert.Equal("SYSCON1", device.Name);
        var names = Names(device);
        // Superset requires all five names among the device's children; extra children are
        // allowed.
        Assert.Superset(new HashSet<string> { "OvenTemp", "Temperature", "Reset", "AbortRun", "UV" }, new HashSet<string>(names));
        // The channel may sit under UV or directly under the controller, so both child lists are
        // searched together.
        Assert.Contains("UV_A", Names(host.Find("SYSCON1.UV")).Concat(names));
    }

    [Fact]
    public void ConnectInDemoPollsTheModuleStatusIntoItsProperty()
    {
        var host = new DDKHost(_instrument);
        var driver = Driver(host, true);

        // Before Connect no status has been polled, so the property reads empty.
        Assert.Equal("", DDKHost.ValueOf(host.Find("SYSCON1.Temperature")));
        driver.Connect();
        // The demo poll must write the module's temperature into the property within Wait's 10 s,
        // reading "35.5".
        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("SYSCON1.Temperature")) == "35.5"));
        driver.Disconnect();
    }

    [Fact]
    public void ResetCommandRunsOnTheConnectedInstrumentAndAcqOnIsRefusedWhileOffline()
    {
        var host = new DDKHost(_instrument);
        var driver = Driver(host, true);

        // Acquisition on the channel is refused before Connect with a message mentioning the
        // connection; Channel finds the channel's path wherever it was placed.
        var offline = Assert.Throws<InvalidOperationException>(() => host.RunCommand(Channel(host) + ".AcqOn"));
        Assert.Contains("connection", offline.Message);

        driver.Connect();
        host.RunCommand("SYSCON1.Reset");
        Assert.Contains(host.AuditTrail, one => one.Contains("Reset"));
        driver.Disconnect();
    }

    private static string Channel(DDKHost host)
    {
        var uv = host.Find("SYSCON1.UV");
        // Uses the nested path when UV lists UV_A as a child, otherwise the path directly under
        // the controller.
        return Names(uv).Contains("UV_A") ? "SYSCON1.UV.UV_A" : "SYSCON1.UV_A";
    }

    // ---- rules and error paths ----

    [Fact]
    public void WithoutTheControllerUnitNoDeviceIsMade()
    {
        var host = new DDKHost(_instrument);
        var config = new Configuration(_key, true, new Device("UV", 2, new Signal("UV", "UV_A")));
        // Without the SYSCON unit CreateDevice returns null and adds no device to the host.
        Assert.Null(Factory().CreateDevice(host, config, null));
        Assert.Empty(host.Devices);
    }

    [Fact]
    public void ASecondDriverForTheSameInstrumentIsRefused()
    {
        var host = new DDKHost(_instrument);
        Driver(host, true);

        // A second driver on another host with the same instrument name throws in Init, and the
        // first host keeps its single device.
        Assert.Throws<Calvetix.UniversalControl.Types.UCNotImplementedException>(() => Driver(new DDKHost(_instrument), true));
        Assert.Single(host.Devices);
    }

    [Fact]
    public void ACanCreateQueryLeavesTheInstrumentFreeForItsDriver()
    {
        // The query driver gets no Init and is not recorded, so Dispose never exits it.
        var query = new DriverPlugIn(new Configuration(_key, true, new Device("SYSCON", 1)),
            Factory(), new DefaultCMControlSendService(_key), "Calvetix.T075" + Guid.NewGuid().ToString("N"));
        string answer;
        query.OnSendReceive(new DDKHost(_instrument), Calvetix.ChromeleonLCDriver.DataHelper.SendReceiveCommand.CreateCanCreateCommand(_instrument).GetCommandXml(), out answer);
        // The can-create answer is the text "True", and the query must not claim the instrument,
        // as the following Driver call shows.
        Assert.Equal("True", answer);

        var host = new DDKHost(_instrument);
        Driver(host, true);
        Assert.Single(host.Devices);
    }

    [Fact]
    public void PreflightConvertsTheProgramIntoTheModulesMethod()
    {
        var host = new DDKHost(_instrument);
        Driver(host, true);

        // A sample run with one step at time 0 sets OvenTemp to 60.
        string method = Preflight(host.Devices[0], new Run(false, Set(host, "SYSCON1.OvenTemp", 60)));

        // The controller's method must carry the 60 from that step as its OvenTemp element.
        Assert.Equal("60", (string)XElement.Parse(method).Element("OvenTemp"));
    }
}
