/*
 * Drives the HS20 converter and validator made by HS20MethodConverterValidatorFactory from end to
 * end. Config and Module build a demo-mode module whose default method XML Method edits by element
 * name. ToDriver stores that XML as driver property values, and ToMethod converts driver values
 * back into method XML. The static constructor runs before any fact, so the property map already
 * sits in the driver folder when a converter is made. Every fact builds its own module and
 * converter, so nothing is shared between facts except that copied map file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.HS20MethodOperator;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.GCDriver.HS20;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.UniversalControl.ResourceInterfaces;
using Xunit;

/// <summary>
/// The HS20 method operator (060) as the HS20 driver and editor use it: the factory's converter turns the HS20
/// module's method (its method XML) into the driver's property values through MethodPropertyMap.xml and back,
/// and its validator checks the driver's values with the sampler's custom validators.
/// </summary>
public class HS20MethodOperatorTests
{
    const string Unit = "SAMPLER";
    const string MapFile = "MethodPropertyMap.xml";

    /// <summary>
    /// Runs once, before the first fact of the class. The copy happens only when the driver folder
    /// has no map yet, so a map already there is kept. File.Copy throws if the shipped file is
    /// absent, which fails every fact.
    /// </summary>
    static HS20MethodOperatorTests()
    {
        // The part ships its map beside the build output; a shadow-copied driver reads it beside its own copy.
        string shipped = Path.Combine(Path.GetDirectoryName(new Uri(typeof(PathCreator).Assembly.CodeBase).LocalPath), MapFile);
        string driverFolderMap = PathCreator.GetUnderDriverFolder(MapFile);
        if (!File.Exists(driverFolderMap))
            File.Copy(shipped, driverFolderMap);
    }

    /// <summary>
    /// Device settings fixed to the SAMPLER unit and always enabled, in which only DeviceOrder
    /// varies. The IDs the converter returns carry the order after the unit, so order 2 yields
    /// names starting "SAMPLER2.". TryCreateChanged returns the same instance, and ToXElement
    /// returns an empty element.
    /// </summary>
    class Device : IDeviceSettings
    {
        public Device(int deviceOrder) { DeviceOrder = deviceOrder; }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get { return UnitID; } }
        public string UnitID { get { return Unit; } }
        public int DeviceOrder { get; private set; }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public List<ISignalSettings> SignalSettingsList { get; set; }
        public XElement ToXElement() { return new XElement("Device"); }
        public bool TryCreateChanged(XElement device, out IDeviceSettings created) { created = this; return true; }
    }

    /// <summary>
    /// Demo-mode configuration whose model and vent APC port decide which settings the converter
    /// offers. The model fact shows that Loop omits trap cooling and loop/trap mode, and that
    /// HS20APCPort.None omits the pressurizing gas pressure. UpdateMetaData follows the field
    /// updates and comes before the XML is taken.
    /// </summary>
    static HS20ConfigData Config(HS20InstType model = HS20InstType.Trap, HS20APCPort ventAPC = HS20APCPort.None)
    {
        var config = new HS20ConfigData(true);
        config.SerialNo.UpdateByStringValue("HS20-DEMO");
        config.IsDemoMode.UpdateByBoolValue(true);
        config.ModelType.Update(model);
        config.VentAPC.Update(ventAPC);
        config.AssociatedGC.UpdateByStringValue("GC-A");
        config.UpdateMetaData();
        return config;
    }

    static HS20ProcessIF Module(HS20ConfigData config)
    {
        // A fresh module on each call, so facts that need two models build two modules that share
        // no state.
        var module = new HS20ProcessIF();
        module.SetConfigSettings(config.GetXmlValue());
        return module;
    }

    /// <summary>The module's default method with the given settings changed, as the editor hands it in.</summary>
    static string Method(HS20ProcessIF module, params object[] idValues)
    {
        string xml;
        module.GetDefaultMethodSettings(out xml);
        XElement method = XElement.Parse(xml);
        // Arguments come as name/value pairs, so i steps by 2: ("OvenTemp", 120, "MHITimes", 3)
        // edits two elements.
        for (int i = 0; i < idValues.Length; i += 2)
        {
            // Single needs exactly one element of that name anywhere below the root, which also
            // reaches nested ones such as BatchData_GCReady, and it throws on none or on several.
            // Booleans are lowered because bool.ToString gives "False" while the method XML holds
            // "false".
            method.Descendants((string)idValues[i]).Single().Value = idValues[i + 1] is bool ? idValues[i + 1].ToString().ToLowerInvariant() : idValues[i + 1].ToString();
        }
        return method.ToString();
    }

    static List<IPropertyValueInternal> ToDriver(HS20ProcessIF module, string methodXml, int deviceOrder = 1)
    {
        MethodConverter converter = new HS20MethodConverterValidatorFactory().CreateConverter("HS20", module);
        List<IPropertyValueInternal> values;
        // The device and the related value factory get the same order, and the returned IDs are
        // prefixed with the unit and that order.
        StoreResult result = converter.Store(new Device(deviceOrder), methodXml,
            new RelatedValueFactory(new ModuleUniqueID(Unit, deviceOrder)), out values);
        // Both checks run, so a stored result that still lists any failed ID fails the fact.
        Assert.True(result.IsSuccessed());
        Assert.Empty(result.GetFailedIDs());
        return values;
    }

    static XElement ToMethod(HS20ProcessIF module, int deviceOrder, params IPropertyValueInternal[] driverValues)
    {
        MethodConverter converter = new HS20MethodConverterValidatorFactory().CreateConverter("HS20", module);
        string xml;
        StoreResult result = converter.ConvertAndCreate(new Device(deviceOrder), driverValues.ToList(), new DriverLogger(typeof(HS20MethodOperatorTests), "HS20"), out xml);
        Assert.True(result.IsSuccessed());
        return XElement.Parse(xml);
    }

    static T Value<T>(List<IPropertyValueInternal> values, string id)
    {
        // Single throws when the ID is missing or repeated, and TryGetValue<T> fails when the
        // value holds another type. The ID is passed as the assertion message so that the failing
        // setting is named.
        IPropertyValueInternal one = values.Single(v => v.ID == id);
        T value;
        Assert.True(one.TryGetValue<T>(out value), id);
        return value;
    }

    static List<string> Errors(OverallValidateResult result)
    {
        // Each error result gives messages for its own DDK property IDs. They are flattened into
        // one list, so a fact can count errors across all results.
        return result.GetErrorResultList().SelectMany(one => one.GetErrorMessageList(one.DDKPropertyIDs)).ToList();
    }

    // ---- jobs ----

    [Fact]
    public void TheModulesMethodBecomesTheDriversValuesThroughTheMapAndEndsWithAnInjectAndAWaitForReady()
    {
        HS20ProcessIF module = Module(Config());
        List<IPropertyValueInternal> values = ToDriver(module, Method(module,
            "OvenTemp", 120, "ValveTemp", 180, "TrapCoolingTemperature", -10, "ThermostaticTime", 12.5, "MHITimes", 3, "BatchData_GCReady", false));

        // The map renames settings: OvenTemp arrives as OvenTemperature.Nominal, ValveTemp as
        // SampleLineTemp.Nominal, ThermostaticTime as EquilibratingTime and MHITimes as
        // MultiInjCount.
        Assert.Equal(120.0, Value<double>(values, "SAMPLER1.OvenTemperature.Nominal"));
        Assert.Equal(180.0, Value<double>(values, "SAMPLER1.SampleLineTemp.Nominal"));
        Assert.Equal(-10.0, Value<double>(values, "SAMPLER1.TrapCoolingTemp.Nominal"));
        Assert.Equal(12.5, Value<double>(values, "SAMPLER1.EquilibratingTime"));
        Assert.Equal(3, Value<int>(values, "SAMPLER1.MultiInjCount"));
        Assert.False(Value<bool>(values, "SAMPLER1.GCReadyCheck"));
        // Take leaves out the two closing entries, because "Wait" carries no device prefix.
        Assert.All(values.Take(values.Count - 2), v => Assert.StartsWith("SAMPLER1.", v.ID));

        // The inject step and the wait for ready close the list, both at time 0.
        IPropertyValueInternal inject = values[values.Count - 2], wait = values[values.Count - 1];
        double time;
        Assert.Equal("SAMPLER1.@Time.Inject", inject.ID);
        Assert.True(inject.TryGetTime(out time));
        Assert.Equal(0.0, time);
        // The inject step holds the value 1. Value gets a one-item list because it looks IDs up
        // with Single.
        Assert.Equal(1, Value<int>(new List<IPropertyValueInternal> { inject }, inject.ID));
        Assert.Equal("Wait", wait.ID);
        Assert.True(wait.TryGetTime(out time));
        Assert.Equal("Ready", Value<string>(new List<IPropertyValueInternal> { wait }, "Wait"));
    }

    [Fact]
    public void TheDriversValuesBecomeTheModulesMethodThroughTheMap()
    {
        HS20ProcessIF module = Module(Config());

        // Only four values are handed in, so every other element comes from the module's default
        // method.
        XElement method = ToMethod(module, 1,
            new PropertyValue<double>("SAMPLER1.OvenTemperature.Nominal", 150.0),
            new PropertyValue<double>("SAMPLER1.InjectionTime", 1.25),
            new PropertyValue<int>("SAMPLER1.MultiInjCount", 4),
            new PropertyValue<bool>("SAMPLER1.NeedleCheck", false));

        // Doubles are written in short form: 150.0 becomes "150", while 1.25 stays "1.25".
        Assert.Equal("150", method.Element("OvenTemp").Value);
        Assert.Equal("1.25", method.Element("InjectTime").Value);
        Assert.Equal("4", method.Element("MHITimes").Value);
        // NeedleCheck maps into the nested BatchData element and is written in lower case.
        Assert.Equal("false", method.Element("BatchData").Element("BatchData_NeedleCheck").Value);
        // Settings the driver did not hand in keep the module's defaults.
        Assert.Equal("5", method.Element("ThermostaticTime").Value);
    }

    [Fact]
    public void TheDriversValuesAreValidatedWithTheSamplersValidatorsForRunsAndForTheSamplerOnItsOwn()
    {
        HS20ProcessIF module = Module(Config());
        MethodValidator validator = new HS20MethodConverterValidatorFactory().CreateValidator("HS20", module);
        // A valve temperature of 200 with the trap at -20 sits right on the limit checked in the
        // last fact. So the run validation passes, and the stand-alone check can only object to
        // the inject.
        List<IPropertyValueInternal> values = ToDriver(module, Method(module, "ValveTemp", 200, "TrapCoolingTemperature", -20));

        Assert.True(validator.Validate(new Device(1), values).IsOK());
        // Run on its own, the sampler must not be told to inject.
        List<string> standAlone = Errors(validator.ValidateStandAlone(new Device(1), values));
        Assert.Single(standAlone);
        Assert.Contains("Inject", standAlone[0]);
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void ChoicesTravelAsTheirPositionInTheModulesListAndComeBackAsText()
    {
        HS20ProcessIF module = Module(Config());
        // The method holds choices as text and the driver holds them as positions: agitation "Off"
        // comes out as 0, and TrapMode as a nonzero position.
        List<IPropertyValueInternal> values = ToDriver(module, Method(module, "LoopTrapMode", "TrapMode", "AgitationLevel", "Off"));
        int trapMode = Value<int>(values, "SAMPLER1.LoopOrTrapMode");
        int agitationOff = Value<int>(values, "SAMPLER1.ShakingVial");
        Assert.Equal(0, agitationOff);
        Assert.NotEqual(0, trapMode);

        // Handing the same position back yields the text again.
        XElement method = ToMethod(module, 1, new PropertyValue<int>("SAMPLER1.LoopOrTrapMode", trapMode));
        Assert.Equal("TrapMode", method.Element("LoopTrapMode").Value);

        // A code outside the list is dropped: the method keeps its default choice.
        method = ToMethod(module, 1, new PropertyValue<int>("SAMPLER1.LoopOrTrapMode", 99));
        Assert.Equal("LoopMode", method.Element("LoopTrapMode").Value);
    }

    [Fact]
    public void OnlyTheSettingsTheModelAndConfigurationOfferAreHandedToTheDriver()
    {
        // A Loop model with no vent APC port offers the oven temperature, but neither the trap
        // settings nor the pressurizing pressure.
        HS20ProcessIF loop = Module(Config(HS20InstType.Loop));
        List<string> loopIDs = ToDriver(loop, Method(loop)).Select(v => v.ID).ToList();
        Assert.Contains("SAMPLER1.OvenTemperature.Nominal", loopIDs);
        Assert.DoesNotContain("SAMPLER1.TrapCoolingTemp.Nominal", loopIDs);
        Assert.DoesNotContain("SAMPLER1.LoopOrTrapMode", loopIDs);
        Assert.DoesNotContain("SAMPLER1.PressurizeGasPressure", loopIDs);

        // The pressurizing gas pressure is the vent pressure, offered once the vent gas has an APC port.
        HS20ProcessIF vented = Module(Config(HS20InstType.Trap, HS20APCPort.Apc1));
        // With Apc1 set, the method's VentGasPressure of 80 reaches the driver as
        // PressurizeGasPressure 80.0.
        List<IPropertyValueInternal> values = ToDriver(vented, Method(vented, "VentGasPressure", 80));
        Assert.Equal(80.0, Value<double>(values, "SAMPLER1.PressurizeGasPressure"));
        Assert.Contains("SAMPLER1.TrapCoolingTemp.Nominal", values.Select(v => v.ID));
    }

    [Fact]
    public void EachSamplerDeviceHasItsOwnNamesAndReadsOnlyItsOwnValues()
    {
        HS20ProcessIF module = Module(Config());
        // Device order 2 renames every value, the closing inject included, and no SAMPLER1 name
        // remains.
        List<IPropertyValueInternal> second = ToDriver(module, Method(module, "OvenTemp", 90), 2);
        Assert.Equal(90.0, Value<double>(second, "SAMPLER2.OvenTemperature.Nominal"));
        Assert.Equal("SAMPLER2.@Time.Inject", second[second.Count - 2].ID);
        Assert.DoesNotContain(second, v => v.ID.StartsWith("SAMPLER1."));

        // The first device's inject does not concern the second device's stand-alone check, and a value
        // named for another device is not read into the method.
        MethodValidator validator = new HS20MethodConverterValidatorFactory().CreateValidator("HS20", module);
        // These values are built for device 1, so device 2 finds no inject of its own and its
        // stand-alone check passes.
        Assert.True(validator.ValidateStandAlone(new Device(2), ToDriver(module, Method(module), 1)).IsOK());
        XElement method = ToMethod(module, 2, new PropertyValue<double>("SAMPLER1.OvenTemperature.Nominal", 150.0));
        // "25" is the default oven temperature, kept because the SAMPLER1 value is skipped for
        // device 2.
        Assert.Equal("25", method.Element("OvenTemp").Value);
    }

    [Fact]
    public void TheMethodBackFromTheDriverGetsNoInjectStep()
    {
        HS20ProcessIF module = Module(Config());
        // The closing inject and wait that ToDriver appends are fed back in. Only GCCycleTime
        // reaches the method, and neither step appears in it.
        XElement method = ToMethod(module, 1,
            new PropertyValue<int>("SAMPLER1.@Time.Inject", true, 0.0, 1),
            new PropertyValue<string>("Wait", 0, "Ready"),
            new PropertyValue<double>("SAMPLER1.GCCycleTime", 7.5));
        Assert.Equal("7.5", method.Element("GCCycleTime").Value);
        Assert.Empty(method.Descendants("Inject"));
        Assert.Empty(method.Descendants("Wait"));
    }

    [Fact]
    public void TimedStepsOfSamplerSettingsAndATooColdTrapAreErrors()
    {
        HS20ProcessIF module = Module(Config());
        MethodValidator validator = new HS20MethodConverterValidatorFactory().CreateValidator("HS20", module);

        // A setting of the sampler holds one value for the whole run: a step at time 0 passes, a later one fails.
        var values = ToDriver(module, Method(module));
        // This overload takes the time before the value, making a timed step at 0.0 that holds
        // 100.0.
        values.Add(new PropertyValue<double>("SAMPLER1.@Time.OvenTemperature.Nominal", 0.0, 100.0));
        Assert.True(validator.Validate(new Device(1), values).IsOK());
        values.Add(new PropertyValue<double>("SAMPLER1.@Time.OvenTemperature.Nominal", 2.0, 110.0));
        List<string> errors = Errors(validator.Validate(new Device(1), values));
        Assert.Single(errors);
        Assert.Contains("OvenTemperature.Nominal", errors[0]);

        // The mapped sample line (valve) temperature of 200 keeps the trap at -20 or above.
        values = ToDriver(module, Method(module, "ValveTemp", 200, "TrapCoolingTemperature", -25));
        errors = Errors(validator.Validate(new Device(1), values));
        Assert.Single(errors);
        Assert.Contains("TrapCoolingTemp.Nominal", errors[0]);
    }
}
