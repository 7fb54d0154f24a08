// Stands in for the host's driver kit: the plain in-memory tree of symbols (devices, structs, channels) drivers create.
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.Command;
using Dionex.Chromeleon.DDK.Property;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Dionex.DDKProperties.SymbolLibrary;
using Client = Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Symbols = Dionex.Chromeleon.Symbols;

namespace Dionex.DiOS.Interop.CmSymbols
{
    /// <summary>
    /// A node of the tree. It is both the driver's view (Symbols.ISymbol) and the method editors'
    /// view (Client.ISymbol) of the same symbol, so the host hands the driver's devices to the editors.
    /// </summary>
    internal abstract class Symbol : Symbols.ISymbol, Client.ISymbol
    {
        internal readonly List<Symbol> ChildList = new List<Symbol>();
        private string _additionalInformation = string.Empty;

        protected Symbol(DDKHost host, string name, string helpText)
        {
            Host = host;
            Name = name;
            HelpText = helpText;
        }

        internal DDKHost Host { get; }
        internal Symbol OwnerSymbol { get; private set; }
        public string Name { get; }
        public string HelpText { get; set; }
        public AuditLevel AuditLevel { get; set; }
        public abstract SymbolType Type { get; }
        internal abstract Client.SymbolType ClientType { get; }

        public Symbols.ISymbol Owner { get { return OwnerSymbol; } }

        /// <summary>Makes this symbol a child of owner (null: a top-level symbol of the host).</summary>
        internal void Attach(Symbol owner)
        {
            if (OwnerSymbol != null) { OwnerSymbol.ChildList.Remove(this); }
            else { Host.Root.ChildList.Remove(this); }
            OwnerSymbol = owner;
            (owner ?? Host.Root).ChildList.Add(this);
        }

        internal T Add<T>(T child) where T : Symbol
        {
            child.Attach(this);
            return child;
        }

        public void StoreAdditionalInformation(string information) { _additionalInformation = information ?? string.Empty; }

        // ---- client view ----
        Client.SymbolType Client.ISymbol.Type { get { return ClientType; } }
        Client.ISymbol Client.ISymbol.Parent { get { return (Client.ISymbol)OwnerSymbol ?? (this == Host.Root ? Host.Method : this == Host.Method ? null : Host.Root); } }
        public string Path { get { return OwnerSymbol == null ? Name : OwnerSymbol.Path + "." + Name; } }
        public IEnumerable<Client.ISymbol> Children { get { return ChildList.ToArray(); } }
        /// <summary>The child of that name; a dotted name (Temperature.Nominal) names a child's child.</summary>
        public Client.ISymbol Child(string name)
        {
            var child = ChildList.FirstOrDefault(c => c.Name == name);
            int dot = name.IndexOf('.');
            if (child != null || dot < 0) { return child; }
            return ChildList.FirstOrDefault(c => c.Name == name.Substring(0, dot))?.Child(name.Substring(dot + 1));
        }
        public virtual bool IsRampSyntax { get { return false; } }
        public string GetAdditionalInformation() { return _additionalInformation; }

        /// <summary>Children of the same kind: all device kinds match each other, and so do all channel kinds.</summary>
        public IEnumerable<Client.ISymbol> ChildrenOfType(Client.SymbolType type)
        {
            return ChildList.Where(c => Kind(c.ClientType) == Kind(type)).ToArray();
        }

        private static Client.SymbolType Kind(Client.SymbolType type)
        {
            switch (type)
            {
                case Client.SymbolType.Module:
                case Client.SymbolType.SingleColumn:
                case Client.SymbolType.LcDevice:
                case Client.SymbolType.IntegralDevice:
                    return Client.SymbolType.Device;
                case Client.SymbolType.Ch:
                case Client.SymbolType.OpticalRecorder:
                    return Client.SymbolType.Channel;
                case Client.SymbolType.BooleanProperty:
                case Client.SymbolType.Parameter:
                    return Client.SymbolType.Property;
                default:
                    return type;
            }
        }

        public override string ToString() { return Path; }
    }

    /// <summary>The instrument: root of the tree and the method editors' symbol table.</summary>
    internal class InstrumentSymbol : Symbol, Client.ISymbolTable
    {
        public InstrumentSymbol(DDKHost host, string name) : base(host, name, "Instrument") { }
        public override SymbolType Type { get { return SymbolType.Structure; } }
        internal override Client.SymbolType ClientType { get { return Client.SymbolType.Instrument; } }
    }

