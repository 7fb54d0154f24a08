// Stands in for the host's driver kit: the data system's run of one sample (its program, preflight, transfer to run, broadcasts, end of sample).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.Command;
using Dionex.Chromeleon.DDK.Property;
using Dionex.Chromeleon.Symbols;
using Dionex.Chromeleon.System;
using Dionex.DiOS.Interop.CmSymbols;

namespace Dionex.Chromeleon.Hosting
{
    public sealed partial class DDKHost
    {
        /// <summary>Seconds the data system waits for the devices' Ready, the inject response and the end of the channels' data.</summary>
        public int RunTimeoutSeconds { get; set; } = 180;

        /// <summary>Every channel the driver created (also those below devices), in tree order.</summary>
        public IList<IChannel> Channels { get { return AllDevices(Root).OfType<IChannel>().ToList(); } }

        /// <summary>
        /// Runs one sample as the data system does with the instrument's program: the given
        /// property values (path, value) as initial steps, a value "value@minutes" as a step at that
        /// time (for a property with ramp syntax a gradient: see TimedSteps), at time 0 the
        /// injection (the sampler's Inject command when a device has one, then the Inject
        /// broadcast) and AcqOn of the channels (the named ones, or all), at <paramref name="seconds"/>
        /// their AcqOff and the named commands (such as a pump's program stop; "path@minutes" at that time). Order: batch preflight (OnBatchPreflightBegin, the sample's preflight between
        /// OnPreflightBegin and OnPreflightEnd, OnBatchPreflightSample, OnBatchPreflightEnd), then
        /// OnSequenceStart and OnTransferPreflightToRun, then the SampleStart broadcast, the initial
        /// steps, the wait for every device's Ready, the program steps in time, the wait until the channels have
        /// their data and no device delays termination, the SampleEnd broadcast and OnSequenceEnd. The channels' data
        /// of the sample are in Data(channel). Throws when the preflight audits an error (nothing
        /// runs) and, after an Abort broadcast, when the devices do not get ready or do not inject.
        /// </summary>
        public void RunSample(double seconds, string[] channels, IEnumerable<KeyValuePair<string, string>> initialValues = null)
        {
            // Named commands (e.g. a pump's program stop) run at the program's end time, or at their own "@minutes".
            var timedCommands = channels.Where(n => n.Contains("@")).ToList();
            channels = channels.Except(timedCommands).ToArray();
            var stops = channels.Select(Find).OfType<Command>().ToList();
            channels = channels.Where(n => !(Find(n) is Command)).ToArray();
            var acquired = Channels.Cast<Channel>().Where(c => channels.Length == 0 || channels.Contains(c.Name)).ToList();
            var unknown = channels.Where(n => !acquired.Any(c => c.Name == n)).ToList();
            if (unknown.Count > 0) { throw new ArgumentException("No channel " + string.Join(", ", unknown)); }
            var context = new SampleRunContext(this, Program(seconds, acquired, stops));
            var timed = new List<KeyValuePair<PropertyBase, string>>();
            foreach (var value in initialValues ?? new Dictionary<string, string>())
            {
                var property = Find(value.Key) as PropertyBase;
                if (property == null || !property.Writeable) { throw new ArgumentException("No writable property " + value.Key); }
                if (value.Value.Contains("@")) { timed.Add(new KeyValuePair<PropertyBase, string>(property, value.Value)); continue; }
                context.Steps.Insert(0, new ProgramStep(new RetentionTime(0, true), property, value.Value) { Value = property.StepValueOf(value.Value, context) });
            }
            foreach (var step in TimedSteps(timed, context).ToList()) { InsertInTime(context.Steps, step); }
            foreach (var name in timedCommands)
            {
                var command = Find(name.Split('@')[0]) as Command;
                if (command == null) { throw new ArgumentException("No command " + name.Split('@')[0]); }
                InsertInTime(context.Steps, new ProgramStep(RetentionOf(name), command));
            }
            var sample = new SamplePreflight(1, "Sample1", "1", 1.0, context);
            var devices = AllDevices(Root).ToList();
            int before = AuditTrail.Count;
            var batch = new BatchPreflight(sample);
            devices.ForEach(d => d.RaiseBatchPreflightBegin(batch));
            Preflight("The sample", context, () => { foreach (var step in context.Steps) { Execute(step, context, true); } });
            devices.ForEach(d => d.RaiseBatchPreflightSample(batch, sample));
            devices.ForEach(d => d.RaiseBatchPreflightEnd(batch));
            Refuse("The sample", before);

            var sequence = new SequencePreflight(sample);
            foreach (var channel in acquired) { lock (channel.Data) { channel.Data.Clear(); } }
            devices.ForEach(d => d.RaiseSequenceStart(sequence));
            context.IsPreExecCheck = false;
            devices.ForEach(d => d.RaiseTransferPreflightToRun(context));
            try
            {
                Announce(devices, Symbols.Broadcast.SampleStart, context);
                RunProgram(devices, acquired, context);
            }
            finally
            {
                Announce(devices, Symbols.Broadcast.SampleEnd, context);
                devices.ForEach(d => d.RaiseSequenceEnd(sequence));
            }
        }

