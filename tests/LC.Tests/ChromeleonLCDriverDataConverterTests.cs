/*
 * Checks how a pump module's method settings are turned into device-kit (DDK) property values and
 * back. The test module is built on the process interface base. Its method manager takes simple
 * setting descriptions from in-memory resource tables and adds a struct "Limit" (Max, Min) that it
 * handles by hand. Each test instance writes a property map XML beside the infrastructure assembly
 * and deletes it in Dispose, so MapConverterFactory can find the map by file name alone. Small
 * helpers build method XML from the module's default, read single elements back, and reduce
 * property values to primitives for assertions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Xunit;
using LCDriverLogger = Calvetix.ChromeleonLCDriver.Infrastructure.DriverLogger;

/// <summary>
/// xUnit creates one instance per test and calls Dispose after it, so every test gets a freshly
/// written map file and leaves none behind.
/// </summary>
public class ChromeleonLCDriverDataConverterTests : IDisposable
{
    // ---- a pump module's method side, built on the LC modules' process IF base ----

    public enum PumpMode { Isocratic, Gradient }

    /// <summary>
    /// Configuration data of the pump; Clone is a shallow MemberwiseClone.
    /// </summary>
    public class PumpConfig : ICloneable
    {
        public string Model { get; set; }
        public object Clone() { return MemberwiseClone(); }
    }

    /// <summary>
    /// Method data of the pump. Every member is a value type or an immutable string, so the shallow
    /// Clone gives an independent copy. LimitMax and LimitMin are plain fields here;
    /// PumpMethodManager exposes them as the one struct "Limit", and the method XML carries them as
    /// the elements LimitMax and LimitMin.
    /// </summary>
    public class PumpMethod : ICloneable
    {
        public double Flow { get; set; }
        public PumpMode Mode { get; set; }
        public bool Purge { get; set; }
        public string Comment { get; set; }
        public int Steps { get; set; }
        public double LimitMax { get; set; }   // collection "Limit", entry "Max"
        public double LimitMin { get; set; }   // collection "Limit", entry "Min"
        public object Clone() { return MemberwiseClone(); }
    }

    /// <summary>
    /// ResourceManager over a Hashtable. Both GetString overloads ignore the culture and give null
    /// for a missing name or a non-string value. GetResourceSet ignores its arguments and wraps the
    /// same table in a new ResourceSet on every call.
    /// </summary>
    class TableResources : ResourceManager
    {
        readonly Hashtable _table;
        public TableResources(Hashtable table) { _table = table; }
        public override ResourceSet GetResourceSet(CultureInfo culture, bool createIfNotExists, bool tryParents) { return new ResourceSet(new Reader(_table)); }
        public override string GetString(string name) { return _table[name] as string; }
        public override string GetString(string name, CultureInfo culture) { return _table[name] as string; }
        /// <summary>
        /// Enumerates the table for ResourceSet; Close and Dispose do nothing, as there is nothing
        /// to release.
        /// </summary>
        class Reader : IResourceReader
        {
            readonly Hashtable _t;
            public Reader(Hashtable t) { _t = t; }
            public IDictionaryEnumerator GetEnumerator() { return _t.GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return _t.GetEnumerator(); }
            public void Close() { }
            public void Dispose() { }
        }
    }

    /// <summary>
    /// Named strings for the Mode choices; the report manager also passes this table to each
    /// ParameterData.
    /// </summary>
    static readonly TableResources Names = new TableResources(new Hashtable { { "Isocratic", "Isocratic" }, { "Gradient", "Gradient" } });
    /// <summary>
    /// A table with no entries, which gives the config manager no described settings.
    /// </summary>
    static readonly TableResources Empty = new TableResources(new Hashtable());
    /// <summary>
    /// One description string per simple method setting, keyed by property name. LimitMax and
    /// LimitMin have no entry here; the manager supplies "Limit" itself. The Flow and Steps entries
    /// set the limit and default that the tests at 301 and 243 expect.
    /// </summary>
    static readonly TableResources Descriptions = new TableResources(new Hashtable
    {
        { "Flow", "DoubleMinmax,,,,2,0.01,0,10,1,ReadWrite" },
        { "Mode", "StringList,,,Isocratic,Gradient,,0,ReadWrite" },
        { "Purge", "Bool,,,False,ReadWrite" },
        { "Comment", "String,,,,ReadWrite" },
        { "Steps", "IntMinmax,,,,0,0,10,3,ReadWrite" },
    });

    /// <summary>
    /// Loads only the empty table, so the pump's configuration exposes no settings through
    /// descriptions.
    /// </summary>
    public class PumpConfigManager : UCPropertiyManager<PumpConfig>
    {
        protected override void LoadPropertyDescriptionSimpleType() { LoadDescriptions(Empty); }
    }

    /// <summary>Simple settings from descriptions, plus the struct "Limit" (Max, Min) as modules add complex types.</summary>
    public class PumpMethodManager : UCPropertiyManager<PumpMethod>
    {
        /// <summary>
        /// The one description of the struct, with double members "Max" and "Min". GetDescription,
        /// GetDescriptions and the resolvers all hand out this same instance.
        /// </summary>
        static readonly IUCKeyIdentificationCollection Limit = DataFactory.CreateKeyIdentificationCollection("Limit", "Limit",
            new List<IUCKeyIdentification> { new KeyValueDouble_Identification("Max", 0, "Max"), new KeyValueDouble_Identification("Min", 0, "Min") });

        /// <summary>
        /// Loads the Mode choice names and then the simple descriptions; none of this covers
        /// "Limit".
        /// </summary>
        protected override void LoadPropertyDescriptionSimpleType() { LoadNamedStrings(Names); LoadDescriptions(Descriptions); }
        /// <summary>
        /// Only the exact ID "Limit" is answered here. Dotted member IDs such as "Limit.Max" go to
        /// the base.
        /// </summary>
        public override IUCKeyIdentification GetDescription(string id) { return id == "Limit" ? Limit : base.GetDescription(id); }
        /// <summary>
        /// Appends Limit to whatever the base lists for the category, so listings show the struct
        /// after the simple settings; the resolver test at 282 sees it as Limit.Max and Limit.Min.
        /// </summary>
        public override IUCKeyIdentification[] GetDescriptions(string category) { return base.GetDescriptions(category).Concat(new[] { Limit }).ToArray(); }
        /// <summary>
        /// Both checks accept "Limit" outright, so Max and Min are never range-checked.
        /// </summary>
        public override IUCResourceResult CheckResource(string id) { return id == "Limit" ? UCResourceResult.OK : base.CheckResource(id); }
        public override IUCResourceResult CheckSetValue(PumpMethod dst, IUCKeyValue value) { return value.ID == "Limit" ? UCResourceResult.OK : base.CheckSetValue(dst, value); }
        /// <summary>
        /// The base copies the described settings; the two Limit fields are copied afterwards,
        /// because only this override knows about them.
        /// </summary>
        public override void SetPropertyValue(PumpMethod dst, PumpMethod src)
        {
            base.SetPropertyValue(dst, src);
            dst.LimitMax = src.LimitMax;
            dst.LimitMin = src.LimitMin;
        }
        /// <summary>
        /// Builds a new collection on each call from the current field values, so changing the
        /// returned value leaves src as it was.
        /// </summary>
        public override IUCResourceResult GetValue(PumpMethod src, string id, out IUCKeyValue value)
        {
            if (id != "Limit") return base.GetValue(src, id, out value);
            var limit = new KeyValueCollection { ID = "Limit" };
            limit.Add(new KeyValueDouble { ID = "Max", Value = src.LimitMax });
            limit.Add(new KeyValueDouble { ID = "Min", Value = src.LimitMin });
            value = limit;
            return UCResourceResult.OK;
        }
        /// <summary>
        /// Casts the value to a collection and reads both members. A value that is not a collection
        /// throws InvalidCastException, and a collection without "Max" or "Min" makes First throw
        /// InvalidOperationException.
        /// </summary>
        public override IUCResourceResult SetValue(PumpMethod dst, IUCKeyValue value)
        {
            if (value.ID != "Limit") return base.SetValue(dst, value);
            var entries = ((IUCKeyValueCollection)value).Entries;
            dst.LimitMax = ((IUCKeyValueDouble)entries.First(e => e.ID == "Max")).Value;
            dst.LimitMin = ((IUCKeyValueDouble)entries.First(e => e.ID == "Min")).Value;
            return UCResourceResult.OK;
        }
    }

    /// <summary>
    /// The report holds only Flow and Mode, in that order; the report resolver test at 290 expects
    /// exactly these IDs. Flow is formatted with the invariant culture, so 1.5 reads "1.5" under
    /// any locale.
    /// </summary>
    public class PumpReportManager : UCReportManagerBase<PumpMethod, PumpMethodManager>
    {
        public override ReportData CreateReportData(PumpMethod data)
        {
            var report = new ReportData("Pump", "Pump", "Pump");
            report.Add(new ParameterData("Flow", data.Flow.ToString(CultureInfo.InvariantCulture), Names));
            report.Add(new ParameterData("Mode", data.Mode.ToString(), Names));
            return report;
        }
    }

    public class PumpMethodResources : UCResources<PumpMethod, PumpMethodManager> { }

    /// <summary>
    /// Ties the config and method managers, the report manager and the method resources into one
    /// module interface.
    /// </summary>
    public class PumpProcessIF : UCProcessIFBase<PumpConfig, PumpMethod, PumpConfigManager, PumpMethodManager, PumpReportManager>
    {
        readonly PumpMethodResources _methodResources = new PumpMethodResources();

        public PumpProcessIF()
        {
            // The resources share the module's method manager, so resource reads see the same
            // descriptions, including "Limit".
            _methodResources.PropertyManager = _propManager;
            // The module gets a configuration as soon as it is created, before any method is set.
            SetConfigSettings("<PumpConfig><Model>LC-20AD</Model></PumpConfig>");
        }
        /// <summary>
        /// Reloads the method descriptions each time the configuration changes.
        /// </summary>
        protected override void OnConfigDataChanged() { _propManager.LoadPropertyDescription(); }
        /// <summary>
        /// Points the resources at the current method data, so reads through MethodResources see
        /// the latest method.
        /// </summary>
        protected override void OnMethodDataChanged() { _methodResources.DataSource = _methodData; }
        protected override IUCResources MethodResources { get { return _methodResources; } }
    }

    /// <summary>Another editor page of the same module: it only hands out its own settings.</summary>
    class MethodPage : IUCUIMethodBase
    {
        /// <summary>
        /// Handed back unchanged by GetMethodSettings. An empty string stands for a page that has
        /// no settings of its own (test at 354).
        /// </summary>
        public string Settings;
        /// <summary>
        /// The event accessors are empty, so any subscription is dropped and no event is ever
        /// raised.
        /// </summary>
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

    // A module's settings as the configuration hands them over.
    class Device : IDeviceSettings
    {
        /// <summary>
        /// ModuleID returns UnitID, so a Device("LCPUMP", 1) matches ModuleUniqueID("LCPUMP", 1).
        /// </summary>
        public Device(string unitID, int deviceOrder) { UnitID = unitID; DeviceOrder = deviceOrder; }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get { return UnitID; } }
        public string UnitID { get; private set; }
        public int DeviceOrder { get; private set; }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public List<ISignalSettings> SignalSettingsList { get; set; }
        public XElement ToXElement() { return new XElement("Device"); }
        /// <summary>
        /// Reports success and hands back this same instance.
        /// </summary>
        public bool TryCreateChanged(XElement device, out IDeviceSettings created, Dictionary<string, string> compatibleModuleID) { created = this; return true; }
    }

    /// <summary>A module's own converter that refuses its input.</summary>
    class Refusing : IPropertyConverter
    {
        public string ConverterID { get { return "Refusing"; } }
        /// <summary>
        /// Claims the DDK ID "LCPUMP1.Steps", so ConverterCollection gives it the Steps values in
        /// the test at 370.
        /// </summary>
        public List<string> GetTargetPropertyIDs() { return new List<string> { "LCPUMP1.Steps" }; }
        /// <summary>
        /// Refuses every batch, whatever it contains.
        /// </summary>
        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues) { return ConvertResult.InvalidValue(); }
    }

    // ---- the property map beside the driver, as the module packages ship it ----

    const string MapFile = "DataConverterTests_PumpMap.xml";

    /// <summary>
    /// The factory is given only MapFile, so the file is written next to the XMLStore assembly,
    /// where the factory is expected to find it by that name.
    /// </summary>
    static string MapPath { get { return Path.Combine(Path.GetDirectoryName(typeof(XMLStore).Assembly.Location), MapFile); } }

    /// <summary>
    /// Builds one map entry that ties a module ID and a DDK name to a UC ID. Nothing is escaped, so
    /// all three arguments must already be valid XML text.
    /// </summary>
    static string Entry(string module, string ddkName, string ucID)
    {
        return "<PropertyIDMap><ModuleID>" + module + "</ModuleID><DDKName>" + ddkName + "</DDKName><UCID>" + ucID + "</UCID></PropertyIDMap>";
    }

    /// <summary>
    /// Maps Flow, Mode, PurgeOn→Purge, Comment and PMax→Limit.Max for the pump, plus one oven
    /// entry. Steps and Limit.Min have no entry, so they stay unmapped, and the LCOVEN entry tests
    /// that other modules are filtered out.
    /// </summary>
    public ChromeleonLCDriverDataConverterTests()
    {
        File.WriteAllText(MapPath, "<ArrayOfPropertyIDMap>" +
            Entry("LCPUMP", "Flow", "Flow") + Entry("LCPUMP", "Mode", "Mode") + Entry("LCPUMP", "PurgeOn", "Purge") +
            Entry("LCPUMP", "Comment", "Comment") + Entry("LCPUMP", "PMax", "Limit.Max") + Entry("LCOVEN", "Temp", "Temp") +
            "</ArrayOfPropertyIDMap>");
    }

    public void Dispose()
    {
        File.Delete(MapPath);
    }

    /// <summary>
    /// Unit "LCPUMP" with order 1, so this pump's DDK IDs start with "LCPUMP1.".
    /// </summary>
    static readonly IDeviceSettings Pump = new Device("LCPUMP", 1);

    static MethodConverter Converter(PumpProcessIF module)
    {
        return new MethodConverter(module, new MapConverterFactory(MapFile, new DefaultEnumValueTableFactory()),
            new DefaultIDResolverForKeyValue(), new DefaultPropertyValueInternalToXML(), new DefaultPropertyValueFactoryUC());
    }

    /// <summary>
    /// Starts from the module's default method, so settings that are not passed here, such as Steps
    /// and LimitMin, keep their defaults. The bool is written in lowercase and the numbers use the
    /// invariant culture.
    /// </summary>
    static string Method(double flow, PumpMode mode, bool purge, string comment, double limitMax)
    {
        var module = new PumpProcessIF();
        string xml;
        module.GetDefaultMethodSettings(out xml);
        var method = XElement.Parse(xml);
        method.Element("Flow").Value = flow.ToString(CultureInfo.InvariantCulture);
        method.Element("Mode").Value = mode.ToString();
        method.Element("Purge").Value = purge ? "true" : "false";
        method.Element("Comment").Value = comment;
        method.Element("LimitMax").Value = limitMax.ToString(CultureInfo.InvariantCulture);
        return method.ToString();
    }

    static object Value(IPropertyValueInternal value)
    {
        return new PropertyValueToPrimitiveValue().GetPrimitiveValue(value);
    }

    /// <summary>
    /// Throws NullReferenceException if the element is absent, because Element then returns null.
    /// </summary>
    static string Read(string methodXml, string element)
    {
        return XElement.Parse(methodXml).Element(element).Value;
    }

    // ---- jobs ----

    [Fact]
    public void AMethodIsStoredAsDdkValuesAndRebuiltFromThem()
    {
        List<IPropertyValueInternal> ddkValues;
        // Store turns each mapped UC setting into a DDK value named unit+order+DDK name. Steps and
        // Limit.Min are not mapped, and the oven entry belongs to another unit, so neither
        // produces a value.
        Converter(new PumpProcessIF()).Store(Pump, Method(2.5, PumpMode.Gradient, true, "run A", 30), new RelatedValueFactory(new ModuleUniqueID("LCPUMP", 1)), out ddkValues);

        var byID = ddkValues.ToDictionary(v => v.ID);
        // The IDs are sorted before comparing, so the assertion does not depend on the order of
        // Store's output.
        Assert.Equal(new[] { "LCPUMP1.Comment", "LCPUMP1.Flow", "LCPUMP1.Mode", "LCPUMP1.PMax", "LCPUMP1.PurgeOn" }, byID.Keys.OrderBy(k => k));
        int mode;
        Assert.True(byID["LCPUMP1.Mode"].TryGetValue(out mode));
        Assert.Equal(1, mode);                                   // the module's "Gradient" is choice 1 on the DDK side
        Assert.Equal(2.5, Value(byID["LCPUMP1.Flow"]));

        string rebuilt;
        var other = new PumpProcessIF();
        // The rebuild runs on a new module, so the rebuilt values can only come from ddkValues and
        // not from state left in the first module.
        Converter(other).ConvertAndCreate(Pump, ddkValues, new LCDriverLogger(this, "LC"), out rebuilt);

        Assert.Equal("2.5", Read(rebuilt, "Flow"));
        Assert.Equal("Gradient", Read(rebuilt, "Mode"));
        Assert.Equal("true", Read(rebuilt, "Purge"));
        Assert.Equal("run A", Read(rebuilt, "Comment"));
        // Limit.Max came back through the struct path and lands in the flat LimitMax element.
        Assert.Equal("30", Read(rebuilt, "LimitMax"));
        Assert.Equal("3", Read(rebuilt, "Steps"));               // not mapped: the module's default
    }

    [Fact]
    public void TheMapFactoryBuildsConvertersOnlyForTheDevicesUnitAndTheAskedIDs()
    {
        var factory = new MapConverterFactory(MapFile, new DefaultEnumValueTableFactory());
        var secondPump = new Device("LCPUMP", 2);

        // For unit LCPUMP order 2, with Flow, Temp and Purge asked: Temp is only mapped for LCOVEN
        // and is dropped, and Purge becomes PurgeOn. GetDDKID(2) then gives the "LCPUMP2." prefix.
        var entries = factory.CreateUCtoDDKIDConverters(new ModuleUniqueID("LCPUMP", 2), new List<string> { "Flow", "Temp", "Purge" });
        // Of the two DDK IDs asked, only "LCPUMP2.PurgeOn" gets a converter; the timed
        // "@Time.Flow" ID gets none here.
        var toUC = factory.CreateDDKtoUCConverters(secondPump, new List<string> { "LCPUMP2.PurgeOn", "LCPUMP2.@Time.Flow" }, new PumpProcessIF());

        Assert.Equal(new[] { "LCPUMP2.Flow", "LCPUMP2.PurgeOn" }, entries.Select(e => e.GetDDKID(2)));
        // The single converter is a plain ID change from the DDK ID to the UC ID "Purge".
        var only = Assert.IsType<ChangeIDConverter>(Assert.Single(toUC));
        Assert.Equal("LCPUMP2.PurgeOn", only.TargetID);
        Assert.Equal("Purge", only.ResultID);
    }

    [Fact]
    public void TheKeyValueResolverListsTheModulesMethodSettingsWithStructMembersDotted()
    {
        // The IDs come from the method descriptions, and the struct's members are given dotted.
        // Only the set is checked, not the order.
        var ids = new DefaultIDResolverForKeyValue().CreatePropertyValueIDs(Pump, new PumpProcessIF());

        Assert.Equal(new[] { "Comment", "Flow", "Limit.Max", "Limit.Min", "Mode", "Purge", "Steps" }, ids.OrderBy(i => i));
    }

    [Fact]
    public void TheReportResolverListsTheParametersOfTheModulesReport()
    {
        var module = new PumpProcessIF();
        module.SetMethodSettings(Method(1.5, PumpMode.Isocratic, false, "x", 0));

        // The IDs are taken from the parameters of the module's report, in report order.
        var ids = new DefaultIDResplverForKeyValueReport("LC").CreatePropertyValueIDs(Pump, module);

        Assert.Equal(new[] { "Flow", "Mode" }, ids);
    }

    [Fact]
    public void ValuesAreWrittenOverTheDefaultMethodAndRefusedOnesKeepTheDefault()
    {
        // Flow 99 is above its limit and is refused. The timed ID "@UCTime.Steps" (time 0, value
        // 7) resolves to Steps. The text "2" is accepted for the double member Limit.Min.
        var values = new List<IPropertyValueInternal>
        {
            new PropertyValue<double>("Flow", 99.0),             // above the module's limit of 10
            new PropertyValue<int>("@UCTime.Steps", 0, 7),       // a time program ID names the same setting
            new PropertyValue<string>("Limit.Min", "2"),          // member of a struct, as text
        };

        // GetMethodXML starts from the default method and writes each accepted value over it.
        var xml = new DefaultPropertyValueInternalToXML().GetMethodXML(Pump, new PumpProcessIF(), values, new LCDriverLogger(this, "LC"));

        // The refused Flow keeps the default "1", and Mode, which was not given, stays at the
        // default Isocratic.
        Assert.Equal("1", Read(xml, "Flow"));
        Assert.Equal("7", Read(xml, "Steps"));
        Assert.Equal("2", Read(xml, "LimitMin"));
        Assert.Equal("Isocratic", Read(xml, "Mode"));
    }

    // ---- rules ----

    [Fact]
    public void ReadingAnotherMethodLeavesTheModuleWithItsOwn()
    {
        var module = new PumpProcessIF();
        module.SetMethodSettings(Method(4, PumpMode.Isocratic, false, "mine", 0));

        // The values are read from the XML passed in, not from the module's own method.
        // "Limit.Nothing" and "Unknown" give no value, and the rest keep the order in which they
        // were asked.
        var values = new DefaultPropertyValueFactoryUC().CreateByResources(new ModuleUniqueID("LCPUMP", 1), module,
            Method(6, PumpMode.Gradient, true, "theirs", 12), new List<string> { "Flow", "Mode", "Limit.Max", "Limit.Nothing", "Unknown" });

        Assert.Equal(new object[] { 6.0, "Gradient", 12.0 }, values.Select(Value));
        Assert.Equal("Limit.Max", values[2].ID);
        string own;
        module.GetMethodSettings(out own);
        // The module's own Flow of 4 is untouched after reading the other method through it.
        Assert.Equal("4", Read(own, "Flow"));
    }

    [Fact]
    public void AnEmptyTextTravelsAsBlankTextAndComesBackEmpty()
    {
        var text = (IUCKeyValueString)DataFactory.CreateKeyValueString();
        text.ID = "Comment";
        text.Value = "";

        // An empty string is stored as the text "BlankText", with the time 2.0 given here.
        var stored = new DefaultPropertyValueFactoryUC().CreateByKeyValue(text, 2.0);
        text.Value = "other";
        // UpdateKeyValue turns "BlankText" back into an empty string, overwrites "other" and
        // reports true.
        bool updated = new DefaultPropertyValueInternalToXML().UpdateKeyValue(text, stored);

        Assert.Equal("BlankText", Value(stored));
        Assert.Equal(2.0, stored.Time);
        Assert.True(updated);
        Assert.Equal("", text.Value);
    }

    [Fact]
    public void OtherPagesGiveTheirValuesAndAPageWithoutSettingsIsSkipped()
    {
        var module = new PumpProcessIF();
        module.SetMethodSettings(Method(4, PumpMode.Isocratic, false, "mine", 0));
        var uid = new ModuleUniqueID("LCPUMP", 1);
        var related = new RelatedValueFactory(uid);
        // Each getter reads its page's settings for the listed IDs. The first page has Flow 8 and
        // Purge true.
        related.Add(new MethodUIValueGetter(uid, new MethodPage { Settings = Method(8, PumpMode.Gradient, true, "page", 0) }, module), new List<string> { "Flow", "Purge" });
        // This page's settings are an empty string, so Mode gives no value and is left out, not
        // failed.
        related.Add(new MethodUIValueGetter(uid, new MethodPage { Settings = "" }, module), new List<string> { "Mode" });

        var values = related.CreatePropertyValue(new DefaultPropertyValueFactoryUC());

        Assert.Equal(new[] { "Flow", "Purge" }, values.Select(v => v.ID));
        // Purge true arrives as 1.0, because the primitive read tries a number before a bool.
        Assert.Equal(new object[] { 8.0, 1.0 }, values.Select(Value));   // a bool reads as a number first
    }

    [Fact]
    public void ARefusingConverterGivesNothingWhileTheOthersStillConvert()
    {
        // Table between the Mode choice names and the DDK integers: Isocratic 0, Gradient 1.
        var modes = new EnumValueTableStringInt("Mode", new Dictionary<string, int> { { "Isocratic", 0 }, { "Gradient", 1 } });
        // Two converters share the target "LCPUMP1.Flow", and the Refusing one takes Steps.
        var collection = new ConverterCollection(new List<IPropertyConverter>
        {
            new Refusing(),
            new ChangeIDConverter("LCPUMP1.Mode", "LCPUMP1.Mode", "Mode", modes, true),
            new ChangeIDConverter("LCPUMP1.Flow", "LCPUMP1.Flow", "Flow", null, true),
            new ChangeIDConverter("LCPUMP1.Flow", "LCPUMP1.Flow", "FlowCopy", null, true),
        });

        // Steps goes to the refusing converter and yields nothing. Mode 1 becomes "Gradient". Flow
        // 0.5 is converted by both Flow converters. Results follow the converter order.
        var result = collection.ConvertDDKtoUC(new List<IPropertyValueInternal>
        {
            new PropertyValue<int>("LCPUMP1.Steps", 4),
            new PropertyValue<int>("LCPUMP1.Mode", 1),
            new PropertyValue<int>("LCPUMP1.Mode", 9),            // no such choice: dropped
            new PropertyValue<double>("LCPUMP1.Flow", 0.5),
        });

        Assert.Equal(new[] { "Mode", "Flow", "FlowCopy" }, result.GetConverted().Select(v => v.ID));
        Assert.Equal("Gradient", Value(result.GetConverted()[0]));
    }

    [Fact]
    public void AnIdConverterRefusesABatchHoldingAnotherID()
    {
        var converter = new ChangeIDConverter("Flow", "Flow", "LCPUMP1.Flow", null, false);

        // The batch holds "Mode" beside the target "Flow", so the whole batch is refused and even
        // Flow gives nothing.
        var result = converter.ConvertValues(new List<IPropertyValueInternal> { new PropertyValue<double>("Flow", 1), new PropertyValue<double>("Mode", 1) }, new List<IPropertyValueInternal>());

        Assert.False(result.IsOK());
        Assert.Empty(result.GetConverted());
    }

    [Fact]
    public void ValueTablesMapBothWaysAndGiveNothingOutsideTheTable()
    {
        // The bool picks the direction: false maps a key to its value, true maps a value back to
        // its key.
        var wavelengths = new EnumValueTableIntDouble("W", new Dictionary<int, double> { { 0, 254.0 }, { 1, 280.5 } });
        var ranges = new EnumValueTableIntInt("R", new Dictionary<int, int> { { 0, 10 }, { 1, 20 } });

        Assert.Equal(280.5, Value(wavelengths.CreateValueChanged(new PropertyValue<int>("W", 1), false)));
        Assert.Equal(0.0, Value(wavelengths.CreateValueChanged(new PropertyValue<double>("W", 254.0), true)));
        // 254.1 has no exact match in the table, so the result is null.
        Assert.Null(wavelengths.CreateValueChanged(new PropertyValue<double>("W", 254.1), true));
        Assert.Equal(20.0, Value(ranges.CreateValueChanged(new PropertyValue<int>("R", 1), false)));
        Assert.Equal(1.0, Value(ranges.CreateValueChanged(new PropertyValue<int>("R", 20), true)));
        // Key 2 is not in the table, so the forward direction gives null.
        Assert.Null(ranges.CreateValueChanged(new PropertyValue<int>("R", 2), false));
        Assert.Null(new EnumValueTableStringInt("M", new Dictionary<string, int> { { "A", 0 } }).CreateValueChanged(new PropertyValue<string>("M", "B"), false));
    }

    [Fact]
    public void ValuesReadAsOtherNumberTypesButNotFromText()
    {
        int i;
        bool b;
        double d;

        // A double reads as an int by rounding: 2.5 gives 2, and 3.5 gives 4.
        Assert.True(new PropertyValue<double>("F", 2.5).TryGetValue(out i));
        Assert.Equal(2, i);                                        // rounds half to even
        Assert.True(new PropertyValue<double>("F", 3.5).TryGetValue(out i));
        Assert.Equal(4, i);
        // 1e12 is beyond the int range, so the read fails.
        Assert.False(new PropertyValue<double>("F", 1e12).TryGetValue(out i));
        // An int reads as a bool; 0 gives false.
        Assert.True(new PropertyValue<int>("F", 0).TryGetValue(out b));
        Assert.False(b);
        // Text is never parsed into a number.
        Assert.False(new PropertyValue<string>("F", "1.5").TryGetValue(out d));
        Assert.Null(Value(new PropertyValue<DateTime>("F", DateTime.MinValue)));
    }

    [Fact]
    public void ATimedValueKeepsItsTimeThroughChangesAndInItsXml()
    {
        // A timed value: ID with "@Time", time 1.5, int value 4.
        var timed = new PropertyValue<int>("LCPUMP1.@Time.Steps", 1.5, 4);

        // Changing the ID and then the value keeps the time. The double 2.0 changes the value's
        // type, so the XML names PropertyValue_Double.
        var changed = timed.CreateIDChanged("Steps").CreateValueChanged(2.0);
        double time;
        var element = ((IXElementFactory)changed).CreateXElement();

        Assert.True(changed.TryGetTime(out time));
        Assert.Equal(1.5, time);
        Assert.Equal("Steps", (string)element.Element("ID"));
        Assert.Equal("true", (string)element.Element("IsTimeStep"));
        Assert.Equal("PropertyValue_Double", (string)element.Element("Type"));
        // A value created without a time has none after an ID change either.
        Assert.False(new PropertyValue<int>("Steps", 4).CreateIDChanged("X").TryGetTime(out time));
    }

    [Fact]
    public void DdkIdsCarryUnitOrderTimeAndSignalAndAreTakenApartAgain()
    {
        // Arguments are unit, order, signal, name and timed. The ID is written as unit+order, then
        // "@Time", then "@Signal#" plus the signal, then the name. CreatePropertyName takes these
        // parts apart again.
        string id = PropertyIDCreator.CreateDDKID("LCPDA", 2, "3", "Wavelength", true);
        string unit, signal, name;
        PropertyIDCreator.CreatePropertyName(id, out unit, out signal, out name);

        Assert.Equal("LCPDA2.@Time.@Signal#3.Wavelength", id);
        Assert.Equal(new[] { "LCPDA2", "3", "Wavelength" }, new[] { unit, signal, name });
        // CreateTimeInsertedIfNeed inserts "@Time" after the unit and leaves an ID that already
        // has it unchanged.
        Assert.Equal("LCPDA2.@Time.Flow", PropertyIDCreator.CreateTimeInsertedIfNeed("LCPDA2.Flow"));
        Assert.Equal("LCPDA2.@Time.Flow", PropertyIDCreator.CreateTimeInsertedIfNeed("LCPDA2.@Time.Flow"));
        Assert.Equal("@Time.Flow", PropertyIDCreator.CreatePropertyNameWithTime("LCPDA2.@Time.Flow"));
        // An ID without a unit prefix gives null.
        Assert.Null(PropertyIDCreator.CreatePropertyNameWithTime("Flow"));
        // UC-side time IDs use "@UCTime", and CreateKeyValueID strips it; an ID without it is
        // returned as is.
        Assert.Equal("@UCTime.Flow", PropertyIDCreator.CreateUCID("Flow", true));
        Assert.Equal("Flow", PropertyIDCreator.CreateKeyValueID("@UCTime.Flow"));
        Assert.Equal("Flow", PropertyIDCreator.CreateKeyValueID("Flow"));
    }

    [Fact]
    public void StrictIdsGiveBackTheirDdkKeyEvenWithDots()
    {
        var strict = new DDKKeyToStrictID();

        // The result carries "@Time" even though false is passed, and the key's own dot is kept.
        string timed = strict.ToStrictDDKID(Pump, "Pump.Flow", false);

        Assert.Equal("LCPUMP1.@Time.Pump.Flow", timed);
        // ToDDKKey removes the unit and "@Time" but keeps the dot inside "Pump.Flow", for both
        // values of the flag.
        Assert.Equal("Pump.Flow", strict.ToDDKKey(timed));
        Assert.Equal("Pump.Flow", strict.ToDDKKey(strict.ToStrictDDKID(Pump, "Pump.Flow", true)));
        // A key without a unit prefix comes back unchanged.
        Assert.Equal("Flow", strict.ToDDKKey("Flow"));
    }

    [Fact]
    public void TheDefaultInjectAlwaysGivesATimedInjectOfOne()
    {
        // No input values at all: the converter still produces one value.
        var result = new UCtoDDK_DefaultInject(new ModuleUniqueID("LCSIL", 1)).ConvertValues(new List<IPropertyValueInternal>(), new List<IPropertyValueInternal>());

        var inject = Assert.Single(result.GetConverted());
        double time;
        Assert.Equal("LCSIL1.Inject", inject.ID);
        Assert.True(inject.TryGetTime(out time));
        // The single value is "LCSIL1.Inject" with a time and the value 1.
        Assert.Equal(1.0, Value(inject));
    }

    [Fact]
    public void AMissingMapFileGivesNoConverters()
    {
        var factory = new MapConverterFactory("NoSuchMap.xml", new DefaultEnumValueTableFactory());

        // A missing map file gives an empty list, not an exception.
        Assert.Empty(factory.CreateUCtoDDKConverters(Pump, new List<string> { "Flow" }, new PumpProcessIF()));
    }
}
