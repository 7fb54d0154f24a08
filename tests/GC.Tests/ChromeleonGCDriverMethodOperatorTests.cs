/*
 * Drives a GC module's method through the driver's method converter and validators, end to end.
 * GCMethod holds three settings, and GCModule exposes them both as method XML and as "method" key
 * value resources. The constructor writes a property map that ties each setting to a data system
 * name, and Dispose deletes it. Factory() assembles the map converter, ID resolver and default
 * parts the same way for every test. Method() builds method XML with chosen values, and Read()
 * loads XML into a fresh module to check what a rebuilt method holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.MethodOperator;
using Calvetix.GCGenericData;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Xunit;

// The map file is read through XMLStore and the converter logs through DriverLogger: both use NLog's
// process-wide configuration.
[Collection("GC NLog configuration")]
public class ChromeleonGCDriverMethodOperatorTests : IDisposable
{
    // ---- a GC module's method side, joined as the GC modules join it: generic data + key value resources ----

    public enum EInjMode { Split, Splitless }

    /// <summary>
    /// Returns the enum value itself as its display name, so InjMode's choices read "Split" and
    /// "Splitless" and the tests can set and read them as those strings.
    /// </summary>
    public class Names : IEnumResourceProvider
    {
        public string Get(string enumName, string enumValue) { return enumValue; }
    }

    public class GCMethod : StructDataBase<GCMethod>
    {
        public DoubleData ColumnTemp { get; private set; }
        public EnumDataSimple<EInjMode> InjMode { get; private set; }
        public IntData HoldTime { get; private set; }

        public GCMethod() : base("GCMethod", "Method", true, false)
        {
            // ColumnTemp starts at 50 and takes 0 to 450 in steps of 0.1; the pre-validator test
            // later passes a value far outside this range.
            ColumnTemp = new DoubleData("ColumnTemp", "Column temperature", 50, "C", 0, 450, 0.1, true, false);
            InjMode = new EnumDataSimple<EInjMode>("InjMode", "Injection mode", EInjMode.Split,
                new List<EInjMode> { EInjMode.Split, EInjMode.Splitless }, new Names(), true, false);
            // Method() never sets HoldTime, so every method it builds keeps 5 here, and Store
            // still yields a value for Oven.Hold from it.
            HoldTime = new IntData("HoldTime", "Hold time", 5, "min", 0, 100, 1, true, false);
        }
    }

    /// <summary>The module's process IF with method settings: "method" resources over its data.</summary>
    public class GCModule : IUCProcessIFMethod, IUCResourcesProvider
    {
        public readonly GCMethod Data = new GCMethod();
        /// <summary>
        /// Both events accept and drop every handler, so nothing the module raises reaches a
        /// subscriber.
        /// </summary>
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }

        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the "method" identifier yields resources: a new UCResources over the same Data
            // each call, so values set through it show up in GetMethodSettings.
            resources = identifier == "method" ? new UCResources(new DefaultValueConverter(), Data) : null;
        }
        public void GetMethodSettings(out string xml) { xml = Data.GetXmlValue(); }
        public void SetMethodSettings(string xml) { Data.UpdateByXML(xml); }
        public void GetDefaultMethodSettings(out string xml) { xml = Data.GetDefaultXmlValue(); }
        /// <summary>
        /// The remaining members throw NotSupportedException, so any call to them fails the test.
        /// </summary>
        public bool ValidateEntireMethod() { throw new NotSupportedException(); }
        public void SetConfigSettings(string xml) { throw new NotSupportedException(); }
        public bool IsOKToExit(string status, out string whyNot) { throw new NotSupportedException(); }
        public double GetDeviceMaximumRunTime() { throw new NotSupportedException(); }
    }

    /// <summary>A module without method settings (e.g. one that only takes a configuration).</summary>
    public class ConfigOnlyModule : IUCProcessIFBase
    {
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public void SetConfigSettings(string xml) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = ""; return true; }
        public double GetDeviceMaximumRunTime() { return 0; }
    }

    // ---- the property map beside the driver, the device as the instrument configuration gives it ----

    const string MapFile = "MethodOperatorTests_GCMap.xml";

    /// <summary>
    /// The map file is written beside the assembly that holds XMLStore, while MapConverterFactory
    /// receives only the bare name MapFile.
    /// </summary>
    static string MapPath { get { return Path.Combine(Path.GetDirectoryName(typeof(XMLStore).Assembly.Location), MapFile); } }

    static string Entry(string ddkName, string ucID)
    {
        // One map row for module GC: DDKName is the data system name and UCID the module key, for
        // example Oven.Temperature to ColumnTemp.
        return "<PropertyIDMap><ModuleID>GC</ModuleID><DDKName>" + ddkName + "</DDKName><UCID>" + ucID + "</UCID></PropertyIDMap>";
    }

    public ChromeleonGCDriverMethodOperatorTests()
    {
        // xUnit creates a new instance for each test, so every test starts with a freshly written
        // map of the three settings.
        File.WriteAllText(MapPath, "<ArrayOfPropertyIDMap>" +
            Entry("Oven.Temperature", "ColumnTemp") + Entry("Inj.Mode", "InjMode") + Entry("Oven.Hold", "HoldTime") +
            "</ArrayOfPropertyIDMap>");
    }

    public void Dispose()
    {
        File.Delete(MapPath);
    }

    /// <summary>
    /// "GCSystem" is the name validation messages use, while the IDs Store produces carry GC1 from
    /// the ModuleUniqueID given to RelatedValueFactory.
    /// </summary>
    static readonly IDeviceSettings GC = new DeviceSettings("GCSystem", "GC", "GC", "", "", "", new List<SignalSettings>(), null, 1);

    /// <summary>The factory as a GC family builds it (like 060's HS20 factory): the map converters and the default parts.</summary>
    static MethodConverterValidatorFactory Factory()
    {
        // The same resolver and map instances are handed to both the converter side and the
        // validator factory.
        var map = new MapConverterFactory(MapFile, new EnumValueTableFactory());
        var resolver = new DefaultIDResolverForKeyValue();
        return new MethodConverterValidatorFactory(map, resolver, new DefaultPropertyValueInternalToXML(), new DefaultPropertyValueFactoryUC(),
            new DefaultValidatorFactory(resolver, map, new Dictionary<string, List<string>>()));
    }

    static string Method(double columnTemp, string injMode)
    {
        var data = new GCMethod();
        IUCResourceResult[] results;
        // Assert.True fails the test if either key is rejected; HoldTime keeps its default of 5.
        Assert.True(new UCResources(new DefaultValueConverter(), data).SetResourceProperties(
            new IUCKeyValue[] { new UCKeyValueDouble("ColumnTemp", columnTemp), new UCKeyValueString("InjMode", injMode) }, false, out results));
        return data.GetXmlValue();
    }

    static object Read(string methodXml, string id)
    {
        var module = new GCModule();
        module.SetMethodSettings(methodXml);
        IUCResources resources;
        module.GetResourceInterface("method", out resources);
        IUCKeyValue value;
        resources.GetResourceProperty(id, out value);
        // Double values come back as double and anything else is cast to string, so only
        // ColumnTemp and InjMode are read this way.
        if (value is IUCKeyValueDouble) return ((IUCKeyValueDouble)value).Value;
        return ((IUCKeyValueString)value).Value;
    }

    static List<string> Messages(OverallValidateResult result)
    {
        // Flattens every error result's messages for its own DDK property IDs into one list, so a
        // test can compare the whole set at once.
        return result.GetErrorResultList().SelectMany(r => r.GetErrorMessageList(r.DDKPropertyIDs)).ToList();
    }

    // ---- job ----

    [Fact]
    public void TheFactorysConverterAndValidatorStoreCheckAndRebuildAModulesMethod()
    {
        var factory = Factory();
        var module = new GCModule();

        MethodConverter converter = factory.CreateConverter("Instrument", module);
        MethodValidator validator = factory.CreateValidator("Instrument", module);

        List<IPropertyValueInternal> ddkValues;
        // Store yields one value per map row, prefixed with GC1: 120.5 becomes
        // GC1.Oven.Temperature, Splitless becomes GC1.Inj.Mode, and the default hold time of 5
        // becomes GC1.Oven.Hold.
        StoreResult stored = converter.Store(GC, Method(120.5, "Splitless"), new RelatedValueFactory(new ModuleUniqueID("GC", 1)), out ddkValues);
        Assert.True(stored.IsSuccessed());
        // Sorting the IDs keeps the check independent of the order in which Store emits them.
        Assert.Equal(new[] { "GC1.Inj.Mode", "GC1.Oven.Hold", "GC1.Oven.Temperature" }, ddkValues.Select(v => v.ID).OrderBy(id => id));

        Assert.True(validator.Validate(GC, ddkValues).IsOK());
        // Dropping GC1.Oven.Hold leaves exactly one message, and it names the property by the
        // device name GCSystem rather than GC1.
        Assert.Equal(new[] { "GCSystem.Oven.Hold is missing." }, Messages(validator.Validate(GC, ddkValues.Where(v => v.ID != "GC1.Oven.Hold").ToList())));

        string rebuilt;
        // ConvertAndCreate goes the other way and builds method XML from the stored values;
        // reading it back shows that 120.5 and Splitless survive the round trip.
        Assert.True(converter.ConvertAndCreate(GC, ddkValues, new DriverLogger("MethodOperatorTests", "GC"), out rebuilt).IsSuccessed());
        Assert.Equal(120.5, Read(rebuilt, "ColumnTemp"));
        Assert.Equal("Splitless", Read(rebuilt, "InjMode"));
    }

    // ---- rules and error paths ----

    [Fact]
    public void OnlyAModuleWithMethodSettingsGetsAConverterAndTheOthersValidatorChecksNothing()
    {
        var factory = Factory();
        var configOnly = new ConfigOnlyModule();

        // A module without IUCProcessIFMethod, or no module at all, gets a null converter.
        Assert.Null(factory.CreateConverter("Instrument", configOnly));
        Assert.Null(factory.CreateConverter("Instrument", null));
        // The config-only module's validator accepts an empty list, while GCModule's rejects it
        // because all three mapped properties are absent.
        Assert.True(factory.CreateValidator("Instrument", configOnly).Validate(GC, new List<IPropertyValueInternal>()).IsOK());
        Assert.False(factory.CreateValidator("Instrument", new GCModule()).Validate(GC, new List<IPropertyValueInternal>()).IsOK());
    }

    [Fact]
    public void ThePreValidatorLetsEveryEditedValueThrough()
    {
        // 9999.0 is far above ColumnTemp's range of 0 to 450, yet the pre-validator reports OK
        // with no errors.
        var outOfRange = new DDKPropertyValueInternal(new PropertyValue<double>("GC1.Oven.Temperature", 9999.0), "GCSystem.Oven.Temperature", false);

        var result = Factory().CreatePreValidator().Validate(GC, new List<DDKPropertyValueInternal> { outOfRange });

        Assert.True(result.IsOK());
        Assert.Empty(result.GetErrorResultList());
    }

    [Fact]
    public void MissingPartsAreNotCheckedWhenBuiltSoValidationIsSkippedAndTheConverterFailsWhenRun()
    {
        // With every part null the factory still builds both objects; the validator passes an
        // empty list, and Store throws NullReferenceException only when it runs.
        var factory = new MethodConverterValidatorFactory(null, null, null, null, null);
        var module = new GCModule();

        MethodConverter converter = factory.CreateConverter("Instrument", module);
        MethodValidator validator = factory.CreateValidator("Instrument", module);

        Assert.True(validator.Validate(GC, new List<IPropertyValueInternal>()).IsOK());
        List<IPropertyValueInternal> ddkValues;
        Assert.Throws<NullReferenceException>(() => converter.Store(GC, Method(60, "Split"), new RelatedValueFactory(new ModuleUniqueID("GC", 1)), out ddkValues));
    }
}
