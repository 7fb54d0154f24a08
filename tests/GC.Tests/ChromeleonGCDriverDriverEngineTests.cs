using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using Calvetix.UniversalControl.Types;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

// The engine logs through DriverLogger, i.e. NLog's process-wide configuration.
[Collection("GC NLog configuration")]
public class ChromeleonGCDriverDriverEngineTests : IDisposable
{
    private static readonly string DriverFolder = Path.GetDirectoryName(typeof(UCCreator).Assembly.Location);
    private static readonly UCIFUniqueID GC0 = new UCIFUniqueID("GC", 0);
    private static readonly UCIFUniqueID AS1 = new UCIFUniqueID("AS", 1);
    private static readonly ControlChannelID Chrom = new ControlChannelID(GC0, "Line1", "Det1", SignalType.Chromatogram, "Signal1", 1, 0);

    private readonly List<string> _files = new List<string>();
    private readonly List<string> _folders = new List<string>();
    private readonly MemoryTarget _memory = new MemoryTarget("mem") { Layout = "${level}|${message}" };
    private readonly DriverLogger _logger;

    public ChromeleonGCDriverDriverEngineTests()
    {
        var config = new LoggingConfiguration();
        config.AddTarget(_memory);
        config.LoggingRules.Add(new LoggingRule("*", LogLevel.Debug, _memory));
        LogManager.Configuration = config;
        _logger = new DriverLogger("Calvetix.CMGC2030.Engine", "GC-1");
    }

    public void Dispose()
    {
        LogManager.Configuration = null;
        _files.ForEach(File.Delete);
        _folders.ForEach(f => Directory.Delete(f, true));
    }

    private bool Logged(string level, string text)
    {
        lock (_memory.Logs) return _memory.Logs.Any(l => l.StartsWith(level + "|") && l.Contains(text));
    }

    private static readonly UCIFUniqueID JACK0 = new UCIFUniqueID("JACK", 0);
    private static readonly string[] AOC = { "AOC" };

    // ---- jobs ----

    // The driver's control interfaces over the package's modules: connecting brings the unified
    // state online, an injection sample goes to the autosampler while the other units start their
    // run, each channel's trace is read from the unit that owns it (a duplicated channel gets a
    // copy), requests reach the unit, and terminating disconnects and disposes the units.
    [Fact]
    public void ControlIFCollection_ConnectsInjectsAndReadsTheModulesTraces()
    {
        Detector[] m;
        var host = new Host();
        var engine = new Engine(Controls(Package(), out m, Module(GC0, "<Config><Model>GC-2030</Model></Config>"), Module(AS1, "<Config />")), host);
        var controls = engine.Controls;

        Assert.True(engine.Connect());
        Assert.True(engine.State.IsDDKConnected());
        controls.PerformInjection(Sample("S1", 1, Method(Device(GC0, "Oven=100")), "AOC", "12"));
        Assert.Equal("Inject:12", m[1].Seen.Last());
        Assert.Equal("StartRun", m[0].Seen.Last());
        Assert.True(engine.State.IsInActualRunning());

        var dup = new ControlChannelID(GC0, "Line1", "Det1", SignalType.Chromatogram, "Signal1", 1, 1);
        var aux = new ControlChannelID(GC0, "Line1", "Inj1", SignalType.Aux, "Temp", 2, 0);
        var unknown = new ControlChannelID(new UCIFUniqueID("HS", 2), "Line1", "HS", SignalType.Chromatogram, "S", 1, 0);
        List<AcquireResult> results = controls.Acquire(new List<ControlChannelID> { Chrom, dup, aux, unknown });
        Assert.Equal(new[] { "1=11:True", "1=11:True", "2=21:True" }, results.Select(r => r.ID.TraceNo + "=" + r.Data[0] + ":" + r.IsEndOfData()));
        Assert.Same(dup, results[1].ID);
        Assert.Equal("GC-2030:<Status/>", controls.ExecuteRequestResponse(GC0, "<Status/>"));

        engine.Terminate();
        Assert.Equal(new[] { "TerminateDevice", "Dispose" }, m[0].Seen.Skip(m[0].Seen.Count - 2));
        Assert.False(engine.State.IsDDKConnected());
        Assert.Empty(controls.GetIDs());
        Assert.DoesNotContain("Lost", host.Events);
    }

    // Send/receive strings from the configuration plug-in: the autoconfiguration of the package
    // answers what it found, a request is answered by a module set up with the given settings, and
    // a command reaches such a module; each module is disposed after its call.
    [Fact]
    public void SendReceivePerformer_AutoConfigRequestAndCommand_ReachThePackageModules()
    {
        string key = Package();
        var performer = new SendReceivePerformer(key, _logger);

        string found = performer.DoSendReceive(SendReceiveCommand.CreateAutoConfigCommand(
            "<Info><Device id=\"GC-AC\">&lt;GC/&gt;</Device><Device id=\"AS-AC\">&lt;AS/&gt;</Device></Info>").GetCommandXml());
        Assert.True(new AutoConfigResult(found).IsSuccess());
        Assert.Equal(new[] { "GC-AC=<GC/>", "AS-AC=<AS/>" }, XElement.Parse(found).Descendants("AutoConfigID").Select(e => e.Value + "=" + ((XElement)e.NextNode).Value));

        Assert.Equal("GC-2030:<Status/>", performer.DoSendReceive(
            SendReceiveCommand.CreateRequestResponseCommand("GC", "<Config><Model>GC-2030</Model></Config>", "<Status/>").GetCommandXml()));
        Assert.Equal(new[] { "SetConfigSettings", "Request:<Status/>", "Dispose" }, Detector.Last.Seen);

        var command = new ConfigRequestResponse { ConfigXml = "<Config />", XmlRequest = "<Oven>On</Oven>" };
        Assert.Equal("", performer.DoSendReceive(new SendReceiveCommand("AS", SendReceiveCommandType.UCCommand, command.ToXmlString()).GetCommandXml()));
        Assert.IsType<Sampler>(Detector.Last);
        Assert.Equal(new[] { "SetConfigSettings", "Direct:<Oven>On</Oven>", "Dispose" }, Detector.Last.Seen);
    }

    // One sample run on the engine's thread: the units are prepared and loaded with the method,
    // the host's ready goes up, the run starts on the units, the remote start follows the pre-run,
    // the trace is acquired to its end, acquisition completes and the engine is idle again.
    [Fact]
    public void SampleEngine_RunsASampleOnTheUnitsAndAcquiresItsTrace()
    {
        Detector[] m;
        var host = new Host(Chrom);
        var engine = new Engine(Controls(Package(), out m, Module(GC0, "<Config><Points>2</Points></Config>")), host);
        engine.Connect();
        var samples = new SampleEngine(engine, host, 5, true, _logger);
        samples.SetInputPorts(host);
        List<string> calls, events;
        samples.StartEngine();
        try
        {
            RunToIdle(samples, Sample("S1", 1, Method(Device(GC0, "Oven=100")), "AOC", "3", ERemotePortLineNo.Line1));
            calls = m[0].Seen;
            events = host.Events;
        }
        finally { samples.StopEngine(); }

        Assert.Equal(new[] { "InitializeDeviceForRun", "Download:<M><Oven>100</Oven></M>", "Runtime:1.5", "SystemIsReadyForRun", "StartRun", "RunHasBeenTriggered", "AcquisitionIsComplete" },
            calls.Skip(2));
        Assert.Equal(new[] { "Delay:False", "Delay:True", "ClearRemoteStart:Line1", "Ready:True", "RemoteStart:Line1", "Injected:AOC", "Data:1=11", "Data:1=12", "NoMoreData", "Delay:False" },
            events);
    }