        /// <summary>The program of one sample for the driver's devices and channels.</summary>
        private List<ProgramStep> Program(double seconds, List<Channel> channels, List<Command> stops)
        {
            var zero = new RetentionTime(0, false);
            var end = new RetentionTime((int)Math.Round(seconds * 100), false);
            var steps = new List<ProgramStep>();
            foreach (var device in AllDevices(Root).Where(d => !(d is Channel)))
            {
                var inject = device.ChildList.OfType<Command>().FirstOrDefault(c => c.Name == "Inject");
                if (inject != null) { steps.Add(new ProgramStep(zero, inject)); }
            }
            steps.Add(new ProgramStep(zero, Symbols.Broadcast.Inject));
            steps.AddRange(channels.Select(c => new ProgramStep(zero, (Command)c.AcquisitionOnCommand)));
            steps.AddRange(channels.Select(c => new ProgramStep(end, (Command)c.AcquisitionOffCommand)));
            steps.AddRange(stops.Select(c => new ProgramStep(end, c)));
            return steps;
        }

        /// <summary>
        /// The steps of values given at a time ("value@minutes"). A property with ramp syntax (a pump's flow
        /// and %B...) changes linearly between its values, as in a gradient: each of its values is a ramp
        /// step at its time from this value to the next one (the last one a ramp of no duration), and the
        /// value before the first one (the program's initial value, else the current one) starts the
        /// first ramp at time 0. Other properties take each value at its time.
        /// </summary>
        private static IEnumerable<ProgramStep> TimedSteps(List<KeyValuePair<PropertyBase, string>> timed, SampleRunContext context)
        {
            foreach (var values in timed.GroupBy(v => v.Key))
            {
                var property = values.Key;
                var points = values.Select(v => new ProgramStep(RetentionOf(v.Value), property, v.Value.Split('@')[0]))
                    .OrderBy(p => p.Retention.HundredthSeconds).ToList();
                if (!property.RampSyntax)
                {
                    foreach (var point in points) { point.Value = property.StepValueOf(point.Text, context); yield return point; }
                    continue;
                }
                var initial = context.Steps.LastOrDefault(s => s.Property == property && s.Retention.Initial);
                string before = initial != null ? initial.Text : property.ValueText;
                if (before.Length > 0 && points[0].Retention.HundredthSeconds > 0) { points.Insert(0, new ProgramStep(new RetentionTime(0, false), property, before)); }
                for (int i = 0; i < points.Count; i++)
                {
                    var end = points[Math.Min(i + 1, points.Count - 1)];
                    yield return new ProgramStep(points[i].Retention, property, points[i].Text)
                    {
                        Value = property.StepValueOf(points[i].Text, context),
                        EndValue = property.StepValueOf(end.Text, context),
                        Duration = new RetentionTime(end.Retention.HundredthSeconds - points[i].Retention.HundredthSeconds, false),
                    };
                }
            }
        }

