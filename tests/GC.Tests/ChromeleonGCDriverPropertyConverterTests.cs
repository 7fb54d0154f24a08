/*
 * Exercises the GC driver's conversion between data system property values and a module's key
 * values. A map file is written before each test and read by PropertyIDTable, and
 * MapConverterFactory turns its rows into per-property converters whose overall results are
 * checked against an in-memory module. The nested Resources and Module classes hold key values
 * with descriptions grouped by logical device. They render the method as semicolon-joined ID=value
 * text, so an assertion can compare a whole method string. The later tests pin the rules the jobs
 * rely on: ID matching, map row expansion, choice numbering, number conversions, parent path
 * lookups and key resolution.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

// PropertyIDTable loads its map through XMLStore, which logs through NLog's process-wide configuration.
[Collection("GC NLog configuration")]
public class ChromeleonGCDriverPropertyConverterTests : IDisposable
{
    /// <summary>
    /// File name only; the constructor writes it under the driver folder, PropertyIDTable is given
    /// this name, and Dispose deletes the file again.
    /// </summary>
    private const string MapFile = "PropertyConverterTests.Map.xml";
    /// <summary>
    /// Module ID "GC" with instance 0; IDs built with another instance do not match, as the ID
    /// matching test shows.
    /// </summary>
    private static readonly UCIFUniqueID GC = new UCIFUniqueID("GC", 0);

    // The driver's map between data system properties and module keys, as a GC map file holds it.
    private const string Map = @"<?xml version=""1.0""?>
<ArrayOfPropertyIDMap>
  <PropertyIDMap><ModuleID>GC</ModuleID><DDKName>Oven.Temperature</DDKName><LogicalDeviceID>Oven</LogicalDeviceID>
    <PropertyType>Initial</PropertyType><SourceType>Method</SourceType><UCID>OvenTemp</UCID></PropertyIDMap>
  <PropertyIDMap><ModuleID>GC</ModuleID><DDKName>InjectionMode</DDKName><LogicalDeviceID>Inj</LogicalDeviceID>
    <PropertyType>Initial</PropertyType><SourceType>Method</SourceType><UCID>InjMode</UCID></PropertyIDMap>
  <PropertyIDMap><ModuleID>GC</ModuleID><DDKName>Oven.Rate</DDKName><LogicalDeviceID>Oven</LogicalDeviceID>
    <PropertyType>Time</PropertyType><SourceType>Method</SourceType><UCID>OvenRate</UCID></PropertyIDMap>
  <PropertyIDMap><ModuleID>GC</ModuleID><DDKName>Flow</DDKName><LogicalDeviceID>Inj</LogicalDeviceID>
    <PropertyType>Initial</PropertyType><SourceType>Method</SourceType><UCID>InjFlow</UCID></PropertyIDMap>
  <PropertyIDMap><ModuleID>GC</ModuleID><DDKName>Temperature</DDKName><LogicalDeviceID>Det{0}</LogicalDeviceID>
    <LogicalDeviceIDIndex>1,2</LogicalDeviceIDIndex><PropertyType>Initial</PropertyType><SourceType>Config</SourceType>
    <UCID>Det{0}Temp</UCID><UCIDIndex>1,2</UCIDIndex></PropertyIDMap>
</ArrayOfPropertyIDMap>";

    // ---- the module the converters talk to (a stand-in for a GC module's method resources) ----

    private class Key : IUCKeyIdentification, IUCKeyIdentificationAccessMode
    {
        /// <summary>
        /// Access mode defaults to ReadWrite; the Module gives Execute to InjWash.
        /// </summary>
        public Key(string id, eKeyIdentificationAccessModeTypes mode = eKeyIdentificationAccessModeTypes.ReadWrite) { ID = id; AccessMode = mode; }
        public string ID { get; }
        public string Name { get { return ID; } }
        public eKeyIdentificationAccessModeTypes AccessMode { get; }
        /// <summary>
        /// Public field so a key can be marked unavailable in an initializer; CheckResource then
        /// reports Unavailable, and the key resolver leaves such a key out, as OvenAux shows.
        /// </summary>
        public bool Available = true;
    }

    private class ChoiceKey : Key, IUCKeyIdentificationPossibleValuesString
    {
        public ChoiceKey(string id, params string[] values) : base(id)
        {
            // Each choice uses its text as both name and value, and duplicates are kept as given,
            // so InjMode's list Split, Splitless, Split, Direct holds Split twice while the choice
            // converters number only distinct texts.
            PossibleValues = values.Select(v => (IUCKeyIdentificationPossibleValuesNamedString)new UCPossibleValuesNamedString(v, v)).ToArray();
        }
        public IUCKeyIdentificationPossibleValuesNamedString[] PossibleValues { get; }
    }

    /// <summary>
    /// A description whose Entries describe the keys inside a collection value; the nested read
    /// test adds one with a Rate entry for its Program collection.
    /// </summary>
    private class GroupKey : Key, IUCKeyIdentificationCollection
    {
        public GroupKey(string id, params IUCKeyIdentification[] entries) : base(id) { Entries = entries; }
        public IUCKeyIdentification[] Entries { get; }
    }

    // Key values with their descriptions, grouped by category (logical device).
    private class Resources : IUCResourceDescriptions
    {
        /// <summary>
        /// Add fills values and descriptions in pairs, but each lookup searches one list by ID on
        /// its own, so the first match wins when IDs repeat.
        /// </summary>
        public readonly List<IUCKeyValue> Values = new List<IUCKeyValue>();
        private readonly List<KeyValuePair<string, Key>> _keys = new List<KeyValuePair<string, Key>>();

        /// <summary>
        /// Returns itself so a module's keys can be added in one chain.
        /// </summary>
        public Resources Add(string category, Key key, IUCKeyValue value)
        {
            _keys.Add(new KeyValuePair<string, Key>(category, key));
            Values.Add(value);
            return this;
        }

        private static IUCResourceResult Result(EResourceResult result) { return new UCResourceResult(result, string.Empty); }

        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            // Null value and UnknownID when no key value has this ID.
            value = Values.FirstOrDefault(v => v.ID == id);
            return Result(value == null ? EResourceResult.UnknownID : EResourceResult.OK);
        }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            // Replaces the stored object rather than changing it, so a caller still holding the
            // old object sees no change.
            int index = Values.FindIndex(v => v.ID == value.ID);
            if (index < 0) return Result(EResourceResult.UnknownID);
            Values[index] = value;
            return Result(EResourceResult.OK);
        }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollback, out IUCResourceResult[] results)
        {
            // The rollback flag is not used; every value is set, and the call reports success only
            // if each one succeeded.
            results = values.Select(SetResourceProperty).ToArray();
            return results.All(r => r.ResourceResult == EResourceResult.OK);
        }
        public IUCResourceResult CheckResource(string id)
        {
            Key key = GetResourceDescription(id) as Key;
            // UnknownID when no description has this ID, Unavailable when its Available field is
            // false, otherwise OK.
            return Result(key == null ? EResourceResult.UnknownID : key.Available ? EResourceResult.OK : EResourceResult.Unavailable);
        }
        public IUCKeyIdentification GetResourceDescription(string id)
        {
            return _keys.Select(k => k.Value).FirstOrDefault(k => k.ID == id);
        }
        public IUCKeyIdentification[] GetResourceDescriptions(string category)
        {
            // Null rather than an empty array for a category without keys; the key resolver test
            // shows one undescribed device makes the whole resolution come back empty.
            Key[] keys = _keys.Where(k => k.Key == category).Select(k => k.Value).ToArray();
            return keys.Length == 0 ? null : keys;
        }
        /// <summary>
        /// These members are not reached by these tests and throw.
        /// </summary>
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { throw new NotSupportedException(); }
        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { throw new NotSupportedException(); }
    }

    // The module's method document is "ID=value" per plain key value.
    private class Module : IUCProcessIFMethod, IUCResourcesProvider
    {
        /// <summary>
        /// Handed out under the identifier "method"; all settings text is read from and written to
        /// these values.
        /// </summary>
        public readonly Resources Method = new Resources();
        /// <summary>
        /// Null unless a test assigns it; GetResourceInterface then hands it out under
        /// "method_setonly".
        /// </summary>
        public Resources SetOnly;
        public event LogEntryEventHandler LogEntry;
        public event DriverRequestEventHandler DriverRequest;

        public Module()
        {
            // An empty collection, so the method holds one collection value that GetMethodSettings
            // leaves out of its text.
            var program = new UCKeyValueCollection("OvenProgram", null);
            Method.Add("Oven", new Key("OvenTemp"), new UCKeyValueDouble("OvenTemp", 80))
                .Add("Oven", new GroupKey("OvenProgram"), program)
                .Add("Oven", new Key("OvenAux") { Available = false }, new UCKeyValueInt("OvenAux", 1))
                .Add("Inj", new ChoiceKey("InjMode", "Split", "Splitless", "Split", "Direct"), new UCKeyValueString("InjMode", "Split"))
                .Add("Inj", new Key("InjWash", eKeyIdentificationAccessModeTypes.Execute), new UCKeyValueBool("InjWash", false));
        }

        /// <summary>
        /// The current method text through GetMethodSettings; tests take it before and after a call
        /// to show the module was left as it was.
        /// </summary>
        public string Settings { get { string xml; GetMethodSettings(out xml); return xml; } }

        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Any other identifier gives null resources.
            resources = identifier == "method" ? Method : identifier == "method_setonly" ? SetOnly : null;
        }
        public void GetMethodSettings(out string xml)
        {
            // Collections are skipped, so the text carries only plain values in insertion order,
            // e.g. OvenTemp=80;OvenAux=1;InjMode=Split;InjWash=False for a fresh module.
            xml = string.Join(";", Method.Values.Where(v => !(v is IUCKeyValueCollection))
                .Select(v => v.ID + "=" + Text(v)));
        }
        private static string Text(IUCKeyValue v)
        {
            // Invariant culture keeps the decimal point: 120.5 renders as 120.5 and 150.0 as 150;
            // bool.ToString gives True or False.
            if (v is IUCKeyValueDouble) return ((IUCKeyValueDouble)v).Value.ToString(CultureInfo.InvariantCulture);
            if (v is IUCKeyValueInt) return ((IUCKeyValueInt)v).Value.ToString();
            if (v is IUCKeyValueBool) return ((IUCKeyValueBool)v).Value.ToString();
            return ((IUCKeyValueString)v).Value;
        }
        public void SetMethodSettings(string xml)
        {
            // Parses text in the form GetMethodSettings produces and writes each value into the
            // existing key value object in place, by its type.
            foreach (string[] pair in xml.Split(';').Select(one => one.Split('=')))
            {
                // First throws when the text names an ID the method does not hold.
                IUCKeyValue value = Method.Values.First(v => v.ID == pair[0]);
                if (value is IUCKeyValueDouble) ((IUCKeyValueDouble)value).Value = double.Parse(pair[1], CultureInfo.InvariantCulture);
                if (value is IUCKeyValueInt) ((IUCKeyValueInt)value).Value = int.Parse(pair[1]);
                if (value is IUCKeyValueBool) ((IUCKeyValueBool)value).Value = bool.Parse(pair[1]);
                if (value is IUCKeyValueString) ((IUCKeyValueString)value).Value = pair[1];
            }
        }
        public void GetDefaultMethodSettings(out string xml) { throw new NotSupportedException(); }
        public bool ValidateEntireMethod() { throw new NotSupportedException(); }
        public void SetConfigSettings(string xml) { throw new NotSupportedException(); }
        public bool IsOKToExit(string status, out string whyNot) { throw new NotSupportedException(); }
        public double GetDeviceMaximumRunTime() { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Device settings with fixed GC module and unit IDs, passed to MapConverterFactory; its signal
    /// list is empty.
    /// </summary>
    private class Device : IDeviceSettings
    {
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get { return "GC"; } }
        public string UnitID { get { return "GC0"; } }
        public int DeviceOrder { get { return 0; } }
        public string TypeName { get { return "GC"; } }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public string PackageKey { get; set; }
        public List<ISignalSettings> GetSignalSettingsList() { return new List<ISignalSettings>(); }
        public void UpdateSignalSettingsList(List<ISignalSettings> signalSettingsList) { throw new NotSupportedException(); }
    }

    // A custom converter (as the GC driver adds for programs) that refuses its values.
    private class Refusing : IPropertyConverter, IUCConverter
    {
        private readonly PropertyValueId _ddk;
        private readonly UCValueId _uc;
        public Refusing(PropertyValueId ddk, UCValueId uc) { _ddk = ddk; _uc = uc; }
        public string ConverterID { get { return "refusing"; } }
        public List<PropertyValueId> GetTargetPropertyIDs() { return new List<PropertyValueId> { _ddk }; }
        /// <summary>
        /// Both directions return a result carrying a failure text, which the overall results then
        /// report as failed IDs.
        /// </summary>
        public PropertyConvertResult ConvertValues(List<IPropertyValueInternal> values, bool isEditor) { return new PropertyConvertResult("refused"); }
        /// <summary>
        /// Explicit so both interfaces can declare GetTargetPropertyIDs with their different return
        /// types.
        /// </summary>
        List<UCValueId> IUCConverter.GetTargetPropertyIDs() { return new List<UCValueId> { _uc }; }
        public UCConvertResult ConvertValues(List<IUCValueInternal> values) { return new UCConvertResult("refused"); }
    }

    /// <summary>
    /// Arguments go to PropertyValueId in the order type, module, key, parent, device; e.g.
    /// Ddk("Temperature", "Oven", "Oven") has the UID string Oven.Oven.Temperature.
    /// </summary>
    private static PropertyValueId Ddk(string key, string parent, string device, EPropertyValueType type = EPropertyValueType.Initial)
    {
        return new PropertyValueId(type, GC, key, parent, device);
    }

    /// <summary>
    /// Parents list the path from the outermost collection down to the key's own collection.
    /// </summary>
    private static UCValueId Uc(string key, string device, params string[] parents)
    {
        return new UCValueId(GC, key, parents.ToList(), device);
    }

    /// <summary>
    /// Matches the map row Oven.Temperature on device Oven: parent Oven, key Temperature, paired
    /// with OvenTemp.
    /// </summary>
    private static readonly PropertyValueId OvenTemperature = Ddk("Temperature", "Oven", "Oven");
    /// <summary>
    /// The map name InjectionMode has no dot, so the parent is empty.
    /// </summary>
    private static readonly PropertyValueId InjectionMode = Ddk("InjectionMode", string.Empty, "Inj");
    private static readonly UCValueId OvenTemp = Uc("OvenTemp", "Oven");
    private static readonly UCValueId InjMode = Uc("InjMode", "Inj");

    /// <summary>
    /// A field initializer, so the path is known before the constructor writes the file.
    /// </summary>
    private readonly string _mapPath = PathCreator.GetUnderDriverFolder(MapFile);
    private readonly MapConverterFactory _factory;

    public ChromeleonGCDriverPropertyConverterTests()
    {
        // Written before the table is built so the map is there to load; each test gets a fresh
        // copy.
        File.WriteAllText(_mapPath, Map);
        _factory = new MapConverterFactory(new Device(), new PropertyIDTable(MapFile, 0));
    }

    public void Dispose()
    {
        // Removes the map file written by the constructor.
        File.Delete(_mapPath);
    }

    // ---- jobs ----

    [Fact]
    public void PropertyValuesBecomeTheModulesKeyValuesByTheMapFile()
    {
        var module = new Module();
        // Converters are made for the two properties against the module's method descriptions, so
        // InjectionMode gets a choice converter from InjMode's possible values.
        var converters = new DDKtoUCConverters(_factory.CreateDDKtoUC(new List<PropertyValueId> { OvenTemperature, InjectionMode }, module.Method));

        // InjectionMode 1 is the second distinct choice, Splitless.
        DDKtoUCOverallResult result = converters.ConvertDDKtoUC(new List<IPropertyValueInternal> {
            new PropertyValue<double>(OvenTemperature, 120.5), new PropertyValue<int>(InjectionMode, 1) }, false);
        // Writes the converted key values into the method resources, so the settings show the new
        // temperature and choice while other keys keep theirs.
        new DefaultPropertyValueInternalToXML().CreateKeyValues(module.Method, result.GetConverted());

        // An empty log message means no converter failed.
        Assert.Equal(string.Empty, result.CreateLogMessage());
        Assert.Equal("OvenTemp=120.5;OvenAux=1;InjMode=Splitless;InjWash=False", module.Settings);
    }

    [Fact]
    public void TheModulesKeyValuesGoBackToPropertyValues()
    {
        var module = new Module();
        var converters = new UCtoDDKConverters(_factory.CreateUCtoDDK(new List<UCValueId> { OvenTemp, InjMode }, module.Method));

        // Direct is the third distinct choice (Split 0, Splitless 1, Direct 2), so it comes back
        // as 2.
        UCtoDDKOverallResult result = converters.Convert(new List<IUCValueInternal> {
            new UCValue<double>(OvenTemp, 95.5), new UCValue<string>(InjMode, "Direct") });

        Assert.Empty(result.GetFailList());
        var primitive = new PropertyValueToPrimitiveValue();
        // The primitive form gives numbers as doubles, so the int 2 reads as 2.0; results keep the
        // order of the input values.
        Assert.Equal(new object[] { 95.5, 2.0 }, result.GetConverted().Select(primitive.GetPrivitiveValue));
        Assert.True(result.GetConverted()[0].ID.AreSame(OvenTemperature));
        Assert.True(result.GetConverted()[1].ID.AreSame(InjectionMode));
    }

    [Fact]
    public void AModuleKeyIsTracedBackToItsPropertyThroughTheMap()
    {
        // Built with no key IDs, yet the converter still finds keys through the map rows.
        IUCIDConverter converter = _factory.CreateIDConverter(new List<UCValueId>());

        // Det2Temp comes from the indexed row expanded for index 2, giving key Temperature on
        // device Det2 with no parent.
        PropertyValueId det2 = converter.Convert("Det2Temp", new List<string>());
        Assert.True(det2.AreSame(Ddk("Temperature", string.Empty, "Det2")));
        // OvenRate's row has type Time, and the resulting ID says so.
        Assert.True(converter.Convert("OvenRate", new List<string>()).IsTime());
        // The row's indexes are 1 and 2 only, so Det3Temp has no property.
        Assert.Null(converter.Convert("Det3Temp", new List<string>()));
    }

    [Fact]
    public void TheDefaultIDConvertersCarryAValueOneToOneBetweenPropertyAndKeyIDs()
    {
        // Without a map, IDs are carried one to one: a property's parent becomes the key's single
        // parent and the device stays the same.
        var factory = new DefaultIDConverterFactory();
        PropertyValueId property = Ddk("Temp", "Zone1", "Oven");

        DDKtoUCOverallResult toModule = factory.CreateDDKtoUC(null, new List<PropertyValueId> { property }, null)
            .ConvertDDKtoUC(new List<IPropertyValueInternal> { new PropertyValue<int>(property, 7) }, true);
        IUCValueInternal keyValue = toModule.GetConverted().Single();
        Assert.True(keyValue.ID.AreSame(Uc("Temp", "Oven", "Zone1")));

        // Converting the key value back gives the original property ID and value 7.
        UCtoDDKOverallResult back = factory.CreateUCtoDDK(null, new List<UCValueId> { keyValue.ID }, null)
            .Convert(new List<IUCValueInternal> { keyValue });
        var value = (PropertyValue<int>)back.GetConverted().Single();
        Assert.True(value.ID.AreSame(property));
        Assert.Equal(7, value.Value);
    }

    [Fact]
    public void AMethodIsWrittenFromKeyValuesAndReadBackWithoutChangingTheModule()
    {
        var module = new Module();
        string before = module.Settings;
        // Resolves key IDs for both devices; the key resolver test checks this same resolution on
        // its own.
        List<UCValueId> ids = new DefaultIDResolverForKeyValue().CreateUCValueIDs(GC, new List<string> { "Oven", "Inj" }, module);

        // The method text is produced from the given values, yet the module's own settings stay as
        // they were.
        string method = new DefaultPropertyValueInternalToXML().GetMethodXML(module, new List<IUCValueInternal> {
            new UCValue<double>(OvenTemp, 150.0), new UCValue<string>(InjMode, "Direct") });
        // 150.0 prints as 150; keys not given keep their current values.
        Assert.Equal("OvenTemp=150;OvenAux=1;InjMode=Direct;InjWash=False", method);
        Assert.Equal(before, module.Settings);

        // Reads the produced text against the resolved IDs; InjWash is among them but yields no
        // value here, so only two values come back.
        List<IUCValueInternal> read = new UCValueFactory().CreateByResources(GC, module, method, ids, new KeyValueToUCValueConverter());
        Assert.Equal(before, module.Settings);
        Assert.Equal(new[] { "OvenTemp", "InjMode" }, read.Select(one => one.ID.Key));
        Assert.Equal(150.0, ((UCValue<double>)read[0]).Value);
        Assert.Equal("Direct", ((UCValue<string>)read[1]).Value);
    }

    [Fact]
    public void AKeyInsideACollectionIsReadFromTheMethodByItsDescriptionAlongTheParentPath()
    {
        var module = new Module();
        var program = new UCKeyValueCollection("Program", null);
        program.Add(new UCKeyValueDouble("Rate", 10));
        // The group description names Rate as an entry, which lets the reader find Rate inside the
        // Program collection.
        module.Method.Add("Oven", new GroupKey("Program", new Key("Rate")), program);

        // Settings text holds no collection values, so the 10 read here comes from the module's
        // resources, not from the text.
        List<IUCValueInternal> read = new UCValueFactory().CreateByResources(GC, module, module.Settings,
            new List<UCValueId> { Uc("Rate", "Oven", "Program") }, new KeyValueToUCValueConverter());
        Assert.Equal(10.0, ((UCValue<double>)read.Single()).Value);
    }

    [Fact]
    public void FailedConvertersAndUnusedPropertiesAreReportedInTheOverallResults()
    {
        // One object serves as converter in both directions, for OvenTemperature and OvenTemp.
        var refused = new Refusing(OvenTemperature, OvenTemp);
        var filled = Ddk("Pressure", string.Empty, "Inj");
        var unused = Ddk("Flow", string.Empty, "Inj");
        // Acquisition-on ID for signal FID of Det1.
        var acqOn = PropertyValueId.CreateAcqOnID(GC, "Det1", "FID");

        // Values are one refused, one converted, one already filled, one that no converter asks
        // for, and one acquisition-on value.
        DDKtoUCOverallResult toModule = new DDKtoUCConverters(new List<IPropertyConverter> {
                refused, new PropertyValueIDConverter(InjectionMode, InjMode) })
            .ConvertDDKtoUC(new List<IPropertyValueInternal> {
                new PropertyValue<double>(OvenTemperature, 1), new PropertyValue<string>(InjectionMode, "Split"),
                new PropertyValueFilled<double>(filled, 2), new PropertyValue<double>(unused, 3), new PropertyValue<bool>(acqOn, 1.0, true) }, false);

        // The log names the refused property by its UID string and ends with a space.
        Assert.Equal("Failed IDs: Oven.Oven.Temperature ", toModule.CreateLogMessage());
        Assert.True(toModule.GetConverted().Single().ID.AreSame(InjMode));
        // The filled value and the acquisition-on value are not reported as unused; only the plain
        // unused one is.
        Assert.True(toModule.GetNotUsedNotFilled().Single().ID.AreSame(unused));

        UCtoDDKOverallResult toProperties = new UCtoDDKConverters(new List<IUCConverter> { refused, new UCValueIDConverter(InjMode, InjectionMode) })
            .Convert(new List<IUCValueInternal> { new UCValue<double>(OvenTemp, 1), new UCValue<string>(InjMode, "Split") });

        // In reverse the refused key is in the fail list, and nothing counts as not found since
        // each key has a converter.
        Assert.True(toProperties.GetFailList().Single().AreSame(OvenTemp));
        Assert.Empty(toProperties.GetNotFound());
        Assert.True(toProperties.GetConverted().Single().ID.AreSame(InjectionMode));
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void IDsMatchOnTypeParentDeviceAndSignalAndKeyIDsOnTheirParentPath()
    {
        // Type, parent and module instance each take part in matching.
        Assert.False(OvenTemperature.AreSame(Ddk("Temperature", "Oven", "Oven", EPropertyValueType.Time)));
        Assert.False(OvenTemperature.AreSame(Ddk("Temperature", string.Empty, "Oven")));
        Assert.False(OvenTemperature.AreSame(new PropertyValueId(EPropertyValueType.Initial, new UCIFUniqueID("GC", 1), "Temperature", "Oven", "Oven")));
        // An explicit empty signal matches the ID built without one.
        Assert.True(OvenTemperature.AreSame(new PropertyValueId(EPropertyValueType.Initial, GC, "Temperature", "Oven", "Oven", string.Empty)));
        // Acquisition-on IDs differ by signal.
        Assert.False(PropertyValueId.CreateAcqOnID(GC, "Det1", "FID").AreSame(PropertyValueId.CreateAcqOnID(GC, "Det1", "TCD")));
        Assert.Equal("Oven.Oven.Temperature", OvenTemperature.GetUIDString());
        // The UID string joins device, parent and key with dots and drops an empty parent.
        Assert.Equal("Inj.InjectionMode", InjectionMode.GetUIDString());

        // Empty entries in a parent path are ignored, but the order of entries counts.
        Assert.True(Uc("Rate", "Oven", "Program", "Step1").AreSame(Uc("Rate", "Oven", "Program", string.Empty, "Step1")));
        Assert.False(Uc("Rate", "Oven", "Program", "Step1").AreSame(Uc("Rate", "Oven", "Step1", "Program")));
        // IsThis takes only the key and the parent path.
        Assert.True(Uc("Rate", "Oven", "Program").IsThis("Rate", new List<string> { "Program" }));
        // A converter ID joins the key ID's device, parents and key, then _to_, then the
        // property's device, parent and key.
        Assert.Equal("Oven.Program.Step1.Rate_to_Oven.Program.Rate",
            new UCValueIDConverter(Uc("Rate", "Oven", "Program", "Step1"), Ddk("Rate", "Program", "Oven")).ConverterID);
    }

    [Fact]
    public void MapRowsExpandPerIndexAndDecideWhichPropertiesAreReadOnly()
    {
        // Blank index entries are dropped; UCID has only index 1 while the other columns have 1
        // and 2.
        var row = new PropertyIDMap {
            ModuleID = "GC", DDKName = "Det.Zone.Temperature", LogicalDeviceID = "Det{0}", LogicalDeviceIDIndex = " 1, ,2",
            UCID = "Det{0}Temp", UCIDIndex = "1", UCStatusID = "Det{0}Actual", UCStatusIDIndex = "1,2", CommandID = "Heat{0}", CommandIDIndex = "1,2" };
        List<FullIDMap> maps = row.CreateFullIDMap(0);

        // The row keeps the first and last segments of a dotted name, which become parent and key.
        Assert.Equal("Det.Temperature", row.DDKName);
        Assert.Equal("1,2", row.LogicalDeviceIDIndex);
        Assert.Equal(new[] { "Det1", "Det2" }, maps.Select(m => m.LogicalDeviceID));
        Assert.True(maps[0].DDKID.AreSame(Ddk("Temperature", "Det", "Det1")));
        Assert.True(maps[0].UCID.AreSame(Uc("Det1Temp", "Det1")));
        // Index 2 has no UCID entry, so that map gets an empty key.
        Assert.Equal(string.Empty, maps[1].UCID.Key);
        Assert.Equal("Det2Actual", maps[1].UCStatusID.Key);
        Assert.Equal("Heat2", maps[1].CommandID);

        // Builds a map whose read-only state depends on source type, status key and command.
        Func<UCSrcType, string, string, bool> readOnly = (source, status, command) =>
            new FullIDMap("Det1", OvenTemperature, source, OvenTemp, Uc(status, "Det1"), command).IsReadOnly();
        // A Config row with status and command is writable, a Method row is writable, a Config row
        // with neither is read-only, and a None row is read-only with a status but not without
        // one.
        Assert.False(readOnly(UCSrcType.Config, "Actual", "Heat"));
        Assert.False(readOnly(UCSrcType.Method, "Actual", null));
        Assert.True(readOnly(UCSrcType.Config, string.Empty, null));
        Assert.True(readOnly(UCSrcType.None, "Actual", null));
        Assert.False(readOnly(UCSrcType.None, string.Empty, null));
        // A status key makes the map need monitoring.
        Assert.True(new FullIDMap("Det1", OvenTemperature, UCSrcType.None, OvenTemp, Uc("Actual", "Det1"), null).NeedMonitoring);
    }

    [Fact]
    public void ValueConvertersLeaveOutTimeStepsAndKeysTheModuleDoesNotDescribe()
    {
        // Describes OvenRate, OvenTemp and InjMode only; nothing describes InjFlow.
        var descriptions = new Resources().Add("Oven", new Key("OvenRate"), new UCKeyValueDouble("OvenRate", 5))
            .Add("Oven", new Key("OvenTemp"), new UCKeyValueDouble("OvenTemp", 80))
            .Add("Inj", new ChoiceKey("InjMode", "Split"), new UCKeyValueString("InjMode", "Split"));
        var rate = Ddk("Rate", "Oven", "Oven", EPropertyValueType.Time);
        var flow = Ddk("Flow", string.Empty, "Inj");

        // rate is a Time property and flow maps to the undescribed InjFlow, so only InjectionMode
        // gets a converter, a choice one since its description has possible values.
        List<IPropertyConverter> toModule = _factory.CreateDDKtoUC(new List<PropertyValueId> { rate, flow, InjectionMode }, descriptions);
        // OvenRate's row is Time and InjFlow is undescribed, which leaves a plain converter for
        // OvenTemp.
        List<IUCConverter> toProperties = _factory.CreateUCtoDDK(new List<UCValueId> { Uc("OvenRate", "Oven"), Uc("InjFlow", "Inj"), OvenTemp }, descriptions);

        Assert.IsType<PropertyValueIDEnumConverter>(toModule.Single());
        Assert.IsType<UCValueIDConverter>(toProperties.Single());
        // A map file that does not exist gives an empty map rather than an error.
        Assert.Empty(new PropertyIDTable("PropertyConverterTests.Missing.xml", 0).CreateIDMap());
    }

    [Fact]
    public void ChoiceConvertersNumberDistinctValuesAndRefuseUnknownOnes()
    {
        // Possible values Split, Splitless, Split, Direct are numbered Split 0, Splitless 1,
        // Direct 2.
        var choices = (IUCKeyIdentificationPossibleValuesString)new Module().Method.GetResourceDescription("InjMode");
        var toModule = new PropertyValueIDEnumConverter(InjectionMode, InjMode, choices);
        var toProperty = new UCValueIDEnumConverter(InjMode, InjectionMode, choices);

        Assert.Equal("Direct", ((UCValue<string>)toModule.ConvertValues(new List<IPropertyValueInternal> { new PropertyValue<int>(InjectionMode, 2) }, false).GetConverted().Single()).Value);
        Assert.Equal(2, ((PropertyValue<int>)toProperty.ConvertValues(new List<IUCValueInternal> { new UCValue<string>(InjMode, "Direct") }).GetConverted().Single()).Value);

        // A number past the last choice, or a text not in the list, throws KeyNotFoundException.
        Assert.Throws<KeyNotFoundException>(() => toModule.ConvertValues(new List<IPropertyValueInternal> { new PropertyValue<int>(InjectionMode, 3) }, false));
        Assert.Throws<KeyNotFoundException>(() => toProperty.ConvertValues(new List<IUCValueInternal> { new UCValue<string>(InjMode, "Cold") }));
        // A value whose ID is not the converter's gives a failed result.
        Assert.False(toModule.ConvertValues(new List<IPropertyValueInternal> { new PropertyValue<int>(OvenTemperature, 0) }, false).IsOK());
        Assert.False(toProperty.ConvertValues(new List<IUCValueInternal> { new UCValue<string>(OvenTemp, "Split") }).IsOK());
        // A non-string key value is passed over: the result is OK with nothing converted.
        UCConvertResult notAString = toProperty.ConvertValues(new List<IUCValueInternal> { new UCValue<int>(InjMode, 1) });
        Assert.True(notAString.IsOK());
        Assert.Empty(notAString.GetConverted());
    }

    [Fact]
    public void PropertyValuesConvertBetweenNumberKindsAndKeepTheirTimeStep()
    {
        int asInt; double asDouble; bool asBool; string asString;
        // Double to int gives 3 for 2.6.
        Assert.True(new PropertyValue<double>(OvenTemperature, 2.6).TryGetValue(out asInt));
        Assert.Equal(3, asInt);
        // Zero reads as false and true as 1.0; strings and numbers do not convert into each other.
        Assert.True(new PropertyValue<int>(OvenTemperature, 0).TryGetValue(out asBool));
        Assert.False(asBool);
        Assert.True(new PropertyValue<bool>(OvenTemperature, true).TryGetValue(out asDouble));
        Assert.Equal(1.0, asDouble);
        Assert.False(new PropertyValue<string>(OvenTemperature, "2").TryGetValue(out asInt));
        Assert.False(new PropertyValue<int>(OvenTemperature, 2).TryGetValue(out asString));

        var primitive = new PropertyValueToPrimitiveValue();
        // Ints come out as doubles, strings as they are.
        Assert.Equal(4.0, primitive.GetPrivitiveValue(new PropertyValue<int>(OvenTemperature, 4)));
        Assert.Equal("Split", primitive.GetPrivitiveValue(new PropertyValue<string>(OvenTemperature, "Split")));

        // Made with time 1.5 and value 90; changing the ID and then the value keeps the time step.
        IPropertyValueInternal step = new PropertyValue<double>(OvenTemperature, 1.5, 90.0).CreateIDChanged(InjectionMode).CreateValueChanged("Split");
        Assert.True(step.IsTimeStep);
        Assert.Equal(1.5, step.Time);
        Assert.True(step.ID.AreSame(InjectionMode));
        // Without a time the value is not a time step.
        Assert.False(new PropertyValue<double>(OvenTemperature, 90.0).IsTimeStep);
    }

    [Fact]
    public void KeyValuesAreReadAlongTheParentPathAndBlankTextStandsForAnEmptyString()
    {
        var rate = new UCKeyValueDouble("Rate", 10);
        var step = new UCKeyValueCollection("Step1", null);
        step.Add(rate);
        var program = new UCKeyValueCollection("Program", null);
        program.Add(step);
        // Program is described by a plain Key here, yet lookups still descend into its collection
        // value.
        var resources = new Resources().Add("Oven", new Key("Program"), program).Add("Oven", new Key("Comment"), new UCKeyValueString("Comment", string.Empty));
        var converter = new KeyValueToUCValueConverter();
        UCValueId rateID = Uc("Rate", "Oven", "Program", "Step1");

        // Lookup goes through the Oven device's Program value, then Step1, to the same Rate
        // object.
        Assert.Same(rate, rateID.GetKeyValue(resources));
        Assert.Equal(10.0, ((UCValue<double>)converter.Convert(program, rateID)).Value);
        // A missing step on the path gives null.
        Assert.Null(Uc("Rate", "Oven", "Program", "Step2").GetKeyValue(resources));
        Assert.Null(converter.Convert(program, Uc("Rate", "Oven", "Program", "Step2")));
        // A string value used as a parent gives null, and so does a collection's name used as the
        // key.
        Assert.Null(Uc("Step1", "Oven", "Comment").GetKeyValue(resources));
        Assert.Null(converter.Convert(program, Uc("Step1", "Oven", "Program")));
        Assert.Null(Uc("Nothing", "Oven").GetKeyValue(resources));

        UCValueId commentID = Uc("Comment", "Oven");
        // An empty string is read as BlankText, and writing that back gives an empty string again.
        var blank = (UCValue<string>)converter.Convert(commentID.GetKeyValue(resources), commentID);
        Assert.Equal("BlankText", blank.Value);
        var comment = new UCKeyValueString("Comment", "x");
        blank.UpdateKeyValue(comment);
        Assert.Equal(string.Empty, comment.Value);

        var count = new UCKeyValueInt("Count", 0);
        // Writing a double into an int key value turns 2.6 into 3.
        new UCValue<double>(rateID, 2.6).UpdateKeyValue(count);
        Assert.Equal(3, count.Value);
    }

    [Fact]
    public void MethodsAreWrittenThroughTheSetOnlyResourcesWhenTheModuleOffersThem()
    {
        var module = new Module();
        // SetOnly describes only InjMode and shares the method's InjMode value object.
        module.SetOnly = new Resources().Add("Inj", new Key("InjMode"), module.Method.Values.Single(v => v.ID == "InjMode"));

        // With set-only resources present only InjMode changes in the text; OvenTemp keeps 80 as
        // SetOnly has no such key, and the module's settings show Split again afterwards.
        string method = new DefaultPropertyValueInternalToXML().GetMethodXML(module, new List<IUCValueInternal> {
            new UCValue<double>(OvenTemp, 150.0), new UCValue<string>(InjMode, "Direct") });

        Assert.Equal("OvenTemp=80;OvenAux=1;InjMode=Direct;InjWash=False", method);
        Assert.Equal("OvenTemp=80;OvenAux=1;InjMode=Split;InjWash=False", module.Settings);
    }

    [Fact]
    public void TheKeyResolverKeepsAvailablePlainKeysAndGivesUpOnAnUndescribedDevice()
    {
        var resolver = new DefaultIDResolverForKeyValue();
        var module = new Module();

        // OvenProgram, a collection, and OvenAux, unavailable, are left out; InjWash with Execute
        // access is kept.
        List<UCValueId> ids = resolver.CreateUCValueIDs(GC, new List<string> { "Oven", "Inj" }, module);
        Assert.Equal(new[] { "OvenTemp", "InjMode", "InjWash" }, ids.Select(id => id.Key));
        Assert.True(ids[1].AreSame(InjMode));

        // Det1 has no descriptions, so the result is empty even for Oven.
        Assert.Empty(resolver.CreateUCValueIDs(GC, new List<string> { "Oven", "Det1" }, module));
    }

    [Fact]
    public void ResourceValuesAreReadOnlyAsTheirOwnType()
    {
        var values = new UCResourceValue(new Module().Method);

        // A value comes back only when asked for as its own type; a wrong type or an unknown ID
        // gives false with the default.
        Assert.Equal(new KeyValuePair<bool, double>(true, 80), values.GetPrimitiveValue<double>("OvenTemp"));
        Assert.Equal(new KeyValuePair<bool, string>(true, "Split"), values.GetPrimitiveValue<string>("InjMode"));
        Assert.Equal(new KeyValuePair<bool, int>(false, 0), values.GetPrimitiveValue<int>("OvenTemp"));
        Assert.Equal(new KeyValuePair<bool, double>(false, 0), values.GetPrimitiveValue<double>("Nothing"));
    }
}