    // A full-sequence schedule of two samples run by the driver's event actions: the whole
    // sequence is locked, the first run waits for the unit and starts its full-sequence mode with
    // both methods and the sequence table, each run starts without a method download, and the
    // sequence ends normally once the last sample has ended.
    [Fact]
    public void DriverActionOnEvent_RunsAFullSequenceAndEndsItAfterTheLastSample()
    {
        Detector[] m;
        var host = new Host();
        var engine = new Engine(Controls(Package(), out m, Module(JACK0, "<Config><ReadyAfter>2</ReadyAfter></Config>")), host);
        engine.Connect();
        var samples = new SampleEngine(engine, host, 5, true, _logger);
        samples.SetInputPorts(host);
        var sequence = new Sequence(engine, _logger);
        var actions = new DriverActionOnEvent(engine, host, samples, sequence, null, engine.State, host);
        var locks = new SequenceLock("1");
        sequence.ScheduleSequence(locks, new List<SampleEntry> {
            Sample("S1", 1, Method(Device(JACK0, "Oven=100", false, true, EMethodOverlap.None, AOC)), "AOC", "1"),
            Sample("S2", 2, Method(Device(JACK0, "Oven=120", false, true, EMethodOverlap.None, AOC)), "AOC", "2") });
        Assert.Equal(new[] { "All" }, locks.Locks);

        List<string> calls;
        samples.StartEngine();
        try
        {
            for (int i = 0; i < 2; i++)
            {
                actions.ExecuteSequenceRun("1", samples, false);
                WaitUntil(() => samples.CanRunSample);
                actions.Sampleend();
            }
            calls = m[0].Seen;
        }
        finally { samples.StopEngine(); }

        string[] run = { "InitializeDeviceForRun", "Runtime:1.5", "SystemIsReadyForRun", "StartRun", "RunHasBeenTriggered", "AcquisitionIsComplete" };
        Assert.Equal(new[] { "StartFullSequence", "Method:1:<M><Oven>100</Oven></M>:S1", "Method:2:<M><Oven>120</Oven></M>:S2", "Sequence:0/1,1/2" }
            .Concat(run).Concat(run).Concat(new[] { "EndFullSequence:NormalCompletion" }), calls.Skip(2));
        Assert.Equal(2, host.Events.Count(e => e == "Manual:False"));
    }

    // The system check runs the units' checks in turn from the status polls: the first unit's
    // check starts and runs with its progress (the time left is its rest plus the later units'
    // whole time), hands in its report and zeroes its counter when done, then the next unit's
    // check starts; after the last, the reports are merged once.
    [Fact]
    public void CMSystemCheck_RunsTheUnitsChecksInTurnAndMergesTheirReports()
    {
        Detector[] m;
        var controls = Controls(Package(), out m, Module(GC0, "<Config><Model>GC</Model></Config>"), Module(AS1, "<Config><Model>AS</Model></Config>"));
        var merge = new CheckItem("<merge/>");
        merge.Args.SetResourceProperty(new UCKeyValueCollection("ReportList").GetInterface());
        merge.Args.SetResourceProperty(new UCKeyValueString("Performer", "").GetInterface());
        Func<UCIFUniqueID, CheckItem, CMSystemCheckUnit> unit = (id, merging) => new CMSystemCheckUnit(id, controls, new StatusFactory(),
            new CheckItem("<start/>"), new CheckItem("<stop/>"), new CheckItem("<result/>"), new CheckItem("<zero/>"), merging);
        var check = new CMSystemCheck(new List<CMSystemCheckUnit> { unit(GC0, merge), unit(AS1, null) });
        check.SetPerformer("Analyst");

        check.Start();
        Assert.Equal(ESystemCheckRunState.StartTriggered, check.RunState);
        m[0].Progress(40);
        check.UpdateStatus();
        Assert.Equal(new object[] { ESystemCheckRunState.Running, 20, 16.0 }, new object[] { check.RunState, check.ProgressRate, check.GetTimeState(CMSystemCheck.TimeStatus.Remain) });
        m[0].Progress(100);
        check.UpdateStatus();
        Assert.Equal(new object[] { ESystemCheckRunState.StartTriggered, 50 }, new object[] { check.RunState, check.ProgressRate });
        m[1].Progress(100);
        check.UpdateStatus();
        check.UpdateStatus();
        check.UpdateStatus();

        Assert.Equal(ESystemCheckRunState.Idle, check.RunState);
        Assert.Equal(new[] { "Request:<start/>", "Request:<result/>", "Request:<zero/>", "Request:<merge/>" }, m[0].Seen.Where(c => c.StartsWith("Request")));
        Assert.Equal(new[] { "Request:<start/>", "Request:<result/>", "Request:<zero/>" }, m[1].Seen.Where(c => c.StartsWith("Request")));
        Assert.Equal("GC:<merge/>", check.GetMergedReportInfo("Report"));
        IUCKeyValue reports, performer;
        merge.Args.GetResourceProperty("ReportList", out reports);
        merge.Args.GetResourceProperty("Performer", out performer);
        Assert.Equal(2, ((IUCKeyValueCollection)reports).Entries.Length);
        Assert.Equal("Analyst", ((IUCKeyValueString)performer).Value);
    }

    // ---- rules and error paths ----

    // A unit that fails is logged and the others are still served; a unit without a method in the
    // system method and a full-sequence-download unit get no download; requests to an unknown unit
    // answer empty; only the ready-for-run broadcast lets a unit's exception through.
    [Fact]
    public void ControlIFCollection_FailingOrUnconcernedUnits_AreLoggedAndSkipped()
    {
        Detector[] m;
        var jack = new UCIFUniqueID("JACK", 2);
        var controls = Controls(Package(), out m, Module(GC0, "<Config><Fail>InitializeDevice</Fail></Config>"),
            Module(AS1, "<Config><Fail>SystemIsReadyForRun</Fail></Config>"), Module(jack, "<Config />"));

        Assert.False(controls.ConnectAll());
        Assert.True(Logged("Warn", "GC0 Failed to connect."));
        Assert.Contains("InitializeDevice", m[1].Seen);

        controls.Download(Method(Device(GC0, "Oven=100"), Device(jack, "Oven=90", false, true)), UCDownloadInformarion.ForNormalRun());
        Assert.Contains("Download:<M><Oven>100</Oven></M>", m[0].Seen);
        Assert.True(Logged("Warn", "AS1 No DevcieMethodInfo found."));
        Assert.DoesNotContain(m[2].Seen, c => c.StartsWith("Download"));

        Assert.Equal("", controls.ExecuteRequestResponse(new UCIFUniqueID("HS", 3), "<Status/>"));
        Assert.Throws<UCControlException>(() => controls.SystemIsReadyForRunAll());
        Assert.DoesNotContain("SystemIsReadyForRun", m[2].Seen);
    }

    // The full-sequence units are polled until each is ready; a unit whose timeout is below one
    // poll step fails the wait at once, a stop request ends it as failed, and with no such unit
    // there is nothing to wait for.
    [Fact]
    public void WaitReadyToFullSequence_PollsUntilReady_FailsOnTimeoutOrStop()
    {
        Detector[] m;
        string key = Package();
        Assert.True(Controls(key, out m, Module(GC0, "<Config />")).WaitReadyToFullSequence());
        Assert.True(Controls(key, out m, Module(JACK0, "<Config><ReadyAfter>3</ReadyAfter></Config>")).WaitReadyToFullSequence());
        Assert.False(Controls(key, out m, Module(JACK0, "<Config><ReadyAfter>3</ReadyAfter><Timeout>0</Timeout></Config>")).WaitReadyToFullSequence());

        var waiting = Controls(key, out m, Module(JACK0, "<Config><ReadyAfter>1000</ReadyAfter></Config>"));
        Task<bool> wait = Task.Run(() => waiting.WaitReadyToFullSequence());
        Thread.Sleep(300);
        waiting.StopWaitReadyToFullSequence();
        Assert.True(wait.Wait(2000));
        Assert.False(wait.Result);
    }

