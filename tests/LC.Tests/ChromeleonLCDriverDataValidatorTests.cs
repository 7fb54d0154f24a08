/*
 * Tests for the LC driver's method validation, where a MethodValidator checks lists of DDK
 * property values against the pump module's settings and reports each missing, invalid or
 * conflicting value as a message. It builds that validator from the pump process interface, a
 * validator factory and a property map file. xUnit creates a new instance for every test, so the
 * constructor writes the map file beside the XMLStore assembly before each test and Dispose
 * deletes it afterwards. Helpers build a complete method, drop single IDs and flatten results into
 * the logged messages, which the assertions compare word for word.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;
using Xunit;
using PumpModule = ChromeleonLCDriverDataConverterTests.PumpProcessIF;

public class ChromeleonLCDriverDataValidatorTests : IDisposable
{
    // The pump module (LC process IF base: Flow 0-10 with 2 digits, Mode Isocratic/Gradient, Steps,
    // struct Limit.Max/Min) is the one the data converter tests build.

    class Signal : ISignalSettings
    {
        public string SignalID { get; set; }
        public string ModuleID { get; set; }
        public int TraceNum { get { return 1; } }
        public SignalType Type { get { return SignalType.Aux; } }
        public bool Enabled { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public double Factor { get; set; }
    }

    // A module's settings as the instrument configuration hands them over.
    class Device : IDeviceSettings
    {
        /// <summary>
        /// DeviceName becomes the prefix of every message ("Pump1.Flow is missing."), while value
        /// IDs join UnitID and DeviceOrder ("LCPUMP1.Flow").
        /// </summary>
        public Device(int order) { DeviceOrder = order; DeviceName = "Pump" + order; }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        /// <summary>
        /// ModuleID equals UnitID, so only map entries whose ModuleID is "LCPUMP" apply to this
        /// device.
        /// </summary>
        public string ModuleID { get { return UnitID; } }
        public string UnitID { get { return "LCPUMP"; } }
        public int DeviceOrder { get; private set; }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public List<ISignalSettings> SignalSettingsList { get; set; }
        public XElement ToXElement() { return new XElement("Device"); }
        public bool TryCreateChanged(XElement device, out IDeviceSettings created, Dictionary<string, string> compatibleModuleID) { created = this; return true; }
    }

    /// <summary>
    /// Throws as soon as the factory resolves IDs, so a test can check the module's state after a
    /// validation that ends in an exception.
    /// </summary>
    class ThrowingResolver : IIDResolverKeyValue
    {
        public List<string> CreatePropertyValueIDs(IDeviceSettings deviceSettings, IUCProcessIFBase processIF) { throw new InvalidOperationException(); }
    }

    const string MapFile = "DataValidatorTests_PumpMap.xml";

    /// <summary>
    /// The map is written beside the XMLStore assembly, while Map() passes only the bare file name.
    /// </summary>
    static string MapPath { get { return Path.Combine(Path.GetDirectoryName(typeof(XMLStore).Assembly.Location), MapFile); } }

    static string Entry(string module, string ddkName, string ucID)
    {
        // One map row ties a DDK name of a module to the UC setting ID that the process interface
        // knows.
        return "<PropertyIDMap><ModuleID>" + module + "</ModuleID><DDKName>" + ddkName + "</DDKName><UCID>" + ucID + "</UCID></PropertyIDMap>";
    }

    public ChromeleonLCDriverDataValidatorTests()
    {
        // Flow, Mode and Steps map to settings of the same name, and the signal PMax maps to
        // Limit.Max. "Gone" names a setting the module lacks, and the LCOVEN row belongs to
        // another unit, so neither of them is ever checked.
        File.WriteAllText(MapPath, "<ArrayOfPropertyIDMap>" +
            Entry("LCPUMP", "Flow", "Flow") + Entry("LCPUMP", "Mode", "Mode") + Entry("LCPUMP", "Steps", "Steps") +
            Entry("LCPUMP", "@Signal#1.PMax", "Limit.Max") + Entry("LCPUMP", "Gone", "Gone") + Entry("LCOVEN", "Temp", "Flow") +
            "</ArrayOfPropertyIDMap>");
    }

    public void Dispose()
    {
        File.Delete(MapPath);
    }

    /// <summary>
    /// Shared by the tests and never changed; its one signal makes the PMax setting read
    /// "Pressure.PMax" in messages.
    /// </summary>
    static readonly Device Pump = new Device(1) { SignalSettingsList = new List<ISignalSettings> { new Signal { SignalID = "1", Name = "Pressure" } } };

    static MapConverterFactory Map() { return new MapConverterFactory(MapFile, new DefaultEnumValueTableFactory()); }

    static DefaultValidatorFactory Factory(Dictionary<string, List<string>> skip = null)
    {
        // The skip table maps a unit ID to UC setting IDs that are left unchecked; an empty table
        // checks everything.
        return new DefaultValidatorFactory(new DefaultIDResolverForKeyValue(), Map(), skip ?? new Dictionary<string, List<string>>());
    }

    static MethodValidator Validator(IUCProcessIFBase module, IValidatorFactory factory)
    {
        return new MethodValidator(module, factory, Map(), new DefaultPropertyValueInternalToXML());
    }

    /// <summary>The method's DDK values as the data system hands them over, one for each mapped setting.</summary>
    static List<IPropertyValueInternal> FullMethod()
    {
        // One untimed value for each of the four mapped settings, so validating this list alone
        // passes.
        return new List<IPropertyValueInternal>
        {
            new PropertyValue<double>("LCPUMP1.Flow", 1.0),
            new PropertyValue<int>("LCPUMP1.Mode", 1),
            new PropertyValue<int>("LCPUMP1.Steps", 3),
            new PropertyValue<double>("LCPUMP1.@Signal#1.PMax", 30.0),
        };
    }

    static List<IPropertyValueInternal> Without(string id)
    {
        // Drops every entry with that ID, timed or not.
        return FullMethod().Where(v => v.ID != id).ToList();
    }

    /// <summary>The messages the driver logs, each error formatted with its own name.</summary>
    static List<string> Messages(OverallValidateResult result)
    {
        // Each error result formats its messages with its own DDK IDs, so every message names the
        // setting it belongs to.
        return result.GetErrorResultList().SelectMany(r => r.GetErrorMessageList(r.DDKPropertyIDs)).ToList();
    }

    static PumpModule ModuleWithFlow(double flow)
    {
        var module = new PumpModule();
        string xml;
        module.GetDefaultMethodSettings(out xml);
        // The method is edited as XML because the module accepts settings only as a whole
        // document.
        var method = XElement.Parse(xml);
        // Invariant culture keeps the decimal point, so 4.5 is written as "4.5" on every machine.
        method.Element("Flow").Value = flow.ToString(CultureInfo.InvariantCulture);
        module.SetMethodSettings(method.ToString());
        return module;
    }

    /// <summary>A module's own factory: the default validators plus a flow validator merged in.</summary>
    class WithBaseFlow : IValidatorFactory
    {
        public ValidatorCollection CreateDDKValidator(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            // An extra validator for "LCPUMP1.BaseFlow", checked through the UC Flow setting. The
            // online flow test shows that only this validator runs there and that its missing
            // entry is not flagged initial.
            var baseFlow = new ChangeIDValidator("BaseFlow", new ChangeIDConverter("LCPUMP1.BaseFlow", "LCPUMP1.BaseFlow", "Flow", null, true), deviceSettings, true, false);
            return Factory().CreateDDKValidator(deviceSettings, idsForSymbolStep, processIF).CreateMerged(new List<IPropertyValidator> { baseFlow });
        }
    }

    // ---- jobs ----

    [Fact]
    public void AMethodIsCheckedAgainstTheModulesMappedSettingsAndMissingOnesAreNamed()
    {
        var validator = Validator(new PumpModule(), Factory());

        // Both lists lack BaseFlow-style extras, so only the two missing mapped settings can fail.
        var complete = validator.Validate(Pump, FullMethod());
        var missing = validator.Validate(Pump, FullMethod().Where(v => v.ID == "LCPUMP1.Mode" || v.ID == "LCPUMP1.Steps").ToList());

        Assert.True(complete.IsOK());
        // Messages follow the order of the map rows: Flow first, then the signal setting under its
        // signal name.
        Assert.Equal(new[] { "Pump1.Flow is missing.", "Pressure.PMax is missing." }, Messages(missing));
        Assert.All(missing.GetErrorResultList(), r => Assert.True(r.IsInitial));
    }

    [Fact]
    public void StandAloneChecksLeaveTimedValuesOut()
    {
        var validator = Validator(new PumpModule(), Factory());
        var withTimedTwin = FullMethod();
        // The third argument is the value and the second its time, so this adds a second Flow at
        // time 0.
        withTimedTwin.Add(new PropertyValue<double>("LCPUMP1.Flow", 0.0, 2.0));
        var onlyTimed = Without("LCPUMP1.Flow");
        onlyTimed.Add(new PropertyValue<double>("LCPUMP1.Flow", 2.0, 2.0));

        Assert.True(validator.ValidateStandAlone(Pump, withTimedTwin).IsOK());
        // The full check sees one untimed Flow and one Flow at time 0, and that conflict is
        // reported as missing, as with Steps below.
        Assert.Equal(new[] { "Pump1.Flow is missing." }, Messages(validator.Validate(Pump, withTimedTwin)));
        Assert.Equal(new[] { "Pump1.Flow is missing." }, Messages(validator.ValidateStandAlone(Pump, onlyTimed)));
    }

    [Fact]
    public void AnOnlineFlowCheckRunsOnlyTheFlowDevicesValidators()
    {
        var validator = Validator(new PumpModule(), new WithBaseFlow());

        var online = validator.ValidateOnlineFlow(Pump, new List<IPropertyValueInternal>());
        var full = validator.Validate(Pump, FullMethod());

        Assert.Equal(new[] { "Pump1.BaseFlow is missing." }, Messages(online));
        Assert.False(Assert.Single(online.GetErrorResultList()).IsInitial);
        Assert.Equal(new[] { "Pump1.BaseFlow is missing." }, Messages(full));
        // The default factory has no flow validator, so an online check of an empty list finds
        // nothing.
        Assert.True(Validator(new PumpModule(), Factory()).ValidateOnlineFlow(Pump, new List<IPropertyValueInternal>()).IsOK());
    }

    [Fact]
    public void TheModulesOwnMethodIsPutBackAfterTheCheckEvenWhenResolvingFails()
    {
        // Flow 4.5 makes the module's method differ from its defaults, which the first assertion
        // confirms, so a reset to defaults would be seen.
        var module = ModuleWithFlow(4.5);
        string own, defaults, after, afterFailure;
        module.GetMethodSettings(out own);
        module.GetDefaultMethodSettings(out defaults);

        Validator(module, Factory()).Validate(Pump, FullMethod());
        module.GetMethodSettings(out after);
        var failing = Validator(module, new DefaultValidatorFactory(new ThrowingResolver(), Map(), new Dictionary<string, List<string>>()));
        // The resolver throws during validation, yet the assertion below shows the module's method
        // unchanged.
        Assert.Throws<InvalidOperationException>(() => failing.Validate(Pump, FullMethod()));
        module.GetMethodSettings(out afterFailure);

        Assert.NotEqual(own, defaults);
        Assert.Equal(own, after);
        Assert.Equal(own, afterFailure);
    }

    // ---- rules and error paths ----

    [Fact]
    public void WithoutAMethodInterfaceOrAFactoryNothingIsChecked()
    {
        // A null module or a null factory makes Validate report OK even for an empty list.
        Assert.True(Validator(null, Factory()).Validate(Pump, new List<IPropertyValueInternal>()).IsOK());
        Assert.True(Validator(new PumpModule(), null).Validate(Pump, new List<IPropertyValueInternal>()).IsOK());
    }

    [Fact]
    public void OnlyNotSkippedSettingsOfTheDevicesUnitThatTheModuleHasAreChecked()
    {
        // "No.Such" matches no mapped setting and is simply ignored.
        var skipFlow = Factory(new Dictionary<string, List<string>> { { "LCPUMP", new List<string> { "Flow", "No.Such" } } });

        var skipped = Validator(new PumpModule(), skipFlow).Validate(Pump, Without("LCPUMP1.Flow"));
        // Every value carries the LCPUMP1 prefix, so device 2 finds none of its own. With no
        // signals, PMax is named after the device.
        var secondPump = Validator(new PumpModule(), Factory()).Validate(new Device(2) { SignalSettingsList = new List<ISignalSettings>() }, Without("LCPUMP1.Mode"));

        // Flow is skipped, and the other three settings are present.
        Assert.True(skipped.IsOK());   // "Gone" is mapped but the module has no such setting; LCOVEN's entry is another unit's
        Assert.Equal(new[] { "Pump2.Flow is missing.", "Pump2.Mode is missing.", "Pump2.Steps is missing.", "Pump2.PMax is missing." }, Messages(secondPump));
    }

    [Fact]
    public void RepeatedValuesCountOnceWhenTheirTimesMatch()
    {
        var validator = Validator(new PumpModule(), Factory());
        var sameTime = Without("LCPUMP1.Steps");
        sameTime.Add(new PropertyValue<int>("LCPUMP1.Steps", 1.0, 9));
        sameTime.Add(new PropertyValue<int>("LCPUMP1.Steps", 1.0, 7));
        var otherTimes = Without("LCPUMP1.Steps");
        otherTimes.Add(new PropertyValue<int>("LCPUMP1.Steps", 1.0, 9));
        otherTimes.Add(new PropertyValue<int>("LCPUMP1.Steps", 2.0, 7));

        // Exact duplicates collapse to one value.
        Assert.True(validator.Validate(Pump, FullMethod().Concat(FullMethod()).ToList()).IsOK());
        // Two Steps at the same time count as one, whatever their values.
        Assert.True(validator.Validate(Pump, sameTime).IsOK());
        // The same Steps at times 1 and 2 is reported as missing in an untimed check.
        Assert.Equal(new[] { "Pump1.Steps is missing." }, Messages(validator.Validate(Pump, otherTimes)));
    }

    [Fact]
    public void AChangeIDValidatorNamesAValueOfAnotherIDAndFindsTheFormatOfItsModuleKey()
    {
        var module = new PumpModule();
        var flow = new ChangeIDValidator("F", new ChangeIDConverter("LCPUMP1.Flow", "LCPUMP1.Flow", "Flow", null, true), Pump);
        var timed = new ChangeIDValidator("T", new ChangeIDConverter("LCPUMP1.@Time.Flow", "LCPUMP1.@Time.Flow", "Flow", null, true), Pump);
        var mode = new ChangeIDValidator("M", new ChangeIDConverter("LCPUMP1.Mode", "LCPUMP1.Mode", "Mode", null, true), Pump);
        var unknown = new ChangeIDValidator("U", new ChangeIDConverter("LCPUMP1.X", "LCPUMP1.X", "Limit.Nothing", null, true), Pump);
        var noConverter = new ChangeIDValidator("N", null, Pump);

        var other = flow.ValidateValues(new List<IPropertyValueInternal> { new PropertyValue<int>("LCPUMP1.Steps", 5) });

        // A value whose ID differs from the converter's ID is reported as an invalid property
        // under its own ID.
        Assert.Equal("Pump1.Steps is invalid property", Assert.Single(other.GetErrorMessageList(other.DDKPropertyIDs)));
        Assert.True(flow.ValidateValues(null).IsInitial);
        // Only the "@Time" ID makes the missing result non-initial.
        Assert.False(timed.ValidateValues(null).IsInitial);          // a time program value is not an initial one
        Assert.True(flow.InitialiezeUsingUCInfo(module));              // a number: the module formats it
        Assert.False(mode.InitialiezeUsingUCInfo(module));             // a choice has no format
        Assert.False(unknown.InitialiezeUsingUCInfo(module));
        Assert.False(flow.InitialiezeUsingUCInfo(null));
        // With no converter, the target IDs hold one empty string, and a value with an empty ID
        // passes.
        Assert.Equal(new[] { "" }, noConverter.GetTargetPropertyIDs());
        Assert.True(noConverter.ValidateValues(new List<IPropertyValueInternal> { new PropertyValue<int>("", 0) }).IsOK());
    }

    [Fact]
    public void AResultIsDecidedByItsFirstEntryAndEachMessageTakesItsPathOrTheLastOne()
    {
        // The first entry decides IsOK: this row starts as Missing, so the errors added later
        // change nothing, and okFirst stays OK despite its error.
        var row = ValidateResult.Missing("A", false);
        row.AddErrorMessage("B", "{0} too high", true);
        row.AddErrorMessage("C", "{0} not allowed", false);
        row.AddErrorMessage("plain text", false);
        var okFirst = ValidateResult.OK();
        okFirst.AddErrorMessage("A", "{0} too low", false);
        var overall = new OverallValidateResult();
        overall.AddErrorMessage(null);

        Assert.False(row.IsOK());
        Assert.Equal(new[] { false, true, false, false }, row.IsInitialFlags);
        // Entry i is formatted with path i, or with the last path once the list runs out: "C" uses
        // Q. Plain text has no placeholder and stays as it is.
        Assert.Equal(new[] { "P is missing.", "Q too high", "Q not allowed", "plain text" }, row.GetErrorMessageList(new List<string> { "P", "Q" }));
        Assert.Equal(new[] { "R could not be read." }, ValidateResult.Error("A", true).GetErrorMessageList(new List<string> { "R" }));
        Assert.True(okFirst.IsOK());
        Assert.True(new ValidateResult().IsOK());
        // Adding a null to the overall result, like a fresh ValidateResult, leaves it OK.
        Assert.True(overall.IsOK());
    }
}
