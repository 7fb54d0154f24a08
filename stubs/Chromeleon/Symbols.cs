// Stands in for the host's driver kit: the driver-side symbols (devices, properties, commands, channels, run context).
using System;
using System.Collections.Generic;

namespace Dionex.Chromeleon.Symbols
{
    /// <summary>Audit trail level of a message or a symbol (flags may be combined).</summary>
    [Flags]
    public enum AuditLevel
    {
        None = 0, Information = 1, Warning = 2, Error = 4, Critical = 8, Mastery = 0x10, Security = 0x20,
        Calibration = 0x40, Instrument = 0x80, File = 0x100, Record = 0x200, ConfigAndData = 0x400,
        CMBgResultPart = 0x800, NoAuditTrail = 0x1000, DoNotLog = 0x2000, NoneAll = 0x4000,
    }

    /// <summary>Kind of a driver-side symbol. Int, Double and String are the older names of the property kinds.</summary>
    public enum SymbolType
    {
        Device, Structure, Struct = Structure, Command, Channel, PDAChannel, PdaChannel = PDAChannel, IntProperty, DoubleProperty, StringProperty,
        Int = IntProperty, Double = DoubleProperty, String = StringProperty,
    }

    /// <summary>Values of a channel's acquisition state property.</summary>
    public enum AcquisitionState { Idle, Ready, NonReady, Busy, PowerSaving, Running, Paused, WaitingForUpdateCompleted, Stopped, Stoped = Stopped }

    public enum SampleType { Unknown, Blank, Calibration, AutosamplerMaintenance }

    public enum StandardPropertyID
    {
        None, Value, Nominal, Ready, ControlMode, SerialNo, SerialNumber, DeviceSerialNumber, ModelNo, Option,
        DefaultGetProperty, DefaultSetProperty, DefineTries, Event2, Event3, PerformInject, Purge, SampleState,
        TrayDescription, Wash,
    }

    public enum StandardCommandID { Reset, Start, Event, LCStop }

    public enum Broadcast
    {
        Other, Start, Stop, Run, Hold, Inject, InjectResponse, Abort, AbortError, AbortNoInjectRun, AbortOpenFileError,
        AbortRunNoSequenceCleanup, AcqMethodError, Autobalance, Autoignite, Autostart, BatchStoppedAfterCurrentSample,
        BatchStoppedAfterCurrentSequence, BatchStoppedImmediately, BEDeviceTimedOutWaitingForStart, BypassBackup,
        CallProgram, ChangeLocation, ClockStop, ConsumableBelowMinimum, ConsumableOutOfRange, DataProcessingStart,
        DetectorAutozeroFar, DetectorAutozeroNear, EndOfBatch, Equilibration, ErrorStopFlow, ErrorStopSample,
        ErrorStopSequence, ErrorStopTimeProgram, Exit, Failed, Located, ManualRequest, NextSampleOverlap,
        OtherInstruments, OutOfPower, OutOfPressure, OutOfVacuum, PeriodicRate, PreInjectDelay, Release, RemoteEvent,
        Reset, RestoreFlow, RetentionZeroCrossed, SampleEnd, SampleStart, Standard, StartupError, StopFlow,
        TimetableError, UV_VIS_FilterInPosition, UV_VIS_FilterOutPosition, UV_VIS_LampsDefaultOnOff, UV_VIS_LampsOff,
        UV_VIS_LampsOn,
    }

    /// <summary>Time within a program; Initial marks the step before time zero.</summary>
    public class RetentionTime
    {
        public RetentionTime(int hundredthSeconds, bool initial) { HundredthSeconds = hundredthSeconds; Initial = initial; }
        public bool Initial { get; }
        public int HundredthSeconds { get; }
        public double Minutes { get { return HundredthSeconds / 6000.0; } }
    }

    public class EvaluateException : Exception
    {
        public EvaluateException(string message) : base(message) { }
    }

    // ---- data types ----
    /// <summary>A named value of an int type.</summary>
    public interface INamedInt { int Value { get; } }
    public interface INamedDouble { double Value { get; } }

    public interface IType
    {
        /// <summary>Only the named values may be set.</summary>
        bool NamedValuesOnly { get; set; }
    }
    public interface ITypeInt : IType
    {
        int? Minimum { get; }
        int? Maximum { get; }
        string Unit { get; set; }
        IEnumerable<INamedInt> NamedValues { get; }
        void AddNamedValue(string name, int value);
    }
    public interface ITypeDouble : IType
    {
        double? Minimum { get; }
        double? Maximum { get; }
        int Digits { get; }
        string Unit { get; set; }
        IEnumerable<INamedDouble> NamedValues { get; }
        void AddNamedValue(string name, double value);
    }
    /// <summary>A text type of a maximum length.</summary>
    public interface ITypeString : IType { }

