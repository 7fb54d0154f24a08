/*
 * Tests the GC2030 converter, which turns driver property values (initial values, time steps and
 * ramp points) into the module's method XML and turns that XML back into property values. The
 * nested Module class implements the process and resource interfaces over a small fixed key set.
 * Package writes a package definition beside the driver so that GCConverter can create that
 * module, or the real GC2030ProcessIF, from the package key held by Device. Every test builds its
 * converters through Converter with a list of logical device IDs and a Det1 signal map. Files made
 * by Write are collected in _files and deleted in Dispose. The last group of tests calls
 * RampProgram, the custom converter factory and the acquisition converters directly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.GC2030.Converter;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

// The converter loads its map file and creates the module through the package, both of which log through NLog.
[Collection("GC NLog configuration")]
public class ChromeleonGCDriverGC2030ConverterTests : IDisposable
{
    /// <summary>
    /// Only the file name is passed to the converter. The constructor makes sure a copy exists in
    /// DriverFolder before any converter is built.
    /// </summary>
    private const string MapFile = "GC2030MethodPropertyMap.xml";
    /// <summary>
    /// The module identity that every PropertyValueId and UCValueId in these tests carries, so
    /// converted values and expected ids compare equal.
    /// </summary>
    private static readonly UCIFUniqueID GC2030 = new UCIFUniqueID("GC2030", 0);
    // Package files are read beside the driver's assemblies (the runner may shadow-copy them).
    private static readonly string DriverFolder = Path.GetDirectoryName(typeof(PathCreator).Assembly.Location);

    // ---- the GC2030 module, created from the package (a stand-in for its method resources) ----

    public class Key : IUCKeyIdentification, IUCKeyIdentificationAccessMode
    {
        /// <summary>
        /// A plain key description: Name mirrors ID, and every key is read-write.
        /// </summary>
        public Key(string id) { ID = id; }
        public string ID { get; }
        public string Name { get { return ID; } }
        public eKeyIdentificationAccessModeTypes AccessMode { get { return eKeyIdentificationAccessModeTypes.ReadWrite; } }
    }

    /// <summary>
    /// A key with a fixed list of choices. The tests rely on their order: Inj1.Mode 1 becomes
    /// Splitless, 2 becomes Direct, and the default Split reads back as Mode 0.
    /// </summary>
    public class ChoiceKey : Key, IUCKeyIdentificationPossibleValuesString
    {
        public ChoiceKey(string id, params string[] values) : base(id)
        {
            // Each choice is named after its own value, so the name and the value are the same
            // string.
            PossibleValues = values.Select(v => (IUCKeyIdentificationPossibleValuesNamedString)new UCPossibleValuesNamedString(v, v)).ToArray();
        }
        public IUCKeyIdentificationPossibleValuesNamedString[] PossibleValues { get; }
    }

    /// <summary>
    /// Describes a collection key but declares no entries; its rows are created by an Entries
    /// factory when XML or a converter adds them.
    /// </summary>
    public class ProgramKey : Key, IUCKeyIdentificationCollection
    {
        public ProgramKey(string id) : base(id) { }
        /// <summary>
        /// Returns a new empty array on every call.
        /// </summary>
        public IUCKeyIdentification[] Entries { get { return new IUCKeyIdentification[0]; } }
    }

    // New program entries: lines are collections, commands strings, everything else a number.
    public class Entries : IKeyValueFactory
    {
        /// <summary>
        /// Chooses the value type from the id suffix only. For example, "TimeProgramLine" becomes a
        /// collection that uses this same factory for its children, "TimeProgramLineCommand"
        /// becomes an empty string, and "TimeProgramLineTime" or "AFT1Method_SwitchingPGM.Element"
        /// becomes a double starting at 0. The Line check does not catch "...LineCommand", because
        /// that id ends in "Command".
        /// </summary>
        public IUCKeyValue Create(string id)
        {
            if (id.EndsWith("Line") || id.EndsWith("ProgramElement") || id.EndsWith("PGMElement") || id.EndsWith("SplProgramData")) return new UCKeyValueCollection(id, this);
            if (id.EndsWith("Command")) return new UCKeyValueString(id, string.Empty);
            return new UCKeyValueDouble(id, 0);
        }
    }

    // Its method document: <M> with <V id=".."> values and <C id=".."> collections; a document sets only the keys it names.
    public class Module : IUCProcessIFOverlap, IUCProcessIFMethod, IUCResourcesProvider, IUCResourceDescriptions
    {
        /// <summary>
        /// Each key is paired with its category (logical device). It is added in the same order as
        /// its value in _values, though lookups go by ID, not by index.
        /// </summary>
        private readonly List<KeyValuePair<string, Key>> _keys = new List<KeyValuePair<string, Key>>();
        /// <summary>
        /// The current method values. GetMethodSettings writes them in this order.
        /// </summary>
        private readonly List<IUCKeyValue> _values = new List<IUCKeyValue>();
        /// <summary>
        /// These events are required by the interfaces; this class never raises them.
        /// </summary>
        public event LogEntryEventHandler LogEntry;
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// These defaults are what the tests see for keys that a method or document leaves out. For
        /// example, Oven_EquilTime 3 comes back as GC.EquilibrationTime=3, the Det1 end time 20 as
        /// Det1.StopTime=20 and AcqOff@20, and the overlap flag true as EMethodOverlap.Enabled.
        /// </summary>
        public Module()
        {
            Add("GC", new Key("Oven_EquilTime"), new UCKeyValueDouble("Oven_EquilTime", 3));
            Add("GC", new Key("GCMethod_Overlap"), new UCKeyValueBool("GCMethod_Overlap", true));
            Add("GC", new ProgramKey("OvenTempProgram_Elements"), new UCKeyValueCollection("OvenTempProgram_Elements", new Entries()));
            Add("GC", new ProgramKey("TimeProgramElements"), new UCKeyValueCollection("TimeProgramElements", new Entries()));
            Add("Inj1", new ChoiceKey("Inj1Method_InjMode", "Split", "Splitless", "Direct"), new UCKeyValueString("Inj1Method_InjMode", "Split"));
            Add("Inj1", new Key("Inj1Method_CarrierGas_Pressure"), new UCKeyValueDouble("Inj1Method_CarrierGas_Pressure", 100));
            Add("Inj1", new ProgramKey("Inj1Method_SplProgramElements"), new UCKeyValueCollection("Inj1Method_SplProgramElements", new Entries()));
            Add("Det1", new Key("Det1Method_Temp"), new UCKeyValueDouble("Det1Method_Temp", 250));
            Add("Det1", new Key("Det1Method_AcqInfo_EndTime"), new UCKeyValueDouble("Det1Method_AcqInfo_EndTime", 20));
            Add("AFT1", new ProgramKey("AFT1Method_SwitchingPGM"), new UCKeyValueCollection("AFT1Method_SwitchingPGM", new Entries()));
        }

        /// <summary>
        /// Adding to both lists in one place keeps each key beside its value.
        /// </summary>
        private void Add(string category, Key key, IUCKeyValue value)
        {
            _keys.Add(new KeyValuePair<string, Key>(category, key));
            _values.Add(value);
        }

        /// <summary>
        /// Lets callers read the method XML as a property instead of through the out parameter.
        /// </summary>
        public string Settings { get { string xml; GetMethodSettings(out xml); return xml; } }

        /// <summary>
        /// Produces a single-line &lt;M&gt; document with a V or C child per value, which is the
        /// shape Read and SetMethodSettings expect.
        /// </summary>
        public void GetMethodSettings(out string xml) { xml = new XElement("M", _values.Select(ToXml)).ToString(SaveOptions.DisableFormatting); }
        /// <summary>
        /// Only the top-level elements named in the document are applied; every other key keeps its
        /// value. An id with no matching value makes First throw InvalidOperationException.
        /// </summary>
        public void SetMethodSettings(string xml)
        {
            foreach (XElement element in XElement.Parse(xml).Elements())
                Fill(_values.First(v => v.ID == (string)element.Attribute("id")), element);
        }
        /// <summary>
        /// Builds a fresh Module, so the defaults are always the constructor's values, whatever
        /// this instance currently holds.
        /// </summary>
        public void GetDefaultMethodSettings(out string xml) { xml = new Module().Settings; }
        /// <summary>
        /// Configuration is ignored by this module.
        /// </summary>
        public void SetConfigSettings(string xml) { }

        /// <summary>
        /// Collections recurse into their entries. Doubles are written in invariant culture, so 2.5
        /// stays "2.5" on any machine. A bool is passed as an object so that XElement writes it as
        /// "true" or "false". Any other value is read as a string.
        /// </summary>
        private static XElement ToXml(IUCKeyValue value)
        {
            var collection = value as IUCKeyValueCollection;
            if (collection != null) return new XElement("C", new XAttribute("id", value.ID), collection.Entries.Select(ToXml));
            object text = value is IUCKeyValueDouble ? ((IUCKeyValueDouble)value).Value.ToString(CultureInfo.InvariantCulture)
                : value is IUCKeyValueBool ? (object)((IUCKeyValueBool)value).Value : ((IUCKeyValueString)value).Value;
            return new XElement("V", new XAttribute("id", value.ID), text);
        }

        /// <summary>
        /// The inverse of ToXml. A collection is cleared first, so the document replaces all its
        /// rows; each child's id names the entry to add, and that entry is then filled recursively.
        /// Leaf text is parsed with the same invariant culture that ToXml writes.
        /// </summary>
        private static void Fill(IUCKeyValue value, XElement element)
        {
            var collection = value as IUCKeyValueCollection;
            if (collection != null)
            {
                collection.Clear();
                foreach (XElement entry in element.Elements()) Fill(collection.AddNewEntry((string)entry.Attribute("id")), entry);
            }
            else if (value is IUCKeyValueDouble) ((IUCKeyValueDouble)value).Value = double.Parse(element.Value, CultureInfo.InvariantCulture);
            else if (value is IUCKeyValueBool) ((IUCKeyValueBool)value).Value = bool.Parse(element.Value);
            else ((IUCKeyValueString)value).Value = element.Value;
        }

        /// <summary>
        /// Overlap support is just the GCMethod_Overlap flag, which the constructor always adds.
        /// </summary>
        public bool CurrentSettingsSupportOverlap() { return ((IUCKeyValueBool)_values.First(v => v.ID == "GCMethod_Overlap")).Value; }

        /// <summary>
        /// Only the "method" identifier yields resources; any other identifier gets null.
        /// </summary>
        public void GetResourceInterface(string identifier, out IUCResources resources) { resources = identifier == "method" ? this : null; }
        /// <summary>
        /// A missing id leaves value null and reports UnknownID instead of throwing.
        /// </summary>
        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            value = _values.FirstOrDefault(v => v.ID == id);
            return new UCResourceResult(value == null ? EResourceResult.UnknownID : EResourceResult.OK, string.Empty);
        }
        /// <summary>
        /// Each value is only checked against the key descriptions and nothing is stored. The call
        /// returns true whatever the individual results are, and rollback is not used.
        /// </summary>
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollback, out IUCResourceResult[] results)
        {
            results = values.Select(SetResourceProperty).ToArray();
            return true;
        }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value) { return CheckResource(value.ID); }
        /// <summary>
        /// An id is known when some category describes it.
        /// </summary>
        public IUCResourceResult CheckResource(string id)
        {
            return new UCResourceResult(GetResourceDescription(id) == null ? EResourceResult.UnknownID : EResourceResult.OK, string.Empty);
        }
        /// <summary>
        /// Searches the keys of all categories and returns the first key whose ID matches.
        /// </summary>
        public IUCKeyIdentification GetResourceDescription(string id) { return _keys.Select(k => k.Value).FirstOrDefault(k => k.ID == id); }
        /// <summary>
        /// Keys are returned in the order they were added. A category with no keys, such as Det2,
        /// gives null rather than an empty array.
        /// </summary>
        public IUCKeyIdentification[] GetResourceDescriptions(string category)
        {
            Key[] keys = _keys.Where(k => k.Key == category).Select(k => k.Value).ToArray();
            return keys.Length == 0 ? null : keys;
        }
        /// <summary>
        /// The remaining interface members throw NotSupportedException, so any conversion path that
        /// reached one would fail its test.
        /// </summary>
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { throw new NotSupportedException(); }
        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { throw new NotSupportedException(); }
        public bool ValidateEntireMethod() { throw new NotSupportedException(); }
        public bool IsOKToExit(string status, out string whyNot) { throw new NotSupportedException(); }
        public double GetDeviceMaximumRunTime() { throw new NotSupportedException(); }
        public void GetDefaultVolume(string injectorID, out double volume, out string volumeUnits) { throw new NotSupportedException(); }
        public bool ValidateInjectionVolume(string injectorID, double vialVolume, string vial, out string error) { throw new NotSupportedException(); }
        public void GetValidVolumeDescription(string injectorID, out string shortLabel, out string completeMessage) { throw new NotSupportedException(); }
        public void GetDefaultVial(string injectorID, out string vial) { throw new NotSupportedException(); }
        public bool ValidateVial(string injectorID, string vial, out string error) { throw new NotSupportedException(); }
        public bool IncrementVial(string injectorID, string currentVial, int incrementBy, out string nextVial) { throw new NotSupportedException(); }
        public void GetValidVialDescription(string injectorID, out string shortLabel, out string completeMessage) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// The device settings handed to both the converter and the factory. It is always enabled, with
    /// unit "GC0", type "GC" and order 0.
    /// </summary>
    private class Device : IDeviceSettingsUnitTypeID
    {
        /// <summary>
        /// moduleID has to match the module category that the package defines ("GC2030"). The last
        /// test passes another ID to get a converter with no module.
        /// </summary>
        public Device(string moduleID, string packageKey) { ModuleID = moduleID; PackageKey = packageKey; }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get; }
        public string UnitID { get { return "GC0"; } }
        public int DeviceOrder { get { return 0; } }
        public string TypeName { get { return "GC"; } }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public string PackageKey { get; set; }
        /// <summary>
        /// Returns a fresh empty list, so the device declares no signals here; the converters get
        /// their signals from the map in Converter instead.
        /// </summary>
        public List<ISignalSettings> GetSignalSettingsList() { return new List<ISignalSettings>(); }
        public void UpdateSignalSettingsList(List<ISignalSettings> signalSettingsList) { throw new NotSupportedException(); }
        // The unit types of the logical devices, as the driver's device settings read them from the configuration.
        public readonly UnitTypeIDTable UnitTypes = new UnitTypeIDTable();
        /// <summary>
        /// Returns the same table instance, so unit types added after construction are still seen.
        /// The time program test relies on this.
        /// </summary>
        public UnitTypeIDTable GetTypeIdTable() { return UnitTypes; }
    }

    /// <summary>
    /// Every path written through Write, so that Dispose can remove it.
    /// </summary>
    private readonly List<string> _files = new List<string>();
    private readonly Device _device;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own package files and its
    /// own module registration.
    /// </summary>
    public ChromeleonGCDriverGC2030ConverterTests()
    {
        // Registers a package whose GC2030 module is the test Module type.
        _device = new Device("GC2030", Package(typeof(Module)));

        // The part's map file is shipped beside the build output; a shadow-copied driver needs a copy beside it.
        string shipped = Path.Combine(Path.GetDirectoryName(new Uri(typeof(PathCreator).Assembly.CodeBase).LocalPath), MapFile);
        // When the copy is made, it goes through Write and is deleted after the test. The next
        // test then copies it again.
        if (!File.Exists(Path.Combine(DriverFolder, MapFile)))
            Write(MapFile, File.ReadAllText(shipped));
    }

    /// <summary>
    /// Deletes this test's package files and, if it made one, the map file copy.
    /// </summary>
    public void Dispose()
    {
        _files.ForEach(File.Delete);
    }

    // A package whose GC2030 module is the given process IF; returns its key.
    private string Package(Type processIF)
    {
        // A GUID in "N" format (32 hex digits) makes both the key and the file names unique, so
        // packages from different tests never collide.
        string key = "GC2030Converter" + Guid.NewGuid().ToString("N");
        // One module category, GC2030, whose process interface is loaded from the full assembly
        // path and class name of the given type.
        string definition = Write(key + "_Definition.xml",
            "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order><ModuleCategory><ID>GC2030</ID><ProcessIF><RelativeAssemblyPath>" +
            processIF.Assembly.Location + "</RelativeAssemblyPath><ClassName>" + processIF.FullName + "</ClassName></ProcessIF></ModuleCategory></PackageDefinition>");
        // The info file names the definition file by its full path and gives the driver folder as
        // the package path. Both files are named after the key.
        Write(key + "_PackageInfo.xml", "<PackageInfo><PackageDefinition>" + definition + "</PackageDefinition><Path>" + DriverFolder + "</Path></PackageInfo>");
        return key;
    }

    /// <summary>
    /// Writes into the driver folder, where the package files are read, and records the path for
    /// cleanup.
    /// </summary>
    private string Write(string name, string text)
    {
        string path = Path.Combine(DriverFolder, name);
        File.WriteAllText(path, text);
        _files.Add(path);
        return path;
    }

    // The converters the driver config builds for the GC2030 module (Det1 acquires signal FID1).
    private GCConverter Converter(Device device, params string[] logicalIDs)
    {
        // Det1 acquires on signal FID1, which gives the Det1.AcqOn and Det1.AcqOff ids their
        // signal.
        var signals = new Dictionary<string, List<string>> { { "Det1", new List<string> { "FID1" } } };
        // The factory gets the same device, logical IDs and signal map as the converter.
        var factory = new GC2030CustomConverterFactory(device, 3, logicalIDs.ToList(), signals);
        return new GCConverter(device, MapFile, logicalIDs.ToList(), factory);
    }

    /// <summary>
    /// Builds a property id on the GC2030 module. An empty parent means the key has no parent
    /// property.
    /// </summary>
    private static PropertyValueId Id(EPropertyValueType type, string device, string key, string parent = "")
    {
        return new PropertyValueId(type, GC2030, key, parent, device);
    }

    /// <summary>
    /// Without a parent the point is a time step; with one it is a ramp point. For example,
    /// Step("GC", "Nominal", 2, 50, "Temperature") is GC.Temperature.Nominal at 2 min with 50.
    /// </summary>
    private static IPropertyValueInternal Step(string device, string key, double time, double value, string parent = "")
    {
        return new PropertyValue<double>(Id(parent == string.Empty ? EPropertyValueType.Time : EPropertyValueType.Ramp, device, key, parent), time, value);
    }

    // "Device.Parent.Key@time=value" of converted property values, sorted.
    private static IEnumerable<string> Describe(IEnumerable<IPropertyValueInternal> values)
    {
        // Time steps get "@time", initial values do not, and numbers are formatted in invariant
        // culture. The ordinal sort makes expected lists independent of converter order; it puts
        // "@12" before "@2".
        var primitive = new PropertyValueToPrimitiveValue();
        return values.Select(v => v.ID.GetUIDString() + (v.IsTimeStep ? "@" + v.Time.ToString(CultureInfo.InvariantCulture) : string.Empty) + "="
            + Convert.ToString(primitive.GetPrivitiveValue(v), CultureInfo.InvariantCulture)).OrderBy(one => one, StringComparer.Ordinal);
    }

    // The values of one key of a method document, in document order.
    private static string Read(string methodXML, string key)
    {
        // The first top-level element with that id is taken, and the text of its leaves is joined
        // with spaces. A collection without rows is its own only leaf, so it reads as an empty
        // string.
        XElement element = XElement.Parse(methodXML).Elements().First(e => (string)e.Attribute("id") == key);
        return string.Join(" ", element.DescendantsAndSelf().Where(e => !e.HasElements).Select(e => e.Value));
    }

    /// <summary>
    /// Builds raw XML text without escaping, so ids and values must not contain XML markup
    /// characters.
    /// </summary>
    private static string V(string id, object value) { return "<V id=\"" + id + "\">" + Convert.ToString(value, CultureInfo.InvariantCulture) + "</V>"; }
    /// <summary>
    /// Nests the given entry strings as they are inside a C element.
    /// </summary>
    private static string C(string id, params string[] entries) { return "<C id=\"" + id + "\">" + string.Concat(entries) + "</C>"; }

    // ---- jobs ----

    [Fact]
    public void ADriverMethodBecomesTheModulesMethodXML()
    {
        // Inj9 is not among the converter's logical devices or map entries, so this value has to
        // come back unused.
        var unmapped = new PropertyValue<double>(Id(EPropertyValueType.Initial, "Inj9", "Flow"), 1);
        // Oven points (0,50), (2,50), (12,150) and (17,150) should become the rows "0 50 2" (rate,
        // temperature, hold) and "10 150 5", because 100 degrees over 10 min is 10 per min and 17
        // − 12 gives a hold of 5. The split ratio steps and AFT steps are given out of time order.
        var method = new List<IPropertyValueInternal> {
            new PropertyValue<int>(Id(EPropertyValueType.Initial, "Inj1", "Mode"), 1),
            new PropertyValue<double>(Id(EPropertyValueType.Initial, "Det1", "Nominal", "Temperature"), 300),
            Step("GC", "TimeProgramStop", 10, 1), Step("Det1", "TimeProgramPolarity", 2.5, 1),
            Step("GC", "Nominal", 0, 50, "Temperature"), Step("GC", "Nominal", 2, 50, "Temperature"),
            Step("GC", "Nominal", 12, 150, "Temperature"), Step("GC", "Nominal", 17, 150, "Temperature"),
            Step("Inj1", "SplitRatioProgram", 1, 10), Step("Inj1", "SplitRatioProgram", 0, 50),
            Step("AFT1", "Switching", 2.5, 0), Step("AFT1", "Switching", 1, 0),
            new PropertyValue<int>(PropertyValueId.CreateAcqOnID(GC2030, "Det1", "FID1"), 0, 1), unmapped };

        // The converter reads the module's current settings and applies only what the method sets.
        MethodXMLResult result = Converter(_device, "GC", "Inj1", "Det1", "AFT1").ConvertToUCMethod(method, false);

        Assert.True(result.IsSuccessed());
        Assert.Equal(EMethodOverlap.Enabled, result.MethodOverlap);
        // The very same instance has to be reported as unused; an equal copy would not pass.
        Assert.Same(unmapped, result.GetNoUsed().Single());
        string xml = result.MethodXML;
        Assert.Equal("Splitless", Read(xml, "Inj1Method_InjMode"));
        Assert.Equal("300", Read(xml, "Det1Method_Temp"));
        // The method does not set an equilibration time, so the module's default 3 remains.
        Assert.Equal("3", Read(xml, "Oven_EquilTime"));
        // Time program lines come out sorted by time, with commands in the "Device__Code" form:
        // the Det1 polarity step at 2.5 comes before GC stop at 10.
        Assert.Equal("2.5 Det1__DetPolarity 1 10 GC__Stop 1", Read(xml, "TimeProgramElements"));
        Assert.Equal("0 50 2 10 150 5", Read(xml, "OvenTempProgram_Elements"));
        // Split ratio steps given at 1 and 0 are written sorted: time 0 ratio 50, then time 1
        // ratio 10.
        Assert.Equal("0 50 1 10", Read(xml, "Inj1Method_SplProgramElements"));
        Assert.Equal("1 2.5", Read(xml, "AFT1Method_SwitchingPGM"));
    }

    [Fact]
    public void TheModulesMethodXMLBecomesTheDriverMethod()
    {
        // Oven rows (rate 0, 60, hold 1) and (20, 160, hold 2) should give 60 at 0 and at 1. The
        // rise of 100 at 20 per min takes 5 min, so 160 is reached at 6, and the hold of 2 ends it
        // at 8. Keys not named here keep the module defaults, such as end time 20 and pressure
        // 100.
        string xml = "<M>" + V("Inj1Method_InjMode", "Direct")
            + C("TimeProgramElements", C("TimeProgramLine", V("TimeProgramLineTime", 1.5), V("TimeProgramLineCommand", "Relay__Relay1"), V("TimeProgramLineArg", 1)))
            + C("OvenTempProgram_Elements",
                C("OvenTempProgramElement", V("OvenTempProgramElement_Rate", 0), V("OvenTempProgramElement_Temp", 60), V("OvenTempProgramElement_HoldTime", 1)),
                C("OvenTempProgramElement", V("OvenTempProgramElement_Rate", 20), V("OvenTempProgramElement_Temp", 160), V("OvenTempProgramElement_HoldTime", 2)))
            + C("Inj1Method_SplProgramElements", C("Inj1Method_SplProgramData", V("Inj1Method_SplProgramTime", 0), V("Inj1Method_SplProgramRate", 30)))
            + C("AFT1Method_SwitchingPGM", V("AFT1Method_SwitchingPGM.Element", 1), V("AFT1Method_SwitchingPGM.Element", 2)) + "</M>";

        // Converts in the other direction with the same converter setup as the first test.
        UCConvertOverallResult result = Converter(_device, "GC", "Inj1", "Det1", "AFT1").ConvertToPropertyValues(xml);

        Assert.True(result.IsSuccessed());
        // Det1's acquisition runs from 0 to the module's default end time 20 on FID1. The relay
        // line "Relay__Relay1" comes back as GC.TimeProgramRelay1_State, and Direct comes back as
        // Mode 2.
        Assert.Equal(new[] {
            "AFT1.Switching@1=0", "AFT1.Switching@2=0",
            "Det1.AcqOff@20=1", "Det1.AcqOn@0=1", "Det1.StopTime=20", "Det1.Temperature.Nominal=250",
            "GC.EquilibrationTime=3",
            "GC.Temperature.Nominal@0=60", "GC.Temperature.Nominal@1=60", "GC.Temperature.Nominal@6=160", "GC.Temperature.Nominal@8=160",
            "GC.TimeProgramRelay1_State@1.5=1",
            "Inj1.Mode=2", "Inj1.Pressure.Nominal@0=100", "Inj1.SplitRatioProgram@0=30" }, Describe(result.GetResult()));
    }

    // On the GC2030 module itself (101) an oven temperature program reaches its own keys
    // (Oven_Temp, OvenTempProgram_Elements) and comes back, with the module listing its keys under
    // every logical device.
    [Fact]
    public void AnOvenTemperatureProgramReachesTheGC2030ModulesKeysAndBack()
    {
        // Here the package creates the real GC2030ProcessIF, configured with the XML of the
        // configuration built by GC2030DirectControlTests.Configured.
        var device = new Device("GC2030", Package(typeof(Calvetix.GCDriver.GC2030.GC2030ProcessIF))) { CBMConfiguration = GC2030DirectControlTests.Configured().GetXmlValue() };
        GCConverter converter = Converter(device, "GC", "Inj1", "Det1");
        var oven = new List<IPropertyValueInternal> { Step("GC", "Nominal", 0, 50, "Temperature"), Step("GC", "Nominal", 2, 50, "Temperature"),
            Step("GC", "Nominal", 12, 150, "Temperature"), Step("GC", "Nominal", 17, 150, "Temperature") };

        MethodXMLResult toModule = converter.ConvertToUCMethod(oven, false);

        // Parses the converter's XML with the module's own method data, so the keys and row shapes
        // are checked by the module itself and not by string matching.
        var method = (Calvetix.GCDriver.GC2030Method.GCZMethodData)new Calvetix.GCDriver.GC2030Method.GCZMethodData().CreateChangedByXML(toModule.MethodXML);
        // The oven's initial temperature is the first point's 50.
        Assert.Equal(50, method.OvenMethod.Temp.GetDoubleValue());
        Assert.Equal("0 50 2 10 150 5", string.Join(" ", method.OvenMethod.TempProgram.Elements.OfType<Calvetix.GCDriver.GC2030Method.OvenTempProgramElement>()
            .SelectMany(row => new[] { row.Rate.GetDoubleValue(), row.Temp.GetDoubleValue(), row.HoldTime.GetDoubleValue() })));

        UCConvertOverallResult toDriver = converter.ConvertToPropertyValues(toModule.MethodXML);
        // The ordinal sort in Describe puts @12 and @17 before @2.
        Assert.Equal(new[] { "GC.Temperature.Nominal@0=50", "GC.Temperature.Nominal@12=150", "GC.Temperature.Nominal@17=150", "GC.Temperature.Nominal@2=50" },
            Describe(toDriver.GetResult()).Where(one => one.StartsWith("GC.Temperature.")));
    }

    // On the GC2030 module itself time program lines carry its command names, "Device__[UnitType__]Code"
    // (108's TimeProgramNamedString; the unit type from the configuration), and come back.
    [Fact]
    public void TimeProgramLinesReachTheGC2030ModuleUnderItsCommandNamesAndBack()
    {
        GCZConfigData config = GC2030DirectControlTests.Configured();
        var device = new Device("GC2030", Package(typeof(Calvetix.GCDriver.GC2030.GC2030ProcessIF))) { CBMConfiguration = config.GetXmlValue() };
        // With these unit types a Det1 command carries its unit type, as in
        // "Det1__FID__DetTemperature"; GC and relay commands carry none.
        device.UnitTypes.Add("Inj1", "SPL");
        device.UnitTypes.Add("Det1", "FID");
        GCConverter converter = Converter(device, "GC", "Inj1", "Det1");
        // Relay 91, a detector temperature step and the GC stop. The stop's argument 20 has to
        // survive in both directions.
        var lines = new List<IPropertyValueInternal> { Step("GC", "TimeProgramRelay91_State", 1, 1), Step("Det1", "TimeProgramTemperature", 2, 200), Step("GC", "TimeProgramStop", 10, 20) };

        MethodXMLResult toModule = converter.ConvertToUCMethod(lines, false);

        // Configuration-aware parsing, so that the command names are read against the configured
        // units.
        var method = (GCZMethodData)new GCZMethodData(config).CreateChangedByXML(toModule.MethodXML);
        Assert.Equal(new[] { "1 Relay__Relay91 1", "2 Det1__FID__DetTemperature 200", "10 GC__Stop 20" }, method.GeneralMethod.TimeProgram.Elements.OfType<TimeProgramElement>()
            .Select(line => line.Time.GetDoubleValue() + " " + line.Command.GetStringValue() + " " + line.Arg.GetDoubleValue()));
        Assert.Equal(new[] { "Det1.TimeProgramTemperature@2=200", "GC.TimeProgramRelay91_State@1=1", "GC.TimeProgramStop@10=20" },
            Describe(converter.ConvertToPropertyValues(toModule.MethodXML).GetResult()).Where(one => one.Contains(".TimeProgram")));
    }

    // An AFT's switching times are the module's SwitchingPGM entries, each named "AFT1Method_SwitchingPGM.Element" (108's AFTMethod).
    [Fact]
    public void AnAFTSwitchingProgramReachesTheGC2030ModuleAndBack()
    {
        GCZConfigData config = GC2030DirectControlTests.Configured();
        config.Modules.GCAFTs.AFT1.LineNo.UpdateByEnum(ELineNo.Line1);
        config.Modules.GCAFTs.AFT1.UnitType.UpdateByEnum(AFTType.Switch);
        var device = new Device("GC2030", Package(typeof(Calvetix.GCDriver.GC2030.GC2030ProcessIF))) { CBMConfiguration = config.GetXmlValue() };
        GCConverter converter = Converter(device, "GC", "Inj1", "Det1", "AFT1");

        // The switching steps are given out of order, at 2.5 then 1, and the value 0 carries no
        // meaning of its own.
        MethodXMLResult toModule = converter.ConvertToUCMethod(new List<IPropertyValueInternal> { Step("AFT1", "Switching", 2.5, 0), Step("AFT1", "Switching", 1, 0) }, false);

        var method = (GCZMethodData)new GCZMethodData(config).CreateChangedByXML(toModule.MethodXML);
        // The module stores only the switching times, sorted, as plain double entries.
        Assert.Equal(new[] { 1, 2.5 }, method.AFTsMethod.AFT1Method.SwitchingPGM.OfType<Calvetix.GCGenericData.DoubleData>().Select(one => one.GetDoubleValue()));
        Assert.Equal(new[] { "AFT1.Switching@1=0", "AFT1.Switching@2.5=0" },
            Describe(converter.ConvertToPropertyValues(toModule.MethodXML).GetResult()).Where(one => one.StartsWith("AFT1.")));
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void RampProgramsTurnPointsIntoRowsOfRateValueAndHoldAndBack()
    {
        // The map that ties GC.Temperature.Nominal ramp points to the oven program key and its row
        // entry ids.
        RampProgramIDMap oven = RampProgramIDMap.RampProgramMapList().First(map => map.IsCorrespondMap("Nominal", "Temperature", "GC"));
        // Builds a ramp program from (time, value) pairs as GC temperature ramp points; isEditor
        // selects whether rounding is applied.
        Func<IEnumerable<double[]>, bool, RampProgram> fromPoints = (points, isEditor) => new RampProgram(GC2030, oven,
            points.Select(p => Step("GC", "Nominal", p[0], p[1], "Temperature")).ToList(), isEditor, 1);
        // Writes the program into a fresh oven collection and flattens each row's doubles as rate,
        // value, hold.
        Func<RampProgram, string> rows = program =>
        {
            var collection = new UCKeyValueCollection(oven.UCID, new Entries());
            program.UpdateKeyValue(collection);
            return string.Join(" ", collection.Entries.Cast<IUCKeyValueCollection>().SelectMany(row => row.Entries.Cast<IUCKeyValueDouble>())
                .Select(v => v.Value.ToString(CultureInfo.InvariantCulture)));
        };

        // Device points: a rise without a hold gets its own row; values and rates are rounded except in the editor.
        var points = new[] { new[] { 0, 40.04 }, new[] { 3, 50.0 }, new[] { 6, 50.0 }, new[] { 9, 60.0 } };
        // Trace: 40.04 rounds to 40 with rate 0 and no hold. Then (50 − 40.04) / 3 = 3.32, rounded
        // to 3.3, reaches 50 and holds 3 (from 3 to 6). Then 10 / 3 = 3.333, rounded to 3.3,
        // reaches 60 with hold 0.
        Assert.Equal("0 40 0 3.3 50 3 3.3 60 0", rows(fromPoints(points, false)));
        // In the editor the value is kept as it is and the rates keep six decimals: 3.32 and
        // 3.333333.
        Assert.Equal("0 40.04 0 3.32 50 3 3.333333 60 0", rows(fromPoints(points, true)));
        // A single point gives one row: its value with rate 0 and hold 0.
        Assert.Equal("0 40 0", rows(fromPoints(new[] { new[] { 0, 40.04 } }, false)));

        // Rows: each starts where the one before ends; a hold adds its end point.
        var keyRows = new UCKeyValueCollection(oven.UCID, new Entries());
        // A program with no rows cannot give points, so the conversion throws.
        Assert.Throws<InvalidOperationException>(() => new RampProgram(GC2030, oven, keyRows).ConvertToPropertyValues());
        // The rows are (rate 0, 40, hold 2), (10, 60, 0) and (5, 50, 1). Rates are magnitudes;
        // whether a row rises or falls comes from comparing its value with the one before.
        foreach (double[] row in new[] { new[] { 0, 40.0, 2 }, new[] { 10, 60.0, 0 }, new[] { 5, 50.0, 1 } })
        {
            // Each row is added under the map's line element id, with its rate, value and hold
            // entries in that order.
            var line = (IUCKeyValueCollection)keyRows.AddNewEntry(oven.UCLineElementID);
            ((IUCKeyValueDouble)line.AddNewEntry(oven.UCRateID)).Value = row[0];
            ((IUCKeyValueDouble)line.AddNewEntry(oven.UCValueID)).Value = row[1];
            ((IUCKeyValueDouble)line.AddNewEntry(oven.UCHoldTimeID)).Value = row[2];
        }
        var program = new RampProgram(GC2030, oven, keyRows);
        // Trace: 40 at 0, held until 2. It rises 20 at 10 per min to 60 at 4, then falls 10 at 5
        // per min to 50 at 6, and is held 1 min to 7.
        Assert.Equal(new[] { "GC.Temperature.Nominal@0=40", "GC.Temperature.Nominal@2=40", "GC.Temperature.Nominal@4=60", "GC.Temperature.Nominal@6=50",
            "GC.Temperature.Nominal@7=50" }, Describe(program.ConvertToPropertyValues()));
        // The total time is the time of the last point, 7.
        Assert.Equal(7, program.TotalTime);
    }

    [Fact]
    public void PressureRampsKeepTheConfiguredDigitsAndRampKeysTraceBackToTheirProperties()
    {
        // A factory with no logical devices or signals, enough to build ramp converters and the id
        // converter.
        var factory = new GC2030CustomConverterFactory(_device, 3, new List<string>(), new Dictionary<string, List<string>>());
        var pressure = new[] { Step("Inj1", "Nominal", 0, 100.12345, "Pressure"), Step("Inj1", "Nominal", 1, 100.12345, "Pressure") };
        var temperature = new[] { Step("Inj1", "Nominal", 0, 100.12345, "Temperature") };
        // Creates the converters for the pressure and temperature ids together, so each program is
        // handled by its own converter.
        List<IPropertyConverter> converters = factory.Create(GC2030, pressure.Concat(temperature).Select(v => v.ID).ToList());

        // Each converted result is a RampProgramUCValue whose key is the module's program key.
        DDKtoUCOverallResult result = new DDKtoUCConverters(converters).ConvertDDKtoUC(pressure.Concat(temperature).ToList(), false);
        var rows = result.GetConverted().Cast<RampProgramUCValue>().ToDictionary(one => one.ID.Key, one => new UCKeyValueCollection(one.ID.Key, new Entries()));
        result.GetConverted().ForEach(one => one.UpdateKeyValue(rows[one.ID.Key]));
        // Reads entry 1 of the first row, which holds the value, since rows are ordered rate,
        // value, hold.
        Func<string, double> firstValue = key => ((IUCKeyValueDouble)((IUCKeyValueCollection)rows[key].Entries[0]).Entries[1]).Value;
        // Pressure keeps three decimals, matching the 3 given to the factory (100.12345 becomes
        // 100.123), while the temperature program keeps two (100.12).
        Assert.Equal(100.123, firstValue("Inj1Method_PressPGM_Elements"));
        Assert.Equal(100.12, firstValue("Inj1Method_TempPGM_Elements"));

        var keys = new List<UCValueId> { new UCValueId(GC2030, "Inj1Method_SplProgramElements", new List<string>(), "Inj1"),
            new UCValueId(GC2030, "OvenTempProgram_Elements", new List<string>(), "GC") };
        // The id converter maps module keys back to driver property ids, but only for the keys it
        // was given.
        IUCIDConverter ids = factory.CreateIDConverter(keys);
        // The split program returns as a time program on Inj1, the oven program as a ramp of
        // GC.Temperature.Nominal.
        Assert.True(ids.Convert("Inj1Method_SplProgramElements", new List<string>()).AreSame(Id(EPropertyValueType.Time, "Inj1", "SplitRatioProgram")));
        Assert.True(ids.Convert("OvenTempProgram_Elements", new List<string>()).AreSame(Id(EPropertyValueType.Ramp, "GC", "Nominal", "Temperature")));
        // TimeProgramElements was not among the keys, so there is no id for it.
        Assert.Null(ids.Convert("TimeProgramElements", new List<string>()));
    }

    [Fact]
    public void DetectorsAcquireUntilTheirEndTimeOrTheEndOfTheOvenProgram()
    {
        // Det2 has two signals and Det3 has none.
        var signals = new Dictionary<string, List<string>> { { "Det1", new List<string> { "FID1" } }, { "Det2", new List<string> { "TCD2", "TCD2b" } }, { "Det3", new List<string>() } };
        var factory = new GC2030CustomConverterFactory(_device, 2, new List<string> { "GC", "Det1", "Det2", "Det3" }, signals);
        var endTime = new UCValueId(GC2030, "Det1Method_AcqInfo_EndTime", new List<string>(), "Det1");
        var ovenID = new UCValueId(GC2030, "OvenTempProgram_Elements", new List<string>(), "GC");
        RampProgramIDMap oven = RampProgramIDMap.RampProgramMapList().First(map => map.UCID == ovenID.Key);
        // The oven program goes from 50 at 0 to 100 at 5, so it ends at 5 min.
        var ovenRows = new RampProgram(GC2030, oven, new List<IPropertyValueInternal> { Step("GC", "Nominal", 0, 50, "Temperature"), Step("GC", "Nominal", 5, 100, "Temperature") }, false, 2);

        // Only the two keys are requested, but the factory also adds acquisition converters for
        // its detectors.
        List<IUCConverter> converters = factory.Create(GC2030, new List<UCValueId> { endTime, ovenID });
        UCtoDDKOverallResult result = new UCtoDDKConverters(converters).Convert(new List<IUCValueInternal> {
            new UCValue<double>(endTime, 12.5), new RampProgramUCValue(ovenID, ovenRows) });

        // Det1 stops at its own end time 12.5. Det2 has no end time value, so it stops at the oven
        // program's end, 5. Det3 has no signal, so it gets no acquisition values at all.
        Assert.Equal(new[] { "Det1.AcqOff@12.5=1", "Det1.AcqOn@0=1", "Det2.AcqOff@5=1", "Det2.AcqOn@0=1",
            "GC.Temperature.Nominal@0=50", "GC.Temperature.Nominal@5=100" }, Describe(result.GetConverted()));
        // A detector with several signals acquires on its first one.
        Assert.Equal("TCD2", result.GetConverted().First(one => one.ID.GetLogicalDeviceID() == "Det2").ID.GetSignalID());

        // Without an end time and an oven program a detector's acquisition can't be converted.
        IUCConverter det1 = factory.Create(GC2030, new List<UCValueId>())[0];
        // With no keys passed, Det1's acquisition converter comes first, and with no values given
        // it reports the missing end time.
        Assert.Equal("No end time for Det1", det1.ConvertValues(new List<IUCValueInternal>()).GetMessage());
    }

    [Fact]
    public void AProgramWithAnUnknownCommandAnUnreadableValueOrNoLinesFailsTheConversion()
    {
        GCConverter converter = Converter(_device, "GC", "Inj1", "Det1", "AFT1");

        // "soon" is not a number, so the stop step cannot become a time program line.
        MethodXMLResult toModule = converter.ConvertToUCMethod(new List<IPropertyValueInternal> {
            new PropertyValue<string>(Id(EPropertyValueType.Time, "GC", "TimeProgramStop"), 1, "soon"),
            new PropertyValue<int>(Id(EPropertyValueType.Initial, "Inj1", "Mode"), 2) }, true);
        // One bad value fails the whole conversion, but the XML is still produced: the mode is
        // written as Direct and the time program stays empty.
        Assert.False(toModule.IsSuccessed());
        Assert.Equal("Direct", Read(toModule.MethodXML, "Inj1Method_InjMode"));
        Assert.Equal(string.Empty, Read(toModule.MethodXML, "TimeProgramElements"));

        UCConvertOverallResult toDriver = converter.ConvertToPropertyValues("<M>" +
            C("TimeProgramElements", C("TimeProgramLine", V("TimeProgramLineTime", 1), V("TimeProgramLineCommand", "GC__Nothing"), V("TimeProgramLineArg", 1))) + "</M>");
        Assert.False(toDriver.IsSuccessed());
        // The module's oven program is empty too: a ramp without lines has no points.
        Assert.Equal("Failed IDs: GC.TimeProgramElements GC.OvenTempProgram_Elements", toDriver.GetErrorMessage());
        // Values that did convert are still returned; the module's default Split gives Mode 0.
        Assert.Contains("Inj1.Mode=0", Describe(toDriver.GetResult()));
    }

    [Fact]
    public void WithoutItsModuleAMethodIsNotConverted()
    {
        // The package defines no GC9999 module, so no module can be created for this device.
        GCConverter converter = Converter(new Device("GC9999", _device.PackageKey), "GC");
        var values = new List<IPropertyValueInternal> { new PropertyValue<int>(Id(EPropertyValueType.Initial, "Inj1", "Mode"), 1) };

        // Nothing is written: the XML is empty, overlap is None and every input value is returned
        // unused.
        MethodXMLResult toModule = converter.ConvertToUCMethod(values, false);
        Assert.False(toModule.IsSuccessed());
        Assert.Equal(string.Empty, toModule.MethodXML);
        Assert.Equal(EMethodOverlap.None, toModule.MethodOverlap);
        Assert.Equal(values, toModule.GetNoUsed());

        // Even a well-formed empty document fails the conversion and yields no values.
        UCConvertOverallResult toDriver = converter.ConvertToPropertyValues("<M />");
        Assert.False(toDriver.IsSuccessed());
        Assert.Empty(toDriver.GetResult());
    }
}