        /// <summary>The time of "text@minutes".</summary>
        private static RetentionTime RetentionOf(string text)
        {
            return new RetentionTime((int)Math.Round(double.Parse(text.Split('@')[1], CultureInfo.InvariantCulture) * 6000), false);
        }

        /// <summary>Puts a step after the program's steps up to its time.</summary>
        private static void InsertInTime(List<ProgramStep> steps, ProgramStep step)
        {
            int index = steps.FindIndex(s => !s.Retention.Initial && s.Retention.HundredthSeconds > step.Retention.HundredthSeconds);
            steps.Insert(index < 0 ? steps.Count : index, step);
        }

        /// <summary>
        /// Runs the initial steps, then the steps in time from the injection on. Before time 0 the
        /// data system waits until every device reports Ready; a sampler's Inject, with the Inject broadcast, waits for its inject response.
        /// </summary>
        private void RunProgram(List<Device> devices, List<Channel> acquired, SampleRunContext context)
        {
            var clock = new Stopwatch();
            bool ready = false, injected = false;
            foreach (var step in context.Steps)
            {
                if (!ready && !step.Retention.Initial)
                {
                    WaitFor("the devices' Ready", devices, context, () => devices.All(IsReady));
                    ready = true;
                }
                int wait = step.Retention.HundredthSeconds * 10 - (int)clock.ElapsedMilliseconds;
                if (clock.IsRunning && wait > 0) { Thread.Sleep(wait); }
                context.ProgramTime = step.Retention;
                if (step.Property != null)
                {
                    Audit(AuditLevel.Information, (step.Retention.Initial ? "Initial" : step.Retention.Minutes.ToString("0.000", CultureInfo.InvariantCulture))
                        + " " + step.Property.Path + " = " + step.Text + (step.EndValue == null ? string.Empty : " (ramp)"));
                }
                if (step.Command != null && step.Command.Name == "Inject")
                {
                    _injectResponses = 0;
                    // The devices waiting for the data system are released before the sampler injects; the Inject
                    // broadcast goes with the sampler's Inject (a GC sampler's engine injects once it has come).
                    Announce(devices, Symbols.Broadcast.Release, context);
                    Execute(step, context, false);
                    Announce(devices, Symbols.Broadcast.Inject, context);
                    injected = true;
                    WaitFor("the inject response of " + step.Command.Owner.Name, devices, context, () => _injectResponses > 0);
                    continue;
                }
                if (!injected || step.Broadcast != Symbols.Broadcast.Inject) { Execute(step, context, false); }
                if (step.Broadcast == Symbols.Broadcast.Inject) { clock.Start(); }
            }
            WaitFor("the channels' end of data", null, context, () => acquired.All(c => c.AcquisitionStateProperty.Value == (int)AcquisitionState.Idle));
            // A device that delays termination keeps the sample open until its run is complete (at most its termination timeout).
            int timeout = devices.Where(d => d.DelayTermination).Select(d => d.TerminationTimeout).DefaultIfEmpty(0).Max();
            var until = DateTime.Now.AddSeconds(timeout);
            while (devices.Any(d => d.DelayTermination) && DateTime.Now < until) { Thread.Sleep(100); }
            if (devices.Any(d => d.DelayTermination))
            {
                Audit(AuditLevel.Warning, "The termination timeout of " + timeout + " s has passed: the sample is aborted.");
                Announce(devices, Symbols.Broadcast.Abort, context);
            }
        }

