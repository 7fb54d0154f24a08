/*
 * Drives the GC2030 module against the demo GC through its auto configuration, configuration,
 * process and control IFs. Each IF is fed XML built by one configuration helper, and its output is
 * parsed back into data objects and checked. Every control opened through Connected is kept so
 * Dispose can terminate it after each test, which frees DemoAddress for the next test. Status
 * arrives by polling, so checks that depend on the connection wait on a condition instead of
 * reading once. The rule tests build a GCZControlStatus or GCZUCState by hand and drive them
 * through Update calls in a fixed order, with no GC behind them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Calvetix.GCDriver.GC2030;
using Calvetix.GCDriver.GC2030.GCControl;
using Calvetix.GCDriver.GC2030.Report.Method;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

// Part 101: the GC2030 module. Auto configuration reads the GC (145's demo instrument) into the
// module's configuration, which the configuration IF serves; the process IF builds, validates and
// reports the method; the control IF connects, decodes the GC's status and performs the direct
// control commands that 104's provider composes.
[Collection("GC NLog configuration")]
public class GC2030DriverTests : IDisposable
{
    // The demo GC takes one connection per address name: this class uses its own.
    private const string DemoAddress = "127.0.0.31";

    /// <summary>
    /// Holds every control opened through Connected so Dispose can terminate it; xUnit builds a new
    /// instance of the class for each test, so the list only holds the current test's controls.
    /// </summary>
    private readonly List<GC2030ControlIF> _controls = new List<GC2030ControlIF>();

    public void Dispose()
    {
        // Terminating releases the demo connection on DemoAddress; without it a later test's
        // Connected could find the address still taken.
        _controls.ForEach(c => c.TerminateDevice());
        // Clearing keeps a second Dispose from terminating the same controls again.
        _controls.Clear();
    }

    // ---- a GC as the configuration leaves it, set to the demo GC ----

    // 104's tests' GC (split injector, FID, an add-on heater on AUX3) plus an AOC-20i; the
    // additional flow line on APC1 only where asked, since the demo GC cannot report its pressure
    // (145's command table lacks A{n}PR), which stops the module's status polling.
    private static GCZConfigData Configured(bool demo = true, bool withFlowLine = false)
    {
        GCZConfigData config = GC2030DirectControlTests.Configured();
        // By default the flow line is switched off twice over, by clearing its unit type and by
        // marking it unused; only the auto configuration test keeps it, so that its report can
        // show APC1.
        if (!withFlowLine)
        {
            config.Modules.GCAPCs.APCFlow1.UnitType.UpdateByEnum(FlowUnitType.None);
            config.Modules.GCAPCs.APCFlow1.Use.UpdateByBoolValue(false);
        }
        var aoc = config.Modules.GCAutoSamplers.AOC20i;
        aoc.AOCInfo.UnitType.UpdateByEnum(EAOCType.AOC20i);
        aoc.LineNo.UpdateByEnum(ELineNo.Line1);
        var comm = config.CommunicationSettings;
        comm.SystemID.UpdateByStringValue("DALTENIXDEMO");
        comm.CommunicationType.UpdateByEnum(EGCCommunicationType.TCPIP);
        comm.IPAddress.UpdateByStringValue(DemoAddress);
        // With demo false the module tries a real connection; only the failed connection test asks
        // for this, and it also moves the address.
        comm.Demo.UpdateByBoolValue(demo);
        // Called after all values are set and before any caller serialises the configuration.
        config.UpdateMetaData();
        return config;
    }

    /// <summary>
    /// Collects what a control reports through its events. Adds and reads both lock the list,
    /// because tests read it while the control may still be raising events.
    /// </summary>
    private sealed class Log
    {
        public readonly List<string> Entries = new List<string>();
        public readonly List<EDeviceConnectionStates> Connection = new List<EDeviceConnectionStates>();

        public void Attach(GC2030ControlIF control)
        {
            // An entry keeps only the code and the invariant text joined by a colon, and the
            // message argument is dropped, so tests match on the code with StartsWith or on the
            // text with Contains.
            control.LogError += (code, message, invariant) => { lock (Entries) Entries.Add(code + ":" + invariant); };
            control.SetDeviceConnectionState += state => { lock (Connection) Connection.Add(state); };
        }
    }

    /// <summary>
    /// The log is attached before any call so that no early event is missed. SetConfigSettings must
    /// come before InitializeDevice, which is where a connection that cannot be opened fails.
    /// </summary>
    private GC2030ControlIF Connected(GCZConfigData config, Log log = null)
    {
        var control = new GC2030ControlIF();
        _controls.Add(control);
        if (log != null)
        {
            log.Attach(control);
        }
        control.SetConfigSettings(config.GetXmlValue());
        control.InitializeDevice();
        return control;
    }

    /// <summary>
    /// Each call takes a fresh snapshot of the status XML and parses it into a new GCZStatusData,
    /// which lets WaitFor poll it.
    /// </summary>
    private static GCZStatusData Status(GC2030ControlIF control)
    {
        string xml;
        control.GetDeviceStatus(out xml);
        return (GCZStatusData)new GCZStatusData().CreateChangedByXML(xml);
    }

    // The XML the UI sends for a command: 104's provider offers it for the configuration.
    private static string CommandXml(GCZConfigData config, string id, IValueAbstruct arg)
    {
        var provider = new GCZCommandProvider();
        provider.UpdateConfig(config.GetXmlValue());
        // Single throws if the provider offers no command with this ID, or more than one, so a
        // test that uses an ID this configuration lacks fails here.
        ICommand command = provider.GetCommandCollection().Single(c => c.GetID() == id);
        // The argument, such as 80.0 for the oven, is bound into a new command, and that command
        // is what gets serialised.
        return ((ICommandWithArg)command).CreateChangedByArg(arg).CreateXML();
    }

    /// <summary>
    /// Polls every 100 ms for up to seconds times 10 tries; the default 10 gives 100 tries, about
    /// ten seconds. The final Assert evaluates the condition again, so a condition met just after
    /// the last sleep still passes.
    /// </summary>
    private static void WaitFor(Func<bool> condition, int seconds = 10)
    {
        for (int i = 0; i < seconds * 10 && !condition(); i++)
        {
            Thread.Sleep(100);
        }
        Assert.True(condition());
    }

    /// <summary>
    /// Receives the state notices of a GCZControlStatus and keeps only the last ready and run
    /// states; connection and error notices are dropped.
    /// </summary>
    private sealed class StateSender : ICDSStateSender
    {
        public EDeviceReadyStates Ready;
        public EDeviceRunStates Run;
        public void NotifyDeviceConnectionState(EDeviceConnectionStates connectionState) { }
        public void NotifyDeviceErrorState(EDeviceErrorStates state) { }
        public void NotifyDeviceReadyState(EDeviceReadyStates readyState) { Ready = readyState; }
        public void NotifyDeviceRunState(EDeviceRunStates runState) { Run = runState; }
    }

    /// <summary>
    /// Builds a status as a connected, error-free device leaves it, with no GC behind it, so the
    /// rule tests can drive it through Update calls. The device name set here is the one the
    /// download refusal's invariant must contain.
    /// </summary>
    private static GCZControlStatus ControlStatus(StateSender sender)
    {
        var logger = new GC2030Logger();
        var status = new GCZControlStatus(logger, new DefaultControlExceptionFactory(logger), sender,
            new GCZSystemCheckResourceData(new GCZCommandProvider(), logger));
        status.SetDeviceName("GC-A");
        status.UpdateConnectionState(EDeviceConnectionStates.eOnline);
        status.UpdateErrorState(EDeviceErrorStates.eNoError);
        // This is the starting point the download test expects to allow a download.
        status.UpdateByConnected(true);
        return status;
    }

    // ---- jobs ----

    [Fact]
    public void AutoConfigurationReadsTheGCIntoTheConfigurationTheConfigIFServes()
    {
        // The info repeats the communication settings of Configured, so the configuration read
        // back can be checked against the same address and system ID.
        var info = new GCZAutoConfigInfo();
        info.SystemID.UpdateByStringValue("DALTENIXDEMO");
        info.CommunicationType.UpdateByEnum(EGCCommunicationType.TCPIP);
        info.IPAddress.UpdateByStringValue(DemoAddress);
        info.IsDemoMode.UpdateByBoolValue(true);

        var auto = new GC2030AutoConfigIF();
        auto.SetAutoConfigInfo(info.GetXmlValue());
        string[] ids, settings;
        // Gives one ID and one settings XML per device found; the demo GC yields exactly one, so
        // settings[0] is its configuration.
        auto.GetDeviceInformation(out ids, out settings);
        Assert.Equal(new[] { "CalvetixGC2030" }, ids);

        var read = (GCZConfigData)new GCZConfigData().CreateChangedByXML(settings[0]);
        Assert.Equal(EGCZModel.GC2030, read.GetGCmodel());
        Assert.Equal(DemoAddress, read.CommunicationSettings.IPAddress.GetStringValue());
        Assert.Equal("DALTENIXDEMO", read.CommunicationSettings.SystemID.GetStringValue());
        // Status traces stay off unless the optional settings allow them on auto configuration.
        Assert.False(read.GCGeneral.AUXTrace.EnableAUXTraces.GetBoolValue());

        // The user's units, injectors, detectors and flow lines written as the configuration.
        var configIF = new GC2030ConfigIF();
        // The flow line is kept here so that the report lists APC1; this IF never connects, so the
        // demo's missing pressure reply does no harm.
        configIF.SetConfigSettings(Configured(true, true).GetXmlValue());
        // The one trace is Signal1 of the single FID detector, Det1.
        Assert.Equal(1, configIF.GetTotalNumberOfChromTraces());
        List<GCModuleInfo> modules = configIF.GetModulesInfo();
        Assert.Contains(modules, m => m.LogicalDeviceID == "Det1" && m.UnitName == "DET1" && m.ChromSignalIDs.SequenceEqual(new[] { "Signal1" }));
        Assert.Contains(modules, m => m.IsSampler);
        Assert.Single(configIF.GetInjectorInfo());
        string report = configIF.FormatConfigSettings();
        Assert.Contains("SPL1", report);
        Assert.Contains("APC1", report);
        Assert.Contains("DAPC (FID)", report);
    }

    [Fact]
    public void AMethodIsBuiltValidatedAndReportedThroughTheProcessIF()
    {
        var process = new GC2030ProcessIF();
        process.SetConfigSettings(Configured().GetXmlValue());
        string xml;
        // The default method is first sent back unchanged, which shows the defaults validate
        // against this configuration before any edit.
        process.GetDefaultMethodSettings(out xml);
        process.SetMethodSettings(xml);
        Assert.True(process.ValidateEntireMethod());

        // The method is edited as data and sent again as XML; the 245 set for the injector then
        // appears in the formatted report.
        var method = (GCZMethodData)new GCZMethodData().CreateChangedByXML(xml);
        method.InjsMethod.Inj1Method.Temp.UpdateByDoubleValue(245);
        process.SetMethodSettings(method.GetXmlValue());
        Assert.True(process.ValidateEntireMethod());
        string report = process.FormatMethodSettings();
        Assert.Contains("245", report);
        Assert.Contains("SPL1", report);

        // The report factory works on the data object directly, without the process IF.
        var reportData = new GC2030MethodReportFactory().Create(method);
        Assert.NotEmpty(reportData.Section);
    }

    [Fact]
    public void TheStatusIsDecodedFromTheGCThroughTheControlIF()
    {
        var log = new Log();
        GC2030ControlIF control = Connected(Configured(), log);
        // The test waits for the connection event first and then for the status, because the event
        // can arrive before a poll has filled in Connected.
        WaitFor(() => { lock (log.Connection) return log.Connection.Contains(EDeviceConnectionStates.eOnline); });

        WaitFor(() => Status(control).SystemStatus.Connected.GetBoolValue());
        GCZStatusData status = Status(control);
        // The demo GC starts with the system off and the injector at 25, which the decoded status
        // shows as NotReady.
        Assert.Equal(EGCUCStatus.NotReady, status.SystemStatus.SystemStatus.GetEnumValue());
        Assert.False(status.SystemStatus.SystemOn.GetBoolValue());
        Assert.Equal(25.0, status.HeatersStatus.Inj1Status.Temp.GetDoubleValue());
        // With the system off the GC is not ready for an injection.
        Assert.Equal(EDeviceReadyForInjection.eDeviceNotReady, control.IsDeviceReadyForInjection());
    }

    [Fact]
    public void DirectControlCommandsAreComposedAndSentThroughTheControlIF()
    {
        GCZConfigData config = Configured();
        var log = new Log();
        GC2030ControlIF control = Connected(config, log);

        // The status only shows the new oven setpoint of 80 once a later poll reads it back from
        // the GC, hence the wait.
        control.DoDirectControl(CommandXml(config, "SetTemp_Oven", new DoubleValue("SetTemp_Oven", 80.0)));
        WaitFor(() => Status(control).OvenStatus.TempSet.GetDoubleValue() == 80.0);
        // The command is written to the control log as it is performed.
        lock (log.Entries)
        {
            // An entry begins with the code's enum name and a colon, as Log.Attach builds it.
            Assert.Contains(log.Entries, e => e.StartsWith(ELogErrorCodes.eLogInformationMessage + ":"));
        }
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void CommandsAreRefusedFromTheMomentARunIsTriggeredExceptThoseAllowedAnytime()
    {
        GCZConfigData config = Configured();
        var provider = new GCZCommandProvider();
        provider.UpdateConfig(config.GetXmlValue());
        var logger = new GC2030Logger();
        var log = new List<string>();
        var handler = new GC2030ControlIF();
        handler.LogError += (code, message, invariant) => log.Add(code + ":" + invariant);
        handler.SetConfigSettings(config.GetXmlValue());
        // The handler is configured but never initialized, so no GC is contacted; it is passed
        // both to the executer and to each PerformControl call.
        var executer = new GCZCommandExecuter(provider, handler, logger);
        var sender = new StateSender();
        GCZControlStatus status = ControlStatus(sender);

        // Ready with a run prepared: the run counts as triggered.
        status.Update(GCStatus.Ready, true);
        Assert.False(status.CanPerformCommand());
        ICommandResult refused = executer.PerformControl(CommandXml(config, "SetTemp_Oven", new DoubleValue("SetTemp_Oven", 80.0)), status, handler);
        // A refused command still returns an OK result; the refusal shows only as the logged
        // message.
        Assert.True(refused.IsOK());
        Assert.Contains(log, e => e.Contains("The instrument is running."));

        // Leaving ready clears the trigger, and commands go through again.
        status.ResetReadyToRun();
        Assert.True(status.CanPerformCommand());
        // Entering Run without a prepared run also blocks commands, so CanPerformCommand is false
        // both while a triggered run waits and while a run is under way.
        status.Update(GCStatus.Run, false);
        Assert.False(status.CanPerformCommand());

        // A command nobody offers for this configuration is not performed at all.
        Assert.Null(executer.PerformControl("<Command ID=\"NoSuchCommand\"/>", status, handler));
    }

    [Fact]
    public void AMethodDownloadIsRefusedWhileDisconnectedCheckingOrRunning()
    {
        var sender = new StateSender();
        GCZControlStatus status = ControlStatus(sender);
        ELogErrorCodes code;
        string message, invariant;

        // Straight after ControlStatus the device is connected and idle with no check running, so
        // a download is allowed.
        Assert.True(status.CanDownloadMethod(out code, out message, out invariant));

        status.SetSystemCheckTriggered(false);
        Assert.False(status.CanDownloadMethod(out code, out message, out invariant));
        Assert.Equal(ELogErrorCodes.eLogAndAbortSequence, code);
        // The invariant carries the device name set in ControlStatus.
        Assert.Contains("GC-A", invariant);
        // The check is stopped before the next case, so the run refusal is not hidden behind the
        // check refusal.
        status.SetSystemCheckStopped();

        status.Update(GCStatus.Run, false);
        Assert.False(status.CanDownloadMethod(out code, out message, out invariant));
        // Only the running run is given up, not the sequence.
        Assert.Equal(ELogErrorCodes.eLogAndAbortCurrentRunOnly, code);
        // A run under way does not count as complete.
        Assert.False(status.IsDeviceRunComplete());

        // A lost connection aborts the whole sequence again, and the device no longer counts as
        // ready for injection.
        status.Update(GCStatus.NotConnected, false);
        Assert.False(status.CanDownloadMethod(out code, out message, out invariant));
        Assert.Equal(ELogErrorCodes.eLogAndAbortSequence, code);
        Assert.False(status.IsDeviceReadyForInjection());
    }

    [Fact]
    public void TheGCStatusMapsToTheHostsReadyAndRunStates()
    {
        // GCZUCState is driven by its Update calls alone, with no connection.
        var state = new GCZUCState();
        state.Update(GCStatus.Ready);
        Assert.Equal(EDeviceReadyStates.eReady, state.Ready);
        Assert.Equal(EDeviceRunStates.eRIdle, state.Run);

        state.Update(GCStatus.Prerun);
        Assert.Equal(EDeviceReadyStates.eNotReady, state.Ready);
        Assert.Equal(EDeviceRunStates.eRPrerun, state.Run);

        state.Update(GCStatus.Run);
        Assert.Equal(EDeviceRunStates.eRRun, state.Run);

        state.Update(GCStatus.SleepTime);
        // Sleep time maps to standby, not to idle.
        Assert.Equal(EDeviceRunStates.eRStandby, state.Run);

        // Not ready counts as idle only while the system is on.
        state.Update(GCStatus.NotReady);
        Assert.Equal(EDeviceRunStates.eUnknown, state.Run);
        // The system-on flag arrives through a separate overload, and the run state is worked out
        // again from the last GC status, so NotReady with the system on becomes idle.
        state.Update(true);
        Assert.Equal(EDeviceRunStates.eRIdle, state.Run);

        // A pseudo run shows as running, and only leaving it returns to idle.
        state.UpdatePseudoRun(true);
        Assert.Equal(EDeviceRunStates.eRRun, state.Run);
        state.UpdatePseudoRun(false);
        // Leaving the pseudo run falls back to idle because the last status is still NotReady with
        // the system on.
        Assert.Equal(EDeviceRunStates.eRIdle, state.Run);
    }

    [Fact]
    public void TheControlIFIgnoresControlBeforeItIsConfiguredAndReportsAFailedConnection()
    {
        var control = new GC2030ControlIF();
        // Before SetConfigSettings the control has nothing to act on: the command is dropped
        // without an exception, and the request answers with an empty string rather than null.
        control.DoDirectControl("<Command ID=\"SetTemp_Oven\"/>");
        string response;
        control.DoRequestResponse("<Request ID=\"x\"/>", out response);
        Assert.Equal(string.Empty, response);

        // A real GC (not the demo) at an address where none listens cannot be opened.
        GCZConfigData config = Configured(false);
        // This is a different address from DemoAddress, so the attempt cannot collide with the
        // demo connection the other tests use.
        config.CommunicationSettings.IPAddress.UpdateByStringValue("127.0.0.32");
        var log = new Log();
        log.Attach(control);
        control.SetConfigSettings(config.GetXmlValue());
        // The failure comes out as an exception from InitializeDevice and leaves the control not
        // initialized for a run.
        var failure = Assert.Throws<UCControlException>(() => control.InitializeDevice());
        Assert.Contains("Failed", failure.Message, StringComparison.OrdinalIgnoreCase);
        Assert.False(control.IsDeviceInitializedForRun());
    }

    [Fact]
    public void TheAutosamplerInjectorChecksVialsAndVolumesAndRefusesUnknownInjectors()
    {
        var process = new GC2030ProcessIF();
        process.SetConfigSettings(Configured().GetXmlValue());
        string error;

        Assert.True(process.ValidateVial("CalvetixGC2030_Line1", "1", out error));
        // Vial 999 is refused with an error text filled in.
        Assert.False(process.ValidateVial("CalvetixGC2030_Line1", "999", out error));
        Assert.NotEmpty(error);
        string next;
        // IncrementVial counts forward by the step: vial 1 by 2 gives 3.
        Assert.True(process.IncrementVial("CalvetixGC2030_Line1", "1", 2, out next));
        Assert.Equal("3", next);

        // An injector of another instrument is not this module's.
        Assert.False(process.ValidateVial("OtherGC_Line1", "1", out error));
        // For another instrument's injector the call returns false with an empty error; an invalid
        // vial of this module's injector fills the error in.
        Assert.Equal(string.Empty, error);
        Assert.False(process.ValidateInjectionVolume("OtherGC_Line1", 1.0, "1", out error));
        Assert.False(process.IncrementVial("OtherGC_Line1", "1", 1, out next));
        Assert.Equal(string.Empty, next);
    }

    [Fact]
    public void AnOutOfRangeMethodValueIsReportedUnderItsKeyValueID()
    {
        var process = new GC2030ProcessIF();
        process.SetConfigSettings(Configured().GetXmlValue());
        string xml;
        process.GetDefaultMethodSettings(out xml);
        var method = (GCZMethodData)new GCZMethodData().CreateChangedByXML(xml);
        // 9999 is out of range for the injector temperature; it is reported under the ID made of
        // the method section and field joined by an underscore.
        method.InjsMethod.Inj1Method.Temp.UpdateByDoubleValue(9999);
        process.SetMethodSettings(method.GetXmlValue());

        // ValidateMethod lists the offending parameters, while ValidateEntireMethod gives only a
        // pass or fail.
        List<InvalidParameterInfo> invalid = process.ValidateMethod();
        Assert.Contains(invalid, p => p.ID == "Inj1Method_Temp");
        Assert.False(process.ValidateEntireMethod());
    }

    [Fact]
    public void ConfigurationChangesAreWrittenToTheAuditTrail()
    {
        var configIF = new GC2030ConfigIF();
        GCZConfigData before = Configured();
        GCZConfigData after = Configured();
        // Only the detector name differs between the two copies, so the trail holds DET1 and the
        // new name, and leaves out the unchanged injector SPL1.
        after.Modules.GCDets.Det1.Name.UpdateByStringValue("FID-B");

        string trail = configIF.GetConfigAuditTrail(before.GetXmlValue(), after.GetXmlValue());
        Assert.Contains("was changed from", trail);
        Assert.Contains("DET1", trail);
        Assert.Contains("FID-B", trail);
        Assert.DoesNotContain("SPL1", trail);
    }

    [Fact]
    public void ThePressureUnitDigitsFollowTheConfiguredUnit()
    {
        var configIF = new GC2030ConfigIF();
        GCZConfigData config = Configured();
        configIF.SetConfigSettings(config.GetXmlValue());
        // The default pressure unit gives 2 digits; bar with PressDigits set to Add gives 3.
        Assert.Equal(2, configIF.GetPressureUnitDigits());

        config.GCGeneral.PressUnitMax.PressUnit.UpdateByEnum(EPressureUnit.Bar);
        config.GCGeneral.PressUnitMax.PressDigits.UpdateByEnum(EPressureUnitDidits.Add);
        // The configuration is sent again after the change, since the IF takes its digits from the
        // settings it was last given.
        configIF.SetConfigSettings(config.GetXmlValue());
        Assert.Equal(3, configIF.GetPressureUnitDigits());
    }

    [Fact]
    public void RunInformationNamesFlowControllersAndLeavesUnknownKeysAsTheyAre()
    {
        var provider = new GCRunInstDisplayProvider();
        Assert.True(provider.IsThis("GCZ"));
        // A flow key is split on double underscores: APC1 goes inside the parentheses, and the
        // rest, with its underscore turned into a space, goes inside the brackets. A key without
        // that last part, or an unknown key, comes back unchanged.
        Assert.Equal("GC Flow Ctrl(APC1) [ AFC PU ]", provider.GetDisplayResource("Flow__APC1__AFC_PU"));
        Assert.Equal("Flow__APC1", provider.GetDisplayResource("Flow__APC1"));
        Assert.Equal("Gas chromatograph", provider.GetDisplayResource("GCZ"));
        Assert.Equal("NoSuchKey", provider.GetDisplayResource("NoSuchKey"));
    }

    [Fact]
    public void TheReportLayoutIsChosenThroughTheReportResources()
    {
        var process = new GC2030ProcessIF();
        process.SetConfigSettings(Configured().GetXmlValue());
        string xml;
        process.GetDefaultMethodSettings(out xml);
        process.SetMethodSettings(xml);
        // The default layout is formatted before any resource property is set.
        string normal = process.FormatMethodSettings();

        // The host picks the layout through the process IF's "report" resources.
        IUCResources resources;
        process.GetResourceInterface("report", out resources);
        // Properties set through this resource interface change how the same process IF formats,
        // so the next FormatMethodSettings uses EMP and drops the per-line sections.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new UCKeyValueString("Mode", "EMP")).ResourceResult);
        string emp = process.FormatMethodSettings();
        Assert.Contains("[Analytical Line 1]", normal);
        Assert.Contains("* GC General Config *", emp);
        Assert.DoesNotContain("[Analytical Line 1]", emp);

        // The resource-ID layout names each value by its key-value ID.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new UCKeyValueString("Mode", "ResourceID")).ResourceResult);
        // The XML form of the report names each value by its key-value ID.
        Assert.Contains("<ID>Inj1Method_Temp</ID>", process.FormatMethodSettingsXML());

        process.GetResourceInterface("no_such_resources", out resources);
        // An unknown resource name yields null rather than an error.
        Assert.Null(resources);
    }
}
