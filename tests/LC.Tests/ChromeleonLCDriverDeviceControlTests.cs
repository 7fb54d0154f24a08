/*
 * Fake package modules stand in for a device's configuration, control, unified control and method
 * classes: they serve fixed status and method resources and record every call a device control
 * makes as "Name|argument" strings. The test class writes a package info file next to the
 * UCCreator assembly, then points the package XML at these classes and loads it once under a key
 * unique to the instance. Each test then builds device controls through
 * DefaultDeviceControlFactory and checks the recorded calls, the returned values and the audit
 * lines. Static fields shared between the two sides (Control.Last, Process.Last, Unified.Created)
 * let a test reach the module behind the control it just created. Dispose deletes the written
 * files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using LCDeviceControlModules;
using Xunit;

// Modules of a package as the LC device control factory loads them by class name (UCCreator):
// they answer through the 097 module interfaces and record what the device controls ask of them.
namespace LCDeviceControlModules
{
    /// <summary>
    /// Key description whose display Name is simply its ID, so descriptions and values match on one
    /// string.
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
        /// The upper limit is always ten times the lower one: "Temperature" with 20 gets the range
        /// 20 to 200.
        /// </summary>
        public DoubleId(string id, double min) : base(id) { MinValue = min; MaxValue = min * 10; }
        public double MinValue { get; private set; }
        public double MaxValue { get; private set; }
    }

    public class BoolId : Id, IUCKeyIdentificationBool
    {
        public BoolId(string id) : base(id) { }
    }

    // One resource ("status", "method"): described keys and their current values.
    public class Resources : IUCResourceDescriptions
    {
        /// <summary>
        /// Current values keyed by ID; a read succeeds only for IDs present here, so a described
        /// key without a value still reads as unknown.
        /// </summary>
        public readonly Dictionary<string, IUCKeyValue> Values = new Dictionary<string, IUCKeyValue>();
        public readonly List<IUCKeyIdentification> Ids = new List<IUCKeyIdentification>();
        /// <summary>
        /// Every ID passed to SetResourceProperty, recorded before the result is decided, so
        /// refused writes show up here too; an empty list proves a write never reached the
        /// resource.
        /// </summary>
        public readonly List<string> Sets = new List<string>();
        /// <summary>
        /// Set these to a failure to make every read or write fail with that result, whatever the
        /// ID.
        /// </summary>
        public EResourceResult ReadResult = EResourceResult.OK;
        public EResourceResult SetResult = EResourceResult.OK;

        /// <summary>
        /// A forced ReadResult wins over everything; otherwise a missing ID gives UnknownID. Either
        /// way the out value is null. For example, with ReadResult OK, "Pressure" in the status
        /// resource returns UnknownID and null, which the device control turns into a null
        /// property.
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
        /// The value is stored only when SetResult is OK, so with InvalidValue the old value stays
        /// readable while the refused ID is still added to Sets.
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

        /// <summary>
        /// The category is ignored: every description is returned.
        /// </summary>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory) { return Ids.ToArray(); }
        /// <summary>
        /// Gives null for an ID that is not described, such as "Pressure" in the status resource.
        /// </summary>
        public IUCKeyIdentification GetResourceDescription(string id) { return Ids.FirstOrDefault(one => one.ID == id); }
        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { return Ids.Where(one => ids.Contains(one.ID)).ToArray(); }
        /// <summary>
        /// The batch, check and action members throw, so any use of them by a device control
        /// surfaces as an exception in the test.
        /// </summary>
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollback, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult CheckResource(string id) { throw new NotSupportedException(); }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { throw new NotSupportedException(); }

        // The status every device of these modules reports: column oven at 35.5, ready.
        public static Resources Status()
        {
            // A fresh instance on every call, so writes to one device's status never show in
            // another's.
            var status = new Resources();
            status.Ids.Add(new DoubleId("Temperature", 20));
            status.Ids.Add(new BoolId("Ready"));
            // The current value (35.5) differs from the lower limit (20) on purpose, so a test can
            // tell whether a reading came from the module's value or from the description.
            status.Values["Temperature"] = new UCKeyValueDouble("Temperature", 35.5).GetInterface();
            status.Values["Ready"] = new UCKeyValueBool("Ready", true).GetInterface();
            return status;
        }

        // The setting the driver writes: the column temperature of the method, from 20.
        public static Resources Setting()
        {
            // Only the description is filled in; each call builds a new instance, so nothing
            // written to it is kept for the next caller.
            var setting = new Resources();
            setting.Ids.Add(new DoubleId("Temperature", 20));
            return setting;
        }
    }

    /// <summary>
    /// Configuration module shared by every package entry: the default configuration is
    /// "&lt;Config/&gt;" and the connection address is "demo", which the unified calls record as
    /// "SetConnectionInfo|1|demo". Its events are never raised.
    /// </summary>
    public class Config : IUCConfigIFBase
    {
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        public void GetDefaultConfigSettings(out string xml) { xml = "<Config/>"; }
        public void SetConfigSettings(string xml) { }
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new Calvetix.LCDriver.DataHelper.UCConnectionInfo { Address = "demo" }; }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        public void GetConfigOptions(out IUCConfigOptions options) { options = null; }
    }

    /// <summary>
    /// Reports one chromatogram trace; the factory test expects a module with this configuration to
    /// get a chromatogram device control.
    /// </summary>
    public class ChromConfig : Config, IUCConfigIFChromTrace
    {
        public int GetTotalNumberOfChromTraces() { return 1; }
        public void GetChromTraceInfo(int traceNumber, out IUCChromTraceInfo info) { info = null; }
    }

    /// <summary>
    /// Derives from ChromConfig, so it offers both trace interfaces, one trace each.
    /// </summary>
    public class SpectrumConfig : ChromConfig, IUCConfigIFUVSpectrumTrace
    {
        public int GetTotalNumberOfUVSpectrumTraces() { return 1; }
        public void GetUVSpectrumTraceInfo(int traceNumber, out IUCUVSpectrumTraceInfo info) { info = null; }
    }

    /// <summary>
    /// Returns an empty injector info; implementing the injector interface is what the factory test
    /// expects to yield an autosampler control.
    /// </summary>
    public class InjectorConfig : Config, IUCConfigIFInjector
    {
        public void GetInjectorInfo(out IUCInjectorInfo info) { info = new UCInjectorInfo(); }
    }

    // A per-device control module (ControlIF).
    public class Control : IUCControlDeviceStatus, IUCControlDeviceControl, IUCControlRun, IUCControlAutosampler, IUCResourcesProvider
    {
        /// <summary>
        /// Set by the constructor, so it always refers to the most recently created module; tests
        /// read it right after creating a control and before creating another per-device one.
        /// </summary>
        public static Control Last;
        /// <summary>
        /// One entry per recorded call, in call order, as "Name" or "Name|argument".
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        /// <summary>
        /// One instance for the life of the module, so values written through the device control
        /// stay readable afterwards.
        /// </summary>
        public readonly Resources StatusResource = Resources.Status();
        /// <summary>
        /// Carries a Mode element that the status resource does not describe, so a reading of "Run"
        /// can only come from this XML.
        /// </summary>
        public string StatusXml = "<Status><Temperature>35.5</Temperature><Ready>true</Ready><Mode>Run</Mode></Status>";
        /// <summary>
        /// When true, InitializeDevice throws a UCControlException asking to log and abort, and
        /// DoRequestResponse throws an InvalidOperationException; the tests expect these to become
        /// an "Abort" and an "Error" audit line.
        /// </summary>
        public bool Fail;

        public Control() { Last = this; }

        public event LogErrorEventHandler LogError;
        public event DeviceNotificationEventHandler DeviceNotification;
        public event DriverRequestEventHandler DriverRequest;
        public event ReadyStateEventHandler SetDeviceReadyState;
        public event ErrorStateEventHandler SetDeviceErrorState;
        public event ConnectionStateEventHandler SetDeviceConnectionState;
        public event RunStateEventHandler SetDeviceRunState;

        /// <summary>
        /// Fires the connection-state event so a test can play the device going online or offline;
        /// the handler runs synchronously on the calling thread before Raise returns.
        /// </summary>
        public void Raise(EDeviceConnectionStates state) { SetDeviceConnectionState(state); }
        /// <summary>
        /// Fires the log event with the message as both texts, as a device reporting an error
        /// would.
        /// </summary>
        public void Raise(ELogErrorCodes code, string message) { LogError(code, message, message); }

        /// <summary>
        /// "status" always gives the same StatusResource, "method" a new empty-valued setting, and
        /// anything else null. For example, "config" yields null, which the device control answers
        /// with a refused SetProperty.
        /// </summary>
        public void GetResourceInterface(string identifier, out IUCResources resources) { resources = identifier == "status" ? StatusResource : identifier == "method" ? Resources.Setting() : null; }
        public void GetDeviceStatus(out string xml) { xml = StatusXml; }
        public void SetConnectionInfo(IUCConnectionInfo info) { Calls.Add("SetConnectionInfo|" + info.Address); }
        public void SetConfigSettings(string xml) { Calls.Add("SetConfigSettings|" + xml); }
        /// <summary>
        /// The call is recorded before the failure is thrown, so a test can see that initialization
        /// was attempted.
        /// </summary>
        public void InitializeDevice()
        {
            Calls.Add("InitializeDevice");
            if (Fail)
            {
                throw new UCControlException(UCControlException.UCActions.LogAndAbortSequence, "No answer from the pump.");
            }
        }
        public void DownloadConfigSettings(string xml) { }
        public void TerminateDevice() { Calls.Add("TerminateDevice"); }
        public void StartRun() { Calls.Add("StartRun"); }
        public void AbortRun() { Calls.Add("AbortRun"); }
        public void SetInstrumentInfo(string tempPath, string instID) { Calls.Add("SetInstrumentInfo|" + instID); }
        public void DoDirectControl(string xml) { Calls.Add("DoDirectControl|" + xml); }
        public void DoRequestResponse(string xml, out string response)
        {
            Calls.Add("DoRequestResponse|" + xml);
            if (Fail)
            {
                throw new InvalidOperationException("Request refused.");
            }
            response = "<Response/>";
        }
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags flags) { Calls.Add("InitializeDeviceForRun"); }
        /// <summary>
        /// Always initialized and always ready for injection, so run checks on a per-device control
        /// never wait.
        /// </summary>
        public bool IsDeviceInitializedForRun() { return true; }
        public void DownloadSettings(string method, IUCDownloadInfo info) { Calls.Add("DownloadSettings|" + method); }
        public EDeviceReadyForInjection IsDeviceReadyForInjection() { return EDeviceReadyForInjection.eDeviceReady; }
        public void SystemIsReadyForRun() { }
        public void RunHasBeenTriggered() { Calls.Add("RunHasBeenTriggered"); }
        public void AcquisitionIsComplete() { }
        public bool IsDeviceRunComplete() { return true; }
        public void PerformInjection(IUCInjectionInfo info) { Calls.Add("PerformInjection"); }
        public void PerformPretreatInjection(IUCInjectionInfo info) { }
        public void DownloadPretreatSettings(string xml) { }
    }

    // A unified control module (UnifiedControlIF) serving every device number of its class.
    public class Unified : IUCUnifiedControlDeviceStatus, IUCUnifiedControlDeviceControl, IUCUnifiedControlRun, IUCUnifiedControlAutosampler, IUCUnifiedControlResourcesProvider
    {
        /// <summary>
        /// Every instance ever built, in construction order. The test class constructor clears it
        /// before initializing the factory, so a test's Single() checks that one Unified instance
        /// serves all device numbers of the class.
        /// </summary>
        public static readonly List<Unified> Created = new List<Unified>();
        public readonly List<string> Calls = new List<string>();
        /// <summary>
        /// Status resources per device number, created on first use by Status.
        /// </summary>
        public readonly Dictionary<int, Resources> StatusResources = new Dictionary<int, Resources>();
        public bool Fail;

        public Unified() { Created.Add(this); }

        public event UnifiedLogErrorEventHandler LogError;
        public event UnifiedDeviceNotificationEventHandler DeviceNotification;
        public event UnifiedDriverRequestEventHandler DriverRequest;
        public event UnifiedReadyStateEventHandler SetDeviceReadyState;
        public event UnifiedErrorStateEventHandler SetDeviceErrorState;
        public event UnifiedConnectionStateEventHandler SetDeviceConnectionState;
        public event UnifiedRunStateEventHandler SetDeviceRunState;

        public void Raise(int device, EDeviceConnectionStates state) { SetDeviceConnectionState(device, state); }
        public void Raise(int device, ELogErrorCodes code, string message) { LogError(device, code, message, message); }

        /// <summary>
        /// The first request for a number creates a status resource at 35.5; later requests return
        /// that same object, so a write for device 2 stays with device 2.
        /// </summary>
        public Resources Status(int device)
        {
            if (!StatusResources.ContainsKey(device))
            {
                StatusResources[device] = Resources.Status();
            }
            return StatusResources[device];
        }

        public void GetResourceInterface(int device, string identifier, out IUCResources resources)
        {
            // Recorded so a test can check which device number a property read was routed to.
            Calls.Add("GetResourceInterface|" + device + "|" + identifier);
            resources = identifier == "status" ? Status(device) : identifier == "method" ? Resources.Setting() : null;
        }
        public void GetDeviceStatus(int device, out string xml)
        {
            Calls.Add("GetDeviceStatus|" + device);
            // The temperature text is "3" followed by the device number: device 2 reports "32",
            // device 3 reports "33". There is no Mode element here.
            xml = "<Status><Temperature>3" + device + "</Temperature><Ready>true</Ready></Status>";
        }
        public void SetConnectionInfo(int device, IUCConnectionInfo info) { Calls.Add("SetConnectionInfo|" + device + "|" + info.Address); }
        public void SetConfigSettings(int device, string xml) { Calls.Add("SetConfigSettings|" + device + "|" + xml); }
        public void InitializeDevice()
        {
            Calls.Add("InitializeDevice");
            if (Fail)
            {
                throw new UCControlException(UCControlException.UCActions.LogAndAbortSequence, "No answer from the system controller.");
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
            Calls.Add("DoRequestResponse|" + device + "|" + xml);
            if (Fail)
            {
                throw new InvalidOperationException("Request refused.");
            }
            // The answer names the device it was sent to: device 1 answers <Response Device="1"/>.
            response = "<Response Device=\"" + device + "\"/>";
        }
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags flags) { Calls.Add("InitializeDeviceForRun"); }
        /// <summary>
        /// Recorded and answered false so a test can tell whether a control asked the module
        /// (false) or answered on its own (true).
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
    /// Plain property bag handed out by Process for a chromatogram trace.
    /// </summary>
    public class ChromRunInfo : IUCChromTraceRunInfo
    {
        public bool Acquire { get; set; }
        public bool IsIntegrable { get; set; }
        public bool IsEquidistant { get; set; }
        public double RunDelayTime { get; set; }
        public IUCTraceRunInfoPostRunACQ PostRunACQ { get; set; }
        public IUCChromTraceRunInfoSignalAssociation SignalAssociation { get; set; }
        public double RunTime { get; set; }
        public double SampleFreq { get; set; }
        public string TraceName { get; set; }
        public string YAxisTitle { get; set; }
        public double YAxisMult { get; set; }
    }

    /// <summary>
    /// Plain property bag handed out by Process for a UV spectrum trace.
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

    // A method module without run time support: its "method" resource is empty.
    public class PlainProcess : IUCProcessIFMethod, IUCResourcesProvider
    {
        public event LogEntryEventHandler LogEntry;
        public event DriverRequestEventHandler DriverRequest;
        public void SetConfigSettings(string xml) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = ""; return true; }
        public double GetDeviceMaximumRunTime() { return 100; }
        public void SetMethodSettings(string xml) { }
        public void GetMethodSettings(out string xml) { xml = "<Method/>"; }
        public void GetDefaultMethodSettings(out string xml) { xml = "<Method/>"; }
        public bool ValidateEntireMethod() { return true; }
        public void GetResourceInterface(string identifier, out IUCResources resources) { resources = new Resources(); }
    }

    // The method module (ProcessIF): its "method" resource holds the downloaded oven temperature.
    public class Process : IUCProcessIFChromTrace, IUCProcessIFUVSpectrumTrace, IUCProcessDeviceGroupRuntime, IUCResourcesProvider
    {
        /// <summary>
        /// Set by the constructor, so tests reach the method module of the latest created control
        /// through it.
        /// </summary>
        public static Process Last;
        public readonly Resources MethodResource = new Resources();
        public string Method;
        public double Runtime;

        public Process() { Last = this; }

        public event LogEntryEventHandler LogEntry;
        public event DriverRequestEventHandler DriverRequest;
        public void SetConfigSettings(string xml) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = ""; return true; }
        public double GetDeviceMaximumRunTime() { return 100; }
        /// <summary>
        /// Keeps the whole XML for GetMethodSettings and copies an optional Temperature element
        /// into the "method" resource as a double. For example,
        /// "&lt;Method&gt;&lt;Temperature&gt;80&lt;/Temperature&gt;&lt;/Method&gt;" stores 80.0,
        /// which the demo status then reports. Without the element, any earlier temperature value
        /// stays, and malformed XML makes XElement.Parse throw.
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
        /// <summary>
        /// Only "method" has a resource; every other identifier gives null.
        /// </summary>
        public void GetResourceInterface(string identifier, out IUCResources resources) { resources = identifier == "method" ? MethodResource : null; }
        /// <summary>
        /// Hands back whatever SetDeviceRuntime last stored (0 before any call) with an empty
        /// group.
        /// </summary>
        public void GetDeviceRuntime(out double runtime, out string group) { runtime = Runtime; group = ""; }
        public void SetDeviceRuntime(double runtime) { Runtime = runtime; }
        public void GetChromTraceRunInfo(int traceNumber, out IUCChromTraceRunInfo info)
        {
            // 20 samples per second over the current run time; with 0.5 s the demo test expects 11
            // points at 0.05 s steps.
            info = new ChromRunInfo { Acquire = true, SampleFreq = 20, RunTime = Runtime };
        }
        public void GetUVSpectrumTraceRunInfo(int traceNumber, out IUCUVSpectrumTraceRunInfo info)
        {
            // From 190 to 310 in steps of 60 gives the three wavelengths 190, 250 and 310, hence
            // three values in every demo spectrum.
            info = new SpectrumRunInfo { Acquire = true, SampleFreq = 20, FromWavelength = 190, ToWavelength = 310, Step = 60, RunTime = Runtime };
        }
    }
}

// Part 082: the LC host-side device controls the CM driver drives through IDeviceControl*, built
// by DefaultDeviceControlFactory from the package's module interfaces (demo or unified).
public class ChromeleonLCDriverDeviceControlTests : IDisposable
{
    /// <summary>
    /// Captures each audit line as "Level|message", the exact strings the tests compare.
    /// </summary>
    private class Hook : IActionBeforeLogging
    {
        public readonly List<string> Lines = new List<string>();
        public void Execute(EAuditLevel auditlevel, string message) { Lines.Add(auditlevel + "|" + message); }
    }

    private class Device : IDeviceSettings
    {
        /// <summary>
        /// The configuration text "&lt;Config/&gt;" is what the control passes to
        /// SetConfigSettings; the factory test sets it empty and expects no control at all.
        /// </summary>
        public Device(string moduleID, int order) { ModuleID = moduleID; DeviceOrder = order; CBMConfiguration = "<Config/>"; SignalSettingsList = new List<ISignalSettings>(); }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get; private set; }
        /// <summary>
        /// The unit ID is always the module ID.
        /// </summary>
        public string UnitID { get { return ModuleID; } }
        public int DeviceOrder { get; private set; }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public List<ISignalSettings> SignalSettingsList { get; set; }
        public XElement ToXElement() { return new XElement("Device"); }
        public bool TryCreateChanged(XElement device, out IDeviceSettings created, Dictionary<string, string> compatibleModuleID) { created = null; return false; }
    }

    private class Signal : ISignalSettings
    {
        public Signal(SignalType type, int traceNum) { Type = type; TraceNum = traceNum; }
        /// <summary>
        /// Built from type and trace, for example "Chromatogram_1".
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

    // A package's demo responses (as the CBM20A package plugs one in): chromatogram traces read
    // the demo data at 250 nm; everything else passes the module's answers through.
    private class Responses : IUCDemoResponseFactory
    {
        public void InitializeDemoResponse(Dictionary<string, IUCKeyValue> store, int deviceNumber = 0) { }
        /// <summary>
        /// Passes the module's answer through unchanged; it is used only by the factory built in
        /// the channel data test.
        /// </summary>
        public string CreateResponseXml(string requestXml, string responseXml, int deviceNumber = 0) { return responseXml; }
        public string CreateStatusXml(string statusXml, DemoRunStatus state, bool isParentStatus, double elapsedTime, int deviceNumber = 0, int masterDeviceNumber = 0) { return statusXml; }
        public IUCKeyValue ChangePropetyValue(DemoRunStatus state, string id, IUCKeyValue keyValue, int deviceNumber = 0) { return keyValue; }
        /// <summary>
        /// Forwards the downloaded method to the method module, so Process still receives it.
        /// </summary>
        public void SetDownloadMethod(IUCProcessIFMethod processIF, string methodXml, int deviceNumber = 0) { processIF.SetMethodSettings(methodXml); }
        /// <summary>
        /// Maps each chromatogram signal's trace number to a wavelength of 250 and leaves spectrum
        /// signals out. With a chromatogram and a spectrum signal on trace 1 the map is {1:
        /// Wavelength 250}.
        /// </summary>
        public Dictionary<int, IUCKeyValue> CreateChromSettingsMap(List<ISignalSettings> signals, IUCResources resources, int deviceNumber = 0)
        {
            return signals.Where(one => one.Type == SignalType.Chromatogram)
                          .ToDictionary(one => one.TraceNum, one => (IUCKeyValue)new UCKeyValueDouble("Wavelength", 250).GetInterface());
        }
    }

    private class Vials : IMissingVialHandler
    {
        /// <summary>
        /// Each missing-vial message received, in order.
        /// </summary>
        public readonly List<string> Notices = new List<string>();
        public void NotifyMissingVial(string errorMessage) { Notices.Add(errorMessage); }
    }

    /// <summary>
    /// Expected text of the LostCommunication event and of the audit line written when a request
    /// fails on the unified module.
    /// </summary>
    private const string DriverStops = "An issue has occurred with the instrument control driver and driver will stop communicate with hardware device.";
    /// <summary>
    /// Expected audit text when a device drops its connection unexpectedly.
    /// </summary>
    private const string Disconnected = "Lost connection with the device. Check hardware device is connected and Unit is switched on.";
    private readonly List<string> _written = new List<string>();
    private readonly Hook _hook = new Hook();
    /// <summary>
    /// A new GUID per test instance gives each instance its own package info file name and its own
    /// package entry.
    /// </summary>
    private readonly string _key = "T082_" + Guid.NewGuid().ToString("N");
    /// <summary>
    /// Built with only the root path; some tests replace it with a factory given a key lock name or
    /// demo responses before creating controls.
    /// </summary>
    private DefaultDeviceControlFactory _factory = new DefaultDeviceControlFactory("/Calvetix/T082");

    private static string Component(string tag, string className)
    {
        // CodeBase is a URI, so LocalPath turns it into a file path. Component("ControlIF",
        // "Control") yields a ControlIF element naming this assembly and
        // LCDeviceControlModules.Control.
        return "<" + tag + "><RelativeAssemblyPath>" + new Uri(typeof(Control).Assembly.CodeBase).LocalPath + "</RelativeAssemblyPath><ClassName>LCDeviceControlModules." +
               className + "</ClassName></" + tag + ">";
    }

    private static string Module(string id, string config, string control, string unified, string process = "Process")
    {
        // The control and unified elements are left out when null, and the method class defaults
        // to Process. Module("Unified", "Config", null, "Unified") thus has ConfigIF,
        // UnifiedControlIF and ProcessIF only.
        return "<ModuleCategory><ID>" + id + "</ID><NameResource>" + id + "</NameResource><RoleID>Role_" + id + "</RoleID>" +
               Component("ConfigIF", config) + (control == null ? "" : Component("ControlIF", control)) +
               (unified == null ? "" : Component("UnifiedControlIF", unified)) + Component("ProcessIF", process) + "</ModuleCategory>";
    }

    // The package (this test assembly, as the LC packages are installed): per-device modules
    // "Demo", "Chrom", "Spectrum", "Sampler", "Plain" and unified ones sharing one class.
    public ChromeleonLCDriverDeviceControlTests()
    {
        // Written next to the UCCreator assembly and named after the key; its Path element points
        // at this test assembly's directory.
        string info = Path.Combine(Path.GetDirectoryName(typeof(UCCreator).Assembly.Location), _key + "_PackageInfo.xml");
        File.WriteAllText(info, "<PackageInfo><PackageDefinition>LC.Tests.dll</PackageDefinition><Path>" +
            Path.GetDirectoryName(new Uri(typeof(Control).Assembly.CodeBase).LocalPath) + "</Path></PackageInfo>");
        _written.Add(info);
        // The shared package XML is saved here and restored in the finally block, so it goes back
        // to its previous value even if loading the package fails.
        string previous = LCInfrastructureTestPackage.Xml;
        LCInfrastructureTestPackage.Xml = "<PackageDefinition><NameResource>LC</NameResource><Order>1</Order>" +
            Module("Demo", "Config", "Control", null) + Module("Chrom", "ChromConfig", "Control", null) +
            Module("Spectrum", "SpectrumConfig", "Control", null) + Module("Sampler", "InjectorConfig", "Control", null) +
            Module("Plain", "Config", "Control", null, "PlainProcess") + Module("Unified", "Config", null, "Unified") +
            Module("UnifiedChrom", "ChromConfig", null, "Unified") + Module("UnifiedSampler", "InjectorConfig", null, "Unified") +
            "</PackageDefinition>";
        try
        {
            Assert.NotNull(PackageDefinitionFactory.GetPackage(_key)); // read once, then cached per key
        }
        finally
        {
            LCInfrastructureTestPackage.Xml = previous;
        }
        // From here on Created holds only the unified modules this test's controls bring into
        // being.
        Unified.Created.Clear();
        _factory.Initialize();
    }

    public void Dispose()
    {
        // Removes the package info file written by the constructor.
        _written.ForEach(File.Delete);
    }

    /// <summary>
    /// Every control belongs to instrument "LC1" under this instance's package key and logs to the
    /// shared hook; the unified test expects "SetInstrumentInfo|LC1" as its first call.
    /// </summary>
    private IDeviceControl Create(string moduleID, int order, bool simulation, params ISignalSettings[] signals)
    {
        var device = new Device(moduleID, order) { SignalSettingsList = signals.ToList() };
        return _factory.Create("LC1", _key, device, simulation, _hook);
    }

    private static string StatusValue(IDeviceControl control, string name, bool parent = false)
    {
        // Parses the control's status XML and returns one child element's text; parent asks for
        // the controller's status.
        return XElement.Parse(control.GetInstrumentStatus(parent)).Element(name).Value;
    }

    // Polls the demo channels until both report the end of the data.
    private static void Drain(IDeviceControl demo, List<double> times, List<double> values, List<IUCUVSpectra> spectra)
    {
        bool end = false;
        for (int i = 0; i < 100 && !end; i++)
        {
            Thread.Sleep(50);
            ((IDeviceControlRunChromTrace)demo).GetChromTraceData(1, out double[] time, out double[] data, out IUCChromTraceDataInfo chromInfo);
            times.AddRange(time);
            values.AddRange(data);
            ((IDeviceControlRunUVSpectrum)demo).GetUVSpectrumRunTraceData(1, out IUCUVSpectra[] uv, out IUCUVSpectrumTraceDataInfo uvInfo);
            spectra.AddRange(uv);
            end = chromInfo.EndOfData && uvInfo.EndOfData;
        }
        Assert.True(end);
    }

    /// <summary>
    /// Compares doubles to within 1e-9 so computed times such as 3 * 0.05 match their expected
    /// values.
    /// </summary>
    private class Tolerance : IEqualityComparer<double>
    {
        public bool Equals(double x, double y) { return Math.Abs(x - y) < 1e-9; }
        /// <summary>
        /// A constant hash sends every value to Equals, which alone decides the match.
        /// </summary>
        public int GetHashCode(double obj) { return 0; }
    }

    // ---- Jobs ----

    [Fact]
    public void DemoDeviceConnectsWithoutTouchingTheDevice()
    {
        // Simulation mode gives the demo control, which must connect and go offline without ever
        // calling the module's InitializeDevice.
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
    public void DemoStatusAnswersWithTheSimulatedValuesAndPropertiesWithTheModules()
    {
        IDeviceControl demo = Create("Demo", 0, true);
        var direct = (IDeviceControlDirect)demo;
        ((IDeviceControlConnection)demo).Connect();

        // The module says 35.5 and ready; the demo answers the setting it keeps (the method's lower limit) and
        // the module's own status for the rest.
        Assert.Equal("20", StatusValue(demo, "Temperature"));
        Assert.Equal("true", StatusValue(demo, "Ready"));
        Assert.Equal("Run", StatusValue(demo, "Mode"));
        // The key value comes from the demo's own setting (20), while GetProperty below reads the
        // module's resource (35.5): the two routes answer differently.
        Assert.Equal(20.0, ((IUCKeyValueDouble)demo.GetStatusKeyValue("Temperature")).Value);
        Assert.Equal(35.5, ((IUCKeyValueDouble)direct.GetProperty("status", "Temperature")).Value);
        // The write goes through to the module's StatusResource; 40 lies within the 20 to 200
        // range.
        Assert.True(direct.SetProperty("status", new UCKeyValueDouble("Temperature", 40).GetInterface()));
        Assert.Equal(40.0, ((IUCKeyValueDouble)direct.GetProperty("status", "Temperature")).Value);
        ((IDeviceControlConnection)demo).Disconnect();
    }

    [Fact]
    public void DemoCommandsGoToTheModule()
    {
        // Even in simulation the commands reach the module and are recorded there.
        var demo = (IDeviceControlDirect)Create("Demo", 0, true);
        ((IDeviceControlConnection)demo).Connect();

        demo.DoDirectControl("<PumpOn/>", false);
        demo.DoRequestResponse("<Request/>", out string response, false);

        Assert.Contains("DoDirectControl|<PumpOn/>", Control.Last.Calls);
        Assert.Contains("DoRequestResponse|<Request/>", Control.Last.Calls);
        // The package's demo responses answer; the part's own default has none.
        Assert.Equal("", response);
        ((IDeviceControlConnection)demo).Disconnect();
    }

    [Fact]
    public void DownloadedMethodShowsInTheSimulatedStatus()
    {
        // The download reaches Process.SetMethodSettings, and the simulated status then reports
        // the downloaded 80 instead of the lower limit 20.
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
        // A factory given the demo responses as third argument; the chromatogram map it builds
        // selects the 250 nm demo data.
        _factory = new DefaultDeviceControlFactory("/Calvetix/T082", null, new Responses());
        IDeviceControl demo = Create("Demo", 0, true, new Signal(SignalType.Chromatogram, 1), new Signal(SignalType.Spectrum, 1));
        var run = (IDeviceControlRun)demo;
        ((IDeviceControlConnection)demo).Connect();
        // Initialize, set the run time to 0.5 s, start and trigger, in this order; after the
        // trigger the run state must be eRRun.
        run.InitializeDeviceForRun(null);
        run.SetContorlDeviceRuntime(0.5);
        run.StartRun(false);
        run.RunHasBeenTriggered();
        Assert.Equal(EDeviceRunStates.eRRun, demo.DeviceRunState);

        var times = new List<double>();
        var values = new List<double>();
        var spectra = new List<IUCUVSpectra>();
        Drain(demo, times, values, spectra);
        ((IDeviceControlConnection)demo).Disconnect();

        // 20 Hz over a 0.5 s run: a point every 50 ms up to the first one past the run time; the
        // demo data peak (0.102 AU at 250 nm) lies at 250 ms.
        Assert.Equal(Enumerable.Range(1, 11).Select(i => i * 0.05), times, new Tolerance());
        // Index 4 is the fifth point, at 0.25 s, since the first point lies at 0.05 s.
        Assert.Equal(0.102, values[4], 6);
        Assert.Equal(0.002, values.Last(), 6);
        Assert.Equal(11, spectra.Count);
        // The spectrum at 250 ms holds one value per wavelength, 190, 250 and 310.
        IUCUVSpectra top = spectra.Single(one => one.MillisecondsSinceStartOfRun == 250);
        Assert.Equal(new[] { 0.062, 0.102, 0.049 }, top.DataStream, new Tolerance());
    }

    [Fact]
    public void UnifiedDemoAnswersForItsDeviceNumber()
    {
        // Two controls for device numbers 2 and 3 share one Unified module; the one created first,
        // number 2, reports itself as controller.
        IDeviceControl first = Create("Unified", 2, true);
        var second = (IDeviceControlDirect)Create("Unified", 3, true);
        Unified unified = Unified.Created.Single();
        ((IDeviceControlConnection)second).Connect();

        Assert.IsType<UCDemoDeviceControlUnified>(second);
        Assert.True(first.IsController());
        Assert.False(((IDeviceControl)second).IsController());
        Assert.Equal("20", StatusValue((IDeviceControl)second, "Temperature"));
        // After this the parent status of device 3 is read from device 2, which is why the
        // expected calls read "GetDeviceStatus|3" and then "GetDeviceStatus|2".
        second.SetControllerDeviceNumber(2);
        StatusValue((IDeviceControl)second, "Temperature", true);
        second.DoRequestResponse("<Request/>", out string response, false);

        // Setup calls for the resources, configuration and connection are filtered out so only the
        // routed calls remain.
        Assert.Equal(new[] { "GetDeviceStatus|3", "GetDeviceStatus|2", "DoRequestResponse|3|<Request/>" },
                     unified.Calls.Where(one => !one.StartsWith("GetResourceInterface") && !one.StartsWith("Set")));
        Assert.Equal("", response);
        ((IDeviceControlConnection)second).Disconnect();
    }

    [Fact]
    public void UnifiedDeviceControlCallsTheUnifiedInterfacesWithItsDeviceNumber()
    {
        // Device 1 is created first and becomes the controller; device 2 is the one exercised.
        IDeviceControl first = Create("Unified", 1, false);
        var second = (UCDeviceControlUnified)Create("Unified", 2, false);
        Unified unified = Unified.Created.Single();

        second.DoDirectControl("<Command/>", false);
        second.SetControllerDeviceNumber(1);
        // With the second argument true the command goes to the controller's number 1 instead of
        // the device's own number 2.
        second.DoDirectControl("<Command/>", true);
        second.DownloadMethodSettings("<Method/>", null);
        second.UpdateInstrumentStatusXml();
        second.GetInstrumentStatus(true);

        Assert.True(first.IsController());
        Assert.False(second.IsController());
        // SetInstrumentInfo is sent once for the shared module, then configuration and connection
        // per device in creation order, then each call with the number it was routed to.
        Assert.Equal(new[] { "SetInstrumentInfo|LC1", "SetConfigSettings|1|<Config/>", "SetConnectionInfo|1|demo",
                             "SetConfigSettings|2|<Config/>", "SetConnectionInfo|2|demo",
                             "DoDirectControl|2|<Command/>", "DoDirectControl|1|<Command/>", "DownloadSettings|2|<Method/>",
                             "GetDeviceStatus|2", "GetDeviceStatus|1" }, unified.Calls);
        // "32" is the XML module answer for device 2, while the key value below comes from device
        // 2's status resource (35.5).
        Assert.Equal("32", StatusValue(second, "Temperature"));
        Assert.Equal(35.5, ((IUCKeyValueDouble)second.GetStatusKeyValue("Temperature")).Value);
        Assert.Equal("GetResourceInterface|2|status", unified.Calls.Last());
    }

    // ---- Rules ----

    [Fact]
    public void FactoryPicksTheControlClassFromTheModuleInterfaces()
    {
        // Per-device modules yield the plain, chromatogram, UV spectrum or autosampler control
        // according to the configuration interfaces, and simulation gives the demo autosampler.
        Assert.IsType<UCDeviceControl>(Create("Demo", 0, false));
        Assert.IsType<UCDeviceControlChrom>(Create("Chrom", 0, false));
        Assert.IsType<UCDeviceControlUVSpectrum>(Create("Spectrum", 0, false));
        Assert.IsType<UCDeviceControlAutosampler>(Create("Sampler", 0, false));
        Assert.IsType<UCDemoDeviceControlAutoSampler>(Create("Sampler", 1, true));
        Assert.IsType<UCDeviceControlUnified>(Create("Unified", 1, false));
        Assert.IsType<UCDeviceControlUnifiedChrom>(Create("UnifiedChrom", 2, false));
        Assert.IsType<UCDeviceControlUnifiedAutosampler>(Create("UnifiedSampler", 3, false));
        // A unified autosampler in simulation must still offer the autosampler interface.
        IDeviceControl demoSampler = Create("UnifiedSampler", 4, true);
        Assert.True(demoSampler.IsSimulationMode && demoSampler is IDeviceControlAutosampler);
        // Three unified module IDs name the same Unified class, yet only one instance is created.
        Assert.Single(Unified.Created);

        // An empty configuration text makes the factory return null instead of a control.
        var noConfig = new Device("Demo", 0) { CBMConfiguration = "" };
        Assert.Null(_factory.Create("LC1", _key, noConfig, false, _hook));
    }

    [Fact]
    public void UnifiedRunAndSequenceCommandsGoOnlyFromTheMasterDevice()
    {
        // Device 1 is created first and acts as master; the setup calls are cleared so only run
        // calls remain.
        var master = (UCDeviceControlUnified)Create("Unified", 1, false);
        var other = (UCDeviceControlUnified)Create("Unified", 2, false);
        Unified unified = Unified.Created.Single();
        unified.Calls.Clear();

        // Run commands from a non-master device never reach the module, and it reports itself
        // initialized and ready without asking.
        other.InitializeDeviceForRun(null);
        other.StartRun(false);
        other.RunHasBeenTriggered();
        other.AbortRun();
        Assert.True(other.IsDeviceInitializedForRun());
        Assert.True(other.IsReadyForInjection());
        Assert.Empty(unified.Calls);

        master.InitializeDeviceForRun(null);
        master.StartRun(false);
        master.RunHasBeenTriggered();
        // The master asks the module, so it gets the module's false, and
        // "IsDeviceInitializedForRun" appears last in the calls.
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
        var lost = new List<string>();
        // Collects every LostCommunication message of the master.
        master.LostCommunication += lost.Add;

        Assert.True(master.Connect());
        Assert.True(other.Connect());
        Assert.Equal(DDKConnectionState.Connecting, other.ConnectionState);
        // Both controls connect, yet InitializeDevice reaches the shared module once.
        Assert.Single(unified.Calls, "InitializeDevice");
        // An online event for device 2 leaves device 1 connecting; only its own number moves it.
        unified.Raise(2, EDeviceConnectionStates.eOnline);
        Assert.Equal(DDKConnectionState.Connecting, master.ConnectionState);
        unified.Raise(1, EDeviceConnectionStates.eOnline);
        Assert.True(master.IsReadyForRun());
        // A running control is not ready for a new run even while online.
        master.DDKRunState = DDKRunState.Running;
        Assert.False(master.IsReadyForRun());

        // An unrequested drop to eNotInitialized takes the master offline, raises
        // LostCommunication once and audits the disconnect at Error level.
        unified.Raise(1, EDeviceConnectionStates.eNotInitialized);
        Assert.Equal(DDKConnectionState.Offline, master.ConnectionState);
        Assert.Equal(new[] { DriverStops }, lost);
        Assert.Contains("Error|" + Disconnected, _hook.Lines);

        // A planned disconnect stays Disconnecting until the device reports offline, raises no
        // second LostCommunication and ends with TerminateDevice.
        master.Connect();
        unified.Raise(1, EDeviceConnectionStates.eOnline);
        master.Disconnect();
        Assert.Equal(DDKConnectionState.Disconnecting, master.ConnectionState);
        unified.Raise(1, EDeviceConnectionStates.eOffline);
        Assert.Equal(DDKConnectionState.Offline, master.ConnectionState);
        Assert.Single(lost);
        Assert.Equal("TerminateDevice", unified.Calls.Last());
    }

    [Fact]
    public void DeviceControlFollowsItsModuleConnectionStates()
    {
        // A per-device control stays Connecting and not ready until its module reports online.
        var control = (UCDeviceControl)Create("Demo", 0, false);
        var lost = new List<string>();
        control.LostCommunication += lost.Add;

        Assert.True(control.Connect());
        Assert.Equal(DDKConnectionState.Connecting, control.ConnectionState);
        Assert.False(control.IsReadyForRun());
        Control.Last.Raise(EDeviceConnectionStates.eOnline);
        Assert.True(control.IsReadyForRun());
        // An unrequested offline event raises LostCommunication and, unlike the unified control,
        // audits the disconnect at Abort level.
        Control.Last.Raise(EDeviceConnectionStates.eOffline);

        Assert.Equal(new[] { DriverStops }, lost);
        Assert.Contains("Abort|" + Disconnected, _hook.Lines);
        Assert.Equal(DDKConnectionState.Offline, control.ConnectionState);

        // After a planned disconnect the offline event only completes it; lost still holds just
        // one message.
        control.Connect();
        Control.Last.Raise(EDeviceConnectionStates.eOnline);
        control.Disconnect();
        Control.Last.Raise(EDeviceConnectionStates.eOffline);
        Assert.Equal(DDKConnectionState.Offline, control.ConnectionState);
        Assert.Single(lost);
    }

    [Fact]
    public void FailedInitializationLeavesTheDeviceOffline()
    {
        // Both modules are told to fail before Connect; both connects return false and stay
        // offline.
        var control = (UCDeviceControl)Create("Demo", 0, false);
        Control.Last.Fail = true;
        var master = (UCDeviceControlUnified)Create("Unified", 1, false);
        Unified.Created.Single().Fail = true;

        Assert.False(control.Connect());
        Assert.False(master.Connect());
        Assert.Equal(DDKConnectionState.Offline, control.ConnectionState);
        Assert.Equal(DDKConnectionState.Offline, master.ConnectionState);
        // The per-device failure is audited at Abort level, the unified one at Error level, each
        // with the module's message.
        Assert.Equal(new[] { "Abort|No answer from the pump.", "Error|No answer from the system controller." }, _hook.Lines);
    }

    [Fact]
    public void DeviceLogCodesGoToTheAuditByLevelAndTheAuditEntryOnlyDuringASequence()
    {
        // Only device 1 has a control, so the event raised for device 2 is not audited.
        var control = (UCDeviceControl)Create("Demo", 0, false);
        var master = (UCDeviceControlUnified)Create("Unified", 1, false);
        Unified unified = Unified.Created.Single();

        Control.Last.Raise(ELogErrorCodes.eLogAndAbortSequence, "Pump failure");
        Control.Last.Raise(ELogErrorCodes.eLogWarningMessage, "Solvent low");
        unified.Raise(2, ELogErrorCodes.eLogAndAbortSequence, "Other device");
        Control.Last.Raise(ELogErrorCodes.eLogDataAuditTrailEntry, "Before");
        unified.Raise(1, ELogErrorCodes.eLogDataAuditTrailEntry, "Before");
        // Data audit entries are written only between the pre and post sequence phases, at Message
        // level; those before and after are dropped.
        control.PerformPreSequencePhase();
        master.PerformPreSequencePhase();
        Control.Last.Raise(ELogErrorCodes.eLogDataAuditTrailEntry, "During");
        unified.Raise(1, ELogErrorCodes.eLogDataAuditTrailEntry, "During unified");
        control.PerformPostSequencePhase();
        master.PerformPostSequencePhase();
        Control.Last.Raise(ELogErrorCodes.eLogDataAuditTrailEntry, "After");
        unified.Raise(1, ELogErrorCodes.eLogDataAuditTrailEntry, "After");

        Assert.Equal(new[] { "Abort|Pump failure", "Warning|Solvent low", "Message|During", "Message|During unified" }, _hook.Lines);
    }

    [Fact]
    public void MissingVialReachesTheAutosamplerHandler()
    {
        // Both autosampler controls get the same handler.
        var unifiedSampler = (UCDeviceControlUnifiedAutosampler)Create("UnifiedSampler", 1, false);
        var sampler = (UCDeviceControlAutosampler)Create("Sampler", 0, false);
        var vials = new Vials();
        unifiedSampler.SetMissingVialHandler(vials);
        sampler.SetMissingVialHandler(vials);

        // Abort-current-run messages go to the handler and, for the per-device control, also to
        // the audit at Error level; the warning does not reach the handler.
        Unified.Created.Single().Raise(1, ELogErrorCodes.eLogAndAbortCurrentRunOnly, "Vial 3 is empty");
        Control.Last.Raise(ELogErrorCodes.eLogAndAbortCurrentRunOnly, "Vial 4 is missing");
        Control.Last.Raise(ELogErrorCodes.eLogWarningMessage, "Rinse low");
        sampler.PerformInjection(null);
        unifiedSampler.PerformInjection(null);

        Assert.Equal(new[] { "Vial 3 is empty", "Vial 4 is missing" }, vials.Notices);
        Assert.Equal("PerformInjection", Control.Last.Calls.Last());
        // The unified autosampler keeps injection switched off until the CM driver turns it on.
        Assert.DoesNotContain("PerformInjection", Unified.Created.Single().Calls);
        Assert.Contains("Error|Vial 4 is missing", _hook.Lines);
    }

    [Fact]
    public void RequestErrorsGiveAnEmptyResponse()
    {
        // Device 1 is the master; single is a per-device control, and the setup calls are cleared.
        var control = (UCDeviceControlUnified)Create("Unified", 1, false);
        var single = (UCDeviceControl)Create("Demo", 0, false);
        Unified unified = Unified.Created.Single();
        unified.Calls.Clear();

        // An empty request and a null command are refused before the module is called, each with
        // its own Error line, and the response is empty.
        control.DoRequestResponse("", out string empty, false);
        control.DoDirectControl(null, false);
        Assert.Equal("", empty);
        Assert.Empty(unified.Calls);

        control.DoRequestResponse("<Request/>", out string answer, false);
        Assert.Equal("<Response Device=\"1\"/>", answer);
        // With both modules failing, the response is empty; the unified control audits the
        // driver-stop text, the per-device one the exception's message.
        unified.Fail = true;
        Control.Last.Fail = true;
        control.DoRequestResponse("<Request/>", out string failed, false);
        single.DoRequestResponse("<Request/>", out string refused, false);
        Assert.Equal("", failed);
        Assert.Equal("", refused);
        Assert.Equal(new[] { "Error|No request information at DoRequestResponse.", "Error|No direct information at DoDirectControl.",
                             "Error|" + DriverStops, "Error|Request refused." },
                     _hook.Lines.Where(one => one.StartsWith("Error")));
    }

    [Fact]
    public void PropertiesAreCheckedAgainstTheResourceBeforeWriting()
    {
        // The module's own status resource, read directly to check what reached it.
        var control = (UCDeviceControl)Create("Demo", 0, false);
        Resources status = Control.Last.StatusResource;

        // A null value, an undescribed ID and an unknown resource are all refused before anything
        // is written, so Sets stays empty.
        Assert.False(control.SetProperty("status", null));
        Assert.False(control.SetProperty("status", new UCKeyValueDouble("Pressure", 1).GetInterface()));
        Assert.False(control.SetProperty("config", new UCKeyValueDouble("Temperature", 1).GetInterface()));
        Assert.Empty(status.Sets);
        Assert.True(control.SetProperty("status", new UCKeyValueDouble("Temperature", 40).GetInterface()));
        Assert.Equal(40.0, ((IUCKeyValueDouble)control.GetProperty("status", "Temperature")).Value);
        // A write refused by the resource returns false, and reading an undescribed ID gives null.
        status.SetResult = EResourceResult.InvalidValue;
        Assert.False(control.SetProperty("status", new UCKeyValueDouble("Temperature", 900).GetInterface()));
        Assert.Null(control.GetProperty("status", "Pressure"));

        _hook.Lines.Clear();
        // A busy resource makes GetStatusKeyValue return null and write two Error lines.
        status.ReadResult = EResourceResult.Unavailable;
        Assert.Null(control.GetStatusKeyValue("Temperature"));
        Assert.Equal(new[] { "Error|Failed to get result of device information due to it being busy.",
                             "Error|Failed to get the instruments information." }, _hook.Lines);
    }

    [Fact]
    public void KeyLockHoldsTheRunWhileLocked()
    {
        // The second factory argument names a status key, "KeyLock", that the control checks
        // before reporting ready for a run.
        _factory = new DefaultDeviceControlFactory("/Calvetix/T082", "KeyLock");
        var control = (UCDeviceControl)Create("Demo", 0, false);
        Resources status = Control.Last.StatusResource;
        control.Connect();
        Control.Last.Raise(EDeviceConnectionStates.eOnline);

        // With no KeyLock value present the control is ready; true holds the run and false
        // releases it again.
        Assert.True(control.IsReadyForRun());
        status.Values["KeyLock"] = new UCKeyValueBool("KeyLock", true).GetInterface();
        Assert.False(control.IsReadyForRun());
        status.Values["KeyLock"] = new UCKeyValueBool("KeyLock", false).GetInterface();
        Assert.True(control.IsReadyForRun());
    }

    [Fact]
    public void InjectorTypeIsTheFirstDescriptionOfTheFirstLocationHavingOne()
    {
        // A location with an empty description list.
        var empty = new UCInjectLocationType { InjectorDescriptions = new IUCInjectorDescription[0] };
        var front = new UCInjectLocationType
        {
            InjectorDescriptions = new IUCInjectorDescription[] { new UCInjectorDescription { ID = "Loop" }, new UCInjectorDescription { ID = "Needle" } }
        };

        // Null info and locations without descriptions give an empty ID; otherwise the first
        // location having descriptions decides, and its first description wins, so "Loop" is
        // chosen over "Needle".
        Assert.Equal("", InjectorInfoService.GetInjectorTypeID(null));
        Assert.Equal("", InjectorInfoService.GetInjectorTypeID(new UCInjectorInfo { InjectLocation = new IUCInjectLocationType[] { empty } }));
        Assert.Equal("Loop", InjectorInfoService.GetInjectorTypeID(new UCInjectorInfo { InjectLocation = new IUCInjectLocationType[] { empty, front } }));
    }

    [Fact]
    public void DemoRunOfAModuleWithoutRunTimeEndsAtOnceWithoutData()
    {
        // Disconnect before any Connect must not throw; the run is triggered without StartRun.
        IDeviceControl demo = Create("Plain", 0, true, new Signal(SignalType.Chromatogram, 1));
        var run = (IDeviceControlRunChromTrace)demo;
        ((IDeviceControlConnection)demo).Disconnect(); // never connected: nothing to stop
        ((IDeviceControlConnection)demo).Connect();

        ((IDeviceControlRun)demo).SetContorlDeviceRuntime(0.5);
        ((IDeviceControlRun)demo).RunHasBeenTriggered();
        IUCChromTraceDataInfo info = null;
        // At most 40 polls 50 ms apart; every poll must give no time points, and the end of the
        // data must be reported within them.
        for (int i = 0; i < 40 && (info == null || !info.EndOfData); i++)
        {
            Thread.Sleep(50);
            run.GetChromTraceData(1, out double[] time, out double[] data, out info);
            Assert.Null(time);
        }
        ((IDeviceControlConnection)demo).Disconnect();

        Assert.True(info.EndOfData);
    }

    [Fact]
    public void ManualRunGivesNoiseUntilAborted()
    {
        // A 60 s run started as a manual run and aborted after 100 ms.
        IDeviceControl demo = Create("Demo", 0, true, new Signal(SignalType.Chromatogram, 1), new Signal(SignalType.Spectrum, 1));
        var run = (IDeviceControlRun)demo;
        ((IDeviceControlConnection)demo).Connect();
        run.SetContorlDeviceRuntime(60);
        run.StartRun(true);
        run.RunHasBeenTriggered();
        Thread.Sleep(100);
        run.AbortRun();

        var times = new List<double>();
        var values = new List<double>();
        var spectra = new List<IUCUVSpectra>();
        Drain(demo, times, values, spectra);
        ((IDeviceControlConnection)demo).Disconnect();

        // One second of 20 Hz noise (below 0.01) before the abort is seen, not the 60 s run.
        Assert.InRange(times.Count, 20, 40);
        Assert.All(spectra.SelectMany(one => one.DataStream).Concat(values), value => Assert.InRange(value, 0, 0.01));
    }
}
