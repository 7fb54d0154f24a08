/*
 * Runs the PDA system driver inside a DDK host, with PdaModule as the module the host loads. The
 * constructor registers a package under LocalMachine naming PdaModule for the config, control and
 * process roles, and writes the default configuration and three property map files beside the
 * assemblies. Each of these writes pushes an undo action that Dispose replays newest first.
 * PdaModule answers from static Resources rebuilt by Reset, which setting KeyLock triggers, and
 * records control calls in Calls. Start sets KeyLock, builds the driver, gives it the
 * configuration and calls Init. The tests then read host symbols, run commands, and check the
 * audit trail and the module's Calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.PDA;
using Calvetix.ChromeleonDriver.PDA.Driver;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// The PDA driver (028, DriverID Calvetix.PDA) as the host runs it: given the configuration the
/// configuration plug-in writes (024's DDKConfig), it builds the detector device, its channels,
/// properties and commands on the host, connects, monitors and takes manual settings. The PDA
/// module (197) is absent: a test module in this assembly stands in, registered as package "PDA";
/// the map files beside the assemblies carry the PDA rows while a test runs.
/// </summary>
[Collection("LC NLog configuration")]
public class ChromeleonDriverPDADriverTests : IDisposable
{
    /// <summary>
    /// The registry path (under LocalMachine) where a package key holds its Path and
    /// PackageDefinition values.
    /// </summary>
    private const string Packages = @"SoftWare\Calvetix\CmDriver2\Packages\";
    /// <summary>
    /// The folder of the assembly that holds PathCreator. The package definition, default
    /// configuration and maps are written there for the driver to read.
    /// </summary>
    private static readonly string Folder = Path.GetDirectoryName(typeof(PathCreator).Assembly.Location);
    /// <summary>
    /// Counts hosts so that every test gets a distinct instrument name; it is shared between
    /// instances, hence Interlocked.
    /// </summary>
    private static int _instrument;
    /// <summary>
    /// Restores files and registry values; filled by Put and Register, run by Dispose.
    /// </summary>
    private readonly List<Action> _undo = new List<Action>();

    public ChromeleonDriverPDADriverTests()
    {
        string definition = Path.Combine(Folder, "T028_PDA_PackageDefinition.xml");
        // The same class is named for ConfigIF, ControlIF and ProcessIF, so one PdaModule type
        // serves all three roles.
        string module = "<AssemblyName>" + Path.GetFileName(typeof(PdaModule).Assembly.Location) + "</AssemblyName><ClassName>" + typeof(PdaModule).FullName + "</ClassName>";
        Put(definition, "<PackageDefinition><Name>PDA</Name><Component><ID>PDA</ID><Name>PDA detector</Name><UnitID>DET</UnitID>" +
            "<ConfigIF>" + module + "</ConfigIF><ControlIF>" + module + "</ControlIF><ProcessIF>" + module + "</ProcessIF></Component></PackageDefinition>");
        Register("PDA", Folder, Path.GetFileName(definition));
        // what the driver reads beside its assembly when created (the family's default configuration)
        Put(Path.Combine(Folder, "DefaultConfiguration.xml"), "<Configuration><Driver><PackageKey>PDA</PackageKey><IsSimulationMode>false</IsSimulationMode></Driver></Configuration>");
        Put(Path.Combine(Folder, "ConfigPropertyMap.xml"), Map("SerialNo", "SerialNo"));
        // Maps the DDK name "@Signal#Signal1.Wavelength" to the module's
        // "WavelengthSetting2D_Ch1.Wavelength". This is how PDA.PDA_1.Wavelength reads the Ch1
        // default of 254.
        Put(Path.Combine(Folder, "MethodPropertyMap.xml"), Map("SlitWidth", "SlitWidth", "@Signal#Signal1.Wavelength", "WavelengthSetting2D_Ch1.Wavelength"));
        Put(Path.Combine(Folder, "StatusPropertyMap.xml"), Map("UVLampOnTime", "LampOnTime"));
        // The KeyLock setter calls Reset, so each test starts with fresh resources and empty Calls
        // and Instances.
        PdaModule.KeyLock = false;
    }

    public void Dispose()
    {
        // Newest first: a file written twice first gets its middle content back, then its original
        // content.
        _undo.Reverse();
        _undo.ForEach(undo => undo());
    }

    private static string Map(params string[] pairs)
    {
        // Arguments are taken as (DDK name, RC ID) pairs. An odd trailing argument is dropped by
        // the division. For example, Map("SerialNo", "SerialNo") gives one row.
        var rows = Enumerable.Range(0, pairs.Length / 2).Select(i =>
            "<PropertyIDMap><ModuleID>PDA</ModuleID><DDKName>" + pairs[2 * i] + "</DDKName><RCID>" + pairs[2 * i + 1] + "</RCID></PropertyIDMap>");
        return "<ArrayOfPropertyIDMap>" + string.Concat(rows) + "</ArrayOfPropertyIDMap>";
    }

    private void Put(string file, string text)
    {
        // The content is captured before it is overwritten. A file that did not exist is deleted
        // again on undo rather than emptied.
        string old = File.Exists(file) ? File.ReadAllText(file) : null;
        File.WriteAllText(file, text);
        _undo.Add(() => { if (old == null) File.Delete(file); else File.WriteAllText(file, old); });
    }

    private void Register(string key, string path, string definition)
    {
        Dictionary<string, object> old = null;
        // Snapshots the existing key's values so that undo can write them back.
        using (RegistryKey existing = Registry.LocalMachine.OpenSubKey(Packages + key))
            if (existing != null)
                old = existing.GetValueNames().ToDictionary(n => n, n => existing.GetValue(n));
        // Passing false means no exception is thrown when the key is absent. Deleting first leaves
        // only the two values written below.
        Registry.LocalMachine.DeleteSubKeyTree(Packages + key, false);
        using (RegistryKey reg = Registry.LocalMachine.CreateSubKey(Packages + key))
        {
            reg.SetValue("Path", path);
            reg.SetValue("PackageDefinition", definition);
        }
        // Removes the test key, and recreates it with the snapshot values only when a key existed
        // before.
        _undo.Add(() =>
        {
            Registry.LocalMachine.DeleteSubKeyTree(Packages + key, false);
            if (old != null)
                using (RegistryKey reg = Registry.LocalMachine.CreateSubKey(Packages + key))
                    foreach (var value in old) reg.SetValue(value.Key, value.Value);
        });
    }

    // ---- the PDA module as the driver meets it ----

    public class Trace : IUCChromTraceInfo, IUCUVSpectrumTraceInfo, IUCTraceInfoEx
    {
        /// <summary>
        /// A plain settable holder for the trace details the driver asks for; GetChromTraceInfo and
        /// GetUVSpectrumTraceInfo fill only a few of them.
        /// </summary>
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

    // A key the module describes by a list of values (and a default).
    private class Choice : IUCKeyIdentificationInt, IUCKeyIdentificationPossibleValuesInt, IUCKeyIdentificationDefault
    {
        /// <summary>
        /// value is the default handed out by CreateDefaultValue. values lists the allowed choices.
        /// </summary>
        public Choice(string id, int value, params int[] values) { ID = id; Name = id; Value = value; PossibleValues = values; }
        public string ID { get; }
        public string Name { get; }
        public int Value { get; }
        public int[] PossibleValues { get; }
        public IUCKeyValue CreateDefaultValue() { return new RCKeyValueInt(ID, Value).GetInterface(); }
    }

    private class Text : IUCKeyIdentificationString, IUCKeyIdentificationDefault
    {
        public Text(string id, string value) { ID = id; Name = id; Value = value; }
        public string ID { get; }
        public string Name { get; }
        public string Value { get; }
        public IUCKeyValue CreateDefaultValue() { return new RCKeyValueString(ID, Value).GetInterface(); }
    }

    // One resource of the module: described keys, their values, and what the driver sets.
    public class Resource : IUCResourceDescriptions
    {
        /// <summary>
        /// Descriptions by ID. Only IDs present here can be set or checked.
        /// </summary>
        public readonly Dictionary<string, IUCKeyIdentification> Keys = new Dictionary<string, IUCKeyIdentification>();
        /// <summary>
        /// Current values, seeded from each key's default in Add and overwritten by
        /// SetResourceProperty.
        /// </summary>
        public readonly Dictionary<string, IUCKeyValue> Values = new Dictionary<string, IUCKeyValue>();
        /// <summary>
        /// Every value the driver managed to set, in order; refused values are not recorded.
        /// </summary>
        public readonly List<IUCKeyValue> Set = new List<IUCKeyValue>();
        internal void Add(IUCKeyIdentification key)
        {
            Keys[key.ID] = key;
            var def = key as IUCKeyIdentificationDefault;
            // A key without a default has no value, so reading it answers UnknownID until
            // something sets it.
            if (def != null) Values[key.ID] = def.CreateDefaultValue();
        }
        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            return Values.TryGetValue(id, out value) ? RCResourceResult.OK : RCResourceResult.UnknownID;
        }
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            // Unknown IDs yield a null value paired with UnknownID, and the call returns true only
            // when every ID is known.
            values = ids.Select(id => Values.ContainsKey(id) ? Values[id] : null).ToArray();
            results = ids.Select(id => Values.ContainsKey(id) ? RCResourceResult.OK : RCResourceResult.UnknownID).ToArray();
            return results.All(r => r.ResourceResult == EResourceResult.OK);
        }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            // A value for an undescribed ID is refused and neither recorded nor stored.
            if (!Keys.ContainsKey(value.ID)) return RCResourceResult.UnknownID;
            Set.Add(value);
            Values[value.ID] = value;
            return RCResourceResult.OK;
        }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollback, out IUCResourceResult[] results)
        {
            // Each value goes through SetResourceProperty in order; the result is true only when
            // all were accepted.
            results = values.Select(SetResourceProperty).ToArray();
            return results.All(r => r.ResourceResult == EResourceResult.OK);
        }
        public IUCResourceResult CheckResource(string id) { return Keys.ContainsKey(id) ? RCResourceResult.OK : RCResourceResult.UnknownID; }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { results = ids.Select(CheckResource).ToArray(); return true; }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection input, out IUCKeyValueCollection output) { output = null; return RCResourceResult.AccessDenied; }
        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { return ids.Select(GetResourceDescription).ToArray(); }
        public IUCKeyIdentification GetResourceDescription(string id) { IUCKeyIdentification key; return Keys.TryGetValue(id, out key) ? key : null; }
        public IUCKeyIdentification[] GetResourceDescriptions(string category) { return Keys.Values.ToArray(); }
    }

    // The module: config (address, model, two chromatograms and the 3D spectrum), control and process in one class.
    public class PdaModule : IUCConfigIFChromTrace, IUCConfigIFUVSpectrumTrace, IUCControlIFBase, IUCControlBasicRunStatesEvents, IUCProcessIFChromTrace, IUCProcessIFUVSpectrumTrace, IUCResourcesProvider
    {
        /// <summary>
        /// Every constructed module is listed here so that Report can reach the instances the
        /// driver created. Reset clears the list.
        /// </summary>
        public static readonly List<PdaModule> Instances = new List<PdaModule>();
        public PdaModule() { lock (Instances) Instances.Add(this); }
        public event ReadyStateEventHandler SetDeviceReadyState;
        public event ErrorStateEventHandler SetDeviceErrorState;
        public event ConnectionStateEventHandler SetDeviceConnectionState;
        public event RunStateEventHandler SetDeviceRunState;
        // The device reports its connection state to every control that listens.
        public static void Report(EDeviceConnectionStates state)
        {
            List<PdaModule> modules;
            // The list is copied under the lock and handlers run outside it, so a handler that
            // constructs a module does not change the list being iterated.
            lock (Instances) modules = Instances.ToList();
            modules.ForEach(m => m.SetDeviceConnectionState?.Invoke(state));
        }
        /// <summary>
        /// Chromatogram trace n (1-based) reports Chromatograms[n − 1] as its SignalID. The Init
        /// test expects channels PDA_1 and PDA_Reference from these two traces, and PDA_Spectrum
        /// from the single spectrum trace.
        /// </summary>
        private static readonly string[] Chromatograms = { "Signal1", "Reference" };
        public static readonly List<string> Calls = new List<string>();
        /// <summary>
        /// Shared by every instance and replaced on each Reset. GetResourceInterface looks
        /// resources up here by identifier.
        /// </summary>
        public static Dictionary<string, Resource> Resources;
        /// <summary>
        /// Setting the flag rebuilds all resources, so the status KeyLock default takes the new
        /// value. It must therefore be set before the driver is created, as Start does.
        /// </summary>
        public static bool KeyLock { get { return _keyLock; } set { _keyLock = value; Reset(); } }
        private static bool _keyLock;
        private XElement _settings;

        public static void Reset()
        {
            // Clearing Instances means modules created before the reset no longer receive Report.
            lock (Calls) Calls.Clear();
            lock (Instances) Instances.Clear();
            var rw = eKeyIdentificationAccessModeTypes.ReadWrite;
            var config = new Resource();
            config.Add(new Text("SerialNo", "L20345"));
            var method = new Resource();
            // SamplingRate defaults to 80 among the listed rates. The Init test expects
            // Data_Collection_Rate to read 12p5Hz.
            method.Add(new Choice("SamplingRate", 80, 5, 10, 25, 80, 160, 240, 320, 640, 1280, 2000));
            method.Add(new Choice("Lamp", 1, 0, 1));
            method.Add(new Choice("SlitWidth", 1, 1, 2));
            method.Add(new Text("Polarity", "Positive"));
            method.Add(UCPropertyDescription.CreateIntMinmax("TimeConstant", "TimeConstant", "s", 1, 1, 10, 3, rw));
            method.Add(UCPropertyDescription.CreateDoubleMinmax("FromWavelength3D", "FromWavelength3D", "nm", 0, 1, 190, 800, 190, rw));
            method.Add(UCPropertyDescription.CreateDoubleMinmax("ToWavelength3D", "ToWavelength3D", "nm", 0, 1, 190, 800, 800, rw));
            method.Add(UCPropertyDescription.CreateIntMinmax("Step", "Step", "nm", 1, 1, 8, 4, rw));
            // Ch1's wavelength description, default 254 nm and limits 190 to 800. The method map
            // makes it PDA.PDA_1.Wavelength.
            method.Add(UCPropertyDescription.CreateCollection("WavelengthSetting2D_Ch1", "Ch1",
                new[] { UCPropertyDescription.CreateDoubleMinmax("Wavelength", "Wavelength", "nm", 0, 1, 190, 800, 254, rw) }, null, rw));
            var status = new Resource();
            status.Add(new Choice("LampOnTime", 12, 0, 12, 99999));
            // The key lock as the driver sees it. With it on, the driver refuses manual LampMode
            // changes.
            status.Add(UCPropertyDescription.CreateBool("KeyLock", "KeyLock", KeyLock, rw));
            // An empty resource: the SystemCheck identifier resolves, but it describes nothing.
            var systemCheck = new Resource();
            Resources = new Dictionary<string, Resource> { { "config", config }, { "method", method }, { "status", status }, { "SystemCheck", systemCheck } };
        }

        private void Call(string what) { lock (Calls) Calls.Add(what); }

        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public event LogErrorEventHandler LogError { add { } remove { } }
        public event DeviceNotificationEventHandler DeviceNotification { add { } remove { } }

        /// <summary>
        /// Address and Model are the only elements read back. GetConnectionInfo and
        /// GetConfigOptions read them from the XML last passed to SetConfigSettings, so that call
        /// must come first.
        /// </summary>
        public void GetDefaultConfigSettings(out string xml) { xml = "<Config><Address>192.168.200.99</Address><Model>SPD-M40</Model></Config>"; }
        public void SetConfigSettings(string xml) { _settings = XElement.Parse(xml); }
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new UCConnectionInfo { Address = (string)_settings.Element("Address") }; }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        public void GetConfigOptions(out IUCConfigOptions options) { options = new UCConfigOptions { ModuleID = (string)_settings.Element("Model") }; }
        public int GetTotalNumberOfChromTraces() { return Chromatograms.Length; }
        /// <summary>
        /// n is 1-based: trace 1 is Signal1 and trace 2 is Reference.
        /// </summary>
        public void GetChromTraceInfo(int n, out IUCChromTraceInfo info) { info = new Trace { TraceName = "Ch" + n, YAxisTitle = "mAU", SignalID = Chromatograms[n - 1] }; }
        public int GetTotalNumberOfUVSpectrumTraces() { return 1; }
        public void GetUVSpectrumTraceInfo(int n, out IUCUVSpectrumTraceInfo info) { info = new Trace { TraceName = "3D", YAxisTitle = "mAU", XAxisTitle = "nm", SignalID = "Spectrum" }; }

        /// <summary>
        /// Recorded with the address so that a test can check which address the driver connected
        /// to.
        /// </summary>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo) { Call("SetConnectionInfo " + connectionInfo.Address); }
        public void InitializeDevice() { Call("InitializeDevice"); }
        public void DownloadConfigSettings(string xmlConfigSettings) { }
        public void TerminateDevice() { Call("TerminateDevice"); }
        public void StartRun() { Call("StartRun"); }
        public void AbortRun() { Call("AbortRun"); }
        public void SetInstrumentInfo(string tempPath, string instID) { Call("SetInstrumentInfo " + instID); }

        public bool IsOKToExit(string status, out string whyNot) { whyNot = null; return true; }
        public double GetDeviceMaximumRunTime() { return 0; }
        /// <summary>
        /// The full method XML is recorded as part of the call entry.
        /// </summary>
        public void SetMethodSettings(string xml) { Call("SetMethodSettings " + xml); }
        public void GetMethodSettings(out string xml) { xml = "<Method />"; }
        public void GetDefaultMethodSettings(out string xml) { xml = "<Method />"; }
        public bool ValidateEntireMethod() { return true; }
        public void GetChromTraceRunInfo(int n, out IUCChromTraceRunInfo info) { info = DataFactory.CreateChromTraceRunInfo(); }
        public void GetUVSpectrumTraceRunInfo(int n, out IUCUVSpectrumTraceRunInfo info) { info = DataFactory.CreateSpectrumTraceRunInfo(); }

        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            Resource resource;
            // An unknown identifier yields null rather than an error.
            resources = Resources.TryGetValue(identifier, out resource) ? resource : null;
        }
    }

    // ---- the host's side ----

    // The configuration the configuration plug-in hands the host: the package's PDA device, simulation on or off.
    private static string Configuration(bool simulation)
    {
        // Default settings with every signal enabled; only the simulation flag varies between
        // tests.
        var config = new DDKConfig();
        config.IsSimulationMode = simulation;
        foreach (var signal in config.DeviceSettings.SignalSettingsList) signal.Enabled = true;
        return config.ToXMLString();
    }

    private static DDKHost Host()
    {
        // The counter plus a random fragment keeps instrument names distinct. The twin test reuses
        // a name on purpose.
        return new DDKHost("T028_" + Interlocked.Increment(ref _instrument) + "_" + Guid.NewGuid().ToString("N").Substring(0, 6));
    }

    private static IDriver Start(DDKHost host, bool simulation = true, bool keyLock = false)
    {
        // Set first: this resets module state before the driver creates any module instance.
        PdaModule.KeyLock = keyLock;
        IDriver driver = new PDASystemDriver();
        // The configuration must be in place before Init builds the device from it.
        driver.Configuration = Configuration(simulation);
        driver.Init(host);
        return driver;
    }

    // The driver never marks its properties writeable; the data system lets the user set those with set handlers.
    private static void SetByUser(DDKHost host, string path, string value)
    {
        ((IProperty)host.Find(path)).Writeable = true;
        // The set goes through the driver's handler. A refusal throws and is written to the host's
        // audit trail.
        host.SetProperty(path, value);
    }

    private static IList<string> Names(ISymbol symbol)
    {
        // Names of the direct children only, used to check which channels and properties exist.
        return DDKHost.Children(symbol).Select(s => s.Name).ToList();
    }

    // ---- jobs ----

    [Fact]
    public void Init_GivenTheConfiguration_CreatesTheDetectorItsChannelsPropertiesAndCommands()
    {
        DDKHost host = Host();
        IDriver driver = Start(host);
        try
        {
            // Exactly one device is built.
            Assert.Equal(new[] { "PDA" }, host.Devices.Select(d => d.Name));
            IList<string> pda = Names(host.Find("PDA"));
            // Subset: these names must exist, and others may exist too.
            Assert.Subset(new HashSet<string>(pda), new HashSet<string> { "PDA_1", "PDA_Reference", "PDA_Spectrum", "IPAddress", "ModelVariant", "SerialNo", "SlitWidth",
                "Data_Collection_Rate", "SamplingTime", "LampMode", "Response", "Polarity", "Status", "StatusType", "Ready", "Lamp", "UVLampOnTime", "ClearError", "SystemCheck_Run" });
            // config values from the module's config and connection, method defaults from its descriptions
            Assert.Equal("192.168.200.99", DDKHost.ValueOf(host.Find("PDA.IPAddress")));
            // Simulation mode shows "Simulation"; without simulation the same property reads
            // "Online".
            Assert.Equal("Simulation", DDKHost.ValueOf(host.Find("PDA.ModelVariant")));
            Assert.Equal("L20345", DDKHost.ValueOf(host.Find("PDA.SerialNo")));
            Assert.Equal("12p5Hz", DDKHost.ValueOf(host.Find("PDA.Data_Collection_Rate")));
            Assert.Equal("Positive", DDKHost.ValueOf(host.Find("PDA.Polarity")));
            // Before Connect the status reads "Not Connected".
            Assert.Equal("Not Connected", DDKHost.ValueOf(host.Find("PDA.Status")));
            // a mapped method key owned by a signal lands on its channel; the 3D channel has its wavelength range
            Assert.Equal("254", DDKHost.ValueOf(host.Find("PDA.PDA_1.Wavelength")));
            // The 3D channel has an AcqOn; its range comes from the
            // FromWavelength3D/ToWavelength3D defaults of 190 and 800.
            Assert.Contains("AcqOn", Names(host.Find("PDA.PDA_Spectrum")));
            Assert.Equal("190", DDKHost.ValueOf(host.Find("PDA.PDA_Spectrum.MinWavelength")));
            Assert.Equal("800", DDKHost.ValueOf(host.Find("PDA.PDA_Spectrum.MaxWavelength")));
        }
        finally { driver.Connect(); driver.Exit(); }
    }

    [Fact]
    public void Connect_InDemo_GoesReady_AndDisconnectGoesBack()
    {
        DDKHost host = Host();
        IDriver driver = Start(host);
        try
        {
            driver.Connect();
            // State arrives asynchronously, so the test polls for up to 10 s instead of reading
            // once.
            Assert.True(SpinWait.SpinUntil(() => DDKHost.ValueOf(host.Find("PDA.Ready")) == "Ready", 10000));
            Assert.Equal("Ready", DDKHost.ValueOf(host.Find("PDA.Status")));
            driver.Disconnect();
            // Disconnect also settles asynchronously back to "Not Connected".
            Assert.True(SpinWait.SpinUntil(() => DDKHost.ValueOf(host.Find("PDA.Status")) == "Not Connected", 10000));
        }
        finally { driver.Exit(); }
    }

    [Fact]
    public void ManualLampMode_InDemo_TurnsTheLampOn()
    {
        DDKHost host = Host();
        IDriver driver = Start(host);
        try
        {
            driver.Connect();
            // In simulation mode, setting LampMode to UV turns Lamp On, and Off turns it Off, once
            // monitoring catches up.
            SetByUser(host, "PDA.LampMode", "UV");
            Assert.True(SpinWait.SpinUntil(() => DDKHost.ValueOf(host.Find("PDA.Lamp")) == "On", 10000));
            Assert.Equal("UV", DDKHost.ValueOf(host.Find("PDA.LampMode")));
            SetByUser(host, "PDA.LampMode", "Off");
            Assert.True(SpinWait.SpinUntil(() => DDKHost.ValueOf(host.Find("PDA.Lamp")) == "Off", 10000));
        }
        finally { driver.Exit(); }
    }

    [Fact]
    public void ChannelAcqOn_IsTakenWhenConnected_AndRefusedOffline()
    {
        DDKHost host = Host();
        IDriver driver = Start(host);
        try
        {
            // While the device is not connected, the channel command throws, and the refusal
            // reason is audited.
            Assert.ThrowsAny<Exception>(() => host.RunCommand("PDA.PDA_1.AcqOn"));
            Assert.Contains(host.AuditTrail, line => line.Contains("The device is offline."));
            driver.Connect();
            // Only lines audited after this point count, so the earlier offline refusal does not
            // fail the check.
            int before = host.AuditTrail.Count;
            host.RunCommand("PDA.PDA_1.AcqOn");
            Assert.DoesNotContain(host.AuditTrail.Skip(before), line => line.StartsWith("[Error]"));
        }
        finally { driver.Exit(); }
    }

    // ---- rules ----

    [Fact]
    public void ASecondDriverForTheSameInstrument_MakesNoDevice()
    {
        DDKHost host = Host();
        IDriver first = Start(host);
        // A second host with the same instrument name stands for a second driver on that
        // instrument.
        var twin = new DDKHost(host.InstrumentName);
        IDriver second = Start(twin);
        try
        {
            // The second driver builds nothing and audits why.
            Assert.Empty(twin.Devices);
            Assert.Contains(twin.AuditTrail, line => line.Contains("Only one PDA driver instance is allowed per instrument."));
            // the second one's calls do nothing
            second.Connect();
            second.Exit();
        }
        finally { first.Connect(); first.Exit(); }
    }

    [Fact]
    public void ManualLampMode_IsRefusedOfflineAndUnderKeyLock_AndKeepsItsValue()
    {
        DDKHost host = Host();
        // Key lock on: the status resource reports KeyLock true from the start.
        IDriver driver = Start(host, true, keyLock: true);
        try
        {
            // While offline, the refusal is the offline one, whatever the key lock.
            Assert.ThrowsAny<Exception>(() => SetByUser(host, "PDA.LampMode", "UV"));
            Assert.Contains(host.AuditTrail, line => line.Contains("The device is offline."));
            driver.Connect();
            // once monitored, the mode shows the instrument's lamp (off)
            Assert.True(SpinWait.SpinUntil(() => DDKHost.ValueOf(host.Find("PDA.LampMode")) == "Off", 10000));
            Assert.ThrowsAny<Exception>(() => SetByUser(host, "PDA.LampMode", "UV"));
            Assert.Contains(host.AuditTrail, line => line.Contains("LampMode cannot be changed while the key lock is on."));
            // Gives monitoring time to show a change if the refused set had reached the device;
            // both values must still read Off.
            Thread.Sleep(1500);
            Assert.Equal("Off", DDKHost.ValueOf(host.Find("PDA.LampMode")));
            Assert.Equal("Off", DDKHost.ValueOf(host.Find("PDA.Lamp")));
        }
        finally { driver.Exit(); }
    }

    [Fact]
    public void SystemCheck_InDemo_IsRefused()
    {
        DDKHost host = Host();
        IDriver driver = Start(host);
        try
        {
            driver.Connect();
            // Whether the command throws is not checked; only the audited reason is.
            try { host.RunCommand("PDA.SystemCheck_Run"); } catch (Exception) { }
            Assert.Contains(host.AuditTrail, line => line.Contains("The system check is not available in simulation mode."));
        }
        finally { driver.Exit(); }
    }

    [Fact]
    public void WithoutSimulation_TheModuleConnects_OnlyWhenItReportsOnline_AndALostLinkIsAudited()
    {
        DDKHost host = Host();
        IDriver driver = Start(host, simulation: false);
        try
        {
            // Without simulation the model variant reads Online, and SetConnectionInfo reaches the
            // module during Init, before Connect.
            Assert.Equal("Online", DDKHost.ValueOf(host.Find("PDA.ModelVariant")));
            Assert.Contains("SetConnectionInfo 192.168.200.99", PdaModule.Calls);
            driver.Connect();
            // Connect initializes the real module.
            Assert.Contains("InitializeDevice", PdaModule.Calls);
            // connecting: the channel command is refused until the device reports online
            Assert.ThrowsAny<Exception>(() => host.RunCommand("PDA.PDA_1.AcqOn"));
            // Pushes the online state to every registered module, which lets the driver accept
            // commands.
            PdaModule.Report(EDeviceConnectionStates.eOnline);
            int before = host.AuditTrail.Count;
            host.RunCommand("PDA.PDA_1.AcqOn");
            Assert.DoesNotContain(host.AuditTrail.Skip(before), line => line.StartsWith("[Error]"));
            // Going offline after being online is audited as a lost link.
            PdaModule.Report(EDeviceConnectionStates.eOffline);
            Assert.Contains(host.AuditTrail.Skip(before), line => line.Contains("Communication with the device was lost."));
        }
        finally { driver.Exit(); }
    }
}
