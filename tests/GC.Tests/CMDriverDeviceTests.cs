/*
 * Exercises the driver's device layer against an in-memory host. GCRig builds a GC device with a
 * Ready property and status properties, a sampler and its inject device, and an FID channel, then
 * joins them in one DDKDeviceControlSymbol over a stub module. Each test builds a fresh rig,
 * drives the symbol object or the host (commands, property writes, status and acquisition pushes)
 * and asserts on the host's tree, values or audit trail. The stubs record what reaches them, so
 * the order of calls can be checked. In the rig, every property must exist before
 * InitializeProperties ties them to the control list and run state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.GCGenericData;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using CMDriverDeviceRig;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Xunit;

// What the GC2030 driver (051 DDKEventDevcieFactory, GCMapFactory) builds with part 037 on the
// host's kit: a GC device with its Ready property and status properties, a sampler sub-device on
// line 1 with its inject device, and a detector channel.
namespace CMDriverDeviceRig
{
    /// <summary>
    /// Gives the Mode status key its possible values; on the host Constant shows as 0 and Program
    /// as 1, as the status and type tests expect.
    /// </summary>
    public enum EColumnMode { Constant, Program }

    /// <summary>
    /// Hands back the raw enum value as its display name, so the host shows "Constant" or "Program"
    /// unchanged.
    /// </summary>
    public class EnumNames : IEnumResourceProvider
    {
        public string Get(string enumName, string enumValue) { return enumValue; }
    }

    /// <summary>
    /// The status resource GCModule serves; its four keys are exactly the ones GCRig turns into GC
    /// properties.
    /// </summary>
    public class GCStatusValues : StructDataBase<GCStatusValues>
    {
        public DoubleData OvenTemp { get; private set; }
        public EnumDataSimple<EColumnMode> Mode { get; private set; }
        public BoolData Heater { get; private set; }
        public StringData Message { get; private set; }

        public GCStatusValues() : base("GCStatus", "Status", true, false)
        {
            // Default 35, range 0 to 450, unit "C": the host property starts at "35" and its
            // double type carries these limits and unit.
            OvenTemp = new DoubleData("OvenTemp", "Oven temperature", 35, "C", 0, 450, 0.1, true, false);
            // Constant as the default is why the host first shows "Mode" as "Constant".
            Mode = new EnumDataSimple<EColumnMode>("Mode", "Column mode", EColumnMode.Constant,
                new List<EColumnMode> { EColumnMode.Constant, EColumnMode.Program }, new EnumNames(), true, false);
            // A false default is why the host shows the heater as "No" before any status arrives.
            Heater = new BoolData("Heater", "Heater", false, true, false);
            Message = new StringData("Message", "Message", 32, "Ready to run", true, false);
        }
    }

    /// <summary>The instrument module: its status resource and the requests the driver sent it.</summary>
    public class GCModule : IUCControlDeviceControl, IUCResourcesProvider
    {
        /// <summary>
        /// Status wraps this same Values object on every call, so what SetStatus writes is what
        /// later status updates read.
        /// </summary>
        public readonly GCStatusValues Values = new GCStatusValues();
        /// <summary>
        /// Holds each request in arrival order; direct-control calls are stored with a "direct "
        /// prefix so the two paths can be told apart.
        /// </summary>
        public readonly List<string> Requests = new List<string>();

        public IUCResources Status { get { return new UCResources(new DefaultValueConverter(), Values); } }

        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the identifier "status" gives a resource; any other name yields null.
            resources = identifier == "status" ? Status : null;
        }

        public void DoDirectControl(string xmlDirectInfo) { Requests.Add("direct " + xmlDirectInfo); }
        /// <summary>
        /// Answers every request with "&lt;OK/&gt;"; the direct-command test finds
        /// "&lt;SystemOn/&gt;" here without the prefix, so module commands arrive through this
        /// method.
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
        /// <summary>
        /// The events accept and drop handlers, so the module never raises notifications back to
        /// the driver.
        /// </summary>
        public event LogErrorEventHandler LogError { add { } remove { } }
        public event DeviceNotificationEventHandler DeviceNotification { add { } remove { } }
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
    }

    /// <summary>The driver engine's side of the Reset and AbortRun commands.</summary>
    public class SystemControl : ICMSystemControl
    {
        /// <summary>
        /// Keeps engine calls in order; the command test expects AbortRun before Reset because it
        /// runs them in that order.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        public void Reset() { Calls.Add("Reset"); }
        public void AbortRun() { Calls.Add("AbortRun"); }
    }

    public class InjectionValidator : ICMInjectionValidator
    {
        public readonly List<string> Checked = new List<string>();
        /// <summary>
        /// Records the device name and always rejects, so a test can see whether validation reached
        /// it at all.
        /// </summary>
        public bool Validate(string injectDDKDeviceName, ISamplePreflight sample, out string message)
        {
            Checked.Add(injectDDKDeviceName);
            message = "Position out of range";
            return false;
        }
    }

    /// <summary>
    /// The acquisition test sets SampleFreq 10 and YAxisMult 4; the channel's Step then reads 0.1,
    /// that is 1 / 10.
    /// </summary>
    public class TraceRunInfo : IUCTraceRunInfoBase
    {
        public double RunTime { get; set; }
        public double SampleFreq { get; set; }
        public string TraceName { get; set; }
        public string YAxisTitle { get; set; }
        public double YAxisMult { get; set; }
    }

    /// <summary>A module command as the GC modules define them (its request is its XML).</summary>
    public class ModuleCommand : Calvetix.GCUCDriverDomain.ICommand
    {
        private readonly string _id;
        public ModuleCommand(string id) { _id = id; }
        public string GetID() { return _id; }
        public string GetDeviceID() { return "GC"; }
        public string GetDisplayName() { return _id; }
        public string CreateXML() { return "<" + _id + "/>"; }
        public bool TryCreateChanged(string commandXML, out Calvetix.GCUCDriverDomain.ICommand createdCommand) { createdCommand = null; return false; }
        public Calvetix.GCUCDriverDomain.ICommandResult Execute() { return null; }
        public void GetMessage(out string message, out string messageInvariant) { message = messageInvariant = _id; }
        public void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant) { message = reason; messageInvariant = reasonInvariant; }
    }

    /// <summary>
    /// IsSample is the inverse of IsManual, so the single flag switches a command between manual
    /// and run-time execution.
    /// </summary>
    public class Context : IRunContext
    {
        public bool IsManual { get; set; }
        public bool IsSample { get { return !IsManual; } }
        public bool IsStandAlone { get { return false; } }
        public bool IsPreExecCheck { get { return false; } }
        public bool IsReadyCheck { get { return false; } }
        public bool IsSemanticCheck { get { return false; } }
        public object CustomData { get; set; }
        public IProgramSteps ProgramSteps { get { return null; } }
        public RetentionTime ProgramTime { get { return new RetentionTime(0, true); } }
        public InstrumentID InstrumentID { get { return InstrumentID.INSTRUMENT_1; } }
        public void AddAuditTrail(string text) { }
    }

    /// <summary>
    /// RunningSample is always null; the lock test only reads and writes the two indices and the
    /// sample count.
    /// </summary>
    public class SequenceRun : ISequencePreflight
    {
        public InstrumentID InstrumentID { get { return InstrumentID.INSTRUMENT_1; } }
        public IList<ISamplePreflight> Samples { get; set; }
        public int RunningIndex { get; set; }
        public ISamplePreflight RunningSample { get { return null; } }
        public int LastPreparingIndex { get; set; }
    }

    /// <summary>The GC's devices as the driver creates them on the host.</summary>
    public class GCRig
    {
        /// <summary>
        /// The host stands in for the whole device tree; Find, RunCommand, SetProperty and
        /// AuditTrail are what the tests assert on.
        /// </summary>
        public readonly DDKHost Host = new DDKHost("GC-1");
        public readonly DriverLogger Logger = new DriverLogger("Calvetix.CMGC2030.Test", "GC-1");
        public readonly UCIFUniqueID GCIf = new UCIFUniqueID("GC2030", 0);
        public readonly UCIFUniqueID AOCIf = new UCIFUniqueID("AOC20i", 1);
        public readonly GCModule Module = new GCModule();
        public readonly InjectionValidator Validator = new InjectionValidator();
        public readonly DDKDevice GC;
        public readonly DDKDevice AOC;
        public readonly DDKDevice Injector;
        public readonly ChannelDevice FID;
        public readonly IChannel FIDChannel;
        public readonly DDKDeviceControlSymbol Symbols;
        public readonly ControlIFCollection Controls = new ControlIFCollection();
        public readonly UnifiedControlState State;

        /// <summary>
        /// Order matters: devices and their properties first, then the symbol object, then the
        /// control list and state, and InitializeProperties last.
        /// </summary>
        public GCRig()
        {
            IDDK ddk = Host;
            IDevice gc = ddk.CreateDevice("GC", "GC2030");
            GC = new DDKDevice(new DDKDeviceId(GCIf, ELogicalDeviceSet.Shared, "GC", false, false), gc);
            // Ready is registered apart from the status keys; UpdateReadyProperty(false) later
            // sets it to 0.
            GC.RegisterReady(new CMReadyProperty(new CMPropertyId(GCIf, "GC", true, false, false, "Ready", string.Empty),
                ddk, gc, "Ready", new ReadyPropertyUpdater(), Logger));
            // Status properties as GCMapFactory makes them: typed by the module's status resource,
            // followed by a status updater.
            DDKPropertyTypeFactory types = new DDKPropertyTypeFactory(ddk, new ValueResourceProvider());
            // Each key also serves as the property name, so the host path is "GC." plus the key.
            foreach (string key in new[] { "OvenTemp", "Mode", "Heater", "Message" })
            {
                // The factory types the property from the key's resource description; keys must
                // exist in GCStatusValues, since Create gives null for an unknown key.
                ICMSymbol property = types.Create((IUCResourceDescriptions)Module.Status, key, true)
                    .CreateCMProeprty(gc, new CMPropertyId(GCIf, "GC", false, false, false, key, string.Empty), key);
                // The two ids name the same key on the module side (ucID) and the host side
                // (ddkID); the updater joins them.
                PropertyValueId ddkID = new PropertyValueId(EPropertyValueType.Initial, GCIf, key, string.Empty, "GC");
                UCValueId ucID = new UCValueId(GCIf, key, new List<string>(), "GC");
                // Only one cast matches per property: Mode and Heater become int properties,
                // OvenTemp a double and Message a string, so each gets the updater of its own
                // kind.
                if (property is ICMPropertyUseUpdater<IIntProperty>)
                    ((ICMPropertyUseUpdater<IIntProperty>)property).SetUpdater(new ChangeIDStatusUpdater<IIntProperty>(ucID, ddkID));
                if (property is ICMPropertyUseUpdater<IDoubleProperty>)
                    ((ICMPropertyUseUpdater<IDoubleProperty>)property).SetUpdater(new ChangeIDStatusUpdater<IDoubleProperty>(ucID, ddkID));
                if (property is ICMPropertyUseUpdater<IStringProperty>)
                    ((ICMPropertyUseUpdater<IStringProperty>)property).SetUpdater(new ChangeIDStatusUpdater<IStringProperty>(ucID, ddkID));
                GC.AddCommandProperty(property);
            }

            // The sampler belongs to the instrument set and is owned by GC, so it appears under GC
            // and the host root holds GC alone.
            IDevice aoc = ddk.CreateDevice("AOC", "AOC");
            AOC = new DDKDevice(new DDKDeviceId(AOCIf, ELogicalDeviceSet.Instrument1, "AOC", true, false), aoc);
            AOC.Device.SetOwner(gc);
            // "Line1_AOC" is the name GetSamplerLogicalSetID answers for; any other line, such as
            // "Line2_AOC", gives null.
            IDevice inject = ddk.CreateDevice("Line1_AOC", "Line1 inject");
            inject.SetOwner(gc);
            Injector = new DDKDevice(new DDKDeviceId(AOCIf, ELogicalDeviceSet.Instrument1, "Line1_AOC", true, false), inject);
            // The volume type allows 0.1 to 50 with one decimal and the position type 1 to 150;
            // both properties refuse manual writes.
            IInjectHandler handler = inject.CreateInjectHandler(ddk.CreateDouble(0.1, 50.0, 1), ddk.CreateInt(1, 150));
            // Its id "INJ1" is what NotifyInjected matches, so of "INJ2" and "INJ1" only one
            // inject response is logged.
            CMInjectHandler cmInject = new CMInjectHandler(AOCIf, "AOC", "INJ1", handler, Injector.CreateDDKLogger(Logger));
            // The handler's command and properties (Inject, Position, Volume) go on the inject
            // device, where the symbol lookups find them.
            cmInject.GetDDKCmdList().ForEach(one => Injector.AddCommandProperty(one));

            // Owned by GC, so "FID1" appears among GC's children; the signal range is ±1,000,000
            // with three decimals.
            FIDChannel = ddk.CreateChannel("FID1", "FID1", ddk.CreateDouble(-1000000, 1000000, 3));
            FIDChannel.SetOwner(gc);
            // 0.5 is the channel factor: a sample of 10 with YAxisMult 4 arrives as 10 × 4 × 0.5 =
            // 20.
            FID = new ChannelDevice(new DDKChannelId(GCIf, ELogicalDeviceSet.Instrument1, "GC", SignalType.Chromatogram, "FID1", 1, 0),
                FIDChannel, 0.5, Logger);

            Symbols = new DDKDeviceControlSymbol(GC, new List<DDKDevice> { AOC, Injector }, new List<ChannelDevice> { FID },
                new List<CMInjectHandler> { cmInject }, Validator);

            // Only the GC module is registered, under GCIf; the state also covers GCIf alone.
            Controls.Add(GCIf, Module);
            State = new UnifiedControlState(new List<UCIFUniqueID> { GCIf }, null);
            Symbols.InitializeProperties(Controls, State);
        }

        /// <summary>
        /// Reads any symbol by its dotted path as text, as the host displays it.
        /// </summary>
        public string Value(string path) { return DDKHost.ValueOf(Host.Find(path)); }

        /// <summary>
        /// Changes only the module's resource; the host property stays as it was until UpdateStatus
        /// runs.
        /// </summary>
        public void SetStatus(IUCKeyValue value) { Module.Status.SetResourceProperty(value); }

        /// <summary>
        /// Pushes every status property from the module to the host in one pass.
        /// </summary>
        public void UpdateStatus() { Symbols.GetStatusProperties().ForEach(one => one.Update()); }

        /// <summary>
        /// A true end flag marks the last batch of an acquisition.
        /// </summary>
        public AcquireResult Result(double[] time, double[] data, bool end)
        {
            return new AcquireResult(FID.ID.CreateControlChannelID(), time, data, end);
        }
    }
}

/// <summary>
/// Places the class in a shared xUnit collection, so its tests never run in parallel with others in
/// that collection.
/// </summary>
[Collection("GC NLog configuration")]
public class CMDriverDeviceTests
{
    // ---- jobs ----

    [Fact]
    public void DriverCreatesItsDevicesAndChannelsInTheHostsTree()
    {
        var rig = new GCRig();

        Assert.Equal(new[] { "GC" }, rig.Host.Devices.Select(one => one.Name));
        var gcChildren = DDKHost.Children(rig.Host.Find("GC")).Select(one => one.Name).ToList();
        // Subset only requires these six among GC's children; Heater, Message and the rest may
        // also be there.
        Assert.Subset(new HashSet<string>(gcChildren), new HashSet<string> { "Ready", "OvenTemp", "Mode", "AOC", "Line1_AOC", "FID1" });
        Assert.Equal("35", rig.Value("GC.OvenTemp"));
        Assert.NotNull(rig.Host.Find("GC.Line1_AOC.Inject"));
        Assert.Equal(ELogicalDeviceSet.Instrument1, rig.Symbols.GetSamplerLogicalSetID("Line1_AOC"));
        Assert.Null(rig.Symbols.GetSamplerLogicalSetID("Line2_AOC"));
        Assert.True(rig.Symbols.ExistChannel("FID1"));
        ControlChannelID channel = rig.Symbols.GetControlChannelIDs().Single();
        Assert.True(rig.FID.ID.AreSame(channel));
        Assert.Equal("Instrument1", channel.LogicalDeviceSetID);
        // Symbols the host hands back are found among the devices' properties.
        Assert.IsType<CMProperty<IIntProperty>>(rig.Symbols.GetProperty<ICMSymbol>(rig.Host.Find("GC.Line1_AOC.Position")));
        Assert.IsType<SystemCommand>(rig.Symbols.GetProperty<ICMSymbol>(rig.Host.Find("GC.Line1_AOC.Inject")));
        // A channel symbol with no driver property behind it gives null rather than an error.
        Assert.Null(rig.Symbols.GetProperty<ICMSymbol>(rig.Host.Find("GC.FID1.AcqState")));
    }

    [Fact]
    public void ResetAndAbortRunCommandsRunTheEnginesActions()
    {
        var rig = new GCRig();
        var engine = new SystemControl();
        // Must come before the commands are run, since this call puts Reset and AbortRun on the GC
        // device.
        rig.Symbols.SetupSystemCommand(engine, rig.Logger);

        rig.Host.RunCommand("GC.AbortRun");
        rig.Host.RunCommand("GC.Reset");

        Assert.Equal(new[] { "AbortRun", "Reset" }, engine.Calls);
        Assert.Contains(rig.Symbols.GetProperties<ICMCommand>(), one => one.Symbol == rig.Host.Find("GC.AbortRun"));
    }

    [Fact]
    public void InjectHandlerAnswersTheInjectionAndReportsMissingVials()
    {
        var rig = new GCRig();

        // "INJ2" matches no handler and is passed over; only "INJ1" yields the single response
        // entry.
        rig.Symbols.NotifyInjected(new List<string> { "INJ2", "INJ1" });
        rig.Symbols.NotifyMissingVial("vial 3");

        Assert.Equal(1, rig.Host.AuditTrail.Count(one => one == "[Information] Line1_AOC: inject response"));
        Assert.Contains("[Warning] Line1_AOC: missing vial vial 3", rig.Host.AuditTrail);
    }

    [Fact]
    public void AcquiredDataReachTheHostsChannelOnlyAfterAcqOn()
    {
        var rig = new GCRig();
        rig.FID.SetAcquisitionInfo(new AcquisitionInfo(rig.FID.ID.CreateControlChannelID(), true,
            new TraceRunInfo { SampleFreq = 10, YAxisMult = 4 }));

        rig.Symbols.NotifyAcqResults(new List<AcquireResult> { rig.Result(new[] { 0.5 }, new[] { 1.0 }, false) });
        // Data sent before AcqOn are dropped, not held: the point at 0.5 s never appears later.
        Assert.Empty(DDKHost.Data(rig.FIDChannel));

        rig.Host.RunCommand("GC.FID1.AcqOn");
        rig.Symbols.NotifyAcqResults(new List<AcquireResult> { rig.Result(new[] { 1.0, 2.0 }, new[] { 10.0, 20.0 }, false) });
        // An empty batch flagged as the end still adds a point: at 3000 ms with the last value 40.
        rig.Symbols.NotifyAcqResults(new List<AcquireResult> { rig.Result(new double[0], new double[0], true) });

        // Seconds become milliseconds; the signal is multiplied by YAxisMult (4) times the channel factor (0.5).
        var points = DDKHost.Data(rig.FIDChannel).Select(one => Tuple.Create(one.Retention, one.Data)).ToList();
        // Traced: 1.0 s → 1000 ms with 10 × 4 × 0.5 = 20, and 2.0 s → 2000 ms with 20 × 2 = 40.
        Assert.Equal(new[] { Tuple.Create(1000.0, 20.0), Tuple.Create(2000.0, 40.0), Tuple.Create(3000.0, 40.0) }, points);
        Assert.Equal("0.1", rig.Value("GC.FID1.Step"));
        Assert.True(rig.Symbols.CanUpdateChannelData(new SystemMethodInfo()));
    }

    [Fact]
    public void StatusChangesReachTheDevicesProperties()
    {
        var rig = new GCRig();

        rig.SetStatus(new UCKeyValueDouble("OvenTemp", 120.5));
        rig.SetStatus(new UCKeyValueString("Message", "Oven not ready"));
        // Status reaches the host only here; Ready is set apart through UpdateReadyProperty.
        rig.UpdateStatus();
        rig.Symbols.UpdateReadyProperty(false);

        Assert.Equal("120.5", rig.Value("GC.OvenTemp"));
        Assert.Equal("Oven not ready", rig.Value("GC.Message"));
        Assert.Equal(0, ((IIntProperty)rig.Host.Find("GC.Ready")).Value);
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void StatusUpdaterTurnsPossibleValuesAndBooleansIntoIntegers()
    {
        var rig = new GCRig();
        var mode = (IIntProperty)rig.Host.Find("GC.Mode");
        var heater = (IIntProperty)rig.Host.Find("GC.Heater");

        // "Program" is the second possible value, so it arrives as 1; a true bool also arrives as
        // 1.
        rig.SetStatus(new UCKeyValueString("Mode", "Program"));
        rig.SetStatus(new UCKeyValueBool("Heater", true));
        rig.UpdateStatus();
        Assert.Equal(1, mode.Value);
        Assert.Equal(1, heater.Value);

        // Before it is initialised an updater changes nothing.
        var idle = new ChangeIDStatusUpdater<IIntProperty>(new UCValueId(rig.GCIf, "Mode", new List<string>(), "GC"),
            new PropertyValueId(EPropertyValueType.Initial, rig.GCIf, "Mode", string.Empty, "GC"));
        // Not yet initialised, so it has no property and no module to read and returns false.
        Assert.False(idle.Update());
        // A module that is not in the control list leaves the property as it was.
        idle.Initialize(mode, new ControlIFCollection(), rig.State);
        // An empty control list has no module for GCIf, so the update fails and Mode keeps 1.
        Assert.False(idle.Update());
        Assert.Equal(1, mode.Value);
    }

    [Fact]
    public void PropertyTypesFollowTheModulesKeyIdentification()
    {
        var rig = new GCRig();

        var heaterType = (ITypeInt)((IProperty)rig.Host.Find("GC.Heater")).ValueType;
        // A bool key becomes an int limited to named values 0 and 1.
        Assert.Equal(new[] { 0, 1 }, heaterType.NamedValues.Select(one => one.Value));
        Assert.True(heaterType.NamedValuesOnly);
        Assert.Equal("No", rig.Value("GC.Heater"));
        var modeType = (ITypeInt)((IProperty)rig.Host.Find("GC.Mode")).ValueType;
        // Enum keys span 0 to the last index: two values give 0 to 1.
        Assert.Equal(0, modeType.Minimum);
        Assert.Equal(1, modeType.Maximum);
        Assert.True(modeType.NamedValuesOnly);
        Assert.Equal("Constant", rig.Value("GC.Mode"));
        var ovenType = (ITypeDouble)((IProperty)rig.Host.Find("GC.OvenTemp")).ValueType;
        Assert.Equal(0.0, ovenType.Minimum);
        Assert.Equal(450.0, ovenType.Maximum);
        Assert.Equal("C", ovenType.Unit);
        // Status read from the instrument is read-only on the host.
        Assert.False(((IProperty)rig.Host.Find("GC.OvenTemp")).Writeable);
        // Writing a read-only status property makes the host throw.
        Assert.Throws<InvalidOperationException>(() => rig.Host.SetProperty("GC.OvenTemp", "100"));
        // An unknown key gives no property type.
        Assert.Null(new DDKPropertyTypeFactory(rig.Host, new ValueResourceProvider()).Create((IUCResourceDescriptions)rig.Module.Status, "Pressure", true));
    }

    [Fact]
    public void NamedValuesAreDisplayIdentifiersOrTheRawValue()
    {
        var provider = new ValueResourceProvider();

        // Cases traced: an identifier display name is used; a display with a space or a number
        // falls back to the raw value; a numeric raw value with no usable display gives an empty
        // string.
        Assert.Equal("Program", provider.GetStringNamedValue("Mode", "1", "Program"));
        Assert.Equal("Split", provider.GetStringNamedValue("Mode", "Split", "Split ratio"));
        Assert.Equal("Split", provider.GetStringNamedValue("Mode", "Split", "12"));
        Assert.Equal(string.Empty, provider.GetStringNamedValue("Mode", "2", "2"));
        Assert.Equal(string.Empty, provider.GetStringNamedValue("Mode", "2", null));
    }

    [Fact]
    public void InjectionArgumentsCannotBeSetByHandAndEmptySamplesPass()
    {
        var rig = new GCRig();

        Assert.Throws<InvalidOperationException>(() => rig.Host.SetProperty("GC.Line1_AOC.Position", "5"));
        Assert.Throws<InvalidOperationException>(() => rig.Host.SetProperty("GC.Line1_AOC.Volume", "1.0"));
        string message;
        // A null sample passes at once: Validate returns true and the always-rejecting validator
        // is never called.
        Assert.True(rig.Symbols.Validate("Line1_AOC", null, out message));
        Assert.Empty(rig.Validator.Checked);
    }

    [Fact]
    public void FilledMethodKeepsItsStepsAndAddsTheCurrentMethodValues()
    {
        var rig = new GCRig();
        IDDK ddk = rig.Host;
        IDevice gc = rig.GC.Device;
        var holdTime = gc.CreateProperty("HoldTime", "Hold time", ddk.CreateDouble(0, 100, 1));
        holdTime.Update(5.0);
        // HoldTime holds 5, but the given step value 7 must win over it.
        rig.GC.AddCommandProperty(new CMProperty<IDoubleProperty>(new CMPropertyId(rig.GCIf, "GC", false, false, true, "HoldTime", string.Empty), holdTime));
        var rate = gc.CreateProperty("Rate", "Ramp rate", ddk.CreateDouble(0, 100, 1));
        rate.Update(10.0);
        // Only Rate's second flag differs; that is why it is reported as a ramp and added with its
        // current value 10.
        rig.GC.AddCommandProperty(new CMProperty<IDoubleProperty>(new CMPropertyId(rig.GCIf, "GC", false, true, true, "Rate", string.Empty), rate));
        var unset = gc.CreateProperty("Split", "Split ratio", ddk.CreateDouble(0, 100, 1));
        // Split is never updated, so it has no current value and stays out of the filled list.
        rig.GC.AddCommandProperty(new CMProperty<IDoubleProperty>(new CMPropertyId(rig.GCIf, "GC", false, false, true, "Split", string.Empty), unset));

        var step = new PropertyValue<double>(new PropertyValueId(EPropertyValueType.Initial, rig.GCIf, "HoldTime", string.Empty, "GC"), 7.0);
        var duration = new PropertyValue<double>(rig.Symbols.CreateDurationTimeID(), 12.0);
        List<IPropertyValueInternal> filled = rig.Symbols.CreateFilledByDefault(new List<IPropertyValueInternal> { step, duration });

        // Given values keep their order first; current values of the other properties follow.
        Assert.Equal(new[] { "GC.HoldTime", "GC.RunStageDuration", "GC.Rate" }, filled.Select(one => one.ID.GetUIDString()));
        double value;
        Assert.True(filled[0].TryGetValue(out value));
        Assert.Equal(7.0, value);
        Assert.True(filled[2].ID.IsRamp());
        Assert.True(filled[2].TryGetValue(out value));
        Assert.Equal(10.0, value);
    }

    [Fact]
    public void ManualSettingsAreRefusedWhileTheInstrumentRuns()
    {
        var rig = new GCRig();
        var id = new CMPropertyId(rig.GCIf, "GC", false, false, false, "Temperature", "Oven");
        var property = rig.GC.Device.CreateProperty("OvenSet", "Oven setpoint", ((IDDK)rig.Host).CreateDouble(0, 450, 1));
        property.Writeable = true;
        var preflight = new DirectControlPreflightSetAction(id, rig.GC.CreateDDKLogger(rig.Logger));
        var cmProperty = new CMProperty<IDoubleProperty>(id, property);
        cmProperty.SetOnSetAction(new DDKValueUpdateAction(), preflight);
        // The preflight must be initialised with the control list and state before any set, or it
        // cannot see the run state.
        preflight.Initialize(rig.Controls, rig.State);

        // Accepted while idle; once the state is Running the next write throws, the value stays 80
        // and one error entry is logged for GC.
        rig.Host.SetProperty("GC.OvenSet", "80");
        rig.State.SetDDKRunStateAll(DDKRunState.Running);
        Assert.Throws<InvalidOperationException>(() => rig.Host.SetProperty("GC.OvenSet", "90"));

        Assert.Equal("80", rig.Value("GC.OvenSet"));
        Assert.Single(rig.Host.AuditTrail, one => one.StartsWith("[Error] GC: "));
    }

    [Fact]
    public void DirectCommandsReachTheModuleOnlyByHandWhileIdle()
    {
        var rig = new GCRig();
        var item = new Calvetix.GCUCDriverDomain.DefaultGenericItemCommand(new Calvetix.GCInfrastructureServices.DefaultLogger(), new ModuleCommand("SystemOn"));
        var action = new DirectControlSetAction(rig.GCIf, item, rig.GC.CreateDDKLogger(rig.Logger));
        action.Initialize(rig.Controls, rig.State);
        var command = rig.GC.Device.CreateCommand("SystemOn", "System on");

        // Run-time execution is not sent; the manual call while idle is; the manual call after
        // RunTriggered is not, so one request remains.
        action.ExecuteCommand(new CommandEventArgs(command, new Context { IsManual = false }, new RetentionTime(0, true), null));
        action.ExecuteCommand(new CommandEventArgs(command, new Context { IsManual = true }, new RetentionTime(0, true), null));
        rig.State.SetDDKRunStateAll(DDKRunState.RunTriggered);
        action.ExecuteCommand(new CommandEventArgs(command, new Context { IsManual = true }, new RetentionTime(0, true), null));

        Assert.Equal(new[] { "<SystemOn/>" }, rig.Module.Requests);
    }

    [Fact]
    public void AuditMessagesGoToTheDeviceAtTheHostsLevels()
    {
        var rig = new GCRig();
        var audit = rig.GC.CreateDDKLogger(rig.Logger);

        // Levels map: Message to Information, Abort to Critical, Expert to Security, Debug to
        // Calibration.
        audit.Execute(EAuditLevel.Message, "m");
        audit.Execute(EAuditLevel.Abort, "a");
        audit.Execute(EAuditLevel.Expert, "x");
        audit.Execute(EAuditLevel.Debug, "d", new Exception("detail"));
        // With a null device this audit writes only to the driver log, so the host trail gains
        // nothing.
        new LoggingAndSystemAudit(rig.Logger, null).Execute(EAuditLevel.Error, "driver log only");

        Assert.Equal(new[] { "[Information] GC: m", "[Critical] GC: a", "[Security] GC: x", "[Calibration] GC: d" }, rig.Host.AuditTrail);
    }

    [Fact]
    public void SharedPreSequenceWorkGoesToTheFirstInstrumentAndPostWorkWaitsForAll()
    {
        var flags = new SimultaneousFlags();
        flags.NotifySequenceStarted("1");
        flags.NotifySequenceStarted("2");

        // An id whose sequence was never started gets false; once "2" has the pre-sequence work,
        // "1" gets false.
        Assert.False(flags.IsPreNeeded("3"));
        Assert.True(flags.IsPreNeeded("2"));
        Assert.False(flags.IsPreNeeded("1"));
        flags.ResetFlag("1");
        // Post work is due only after every started id has been reset.
        Assert.False(flags.IsPostNeeded());
        flags.ResetFlag("2");
        Assert.True(flags.IsPostNeeded());
    }

    [Fact]
    public void SequenceLockLimitsWhichSamplesArePrepared()
    {
        // Five samples, running at 1 and preparing up to 1: LockNextSample moves the limit to 2,
        // LockAllSamples to the last index, 4.
        var sequence = new SequenceRun { Samples = new List<ISamplePreflight> { null, null, null, null, null }, RunningIndex = 1, LastPreparingIndex = 1 };
        var lockControl = new DDKSequenceLockControl(sequence);

        lockControl.LockNextSample();
        Assert.Equal(2, sequence.LastPreparingIndex);
        lockControl.LockAllSamples();
        Assert.Equal(4, sequence.LastPreparingIndex);
    }
}
