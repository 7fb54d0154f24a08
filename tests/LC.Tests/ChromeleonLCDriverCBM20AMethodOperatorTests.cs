/*
 * Runs the CBM20A converters and validators end to end against a module whose resource values live
 * in a dictionary. ConvertAndCreate turns program values into method XML, Store turns method XML
 * back into program values, and each validator reports the DDK property IDs that fail. Module
 * writes its values to a Method element and parses them back. Device supplies the unit and module
 * IDs that decide which rules and converters apply. Show and Errors flatten the results into one
 * string per assertion, and each test builds its own module and factory, so tests share no state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.UniversalControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;
using CBM20AValidators = Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators;

/// <summary>
/// The CBM20A method operator as the driver joins it (071 hands ConverterValidatorFactory to each
/// module): a program's DDK values become the module's method XML and back, and the program is
/// validated per module.
/// </summary>
public class ChromeleonLCDriverCBM20AMethodOperatorTests
{
    /// <summary>
    /// A CBM20A module's process IF: the method XML holds one element per "method" resource value;
    /// the FlowProgram resource is a table of FlowProgramData rows.
    /// </summary>
    private class Module : IUCProcessIFMethod, IUCResourcesProvider, IUCResourceDescriptions
    {
        /// <summary>
        /// Keyed by resource ID, and each ID becomes an element name in the method XML, so a later
        /// value with the same ID replaces the earlier one.
        /// </summary>
        public readonly Dictionary<string, IUCKeyValue> Values = new Dictionary<string, IUCKeyValue>();
        /// <summary>
        /// Method XML captured once in the constructor, so later edits to Values never change what
        /// GetDefaultMethodSettings returns.
        /// </summary>
        private string _default;

        public Module(params IUCKeyValue[] values)
        {
            // When two values share an ID, the last one wins.
            foreach (var v in values) Values[v.ID] = v;
            // Taken after the values are stored, so the default holds the construction values,
            // e.g. Flow 0 for Pump().
            GetMethodSettings(out _default);
        }

        /// <summary>
        /// The events accept and drop handlers, so nothing the operator subscribes to is ever
        /// raised.
        /// </summary>
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public void SetConfigSettings(string xmlConfigSettings) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = null; return true; }
        public double GetDeviceMaximumRunTime() { return 0; }
        public bool ValidateEntireMethod() { return true; }
        public void GetDefaultMethodSettings(out string xml) { xml = _default; }

        /// <summary>
        /// A collection becomes an element holding one child per entry, built recursively, so a
        /// FlowProgram table nests its rows and their cells. A scalar's Value property is read by
        /// reflection and written in the invariant culture, so 1.2 is always written as "1.2"
        /// whatever the thread culture is.
        /// </summary>
        private static XElement ToXml(IUCKeyValue v)
        {
            var table = v as IUCKeyValueCollection;
            if (table != null) return new XElement(v.ID, table.Entries.Select(ToXml));
            object value = v.GetType().GetProperty("Value").GetValue(v, null);
            return new XElement(v.ID, Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        public void GetMethodSettings(out string xml)
        {
            // The root is named Method and holds one child per stored value, in the dictionary's
            // enumeration order.
            xml = new XElement("Method", Values.Values.Select(ToXml)).ToString();
        }

        public void SetMethodSettings(string xml)
        {
            // Only IDs already in Values are read back: elements for unknown IDs are ignored, and
            // a missing element leaves its value as it was.
            XElement root = XElement.Parse(xml);
            foreach (var v in Values.Values.ToList())
            {
                XElement e = root.Element(v.ID);
                if (e == null) continue;
                var table = v as IUCKeyValueCollection;
                if (table != null)
                {
                    // The table is cleared first so that the parsed rows replace the old ones
                    // instead of being appended.
                    table.Clear();
                    foreach (var row in e.Elements())
                    {
                        // Each row becomes a new collection named after its row element, e.g.
                        // FlowProgramData.
                        var data = new UCKeyValueCollection(row.Name.LocalName).GetInterface();
                        foreach (var c in row.Elements())
                        {
                            // Every cell is parsed as an invariant-culture double. Cells whose
                            // names start with "Curve" are then cast to int and the others stay
                            // double, so "0" under CurveB reads back as the int 0.
                            double d = double.Parse(c.Value, CultureInfo.InvariantCulture);
                            data.Add(c.Name.LocalName.StartsWith("Curve") ? (IUCKeyValue)new UCKeyValueInt(c.Name.LocalName, (int)d).GetInterface() : new UCKeyValueDouble(c.Name.LocalName, d).GetInterface());
                        }
                        table.Add(data);
                    }
                    continue;
                }
                var property = v.GetType().GetProperty("Value");
                // A scalar text is converted to the Value property's own type, so "12" becomes
                // 12.0 for a double resource.
                property.SetValue(v, Convert.ChangeType(e.Value, property.PropertyType, CultureInfo.InvariantCulture), null);
            }
        }

        /// <summary>
        /// Every identifier gets this same object as its resources.
        /// </summary>
        public void GetResourceInterface(string identifier, out IUCResources resources) { resources = this; }
        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            // An ID not in Values gives UnknownID, and value is left null.
            return Values.TryGetValue(id, out value) ? UCResourceResult.OK : UCResourceResult.UnknownID;
        }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            // Each value is added or replaced and every result is reported as OK, so the rollback
            // flag is never acted on.
            foreach (var v in values) Values[v.ID] = v;
            results = values.Select(v => UCResourceResult.OK).ToArray();
            return true;
        }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value) { Values[value.ID] = value; return UCResourceResult.OK; }
        public IUCKeyIdentification GetResourceDescription(string id) { return null; }
        /// <summary>
        /// Gives one null description per requested ID.
        /// </summary>
        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { return new IUCKeyIdentification[ids.Length]; }
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory) { return new IUCKeyIdentification[0]; }
        /// <summary>
        /// These calls throw, so any path that reaches them fails the test.
        /// </summary>
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult CheckResource(string id) { return Values.ContainsKey(id) ? UCResourceResult.OK : UCResourceResult.UnknownID; }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Settings for one unit: the unit ID picks the rules and the module ID picks the variant, such
    /// as BGE, ISO, TGE or LPGE.
    /// </summary>
    private class Device : IDeviceSettings
    {
        /// <summary>
        /// The module's default configuration is loaded when the object is built, so each Device
        /// carries real config XML.
        /// </summary>
        public Device(string unitID, string moduleID) { UnitID = unitID; ModuleID = moduleID; SignalSettingsList = new List<ISignalSettings>(); CBMConfiguration = DefaultConfig(moduleID); }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get; private set; }
        public string UnitID { get; private set; }
        public int DeviceOrder { get { return 1; } }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public List<ISignalSettings> SignalSettingsList { get; set; }
        public XElement ToXElement() { return new XElement("Device"); }
        /// <summary>
        /// Always reports a change and hands itself back.
        /// </summary>
        public bool TryCreateChanged(XElement device, out IDeviceSettings created, Dictionary<string, string> compatibleModuleID) { created = this; return true; }
    }

    // The module's own default configuration, from the CBM20A package (011) as the driver loads it.
    private static string DefaultConfig(string moduleID)
    {
        // When the created config interface is not an IUCConfigIFBase, xml stays null and the
        // device has no configuration.
        var configIF = new UCCreator("CBM20A").CreateConfigIF(moduleID) as IUCConfigIFBase;
        string xml = null;
        if (configIF != null) configIF.GetDefaultConfigSettings(out xml);
        return xml;
    }

    private static IUCKeyValue D(string id, double value) { return new UCKeyValueDouble(id, value).GetInterface(); }
    private static IUCKeyValue I(string id, int value) { return new UCKeyValueInt(id, value).GetInterface(); }
    private static PropertyValue<T> V<T>(string id, T value) { return new PropertyValue<T>(id, value); }
    private static PropertyValue<T> At<T>(string id, double time, T value) { return new PropertyValue<T>(id, time, value); }

    /// <summary>
    /// The three scalars all start at 0, and the FlowProgram table starts empty. That table is the
    /// only collection, so it is the only value read back row by row.
    /// </summary>
    private static Module Pump()
    {
        return new Module(D("Flow", 0), D("PercentB", 0), D("StopTime", 0), new UCKeyValueCollection("FlowProgram").GetInterface());
    }

    // "id@time=value" of each value, sorted.
    private static string Show(IEnumerable<IPropertyValueInternal> values)
    {
        return string.Join(" ", values.Where(v => v != null).Select(v =>
        {
            double time;
            object value = v.GetType().GetProperty("Value").GetValue(v, null);
            return v.ID + (v.TryGetTime(out time) ? "@" + time.ToString(CultureInfo.InvariantCulture) : "") + "=" + Convert.ToString(value, CultureInfo.InvariantCulture);
        }).OrderBy(s => s, StringComparer.Ordinal));
    }

    private static string Errors(OverallValidateResult result)
    {
        // Joins the DDKPropertyID of each error with spaces, so a result with no errors gives an
        // empty string.
        return string.Join(" ", result.GetErrorResultList().Select(r => r.DDKPropertyID));
    }

    // ---- Jobs ----

    [Fact]
    public void ProgramBecomesThePumpsMethodSettings()
    {
        var module = Pump();
        string xml;
        // A flow and a %B at time 0, plus a flow-program stop timed at 15 minutes.
        new ConverterValidatorFactory().CreateConverter("CBM20A", module).ConvertAndCreate(new Device("PUMP", "BGE"), new List<IPropertyValueInternal>
        {
            At("PUMP1.@Time.Flow.Nominal", 0.0, 1.2),
            At("PUMP1.@Time.%B.Value", 0.0, 30.0),
            new PropertyValue<int>("PUMP1.@Time.FlowProgram_Stop", true, 15.0, 1),
        }, null, out xml);

        XElement method = XElement.Parse(xml);
        // Flow and %B come from the time-0 values, and StopTime takes the stop's time: 1.2, 30 and
        // 15.
        Assert.Equal(new[] { "1.2", "30", "15" }, new[] { "Flow", "PercentB", "StopTime" }.Select(n => method.Element(n).Value));
    }

    [Fact]
    public void PumpMethodSettingsBecomeTheProgram()
    {
        var module = Pump();
        // The dictionary entries are replaced before serialising, so the XML carries 0.8, 20 and
        // 12.
        module.Values["Flow"] = D("Flow", 0.8);
        module.Values["PercentB"] = D("PercentB", 20);
        module.Values["StopTime"] = D("StopTime", 12);
        string xml;
        module.GetMethodSettings(out xml);

        List<IPropertyValueInternal> program;
        // The list names the resources to read, and the RelatedValueFactory gives the IDs the
        // PUMP1 prefix.
        new ConverterValidatorFactory().CreateConverter("CBM20A", module).Store(new Device("PUMP", "BGE"), xml, new RelatedValueFactory(new ModuleUniqueID("PUMP", 1)),
            new List<string> { "Flow", "PercentB", "StopTime" }, out program);

        // StopTime 12 comes back as a stop event with value 1 at minute 12, while Flow and %B
        // become time-0 values.
        Assert.Equal("PUMP1.@Time.%B.Value@0=20 PUMP1.@Time.Flow.Nominal@0=0.8 PUMP1.@Time.FlowProgram_Stop@12=1", Show(program));
    }

    [Fact]
    public void ProgramIsValidatedPerModule()
    {
        var validators = new ConverterValidatorFactory();
        var pump = new Device("PUMP", "BGE");
        // Pump B mixes 60 + 50 = 110 percent of B and C.
        var mixing = new List<IPropertyValueInternal> { V("PUMP1.PumpB.MixingPercentB", 60.0), V("PUMP1.PumpB.MixingPercentC", 50.0) };
        // The error ID drops the "PUMP1." unit prefix.
        Assert.Equal("PumpB.MixingPercent", Errors(validators.CreateValidator("CBM20A", new Module()).Validate(pump, mixing)));

        var syscon = new Device("SYSCON", "SYSCON");
        // Two flow-program stops, at 10 and 12 minutes.
        var stops = new List<IPropertyValueInternal> { new PropertyValue<int>("SYSCON1.@Time.TimeProgram_Stop", true, 10.0, 1), new PropertyValue<int>("SYSCON1.@Time.TimeProgram_Stop", true, 12.0, 1) };
        Assert.Equal("TimeProgram_Stop", Errors(validators.CreateValidator("CBM20A", new Module()).Validate(syscon, stops)));

        var sampler = new Device("SAMPLER", "SAMPLER");
        var inject = new List<IPropertyValueInternal> { new PropertyValue<int>("SAMPLER1.@Time.Inject", true, 0.0, 1) };
        var validator = validators.CreateValidator("CBM20A", new Module());
        // The same validator accepts an Inject step in Validate but reports it in
        // ValidateStandAlone.
        Assert.True(validator.Validate(sampler, inject).IsOK());
        Assert.Equal("Inject", Errors(validator.ValidateStandAlone(sampler, inject)));
    }

    // ---- Rules ----

    [Fact]
    public void FlowProgramColumnsFollowThePumpModuleAndRowsReadBack()
    {
        // Unprefixed IDs, as the method XML builder takes them. The flow and %B scalars give the
        // starting values for the program rows.
        var timed = new List<IPropertyValueInternal>
        {
            V("Flow", 1.0),
            V("PercentB", 10.0),
            // A flow step at time 0 is the initial flow, not a program row.
            At("@UCTime.FlowProgram.FlowProgramData.Flow", 0.0, 2.0),
            At("@UCTime.FlowProgram.FlowProgramData.Flow", 5.0, 0.5),
            At("@UCTime.FlowProgram.FlowProgramData.PercentB", 8.0, 40.0),
        };
        // Builds the method XML for a pump of the given module type and returns only its
        // FlowProgram table.
        Func<string, XElement> flowProgram = moduleID =>
        {
            string xml = new PropertyValueInternalToXML().GetMethodXML(new Device("PUMP", moduleID), Pump(), timed, null);
            return XElement.Parse(xml).Element("FlowProgram");
        };

        // ISO: time and flow only; TGE adds B and C; LPGE adds D. A row keeps the columns of the
        // row before it (8 min still runs 0.5 mL/min) and starts from the initial values.
        Assert.Equal(new[] { "Time", "Flow" }, flowProgram("ISO").Elements().First().Elements().Select(c => c.Name.LocalName));
        // Row at 5 min: flow 0.5, and %B is still the initial 10. Row at 8 min: flow carries 0.5
        // forward and %B becomes 40. No row is made for time 0.
        XElement tge = flowProgram("TGE");
        Assert.Equal(new[] { "Time", "Flow", "PercentB", "CurveB", "PercentC", "CurveC" }, tge.Elements().First().Elements().Select(c => c.Name.LocalName));
        Assert.Equal(new[] { "5 0.5 10", "8 0.5 40" }, tge.Elements().Select(r => r.Element("Time").Value + " " + r.Element("Flow").Value + " " + r.Element("PercentB").Value));
        // Index 6 is the seventh column, which follows the B and C columns and their curves.
        Assert.Equal("PercentD", flowProgram("LPGE").Elements().First().Elements().ElementAt(6).Name.LocalName);

        // Read back: each row becomes timed flow program values of the pump.
        var module = Pump();
        // A BGE pump's rows hold Time, Flow, PercentB and CurveB, so only those come back.
        string method = new PropertyValueInternalToXML().GetMethodXML(new Device("PUMP", "BGE"), module, timed, null);
        // Only the FlowProgram resource is read. Each cell becomes a value timed at its row's
        // Time, with no unit prefix.
        var back = new PropertyValueFactoryUC().CreateByResources(new ModuleUniqueID("PUMP", 1), module, method, new List<string> { "FlowProgram" });
        // CurveB reads back as 0 because curve cells are parsed as int and were written as 0.
        Assert.Equal("@UCTime.FlowProgram.FlowProgramData.CurveB@5=0 @UCTime.FlowProgram.FlowProgramData.CurveB@8=0 @UCTime.FlowProgram.FlowProgramData.Flow@5=0.5 @UCTime.FlowProgram.FlowProgramData.Flow@8=0.5 @UCTime.FlowProgram.FlowProgramData.PercentB@5=10 @UCTime.FlowProgram.FlowProgramData.PercentB@8=40", Show(back));
    }

    [Fact]
    public void PumpChecksFollowTheModuleType()
    {
        var factory = new ValidatorFactory("CBM20A");
        // Builds a DDK validator for a pump of the given module type, listing only the IDs present
        // in values.
        Func<string, List<IPropertyValueInternal>, string> errors = (moduleID, values) =>
            Errors(factory.CreateDDKValidator(new Device("PUMP", moduleID), values.Select(v => v.ID).ToList(), new Module()).Validate(values));

        // ISO mixes in pump A only: an over-full pump B is not its concern.
        var mixing = new List<IPropertyValueInternal> { V("PUMP1.PumpA.MixingPercentB", 70.0), V("PUMP1.PumpA.MixingPercentD", 30.5), V("PUMP1.PumpB.MixingPercentC", 101.0) };
        // ISO: pump A mixes 70 + 30.5 = 100.5, which is over 100, so it is reported. Pump B's 101
        // is not reported.
        Assert.Equal("PumpA.MixingPercent", errors("ISO", mixing));
        Assert.Equal("", errors("LPGE", mixing));
        // 70 + 30 = 100 exactly passes, so the limit is inclusive.
        Assert.Equal("", errors("ISO", new List<IPropertyValueInternal> { V("PUMP1.PumpA.MixingPercentB", 70.0), V("PUMP1.PumpA.MixingPercentC", 30.0) }));

        // Purge lines: as many as the pump has solvent lines (TGE: 3); 0 is "not purged".
        var purge = new List<IPropertyValueInternal> { V("PUMP1.Autopurge.PurgeLine1st", 2), V("PUMP1.Autopurge.PurgeLine2nd", 0), V("PUMP1.Autopurge.PurgeLine3rd", 2), V("PUMP1.Autopurge.PurgeLine4th", 1) };
        Assert.Equal("Autopurge.PurgeLine1st Autopurge.PurgeLine3rd", errors("TGE", purge));
        purge[2] = V("PUMP1.Autopurge.PurgeLine3rd", 1);
        Assert.Equal("", errors("TGE", purge));

        // Pressure limits and a flow program stopped once.
        Assert.Equal("Pressure.UpperLimit", errors("BGE", new List<IPropertyValueInternal> { V("PUMP1.Pressure.LowerLimit", 30.0), V("PUMP1.Pressure.UpperLimit", 20.0) }));
        Assert.Equal("", errors("BGE", new List<IPropertyValueInternal> { V("PUMP1.Pressure.LowerLimit", 20.0), V("PUMP1.Pressure.UpperLimit", 20.0) }));
        // Stops at 10 and 11 minutes are reported as one FlowProgram_Stop error.
        Assert.Equal("FlowProgram_Stop", errors("BGE", new List<IPropertyValueInternal> { new PropertyValue<int>("PUMP1.@Time.FlowProgram_Stop", true, 10.0, 1), new PropertyValue<int>("PUMP1.@Time.FlowProgram_Stop", true, 11.0, 1) }));
    }

    [Fact]
    public void DetectorChecksComeByUnit()
    {
        var factory = new ValidatorFactory("CBM20A");
        // A unit with no values and no custom rules validates clean.
        Assert.True(factory.CreateDDKValidator(new Device("OVEN", "OVEN"), new List<string>(), new Module()).Validate(new List<IPropertyValueInternal>()).IsOK());

        // Fluorescence: with channel 1 at zero-order emission its emission wavelength cannot be
        // changed in the time program; an analog output carries only a measured channel.
        var fld = new Device("FLD", "FLD");
        var values = new List<IPropertyValueInternal>
        {
            V("FLD1.Mode", 1), V("FLD1.UseEmZeroOrder", true), At("FLD1.@Time.@Signal#Signal1.EmWavelength", 2.0, 400.0),
            V("FLD1.Analog1.OutputMode", 3), V("FLD1.Analog2.OutputMode", 8),
        };
        // Zero-order emission on, with an emission wavelength step at 2 min, and analog outputs
        // set to modes 3 and 8.
        string errors = Errors(factory.CreateDDKValidator(fld, values.Select(v => v.ID).ToList(), new Module()).Validate(values));
        Assert.Contains("Signal1.EmWavelength", errors);
        Assert.Contains("Analog1.OutputMode", errors);
        Assert.DoesNotContain("Analog2.OutputMode", errors);
        // Turning zero-order emission off removes only the wavelength error.
        values[1] = V("FLD1.UseEmZeroOrder", false);
        Assert.DoesNotContain("Signal1.EmWavelength", Errors(factory.CreateDDKValidator(fld, values.Select(v => v.ID).ToList(), new Module()).Validate(values)));
    }

    [Fact]
    public void ConvertersComeByUnitAndOnlyWithAllTheirValues()
    {
        // Converters are chosen by unit ID and by the list of IDs the step holds; an empty list
        // runs none.
        var factory = new ConverterFactory("CBM20A");
        var module = new Module();
        var pump = new Device("PUMP", "BGE");
        // Unit IDs are case-sensitive: a Device with unit "Pump" gets no custom converters even
        // though it holds the same value.
        var compress = new List<IPropertyValueInternal> { V("PUMP1.CompressibilityA_MobilePhaseB", 50.0) };

        // The compressibility converter runs only when the step holds its value.
        Assert.Empty(factory.CreateDDKtoUC(pump, new List<string>(), module).ConvertDDKtoUC(compress).GetConverted());
        // One compressibility value splits into a mode and a value for pump A compressing B.
        Assert.Equal("PumpA_CompressB_Mode=4 PumpA_CompressB_Value=50", Show(factory.CreateDDKtoUC(pump, compress.Select(v => v.ID).ToList(), module).ConvertDDKtoUC(compress).GetConverted()));

        // A UV detector converts the polarity step of its own port; the UV module's config gives
        // no ModulePort resource, so the port is unknown and the B variant is taken.
        var uv = new Device("UVD", "UVD");
        // A polarity of 1 at 3 minutes becomes a UVB time-program command with -1 at the same
        // minute.
        var polarity = new List<IPropertyValueInternal> { At("UVD1.@Time.Polarity", 3.0, 1) };
        Assert.Equal("@UCTime.TimeProgram.TimeProgramData.UVB_Command.Polarity@3=-1", Show(factory.CreateDDKtoUC(uv, polarity.Select(v => v.ID).ToList(), module).ConvertDDKtoUC(polarity).GetConverted()));

        // A unit the operator does not know gets none of the custom converters.
        Assert.Empty(factory.CreateDDKtoUC(new Device("Pump", "BGE"), compress.Select(v => v.ID).ToList(), module).ConvertDDKtoUC(compress).GetConverted());
    }
}
