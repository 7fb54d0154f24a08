/*
 * Exercises the GC driver's properties and commands against a host that keeps a symbol tree. Each
 * test creates symbols on one device, then sets values or runs commands through the host as a user
 * would. It then checks the value read back or the audit lines the host collected. The host,
 * device, audit sink and interface id are built fresh for each test instance, so every test starts
 * from an empty tree and an empty audit trail. NewAudit isolates the lines that a single action
 * adds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Xunit;

// Part 038: the GC CM driver's properties and commands, created on a device of the host's symbol
// tree (stubs/Chromeleon) and set or run through the host as a user does.
[Collection("GC NLog configuration")]
public class CMDriverPropertyTests
{
    private readonly DDKHost _host = new DDKHost("GC");
    private readonly IDevice _device;
    private readonly LoggingAndSystemAudit _audit;
    /// <summary>
    /// Every property id built here shares this interface id, so the symbols and the status
    /// control's unified state all refer to the same interface.
    /// </summary>
    private readonly UCIFUniqueID _ifID = new UCIFUniqueID("GC2030", 0);

    public CMDriverPropertyTests()
    {
        // All test symbols hang under this device, which is why their host paths begin with "GC.".
        _device = ((IDDK)_host).CreateDevice("GC", "Gas chromatograph");
        // Audit lines reach the host's trail in the "[Level] GC: text" form that the assertions
        // below match on.
        _audit = new LoggingAndSystemAudit(DriverLogger.CreateErrorLogger(), _device);
    }

    private IDDK Ddk { get { return _host; } }

    private CMPropertyId Id(string key, string parentKey)
    {
        // The parent key names the struct a member must live in. An empty parent key places the
        // symbol directly on the device, as the struct member test shows.
        return new CMPropertyId(_ifID, "GC", false, false, true, key, parentKey);
    }

    /// <summary>What 051's driver device does on Reset and AbortRun.</summary>
    private class SystemControl : ICMSystemControl
    {
        /// <summary>
        /// Records calls in order, so tests can check that AbortRun reached the control and that
        /// Reset ran after it.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        public void Reset() { Calls.Add("Reset"); }
        public void AbortRun() { Calls.Add("AbortRun"); }
    }

    /// <summary>The run context of a program (not manual) or of a manual request carrying the driver's run data.</summary>
    private class Context : IRunContext
    {
        /// <summary>
        /// IsManual drives IsSample: false stands for a program run, and true, with RunContextData
        /// in CustomData, stands for a manual request.
        /// </summary>
        public Context(bool isManual) { IsManual = isManual; }
        public bool IsManual { get; private set; }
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

    private List<string> NewAudit(Action action)
    {
        // The trail is counted before the action, so only the lines the action itself adds are
        // returned.
        int before = _host.AuditTrail.Count;
        action();
        return _host.AuditTrail.Skip(before).ToList();
    }

    // ---- jobs ----

    [Fact]
    public void PropertySetThroughTheHost_IsRangeCheckedPassedOnAndReadBack()
    {
        var type = Ddk.CreateDouble(0, 450, 1);
        // The symbol is registered under the device by the id's key, so the host finds it at
        // "GC.OvenTemp". The false flag leaves it writable, whereas the read-only test passes
        // true.
        var symbol = new DDKPropertyTypeDouble(type, false, 50.0).CreateCMProeprty(_device, Id("OvenTemp", string.Empty), "Oven temperature");

        Assert.Same(_host.Find("GC.OvenTemp"), symbol.Symbol);
        // The initial value 50 reads back as "50", with no decimal part shown.
        Assert.Equal("50", DDKHost.ValueOf(symbol.Symbol));

        _host.SetProperty("GC.OvenTemp", "120.5");
        Assert.Equal("120.5", DDKHost.ValueOf(symbol.Symbol));

        // 451 is above the type's upper bound of 450, so the host throws and the earlier 120.5
        // must survive the refused set.
        Assert.Throws<ArgumentOutOfRangeException>(() => _host.SetProperty("GC.OvenTemp", "451"));
        Assert.Equal("120.5", DDKHost.ValueOf(symbol.Symbol));
    }

    [Fact]
    public void AbortRunCommand_RunsPreflightThenAbortsTheRunAndAudits()
    {
        var control = new SystemControl();
        var root = new DDKDevice(new DDKDeviceId(_ifID, ELogicalDeviceSet.Instrument1, "GC", false, false), _device);
        var symbols = new DDKDeviceControlSymbol(root, new List<DDKDevice>(), new List<ChannelDevice>(), new List<CMInjectHandler>(), null);
        // Creates the AbortRun and Reset commands on the root device's symbol, so the host can run
        // them by their "GC." paths.
        symbols.SetupSystemCommand(control, DriverLogger.CreateErrorLogger());

        // A host run calls the preflight action first and the command action second, which yields
        // two lines: the preflight warning, then the execution note.
        var audit = NewAudit(() => _host.RunCommand("GC.AbortRun"));

        Assert.Equal(new[] { "AbortRun" }, control.Calls);
        Assert.Equal(2, audit.Count);
        Assert.StartsWith("[Warning] GC: ", audit[0]);
        Assert.Contains("AbortRun will be ignored on preflight", audit[0]);
        Assert.StartsWith("[Information] GC: ", audit[1]);
        Assert.Contains("AbortRun was executed", audit[1]);
        // The command must also be listed among the root device's properties as an ICMCommand
        // named AbortRun.
        Assert.Contains(root.GetAllProperties(), one => one is ICMCommand && one.Symbol.Name == "AbortRun");

        // Reset uses the same control, so the call log grows to AbortRun followed by Reset.
        _host.RunCommand("GC.Reset");
        Assert.Equal(new[] { "AbortRun", "Reset" }, control.Calls);
    }

    // ---- rules ----

    [Fact]
    public void SystemCommandsInAMethod_AreRefusedByTheirPreflight()
    {
        // The CMCommand here supplies only its symbol, which serves as the command in the event
        // args below.
        var abort = new CMCommand(Id("AbortRun", string.Empty), _device.CreateCommand("AbortRun", "Abort"),
            new AbortRunCommandAction(new SystemControl(), _audit), new AbortRunPreflightCommandAction(_audit));
        var reset = new ResetPreflightCommandAction(_audit);

        var audit = NewAudit(() =>
        {
            // Context(false) is a program run, so both preflights treat the command as a method
            // step and log an error, not the warning a host run gives.
            new AbortRunPreflightCommandAction(_audit).Execute(new CommandEventArgs((ICommand)abort.Symbol, new Context(false), new RetentionTime(0, true), null));
            reset.Execute(new CommandEventArgs((ICommand)abort.Symbol, new Context(false), new RetentionTime(0, true), null));
        });

        Assert.Equal(2, audit.Count);
        Assert.All(audit, line => Assert.StartsWith("[Error] GC: ", line));
        Assert.All(audit, line => Assert.Contains("prohibited in the method setting", line));
    }

    [Fact]
    public void SystemCommandsWithoutSystemControl_AreLoggedAsUnsupported()
    {
        var audit = NewAudit(() =>
        {
            // A null system control means the module lacks these commands, so each action logs an
            // information line instead of calling anything.
            new AbortRunCommandAction(null, _audit).ExecuteCommand(null);
            new ResetCommandAction(null, _audit).ExecuteCommand(null);
        });

        Assert.Equal(new[] { "[Information] GC: Module not supported Abort command.", "[Information] GC: Module not supported Reset command." }, audit);
    }

    [Fact]
    public void StructMembers_AreCreatedOnlyInTheirOwnStruct()
    {
        var inj = _device.CreateStruct("Inj1", "Injector");
        var type = new DDKPropertyTypeInt(Ddk.CreateInt(0, 10), false, 3);

        // A member whose parent key names a struct is refused both on the device and on a struct
        // of another name. Both calls return null and create no symbol.
        Assert.Null(type.CreateCMProeprty(_device, Id("SplitRatio", "Inj1"), "Split ratio"));
        Assert.Null(type.CreateCMProeprty(inj, Id("SplitRatio", "Inj2"), "Split ratio"));
        var member = type.CreateCMProeprty(inj, Id("SplitRatio", "Inj1"), "Split ratio");

        Assert.Same(_host.Find("GC.Inj1.SplitRatio"), member.Symbol);
        _host.SetProperty("GC.Inj1.SplitRatio", "7");
        Assert.Equal("7", DDKHost.ValueOf(member.Symbol));
        // The member exists only under its struct path; no copy of it appears directly on the
        // device.
        Assert.Null(_host.Find("GC.SplitRatio"));
    }

    [Fact]
    public void ReadOnlyProperty_RefusesSetsAndKeepsItsInitialValue()
    {
        // The true flag makes the property read-only, but its initial value is still written once
        // at creation.
        var model = new DDKPropertyTypeString(Ddk.CreateString(16), true, "GC-2030").CreateCMProeprty(_device, Id("ModelNo", string.Empty), "Model");
        Assert.False(((IProperty)model.Symbol).Writeable);
        // The host refuses the set, and the initial value stays.
        Assert.Throws<InvalidOperationException>(() => _host.SetProperty("GC.ModelNo", "Other"));
        Assert.Equal("GC-2030", DDKHost.ValueOf(model.Symbol));
    }

    [Fact]
    public void MethodPropertyPreflight_RefusesUnnamedValuesAndQueuesTheManualAudit()
    {
        var type = Ddk.CreateInt(0, 5);
        type.AddNamedValue("Off", 0);
        type.AddNamedValue("On", 1);
        // Only 0 and 1 are accepted even though the range is 0 to 5, so 3 is in range but unnamed.
        type.NamedValuesOnly = true;
        // The property takes the IsShutdown system property name, which is the name the error text
        // quotes.
        var property = _device.CreateProperty(CMSystemProperty.GetSystemPropertyName(ECMSystemProperty.IsShutdown), "Shutdown", type);
        property.Writeable = true;
        var action = new PreflightSetMethodPropertyAction(_audit);

        var data = new RunContextData();
        // For a manual request, the unnamed 3 is logged at once, and nothing is queued on the run
        // data, so running the queued audit adds no line.
        var refused = NewAudit(() => action.Execute(new SetIntPropertyEventArgs(property, new Context(true) { CustomData = data }, new RetentionTime(0, true), 3)));
        Assert.Single(refused);
        Assert.Contains("Unknown symbol value [3] of [IsShutdown]", refused[0]);
        Assert.Empty(NewAudit(data.ExecuteManualExecutionAuditAction));

        // A named value passes silently but queues a deferred audit on the run data. That audit
        // appears only when ExecuteManualExecutionAuditAction runs.
        Assert.Empty(NewAudit(() => action.Execute(new SetIntPropertyEventArgs(property, new Context(true) { CustomData = data }, new RetentionTime(0, true), 1))));
        var queued = NewAudit(data.ExecuteManualExecutionAuditAction);
        Assert.Single(queued);
        Assert.Contains("prohibited in the method setting", queued[0]);

        // In a program run there is no run data and nothing is logged.
        Assert.Empty(NewAudit(() => action.Execute(new SetIntPropertyEventArgs(property, new Context(false), new RetentionTime(0, true), 1))));
    }

    [Fact]
    public void StatusControl_UpdatesReadyOnlyOnceEveryMonitoredPropertyIsInitialized()
    {
        var ready = new CMReadyProperty(Id("Ready", string.Empty), Ddk, _device, "Ready", new ReadyPropertyUpdater(), DriverLogger.CreateErrorLogger());
        var plain = new DDKPropertyTypeDouble(Ddk.CreateDouble(0, 10, 1), true, 1.0).CreateCMProeprty(_device, Id("Flow", string.Empty), "Flow");
        var state = new UnifiedControlState(new List<UCIFUniqueID> { _ifID }, null);
        var control = new CMStatusControl(new List<ICMProperty> { ready, (ICMProperty)plain }, state);

        Assert.Equal("Ready", DDKHost.ValueOf(ready.Symbol));
        // Flow needs no monitoring, so the status control must skip it when updating.
        Assert.False(((ICMProperty)plain).NeedMonitoring());

        // Before Initialize, the ready property is left alone by UpdateStatus and keeps "Ready".
        control.UpdateStatus();
        Assert.Equal("Ready", DDKHost.ValueOf(ready.Symbol));

        // Once initialized, the next UpdateStatus turns it to NotReady, and a direct Update(true)
        // restores Ready.
        ready.Initialize(new ControlIFCollection(), state);
        control.UpdateStatus();
        Assert.Equal("NotReady", DDKHost.ValueOf(ready.Symbol));

        ready.Update(true);
        Assert.Equal("Ready", DDKHost.ValueOf(ready.Symbol));
    }

    [Fact]
    public void SystemCheckAbort_IsRefusedWhileNoCheckRuns()
    {
        // The abort command starts uninitialized and must be given a system check before it can
        // run.
        var command = SystemCheckCommand.CreateAbort(_ifID, "GC", _device.CreateCommand("SystemCheckAbort", "Abort the system check"), _audit);
        Assert.False(command.IsInitialized());
        command.Initialize(new CMSystemCheck(new List<CMSystemCheckUnit>()));

        // The check was never started, so a host run raises InvalidOperationException carrying
        // that text.
        var error = Assert.Throws<InvalidOperationException>(() => _host.RunCommand("GC.SystemCheckAbort"));
        Assert.Contains("System check is not started", error.Message);
    }
    [Fact]
    public void SystemCheckPerformer_SetThroughTheHost_IsPassedOnToTheSystemCheckOnceInitialized()
    {
        var property = _device.CreateProperty("Performer", "Performer", Ddk.CreateString(32));
        property.Writeable = true;
        var performer = new SystemCheckPerformerProperty(Id("Performer", string.Empty), property, _audit);
        var systemCheck = new CMSystemCheck(new List<CMSystemCheckUnit>());
        systemCheck.SetPerformer("Bob");

        // Before Initialize the property has no system check, so the set is not kept and the value
        // stays empty.
        _host.SetProperty("GC.Performer", "Alice");
        Assert.Equal(string.Empty, DDKHost.ValueOf(property));

        // Initialize copies the check's current performer into the symbol. After that, host sets
        // reach the check and are shown back on the symbol.
        performer.Initialize(systemCheck);
        Assert.Equal("Bob", DDKHost.ValueOf(property));
        _host.SetProperty("GC.Performer", "Alice");
        Assert.Equal("Alice", systemCheck.GetPerformer());
        Assert.Equal("Alice", DDKHost.ValueOf(property));
    }

    private class Position : IIntParameterValue
    {
        /// <summary>
        /// Supplies 5 as the Position parameter value, the same override the host run below passes.
        /// </summary>
        public int Value { get { return 5; } }
    }

    [Fact]
    public void InjectInAMethod_RefusesAPositionOverrideButNotAPlainInject()
    {
        var types = new PositionVolumeDDKTypeFactory(1, 150, 1, 0.1, 50.0, 1.0, 1, "uL");
        var handler = _device.CreateInjectHandler(types.CreateVolume(Ddk), types.CreatePosition(Ddk));
        // After SetDefaultValue, the handler's position reads 1, as asserted below.
        types.SetDefaultValue(handler);
        // The inject command here carries only its preflight action.
        var inject = new SystemCommand(Id("Inject", string.Empty), handler.InjectCommand, new InjectPreflightAction("AOC", _audit));
        var command = (ICommand)inject.Symbol;
        var withPosition = new Dictionary<IParameter, IParameterValue> { { command.FindParameter("Position"), new Position() } };

        Assert.Equal("1", DDKHost.ValueOf(handler.PositionProperty));
        var audit = NewAudit(() =>
        {
            // Three calls are made: a host run with a position override, a plain inject, and an
            // override in a program run. Only one error line is expected from all three.
            _host.RunCommand("GC.Inject", "Position=5");
            new InjectPreflightAction("AOC", _audit).Execute(new CommandEventArgs(command, new Context(false), new RetentionTime(0, true), null));
            new InjectPreflightAction("AOC", _audit).Execute(new CommandEventArgs(command, new Context(false), new RetentionTime(0, true), withPosition));
        });

        Assert.Single(audit);
        Assert.StartsWith("[Error] GC: ", audit[0]);
        Assert.Contains("Overriding injection position is not allowed", audit[0]);
    }
}
