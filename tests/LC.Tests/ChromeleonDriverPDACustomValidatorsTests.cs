/*
 * Checks the PDA custom validators against a program built as a plain dictionary of values. Module
 * builds a process interface whose "method" resource describes only the TimeConstant format and
 * the Ch1 wavelength limits. Validators assembles the validator list in a fixed order, and Program
 * builds a valid baseline of "PDA1."-keyed values. Validate hands each validator only the values
 * whose IDs it targets and collects the messages of failing results, so messages come out in
 * validator order. ValidateWith changes a fresh baseline before validating, so no case sees
 * another's changes.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.ChromeleonDriver.PDA.CustomValidators;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

public class ChromeleonDriverPDACustomValidatorsTests
{
    /// <summary>
    /// The PDA module's process IF as the validators meet it: only its "method" resource
    /// descriptions answer (TimeConstant format, Ch1 wavelength limits).
    /// </summary>
    private class PDAModule : IUCProcessIFBase, IUCResourcesProvider, IUCResourceDescriptions
    {
        /// <summary>
        /// Descriptions keyed by resource ID. GetResourceDescription and CheckResource answer only
        /// for IDs present here, so a test removes an entry to get a module that lacks that
        /// description.
        /// </summary>
        public readonly Dictionary<string, IUCKeyIdentification> Keys = new Dictionary<string, IUCKeyIdentification>();
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public void SetConfigSettings(string xmlConfigSettings) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = null; return true; }
        public double GetDeviceMaximumRunTime() { return 0; }
        /// <summary>
        /// Only the "method" identifier yields this object; every other identifier yields null.
        /// </summary>
        public void GetResourceInterface(string identifier, out IUCResources resources) { resources = identifier == "method" ? this : null; }
        /// <summary>
        /// No values are ever provided: reads answer UnknownID, while writes and actions answer
        /// AccessDenied or false, so only the descriptions carry data.
        /// </summary>
        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value) { value = null; return UCResourceResult.UnknownID; }
        public IUCKeyIdentification GetResourceDescription(string id) { IUCKeyIdentification key; return Keys.TryGetValue(id, out key) ? key : null; }
        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { return ids.Select(GetResourceDescription).ToArray(); }
        public IUCKeyIdentification[] GetResourceDescriptions(string category) { return Keys.Values.ToArray(); }
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { values = null; results = null; return false; }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value) { return UCResourceResult.AccessDenied; }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollback, out IUCResourceResult[] results) { results = null; return false; }
        public IUCResourceResult CheckResource(string id) { return Keys.ContainsKey(id) ? UCResourceResult.OK : UCResourceResult.UnknownID; }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { results = ids.Select(CheckResource).ToArray(); return true; }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection input, out IUCKeyValueCollection output) { output = null; return UCResourceResult.AccessDenied; }
    }

    /// <summary>
    /// Set and SetAt key every value as "PDA1." + id, and the expected messages carry that same
    /// prefix for this module ID.
    /// </summary>
    private static readonly ModuleUniqueID Uid = new ModuleUniqueID("PDA", 1);

    /// <summary>
    /// Defaults: the TimeConstant format has 1 decimal place, and Ch1 wavelengths are limited to
    /// 190 to 800 nm, the numbers the expected messages cite. The parameters let a test change
    /// either.
    /// </summary>
    private static PDAModule Module(int responseDecimals = 1, double minWavelength = 190, double maxWavelength = 800)
    {
        var module = new PDAModule();
        var rw = eKeyIdentificationAccessModeTypes.ReadWrite;
        // responseDecimals sets the format that Response is held to. With 1, the Response 0.25 is
        // refused; with 2, it passes.
        module.Keys["TimeConstant"] = UCPropertyDescription.CreateDoubleMinmax("TimeConstant", "TimeConstant", "s", responseDecimals, 0.1, 0, 10, 1, rw);
        // The Ch1 wavelength limits sit inside a collection. The signal, analog and reference
        // range checks all compare against them, and a module without this key gives no limits at
        // all.
        module.Keys["WavelengthSetting2D_Ch1"] = UCPropertyDescription.CreateCollection("WavelengthSetting2D_Ch1", "Ch1",
            new[] { UCPropertyDescription.CreateDoubleMinmax("Wavelength", "Wavelength", "nm", 0, 1, minWavelength, maxWavelength, 254, rw) }, null, rw);
        return module;
    }

    // The validators as PDAValidatorFactory.CreateDDKValidator builds them (IDs, order, arguments).
    private static List<IPropertyValidator> Validators(IUCProcessIFBase processIF)
    {
        // The Response check comes first, so its message leads any list.
        var list = new List<IPropertyValidator> { new ResponseValidator(Uid, processIF) };
        // Eight signal channels, whose IDs are built from the index. The tests show a channel's
        // wavelength is checked only when that channel has acquisition entries.
        for (int i = 1; i <= 8; i++)
        {
            list.Add(new SignalWavelengthRangeValidator(new SignalWavelengthRangeValidator.SignalWavelengthRangeData
            {
                UniqueID = Uid, ValidatorID = "SignalWavelengthRangeCh" + i,
                ChromatogramTypeID = "@Signal#Signal" + i + ".ChromatogramType",
                MinID = "@Signal#Signal" + i + ".MinWavelength", MaxID = "@Signal#Signal" + i + ".MaxWavelength",
                AcqOnID = "@Time.@Signal#Signal" + i + ".AcqOn", AcqOffID = "@Time.@Signal#Signal" + i + ".AcqOff",
                CenterID = "@Signal#Signal" + i + ".Wavelength", BandwidthID = "@Signal#Signal" + i + ".Bandwidth",
                ProcessIF = processIF,
            }));
        }
        // The spectrum range takes no process interface. The tests show it checks only that min is
        // not above max, and only while the spectrum acquires.
        list.Add(new WavelengthRangeValidator(Uid, "SpectrumWavelengthRange", "@Signal#Spectrum.MinWavelength", "@Signal#Spectrum.MaxWavelength",
            "@Time.@Signal#Spectrum.AcqOn", "@Time.@Signal#Spectrum.AcqOff"));
        // The reference check uses center ± bandwidth/2 against the Ch1 limits: 770 + 100/2 = 820,
        // which is above 800.
        list.Add(new ReferenceWavelengthRangeValidator(Uid, "ReferenceWavelengthRange", processIF));
        // Analog outputs pass no acquisition IDs, and the tests show their wavelengths are checked
        // whether or not anything acquires.
        for (int i = 1; i <= 4; i++)
        {
            list.Add(new SignalWavelengthRangeValidator(new SignalWavelengthRangeValidator.SignalWavelengthRangeData
            {
                UniqueID = Uid, ValidatorID = "AnalogWavelengthRangeCh" + i,
                ChromatogramTypeID = "Analog_" + i + ".ChromatogramType",
                MinID = "Analog_" + i + ".MinWavelength", MaxID = "Analog_" + i + ".MaxWavelength",
                AcqOnID = "", AcqOffID = "",
                CenterID = "Analog_" + i + ".Wavelength", BandwidthID = "Analog_" + i + ".Bandwidth",
                ProcessIF = processIF,
            }));
        }
        // One acquisition check per signal, indexed 1 to 8. The spectrum and reference checks
        // below use index 0 and are told apart only by EnumSignalType.
        for (int i = 1; i <= 8; i++)
        {
            list.Add(new SignalAcquisitionValidator(Uid, "WavelengthSetting2D_Ch" + i + ".Acquire", i, SignalAcquisitionValidator.EnumSignalType.Signal));
        }
        list.Add(new SignalAcquisitionValidator(Uid, "Spectrym.Acquire", 0, SignalAcquisitionValidator.EnumSignalType.Spectrum));
        list.Add(new SignalAcquisitionValidator(Uid, "Reference.Acquire", 0, SignalAcquisitionValidator.EnumSignalType.Reference));
        // The false/true flag separates the start check from the stop check. The tests show AcqOn
        // must be at time 0, and AcqOff must be shared and lie between 0.01 and 9999.90 min.
        list.Add(new SignalAcquisitionTimeValidator(Uid, "StartAcquireTime", false));
        list.Add(new SignalAcquisitionTimeValidator(Uid, "StopAcquireTime", true));
        // Reports each required ID that has no value as "is missing". Which IDs are required
        // depends on the chromatogram type.
        list.Add(new PropertyItemValidator(Uid, "PropertyItem"));
        return list;
    }

    /// <summary>
    /// The type argument matters: Response set as an int instead of a double is refused with
    /// "Invalid value".
    /// </summary>
    private static void Set<T>(Dictionary<string, IPropertyValue> p, string id, T value) { p["PDA1." + id] = new PropertyValue<T>("PDA1." + id, value); }
    /// <summary>
    /// Builds a timetable entry at the given time in minutes. The acquisition checks compare these
    /// times, for example AcqOn at 0 and AcqOff at 10.
    /// </summary>
    private static void SetAt(Dictionary<string, IPropertyValue> p, string id, double time) { p["PDA1." + id] = new PropertyValue<int>("PDA1." + id, time, 1); }

    // A valid PDA program: signal 1 (absorbance 254 nm) and the spectrum acquire from 0 to 10 min.
    private static Dictionary<string, IPropertyValue> Program()
    {
        var p = new Dictionary<string, IPropertyValue>();
        // Scalar settings that the item check requires. Removing LampMode gives "PDA1.LampMode is
        // missing."
        foreach (var id in new[] { "AnalogUseReference", "LampMode", "SlitWidth", "Data_Collection_Rate", "Polarity" }) Set(p, id, 1);
        Set(p, "Response", 0.5);
        Set(p, "@Signal#Reference.Wavelength", 360.0);
        Set(p, "@Signal#Reference.Bandwidth", 100.0);
        Set(p, "@Signal#Spectrum.MinWavelength", 190.0);
        Set(p, "@Signal#Spectrum.MaxWavelength", 800.0);
        Set(p, "@Signal#Spectrum.BunchWidth", 4.0);
        // Every signal is absorbance (type 0) at 254 nm with a 4 nm bandwidth. Its band edges, 252
        // and 256, lie well inside 190 to 800.
        for (int i = 1; i <= 8; i++)
        {
            Set(p, "@Signal#Signal" + i + ".ChromatogramType", 0.0);
            Set(p, "@Signal#Signal" + i + ".UseReference", 0);
            Set(p, "@Signal#Signal" + i + ".Wavelength", 254.0);
            Set(p, "@Signal#Signal" + i + ".Bandwidth", 4.0);
        }
        // Analog outputs use the same settings and are range-checked even without acquisition.
        for (int i = 1; i <= 4; i++)
        {
            Set(p, "Analog_" + i + ".ChromatogramType", 0.0);
            Set(p, "Analog_" + i + ".OutputRange", 1.0);
            Set(p, "Analog_" + i + ".Wavelength", 254.0);
            Set(p, "Analog_" + i + ".Bandwidth", 4.0);
        }
        // Only Signal1 and the spectrum get AcqOn at 0 and AcqOff at 10. The other signals do not
        // acquire, so their wavelengths are never range-checked.
        SetAt(p, "@Time.@Signal#Signal1.AcqOn", 0);
        SetAt(p, "@Time.@Signal#Signal1.AcqOff", 10);
        SetAt(p, "@Time.@Signal#Spectrum.AcqOn", 0);
        SetAt(p, "@Time.@Signal#Spectrum.AcqOff", 10);
        return p;
    }

    // Each validator gets the program's values of its target IDs, as the validator collection
    // hands them out; failing results are rendered with their DDK IDs as symbol paths.
    private static List<string> Validate(Dictionary<string, IPropertyValue> program, IUCProcessIFBase processIF = null)
    {
        var messages = new List<string>();
        // A default module is built when none is given, and the validators are rebuilt on every
        // call, so no state carries over between calls.
        foreach (var validator in Validators(processIF ?? Module()))
        {
            var ids = validator.GetTargetPropertyIDs();
            // Only the values whose IDs the validator names are passed. A removed ID therefore
            // shows up as absent to that validator.
            var result = validator.ValidateValues(program.Values.Where(v => ids.Contains(v.ID)).ToList());
            // Failing results are rendered with their DDK property IDs, which gives paths such as
            // "PDA1.@Signal#Signal1.Wavelength".
            if (!result.IsOK()) messages.AddRange(result.GetErrorMessageList(result.DDKPropertyIDs));
        }
        return messages;
    }

    private static List<string> ValidateWith(System.Action<Dictionary<string, IPropertyValue>> change, IUCProcessIFBase processIF = null)
    {
        // A fresh baseline every time, so the change applies to this call only.
        var program = Program();
        change(program);
        return Validate(program, processIF);
    }

    // ---- Job: the PDA driver validates a program with the validators its factory builds ----

    [Fact]
    public void ValidProgram_PassesEveryValidator()
    {
        // The baseline must produce no message at all; every other case relies on this.
        Assert.Empty(Validate(Program()));
    }

    public static IEnumerable<object[]> Faults()
    {
        // Wraps each change lambda as an object so that it fits in an object[] data row.
        System.Func<System.Action<Dictionary<string, IPropertyValue>>, object> f = a => a;
        // 0.25 has two decimal places, but the module allows one.
        yield return new[] { f(p => Set(p, "Response", 0.25)), "PDA1.Response has more digits than the module allows." };
        // 191 − 4/2 = 189, which is below 190. The center alone is inside the limits, but the band
        // edge is not.
        yield return new[] { f(p => Set(p, "@Signal#Signal1.Wavelength", 191.0)), "PDA1.@Signal#Signal1.Wavelength: values below 190 nm cannot be entered." };
        // Min 500 is above max 400 while the spectrum acquires from 0 to 10.
        yield return new[] { f(p => { Set(p, "@Signal#Spectrum.MinWavelength", 500.0); Set(p, "@Signal#Spectrum.MaxWavelength", 400.0); }),
            "PDA1.@Signal#Spectrum.MaxWavelength: the maximum is below the minimum." };
        // 770 + 100/2 = 820, which is above the 800 limit.
        yield return new[] { f(p => Set(p, "@Signal#Reference.Wavelength", 770.0)), "PDA1.@Signal#Reference.Wavelength: values above 800 nm cannot be entered." };
        // With the spectrum's AcqOff gone, its AcqOn at 0 has no partner.
        yield return new[] { f(p => p.Remove("PDA1.@Time.@Signal#Spectrum.AcqOff")), "PDA1.@Time.@Signal#Spectrum.AcqOn: no AcqOff matches this AcqOn." };
        // Signal1 stops at 12 while the spectrum stops at 10, so the AcqOff times differ.
        yield return new[] { f(p => SetAt(p, "@Time.@Signal#Signal1.AcqOff", 12)), "PDA1.@Time.@Signal#Signal1.AcqOff: every AcqOff must be set at the same time." };
        // Only LampMode is removed, so the item check reports just that one.
        yield return new[] { f(p => p.Remove("PDA1.LampMode")), "PDA1.LampMode is missing." };
    }

    [Theory]
    [MemberData(nameof(Faults))]
    public void EachValidator_RefusesWhatItsRuleForbids_WithItsMessage(System.Action<Dictionary<string, IPropertyValue>> fault, string message)
    {
        // Compares the whole list, so each fault must trip exactly one validator.
        Assert.Equal(new[] { message }, ValidateWith(fault));
    }

    // ---- Rules the jobs rest on ----

    [Fact]
    public void SignalWavelength_BandEdgesAgainstModuleLimits_ByChromatogramType()
    {
        // Absorbance: center +- bandwidth/2 must stay inside the Ch1 limits (802 > 800).
        Assert.Equal(new[] { "PDA1.@Signal#Signal1.Wavelength: values above 800 nm cannot be entered." },
            ValidateWith(p => Set(p, "@Signal#Signal1.Wavelength", 799.0)));
        // Maxplot: min - bw/2 and max + bw/2 are checked, then min <= max.
        Action2 maxplot = (min, max) => ValidateWith(p =>
        {
            // Type 1 selects the maxplot rule.
            Set(p, "@Signal#Signal1.ChromatogramType", 1.0);
            Set(p, "@Signal#Signal1.MinWavelength", min);
            Set(p, "@Signal#Signal1.MaxWavelength", max);
        });
        // 192 − 2 = 190 and 798 + 2 = 800 both land exactly on the limits and pass, so the limits
        // are inclusive.
        Assert.Empty(maxplot(192, 798));
        // 191 − 2 = 189 is below 190, and the message is reported on MinWavelength.
        Assert.Equal(new[] { "PDA1.@Signal#Signal1.MinWavelength: values below 190 nm cannot be entered." }, maxplot(191, 700));
        // 799 + 2 = 801 is above 800, and the message is reported on MaxWavelength.
        Assert.Equal(new[] { "PDA1.@Signal#Signal1.MaxWavelength: values above 800 nm cannot be entered." }, maxplot(300, 799));
        // Both band edges are inside the limits, so only the order check fails.
        Assert.Equal(new[] { "PDA1.@Signal#Signal1.MaxWavelength: the maximum is below the minimum." }, maxplot(400, 300));
        // Average: no bandwidth margin, only the order of min and max.
        Assert.Empty(ValidateWith(p =>
        {
            // Type 2 (average) uses no margin: 190 to 800 passes, even though ±2 would leave the
            // limits.
            Set(p, "@Signal#Signal1.ChromatogramType", 2.0);
            Set(p, "@Signal#Signal1.MinWavelength", 190.0);
            Set(p, "@Signal#Signal1.MaxWavelength", 800.0);
        }));
        // An unknown type is not checked.
        Assert.Empty(ValidateWith(p => { Set(p, "@Signal#Signal1.ChromatogramType", 5.0); Set(p, "@Signal#Signal1.Wavelength", 100.0); }));
    }

    /// <summary>
    /// Lets the maxplot cases be written as calls with two wavelengths.
    /// </summary>
    private delegate List<string> Action2(double min, double max);

    [Fact]
    public void WavelengthChecks_RunOnlyForAcquiredSignalsAndKnownLimits()
    {
        // Signal 2 does not acquire: its wavelength is not checked; analog outputs always are.
        Assert.Empty(ValidateWith(p => Set(p, "@Signal#Signal2.Wavelength", 100.0)));
        // 150 − 4/2 = 148, which is below 190, even though analog outputs have no acquisition
        // entries.
        Assert.Equal(new[] { "PDA1.Analog_3.Wavelength: values below 190 nm cannot be entered." },
            ValidateWith(p => Set(p, "Analog_3.Wavelength", 150.0)));
        // The spectrum range is checked only while the spectrum acquires.
        Assert.Empty(ValidateWith(p =>
        {
            // Removing both spectrum entries turns the spectrum's range check off, so the reversed
            // range below passes.
            p.Remove("PDA1.@Time.@Signal#Spectrum.AcqOn"); p.Remove("PDA1.@Time.@Signal#Spectrum.AcqOff");
            Set(p, "@Signal#Spectrum.MinWavelength", 500.0); Set(p, "@Signal#Spectrum.MaxWavelength", 400.0);
        }));
        // A module without a Ch1 wavelength description gives no limits: nothing to compare against.
        var module = Module();
        // Without the Ch1 description there are no limits, so 100 nm passes.
        module.Keys.Remove("WavelengthSetting2D_Ch1");
        Assert.Empty(ValidateWith(p => Set(p, "@Signal#Signal1.Wavelength", 100.0), module));
    }

    [Fact]
    public void Response_MustHaveTheTimeConstantsDecimalPlaces()
    {
        // The baseline module's 1-decimal format refuses 1.0 as well.
        Assert.Equal(new[] { "PDA1.Response has more digits than the module allows." }, ValidateWith(p => Set(p, "Response", 1.0)));
        // With 2 decimals the same 0.25 that Faults refuses passes.
        Assert.Empty(ValidateWith(p => Set(p, "Response", 0.25), Module(responseDecimals: 2)));
        var noFormat = Module();
        noFormat.Keys.Remove("TimeConstant");
        // Without a TimeConstant description there is no format, so any number of digits passes.
        Assert.Empty(ValidateWith(p => Set(p, "Response", 0.125), noFormat));
        // A Response that is not a double is refused outright.
        Assert.Equal(new[] { "Invalid value" }, ValidateWith(p => Set(p, "Response", 1)));
    }

    [Fact]
    public void Acquisition_OnAndOffPairPerChannel()
    {
        // A reference AcqOff at 10 with no reference AcqOn is refused.
        Assert.Equal(new[] { "PDA1.@Time.@Signal#Reference.AcqOff: no AcqOn precedes this AcqOff." },
            ValidateWith(p => SetAt(p, "@Time.@Signal#Reference.AcqOff", 10)));
        // A pair on signal 5 and the reference passes.
        Assert.Empty(ValidateWith(p =>
        {
            // Both pairs use 0 and 10, matching the AcqOn at 0 and the shared AcqOff at 10 of the
            // other channels.
            SetAt(p, "@Time.@Signal#Signal5.AcqOn", 0); SetAt(p, "@Time.@Signal#Signal5.AcqOff", 10);
            SetAt(p, "@Time.@Signal#Reference.AcqOn", 0); SetAt(p, "@Time.@Signal#Reference.AcqOff", 10);
        }));
    }

    [Fact]
    public void AcquisitionTimes_AcqOnAtZero_AcqOffSharedAndInRange()
    {
        // Moving only the spectrum's AcqOn to 1 is reported on Signal1's AcqOn.
        Assert.Equal(new[] { "PDA1.@Time.@Signal#Signal1.AcqOn: AcqOn must be set at time 0." },
            ValidateWith(p => SetAt(p, "@Time.@Signal#Spectrum.AcqOn", 1)));
        // 9999.9 on both channels passes, so the upper bound is inclusive.
        Assert.Empty(ValidateWith(p => { SetAt(p, "@Time.@Signal#Signal1.AcqOff", 9999.9); SetAt(p, "@Time.@Signal#Spectrum.AcqOff", 9999.9); }));
        // 10000 on both channels stays shared but falls outside the range.
        Assert.Equal(new[] { "PDA1.@Time.@Signal#Signal1.AcqOff: the AcqOff time must lie between 0.01 and 9999.90 min." },
            ValidateWith(p => { SetAt(p, "@Time.@Signal#Signal1.AcqOff", 10000); SetAt(p, "@Time.@Signal#Spectrum.AcqOff", 10000); }));
        // Times within 0.0009 min count as the same.
        Assert.Empty(ValidateWith(p => SetAt(p, "@Time.@Signal#Signal1.AcqOff", 10.0005)));
    }

    [Fact]
    public void PropertyItems_WavelengthItemsRequiredByChromatogramType()
    {
        // Absorbance needs Wavelength and Bandwidth; Min/Max are not required.
        Assert.Equal(new[] { "PDA1.@Signal#Signal4.Bandwidth is missing.", "PDA1.Analog_2.Wavelength is missing." },
            ValidateWith(p => { p.Remove("PDA1.@Signal#Signal4.Bandwidth"); p.Remove("PDA1.Analog_2.Wavelength"); }));
        // Average needs Min and Max, not Wavelength/Bandwidth.
        Assert.Equal(new[] { "PDA1.@Signal#Signal3.MinWavelength is missing.", "PDA1.@Signal#Signal3.MaxWavelength is missing." },
            ValidateWith(p => { Set(p, "@Signal#Signal3.ChromatogramType", 2.0); p.Remove("PDA1.@Signal#Signal3.Wavelength"); p.Remove("PDA1.@Signal#Signal3.Bandwidth"); }));
        // Without a chromatogram type only the type itself is missing.
        Assert.Equal(new[] { "PDA1.@Signal#Signal6.ChromatogramType is missing." },
            ValidateWith(p => { p.Remove("PDA1.@Signal#Signal6.ChromatogramType"); p.Remove("PDA1.@Signal#Signal6.Wavelength"); }));
    }
}