    // During a full-sequence injection the units that run the sequence themselves are not asked
    // for run completion, for that injection's first check only; outside it they are asked.
    [Fact]
    public void IsDeviceRunCompleteAll_SkipsFullSequenceUnitsOnceAfterAFullSequenceInjection()
    {
        Detector[] m;
        var controls = Controls(Package(), out m, Module(JACK0, "<Config />"));
        SystemMethodInfo method = Method(Device(JACK0, "Oven=100", false, true, EMethodOverlap.None, AOC));

        controls.PerformInjection(Sample("S1", 1, method, "AOC", "1"));
        Assert.True(controls.IsDeviceRunCompleteAll());
        Assert.False(controls.IsDeviceRunCompleteAll());
        controls.StartRunAll(Sample("S2", 2, method, "Manual", "1"));
        Assert.False(controls.IsDeviceRunCompleteAll());
    }

    // The unified state follows the units' reports: a connect completes on an online report only,
    // losing an online unit is told to the host once, reports of unknown units are ignored; the
    // run is started on injecting or run, running on run, and these clear on the first trigger
    // after idle; a unit's log error reaches the host at its level, a stopped run with the dialog.
    [Fact]
    public void UnifiedControlState_FollowsTheUnitsReports()
    {
        Detector[] m;
        var host = new Host();
        var engine = new Engine(Controls(Package(), out m, Module(GC0, "<Config />")), host);
        UnifiedControlState state = engine.State;

        state.SetDDKConnectionStateAll(DDKConnectionState.Connecting);
        state.SetUCConnectionState(GC0, EDeviceConnectionStates.eOffline);
        Assert.False(state.IsDDKConnected());
        state.SetUCConnectionState(GC0, EDeviceConnectionStates.eOnline);
        Assert.True(state.IsDDKConnected());
        Assert.False(state.IsReadyForRun());
        state.SetDDKRunStateAll(DDKRunState.RunTriggered);
        Assert.True(state.IsReadyForRun());
        state.SetUCConnectionState(new UCIFUniqueID("HS", 9), EDeviceConnectionStates.eOffline);
        state.SetUCConnectionState(GC0, EDeviceConnectionStates.eOffline);
        state.SetUCConnectionState(GC0, EDeviceConnectionStates.eNotInitialized);
        Assert.False(state.IsDDKConnected());
        Assert.Equal(new[] { "Lost" }, host.Events);

        state.SetUCRunState(GC0, EDeviceRunStates.eRInjecting);
        Assert.Equal(new[] { true, false }, new[] { state.IsInActualStarted(), state.IsInActualRunning() });
        state.SetDDKRunStateAll(DDKRunState.Running);
        state.SetUCRunState(GC0, EDeviceRunStates.eRRun);
        Assert.Equal(new[] { true, true }, new[] { state.IsInActualStarted(), state.IsInActualRunning() });
        state.SetDDKRunStateAll(DDKRunState.Idle);
        state.SetDDKRunStateAll(DDKRunState.RunTriggered);
        Assert.Equal(new[] { false, false }, new[] { state.IsInActualStarted(), state.IsInActualRunning() });

        m[0].RaiseLogError(ELogErrorCodes.eLogAndUserStoppedCurrentRun, "Stopped by the user");
        m[0].RaiseLogError(ELogErrorCodes.eLogAndAbortSequence, "Column broken");
        Assert.Equal(new[] { "Warning:Stopped by the user:True", "Abort:Column broken:False" }, host.Events.Skip(1));
    }

    // Whether a run may overlap into the next: a full-sequence-download unit always allows it, a
    // unit with neither overlap nor full sequence configured allows it, a unit configured for
    // overlap needs its method's overlap enabled; the next run must hold the same method for each
    // of this run's units (extra units in it don't matter). Full-sequence download turns
    // per-injection overlap off.
    [Fact]
    public void CanOverlap_FollowsTheUnitsConfigurationAndTheNextRunsMethods()
    {
        SystemMethodInfo plain = Method(Device(GC0, "Oven=100"));
        Assert.True(plain.CanOverlap(Method(Device(GC0, "Oven=100"), Device(AS1, "Rinse=2"))));
        Assert.False(plain.CanOverlap(Method(Device(GC0, "Oven=120"))));
        Assert.False(plain.CanOverlap(Method(Device(AS1, "Oven=100"))));
        Assert.False(Method(Device(GC0, "Oven=100", true)).CanOverlap(Method(Device(GC0, "Oven=100", true))));

        SystemMethodInfo enabled = Method(Device(GC0, "Oven=100", true, false, EMethodOverlap.Enabled, AOC));
        Assert.True(enabled.CanOverlap(Method(Device(GC0, "Oven=100", true, false, EMethodOverlap.Enabled, AOC))));
        Assert.True(enabled.IsNextInjectionOverlap());
        Assert.Equal(new[] { true, false }, new[] { enabled.IsNextOverlapInjection(AOC.ToList()), enabled.IsNextOverlapInjection(new List<string> { "Manual" }) });

        SystemMethodInfo full = Method(Device(GC0, "Oven=100", false, true, EMethodOverlap.Disabled, AOC), Device(AS1, "Rinse=2", true, false, EMethodOverlap.Enabled));
        Assert.True(full.CanOverlap(full.Clone()));
        Assert.False(full.IsNextInjectionOverlap());
        Assert.Equal(new[] { true, false }, new[] { full.IsFullSequenceInjection(AOC.ToList()), full.IsFullSequenceInjection(new List<string> { "Manual" }) });
    }

    // A method whose conversion fails is invalid, has no overlap mode and logs why; merging two
    // methods keeps this side's value for a shared property and adds the other's new ones.
    [Fact]
    public void MethodValues_FailedConversionIsInvalid_MergeKeepsThisSidesValues()
    {
        MethodValues bad = Values(GC0, EMethodOverlap.Enabled, "Bad=1");
        Assert.False(bad.IsValid());
        Assert.Equal(MethodOverlapModes.None, bad.GetMethodOverlapModes());
        Assert.True(Logged("Info", "Bad value"));

        MethodValues merged = Values(GC0, EMethodOverlap.Enabled, "Oven=150").CreateMerged(Values(GC0, EMethodOverlap.Disabled, "Oven=100", "Flow=2"));
        Assert.Equal("<M><Oven>150</Oven><Flow>2</Flow></M>", merged.GetMethodXML());
        Assert.Equal(MethodOverlapModes.Enabled, merged.GetMethodOverlapModes());
    }

