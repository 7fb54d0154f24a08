/*
 * Tests the LCi custom validators by feeding them property values built the way a Chromeleon
 * method supplies them, then comparing the rendered error messages with exact expected strings.
 * Small builders create device settings, initial and time-program values, and each device family's
 * validator set. ValidatorCollection runs each set in method, stand-alone or online-flow mode. The
 * sampler tests also install a package whose SAMPLER config IF is LCiSamplerTestConfig, so the
 * validator reads its rack order and volume limit from the device's configuration string. That
 * package XML is static shared state, so each test class instance restores it on Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Xunit;

/// <summary>
/// The LCi autosampler's config IF as the pretreatment validator meets it: only its "config"
/// resources answer, with the rack order and maximum injection volume of the CBM configuration
/// "order;volume" it was given.
/// </summary>
public class LCiSamplerTestConfig : LCiTestModule, IUCResourcesProvider, IUCResources
{
    /// <summary>
    /// Hides the base member with new, so lookups through this type answer only the identifier
    /// "config" and hand back this object; any other identifier gets null.
    /// </summary>
    public new void GetResourceInterface(string identifier, out IUCResources resources)
    {
        resources = identifier == "config" ? this : null;
    }

    /// <summary>
    /// Reads the configuration string through the base module and splits it on ';', so
    /// "RowMajor;50" gives the order text "RowMajor" and the volume text "50". Only "ColumnMajor"
    /// maps to 0; any other order text maps to 1. The volume is parsed with the invariant culture,
    /// so a decimal point reads the same on any machine.
    /// </summary>
    public new IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
    {
        string config;
        GetDefaultConfigSettings(out config);
        string[] parts = config.Split(';');
        // the module gives the rack order as a number (168's EnumRackOrder: ColumnMajor 0, RowMajor 1)
        value = id == "RackOrder" ? new KeyValueInt(id, parts[0] == "ColumnMajor" ? 0 : 1)
            : id == "MaximumInjectionVolume" ? new KeyValueDouble { ID = id, Value = double.Parse(parts[1], CultureInfo.InvariantCulture) }
            : (IUCKeyValue)null;
        // Only the two known ids produce a value; every other id leaves value null and reports
        // UnknownID.
        return value != null ? UCResourceResult.OK : UCResourceResult.UnknownID;
    }
}

/// <summary>
/// xUnit builds a fresh instance for each test and disposes it afterwards, so _written and the
/// package XML reset are per test.
/// </summary>
public class ChromeleonLCDriverLCiCustomValidatorsTests : IDisposable
{
    /// <summary>
    /// Package info files written by InstallSamplerPackage, kept so Dispose can delete them.
    /// </summary>
    private readonly List<string> _written = new List<string>();

    /// <summary>
    /// Runs after every test, even one that installed no package, so the next test always starts
    /// from the default package definition.
    /// </summary>
    public void Dispose()
    {
        // Puts the shared package XML back to the infrastructure tests' definition, undoing what
        // InstallSamplerPackage set.
        LCInfrastructureTestPackage.Xml = ChromeleonLCDriverInfrastructureTests.Definition;
        _written.ForEach(File.Delete);
    }

    private static SignalSettings Signal(SignalType type, string id, string name)
    {
        // Name is the text the messages use in place of symbol paths; for example, "UV_VIS_2"
        // shows up as "UV_VIS_2.Wavelength" in the UV tests.
        return new SignalSettings(type, id, 1) { Name = name };
    }

    private static DeviceSettings Device(string unit, string config, params SignalSettings[] signals)
    {
        // The unit text fills the device's id and name fields, with "_Device" added to the first.
        // The config text is what LCiSamplerTestConfig splits. The signals keep their order, and
        // PDAValidators relies on that when it picks SignalSettingsList[0] to [2].
        return new DeviceSettings(unit + "_Device", unit, unit, unit, config, signals.ToList(), null, 1);
    }

    /// <summary>
    /// V makes an initial-program value. At makes a time-program step: the double is its time, and
    /// the last argument is its value.
    /// </summary>
    private static PropertyValue<T> V<T>(string id, T value) { return new PropertyValue<T>(id, value); }
    private static PropertyValue<T> At<T>(string id, double time, T value) { return new PropertyValue<T>(id, time, value); }

    // Each failing result rendered as the driver shows it, its names standing in for the symbol paths.
    private static List<string> Messages(OverallValidateResult result)
    {
        // Passes each failing result's own DDKPropertyIDs to GetErrorMessageList, so every result
        // adds its message strings in result order; a clean run gives an empty list.
        return result.GetErrorResultList().SelectMany(r => r.GetErrorMessageList(r.DDKPropertyIDs)).ToList();
    }

    // The validators of one device run together, as the method operator's validator collection joins them.
    private static List<string> Check(IEnumerable<IPropertyValidator> validators, params IPropertyValueInternal[] values)
    {
        // Method validation: validators that depend on a time program or on acquisition events run
        // here, unlike the stand-alone path below.
        return Messages(new ValidatorCollection(validators.ToList()).Validate(values.ToList()));
    }

    private static List<string> CheckStandAlone(IEnumerable<IPropertyValidator> validators, params IPropertyValueInternal[] values)
    {
        // The tests use this path wherever its rules differ: PDA signals without AcqOff are
        // checked, while the timed wavelength check and the flow-stop check are skipped.
        return Messages(new ValidatorCollection(validators.ToList()).ValidateStandAlone(values.ToList()));
    }

    // ---- the validators each LCi family's custom validator factory builds ----

    private static List<IPropertyValidator> PumpValidators()
    {
        // Pump validator set: four purge-line validators numbered 1 to 4, plus the flow-program
        // stop check.
        var uid = new ModuleUniqueID("PUMP", 1);
        var validators = Enumerable.Range(1, 4).Select(i => (IPropertyValidator)new PumpAutopurgeLineValidator(uid, "PumpAutopurgeLineValidator" + i, i)).ToList();
        validators.Add(new PumpFlowProgramStopValidator(uid));
        return validators;
    }

    private static DeviceSettings UVD()
    {
        // A UV detector with two chromatogram channels and one aux signal. Only the two channels
        // take part in the wavelength and acquisition rules below.
        return Device("UVD", "", Signal(SignalType.Chromatogram, "Signal1", "UV_VIS_1"), Signal(SignalType.Chromatogram, "Signal2", "UV_VIS_2"),
            Signal(SignalType.Aux, "CellTemp", "Cell"));
    }

    private static List<IPropertyValidator> UVValidators(DeviceSettings uvd)
    {
        // The UV set checks sampling rate, the side of the 370 nm split, and acquisition events
        // for the mode names "Single" and "Dual". A timed check also requires that wavelength
        // steps exist only for used channels.
        return new List<IPropertyValidator>
        {
            new UVRFSamplingRateValidator(new ModuleUniqueID("UVD", 1), "UVSamplingRateValidator", 2, 20),
            new UVWavelengthValidator(uvd, "UVWavelengthValidator"),
            new UVRFAcqOnOffValidator(uvd, "UVAcqOnOffValidator", new Dictionary<int, string> { { 1, "Single" }, { 2, "Dual" } }),
            new WavelengthExistenceValidator(uvd, "UVWavelengthValidatorTimeProgram", true, new List<string> { "Wavelength" }),
        };
    }

    private static DeviceSettings PDA()
    {
        // The signal order matters: channel 1 is index 0, the reference index 1 and the spectrum
        // index 2, as PDAValidators reads them.
        return Device("PDA", "", Signal(SignalType.Chromatogram, "Signal1", "PDA_CH1"), Signal(SignalType.Chromatogram, "Reference", "PDA_REF"),
            Signal(SignalType.Spectrum, "Spectrum", "PDA_3D"));
    }

    private static List<IPropertyValidator> PDAValidators(DeviceSettings pda)
    {
        // PDA set: a 2D validator each for channel 1, the reference and Analog_1; a 3D validator
        // for the spectrum; acquisition-pair validators; and start and stop time checks.
        var uid = new ModuleUniqueID("PDA", 1);
        var validators = new List<IPropertyValidator>
        {
            new PDA2DSignalValidator(uid, pda.SignalSettingsList[0], "2DDataAcquisitionSettings_Signal1"),
            PDA2DSignalValidator.CreateReference(uid, pda.SignalSettingsList[1], "2DDataAcquisitionSettings_Reference"),
            new PDA2DSignalValidator(uid, "Analog_1", "2DDataAcquisitionSettings_Analog_1"),
            new PDA3DSignalValidator(uid, pda.SignalSettingsList[2], "2DDataAcquisitionSettings_Spectrum"),
        };
        // Adds one acquisition-pair validator for each of channels 1 to 8, each with id
        // "WavelengthSetting2D_Ch<n>.Acquire" and its channel number.
        for (int i = 1; i <= 8; i++)
        {
            validators.Add(new PDASignalAcquisitionValidator(uid, "WavelengthSetting2D_Ch" + i + ".Acquire", i, PDASignalAcquisitionValidator.EnumSignalType.Signal));
        }
        validators.Add(new PDASignalAcquisitionValidator(uid, "Spectrum.Acquire", 0, PDASignalAcquisitionValidator.EnumSignalType.Spectrum));
        validators.Add(new PDASignalAcquisitionValidator(uid, "Reference.Acquire", 0, PDASignalAcquisitionValidator.EnumSignalType.Reference));
        validators.Add(new PDASignalAcquisitionTimeValidator(uid, "StartAcquireTime", false));
        validators.Add(new PDASignalAcquisitionTimeValidator(uid, "StopAcquireTime", true));
        return validators;
    }

    // A PDA method acquiring channel 1, the reference and the spectrum from 0 to 10 min.
    private static List<IPropertyValueInternal> PDAMethod()
    {
        // The order is fixed because the PDA test replaces items by index: item 1 is Signal1's
        // wavelength, item 2 its bandwidth, and the last item is the spectrum's AcqOff.
        var values = new List<IPropertyValueInternal>
        {
            V("PDA1.@Signal#Signal1.ChromatogramType", 0), V("PDA1.@Signal#Signal1.Wavelength", 254.0), V("PDA1.@Signal#Signal1.Bandwidth", 4.0),
            V("PDA1.@Signal#Signal1.MinWavelength", 190.0), V("PDA1.@Signal#Signal1.MaxWavelength", 800.0),
            V("PDA1.@Signal#Reference.Wavelength", 350.0), V("PDA1.@Signal#Reference.Bandwidth", 10.0),
            V("PDA1.Analog_1.ChromatogramType", 0), V("PDA1.Analog_1.Wavelength", 254.0), V("PDA1.Analog_1.Bandwidth", 4.0),
            V("PDA1.@Signal#Spectrum.MinWavelength", 190.0), V("PDA1.@Signal#Spectrum.MaxWavelength", 600.0),
        };
        // Spectrum comes last in this loop, so the list always ends with its AcqOff at 10.
        foreach (string signal in new[] { "Signal1", "Reference", "Spectrum" })
        {
            values.Add(At("PDA1.@Time.@Signal#" + signal + ".AcqOn", 0.0, 1));
            values.Add(At("PDA1.@Time.@Signal#" + signal + ".AcqOff", 10.0, 1));
        }
        return values;
    }

    // Offers this test assembly as the LC package, its SAMPLER config IF the test config above.
    private string InstallSamplerPackage()
    {
        // A fresh GUID key gives each call its own info file name and package key, so tests never
        // share or overwrite one.
        string key = "T088_" + Guid.NewGuid().ToString("N");
        // The info file goes beside the assembly that holds UCCreator. Its path is recorded for
        // Dispose to delete.
        string info = Path.Combine(Path.GetDirectoryName(typeof(UCCreator).Assembly.Location), key + "_PackageInfo.xml");
        // CodeBase is a URI, so it goes through Uri.LocalPath to get a file path before the
        // directory is taken.
        string folder = Path.GetDirectoryName(new Uri(typeof(LCiSamplerTestConfig).Assembly.CodeBase).LocalPath);
        File.WriteAllText(info, "<PackageInfo><PackageDefinition>LC.Tests.dll</PackageDefinition><Path>" + folder + "</Path></PackageInfo>");
        _written.Add(info);
        // Changes the shared definition so that the SAMPLER module category's ConfigIF is
        // LCiSamplerTestConfig in this test assembly; Dispose restores it.
        LCInfrastructureTestPackage.Xml = "<PackageDefinition><ModuleCategory><ID>SAMPLER</ID><ConfigIF><RelativeAssemblyPath>LC.Tests.dll</RelativeAssemblyPath>" +
                                          "<ClassName>LCiSamplerTestConfig</ClassName></ConfigIF></ModuleCategory></PackageDefinition>";
        // Loads the package under the new key before any SamplerPretreatValidator gets that key.
        PackageDefinitionFactory.GetPackage(key);
        return key;
    }

    /// <summary>
    /// The pretreatment mode comes first and the extra values follow the four base values, in the
    /// order given.
    /// </summary>
    private static IPropertyValueInternal[] Sampler(int mode, params IPropertyValueInternal[] more)
    {
        // Left plate: 1.5 mL rack (54 vials); right plate: 96-well plate.
        return new IPropertyValueInternal[]
        {
            V("SAMPLER1.Pretreat_Mode", mode), V("SAMPLER1.CheckRackInAnalysis", true), V("SAMPLER1.RackPlateL", 2), V("SAMPLER1.RackPlateR", 0),
        }.Concat(more).ToArray();
    }

    private static IPropertyValueInternal[] Dilution(int sourceTray, int sourceVial)
    {
        // Dilution mode 1. Only the source tray and vial change between calls; the diluent is
        // always tray 2, vial 90.
        return Sampler(1, V("SAMPLER1.Pretreat_Dilution.SourceVial", 1), V("SAMPLER1.Pretreat_Dilution.SourceVialTrayNumber", sourceTray),
            V("SAMPLER1.Pretreat_Dilution.SourceVialNumber", sourceVial), V("SAMPLER1.Pretreat_Dilution.DiluentVialTrayNumber", 2),
            V("SAMPLER1.Pretreat_Dilution.DiluentVialNumber", 90));
    }

    private static IPropertyValueInternal[] CoInjection(int advanced, double reagentVolume, string aspiration)
    {
        // Co-injection mode 3. The Mode argument picks simple (0) or advanced (1). Mixing is 1 x
        // 10 and the air gap is 2.
        return Sampler(3, V("SAMPLER1.Pretreat_CoInjection.Mode", advanced), V("SAMPLER1.Pretreat_CoInjection.ReagentTrayNumber", 1),
            V("SAMPLER1.Pretreat_CoInjection.ReagentVialNumber", 5), V("SAMPLER1.Pretreat_CoInjection.ReagentVolume", reagentVolume),
            V("SAMPLER1.Pretreat_CoInjection.ReagentTiming", 2), V("SAMPLER1.Pretreat_CoInjection.Aspiration", aspiration),
            V("SAMPLER1.Pretreat_CoInjection.MixingCount", 1), V("SAMPLER1.Pretreat_CoInjection.MixingVolume", 10.0),
            V("SAMPLER1.Pretreat_CoInjection.AirGapVolume", 2.0));
    }

    // ---- Jobs: one per validator family ----

    [Fact]
    public void PumpMethodWithOnePurgeLineTakenTwiceIsRejected()
    {
        var values = new IPropertyValueInternal[]
        {
            V("PUMP1.Autopurge.PurgeLine1st", 2), V("PUMP1.Autopurge.PurgeLine2nd", 3), V("PUMP1.Autopurge.PurgeLine3rd", 2),
            V("PUMP1.Autopurge.PurgeLine4th", 0), At("PUMP1.@Time.FlowProgram_Stop", 10.0, 1),
        };

        // The single repeated line gives two identical messages, one from each of two validators
        // in the set.
        var expected = new[]
        {
            "The same line cannot be selected for Line1 and Line2.",
            "The same line cannot be selected for Line1 and Line2.",
        };
        // The same values must give the same messages in method validation and in online-flow
        // validation.
        Assert.Equal(expected, Check(PumpValidators(), values));
        // The pump's checks are flow-device checks: they also run while the pump is online.
        Assert.Equal(expected, Messages(new ValidatorCollection(PumpValidators()).ValidateOnlineFlow(values.ToList())));
    }

    [Fact]
    public void DilutionVialBeyondTheRackReadFromTheSamplerConfigIsRejected()
    {
        // Installs the test package so the validator below reads "RowMajor;50" through
        // LCiSamplerTestConfig.
        string key = InstallSamplerPackage();
        var validator = new SamplerPretreatValidator(key, Device("SAMPLER", "RowMajor;50"));

        // Row-major racks: trays 1 and 3 sit on the left (54 vials), so vial 60 of tray 3 is out of range.
        Assert.Equal(new[] { "One of the values Pretreat_Dilution.SourceVialNumber should be 0 when value 1 is 54" }, Check(new[] { validator }, Dilution(3, 60)));
        // Vial 54 is the last one of the 54-vial rack, so it passes.
        Assert.Empty(Check(new[] { validator }, Dilution(3, 54)));
    }

    [Fact]
    public void UVMethodIsCheckedForRateWavelengthsAndAcquisition()
    {
        var uvd = UVD();
        // The rate is 40 with Mode 2 (two channels). Both channels get AcqOn at 0 and AcqOff at
        // 10, and a timed step for Signal2 exists, so every rule is met.
        var method = new List<IPropertyValueInternal>
        {
            V("UVD1.Mode", 2), V("UVD1.Data_Collection_Rate", 40), V("UVD1.DataAcquisition", 1),
            V("UVD1.@Signal#Signal1.Wavelength", 254.0), V("UVD1.@Signal#Signal2.Wavelength", 220.0),
            At("UVD1.@Time.@Signal#Signal2.Wavelength", 5.0, 230.0),
            At("UVD1.@Time.@Signal#Signal1.AcqOn", 0.0, 1), At("UVD1.@Time.@Signal#Signal2.AcqOn", 0.0, 1),
            At("UVD1.@Time.@Signal#Signal1.AcqOff", 10.0, 1), At("UVD1.@Time.@Signal#Signal2.AcqOff", 10.0, 1),
        };
        Assert.Empty(Check(UVValidators(uvd), method.ToArray()));

        // Items 1 and 4 are replaced by index: the rate drops to the threshold of 20, and Signal2
        // moves to 400 nm, above 370.
        method[1] = V("UVD1.Data_Collection_Rate", 20);
        method[4] = V("UVD1.@Signal#Signal2.Wavelength", 400.0);
        // Signal1 at 254 nm sits on the lower side, so 400 nm for Signal2 is refused with the 190
        // to 364 nm range. The rate message comes first.
        Assert.Equal(new[]
            {
                "Sampling Rate is Data_Collection_Rate. . The sampling rate is high and the detection sensitivity may decrease.",
                "Wavelength must be a lower value than 370 nm. Please enter a value within the range of 190 to 364 nm.",
            },
            Check(UVValidators(uvd), method.ToArray()));
    }

    [Fact]
    public void RFMethodWithWavelengthsBeyondItsChannelsIsRejected()
    {
        // A fluorescence detector with four chromatogram channels, named RF_1 to RF_4.
        var fld = Device("FLD", "", Enumerable.Range(1, 4).Select(i => Signal(SignalType.Chromatogram, "Signal" + i, "RF_" + i)).ToArray());
        // The two existence validators share an id but differ in the boolean flag. The test
        // further down shows that the true one is the time-program check, which stand-alone
        // validation skips.
        var validators = new List<IPropertyValidator>
        {
            new UVRFSamplingRateValidator(new ModuleUniqueID("FLD", 1), "RFSamplingRateValidator", 4, 1),
            new WavelengthExistenceValidator(fld, "RFWavelengthValidatorTimeProgram", false, new List<string> { "EmWavelength", "ExWavelength" }),
            new WavelengthExistenceValidator(fld, "RFWavelengthValidatorTimeProgram", true, new List<string> { "EmWavelength", "ExWavelength" }),
            new UVRFAcqOnOffValidator(fld, "RFAcqOnOffValidator", new Dictionary<int, string> { { 1, "1" }, { 2, "2" }, { 3, "3" }, { 4, "4" } }),
        };
        // Mode 1 uses only Signal1, so only its Em and Ex wavelengths are set.
        var method = new List<IPropertyValueInternal>
        {
            V("FLD1.Mode", 1), V("FLD1.Data_Collection_Rate", 1), V("FLD1.DataAcquisition", 1),
            V("FLD1.@Signal#Signal1.EmWavelength", 440.0), V("FLD1.@Signal#Signal1.ExWavelength", 350.0),
            At("FLD1.@Time.@Signal#Signal1.AcqOn", 0.0, 1), At("FLD1.@Time.@Signal#Signal1.AcqOff", 10.0, 1),
        };
        Assert.Empty(Check(validators, method.ToArray()));

        // One channel: a second channel's wavelength in the time program is refused.
        method.Add(At("FLD1.@Time.@Signal#Signal2.EmWavelength", 3.5, 460.0));
        // The timed step's time appears as "(At time:'3.5')" in front of the channel message.
        Assert.Equal(new[] { "(At time:'3.5') This parameter cannot be used while RF_2.EmWavelength only.. " }, Check(validators, method.ToArray()));
    }

    [Fact]
    public void RIAcquisitionWithoutAcqOnIsRejected()
    {
        // An RI detector with one chromatogram channel and one aux temperature signal.
        var rid = Device("RID", "", Signal(SignalType.Chromatogram, "Signal1", "RID_A"), Signal(SignalType.Aux, "Temp", "RID_Temp"));
        var validators = new[] { new OneChAcqOnOffValidator(rid, "RIAcqOnOffValidator", "DataAcquisition") };

        // DataAcquisition on with only an AcqOff step is refused; adding AcqOn at 0 clears it.
        Assert.Equal(new[] { "Acq. On/Off for Detector should be used because Multiple Wavelength Detection Mode is set." },
            Check(validators, V("RID1.DataAcquisition", 1), At("RID1.@Time.@Signal#Signal1.AcqOff", 10.0, 1)));
        Assert.Empty(Check(validators, V("RID1.DataAcquisition", 1), At("RID1.@Time.@Signal#Signal1.AcqOn", 0.0, 1), At("RID1.@Time.@Signal#Signal1.AcqOff", 10.0, 1)));
    }

    [Fact]
    public void PDAMethodIsCheckedForWavelengthRangesAndAcquisitionTimes()
    {
        var pda = PDA();
        var method = PDAMethod();
        // The unchanged PDAMethod passes every PDA validator.
        Assert.Empty(Check(PDAValidators(pda), method.ToArray()));

        // 797 nm with a 8 nm band reaches 801 nm; the spectrum stops later than the other signals.
        method[1] = V("PDA1.@Signal#Signal1.Wavelength", 797.0);
        // The spectrum's AcqOff moves from 10 to 12, so it no longer matches the other signals'
        // stop at 10.
        method[method.Count - 1] = At("PDA1.@Time.@Signal#Spectrum.AcqOff", 12.0, 1);
        method[2] = V("PDA1.@Signal#Signal1.Bandwidth", 8.0);
        // 797 nm plus half of the 8 nm band is 801 nm, which is above the 800 nm limit, so the
        // channel's wavelength is refused. The stop-time mismatch adds the second message.
        Assert.Equal(new[]
            {
                "Wavelength must be less than or equal to the maximum wavelength for selected lamps. (PDA_CH1.Wavelength nm)",
                "Acq. Off for Detector does not correspond to the Acq. On for Detector. Please enter the same time",
            },
            Check(PDAValidators(pda), method.ToArray()));
    }

    [Fact]
    public void PreValidatorRejectsCommandsAndTimeStepsTheUnitDoesNotAllow()
    {
        // A system controller device with no signals.
        var syscon = Device("SYSCON", "");
        // Five time-program steps. The test expects three messages: one names ClearError, one is
        // the initial-program message, and one puts the Temperature step at 1.5 out of the time
        // range.
        var values = new List<DDKPropertyValueInternal>
        {
            new DDKPropertyValueInternal(At("SYSCON1.@Time.ClearError", 0.0, 1), "ClearError", true),
            new DDKPropertyValueInternal(At("SYSCON1.@Time.Event", 2.0, 1), "Event", true),
            new DDKPropertyValueInternal(At("SYSCON1.@Time.Inject", 0.0, 1), "Inject", true),
            new DDKPropertyValueInternal(At("SYSCON1.@Time.Lamp", 0.0, 1), "Lamp", true),
            new DDKPropertyValueInternal(At("SYSCON1.@Time.Temperature", 1.5, 40.0), "Temperature", false),
        };

        Assert.Equal(new[]
            {
                "SYSCON1.@Time.ClearError is a property or command that cannot be set in a method.",
                "Time Program cannot be set in initial program.",
                "Time Step with wavelength '1.5' is out of time-range. Valid range is from 0:00:00 to SYSCON1.@Time.Temperature.",
            },
            Messages(new MethodPreValidator().Validate(syscon, values)));
    }

    // ---- rules and error paths ----

    [Fact]
    public void PreValidatorKeepsTimeProgramOnlyPropertiesOutOfTheInitialProgram()
    {
        var uvd = Device("UVD", "");
        // Two initial values and four timed steps for a UV unit. The test expects only the single
        // initial-program message.
        var values = new List<DDKPropertyValueInternal>
        {
            new DDKPropertyValueInternal(V("UVD1.Waste", 1), "Waste", false),
            new DDKPropertyValueInternal(V("UVD1.Response", 3), "Response", false),
            new DDKPropertyValueInternal(At("UVD1.@Time.AcqOn", 0.0, 1), "AcqOn", true),
            new DDKPropertyValueInternal(At("UVD1.@Time.AcqOff", 10.0, 1), "AcqOff", true),
            new DDKPropertyValueInternal(At("UVD1.@Time.@Signal#Signal1.Wavelength", 2.0, 260.0), "Wavelength", false),
            new DDKPropertyValueInternal(At("UVD1.@Time.Waste", 3.0, 0), "Waste", false),
        };
        Assert.Equal(new[] { "Time Program cannot be set in initial program." },
            Messages(new MethodPreValidator().Validate(uvd, values)));

        // A unit the tables do not know gets no time-step check.
        Assert.Empty(Messages(new MethodPreValidator().Validate(Device("MS", ""),
            new List<DDKPropertyValueInternal> { new DDKPropertyValueInternal(At("MS1.@Time.Scan", 4.0, 1.0), "Scan", false) })));
    }

    [Fact]
    public void UVWavelengthsMustStayOnTheSideOfTheFirstAndOnlyInUsedChannels()
    {
        var validators = new[] { new UVWavelengthValidator(UVD(), "UVWavelengthValidator") };
        // Mode first, Signal1's wavelength second; a null third argument leaves Signal2's
        // wavelength out.
        Func<int, double, double?, List<string>> check = (mode, first, second) =>
        {
            var values = new List<IPropertyValueInternal> { V("UVD1.Mode", mode), V("UVD1.@Signal#Signal1.Wavelength", first) };
            if (second.HasValue)
            {
                values.Add(V("UVD1.@Signal#Signal2.Wavelength", second.Value));
            }
            return Check(validators, values.ToArray());
        };

        // Signal1 at 400 nm sits above 370, so Signal2 must too; 250 is refused with the range 371
        // to 600.
        Assert.Equal(new[] { "Wavelength must be a higher value than 370 nm. Please enter a value within the range of 371 to 600 nm." },
            check(2, 400.0, 250.0));
        // Up to 0.001 nm above 370 still counts as the lower side.
        Assert.Empty(check(2, 250.0, 370.0005));
        // 370.002 is past the 0.001 nm margin, so it is on the upper side while Signal1 is on the
        // lower one, and one message results.
        Assert.Single(check(2, 250.0, 370.002));
        // Mode 2 needs Signal2's wavelength; leaving it out is reported as missing.
        Assert.Equal(new[] { "The value does not exist." }, check(2, 250.0, null));
        // Mode 1 uses one channel, so giving Signal2 a wavelength is refused under its display
        // name.
        Assert.Equal(new[] { "This parameter cannot be used while UV_VIS_2.Wavelength only.. " }, check(1, 250.0, 260.0));
        // Signal1's wavelength is always required, even in Mode 1.
        Assert.Equal(new[] { "The value does not exist." }, Check(validators, V("UVD1.Mode", 1)));
        // Stand-alone validation applies the same rule.
        Assert.Single(CheckStandAlone(validators, V("UVD1.Mode", 1), V("UVD1.@Signal#Signal1.Wavelength", 250.0), V("UVD1.@Signal#Signal2.Wavelength", 260.0)));
    }

    [Fact]
    public void UVAcquisitionEventsFollowDataAcquisitionAndTheChannelCount()
    {
        var validators = new[] { new UVRFAcqOnOffValidator(UVD(), "UVAcqOnOffValidator", new Dictionary<int, string> { { 1, "Single" }, { 2, "Dual" } }) };

        // AcqOn with DataAcquisition off gets the message about the mode not being over 2.
        Assert.Equal(new[] { "Because of the kind of detector, Acq. On/Off for Detector cannot be used while Multiple Wavelength Detection Mode is not over 2." },
            Check(validators, V("UVD1.DataAcquisition", 0), At("UVD1.@Time.@Signal#Signal1.AcqOn", 0.0, 1)));
        // With DataAcquisition on but Mode 1, a Signal2 event is refused with the same message.
        Assert.Equal(new[] { "Because of the kind of detector, Acq. On/Off for Detector cannot be used while Multiple Wavelength Detection Mode is not over 2." },
            Check(validators, V("UVD1.DataAcquisition", 1), V("UVD1.Mode", 1), At("UVD1.@Time.@Signal#Signal1.AcqOn", 0.0, 1),
                At("UVD1.@Time.@Signal#Signal1.AcqOff", 9.0, 1), At("UVD1.@Time.@Signal#Signal2.AcqOn", 0.0, 1)));
        // With Mode 2, Signal2 has AcqOn but no AcqOff, so the events are incomplete.
        Assert.Equal(new[] { "Acq. On/Off for Detector should be used because Multiple Wavelength Detection Mode is set." },
            Check(validators, V("UVD1.DataAcquisition", 1), V("UVD1.Mode", 2), At("UVD1.@Time.@Signal#Signal1.AcqOn", 0.0, 1),
                At("UVD1.@Time.@Signal#Signal1.AcqOff", 9.0, 1), At("UVD1.@Time.@Signal#Signal2.AcqOn", 0.0, 1)));
        // DataAcquisition on with no events at all is reported as a missing value.
        Assert.Equal(new[] { "The value does not exist." }, Check(validators, V("UVD1.DataAcquisition", 1)));
        // A string where an integer is expected cannot be read, which gives a separate message.
        Assert.Equal(new[] { "Not be able to get the value" }, Check(validators, V("UVD1.DataAcquisition", "On")));
    }

    [Fact]
    public void SamplingRateAtOrBelowTheThresholdIsRefusedOnlyWithSeveralChannels()
    {
        // Same settings as the UV set above, and the FLD rate validator with 4 and 1.
        var uv = new UVRFSamplingRateValidator(new ModuleUniqueID("UVD", 1), "UVSamplingRateValidator", 2, 20);
        var rf = new UVRFSamplingRateValidator(new ModuleUniqueID("FLD", 1), "RFSamplingRateValidator", 4, 1);

        // For the UV validator with Mode 2, a rate of 20 is refused, 21 passes, and Mode 1 passes
        // even at rate 1.
        Assert.Single(Check(new[] { uv }, V("UVD1.Data_Collection_Rate", 20), V("UVD1.Mode", 2)));
        Assert.Empty(Check(new[] { uv }, V("UVD1.Data_Collection_Rate", 21), V("UVD1.Mode", 2)));
        Assert.Empty(Check(new[] { uv }, V("UVD1.Data_Collection_Rate", 1), V("UVD1.Mode", 1)));
        // FLD Mode 3 at rate 1 is refused with the RF wording of the message.
        Assert.Equal(new[] { "Data_Collection_Rate: the sampling rate is high and the detection sensitivity may decrease with several channels. Slow down the sampling rate." },
            Check(new[] { rf }, V("FLD1.Data_Collection_Rate", 1), V("FLD1.Mode", 3)));
        // Without Mode the rate cannot be judged, so the missing value is reported.
        Assert.Equal(new[] { "The value does not exist." }, Check(new[] { rf }, V("FLD1.Data_Collection_Rate", 1)));
    }

    [Fact]
    public void InitialWavelengthsOfUsedChannelsMustExistButTimeStepsMayLeaveThemOut()
    {
        // Two FLD channels, so Mode 2 needs both excitation wavelengths.
        var fld = Device("FLD", "", Signal(SignalType.Chromatogram, "Signal1", "RF_1"), Signal(SignalType.Chromatogram, "Signal2", "RF_2"));
        var initial = new WavelengthExistenceValidator(fld, "RFWavelengthValidator", false, new List<string> { "ExWavelength" });
        var timed = new WavelengthExistenceValidator(fld, "RFWavelengthValidatorTimeProgram", true, new List<string> { "ExWavelength" });

        // Mode 2 with only Signal1's wavelength: Signal2's is reported missing.
        Assert.Equal(new[] { "The value does not exist." }, Check(new[] { initial }, V("FLD1.Mode", 2), V("FLD1.@Signal#Signal1.ExWavelength", 350.0)));
        // In Mode 1 the initial check refuses Signal2's wavelength. The message starts with a
        // space where the timed check puts its time prefix.
        Assert.Equal(new[] { " This parameter cannot be used while RF_2.ExWavelength only.. " },
            Check(new[] { initial }, V("FLD1.Mode", 1), V("FLD1.@Signal#Signal1.ExWavelength", 350.0), V("FLD1.@Signal#Signal2.ExWavelength", 360.0)));
        // The timed check asks nothing of initial wavelengths, so Mode 2 with none passes.
        Assert.Empty(Check(new[] { timed }, V("FLD1.Mode", 2)));
        // Stand-alone, the time-program check is skipped while the initial one still runs.
        Assert.Empty(CheckStandAlone(new[] { timed }, V("FLD1.Mode", 1), At("FLD1.@Time.@Signal#Signal2.ExWavelength", 1.0, 360.0)));
        // The initial check still reports the missing wavelengths when run stand-alone.
        Assert.Single(CheckStandAlone(new[] { initial }, V("FLD1.Mode", 2)));
    }

    [Fact]
    public void PDA2DSignalsAreCheckedByTheirChromatogramType()
    {
        var uid = new ModuleUniqueID("PDA", 1);
        // A single 2D validator on channel 1, with the id "2D".
        var validators = new[] { new PDA2DSignalValidator(uid, PDA().SignalSettingsList[0], "2D") };
        // Every call adds AcqOff at 5, so the signal counts as acquired and its wavelengths are
        // checked.
        Func<int, double, double, double, double, List<string>> check = (type, wavelength, bandwidth, min, max) => Check(validators,
            V("PDA1.@Signal#Signal1.ChromatogramType", type), V("PDA1.@Signal#Signal1.Wavelength", wavelength), V("PDA1.@Signal#Signal1.Bandwidth", bandwidth),
            V("PDA1.@Signal#Signal1.MinWavelength", min), V("PDA1.@Signal#Signal1.MaxWavelength", max), At("PDA1.@Time.@Signal#Signal1.AcqOff", 5.0, 1));

        // Absorbance: wavelength +- half the band within 190-800 nm.
        Assert.Empty(check(0, 795.0, 10.0, 0.0, 0.0));
        // 192 nm minus half of the 8 nm band is 188 nm, below 190, so the absorbance check fails.
        // By contrast, 795 plus 5 gives exactly 800 and passes.
        Assert.Equal(new[] { "Wavelength must be greater than or equal to the minimum wavelength for selected lamps. (PDA_CH1.Wavelength nm)" }, check(0, 192.0, 8.0, 0.0, 0.0));
        // Max plot: the range first, then each end widened by half the band.
        Assert.Equal(new[] { "Wavelength must be greater than or equal to the minimum wavelength for selected lamps. (PDA_CH1.MinWavelength nm)" }, check(1, 0.0, 8.0, 192.0, 400.0));
        // With a minimum of 400 above the maximum of 300, only the range error is reported.
        Assert.Equal(new[] { "Range Error of specified value." }, check(1, 0.0, 4.0, 400.0, 300.0));
        // Average: the range only, the band does not count.
        Assert.Empty(check(2, 0.0, 50.0, 192.0, 798.0));
        // With the band ignored for Average, the maximum of 801 on its own exceeds 800.
        Assert.Equal(new[] { "Wavelength must be less than or equal to the maximum wavelength for selected lamps. (PDA_CH1.MaxWavelength nm)" }, check(2, 0.0, 4.0, 200.0, 801.0));

        // A signal that is not acquired (no AcqOff) is not checked, unless validated stand-alone.
        Assert.Empty(Check(validators, V("PDA1.@Signal#Signal1.ChromatogramType", 0)));
        // Stand-alone, the same lone type value is checked and the missing wavelength is reported.
        Assert.Equal(new[] { "The value does not exist." }, CheckStandAlone(validators, V("PDA1.@Signal#Signal1.ChromatogramType", 0)));
        // With no values at all, stand-alone validation still reports a missing value.
        Assert.Equal(new[] { "The value does not exist." }, CheckStandAlone(validators));
        // The reference has no type: its wavelength and band are always checked.
        Assert.Equal(new[] { "Wavelength must be less than or equal to the maximum wavelength for selected lamps. (PDA_REF.Wavelength nm)" },
            CheckStandAlone(new[] { PDA2DSignalValidator.CreateReference(uid, PDA().SignalSettingsList[1], "Ref") },
                V("PDA1.@Signal#Reference.Wavelength", 798.0), V("PDA1.@Signal#Reference.Bandwidth", 8.0)));
        // The 3D check refuses a spectrum range whose minimum of 300 is above its maximum of 299.
        Assert.Equal(new[] { "Range Error of specified value." },
            Check(new[] { new PDA3DSignalValidator(uid, PDA().SignalSettingsList[2], "3D") }, V("PDA1.@Signal#Spectrum.MinWavelength", 300.0),
                V("PDA1.@Signal#Spectrum.MaxWavelength", 299.0), At("PDA1.@Time.@Signal#Spectrum.AcqOff", 5.0, 1)));
    }

    [Fact]
    public void PDAAcquisitionNeedsPairedEventsStartingAtZeroAndStoppingTogether()
    {
        var uid = new ModuleUniqueID("PDA", 1);
        // The pair validator for channel 2 looks at the Signal2 AcqOn and AcqOff steps.
        var pair = new[] { new PDASignalAcquisitionValidator(uid, "Ch2", 2, PDASignalAcquisitionValidator.EnumSignalType.Signal) };
        // AcqOff at 5 with no earlier AcqOn is refused; the next case, AcqOn at 0 with no AcqOff,
        // is too.
        Assert.Equal(new[] { "Acq. Off for Detector needs to follow a previous Acq. On for Detector. Please enter AcqOff after AcqOn." },
            Check(pair, At("PDA1.@Time.@Signal#Signal2.AcqOff", 5.0, 1)));
        Assert.Equal(new[] { "Acq. Off for Detector is missing. Please set value." },
            Check(pair, At("PDA1.@Time.@Signal#Signal2.AcqOn", 0.0, 1)));

        var start = new[] { new PDASignalAcquisitionTimeValidator(uid, "StartAcquireTime", false) };
        var stop = new[] { new PDASignalAcquisitionTimeValidator(uid, "StopAcquireTime", true) };
        // The start check wants acquisition to begin at the begin time; an AcqOn at 0.5 is
        // refused.
        Assert.Equal(new[] { "Acq. On for Detector does not correspond to the Begin Acq time. Please enter the same time." },
            Check(start, At("PDA1.@Time.@Signal#Reference.AcqOn", 0.5, 1)));
        // An AcqOff at 0.005 falls outside the span the stop check accepts.
        Assert.Equal(new[] { "Acq. On/Off for Detector is not contained in the valid range between BeginAcq and EndAcq. Please enter a value within the range from BeginAcq to EndAcq." },
            Check(stop, At("PDA1.@Time.@Signal#Signal3.AcqOff", 0.005, 1)));
        // Stops at 9999.9 and 9999.90005 are close enough to be taken as the same time, so no
        // message appears.
        Assert.Empty(Check(stop, At("PDA1.@Time.@Signal#Signal3.AcqOff", 9999.9, 1), At("PDA1.@Time.@Signal#Spectrum.AcqOff", 9999.90005, 1)));
    }

    [Fact]
    public void PurgeLinesAndFlowProgramStops()
    {
        // No line (0) may repeat; a missing line of its own is reported.
        Assert.Empty(Check(PumpValidators(), V("PUMP1.Autopurge.PurgeLine1st", 0), V("PUMP1.Autopurge.PurgeLine2nd", 0),
            V("PUMP1.Autopurge.PurgeLine3rd", 1), V("PUMP1.Autopurge.PurgeLine4th", 4)));
        Assert.Equal(new[] { "The value does not exist." }, Check(PumpValidators(), V("PUMP1.Autopurge.PurgeLine1st", 0),
            V("PUMP1.Autopurge.PurgeLine2nd", 2), V("PUMP1.Autopurge.PurgeLine3rd", 1)));

        var stop = new[] { new PumpFlowProgramStopValidator(new ModuleUniqueID("PUMP", 1)) };
        // Two flow-program stops, at 10 and 12, are refused in method validation.
        Assert.Equal(new[] { "The program item for Pump must be set at the time point of in End." },
            Check(stop, At("PUMP1.@Time.FlowProgram_Stop", 10.0, 1), At("PUMP1.@Time.FlowProgram_Stop", 12.0, 1)));
        // Stand-alone validation does not check the flow-program stop, so the same two steps pass.
        Assert.Empty(CheckStandAlone(stop, At("PUMP1.@Time.FlowProgram_Stop", 10.0, 1), At("PUMP1.@Time.FlowProgram_Stop", 12.0, 1)));
    }

    [Fact]
    public void PretreatmentVialsFollowTheRackOrderOffsetsAndPlateCheck()
    {
        // The same package serves both rack orders; only the device config text differs.
        string key = InstallSamplerPackage();
        var rowMajor = new[] { new SamplerPretreatValidator(key, Device("SAMPLER", "RowMajor;50")) };
        var columnMajor = new[] { new SamplerPretreatValidator(key, Device("SAMPLER", "ColumnMajor;50")) };

        // Column-major racks put tray 2 on the left: diluent vial 90 no longer fits.
        Assert.Equal(new[] { "One of the values Pretreat_Dilution.DiluentVialNumber should be 0 when value 1 is 54" }, Check(columnMajor, Dilution(1, 10)));
        // Standard mode checks nothing; without the plate check any vial passes.
        Assert.Empty(Check(rowMajor, V("SAMPLER1.Pretreat_Mode", 0)));
        // Vial 500 passes once CheckRackInAnalysis is switched to false.
        Assert.Empty(Check(rowMajor, Dilution(3, 500).Select(v => v.ID == "SAMPLER1.CheckRackInAnalysis" ? V(v.ID, false) : v).ToArray()));

        // Reagent mode: the source vial by offset (1 to the larger plate minus one), then each used reagent.
        Func<int, bool, List<string>> reagent = (offset, useSecond) => Check(rowMajor, Sampler(2,
            V("SAMPLER1.Pretreat_Reagent.SourceVial", 0), V("SAMPLER1.Pretreat_Reagent.SourceVialOffset", offset),
            V("SAMPLER1.Pretreat_Reagent.Reagent1Use", true), V("SAMPLER1.Pretreat_Reagent.Reagent1TrayNumber", 2), V("SAMPLER1.Pretreat_Reagent.Reagent1VialNumber", 96),
            V("SAMPLER1.Pretreat_Reagent.Reagent2Use", useSecond), V("SAMPLER1.Pretreat_Reagent.Reagent3Use", false)));
        // With 96 wells the largest offset allowed is 95, and reagent 2 is unused, so nothing is
        // reported.
        Assert.Empty(reagent(95, false));
        // Offset 96 is one past 95. Turning on reagent 2 without a tray or vial adds the
        // missing-value message.
        Assert.Equal(new[]
            {
                "One of the values Pretreat_Reagent.SourceVialOffset should be 0 when value 1 is 95",
                "The value does not exist.",
            },
            reagent(96, true));
    }

    [Fact]
    public void CoInjectionVolumesAndAspirationLinesAreChecked()
    {
        string key = InstallSamplerPackage();
        var validators = new[] { new SamplerPretreatValidator(key, Device("SAMPLER", "RowMajor;50")) };
        // The message for any total volume above the 50 from the config.
        const string Total = "The total volume per injection cannot be exceeded.";

        // Simple: the reagent goes in before and after the sample, so 2x2 gap + 10 mixing + 2x20 reagent = 54 > 50.
        Assert.Empty(Check(validators, CoInjection(0, 15.0, "")));
        // The reagent is drawn before and after the sample: 2 x 2 gap + 10 mixing + 2 x 20 reagent
        // = 54, above 50. With 15 it is 4 + 10 + 30 = 44 and passes. A negative reagent volume
        // draws no message.
        Assert.Equal(new[] { Total }, Check(validators, CoInjection(0, 20.0, "")));
        Assert.Empty(Check(validators, CoInjection(0, -0.1, "")));

        // Advanced: "tray:vial,volume" lines and the sample "S"; a line may hold at most max - 5 uL.
        Assert.Empty(Check(validators, CoInjection(1, 0.0, "1:5,10;S,V;2:3,V")));
        // A line with a volume of 46 and a second line with no sample give three line messages in
        // this order.
        Assert.Equal(new[]
            {
                "LinePretreat_CoInjection.Aspiration Volume should be larger than 0.",
                "LinePretreat_CoInjection.Aspiration Vial Position should be 0 since the LinePretreat_CoInjection.Aspiration Volume is 0.",
                "LinePretreat_CoInjection.Aspiration Volume should be 0 since No sample is entered.",
            },
            Check(validators, CoInjection(1, 0.0, "1:5,46;3:55,1")));
        // A "1-5" position in the advanced aspiration is refused as not an analytical sample.
        Assert.Equal(new[] { "LinePretreat_CoInjection.Aspiration can accept only analytical samples." },
            Check(validators, CoInjection(1, 0.0, "S,V;1-5,10")));
        // Ten "1:1,5" lines add 50 uL of reagent next to the sample, so the aspiration-maximum
        // message comes first, followed by the total-volume message.
        Assert.Equal(new[] { "You cannot specify LinePretreat_CoInjection.Aspiration as it exceeds the maximum value.", Total },
            Check(validators, CoInjection(1, 0.0, "S,V;" + string.Join(";", Enumerable.Repeat("1:1,5", 10)))));
    }
}