    /// <summary>The instrument method above the instrument in the editors' symbol table, with the data system's own Wait command (its condition, e.g. Ready).</summary>
    internal class MethodSymbol : Symbol
    {
        public MethodSymbol(DDKHost host) : base(host, "Method", "Instrument method")
        {
            Add(new Command(host, "Wait", "Waits for a condition")).AddParameter(new Parameter("Condition", new TypeString(40)));
        }

        public override SymbolType Type { get { return SymbolType.Structure; } }
        internal override Client.SymbolType ClientType { get { return Client.SymbolType.Method; } }
    }

    internal class Struct : Symbol, IStruct
    {
        public Struct(DDKHost host, string name, string helpText) : base(host, name, helpText) { }
        public override SymbolType Type { get { return SymbolType.Structure; } }
        internal override Client.SymbolType ClientType { get { return Client.SymbolType.Struct; } }
        public IProperty DefaultGetProperty { get; set; }
        public IProperty DefaultSetProperty { get; set; }

        public IIntProperty CreateProperty(string name, string helpText, ITypeInt type) { return Add(new IntProperty(Host, name, helpText, (TypeInt)type)); }
        public IDoubleProperty CreateProperty(string name, string helpText, ITypeDouble type) { return Add(new DoubleProperty(Host, name, helpText, (TypeDouble)type)); }
        public IStringProperty CreateProperty(string name, string helpText, ITypeString type) { return Add(new StringProperty(Host, name, helpText, (TypeString)type)); }
        public IIntProperty CreateStandardProperty(StandardPropertyID id, ITypeInt type) { return CreateProperty(id.ToString(), id.ToString(), type); }
        public IDoubleProperty CreateStandardProperty(StandardPropertyID id, ITypeDouble type) { return CreateProperty(id.ToString(), id.ToString(), type); }
        public IStringProperty CreateStandardProperty(StandardPropertyID id, ITypeString type) { return CreateProperty(id.ToString(), id.ToString(), type); }

        public IIntProperty CreateBooleanProperty(string name, string helpText, string falseName, string trueName)
        {
            var type = new TypeInt(0, 1);
            type.AddNamedValue(falseName, 0);
            type.AddNamedValue(trueName, 1);
            type.NamedValuesOnly = true;
            return Add(new IntProperty(Host, name, helpText, type) { IsBoolean = true });
        }
    }

    internal class Device : Struct, IDevice
    {
        public Device(DDKHost host, string name, string helpText, long instrumentMap) : base(host, name, helpText)
        {
            InstrumentMap = instrumentMap;
        }

        /// <summary>Instruments the device belongs to.</summary>
        internal long InstrumentMap { get; }
        public override SymbolType Type { get { return SymbolType.Device; } }
        internal override Client.SymbolType ClientType { get { return Client.SymbolType.Device; } }
        public bool DelayTermination { get; set; }
        public int TerminationTimeout { get; set; }
        public bool ImmediateNotReady { get; set; }

        // Run, sequence and batch events: raised by requests (preflight) and by the run of a sample (DDKHost.RunSample).
        public event PreflightEventHandler OnPreflightBegin;
        public event PreflightEventHandler OnPreflightEnd;
        public event PreflightEventHandler OnTransferPreflightToRun;
        public event BroadcastEventHandler OnBroadcast;
        public event BroadcastEventHandler OnPreflightBroadcast;
        public event SequencePreflightEventHandler OnSequenceStart;
        public event SequencePreflightEventHandler OnSequenceEnd;
        public event SequenceChangeEventHandler OnSequenceChange;
        public event BatchPreflightEventHandler OnBatchPreflightBegin;
        public event BatchPreflightEventHandler OnBatchPreflightEnd;
        public event SamplePreflightEventHandler OnBatchPreflightSample;

