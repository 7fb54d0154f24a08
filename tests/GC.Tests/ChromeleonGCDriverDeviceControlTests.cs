/*
 * Checks that the device control factory builds the right host-side control class from a package
 * definition, and that each control passes calls, connection and run states, log codes and
 * properties through to its module objects. The recording modules in DeviceControlModules keep
 * every call in a Calls list. They expose their latest instances through static fields
 * (Control.Last, Process.Last, Unified.Created), so a test can reach the module behind the control
 * it just created. The test class constructor writes a package definition that names these classes
 * in the test assembly, plus a package info file beside the driver assembly, and then initializes
 * the factory. Dispose deletes both files. Each test builds controls through Create, drives them,
 * and compares module calls, Hook audit lines or parsed status XML with the expected values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using DeviceControlModules;
using UCInjectLocationType = Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation.UCInjectLocationType;
using UCInjectorDescription = Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation.UCInjectorDescription;
using Xunit;

// Modules of a package as the device control factory loads them by class name (UCCreator): they
// answer through the 097 module interfaces and record what the device controls ask of them.
namespace DeviceControlModules
{
    /// <summary>
    /// Smallest key identification the resources describe; Name returns the same text as ID, so
    /// each key has a single name.
    /// </summary>
    public class Id : IUCKeyIdentification
    {
        public Id(string id) { ID = id; }
        public string ID { get; private set; }
        public string Name { get { return ID; } }
    }

    public class DoubleId : Id, IUCKeyIdentificationDouble, IUCKeyIdentificationLimitDouble
    {
        /// <summary>
        /// The upper limit is always ten times the lower one, so "Temperature" with 20 covers 20 to
        /// 200. The demo tests expect the simulated temperature to start at this lower limit, 20,
        /// not at the device value 35.5.
        /// </summary>
        public DoubleId(string id, double min) : base(id) { MinValue = min; MaxValue = min * 10; }
        public double MinValue { get; private set; }
        public double MaxValue { get; private set; }
    }

    public class BoolId : Id, IUCKeyIdentificationBool
    {
        /// <summary>
        /// Marks a key as boolean; the demo tests expect such a key to start as false.
        /// </summary>
        public BoolId(string id) : base(id) { }
    }

    // One resource ("status", "method"): described keys and their current values.
    public class Resources : IUCResourceDescriptions
    {
        /// <summary>
        /// Current values by key ID; reads are served only from here. A key can have a value
        /// without a description: the key lock test puts "KeyLock" here and nowhere else.
        /// </summary>
        public readonly Dictionary<string, IUCKeyValue> Values = new Dictionary<string, IUCKeyValue>();
        /// <summary>
        /// Descriptions returned by GetResourceDescription(s). The SetProperty test expects a key
        /// with no description here, such as "Pressure", to be rejected before any write reaches
        /// the resource.
        /// </summary>
        public readonly List<IUCKeyIdentification> Ids = new List<IUCKeyIdentification>();
        /// <summary>
        /// Keeps the ID of every write that reaches SetResourceProperty, including rejected ones.
        /// An empty list therefore proves the control refused the write on its own side.
        /// </summary>
        public readonly List<string> Sets = new List<string>();
        /// <summary>
        /// ReadResult and SetResult let a test force a failing result for every read or every write
        /// of this resource.
        /// </summary>
        public EResourceResult ReadResult = EResourceResult.OK;
        public EResourceResult SetResult = EResourceResult.OK;

        /// <summary>
        /// A forced ReadResult wins over lookup. Otherwise a missing key gives UnknownID. Either
        /// failure leaves value null. Example: with ReadResult Unavailable, even "Temperature"
        /// comes back as Unavailable with no value, which the property test expects to become one
        /// warning and one error audit line.
        /// </summary>
        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            if (ReadResult != EResourceResult.OK || !Values.TryGetValue(id, out value))
            {
                value = null;
                return UCResourceResult.Create(ReadResult == EResourceResult.OK ? EResourceResult.UnknownID : ReadResult);
            }
            return UCResourceResult.OK;
        }

        /// <summary>
        /// The write is logged before the result is checked, and stored only when SetResult is OK.
        /// With SetResult InvalidValue, a write of 900 returns InvalidValue and the stored 40
        /// stays.
        /// </summary>
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            Sets.Add(value.ID);
            if (SetResult == EResourceResult.OK)
            {
                Values[value.ID] = value;
            }
            return UCResourceResult.Create(SetResult);
        }

        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory) { return Ids.ToArray(); }
        public IUCKeyIdentification GetResourceDescription(string id) { return Ids.FirstOrDefault(one => one.ID == id); }
        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { return Ids.Where(one => ids.Contains(one.ID)).ToArray(); }
        /// <summary>
        /// The batch, check and action members throw, so only single-key reads and writes are
        /// served by these resources.
        /// </summary>
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollback, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult CheckResource(string id) { throw new NotSupportedException(); }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { throw new NotSupportedException(); }

        // The status every device of these modules reports: oven temperature 35.5, ready, no key lock.
        public static Resources Status()
        {
            // Each call builds a new instance, so every Control and every unified device number
            // gets its own values and its own Sets log.
            var status = new Resources();
            status.Ids.Add(new DoubleId("Temperature", 20));
            status.Ids.Add(new BoolId("Ready"));
            status.Values["Temperature"] = new UCKeyValueDouble("Temperature", 35.5).GetInterface();
            status.Values["Ready"] = new UCKeyValueBool("Ready", true).GetInterface();
            return status;
        }
    }

    /// <summary>
    /// Configuration module shared by all module categories. Its default settings are
    /// "&lt;Config/&gt;" and its connection address is "demo", which is why the unified call log
    /// shows "SetConfigSettings|1|&lt;Config/&gt;" and "SetConnectionInfo|1|demo".
    /// </summary>
    public class Config : IUCConfigIFBase
    {
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        public void GetDefaultConfigSettings(out string xml) { xml = "<Config/>"; }
        public void SetConfigSettings(string xml) { }
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new UCConnectionInfo { Address = "demo" }; }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        public void GetConfigOptions(out IUCConfigOptions options) { options = null; }
    }

    /// <summary>
    /// Adds the chromatogram trace configuration interface, reporting one trace; the factory test
    /// expects the "Chrom" module to get a UCDeviceControlChrom.
    /// </summary>
    public class ChromConfig : Config, IUCConfigIFChromTrace
    {
        public int GetTotalNumberOfChromTraces() { return 1; }
        public void GetChromTraceInfo(int traceNumber, out IUCChromTraceInfo info) { info = null; }
    }

    /// <summary>
    /// Adds the injector configuration interface; the factory test expects modules with it to get
    /// autosampler controls.
    /// </summary>
    public class InjectorConfig : Config, IUCConfigIFInjector
    {
        public void GetInjectorInfo(out IUCInjectorInfo info) { info = new UCInjectorInfo(); }
    }

    // A per-device control module (ControlIF).
    public class Control : IUCControlDeviceStatus, IUCControlDeviceControl, IUCControlRun, IUCControlAutosampler, IUCResourcesProvider
    {
        /// <summary>
        /// The most recently constructed Control, set by the constructor. Tests read it right after
        /// Create, so it belongs to the last device created and is replaced by the next one.
        /// </summary>
        public static Control Last;
        /// <summary>
        /// Calls are logged as "Name" or "Name|argument", so tests compare plain strings.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        /// <summary>
        /// Only the "status" identifier is answered (see GetResourceInterface); the key lock test
        /// writes straight into its Values.
        /// </summary>
        public readonly Resources StatusResource = Resources.Status();
        /// <summary>
        /// Mode has no resource description. The demo test expects it to pass through as "Run",
        /// while Temperature and Ready are replaced by simulated values.
        /// </summary>
        public string StatusXml = "<Status><Temperature>35.5</Temperature><Ready>true</Ready><Mode>Run</Mode></Status>";

        public Control() { Last = this; }

        public event LogErrorEventHandler LogError;
        public event DeviceNotificationEventHandler DeviceNotification;
        public event DriverRequestEventHandler DriverRequest;
        public event ReadyStateEventHandler SetDeviceReadyState;
        public event ErrorStateEventHandler SetDeviceErrorState;
        public event ConnectionStateEventHandler SetDeviceConnectionState;
        public event RunStateEventHandler SetDeviceRunState;

        /// <summary>
        /// These helpers fire the module events the way a device would. The log variant passes the
        /// same text as both messages.
        /// </summary>
        public void Raise(EDeviceConnectionStates state) { SetDeviceConnectionState(state); }
        public void Raise(EDeviceRunStates state) { SetDeviceRunState(state); }
        public void Raise(ELogErrorCodes code, string message) { LogError(code, message, message); }

        /// <summary>
        /// Any identifier other than "status" gives no resource, which the property test relies on
        /// when it writes to "config".
        /// </summary>
        public void GetResourceInterface(string identifier, out IUCResources resources) { resources = identifier == "status" ? StatusResource : null; }
        public void GetDeviceStatus(out string xml) { xml = StatusXml; }
        public void SetConnectionInfo(IUCConnectionInfo info) { Calls.Add("SetConnectionInfo|" + info.Address); }
        public void SetConfigSettings(string xml) { Calls.Add("SetConfigSettings|" + xml); }
        public void InitializeDevice() { Calls.Add("InitializeDevice"); }
        public void DownloadConfigSettings(string xml) { Calls.Add("DownloadConfigSettings"); }
        public void TerminateDevice() { Calls.Add("TerminateDevice"); }
        public void StartRun() { Calls.Add("StartRun"); }
        public void AbortRun() { Calls.Add("AbortRun"); }
        public void SetInstrumentInfo(string tempPath, string instID) { Calls.Add("SetInstrumentInfo|" + instID); }
        public void DoDirectControl(string xml) { Calls.Add("DoDirectControl|" + xml); }
        public void DoRequestResponse(string xml, out string response) { Calls.Add("DoRequestResponse|" + xml); response = "<Response/>"; }
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags flags) { Calls.Add("InitializeDeviceForRun"); }
        /// <summary>
        /// Always reports initialized for run and ready for injection, so run readiness depends
        /// only on the states the control tracks.
        /// </summary>
        public bool IsDeviceInitializedForRun() { return true; }
        public void DownloadSettings(string method, IUCDownloadInfo info) { Calls.Add("DownloadSettings|" + method); }
        public EDeviceReadyForInjection IsDeviceReadyForInjection() { return EDeviceReadyForInjection.eDeviceReady; }
        public void SystemIsReadyForRun() { Calls.Add("SystemIsReadyForRun"); }
        public void RunHasBeenTriggered() { Calls.Add("RunHasBeenTriggered"); }
        public void AcquisitionIsComplete() { Calls.Add("AcquisitionIsComplete"); }
        public bool IsDeviceRunComplete() { return true; }
        public void PerformInjection(IUCInjectionInfo info) { Calls.Add("PerformInjection"); }
        /// <summary>
        /// Pretreatment members do nothing and leave no entry in Calls.
        /// </summary>
        public void PerformPretreatInjection(IUCInjectionInfo info) { }
        public void DownloadPretreatSettings(string xml) { }
    }

    /// <summary>
    /// Adding the full-sequence interface makes the factory build
    /// UCDeviceControlAutosamplerFullSequence instead of the plain autosampler control.
    /// </summary>
    public class FullSequenceControl : Control, IUCControlFullSequence
    {
        public void StartFullSequenceMode() { Calls.Add("StartFullSequenceMode"); }
        public void EndFullSequenceMode(ESequenceModeEndReason reason) { }
        /// <summary>
        /// Throws, so a control that began a sequence update here would fail the test.
        /// </summary>
        public eBeginSequenceUpdateResult BeginSequenceUpdate(int line) { throw new NotSupportedException(); }
        public void EndSequenceUpdate() { }
        public void AddMethodSettings(int id, string xml, string name) { }
        public void AddPretreatSettings(int id, string xml, string name) { }
        public void DownloadSequence(IUCSequence sequence) { }
        public int RequestLockedLineNumber() { return 0; }
    }

    // A unified control module (UnifiedControlIF) serving every device number of its class.
    public class Unified : IUCUnifiedControlDeviceStatus, IUCUnifiedControlDeviceControl, IUCUnifiedControlRun, IUCUnifiedControlAutosampler, IUCUnifiedControlResourcesProvider
    {
        /// <summary>
        /// Every Unified ever constructed. The test class constructor clears it, and tests call
        /// Single() on it to check that all devices of one unified module share one instance.
        /// </summary>
        public static readonly List<Unified> Created = new List<Unified>();
        public readonly List<string> Calls = new List<string>();
        /// <summary>
        /// Status resources per device number, created on first use by Status.
        /// </summary>
        public readonly Dictionary<int, Resources> StatusResources = new Dictionary<int, Resources>();
        /// <summary>
        /// When set, InitializeDevice throws a UCControlException asking to log and abort the
        /// sequence, and DoRequestResponse throws an InvalidOperationException after logging the
        /// call.
        /// </summary>
        public bool Fail;

        public Unified() { Created.Add(this); }

        public event UnifiedLogErrorEventHandler LogError;
        public event UnifiedDeviceNotificationEventHandler DeviceNotification;
        public event UnifiedDriverRequestEventHandler DriverRequest;
        public event UnifiedReadyStateEventHandler SetDeviceReadyState;
        public event UnifiedErrorStateEventHandler SetDeviceErrorState;
        public event UnifiedConnectionStateEventHandler SetDeviceConnectionState;
        public event UnifiedRunStateEventHandler SetDeviceRunState;

        /// <summary>
        /// Fires the unified events for a given device number, so a test can check that only the
        /// control with that number reacts.
        /// </summary>
        public void Raise(int device, EDeviceConnectionStates state) { SetDeviceConnectionState(device, state); }
        public void Raise(int device, ELogErrorCodes code, string message) { LogError(device, code, message, message); }

        public Resources Status(int device)
        {
            // Lazy creation lets a test fetch the same Resources instance before the control asks
            // for it, as the property test does with Status(1).
            if (!StatusResources.ContainsKey(device))
            {
                StatusResources[device] = Resources.Status();
            }
            return StatusResources[device];
        }

        public void GetResourceInterface(int device, string identifier, out IUCResources resources)
        {
            // The log keeps device number and identifier, so a test can tell which device's
            // resource was read last.
            Calls.Add("GetResourceInterface|" + device + "|" + identifier);
            resources = identifier == "status" ? Status(device) : null;
        }
        public void GetDeviceStatus(int device, out string xml)
        {
            Calls.Add("GetDeviceStatus|" + device);
            // The temperature text is "3" followed by the device number: device 2 reports "32".
            // This lets the tests tell a real forwarded status (32) from a simulated one (20).
            xml = "<Status><Temperature>3" + device + "</Temperature><Ready>true</Ready></Status>";
        }
        public void SetConnectionInfo(int device, IUCConnectionInfo info) { Calls.Add("SetConnectionInfo|" + device + "|" + info.Address); }
        public void SetConfigSettings(int device, string xml) { Calls.Add("SetConfigSettings|" + device + "|" + xml); }
        /// <summary>
        /// Takes no device number, so one call initializes every device of the module; the
        /// connection test expects a single InitializeDevice after two Connect calls.
        /// </summary>
        public void InitializeDevice()
        {
            Calls.Add("InitializeDevice");
            if (Fail)
            {
                throw new UCControlException(UCControlException.UCActions.LogAndAbortSequence, "No answer from the device.");
            }
        }
        public void DownloadConfigSettings(int device, string xml) { }
        public void TerminateDevice() { Calls.Add("TerminateDevice"); }
        public void StartRun() { Calls.Add("StartRun"); }
        public void AbortRun() { Calls.Add("AbortRun"); }
        public void SetInstrumentInfo(string tempPath, string instID) { Calls.Add("SetInstrumentInfo|" + instID); }
        public void DoDirectControl(int device, string xml) { Calls.Add("DoDirectControl|" + device + "|" + xml); }
        public void DoRequestResponse(int device, string xml, out string response)
        {
            // The call is logged before the failure check, so a refused request still appears in
            // Calls.
            Calls.Add("DoRequestResponse|" + device + "|" + xml);
            if (Fail)
            {
                throw new InvalidOperationException("Request refused.");
            }
            // The answer carries the device number: device 1 gives <Response Device="1"/>.
            response = "<Response Device=\"" + device + "\"/>";
        }
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags flags) { Calls.Add("InitializeDeviceForRun"); }
        /// <summary>
        /// Answers false, unlike Control. A true from a unified control therefore proves it
        /// answered on its own without asking the module.
        /// </summary>
        public bool IsDeviceInitializedForRun() { Calls.Add("IsDeviceInitializedForRun"); return false; }
        public void DownloadSettings(int device, string method, IUCDownloadInfo info) { Calls.Add("DownloadSettings|" + device + "|" + method); }
        public EDeviceReadyForInjection IsDeviceReadyForInjection() { return EDeviceReadyForInjection.eDeviceReady; }
        public void SystemIsReadyForRun() { Calls.Add("SystemIsReadyForRun"); }
        public void RunHasBeenTriggered() { Calls.Add("RunHasBeenTriggered"); }
        public void AcquisitionIsComplete() { Calls.Add("AcquisitionIsComplete"); }
        public bool IsDeviceRunComplete() { return true; }
        public void PerformInjection(IUCInjectionInfo info) { Calls.Add("PerformInjection"); }
        public void PerformPretreatInjection(IUCInjectionInfo info) { }
        public void DownloadPretreatSettings(int device, string xml) { }
    }

    /// <summary>
    /// Writable bag for the UV spectrum trace run info that Process hands out.
    /// </summary>
    public class SpectrumRunInfo : IUCUVSpectrumTraceRunInfo
    {
        public bool Acquire { get; set; }
        public double RunDelayTime { get; set; }
        public double FromWavelength { get; set; }
        public double ToWavelength { get; set; }
        public double Step { get; set; }
        public bool EnabledBackgroundSpectrum { get; set; }
        public IUCTraceRunInfoPostRunACQ PostRunACQ { get; set; }
        public IUCChromTraceRunInfoSignalAssociation SignalAssociation { get; set; }
        public double RunTime { get; set; }
        public double SampleFreq { get; set; }
        public string TraceName { get; set; }
        public string YAxisTitle { get; set; }
        public double YAxisMult { get; set; }
    }

    // A method module with no run time, trace run info or resources (as the autosampler modules).
    public class PlainProcess : IUCProcessIFMethod
    {
        /// <summary>
        /// Has no runtime, trace run info or resource interfaces; the "Plain" demo test expects a
        /// run of it to end at once with no data.
        /// </summary>
        public event LogEntryEventHandler LogEntry;
        public event DriverRequestEventHandler DriverRequest;
        public void SetConfigSettings(string xml) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = ""; return true; }
        public double GetDeviceMaximumRunTime() { return 100; }
        public void SetMethodSettings(string xml) { }
        public void GetMethodSettings(out string xml) { xml = "<Method/>"; }
        public void GetDefaultMethodSettings(out string xml) { xml = "<Method/>"; }
        public bool ValidateEntireMethod() { return true; }
    }

    // The method module (ProcessIF): its "method" resource holds the downloaded oven temperature.
    public class Process : IUCProcessIFChromTrace, IUCProcessIFUVSpectrumTrace, IUCProcessDeviceGroupRuntime, IUCResourcesProvider
    {
        /// <summary>
        /// The most recently constructed Process, read by the method download test.
        /// </summary>
        public static Process Last;
        public readonly Resources MethodResource = new Resources();
        public string Method;
        /// <summary>
        /// Set through SetDeviceRuntime, returned by GetDeviceRuntime and copied into both trace
        /// run infos.
        /// </summary>
        public double Runtime;

        public Process() { Last = this; }

        public event LogEntryEventHandler LogEntry;
        public event DriverRequestEventHandler DriverRequest;
        public void SetConfigSettings(string xml) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = ""; return true; }
        public double GetDeviceMaximumRunTime() { return 100; }
        /// <summary>
        /// Keeps the raw XML for GetMethodSettings. If the root has a Temperature child, its text
        /// is also stored as a double in the "method" resource.
        /// "&lt;Method&gt;&lt;Temperature&gt;80&lt;/Temperature&gt;&lt;/Method&gt;" stores 80.0;
        /// "&lt;Method/&gt;" stores nothing. The text must be well-formed XML, because
        /// XElement.Parse throws otherwise.
        /// </summary>
        public void SetMethodSettings(string xml)
        {
            Method = xml;
            XElement temperature = XElement.Parse(xml).Element("Temperature");
            if (temperature != null)
            {
                MethodResource.Values["Temperature"] = new UCKeyValueDouble("Temperature", (double)temperature).GetInterface();
            }
        }
        public void GetMethodSettings(out string xml) { xml = Method; }
        public void GetDefaultMethodSettings(out string xml) { xml = "<Method/>"; }
        public bool ValidateEntireMethod() { return true; }
        public void GetResourceInterface(string identifier, out IUCResources resources) { resources = identifier == "method" ? MethodResource : null; }
        public void GetDeviceRuntime(out double runtime, out string group) { runtime = Runtime; group = ""; }
        public void SetDeviceRuntime(double runtime) { Runtime = runtime; }
        public void GetChromTraceRunInfo(int traceNumber, out IUCChromTraceRunInfo info)
        {
            // 20 samples per second for the current runtime. With a runtime of 0.5, the demo run
            // test expects points every 50 ms from 0.05 to 0.55.
            info = new UCChromTraceRunInfo { Acquire = true, SampleFreq = 20, RunTime = Runtime };
        }
        public void GetUVSpectrumTraceRunInfo(int traceNumber, out IUCUVSpectrumTraceRunInfo info)
        {
            // 190 to 310 nm in 60 nm steps asks for three wavelengths: 190, 250 and 310. This is
            // why each spectrum in the demo test has three values, and index 1 is 250 nm.
            info = new SpectrumRunInfo { Acquire = true, SampleFreq = 20, FromWavelength = 190, ToWavelength = 310, Step = 60, RunTime = Runtime };
        }
    }
}

// Part 045: the host-side device controls the CM driver drives through IDeviceControl*, built by
// DefaultDeviceControlFactory from the package's module interfaces (demo or unified).
public class ChromeleonGCDriverDeviceControlTests : IDisposable
{
    /// <summary>
    /// Audit hook that stores each entry as "Level|message", for example "Error|Request refused.",
    /// so tests can compare whole lines.
    /// </summary>
    private class Hook : IActionBeforeLogging
    {
        public readonly List<string> Lines = new List<string>();
        public void Execute(EAuditLevel auditlevel, string message) { Lines.Add(auditlevel + "|" + message); }
    }

    /// <summary>
    /// Device settings that are always enabled, with UnitID equal to ModuleID and "&lt;Config/&gt;"
    /// as the default configuration. The factory test expects an empty configuration to make Create
    /// return null.
    /// </summary>
    private class Device : IDeviceSettings
    {
        public Device(string moduleID, int order) { ModuleID = moduleID; DeviceOrder = order; CBMConfiguration = "<Config/>"; SignalSettingsList = new List<ISignalSettings>(); }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get; private set; }
        public string UnitID { get { return ModuleID; } }
        public int DeviceOrder { get; private set; }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public List<ISignalSettings> SignalSettingsList { get; set; }
        public XElement ToXElement() { return new XElement("Device"); }
        public bool TryCreateChanged(XElement device, out IDeviceSettings created) { created = null; return false; }
    }

    private class Signal : ISignalSettings
    {
        public Signal(SignalType type, int traceNum) { Type = type; TraceNum = traceNum; }
        /// <summary>
        /// The ID combines type and trace number, for example "Chromatogram_1".
        /// </summary>
        public string SignalID { get { return Type + "_" + TraceNum; } }
        public string ModuleID { get; set; }
        public int TraceNum { get; private set; }
        public SignalType Type { get; private set; }
        public bool Enabled { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public double Factor { get; set; }
    }

    /// <summary>
    /// Collects the messages the autosampler controls pass to the missing vial handler.
    /// </summary>
    private class Vials : IMissingVialHandler
    {
        public readonly List<string> Notices = new List<string>();
        public void NotifyMissingVial(string errorMessage) { Notices.Add(errorMessage); }
    }

    /// <summary>
    /// Written into each component's RelativeAssemblyPath. Together with the package Path set to
    /// the build folder, this points the factory at the module classes in this assembly.
    /// </summary>
    private const string Tests = "GC.Tests.dll";
    private readonly List<string> _written = new List<string>();
    private readonly Hook _hook = new Hook();
    /// <summary>
    /// Unique per test instance. It names the package and prefixes the written files, so files from
    /// different instances do not collide.
    /// </summary>
    private readonly string _key = "T045_" + Guid.NewGuid().ToString("N");
    /// <summary>
    /// No ready check is passed here; only the key lock test builds a factory with one.
    /// </summary>
    private readonly DefaultDeviceControlFactory _factory = new DefaultDeviceControlFactory("/Calvetix/T045", null);

    /// <summary>
    /// Component("ControlIF", "Control") gives
    /// &lt;ControlIF&gt;&lt;RelativeAssemblyPath&gt;GC.Tests.dll&lt;/RelativeAssemblyPath&gt;&lt;ClassName&gt;DeviceControlModules.Control&lt;/ClassName&gt;&lt;/ControlIF&gt;.
    /// </summary>
    private static string Component(string tag, string className)
    {
        return "<" + tag + "><RelativeAssemblyPath>" + Tests + "</RelativeAssemblyPath><ClassName>DeviceControlModules." + className +
               "</ClassName></" + tag + ">";
    }

    /// <summary>
    /// Builds a module category with ID, "AC_" and "Role_" prefixed IDs, the config component, and
    /// the process component (Process unless named). A null control or unified class leaves that
    /// element out, which is how a module ends up per-device or unified.
    /// </summary>
    private static string Module(string id, string config, string control, string unified, string process = "Process")
    {
        return "<ModuleCategory><ID>" + id + "</ID><AutoConfigID>AC_" + id + "</AutoConfigID><RoleID>Role_" + id + "</RoleID>" +
               Component("ConfigIF", config) + (control == null ? "" : Component("ControlIF", control)) +
               (unified == null ? "" : Component("UnifiedControlIF", unified)) + Component("ProcessIF", process) + "</ModuleCategory>";
    }

    // The package: "Demo" per-device module, "Unified" module, autosamplers, a chromatogram detector.
    public ChromeleonGCDriverDeviceControlTests()
    {
        // CodeBase is a URI, so it goes through Uri.LocalPath to give the folder of the test
        // assembly. The driver folder comes from the assembly that defines PackageInfo.
        string buildFolder = Path.GetDirectoryName(new Uri(typeof(Control).Assembly.CodeBase).LocalPath);
        string driverFolder = Path.GetDirectoryName(typeof(PackageInfo).Assembly.Location);
        // Seven modules: Demo and Chrom as per-device modules, Unified, per-device and unified
        // samplers, a full-sequence sampler, and Plain, whose method module has no runtime.
        Write(Path.Combine(buildFolder, _key + "_Definition.xml"),
            "<PackageDefinition><NameResource>T045</NameResource><Order>1</Order>" +
            Module("Demo", "Config", "Control", null) + Module("Unified", "Config", null, "Unified") +
            Module("Sampler", "InjectorConfig", "Control", null) + Module("UnifiedSampler", "InjectorConfig", null, "Unified") +
            Module("FullSequence", "InjectorConfig", "FullSequenceControl", null) + Module("Chrom", "ChromConfig", "Control", null) +
            Module("Plain", "Config", "Control", null, "PlainProcess") + "</PackageDefinition>");
        Write(Path.Combine(driverFolder, _key + "_PackageInfo.xml"),
            "<PackageInfo><PackageDefinition>" + _key + "_Definition.xml</PackageDefinition><Path>" + buildFolder + "</Path></PackageInfo>");
        // Unified is cleared before Initialize, so Created holds only instances made for this
        // test.
        Unified.Created.Clear();
        // Initialize runs only once both files are on disk.
        _factory.Initialize();
    }

    private void Write(string path, string text)
    {
        File.WriteAllText(path, text);
        // Every written path is recorded so Dispose can remove it.
        _written.Add(path);
    }

    public void Dispose()
    {
        // File.Delete does not throw for a file that is already gone.
        _written.ForEach(File.Delete);
    }

    private IDeviceControl Create(string moduleID, int order, bool simulation, params ISignalSettings[] signals)
    {
        var device = new Device(moduleID, order) { SignalSettingsList = signals.ToList() };
        // The instrument ID "GC1" is what the modules receive as SetInstrumentInfo|GC1.
        return _factory.Create("GC1", _key, device, simulation, _hook);
    }

    private static string StatusValue(IDeviceControl control, string name, bool parent = false)
    {
        // Parses the control's status XML and returns the text of one child element; parent is
        // passed straight to GetInstrumentStatus.
        return XElement.Parse(control.GetInstrumentStatus(parent)).Element(name).Value;
    }

    // ---- Jobs ----

    [Fact]
    public void DemoDeviceConnectsWithoutTouchingTheDevice()
    {
        // With simulation on, a Demo module must give a UCDemoDeviceControl that goes Online at
        // Connect without calling the module's InitializeDevice.
        var demo = (IDeviceControlConnection)Create("Demo", 0, true);

        Assert.IsType<UCDemoDeviceControl>(demo);
        Assert.True(demo.IsSimulationMode);
        Assert.True(demo.Connect());
        Assert.Equal(DDKConnectionState.Online, demo.ConnectionState);
        Assert.True(((IDeviceControlRun)demo).IsReadyForRun());
        demo.Disconnect();

        Assert.Equal(DDKConnectionState.Offline, demo.ConnectionState);
        Assert.False(((IDeviceControlRun)demo).IsReadyForRun());
        Assert.DoesNotContain("InitializeDevice", Control.Last.Calls);
    }

    [Fact]
    public void DemoStatusCarriesTheSimulatedValues()
    {
        // The same module as the previous test, but here the status is read after Connect.
        IDeviceControl demo = Create("Demo", 0, true);
        ((IDeviceControlConnection)demo).Connect();

        // The device says 35.5 and ready; the demo answers with its own start values (lower limit, false).
        Assert.Equal("20", StatusValue(demo, "Temperature"));
        Assert.Equal("false", StatusValue(demo, "Ready"));
        Assert.Equal("Run", StatusValue(demo, "Mode"));
        Assert.Equal(20.0, ((IUCKeyValueDouble)demo.GetStatusKeyValue("Temperature")).Value);
        ((IDeviceControlConnection)demo).Disconnect();
    }

    [Fact]
    public void DownloadedMethodShowsInTheSimulatedStatus()
    {
        // Downloading a method to the demo control is expected to reach Process.SetMethodSettings,
        // so the method resource and the simulated status both show 80.
        var demo = (IDeviceControlRun)Create("Demo", 0, true);
        ((IDeviceControlConnection)demo).Connect();

        demo.DownloadMethodSettings("<Method><Temperature>80</Temperature></Method>", null);

        Assert.Equal("<Method><Temperature>80</Temperature></Method>", Process.Last.Method);
        Assert.Equal("80", StatusValue(demo, "Temperature"));
        Assert.Equal(80.0, ((IUCKeyValueDouble)demo.GetStatusKeyValue("Temperature")).Value);
        ((IDeviceControlConnection)demo).Disconnect();
    }

    [Fact]
    public void DemoRunDeliversChannelDataFromTheDemoData()
    {
        // One chromatogram and one spectrum signal, both trace 1, so the run delivers both kinds
        // of data.
        IDeviceControl demo = Create("Demo", 0, true, new Signal(SignalType.Chromatogram, 1), new Signal(SignalType.Spectrum, 1));
        var run = (IDeviceControlRunChromTrace)demo;
        ((IDeviceControlConnection)demo).Connect();
        run.InitializeDeviceForRun(null);
        // 0.5 becomes the Process runtime and so the RunTime of both trace run infos.
        run.SetContorlDeviceRuntime(0.5);
        run.StartRun(false);
        run.RunHasBeenTriggered();
        Assert.Equal(EDeviceRunStates.eRRun, demo.DeviceRunState);

        var times = new List<double>();
        var spectra = new List<IUCUVSpectra>();
        bool end = false;
        // Polls at most 100 times at 50 ms intervals, about five seconds, and stops once both
        // streams report end of data.
        for (int i = 0; i < 100 && !end; i++)
        {
            Thread.Sleep(50);
            run.GetChromTraceData(1, out double[] time, out double[] data, out IUCChromTraceDataInfo chromInfo);
            times.AddRange(time);
            ((IDeviceControlRunUVSpectrum)demo).GetUVSpectrumRunTraceData(1, out IUCUVSpectra[] uv, out IUCUVSpectrumTraceDataInfo uvInfo);
            spectra.AddRange(uv);
            end = chromInfo.EndOfData && uvInfo.EndOfData;
        }
        ((IDeviceControlConnection)demo).Disconnect();

        // 20 Hz over a 0.5 s run: a point every 50 ms up to the first one past the run time.
        Assert.True(end);
        // Range(1, 11) times 0.05 gives 0.05 through 0.55, compared with the 1e-9 tolerance.
        Assert.Equal(Enumerable.Range(1, 11).Select(i => i * 0.05), times, new Tolerance());
        Assert.Equal(11, spectra.Count);
        // At 250 ms the demo data peaks: 0.102 AU at 250 nm (190, 250 and 310 nm are asked for).
        IUCUVSpectra top = spectra.Single(one => one.MillisecondsSinceStartOfRun == 250);
        Assert.Equal(3, top.DataStream.Length);
        Assert.Equal(0.102, top.DataStream[1], 6);
        Assert.Equal(0.002, spectra.Last().DataStream[1], 6);
    }

    [Fact]
    public void DemoRunOfAModuleWithoutRunTimeEndsAtOnceWithoutData()
    {
        // The Plain module's method class has no runtime interface, so the set runtime has nothing
        // to act on.
        IDeviceControl demo = Create("Plain", 0, true, new Signal(SignalType.Chromatogram, 1));
        var run = (IDeviceControlRunChromTrace)demo;
        ((IDeviceControlConnection)demo).Connect();

        run.SetContorlDeviceRuntime(0.5);
        run.RunHasBeenTriggered();
        IUCChromTraceDataInfo info = null;
        // Polls up to 40 times, about two seconds; every poll must return no time points.
        for (int i = 0; i < 40 && (info == null || !info.EndOfData); i++)
        {
            Thread.Sleep(50);
            run.GetChromTraceData(1, out double[] time, out double[] data, out info);
            Assert.Null(time);
        }
        ((IDeviceControlConnection)demo).Disconnect();

        Assert.True(info.EndOfData);
    }

    private class Tolerance : IEqualityComparer<double>
    {
        /// <summary>
        /// Equal within 1e-9. GetHashCode returns 0 for every value so that nearly equal numbers
        /// never land in different hash buckets.
        /// </summary>
        public bool Equals(double x, double y) { return Math.Abs(x - y) < 1e-9; }
        public int GetHashCode(double obj) { return 0; }
    }

    [Fact]
    public void UnifiedDemoAnswersForItsDeviceNumber()
    {
        // Device number 2 in simulation: the demo unified control still forwards status and
        // request calls with number 2, but never initializes the module.
        IDeviceControl demo = Create("Unified", 2, true);
        ((IDeviceControlConnection)demo).Connect();
        Unified unified = Unified.Created.Single();

        Assert.IsType<UCDemoDeviceControlUnified>(demo);
        Assert.Equal("20", StatusValue(demo, "Temperature"));
        ((IDeviceControlDirect)demo).DoRequestResponse("<Request/>", out string response, false);

        Assert.Contains("GetDeviceStatus|2", unified.Calls);
        Assert.Contains("DoRequestResponse|2|<Request/>", unified.Calls);
        Assert.DoesNotContain("InitializeDevice", unified.Calls);
        ((IDeviceControlConnection)demo).Disconnect();
    }

    [Fact]
    public void UnifiedDeviceControlCallsTheUnifiedInterfacesWithItsDeviceNumber()
    {
        // Two devices of one unified module. Creating them logs SetInstrumentInfo once, then
        // configuration and connection info for each device number.
        IDeviceControl first = Create("Unified", 1, false);
        var second = (UCDeviceControlUnified)Create("Unified", 2, false);
        Unified unified = Unified.Created.Single();

        // false sends the command with the device's own number, 2. After the controller number is
        // set to 1, true sends it with 1.
        second.DoDirectControl("<Command/>", false);
        second.SetControllerDeviceNumber(1);
        second.DoDirectControl("<Command/>", true);
        second.DownloadMethodSettings("<Method/>", null);
        second.UpdateInstrumentStatusXml();

        // Device 1 is expected to be the controller and device 2 not.
        Assert.True(first.IsController());
        Assert.False(second.IsController());
        Assert.Equal(new[] { "SetInstrumentInfo|GC1", "SetConfigSettings|1|<Config/>", "SetConnectionInfo|1|demo",
                             "SetConfigSettings|2|<Config/>", "SetConnectionInfo|2|demo",
                             "DoDirectControl|2|<Command/>", "DoDirectControl|1|<Command/>", "DownloadSettings|2|<Method/>",
                             "GetDeviceStatus|2" }, unified.Calls);
        // The XML status comes from GetDeviceStatus for device 2, giving "32". The key value comes
        // from the status resource instead, giving 35.5, and is read last through
        // GetResourceInterface|2|status.
        Assert.Equal("32", StatusValue(second, "Temperature"));
        Assert.Equal(35.5, ((IUCKeyValueDouble)second.GetStatusKeyValue("Temperature")).Value);
        Assert.Equal("GetResourceInterface|2|status", unified.Calls.Last());
    }

    // ---- Rules ----

    [Fact]
    public void FactoryPicksTheControlClassFromTheModuleInterfaces()
    {
        // One control class for each combination of module interfaces and simulation flag.
        Assert.IsType<UCDeviceControl>(Create("Demo", 0, false));
        Assert.IsType<UCDeviceControlChrom>(Create("Chrom", 0, false));
        Assert.IsType<UCDeviceControlAutosampler>(Create("Sampler", 0, false));
        Assert.IsType<UCDeviceControlAutosamplerFullSequence>(Create("FullSequence", 0, false));
        Assert.IsType<UCDemoDeviceControlAutoSampler>(Create("Sampler", 1, true));
        Assert.IsType<UCDeviceControlUnifiedAutosampler>(Create("UnifiedSampler", 0, false));
        Assert.IsType<UCDeviceControlUnified>(Create("Unified", 0, false));

        var noConfig = new Device("Demo", 0) { CBMConfiguration = "" };
        // An empty CBMConfiguration makes the factory return no control.
        Assert.Null(_factory.Create("GC1", _key, noConfig, false, _hook));
    }

    [Fact]
    public void UnifiedRunAndSequenceCommandsGoOnlyFromTheMasterDevice()
    {
        // Device 1 acts as the master, which forwards run calls; device 2 does not.
        var master = (UCDeviceControlUnified)Create("Unified", 1, false);
        var other = (UCDeviceControlUnified)Create("Unified", 2, false);
        Unified unified = Unified.Created.Single();
        unified.Calls.Clear();

        // Calls on the non-master never reach the module. It answers initialized and ready for
        // injection by itself, since the module's own IsDeviceInitializedForRun would say false.
        other.InitializeDeviceForRun(null);
        other.StartRun(false);
        other.RunHasBeenTriggered();
        other.AbortRun();
        Assert.True(other.IsDeviceInitializedForRun());
        Assert.True(other.IsReadyForInjection());
        Assert.Empty(unified.Calls);

        // The master forwards each call in order, and its initialized answer is the module's
        // false. IsReadyForInjection leaves no log entry in Unified, so it does not appear in the
        // list.
        master.InitializeDeviceForRun(null);
        master.StartRun(false);
        master.RunHasBeenTriggered();
        Assert.False(master.IsDeviceInitializedForRun());
        Assert.True(master.IsReadyForInjection());
        Assert.Equal(new[] { "InitializeDeviceForRun", "StartRun", "RunHasBeenTriggered", "IsDeviceInitializedForRun" }, unified.Calls);
    }

    [Fact]
    public void UnifiedConnectionFollowsTheDeviceEventsForItsNumber()
    {
        var master = (UCDeviceControlUnified)Create("Unified", 1, false);
        var other = (UCDeviceControlUnified)Create("Unified", 2, false);
        Unified unified = Unified.Created.Single();

        // Connect returns true while the state stays Connecting until the device reports online.
        // The shared InitializeDevice runs once for both devices.
        Assert.True(master.Connect());
        Assert.True(other.Connect());
        Assert.Equal(DDKConnectionState.Connecting, master.ConnectionState);
        Assert.Equal(DDKConnectionState.Connecting, other.ConnectionState);
        Assert.Single(unified.Calls, "InitializeDevice");

        // An online event for number 2 changes only the control with that number; device 1 stays
        // Connecting and not ready.
        unified.Raise(2, EDeviceConnectionStates.eOnline);
        Assert.Equal(DDKConnectionState.Online, other.ConnectionState);
        Assert.True(other.IsReadyForRun());
        Assert.Equal(DDKConnectionState.Connecting, master.ConnectionState);
        Assert.False(master.IsReadyForRun());
        unified.Raise(1, EDeviceConnectionStates.eOnline);
        Assert.Equal(DDKConnectionState.Online, master.ConnectionState);
        Assert.True(master.IsReadyForRun());
        // A running control is not ready for a new run, even while online.
        master.DDKRunState = DDKRunState.Running;
        Assert.False(master.IsReadyForRun());
    }

    [Fact]
    public void LostLinkIsReportedWhileOnlineAndDisconnectSettlesQuietly()
    {
        var master = (UCDeviceControlUnified)Create("Unified", 1, false);
        Unified unified = Unified.Created.Single();
        var lost = new List<string>();
        master.LostCommunication += lost.Add;
        master.Connect();
        unified.Raise(1, EDeviceConnectionStates.eOnline);

        // Dropping to not initialized while online counts as a lost link: the state goes Offline,
        // LostCommunication fires once, and an error line is audited.
        unified.Raise(1, EDeviceConnectionStates.eNotInitialized);
        Assert.Equal(DDKConnectionState.Offline, master.ConnectionState);
        Assert.Equal(new[] { "Communication with the device has been lost." }, lost);
        Assert.Contains("Error|The connection to the device has been lost.", _hook.Lines);

        master.Connect();
        unified.Raise(1, EDeviceConnectionStates.eOnline);
        // After Disconnect the state stays Disconnecting until the device reports offline. That
        // offline event is expected to end quietly, with no second lost link and TerminateDevice
        // as the last module call.
        master.Disconnect();
        Assert.Equal(DDKConnectionState.Disconnecting, master.ConnectionState);
        unified.Raise(1, EDeviceConnectionStates.eOffline);
        Assert.Equal(DDKConnectionState.Offline, master.ConnectionState);
        Assert.Single(lost);
        Assert.Equal("TerminateDevice", unified.Calls.Last());
    }

    [Fact]
    public void FailedInitializationLeavesTheDeviceOffline()
    {
        var master = (UCDeviceControlUnified)Create("Unified", 1, false);
        Unified.Created.Single().Fail = true;

        // The exception from InitializeDevice makes Connect return false, leaves the device
        // Offline, and audits its message as an error.
        Assert.False(master.Connect());
        Assert.Equal(DDKConnectionState.Offline, master.ConnectionState);
        Assert.Contains("Error|No answer from the device.", _hook.Lines);
    }

    [Fact]
    public void DeviceLogCodesGoToTheAuditByLevelAndTheAuditEntryOnlyDuringASequence()
    {
        var master = (UCDeviceControlUnified)Create("Unified", 1, false);
        Unified unified = Unified.Created.Single();

        // Abort-sequence maps to Abort and warning to Warning. The event for number 2 is ignored
        // by the control for number 1. Audit trail entries count only between the pre- and
        // post-sequence phases, so only "During" is logged.
        unified.Raise(1, ELogErrorCodes.eLogAndAbortSequence, "Oven failure");
        unified.Raise(1, ELogErrorCodes.eLogWarningMessage, "Gas low");
        unified.Raise(2, ELogErrorCodes.eLogAndAbortSequence, "Other device");
        unified.Raise(1, ELogErrorCodes.eLogDataAuditTrailEntry, "Before");
        master.PerformPreSequencePhase();
        unified.Raise(1, ELogErrorCodes.eLogDataAuditTrailEntry, "During");
        master.PerformPostSequencePhase();
        unified.Raise(1, ELogErrorCodes.eLogDataAuditTrailEntry, "After");

        Assert.Equal(new[] { "Abort|Oven failure", "Warning|Gas low", "Message|During" }, _hook.Lines);
    }

    [Fact]
    public void MissingVialReachesTheAutosamplerHandler()
    {
        var unifiedSampler = (UCDeviceControlUnifiedAutosampler)Create("UnifiedSampler", 1, false);
        var sampler = (UCDeviceControlAutosampler)Create("Sampler", 0, false);
        var vials = new Vials();
        unifiedSampler.SetMissingVialHandler(vials);
        sampler.SetMissingVialHandler(vials);

        // Abort-current-run errors from either autosampler go to the missing vial handler; a
        // warning does not. Control.Last here belongs to the per-device sampler, created last.
        Unified.Created.Single().Raise(1, ELogErrorCodes.eLogAndAbortCurrentRunOnly, "Vial 3 is empty");
        Control.Last.Raise(ELogErrorCodes.eLogAndAbortCurrentRunOnly, "Vial 4 is missing");
        Control.Last.Raise(ELogErrorCodes.eLogWarningMessage, "Syringe worn");
        unifiedSampler.PerformInjection(null);

        Assert.Equal(new[] { "Vial 3 is empty", "Vial 4 is missing" }, vials.Notices);
        Assert.Equal("PerformInjection", Unified.Created.Single().Calls.Last());
        // The per-device sampler is expected to audit the vial error as well.
        Assert.Contains("Error|Vial 4 is missing", _hook.Lines);
    }

    [Fact]
    public void RequestErrorsGiveAnEmptyResponse()
    {
        var control = (UCDeviceControlUnified)Create("Unified", 1, false);
        Unified unified = Unified.Created.Single();
        unified.Calls.Clear();

        // An empty request and a null command are expected to stop before the module and leave no
        // calls; the empty request gets an empty response.
        control.DoRequestResponse("", out string empty, false);
        control.DoDirectControl(null, false);
        Assert.Equal("", empty);
        Assert.Empty(unified.Calls);

        control.DoRequestResponse("<Request/>", out string answer, false);
        Assert.Equal("<Response Device=\"1\"/>", answer);
        unified.Fail = true;
        // A module exception also gives an empty response, and the exception message is audited as
        // an error.
        control.DoRequestResponse("<Request/>", out string failed, false);
        Assert.Equal("", failed);
        Assert.Contains("Error|Request refused.", _hook.Lines);
    }

    [Fact]
    public void PropertiesAreCheckedAgainstTheResourceBeforeWriting()
    {
        var control = (UCDeviceControlUnified)Create("Unified", 1, false);
        Resources status = Unified.Created.Single().Status(1);

        // Null values, undescribed keys and unknown resources all fail before any write reaches
        // the resource, so Sets stays empty.
        Assert.False(control.SetProperty("status", null));
        Assert.False(control.SetProperty("status", new UCKeyValueDouble("Pressure", 1).GetInterface()));
        Assert.False(control.SetProperty("config", new UCKeyValueDouble("Temperature", 1).GetInterface()));
        Assert.Empty(status.Sets);
        Assert.True(control.SetProperty("status", new UCKeyValueDouble("Temperature", 40).GetInterface()));
        Assert.Equal(40.0, ((IUCKeyValueDouble)control.GetProperty("status", "Temperature")).Value);
        // From here every write returns InvalidValue. SetProperty reports false, and the earlier
        // 40 stays stored.
        status.SetResult = EResourceResult.InvalidValue;
        Assert.False(control.SetProperty("status", new UCKeyValueDouble("Temperature", 900).GetInterface()));
        Assert.Null(control.GetProperty("status", "Pressure"));

        _hook.Lines.Clear();
        // An Unavailable read makes GetStatusKeyValue return null and audit the two lines below,
        // in that order.
        status.ReadResult = EResourceResult.Unavailable;
        Assert.Null(control.GetStatusKeyValue("Temperature"));
        Assert.Equal(new[] { "Warning|The property value cannot be read in the current state of the device. Please try the query again later.",
                             "Error|The property 'Temperature' could not be read from the device." }, _hook.Lines);
    }

    [Fact]
    public void DeviceControlFollowsItsModuleStatesAndReportsRunStateChangesOnce()
    {
        var control = (UCDeviceControl)Create("Demo", 0, false);
        var states = new List<EDeviceRunStates>();
        var lost = new List<string>();
        // Run state changes reach the event once per actual change: two eRRun events in a row are
        // reported once.
        control.SetDeviceRunStateEvent += states.Add;
        control.LostCommunication += lost.Add;

        Assert.True(control.Connect());
        Assert.Equal(DDKConnectionState.Connecting, control.ConnectionState);
        Control.Last.Raise(EDeviceConnectionStates.eOnline);
        Assert.True(control.IsReadyForRun());
        Control.Last.Raise(EDeviceRunStates.eRRun);
        Control.Last.Raise(EDeviceRunStates.eRRun);
        Control.Last.Raise(EDeviceRunStates.eRIdle);
        // Going offline while online counts as one lost link and leaves the control not ready.
        Control.Last.Raise(EDeviceConnectionStates.eOffline);

        Assert.Equal(new List<EDeviceRunStates> { EDeviceRunStates.eRRun, EDeviceRunStates.eRIdle }, states);
        Assert.Single(lost);
        Assert.Equal(DDKConnectionState.Offline, control.ConnectionState);
        Assert.False(control.IsReadyForRun());
    }

    [Fact]
    public void KeyLockHoldsTheRunWhileLocked()
    {
        // The factory gets a ready check on the "KeyLock" status key; the control should be ready
        // only while that key is false or absent.
        var factory = new DefaultDeviceControlFactory("/Calvetix/T045", new KeyLockReadyCheck("KeyLock"));
        factory.Initialize();
        var control = (UCDeviceControl)factory.Create("GC1", _key, new Device("Demo", 0), false, _hook);
        Resources status = Control.Last.StatusResource;
        control.Connect();
        Control.Last.Raise(EDeviceConnectionStates.eOnline);

        Assert.True(control.IsReadyForRun());
        // Values are swapped directly in the status resource; the test expects readiness to follow
        // each change on the next query.
        status.Values["KeyLock"] = new UCKeyValueBool("KeyLock", true).GetInterface();
        Assert.False(control.IsReadyForRun());
        status.Values["KeyLock"] = new UCKeyValueBool("KeyLock", false).GetInterface();
        Assert.True(control.IsReadyForRun());
    }

    [Fact]
    public void InjectorTypeIsTheFirstDescriptionOfTheFirstLocationHavingOne()
    {
        var service = new InjectorInfoService();
        var empty = new UCInjectLocationType { InjectorDescriptions = new IUCInjectorDescription[0] };
        var front = new UCInjectLocationType
        {
            InjectorDescriptions = new IUCInjectorDescription[] { new UCInjectorDescription { ID = "Split" }, new UCInjectorDescription { ID = "Splitless" } }
        };

        // Null info and locations without descriptions give "". Otherwise the first description of
        // the first location that has one wins, so "Split" is returned, not "Splitless".
        Assert.Equal("", service.GetInjectorTypeID(null));
        Assert.Equal("", service.GetInjectorTypeID(new UCInjectorInfo { InjectLocation = new IUCInjectLocationType[] { empty } }));
        Assert.Equal("Split", service.GetInjectorTypeID(new UCInjectorInfo { InjectLocation = new IUCInjectLocationType[] { empty, front } }));
    }
}