        /// <summary>Preflights (preflight true) or carries out one program step with the sample's context.</summary>
        private void Execute(ProgramStep step, SampleRunContext context, bool preflight)
        {
            var devices = AllDevices(Root).ToList();
            if (step.EndValue != null) { if (!preflight) { step.Property.Ramp(); } return; }
            if (step.Property != null) { step.Property.Assign(step.Text, context, preflight); return; }
            if (step.Command != null && !preflight) { Audit(AuditLevel.Information, step.Retention.Minutes.ToString("0.000", CultureInfo.InvariantCulture) + " " + step.Command.Path); }
            if (step.Command != null) { step.Command.Execute(context, step.Retention, preflight); }
            else if (preflight) { devices.ForEach(d => d.RaisePreflightBroadcast(step.Broadcast, context)); }
            else { Announce(devices, step.Broadcast, context); }
        }

        private void Announce(List<Device> devices, Broadcast broadcast, IRunContext context)
        {
            Audit(AuditLevel.Information, "Broadcast " + broadcast + ".");
            devices.ForEach(d => d.RaiseBroadcast(broadcast, context));
        }

        /// <summary>A device without a Ready property counts as ready.</summary>
        private static bool IsReady(Device device)
        {
            var ready = device.ChildList.OfType<IntProperty>().FirstOrDefault(p => p.Name == StandardPropertyID.Ready.ToString());
            return ready == null || ready.Value != 0;
        }

        /// <summary>Waits until done; after the run timeout an Abort broadcast (when devices are given) ends the sample.</summary>
        private void WaitFor(string what, List<Device> devices, IRunContext context, Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(RunTimeoutSeconds);
            while (!done())
            {
                if (DateTime.Now > until)
                {
                    Audit(AuditLevel.Error, "Timed out waiting for " + what + ".");
                    if (devices == null) { return; }
                    Announce(devices, Symbols.Broadcast.Abort, context);
                    throw new TimeoutException("The sample was aborted: no " + what + " within " + RunTimeoutSeconds + " s.");
                }
                Thread.Sleep(100);
            }
        }

        private int _injectResponses;

        internal void InjectResponse() { Interlocked.Increment(ref _injectResponses); }
    }
}

namespace Dionex.Chromeleon.System
{
    using Dionex.Chromeleon.Hosting;

    /// <summary>A step of a program: a property assignment or ramp, a command (with no parameters) or a broadcast at a program time.</summary>
    internal class ProgramStep
    {
        public ProgramStep(RetentionTime retention, PropertyBase property, string text) { Retention = retention; Property = property; Text = text; }
        public ProgramStep(RetentionTime retention, Command command) { Retention = retention; Command = command; }
        public ProgramStep(RetentionTime retention, Broadcast broadcast) { Retention = retention; Broadcast = broadcast; }
        public RetentionTime Retention { get; }
        public Command Command { get; }
        public Broadcast Broadcast { get; }
        public PropertyBase Property { get; }
        public string Text { get; }
        /// <summary>The checked value of an assignment (a ramp's start value).</summary>
        public IPropertyValue Value { get; set; }
        /// <summary>A ramp's end value and duration (null for other steps).</summary>
        public IPropertyValue EndValue { get; set; }
        public RetentionTime Duration { get; set; }
    }

