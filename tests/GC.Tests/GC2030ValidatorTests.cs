/*
 * Tests the GC2030 and HS20 method validators in two ways. Property-level checks feed lists of
 * property values (initial values, time steps, oven ramp points, acquisition on and off) to
 * GCMethodValidator or HSSMethodValidator. They compare each reported line with a message read
 * from the validator's own resources, so the tests do not hard-code wording. Module-level checks
 * go through ValidateXML: the constructor writes a package definition and package info file beside
 * the driver that name CheckingModule as the process interface. The validator creates that module,
 * hands it the XML, and maps the invalid keys it returns back to driver property names through the
 * map file. Every file written is recorded and deleted in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.GC2030.Converter;
using Calvetix.ChromeleonGCDriver.GC2030.Validator;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using Calvetix.GCDriver.HS20;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20Method;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

// ValidateXML creates the module through the package and loads the map file, both of which log through NLog.
[Collection("GC NLog configuration")]
public class GC2030ValidatorTests : IDisposable
{
    /// <summary>
    /// Map file names are relative to the driver folder; the constructor makes sure a copy is
    /// present there.
    /// </summary>
    private const string MapFile = "GC2030MethodPropertyMap.xml";
    private const string HS20MapFile = "HS20MethodPropertyMap.xml";
    /// <summary>
    /// Module id GC2030 with index 0, used in every PropertyValueId built here.
    /// </summary>
    private static readonly UCIFUniqueID GC2030 = new UCIFUniqueID("GC2030", 0);
    /// <summary>
    /// The folder the driver assembly was loaded from, which may be a shadow copy; package and map
    /// files are written here because the driver looks for them beside itself.
    /// </summary>
    private static readonly string DriverFolder = Path.GetDirectoryName(typeof(PathCreator).Assembly.Location);
    /// <summary>
    /// Messages come from the validator assemblies' own resources, so the expected lines follow any
    /// change of wording.
    /// </summary>
    private static readonly ResourceManager Messages =
        new ResourceManager("Calvetix.ChromeleonGCDriver.GC2030.Validator.Messages", typeof(GCMethodValidator).Assembly);
    private static readonly ResourceManager BaseMessages =
        new ResourceManager("Calvetix.ChromeleonGCDriver.PropertyValidator.Messages", typeof(ValidationResults).Assembly);

    // ---- a GC2030 module stand-in, created from the package: it checks a method it is given, and calls negative values invalid ----

    public class Key : IUCKeyIdentification
    {
        /// <summary>
        /// Minimal key description whose Name equals its ID.
        /// </summary>
        public Key(string id) { ID = id; }
        public string ID { get; }
        public string Name { get { return ID; } }
    }

    public class ProgramKey : Key, IUCKeyIdentificationCollection
    {
        public ProgramKey(string id) : base(id) { }
        /// <summary>
        /// Has no entries; its collection type alone sets it apart from Key.
        /// </summary>
        public IUCKeyIdentification[] Entries { get { return new IUCKeyIdentification[0]; } }
    }

    public class CheckingModule : IUCProcessIFMethod, IGCProcessIFValidate, IUCResourcesProvider, IUCResourceDescriptions
    {
        /// <summary>
        /// Resource descriptions by category. Det1Method_Unknown is not listed, and its error never
        /// appears among the reported lines.
        /// </summary>
        private static readonly Dictionary<string, Key[]> Keys = new Dictionary<string, Key[]> {
            { "GC", new[] { new Key("GCMethod_EquilibrationTime") } },
            { "Inj1", new Key[] { new ProgramKey("Inj1Method_SplProgramElements") } },
            { "Det1", new[] { new Key("Det1Method_Temp") } } };
        /// <summary>
        /// Starts as an empty M document and is replaced by SetMethodSettings; ValidateMethod reads
        /// whatever was set last.
        /// </summary>
        private string _method = "<M />";
        public event LogEntryEventHandler LogEntry;
        public event DriverRequestEventHandler DriverRequest;

        public void SetMethodSettings(string xml) { _method = xml; }
        public void GetMethodSettings(out string xml) { xml = _method; }
        public void GetDefaultMethodSettings(out string xml) { xml = "<M />"; }
        public void SetConfigSettings(string xml) { }

        /// <summary>
        /// Reports each top-level element whose leaf values include a negative number, under that
        /// element's id. Example: a C element with id Inj1Method_SplProgramElements holding a Rate
        /// of -5 is reported once under the C's id, not under Rate. A leaf that is not a number
        /// makes double.Parse throw.
        /// </summary>
        public List<InvalidParameterInfo> ValidateMethod()
        {
            return XElement.Parse(_method).Elements()
                .Where(e => e.DescendantsAndSelf().Any(v => !v.HasElements && double.Parse(v.Value, CultureInfo.InvariantCulture) < 0))
                .Select(e => new InvalidParameterInfo((string)e.Attribute("id"), (string)e.Attribute("id") + " must not be negative")).ToList();
        }

        /// <summary>
        /// Only the "method" interface is served, by this same object; any other identifier gets
        /// null.
        /// </summary>
        public void GetResourceInterface(string identifier, out IUCResources resources) { resources = identifier == "method" ? this : null; }
        /// <summary>
        /// Searches every category; returns null for an id none of them lists.
        /// </summary>
        public IUCKeyIdentification GetResourceDescription(string id) { return Keys.Values.SelectMany(k => k).FirstOrDefault(k => k.ID == id); }
        /// <summary>
        /// Returns null, not an empty array, for an unknown category.
        /// </summary>
        public IUCKeyIdentification[] GetResourceDescriptions(string category) { Key[] keys; return Keys.TryGetValue(category, out keys) ? keys : null; }
        public IUCResourceResult CheckResource(string id)
        {
            // OK for a listed id, UnknownID for any other, always with an empty message.
            return new UCResourceResult(GetResourceDescription(id) == null ? EResourceResult.UnknownID : EResourceResult.OK, string.Empty);
        }
        /// <summary>
        /// The members from here on are outside the validation path and throw if called.
        /// </summary>
        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value) { throw new NotSupportedException(); }
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value) { throw new NotSupportedException(); }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollback, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { throw new NotSupportedException(); }
        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { throw new NotSupportedException(); }
        public bool ValidateEntireMethod() { throw new NotSupportedException(); }
        public bool IsOKToExit(string status, out string whyNot) { throw new NotSupportedException(); }
        public double GetDeviceMaximumRunTime() { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Settings of the GC2030 device. PackageKey selects which written package files describe it,
    /// and ModuleID is settable so the HS20 test can reuse the class.
    /// </summary>
    private class Device : IDeviceSettings
    {
        public Device(string packageKey) { PackageKey = packageKey; }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get; set; } = "GC2030";
        public string UnitID { get { return "GC0"; } }
        public int DeviceOrder { get { return 0; } }
        public string TypeName { get { return "GC"; } }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public string PackageKey { get; set; }
        public List<ISignalSettings> GetSignalSettingsList() { return new List<ISignalSettings>(); }
        public void UpdateSignalSettingsList(List<ISignalSettings> signalSettingsList) { throw new NotSupportedException(); }
    }

    // Collects what the validators report, item names prefixed by the logical device as the editor shows them.
    private class Display : IValidationResultDisplay
    {
        public readonly List<string> Lines = new List<string>();
        /// <summary>
        /// Uses the logical device id as the prefix, giving item names such as Det1.AcqOff.
        /// </summary>
        public string GetDisplayDeviceName(PropertyValueId id) { return id.GetLogicalDeviceID(); }
        public void OutputOneError(string errorMessage) { Lines.Add(errorMessage); }
    }

    /// <summary>
    /// Every file written through Write, deleted in Dispose.
    /// </summary>
    private readonly List<string> _files = new List<string>();
    private readonly Device _device;

    public GC2030ValidatorTests()
    {
        // A fresh key per test instance keeps its package files apart from those of other
        // instances.
        string key = "GC2030Validator" + Guid.NewGuid().ToString("N");
        // The definition names CheckingModule by the full path of its assembly and by class name,
        // so the package creates the module from this test assembly.
        string definition = Write(key + "_Definition.xml",
            "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order><ModuleCategory><ID>GC2030</ID><ProcessIF><RelativeAssemblyPath>" +
            typeof(CheckingModule).Assembly.Location + "</RelativeAssemblyPath><ClassName>" + typeof(CheckingModule).FullName + "</ClassName></ProcessIF></ModuleCategory></PackageDefinition>");
        // The package info embeds the definition file's path and names the driver folder.
        Write(key + "_PackageInfo.xml", "<PackageInfo><PackageDefinition>" + definition + "</PackageDefinition><Path>" + DriverFolder + "</Path></PackageInfo>");
        _device = new Device(key);

        // The map file ships beside the build output; a shadow-copied driver needs a copy beside it.
        foreach (string map in new[] { MapFile, HS20MapFile })
        {
            // CodeBase gives the assembly's original location, where the map file ships; the
            // DriverFolder path may be a shadow copy that lacks it.
            string shipped = Path.Combine(Path.GetDirectoryName(new Uri(typeof(PathCreator).Assembly.CodeBase).LocalPath), map);
            // Copied only when absent, so a file already beside the driver is never overwritten; a
            // copy is registered and deleted in Dispose.
            if (!File.Exists(Path.Combine(DriverFolder, map)))
                Write(map, File.ReadAllText(shipped));
        }
    }

    public void Dispose()
    {
        // Deletes in write order; File.Delete does nothing for a file that is already gone.
        _files.ForEach(File.Delete);
    }

    private string Write(string name, string text)
    {
        string path = Path.Combine(DriverFolder, name);
        File.WriteAllText(path, text);
        _files.Add(path);
        return path;
    }

    // The GC method validator as the driver config builds it for the GC2030 module.
    private GCMethodValidator GCValidator(params string[] logicalIDs)
    {
        // Each logical device gets an empty signal list.
        var signals = logicalIDs.ToDictionary(id => id, id => new List<string>());
        var factory = new GC2030CustomConverterFactory(_device, 2, logicalIDs.ToList(), signals);
        return new GCMethodValidator(_device, MapFile, logicalIDs.ToList(), factory);
    }

    /// <summary>
    /// The logical devices of a full method, including a second detector and a status-trace device
    /// for the acquisition checks.
    /// </summary>
    private static readonly string[] AllDevices = { "GC", "Inj1", "Det1", "Det2", "AFT1" };

    private static List<string> Lines(ValidationResults results)
    {
        var display = new Display();
        // OutTo sends each error through the display, one line per error.
        results.OutTo(display);
        return display.Lines;
    }

    private List<string> Check(params IPropertyValueInternal[] method)
    {
        return Lines(GCValidator(AllDevices).Validate(method.ToList(), false));
    }

    // A message of the part as shown for one item: the validator fills the value, the display the item name.
    private static string Msg(string item, string name, params object[] args)
    {
        // The message must exist under the invariant culture; a missing or empty text fails with
        // the resource name.
        string message = Messages.GetString(name, CultureInfo.InvariantCulture);
        Assert.False(string.IsNullOrEmpty(message), name);
        // Formatting runs in two passes. The args fill the validator's own placeholders first, and
        // a literal "{0}" among them leaves a slot that the second pass fills with the item name.
        // With (-0.5, "{0}"), the message gets -0.5 and a "{0}", which then becomes
        // GC.TimeProgramRelay1_State.
        return string.Format(args.Length == 0 ? message : string.Format(message, args), item);
    }

    private static IPropertyValueInternal Value<T>(string device, string key, T value, string parent = "")
    {
        // An initial value; parent names the group the key sits under, as Nominal sits under
        // TrapCoolingTemp.
        return new PropertyValue<T>(new PropertyValueId(EPropertyValueType.Initial, GC2030, key, parent, device), value);
    }

    private static IPropertyValueInternal Step(string device, string key, double time, int value = 1)
    {
        // A timed step at time with an int value, 1 by default.
        return new PropertyValue<int>(new PropertyValueId(EPropertyValueType.Time, GC2030, key, string.Empty, device), time, value);
    }

    private static IPropertyValueInternal Oven(double time, double temperature)
    {
        // One oven ramp point of time and temperature, keyed GC.Temperature.Nominal.
        return new PropertyValue<double>(new PropertyValueId(EPropertyValueType.Ramp, GC2030, "Nominal", "Temperature", "GC"), time, temperature);
    }

    /// <summary>
    /// Acquisition on at time 0 and off at a given time, both for the device's FID1 signal.
    /// </summary>
    private static IPropertyValueInternal AcqOn(string device) { return new PropertyValue<int>(PropertyValueId.CreateAcqOnID(GC2030, device, "FID1"), 0, 1); }
    private static IPropertyValueInternal AcqOff(string device, double time) { return new PropertyValue<int>(PropertyValueId.CreateAcqOffID(GC2030, device, "FID1"), time, 1); }

    /// <summary>
    /// Passes every rule. The prerun steps at -2, -1 and 0 open with a single Begin; the stop at 10
    /// has value 20, where 35 and 7 are rejected below. Det1 stops at its stop time of 20, and AFT1
    /// switches on at 1 and off at 2, one pair.
    /// </summary>
    private static IEnumerable<IPropertyValueInternal> ValidMethod()
    {
        return new[] {
            Step("GC", "PrerunProgramBegin", -2), Step("GC", "PrerunProgramEvent", -1), Step("GC", "PrerunProgramStart", 0),
            Step("GC", "TimeProgramRelay1_State", 1), Step("GC", "TimeProgramStop", 10, 20),
            Oven(0, 50), Oven(10, 150), Oven(25, 150), Value("GC", "LinkOvenProgramAndAcqOffTime", false),
            AcqOn("Det1"), AcqOff("Det1", 20), Value("Det1", "StopTime", 20.0),
            AcqOn("GC"), AcqOff("GC", 20),
            Step("AFT1", "Switching", 1), Step("AFT1", "Switching", 2, 0) };
    }

    // ---- jobs ----

    [Fact]
    public void AValidGCMethodPasses()
    {
        ValidationResults results = GCValidator(AllDevices).Validate(ValidMethod().ToList(), false);

        Assert.True(results.IsOK());
        Assert.Empty(Lines(results));
    }

    [Fact]
    public void ATimeProgramWithANegativeTimeOrAStopOffStep10IsReported()
    {
        // -0.5 breaks the non-negative time rule and stop value 35 the step-of-10 rule; one line
        // each, in input order.
        List<string> lines = Check(Step("GC", "TimeProgramRelay1_State", -0.5), Step("GC", "TimeProgramStop", 12, 35));

        Assert.Equal(new[] {
            Msg("GC.TimeProgramRelay1_State", "ValidateMessage_TimeProgramTimeIsPositive", -0.5, "{0}"),
            Msg("GC.TimeProgramStop", "ValidateMessage_TimeProgramStopStep10", 12, "{0}") }, lines);
    }

    [Fact]
    public void ADetectorAcquisitionOffAfterItsStopTimeIsReported()
    {
        // AcqOff at 25 falls after the StopTime of 20; the message takes the time, the item slot
        // and the name StopTime.
        List<string> lines = Check(AcqOn("Det1"), AcqOff("Det1", 25), Value("Det1", "StopTime", 20.0));

        Assert.Equal(new[] { Msg("Det1.AcqOff", "ValidateMessage_AcqOffWithinStopTime", 25, "{0}", "StopTime") }, lines);
    }

    [Fact]
    public void AStatusTraceAcquiredLongerThanEveryDetectorIsReported()
    {
        // Inj1's status trace stops at 16, later than every detector's AcqOff (10 and 15), so it
        // is reported.
        List<string> lines = Check(AcqOn("Det1"), AcqOff("Det1", 10), AcqOff("Det2", 15), AcqOn("Inj1"), AcqOff("Inj1", 16));

        Assert.Equal(new[] { Msg("Inj1.AcqOff", "ValidateMessage_StatusAcqOffBeforeDetAcqOff", 16, "{0}") }, lines);
    }

    [Fact]
    public void ASwitchingProgramWithAnUnpairedEventIsReported()
    {
        // On at 1, off at 2 and on at 3 leave one event unpaired, reported once for AFT1.Switching
        // with no time.
        List<string> lines = Check(Step("AFT1", "Switching", 1), Step("AFT1", "Switching", 2, 0), Step("AFT1", "Switching", 3));

        Assert.Equal(new[] { Msg("AFT1.Switching", "ValidateMessage_InvalidSwithingNumber") }, lines);
    }

    [Fact]
    public void AHeadspaceMethodWithATimedSettingIsReported()
    {
        // Built directly rather than through ValidateXML, so no package files are involved.
        var validator = new HSSMethodValidator(_device, "HS20MethodPropertyMap.xml", new List<string> { "HSS" });
        var method = new List<IPropertyValueInternal> {
            Value("HSS", "OvenTemp", 80.0), Step("HSS", "Inject", 0), AcqOn("HSS"), AcqOff("HSS", 10), Step("HSS", "Sharable", 0) };

        Assert.True(validator.Validate(method, false).IsOK());

        // OvenTemp accepts only an initial value, so a time step for it is reported with its time
        // of 2.5.
        method.Add(Step("HSS", "OvenTemp", 2.5));
        Assert.Equal(new[] { Msg("HSS.OvenTemp", "ValidateMessage_InvalidTimeStep", 2.5, "{0}") }, Lines(validator.Validate(method, true)));
    }

    [Fact]
    public void TheModulesMethodCheckIsReportedOnTheDriverProperties()
    {
        // Only three logical devices, onto which the module's keys are mapped.
        GCMethodValidator validator = GCValidator("GC", "Inj1", "Det1");
        // 300 is not negative, so CheckingModule reports nothing.
        Assert.True(validator.ValidateXML("<M><V id=\"Det1Method_Temp\">300</V></M>").IsOK());

        // A key of the map file, a program key of the custom converters, and a key neither knows (left out).
        string xml = "<M><V id=\"Det1Method_Temp\">-1</V><C id=\"Inj1Method_SplProgramElements\"><V id=\"Rate\">-5</V></C>"
            + "<V id=\"Det1Method_Unknown\">-1</V><V id=\"GCMethod_EquilibrationTime\">3</V></M>";
        // Error_Format joins the driver property name and the module's message, which is passed on
        // unchanged.
        string format = BaseMessages.GetString("Error_Format", CultureInfo.InvariantCulture);

        // Det1Method_Temp comes out as Det1.Temperature.Nominal and the program key as
        // Inj1.SplitRatioProgram; EquilibrationTime at 3 is not negative, so it adds no line.
        Assert.Equal(new[] {
            string.Format(format, "Det1.Temperature.Nominal", "Det1Method_Temp must not be negative"),
            string.Format(format, "Inj1.SplitRatioProgram", "Inj1Method_SplProgramElements must not be negative") },
            Lines(validator.ValidateXML(xml)));
    }

    [Fact]
    public void TheHeadspaceModulesMethodCheckIsReportedOnTheDriverProperties()
    {
        // A method request is checked by the configured HS-20's process interface, which the package names.
        string key = "HS20Validator" + Guid.NewGuid().ToString("N");
        // The same package layout as the constructor's, but naming HS20ProcessIF, so the HS20
        // module itself checks the method.
        string definition = Write(key + "_Definition.xml",
            "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order><ModuleCategory><ID>HS20</ID><ProcessIF><RelativeAssemblyPath>" +
            typeof(HS20ProcessIF).Assembly.Location + "</RelativeAssemblyPath><ClassName>" + typeof(HS20ProcessIF).FullName + "</ClassName></ProcessIF></ModuleCategory></PackageDefinition>");
        Write(key + "_PackageInfo.xml", "<PackageInfo><PackageDefinition>" + definition + "</PackageDefinition><Path>" + DriverFolder + "</Path></PackageInfo>");
        var config = new HS20ConfigData(true);
        // The configuration reaches the module as the device's CBMConfiguration XML.
        var validator = new HSSMethodValidator(new Device(key) { ModuleID = "HS20", CBMConfiguration = config.GetXmlValue() }, HS20MapFile, new List<string> { "HSS" });
        var method = new HS20MethodData(config);
        // A default method built on that configuration passes.
        Assert.True(validator.ValidateXML(method.GetXmlValue()).IsOK());

        method.OvenTemp.UpdateByDoubleValue(301);
        // Only the prefix is compared, since the rest of the line is the HS20 module's own
        // wording.
        Assert.StartsWith("HSS.OvenTemperature.Nominal: ", Assert.Single(Lines(validator.ValidateXML(method.GetXmlValue()))));
    }

    [Fact]
    public void ATrapColderThanTheSampleLineAllowsIsReported()
    {
        // A sample line of 200 allows the trap down to -20; -25 is below that.
        Assert.Empty(Lines(TrapCheck(200, -20)));
        Assert.Equal(new[] { Msg("HSS.TrapCoolingTemp.Nominal", "ValidateMessage_TrapTempErrorUnderM20") }, Lines(TrapCheck(200, -25)));
    }

    // The trap cooling check is the part's own (internal, and called by no validator of the part).
    private static ValidationResults TrapCheck(params IPropertyValueInternal[] method)
    {
        // The type is internal, so it is loaded by name and created by reflection with the module
        // id and logical device HSS; GetType throws if the name does not resolve.
        Type type = typeof(GCMethodValidator).Assembly.GetType("Calvetix.ChromeleonGCDriver.GC2030.Validator.TrapCoolingTemperatureValidator", true);
        object validator = Activator.CreateInstance(type, GC2030, "HSS");
        // Validate returns one result element, wrapped here so Lines can show it like any
        // validator's results.
        var element = (ValidationResultElement)type.GetMethod("Validate").Invoke(validator, new object[] { method.ToList() });
        return new ValidationResults(new List<ValidationResultElement> { element });
    }

    private static ValidationResults TrapCheck(double sampleLine, double trap)
    {
        // Both values are keyed Nominal under different parents, which is how the check tells
        // sample line from trap.
        return TrapCheck(Value("HSS", "Nominal", sampleLine, "SampleLineTemp"), Value("HSS", "Nominal", trap, "TrapCoolingTemp"));
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void TheTrapLimitDependsOnTheSampleLineBand()
    {
        // A sample line of 250 gives a limit of -10, inclusive (-11 fails, -10 passes). 150 gives
        // -20 (-21 fails). At 149.9 even -60 passes.
        Assert.Equal(new[] { Msg("HSS.TrapCoolingTemp.Nominal", "ValidateMessage_TrapTempErrorUnderM10") }, Lines(TrapCheck(250, -11)));
        Assert.Empty(Lines(TrapCheck(250, -10)));
        Assert.Equal(new[] { Msg("HSS.TrapCoolingTemp.Nominal", "ValidateMessage_TrapTempErrorUnderM20") }, Lines(TrapCheck(150, -21)));
        Assert.Empty(Lines(TrapCheck(149.9, -60)));
    }

    [Fact]
    public void AnUnreadableTrapSettingIsReportedAndStopsTheCheck()
    {
        // Missing sample line temperature: reported on it, with no reason to give.
        Assert.Equal(new[] { "HSS.SampleLineTemp.Nominal" }, Lines(TrapCheck(Value("HSS", "Nominal", -25.0, "TrapCoolingTemp"))).Select(l => l.Trim()));

        // A trap temperature that is no number: reported with the read error, no limit checked.
        string error = BaseMessages.GetString("Error_Internal", CultureInfo.InvariantCulture);
        // A string where a number is expected counts as unreadable; the line is Error_Internal
        // followed by the item name, with no limit message.
        Assert.Equal(new[] { error + " HSS.TrapCoolingTemp.Nominal" },
            Lines(TrapCheck(Value("HSS", "Nominal", 300.0, "SampleLineTemp"), Value("HSS", "Nominal", "cold", "TrapCoolingTemp"))));
    }

    /// <summary>
    /// In the no-Begin case, the step reported is the first one listed (Start at -3), not the
    /// earliest (Event at -4).
    /// </summary>
    [Fact]
    public void PrerunProgramsMustStartWithOneBeginAtOrBeforeZero()
    {
        // A step after zero.
        Assert.Equal(new[] { Msg("GC.PrerunProgramEvent", "ValidateMessage_PrerunProgramTimeIsNegative", 0.5, "{0}") },
            Check(Step("GC", "PrerunProgramBegin", -1), Step("GC", "PrerunProgramEvent", 0.5)));

        // No Begin: the first step is reported, and nothing more is checked.
        Assert.Equal(new[] { Msg("GC.PrerunProgramStart", "ValidateMessage_PrerunProgramStartByBegin", -3, "{0}") },
            Check(Step("GC", "PrerunProgramStart", -3), Step("GC", "PrerunProgramEvent", -4)));

        // A step before Begin: the earliest step is reported; a second Begin is reported on the first.
        Assert.Equal(new[] {
            Msg("GC.PrerunProgramEvent", "ValidateMessage_PrerunProgramStartByBegin", -5, "{0}"),
            Msg("GC.PrerunProgramBegin", "ValidateMessage_PrerunProgramHasOnlyOneBegin", -2, "{0}") },
            Check(Step("GC", "PrerunProgramBegin", -2), Step("GC", "PrerunProgramEvent", -5), Step("GC", "PrerunProgramBegin", -1)));
    }

    /// <summary>
    /// Times within 1e-7 of zero count as zero, so the Event at -1e-7 is not negative and the Start
    /// at 1e-7 is not after zero.
    /// </summary>
    [Fact]
    public void OnlyTimedStepsOfTheGCsProgramsAreChecked()
    {
        // Another device's stop, a stop that is no time step, and times within the tolerance of zero.
        Assert.Empty(Check(
            Step("Det1", "TimeProgramStop", -1, 5),
            new PropertyValue<int>(new PropertyValueId(EPropertyValueType.Time, GC2030, "TimeProgramStop", string.Empty, "GC"), 5),
            Step("GC", "TimeProgramEvent", -1e-7), Step("GC", "PrerunProgramBegin", 0), Step("GC", "PrerunProgramStart", 1e-7)));

        // One step can break both time program rules.
        Assert.Equal(new[] {
            Msg("GC.TimeProgramStop", "ValidateMessage_TimeProgramTimeIsPositive", -2, "{0}"),
            Msg("GC.TimeProgramStop", "ValidateMessage_TimeProgramStopStep10", -2, "{0}") },
            Check(Step("GC", "TimeProgramStop", -2, 7)));
    }

    [Fact]
    public void ALinkedAcquisitionOffMustEndWithinTheOvenProgram()
    {
        // The oven points are out of time order (0, 25, 10); the last oven time is 25, so AcqOff
        // at 26 fails even though the StopTime of 40 would allow it.
        var linked = new List<IPropertyValueInternal> {
            Value("GC", "LinkOvenProgramAndAcqOffTime", true), Oven(0, 50), Oven(25, 200), Oven(10, 150),
            AcqOn("Det1"), AcqOff("Det1", 26), Value("Det1", "StopTime", 40.0) };
        Assert.Equal(new[] { Msg("Det1.AcqOff", "ValidateMessage_AcqOffBeforeLastTime", 26, "{0}", "GC.Temperature.Nominal") }, Check(linked.ToArray()));

        // Within the last oven step, the stop time is not used.
        Assert.Empty(Check(Value("GC", "LinkOvenProgramAndAcqOffTime", true), Oven(0, 50), Oven(25, 200),
            AcqOn("Det1"), AcqOff("Det1", 25), Value("Det1", "StopTime", 5.0)));

        // Linked with no oven program: no limit.
        Assert.Empty(Check(Value("GC", "LinkOvenProgramAndAcqOffTime", true), AcqOn("Det1"), AcqOff("Det1", 99)));
    }

    [Fact]
    public void TheAcquisitionChecksNeedBothEndsOfTheAcquisition()
    {
        // Detector without AcqOn; detector without a stop time; status trace without AcqOn.
        Assert.Empty(Check(AcqOff("Det1", 25), Value("Det1", "StopTime", 20.0)));
        // Det2 has no StopTime, so its AcqOff at 25 has nothing to be checked against.
        Assert.Empty(Check(AcqOn("Det2"), AcqOff("Det2", 25)));
        // GC's status trace has no AcqOn, so its AcqOff at 30 is not compared with Det1's 5.
        Assert.Empty(Check(AcqOff("Det1", 5), AcqOff("GC", 30)));

        // A status trace with no detector acquiring has no bound.
        Assert.Empty(Check(AcqOn("GC"), AcqOff("GC", 30)));
    }

    [Fact]
    public void OnlyTheMethodsLogicalDevicesAreValidated()
    {
        // GC's stop at time 1 with value 3 would break the step-of-10 rule if GC were among the
        // validated devices.
        var method = new[] { Step("AFT1", "Switching", 1), Step("AFT2", "Switching", 1), Step("GC", "TimeProgramStop", 1, 3) };

        // AFT2 is no device of the method; without GC and AFT1 nothing is checked.
        Assert.Equal(new[] { Msg("AFT1.Switching", "ValidateMessage_InvalidSwithingNumber") },
            Lines(GCValidator("AFT1", "Det1").Validate(method.ToList(), false)));
        // With Det1 alone, neither the switching program nor the time program is checked.
        Assert.True(GCValidator("Det1").Validate(method.ToList(), false).IsOK());
    }
}