        internal void RaisePreflightBegin(IRunContext context) { OnPreflightBegin?.Invoke(new PreflightEventArgs(context)); }
        internal void RaisePreflightEnd(IRunContext context) { OnPreflightEnd?.Invoke(new PreflightEventArgs(context)); }
        internal void RaiseTransferPreflightToRun(IRunContext context) { OnTransferPreflightToRun?.Invoke(new PreflightEventArgs(context)); }
        internal void RaiseBroadcast(Broadcast broadcast, IRunContext context) { OnBroadcast?.Invoke(new BroadcastEventArgs(broadcast, context)); }
        internal void RaisePreflightBroadcast(Broadcast broadcast, IRunContext context) { OnPreflightBroadcast?.Invoke(new BroadcastEventArgs(broadcast, context)); }
        internal void RaiseSequenceStart(ISequencePreflight sequence) { OnSequenceStart?.Invoke(new SequencePreflightEventArgs(sequence)); }
        internal void RaiseSequenceEnd(ISequencePreflight sequence) { OnSequenceEnd?.Invoke(new SequencePreflightEventArgs(sequence)); }
        internal void RaiseBatchPreflightBegin(IBatchPreflight batch) { OnBatchPreflightBegin?.Invoke(new BatchPreflightEventArgs(batch)); }
        internal void RaiseBatchPreflightEnd(IBatchPreflight batch) { OnBatchPreflightEnd?.Invoke(new BatchPreflightEventArgs(batch)); }
        internal void RaiseBatchPreflightSample(IBatchPreflight batch, ISamplePreflight sample) { OnBatchPreflightSample?.Invoke(new SamplePreflightEventArgs(batch, sample)); }

        public ICommand CreateCommand(string name, string helpText) { return Add(new Command(Host, name, helpText)); }
        public ICommand CreateStandardCommand(StandardCommandID id) { return CreateCommand(id.ToString(), id.ToString()); }
        public IStruct CreateStruct(string name, string helpText) { return Add(new Struct(Host, name, helpText)); }
        public IInjectHandler CreateInjectHandler(ITypeDouble volumeType, ITypeInt positionType) { return new InjectHandler(this, (TypeDouble)volumeType, (TypeInt)positionType); }
        public IFlowHandler CreateFlowHandler(ITypeDouble flowType, int components, int digits) { return new FlowHandler(this, (TypeDouble)flowType, components, digits); }
        public void SetOwner(IDevice owner) { Attach((Symbol)owner); }
        public void AuditMessage(AuditLevel level, string text) { Host.Audit(level, Name + ": " + text); }
    }

    /// <summary>A device shared by the instruments of a dual-line system.</summary>
    internal class GCDualDevice : Device, IGCDualDevice
    {
        public GCDualDevice(DDKHost host, string name, string helpText, long[] instrumentMaps, string[] instrumentNames, CompareProgramsEventHandler comparePrograms)
            : base(host, name, helpText, instrumentMaps.Aggregate(0L, (a, b) => a | b))
        {
            InstrumentNames = instrumentNames;
            ComparePrograms = comparePrograms;
        }
        internal string[] InstrumentNames { get; }
        /// <summary>The driver's check that the programs of both instruments agree.</summary>
        internal CompareProgramsEventHandler ComparePrograms { get; }
    }

    /// <summary>A data channel; the data the driver sends are kept in Data.</summary>
    internal class Channel : Device, IChannel
    {
        internal readonly List<DataPointEx> Data = new List<DataPointEx>();
        private readonly Command _acqOn, _acqOff;

        public Channel(DDKHost host, string name, string helpText, TypeDouble dataType, long instrumentMap) : base(host, name, helpText, instrumentMap)
        {
            DataType = dataType;
            var states = new TypeInt(0, (int)AcquisitionState.Stopped);
            foreach (var state in new[] { AcquisitionState.Idle, AcquisitionState.Ready, AcquisitionState.NonReady, AcquisitionState.Busy,
                AcquisitionState.PowerSaving, AcquisitionState.Running, AcquisitionState.Paused, AcquisitionState.WaitingForUpdateCompleted, AcquisitionState.Stopped })
            {
                states.AddNamedValue(state.ToString(), (int)state);
            }
            AcquisitionStateProperty = Add(new IntProperty(host, "AcqState", "Acquisition state", states));
            AcquisitionStateProperty.Update((int)AcquisitionState.Idle);
            SignalFactorProperty = Add(new DoubleProperty(host, "SignalFactor", "Signal factor", new TypeDouble(double.MinValue, double.MaxValue, 6)));
            SignalFactorProperty.Update(1.0);
            StepProperty = Add(new DoubleProperty(host, "Step", "Data step in seconds", new TypeDouble(0, double.MaxValue, 6)));
            _acqOn = Add(new Command(host, "AcqOn", "Starts data acquisition") { BeforeHandlers = t => SetState(AcquisitionState.Running) });
            _acqOff = Add(new Command(host, "AcqOff", "Stops data acquisition") { BeforeHandlers = AcquisitionOff });
        }