    /// <summary>The program steps as the driver sees them: a command step is no broadcast step and the other way round.</summary>
    internal class ProgramSteps : IProgramSteps
    {
        private readonly List<ProgramStep> _steps;
        public ProgramSteps(List<ProgramStep> steps) { _steps = steps; }
        public IEnumerator<IProgramStep> GetEnumerator()
        {
            return _steps.Select(s => s.EndValue != null ? new RampStep(s) : s.Property != null ? new AssignmentStep(s)
                : s.Command != null ? (IProgramStep)new CommandStep(s) : new BroadcastStep(s)).GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        private class AssignmentStep : IPropertyAssignmentStep
        {
            private readonly ProgramStep _step;
            public AssignmentStep(ProgramStep step) { _step = step; }
            public RetentionTime Retention { get { return _step.Retention; } }
            public IProperty Property { get { return _step.Property; } }
            public IPropertyValue Value { get { return _step.Value; } }
        }

        private class RampStep : IRampStep
        {
            private readonly ProgramStep _step;
            public RampStep(ProgramStep step) { _step = step; }
            public RetentionTime Retention { get { return _step.Retention; } }
            public RetentionTime Duration { get { return _step.Duration; } }
            public IPropertyValue StartValue { get { return _step.Value; } }
            public IPropertyValue EndValue { get { return _step.EndValue; } }
        }

        private class CommandStep : ICommandStep
        {
            private readonly ProgramStep _step;
            public CommandStep(ProgramStep step) { _step = step; }
            public RetentionTime Retention { get { return _step.Retention; } }
            public ICommand Command { get { return _step.Command; } }
        }

        private class BroadcastStep : IBroadcastStep
        {
            private readonly ProgramStep _step;
            public BroadcastStep(ProgramStep step) { _step = step; }
            public RetentionTime Retention { get { return _step.Retention; } }
            public Broadcast Broadcast { get { return _step.Broadcast; } }
        }
    }

    /// <summary>Context of a sample of a sequence: its program, its preflight (pre-execution check) and then its run.</summary>
    internal class SampleRunContext : IRunContext
    {
        private readonly DDKHost _host;

        public SampleRunContext(DDKHost host, List<ProgramStep> steps)
        {
            _host = host;
            Steps = steps;
            ProgramSteps = new ProgramSteps(steps);
            ProgramTime = new RetentionTime(0, true);
            IsPreExecCheck = true;
        }

        internal List<ProgramStep> Steps { get; }
        public bool IsManual { get { return false; } }
        public bool IsSample { get { return true; } }
        public bool IsStandAlone { get { return false; } }
        public bool IsPreExecCheck { get; set; }
        public bool IsReadyCheck { get { return false; } }
        public bool IsSemanticCheck { get { return false; } }
        public object CustomData { get; set; }
        public IProgramSteps ProgramSteps { get; }
        public RetentionTime ProgramTime { get; set; }
        public InstrumentID InstrumentID { get { return InstrumentID.INSTRUMENT_1; } }
        public void AddAuditTrail(string text) { _host.Audit(AuditLevel.Information, text); }
    }

    /// <summary>The one sample of the sequence and of the batch.</summary>
    internal class SamplePreflight : ISamplePreflight, IBatchEntryPreflight
    {
        public SamplePreflight(int number, string id, string position, double injectVolume, IRunContext context)
        {
            Number = number; ID = id; Position = position; InjectVolume = injectVolume; RunContext = context;
        }
        public int Number { get; }
        public string ID { get; }
        public string Position { get; }
        public double InjectVolume { get; }
        public SampleType SampleType { get { return SampleType.Unknown; } }
        public IRunContext RunContext { get; }
    }

    internal class SequencePreflight : ISequencePreflight
    {
        public SequencePreflight(SamplePreflight sample) { Samples = new List<ISamplePreflight> { sample }; }
        public InstrumentID InstrumentID { get { return InstrumentID.INSTRUMENT_1; } }
        public IList<ISamplePreflight> Samples { get; }
        public int RunningIndex { get { return 0; } }
        public ISamplePreflight RunningSample { get { return Samples[0]; } }
        public int LastPreparingIndex { get; set; }
    }

    internal class BatchPreflight : IBatchPreflight, IBatchEntryPreflightList
    {
        private readonly List<IBatchEntryPreflight> _entries;
        public BatchPreflight(SamplePreflight sample) { _entries = new List<IBatchEntryPreflight> { sample }; }
        public InstrumentID InstrumentID { get { return InstrumentID.INSTRUMENT_1; } }
        public bool UpdatesWanted { get; set; }
        public IBatchEntryPreflightList Entries { get { return this; } }
        public int Count { get { return _entries.Count; } }
        public int IndexOf(IBatchEntryPreflight entry) { return _entries.IndexOf(entry); }
        public IEnumerator<IBatchEntryPreflight> GetEnumerator() { return _entries.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
