/*
 * Tests conversion between a module's key-value method settings and DDK property values. GCModule
 * serves GCMethod through a "method" resource. Method() writes settings through that resource and
 * returns the module's method XML, and Read() loads a method XML into a fresh module and reads one
 * setting back. MethodConverter joins a converter factory (the map file unless one is given) with
 * the key-value ID resolver, the XML writer and the UC value factory. Store turns a method into
 * DDK values and ConvertAndCreate rebuilds method XML from them. The constructor writes the map
 * file before each test and Dispose deletes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Xunit;

// The map file is read through XMLStore and the converters log through DriverLogger: both use NLog's
// process-wide configuration.
[Collection("GC NLog configuration")]
public class ChromeleonGCDriverDataConverterTests : IDisposable
{
    // ---- a GC module's method side, joined as the GC modules join it: generic data + key value resources ----

    public enum EInjMode { Split, Splitless, Direct }

    public class Names : IEnumResourceProvider
    {
        /// <summary>
        /// The display text of a choice is its enum value name.
        /// </summary>
        public string Get(string enumName, string enumValue) { return enumValue; }
    }

    public class Detector : StructDataBase<Detector>
    {
        public DoubleData DetTemp { get; private set; }
        public IntData DetRange { get; private set; }

        public Detector() : base("Det", "Detector", true, false)
        {
            // The detector starts at 250 with a limit of 450, and DetRange at 0; the round-trip
            // test relies on that 0 for the unmapped DetRange.
            DetTemp = new DoubleData("DetTemp", "Detector temperature", 250, "C", 0, 450, 1, true, false);
            DetRange = new IntData("DetRange", "Range", 0, "", 0, 3, 1, true, false);
        }
    }

    public class GCMethod : StructDataBase<GCMethod>
    {
        public DoubleData ColumnTemp { get; private set; }
        public EnumDataSimple<EInjMode> InjMode { get; private set; }
        public IntData Purge { get; private set; }
        public IntData HoldTime { get; private set; }
        public StringData Comment { get; private set; }
        public Detector Det { get; private set; }

        public GCMethod() : base("GCMethod", "Method", true, false)
        {
            ColumnTemp = new DoubleData("ColumnTemp", "Column temperature", 50, "C", 0, 450, 0.1, true, false);
            // The choices are listed as Split, Splitless, Direct, and the tests see them as 0, 1
            // and 2 on the DDK side: Splitless stores as 1.0 and Direct as 2.0.
            InjMode = new EnumDataSimple<EInjMode>("InjMode", "Injection mode", EInjMode.Split,
                new List<EInjMode> { EInjMode.Split, EInjMode.Splitless, EInjMode.Direct }, new Names(), true, false);
            // Purge is built unavailable, so the resolvers leave it out until SetAvailable(true)
            // is called.
            Purge = new IntData("Purge", "Purge flow", 3, "mL/min", 0, 20, 1, false, false);   // not on this model
            HoldTime = new IntData("HoldTime", "Hold time", 5, "min", 0, 100, 1, true, false);
            Comment = new StringData("Comment", "Comment", "", true, false);
            // The nested detector's settings are addressed by their own IDs, DetTemp and DetRange,
            // alongside the method's.
            Det = new Detector();
        }
    }

    /// <summary>The module's process IF, as 140's ProcessIF serves its method data ("method" resource over the data).</summary>
    public class GCModule : IUCProcessIFFormatMethodSettingsXML, IUCResourcesProvider
    {
        public readonly GCMethod Data = new GCMethod();
        public bool HasMethodResource = true;
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }

        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the "method" identifier gets resources, and only while HasMethodResource is
            // true; otherwise null is returned, which the error-path test relies on.
            resources = identifier == "method" && HasMethodResource ? new UCResources(new DefaultValueConverter(), Data) : null;
        }
        public void GetMethodSettings(out string xml) { xml = Data.GetXmlValue(); }
        public void SetMethodSettings(string xml) { Data.UpdateByXML(xml); }
        public void GetDefaultMethodSettings(out string xml) { xml = Data.GetDefaultXmlValue(); }
        public string FormatMethodSettingsXML()
        {
            // The report built here from Data is what the report resolver test reads its parameter
            // IDs from.
            return XMLConverter.ToXML<ReportData>(new DefaultReportDataFactory<GCMethod>("Method", "Method", "GC", "GC-2030", new List<string>()).Create(Data));
        }
        public bool ValidateEntireMethod() { throw new NotSupportedException(); }
        public void SetConfigSettings(string xml) { throw new NotSupportedException(); }
        public bool IsOKToExit(string status, out string whyNot) { throw new NotSupportedException(); }
        public double GetDeviceMaximumRunTime() { throw new NotSupportedException(); }
    }

    /// <summary>Another editor page: it only hands out its own settings.</summary>
    class MethodPage : IUCUIMethodBase
    {
        /// <summary>
        /// An empty Settings string is a page without settings and gives no values.
        /// </summary>
        public string Settings;
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace { add { } remove { } }
        public void SetConfigSettings(string xmlConfigSettings) { }
        public void SetMethodSettings(string xmlMethodSettings) { Settings = xmlMethodSettings; }
        public void GetMethodSettings(out string xmlMethodSettings) { xmlMethodSettings = Settings; }
        public bool ValidateMethodSettings() { return true; }
        public void ShowHelp() { }
        public void ActivateTab(int deviceType, int data) { }
    }

    class Device : IDeviceSettings
    {
        public Device(string unitID, int deviceOrder) { UnitID = unitID; DeviceOrder = deviceOrder; }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        /// <summary>
        /// ModuleID equals UnitID, so unit "GC" with order 1 gives DDK IDs prefixed "GC1.".
        /// </summary>
        public string ModuleID { get { return UnitID; } }
        public string UnitID { get; private set; }
        public int DeviceOrder { get; private set; }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public List<ISignalSettings> SignalSettingsList { get; set; }
        public XElement ToXElement() { return new XElement("Device"); }
        public bool TryCreateChanged(XElement device, out IDeviceSettings created) { created = this; return true; }
    }

    /// <summary>A module's own converter (like HS20's sampler inject) that refuses its input.</summary>
    class Refusing : IPropertyConverter
    {
        public string ConverterID { get { return "Refusing"; } }
        public List<string> GetTargetPropertyIDs() { return new List<string> { "HoldTime" }; }
        /// <summary>
        /// Always returns InvalidValue, so HoldTime is reported as failed while the other
        /// converters still run.
        /// </summary>
        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues) { return ConvertResult.InvalidValue(); }
    }

    /// <summary>A module's converter factory that puts its own converter in front of the default ones.</summary>
    class WithRefusing : IConverterFactory
    {
        readonly DefaultConverterFactory _default = new DefaultConverterFactory(new EnumValueTableFactory());
        public ConverterCollection CreateDDKtoUC(IDeviceSettings deviceSettings, List<string> ids, IUCResourceDescriptions descriptions) { return _default.CreateDDKtoUC(deviceSettings, ids, descriptions); }
        public ConverterCollection CreateUCtoDDK(IDeviceSettings deviceSettings, List<string> ids, IUCResourceDescriptions descriptions)
        {
            // Refusing comes first, then a plain ColumnTemp to GC1.Oven.Temperature converter with
            // no value table, so one value still converts.
            return new ConverterCollection(new List<IPropertyConverter> { new Refusing(), new ChangeIDConverter("ColumnTemp", "ColumnTemp", "GC1.Oven.Temperature", null, false) });
        }
    }

    class Audit : IActionBeforeLogging
    {
        public readonly List<string> Lines = new List<string>();
        /// <summary>
        /// Each logged line is recorded as level:message; the refused-value test expects exactly
        /// one.
        /// </summary>
        public void Execute(EAuditLevel auditlevel, string message) { Lines.Add(auditlevel + ":" + message); }
    }

    // ---- the property map beside the driver ----

    const string MapFile = "DataConverterTests_GCMap.xml";

    /// <summary>
    /// The file is written beside the XMLStore assembly, and MapConverterFactory receives only the
    /// file name.
    /// </summary>
    static string MapPath { get { return Path.Combine(Path.GetDirectoryName(typeof(XMLStore).Assembly.Location), MapFile); } }

    static string Entry(string module, string ddkName, string ucID)
    {
        return "<PropertyIDMap><ModuleID>" + module + "</ModuleID><DDKName>" + ddkName + "</DDKName><UCID>" + ucID + "</UCID></PropertyIDMap>";
    }

    public ChromeleonGCDriverDataConverterTests()
    {
        // GC maps six settings, Purge among them, and leaves DetRange unmapped. HS20 maps
        // ColumnTemp only, so the map factory test can show that entries of another unit are left
        // out.
        File.WriteAllText(MapPath, "<ArrayOfPropertyIDMap>" +
            Entry("GC", "Oven.Temperature", "ColumnTemp") + Entry("GC", "Inj.Mode", "InjMode") + Entry("GC", "Oven.Hold", "HoldTime") +
            Entry("GC", "Comment", "Comment") + Entry("GC", "Det.Temperature", "DetTemp") + Entry("GC", "Purge", "Purge") +
            Entry("HS20", "Oven.Temperature", "ColumnTemp") +
            "</ArrayOfPropertyIDMap>");
    }

    public void Dispose()
    {
        File.Delete(MapPath);
    }

    /// <summary>
    /// Unit "GC" with order 1 matches GCUid, so both give the "GC1." prefix.
    /// </summary>
    static readonly IDeviceSettings GC = new Device("GC", 1);
    static readonly ModuleUniqueID GCUid = new ModuleUniqueID("GC", 1);

    static MethodConverter Converter(GCModule module, IConverterFactory factory = null)
    {
        return new MethodConverter(module, factory ?? new MapConverterFactory(MapFile, new EnumValueTableFactory()),
            new DefaultIDResolverForKeyValue(), new DefaultPropertyValueInternalToXML(), new DefaultPropertyValueFactoryUC());
    }

    /// <summary>A method document as the module writes it after the given settings.</summary>
    static string Method(params IUCKeyValue[] values)
    {
        var module = new GCModule();
        IUCResources resources;
        module.GetResourceInterface("method", out resources);
        IUCResourceResult[] results;
        Assert.True(resources.SetResourceProperties(values, false, out results));
        string xml;
        module.GetMethodSettings(out xml);
        return xml;
    }

    /// <summary>A setting of a method document, read back through a module.</summary>
    static object Read(string methodXml, string id)
    {
        var module = new GCModule();
        module.SetMethodSettings(methodXml);
        IUCResources resources;
        module.GetResourceInterface("method", out resources);
        IUCKeyValue value;
        resources.GetResourceProperty(id, out value);
        // Anything that is neither double nor int is read as a string, including enum settings
        // such as InjMode.
        if (value is IUCKeyValueDouble) return ((IUCKeyValueDouble)value).Value;
        if (value is IUCKeyValueInt) return ((IUCKeyValueInt)value).Value;
        return ((IUCKeyValueString)value).Value;
    }

    static object Value(IPropertyValueInternal value)
    {
        // Enum DDK values come back from this as doubles, e.g. 1.0 for Splitless.
        return new PropertyValueToPrimitiveValue().GetPrimitiveValue(value);
    }

    static DriverLogger Logger(Audit audit = null)
    {
        return new DriverLogger("DataConverterTests", "GC", audit);
    }

    // ---- jobs ----

    [Fact]
    public void AMethodIsStoredAsDdkValuesThroughTheMapAndRebuiltFromThem()
    {
        string method = Method(new UCKeyValueDouble("ColumnTemp", 120.5), new UCKeyValueString("InjMode", "Splitless"),
            new UCKeyValueInt("HoldTime", 12), new UCKeyValueString("Comment", "run A"), new UCKeyValueDouble("DetTemp", 300));

        List<IPropertyValueInternal> ddkValues;
        // Only settings that are both available and mapped are stored: Purge is unavailable and
        // DetRange is unmapped, leaving five values named "GC1." plus their DDK names.
        StoreResult stored = Converter(new GCModule()).Store(GC, method, new RelatedValueFactory(GCUid), out ddkValues);

        Assert.True(stored.IsSuccessed());
        var byID = ddkValues.ToDictionary(v => v.ID, Value);
        Assert.Equal(new[] { "GC1.Comment", "GC1.Det.Temperature", "GC1.Inj.Mode", "GC1.Oven.Hold", "GC1.Oven.Temperature" }, byID.Keys.OrderBy(k => k));
        Assert.Equal(1.0, byID["GC1.Inj.Mode"]);                 // "Splitless" is the module's choice 1
        Assert.Equal(120.5, byID["GC1.Oven.Temperature"]);

        string rebuilt;
        // ConvertAndCreate rebuilds method XML from the DDK values; DetRange, which has no DDK
        // value, keeps the module default 0.
        StoreResult created = Converter(new GCModule()).ConvertAndCreate(GC, ddkValues, Logger(), out rebuilt);

        Assert.True(created.IsSuccessed());
        Assert.Equal(120.5, Read(rebuilt, "ColumnTemp"));
        Assert.Equal("Splitless", Read(rebuilt, "InjMode"));
        Assert.Equal(12, Read(rebuilt, "HoldTime"));
        Assert.Equal("run A", Read(rebuilt, "Comment"));
        Assert.Equal(300.0, Read(rebuilt, "DetTemp"));
        Assert.Equal(0, Read(rebuilt, "DetRange"));              // not mapped: the module's default
    }

    [Fact]
    public void WithoutAMapTheDefaultFactoryNamesDdkValuesAfterTheUnitAndTheModulesKeys()
    {
        string method = Method(new UCKeyValueString("InjMode", "Direct"), new UCKeyValueInt("DetRange", 2));

        List<IPropertyValueInternal> ddkValues;
        // Without a map, every available setting is stored under the unit prefix plus its
        // key-value ID, e.g. "GC1.InjMode", DetRange included.
        Converter(new GCModule(), new DefaultConverterFactory(new EnumValueTableFactory())).Store(GC, method, new RelatedValueFactory(GCUid), out ddkValues);
        var byID = ddkValues.ToDictionary(v => v.ID, Value);

        Assert.Equal(new[] { "GC1.ColumnTemp", "GC1.Comment", "GC1.DetRange", "GC1.DetTemp", "GC1.HoldTime", "GC1.InjMode" }, byID.Keys.OrderBy(k => k));
        Assert.Equal(2.0, byID["GC1.InjMode"]);

        // The data system hands back symbol steps, a timed one among them.
        string rebuilt;
        Converter(new GCModule(), new DefaultConverterFactory(new EnumValueTableFactory())).ConvertAndCreate(GC,
            new List<IPropertyValueInternal> { new PropertyValue<int>("GC1.InjMode", 1), new PropertyValue<double>("GC1.@Time.ColumnTemp", 2.0, 80.0) },
            Logger(), out rebuilt);

        Assert.Equal("Splitless", Read(rebuilt, "InjMode"));
        Assert.Equal(80.0, Read(rebuilt, "ColumnTemp"));
    }

    [Fact]
    public void TheKeyValueResolverListsTheModulesAvailableMethodSettings()
    {
        var module = new GCModule();

        // Nested settings are listed by their own IDs; Purge appears only after it is made
        // available.
        var ids = new DefaultIDResolverForKeyValue().CreatePropertyValueIDs(GC, module);
        module.Data.Purge.SetAvailable(true);
        var withPurge = new DefaultIDResolverForKeyValue().CreatePropertyValueIDs(GC, module);

        Assert.Equal(new[] { "ColumnTemp", "Comment", "DetRange", "DetTemp", "HoldTime", "InjMode" }, ids.OrderBy(i => i));
        Assert.Contains("Purge", withPurge);
    }

    [Fact]
    public void TheReportResolverListsTheParametersOfTheModulesReport()
    {
        // The report resolver lists the same six IDs from the module's report.
        var ids = new DefaultIDResplverForKeyValueReport("GC").CreatePropertyValueIDs(GC, new GCModule());

        Assert.Equal(new[] { "ColumnTemp", "Comment", "DetRange", "DetTemp", "HoldTime", "InjMode" }, ids.OrderBy(i => i));
    }

    [Fact]
    public void OtherPagesGiveTheirValuesAndAPageWithoutSettingsIsSkipped()
    {
        var module = new GCModule();
        var related = new RelatedValueFactory(GCUid);
        // Each getter reads its page's settings but gives only the IDs it is registered for. The
        // first page gives ColumnTemp 200 and InjMode at its default "Split" as text; the second
        // page, with no settings, gives nothing.
        related.Add(new MethodUIValueGetter(GCUid, new MethodPage { Settings = Method(new UCKeyValueDouble("ColumnTemp", 200)) }, module), new List<string> { "ColumnTemp", "InjMode" });
        related.Add(new MethodUIValueGetter(GCUid, new MethodPage { Settings = "" }, module), new List<string> { "HoldTime" });

        var values = related.CreatePropertyValue(new DefaultPropertyValueFactoryUC());

        Assert.Equal(new[] { "ColumnTemp", "InjMode" }, values.Select(v => v.ID));
        Assert.Equal(new object[] { 200.0, "Split" }, values.Select(Value));
        // The factory from NullRelatedValueFactoryCreator gives no values even when a page does
        // have settings.
        Assert.Empty(new NullRelatedValueFactoryCreator().Cerate(GCUid, new List<MethodUIValueGetter> { new MethodUIValueGetter(GCUid, new MethodPage { Settings = Method() }, module) })
            .CreatePropertyValue(new DefaultPropertyValueFactoryUC()));
    }

    // ---- rules and error paths ----

    [Fact]
    public void AModuleWithoutMethodResourcesGivesNothingAndSaysSo()
    {
        // With no method resource, Store fails with no values, and ConvertAndCreate fails, reports
        // its input ID as not found and returns "" as the XML.
        var module = new GCModule { HasMethodResource = false };

        List<IPropertyValueInternal> ddkValues;
        StoreResult stored = Converter(module).Store(GC, Method(), new RelatedValueFactory(GCUid), out ddkValues);
        string xml;
        StoreResult created = Converter(module).ConvertAndCreate(GC, new List<IPropertyValueInternal> { new PropertyValue<int>("GC1.Inj.Mode", 1) }, Logger(), out xml);

        Assert.False(stored.IsSuccessed());
        Assert.Empty(ddkValues);
        Assert.False(created.IsSuccessed());
        Assert.Equal(new[] { "GC1.Inj.Mode" }, created.GetNotFoundIDs());
        Assert.Equal("", xml);
        Assert.Empty(new DefaultIDResolverForKeyValue().CreatePropertyValueIDs(GC, module));
    }

    [Fact]
    public void ARefusingConverterReportsItsFoundIDsAsFailedWhileTheOthersStillConvert()
    {
        List<IPropertyValueInternal> ddkValues;
        // One refused converter does not fail the store: HoldTime is listed as failed, nothing is
        // listed as not found, and only ColumnTemp is converted.
        StoreResult stored = Converter(new GCModule(), new WithRefusing()).Store(GC, Method(new UCKeyValueDouble("ColumnTemp", 90)), new RelatedValueFactory(GCUid), out ddkValues);

        Assert.True(stored.IsSuccessed());
        Assert.Equal(new[] { "HoldTime" }, stored.GetFailedIDs());
        Assert.Empty(stored.GetNotFoundIDs());
        var only = Assert.Single(ddkValues);
        Assert.Equal("GC1.Oven.Temperature", only.ID);
        Assert.Equal(90.0, Value(only));
    }

    [Fact]
    public void TableConvertersDropValuesOutsideTheTableAndRefuseABatchHoldingAnotherID()
    {
        // A value table is built from the InjMode description; HoldTime is an int setting and gets
        // no table, so null is returned.
        var modes = new EnumValueTableFactory().Create(GCUid, "InjMode", new UCResources(new DefaultValueConverter(), new GCMethod()).GetResourceDescription("InjMode"));
        var collection = new ConverterCollection(new List<IPropertyConverter>
        {
            new ChangeIDConverter("GC1.Inj.Mode", "GC1.Inj.Mode", "InjMode", modes, true),
            new ChangeIDConverter("GC1.Oven.Temperature", "GC1.Oven.Temperature", "ColumnTemp", null, true),
        });

        // 2 maps to "Direct". The 9 has no choice and is dropped without being listed as failed.
        var result = collection.ConvertDDKtoUC(new List<IPropertyValueInternal>
        {
            new PropertyValue<int>("GC1.Inj.Mode", 2),
            new PropertyValue<int>("GC1.Inj.Mode", 9),             // no such choice: dropped
            new PropertyValue<double>("GC1.Oven.Temperature", 60.0),
        });
        // A converter targeting ColumnTemp refuses a batch that also holds HoldTime: the result is
        // not OK and nothing is converted.
        var refused = new ChangeIDConverter("ColumnTemp", "ColumnTemp", "GC1.Oven.Temperature", null, false)
            .ConvertValues(new List<IPropertyValueInternal> { new PropertyValue<double>("ColumnTemp", 1), new PropertyValue<double>("HoldTime", 1) }, new List<IPropertyValueInternal>());

        Assert.Equal(new[] { "InjMode", "ColumnTemp" }, result.GetConverted().Select(v => v.ID));
        Assert.Equal(new object[] { "Direct", 60.0 }, result.GetConverted().Select(Value));
        Assert.Empty(result.GetFailList());
        Assert.False(refused.IsOK());
        Assert.Empty(refused.GetConverted());
        Assert.Null(new EnumValueTableFactory().Create(GCUid, "HoldTime", new UCResources(new DefaultValueConverter(), new GCMethod()).GetResourceDescription("HoldTime")));
    }

    [Fact]
    public void ValuesAreWrittenOverTheDefaultMethodAndARefusedOneKeepsTheDefaultAndIsLogged()
    {
        var module = new GCModule();
        // The module's earlier DetRange 3 does not survive: values are written over the default
        // method, so DetRange comes back as 0.
        module.SetMethodSettings(Method(new UCKeyValueInt("DetRange", 3)));     // left over from an earlier method
        var audit = new Audit();
        var values = new List<IPropertyValueInternal>
        {
            new PropertyValue<double>("ColumnTemp", 999.0),        // above the module's limit of 450
            new PropertyValue<int>("@UCTime.HoldTime", 0, 7),      // a time program ID names the same setting
            new PropertyValue<string>("Comment", "BlankText"),     // the placeholder for an empty text
            new PropertyValue<int>("Unknown", 1),
        };

        string xml = new DefaultPropertyValueInternalToXML().GetMethodXML(GC, module, values, Logger(audit));

        Assert.Equal(50.0, Read(xml, "ColumnTemp"));
        Assert.Equal(7, Read(xml, "HoldTime"));
        Assert.Equal("", Read(xml, "Comment"));
        Assert.Equal(0, Read(xml, "DetRange"));
        var line = Assert.Single(audit.Lines);
        Assert.StartsWith("Message:ColumnTemp- ResourceResultError result: InvalidValue", line);
    }

    [Fact]
    public void ReadingAnotherMethodLeavesTheModuleWithItsOwnAndDropsUnknownIDs()
    {
        var module = new GCModule();
        module.SetMethodSettings(Method(new UCKeyValueDouble("ColumnTemp", 70)));

        // The values are read from the given method XML, not from the module's own; unknown and
        // nested-path IDs are dropped, and the module keeps its ColumnTemp 70.
        var values = new DefaultPropertyValueFactoryUC().CreateByResources(GCUid, module,
            Method(new UCKeyValueDouble("ColumnTemp", 300), new UCKeyValueString("Comment", "")), new List<string> { "ColumnTemp", "Comment", "Unknown", "Det.Nothing" });

        Assert.Equal(new object[] { 300.0, "BlankText" }, values.Select(Value));
        string own;
        module.GetMethodSettings(out own);
        Assert.Equal(70.0, Read(own, "ColumnTemp"));
    }

    [Fact]
    public void TheMapFactoryBuildsConvertersOnlyForTheDevicesUnitAndTheAskedIDs()
    {
        var factory = new MapConverterFactory(MapFile, new EnumValueTableFactory());
        var descriptions = new UCResources(new DefaultValueConverter(), new GCMethod());

        // Entries are built only for asked IDs mapped under unit GC, in the asked order, and
        // "Nothing" is skipped; GetDDKID(2) puts the "GC2." prefix on them.
        var entries = factory.CreateUCtoDDKIDConverters(new ModuleUniqueID("GC", 2), new List<string> { "ColumnTemp", "Nothing", "DetTemp" });
        var toUC = factory.CreateDDKtoUCConverters(new Device("GC", 2), new List<string> { "GC2.Comment", "GC2.@Time.Oven.Hold" }, descriptions);

        Assert.Equal(new[] { "GC2.Oven.Temperature", "GC2.Det.Temperature" }, entries.Select(e => e.GetDDKID(2)));
        var only = Assert.IsType<ChangeIDConverter>(Assert.Single(toUC));
        Assert.Equal("GC2.Comment", only.TargetID);
        Assert.Equal("Comment", only.ResultID);
        // A map file that does not exist gives an empty collection rather than an exception.
        Assert.Empty(new MapConverterFactory("NoSuchMap.xml", new EnumValueTableFactory()).CreateUCtoDDKConverters(GC, new List<string> { "ColumnTemp" }, descriptions));
    }

    [Fact]
    public void ValueTablesMapBothWaysAndGiveNothingOutsideTheTable()
    {
        var ranges = new EnumValueTableIntDouble("R", new Dictionary<int, double> { { 0, 0.5 }, { 1, 2.0 } });
        var gains = new EnumValueTableIntInt("G", new Dictionary<int, int> { { 0, 10 }, { 1, 20 } });
        var modes = new EnumValueTableStringInt("M", new Dictionary<string, int> { { "Split", 0 } });

        // false looks up a key and gives its value (1 gives 2.0); true looks up a value and gives
        // its key (0.5 gives 0). A value outside the table, such as 0.6, gives null, and string
        // keys match case-sensitively.
        Assert.Equal(2.0, Value(ranges.CreateValueChanged(new PropertyValue<int>("R", 1), false)));
        Assert.Equal(0.0, Value(ranges.CreateValueChanged(new PropertyValue<double>("R", 0.5), true)));
        Assert.Null(ranges.CreateValueChanged(new PropertyValue<double>("R", 0.6), true));
        Assert.Equal(1.0, Value(gains.CreateValueChanged(new PropertyValue<int>("G", 20), true)));
        Assert.Null(gains.CreateValueChanged(new PropertyValue<int>("G", 2), false));
        Assert.Equal(0.0, Value(modes.CreateValueChanged(new PropertyValue<string>("M", "Split"), false)));
        Assert.Null(modes.CreateValueChanged(new PropertyValue<string>("M", "split"), false));
    }

    [Fact]
    public void ValuesReadAsOtherNumberTypesButNotFromText()
    {
        int i;
        bool b;
        double d;

        // Doubles convert to int by rounding, and 1e12 is out of int range so the conversion
        // fails. An int 0 reads as bool false, text never reads as a number, and DateTime has no
        // primitive value.
        Assert.True(new PropertyValue<double>("F", 2.5).TryGetValue(out i));
        Assert.Equal(2, i);                                        // rounds half to even
        Assert.False(new PropertyValue<double>("F", 1e12).TryGetValue(out i));
        Assert.True(new PropertyValue<int>("F", 0).TryGetValue(out b));
        Assert.False(b);
        Assert.False(new PropertyValue<string>("F", "1.5").TryGetValue(out d));
        Assert.Null(Value(new PropertyValue<DateTime>("F", DateTime.MinValue)));
    }

    [Fact]
    public void ATimedValueKeepsItsTimeThroughChangesAndInItsXml()
    {
        var timed = new PropertyValue<int>("GC1.@Time.HoldTime", 1.5, 4);

        // Changing the ID and then the value keeps the time 1.5; the value 2.0 makes the XML Type
        // PropertyValue_Double, and IsTimeStep is written as "true".
        var changed = timed.CreateIDChanged("HoldTime").CreateValueChanged(2.0);
        double time;
        var element = ((IXElementFactory)changed).CreateXElement();

        Assert.True(changed.TryGetTime(out time));
        Assert.Equal(1.5, time);
        Assert.Equal("HoldTime", (string)element.Element("ID"));
        Assert.Equal("true", (string)element.Element("IsTimeStep"));
        Assert.Equal("PropertyValue_Double", (string)element.Element("Type"));
        Assert.False(new PropertyValue<int>("HoldTime", 4).CreateIDChanged("X").TryGetTime(out time));
    }

    [Fact]
    public void DdkIdsCarryUnitOrderTimeAndSignalAndAreTakenApartAgain()
    {
        // The arguments unit "GC", order 1, signal "2" and the timed flag give
        // "GC1.@Time.@Signal#2.Det.Range", and CreatePropertyName splits that back into "GC1", "2"
        // and "Det.Range".
        string id = PropertyIDCreator.CreateDDKID("GC", 1, "2", "Det.Range", true);
        string unit, signal, name;
        PropertyIDCreator.CreatePropertyName(id, out unit, out signal, out name);
        var strict = new DDKKeyToStrictID();

        Assert.Equal("GC1.@Time.@Signal#2.Det.Range", id);
        Assert.Equal(new[] { "GC1", "2", "Det.Range" }, new[] { unit, signal, name });
        Assert.Equal("GC1.@Time.Oven.Hold", new PropertyIDCreator("GC", 1).CreateDDKID("Oven.Hold", true));
        // Inserting @Time happens only once; an ID without a unit part gives null.
        Assert.Equal("GC1.@Time.Oven", PropertyIDCreator.CreateTimeInsertedIfNeed("GC1.Oven"));
        Assert.Equal("GC1.@Time.Oven", PropertyIDCreator.CreateTimeInsertedIfNeed("GC1.@Time.Oven"));
        Assert.Null(PropertyIDCreator.CreatePropertyNameWithTime("Oven"));
        Assert.Equal("HoldTime", PropertyIDCreator.CreateKeyValueID(PropertyIDCreator.CreateUCID("HoldTime", true)));
        // The timed form comes back even when false is passed, and ToDDKKey removes both the unit
        // and @Time.
        Assert.Equal("GC1.@Time.Oven.Hold", strict.ToStrictDDKID(GC, "Oven.Hold", false));
        Assert.Equal("Oven.Hold", strict.ToDDKKey("GC1.@Time.Oven.Hold"));
        Assert.Equal("Oven.Hold", strict.ToDDKKey(strict.ToStrictDDKID(GC, "Oven.Hold", true)));
    }

    [Fact]
    public void TheDefaultInjectAlwaysGivesATimedInjectOfOne()
    {
        // Even with no input, one timed value of 1 is produced, named by the unique ID string plus
        // ".Inject".
        var result = new UCtoDDK_DefaultInject(new ModuleUniqueID("AOC", 1)).ConvertValues(new List<IPropertyValueInternal>(), new List<IPropertyValueInternal>());

        var inject = Assert.Single(result.GetConverted());
        double time;
        Assert.Equal(new ModuleUniqueID("AOC", 1).GetUniqueIDString() + ".Inject", inject.ID);
        Assert.True(inject.TryGetTime(out time));
        Assert.Equal(1.0, Value(inject));
    }
}
