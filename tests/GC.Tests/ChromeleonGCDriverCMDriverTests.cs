/*
 * Tests the GC driver end to end. Each test writes a package definition, package info and property
 * map under a fresh key, builds a DriverPlugIn on a DDKHost whose factories load the Config,
 * Control and Process module classes by assembly path and class name, and drives it through
 * connect, commands, preflight events and the system check. The module classes record what the
 * driver asks of them in lists the tests read back, and Control.Connected picks the instance whose
 * InitializeDevice ran. Events are raised by reflection on private delegate fields. Wait polls for
 * results that the driver's status polling delivers on its own schedule. Dispose exits every
 * driver and deletes what the tests wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.MethodOperator;
using Calvetix.GCGenericData;
using Calvetix.GCUCInformation;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using CMDriverModules;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Xunit;

// A GC module's three interfaces as the CM driver's factories load them by class name: the method
// and status keep their values in generic data behind key value resources, as the GC modules do.
namespace CMDriverModules
{
    /// <summary>
    /// Split is 0 and Splitless is 1, the named values the InjMode property exposes in this order.
    /// </summary>
    public enum EInjMode { Split, Splitless }

    /// <summary>
    /// Resolves each enum value to its own name, so the method XML carries "Split" or "Splitless"
    /// literally, as the preflight test expects for the value 1.
    /// </summary>
    public class Names : IEnumResourceProvider
    {
        public string Get(string enumName, string enumValue) { return enumValue; }
    }

    /// <summary>
    /// The method's generic data; its IDs ColumnTemp and InjMode are the UC IDs in the property
    /// map, which is how DDK properties of the same names are converted into this method.
    /// </summary>
    public class GCMethod : StructDataBase<GCMethod>
    {
        public DoubleData ColumnTemp { get; private set; }
        public EnumDataSimple<EInjMode> InjMode { get; private set; }

        public GCMethod() : base("GCMethod", "Method", true, false)
        {
            // Default 50, range 0 to 450, step 0.1. A value of 420 is in range here but fails
            // Process.ValidateEntireMethod, which is the case the refusing preflight test uses.
            ColumnTemp = new DoubleData("ColumnTemp", "Column temperature", 50, "C", 0, 450, 0.1, true, false);
            InjMode = new EnumDataSimple<EInjMode>("InjMode", "Injection mode", EInjMode.Split,
                new List<EInjMode> { EInjMode.Split, EInjMode.Splitless }, new Names(), true, false);
        }
    }

    /// <summary>
    /// The status the driver polls through the "status" resource of Control.
    /// </summary>
    public class GCStatus : StructDataBase<GCStatus>
    {
        public DoubleData OvenTemp { get; private set; }
        public StringData SystemCheckRunState { get; private set; }
        public BoolData KeyLock { get; private set; }

        public GCStatus() : base("GCStatus", "Status", true, false)
        {
            // Starts at 35, the value tests wait for as proof that a status poll has arrived after
            // connecting.
            OvenTemp = new DoubleData("OvenTemp", "Oven temperature", 35, "C", 20, 450, 0.1, true, false);
            // Starts "Idle"; Control.State writes "Running", "Error" or "Idle" here, and the
            // system check tests wait on how the driver reflects each of them.
            SystemCheckRunState = new StringData("SystemCheckRunState", "System check state", 16, "Idle", true, false);
            // Setting it true makes SystemCheck_Run fail with "Instrument is not in Ready state."
            // in the locked instrument test.
            KeyLock = new BoolData("KeyLock", "Key lock", false, true, false);
        }
    }

    /// <summary>Plain key values of one resource (the system check settings and result).</summary>
    public class Values : IUCResources
    {
        /// <summary>
        /// Keyed by each value's ID; setting a value with an existing ID replaces it, so the last
        /// write wins.
        /// </summary>
        public readonly Dictionary<string, IUCKeyValue> Items = new Dictionary<string, IUCKeyValue>();

        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            // An unknown ID gives UnknownID and leaves value at its default, null.
            bool found = Items.TryGetValue(id, out value);
            return Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation.UCResourceResult.Create(found ? EResourceResult.OK : EResourceResult.UnknownID);
        }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            Items[value.ID] = value;
            return Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation.UCResourceResult.OK;
        }
        /// <summary>
        /// The batch and action members throw NotSupportedException, so any driver path reaching
        /// them fails rather than silently succeeding.
        /// </summary>
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollback, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult CheckResource(string id) { throw new NotSupportedException(); }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Configuration answers are fixed: default settings "&lt;Config/&gt;", no key slots, and
    /// exactly one chromatogram trace named FID with signal ID FID1, the ID that Device builds for
    /// the "FID" signal.
    /// </summary>
    public class Config : IUCConfigIFBase, IUCConfigIFChromTrace
    {
        /// <summary>
        /// Empty accessors drop every handler the driver attaches, so these events never reach it.
        /// </summary>
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public void GetDefaultConfigSettings(out string xml) { xml = "<Config/>"; }
        public void SetConfigSettings(string xml) { }
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new UCConnectionInfo { Address = "192.168.0.5" }; }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        public void GetConfigOptions(out IUCConfigOptions options) { options = null; }
        public int GetTotalNumberOfChromTraces() { return 1; }
        public void GetChromTraceInfo(int traceNumber, out IUCChromTraceInfo info) { info = new UCChromTraceInfo { TraceName = "FID", SignalID = "FID1" }; }
    }

    /// <summary>The method side: a column temperature above 400 makes the whole method invalid.</summary>
    public class Process : IUCProcessIFChromTrace, IUCResourcesProvider, IUCProcessDeviceGroupRuntime
    {
        /// <summary>
        /// Static so every Process the factories create appends here; the lock guards appends from
        /// whichever thread sets a method.
        /// </summary>
        public static readonly List<string> Methods = new List<string>();
        /// <summary>
        /// The method data behind the "method" resource and the method XML.
        /// </summary>
        public readonly GCMethod Data = new GCMethod();
        private double _runtime;

        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public void SetConfigSettings(string xml) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = ""; return true; }
        public double GetDeviceMaximumRunTime() { return 100; }
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only "method" yields resources: a new UCResources over the same Data each call, so
            // values set through one wrapper show through the next. Any other identifier gives
            // null.
            resources = identifier == "method" ? new UCResources(new DefaultValueConverter(), Data) : null;
        }
        public void SetMethodSettings(string xml)
        {
            lock (Methods) { Methods.Add(xml); }
            // The raw XML is recorded first, then applied to Data, so GetMethodSettings afterwards
            // returns the updated method.
            Data.UpdateByXML(xml);
        }
        public void GetMethodSettings(out string xml) { xml = Data.GetXmlValue(); }
        public void GetDefaultMethodSettings(out string xml) { xml = Data.GetDefaultXmlValue(); }
        /// <summary>
        /// Reads ColumnTemp's current double: 120 passes and 420 fails, which the preflight test
        /// sees as one setup error in the audit trail.
        /// </summary>
        public bool ValidateEntireMethod() { return ((Calvetix.GCKeyValueMetaData.IValueDouble)Data.ColumnTemp.GetValue()).GetValue() <= 400; }
        public void GetDeviceRuntime(out double runtime, out string group) { runtime = 0.05; group = ""; }
        /// <summary>
        /// The runtime stored here is reported back as the FID trace's RunTime by
        /// GetChromTraceRunInfo.
        /// </summary>
        public void SetDeviceRuntime(double runtime) { _runtime = runtime; }
        public void GetChromTraceRunInfo(int traceNumber, out IUCChromTraceRunInfo info)
        {
            // A sample frequency of 10 goes with the 0.1 step the manual run test reads from the
            // FID channel's StepProperty.
            info = new UCChromTraceRunInfo { Acquire = true, SampleFreq = 10, RunTime = _runtime, YAxisMult = 1, TraceName = "FID" };
        }
    }

    /// <summary>The instrument side: its status, the system check resource and what the driver asked of it.</summary>
    public class Control : IUCControlDeviceStatus, IUCControlDeviceControl, IUCControlRun, IUCResourcesProvider
    {
        /// <summary>
        /// Every constructed Control is added under the lock; the test constructor clears the list
        /// so each test sees only its own instances.
        /// </summary>
        public static readonly List<Control> Created = new List<Control>();
        /// <summary>
        /// Copied into the SystemCheck "Result" value when a Control is constructed, so it has to
        /// be set before the driver's factories create controls; the test constructor does that.
        /// </summary>
        public static string Report = "";
        /// <summary>
        /// When true, InitializeDevice still records its call and then throws instead of going
        /// online.
        /// </summary>
        public bool Refuse;
        /// <summary>
        /// In call order: commands appear by name, direct control and connection info as the call
        /// name, "|" and the argument.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        public readonly GCStatus Status = new GCStatus();
        public readonly Values SystemCheck = new Values();

        public Control()
        {
            lock (Created) { Created.Add(this); }
            // The system check values the driver reads and writes: CheckMode starts empty and is
            // set to "Check" when a check starts, ReportType 0, Result the report XML.
            foreach (var one in new IUCKeyValue[] { new UCKeyValueString("CheckMode", ""), new UCKeyValueInt("ReportType", 0), new UCKeyValueString("Result", Report) })
            {
                SystemCheck.Items[one.ID] = one;
            }
        }

        /// <summary>The control that drives the instrument (the one the device control connected).</summary>
        public static Control Connected { get { lock (Created) { return Created.Single(one => one.Calls.Contains("InitializeDevice")); } } }

        public event LogErrorEventHandler LogError { add { } remove { } }
        public event DeviceNotificationEventHandler DeviceNotification { add { } remove { } }
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public event ReadyStateEventHandler SetDeviceReadyState { add { } remove { } }
        public event ErrorStateEventHandler SetDeviceErrorState { add { } remove { } }
        /// <summary>
        /// The only event that keeps its handler: InitializeDevice invokes it directly to put the
        /// device online, so a handler has to be attached before connecting.
        /// </summary>
        public event ConnectionStateEventHandler SetDeviceConnectionState;
        public event RunStateEventHandler SetDeviceRunState { add { } remove { } }

        public void State(string systemCheckRunState)
        {
            // Written through the status resource the driver polls, so a later poll sees the new
            // run state.
            Set(new UCKeyValueString("SystemCheckRunState", systemCheckRunState));
        }

        public void Set(IUCKeyValue value)
        {
            // Goes through GetResourceInterface so UCResources converts the value and stores it
            // into Status, as any resource write does.
            IUCResources status;
            GetResourceInterface("status", out status);
            status.SetResourceProperty(value);
        }

        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // "status" wraps Status anew each time; "SystemCheck" returns the shared Values
            // object, so the driver's writes stay visible in SystemCheck.Items; any other
            // identifier gives null.
            resources = identifier == "status" ? new UCResources(new DefaultValueConverter(), Status) : identifier == "SystemCheck" ? SystemCheck : null;
        }
        public void GetDeviceStatus(out string xml)
        {
            // Fixed status: components Oven and FID with estimated times 60000 and 30000, progress
            // at step 1 with 10000 elapsed. The running values the system check test expects (77,
            // Oven Done, FID Checking) agree with a zero-based step: Oven's 60000 done plus 10000
            // of FID's makes 70000 of 90000, about 77%.
            xml = "<Status><OvenTemp>35</OvenTemp><SystemCheckTimeTable><Components>" +
                  "<Component><Name>Oven</Name><EstimatedTime>60000</EstimatedTime></Component><Component><Name>FID</Name><EstimatedTime>30000</EstimatedTime></Component>" +
                  "</Components></SystemCheckTimeTable><SystemCheckProgress><CurrentStep>1</CurrentStep><CurrentElapsed>10000</CurrentElapsed></SystemCheckProgress></Status>";
        }
        public void SetConnectionInfo(IUCConnectionInfo info) { Calls.Add("SetConnectionInfo|" + info.Address); }
        public void SetConfigSettings(string xml) { }
        public void InitializeDevice()
        {
            Calls.Add("InitializeDevice");
            // The driver turns this exception into a failed connect (an ApplicationException
            // starting "Failed connect device.") followed by TerminateDevice, which the
            // not-answering test checks.
            if (Refuse)
            {
                throw new UCControlException(UCControlException.UCActions.LogAndAbortSequence, "No answer from the instrument.");
            }
            SetDeviceConnectionState(EDeviceConnectionStates.eOnline);
        }
        public void DownloadConfigSettings(string xml) { }
        public void TerminateDevice() { Calls.Add("TerminateDevice"); }
        public void StartRun() { Calls.Add("StartRun"); }
        public void AbortRun() { Calls.Add("AbortRun"); }
        public void SetInstrumentInfo(string tempPath, string instID) { }
        public void DoDirectControl(string xml) { Calls.Add("DoDirectControl|" + xml); }
        public void DoRequestResponse(string xml, out string response)
        {
            // Records the request's Command text, such as "ReadSerialNo", "DoSystemCheck" or
            // "CancelSystemCheck", and answers OK to every request; the Data element holds the
            // inner result XML as escaped text.
            Calls.Add((string)XElement.Parse(xml).Element("Command"));
            response = new XElement("ControlResponse", new XElement("Data", "<R><ResourceResult>OK</ResourceResult></R>")).ToString();
        }
        /// <summary>
        /// The run calls report initialized, ready and complete at once, so a run never waits on
        /// the instrument.
        /// </summary>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags flags) { Calls.Add("InitializeDeviceForRun"); }
        public bool IsDeviceInitializedForRun() { return true; }
        public void DownloadSettings(string method, IUCDownloadInfo info) { Calls.Add("DownloadSettings"); }
        public EDeviceReadyForInjection IsDeviceReadyForInjection() { return EDeviceReadyForInjection.eDeviceReady; }
        public void SystemIsReadyForRun() { }
        public void RunHasBeenTriggered() { }
        public void AcquisitionIsComplete() { }
        public bool IsDeviceRunComplete() { return true; }
    }
}

// Part 035: the CM driver as the data system's driver kit sees it: the device, its properties,
// commands and channels built from a GC package, driven against 045's device controls.
[Collection("GC NLog configuration")]
public class ChromeleonGCDriverCMDriverTests : IDisposable
{
    /// <summary>The instrument configuration the configuration plug-in hands over: one GC with one FID signal.</summary>
    private class Configuration : IConfiguration
    {
        /// <summary>
        /// The GC controller with unit ID "GC" and order 1 always comes first; extra settings such
        /// as an AUX sub-device follow it. The key is both PackageKey and ConnectionInfo.
        /// </summary>
        public Configuration(string key, bool demo, params IDeviceSettings[] more)
        {
            PackageKey = key;
            IsSimulationMode = demo;
            DeviceSettingsList = new List<IDeviceSettings> { Device("GC", "GC", 1, "FID") };
            DeviceSettingsList.AddRange(more);
        }
        public bool IsSimulationMode { get; private set; }
        public string DeviceName { get { return "GCSystem"; } }
        public string PackageKey { get; private set; }
        public string ConnectionType { get { return "LAN"; } }
        public string ConnectionInfo { get { return PackageKey; } }
        public bool IsDefault { get { return false; } }
        public List<IDeviceSettings> DeviceSettingsList { get; private set; }
        public string ToXMLString() { return "<Configuration/>"; }
        public bool TryCreateChanged(string configXML, out IConfiguration created) { created = null; return false; }
        public IDeviceSettingsFactory GetDeviceSettingsFactory() { return null; }
        /// <summary>
        /// An empty mode table: no device takes part in sequence processing.
        /// </summary>
        public SequenceProcessInfo GetSequenceProcessInfo() { return new SequenceProcessInfo(false, false, new Dictionary<IDeviceSettings, SequenceProcessModes>()); }
        public string DriverName { get { return "GC driver"; } }
    }

    /// <summary>
    /// One device settings with one chromatogram signal whose ID is the signal name plus "1" (FID
    /// gives FID1), unit pA and factor 1.
    /// </summary>
    private static DeviceSettings Device(string name, string unitID, int order, string signal)
    {
        var fid = new SignalSettings(SignalType.Chromatogram, signal + "1", 1) { Name = signal, Unit = "pA", Factor = 1 };
        return new DeviceSettings(name, "GC", unitID, "GC", "GC2030", "<Config/>", new List<SignalSettings> { fid }, null, order);
    }

    private const string MapFile = "CMDriverTests_GCMap.xml";
    /// <summary>
    /// Fresh for each test, so package files, the report folder and the package key never clash
    /// between tests.
    /// </summary>
    private readonly string _key = "T035_" + Guid.NewGuid().ToString("N");
    private readonly List<string> _files = new List<string>();
    /// <summary>
    /// Every driver built here, so Dispose can exit them all.
    /// </summary>
    private readonly List<DriverPlugIn> _drivers = new List<DriverPlugIn>();

    /// <summary>
    /// The assembly location and full class name the factories use to load a module interface.
    /// </summary>
    private static string Component(string tag, Type type)
    {
        return "<" + tag + "><RelativeAssemblyPath>" + type.Assembly.Location + "</RelativeAssemblyPath><ClassName>" + type.FullName + "</ClassName></" + tag + ">";
    }

    /// <summary>
    /// Maps a DDK property name to a UC ID of module GC; both entries used here map a name to
    /// itself.
    /// </summary>
    private static string Entry(string ddkName, string ucID)
    {
        return "<PropertyIDMap><ModuleID>GC</ModuleID><DDKName>" + ddkName + "</DDKName><UCID>" + ucID + "</UCID></PropertyIDMap>";
    }

    // The package (one GC module) under a fresh key, and the property map beside the driver.
    public ChromeleonGCDriverCMDriverTests()
    {
        // The package info lies beside the assembly holding UCCreator; its Path points to the temp
        // folder where the definition is written.
        string folder = Path.GetDirectoryName(typeof(UCCreator).Assembly.Location);
        Write(Path.Combine(Path.GetTempPath(), _key + "_Definition.xml"), "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order>" +
            "<ModuleCategory><ID>GC</ID><AutoConfigID>AC_GC</AutoConfigID><RoleID>GC</RoleID>" + Component("ConfigIF", typeof(Config)) +
            Component("ControlIF", typeof(Control)) + Component("ProcessIF", typeof(Process)) + "</ModuleCategory></PackageDefinition>");
        Write(Path.Combine(folder, _key + "_PackageInfo.xml"),
            "<PackageInfo><PackageDefinition>" + _key + "_Definition.xml</PackageDefinition><Path>" + Path.GetTempPath() + "</Path></PackageInfo>");
        Write(Path.Combine(folder, MapFile), "<ArrayOfPropertyIDMap>" + Entry("ColumnTemp", "ColumnTemp") + Entry("InjMode", "InjMode") + "</ArrayOfPropertyIDMap>");
        // Created and Report are static, so they are reset for each test before any driver builds
        // a Control.
        Control.Created.Clear();
        // A passing report: model GC2030, which the system check test expects as InstrumentName,
        // and one Oven check item.
        Control.Report = "<SystemCheckReport><CheckSummary><DateChecked>2024/05/06 07:08:09</DateChecked><Result>Pass</Result></CheckSummary>" +
            "<CheckResults><CheckResult><Info><Model>GC2030</Model><SerialNumber>C1234</SerialNumber><ROMVersion>1.2</ROMVersion><UnitID>GC</UnitID>" +
            "<DateChecked>2024/05/06</DateChecked></Info><CheckItems><CheckItem><Key>Oven</Key><Name>Oven</Name><Result>Pass</Result></CheckItem></CheckItems>" +
            "</CheckResult></CheckResults></SystemCheckReport>";
    }

    /// <summary>Where the system check report of this test's instrument is saved.</summary>
    private string ReportFolder
    {
        // One folder per key under the common application data folder; the system check test reads
        // SystemCheck.lscx from here.
        get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Calvetix/ChromeleonDriver_iSeries/SystemCheck", _key); }
    }

    private void Write(string path, string text)
    {
        File.WriteAllText(path, text);
        // Every written path is remembered so Dispose deletes it.
        _files.Add(path);
    }

    public void Dispose()
    {
        // Drivers exit before their package and map files are deleted.
        _drivers.ForEach(one => one.Exit());
        _files.ForEach(File.Delete);
        if (Directory.Exists(ReportFolder))
        {
            Directory.Delete(ReportFolder, true);
        }
        // The folders above it go too while empty: a "calvetix" beside "Calvetix" would split MONO_IOMAP's lookups.
        string folder = Path.GetDirectoryName(ReportFolder);
        // At most three levels: SystemCheck, ChromeleonDriver_iSeries and Calvetix, each only
        // while it exists and is empty; the common application data folder itself is never
        // reached.
        for (int level = 0; level < 3 && Directory.Exists(folder) && !Directory.EnumerateFileSystemEntries(folder).Any(); level++)
        {
            Directory.Delete(folder);
            folder = Path.GetDirectoryName(folder);
        }
    }

    /// <summary>The driver as a GC family joins it (like the HS-20 driver plug-in), initialized on a host.</summary>
    private DriverPlugIn Driver(DDKHost host, bool demo, string name = null, params IDeviceSettings[] more)
    {
        // The property map from MapFile, shared by the method converter and the validator factory
        // along with one ID resolver.
        var map = new MapConverterFactory(MapFile, new EnumValueTableFactory());
        var resolver = new DefaultIDResolverForKeyValue();
        var methodFactory = new MethodConverterValidatorFactory(map, resolver, new DefaultPropertyValueInternalToXML(), new DefaultPropertyValueFactoryUC(),
            new DefaultValidatorFactory(resolver, map, new Dictionary<string, List<string>>()));
        // Device control runs under "/Calvetix/T035"; ready check, tray, filter and pre-validator
        // are the Null variants. The default name is unique because a second driver with the same
        // name throws UCNotImplementedException, as one test shows.
        var driver = new DriverPlugIn(new Configuration(_key, demo, more),
            new DefaultCMDeviceFactory("GC", methodFactory, new DefaultPropertyFactory(_key, new DefaultPropertyUpdator(), new EnumValueTableFactory()),
                new DefaultChannelDeviceFactory(), new DefaultDeviceControlFactory("/Calvetix/T035", new NullDeviceReadyCheck()),
                new SampleEntiresFactory(new DefaultInjectHandlingInfoFactory()), new DefaultInjectHandlingInfoFactory(), new NullTrayDescriptionFactory(),
                new DefaultProcessDefaultValueCreator(new NullPropertyFilter()), new DefaultSolventCalculator(), new NullDriverMethodPreValidator()),
            new DefaultCMControlSendService(_key), name ?? "Calvetix.T035" + Guid.NewGuid().ToString("N"));
        // Init builds the device on the host, so tests can inspect host.Devices right after.
        driver.Init(host);
        _drivers.Add(driver);
        return driver;
    }

    private static List<string> Names(ISymbol symbol)
    {
        return DDKHost.Children(symbol).Select(one => one.Name).ToList();
    }

    /// <summary>
    /// Polls every 100 ms, seconds times 10 times (100 polls by default), then tests once more so
    /// the result reflects the final state.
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
    /// One object serves as both step and value; the int view truncates Number by the cast (1.0
    /// gives 1, 2.7 gives 2) and null stays null.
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
    /// IsSample is the opposite of IsManual and ProgramTime is zero; CustomData is where Preflight
    /// reads the RunContextData back after the preflight events.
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
        // The path is looked up on the host and cast to IProperty; a path to something else fails
        // the cast.
        return new SetStep { Retention = new RetentionTime(0, true), Property = (IProperty)host.Find(path), Number = value };
    }

    private static Step Command(DDKHost host, string path, int hundredthSeconds = 0)
    {
        // At the default 0 the flag passed is true; any other time, such as 3000, passes false.
        return new CommandStep { Retention = new RetentionTime(hundredthSeconds, hundredthSeconds == 0), Command = (ICommand)host.Find(path) };
    }

    /// <summary>Raises an event of a symbol as the data system does (the stand-in host keeps these events only).</summary>
    private static void Raise(object symbol, string name, params object[] args)
    {
        // Walks up to the base types, because GetField on the derived type does not return private
        // fields of its bases; the first field found with the name is invoked.
        for (Type type = symbol.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (field != null)
            {
                ((Delegate)field.GetValue(symbol)).DynamicInvoke(args);
                return;
            }
        }
        // No type in the chain has a field with that name.
        throw new ArgumentException(name);
    }

    /// <summary>The preflight of a run: begin and end on the device; returns the method the driver made of the program.</summary>
    private static string Preflight(IDevice device, Run run)
    {
        // Begin then end; the driver keeps what it made of the program in the run's CustomData.
        Raise(device, "OnPreflightBegin", new PreflightEventArgs(run));
        Raise(device, "OnPreflightEnd", new PreflightEventArgs(run));
        DeviceMethodInfo info;
        // The method XML of device 1, or null when the driver stored no method info for it.
        return ((RunContextData)run.CustomData).SystemMethodInfo.DeviceMethodInfos.TryGetValue(1, out info) ? info.MethodXml : null;
    }

    private static List<string> Audit(DDKHost host, string level)
    {
        // Entries look like "[Error] GCSystem: ..."; the text after the first space is returned,
        // here "GCSystem: ...".
        return host.AuditTrail.Where(one => one.StartsWith("[" + level + "]")).Select(one => one.Substring(one.IndexOf(' ') + 1)).ToList();
    }

    // ---- jobs ----

    [Fact]
    public void DriverBuildsTheDeviceWithItsPropertiesCommandsAndChannelAndPollsItsStatus()
    {
        var host = new DDKHost("GC1");
        var driver = Driver(host, true);

        var device = Assert.Single(host.Devices);
        Assert.Equal("GCSystem", device.Name);
        // The device has at least these children: module properties, the Reset, AbortRun and
        // SystemCheck_Run commands, the FID channel and _UnitID.
        Assert.Superset(new HashSet<string> { "ColumnTemp", "InjMode", "OvenTemp", "Reset", "AbortRun", "SystemCheck_Run", "FID", "_UnitID" }, new HashSet<string>(Names(device)));
        Assert.Equal(new[] { 0, 1 }, ((ITypeInt)((IIntProperty)host.Find("GCSystem.InjMode")).ValueType).NamedValues.Select(v => v.Value));
        Assert.Contains("AcqOn", Names(host.Find("GCSystem.FID")));
        Assert.Contains("<PackageKey>" + _key + "</PackageKey>", ((Dionex.Chromeleon.DDK.V2.Symbols.Client.ISymbol)device).GetAdditionalInformation());

        // Empty before connecting; only a status poll after Connect brings 35.
        Assert.Equal("", DDKHost.ValueOf(host.Find("GCSystem.OvenTemp")));
        driver.Connect();
        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("GCSystem.OvenTemp")) == "35"));
        driver.Disconnect();
    }

    [Fact]
    public void ResetCommandReconnectsTheDemoDeviceAndAcqOnIsRefusedWhileOffline()
    {
        var host = new DDKHost("GC1");
        var driver = Driver(host, true);

        // AcqOn is refused while no connection exists.
        var offline = Assert.Throws<InvalidOperationException>(() => host.RunCommand("GCSystem.FID.AcqOn"));
        Assert.Contains("There is no connection to the instrument.", offline.Message);

        driver.Connect();
        // Reset leaves a critical entry and a warning in the audit trail, and status polling
        // returns afterwards.
        host.RunCommand("GCSystem.Reset");

        Assert.Equal("GCSystem: Reset Command", Audit(host, "Critical").Last());
        Assert.Contains("GCSystem: Command during an active analysis of a sample is not available.\nThe instrument might stop immediately.", Audit(host, "Warning"));
        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("GCSystem.OvenTemp")) == "35"));
        driver.Disconnect();
    }

    [Fact]
    public void PreflightConvertsTheProgramIntoTheModulesMethodAndValidatesIt()
    {
        var host = new DDKHost("GC1");
        Driver(host, true);

        // The program sets ColumnTemp 120 and InjMode 1; the method XML holds "120" and the enum
        // name "Splitless".
        string method = Preflight(host.Devices[0], new Run(false, Set(host, "GCSystem.ColumnTemp", 120), Set(host, "GCSystem.InjMode", 1)));

        Assert.Equal("120", (string)XElement.Parse(method).Element("ColumnTemp"));
        Assert.Equal("Splitless", (string)XElement.Parse(method).Element("InjMode"));
        Assert.Empty(Audit(host, "Error"));
    }

    [Fact]
    public void ManualRunDeliversTheDemoChannelDataUntilAborted()
    {
        var host = new DDKHost("GC1");
        var driver = Driver(host, true);
        var device = host.Devices[0];
        // Created by hand so the program can set it to 1; the manual run check applies only then,
        // as a later test shows.
        device.CreateProperty("ManualAcquisition", "", ((IDDK)host).CreateInt(0, 1));
        driver.Connect();
        var run = new Run(true, Set(host, "GCSystem.ManualAcquisition", 1), Set(host, "GCSystem.ColumnTemp", 120), Set(host, "GCSystem.InjMode", 0),
            Command(host, "GCSystem.FID.AcqOn"));

        Assert.NotNull(Preflight(device, run));
        Raise(device, "OnTransferPreflightToRun", new PreflightEventArgs(run));
        var fid = (IChannel)host.Find("GCSystem.FID");
        // The channel is set Running before AcqOn fires, following the transfer of preflight to
        // the run.
        fid.AcquisitionStateProperty.Update((int)AcquisitionState.Running);
        Raise(fid.AcquisitionOnCommand, "OnCommand", new CommandEventArgs(fid.AcquisitionOnCommand, run, new RetentionTime(0, true), null));

        // Up to 20 s for more than five points, whose retention times must rise strictly.
        Assert.True(Wait(() => DDKHost.Data(fid).Count > 5, 20));
        Assert.Equal(0.1, fid.StepProperty.Value);
        var data = DDKHost.Data(fid);
        Assert.True(data.Zip(data.Skip(1), (a, b) => a.Retention < b.Retention).All(one => one));
        host.RunCommand("GCSystem.AbortRun");

        // AbortRun puts the channel back to Idle with exactly one critical entry.
        Assert.Equal(AcquisitionState.Idle, (AcquisitionState)fid.AcquisitionStateProperty.Value);
        Assert.Equal(new[] { "GCSystem: Abort by Abort Command" }, Audit(host, "Critical"));
        driver.Disconnect();
    }

    [Fact]
    public void SystemCheckRunsOnTheInstrumentAndShowsItsReport()
    {
        var host = new DDKHost("GC1");
        // Not demo, so the driver talks to the module's Control, picked by Connected after
        // connecting.
        var driver = Driver(host, false);
        driver.Connect();
        var control = Control.Connected;
        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("GCSystem.OvenTemp")) == "35"));
        Assert.Equal("Ready", DDKHost.ValueOf(host.Find("GCSystem.Ready")));

        host.RunCommand("GCSystem.SystemCheck_Run");
        Assert.Contains("DoSystemCheck", control.Calls);
        // Starting the check wrote "Check" into the SystemCheck resource.
        Assert.Equal("Check", ((IUCKeyValueString)control.SystemCheck.Items["CheckMode"]).Value);
        control.State("Running");
        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("GCSystem.SystemCheck_Status.Message")) == "Running"));
        Assert.Equal(new[] { "77", "Oven", "Done", "FID", "Checking" }, new[] { "TotalProgress", "Key_1", "Value_1", "Key_2", "Value_2" }
            .Select(one => DDKHost.ValueOf(host.Find("GCSystem.SystemCheck_Status." + one))));
        // Idle ends the check: the driver then shows Pass, GC2030 and 100 and saves the report
        // file under ReportFolder.
        control.State("Idle");

        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("GCSystem.SystemCheck_Result.TotalResult")) == "Pass"));
        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("GCSystem.SystemCheck_Result.InstrumentName")) == "GC2030"));
        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("GCSystem.SystemCheck_Status.TotalProgress")) == "100"));
        Assert.Contains("<Result>Pass</Result>", File.ReadAllText(Path.Combine(ReportFolder, "SystemCheck.lscx")));
        Assert.Empty(Audit(host, "Error"));
        driver.Disconnect();
    }

    // ---- rules and error paths ----

    [Fact]
    public void SubDevicesHangUnderTheControllerWhichAlsoOwnsTheirChannelsAndWithoutControllerNoDeviceIsMade()
    {
        var host = new DDKHost("GC1");
        // An AUX sub-device with a TCD signal joins the GC controller.
        Driver(host, false, null, Device("AUX", "AUX", 2, "TCD"));

        var controller = Assert.Single(host.Devices);
        Assert.Contains("AUX", Names(controller));
        Assert.Contains("TCD", Names(controller));
        Assert.Contains("OvenTemp", Names(host.Find("GCSystem.AUX")));
        // Sub-devices carry module properties but no Reset command.
        Assert.DoesNotContain("Reset", Names(host.Find("GCSystem.AUX")));

        var none = new DDKHost("GC2");
        var config = new Configuration(_key, true);
        config.DeviceSettingsList.Clear();
        config.DeviceSettingsList.Add(Device("AUX", "AUX", 2, "TCD"));
        // With only the AUX device and no controller, CreateDevice returns null and the host gets
        // no device.
        Assert.Null(new DefaultCMDeviceFactory("GC", null, null, null, new DefaultDeviceControlFactory("/Calvetix/T035", null), null, null, null, null,
            new DefaultSolventCalculator(), null).CreateDevice(none, config));
        Assert.Empty(none.Devices);
    }

    [Fact]
    public void OneDriverPerInstrumentAndConfigurationRequestsReachTheModule()
    {
        var host = new DDKHost("GC1");
        string name = "Calvetix.T035" + Guid.NewGuid().ToString("N");
        var driver = Driver(host, true, name);

        // A second driver under the same name throws, even on another host.
        Assert.Throws<UCNotImplementedException>(() => Driver(new DDKHost("GC1"), true, name));
        // This driver already serves instrument GC1, so creating another for GC1 is refused while
        // GC9 is allowed.
        Assert.Equal("False", Send(driver, SendReceiveCommand.CreateCanCreateCommand("GC1")));
        Assert.Equal("True", Send(driver, SendReceiveCommand.CreateCanCreateCommand("GC9")));

        string answer = Send(driver, SendReceiveCommand.CreateRequestResponseCommand("GC", "<Config/>", "<ControlRequest><Command>ReadSerialNo</Command></ControlRequest>"));
        Assert.Contains("ResourceResult", answer);
        // Any Control may have served the request, so all created instances are searched.
        Assert.Contains(Control.Created, one => one.Calls.Contains("ReadSerialNo"));
        // Empty command XML gives empty output.
        Assert.Equal("", Send(driver, null));
    }

    private static string Send(DriverPlugIn driver, SendReceiveCommand command)
    {
        string output;
        driver.OnSendReceive(null, command == null ? "" : command.GetCommandXml(), out output);
        return output;
    }

    [Fact]
    public void AnInstrumentThatDoesNotAnswerFailsTheConnect()
    {
        var host = new DDKHost("GC1");
        var driver = Driver(host, false);
        // Set on every instance before Connect, so whichever one the device control uses refuses.
        Control.Created.ForEach(one => one.Refuse = true);

        var failed = Assert.Throws<ApplicationException>(() => driver.Connect());

        Assert.StartsWith("Failed connect device.", failed.Message);
        // Among the calls ending in "Device", only InitializeDevice and then TerminateDevice.
        Assert.Equal(new[] { "InitializeDevice", "TerminateDevice" }, Control.Connected.Calls.Where(one => one.EndsWith("Device")));
    }

    [Fact]
    public void PreflightRefusesAMethodTheModuleRejectsOrTheValidatorFindsIncomplete()
    {
        var host = new DDKHost("GC1");
        Driver(host, true);

        // ColumnTemp 420 still yields a method but logs the setup error from ValidateEntireMethod.
        Assert.NotNull(Preflight(host.Devices[0], new Run(false, Set(host, "GCSystem.ColumnTemp", 420), Set(host, "GCSystem.InjMode", 0))));
        Assert.Equal(new[] { "GCSystem: Cannot execute because there is a problem in the data system setup." }, Audit(host, "Error"));

        // Without InjMode no method is made; a second error and a warning naming InjMode follow.
        Assert.Null(Preflight(host.Devices[0], new Run(false, Set(host, "GCSystem.ColumnTemp", 120))));
        Assert.Equal(2, Audit(host, "Error").Count);
        Assert.Contains(Audit(host, "Warning"), one => one.Contains("InjMode"));
    }

    [Fact]
    public void ManualRunIsCheckedOnlyWithManualAcquisitionAndMustStartAcquisitionAtZero()
    {
        var host = new DDKHost("GC1");
        Driver(host, true);
        var device = host.Devices[0];
        device.CreateProperty("ManualAcquisition", "", ((IDDK)host).CreateInt(0, 1));

        // A manual run without ManualAcquisition 1 gets no check at all, not even for 420: the
        // audit trail stays empty.
        Assert.Null(Preflight(device, new Run(true, Set(host, "GCSystem.ColumnTemp", 420), Command(host, "GCSystem.FID.AcqOn", 3000))));
        Assert.Empty(host.AuditTrail);

        // With ManualAcquisition 1, AcqOn at 3000 hundredths (30 s) is refused: it has to be at
        // time zero.
        Assert.Null(Preflight(device, new Run(true, Set(host, "GCSystem.ManualAcquisition", 1), Set(host, "GCSystem.ColumnTemp", 120),
            Set(host, "GCSystem.InjMode", 0), Command(host, "GCSystem.FID.AcqOn", 3000))));
        Assert.Equal(new[] { "GCSystem: To start manual run, method need to be set without flow 0",
            "GCSystem: Cannot execute because there is a problem in the data system setup." }, Audit(host, "Error"));
    }

    [Fact]
    public void PreflightBroadcastsAllowHoldBeforeInjectAndInjectOnlyAtTimeZero()
    {
        var host = new DDKHost("GC1");
        Driver(host, true);
        var device = host.Devices[0];
        // Counts the new error entries one broadcast event adds, for a run at the given time whose
        // program holds the given broadcasts.
        Func<Broadcast, int, Broadcast[], int> errors = (broadcast, time, program) =>
        {
            int before = Audit(host, "Error").Count;
            var run = new TimedRun(time, program.Select(one => (IProgramStep)new BroadcastStep { Broadcast = one, Retention = new RetentionTime(0, true) }).ToArray());
            Raise(device, "OnPreflightBroadcast", new BroadcastEventArgs(broadcast, run));
            return Audit(host, "Error").Count - before;
        };

        // Hold passes only at time zero and before Inject in the program; Inject only at time
        // zero; StopFlow always gives an error.
        Assert.Equal(0, errors(Broadcast.Hold, 0, new[] { Broadcast.Hold, Broadcast.Inject }));
        Assert.Equal(1, errors(Broadcast.Hold, 0, new[] { Broadcast.Inject, Broadcast.Hold }));
        Assert.Equal(1, errors(Broadcast.Hold, 100, new Broadcast[0]));
        Assert.Equal(0, errors(Broadcast.Inject, 0, new Broadcast[0]));
        Assert.Equal(1, errors(Broadcast.Inject, 100, new Broadcast[0]));
        Assert.Equal(1, errors(Broadcast.StopFlow, 0, new Broadcast[0]));
    }

    private class BroadcastStep : Step, IBroadcastStep
    {
        public Broadcast Broadcast { get; set; }
    }

    private class TimedRun : Run, IRunContext
    {
        private readonly int _time;
        public TimedRun(int hundredthSeconds, IProgramStep[] steps) : base(false) { _time = hundredthSeconds; ((Steps)ProgramSteps).AddRange(steps); }
        /// <summary>
        /// Re-implementing IRunContext here makes the interface view return this time instead of
        /// Run's non-virtual zero.
        /// </summary>
        RetentionTime IRunContext.ProgramTime { get { return new RetentionTime(_time, _time == 0); } }
    }

    [Fact]
    public void SystemCheckIsRefusedOnDemoBeforeStartAndOnALockedInstrument()
    {
        var demo = new DDKHost("GC1");
        Driver(demo, true).Connect();
        // A demo device refuses the check, and aborting one that never started is refused too.
        Assert.Contains("Not available with Demo Type device.", Assert.Throws<InvalidOperationException>(() => demo.RunCommand("GCSystem.SystemCheck_Run")).Message);
        Assert.Contains("System Check is not started", Assert.Throws<InvalidOperationException>(() => demo.RunCommand("GCSystem.SystemCheck_Abort")).Message);

        var host = new DDKHost("GC1");
        Driver(host, false).Connect();
        // KeyLock true through the status resource leaves the instrument not Ready, so no
        // DoSystemCheck is sent.
        Control.Connected.Set(new UCKeyValueBool("KeyLock", true));
        Assert.Contains("Instrument is not in Ready state.", Assert.Throws<InvalidOperationException>(() => host.RunCommand("GCSystem.SystemCheck_Run")).Message);
        Assert.DoesNotContain("DoSystemCheck", Control.Connected.Calls);
    }

    [Fact]
    public void FullSequenceModeOnADeviceWithoutFullSequenceSupportIsOnlyLogged()
    {
        var host = new DDKHost("GC1");
        IDDK ddk = host;
        var factory = new DefaultDeviceControlFactory("/Calvetix/T035", new NullDeviceReadyCheck());
        factory.Initialize();
        var control = factory.Create("GC1", _key, Device("GC", "GC", 1, "FID"), true, null);
        var device = ddk.CreateDevice("GCSystem", "");
        var logger = new DriverLogger("T035", "GC1");
        var inject = new CMInjectHandler(device.CreateInjectHandler(ddk.CreateDouble(0, 50, 1), ddk.CreateInt(1, 150)), new DefaultInjectionInfoConverter(), logger);
        // The engine is built by hand with an inject handler over an inject handler the device
        // creates, outside any driver.
        var engine = new CMDeviceControlCanFullSequence(1, ddk, device, new List<ICMChannel>(), new List<ICMProperty>(), control, null,
            new DefaultSolventCalculator(), inject, null, new CMDeviceRunCondition(), logger);

        // Start and end of full sequence mode go through without failing on this device, and it
        // still cannot download a sequence.
        engine.StartFullSequenceMode(new List<SampleEntry>());
        engine.EndFullSequenceMode(ESequenceEndReson.NormalCompletion);
        Assert.False(engine.CanDownloadSequence());
    }

    [Fact]
    public void AnInstrumentErrorStopsTheSystemCheckAndAbortsOnlyARunningOne()
    {
        var host = new DDKHost("GC1");
        Driver(host, false).Connect();
        var control = Control.Connected;
        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("GCSystem.OvenTemp")) == "35"));

        host.RunCommand("GCSystem.SystemCheck_Run");
        // An error state stops the check without sending CancelSystemCheck.
        control.State("Error");
        Assert.True(Wait(() => Audit(host, "Information").Contains("GCSystem: System Check is stopped because error occurs.")));
        Assert.DoesNotContain("CancelSystemCheck", control.Calls);

        control.State("Idle");
        host.RunCommand("GCSystem.SystemCheck_Run");
        control.State("Running");
        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("GCSystem.SystemCheck_Status.Message")) == "Running"));
        // Aborting a running check sends CancelSystemCheck; a second abort before the instrument
        // returns to Idle is refused as still in progress.
        host.RunCommand("GCSystem.SystemCheck_Abort");
        Assert.Equal(new[] { "DoSystemCheck", "DoSystemCheck", "CancelSystemCheck" }, control.Calls.Where(one => one.EndsWith("SystemCheck")));
        Assert.Contains("System Check is in progress", Assert.Throws<InvalidOperationException>(() => host.RunCommand("GCSystem.SystemCheck_Abort")).Message);
        control.State("Idle");
        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("GCSystem.SystemCheck_Status.Message")) == "Idle"));
        // An aborted check saves no report file.
        Assert.False(File.Exists(Path.Combine(ReportFolder, "SystemCheck.lscx")));
    }
}