    // ---- symbols ----
    public interface ISymbol
    {
        string Name { get; }
        SymbolType Type { get; }
        ISymbol Owner { get; }
        string HelpText { get; set; }
        AuditLevel AuditLevel { get; set; }
        void StoreAdditionalInformation(string information);
    }

    public interface IStruct : ISymbol
    {
        IIntProperty CreateProperty(string name, string helpText, ITypeInt type);
        IDoubleProperty CreateProperty(string name, string helpText, ITypeDouble type);
        IStringProperty CreateProperty(string name, string helpText, ITypeString type);
        IIntProperty CreateStandardProperty(StandardPropertyID id, ITypeInt type);
        IDoubleProperty CreateStandardProperty(StandardPropertyID id, ITypeDouble type);
        IStringProperty CreateStandardProperty(StandardPropertyID id, ITypeString type);
        /// <summary>Int property with the two named values falseName (0) and trueName (1).</summary>
        IIntProperty CreateBooleanProperty(string name, string helpText, string falseName, string trueName);
        IProperty DefaultGetProperty { get; set; }
        IProperty DefaultSetProperty { get; set; }
    }

    public delegate void PreflightEventHandler(PreflightEventArgs args);
    public delegate void BroadcastEventHandler(BroadcastEventArgs args);
    public delegate void SequencePreflightEventHandler(SequencePreflightEventArgs args);
    public delegate void SequenceChangeEventHandler(SequencePreflightEventArgs oldSequence, SequencePreflightEventArgs newSequence);
    public delegate void BatchPreflightEventHandler(BatchPreflightEventArgs args);
    public delegate void SamplePreflightEventHandler(SamplePreflightEventArgs args);
    public delegate void SetPropertyEventHandler(SetPropertyEventArgs args);
    public delegate void SetRampEventHandler(SetRampEventArgs args);
    public delegate void CommandEventHandler(CommandEventArgs args);
    public delegate void DataFinishedEventHandler(DataFinishedEventArgs args);

    public interface IDevice : IStruct
    {
        ICommand CreateCommand(string name, string helpText);
        ICommand CreateStandardCommand(StandardCommandID id);
        IStruct CreateStruct(string name, string helpText);
        IInjectHandler CreateInjectHandler(ITypeDouble volumeType, ITypeInt positionType);
        IFlowHandler CreateFlowHandler(ITypeDouble flowType, int components, int digits);
        void SetOwner(IDevice owner);
        void AuditMessage(AuditLevel level, string text);
        bool DelayTermination { get; set; }
        int TerminationTimeout { get; set; }
        bool ImmediateNotReady { get; set; }
        event PreflightEventHandler OnPreflightBegin;
        event PreflightEventHandler OnPreflightEnd;
        event PreflightEventHandler OnTransferPreflightToRun;
        event BroadcastEventHandler OnBroadcast;
        event BroadcastEventHandler OnPreflightBroadcast;
        event SequencePreflightEventHandler OnSequenceStart;
        event SequencePreflightEventHandler OnSequenceEnd;
        event SequenceChangeEventHandler OnSequenceChange;
        event BatchPreflightEventHandler OnBatchPreflightBegin;
        event BatchPreflightEventHandler OnBatchPreflightEnd;
        event SamplePreflightEventHandler OnBatchPreflightSample;
    }

    public interface IProperty : ISymbol
    {
        IDevice Device { get; }
        IType ValueType { get; }
        bool Writeable { get; set; }
        bool RampSyntax { get; set; }
        event SetPropertyEventHandler OnSetProperty;
        event SetPropertyEventHandler OnPreflightSetProperty;
        event SetRampEventHandler OnSetRamp;
    }
    public interface IIntProperty : IProperty
    {
        int? Value { get; }
        void Update(int? value);
    }
    public interface IDoubleProperty : IProperty
    {
        double? Value { get; }
        void Update(double? value);
    }
    public interface IStringProperty : IProperty
    {
        string Value { get; }
        void Update(string value);
    }

    /// <summary>A parameter of a command.</summary>
    public interface IParameter { string Name { get; } }
    public interface IParameterValue { }
    public interface IIntParameterValue : IParameterValue { int Value { get; } }
    public interface IDoubleParameterValue : IParameterValue { double Value { get; } }