        internal TypeDouble DataType { get; }
        public override SymbolType Type { get { return SymbolType.Channel; } }
        internal override Client.SymbolType ClientType { get { return Client.SymbolType.Channel; } }
        public ICommand AcquisitionOnCommand { get { return _acqOn; } }
        public ICommand AcquisitionOffCommand { get { return _acqOff; } }
        public IIntProperty AcquisitionStateProperty { get; }
        public IDoubleProperty SignalFactorProperty { get; }
        public IDoubleProperty StepProperty { get; }
        public event DataFinishedEventHandler OnDataFinished;

        private void SetState(AcquisitionState state) { AcquisitionStateProperty.Update((int)state); }

        /// <summary>Retention (ms) of the AcqOff of a program: the data up to it end the acquisition.</summary>
        private double _offRetention;

        /// <summary>AcqOff: a manual one ends the acquisition at once, one of a program when the data reach its time.</summary>
        private void AcquisitionOff(RetentionTime time)
        {
            _offRetention = time.HundredthSeconds * 10.0;
            SetState(AcquisitionState.WaitingForUpdateCompleted);
            bool reached;
            lock (Data) { reached = Data.Count > 0 && Data.Last().Retention >= _offRetention; }
            // Data already up to its time (a detector that sent them all before the AcqOff) end it at once as well.
            if (time.Initial || reached) { Finish(); }
        }

        public void UpdateDataEx(DataPointEx[] data)
        {
            Keep(data);
        }

        public void UpdateDataEx(DataPointInt64[] data)
        {
            Keep(data.Select(p => new DataPointEx(p.Retention / 1e6, p.Data)).ToArray());
        }

        /// <summary>Keeps the data; once they reach the time of a pending AcqOff the acquisition has ended.</summary>
        protected void Keep(params DataPointEx[] data)
        {
            lock (Data) { Data.AddRange(data); }
            if (data.Length > 0 && AcquisitionStateProperty.Value == (int)AcquisitionState.WaitingForUpdateCompleted && data.Last().Retention >= _offRetention) { Finish(); }
        }

        /// <summary>The driver sends no more data: an acquisition still open ends.</summary>
        public void NoMoreData()
        {
            if (AcquisitionStateProperty.Value != (int)AcquisitionState.Idle) { Finish(); }
        }

        /// <summary>The acquisition has ended: the channel is idle again and the driver is told so.</summary>
        private void Finish()
        {
            SetState(AcquisitionState.Idle);
            OnDataFinished?.Invoke(new DataFinishedEventArgs());
        }
    }

    /// <summary>A photodiode array channel; spectra the driver sends are kept in Spectra.</summary>
    internal class PDAChannel : Channel, IPDAChannel
    {
        internal readonly List<int[]> Spectra = new List<int[]>();

        public PDAChannel(DDKHost host, string name, string helpText, TypeDouble minimumWavelength, TypeDouble maximumWavelength,
            TypeDouble referenceWavelength, TypeDouble bunchWidth, int maxDataPoints, PDAWriteMode mode)
            : base(host, name, helpText, new TypeDouble(double.MinValue, double.MaxValue, 6), host.InstrumentMapValue)
        {
            MaxDataPoints = maxDataPoints;
            WriteMode = mode;
            MinimumWavelengthProperty = Add(new DoubleProperty(host, "MinWavelength", "Minimum wavelength", minimumWavelength));
            MaximumWavelengthProperty = Add(new DoubleProperty(host, "MaxWavelength", "Maximum wavelength", maximumWavelength));
            ReferenceWavelengthProperty = Add(new DoubleProperty(host, "RefWavelength", "Reference wavelength", referenceWavelength));
            ReferenceBandwidthProperty = Add(new DoubleProperty(host, "RefBandwidth", "Reference bandwidth", bunchWidth));
            BunchWidthProperty = Add(new DoubleProperty(host, "BunchWidth", "Bunch width", bunchWidth));
            TimeStepFactorProperty = Add(new IntProperty(host, "TimeStepFactor", "Time step factor", new TypeInt(1, int.MaxValue)));
            TimeStepFactorProperty.Update(1);
            TimeStepDivisorProperty = Add(new IntProperty(host, "TimeStepDivisor", "Time step divisor", new TypeInt(1, int.MaxValue)));
            TimeStepDivisorProperty.Update(1);
        }

