/*
 * Checks how the GC2030 driver turns a host run into data for its module, using hand-built host
 * objects in place of a live host. Program steps in a run context become typed driver property
 * values, and those values become the module's method XML through the GC2030 converter and then
 * convert back. The validator writes warnings and errors to the host's audit trail, and sequence
 * samples become sample entries with injector types and remote lines. Each test's constructor
 * writes package files into the driver's assembly folder so the module can be loaded by package
 * key, then builds a DataRig, and Dispose deletes every file it wrote. Results are read back from
 * the run's RunContextData and from Host.AuditTrail.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDriverData;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.GC2030.Converter;
using Calvetix.ChromeleonGCDriver.GC2030.Validator;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.UniversalControl.DataInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Xunit;
using HostSampleType = Dionex.Chromeleon.Symbols.SampleType;
using EngineSampleType = Calvetix.ChromeleonGCDriver.DriverEngine.SampleType;

// What the GC2030 driver (051 GCDriverConfig, DDKEventDevcie) does with part 036: the host's program
// steps on the driver's symbols become driver property values, the GC2030 converter (050) turns them
// into the module's method, the GC2030 validator (054) checks them, and samples get injector types.
namespace CMDriverDataRig
{
    /// <summary>The GC2030 module from the package, which also checks a method (no problems).</summary>
    public class CheckedModule : ChromeleonGCDriverGC2030ConverterTests.Module, IGCProcessIFValidate
    {
        /// <summary>
        /// An empty list means the module itself never reports an invalid parameter, so every
        /// validator finding asserted below comes from the driver or the GC2030 validator.
        /// </summary>
        public List<InvalidParameterInfo> ValidateMethod() { return new List<InvalidParameterInfo>(); }
    }

    /// <summary>
    /// A fixed device identity: always enabled, module GC2030, unit GC0, type GC. Only PackageKey
    /// varies, and the test constructor sets it to the key of the package files it has just
    /// written.
    /// </summary>
    public class Device : IDeviceSettings
    {
        public Device(string packageKey) { PackageKey = packageKey; }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get { return "GC2030"; } }
        public string UnitID { get { return "GC0"; } }
        public int DeviceOrder { get { return 0; } }
        public string TypeName { get { return "GC"; } }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public string PackageKey { get; set; }
        /// <summary>
        /// There are no signal settings, and updating them throws NotSupportedException, so any
        /// path that tries to write signal settings fails at once instead of passing quietly.
        /// </summary>
        public List<ISignalSettings> GetSignalSettingsList() { return new List<ISignalSettings>(); }
        public void UpdateSignalSettingsList(List<ISignalSettings> signalSettingsList) { throw new NotSupportedException(); }
    }

    // ---- the host's program (a run context and its steps) ----
    public class IntValue : IIntPropertyValue
    {
        /// <summary>
        /// A null value models an assignment step without a value; the conversion test uses one on
        /// InjMode and expects the property's current value instead.
        /// </summary>
        public IntValue(IProperty property, int? value) { Property = property; Value = value; }
        public IProperty Property { get; }
        public int? Value { get; }
    }

    public class DoubleValue : IDoublePropertyValue
    {
        public DoubleValue(IProperty property, double? value) { Property = property; Value = value; }
        public IProperty Property { get; }
        public double? Value { get; }
    }

    public class Step : IProgramStep
    {
        /// <summary>
        /// Minutes become a RetentionTime count by multiplying by 6000 and rounding, for example
        /// 2.5 min gives 15000, 0.02 min gives 120 and 0.005 min gives 30. Describe shows the
        /// driver turning these counts back into minutes.
        /// </summary>
        public Step(double minutes) { Retention = new RetentionTime((int)Math.Round(minutes * 6000), false); }
        public RetentionTime Retention { get; protected set; }
    }

    public class Assign : Step, IPropertyAssignmentStep
    {
        /// <summary>
        /// The Set helpers always pass a value built on the same property as the step, so a step
        /// and its value never disagree about the property.
        /// </summary>
        public Assign(double minutes, IProperty property, IPropertyValue value) : base(minutes) { Property = property; Value = value; }
        public IProperty Property { get; }
        public IPropertyValue Value { get; }
    }

    public class Ramp : Step, IRampStep
    {
        public Ramp(double minutes, IDoubleProperty property, double start, double end) : base(minutes)
        {
            StartValue = new DoubleValue(property, start);
            EndValue = new DoubleValue(property, end);
        }
        /// <summary>
        /// Duration is always zero, so only the step time and the start and end values carry
        /// information about a ramp.
        /// </summary>
        public RetentionTime Duration { get { return new RetentionTime(0, false); } }
        public IPropertyValue StartValue { get; }
        public IPropertyValue EndValue { get; }
    }

    public class CommandAt : Step, ICommandStep
    {
        /// <summary>
        /// Command steps carry no value; the expected descriptions show each one as the value 1 at
        /// its step time.
        /// </summary>
        public CommandAt(double minutes, ICommand command) : base(minutes) { Command = command; }
        public ICommand Command { get; }
    }

    public class Broadcasting : Step, IBroadcastStep
    {
        /// <summary>
        /// Broadcast steps always sit at time zero. A Broadcast.Inject step is what separates a run
        /// with an injection from one with only an Inject command, which the injector-type test
        /// reads as External.
        /// </summary>
        public Broadcasting(Broadcast broadcast) : base(0) { Broadcast = broadcast; }
        public Broadcast Broadcast { get; }
    }

    public class Steps : List<IProgramStep>, IProgramSteps
    {
        /// <summary>
        /// Deriving from List lets a test cast ProgramSteps back to a list and add a step after a
        /// method has already been built.
        /// </summary>
        public Steps(IEnumerable<IProgramStep> steps) : base(steps) { }
    }

    public class Run : IRunContext
    {
        /// <summary>
        /// A new run counts as a sample and carries a fresh RunContextData, so the driver finds its
        /// own data there. Tests replace CustomData with null or a string to model contexts without
        /// driver data, and set the other flags to model manual, pre-execution and semantic checks.
        /// </summary>
        public Run(params IProgramStep[] steps) { ProgramSteps = new Steps(steps); IsSample = true; CustomData = new RunContextData(); }
        public bool IsManual { get; set; }
        public bool IsSample { get; set; }
        public bool IsStandAlone { get; set; }
        public bool IsPreExecCheck { get; set; }
        public bool IsReadyCheck { get; set; }
        public bool IsSemanticCheck { get; set; }
        public object CustomData { get; set; }
        public IProgramSteps ProgramSteps { get; }
        public RetentionTime ProgramTime { get { return new RetentionTime(0, true); } }
        public InstrumentID InstrumentID { get { return InstrumentID.INSTRUMENT_1; } }
        public void AddAuditTrail(string text) { }
    }

    public class Sample : ISamplePreflight
    {
        /// <summary>
        /// The defaults are chosen so their traces can be seen: Position "3" comes back as vial
        /// "V3" through Config.ConvertToUCInject, and a volume of 1.5 stays under that method's
        /// limit of 10, so it causes no warning.
        /// </summary>
        public Sample(IRunContext run) { RunContext = run; ID = "S1"; Number = 1; Position = "3"; InjectVolume = 1.5; }
        public int Number { get; set; }
        public string ID { get; set; }
        public string Position { get; set; }
        public double InjectVolume { get; set; }
        public HostSampleType SampleType { get; set; }
        public IRunContext RunContext { get; }
    }

    public class Sequence : ISequencePreflight
    {
        /// <summary>
        /// No sample is ever running: RunningIndex is 0 and RunningSample is null. The samples list
        /// is copied from the arguments in their order.
        /// </summary>
        public Sequence(InstrumentID instrument, params ISamplePreflight[] samples) { InstrumentID = instrument; Samples = samples.ToList(); }
        public InstrumentID InstrumentID { get; }
        public IList<ISamplePreflight> Samples { get; }
        public int RunningIndex { get { return 0; } }
        public ISamplePreflight RunningSample { get { return null; } }
        public int LastPreparingIndex { get; set; }
    }

    /// <summary>
    /// The same as Sample, but it also has the batch-entry interface that SamplePreflightEventArgs
    /// needs in the sequence-validation test.
    /// </summary>
    public class BatchSample : Sample, IBatchEntryPreflight
    {
        public BatchSample(IRunContext run) : base(run) { }
    }

    /// <summary>A module's sequence check: it records what it was given and rejects a sequence of more than MaxEntries.</summary>
    public class SequenceModule : Calvetix.UniversalControl.SequenceInterfaces.IUCProcessIFValidateSequence,
        Calvetix.UniversalControl.SequenceInterfaces.IUCSequenceErrors, Calvetix.UniversalControl.SequenceInterfaces.IUCSequenceError
    {
        /// <summary>
        /// Records calls in order as "Start", "Method" plus the method id, "Sequence" plus the
        /// entry count, and "End". Pretreat settings are not recorded, so the expected call list
        /// shows exactly which steps the sequence validator drove.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        /// <summary>
        /// The sequence test sets this to 1, so two entries are already too many.
        /// </summary>
        public int MaxEntries = 10;
        public void StartSequenceValidation() { Calls.Add("Start"); }
        public void AddMethodSettings(int idMethod, string xmlMethodSettings) { Calls.Add("Method" + idMethod); }
        public void AddPretreatSettings(int idPretreat, string xmlPretreatSettings) { }
        /// <summary>
        /// Stores the entry count that ValidateSequence and Errors compare with MaxEntries. With
        /// MaxEntries 1 and two entries the result is RecoverableError, with one error whose Reason
        /// is "Too many vials".
        /// </summary>
        public void SetSequence(Calvetix.UniversalControl.SequenceInterfaces.IUCSequence sequence) { Calls.Add("Sequence" + sequence.SequenceEntries.Length); _count = sequence.SequenceEntries.Length; }
        public void EndSequenceValidation() { Calls.Add("End"); }
        /// <summary>
        /// Stays 0 until SetSequence is called, so a validation before any sequence succeeds.
        /// </summary>
        private int _count;
        public Calvetix.UniversalControl.SequenceInterfaces.ESequenceValidationResult ValidateSequence(out Calvetix.UniversalControl.SequenceInterfaces.IUCSequenceErrors errors)
        {
            // The module serves as its own error list and, through Reason, as the single error in
            // it.
            errors = this;
            return _count > MaxEntries ? Calvetix.UniversalControl.SequenceInterfaces.ESequenceValidationResult.RecoverableError : Calvetix.UniversalControl.SequenceInterfaces.ESequenceValidationResult.Success;
        }
        public Calvetix.UniversalControl.SequenceInterfaces.IUCSequenceError[] Errors
        {
            get { return _count > MaxEntries ? new Calvetix.UniversalControl.SequenceInterfaces.IUCSequenceError[] { this } : new Calvetix.UniversalControl.SequenceInterfaces.IUCSequenceError[0]; }
        }
        public string Reason { get { return "Too many vials"; } }
    }

    /// <summary>The driver configuration's side (051 GCDriverConfig): the GC2030 converter and validator, trace infos, injector types.</summary>
    public class Config : IConfigMethodValidator, IConfigSampleEntriesFactory
    {
        /// <summary>
        /// The property map that both the converter and the validator are built with; the test
        /// constructor makes sure a copy exists in the driver folder.
        /// </summary>
        private const string MapFile = "GC2030MethodPropertyMap.xml";
        /// <summary>
        /// These match the logical IDs used in DataRig's property ids, and Det1 is also the key of
        /// the signal map below.
        /// </summary>
        private static readonly List<string> LogicalIDs = new List<string> { "GC", "Inj1", "Det1" };
        private readonly Device _device;
        public readonly UCIFUniqueID GCIf;
        /// <summary>
        /// Empty unless a test adds an entry, as the full-sequence test does for the GC interface.
        /// </summary>
        public readonly List<SequenceProcessInfo> Processes = new List<SequenceProcessInfo>();
        public bool SingleInstrument { get; set; }

        public Config(Device device, UCIFUniqueID gcIf) { _device = device; GCIf = gcIf; }

        public string DriverName { get { return "GC2030"; } }

        private GC2030CustomConverterFactory Factory()
        {
            // A new factory for every converter or validator, with Det1 paired to FID1, the same
            // signal as the rig's detector channel.
            return new GC2030CustomConverterFactory(_device, 3, LogicalIDs, new Dictionary<string, List<string>> { { "Det1", new List<string> { "FID1" } } });
        }

        public IMethodConverter CreateMethodConverter(UCIFUniqueID ucIFId)
        {
            // Only the GC interface gets a converter; any other id, such as the sampler's AOC20i,
            // gets null, and the once-per-run test expects no method to be stored for the sampler.
            return ucIFId.AreSame(GCIf) ? new GCConverter(_device, MapFile, LogicalIDs, Factory()) : null;
        }

        public IMethodValidator CreateMethodValidator(UCIFUniqueID ucIFId)
        {
            // Uses the same interface rule as CreateMethodConverter, so validation and conversion
            // always cover the same device.
            return ucIFId.AreSame(GCIf) ? new GCMethodValidator(_device, MapFile, LogicalIDs, Factory()) : null;
        }

        public List<SequenceProcessInfo> GetSequenceProcessInfos() { return Processes; }

        public List<KeyValuePair<ControlChannelID, IUCTraceRunInfoBase>> CreateTraceRunInfoList(UCIFUniqueID uid, string methodXML, List<ControlChannelID> channelIDs)
        {
            // One trace info per requested channel, in the given order, named after the channel's
            // signal id and always with SampleFreq 10.
            return channelIDs.Select(one => new KeyValuePair<ControlChannelID, IUCTraceRunInfoBase>(one,
                new CMDriverDeviceRig.TraceRunInfo { TraceName = one.UCSignalID, SampleFreq = 10 })).ToList();
        }

        public List<string> GetPossibleInjectorID(UCIFUniqueID ucID) { return new List<string> { "INJ1" }; }
        /// <summary>
        /// The "Dev-" and "Sig-" prefixes make names resolved here easy to spot in messages, e.g.
        /// "Dev-GC.Heater" and "Dev-GC.TimeProgramStop" in the audit trail.
        /// </summary>
        public string GetDDKDeviceName(string logicalDeviceID) { return "Dev-" + logicalDeviceID; }
        public string GetDDKSignalName(string signalID) { return "Sig-" + signalID; }

        /// <summary>
        /// Instrument id 1 maps to Instrument1, and every other id, including 0, maps to
        /// Instrument2.
        /// </summary>
        public ELogicalDeviceSet GetLogicalDeviceSetID(long instrumentID) { return instrumentID == 1 ? ELogicalDeviceSet.Instrument1 : ELogicalDeviceSet.Instrument2; }
        /// <summary>
        /// Gives "INJ-" plus the enum name, e.g. "INJ-Instrument1", which is the text the
        /// injector-type assertions expect.
        /// </summary>
        public string GetInjectorTypeID(ELogicalDeviceSet logicalDeviceSetID) { return "INJ-" + logicalDeviceSetID; }
        /// <summary>
        /// Used only when the configuration reports a single instrument; the injector-type test
        /// expects "NoSampler" for a run without a sampler in that case.
        /// </summary>
        public string GetNoSamplerInjectorTypeID() { return "NoSampler"; }
        public bool IsSingleInstrument() { return SingleInstrument; }

        public PosVolConvertResult ConvertToUCInject(string injectorTypeID, string ddkPosition, double ddkVolume, HostSampleType ddkSampleType)
        {
            // The vial is "V" plus the position, and the volume passes through unchanged. Above 10
            // the result carries "Volume too large": for example, volume 12 produces the warning
            // that the sample-entry test finds in the audit trail.
            return new PosVolConvertResult("V" + ddkPosition, ddkVolume, string.Empty, ddkVolume > 10 ? "Volume too large" : string.Empty);
        }
    }

    /// <summary>The driver's symbols on the host: a GC with method properties, a sampler on line 1 and a detector channel.</summary>
    public class DataRig
    {
        /// <summary>
        /// Every driver message lands in this host's AuditTrail with a "[Warning] GC: " or "[Error]
        /// GC: " prefix, which the tests compare as text.
        /// </summary>
        public readonly DDKHost Host = new DDKHost("GC-1");
        public readonly DriverLogger Logger = new DriverLogger("Calvetix.CMGC2030.Test", "GC-1");
        /// <summary>
        /// The interface id that Config compares with AreSame; method data is stored and read under
        /// this same id.
        /// </summary>
        public readonly UCIFUniqueID GCIf = new UCIFUniqueID("GC2030", 0);
        public readonly DDKDeviceControlSymbol Symbols;
        public readonly Config Config;
        public readonly IIntProperty InjMode, TimeProgramStop, Shutdown, Status;
        public readonly IDoubleProperty DetTemp, Oven, Unknown;
        public readonly ICommand Inject, AcqOn, AcqOff;
        public readonly ChannelDevice FID;

        /// <summary>
        /// Registers three groups on the host: the GC device with its method properties, the
        /// sampler device owned by the GC, and the FID1 channel owned by the GC, all wrapped in one
        /// DDKDeviceControlSymbol. The flags passed to Id decide how steps convert: TimeProgramStop
        /// is a time property and Oven is a ramp. Heater is not a method property, so steps on it
        /// give no value and are reported.
        /// </summary>
        public DataRig(Device device)
        {
            IDDK ddk = Host;
            IDevice gc = ddk.CreateDevice("GC", "GC2030");
            var gcDevice = new DDKDevice(new DDKDeviceId(GCIf, ELogicalDeviceSet.Shared, "GC", false, false), gc);
            InjMode = gc.CreateProperty("Inj1_Mode", "Injection mode", ddk.CreateInt(0, 2));
            // A current value of 0, which the conversion uses for InjMode when a program has no
            // usable step for it ("Inj1.Mode[Initial]=0").
            InjMode.Update(0);
            gcDevice.AddCommandProperty(new CMProperty<IIntProperty>(Id("Inj1", false, false, true, "Mode"), InjMode));
            DetTemp = gc.CreateProperty("Det1_Temperature", "Detector temperature", ddk.CreateDouble(0, 450, 1));
            DetTemp.Update(250.0);
            // Key "Nominal" with parent "Temperature" appears in descriptions as
            // "Det1.Temperature.Nominal", showing that Describe's UID comes from device, parent
            // and key.
            gcDevice.AddCommandProperty(new CMProperty<IDoubleProperty>(Id("Det1", false, false, true, "Nominal", "Temperature"), DetTemp));
            TimeProgramStop = gc.CreateProperty("TimeProgramStop", "Stop", ddk.CreateInt(0, 100));
            gcDevice.AddCommandProperty(new CMProperty<IIntProperty>(Id("GC", true, false, true, "TimeProgramStop"), TimeProgramStop));
            Oven = gc.CreateProperty("Oven_Temperature", "Oven temperature", ddk.CreateDouble(0, 450, 1));
            gcDevice.AddCommandProperty(new CMProperty<IDoubleProperty>(Id("GC", false, true, true, "Nominal", "Temperature"), Oven));
            Status = gc.CreateProperty("Heater", "Heater", ddk.CreateInt(0, 1));
            gcDevice.AddCommandProperty(new CMProperty<IIntProperty>(Id("GC", false, false, false, "Heater"), Status));
            Shutdown = gc.CreateProperty("IsShutdown", "Shutdown", ddk.CreateInt(0, 1));
            // The shutdown system property: the run-type test expects a step setting it to 1 to
            // mark a shutdown run, and a step setting it to 0 not to.
            gcDevice.AddCommandProperty(new CMSystemProperty(GCIf, "GC", ECMSystemProperty.IsShutdown, Shutdown, gcDevice.CreateDDKLogger(Logger)));
            // Created on the GC but never added to gcDevice, so a step on it is foreign to the
            // driver: the validator warns "Foreign: This step cannot be used in the program."
            Unknown = gc.CreateProperty("Foreign", "Not the driver's", ddk.CreateDouble(0, 10, 1));

            IDevice aoc = ddk.CreateDevice("AOC", "Sampler");
            aoc.SetOwner(gc);
            var aocIf = new UCIFUniqueID("AOC20i", 1);
            // The sampler sits on Instrument1 even in a sequence for instrument 2, and the tests
            // expect this line of its own to take precedence for injector type and remote port.
            var aocDevice = new DDKDevice(new DDKDeviceId(aocIf, ELogicalDeviceSet.Instrument1, "AOC", true, false), aoc);
            Inject = aoc.CreateCommand("Inject", "Inject");
            // The Inject command is registered as a time property, so it shows up as
            // "AOC.Inject[Time]" with its step time.
            aocDevice.AddCommandProperty(new SystemCommand(new CMPropertyId(aocIf, "AOC", true, false, true, "Inject", string.Empty), Inject, null));

            IChannel channel = ddk.CreateChannel("FID1", "FID1", ddk.CreateDouble(-1000000, 1000000, 3));
            channel.SetOwner(gc);
            // The channel is tied to logical device Det1 and signal FID1; its AcqOn and AcqOff
            // commands appear as "Det1.AcqOn" and "Det1.AcqOff".
            FID = new ChannelDevice(new DDKChannelId(GCIf, ELogicalDeviceSet.Instrument1, "Det1", SignalType.Chromatogram, "FID1", 1, 0), channel, 1, Logger);
            AcqOn = channel.AcquisitionOnCommand;
            AcqOff = channel.AcquisitionOffCommand;

            // The symbol table gets no inject handlers; injector types come from the sampler
            // device and from Config.
            Symbols = new DDKDeviceControlSymbol(gcDevice, new List<DDKDevice> { aocDevice }, new List<ChannelDevice> { FID },
                new List<CMInjectHandler>(), null);
            Config = new Config(device, GCIf);
        }

        /// <summary>
        /// Every GC-side property id uses the rig's GC interface, so the converter and validator
        /// created for GCIf cover all of them.
        /// </summary>
        private CMPropertyId Id(string logicalID, bool isTime, bool isRamp, bool isMethod, string key, string parent = "")
        {
            return new CMPropertyId(GCIf, logicalID, isTime, isRamp, isMethod, key, parent);
        }

        /// <summary>
        /// Looks the GC device up on the host by name, so a test can add a command that was never
        /// registered with the driver's symbols.
        /// </summary>
        public IDevice GC() { return (IDevice)Host.Find("GC"); }
        /// <summary>
        /// Each call below builds a new object over the same Symbols, Config and Logger, so results
        /// stored in a run are not tied to any one instance.
        /// </summary>
        public DriverPropertyValueFactory Values() { return new DriverPropertyValueFactory(Symbols); }
        public DriverMethodConverter Converter() { return new DriverMethodConverter(Config, Symbols, Logger); }
        public DriverMethodValidator Validator() { return new DriverMethodValidator(Config, Symbols, Logger); }

        /// <summary>
        /// Casts CustomData to RunContextData. For a run that started with null CustomData, this
        /// relies on the driver having stored new RunContextData there first.
        /// </summary>
        public static SystemMethodInfo MethodOf(IRunContext run) { return ((RunContextData)run.CustomData).SystemMethodInfo; }
    }
}

/// <summary>
/// xUnit runs the tests of one collection one at a time, so these tests never write to the shared
/// driver folder or logging setup at the same time as others in the collection.
/// </summary>
[Collection("GC NLog configuration")]
public class CMDriverDataTests : IDisposable
{
    /// <summary>
    /// The package files and the property map are written next to the driver assembly, because that
    /// is the folder the package paths point into.
    /// </summary>
    private static readonly string DriverFolder = Path.GetDirectoryName(typeof(PathCreator).Assembly.Location);
    /// <summary>
    /// Every path written by Write, deleted in Dispose.
    /// </summary>
    private readonly List<string> _files = new List<string>();
    private readonly CMDriverDataRig.DataRig _rig;

    /// <summary>
    /// A GUID in the key keeps each test's package files apart from those of other tests and
    /// earlier runs. The definition names CheckedModule and its assembly path, and the package info
    /// points at that definition and the driver folder.
    /// </summary>
    public CMDriverDataTests()
    {
        // The GC2030 module is created through its package, as the converter and validator do in the driver.
        string key = "CMDriverData" + Guid.NewGuid().ToString("N");
        var module = typeof(CMDriverDataRig.CheckedModule);
        string definition = Write(key + "_Definition.xml",
            "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order><ModuleCategory><ID>GC2030</ID><ProcessIF><RelativeAssemblyPath>" +
            module.Assembly.Location + "</RelativeAssemblyPath><ClassName>" + module.FullName + "</ClassName></ProcessIF></ModuleCategory></PackageDefinition>");
        Write(key + "_PackageInfo.xml", "<PackageInfo><PackageDefinition>" + definition + "</PackageDefinition><Path>" + DriverFolder + "</Path></PackageInfo>");
        // CodeBase gives the assembly's original location, which can differ from Location when a
        // runner shadow-copies assemblies, so the shipped map is read from there.
        string shipped = Path.Combine(Path.GetDirectoryName(new Uri(typeof(PathCreator).Assembly.CodeBase).LocalPath), "GC2030MethodPropertyMap.xml");
        // The map is copied only when it is missing, and the copy is tracked like the package
        // files, so it is deleted again after the test.
        if (!File.Exists(Path.Combine(DriverFolder, "GC2030MethodPropertyMap.xml")))
            Write("GC2030MethodPropertyMap.xml", File.ReadAllText(shipped));
        _rig = new CMDriverDataRig.DataRig(new CMDriverDataRig.Device(key));
    }

    public void Dispose()
    {
        // File.Delete does not throw for a file that is already gone.
        _files.ForEach(File.Delete);
    }

    private string Write(string name, string text)
    {
        string path = Path.Combine(DriverFolder, name);
        File.WriteAllText(path, text);
        _files.Add(path);
        return path;
    }

    private static string Read(string methodXML, string key)
    {
        // Finds the first child of the root whose id attribute equals the key; First throws if
        // there is none. The text of its leaf elements is then joined with spaces in document
        // order, e.g. "0 50 2 10 150 0".
        XElement element = XElement.Parse(methodXML).Elements().First(e => (string)e.Attribute("id") == key);
        return string.Join(" ", element.DescendantsAndSelf().Where(e => !e.HasElements).Select(e => e.Value));
    }

    // "Device.Parent.Key[type]@time=value" of property values, in order.
    private static List<string> Describe(IEnumerable<IPropertyValueInternal> values)
    {
        var primitive = new PropertyValueToPrimitiveValue();
        // A value's kind is Ramp before Time, and Initial otherwise. "@time" is added only for
        // time steps, and the value is printed with the invariant culture, e.g.
        // "GC.TimeProgramStop[Time]@10=20" or "Det1.Temperature.Nominal[Initial]=280".
        return values.Select(v => v.ID.GetUIDString() + (v.ID.IsRamp() ? "[Ramp]" : v.ID.IsTime() ? "[Time]" : "[Initial]")
            + (v.IsTimeStep ? "@" + v.Time.ToString(CultureInfo.InvariantCulture) : string.Empty) + "="
            + Convert.ToString(primitive.GetPrivitiveValue(v), CultureInfo.InvariantCulture)).ToList();
    }

    private CMDriverDataRig.Assign Set(double minutes, IIntProperty property, int? value) { return new CMDriverDataRig.Assign(minutes, property, new CMDriverDataRig.IntValue(property, value)); }
    private CMDriverDataRig.Assign Set(double minutes, IDoubleProperty property, double? value) { return new CMDriverDataRig.Assign(minutes, property, new CMDriverDataRig.DoubleValue(property, value)); }
    private CMDriverDataRig.CommandAt Cmd(double minutes, ICommand command) { return new CMDriverDataRig.CommandAt(minutes, command); }

    // A GC2030 program: splitless injection, detector at 300, oven ramp 50 -> 150, time program stop (20) at 10, FID acquiring 0..20.
    private IProgramStep[] Program()
    {
        // The first oven ramp holds 50 at time 0. The Inject broadcast together with the Inject
        // command makes this a run with a sampler injection.
        return new IProgramStep[] {
            Set(0, _rig.InjMode, 1), Set(0, _rig.DetTemp, 300.0),
            new CMDriverDataRig.Ramp(0, _rig.Oven, 50, 50), new CMDriverDataRig.Ramp(2, _rig.Oven, 50, 150), new CMDriverDataRig.Ramp(12, _rig.Oven, 150, 150),
            Set(10, _rig.TimeProgramStop, 20), Cmd(0, _rig.AcqOn), new CMDriverDataRig.Broadcasting(Broadcast.Inject), Cmd(0, _rig.Inject), Cmd(20, _rig.AcqOff) };
    }

    // ---- jobs ----

    [Fact]
    public void AProgramBecomesTheModulesMethodAndConvertsBack()
    {
        var run = new CMDriverDataRig.Run(Program());
        DriverMethodConverter converter = _rig.Converter();

        // The run type is stored first: the preview test shows that how the method is built
        // depends on flags set by UpdateRunType.
        converter.UpdateRunType(new PreflightEventArgs(run));
        converter.UpdateDeviceMethodInfo(new CMDriverDataRig.Sequence(InstrumentID.INSTRUMENT_1, new CMDriverDataRig.Sample(run)));

        // The method is stored in the run's RunContextData under the GC interface id.
        DeviceMethodInfo method = CMDriverDataRig.DataRig.MethodOf(run).GetDeviceMethodInfo(_rig.GCIf);
        string xml = method.MethodXml;
        Assert.Equal("Splitless", Read(xml, "Inj1Method_InjMode"));
        Assert.Equal("300", Read(xml, "Det1Method_Temp"));
        // The six leaf values come from the three oven ramps at 0, 2 and 12 min, with 50 and 150
        // as their temperatures.
        Assert.Equal("0 50 2 10 150 0", Read(xml, "OvenTempProgram_Elements"));
        Assert.Equal("10 GC__Stop 20", Read(xml, "TimeProgramElements"));
        // The FID channel is marked as acquiring because the program switches AcqOn at 0.
        Assert.True(method.GetInfo(_rig.FID.ID.CreateControlChannelID()).AcquisitionFlag);

        // Back from the module's method: settings as initial values, the time program as time steps, the oven as a ramp.
        List<string> back = Describe(_rig.Config.CreateMethodConverter(_rig.GCIf).ConvertToPropertyValues(xml).GetResult());
        Assert.Contains("Inj1.Mode[Initial]=1", back);
        Assert.Contains("Det1.Temperature.Nominal[Initial]=300", back);
        Assert.Contains("GC.TimeProgramStop[Time]@10=20", back);
        // The oven ramp returns at the last ramp's time, 12, with the value 150.
        Assert.Contains("GC.Temperature.Nominal[Ramp]@12=150", back);
    }

    [Fact]
    public void TheValidatorReportsForeignStepsAndTheGCValidatorsFindings()
    {
        // Adds a second time-program stop at 12 with value 35 and a step on the unregistered
        // Foreign property.
        var run = new CMDriverDataRig.Run(Program().Concat(new IProgramStep[] { Set(12, _rig.TimeProgramStop, 35), Set(1, _rig.Unknown, 2.0) }).ToArray());

        _rig.Validator().ValidateScript(new PreflightEventArgs(run));

        // The resource text is formatted twice: the first pass puts 12 into {0} and turns {1} into
        // "{0}", and the second fills that with "Dev-GC.TimeProgramStop".
        string stopMessage = string.Format(string.Format(GC2030ValidatorMessage("ValidateMessage_TimeProgramStopStep10"), 12, "{0}"), "Dev-GC.TimeProgramStop");
        // The foreign-step warning comes first and the GC2030 validator's finding second, both
        // with the "[Warning] GC: " prefix.
        Assert.Equal(new[] { "[Warning] GC: Foreign: This step cannot be used in the program.", "[Warning] GC: " + stopMessage }, _rig.Host.AuditTrail);
        // The method is built and kept for the run.
        Assert.NotEmpty(CMDriverDataRig.DataRig.MethodOf(run).GetDeviceMethodInfo(_rig.GCIf).MethodXml);
    }

    [Fact]
    public void SamplesGetTheirInjectorTypeRemoteLineAndSampleType()
    {
        var run = new CMDriverDataRig.Run(Program());
        var sequence = new CMDriverDataRig.Sequence(InstrumentID.INSTRUMENT_2, new CMDriverDataRig.Sample(run) { InjectVolume = 12 });
        // A method is built first, because the sample-entries factory treats a sample without
        // driver data apart.
        _rig.Converter().UpdateDeviceMethodInfo(sequence);

        SampleEntry entry = new SampleEntriesFactory(_rig.Config, _rig.Symbols).CreateSampleEntries(sequence, _rig.Symbols.CreateDDKLogger(_rig.Logger)).Single();

        // The sampler's own line (Instrument1) wins over the instrument's.
        IUCInjectorType injector = entry.InjectionInfo.Injectors.Single();
        Assert.Equal("INJ-Instrument1", injector.InjectorTypeID);
        Assert.Equal("V3", injector.Injection.InjectionVial);
        Assert.Equal(new List<ERemotePortLineNo> { ERemotePortLineNo.Line1 }, entry.RemotePortList);
        Assert.Equal(EngineSampleType.Injection, entry.SampleType);
        // Volume 12 exceeds the limit of 10 in Config.ConvertToUCInject, so the conversion message
        // reaches the audit trail as a warning.
        Assert.Contains("[Warning] GC: Volume too large", _rig.Host.AuditTrail);
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void ProgramStepsBecomeTypedValuesAndUnsetMethodPropertiesTakeTheirCurrentValues()
    {
        // Steps are given out of time order, with a non-method Heater step, a foreign step, a null
        // InjMode assignment and two AcqOff commands, to show which steps give values.
        var run = new CMDriverDataRig.Run(
            Set(5, _rig.DetTemp, 280.0), Set(3, _rig.TimeProgramStop, 10), new CMDriverDataRig.Ramp(4, _rig.Oven, 90, 120),
            Set(1, _rig.Status, 1), Set(1, _rig.Unknown, 2.0), Set(2, _rig.InjMode, null),
            Cmd(0.5, _rig.AcqOn), Cmd(3, _rig.AcqOff), Cmd(12, _rig.AcqOff), Cmd(15, _rig.Inject));

        List<string> values = Describe(_rig.Values().ConvertRunContext(run));

        // A setting drops its step time, time-program entries and commands (always 1) keep it, ramps keep it as Ramp;
        // status, foreign and unset steps give nothing; the run lasts to the latest AcqOff; InjMode takes its current 0.
        Assert.Equal(new[] {
            "Det1.Temperature.Nominal[Initial]=280", "GC.TimeProgramStop[Time]@3=10", "GC.Temperature.Nominal[Ramp]@4=90",
            "Det1.AcqOn[Time]@0.5=1", "Det1.AcqOff[Time]@3=1", "Det1.AcqOff[Time]@12=1", "AOC.Inject[Time]@15=1",
            "GC.RunStageDuration[Initial]=12", "Inj1.Mode[Initial]=0" }, values);

        // Without AcqOff the last step's time is the duration; a program without steps has none and fails.
        Assert.Contains("GC.RunStageDuration[Initial]=4", Describe(_rig.Values().ConvertRunContext(new CMDriverDataRig.Run(Set(4, _rig.DetTemp, 200.0)))));
        // A run without steps has no time to take a duration from, and conversion throws.
        Assert.Throws<InvalidOperationException>(() => _rig.Values().ConvertRunContext(new CMDriverDataRig.Run()));
    }

    [Fact]
    public void APreviewStartTurnsAcqOnIntoTheSignalsValueAndAddsNoDuration()
    {
        var run = new CMDriverDataRig.Run(Cmd(0, _rig.AcqOn), Set(0, _rig.DetTemp, 280.0));

        // A preview start gives no RunStageDuration value, only the AcqOn step, the setting and
        // InjMode's current value.
        Assert.Equal(new[] { "Det1.AcqOn[Time]@0=1", "Det1.Temperature.Nominal[Initial]=280", "Inj1.Mode[Initial]=0" },
            Describe(_rig.Values().ConvertRunContextForPreviewStart(run)));
        // The AcqOn value carries the signal's identity: its ID is a signal with id FID1.
        Assert.Contains(_rig.Values().ConvertRunContextForPreviewStart(run), one => one.ID.IsSignal() && one.ID.GetSignalID() == "FID1");
    }

    [Fact]
    public void RunTypeIsShutdownOnlyForIsShutdownOneAndPreviewOnlyForAManualAcqOnCheck()
    {
        DriverMethodConverter converter = _rig.Converter();
        // Each call sets the run type on the run's own RunContextData and returns it, so runs do
        // not affect each other.
        Func<CMDriverDataRig.Run, SystemMethodInfo> runType = run => { converter.UpdateRunType(new PreflightEventArgs(run)); return CMDriverDataRig.DataRig.MethodOf(run); };

        Assert.True(runType(new CMDriverDataRig.Run(Set(0, _rig.Shutdown, 1))).ShutdownRun);
        Assert.False(runType(new CMDriverDataRig.Run(Set(0, _rig.Shutdown, 0))).ShutdownRun);
        var preview = new CMDriverDataRig.Run(Cmd(0, _rig.AcqOn)) { IsManual = true, IsPreExecCheck = true, IsSample = false };
        // Preview needs all of: manual, a pre-execution check, not a sample, and AcqOn without
        // AcqOff. Each of the next three runs breaks exactly one of these and is not a preview.
        Assert.True(runType(preview).PreviewStart);
        Assert.False(runType(new CMDriverDataRig.Run(Cmd(0, _rig.AcqOn), Cmd(5, _rig.AcqOff)) { IsManual = true, IsPreExecCheck = true, IsSample = false }).PreviewStart);
        Assert.False(runType(new CMDriverDataRig.Run(Cmd(0, _rig.AcqOn)) { IsManual = true, IsPreExecCheck = true }).PreviewStart);
        Assert.False(runType(new CMDriverDataRig.Run(Set(0, _rig.DetTemp, 1.0)) { IsManual = true, IsPreExecCheck = true, IsSample = false }).PreviewStart);

        // A preview run's method has no RunStageDuration, so the module's method is built from the preview values.
        converter.UpdateDeviceMethodInfo(new CMDriverDataRig.Sequence(InstrumentID.INSTRUMENT_1, new CMDriverDataRig.Sample(preview)));
        Assert.NotEmpty(CMDriverDataRig.DataRig.MethodOf(preview).GetDeviceMethodInfo(_rig.GCIf).MethodXml);
    }

    [Fact]
    public void AMethodIsBuiltOncePerRunAndOnlyForDevicesWithAConverter()
    {
        var run = new CMDriverDataRig.Run(Program());
        DriverMethodConverter converter = _rig.Converter();
        converter.UpdateDeviceMethodInfo(new CMDriverDataRig.Sequence(InstrumentID.INSTRUMENT_1, new CMDriverDataRig.Sample(run)));
        string first = CMDriverDataRig.DataRig.MethodOf(run).GetDeviceMethodInfo(_rig.GCIf).MethodXml;

        // The sampler has no converter; a later pass with other steps keeps the first method.
        Assert.Null(CMDriverDataRig.DataRig.MethodOf(run).GetDeviceMethodInfo(new UCIFUniqueID("AOC20i", 1)));
        ((List<IProgramStep>)run.ProgramSteps).Add(Set(0, _rig.DetTemp, 100.0));
        converter.UpdateDeviceMethodInfo(new CMDriverDataRig.Sequence(InstrumentID.INSTRUMENT_1, new CMDriverDataRig.Sample(run)));
        // Same checks the string instance: the second pass kept the first method instead of
        // building it again from the changed steps.
        Assert.Same(first, CMDriverDataRig.DataRig.MethodOf(run).GetDeviceMethodInfo(_rig.GCIf).MethodXml);

        // Per sample: a context that already has driver data is left alone, one without gets a method.
        var withData = new CMDriverDataRig.Run(Program());
        // This run still has the default RunContextData, so nothing is built and its method info
        // stays empty.
        converter.UpdateDeviceMethodInfoIfNeed(new CMDriverDataRig.Sample(withData));
        Assert.True(CMDriverDataRig.DataRig.MethodOf(withData).IsEmpty());
        var without = new CMDriverDataRig.Run(Program()) { CustomData = null };
        // A null CustomData is the case that gets new driver data and a method.
        converter.UpdateDeviceMethodInfoIfNeed(new CMDriverDataRig.Sample(without));
        Assert.Contains("Det1Method_Temp", CMDriverDataRig.DataRig.MethodOf(without).GetDeviceMethodInfo(_rig.GCIf).MethodXml);
    }

    [Fact]
    public void InjectorTypesAndRemoteLinesFollowTheSamplerAndTheInstrument()
    {
        var creator = new UCInjectorTypeIDCreator(_rig.Symbols, _rig.Config);
        // Sampler: Inject broadcast plus the sampler's Inject command. No sampler: only the
        // broadcast. No inject: only the command, without a broadcast.
        var sampler = new ScriptInjectDevice(new CMDriverDataRig.Run(new CMDriverDataRig.Broadcasting(Broadcast.Inject), Cmd(0, _rig.Inject)), "GC");
        var noSampler = new ScriptInjectDevice(new CMDriverDataRig.Run(new CMDriverDataRig.Broadcasting(Broadcast.Inject)), "GC");
        var noInject = new ScriptInjectDevice(new CMDriverDataRig.Run(Cmd(0, _rig.Inject)), "GC");

        // Several instruments: the sampler's line, else the instrument's.
        Assert.Equal("INJ-Instrument1", creator.Create(2, sampler));
        Assert.Equal("INJ-Instrument2", creator.Create(2, noSampler));
        Assert.Equal(new[] { ERemotePortLineNo.Line2 }, creator.GetRemotePortLineNo(2, noSampler).ToArray());
        // A run with the Inject command but no Inject broadcast gets "External" and Line1.
        Assert.Equal("External", creator.Create(2, noInject));
        Assert.Equal(new[] { ERemotePortLineNo.Line1 }, creator.GetRemotePortLineNo(2, noInject).ToArray());

        // One instrument: no sampler has its own type; without injection both lines start.
        _rig.Config.SingleInstrument = true;
        Assert.Equal("NoSampler", creator.Create(1, noSampler));
        Assert.Equal("INJ-Instrument1", creator.Create(1, sampler));
        Assert.Equal(new[] { ERemotePortLineNo.Line1, ERemotePortLineNo.Line2 }, creator.GetRemotePortLineNo(1, noInject).ToArray());
        // The inject device's name is the sampler's device name when the run injects through it,
        // and empty otherwise.
        Assert.Equal("AOC", sampler.Name);
        Assert.Equal(string.Empty, noSampler.Name);
    }

    [Fact]
    public void ManualRunsBlanksAndSamplesWithoutDriverDataAreTreatedApart()
    {
        var manual = new CMDriverDataRig.Run(Program()) { IsManual = true };
        var blank = new CMDriverDataRig.Run(Program());
        var noData = new CMDriverDataRig.Run(Program());
        var sequence = new CMDriverDataRig.Sequence(InstrumentID.INSTRUMENT_1, new CMDriverDataRig.Sample(manual),
            new CMDriverDataRig.Sample(blank) { SampleType = HostSampleType.Blank, ID = "B" }, new CMDriverDataRig.Sample(noData) { ID = "N" });
        // Set after the sequence is built but before entries are made; a string instead of
        // RunContextData leaves this sample without driver data.
        noData.CustomData = "not the driver's";

        List<SampleEntry> entries = new SampleEntriesFactory(_rig.Config, _rig.Symbols).CreateSampleEntries(sequence, _rig.Symbols.CreateDDKLogger(_rig.Logger));

        // Only two entries: the manual run and the blank run, in sequence order; the sample
        // without driver data gets none.
        Assert.Equal(new[] { EngineSampleType.ManualRun, EngineSampleType.BlankRun }, entries.Select(one => one.SampleType).ToArray());
        // No warnings, because every sample keeps the default volume of 1.5.
        Assert.Empty(_rig.Host.AuditTrail);
    }

    [Fact]
    public void StepsTheDriverCannotTakeAreReportedWithTheirTime()
    {
        var validator = _rig.Validator();
        // Added to the GC device after the symbols were built, so the driver's symbols do not list
        // it.
        var sharable = _rig.GC().CreateCommand("Sharable", "Sharable");

        // Only the Heater steps are expected back: the one at 2.5 min names its time, the one at 0
        // does not. The sharable command and the registered DetTemp setting cause no message.
        validator.CanDownloadCheck(new CMDriverDataRig.Run(Set(2.5, _rig.Status, 1), Set(0, _rig.Status, 0), Cmd(1, sharable), Set(1, _rig.DetTemp, 1.0)), false);
        // A context of no checked kind is not looked at.
        validator.CanDownloadCheck(new CMDriverDataRig.Run(Set(2.5, _rig.Status, 1)) { IsSample = false }, false);

        Assert.Equal(new[] { "[Warning] GC: Dev-GC.Heater: This step at 2.5 min cannot be used in the program.",
            "[Warning] GC: Dev-GC.Heater: This step cannot be used in the program." }, _rig.Host.AuditTrail);
    }

    [Fact]
    public void APreviewStartNeedsAcqOnAtZeroAndOtherManualOrSemanticRunsAreNotValidated()
    {
        // 0.02 min becomes 120 in RetentionTime counts, and the preview-start rule rejects it as
        // not zero.
        var preview = new CMDriverDataRig.Run(Cmd(0.02, _rig.AcqOn)) { IsManual = true, IsPreExecCheck = true, IsSample = false };
        _rig.Converter().UpdateRunType(new PreflightEventArgs(preview));
        _rig.Validator().ValidateScript(new PreflightEventArgs(preview));
        Assert.Contains("[Error] GC: When start the manual acquisition without injection step, the initial Run time must be zero.", _rig.Host.AuditTrail);

        int before = _rig.Host.AuditTrail.Count;
        // 0.005 min becomes 30 and is accepted as a start at zero, so no message is added.
        var atZero = new CMDriverDataRig.Run(Cmd(0.005, _rig.AcqOn)) { IsManual = true, IsPreExecCheck = true, IsSample = false };
        _rig.Converter().UpdateRunType(new PreflightEventArgs(atZero));
        _rig.Validator().ValidateScript(new PreflightEventArgs(atZero));
        // Manual runs, semantic checks and contexts without driver data are not validated, so even
        // a foreign step adds nothing.
        _rig.Validator().ValidateScript(new PreflightEventArgs(new CMDriverDataRig.Run(Set(1, _rig.Unknown, 1.0)) { IsManual = true }));
        _rig.Validator().ValidateScript(new PreflightEventArgs(new CMDriverDataRig.Run(Set(1, _rig.Unknown, 1.0)) { IsSemanticCheck = true }));
        _rig.Validator().ValidateScript(new PreflightEventArgs(new CMDriverDataRig.Run(Set(1, _rig.Unknown, 1.0)) { CustomData = null }));
        Assert.Equal(before, _rig.Host.AuditTrail.Count);
    }

    [Fact]
    public void AFullSequenceIsCheckedByTheModuleOnlyWithOneInjectorType()
    {
        // Registers the GC interface as taking part in sequence validation.
        _rig.Config.Processes.Add(new SequenceProcessInfo(_rig.GCIf, false, true));
        var module = new CMDriverDataRig.SequenceModule { MaxEntries = 1 };
        // The module takes part only for the injector type INJ-Instrument1.
        var sequenceValidator = new SequenceValidator(new List<SequenceValidatorElement> { new SequenceValidatorElement(_rig.GCIf, module, new List<string> { "INJ-Instrument1" }) });
        Func<string, IUCInjectionInfo> injection = type => new Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation.UCInjectionInfo {
            Injectors = new IUCInjectorType[] { new Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation.UCInjectorType(new Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation.UCInjectionType("1", 1.0), type) } };
        Action<string> add = type =>
        {
            // Each added sample gets a fresh run with null CustomData, so
            // UpdateDeviceMethodInfoIfNeed builds its method before it joins the sequence.
            var sample = new CMDriverDataRig.BatchSample(new CMDriverDataRig.Run(Program()) { CustomData = null });
            _rig.Converter().UpdateDeviceMethodInfoIfNeed(sample);
            sequenceValidator.AddToSequenceValidation(injection(type), new SamplePreflightEventArgs(null, sample));
        };

        add("INJ-Instrument1");
        Assert.True(sequenceValidator.Validate().IsOK());
        add("INJ-Instrument1");
        // Two entries now exceed MaxEntries 1, so the module reports "Too many vials".
        SequenceValidationResult tooMany = sequenceValidator.Validate();
        Assert.False(tooMany.IsOK());
        Assert.Contains("Too many vials", tooMany.GetMessage());
        add("INJ-Instrument2");
        // An entry with another injector type makes the last message line the overlap error.
        Assert.Equal("Cannot overlap multiple injector type sequence.", sequenceValidator.Validate().GetMessage().Trim().Split('\n').Last().Trim());

        sequenceValidator.EndSequenceValidation();
        // After EndSequenceValidation the next Validate reports success.
        Assert.True(sequenceValidator.Validate().IsOK());
        // Each module pass records SetSequence, then one method per entry with ids from 0, then
        // Start. The pass with the second injector type and the final Validate add no calls, and
        // End comes from EndSequenceValidation.
        Assert.Equal(new[] { "Sequence1", "Method0", "Start", "Sequence2", "Method0", "Method1", "Start", "End" }, module.Calls);
    }

    [Fact]
    public void SequenceResultsTurnFailedOnceAndKeepEachMessageOnce()
    {
        var result = new SequenceValidationResult();
        // A successful result's message is dropped, so a fresh result stays OK with an empty
        // message.
        result.UpdateBy(new SequenceValidationResult(true, "ignored"));
        Assert.True(result.IsOK());
        Assert.Equal(string.Empty, result.GetMessage());

        // The first failure makes the result failed for good; a repeated "A" is kept once, and the
        // later success with "C" changes neither the state nor the messages.
        result.UpdateBy(new SequenceValidationResult(false, "A"));
        result.UpdateBy(new SequenceValidationResult(false, "A"));
        result.UpdateBy(new SequenceValidationResult(false, "B"));
        result.UpdateBy(new SequenceValidationResult(true, "C"));
        Assert.False(result.IsOK());
        Assert.Equal(new[] { "A", "B" }, result.GetMessage().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
    }

    private static string GC2030ValidatorMessage(string name)
    {
        // Reads the GC2030 validator's message resources from its own assembly with the invariant
        // culture, so the expected text is built from the same resource the validator uses.
        return new System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.GC2030.Validator.Messages", typeof(GCMethodValidator).Assembly)
            .GetString(name, CultureInfo.InvariantCulture);
    }
}