    // A simultaneous injection: the first instrument's sample waits for the other's, which takes
    // it in (the waiting side's injectors first, its own target first, both remote lines, the
    // units of both methods), and only the merged sample goes to the engine; an instrument with no
    // schedule runs nothing.
    [Fact]
    public void ExecuteSequence_SimultaneousSamples_AreMergedIntoOneRun()
    {
        var engine = new Engine(new ControlIFCollection(_logger), new Host());
        var samples = new SampleEngine(engine, new Host(), 5, true, _logger);
        var sequence = new Sequence(engine, _logger);
        SampleEntry a = Sample("A1", 1, Method(Device(GC0, "Oven=100"), Device(AS1, "Rinse=2")), "AOC1", "1", ERemotePortLineNo.Line1);
        SampleEntry b = Sample("B1", 1, Method(Device(GC0, "Oven=150")), "AOC2", "7", ERemotePortLineNo.Line2);
        sequence.ScheduleSequence(new SequenceLock("1"), new List<SampleEntry> { a });
        sequence.ScheduleSequence(new SequenceLock("2"), new List<SampleEntry> { b });

        Assert.True(sequence.ExecuteSequence("1", samples, true));
        Assert.True(samples.CanRunSample);
        Assert.True(sequence.ExecuteSequence("2", samples, false));
        Assert.False(samples.CanRunSample);
        Assert.Equal(new[] { "1", "7" }, b.InjectionInfo.Injectors.Select(i => i.Injection.InjectionVial));
        Assert.Equal(new[] { "AOC2", "AOC1" }, b.GetTargetInjectorTypeIDs());
        Assert.Equal(new List<ERemotePortLineNo> { ERemotePortLineNo.Line2, ERemotePortLineNo.Line1 }, b.RemotePortList);
        Assert.True(b.SystemMethodInfo.IsMerged);
        Assert.Equal(new[] { "GC0", "AS1" }, b.SystemMethodInfo.GetAllMethodXML().Select(p => p.Key.GetUniqueIDString()));

        Assert.False(sequence.ExecuteSequence("3", samples, false));
        Assert.True(Logged("Warn", "3 Not found sequence:"));
    }

    // Next injections are linked only between samples whose methods overlap; the next sample is
    // locked only while the current one overlaps into a linked next injection; the cursor moves
    // on even when the engine refuses a second queued sample.
    [Fact]
    public void Sequence_LinksAndLocksOnlyOverlappingSamples()
    {
        var engine = new Engine(new ControlIFCollection(_logger), new Host());
        var samples = new SampleEngine(engine, new Host(), 5, true, _logger);
        var sequence = new Sequence(engine, _logger);
        Func<string, SystemMethodInfo> overlapping = v => Method(Device(GC0, v, true, false, EMethodOverlap.Enabled, AOC));
        SampleEntry a = Sample("A", 1, overlapping("Oven=100"), "AOC", "1");
        SampleEntry b = Sample("B", 2, overlapping("Oven=100"), "AOC", "2");
        SampleEntry c = Sample("C", 3, overlapping("Oven=200"), "AOC", "3");
        var locks = new SequenceLock("1");
        sequence.ScheduleSequence(locks, new List<SampleEntry> { a, b, c });

        Assert.Equal("2", a.InjectionInfo.Injectors[0].NextInjection.InjectionVial);
        Assert.Null(b.InjectionInfo.Injectors[0].NextInjection);
        sequence.LockNextSample("1");
        Assert.Equal(new[] { "Next" }, locks.Locks);

        Assert.True(sequence.ExecuteSequence("1", samples, false));
        Assert.True(sequence.ExecuteSequence("1", samples, false));
        Assert.True(Logged("Error", "is still running"));
        sequence.LockNextSample("1");
        Assert.Single(locks.Locks);
    }

    // Changing a running sequence cuts the queue at the first sample numbered from the change on
    // and appends the new samples; the full-sequence table numbers only the samples that have a
    // method for the unit, contiguously.
    [Fact]
    public void SampleEntries_ChangeCutsFromTheNumber_DownloadTableSkipsSamplesWithoutTheUnit()
    {
        SystemMethodInfo gc = Method(Device(GC0, "Oven=100"));
        var entries = new SampleEntries("1", new List<SampleEntry> {
            Sample("S1", 1, gc, "AOC", "1"), Sample("S2", 2, Method(Device(AS1, "Rinse=1")), "AOC", "2"), Sample("S3", 3, gc, "AOC", "3") });
        Assert.Equal(new[] { "0/1", "1/3" }, entries.CreateSequenceForDownloadAll(GC0).SequenceEntries.Select(e => e.LineNumber + "/" + e.MethodId));

        entries.MoveOnToNext();
        entries.ChangeSamples(new List<SampleEntry> { Sample("N3", 3, gc, "AOC", "9"), Sample("N4", 4, gc, "AOC", "8") }, 2);
        Assert.Equal(new[] { "N3", "N4" }, new[] { entries.GetCurent().ID, entries.GetNext().ID });
        entries.MoveOnToNext();
        entries.MoveOnToNext();
        entries.MoveOnToNext();
        Assert.False(entries.Remained());
        Assert.Null(entries.GetCurent());
    }

    // The pre-sequence phase initializes and runs the units' phase and waits for it, and marks the
    // sequence executing (a full-sequence schedule may then not change) until the post phase has
    // run; a phase a unit never completes ends on abort.
    [Fact]
    public void SequencePhases_WaitForTheUnits_AndEndOnAbort()
    {
        Detector[] m;
        var engine = new Engine(Controls(Package(), out m, Module(JACK0, "<Config />")), new Host());
        var sequence = new Sequence(engine, _logger);
        sequence.ScheduleSequence(new SequenceLock("1"), new List<SampleEntry> {
            Sample("S1", 1, Method(Device(JACK0, "Oven=1", false, true, EMethodOverlap.None, AOC)), "AOC", "1") });

        sequence.PerformPreSequencePhase();
        Assert.False(sequence.CanChangeSequence());
        sequence.PerformPostSequencePhase();
        Assert.True(sequence.CanChangeSequence());
        Assert.Equal(new[] { "InitPre", "Pre", "InitPost", "Post" }, m[0].Seen.Skip(1));

        m[0].PhaseDone = false;
        Task pre = Task.Run(() => sequence.PerformPreSequencePhase());
        WaitUntil(() => m[0].Seen.Count(c => c == "Pre") == 2);
        Assert.True(sequence.Busy);
        sequence.Abort();
        Assert.True(pre.Wait(5000));
        Assert.False(sequence.Busy);
        Assert.True(Logged("Error", "Sequence run is aborted while pre sequence phase."));
    }

    // A channel's acquisition ends once both the end request and its trace's end have come, in
    // either order; a channel created off counts as ended.
    [Fact]
    public void AcquisitionInfo_EndsAfterBothTheRequestAndTheTraceEnd()
    {
        var early = new AcquisitionInfo(Chrom, true, null);
        early.RequestEndAcq();
        Assert.True(early.AcquisitionFlag);
        early.SetEndOfTraceData();
        Assert.False(early.AcquisitionFlag);

        var late = new AcquisitionInfo(Chrom, true, null);
        late.SetEndOfTraceData();
        Assert.True(late.AcquisitionFlag);
        late.RequestEndAcq();
        Assert.False(late.AcquisitionFlag);

        Assert.True(new AcquisitionInfo(Chrom, false, null).IsEndOfTraceData);
    }

    // A unit not initialized within the timeout fails the start: nothing is loaded or started,
    // the never-armed acquisition is closed, and the engine is idle again.
    [Fact]
    public void SampleEngine_UnitNotInitializedInTime_DropsTheSample()
    {
        Detector[] m;
        var host = new Host(Chrom);
        var engine = new Engine(Controls(Package(), out m, Module(GC0, "<Config><NotInitialized /></Config>")), host);
        var samples = new SampleEngine(engine, host, 0, true, _logger);
        samples.SetInputPorts(host);
        List<string> calls;
        samples.StartEngine();
        try
        {
            RunToIdle(samples, Sample("S1", 1, Method(Device(GC0, "Oven=100")), "AOC", "3"));
            calls = m[0].Seen;
        }
        finally { samples.StopEngine(); }

        Assert.Equal(new[] { "SetConfigSettings", "InitializeDeviceForRun", "AcquisitionIsComplete" }, calls);
        Assert.True(Logged("Error", "IsDeviceInitializedForRun() returned false for more than 0 sec"));
        Assert.True(Logged("Warn", "Failed to run the sample."));
        Assert.Contains("NoMoreData", host.Events);
    }

