/*
 * Exercises the PDA driver core against a hosted instrument. PdaDevice creates a kit device on a
 * DDKHost and routes its logger to the host's audit trail, while CheckControl plays the instrument
 * side of the system check. Each system-check test runs host commands, changes the scripted
 * instrument state and calls UpdateStatus so CMSystemCheck reacts. Results appear as host property
 * values and as report files in a folder unique to the test instance, which Dispose removes.
 * Further tests cover sequence changes, sample completion, the demo data engine's timing, command
 * preflight and a range-checked property.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.CMDriver.Simulation;
using Calvetix.ChromeleonDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Xunit;

// The PDA family's driver core (018) as its driver (028) joins it: a device on the data system's
// kit that owns the system check, sample entries of a sequence, and the demo data engine.
namespace PDACMDriverCore
{
    /// <summary>A PDA device as 028's PDADevice joins the core: the kit device plus its logger.</summary>
    public class PdaDevice : ICMDevice, ICMDeviceLoggingService
    {
        private readonly IDevice _device;

        public PdaDevice(DDKHost host, string name)
        {
            // The host is cast to IDDK to create the device, and the logger's audit action writes
            // through this same device, so log entries land in the host's audit trail.
            _device = ((IDDK)host).CreateDevice(name, "PDA detector");
            Logger = new DriverLogger(this, host.InstrumentName, new DeviceAuditActionBeforeLogging(_device));
        }

        /// <summary>
        /// The name comes from the kit device, so it is whatever was passed to CreateDevice.
        /// </summary>
        public string Name { get { return _device.Name; } }
        public DriverLogger Logger { get; private set; }
        public IDevice AsIDevice() { return _device; }
        /// <summary>
        /// Connect always succeeds, and the other lifecycle calls do nothing.
        /// </summary>
        public bool Connect() { return true; }
        public void Disconnect() { }
        public void Exit() { }
    }

    /// <summary>The instrument side of the system check (028's PDACMControl answers these from the module).</summary>
    public class CheckControl : ISystemCheckControl
    {
        /// <summary>
        /// Tests set these fields between UpdateStatus calls to script what the instrument reports:
        /// its state, its readiness, the result XML, and the time table and progress XML.
        /// </summary>
        public SystemCheckState State = SystemCheckState.Idle;
        public bool Ready = true;
        public string Result = "";
        public string TimeTable = "";
        public string Progress = "";
        /// <summary>
        /// Holds the last option object the check sent before starting.
        /// </summary>
        public CMSystemCheckOptionData Option;
        /// <summary>
        /// Only Start and Abort are recorded, in call order, so tests can prove which commands
        /// reached the instrument.
        /// </summary>
        public readonly List<string> Calls = new List<string>();

        public void StartSystemCheck() { Calls.Add("Start"); }
        public void AbortSystemCheck() { Calls.Add("Abort"); }
        public SystemCheckState GetSystemCheckState() { return State; }
        public bool IsReadyForSystemCheck() { return Ready; }
        public void SetSystemCheckOption(CMSystemCheckOptionData option) { Option = option; }
        /// <summary>
        /// Builds a fresh status from the current time table and progress text on every poll.
        /// </summary>
        public CMSystemCheckStatusData GetSystemCheckStatus() { return new CMSystemCheckStatusData(TimeTable, Progress); }
        public string GetSystemCheckResult() { return Result; }
    }

    /// <summary>
    /// A plain settable holder for the run info that the demo engine and AcquisitionInfo take.
    /// </summary>
    public class ChromInfo : IUCChromTraceRunInfo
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

    public class SpectrumInfo : IUCUVSpectrumTraceRunInfo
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

    /// <summary>A command's actions (as 028's AcqOnCommandAction / PreflightAcqOnCommand); Refuse audits at Abort level.</summary>
    public class AcqActions : ICommandAction, IPreflightCommandAction
    {
        public readonly List<string> Calls = new List<string>();
        public PdaDevice Owner;
        public bool Refuse;

        /// <summary>
        /// Explicit interface implementations let one object serve as both the command action and
        /// its preflight action, each call recorded by name.
        /// </summary>
        void ICommandAction.Execute(CommandEventArgs args) { Calls.Add("Command"); }
        void IPreflightCommandAction.Execute(CommandEventArgs args)
        {
            Calls.Add("Preflight");
            // Logging at Abort level during preflight makes the host refuse the command, as the
            // command test shows, so "Command" is not recorded.
            if (Refuse) { Owner.Logger.LogMessage(EAuditLevel.Abort, "not now"); }
        }
    }

    /// <summary>A command of the driver built on the core's CMCommand (as 028's AcqOnCommand).</summary>
    public class AcqCommand : CMCommand
    {
        /// <summary>
        /// The same actions object is passed as both the command action and the preflight action.
        /// </summary>
        public AcqCommand(ICommand command, AcqActions actions)
            : base(PropertyType.GeneralCommandType(), "AcqOn", command, "AcqOn", actions, actions) { }
    }

    public class ChromeleonDriverCMDriverTests : IDisposable
    {
        private static int _counter;
        /// <summary>
        /// A per-instance counter plus six GUID characters makes each test's address distinct, and
        /// with it the report folder.
        /// </summary>
        private readonly string _address = "127.0.18." + Interlocked.Increment(ref _counter) + "." + Guid.NewGuid().ToString("N").Substring(0, 6);

        private string ReportFolder
        {
            get
            {
                // Reports live under the common application data folder, in one subfolder per
                // address with its dots replaced by underscores.
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Calvetix/CmDriver2/SystemCheck"),
                    _address.Replace(".", "_"));
            }
        }

        public void Dispose()
        {
            // Removes the report folder so that reports saved or archived by one test never appear
            // in another.
            if (Directory.Exists(ReportFolder)) { Directory.Delete(ReportFolder, true); }
        }

        /// <summary>
        /// Each device array starts with its model, followed by check item names. Every item gets
        /// result value 1, criterion 2, percentage 50 and Pass, and the date goes into the summary
        /// and into every device.
        /// </summary>
        private static string Report(string date, string result, params string[][] devices)
        {
            // each device: model, then check item names
            var results = devices.Select(d =>
                "<CheckResult><Info><Model>" + d[0] + "</Model><SerialNumber>S1</SerialNumber><ROMVersion>1.0</ROMVersion><UnitID>PDA</UnitID><LinkAddress>3</LinkAddress><DateChecked>" + date + "</DateChecked></Info>" +
                "<CheckItems>" + string.Concat(d.Skip(1).Select(n => "<CheckItem><Name>" + n + "</Name><ResultValue>1</ResultValue><CriterionValue>2</CriterionValue><Percentage>50</Percentage><Result>Pass</Result></CheckItem>")) + "</CheckItems>" +
                "</CheckResult>");
            return "<SystemCheckReport><CheckSummary><DateChecked>" + date + "</DateChecked><Result>" + result + "</Result></CheckSummary><CheckResults>" + string.Concat(results) + "</CheckResults></SystemCheckReport>";
        }

        private static string Value(DDKHost host, string path)
        {
            // Finds the symbol at a dotted path such as device.structure.field and returns its
            // current value as text.
            return DDKHost.ValueOf(host.Find(path));
        }

        private CMSystemCheck CreateCheck(out DDKHost host, out CheckControl control)
        {
            host = new DDKHost("PDA1");
            control = new CheckControl();
            // The instrument is PDA1 and the device PDA, so host paths start with "PDA."; the
            // address selects the report folder.
            return new CMSystemCheck(host, new PdaDevice(host, "PDA"), control, "PDA1", _address);
        }

        /// <summary>Runs a check from the Run command to the instrument's finish.</summary>
        private static void RunToFinish(CMSystemCheck check, DDKHost host, CheckControl control, string report)
        {
            // UpdateStatus is called after each of the two state changes, so the check sees the
            // instrument running before it sees it idle with a result.
            host.RunCommand("PDA.SystemCheck_Run");
            control.State = SystemCheckState.Running;
            check.UpdateStatus();
            control.State = SystemCheckState.Idle;
            control.Result = report;
            check.UpdateStatus();
        }

        // ---- jobs ----

        [Fact]
        public void Job_SequenceChange_PassesNextInjectionAndReplacesTail()
        {
            // Builds an injection sample with ID "S" plus the number, the given vial and volume
            // 10.
            Func<int, string, SampleEntry> entry = (number, vial) =>
            {
                var info = new RCInjectionInfo();
                info.Injection = new RCInjectionType { InjectionVial = vial, InjectionVolume = 10 };
                return new SampleEntry("S" + number, number, null, info, Calvetix.ChromeleonDriver.InstrumentDomain.SampleType.Injection, RCInitializedDeviceFlags.NormalRun());
            };
            var sequence = new SequenceEntry("PDA1");
            // The running sequence holds samples 1 to 3 in vials 1, 2 and 3.
            sequence.SampleList.AddRange(new[] { entry(1, "1"), entry(2, "2"), entry(3, "3") });
            var change = new SequenceEntry("PDA1") { EnableOverlapInjection = true };
            // The change carries samples 2 and 3 in vials 12 and 13 and asks for overlapping
            // injection.
            change.SampleList.AddRange(new[] { entry(2, "12"), entry(3, "13") });

            // Passing 2 replaces the tail from the second sample on with the change's own entry
            // objects and keeps sample 1.
            sequence.Change(change, 2);

            Assert.Equal(new[] { "S1", "S2", "S3" }, sequence.SampleList.Select(s => s.ID));
            Assert.Same(change.SampleList[0], sequence.SampleList[1]);
            // With overlap injection, the replaced S2 carries S3's vial as its next injection; the
            // last sample has none, and the untouched S1 gets none either.
            Assert.Equal("13", sequence.SampleList[1].InjectionInfo.NextInjection.InjectionVial);
            Assert.Null(sequence.SampleList[2].InjectionInfo.NextInjection);
            Assert.Null(sequence.SampleList[0].InjectionInfo.NextInjection);
            Assert.Equal(SampleState.None, sequence.SampleList[1].State);
        }

        [Fact]
        public void Job_DemoEngine_DeliversSpectraAndChromatogramUntilEndOfData()
        {
            var engine = new DemoDataEnginePDA();
            engine.InitializeEngine();
            try
            {
                engine.SetSpectrumRunInfo(new SpectrumInfo { Acquire = true, FromWavelength = 190, ToWavelength = 700, Step = 10, RunTime = 0.5, SampleFreq = 40 });
                // Trace 1's run info and its Wavelength key value share key 1, the same number
                // later passed to GetChromTraceData.
                engine.SetChromRunInfo(new Dictionary<int, IUCChromTraceRunInfo> { { 1, new ChromInfo { Acquire = true, RunTime = 0.5, SampleFreq = 40 } } },
                    new Dictionary<int, IUCKeyValue> { { 1, new RCKeyValueDouble("Wavelength", 250).GetInterface() } });
                engine.InitializeForRun();
                // Start(false) begins a timed run that ends by itself, unlike the manual
                // Start(true) in the later test.
                engine.Start(false);

                var spectra = new List<IUCUVSpectra>();
                var times = new List<double>();
                var points = new List<double>();
                bool end = false;
                var until = DateTime.Now.AddSeconds(20);
                // Batches are collected every 50 ms and appended until both traces report end of
                // data; the 20-second limit turns a stalled engine into a failed assertion instead
                // of a hung test.
                while (!end && DateTime.Now < until)
                {
                    Thread.Sleep(50);
                    IUCUVSpectra[] array;
                    IUCUVSpectrumTraceDataInfo info;
                    engine.GetUVSpectrumRunTraceData(0, out array, out info);
                    spectra.AddRange(array);
                    double[] time, data;
                    IUCChromTraceDataInfo chromInfo;
                    engine.GetChromTraceData(1, out time, out data, out chromInfo);
                    times.AddRange(time);
                    points.AddRange(data);
                    end = info.EndOfData && chromInfo.EndOfData;
                }

                Assert.True(end);
                // 25 ms sampling over 500 ms: 20 spectra of 52 wavelengths (190..700 step 10).
                Assert.Equal(20, spectra.Count);
                Assert.Equal(20, points.Count);
                // The first point is stamped at the end of its interval, 1/40 = 0.025, and the
                // last at the run time itself.
                Assert.Equal(0.025, times[0], 6);
                Assert.Equal(0.5, times.Last(), 6);
                // The demo peak (0.0102 AU/10 at 250 nm) lies half way through the run.
                Assert.Equal(0.102, points.Max(), 6);
                Assert.Equal(0.25, times[points.IndexOf(points.Max())], 6);
            }
            finally
            {
                // Runs even when an assertion fails, so every initialized engine is terminated.
                engine.TerminateEngine();
            }
        }

        [Fact]
        public void Job_SystemCheck_RunFromHostEndsWithResultOnDeviceAndSavedReport()
        {
            DDKHost host;
            CheckControl control;
            var check = CreateCheck(out host, out control);
            // Options are set as host properties before the run, and Run hands them to the
            // instrument through SetSystemCheckOption.
            host.SetProperty("PDA.SystemCheck_Option.LCCheck", "True");
            host.SetProperty("PDA.SystemCheck_Option.Operator", "Alice");

            host.RunCommand("PDA.SystemCheck_Run");
            Assert.Equal(new[] { "Start" }, control.Calls);
            Assert.True(control.Option.LcCheck);
            // Run only triggers the start; the state moves on when UpdateStatus sees the
            // instrument running.
            Assert.Equal(CMSystemCheckRunState.StartTriggered, check.CMSystemCheckRunState);

            control.State = SystemCheckState.Running;
            // Two 60000 ms components make 120000 ms in total, so 90000 ms elapsed gives
            // 90000/120000 = 75 percent. Step 1 marks the second row Checking.
            control.TimeTable = "<TimeTable><Components><Component><Name>Lamp</Name><EstimatedTime>60000</EstimatedTime></Component><Component><Name>Cell</Name><EstimatedTime>60000</EstimatedTime></Component></Components></TimeTable>";
            control.Progress = "<Progress><CurrentStep>1</CurrentStep><CurrentElapsed>90000</CurrentElapsed></Progress>";
            check.UpdateStatus();
            Assert.Equal(CMSystemCheckRunState.Running, check.CMSystemCheckRunState);
            Assert.Equal("75", Value(host, "PDA.SystemCheck_Status.TotalProgress"));
            Assert.Equal("Checking", Value(host, "PDA.SystemCheck_Status.Value_2"));

            control.State = SystemCheckState.Idle;
            control.Result = Report("2024/03/04 13:02:03", "Pass", new[] { "PDA detector", "Lamp energy" });
            // Idle after running, with a result present, ends the run: the result properties are
            // filled, the last status row becomes Done and the report is saved.
            check.UpdateStatus();

            Assert.Equal(CMSystemCheckRunState.Idle, check.CMSystemCheckRunState);
            Assert.Equal("Pass", Value(host, "PDA.SystemCheck_Result.TotalResult"));
            // The operator comes from the option set before the run, and the instrument name from
            // the first device's model.
            Assert.Equal("Alice", Value(host, "PDA.SystemCheck_Result.Operator"));
            Assert.Equal("PDA detector", Value(host, "PDA.SystemCheck_Result.InstrumentName"));
            Assert.Equal("Lamp energy", Value(host, "PDA.SystemCheck_Result.Key_1"));
            Assert.Equal("Done", Value(host, "PDA.SystemCheck_Status.Value_2"));
            var saved = File.ReadAllText(Path.Combine(ReportFolder, "SystemCheck.lscx"));
            // The saved report records the operator as Performer.
            Assert.Contains("<Performer>Alice</Performer>", saved);
            Assert.Contains("Lamp energy", saved);
        }

        [Fact]
        public void Job_AuditLevels_ReachTheDeviceAuditTrailAsKitLevels()
        {
            var host = new DDKHost("PDA1");
            var device = new PdaDevice(host, "PDA");
            // Every EAuditLevel value is sent once, in declaration order, with its own name as the
            // message.
            foreach (EAuditLevel level in Enum.GetValues(typeof(EAuditLevel)))
            {
                new DeviceAuditActionBeforeLogging(device.AsIDevice()).Execute(level, level.ToString());
            }
            // Abort maps to Critical, and Message and Debug both map to Information; each entry
            // reads "[level] device: message".
            Assert.Equal(new[] { "[Critical] PDA: Abort", "[Error] PDA: Error", "[Warning] PDA: Warning", "[Information] PDA: Message", "[Information] PDA: Debug" },
                host.AuditTrail);
        }

        // ---- rules: system check ----

        [Fact]
        public void SystemCheck_PreflightRefusesSecondRunAndAbortWhenIdle_AndNotReadyInstrument()
        {
            DDKHost host;
            CheckControl control;
            var check = CreateCheck(out host, out control);

            // Abort is refused in preflight while no check is running, so nothing reaches the
            // instrument.
            var idleAbort = Assert.Throws<InvalidOperationException>(() => host.RunCommand("PDA.SystemCheck_Abort"));
            Assert.Contains("not started", idleAbort.Message);

            control.Ready = false;
            // An instrument that is not ready makes Run fail before StartSystemCheck is called.
            Assert.Throws<InvalidOperationException>(() => host.RunCommand("PDA.SystemCheck_Run"));
            Assert.Empty(control.Calls);

            control.Ready = true;
            host.RunCommand("PDA.SystemCheck_Run");
            // A second Run while the first is triggered is refused, so Start reaches the
            // instrument only once.
            var second = Assert.Throws<InvalidOperationException>(() => host.RunCommand("PDA.SystemCheck_Run"));
            Assert.Contains("in progress", second.Message);
            Assert.Equal(new[] { "Start" }, control.Calls);
        }

        [Fact]
        public void SystemCheck_AbortWaitsForInstrumentIdleThenClearsStatus_AndSecondAbortIsRefused()
        {
            DDKHost host;
            CheckControl control;
            var check = CreateCheck(out host, out control);
            host.RunCommand("PDA.SystemCheck_Run");
            control.State = SystemCheckState.Running;
            // One 1000 ms component with 500 ms elapsed puts the run at 50 percent before the
            // abort.
            control.TimeTable = "<T><Components><Component><Name>Lamp</Name><EstimatedTime>1000</EstimatedTime></Component></Components></T>";
            control.Progress = "<P><CurrentStep>0</CurrentStep><CurrentElapsed>500</CurrentElapsed></P>";
            check.UpdateStatus();

            // Abort sends AbortSystemCheck and moves the check to Aborting; a second Abort is
            // refused in that state.
            host.RunCommand("PDA.SystemCheck_Abort");
            Assert.Equal(CMSystemCheckRunState.Aborting, check.CMSystemCheckRunState);
            Assert.Throws<InvalidOperationException>(() => host.RunCommand("PDA.SystemCheck_Abort"));

            // Stopping is not yet idle, so the check keeps waiting in Aborting.
            control.State = SystemCheckState.Stopping;
            check.UpdateStatus();
            Assert.Equal(CMSystemCheckRunState.Aborting, check.CMSystemCheckRunState);

            // Idle after an abort returns the check to Idle and clears progress and status rows;
            // no report is saved.
            control.State = SystemCheckState.Idle;
            check.UpdateStatus();
            Assert.Equal(CMSystemCheckRunState.Idle, check.CMSystemCheckRunState);
            Assert.Equal("0", Value(host, "PDA.SystemCheck_Status.TotalProgress"));
            Assert.Equal("", Value(host, "PDA.SystemCheck_Status.Key_1"));
            Assert.Equal(new[] { "Start", "Abort" }, control.Calls);
            Assert.False(File.Exists(Path.Combine(ReportFolder, "SystemCheck.lscx")));
        }

        [Fact]
        public void SystemCheck_InstrumentErrorEndsRunWithErrorAudit_AndUnexpectedRunWhileIdleIsAborted()
        {
            DDKHost host;
            CheckControl control;
            var check = CreateCheck(out host, out control);
            host.RunCommand("PDA.SystemCheck_Run");
            // An instrument error ends the run at once, logs an Error audit entry and shows Error
            // as the status message.
            control.State = SystemCheckState.Error;
            check.UpdateStatus();
            Assert.Equal(CMSystemCheckRunState.Idle, check.CMSystemCheckRunState);
            Assert.Contains(host.AuditTrail, m => m.StartsWith("[Error]") && m.Contains("stopped because error"));
            Assert.Equal("Error", Value(host, "PDA.SystemCheck_Status.Message"));

            // When the instrument runs while the check is idle, the check sends it an Abort and
            // stays Idle.
            control.State = SystemCheckState.Running;
            check.UpdateStatus();
            Assert.Equal(CMSystemCheckRunState.Idle, check.CMSystemCheckRunState);
            Assert.Equal(new[] { "Start", "Abort" }, control.Calls);

            // Aborting while the instrument keeps running is an error: abort again, stay Aborting.
            control.State = SystemCheckState.Idle;
            host.RunCommand("PDA.SystemCheck_Run");
            control.State = SystemCheckState.Running;
            check.UpdateStatus();
            // Abort is called directly here; polling while the instrument still runs sends another
            // Abort, so Abort appears twice at the end of the calls.
            check.Abort();
            check.UpdateStatus();
            Assert.Equal(CMSystemCheckRunState.Aborting, check.CMSystemCheckRunState);
            Assert.Equal(new[] { "Start", "Abort", "Start", "Abort", "Abort" }, control.Calls);
        }

        [Fact]
        public void SystemCheck_ResultPagesThroughRowsAndDevicesWithNextAndPrevious()
        {
            DDKHost host;
            CheckControl control;
            var check = CreateCheck(out host, out control);
            // Device A has 20 items, more than one page of 16 rows; Device B has a single item.
            var first = new[] { "Device A" }.Concat(Enumerable.Range(1, 20).Select(i => "Item" + i)).ToArray();
            RunToFinish(check, host, control, Report("2024/03/04 13:02:03", "Fail", first, new[] { "Device B", "Other" }));

            Assert.Equal("Item16", Value(host, "PDA.SystemCheck_Result.Key_16"));
            // Next first pages through A's rows: the second page holds Item17 to Item20, so Key_5
            // is empty.
            host.RunCommand("PDA.SystemCheck_Result_Next");
            Assert.Equal("Item17", Value(host, "PDA.SystemCheck_Result.Key_1"));
            Assert.Equal("", Value(host, "PDA.SystemCheck_Result.Key_5"));
            // Past A's last page, Next moves to the next device; on B's last page it stays where
            // it is.
            host.RunCommand("PDA.SystemCheck_Result_Next");
            Assert.Equal("Device B", Value(host, "PDA.SystemCheck_Result.InstrumentName"));
            Assert.Equal("Other", Value(host, "PDA.SystemCheck_Result.Key_1"));
            host.RunCommand("PDA.SystemCheck_Result_Next");
            Assert.Equal("Device B", Value(host, "PDA.SystemCheck_Result.InstrumentName"));
            // Previous returns to A at its last page, so Item17 is back in row 1.
            host.RunCommand("PDA.SystemCheck_Result_Previous");
            Assert.Equal("Device A", Value(host, "PDA.SystemCheck_Result.InstrumentName"));
            Assert.Equal("Item17", Value(host, "PDA.SystemCheck_Result.Key_1"));
            // Value_1_3 is row 1's third value, the percentage 50 from the report.
            Assert.Equal("50", Value(host, "PDA.SystemCheck_Result.Value_1_3"));
        }

        [Fact]
        public void SystemCheck_SecondReportArchivesThePreviousUnderItsCheckDate()
        {
            DDKHost host;
            CheckControl control;
            var check = CreateCheck(out host, out control);
            RunToFinish(check, host, control, Report("2024/03/04 13:02:03", "Pass", new[] { "PDA detector", "First" }));
            // Before the second report is saved, the previous SystemCheck.lscx is renamed with its
            // own check date and time, with the separators replaced by underscores.
            RunToFinish(check, host, control, Report("2024/03/05 09:00:00", "Pass", new[] { "PDA detector", "Second" }));

            var archived = Path.Combine(ReportFolder, "SystemCheck_2024_03_04_13_02_03.lscx");
            Assert.Contains("First", File.ReadAllText(archived));
            Assert.Contains("Second", File.ReadAllText(Path.Combine(ReportFolder, "SystemCheck.lscx")));
        }

        [Fact]
        public void SystemCheckOptions_DetailAndLCCheckFollowEachOther_AndSetModeAndReportBits()
        {
            DDKHost host;
            CheckControl control;
            var check = CreateCheck(out host, out control);
            // Setting Detail also sets LCCheck, and clearing LCCheck clears Detail, so Detail is
            // never on without LCCheck.
            host.SetProperty("PDA.SystemCheck_Option.Detail", "True");
            Assert.Equal("True", Value(host, "PDA.SystemCheck_Option.LCCheck"));
            host.SetProperty("PDA.SystemCheck_Option.LCCheck", "False");
            Assert.Equal("False", Value(host, "PDA.SystemCheck_Option.Detail"));

            host.SetProperty("PDA.SystemCheck_Option.Consumable", "True");
            host.SetProperty("PDA.SystemCheck_Option.Log", "True");
            // With LCCheck off the mode is Check, and the Consumable and Log options give report
            // type 0x01 | 0x08 = 0x09.
            host.RunCommand("PDA.SystemCheck_Run");
            Assert.Equal("Check", control.Option.GetRCCheckMode());
            Assert.Equal(0x01 | 0x08, control.Option.GetRCReportType());

            // Detail counts only with LC check; the wavelength check switches to strict mode.
            Assert.Equal(0x02 | 0x10 | 0x04, new CMSystemCheckOptionData(true, false, true, true, false, "").GetRCReportType());
            Assert.Equal(0, new CMSystemCheckOptionData(false, false, false, true, false, "").GetRCReportType());
            Assert.Equal("StrictCheck", new CMSystemCheckOptionData(true, false, false, false, false, "").GetRCCheckMode());
        }

        [Fact]
        public void SystemCheckStatusData_MarksStepsAndConvertsTimes_EmptyInputGivesNoRows()
        {
            var data = new CMSystemCheckStatusData(
                "<T><Components><Component><Name>A</Name><EstimatedTime>30000</EstimatedTime></Component><Component><Name>B</Name><EstimatedTime>60000</EstimatedTime></Component><Component><Name>C</Name><EstimatedTime>30000</EstimatedTime></Component></Components></T>",
                "<P><CurrentStep>1</CurrentStep><CurrentElapsed>30000</CurrentElapsed></P>");
            // Components become keys in order; rows before the current step read Done, the current
            // row reads Checking and later rows stay empty.
            Assert.Equal(new[] { "A", "B", "C" }, data.Keys);
            Assert.Equal(new[] { "Done", "Checking", "" }, data.Values);
            // 30000 ms elapsed out of 30000 + 60000 + 30000 = 120000 ms gives 25 percent. Times
            // are reported in minutes: 120000 ms is 2.0, and the 90000 ms left is 1.5.
            Assert.Equal(25, data.TotalProgress);
            Assert.Equal(2.0, data.TotalTime, 6);
            Assert.Equal(1.5, data.RemainTime, 6);

            // An empty time table gives no rows and zero progress, even with progress XML present.
            var empty = new CMSystemCheckStatusData("", "<P/>");
            Assert.Empty(empty.Keys);
            Assert.Equal(0, empty.TotalProgress);
        }

        // ---- rules: samples, demo data, properties ----

        [Fact]
        public void SampleEntry_CompletionFollowsAcquisitionInfos_AndManualRunUsesPreviewFlags()
        {
            var acquiring = new AcquisitionInfo(true, new ChromInfo());
            var idle = new AcquisitionInfo(false, new ChromInfo());
            // Only UV_1 acquires; UV_2's flag is false, so it never holds up completion.
            var method = new MethodInfo(false, new Dictionary<int, string>(), new Dictionary<string, AcquisitionInfo> { { "UV_1", acquiring }, { "UV_2", idle } });
            // A manual run is built from the method and initialized in preview mode.
            var sample = SampleEntry.CreateEntryForManualRun(method);

            Assert.True(sample.IsManualRun);
            Assert.True(sample.InitializedDeviceFlag.Preview);
            Assert.False(sample.IsAcquisitionForChromeleonComplete());
            Assert.False(sample.IsEndOfAllTraceData());

            // A copy taken before the trace ends keeps its own not-ended state.
            var copy = new MethodInfo(method);
            acquiring.SetEndOfTraceData();
            // End of all trace data needs only the acquiring infos to have ended; acquisition
            // complete also waits until their acquisition flag is cleared.
            Assert.True(sample.IsEndOfAllTraceData());
            Assert.False(sample.IsAcquisitionForChromeleonComplete());
            Assert.False(copy.AcquisitionInfos["UV_1"].IsEndOfTraceData);
            // A copy keeps an acquiring info's end of trace data.
            var ended = new MethodInfo(method).AcquisitionInfos["UV_1"];
            Assert.True(ended.AcquisitionFlag && ended.IsEndOfTraceData);
            acquiring.AcquisitionFlag = false;
            Assert.True(sample.IsAcquisitionForChromeleonComplete());

            // A check entry carries no method, so it is complete from the start and is neither
            // manual nor preview.
            var check = SampleEntry.CreateEntryForCheck(5, null);
            Assert.False(check.IsManualRun);
            Assert.False(check.InitializedDeviceFlag.Preview);
            Assert.True(check.IsAcquisitionForChromeleonComplete());
        }

        [Fact]
        public void DemoEngine_ManualRunRunsUntilStopped_SlowRateSnapsInterval_UnknownTraceIsEnded()
        {
            var engine = new DemoDataEnginePDA();
            engine.InitializeEngine();
            try
            {
                // 200 to 300 nm in steps of 50 gives three wavelengths per spectrum.
                engine.SetSpectrumRunInfo(new SpectrumInfo { Acquire = true, FromWavelength = 200, ToWavelength = 300, Step = 50, RunTime = 0.1, SampleFreq = 15 });
                engine.SetChromRunInfo(new Dictionary<int, IUCChromTraceRunInfo> { { 1, new ChromInfo { Acquire = true, RunTime = 0.1, SampleFreq = 15 } } },
                    new Dictionary<int, IUCKeyValue> { { 1, new RCKeyValueDouble("Wavelength", 250).GetInterface() } });
                engine.InitializeForRun();
                // Start(true) is a manual run: it ignores the 0.1 run time and keeps producing
                // data until Stop.
                engine.Start(true);
                Thread.Sleep(1500);

                double[] time, data;
                IUCChromTraceDataInfo info;
                engine.GetChromTraceData(1, out time, out data, out info);
                Assert.False(info.EndOfData);
                // 15 Hz is 66.7 ms, snapped to 70 ms; manual data is small noise.
                Assert.Equal(0.07, time[0], 6);
                Assert.Equal(0.14, time[1], 6);
                // The last time already lies past the 0.1 run time, so the run did not end there.
                Assert.True(time.Last() > 0.1);
                Assert.All(data, d => Assert.InRange(d, 0, 0.01));
                IUCUVSpectra[] spectra;
                IUCUVSpectrumTraceDataInfo spectrumInfo;
                engine.GetUVSpectrumRunTraceData(0, out spectra, out spectrumInfo);
                Assert.Equal(3, spectra[0].DataStream.Length);

                // After Stop, end of data arrives later, so the test polls every 100 ms for up to
                // ten seconds.
                engine.Stop();
                var until = DateTime.Now.AddSeconds(10);
                do { Thread.Sleep(100); engine.GetChromTraceData(1, out time, out data, out info); } while (!info.EndOfData && DateTime.Now < until);
                Assert.True(info.EndOfData);

                // A trace number with no run info gives null arrays and reports end of data at
                // once.
                engine.GetChromTraceData(7, out time, out data, out info);
                Assert.Null(time);
                Assert.True(info.EndOfData);
            }
            finally
            {
                engine.TerminateEngine();
            }
        }

        [Fact]
        public void CMCommandAndDemoProperty_HookTheirActionsOnTheKitSymbols()
        {
            var host = new DDKHost("PDA1");
            var device = new PdaDevice(host, "PDA");
            var actions = new AcqActions { Owner = device };
            // Wrapping the kit command hooks the actions onto it, so running the host command
            // calls preflight and then the command.
            var command = new AcqCommand(device.AsIDevice().CreateCommand("AcqOn", "Starts acquisition"), actions);
            host.RunCommand("PDA.AcqOn");
            Assert.Equal(new[] { "Preflight", "Command" }, actions.Calls);
            Assert.Equal("AcqOn", command.Name);

            actions.Refuse = true;
            // An Abort-level audit during preflight makes the host throw, and the command itself
            // is skipped.
            Assert.Throws<InvalidOperationException>(() => host.RunCommand("PDA.AcqOn"));
            Assert.Equal(new[] { "Preflight", "Command", "Preflight" }, actions.Calls);

            // A writable double property on the kit device, limited to 190..800.
            var wavelength = device.AsIDevice().CreateProperty("Wavelength", "Demo wavelength", ((IDDK)host).CreateDouble(190, 800, 0));
            wavelength.Writeable = true;
            // The wrapper keeps the same symbol object and exposes it as Symbol.
            var demo = new CMDemoProperty(PropertyType.GeneralMethodType(), "Wavelength", wavelength, "Wavelength");
            host.SetProperty("PDA.Wavelength", "254");
            Assert.Equal(254.0, wavelength.Value.Value);
            Assert.Same(wavelength, demo.Symbol);
            // 900 lies outside 190..800, so the host rejects it with an ArgumentException or a
            // subclass, and the value stays 254.
            Assert.ThrowsAny<ArgumentException>(() => host.SetProperty("PDA.Wavelength", "900"));
            Assert.Equal(254.0, wavelength.Value.Value);
        }
    }
}