        internal int MaxDataPoints { get; }
        internal PDAWriteMode WriteMode { get; }
        public override SymbolType Type { get { return SymbolType.PDAChannel; } }
        public IDoubleProperty MinimumWavelengthProperty { get; }
        public IDoubleProperty MaximumWavelengthProperty { get; }
        public IDoubleProperty BunchWidthProperty { get; }
        public IDoubleProperty ReferenceWavelengthProperty { get; }
        public IDoubleProperty ReferenceBandwidthProperty { get; }
        public IIntProperty TimeStepFactorProperty { get; }
        public IIntProperty TimeStepDivisorProperty { get; }
        /// <summary>Raw spectrum value that stands for one absorbance unit.</summary>
        public double OneAU { get { return 1000000.0; } }

        public void UpdateData(bool final, int retention, int[] spectrum)
        {
            lock (Spectra) { Spectra.Add(spectrum); }
            // The retention counts time steps of 10 ms × TimeStepFactor / TimeStepDivisor; the data are kept in ms.
            Keep(new DataPointEx(retention * 10.0 * TimeStepFactorProperty.Value.Value / TimeStepDivisorProperty.Value.Value, spectrum.Length == 0 ? 0 : spectrum.Max()));
        }
    }

    /// <summary>The inject command with its Position and Volume, created on a device.</summary>
    internal class InjectHandler : IInjectHandler
    {
        private readonly Device _device;

        public InjectHandler(Device device, TypeDouble volumeType, TypeInt positionType)
        {
            _device = device;
            PositionProperty = device.Add(new IntProperty(device.Host, "Position", "Vial position", positionType));
            VolumeProperty = device.Add(new DoubleProperty(device.Host, "Volume", "Injection volume", volumeType));
            var inject = device.Add(new Command(device.Host, "Inject", "Injects a sample"));
            inject.AddParameter(new Parameter("Position", positionType));
            inject.AddParameter(new Parameter("Volume", volumeType));
            InjectCommand = inject;
        }

        public ICommand InjectCommand { get; }
        public IIntProperty PositionProperty { get; }
        public IDoubleProperty VolumeProperty { get; }
        public void NotifyInjectResponse()
        {
            _device.Host.Audit(AuditLevel.Information, _device.Name + ": inject response");
            _device.Host.InjectResponse();
        }
        public void NotifyMissingVial(string text) { _device.Host.Audit(AuditLevel.Warning, _device.Name + ": missing vial " + text); }
    }

    /// <summary>The pump flow struct (Flow.Nominal, Flow.Value) and one %A, %B ... struct per solvent component.</summary>
    internal class FlowHandler : IFlowHandler
    {
        public FlowHandler(Device device, TypeDouble flowType, int components, int digits)
        {
            var flow = device.Add(new Struct(device.Host, "Flow", "Flow"));
            FlowNominalProperty = flow.Add(new DoubleProperty(device.Host, "Nominal", "Set flow", flowType) { RampSyntax = true, Writeable = true });
            FlowValueProperty = flow.Add(new DoubleProperty(device.Host, "Value", "Actual flow", flowType));
            ComponentProperties = new IDoubleProperty[components];
            for (int i = 0; i < components; i++)
            {
                var component = device.Add(new Struct(device.Host, "%" + (char)('A' + i), "Solvent component " + (char)('A' + i)));
                ComponentProperties[i] = component.Add(new DoubleProperty(device.Host, "Value", "Percentage", new TypeDouble(0, 100, digits)) { RampSyntax = true, Writeable = true });
            }
        }

        public IDoubleProperty FlowNominalProperty { get; }
        public IDoubleProperty FlowValueProperty { get; }
        public IDoubleProperty[] ComponentProperties { get; }
    }
}
