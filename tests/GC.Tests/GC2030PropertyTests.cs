/*
 * Exercises the GC2030 driver's properties against an in-memory host with two fake modules, one
 * for the GC and one for the headspace sampler. Each test creates properties on a host device,
 * then attaches them either through Join or by calling Initialize directly. It then drives them in
 * one of two ways: through the host's SetProperty or RunCommand, as a user would, or by writing
 * key values into a module's Status and updating. Resources, Module, Item and Generic fake the
 * instrument side. A property executes a Generic item, the item raises its request text, and that
 * text is what the tests then find in Module.Requests. The constructor's preflight handlers either
 * write or clear queued manual-execution audits depending on _onlineRun, so tests set that flag
 * before acting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.GC2030.Property;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Xunit;

// Part 053: the GC2030 driver's own properties (relay, system, sleep, HSS vial status and valves,
// time program properties, the prerun-begin command) created on devices of the host's symbol tree
// (stubs/Chromeleon), set and run through the host as a user does, and fed by the modules' status.
[Collection("GC NLog configuration")]
public class GC2030PropertyTests
{
    /// <summary>A module's resource set: its key values by ID.</summary>
    private sealed class Resources : IUCResources
    {
        /// <summary>
        /// Holds one value per ID, so setting a status key again replaces the earlier value.
        /// </summary>
        private readonly Dictionary<string, IUCKeyValue> _values = new Dictionary<string, IUCKeyValue>();
        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            // A missing ID gives UnknownID, and TryGetValue leaves the out value null.
            return new UCResourceResult(_values.TryGetValue(id, out value) ? EResourceResult.OK : EResourceResult.UnknownID, id);
        }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value) { _values[value.ID] = value; return new UCResourceResult(EResourceResult.OK, value.ID); }
        /// <summary>
        /// The bulk and action members throw NotSupportedException, so any path that needs them
        /// fails at once instead of returning empty results.
        /// </summary>
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollback, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult CheckResource(string id) { throw new NotSupportedException(); }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { throw new NotSupportedException(); }
    }

    /// <summary>The instrument module behind a control interface: its status and the requests it got.</summary>
    private sealed class Module : IUCControlDeviceControl, IUCResourcesProvider
    {
        /// <summary>
        /// Handed out only under the "status" identifier; every other identifier gets null.
        /// </summary>
        public readonly Resources Status = new Resources();
        /// <summary>
        /// Records direct-control and request-response text in arrival order, which the tests
        /// compare as exact sequences.
        /// </summary>
        public readonly List<string> Requests = new List<string>();
        public void GetResourceInterface(string identifier, out IUCResources resources) { resources = identifier == "status" ? Status : null; }
        public void DoDirectControl(string xmlDirectInfo) { Requests.Add(xmlDirectInfo); }
        /// <summary>
        /// Every request gets the same "&lt;OK/&gt;" answer.
        /// </summary>
        public void DoRequestResponse(string xmlRequest, out string xmlResponse) { Requests.Add(xmlRequest); xmlResponse = "<OK/>"; }
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo) { }
        public void SetConfigSettings(string xmlConfigSettings) { }
        public void InitializeDevice() { }
        public void DownloadConfigSettings(string xmlConfigSettings) { }
        public void TerminateDevice() { }
        public void StartRun() { }
        public void AbortRun() { }
        public void SetInstrumentInfo(string tempPath, string instID) { }
        public event LogErrorEventHandler LogError { add { } remove { } }
        public event DeviceNotificationEventHandler DeviceNotification { add { } remove { } }
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
    }

    /// <summary>An action of the module's generic interface: its argument under its own ID; executing sends its request.</summary>
    private sealed class Item : IUCGenericItemAction, IUCGenericIFCommonControl, IUCResourcesProvider
    {
        private readonly Resources _args;
        /// <summary>
        /// A null arg makes an action without an argument. Otherwise the arg is stored under the
        /// item's own ID in a private set exposed as "args", where the property writes the value
        /// before executing.
        /// </summary>
        public Item(string id, IUCKeyValue arg)
        {
            ID = id;
            if (arg != null) { _args = new Resources(); _args.SetResourceProperty(arg); }
        }
        public event RequestResponseEventHandler RequestResponse;
        public event DirectControlEventHandler DirectControl { add { } remove { } }
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public event ObjectChangedEventHandler Changed { add { } remove { } }
        public string ID { get; private set; }
        public string Name { get { return ID; } }
        public string Description { get { return ID; } }
        public bool IsCheckStyleItem { get { return false; } }
        public bool Enabled { get { return true; } }
        public EItemCheckState CheckState { get { return EItemCheckState.Unchecked; } }
        public void Execute()
        {
            IUCKeyValue arg = null;
            if (_args != null) { _args.GetResourceProperty(ID, out arg); }
            // Only an integer argument becomes a Value attribute. For example, a relay set On with
            // argument 1 gives "<Relay_Event3 Value=\"1\"/>", while an item without an argument
            // gives "<SystemOn/>".
            string value = arg is IUCKeyValueInt ? " Value=\"" + ((IUCKeyValueInt)arg).Value + "\"" : string.Empty;
            RequestResponse("<" + ID + value + "/>");
        }
        public void ReturnedRequestResponse(string xml) { }
        public void GetResourceInterface(string id, out IUCResources resources) { resources = id == "args" ? _args : null; }
    }

    private sealed class Generic : IUCGenericIF
    {
        private readonly Dictionary<string, Item> _items = new Dictionary<string, Item>();
        /// <summary>
        /// An item with an argument starts at 0. Adding the same ID again replaces the item.
        /// </summary>
        public void Add(string id, bool withArg) { _items[id] = new Item(id, withArg ? new UCKeyValueInt(id, 0) : null); }
        public void SetConfigSettings(string xmlConfig) { }
        public void GetAllItems(out IUCGenericItemBase[] genericItems) { genericItems = _items.Values.ToArray(); }
        /// <summary>
        /// Gives null for an unregistered ID, which is how the tests model a relay or valve the
        /// instrument lacks.
        /// </summary>
        public void GetItem(string identifier, out IUCGenericItemBase genericItem)
        {
            Item item;
            genericItem = _items.TryGetValue(identifier, out item) ? item : null;
        }
    }

    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own host, audit trail,
    /// modules and generic items.
    /// </summary>
    private readonly DDKHost _host = new DDKHost("GC-1");
    private readonly DriverLogger _logger = new DriverLogger("Calvetix.CMGC2030.Test", "GC-1");
    private readonly UCIFUniqueID _gcIf = new UCIFUniqueID("GC2030", 0);
    private readonly UCIFUniqueID _hsIf = new UCIFUniqueID("HS20", 1);
    private readonly Module _gcModule = new Module();
    private readonly Module _hsModule = new Module();
    private readonly Generic _generic = new Generic();
    private readonly ControlIFCollection _controls = new ControlIFCollection();
    /// <summary>
    /// The run state shared by both interfaces. Setting it to Running makes direct-control sets
    /// throw.
    /// </summary>
    private readonly UnifiedControlState _state;
    private readonly IDevice _gc;
    private readonly IDevice _hs;
    private readonly LoggingAndSystemAudit _audit;
    /// <summary>What 051's driver device reads from the run's method info: an online (method) run clears the manual-execution audits.</summary>
    private bool _onlineRun;

    public GC2030PropertyTests()
    {
        _gc = Ddk.CreateDevice("GC", "GC2030");
        _hs = Ddk.CreateDevice("HS20", "HS-20");
        // Audits are written for the GC device through the driver logger.
        _audit = new LoggingAndSystemAudit(_logger, _gc);
        // As 051's DDKEventDevcie: one RunContextData per request, its queued audits written or
        // cleared when the preflight ends.
        _gc.OnPreflightBegin += args => { if (args.RunContext.CustomData == null) args.RunContext.CustomData = new RunContextData(); };
        // When the preflight ends, an online run drops the queued manual-execution audits, and any
        // other run writes them to the trail.
        _gc.OnPreflightEnd += args =>
        {
            var data = (RunContextData)args.RunContext.CustomData;
            if (_onlineRun) data.ClearManualExecutionAuditAction();
            else data.ExecuteManualExecutionAuditAction();
        };
        // The modules are registered under their interface IDs, which is how Initialize finds the
        // status and control for each property.
        _controls.Add(_gcIf, _gcModule);
        _controls.Add(_hsIf, _hsModule);
        _state = new UnifiedControlState(new List<UCIFUniqueID> { _gcIf, _hsIf }, null);
    }

    private IDDK Ddk { get { return _host; } }

    /// <summary>
    /// Returns the symbol's current value as text, such as "On" or "3.5".
    /// </summary>
    private string Value(string path) { return DDKHost.ValueOf(_host.Find(path)); }

    private List<string> NewAudit(Action action)
    {
        // Counts the entries before the action and returns only the ones the action added.
        int before = _host.AuditTrail.Count;
        action();
        return _host.AuditTrail.Skip(before).ToList();
    }

    private static UCKeyValueCollection VialEntry(string elementID, string action, string injection, string reason, int vialNo, double equilTime)
    {
        // One element of the vial collection, with the key names the vial properties look up. The
        // element ID chooses which vial it describes.
        var entry = new UCKeyValueCollection("VialStatus", null);
        entry.Add(new UCKeyValueString("VialStatus_ElementID", elementID));
        entry.Add(new UCKeyValueString("VialStatus_ActionPhase", action));
        entry.Add(new UCKeyValueString("VialStatus_InjectionPhase", injection));
        entry.Add(new UCKeyValueString("VialStatus_OvenEquilExtendedReason", reason));
        entry.Add(new UCKeyValueInt("VialStatus_VilaNo", vialNo));
        entry.Add(new UCKeyValueDouble("VialStatus_OvenEquilTime", equilTime));
        return entry;
    }

    private void SetVials(params UCKeyValueCollection[] entries)
    {
        var collection = new UCKeyValueCollection("VialStatusCollection", null);
        entries.ToList().ForEach(collection.Add);
        // Replaces the whole collection in one set, so a vial left out of the call has no entry
        // afterwards.
        _hsModule.Status.SetResourceProperty(collection);
    }

    private static void Update(params ICMProperty[] symbols) { symbols.ToList().ForEach(one => one.Update()); }

    /// <summary>
    /// As the driver joins them: on the GC device or the sampler's sub-device, initialized and
    /// polled through the device control symbol.
    /// </summary>
    private DDKDeviceControlSymbol Join(params ICMSymbol[] symbols)
    {
        // The GC device is in the shared set and the sampler in Instrument1. Each symbol goes to
        // the device whose interface matches the interface in its ID.
        var gc = new DDKDevice(new DDKDeviceId(_gcIf, ELogicalDeviceSet.Shared, "GC", false, false), _gc);
        var hs = new DDKDevice(new DDKDeviceId(_hsIf, ELogicalDeviceSet.Instrument1, "HS20", false, false), _hs);
        foreach (var one in symbols) { (one.ID.UCIfID.AreSame(_hsIf) ? hs : gc).AddCommandProperty(one); }
        // No channels or inject handlers are given. InitializeProperties then connects every
        // property to its module and to the shared run state.
        var control = new DDKDeviceControlSymbol(gc, new List<DDKDevice> { hs }, new List<ChannelDevice>(), new List<CMInjectHandler>(), null);
        control.InitializeProperties(_controls, _state);
        return control;
    }

    /// <summary>
    /// Updates only the properties the control reports as status. The time program properties
    /// report none and so are never polled.
    /// </summary>
    private static void Poll(DDKDeviceControlSymbol control) { control.GetStatusProperties().ForEach(one => one.Update()); }

    // ---- jobs ----

    [Fact]
    public void Relay_SetThroughTheHost_SwitchesTheInstrumentsRelayAndFollowsItsStatus()
    {
        _generic.Add("Relay_Event3", true);
        // Valid only because the Relay_Event3 item was added first. Creation also registers the
        // symbol on the host at "GC.Relay3_State".
        var relay = new GCRelayProperty(_gcIf, "GC", Ddk, _gc, _generic, _logger, 3);
        var control = Join(relay);
        Assert.True(relay.IsValid());
        Assert.Same(_host.Find("GC.Relay3_State"), relay.Symbol);
        Assert.Equal("Off", Value("GC.Relay3_State"));

        // The symbol shows On at once, before any status arrives, and the request carries argument
        // 1.
        _host.SetProperty("GC.Relay3_State", "On");
        Assert.Equal(new[] { "<Relay_Event3 Value=\"1\"/>" }, _gcModule.Requests);
        Assert.Equal("On", Value("GC.Relay3_State"));

        // The status key named after the relay number overrides the value set by hand on the next
        // poll.
        _gcModule.Status.SetResourceProperty(new UCKeyValueInt("GCSystemStatus_Relay3", 0));
        Poll(control);
        Assert.Equal("Off", Value("GC.Relay3_State"));
    }

    [Fact]
    public void GCSystem_SetThroughTheHost_SendsSystemOnOrOffAndFollowsTheStatus()
    {
        _generic.Add("SystemOn", false);
        _generic.Add("SystemOff", false);
        var control = Join(new GCSystemProperty(_gcIf, "GC", Ddk, _gc, _generic, _logger));

        _host.SetProperty("GC.GC_System", "On");
        Assert.Equal("On", Value("GC.GC_System"));
        // The host also accepts the numeric text "0", which selects Off and sends SystemOff.
        _host.SetProperty("GC.GC_System", "0");
        Assert.Equal(new[] { "<SystemOn/>", "<SystemOff/>" }, _gcModule.Requests);

        // A true SystemOn status shows as On after polling.
        _gcModule.Status.SetResourceProperty(new UCKeyValueBool("GCSystemStatus_SystemOn", true));
        Poll(control);
        Assert.Equal("On", Value("GC.GC_System"));
    }

    [Fact]
    public void HSSVialStatus_FollowsTheSamplersVialCollectionAndSummary()
    {
        // The model property has to exist on the device before the vial properties read the
        // sampler model from it.
        HSSModelNoProperty.CreateHSSModelNoProperty(_hs, Ddk, "HS-20");
        var summary = new HSSStatusTypeProperty(_hsIf, "HS20", Ddk, _hs, "HS20StatusSummary");
        var no = new HSSVialNoProperty(_hsIf, "HS20", Ddk, _hs, EHSVialStatusType.Vial, 2, EHSModelNo.HS20);
        var type = new HSSVialStatusTypeProperty(_hsIf, "HS20", Ddk, _hs, EHSVialStatusType.Vial, 2, EHSModelNo.HS20);
        var message = new HSSVialStatusMessageProperty(_hsIf, "HS20", Ddk, _hs, EHSVialStatusType.Vial, 2, EHSModelNo.HS20);
        var wait = new HSSVialWaitTimeProperty(_hsIf, "HS20", Ddk, _hs, EHSVialStatusType.Vial, 2, EHSModelNo.HS20);
        var control = Join(summary, no, type, message, wait);
        Assert.Equal("HS-20", Value("HS20.ModelNo"));
        // Before any status is read, the summary shows NotConnected and the vial message shows
        // Idle.
        Assert.Equal("NotConnected", Value("HS20.StatusType"));
        Assert.Equal("Idle", Value("HS20.Vial2_StatusMessage"));

        // Vial 2 is the collection's element "Vial_10" (12 - 2); "Vial_11" is vial 1.
        _hsModule.Status.SetResourceProperty(new UCKeyValueString("HS20StatusSummary", "Injecting"));
        // The Vial_11 entry belongs to vial 1, so the Vial2 properties ignore it even though it
        // comes first.
        SetVials(VialEntry("Vial_11", "Equilib", "Idle", "NotExtended", 3, 9.0),
                 VialEntry("Vial_10", "Inject", "Injecting", "NotExtended", 7, 3.5));
        Poll(control);
        Assert.Equal("Running", Value("HS20.StatusType"));
        Assert.Equal("7", Value("HS20.Vial2_No"));
        Assert.Equal("Injecting", Value("HS20.Vial2_Status"));
        Assert.Equal("Injecting", Value("HS20.Vial2_StatusMessage"));
        // While the vial is injecting, the wait time shows 0 even though the entry holds 3.5.
        Assert.Equal("0", Value("HS20.Vial2_WaitTime"));

        SetVials(VialEntry("Vial_10", "Equilib", "Idle", "NotExtended", 7, 3.5));
        Poll(control);
        Assert.Equal("NotInjecting", Value("HS20.Vial2_Status"));
        Assert.Equal("Equilib", Value("HS20.Vial2_StatusMessage"));
        // In the Equilib phase the wait time shows the entry's oven equilibration time.
        Assert.Equal("3.5", Value("HS20.Vial2_WaitTime"));

        // Disconnecting resets the summary to NotConnected without any status read.
        control.GetProperties<ICMPropertyActionOnConnect>().ForEach(one => one.NotifyDisconnected());
        Assert.Equal("NotConnected", Value("HS20.StatusType"));
    }

    [Fact]
    public void HSSValve_SetThroughTheHost_SwitchesTheValveAndFollowsItsPosition()
    {
        _generic.Add("SetValveOnOff_V1", true);
        var valve = new HSSValveOnOffProperty(_hsIf, "HS20", Ddk, _hs, HSSValveOnOffProperty.EHSValveType.SwitchingValveV1, _generic, _logger, EHSModelNo.HS20);
        var control = Join(valve);
        Assert.Same(_host.Find("HS20.SwitchingValveV1"), valve.Symbol);

        // "Inject" sends argument 1.
        _host.SetProperty("HS20.SwitchingValveV1", "Inject");
        Assert.Equal(new[] { "<SetValveOnOff_V1 Value=\"1\"/>" }, _hsModule.Requests);
        Assert.Equal("Inject", Value("HS20.SwitchingValveV1"));

        // The valve's position status overrides the value set by hand on the next poll.
        _hsModule.Status.SetResourceProperty(new UCKeyValueString("SixValveV1Position", "Load"));
        Poll(control);
        Assert.Equal("Load", Value("HS20.SwitchingValveV1"));
    }

    [Fact]
    public void TimeProgramProperties_AreStoredInAMethodAndAuditedWhenSetByHand()
    {
        // Starts at 10, which shows as "10". The double type comes from the host.
        var stop = new GCTimeProgramDoubleProperty("TimeProgramStop", _gcIf, "GC", Ddk.CreateDouble(0, 9999.99, 2), 10.0, _gc, _audit);
        var relay = new GCTimeProgramRelayProperty(_gcIf, "GC", Ddk, _gc, _generic, "TimeProgramRelay{0}_State", 91, _audit);
        var switching = new GCSwitchingProgramSwitchingProperty(_gcIf, "GC", Ddk, _gc, _audit);
        Assert.True(stop.IsValid() && relay.IsValid() && switching.IsValid());
        // Joining gives no status properties: these values live in the method and are never polled
        // from the module.
        Assert.Empty(Join(stop, relay, switching).GetStatusProperties());
        Assert.Equal("10", Value("GC.TimeProgramStop"));

        // During an online run the three sets write no audit and send no request, yet each value
        // is still stored.
        _onlineRun = true;
        Assert.Empty(NewAudit(() =>
        {
            _host.SetProperty("GC.TimeProgramStop", "25.5");
            _host.SetProperty("GC.TimeProgramRelay91_State", "NO");
            _host.SetProperty("GC.Switching", "Switching");
        }));
        Assert.Equal("25.5", Value("GC.TimeProgramStop"));
        Assert.Equal("NO", Value("GC.TimeProgramRelay91_State"));
        Assert.Empty(_gcModule.Requests);

        // A set outside an online run is still stored, but leaves exactly one Information entry
        // explaining that it is prohibited in the method setting.
        _onlineRun = false;
        var audit = NewAudit(() => _host.SetProperty("GC.TimeProgramStop", "30"));
        Assert.Single(audit);
        Assert.StartsWith("[Information] ", audit[0]);
        Assert.Contains("prohibited in the method setting", audit[0]);
    }

    [Fact]
    public void PrerunProgramBegin_ReleasesTheWaitingSampleInAMethodAndIsRefusedByHand()
    {
        // The engine starts waiting, so the command's effect shows up as the flag turning false.
        var engine = new SampleEngine(null, null, 60, false, _logger) { WaitForChromeleon = true };
        var begin = new GCTimeProgramPrerunBeginCommand(_gcIf, "GC", _gc, _audit);
        Assert.True(begin.IsValid());
        // The engine reaches the command through ICMSymbolSampleEngine once the command has been
        // joined.
        Join(begin).GetProperties<ICMSymbolSampleEngine>().ForEach(one => one.SetEngine(engine, false));

        _onlineRun = true;
        // During an online run the command releases the waiting sample.
        _host.RunCommand("GC.PrerunProgramBegin");
        Assert.False(engine.WaitForChromeleon);

        engine.WaitForChromeleon = true;
        _onlineRun = false;
        // By hand the command throws instead of auditing, and the engine keeps waiting.
        var refused = Assert.Throws<InvalidOperationException>(() => _host.RunCommand("GC.PrerunProgramBegin"));
        Assert.Contains("prohibited in the method setting", refused.Message);
        Assert.True(engine.WaitForChromeleon);
    }

    // ---- rules ----

    [Fact]
    public void Relays_91To94_AreLabelledNCNO_AndRelaysTheInstrumentLacksGetNoSymbol()
    {
        // Relays in the 91 to 94 range use NC and NO labels and start at NC.
        _generic.Add("Relay_Event93", true);
        var contact = new GCRelayProperty(_gcIf, "GC", Ddk, _gc, _generic, _logger, 93);
        Assert.Equal("NC", Value("GC.Relay93_State"));
        Assert.True(contact.IsValid());

        // Without a Relay_Event5 item the property is invalid and no host symbol is created.
        var missing = new GCRelayProperty(_gcIf, "GC", Ddk, _gc, _generic, _logger, 5);
        Assert.False(missing.IsValid());
        Assert.Null(_host.Find("GC.Relay5_State"));

        // In the time program the SP relays 91 and 92 always exist; other relays only with their event item.
        Assert.True(new GCTimeProgramRelayProperty(_gcIf, "GC", Ddk, _gc, _generic, "TimeProgramRelay{0}_State", 92, _audit).IsValid());
        Assert.Equal("NC", Value("GC.TimeProgramRelay92_State"));
        Assert.False(new GCTimeProgramRelayProperty(_gcIf, "GC", Ddk, _gc, _generic, "TimeProgramRelay{0}_State", 5, _audit).IsValid());
        _generic.Add("Relay_Event5", false);
        Assert.True(new GCTimeProgramRelayProperty(_gcIf, "GC", Ddk, _gc, _generic, "TimeProgramRelay{0}_State", 5, _audit).IsValid());
        Assert.Equal("Off", Value("GC.TimeProgramRelay5_State"));
    }

    [Fact]
    public void DirectControlProperties_SetByHandDuringARun_AreRefusedAndSendNothing()
    {
        _generic.Add("Relay_Event1", true);
        _generic.Add("PowerOn", false);
        _generic.Add("PowerOff", false);
        var relay = new GCRelayProperty(_gcIf, "GC", Ddk, _gc, _generic, _logger, 1);
        var sleep = new GCSleepProperty(_gcIf, "GC", Ddk, _gc, _generic, _logger);
        // Initialized directly rather than joined, which is enough to connect the properties to
        // the module and to the run state.
        relay.Initialize(_controls, _state);
        sleep.Initialize(_controls, _state);
        // Once every interface is Running, a set by hand throws, nothing reaches the module and
        // the relay keeps Off.
        _state.SetDDKRunStateAll(DDKRunState.Running);

        var refused = Assert.Throws<InvalidOperationException>(() => _host.SetProperty("GC.Relay1_State", "On"));
        Assert.Contains("prohibited during run execution", refused.Message);
        Assert.Throws<InvalidOperationException>(() => _host.SetProperty("GC.GC_Sleep", "Wake"));
        Assert.Empty(_gcModule.Requests);
        Assert.Equal("Off", Value("GC.Relay1_State"));
    }

    [Fact]
    public void GCSleep_SleepSendsPowerOff_WakeSendsPowerOn_AndFollowsThePowerStatus()
    {
        _generic.Add("PowerOn", false);
        _generic.Add("PowerOff", false);
        var sleep = new GCSleepProperty(_gcIf, "GC", Ddk, _gc, _generic, _logger);
        // Updated before any module is attached, the property shows Sleep.
        sleep.Update();
        sleep.Initialize(_controls, _state);
        Assert.Equal("Sleep", Value("GC.GC_Sleep"));

        _host.SetProperty("GC.GC_Sleep", "Wake");
        // Wake sends PowerOn and Sleep sends PowerOff, in the order they were set.
        _host.SetProperty("GC.GC_Sleep", "Sleep");
        Assert.Equal(new[] { "<PowerOn/>", "<PowerOff/>" }, _gcModule.Requests);

        // A true PowerOn status shows as Wake.
        _gcModule.Status.SetResourceProperty(new UCKeyValueBool("GCSystemStatus_PowerOn", true));
        sleep.Update();
        Assert.Equal("Wake", Value("GC.GC_Sleep"));
    }

    [Fact]
    public void HSSStatusSummary_GroupsTheSamplersStatesAndKeepsTheLastOneWhenUnreadable()
    {
        var summary = new HSSStatusTypeProperty(_hsIf, "HS20", Ddk, _hs, "HS20StatusSummary");
        // Before Initialize there is no module to read, so the summary shows NotConnected.
        summary.Update();
        Assert.Equal("NotConnected", Value("HS20.StatusType"));
        summary.Initialize(_controls, _state);
        // Sampler states on the left, the summary shown on the right: several states fold into
        // Running.
        var expected = new Dictionary<string, string>
        {
            { "Ready", "Standby" }, { "Error", "Error" }, { "LoadEquilib", "Running" }, { "DryPurging", "Running" },
            { "WaitTempReady", "Preparing" }, { "NotConnected", "NotConnected" },
        };
        foreach (var one in expected)
        {
            _hsModule.Status.SetResourceProperty(new UCKeyValueString("HS20StatusSummary", one.Key));
            summary.Update();
            Assert.Equal(one.Value, Value("HS20.StatusType"));
        }

        _hsModule.Status.SetResourceProperty(new UCKeyValueString("HS20StatusSummary", "Ready"));
        summary.Update();
        // An integer under the summary key cannot be read as a state, so the last shown value,
        // Standby, stays.
        _hsModule.Status.SetResourceProperty(new UCKeyValueInt("HS20StatusSummary", 3));
        summary.Update();
        Assert.Equal("Standby", Value("HS20.StatusType"));
        // The summary symbol accepts only its defined indices, and updating it with 5 throws.
        Assert.Throws<ArgumentOutOfRangeException>(() => ((IIntProperty)summary.Symbol).Update(5));
    }

    [Fact]
    public void HS20VialPhases_MapToStatusMessagesAndWaitTimes()
    {
        // Vial 1 reads the collection element Vial_11.
        var message = new HSSVialStatusMessageProperty(_hsIf, "HS20", Ddk, _hs, EHSVialStatusType.Vial, 1, EHSModelNo.HS20);
        var wait = new HSSVialWaitTimeProperty(_hsIf, "HS20", Ddk, _hs, EHSVialStatusType.Vial, 1, EHSModelNo.HS20);
        var no = new HSSVialNoProperty(_hsIf, "HS20", Ddk, _hs, EHSVialStatusType.Vial, 1, EHSModelNo.HS20);
        message.Initialize(_controls, _state);
        wait.Initialize(_controls, _state);
        no.Initialize(_controls, _state);

        // Each case gives the action phase, injection phase, extension reason, expected message
        // and expected wait. Only Equilib shows the 4-minute equilibration time, with the reason
        // adding a suffix. An unknown injection phase and the Moving phase both fall back to Idle.
        var cases = new[]
        {
            Tuple.Create("Equilib", "Idle", "GCNotReady", "Equilib GC Ready", "4"),
            Tuple.Create("Equilib", "Idle", "CarryInVial", "Equilib Carry", "4"),
            Tuple.Create("Equilib", "Idle", "Other", "Equilib", "4"),
            Tuple.Create("Inject", "Idle", "NotExtended", "Vial Transferring", "0"),
            Tuple.Create("Inject", "PressEquilib", "NotExtended", "Pressurize Equilib", "0"),
            Tuple.Create("Inject", "Unknown", "NotExtended", "Idle", "0"),
            Tuple.Create("Wait", "Idle", "NotExtended", "Wait To Carry Out", "0"),
            Tuple.Create("Moving", "Idle", "NotExtended", "Idle", "0"),
        };
        foreach (var one in cases)
        {
            SetVials(VialEntry("Vial_11", one.Item1, one.Item2, one.Item3, 5, 4.0));
            Update(message, wait);
            Assert.Equal(one.Item4, Value("HS20.Vial1_StatusMessage"));
            Assert.Equal(one.Item5, Value("HS20.Vial1_WaitTime"));
        }

        // No entry for this vial: the message falls back to Idle, the vial number keeps its last value.
        no.Update();
        Assert.Equal("5", Value("HS20.Vial1_No"));
        // Only vial 3's element remains, so vial 1's message returns to Idle while its number
        // keeps 5.
        SetVials(VialEntry("Vial_3", "Equilib", "Idle", "NotExtended", 9, 4.0));
        Update(message, no);
        Assert.Equal("Idle", Value("HS20.Vial1_StatusMessage"));
        Assert.Equal("5", Value("HS20.Vial1_No"));
    }

    [Fact]
    public void TransportAndHS10Vials_ReadTheirOwnKeys()
    {
        // The Transport and Injector kinds take no vial index, so -1 is passed. They read the
        // TransportStatus and InjectorStatus keys instead of the vial collection.
        var transport = new HSSVialStatusMessageProperty(_hsIf, "HS20", Ddk, _hs, EHSVialStatusType.Transport, -1, EHSModelNo.HS20);
        var injector = new HSSVialStatusTypeProperty(_hsIf, "HS20", Ddk, _hs, EHSVialStatusType.Injector, -1, EHSModelNo.HS20);
        transport.Initialize(_controls, _state);
        injector.Initialize(_controls, _state);
        _hsModule.Status.SetResourceProperty(new UCKeyValueString("TransportStatus_ActionPhase", "CarryOut"));
        _hsModule.Status.SetResourceProperty(new UCKeyValueString("InjectorStatus_ActionPhase", "Inject"));
        _hsModule.Status.SetResourceProperty(new UCKeyValueString("InjectorStatus_InjectionPhase", "Injecting"));
        _hsModule.Status.SetResourceProperty(new UCKeyValueString("InjectorStatus_OvenEquilExtendedReason", "NotExtended"));
        Update(transport, injector);
        // CarryOut shows as Idle, while CarryIn on the next update shows "Carry In".
        Assert.Equal("Idle", Value("HS20.Transport_StatusMessage"));
        Assert.Equal("Injecting", Value("HS20.Injector_Status"));
        _hsModule.Status.SetResourceProperty(new UCKeyValueString("TransportStatus_ActionPhase", "CarryIn"));
        transport.Update();
        Assert.Equal("Carry In", Value("HS20.Transport_StatusMessage"));

        // HS10: the action phase is a mode name; its vials 1..6 are the elements Vial_5..Vial_0.
        var hs10If = new UCIFUniqueID("HS10", 2);
        var hs10 = new Module();
        _controls.Add(hs10If, hs10);
        IDevice device = Ddk.CreateDevice("HS10", "HS-10");
        var message = new HSSVialStatusMessageProperty(hs10If, "HS10", Ddk, device, EHSVialStatusType.Vial, 1, EHSModelNo.HS10);
        var wait = new HSSVialWaitTimeProperty(hs10If, "HS10", Ddk, device, EHSVialStatusType.Vial, 1, EHSModelNo.HS10);
        message.Initialize(_controls, _state);
        wait.Initialize(_controls, _state);
        // Each case gives an action mode, the expected message and the expected wait. Only
        // Sampling and Pressurize show the entry's 2.5-minute time, and an unknown mode gives
        // Idle.
        var cases = new[]
        {
            Tuple.Create("CarryInVial", "Carry In", "0"), Tuple.Create("Sampling", "Loading", "2.5"),
            Tuple.Create("Pressurize", "Pressurize", "2.5"), Tuple.Create("Purge", "Purge", "0"),
            Tuple.Create("NoSuchMode", "Idle", "0"),
        };
        foreach (var one in cases)
        {
            var collection = new UCKeyValueCollection("VialStatusCollection", null);
            collection.Add(VialEntry("Vial_5", one.Item1, "", "", 1, 2.5));
            hs10.Status.SetResourceProperty(collection);
            Update(message, wait);
            Assert.Equal(one.Item2, Value("HS10.Vial1_StatusMessage"));
            Assert.Equal(one.Item3, Value("HS10.Vial1_WaitTime"));
        }
    }

    [Fact]
    public void ValveMembers_ControlModeTakesOnlyPositions_StatusAlsoShowsHomeAndUnknown()
    {
        _generic.Add("SetValveOnOff_V2", true);
        // Both members receive the same valve struct by ref: the first creates it and the second
        // adds its member to it.
        IStruct valve = null;
        var control = new HSSValveOnOffProperty(_hsIf, "HS20", Ddk, _hs, HSSValveOnOffProperty.EHSValveType.SwitchingValveV2,
            StandardPropertyID.ControlMode, ref valve, _generic, _logger, EHSModelNo.HS20);
        var status = new HSSValveOnOffProperty(_hsIf, "HS20", Ddk, _hs, HSSValveOnOffProperty.EHSValveType.SwitchingValveV2,
            (StandardPropertyID)32, ref valve, _generic, _logger, EHSModelNo.HS20);
        control.Initialize(_controls, _state);
        status.Initialize(_controls, _state);
        Assert.Same(_host.Find("HS20.SwitchingValveV2"), valve);
        Assert.Same(_host.Find("HS20.SwitchingValveV2.ControlMode"), control.Symbol);
        // Only the ControlMode member can be written; the other member is read-only status.
        Assert.True(((IProperty)control.Symbol).Writeable);
        Assert.False(((IProperty)status.Symbol).Writeable);
        // The text "2" is outside the control member's values and is refused before anything is
        // sent.
        Assert.Throws<ArgumentOutOfRangeException>(() => _host.SetProperty("HS20.SwitchingValveV2.ControlMode", "2"));

        // Both members hold a direct control action on the same item, and each forwards its request
        // (so the module gets it once per member).
        _host.SetProperty("HS20.SwitchingValveV2.ControlMode", "Trap");
        // Distinct collapses the duplicate request, because each member holding the action
        // forwards it.
        Assert.Equal(new[] { "<SetValveOnOff_V2 Value=\"1\"/>" }, _hsModule.Requests.Distinct());

        // Each case gives the position status, the control member's value and the status member's
        // value. Home and Moving leave the control member at its last position, Loop, while the
        // status member shows Home or Unknown.
        foreach (var one in new[] { Tuple.Create("Loop", "Loop", "Loop"), Tuple.Create("Home", "Loop", "Home"), Tuple.Create("Moving", "Loop", "Unknown") })
        {
            _hsModule.Status.SetResourceProperty(new UCKeyValueString("SixValveV2Position", one.Item1));
            Update(control, status);
            Assert.Equal(one.Item2, DDKHost.ValueOf(control.Symbol));
            Assert.Equal(one.Item3, DDKHost.ValueOf(status.Symbol));
        }
    }

    [Fact]
    public void HS10Valves_NumberInjectAndCloseAsZero()
    {
        var hs10If = new UCIFUniqueID("HS10", 2);
        var hs10 = new Module();
        _controls.Add(hs10If, hs10);
        IDevice device = Ddk.CreateDevice("HS10", "HS-10");
        // The same valve kind as on the HS-20, built here for the HS10 model.
        var v1 = new HSSValveOnOffProperty(hs10If, "HS10", Ddk, device, HSSValveOnOffProperty.EHSValveType.SwitchingValveV1, _generic, _logger, EHSModelNo.HS10);
        var sv1 = new HSSValveOnOffProperty(hs10If, "HS10", Ddk, device, HSSValveOnOffProperty.EHSValveType.VentValveSV1, _generic, _logger, EHSModelNo.HS10);
        v1.Initialize(_controls, _state);
        sv1.Initialize(_controls, _state);

        hs10.Status.SetResourceProperty(new UCKeyValueString("SixValveV1Position", "Inject"));
        hs10.Status.SetResourceProperty(new UCKeyValueString("VentValveSV1Position", "Open"));
        Update(v1, sv1);
        // On the HS10, Inject is index 0, while the vent valve's Open is index 1.
        Assert.Equal("Inject", Value("HS10.SwitchingValveV1"));
        Assert.Equal(0, ((IIntProperty)v1.Symbol).Value);
        Assert.Equal("Open", Value("HS10.VentValveSV1"));
        Assert.Equal(1, ((IIntProperty)sv1.Symbol).Value);
    }

    [Fact]
    public void HelpTexts_GC2030KeysCarryTheLogicalDeviceType_UnknownModulesGiveTheKey()
    {
        var gcHelp = new PropertyHelpList(_gcIf);
        // The help key includes the logical device: the GC key has text on the GC device but none
        // on Inj1.
        Assert.False(string.IsNullOrEmpty(gcHelp.Get(new CMPropertyId(_gcIf, "GC", false, false, false, "Relay3_State", string.Empty))));
        Assert.Null(gcHelp.Get(new CMPropertyId(_gcIf, "Inj1", false, false, false, "Relay3_State", string.Empty)));
        Assert.Equal("Aborts a run in process.", new PropertyHelpList(_hsIf).Get(new CMPropertyId(_hsIf, "HS20", false, false, false, "AbortRun", string.Empty)));
        var other = new UCIFUniqueID("AOC20i", 3);
        // For an interface with no help list of its own, the help text is the key itself.
        Assert.Equal("Relay3_State", new PropertyHelpList(other).Get(new CMPropertyId(other, "GC", false, false, false, "Relay3_State", string.Empty)));

        // Example names and the logical device type each maps to. Oven maps to None.
        Assert.Equal(LogicalDeviceIDType.Column, LogicalDeviceIDTypeProvider.GetType("Column2R"));
        Assert.Equal(LogicalDeviceIDType.AOC, LogicalDeviceIDTypeProvider.GetType("AOC20i"));
        Assert.Equal(LogicalDeviceIDType.Heater, LogicalDeviceIDTypeProvider.GetType("Heater_AUX3"));
        Assert.Equal(LogicalDeviceIDType.APC, LogicalDeviceIDTypeProvider.GetType("AUX_APC18"));
        Assert.Equal(LogicalDeviceIDType.None, LogicalDeviceIDTypeProvider.GetType("Oven"));
    }
}
