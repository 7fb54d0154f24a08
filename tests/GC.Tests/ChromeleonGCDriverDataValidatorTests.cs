/*
 * Checks how MethodValidator tests DDK property values against the settings a GC module exposes
 * through its "method" key-value resources. The fake GCModule wraps a GCMethod struct, and the map
 * file written before each test links DDK names to that struct's keys for the units "GC" and
 * "HS20". Each test builds a validator from a module and a validator factory, feeds it values
 * shaped like FullMethod, and reads the formatted errors through Messages. xUnit creates the class
 * anew for each test, so the map file is written in the constructor and deleted in Dispose. The
 * tests also fix how validation swaps the module's method to its defaults and then restores it,
 * and how a ValidateResult formats its messages.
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
using Calvetix.GCGenericData;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Xunit;

// The map file is read through XMLStore, which logs through NLog's process-wide configuration.
[Collection("GC NLog configuration")]
public class ChromeleonGCDriverDataValidatorTests : IDisposable
{
    // ---- a GC module's method side, joined as the GC modules join it: generic data + key value resources ----

    public enum EInjMode { Split, Splitless }

    /// <summary>
    /// Returns the enum value name unchanged as its display text, so the InjMode choices show as
    /// "Split" and "Splitless".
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
        public IntData Purge { get; private set; }
        public IntData DetRange { get; private set; }

        public GCMethod() : base("GCMethod", "Method", true, false)
        {
            ColumnTemp = new DoubleData("ColumnTemp", "Column temperature", 50, "C", 0, 450, 0.1, true, false);
            InjMode = new EnumDataSimple<EInjMode>("InjMode", "Injection mode", EInjMode.Split,
                new List<EInjMode> { EInjMode.Split, EInjMode.Splitless }, new Names(), true, false);
            HoldTime = new IntData("HoldTime", "Hold time", 5, "min", 0, 100, 1, true, false);
            // Purge is the only setting built with the first trailing flag false;
            // OnlyAvailableNotSkippedSettingsOfTheDevicesOwnUnitAreChecked shows it stays out of
            // checks until SetAvailable(true) is called, even though the map file has an entry for
            // it.
            Purge = new IntData("Purge", "Purge flow", 3, "mL/min", 0, 20, 1, false, false);   // not on this model
            DetRange = new IntData("DetRange", "Range", 0, "", 0, 3, 1, true, false);
        }
    }

    /// <summary>The module's process IF: "method" resources over its data; it notes every method set into it.</summary>
    public class GCModule : IUCProcessIFMethod, IUCResourcesProvider
    {
        /// <summary>
        /// Data is the live method that the resources expose; SetMethods records every XML passed
        /// to SetMethodSettings, in order, so tests can see which methods the validator set and in
        /// what sequence.
        /// </summary>
        public readonly GCMethod Data = new GCMethod();
        public readonly List<string> SetMethods = new List<string>();
        /// <summary>
        /// When false, GetResourceInterface yields null, which is the case where no setting can be
        /// checked.
        /// </summary>
        public bool HasMethodResource = true;
        /// <summary>
        /// Both accessors are empty, so any handler attached here is discarded and never called.
        /// </summary>
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }

        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the identifier "method" yields resources; any other identifier, or a module
            // without method resources, gets null.
            resources = identifier == "method" && HasMethodResource ? new UCResources(new DefaultValueConverter(), Data) : null;
        }
        public void GetMethodSettings(out string xml) { xml = Data.GetXmlValue(); }
        public void SetMethodSettings(string xml) { SetMethods.Add(xml); Data.UpdateByXML(xml); }
        public void GetDefaultMethodSettings(out string xml) { xml = Data.GetDefaultXmlValue(); }
        /// <summary>
        /// These members throw NotSupportedException, so the tests pass only if validation never
        /// calls them.
        /// </summary>
        public bool ValidateEntireMethod() { throw new NotSupportedException(); }
        public void SetConfigSettings(string xml) { throw new NotSupportedException(); }
        public bool IsOKToExit(string status, out string whyNot) { throw new NotSupportedException(); }
        public double GetDeviceMaximumRunTime() { throw new NotSupportedException(); }
    }

    // ---- the property map beside the driver, the device as the instrument configuration gives it ----

    const string MapFile = "DataValidatorTests_GCMap.xml";

    /// <summary>
    /// The map file is placed in the directory of the assembly holding XMLStore, while Factory
    /// hands only the bare file name MapFile to MapConverterFactory.
    /// </summary>
    static string MapPath { get { return Path.Combine(Path.GetDirectoryName(typeof(XMLStore).Assembly.Location), MapFile); } }

    static string Entry(string module, string ddkName, string ucID)
    {
        // Builds one PropertyIDMap element joining a module ID, a DDK name and the UC key that
        // holds the value.
        return "<PropertyIDMap><ModuleID>" + module + "</ModuleID><DDKName>" + ddkName + "</DDKName><UCID>" + ucID + "</UCID></PropertyIDMap>";
    }

    public ChromeleonGCDriverDataValidatorTests()
    {
        // Unit GC maps five DDK names, while HS20 maps only Oven.Temperature, so an HS20 device is
        // checked for that setting alone. The "@Signal#1" part is shown as the signal's name, so a
        // missing range reads "FID1.Det.Range is missing.".
        File.WriteAllText(MapPath, "<ArrayOfPropertyIDMap>" +
            Entry("GC", "Oven.Temperature", "ColumnTemp") + Entry("GC", "Inj.Mode", "InjMode") + Entry("GC", "Oven.Hold", "HoldTime") +
            Entry("GC", "@Signal#1.Det.Range", "DetRange") + Entry("GC", "Purge", "Purge") +
            Entry("HS20", "Oven.Temperature", "ColumnTemp") +
            "</ArrayOfPropertyIDMap>");
    }

    public void Dispose()
    {
        // Deleting the file lets the next test's constructor write a fresh copy.
        File.Delete(MapPath);
    }

    /// <summary>
    /// The single chromatogram signal is named FID1, and unit plus "System" becomes the prefix in
    /// messages: for example, unit "GC" gives "GCSystem.Oven.Temperature".
    /// </summary>
    static DeviceSettings Device(string unit = "GC", int order = 1)
    {
        var fid = new SignalSettings(SignalType.Chromatogram, "1", 1) { Name = "FID1" };
        return new DeviceSettings(unit + "System", unit, unit, "", "", "", new List<SignalSettings> { fid }, null, order);
    }

    /// <summary>
    /// skip maps a module ID to DDK names that are left unchecked, and null means nothing is
    /// skipped. A listed name with no map entry, such as "No.Such", is accepted without error.
    /// </summary>
    static DefaultValidatorFactory Factory(Dictionary<string, List<string>> skip = null)
    {
        return new DefaultValidatorFactory(new DefaultIDResolverForKeyValue(), new MapConverterFactory(MapFile, new EnumValueTableFactory()),
            skip ?? new Dictionary<string, List<string>>());
    }

    /// <summary>The method's DDK values as the data system hands them over, one for each mapped setting.</summary>
    static List<IPropertyValueInternal> FullMethod()
    {
        // One untimed value for each available mapped setting, all under the "GC1." prefix; Purge
        // is left out because it is unavailable by default.
        return new List<IPropertyValueInternal>
        {
            new PropertyValue<double>("GC1.Oven.Temperature", 60.0),
            new PropertyValue<int>("GC1.Inj.Mode", 1),
            new PropertyValue<int>("GC1.Oven.Hold", 5),
            new PropertyValue<int>("GC1.@Signal#1.Det.Range", 2),
        };
    }

    static List<IPropertyValueInternal> Without(string id)
    {
        // Drops every value with that ID, whether it is timed or not.
        return FullMethod().Where(v => v.ID != id).ToList();
    }

    /// <summary>The messages the driver logs and the editor shows, each error formatted with its own name.</summary>
    static List<string> Messages(OverallValidateResult result)
    {
        // Each result row formats its messages with its own DDKPropertyIDs, so every message names
        // the property it belongs to.
        return result.GetErrorResultList().SelectMany(r => r.GetErrorMessageList(r.DDKPropertyIDs)).ToList();
    }

    static string Method(double columnTemp)
    {
        // Sets ColumnTemp through the same resources the validator uses, so the XML differs from
        // the defaults only there: for example, Method(70) against the default of 50. The assert
        // makes a rejected value fail the test instead of quietly returning defaults.
        var data = new GCMethod();
        IUCResourceResult[] results;
        Assert.True(new UCResources(new DefaultValueConverter(), data).SetResourceProperties(new IUCKeyValue[] { new UCKeyValueDouble("ColumnTemp", columnTemp) }, false, out results));
        return data.GetXmlValue();
    }

    /// <summary>A module's own factory (like HS20's): the default validators plus a flow validator merged in.</summary>
    class WithBaseFlow : IValidatorFactory
    {
        /// <summary>
        /// Adds a validator for "GC1.Flow.Base", stored under the UC key "BaseFlow", which GCMethod
        /// does not have. The online-flow test shows it is the only validator ValidateOnlineFlow
        /// runs, and that its error is not marked IsInitial.
        /// </summary>
        public ValidatorCollection CreateDDKValidator(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            var baseFlow = new ChangeIDValidator("BaseFlow", new ChangeIDConverter("GC1.Flow.Base", "GC1.Flow.Base", "BaseFlow", null, true), deviceSettings, true, false);
            return Factory().CreateDDKValidator(deviceSettings, idsForSymbolStep, processIF).CreateMerged(new List<IPropertyValidator> { baseFlow });
        }
    }

    // ---- jobs ----

    [Fact]
    public void AMethodIsCheckedAgainstTheModulesMappedSettingsAndMissingOnesAreNamed()
    {
        var validator = new MethodValidator(new GCModule(), Factory());

        var complete = validator.Validate(Device(), FullMethod());
        // Only two of the four values are kept, so Oven.Temperature and the signal's Det.Range
        // must each be reported as missing, both marked IsInitial.
        var missing = validator.Validate(Device(), FullMethod().Where(v => v.ID == "GC1.Inj.Mode" || v.ID == "GC1.Oven.Hold").ToList());

        Assert.True(complete.IsOK());
        Assert.False(missing.IsOK());
        Assert.Equal(new[] { "GCSystem.Oven.Temperature is missing.", "FID1.Det.Range is missing." }, Messages(missing));
        Assert.All(missing.GetErrorResultList(), r => Assert.True(r.IsInitial));
    }

    [Fact]
    public void StandAloneChecksLeaveTimedValuesOut()
    {
        var validator = new MethodValidator(new GCModule(), Factory());
        var withTimedTwin = FullMethod();
        // The third constructor argument gives the value a time of 0.0. Validate then counts the
        // untimed value and this one as repeats at different times and reports the setting as
        // missing. ValidateStandAlone leaves timed values out, so the same list passes.
        withTimedTwin.Add(new PropertyValue<double>("GC1.Oven.Temperature", 0.0, 80.0));
        var onlyTimed = Without("GC1.Oven.Temperature");
        // With only a timed value for the temperature, even the stand-alone check finds no value
        // for it.
        onlyTimed.Add(new PropertyValue<double>("GC1.Oven.Temperature", 2.0, 80.0));

        Assert.True(validator.ValidateStandAlone(Device(), withTimedTwin).IsOK());
        Assert.Equal(new[] { "GCSystem.Oven.Temperature is missing." }, Messages(validator.Validate(Device(), withTimedTwin)));
        Assert.Equal(new[] { "GCSystem.Oven.Temperature is missing." }, Messages(validator.ValidateStandAlone(Device(), onlyTimed)));
    }

    [Fact]
    public void AnOnlineFlowCheckRunsOnlyTheFlowDevicesValidators()
    {
        var validator = new MethodValidator(new GCModule(), new WithBaseFlow());

        // An empty value list checked online reports only the flow setting; the module's own
        // settings are not checked on this path.
        var online = validator.ValidateOnlineFlow(Device(), new List<IPropertyValueInternal>());
        var full = validator.Validate(Device(), FullMethod());

        Assert.Equal(new[] { "GCSystem.Flow.Base is missing." }, Messages(online));
        Assert.False(Assert.Single(online.GetErrorResultList()).IsInitial);
        Assert.Equal(new[] { "GCSystem.Flow.Base is missing." }, Messages(full));
        // With the default factory there is no flow validator, so the same online check passes.
        Assert.True(new MethodValidator(new GCModule(), Factory()).ValidateOnlineFlow(Device(), new List<IPropertyValueInternal>()).IsOK());
    }

    [Fact]
    public void ValidatorsAreBuiltOnTheModulesDefaultMethodAndItsOwnMethodIsPutBack()
    {
        var module = new GCModule();
        // The module holds its own method, with ColumnTemp at 70, before validation. SetMethods is
        // then cleared, so only the calls made by the validator are recorded.
        module.SetMethodSettings(Method(70));
        string own, defaults;
        module.GetMethodSettings(out own);
        module.GetDefaultMethodSettings(out defaults);
        module.SetMethods.Clear();

        new MethodValidator(module, Factory()).Validate(Device(), FullMethod());

        string now;
        module.GetMethodSettings(out now);
        Assert.NotEqual(own, defaults);
        // The validator sets the defaults first and then puts the module's own method back, so the
        // method read afterwards is unchanged.
        Assert.Equal(new[] { defaults, own }, module.SetMethods);
        Assert.Equal(own, now);
    }

    // ---- rules and error paths ----

    [Fact]
    public void WithoutMethodResourcesOrAMethodInterfaceNothingIsCheckedAndTheMethodIsStillPutBack()
    {
        var module = new GCModule { HasMethodResource = false };
        module.SetMethodSettings(Method(70));
        string own;
        module.GetMethodSettings(out own);
        module.SetMethods.Clear();

        // Without resources, without a method interface, or without a factory, validation reports
        // OK even on an empty list. The module's own method is still set back last.
        var noResources = new MethodValidator(module, Factory()).Validate(Device(), new List<IPropertyValueInternal>());
        var noMethodIF = new MethodValidator(null, Factory()).Validate(Device(), new List<IPropertyValueInternal>());
        var noFactory = new MethodValidator(new GCModule(), null).Validate(Device(), new List<IPropertyValueInternal>());

        Assert.True(noResources.IsOK());
        Assert.True(noMethodIF.IsOK());
        Assert.True(noFactory.IsOK());
        Assert.Equal(own, module.SetMethods.Last());
    }

    [Fact]
    public void OnlyAvailableNotSkippedSettingsOfTheDevicesOwnUnitAreChecked()
    {
        var module = new GCModule();
        var skipHold = Factory(new Dictionary<string, List<string>> { { "GC", new List<string> { "Oven.Hold", "No.Such" } } });

        // Hold time is both skipped and absent, yet the result is OK.
        var skipped = new MethodValidator(module, skipHold).Validate(Device(), Without("GC1.Oven.Hold"));
        // An HS20 device is checked only against HS20's map entries.
        var hs20 = new MethodValidator(module, Factory()).Validate(Device("HS20", 2), FullMethod());
        // Making Purge available adds it to the checks; FullMethod has no Purge value, so it is
        // reported as missing.
        module.Data.Purge.SetAvailable(true);
        var withPurge = new MethodValidator(module, Factory()).Validate(Device(), FullMethod());

        Assert.True(skipped.IsOK());
        Assert.Equal(new[] { "HS20System.Oven.Temperature is missing." }, Messages(hs20));
        Assert.Equal(new[] { "GCSystem.Purge is missing." }, Messages(withPurge));
    }

    [Fact]
    public void RepeatedValuesCountOnceWhenTheirTimesMatch()
    {
        var validator = new MethodValidator(new GCModule(), Factory());
        var sameTime = Without("GC1.Oven.Hold");
        sameTime.Add(new PropertyValue<int>("GC1.Oven.Hold", 1.0, 9));
        sameTime.Add(new PropertyValue<int>("GC1.Oven.Hold", 1.0, 7));
        var otherTimes = Without("GC1.Oven.Hold");
        otherTimes.Add(new PropertyValue<int>("GC1.Oven.Hold", 1.0, 9));
        otherTimes.Add(new PropertyValue<int>("GC1.Oven.Hold", 2.0, 7));

        // Every value appears twice, untimed both times; equal times count as one value, so the
        // method passes.
        Assert.True(validator.Validate(Device(), FullMethod().Concat(FullMethod()).ToList()).IsOK());
        Assert.True(validator.Validate(Device(), sameTime).IsOK());
        // The same ID at times 1.0 and 2.0 is not counted as one value, and the setting is
        // reported as missing.
        Assert.Equal(new[] { "GCSystem.Oven.Hold is missing." }, Messages(validator.Validate(Device(), otherTimes)));
    }

    [Fact]
    public void AChangeIDValidatorNamesAValueOfAnotherIDAndFindsTheFormatOfItsModuleKey()
    {
        var device = Device();
        var module = new GCModule();
        var temp = new ChangeIDValidator("T", new ChangeIDConverter("GC1.Oven.Temperature", "GC1.Oven.Temperature", "ColumnTemp", null, true), device);
        var timed = new ChangeIDValidator("T", new ChangeIDConverter("GC1.@Time.Oven.Temperature", "GC1.@Time.Oven.Temperature", "ColumnTemp", null, true), device);
        var mode = new ChangeIDValidator("M", new ChangeIDConverter("GC1.Inj.Mode", "GC1.Inj.Mode", "InjMode", null, true), device);
        var unknown = new ChangeIDValidator("U", new ChangeIDConverter("GC1.Unknown", "GC1.Unknown", "Unknown", null, true), device);
        var noConverter = new ChangeIDValidator("N", null, device);

        // A value whose ID is not this validator's target produces an "is invalid property" error
        // named after that value's own ID.
        var other = temp.ValidateValues(new List<IPropertyValueInternal> { new PropertyValue<int>("GC1.Oven.Hold", 5) });

        Assert.Equal("GCSystem.Oven.Hold is invalid property", Assert.Single(other.GetErrorMessageList(other.DDKPropertyIDs)));
        Assert.Equal("GCSystem.Oven.Temperature", temp.ValidateValues(null).DDKPropertyID);
        Assert.True(temp.ValidateValues(null).IsInitial);
        // An ID with "@Time." gives a missing-value result that is not marked IsInitial, unlike
        // the untimed ID.
        Assert.False(timed.ValidateValues(null).IsInitial);
        Assert.True(temp.InitialiezeUsingUCInfo(module));                  // a number: the module formats it
        Assert.False(mode.InitialiezeUsingUCInfo(module));                 // a choice has no format
        Assert.False(unknown.InitialiezeUsingUCInfo(module));
        // A module without method resources gives the validator no key to look up, so
        // initialisation fails.
        Assert.False(temp.InitialiezeUsingUCInfo(new GCModule { HasMethodResource = false }));
        // A validator built without a converter targets the empty ID and accepts a value with that
        // ID.
        Assert.Equal(new[] { "" }, noConverter.GetTargetPropertyIDs());
        Assert.True(noConverter.ValidateValues(new List<IPropertyValueInternal> { new PropertyValue<int>("", 0) }).IsOK());
    }

    [Fact]
    public void AResultIsDecidedByItsFirstEntryAndEachMessageTakesItsPathOrTheLastOne()
    {
        var row = new ValidateResult();
        row.ClearErrorMessage();
        var cleared = row.IsOK();
        row.AddErrorMessage("A", "{0} too low", false);
        row.AddErrorMessage("B", "{0} too high", true);
        row.AddErrorMessage("C", "{0} not allowed", false);
        var okFirst = new ValidateResult();
        okFirst.AddErrorMessage("A", "{0} too low", false);
        var overall = new OverallValidateResult();
        overall.AddErrorMessage(null);

        Assert.True(cleared);
        Assert.False(row.IsOK());
        Assert.Equal(new[] { "A", "B", "C" }, row.DDKPropertyIDs);
        Assert.Equal(new[] { false, true, false }, row.IsInitialFlags);
        // Each message takes the path at its own index, or the last path when there are fewer
        // paths than messages: "C" has no third path, so it is formatted with "Q".
        Assert.Equal(new[] { "P too low", "Q too high", "Q not allowed" }, row.GetErrorMessageList(new List<string> { "P", "Q" }));
        Assert.True(okFirst.IsOK());
        // Adding a null message to an overall result leaves it OK.
        Assert.True(overall.IsOK());
    }
}