    // An abort while the engine waits for the host's injection: the units are told once, the run
    // never started is closed at once, and the engine is idle again.
    [Fact]
    public void SampleEngine_AbortWhileWaitingForTheInjection_EndsTheRunAtOnce()
    {
        Detector[] m;
        var host = new Host(Chrom);
        var engine = new Engine(Controls(Package(), out m, Module(GC0, "<Config />")), host);
        var samples = new SampleEngine(engine, host, 5, true, _logger);
        samples.SetInputPorts(host);
        samples.WaitForChromeleon = true;
        List<string> calls, events;
        samples.StartEngine();
        try
        {
            samples.SetRunSample(Sample("S1", 1, Method(Device(GC0, "Oven=100")), "AOC", "3"));
            WaitUntil(() => host.Events.Contains("Ready:True"));
            samples.AbortRun();
            WaitUntil(() => samples.CanRunSample);
            calls = m[0].Seen;
            events = host.Events;
        }
        finally { samples.StopEngine(); }

        Assert.Equal(new[] { "InitializeDeviceForRun", "Download:<M><Oven>100</Oven></M>", "Runtime:1.5", "AbortRun", "AcquisitionIsComplete" }, calls.Skip(1));
        Assert.Equal(new[] { "NoMoreData", "Delay:False" }, events.SkipWhile(e => e != "Ready:True").Skip(1));
    }

    // Send/receive answers empty when there is nothing to do or the module fails: an empty input,
    // no package, a module failing on its settings (a warning), a module the package doesn't hold
    // (fatal); a failed autoconfiguration comes back as a result carrying the error.
    [Fact]
    public void SendReceivePerformer_Failures_AnswerEmptyOrAnErrorResult()
    {
        var performer = new SendReceivePerformer(Package(), _logger);
        string request = SendReceiveCommand.CreateRequestResponseCommand("GC", "<Config />", "<Status/>").GetCommandXml();
        Assert.Equal("", performer.DoSendReceive(""));
        Assert.Equal("", new SendReceivePerformer("", _logger).DoSendReceive(request));
        Assert.Equal("", performer.DoSendReceive(SendReceiveCommand.CreateRequestResponseCommand("GC", "<Config><Fail>SetConfigSettings</Fail></Config>", "<Status/>").GetCommandXml()));
        Assert.True(Logged("Warn", "SetConfigSettings failed"));
        Assert.Equal("", performer.DoSendReceive(SendReceiveCommand.CreateRequestResponseCommand("HS", "<Config />", "<Status/>").GetCommandXml()));
        Assert.True(Logged("Fatal", "Object reference"));

        var failed = new AutoConfigResult(performer.DoSendReceive(SendReceiveCommand.CreateAutoConfigCommand("<Info />").GetCommandXml()));
        Assert.False(failed.IsSuccess());
        Assert.Equal("No instrument answered", failed.GetErrorMessage());
    }

    // A unit's check moves by its progress: a start runs on the first progress, a run waits for
    // its report at 100, a cancel ends at 0 or 100, and a waiting report is left as it is.
    [Fact]
    public void UCSystemCheckStatus_MovesTheUnitStateByProgress()
    {
        Func<int, CMSystemCheckState, CMSystemCheckState> next = (p, s) => new UCSystemCheckStatus(5, 1, p).GetNewState(s);
        Assert.Equal(new[] { CMSystemCheckState.WaitForRun, CMSystemCheckState.Running, CMSystemCheckState.Running, CMSystemCheckState.WaitForReport },
            new[] { next(0, CMSystemCheckState.WaitForRun), next(1, CMSystemCheckState.Ready), next(99, CMSystemCheckState.Running), next(100, CMSystemCheckState.Running) });
        Assert.Equal(new[] { CMSystemCheckState.WaitForCanceled, CMSystemCheckState.Ready, CMSystemCheckState.Ready, CMSystemCheckState.WaitForReport },
            new[] { next(50, CMSystemCheckState.WaitForCanceled), next(0, CMSystemCheckState.WaitForCanceled), next(100, CMSystemCheckState.WaitForCanceled), next(0, CMSystemCheckState.WaitForReport) });
    }

    // A run abort from Chromeleon reaches the modules also when no system check is set (after a
    // disconnect).
    [Fact]
    public void DriverActionOnEvent_AbortRunWithoutSystemCheckAbortsTheRun()
    {
        Detector[] m;
        var host = new Host();
        var engine = new Engine(Controls(Package(), out m, Module(JACK0, "<Config />")), host);
        var samples = new SampleEngine(engine, host, 5, true, _logger);
        var actions = new DriverActionOnEvent(engine, host, samples, new Sequence(engine, _logger), null, engine.State, host);

        actions.AbortRun();

        Assert.Contains("AbortRun", m[0].Seen);
    }

    // Stopping after the current sample ends the sequence as aborted and stops the run only where
    // the sequence has nothing it would overlap into; a clock stop aborts only an online (manual)
    // run, and both clear the manual acquisition.
    [Fact]
    public void DriverActionOnEvent_StopAndClockStop_AbortOnlyWhereTheyMust()
    {
        Detector[] m;
        var host = new Host();
        var engine = new Engine(Controls(Package(), out m, Module(JACK0, "<Config />")), host);
        var samples = new SampleEngine(engine, host, 5, true, _logger);
        var sequence = new Sequence(engine, _logger);
        var actions = new DriverActionOnEvent(engine, host, samples, sequence, null, engine.State, host);
        sequence.ScheduleSequence(new SequenceLock("1"), new List<SampleEntry> {
            Sample("S1", 1, Method(Device(JACK0, "Oven=1")), "AOC", "1"), Sample("S2", 2, Method(Device(JACK0, "Oven=2")), "AOC", "2") });

        actions.BatchStoppedAfterCurrentSample();
        Assert.Equal("EndFullSequence:SequenceAborted", m[0].Seen.Last());
        sequence.Clear();
        actions.BatchStoppedAfterCurrentSample();
        Assert.Equal(new[] { "EndFullSequence:SequenceAborted", "AbortRun" }, m[0].Seen.Skip(m[0].Seen.Count - 2));

        actions.ClockStop();
        Assert.Equal(1, m[0].Seen.Count(c => c == "AbortRun"));
        actions.ExecuteManualRun(Method(Device(JACK0, "Oven=1")));
        Assert.True(engine.State.IsPreview());
        actions.ClockStop();
        Assert.Equal(2, m[0].Seen.Count(c => c == "AbortRun"));
        Assert.False(engine.State.IsPreview());
        Assert.Equal(new[] { "Manual:False", "Manual:True", "Manual:False" }, host.Events.Where(e => e.StartsWith("Manual")));
    }

    // The status thread polls the device control until it is disposed, then marks the device
    // disconnected and publishes a last status; an exception in a poll ends the polling for good.
    [Fact]
    public void StatusEngine_PollsUntilDisposed_AndStopsOnAnException()
    {
        var host = new Host();
        var status = new StatusEngine("Status", host, null, _logger);
        WaitUntil(() => host.Updates >= 2);
        status.Dispose();
        int updates = host.Updates;
        Assert.Equal("Disconnected@" + (updates - 1), host.Events.Last());

        var failing = new Host { OnUpdate = () => { throw new InvalidOperationException("bus error"); } };
        var stopped = new StatusEngine("Status", failing, null, _logger);
        WaitUntil(() => Logged("Error", "An exception occurred in the driver's status thread."));
        Thread.Sleep(1500);
        Assert.Equal(1, failing.Updates);
        Assert.True(Logged("Fatal", "Exception in status thread"));
        stopped.Dispose();
        Assert.Equal(updates, host.Updates);
    }

    // ---- modules the package definition names; UCCreator creates them from this assembly ----

