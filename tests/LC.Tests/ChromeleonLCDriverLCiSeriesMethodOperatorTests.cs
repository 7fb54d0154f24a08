/*
 * Joins the LCi method operator to an in-memory module and checks how a program's DDK values
 * become the module's method XML and come back. The Module class keeps typed key/values plus extra
 * XML-only elements and the time and flow programs, and it rebuilds its method XML from them on
 * every read. Device names the unit the factories pick converters and validators for. The jobs run
 * whole programs through ConverterValidatorFactory. The rules call ConverterFactory,
 * ValidatorFactory, the XML writer and single converters and validators directly, and compare
 * results through Show's sorted text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators;
using Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Xunit;

/// <summary>
/// The LCi series method operator as the driver joins it (091's LCiDriverPlugIn hands
/// ConverterValidatorFactory to each module): a program's DDK values become the module's method
/// XML and back, and the program is validated per module.
/// </summary>
public class ChromeleonLCDriverLCiSeriesMethodOperatorTests
{
    /// <summary>
    /// An LCi module's process IF: its method XML holds one element per resource value plus the
    /// time and flow programs; the "method" resources read and write those values. Extra elements
    /// (the pump's compression types) are in the XML only, not among the resources.
    /// </summary>
    private class Module : IUCProcessIFMethod, IUCResourcesProvider, IUCResourceDescriptions
    {
        /// <summary>
        /// Declared on the root as the xsi prefix, so the method XML parses like a module's real
        /// settings.
        /// </summary>
        private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        public readonly Dictionary<string, IUCKeyValue> Values = new Dictionary<string, IUCKeyValue>();
        /// <summary>
        /// The time and flow programs start empty. SetMethodSettings replaces them with whatever
        /// the given XML holds.
        /// </summary>
        private XElement[] _programs = { new XElement("TimeProgram"), new XElement("FlowProgram") };
        public readonly Dictionary<string, string> Extras = new Dictionary<string, string>();
        private string _default;

        public Module(params IUCKeyValue[] values) : this(new Dictionary<string, string>(), values) { }

        public Module(Dictionary<string, string> extras, params IUCKeyValue[] values)
        {
            foreach (var v in values) Values[v.ID] = v;
            foreach (var e in extras) Extras[e.Key] = e.Value;
            // Snapshots the construction-time values as the default, which
            // GetDefaultMethodSettings returns unchanged even after values are edited.
            GetMethodSettings(out _default);
        }

        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public void SetConfigSettings(string xmlConfigSettings) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = null; return true; }
        public double GetDeviceMaximumRunTime() { return 0; }
        public bool ValidateEntireMethod() { return true; }
        public void GetDefaultMethodSettings(out string xml) { xml = _default; }

        public void GetMethodSettings(out string xml)
        {
            var root = new XElement("Method", new XAttribute(XNamespace.Xmlns + "xsi", Xsi));
            foreach (var v in Values.Values)
            {
                // Read by reflection because IUCKeyValue does not expose a typed Value. Invariant
                // formatting gives "0.5", never "0,5", whatever the thread culture.
                object value = v.GetType().GetProperty("Value").GetValue(v, null);
                root.Add(new XElement(v.ID, Convert.ToString(value, CultureInfo.InvariantCulture)));
            }
            root.Add(Extras.Select(e => new XElement(e.Key, e.Value)));
            // Adds copies, so the stored program elements stay unparented and are not changed
            // through the returned tree.
            root.Add(_programs.Select(p => new XElement(p)));
            xml = root.ToString();
        }

        public void SetMethodSettings(string xml)
        {
            XElement root = XElement.Parse(xml);
            foreach (var v in Values.Values)
            {
                XElement e = root.Element(v.ID);
                // A value whose element is missing keeps its current setting instead of being
                // reset.
                if (e == null) continue;
                var property = v.GetType().GetProperty("Value");
                // Converts the element text to the property's own type, so "0.8" becomes a double
                // for a KeyValueDouble. Text that cannot be converted throws.
                property.SetValue(v, Convert.ChangeType(e.Value, property.PropertyType, CultureInfo.InvariantCulture), null);
            }
            foreach (var key in Extras.Keys.ToList())
            {
                // Only keys given at construction are updated, and elements for unknown keys are
                // ignored. ToList lets the dictionary change during the loop.
                if (root.Element(key) != null) Extras[key] = root.Element(key).Value;
            }
            _programs = new[] { root.Element("TimeProgram") ?? new XElement("TimeProgram"), root.Element("FlowProgram") ?? new XElement("FlowProgram") };
        }

        /// <summary>
        /// Every identifier resolves to this module, so the method, status and other resource sets
        /// all read the same values.
        /// </summary>
        public void GetResourceInterface(string identifier, out IUCResources resources) { resources = this; }
        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            return Values.TryGetValue(id, out value) ? UCResourceResult.OK : UCResourceResult.UnknownID;
        }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            // Replaces whole entries by ID and reports OK for each one, so nothing is ever rolled
            // back.
            foreach (var v in values) Values[v.ID] = v;
            results = values.Select(v => UCResourceResult.OK).ToArray();
            return true;
        }
        public IUCKeyIdentification GetResourceDescription(string id) { return null; }
        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { return new IUCKeyIdentification[ids.Length]; }
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory) { return new IUCKeyIdentification[0]; }
        /// <summary>
        /// Members the tests do not expect to be used throw, so an unexpected call fails the test.
        /// </summary>
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value) { throw new NotSupportedException(); }
        public IUCResourceResult CheckResource(string id) { return Values.ContainsKey(id) ? UCResourceResult.OK : UCResourceResult.UnknownID; }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { throw new NotSupportedException(); }
    }

    private class Device : IDeviceSettings
    {
        public Device(string unitID) { UnitID = unitID; SignalSettingsList = new List<ISignalSettings>(); }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        /// <summary>
        /// ModuleID is the unit ID. The tests build IDs like PUMP1 from the unit and index 1.
        /// </summary>
        public string ModuleID { get { return UnitID; } }
        public string UnitID { get; private set; }
        public int DeviceOrder { get { return 1; } }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public List<ISignalSettings> SignalSettingsList { get; set; }
        public XElement ToXElement() { return new XElement("Device"); }
        /// <summary>
        /// Always succeeds and returns the same instance.
        /// </summary>
        public bool TryCreateChanged(XElement device, out IDeviceSettings created, Dictionary<string, string> compatibleModuleID) { created = this; return true; }
    }

    /// <summary>
    /// D builds untyped-ID doubles for module values. V builds untimed program values, and At
    /// builds values at a given time.
    /// </summary>
    private static KeyValueDouble D(string id, double value) { return new KeyValueDouble { ID = id, Value = value }; }
    private static PropertyValue<T> V<T>(string id, T value) { return new PropertyValue<T>(id, value); }
    private static PropertyValue<T> At<T>(string id, double time, T value) { return new PropertyValue<T>(id, time, value); }

    private static Module Pump()
    {
        // The pump starts with every value at 0 and CompressA1_Type set to User. The type lives
        // only in the XML, not among the resources.
        return new Module(new Dictionary<string, string> { { "CompressA1_Type", "User" } }, D("Flow", 0), D("PercentB", 0), D("StopTime", 0), D("CompressA1_Value", 0));
    }

    // "id@time=value" of each value, sorted.
    private static string Show(IEnumerable<IPropertyValueInternal> values)
    {
        // Null entries are skipped. The ordinal sort makes the text independent of the order in
        // which converters emit values, so whole results can be compared as one string.
        return string.Join(" ", values.Where(v => v != null).Select(v =>
        {
            double time;
            object value = v.GetType().GetProperty("Value").GetValue(v, null);
            // Only timed values get "@time"; the time is formatted invariantly, so 5.0 shows as
            // "5".
            return v.ID + (v.TryGetTime(out time) ? "@" + time.ToString(CultureInfo.InvariantCulture) : "") + "=" + Convert.ToString(value, CultureInfo.InvariantCulture);
        }).OrderBy(s => s, StringComparer.Ordinal));
    }

    private static string Errors(OverallValidateResult result)
    {
        // Lists the DDKPropertyID of every error. For a time-program step this ID is the step
        // time, such as "5.00".
        return string.Join(" ", result.GetErrorResultList().Select(r => r.DDKPropertyID));
    }

    // ---- Jobs ----

    [Fact]
    public void ProgramBecomesThePumpsMethodSettings()
    {
        var module = Pump();
        string xml;
        // Flow 1.2 and %B 30 at time 0 become the initial Flow and PercentB. The stop step at 15
        // becomes StopTime 15. The integer compressibility -2 lands in the CompressA1_Type extra
        // as a solvent name, not in CompressA1_Value.
        var stored = new ConverterValidatorFactory().CreateConverter("LCi", module).ConvertAndCreate(new Device("PUMP"), new List<IPropertyValueInternal>
        {
            new PropertyValue<double>("PUMP1.@Time.Flow.Nominal", 0.0, 1.2),
            new PropertyValue<double>("PUMP1.@Time.%B.Value", 0.0, 30.0),
            new PropertyValue<int>("PUMP1.@Time.FlowProgram_Stop", true, 15.0, 1),
            V("PUMP1.CompressibilityA1", -2),
        }, null, out xml);

        XElement method = XElement.Parse(xml);
        Assert.Equal(new[] { "1.2", "30", "15", "Acetonitrile" },
            new[] { "Flow", "PercentB", "StopTime", "CompressA1_Type" }.Select(n => method.Element(n).Value));
        Assert.NotNull(method.Element("TimeProgram"));
    }

    [Fact]
    public void PumpMethodSettingsBecomeTheProgram()
    {
        var module = Pump();
        module.Values["Flow"] = D("Flow", 0.8);
        module.Values["StopTime"] = D("StopTime", 20);
        module.Values["CompressA1_Value"] = D("CompressA1_Value", 46);
        module.Extras["CompressA1_Type"] = "Methanol";
        string xml;
        module.GetMethodSettings(out xml);

        List<IPropertyValueInternal> program;
        new ConverterValidatorFactory().CreateConverter("LCi", module).Store(new Device("PUMP"), xml, new RelatedValueFactory(new ModuleUniqueID("PUMP", 1)),
            new List<string> { "Flow", "PercentB", "StopTime", "CompressA1_Value", "CompressA1_Type" }, out program);

        // The reverse direction gives Flow 0.8 and %B 0 as steps at time 0, and StopTime 20 as a
        // stop step at 20. Because the type is Methanol, the compressibility comes out as -3, and
        // the value 46 does not appear.
        Assert.Equal("PUMP1.@Time.%B.Value@0=0 PUMP1.@Time.Flow.Nominal@0=0.8 PUMP1.@Time.FlowProgram_Stop@20=1 PUMP1.CompressibilityA1=-3", Show(program));
    }

    [Fact]
    public void ProgramIsValidatedPerModule()
    {
        var validators = new ConverterValidatorFactory();
        var pump = new Device("PUMP");
        // A pump program carries its autopurge lines (0: not purged).
        var concentrations = new[] { "1st", "2nd", "3rd", "4th" }.Select(n => (IPropertyValueInternal)V("PUMP1.Autopurge.PurgeLine" + n, 0)).ToList();
        concentrations.AddRange(new List<IPropertyValueInternal>
        {
            new PropertyValue<double>("PUMP1.@Time.%B.Value", 0.0, 60.0),
            new PropertyValue<double>("PUMP1.@Time.%C.Value", 5.0, 50.0),
        });
        // %B stays 60 until %C 50 is added at 5, so that step sums to 110. The error is reported
        // under the step time, formatted as "5.00".
        Assert.Equal("5.00", Errors(validators.CreateValidator("LCi", Pump()).Validate(pump, concentrations)));

        // An inject step may run from the data system, but not be saved for stand-alone use.
        var sampler = new Device("SAMPLER");
        var inject = new List<IPropertyValueInternal> { new PropertyValue<int>("SAMPLER1.@Time.Inject", true, 0.0, 1) };
        var validator = validators.CreateValidator("LCi", new Module());
        // The same inject program passes Validate but fails ValidateStandAlone, which reports the
        // Inject ID.
        Assert.True(validator.Validate(sampler, inject).IsOK());
        Assert.Equal("Inject", Errors(validator.ValidateStandAlone(sampler, inject)));
    }

    // ---- Rules ----

    [Fact]
    public void ConvertersRunOnlyForTheirUnitAndWhenTheMethodHasAllTheirValues()
    {
        var factory = new ConverterFactory("iSeries");
        var module = Pump();
        var values = new List<IPropertyValueInternal> { V("CompressA1_Value", 40.0), V("CompressA1_Type", "Water"), V("StopTime", 3.0) };

        // Without the type among the method's IDs the compression converter is left out.
        Assert.Equal("PUMP1.@Time.FlowProgram_Stop@3=1",
            Show(factory.CreateUCtoDDK(new Device("PUMP"), new List<string> { "CompressA1_Value", "StopTime" }, module).ConvertUCtoDDK(values, new List<IPropertyValueInternal>()).GetConverted()));
        // With both IDs present, type Water with value 40 gives CompressibilityA1 -1, and the
        // numeric value is not sent separately.
        Assert.Equal("PUMP1.@Time.FlowProgram_Stop@3=1 PUMP1.CompressibilityA1=-1",
            Show(factory.CreateUCtoDDK(new Device("PUMP"), new List<string> { "CompressA1_Value", "CompressA1_Type", "StopTime" }, module).ConvertUCtoDDK(values, new List<IPropertyValueInternal>()).GetConverted()));
        // Unit IDs match exactly: another unit gets none of the pump's converters.
        Assert.Empty(factory.CreateUCtoDDK(new Device("Pump"), new List<string> { "CompressA1_Value", "CompressA1_Type", "StopTime" }, module).ConvertUCtoDDK(values, new List<IPropertyValueInternal>()).GetConverted());
    }

    [Fact]
    public void DetectorAndSamplerValuesConvertBothWays()
    {
        var factory = new ConverterFactory("iSeries");
        var module = new Module();
        var none = new List<IPropertyValueInternal>();

        var fld = factory.CreateDDKtoUC(new Device("FLD"), new List<string> { "FLD1.@Time.TempCtrl" }, module)
            .ConvertDDKtoUC(new List<IPropertyValueInternal> { At("FLD1.@Time.TempCtrl", 2.0, 1), At("FLD1.@Time.TempCtrl", 4.0, 0) });
        // Each timed 1 or 0 becomes True or False at the same time, so steps at 2 and 4 keep their
        // times.
        Assert.Equal("@UCTime.FLD_DetB_Command_UseTemperatureControl@2=True @UCTime.FLD_DetB_Command_UseTemperatureControl@4=False", Show(fld.GetConverted()));

        // -0.1 µL stands for "the same volume as the sample".
        var ids = new List<string> { "SAMPLER1.Pretreat_CoInjection.ReagentVolume" };
        Assert.Equal("Pretreat_CoInjection_UseSourceVolume=True",
            Show(factory.CreateDDKtoUC(new Device("SAMPLER"), ids, module).ConvertDDKtoUC(new List<IPropertyValueInternal> { V("SAMPLER1.Pretreat_CoInjection.ReagentVolume", -0.1) }).GetConverted()));
        // A real volume gives both the volume and UseSourceVolume False. -0.1 gives only
        // UseSourceVolume True.
        Assert.Equal("Pretreat_CoInjection_ReagentVolume=5 Pretreat_CoInjection_UseSourceVolume=False",
            Show(factory.CreateDDKtoUC(new Device("SAMPLER"), ids, module).ConvertDDKtoUC(new List<IPropertyValueInternal> { V("SAMPLER1.Pretreat_CoInjection.ReagentVolume", 5.0) }).GetConverted()));
        // UseSourceVolume True overrides the given volume of 5, so the DDK side receives -0.1.
        Assert.Equal("SAMPLER1.Pretreat_CoInjection.ReagentVolume=-0.1",
            Show(factory.CreateUCtoDDK(new Device("SAMPLER"), new List<string> { "Pretreat_CoInjection_ReagentVolume", "Pretreat_CoInjection_UseSourceVolume" }, module)
                .ConvertUCtoDDK(new List<IPropertyValueInternal> { V("Pretreat_CoInjection_ReagentVolume", 5.0), V("Pretreat_CoInjection_UseSourceVolume", true) }, none).GetConverted()));
    }

    [Fact]
    public void CompressibilityIsASolventCodeOrANumber()
    {
        var converter = new DDKtoUC_PumpCompress("CompressB2", new ModuleUniqueID("PUMP", 1), "B2");
        // The integer -6 becomes a solvent type, and the double 55.0 becomes a compression value.
        // A program without the ID is not OK.
        Assert.Equal("CompressB2_Type=Hexane", Show(converter.ConvertValues(new List<IPropertyValueInternal> { V("PUMP1.CompressibilityB2", -6) }, null).GetConverted()));
        Assert.Equal("CompressB2_Value=55", Show(converter.ConvertValues(new List<IPropertyValueInternal> { V("PUMP1.CompressibilityB2", 55.0) }, null).GetConverted()));
        Assert.False(converter.ConvertValues(new List<IPropertyValueInternal>(), null).IsOK());
    }

    [Fact]
    public void MethodXmlSplitsTimedValuesIntoTimeAndFlowPrograms()
    {
        var module = Pump();
        string xml = new PropertyValueInternalToXML().GetMethodXML(new Device("PUMP"), module, new List<IPropertyValueInternal>
        {
            V("Flow", 1.0),
            V("CompressA1_Type", "Water"),
            At("@UCTime.Flow", 0.0, 1.0),
            At("@UCTime.Flow", 5.0, 0.5),
            At("@UCTime.PercentB", 5.0, 40.0),
            At("@UCTime.Integrated_Oven_Command_Valve_Position", 2.0, 1),
        }, null);

        XElement method = XElement.Parse(xml);
        Assert.Equal("Water", method.Element("CompressA1_Type").Value);
        // The flow step at time 0 is the initial flow, not a program row.
        Assert.Equal(new[] { "5" }, method.Element("FlowProgram").Elements().Select(r => r.Element("Time").Value));
        Assert.Equal("0.5", method.Element("FlowProgram").Elements().Single().Element("Flow").Value);
        // The oven valve step at 2 goes to the time program, not the flow program.
        Assert.Equal(new[] { "2" }, method.Element("TimeProgram").Elements().Select(r => r.Element("Time").Value));

        // Read back: the flow program rows come back as timed values; the compression type only
        // where the method has the compression value.
        var back = new PropertyValueFactory().CreateByResources(new ModuleUniqueID("PUMP", 1), module, xml, new List<string> { "Flow" });
        // Each flow program row comes back with all curve and percent columns, and columns the row
        // did not set read 0. The untimed Flow 1 comes back as well.
        Assert.Equal("@UCTime.CurveB@5=0 @UCTime.CurveC@5=0 @UCTime.CurveD@5=0 @UCTime.Flow@5=0.5 @UCTime.PercentB@5=40 @UCTime.PercentC@5=0 @UCTime.PercentD@5=0 Flow=1", Show(back));
        back = new PropertyValueFactory().CreateByResources(new ModuleUniqueID("PUMP", 1), module, xml, new List<string> { "CompressA1_Value" });
        // The compression type is returned only because CompressA1_Value is in the requested list.
        Assert.Contains("CompressA1_Type=Water", Show(back));
    }

    [Fact]
    public void UnitsWithoutValidatorsPassAndDetectorValidatorsComeByUnit()
    {
        var factory = new ValidatorFactory("iSeries");
        // A unit with no validators passes even an empty program.
        Assert.True(factory.CreateDDKValidator(new Device("OVEN"), new List<string>(), new Module()).Validate(new List<IPropertyValueInternal>()).IsOK());

        // A fluorescence analog output may carry only a measured channel (or the cell temperature).
        var fld = new Device("FLD");
        var twoChannels = new List<IPropertyValueInternal> { V("FLD1.Mode", 2), V("FLD1.Analog1.OutputMode", 5), V("FLD1.Analog2.OutputMode", 8) };
        Assert.Contains("Analog1.OutputMode", Errors(factory.CreateDDKValidator(fld, twoChannels.Select(v => v.ID).ToList(), new Module()).Validate(twoChannels)));
        // With mode 2, output mode 5 on Analog1 is rejected, while output mode 8 on Analog2 is
        // accepted.
        Assert.DoesNotContain("Analog2.OutputMode", Errors(factory.CreateDDKValidator(fld, twoChannels.Select(v => v.ID).ToList(), new Module()).Validate(twoChannels)));
    }

    [Fact]
    public void PumpLimitsAndConcentrationsHoldBetweenSteps()
    {
        var pump = new ModuleUniqueID("PUMP", 1);
        var limits = new PumpPressureMinMaxValidator(pump, "limits");
        Assert.False(limits.ValidateValues(new List<IPropertyValueInternal> { V("PUMP1.Pressure.LowerLimit", 30.0), V("PUMP1.Pressure.UpperLimit", 20.0) }).IsOK());
        // A lower limit above the upper limit fails, and equal limits pass.
        Assert.True(limits.ValidateValues(new List<IPropertyValueInternal> { V("PUMP1.Pressure.LowerLimit", 20.0), V("PUMP1.Pressure.UpperLimit", 20.0) }).IsOK());

        var program = new PumpTimeProgramValidator(new Device("PUMP"), "program");
        // %B 60 then %B 40 and %C 50 at the same time: the step's sum is 90.
        Assert.True(program.ValidateValues(new List<IPropertyValueInternal>
        {
            At("PUMP1.@Time.%B.Value", 0.0, 60.0), At("PUMP1.@Time.%C.Value", 3.0, 50.0), At("PUMP1.@Time.%B.Value", 3.0, 40.0),
        }).IsOK());
        // %B 70 carried to time 1 plus %D 30.5 sums to 100.5, so the step fails.
        Assert.False(program.ValidateValues(new List<IPropertyValueInternal> { At("PUMP1.@Time.%B.Value", 0.0, 70.0), At("PUMP1.@Time.%D.Value", 1.0, 30.5) }).IsOK());
    }
}