    public interface ICommand : ISymbol
    {
        IDevice Device { get; }
        IParameter FindParameter(string name);
        event CommandEventHandler OnCommand;
        event CommandEventHandler OnPreflightCommand;
    }

    public interface IInjectHandler
    {
        ICommand InjectCommand { get; }
        IIntProperty PositionProperty { get; }
        IDoubleProperty VolumeProperty { get; }
        void NotifyInjectResponse();
        void NotifyMissingVial(string text);
    }

    public interface IFlowHandler
    {
        IDoubleProperty FlowNominalProperty { get; }
        IDoubleProperty FlowValueProperty { get; }
        IDoubleProperty[] ComponentProperties { get; }
    }

    /// <summary>One point of a channel's data: retention in milliseconds and the signal.</summary>
    public class DataPointEx
    {
        public DataPointEx(double retention, double data) { Retention = retention; Data = data; }
        public double Retention { get; }
        public double Data { get; }
    }
    /// <summary>One point of a channel's data as integers: retention in nanoseconds, the signal in units of the channel's signal factor.</summary>
    public class DataPointInt64
    {
        public DataPointInt64(long retention, long data) { Retention = retention; Data = data; }
        public long Retention { get; }
        public long Data { get; }
    }

    public interface IChannel : IDevice
    {
        ICommand AcquisitionOnCommand { get; }
        ICommand AcquisitionOffCommand { get; }
        IIntProperty AcquisitionStateProperty { get; }
        IDoubleProperty SignalFactorProperty { get; }
        IDoubleProperty StepProperty { get; }
        void UpdateDataEx(DataPointEx[] data);
        void UpdateDataEx(DataPointInt64[] data);
        void NoMoreData();
        event DataFinishedEventHandler OnDataFinished;
    }

    public interface IPDAChannel : IChannel
    {
        IDoubleProperty MinimumWavelengthProperty { get; }
        IDoubleProperty MaximumWavelengthProperty { get; }
        IDoubleProperty BunchWidthProperty { get; }
        IDoubleProperty ReferenceWavelengthProperty { get; }
        IDoubleProperty ReferenceBandwidthProperty { get; }
        IIntProperty TimeStepFactorProperty { get; }
        IIntProperty TimeStepDivisorProperty { get; }
        double OneAU { get; }
        void UpdateData(bool final, int retention, int[] spectrum);
    }

    // ---- run context and program ----
    public interface IProgramStep { RetentionTime Retention { get; } }
    /// <summary>The value a program step gives a property.</summary>
    public interface IPropertyValue { IProperty Property { get; } }
    public interface IIntPropertyValue : IPropertyValue { int? Value { get; } }
    public interface IDoublePropertyValue : IPropertyValue { double? Value { get; } }
    public interface IStringPropertyValue : IPropertyValue { string Value { get; } }
    public interface IPropertyAssignmentStep : IProgramStep
    {
        IProperty Property { get; }
        IPropertyValue Value { get; }
    }
    public interface IRampStep : IProgramStep
    {
        RetentionTime Duration { get; }
        IPropertyValue StartValue { get; }
        IPropertyValue EndValue { get; }
    }
    public interface ICommandStep : IProgramStep { ICommand Command { get; } }
    public interface IBroadcastStep : IProgramStep { Broadcast Broadcast { get; } }
    public interface IProgramSteps : IEnumerable<IProgramStep> { }

    public interface IRunContext
    {
        bool IsManual { get; }
        bool IsSample { get; }
        bool IsStandAlone { get; }
        bool IsPreExecCheck { get; }
        bool IsReadyCheck { get; }
        bool IsSemanticCheck { get; }
        object CustomData { get; set; }
        IProgramSteps ProgramSteps { get; }
        RetentionTime ProgramTime { get; }
        Dionex.Chromeleon.DDK.InstrumentID InstrumentID { get; }
        void AddAuditTrail(string text);
    }

    public interface ISamplePreflight
    {
        int Number { get; }
        string ID { get; }
        string Position { get; }
        double InjectVolume { get; }
        SampleType SampleType { get; }
        IRunContext RunContext { get; }
    }
    public interface IBatchEntryPreflight { IRunContext RunContext { get; } }
    public interface IBatchEntryPreflightList : IEnumerable<IBatchEntryPreflight>
    {
        int Count { get; }
        int IndexOf(IBatchEntryPreflight entry);
    }
    public interface IBatchPreflight
    {
        Dionex.Chromeleon.DDK.InstrumentID InstrumentID { get; }
        bool UpdatesWanted { get; set; }
        IBatchEntryPreflightList Entries { get; }
    }
    public interface ISequencePreflight
    {
        Dionex.Chromeleon.DDK.InstrumentID InstrumentID { get; }
        IList<ISamplePreflight> Samples { get; }
        int RunningIndex { get; }
        ISamplePreflight RunningSample { get; }
        int LastPreparingIndex { get; set; }
    }