    // A GC unit: reports its connection and run states, gives one point per read of a trace and
    // ends the trace after <Points> reads; <Fail> names a call that throws, <Model> answers requests.
    public class Detector : IUCControlRun, IUCControlChromTraces, IUCControlAuxTraces, IUCControlDeviceControl,
        IUCControlPreSequencePhase, IUCControlPostSequencePhase, IUCControlDeviceGroupRuntime, IUCResourcesProvider, IDisposable
    {
        public static Detector Last;
        public readonly List<string> Calls = new List<string>();
        public XElement Settings = new XElement("Config");
        public bool PhaseDone = true;
        public readonly Resources Status = new Resources(new UCKeyValueInt("Progress", 0).GetInterface());
        protected bool RunComplete;
        private readonly Dictionary<int, int> _reads = new Dictionary<int, int>();

        public Detector() { Last = this; }

        public event LogErrorEventHandler LogError;
        public event DeviceNotificationEventHandler DeviceNotification;
        public event DriverRequestEventHandler DriverRequest;
        public event ReadyStateEventHandler SetDeviceReadyState;
        public event ErrorStateEventHandler SetDeviceErrorState;
        public event ConnectionStateEventHandler SetDeviceConnectionState;
        public event RunStateEventHandler SetDeviceRunState;

        public List<string> Seen { get { lock (Calls) return Calls.ToList(); } }

        protected void Call(string name)
        {
            lock (Calls) Calls.Add(name);
            if ((string)Settings.Element("Fail") == name.Split(':')[0])
                throw new UCControlException(UCControlException.UCActions.LogWarningMessage, name + " failed");
        }

        public void RaiseLogError(ELogErrorCodes code, string message) { LogError(code, message, message); }

        public void SetConnectionInfo(IUCConnectionInfo connectionInfo) { }
        public void SetConfigSettings(string xml) { Settings = XElement.Parse(xml); Call("SetConfigSettings"); }
        public void InitializeDevice() { Call("InitializeDevice"); SetDeviceConnectionState?.Invoke(EDeviceConnectionStates.eOnline); }
        public void DownloadConfigSettings(string xml) { }
        public void TerminateDevice() { Call("TerminateDevice"); SetDeviceConnectionState?.Invoke(EDeviceConnectionStates.eNotInitialized); }
        public virtual void StartRun() { Call("StartRun"); RunComplete = false; SetDeviceRunState?.Invoke(EDeviceRunStates.eRRun); }
        public void AbortRun() { Call("AbortRun"); SetDeviceRunState?.Invoke(EDeviceRunStates.eRIdle); }
        public void SetInstrumentInfo(string tempPath, string instID) { }
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags flags) { Call("InitializeDeviceForRun" + (flags.Preview ? ":Preview" : "")); }
        public bool IsDeviceInitializedForRun() { return Settings.Element("NotInitialized") == null; }
        public void DownloadSettings(string method, IUCDownloadInfo downloadInfo) { Call("Download:" + method); }
        public EDeviceReadyForInjection IsDeviceReadyForInjection() { return EDeviceReadyForInjection.eDeviceReady; }
        public void SystemIsReadyForRun() { Call("SystemIsReadyForRun"); }
        public void RunHasBeenTriggered() { Call("RunHasBeenTriggered"); }
        public void AcquisitionIsComplete() { Call("AcquisitionIsComplete"); RunComplete = true; }
        public virtual bool IsDeviceRunComplete() { return RunComplete; }

        private void Read(int trace, out double[] time, out double[] data, out bool end)
        {
            int n;
            lock (_reads) { _reads.TryGetValue(trace, out n); _reads[trace] = ++n; }
            time = new double[] { n };
            data = new double[] { trace * 10 + n };
            end = n >= ((int?)Settings.Element("Points") ?? 1);
        }

        public void GetChromTraceData(int trace, out double[] time, out double[] data, out IUCChromTraceDataInfo info)
        {
            bool end;
            Read(trace, out time, out data, out end);
            info = new UCChromTraceDataInfo(end);
        }
        public void GetChromTraceDataStartOffset(int trace, out double offsetTime) { offsetTime = 0; }
        public void SetCollectAuxTraceInfo(int traceNum, double auxRunTime) { }
        public void GetAuxTraceData(int trace, out double[] time, out double[] data, out IUCAuxTraceDataInfo info)
        {
            bool end;
            Read(trace, out time, out data, out end);
            info = new UCAuxTraceDataInfo(end);
        }

        public void DoDirectControl(string xml) { Call("Direct:" + xml); }
        public void DoRequestResponse(string request, out string response)
        {
            Call("Request:" + request);
            if (request == "<zero/>") Progress(0);
            response = (string)Settings.Element("Model") + ":" + request;
        }
        public void Progress(int percent) { Status.SetResourceProperty(new UCKeyValueInt("Progress", percent).GetInterface()); }
        public void GetResourceInterface(string id, out IUCResources resources) { resources = id == "status" ? Status : null; }

