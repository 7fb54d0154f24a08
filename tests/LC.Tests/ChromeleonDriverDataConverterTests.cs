/*
 * Checks a method converter that turns a PDA module's DDK property values, with IDs such as
 * "PDA1.WaveLength", into that module's method XML, and turns stored method XML back into DDK
 * values. A small module built on the process IF base supplies the method data, descriptions and
 * report. A map file pairs DDK names with method property names; the constructor writes it and
 * Dispose deletes it, so every test sees the same fresh map. The first two facts cover the whole
 * round trip. The rest pin down single pieces: converter collections, the map factory, ID changes,
 * key value writing, ID resolution, ID building and the XML form of values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml.Linq;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;
using XMLStore = Calvetix.ChromeleonDriver.Infrastructure.XMLStore;

/// <summary>
/// The PDA family's data converter (020): the driver's DDK property values become a PDA module's method key values
/// and back, through the property map beside the driver.
/// </summary>
public class ChromeleonDriverDataConverterTests : IDisposable
{
    // ---- a PDA module's method side, on the modules' process IF base ----

    public class PdaConfig : ICloneable
    {
        public string Model { get; set; }
        public object Clone() { return MemberwiseClone(); }
    }

    /// <summary>
    /// Method data of the PDA module. Its property names are the RC IDs in the map's third column
    /// and the keys of Descriptions, so renaming one means renaming all three.
    /// </summary>
    public class PdaMethod : ICloneable
    {
        public double Wavelength { get; set; }
        public int Step { get; set; }
        public bool LampOn { get; set; }
        public string Comment { get; set; }
        public object Clone() { return MemberwiseClone(); }
    }

    /// <summary>
    /// Serves resource strings from a Hashtable instead of compiled resources. Culture and the
    /// lookup flags are ignored, and every GetResourceSet call wraps the same table in a new set.
    /// </summary>
    class TableResources : ResourceManager
    {
        readonly Hashtable _table;
        public TableResources(Hashtable table) { _table = table; }
        public override ResourceSet GetResourceSet(CultureInfo culture, bool createIfNotExists, bool tryParents) { return new ResourceSet(new Reader(_table)); }
        /// <summary>
        /// The "as" cast gives null both for a missing name and for a non-string entry.
        /// </summary>
        public override string GetString(string name) { return _table[name] as string; }
        public override string GetString(string name, CultureInfo culture) { return _table[name] as string; }
        class Reader : IResourceReader
        {
            readonly Hashtable _t;
            public Reader(Hashtable t) { _t = t; }
            public IDictionaryEnumerator GetEnumerator() { return _t.GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return _t.GetEnumerator(); }
            /// <summary>
            /// Nothing to release: the reader only enumerates a table it does not own.
            /// </summary>
            public void Close() { }
            public void Dispose() { }
        }
    }

    /// <summary>
    /// Holds no descriptions at all; used for the config manager and as the resources of report
    /// parameters.
    /// </summary>
    static readonly TableResources Empty = new TableResources(new Hashtable());
    /// <summary>
    /// One description string per PdaMethod property, keyed by the property's exact name.
    /// </summary>
    static readonly TableResources Descriptions = new TableResources(new Hashtable
    {
        { "Wavelength", "DoubleMinmax,,,,1,0.1,190,800,254,ReadWrite" },
        { "Step", "IntMinmax,,,,0,0,10,3,ReadWrite" },
        { "LampOn", "Bool,,,True,ReadWrite" },
        { "Comment", "String,,,,ReadWrite" },
    });

    public class PdaConfigManager : UCPropertiyManager<PdaConfig>
    {
        /// <summary>
        /// The config side gets no descriptions, so only method properties are described.
        /// </summary>
        protected override void LoadPropertyDescriptionSimpleType() { LoadDescriptions(Empty); }
    }

    public class PdaMethodManager : UCPropertiyManager<PdaMethod>
    {
        protected override void LoadPropertyDescriptionSimpleType() { LoadDescriptions(Descriptions); }
    }

    public class PdaReportManager : UCReportManagerBase<PdaMethod, PdaMethodManager>
    {
        /// <summary>
        /// Lists Wavelength, Step and LampOn but not Comment. Store gives back only the IDs in this
        /// report, which is why Comment never returns in the second fact.
        /// </summary>
        public override ReportData CreateReportData(PdaMethod data)
        {
            var report = new ReportData("PDA", "PDA", "PDA");
            // Invariant culture keeps the decimal point, so 280.5 always reads "280.5" whatever
            // the machine's culture.
            report.Add(new ParameterData("Wavelength", data.Wavelength.ToString(CultureInfo.InvariantCulture), Empty));
            report.Add(new ParameterData("Step", data.Step.ToString(CultureInfo.InvariantCulture), Empty));
            report.Add(new ParameterData("LampOn", data.LampOn.ToString(), Empty));
            return report;
        }
    }

    /// <summary>
    /// Closes the generic resources type over the PDA method and its manager; it adds no members of
    /// its own.
    /// </summary>
    public class PdaMethodResources : UCResources<PdaMethod, PdaMethodManager> { }

    public class PdaProcessIF : UCProcessIFBase<PdaConfig, PdaMethod, PdaConfigManager, PdaMethodManager, PdaReportManager>
    {
        /// <summary>
        /// Field initializers run before the base constructor, so this object already exists
        /// whenever the overrides below are reached.
        /// </summary>
        readonly PdaMethodResources _methodResources = new PdaMethodResources();

        public PdaProcessIF()
        {
            // The resources must read descriptions through the same manager the base fills;
            // otherwise they would describe nothing.
            _methodResources.PropertyManager = _propManager;
            // The config is set first; then the module's own default method is fetched and
            // applied, so a new instance already holds a complete method. The Store fact relies on
            // this for Step's value.
            SetConfigSettings("<PdaConfig><Model>SPD-M20A</Model></PdaConfig>");
            string xml;
            GetDefaultMethodSettings(out xml);
            SetMethodSettings(xml);
        }
        /// <summary>
        /// A new config reloads the property descriptions.
        /// </summary>
        protected override void OnConfigDataChanged() { _propManager.LoadPropertyDescription(); }
        /// <summary>
        /// Points the resources at the current method data each time it changes, so reads through
        /// them never see a stale method.
        /// </summary>
        protected override void OnMethodDataChanged() { _methodResources.DataSource = _methodData; }
        protected override IUCResources MethodResources { get { return _methodResources; } }
    }

    /// <summary>A process IF that hands out no resources.</summary>
    class NoResources : IUCProcessIFMethod
    {
        /// <summary>
        /// Empty accessors: handlers are accepted and dropped, and nothing is ever raised.
        /// </summary>
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public void SetConfigSettings(string xmlConfigSettings) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = null; return true; }
        public double GetDeviceMaximumRunTime() { return 0; }
        public void SetMethodSettings(string xmlMethodSettings) { }
        /// <summary>
        /// Always an empty method element. Since this module offers no resources, the converter has
        /// nothing to write into or read from.
        /// </summary>
        public void GetMethodSettings(out string xmlMethodSettings) { xmlMethodSettings = "<PdaMethod />"; }
        public void GetDefaultMethodSettings(out string xmlMethodSettings) { xmlMethodSettings = "<PdaMethod />"; }
        public bool ValidateEntireMethod() { return true; }
    }

    /// <summary>A custom converter of the family that refuses its input.</summary>
    class Refusing : IPropertyConverter
    {
        public string ConverterID { get { return "Refusing"; } }
        /// <summary>
        /// Lists one target that the test's input holds and one it never holds, so the failure
        /// splits into a failed ID and a not-found ID.
        /// </summary>
        public List<string> GetTargetPropertyIDs() { return new List<string> { "PDA1.Step", "PDA1.Missing" }; }
        /// <summary>
        /// Fails on every call, whatever the values.
        /// </summary>
        public ConvertResult ConvertValues(List<IPropertyValue> targetCollection) { return new ConvertResult("Invalid values"); }
    }

    // ---- the property map beside the driver ----

    const string MapFile = "ChromeleonDriverDataConverterTests_Map.xml";

    /// <summary>
    /// The factory is given only the file name, so the map is written into the folder of the
    /// assembly that holds XMLStore.
    /// </summary>
    static string MapPath { get { return Path.Combine(Path.GetDirectoryName(typeof(XMLStore).Assembly.Location), MapFile); } }

    /// <summary>
    /// Plain string concatenation with no escaping, so arguments must not contain XML markup
    /// characters.
    /// </summary>
    static string Row(string module, string ddkName, string rcID)
    {
        return "<PropertyIDMap><ModuleID>" + module + "</ModuleID><DDKName>" + ddkName + "</DDKName><RCID>" + rcID + "</RCID></PropertyIDMap>";
    }

    public ChromeleonDriverDataConverterTests()
    {
        // Four PDA rows, most of whose DDK names differ from the method's names, plus a UV row
        // that reuses the DDK name "Lamp" to show that rows are picked by module.
        File.WriteAllText(MapPath, "<ArrayOfPropertyIDMap>" +
            Row("PDA", "WaveLength", "Wavelength") + Row("PDA", "SamplingStep", "Step") + Row("PDA", "Lamp", "LampOn") +
            Row("PDA", "Comment", "Comment") + Row("UV", "Lamp", "UVLamp") + "</ArrayOfPropertyIDMap>");
    }

    public void Dispose()
    {
        // Removes the map so no later run or other class finds it.
        File.Delete(MapPath);
    }

    /// <summary>
    /// Module "PDA", instance 1; DDK IDs of this module start with "PDA1.".
    /// </summary>
    static readonly ModuleUniqueID Pda = new ModuleUniqueID("PDA", 1);

    static MethodConverter Converter(IUCProcessIFMethod module, IConverterFactory factory = null)
    {
        // Builds the whole chain for the "PDA" family: a map-driven converter factory unless a
        // test passes its own, the ID resolver, the key value updator and the RC property value
        // factory.
        return new MethodConverter(module, factory ?? new MapConverterFactory("PDA", MapFile), new DefaultIDResolverForKeyValue("PDA"),
            new DefaultKeyValueUpdator(), new DefaultPropertyValueFactoryRC());
    }

    static string Read(string methodXml, string element)
    {
        // Returns the text of one child element of the method XML; a missing element throws
        // instead of giving null.
        return XElement.Parse(methodXml).Element(element).Value;
    }

    static object Value(IPropertyValue value)
    {
        // Unwraps a typed property value into a plain object so assertions can compare values of
        // any type.
        return new DefaultKeyValueUpdator().GetValue(value);
    }

    // ---- jobs ----

    [Fact]
    public void TheProgramsDdkValuesBecomeTheModulesMethod()
    {
        // DDK names go in (WaveLength, SamplingStep, Lamp, Comment); the map turns them into
        // Wavelength, Step, LampOn and Comment.
        var values = new List<IPropertyValue>
        {
            new PropertyValue<double>("PDA1.WaveLength", 280.5), new PropertyValue<int>("PDA1.SamplingStep", 7),
            new PropertyValue<bool>("PDA1.Lamp", false), new PropertyValue<string>("PDA1.Comment", "run A"),
        };

        string methodXml;
        var result = Converter(new PdaProcessIF()).ConvertAndCreate(Pda, values, out methodXml);

        Assert.True(result.IsSuccessed());
        Assert.Empty(result.GetFailedIDs());
        Assert.Equal("280.5", Read(methodXml, "Wavelength"));
        Assert.Equal("7", Read(methodXml, "Step"));
        // Method XML writes booleans in lower case, unlike the report's bool.ToString.
        Assert.Equal("false", Read(methodXml, "LampOn"));
        Assert.Equal("run A", Read(methodXml, "Comment"));
    }

    [Fact]
    public void AStoredMethodComesBackAsTheDriversDdkValues()
    {
        var module = new PdaProcessIF();
        string methodXml;
        // Only wavelength and lamp are set; Step keeps the default the module loaded in its
        // constructor.
        Converter(module).ConvertAndCreate(Pda, new List<IPropertyValue> { new PropertyValue<double>("PDA1.WaveLength", 310), new PropertyValue<bool>("PDA1.Lamp", false) }, out methodXml);

        List<IPropertyValue> ddkValues;
        // A second module and instance 2: the returned IDs take their prefix from the
        // ModuleUniqueID given to Store, not from the module that produced the XML.
        var result = Converter(new PdaProcessIF()).Store(new ModuleUniqueID("PDA", 2), methodXml, out ddkValues);

        Assert.True(result.IsSuccessed());
        // only the IDs the module's method report lists come back (Comment is not in it), under the device's own IDs
        var byID = ddkValues.ToDictionary(v => v.ID, Value);
        // Sorted, since only the set of IDs is checked, not their order.
        Assert.Equal(new[] { "PDA2.Lamp", "PDA2.SamplingStep", "PDA2.WaveLength" }, byID.Keys.OrderBy(k => k));
        Assert.Equal(310.0, byID["PDA2.WaveLength"]);
        // 3 is the module's default Step; the DDK values above never set it.
        Assert.Equal(3, byID["PDA2.SamplingStep"]);
        Assert.Equal(false, byID["PDA2.Lamp"]);
    }

    // ---- converting: which converters run, and what a failure reports ----

    [Fact]
    public void AFailingConverterReportsItsFoundTargetsAsFailedAndTheOthersStillConvert()
    {
        // Creates map converters only for WaveLength, then adds the refusing converter to the same
        // list.
        var map = new MapConverterFactory("PDA", MapFile).CreateDDKtoRCConverters(Pda, new List<string> { "PDA1.WaveLength" });
        map.Add(new Refusing());
        var result = new ConverterCollection(map).Convert(new List<IPropertyValue>
        {
            new PropertyValue<double>("PDA1.WaveLength", 254), new PropertyValue<int>("PDA1.Step", 2),
        });

        // Refusing's target that the input holds is reported as failed and its other target as not
        // found, while the map converter still delivers WaveLength under its RC ID.
        Assert.Equal(new[] { "PDA1.Step" }, result.GetFailList());
        Assert.Equal(new[] { "PDA1.Missing" }, result.GetNotFound());
        Assert.Equal(new[] { "Wavelength" }, result.GetConverted().Select(v => v.ID));
    }

    [Fact]
    public void TheMapGivesConvertersOnlyForTheDevicesModuleAndTheRequestedIDs()
    {
        var factory = new MapConverterFactory("PDA", MapFile);

        // The UV module asks for Lamp and WaveLength, but only Lamp has a UV row, so one converter
        // comes back, named and targeted by its DDK ID.
        var toRC = factory.CreateDDKtoRCConverters(new ModuleUniqueID("UV", 3), new List<string> { "UV3.Lamp", "UV3.WaveLength" });
        Assert.Equal(new[] { "UV3.Lamp" }, toRC.Select(c => c.ConverterID));
        Assert.Equal(new[] { "UV3.Lamp" }, toRC.Single().GetTargetPropertyIDs());

        // For the PDA module, UVLamp belongs to a UV row and is left out; Step becomes
        // PDA1.SamplingStep.
        var toDDK = factory.CreateRCtoDDK(Pda, new List<string> { "Step", "UVLamp" })
            .Convert(new List<IPropertyValue> { new PropertyValue<int>("Step", 4), new PropertyValue<bool>("UVLamp", true) });
        Assert.Equal(new[] { "PDA1.SamplingStep" }, toDDK.GetConverted().Select(v => v.ID));
    }

    [Fact]
    public void WithoutAMapFileNothingIsConverted()
    {
        // A missing map file yields no converters, so the input is neither converted nor failed.
        var result = new MapConverterFactory("PDA", "NoSuchMap.xml").CreateDDKtoRC(Pda, new List<string> { "PDA1.WaveLength" })
            .Convert(new List<IPropertyValue> { new PropertyValue<double>("PDA1.WaveLength", 254) });

        Assert.Empty(result.GetConverted());
        Assert.Empty(result.GetFailList());
    }

    [Fact]
    public void ChangingTheIDKeepsValueAndTimeStepAndRejectsAForeignID()
    {
        // Takes a converter ID, the source ID it accepts and the ID it writes.
        var converter = new ChangeIDConverter("c", "PDA1.@Time.Lamp", "TimeProgram.LampOn");

        // A time-step value: ID, time 1.5, value true.
        var changed = converter.ConvertValues(new List<IPropertyValue> { new PropertyValue<bool>("PDA1.@Time.Lamp", 1.5, true) }).GetConverted().Single();
        double time;
        Assert.Equal("TimeProgram.LampOn", changed.ID);
        Assert.True(changed.TryGetTime(out time));
        Assert.Equal(1.5, time);
        Assert.Equal(true, Value(changed));

        // One foreign ID makes the whole call fail, and even the matching value is not passed on.
        var refused = converter.ConvertValues(new List<IPropertyValue> { new PropertyValue<bool>("PDA1.@Time.Lamp", true), new PropertyValue<bool>("PDA1.Lamp", true) });
        Assert.False(refused.IsOK());
        Assert.Empty(refused.GetConverted());
    }

    // ---- writing key values ----

    [Fact]
    public void TheKeyValuesTypeDecidesHowAValueIsWritten()
    {
        var updator = new DefaultKeyValueUpdator();
        var asDouble = new KeyValueDouble { ID = "Wavelength" };
        var asBool = new KeyValueBool { ID = "LampOn" };
        var asInt = new KeyValueInt("Step", 5);

        // An int value widens into a double key value.
        Assert.True(updator.UpdateKeyValue(asDouble, new PropertyValue<int>("Wavelength", 254)));
        Assert.Equal(254.0, asDouble.Value);
        // A string value is parsed for a bool key value.
        Assert.True(updator.UpdateKeyValue(asBool, new PropertyValue<string>("LampOn", "true")));
        Assert.True(asBool.Value);
        // Unparsable text and a long are both refused for an int key value, and a refused update
        // leaves the old 5 in place.
        Assert.False(updator.UpdateKeyValue(asInt, new PropertyValue<string>("Step", "abc")));
        Assert.False(updator.UpdateKeyValue(asInt, new PropertyValue<long>("Step", 2)));
        Assert.Equal(5, asInt.Value);
    }

    [Fact]
    public void AValueTheModuleDoesNotDescribeSpoilsTheWholeKeyValueList()
    {
        var module = new PdaProcessIF();
        IUCResources resources;
        module.GetResourceInterface("method", out resources);
        var resolver = new DefaultIDResolverForKeyValue("PDA");

        // Two values for Step: the int is written, the string is refused and dropped, and the list
        // still holds one Step.
        var known = resolver.CreateKeyValues(resources, new List<IPropertyValue> { new PropertyValue<int>("Step", 9), new PropertyValue<string>("Step", "x") }, new DefaultKeyValueUpdator());
        Assert.Equal(9, ((IUCKeyValueInt)known.Single()).Value);    // a value the updator refuses is dropped
        // The module has no description for Slit, so the whole result is null instead of a shorter
        // list.
        Assert.Null(resolver.CreateKeyValues(resources, new List<IPropertyValue> { new PropertyValue<int>("Step", 9), new PropertyValue<int>("Slit", 1) }, new DefaultKeyValueUpdator()));
    }

    [Fact]
    public void AModuleWithoutResourcesGetsNothingWrittenAndGivesNothingBack()
    {
        string methodXml;
        // Without resources, creation fails and the method XML is empty, not null.
        var created = Converter(new NoResources()).ConvertAndCreate(Pda, new List<IPropertyValue> { new PropertyValue<double>("PDA1.WaveLength", 254) }, out methodXml);
        Assert.False(created.IsSuccessed());
        Assert.Equal(string.Empty, methodXml);

        List<IPropertyValue> ddkValues;
        // Storing fails the same way and gives an empty list, not null.
        var stored = Converter(new NoResources()).Store(Pda, "<PdaMethod />", out ddkValues);
        Assert.False(stored.IsSuccessed());
        Assert.Empty(ddkValues);
        // The resolver without a family name also gives an empty ID list for such a module.
        Assert.Empty(new DefaultIDResolverForKeyValue().SetXMLandCreatePropertyValueIDs("<PdaMethod />", new NoResources()));
    }

    // ---- IDs and the values' XML form ----

    [Fact]
    public void DdkIDsAreBuiltAndSplitBackIntoModuleSignalAndName()
    {
        // Arguments are module, instance, signal, name and the time flag. The time marker comes
        // before the signal part, and the signal is written as "@Signal#" followed by its text.
        var id = PropertyIDCreator.CreateDDKID("PDA", 1, "2", "Wavelength", true);
        Assert.Equal("PDA1.@Time.@Signal#2.Wavelength", id);

        string module, signal, name;
        // Splitting drops the time marker and gives the module with its instance, the bare signal
        // text and the name.
        PropertyIDCreator.CreatePropertyName(id, out module, out signal, out name);
        Assert.Equal(new[] { "PDA1", "2", "Wavelength" }, new[] { module, signal, name });
        PropertyIDCreator.CreatePropertyName("PDA1.Lamp", out module, out signal, out name);
        // Without a signal part, the signal is an empty string, not null.
        Assert.Equal(new[] { "PDA1", "", "Lamp" }, new[] { module, signal, name });

        // Keeps the name from the time marker on; an ID without a module part gives null.
        Assert.Equal("@Time.Lamp", PropertyIDCreator.CreatePropertyNameWithTime("PDA1.@Time.Lamp"));
        Assert.Null(PropertyIDCreator.CreatePropertyNameWithTime("Lamp"));
        // A timed RC ID gets the "TimeProgram." prefix, which CreateKeyValueID removes again; an
        // unprefixed ID is kept as it is.
        Assert.Equal("TimeProgram.LampOn", PropertyIDCreator.CreateRCID("LampOn", true));
        Assert.Equal("LampOn", PropertyIDCreator.CreateKeyValueID("TimeProgram.LampOn"));
        Assert.Equal("LampOn", PropertyIDCreator.CreateKeyValueID("LampOn"));
    }

    [Fact]
    public void ValuesWrittenAsXmlAreReadBackAndUnreadableOnesAreSkipped()
    {
        var values = new IXElementFactory[]
        {
            new PropertyValue<double>("PDA1.WaveLength", 254.5), new PropertyValue<int>("PDA1.@Time.SamplingStep", 0.5, 2),
            new PropertyValue<bool>("PDA1.Lamp", true), new PropertyValue<string>("PDA1.Comment", "a b"),
        };
        // Each value writes its own element, and they are gathered under one root for the reader.
        var root = new XElement("Values", values.Select(v => v.CreateXElement()));
        var bad = new PropertyValue<int>("PDA1.Bad", 1).CreateXElement();
        // An int value whose text cannot be parsed.
        bad.Element("Value").Value = "x";
        // A long value, a type the reader does not rebuild.
        root.Add(bad, new PropertyValue<long>("PDA1.Long", 1).CreateXElement());

        var read = new DefaultPropertyValueFactoryRC().CreateByXML(root.ToString());

        // Both unreadable elements are skipped without failing the rest, and the order of the XML
        // is kept.
        Assert.Equal(new[] { "PDA1.WaveLength", "PDA1.@Time.SamplingStep", "PDA1.Lamp", "PDA1.Comment" }, read.Select(v => v.ID));
        Assert.Equal(new object[] { 254.5, 2, true, "a b" }, read.Select(Value));
        double time;
        // Only the value written with a time reads back as a time step.
        Assert.True(read[1].TryGetTime(out time));
        Assert.Equal(0.5, time);
        Assert.False(read[0].TryGetTime(out time));
    }

    [Fact]
    public void AKeyValueBecomesAPropertyValueOfItsTypeAndATimeMakesItATimeStep()
    {
        var factory = new DefaultPropertyValueFactoryRC();

        double time;
        // An int key value with time 2.0 gives an int property value carrying that time.
        var step = factory.CreateByKeyValue(new KeyValueInt("Step", 4), 2.0);
        Assert.IsType<PropertyValue<int>>(step);
        Assert.True(step.TryGetTime(out time));
        Assert.Equal(2.0, time);
        // Without a time, the result is a plain value.
        Assert.False(factory.CreateByKeyValue(new KeyValueString { ID = "Comment", Value = "c" }).TryGetTime(out time));
        // A collection has no single value, so no property value is made.
        Assert.Null(factory.CreateByKeyValue(new KeyValueCollection { ID = "Table" }));
    }
}
