/*
 * Runs the family's custom validators over method values keyed by device ID and checks the exact
 * messages they produce. Check and CheckStandAlone wrap one device's validators in a
 * ValidatorCollection and call Validate or ValidateStandAlone. Every failing result is flattened
 * into messages built from its DDK property IDs, so an empty list means the method passes. Helpers
 * build device settings with named signals, values with or without a time, and ready-made UV and
 * PDA methods that pass, which each fact then alters one value at a time. The loop volume facts
 * install this assembly as a package whose sampler config resource reads volumes from the device's
 * configuration string; Dispose restores the package XML and deletes the files written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Xunit;

/// <summary>
/// The CBM20A autosampler's config IF as the loop volume validator meets it: its "config" resources
/// give the needle and valve loop volumes of the CBM configuration "needle;valve" it was given.
/// </summary>
public class CBM20ASamplerTestConfig : LCiTestModule, IUCResourcesProvider, IUCResources
{
    /// <summary>
    /// Hands out this object only for the "config" identifier and null for every other one.
    /// </summary>
    public new void GetResourceInterface(string identifier, out IUCResources resources)
    {
        resources = identifier == "config" ? this : null;
    }

    /// <summary>
    /// Splits the default config setting at ';' and parses the part chosen by ID with the invariant
    /// culture, so "100;20" gives a needle loop of 100 and a valve loop of 20. Any other ID yields
    /// a null value and UnknownID.
    /// </summary>
    public new IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
    {
        string config;
        GetDefaultConfigSettings(out config);
        string[] parts = config.Split(';');
        int index = id == "NeedleLoopVolume" ? 0 : id == "ValveLoopVolume" ? 1 : -1;
        value = index < 0 ? null : new KeyValueDouble { ID = id, Value = double.Parse(parts[index], CultureInfo.InvariantCulture) };
        return value != null ? UCResourceResult.OK : UCResourceResult.UnknownID;
    }
}

/// <summary>
/// IDisposable, so xUnit calls Dispose after each fact on its own instance, undoing the package
/// setup of any fact that called InstallSamplerPackage.
/// </summary>
public class ChromeleonLCDriverCBM20ACustomValidatorsTests : IDisposable
{
    /// <summary>
    /// Package info files written by this instance; Dispose deletes them.
    /// </summary>
    private readonly List<string> _written = new List<string>();

    public void Dispose()
    {
        // InstallSamplerPackage overwrites this static package XML, so it is put back to the
        // infrastructure tests' definition before the next fact runs.
        LCInfrastructureTestPackage.Xml = ChromeleonLCDriverInfrastructureTests.Definition;
        _written.ForEach(File.Delete);
    }

    private static SignalSettings Signal(SignalType type, string id, string name)
    {
        // Signal numbered 1 whose Name is the display name at the start of messages, such as
        // UV_VIS_2 in "UV_VIS_2.Wavelength".
        return new SignalSettings(type, id, 1) { Name = name };
    }

    private static DeviceSettings Device(string unit, string model, string config, params SignalSettings[] signals)
    {
        // The device name is the unit plus "_Device", as in "UVD_Device.DataAcquisition" in
        // messages. The unit fills the next two IDs, and the config string is what the sampler
        // test resource parses.
        return new DeviceSettings(unit + "_Device", unit, unit, model, config, signals.ToList(), null, 1);
    }

    /// <summary>
    /// V makes an untimed initial value and At a value at a given time; which of the two a
    /// validator sees follows from the ID and the time.
    /// </summary>
    private static PropertyValue<T> V<T>(string id, T value) { return new PropertyValue<T>(id, value); }
    private static PropertyValue<T> At<T>(string id, double time, T value) { return new PropertyValue<T>(id, time, value); }

    // Each failing result as the driver logs it, its DDK IDs standing in for the symbol paths.
    private static List<string> Messages(OverallValidateResult result)
    {
        // SelectMany keeps the order of results and of messages within each result, which matters
        // because the facts compare whole sequences.
        return result.GetErrorResultList().SelectMany(r => r.GetErrorMessageList(r.DDKPropertyIDs)).ToList();
    }

    // The validators of one device run together, as the method operator's validator collection joins them.
    private static List<string> Check(IEnumerable<IPropertyValidator> validators, params IPropertyValueInternal[] values)
    {
        return Messages(new ValidatorCollection(validators.ToList()).Validate(values.ToList()));
    }

    private static List<string> CheckStandAlone(IEnumerable<IPropertyValidator> validators, params IPropertyValueInternal[] values)
    {
        // Same as Check but through ValidateStandAlone. For the one-channel acquisition validator
        // it reports nothing even when acquisition is off.
        return Messages(new ValidatorCollection(validators.ToList()).ValidateStandAlone(values.ToList()));
    }

    // ---- the validators the CBM20A custom validator factories (072) build ----

    private static DeviceSettings UVD(string model)
    {
        // Two chromatogram signals, so channels 1 and 2 are named UV_VIS_1 and UV_VIS_2 in
        // messages.
        return Device("UVD", model, "", Signal(SignalType.Chromatogram, "Signal1", "UV_VIS_1"), Signal(SignalType.Chromatogram, "Signal2", "UV_VIS_2"));
    }

    private static List<IPropertyValidator> UVValidators(DeviceSettings uvd)
    {
        var validators = new List<IPropertyValidator> { new UVRFSamplingRateValidator(new ModuleUniqueID("UVD", 1), "UVSamplingRateValidator", 2, 1) };
        // The wavelength rule follows the model name: one containing "AV" gets the lamp-range
        // validator, any other the 370 nm side validator.
        validators.Add(uvd.ModelName.Contains("AV") ? (IPropertyValidator)new UVWavelengthValidator20AV(uvd) : new UVWavelengthValidator20A(uvd));
        // The map labels mode 1 "Single" and mode 2 "Dual"; a must-be-set message quotes this
        // name, as in "Mode is Dual".
        validators.Add(new UVRFAcqOnOffValidator(uvd, "UVAcqOnOffValidator", new Dictionary<int, string> { { 1, "Single" }, { 2, "Dual" } }));
        validators.Add(new WavelengthExistenceValidator(uvd, "UVWavelengthValidator", false, new List<string> { "Wavelength" }));
        // The second existence validator, flagged true, checks time-program steps rather than
        // initial values.
        validators.Add(new WavelengthExistenceValidator(uvd, "UVWavelengthValidatorTimeProgram", true, new List<string> { "Wavelength" }));
        return validators;
    }

    // A dual-channel UV method acquiring both channels from 0 to 10 min.
    private static List<IPropertyValueInternal> UVMethod(double first, double second)
    {
        // Mode 2 with both channels acquiring from 0 up to the own stop time of 10.0. Only the two
        // wavelengths vary between calls, so each fact's outcome turns on them alone.
        return new List<IPropertyValueInternal>
        {
            V("UVD1.Mode", 2), V("UVD1.Data_Collection_Rate", 10), V("UVD1.DataAcquisition", true), V("UVD1.LampMode", 1),
            V("UVD1.UseAcquisitionStopTime", true), V("UVD1.AcquisitionStopTime", 10.0),
            V("UVD1.@Signal#Signal1.Wavelength", first), V("UVD1.@Signal#Signal2.Wavelength", second),
            At("UVD1.@Time.@Signal#Signal1.AcqOn", 0.0, 1), At("UVD1.@Time.@Signal#Signal2.AcqOn", 0.0, 1),
            At("UVD1.@Time.@Signal#Signal1.AcqOff", 10.0, 1), At("UVD1.@Time.@Signal#Signal2.AcqOff", 10.0, 1),
        };
    }

    private static DeviceSettings PDA(string model)
    {
        // Signal order matters: PDAValidators takes index 0 as channel 1, index 1 as the reference
        // and index 2 as the spectrum.
        return Device("PDA", model, "", Signal(SignalType.Chromatogram, "Signal1", "PDA_CH1"), Signal(SignalType.Chromatogram, "Reference", "PDA_REF"),
            Signal(SignalType.Spectrum, "Spectrum", "PDA_3D"));
    }

    private static List<IPropertyValidator> PDAValidators(DeviceSettings pda, bool standAlone)
    {
        var uid = new ModuleUniqueID("PDA", 1);
        // The device type derived from these settings goes to the 2D validators; the facts show
        // the model name setting the upper wavelength limit, 800 or 700 nm.
        var type = DeviceType.GetPDADeviceType(pda);
        var validators = new List<IPropertyValidator>
        {
            new PDA2DSignalValidator(pda, pda.SignalSettingsList[0], "2DDataAcquisitionSettings_Signal1", type),
            PDA2DSignalValidator.CreateReference(uid, pda.SignalSettingsList[1], "2DDataAcquisitionSettings_Reference", type),
            new PDA2DSignalValidator(uid, "Analog_1", "2DDataAcquisitionSettings_Analog_1", type),
            new PDA3DSignalValidator(uid, pda.SignalSettingsList[2], "2DDataAcquisitionSettings_Spectrum"),
        };
        for (int i = 1; i <= 8; i++)
        {
            validators.Add(new PDASignalAcquisitionValidator(pda, i, PDASignalAcquisitionValidator.EnumSignalType.Signal));
        }
        validators.Add(new PDASignalAcquisitionValidator(pda, 0, PDASignalAcquisitionValidator.EnumSignalType.Reference));
        validators.Add(new PDASignalAcquisitionValidator(pda, 0, PDASignalAcquisitionValidator.EnumSignalType.Spectrum));
        // The standAlone argument reaches only the two time validators; a later fact shows the
        // stand-alone one checking the stop time even when UseAcquisitionStopTime is false.
        validators.Add(new PDASignalAcquisitionTimeValidator(pda, false, standAlone));
        validators.Add(new PDASignalAcquisitionTimeValidator(pda, true, standAlone));
        return validators;
    }

    // A PDA method acquiring channel 1, the reference and the spectrum from 0 to 10 min.
    private static List<IPropertyValueInternal> PDAMethod()
    {
        // Facts replace entries by index: 0 is the chromatogram type, 1 the wavelength, 2 the
        // bandwidth, 3 and 4 the min and max, 5 the reference wavelength, 12
        // UseAcquisitionStopTime and 13 the stop time.
        var values = new List<IPropertyValueInternal>
        {
            V("PDA1.@Signal#Signal1.ChromatogramType", 0), V("PDA1.@Signal#Signal1.Wavelength", 254.0), V("PDA1.@Signal#Signal1.Bandwidth", 4.0),
            V("PDA1.@Signal#Signal1.MinWavelength", 190.0), V("PDA1.@Signal#Signal1.MaxWavelength", 600.0),
            V("PDA1.@Signal#Reference.Wavelength", 350.0), V("PDA1.@Signal#Reference.Bandwidth", 10.0),
            V("PDA1.Analog_1.ChromatogramType", 0), V("PDA1.Analog_1.Wavelength", 254.0), V("PDA1.Analog_1.Bandwidth", 4.0),
            V("PDA1.@Signal#Spectrum.MinWavelength", 190.0), V("PDA1.@Signal#Spectrum.MaxWavelength", 600.0),
            V("PDA1.UseAcquisitionStopTime", true), V("PDA1.AcquisitionStopTime", 10.0),
        };
        // Each signal gets AcqOn then AcqOff, so the last two entries are the Spectrum pair, which
        // facts address from the end of the list.
        foreach (string signal in new[] { "Signal1", "Reference", "Spectrum" })
        {
            values.Add(At("PDA1.@Time.@Signal#" + signal + ".AcqOn", 0.0, 1));
            values.Add(At("PDA1.@Time.@Signal#" + signal + ".AcqOff", 10.0, 1));
        }
        return values;
    }

    private static IPropertyValueInternal[] Acquisition(string unit, bool acquire, params IPropertyValueInternal[] more)
    {
        // Puts the three acquisition settings first, with the own stop time on at 10.0, and
        // appends any extra values after them.
        return new IPropertyValueInternal[]
        {
            V(unit + "1.DataAcquisition", acquire), V(unit + "1.UseAcquisitionStopTime", true), V(unit + "1.AcquisitionStopTime", 10.0),
        }.Concat(more).ToArray();
    }

    // Offers this test assembly as the package, its SAMPLER config IF the test config above.
    private string InstallSamplerPackage()
    {
        // A fresh key per call keeps each fact's package separate from those of earlier facts.
        string key = "T070_" + Guid.NewGuid().ToString("N");
        // The info file, named after the key, is written beside the assembly that holds UCCreator
        // and lists this test assembly's file and folder.
        string info = Path.Combine(Path.GetDirectoryName(typeof(UCCreator).Assembly.Location), key + "_PackageInfo.xml");
        // CodeBase is a file URI; LocalPath turns it into the path whose folder and file name the
        // package needs.
        string location = new Uri(typeof(CBM20ASamplerTestConfig).Assembly.CodeBase).LocalPath;
        string dll = Path.GetFileName(location);
        File.WriteAllText(info, "<PackageInfo><PackageDefinition>" + dll + "</PackageDefinition><Path>" + Path.GetDirectoryName(location) + "</Path></PackageInfo>");
        _written.Add(info);
        // Maps the SAMPLER category's config IF to CBM20ASamplerTestConfig in this assembly, so
        // the validator's "config" resource is the test class above.
        LCInfrastructureTestPackage.Xml = "<PackageDefinition><ModuleCategory><ID>SAMPLER</ID><ConfigIF><RelativeAssemblyPath>" + dll + "</RelativeAssemblyPath>" +
                                          "<ClassName>CBM20ASamplerTestConfig</ClassName></ConfigIF></ModuleCategory></PackageDefinition>";
        // Loads the package under the new key before the validator is created with that key.
        PackageDefinitionFactory.GetPackage(key);
        return key;
    }

    // injection type 0 = partial loop, 1 = full loop
    private static IPropertyValueInternal[] Loop(int injectionType, double airGap, double fillFactor, int excess)
    {
        // The order is injection type, air gap, fill factor, excess; one fact replaces the first
        // entry via Skip(1).
        return new IPropertyValueInternal[]
        {
            V("SAMPLER1.LoopInjectionType", injectionType), V("SAMPLER1.AirGapVolume", airGap),
            V("SAMPLER1.LoopFillFactor", fillFactor), V("SAMPLER1.ExcessVolume", excess),
        };
    }

    private static DDKPropertyValueInternal Step(string unit, string ddkName, double time, bool isCommand)
    {
        // A positive time or a command puts the step under "@Time." as a timed value; otherwise it
        // is an untimed initial value, so a property at 0 is an initial setting while a command at
        // 0 is a step at time 0. The DDK name is kept beside the value for the pre-validator.
        string id = unit + "1." + (time > 0 || isCommand ? "@Time." : "") + ddkName;
        return new DDKPropertyValueInternal(time > 0 || isCommand ? (IPropertyValueInternal)At(id, time, 1) : V(id, 1), ddkName, isCommand);
    }

    // ---- Jobs: one per detector, sampler and pre-validation ----

    [Fact]
    public void UVMethodWithChannelsOnBothSidesOf370nmIsRefused()
    {
        var uvd = UVD("SPD-20A");
        // Channel 2 at 220 nm is on the same side of 370 nm as channel 1 at 254 nm. Moving it to
        // 400 nm crosses that line, and only the wavelength rule complains.
        Assert.Empty(Check(UVValidators(uvd), UVMethod(254.0, 220.0).ToArray()));

        Assert.Equal(new[] { "UV_VIS_2.Wavelength: wavelength 2 cannot be above 370 nm while wavelength 1 is at or below 370 nm." },
            Check(UVValidators(uvd), UVMethod(254.0, 400.0).ToArray()));
    }

    [Fact]
    public void UVAVMethodOutsideTheLampsRangeIsRefused()
    {
        var uvd = UVD("SPD-20AV");
        Assert.Empty(Check(UVValidators(uvd), UVMethod(254.0, 220.0).ToArray()));

        // For the AV model the same 400 nm is refused against the lamp's 190 to 370 nm range
        // instead of against channel 1's side.
        Assert.Equal(new[] { "UV_VIS_2.Wavelength must be within the range from 190 to 370 nm." },
            Check(UVValidators(uvd), UVMethod(254.0, 400.0).ToArray()));
    }

    [Fact]
    public void RFTimeProgramWavelengthOfAnUnusedChannelIsRefused()
    {
        // Four signals, RF_1 to RF_4; the method below uses mode 1, so only channel 1 is in use.
        var fld = Device("FLD", "RF-20A", "", Enumerable.Range(1, 4).Select(i => Signal(SignalType.Chromatogram, "Signal" + i, "RF_" + i)).ToArray());
        var validators = new List<IPropertyValidator>
        {
            new UVRFSamplingRateValidator(new ModuleUniqueID("FLD", 1), "RFSamplingRateValidator", 4, 1),
            new WavelengthExistenceValidator(fld, "RFWavelengthValidator", false, new List<string> { "EmWavelength", "ExWavelength" }),
            new WavelengthExistenceValidator(fld, "RFWavelengthValidatorTimeProgram", true, new List<string> { "EmWavelength", "ExWavelength" }),
            new UVRFAcqOnOffValidator(fld, "RFAcqOnOffValidator", new Dictionary<int, string> { { 1, "1" }, { 2, "2" }, { 3, "3" }, { 4, "4" } }),
        };
        var method = Acquisition("FLD", true, V("FLD1.Mode", 1), V("FLD1.Data_Collection_Rate", 1),
            V("FLD1.@Signal#Signal1.EmWavelength", 440.0), V("FLD1.@Signal#Signal1.ExWavelength", 350.0),
            At("FLD1.@Time.@Signal#Signal1.AcqOn", 0.0, 1), At("FLD1.@Time.@Signal#Signal1.AcqOff", 10.0, 1)).ToList();
        Assert.Empty(Check(validators, method.ToArray()));

        // A timed emission wavelength for channel 2 is refused by the time-program validator, and
        // its message is prefixed with the step time.
        method.Add(At("FLD1.@Time.@Signal#Signal2.EmWavelength", 3.5, 460.0));
        Assert.Equal(new[] { "(At time: '3.5') RF_2.EmWavelength cannot be set with the current number of channels." }, Check(validators, method.ToArray()));
    }

    [Fact]
    public void RIAcquisitionWithoutAcqOffIsRefused()
    {
        var rid = Device("RID", "RID-20A", "", Signal(SignalType.Chromatogram, "Signal1", "RID_A"));
        var validators = new[] { new OneChAcqOnOffValidator(rid, "RIAcqOnOffValidator", "DataAcquisition") };

        Assert.Empty(Check(validators, Acquisition("RID", true, At("RID1.@Time.@Signal#Signal1.AcqOn", 0.0, 1), At("RID1.@Time.@Signal#Signal1.AcqOff", 10.0, 1))));
        // Acquisition is on but no AcqOff exists, so the validator asks for it and names the
        // device's DataAcquisition setting as the reason.
        Assert.Equal(new[] { "RID1.@Time.@Signal#Signal1.AcqOff must be set because RID_Device.DataAcquisition is On." },
            Check(validators, Acquisition("RID", true, At("RID1.@Time.@Signal#Signal1.AcqOn", 0.0, 1))));
    }

    [Fact]
    public void PDAMethodBeyondTheDetectorsWavelengthsIsRefused()
    {
        var pda = PDA("SPD-M20A");
        Assert.Empty(Check(PDAValidators(pda, false), PDAMethod().ToArray()));

        // 797 nm with an 8 nm band reaches 801 nm, past the SPD-M20A's 800 nm.
        var method = PDAMethod();
        // Entries 1 and 2 are channel 1's wavelength and bandwidth.
        method[1] = V("PDA1.@Signal#Signal1.Wavelength", 797.0);
        method[2] = V("PDA1.@Signal#Signal1.Bandwidth", 8.0);
        Assert.Equal(new[] { "PDA_CH1.Wavelength must be less than or equal to 800 nm." }, Check(PDAValidators(pda, false), method.ToArray()));
    }

    [Fact]
    public void SamplerLoopTooSmallForTheFullLoopFillIsRefused()
    {
        // The config "100;20" gives, through the test resource, a 100 uL needle loop and a 20 uL
        // valve loop.
        string key = InstallSamplerPackage();
        var validator = new SamplerLoopVolumeValidator(key, Device("SAMPLER", "SIL-20AC", "100;20"));

        // 20 uL valve loop x 2 + 10 + 2 x 5 = 60 uL fits the 100 uL needle loop; x 5 needs 120 uL.
        Assert.Empty(Check(new[] { validator }, Loop(1, 5.0, 2.0, 10)));
        Assert.Equal(new[] { "SAMPLER1.ExcessVolume: the needle loop volume is smaller than the loop volume times the fill factor plus the excess volume and two air gaps." },
            Check(new[] { validator }, Loop(1, 5.0, 5.0, 10)));
    }

    [Fact]
    public void PreValidatorAcceptsAPumpGradientAndRefusesWhatThePumpMayNotSet()
    {
        var pump = Device("PUMP", "LC-20AD", "");
        // A gradient of initial and 5 min flow and %B, a timed flow program stop and an inject
        // command at 0; all of it is allowed for the pump.
        var values = new List<DDKPropertyValueInternal>
        {
            Step("PUMP", "Flow.Nominal", 0, false), Step("PUMP", "%B.Value", 0, false),
            Step("PUMP", "Flow.Nominal", 5, false), Step("PUMP", "%B.Value", 5, false), Step("PUMP", "FlowProgram_Stop", 10, true),
            Step("PUMP", "Inject", 0, true),
        };
        Assert.Empty(Messages(new MethodPreValidator().Validate(pump, values)));

        // LCStop may not appear in a method at all, and Pressure.Upper may not appear as a timed
        // step; each gets its own message, in the order the steps were added.
        values.Add(Step("PUMP", "LCStop", 0, true));
        values.Add(Step("PUMP", "Pressure.Upper", 2, false));
        Assert.Equal(new[]
            {
                "PUMP1.@Time.LCStop is a property or command that cannot be set in a method.",
                "PUMP1.@Time.Pressure.Upper (at 2 min) cannot be set in the time program.",
            },
            Messages(new MethodPreValidator().Validate(pump, values)));
    }

    // ---- rules and error paths ----

    [Fact]
    public void PreValidatorKeepsCommandsAndTimedOnlyPropertiesOutOfTheStartAndChecksOnlyKnownUnits()
    {
        var oven = Device("OVEN", "CTO-20AC", "");
        // In the initial part, the Autozero command and the OvenOff property are refused, while
        // AcqOn, the nominal temperature, a timed LeftValve and AcqOff all pass.
        Assert.Equal(new[]
            {
                "OVEN1.@Time.Autozero: time program cannot be set in Initial.",
                "OVEN1.OvenOff: time program cannot be set in Initial.",
            },
            Messages(new MethodPreValidator().Validate(oven, new List<DDKPropertyValueInternal>
            {
                Step("OVEN", "Autozero", 0, true), Step("OVEN", "AcqOn", 0, true), Step("OVEN", "OvenOff", 0, false),
                Step("OVEN", "Temperature.Nominal", 0, false), Step("OVEN", "LeftValve", 3, false), Step("OVEN", "AcqOff", 10, true),
            })));

        // The system controller and the PDA have no table entries: nothing is checked.
        Assert.Empty(Messages(new MethodPreValidator().Validate(Device("SYSCON", "CBM-20A", ""),
            new List<DDKPropertyValueInternal> { Step("SYSCON", "ClearError", 0, true), Step("SYSCON", "Event", 4, false) })));
        // The sub-controller's valves may change in the time program.
        Assert.Equal(new[] { "SUBCON1.@Time.Reset (at 1 min) cannot be set in the time program." },
            Messages(new MethodPreValidator().Validate(Device("SUBCON", "", ""),
                new List<DDKPropertyValueInternal> { Step("SUBCON", "ValveA.Position", 1, false), Step("SUBCON", "Reset", 1, false) })));
    }

    [Fact]
    public void UVAcquisitionEventsFollowDataAcquisitionTheChannelsAndTheStopTime()
    {
        var validators = new[] { new UVRFAcqOnOffValidator(UVD("SPD-20A"), "UVAcqOnOffValidator", new Dictionary<int, string> { { 1, "Single" }, { 2, "Dual" } }) };
        // Varies AcqOn, AcqOff and the stop time in a mode-1 method with the own stop time on.
        Func<double, double, double, List<string>> check = (on, off, stop) => Check(validators, V("UVD1.Mode", 1), V("UVD1.DataAcquisition", true),
            V("UVD1.UseAcquisitionStopTime", true), V("UVD1.AcquisitionStopTime", stop),
            At("UVD1.@Time.@Signal#Signal1.AcqOn", on, 1), At("UVD1.@Time.@Signal#Signal1.AcqOff", off, 1));

        // Times within a small tolerance count as equal: AcqOn at 0.00005 counts as 0, and a stop
        // time of 10.00005 matches an AcqOff of 10.0. An AcqOn at 0.001 is refused.
        Assert.Empty(check(0.00005, 10.0, 10.00005));
        Assert.Equal(new[] { "Acq. On (UVD1.@Time.@Signal#Signal1.AcqOn) does not correspond to the start of acquisition. Please enter 0." }, check(0.001, 10.0, 10.0));
        // An AcqOff of 0.005 is below 0.01 and so out of range, even though it matches the stop
        // time.
        Assert.Equal(new[] { "Acq. Off (UVD1.@Time.@Signal#Signal1.AcqOff) must be set between 0.01 and 9999.9 min." }, check(0.0, 0.005, 0.005));
        Assert.Equal(new[] { "Acq. Off (UVD1.@Time.@Signal#Signal1.AcqOff) must be the same time as the acquisition stop time." }, check(0.0, 10.0, 12.0));

        // An event while acquisition is off is refused under the channel's display name.
        Assert.Equal(new[] { "UV_VIS_1.AcqOn (at 0 min) cannot be used because UVD_Device.DataAcquisition is Off." },
            Check(validators, V("UVD1.DataAcquisition", false), At("UVD1.@Time.@Signal#Signal1.AcqOn", 0.0, 1)));
        // In mode 2 the missing channel 2 AcqOn is required, quoting the mode's name "Dual".
        Assert.Equal(new[] { "UV_VIS_2.AcqOn must be set because UVD_Device.Mode is Dual." },
            Check(validators, V("UVD1.Mode", 2), V("UVD1.DataAcquisition", true), At("UVD1.@Time.@Signal#Signal1.AcqOn", 0.0, 1)));
        // Without DataAcquisition only its absence is reported; the other checks do not run.
        Assert.Equal(new[] { "UVD1.DataAcquisition is missing." }, Check(validators, V("UVD1.Mode", 1)));
    }

    [Fact]
    public void OneChannelAcquisitionRefusesEventsWhileOffAndChecksTheirTimes()
    {
        var ad = Device("AD", "", "", Signal(SignalType.Chromatogram, "Signal1", "AD_A"));
        var validators = new[] { new OneChAcqOnOffValidator(ad, "ADAcqOnOffValidator", "DataAcquisition") };

        // With acquisition off, even an AcqOff alone is refused, and its time is quoted.
        Assert.Equal(new[] { "AD1.@Time.@Signal#Signal1.AcqOff (at 10 min) cannot be used because AD_Device.DataAcquisition is Off." },
            Check(validators, Acquisition("AD", false, At("AD1.@Time.@Signal#Signal1.AcqOff", 10.0, 1))));
        Assert.Equal(new[] { "Acq. On (AD1.@Time.@Signal#Signal1.AcqOn) does not correspond to the start of acquisition. Please enter 0." },
            Check(validators, Acquisition("AD", true, At("AD1.@Time.@Signal#Signal1.AcqOn", 0.5, 1), At("AD1.@Time.@Signal#Signal1.AcqOff", 10.0, 1))));
        // 9999.91 is just past the 9999.9 upper limit.
        Assert.Equal(new[] { "Acq. Off (AD1.@Time.@Signal#Signal1.AcqOff) must be set between 0.01 and 9999.9 min." },
            Check(validators, Acquisition("AD", true, At("AD1.@Time.@Signal#Signal1.AcqOn", 0.0, 1), At("AD1.@Time.@Signal#Signal1.AcqOff", 9999.91, 1))));
        Assert.Equal(new[] { "Acq. Off (AD1.@Time.@Signal#Signal1.AcqOff) must be the same time as the acquisition stop time." },
            Check(validators, Acquisition("AD", true, At("AD1.@Time.@Signal#Signal1.AcqOn", 0.0, 1), At("AD1.@Time.@Signal#Signal1.AcqOff", 9.0, 1))));
        // Without the stop time in use, any in-range AcqOff passes; stand-alone nothing is checked.
        Assert.Empty(Check(validators, V("AD1.DataAcquisition", true), V("AD1.UseAcquisitionStopTime", false),
            At("AD1.@Time.@Signal#Signal1.AcqOn", 0.0, 1), At("AD1.@Time.@Signal#Signal1.AcqOff", 9.0, 1)));
        // Stand-alone, the event while acquisition is off gives no message.
        Assert.Empty(CheckStandAlone(validators, V("AD1.DataAcquisition", false), At("AD1.@Time.@Signal#Signal1.AcqOn", 0.0, 1)));
    }

    [Fact]
    public void UVWavelengthsStayOnTheSideOfChannelOneOnlyWithTwoChannels()
    {
        var validators = new[] { new UVWavelengthValidator20A(UVD("SPD-20A")) };
        Func<int, double, double, List<string>> check = (mode, first, second) =>
            Check(validators, V("UVD1.Mode", mode), V("UVD1.@Signal#Signal1.Wavelength", first), V("UVD1.@Signal#Signal2.Wavelength", second));

        // The rule works both ways: with channel 1 above 370 nm, channel 2 at or below it is
        // refused.
        Assert.Equal(new[] { "UV_VIS_2.Wavelength: wavelength 2 cannot be at or below 370 nm while wavelength 1 is above 370 nm." }, check(2, 400.0, 250.0));
        // Up to 0.001 nm above 370 still counts as the lower side.
        Assert.Empty(check(2, 250.0, 370.0005));
        // 370.002 is past that tolerance and gives exactly one message.
        Assert.Single(check(2, 250.0, 370.002));
        // In mode 1 channel 2 is not checked, so 500 nm passes.
        Assert.Empty(check(1, 250.0, 500.0));
        // Without Mode only its absence is reported; in mode 2 channel 2's wavelength must be
        // present.
        Assert.Equal(new[] { "Mode is missing." }, Check(validators, V("UVD1.@Signal#Signal1.Wavelength", 250.0)));
        Assert.Equal(new[] { "UV_VIS_2.Wavelength is missing." }, Check(validators, V("UVD1.Mode", 2), V("UVD1.@Signal#Signal1.Wavelength", 250.0)));
    }

    [Fact]
    public void UVAVWavelengthsFollowTheLampAndTheFirstChannel()
    {
        var validators = new[] { new UVWavelengthValidator20AV(UVD("SPD-20AV")) };
        Func<int, int, double, double, List<string>> check = (mode, lamp, first, second) => Check(validators, V("UVD1.Mode", mode), V("UVD1.LampMode", lamp),
            V("UVD1.@Signal#Signal1.Wavelength", first), V("UVD1.@Signal#Signal2.Wavelength", second));

        // Lamp mode 0 leaves even 1000 nm on both channels unrefused.
        Assert.Empty(check(2, 0, 1000.0, 1000.0));
        // Lamp 1 limits channel 1 to 190 to 370 nm, and lamp 2 to 371 to 900 nm.
        Assert.Equal(new[] { "UV_VIS_1.Wavelength must be within the range from 190 to 370 nm." }, check(1, 1, 400.0, 0.0));
        Assert.Equal(new[] { "UV_VIS_1.Wavelength must be within the range from 371 to 900 nm." }, check(1, 2, 254.0, 0.0));
        // With the W lamp, channel 2 follows channel 1's band: up to 700 nm the low W band, above it the high one.
        Assert.Empty(check(2, 2, 500.0, 600.0));
        Assert.Equal(new[] { "UV_VIS_2.Wavelength must be within the range from 371 to 700 nm." }, check(2, 2, 500.0, 800.0));
        Assert.Equal(new[] { "UV_VIS_2.Wavelength must be within the range from 701 to 900 nm." }, check(2, 2, 800.0, 600.0));
        Assert.Equal(new[] { "LampMode is missing." }, Check(validators, V("UVD1.Mode", 1)));
    }

    [Fact]
    public void SamplingRateMustExceedTheThresholdOnlyWithSeveralChannels()
    {
        var uv = new UVRFSamplingRateValidator(new ModuleUniqueID("UVD", 1), "UVSamplingRateValidator", 2, 1);
        var rf = new UVRFSamplingRateValidator(new ModuleUniqueID("FLD", 1), "RFSamplingRateValidator", 4, 1);

        // For UV, rate code 1 is refused in mode 2, code 2 passes, and mode 1 accepts 1. The RF
        // validator refuses 0 with three channels, stand-alone too, and first needs Mode.
        Assert.Equal(new[] { "Data_Collection_Rate: the sampling rate is not valid for two channels." }, Check(new[] { uv }, V("UVD1.Data_Collection_Rate", 1), V("UVD1.Mode", 2)));
        Assert.Empty(Check(new[] { uv }, V("UVD1.Data_Collection_Rate", 2), V("UVD1.Mode", 2)));
        Assert.Empty(Check(new[] { uv }, V("UVD1.Data_Collection_Rate", 1), V("UVD1.Mode", 1)));
        Assert.Equal(new[] { "Data_Collection_Rate: the sampling rate is not valid for several channels." },
            CheckStandAlone(new[] { rf }, V("FLD1.Data_Collection_Rate", 0), V("FLD1.Mode", 3)));
        Assert.Equal(new[] { "Mode is missing." }, Check(new[] { rf }, V("FLD1.Data_Collection_Rate", 1)));
    }

    [Fact]
    public void WavelengthsMustExistForUsedChannelsAndNotBeyondThem()
    {
        var fld = Device("FLD", "RF-20A", "", Signal(SignalType.Chromatogram, "Signal1", "RF_1"), Signal(SignalType.Chromatogram, "Signal2", "RF_2"));
        var initial = new WavelengthExistenceValidator(fld, "RFWavelengthValidator", false, new List<string> { "ExWavelength" });
        var timed = new WavelengthExistenceValidator(fld, "RFWavelengthValidatorTimeProgram", true, new List<string> { "ExWavelength" });

        // In mode 2 channel 2's initial wavelength is required; in mode 1 giving one is refused.
        Assert.Equal(new[] { "RF_2.ExWavelength is missing." }, Check(new[] { initial }, V("FLD1.Mode", 2), V("FLD1.@Signal#Signal1.ExWavelength", 350.0)));
        Assert.Equal(new[] { " RF_2.ExWavelength cannot be set with the current number of channels." },
            Check(new[] { initial }, V("FLD1.Mode", 1), V("FLD1.@Signal#Signal1.ExWavelength", 350.0), V("FLD1.@Signal#Signal2.ExWavelength", 360.0)));
        // Time steps may leave a used channel's wavelength out.
        Assert.Empty(Check(new[] { timed }, V("FLD1.Mode", 2)));
    }

    [Fact]
    public void PDASignalsAreCheckedByChromatogramTypeAndModel()
    {
        // Builds the full PDA validator set for the given model over the given method, not
        // stand-alone.
        Func<string, List<IPropertyValueInternal>, List<string>> check = (model, method) => Check(PDAValidators(PDA(model), false), method.ToArray());

        // The SPD-M30A (and any other model name) stops at 700 nm.
        var method = PDAMethod();
        // 720 nm passes the 800 nm limit of one model and fails the 700 nm limit of the other.
        method[1] = V("PDA1.@Signal#Signal1.Wavelength", 720.0);
        Assert.Empty(check("SPD-M20A", method));
        Assert.Equal(new[] { "PDA_CH1.Wavelength must be less than or equal to 700 nm." }, check("SPD-M30A", method));

        // Max plot: the range must be ordered, and both ends widened by half the band stay within 190 nm.
        method = PDAMethod();
        // Type 1 checks the min and max range. With the 4.0 band, a min of 192 widened by half the
        // band gives 190 and passes, while 191 gives 189 and fails. A min of 500 above a max of
        // 400 is a range error.
        method[0] = V("PDA1.@Signal#Signal1.ChromatogramType", 1);
        method[3] = V("PDA1.@Signal#Signal1.MinWavelength", 192.0);
        Assert.Empty(check("SPD-M20A", method));
        method[3] = V("PDA1.@Signal#Signal1.MinWavelength", 191.0);
        Assert.Equal(new[] { "PDA_CH1.MinWavelength must be greater than or equal to 190 nm." }, check("SPD-M20A", method));
        method[3] = V("PDA1.@Signal#Signal1.MinWavelength", 500.0);
        method[4] = V("PDA1.@Signal#Signal1.MaxWavelength", 400.0);
        Assert.Equal(new[] { "PDA_CH1.MaxWavelength: range error of specified value." }, check("SPD-M20A", method));

        // The reference is checked only when its AcqOff is in the method.
        method = PDAMethod();
        // 797 nm with the 10 nm reference band passes 800 nm, so it is refused while the
        // reference's AcqOff is present and passes once the reference events are removed.
        method[5] = V("PDA1.@Signal#Reference.Wavelength", 797.0);
        Assert.Single(check("SPD-M20A", method));
        method.RemoveAll(v => v.ID.StartsWith("PDA1.@Time.@Signal#Reference"));
        Assert.Empty(check("SPD-M20A", method));
    }

    [Fact]
    public void PDAAcquisitionEventsComeInPairsAtCommonTimes()
    {
        var pda = PDA("SPD-M20A");
        var method = PDAMethod();
        // Removing channel 1's AcqOn leaves its AcqOff without a preceding AcqOn.
        method.RemoveAll(v => v.ID == "PDA1.@Time.@Signal#Signal1.AcqOn");
        Assert.Equal(new[] { "Acq. Off (PDA1.@Time.@Signal#Signal1.AcqOff) needs to follow a previous Acq. On. Please enter Acq. Off after Acq. On." },
            Check(PDAValidators(pda, false), method.ToArray()));

        method = PDAMethod();
        method.RemoveAll(v => v.ID == "PDA1.@Time.@Signal#Spectrum.AcqOff");
        Assert.Equal(new[] { "Acq. Off is missing (PDA1.@Time.@Signal#Spectrum.AcqOn). Please set a value." }, Check(PDAValidators(pda, false), method.ToArray()));

        method = PDAMethod();
        // Moving Spectrum's AcqOff to 12.0 is reported against Signal1's AcqOff as not matching
        // the other AcqOff times.
        method[method.Count - 1] = At("PDA1.@Time.@Signal#Spectrum.AcqOff", 12.0, 1);
        Assert.Equal(new[] { "Acq. Off (PDA1.@Time.@Signal#Signal1.AcqOff) does not correspond to the other Acq. Off times. Please enter the same time." },
            Check(PDAValidators(pda, false), method.ToArray()));

        method = PDAMethod();
        // A Spectrum AcqOn at 0.5 is reported against Signal1's AcqOn as not being at the start.
        method[method.Count - 2] = At("PDA1.@Time.@Signal#Spectrum.AcqOn", 0.5, 1);
        Assert.Equal(new[] { "Acq. On (PDA1.@Time.@Signal#Signal1.AcqOn) does not correspond to the start of acquisition. Please enter 0." },
            Check(PDAValidators(pda, false), method.ToArray()));

        // The stop time must match the AcqOff unless it is switched off; a stand-alone validator ignores the switch.
        method = PDAMethod();
        // The stop time of 8.0 no longer matches the AcqOff of 10.0; switching it off at index 12
        // clears the error.
        method[13] = V("PDA1.AcquisitionStopTime", 8.0);
        Assert.Equal(new[] { "Acq. Off (PDA1.@Time.@Signal#Signal1.AcqOff) must be the same time as the acquisition stop time." },
            Check(PDAValidators(pda, false), method.ToArray()));
        method[12] = V("PDA1.UseAcquisitionStopTime", false);
        Assert.Empty(Check(PDAValidators(pda, false), method.ToArray()));
        // A time validator built with stand-alone true still reports the mismatch after the switch
        // is off.
        Assert.Single(Check(new[] { new PDASignalAcquisitionTimeValidator(pda, true, true) }, method.ToArray()));
    }

    [Fact]
    public void PartialLoopHoldsTheExcessAndTwoAirGapsAndEveryValueMustBeThere()
    {
        string key = InstallSamplerPackage();
        var validator = new SamplerLoopVolumeValidator(key, Device("SAMPLER", "SIL-20AC", "100;20"));

        // Partial loop: 80 + 2 x 10 = 100 fits exactly; 81 does not. The fill factor does not count.
        Assert.Empty(Check(new[] { validator }, Loop(0, 10.0, 9.0, 80)));
        // One more microlitre of excess overflows the 100 uL needle loop, and the message names
        // the partial-loop formula.
        Assert.Equal(new[] { "SAMPLER1.ExcessVolume: the needle loop volume is smaller than the excess volume plus two air gaps." },
            Check(new[] { validator }, Loop(0, 10.0, 9.0, 81)));
        // A missing fill factor is still reported in partial loop mode, even though that mode does
        // not use it.
        Assert.Equal(new[] { "SAMPLER1.LoopFillFactor is missing." }, Check(new[] { validator }, Loop(0, 10.0, 9.0, 80).Where(v => !v.ID.EndsWith("LoopFillFactor")).ToArray()));
        // A string injection type is reported as unreadable, not as missing.
        Assert.Equal(new[] { "SAMPLER1.LoopInjectionType could not be read." },
            Check(new[] { validator }, new IPropertyValueInternal[] { V("SAMPLER1.LoopInjectionType", "Full") }.Concat(Loop(0, 10.0, 9.0, 80).Skip(1)).ToArray()));
    }
}