    // ---- event arguments ----
    public class PreflightEventArgs : EventArgs
    {
        public PreflightEventArgs(IRunContext runContext) { RunContext = runContext; }
        public IRunContext RunContext { get; }
    }
    public class BroadcastEventArgs : EventArgs
    {
        public BroadcastEventArgs(Broadcast broadcast, IRunContext runContext) { Broadcast = broadcast; RunContext = runContext; }
        public Broadcast Broadcast { get; }
        public IRunContext RunContext { get; }
    }
    public class SequencePreflightEventArgs : EventArgs
    {
        public SequencePreflightEventArgs(ISequencePreflight sequence) { SequencePreflight = sequence; }
        public ISequencePreflight SequencePreflight { get; }
    }
    public class BatchPreflightEventArgs : EventArgs
    {
        public BatchPreflightEventArgs(IBatchPreflight batch) { BatchPreflight = batch; }
        public IBatchPreflight BatchPreflight { get; }
    }
    public class SamplePreflightEventArgs : EventArgs
    {
        public SamplePreflightEventArgs(IBatchPreflight batch, ISamplePreflight sample) { BatchPreflight = batch; SamplePreflight = sample; }
        public IBatchPreflight BatchPreflight { get; }
        public ISamplePreflight SamplePreflight { get; }
        public IBatchEntryPreflight BatchEntryPreflight { get { return SamplePreflight as IBatchEntryPreflight; } }
    }
    public class SetPropertyEventArgs : EventArgs
    {
        public SetPropertyEventArgs(IProperty property, IRunContext runContext, RetentionTime retentionTime)
        { Property = property; RunContext = runContext; RetentionTime = retentionTime; }
        public IProperty Property { get; }
        public IRunContext RunContext { get; }
        public RetentionTime RetentionTime { get; }
    }
    public class SetIntPropertyEventArgs : SetPropertyEventArgs
    {
        public SetIntPropertyEventArgs(IProperty property, IRunContext runContext, RetentionTime retentionTime, int? newValue)
            : base(property, runContext, retentionTime) { NewValue = newValue; }
        public int? NewValue { get; }
    }
    public class SetDoublePropertyEventArgs : SetPropertyEventArgs
    {
        public SetDoublePropertyEventArgs(IProperty property, IRunContext runContext, RetentionTime retentionTime, double? newValue)
            : base(property, runContext, retentionTime) { NewValue = newValue; }
        public double? NewValue { get; }
    }
    public class SetStringPropertyEventArgs : SetPropertyEventArgs
    {
        public SetStringPropertyEventArgs(IProperty property, IRunContext runContext, RetentionTime retentionTime, string newValue)
            : base(property, runContext, retentionTime) { NewValue = newValue; }
        public string NewValue { get; }
    }
    /// <summary>A ramp of a property in a program has come (the drivers read the ramp from the program steps).</summary>
    public class SetRampEventArgs : EventArgs { }
    public class CommandEventArgs : EventArgs
    {
        private readonly IDictionary<IParameter, IParameterValue> _values;
        public CommandEventArgs(ICommand command, IRunContext runContext, RetentionTime retentionTime, IDictionary<IParameter, IParameterValue> values)
        { Command = command; RunContext = runContext; RetentionTime = retentionTime; _values = values; }
        public ICommand Command { get; }
        public IRunContext RunContext { get; }
        public RetentionTime RetentionTime { get; }
        /// <summary>The value given for the parameter, or null when the caller gave none.</summary>
        public IParameterValue ParameterValue(IParameter parameter)
        {
            IParameterValue value;
            return parameter != null && _values != null && _values.TryGetValue(parameter, out value) ? value : null;
        }
    }
    /// <summary>A channel's data acquisition has finished.</summary>
    public class DataFinishedEventArgs : EventArgs { }
    public class CompareProgramEventHandlerArgs : EventArgs
    {
        private readonly IRunContext[] _contexts;
        public CompareProgramEventHandlerArgs(params IRunContext[] contexts) { _contexts = contexts; }
        /// <summary>Run context of the program with the given index.</summary>
        public IRunContext RunContext(int index) { return _contexts[index]; }
        public bool IsEqual { get; set; }
    }
}