        public void InitializeDeviceForPreSequencePhase() { Call("InitPre"); }
        public bool IsDeviceInitializedForPreSequencePhase() { return true; }
        public void PerformPreSequencePhase() { Call("Pre"); }
        public bool IsPreSequencePhaseComplete() { return PhaseDone; }
        public void InitializeDeviceForPostSequencePhase() { Call("InitPost"); }
        public bool IsDeviceInitializedForPostSequencePhase() { return true; }
        public void PerformPostSequencePhase() { Call("Post"); }
        public bool IsPostSequencePhaseComplete() { return PhaseDone; }
        public void SetDeviceRuntime(double runtime) { Call("Runtime:" + runtime); }
        public void Dispose() { Call("Dispose"); }
    }

    // An autosampler: injects the vials of its injectors.
    public class Sampler : Detector, IUCControlAutosampler
    {
        public void PerformInjection(IUCInjectionInfo info) { Call("Inject:" + string.Join(",", info.Injectors.Select(i => i.Injection.InjectionVial))); }
        public void PerformPretreatInjection(IUCInjectionInfo info) { }
        public void DownloadPretreatSettings(string xml) { }
    }

    // A unit that runs the whole sequence itself once it is ready (after <ReadyAfter> polls): it is
    // never complete for a single run.
    public class SequenceUnit : Detector, IUCControlFullSequence, IGCControlFullSequence
    {
        private int _polls;
        public override bool IsDeviceRunComplete() { return false; }
        public int WaitStartTimeoutSec { get { return (int?)Settings.Element("Timeout") ?? 5; } }
        public bool IsReadyToStartFullSequence() { return ++_polls >= ((int?)Settings.Element("ReadyAfter") ?? 1); }
        public void StartFullSequenceMode() { Call("StartFullSequence"); }
        public void EndFullSequenceMode(ESequenceModeEndReason reason) { Call("EndFullSequence:" + reason); }
        public eBeginSequenceUpdateResult BeginSequenceUpdate(int line) { return eBeginSequenceUpdateResult.eSuccess; }
        public void EndSequenceUpdate() { }
        public void AddMethodSettings(int id, string xml, string name) { Call("Method:" + id + ":" + xml + ":" + name); }
        public void AddPretreatSettings(int id, string xml, string name) { }
        public void DownloadSequence(IUCSequence sequence) { Call("Sequence:" + string.Join(",", sequence.SequenceEntries.Select(e => e.LineNumber + "/" + e.MethodId))); }
        public int RequestLockedLineNumber() { return 0; }
    }

    // The package's autoconfiguration: finds the <Device> elements of the info it is given.
    public class Finder : IUCAutoConfigControlIF
    {
        private XElement _info;
        public event DriverRequestEventHandler driverRequest;
        public void SetAutoConfigInfo(string xml) { _info = XElement.Parse(xml); }
        public void GetDeviceInformation(out string[] deviceID, out string[] settings)
        {
            if (!_info.Elements("Device").Any()) throw new InvalidOperationException("No instrument answered");
            deviceID = _info.Elements("Device").Select(d => (string)d.Attribute("id")).ToArray();
            settings = _info.Elements("Device").Select(d => d.Value).ToArray();
        }
    }

    // Resources held by name (what a module's status or a system check item exposes).
    public sealed class Resources : IUCResources
    {
        private readonly Dictionary<string, IUCKeyValue> _values = new Dictionary<string, IUCKeyValue>();
        public Resources(params IUCKeyValue[] values) { values.ToList().ForEach(v => SetResourceProperty(v)); }
        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            lock (_values) return _values.TryGetValue(id, out value) ? UCResourceResult.OK : UCResourceResult.UnknownID;
        }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value) { lock (_values) _values[value.ID] = value; return UCResourceResult.OK; }
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollback, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult CheckResource(string id) { throw new NotSupportedException(); }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { throw new NotSupportedException(); }
    }

    // A system check action of a module's generic interface: executing it sends its request to the
    // module; the answer becomes its report.
    private sealed class CheckItem : IUCGenericItemAction, IUCGenericIFCommonControl, IUCResourcesProvider
    {
        public readonly Resources Args = new Resources();
        private readonly Resources _report = new Resources();
        public CheckItem(string request) { ID = request; }
        public event RequestResponseEventHandler RequestResponse;
        public event DirectControlEventHandler DirectControl;
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        public event ObjectChangedEventHandler Changed;
        public string ID { get; private set; }
        public string Name { get { return ID; } }
        public string Description { get { return ID; } }
        public bool IsCheckStyleItem { get { return false; } }
        public bool Enabled { get { return true; } }
        public EItemCheckState CheckState { get { return EItemCheckState.Unchecked; } }
        public void Execute() { RequestResponse(ID); }
        public void ReturnedRequestResponse(string xml) { _report.SetResourceProperty(new UCKeyValueString("Report", xml).GetInterface()); }
        public void GetResourceInterface(string id, out IUCResources resources) { resources = id == "args" ? Args : id == "system_check_report" ? _report : null; }
    }

    private sealed class StatusFactory : IUCSystemCheckStatusFactory
    {
        public UCSystemCheckStatus Create(IUCResources status)
        {
            IUCKeyValue progress;
            status.GetResourceProperty("Progress", out progress);
            int percent = ((IUCKeyValueInt)progress).Value;
            return new UCSystemCheckStatus(10, (100 - percent) / 10.0, percent);
        }
    }

    private static string Component(string element, Type type)
    {
        return "<" + element + "><RelativeAssemblyPath>" + type.Assembly.Location + "</RelativeAssemblyPath><ClassName>" +
               type.FullName + "</ClassName></" + element + ">";
    }

    // A package as the driver deploys it: KEY_PackageInfo.xml beside the infrastructure assembly.
    private string Package()
    {
        string key = "E" + Guid.NewGuid().ToString("N");
        string folder = Path.Combine(DriverFolder, key);
        Directory.CreateDirectory(folder);
        _folders.Add(folder);
        File.WriteAllText(Path.Combine(folder, "Def.xml"), "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order>" +
            "<ModuleCategory><ID>GC</ID><AutoConfigID>GC-AC</AutoConfigID>" + Component("ControlIF", typeof(Detector)) + "</ModuleCategory>" +
            "<ModuleCategory><ID>AS</ID><AutoConfigID>AS-AC</AutoConfigID>" + Component("ControlIF", typeof(Sampler)) + "</ModuleCategory>" +
            "<ModuleCategory><ID>JACK</ID><AutoConfigID>JACK-AC</AutoConfigID>" + Component("ControlIF", typeof(SequenceUnit)) + "</ModuleCategory>" +
            "<AutoConfig><ID>AC</ID>" + Component("AutoConfigIF", typeof(Finder)) + "</AutoConfig></PackageDefinition>");
        string info = Path.Combine(DriverFolder, key + "_PackageInfo.xml");
        File.WriteAllText(info, "<PackageInfo><PackageDefinition>Def.xml</PackageDefinition><Path>" + folder + "</Path></PackageInfo>");
        _files.Add(info);
        return key;
    }

    // ---- the host side: what the driver's symbols, ports and audit do for the engine ----

    private sealed class Host : ISystemDeviceControl, IInputPortList, IStatusChangeHandler, ILoggingAndSystemAudit, IStatusControl
    {
        private readonly List<string> _events = new List<string>();
        private readonly List<ControlChannelID> _channels;
        private SystemMethodInfo _acquiring;
        public Host(params ControlChannelID[] channels) { _channels = channels.ToList(); }
        public List<string> Events { get { lock (_events) return _events.ToList(); } }
        private void Add(string e) { lock (_events) _events.Add(e); }

        public void SetDelayTermination(bool enabled) { Add("Delay:" + enabled); }
        public void SetTerminationTimeout(int timeout) { Add("Timeout:" + timeout); }
        public void UpdateReadyProperty(bool isReady) { Add("Ready:" + isReady); }
        public void NotifyInjected(List<string> ids) { Add("Injected:" + string.Join(",", ids)); }
        public bool IsAcquisitionIdle() { return true; }
        public void NotifyAcqResults(List<AcquireResult> results) { results.Where(r => r.HasData()).ToList().ForEach(r => Add("Data:" + r.ID.TraceNo + "=" + r.Data[0])); }
        public void SetDataAcquisitionInfos(SystemMethodInfo info) { _acquiring = info; }
        public List<ControlChannelID> GetControlChannelIDs() { return _channels; }
        public void SendNoMoreData() { Add("NoMoreData"); }
        public bool CanUpdateChannelData(SystemMethodInfo info) { return true; }
        public void SetEndOfTraceData(ControlChannelID id) { _acquiring?.GetAcquisitionInfo(id)?.SetEndOfTraceData(); }
        public void SetManualAcqMode(bool isManual) { Add("Manual:" + isManual); }
        public void NotifyRemoteStart(List<ERemotePortLineNo> lines) { Add("RemoteStart:" + string.Join(",", lines)); }
        public void NotifyClearRemoteStart(List<ERemotePortLineNo> lines) { Add("ClearRemoteStart:" + string.Join(",", lines)); }
        public void NotifyLostCommunication() { Add("Lost"); }
        public void NotifyMessage(EAuditLevel level, string message, bool showDialog) { Add(level + ":" + message + ":" + showDialog); }
        public void Execute(EAuditLevel level, string message) { Add("Audit:" + level + ":" + message); }
        public void Execute(EAuditLevel level, string message, Exception ex) { Add("Audit:" + level + ":" + message); }
        public void Trace(string message) { }
        public int Updates;
        public Action OnUpdate = () => { };
        public void UpdateStatus() { Updates++; OnUpdate(); }
        public void NotifyDisconnected() { Add("Disconnected@" + Updates); }
    }

    private sealed class SequenceLock : ISequenceLockControl
    {
        private readonly string _id;
        public readonly List<string> Locks = new List<string>();
        public SequenceLock(string id) { _id = id; }
        public string GetInstrumentID() { return _id; }
        public void LockNextSample() { Locks.Add("Next"); }
        public void LockAllSamples() { Locks.Add("All"); }
    }

    // The control engine as the driver joins it: every request fans out over the configured
    // control interfaces, and the unified state answers the run-state questions.
    private sealed class Engine : IControlEngineSample, IControlEngineSequence
    {
        public readonly ControlIFCollection Controls;
        public readonly UnifiedControlState State;
        public Engine(ControlIFCollection controls, IStatusChangeHandler handler)
        {
            Controls = controls;
            State = new UnifiedControlState(controls.GetIDs(), handler);
            Controls.SetUnifiedState(State);
        }
        public bool Connect() { State.SetDDKConnectionStateAll(DDKConnectionState.Connecting); return Controls.ConnectAll(); }
        public void Disconnect() { State.SetDDKConnectionStateAll(DDKConnectionState.Disconnecting); Controls.DisconnectAll(); }
        public void Terminate() { Disconnect(); Controls.DisposeAll(); }
        public void Download(SystemMethodInfo info, IUCDownloadInfo downloadInfo) { Controls.Download(info, downloadInfo); }
        public void UpdateDDKRunState(DDKRunState state) { State.SetDDKRunStateAll(state); }
        public bool IsUCDeviceRunStatusStarted() { return State.IsInActualStarted(); }
        public bool IsUCDeviceRunStateRun() { return State.IsInActualRunning(); }
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags flags) { Controls.InitializeDeviceForRunAll(flags); }
        public bool IsDeviceInitializedForRun() { return Controls.IsDeviceInitializedForRunAll(); }
        public bool IsReadyForInjection() { return Controls.IsReadyForInjectionAll(); }
        public void SystemIsReadyForRun() { Controls.SystemIsReadyForRunAll(); }
        public void Start(SampleEntry sample)
        {
            if (sample.SampleType == SampleType.Injection) Controls.PerformInjection(sample);
            else Controls.StartRunAll(sample);
            Controls.RunHasBeenTriggeredAll();
        }
        public void AcquisitionIsComplete() { Controls.AcquisitionIsCompleteAll(); }
        public bool IsDeviceRunComplete() { return Controls.IsDeviceRunCompleteAll(); }
        public List<AcquireResult> Acquire(SampleEntry sample, List<ControlChannelID> ids)
        {
            var acquiring = ids.Where(id => sample.SystemMethodInfo.GetAcquisitionInfo(id)?.AcquisitionFlag == true).ToList();
            return Controls.Acquire(acquiring);
        }
        public void AbortRun() { Controls.AbortRunAll(); }
        public void UpdateRunInfo(ISystemDeviceControl symbols, SampleEntry sample) { }
        public void SetDeviceRuntime(SampleEntry sample) { Controls.SetDeviceRuntime(1.5); }
        public void StopWaitForReadyToStartSequence() { Controls.StopWaitReadyToFullSequence(); }
        public bool StartSequence(SampleEntries entries)
        {
            if (!Controls.WaitReadyToFullSequence()) return false;
            Controls.StartFullSequneceMode(entries);
            return true;
        }
        public void EndSequence(bool isAborted) { Controls.EndFullSequenceMode(isAborted ? ESequenceModeEndReason.SequenceAborted : ESequenceModeEndReason.NormalCompletion); }
        public void InitializeDeviceForPreSequencePhase() { Controls.InitializeDeviceForPreSequencePhaseAll(); }
        public void InitializeDeviceForPostSequencePhase() { Controls.InitializeDeviceForPostSequencePhaseAll(); }
        public bool IsDeviceInitializedForPreSequencePhase() { return Controls.IsDeviceInitializedForPreSequencePhaseAll(); }
        public bool IsDeviceInitializedForPostSequencePhase() { return Controls.IsDeviceInitializedForPostSequencePhaseAll(); }
        public void PerformPreSequencePhase() { Controls.PerformPreSequencePhase(); }
        public void PerformPostSequencePhase() { Controls.PerformPostSequencePhase(); }
        public bool IsPreSequencePhaseComplete() { return Controls.IsPreSequencePhaseComplete(); }
        public bool IsPostSequencePhaseComplete() { return Controls.IsPostSequencePhaseComplete(); }
    }

    // ---- method side: the converter turns property values into the module's method XML ----

    private sealed class Converter : IMethodConverter
    {
        private readonly EMethodOverlap _overlap;
        public Converter(EMethodOverlap overlap) { _overlap = overlap; }
        public MethodXMLResult ConvertToUCMethod(List<IPropertyValueInternal> values, bool isEditor)
        {
            string xml = "<M>" + string.Concat(values.Select(v => { string s; v.TryGetValue(out s); return "<" + v.ID.Key + ">" + s + "</" + v.ID.Key + ">"; })) + "</M>";
            bool ok = values.All(v => v.ID.Key != "Bad");
            return new MethodXMLResult(ok, xml, _overlap, ok ? "" : "Bad value", new List<IPropertyValueInternal>());
        }
        public UCConvertOverallResult ConvertToPropertyValues(string methodXML) { throw new NotSupportedException(); }
    }

    // One acquisition flag per channel of the module; an AcqOff value turns them off.
    private sealed class AcqFlags : IAcqFlagsFactory
    {
        public List<AcquisitionInfo> Create(UCIFUniqueID id, string xml, List<IPropertyValueInternal> values)
        {
            bool on = !values.Any(v => v.ID.Key == "AcqOff");
            return new[] { Chrom }.Where(c => c.IfID.AreSame(id)).Select(c => new AcquisitionInfo(c, on, null)).ToList();
        }
    }

    private MethodValues Values(UCIFUniqueID id, EMethodOverlap overlap, params string[] keyValues)
    {
        var values = keyValues.Select(kv => (IPropertyValueInternal)new PropertyValue<string>(
            new PropertyValueId(EPropertyValueType.Initial, id, kv.Split('=')[0], "", "Oven"), kv.Split('=')[1])).ToList();
        return new MethodValues(values, new Converter(overlap), new AcqFlags(), _logger);
    }

    private DeviceMethodInfo Device(UCIFUniqueID id, string value, bool overlap = false, bool fullSequence = false,
        EMethodOverlap mode = EMethodOverlap.None, params string[] injectors)
    {
        return new DeviceMethodInfo(id, new SequenceProcessInfo(id, overlap, fullSequence), Values(id, mode, value), injectors.ToList());
    }

    private static SystemMethodInfo Method(params DeviceMethodInfo[] devices)
    {
        var method = new SystemMethodInfo();
        devices.ToList().ForEach(method.AddMethodInfoIfNeed);
        return method;
    }

    private static SampleEntry Sample(string id, int number, SystemMethodInfo method, string injector, string vial, params ERemotePortLineNo[] ports)
    {
        var info = new UCInjectionInfo { Injectors = new IUCInjectorType[] { new UCInjectorType(new UCInjectionType(vial, 1.0), injector) } };
        return new SampleEntry(id, number, method, info, SampleType.Injection, UCInitializedDeviceFlags.NormalRun(), injector, ports.ToList());
    }

    // Modules of the package, created and configured the way the driver configuration does it.
    private ControlIFCollection Controls(string key, out Detector[] created, params Tuple<UCIFUniqueID, string>[] modules)
    {
        var creator = new UCCreator(key);
        var controls = new ControlIFCollection(_logger);
        created = modules.Select(one => (Detector)creator.CreateControlIF(one.Item1.GetModuleID())).ToArray();
        for (int i = 0; i < modules.Length; i++)
        {
            created[i].SetConfigSettings(modules[i].Item2);
            controls.Add(modules[i].Item1, created[i]);
        }
        return controls;
    }

    private static Tuple<UCIFUniqueID, string> Module(UCIFUniqueID id, string settings) { return Tuple.Create(id, settings); }

    private static void WaitUntil(Func<bool> done)
    {
        var watch = System.Diagnostics.Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(watch.ElapsedMilliseconds < 30000, "timed out");
            Thread.Sleep(20);
        }
    }

    private static void RunToIdle(SampleEngine engine, SampleEntry sample)
    {
        engine.SetRunSample(sample);
        WaitUntil(() => engine.CanRunSample);
    }
}
