/*
 * Round-trips module values through the family's custom converters. Each fact builds a UCtoDDK
 * converter, feeds it data-system values by ID, and checks the device IDs, values and times it
 * yields. It then hands that output to the matching DDKtoUC converter and checks that the original
 * values come back. The Convert helper runs ConvertValues with an empty related list when none is
 * given and stops the test on any non-OK result, so the error-path facts call ConvertValues
 * directly to read IsOK and GetMessage. A stub device supplies the unit ID that prefixes device
 * IDs, and two facts run IDResolver over a test module to see which method IDs it keeps.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Xunit;

/// <summary>
/// The CBM20A family's own converters (part 069): data system key values of a module become the
/// device's program values and back, as the family's converter factory joins them per module.
/// </summary>
public class ChromeleonLCDriverCBM20ACustomConvertersTests
{
    /// <summary>
    /// Minimal IDeviceSettings stub: ModuleID returns UnitID, and the asserted device IDs show that
    /// unit followed by 1, so unit "UV" yields "UV1." IDs. Enabled is always true, DeviceOrder
    /// always 1, and TryCreateChanged always succeeds by returning the same instance.
    /// </summary>
    private class Device : IDeviceSettings
    {
        public Device(string unitID) { UnitID = unitID; }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get { return UnitID; } }
        public string UnitID { get; private set; }
        public int DeviceOrder { get { return 1; } }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public List<ISignalSettings> SignalSettingsList { get; set; }
        public XElement ToXElement() { return new XElement("Device"); }
        public bool TryCreateChanged(XElement device, out IDeviceSettings created, Dictionary<string, string> compatibleModuleID) { created = this; return true; }
    }

    /// <summary>
    /// Module IDs built from a category and a number; the asserted device IDs show them written as
    /// PUMP1 and SAMPLER1.
    /// </summary>
    private static readonly ModuleUniqueID Pump = new ModuleUniqueID("PUMP", 1);
    private static readonly ModuleUniqueID Sampler = new ModuleUniqueID("SAMPLER", 1);

    private static List<IPropertyValueInternal> Values(params IPropertyValueInternal[] values) { return values.ToList(); }

    /// <summary>
    /// Runs one conversion and returns the converted list. A missing related list is replaced by an
    /// empty one rather than passed on as null. A failing result stops the test with the
    /// converter's own message, so callers only ever see successful output.
    /// </summary>
    private static List<IPropertyValueInternal> Convert(IPropertyConverter converter, List<IPropertyValueInternal> values, List<IPropertyValueInternal> related = null)
    {
        ConvertResult result = converter.ConvertValues(values, related ?? new List<IPropertyValueInternal>());
        Assert.True(result.IsOK(), result.GetMessage());
        return result.GetConverted();
    }

    /// <summary>
    /// Reads the typed value of the single entry with this ID. Single throws when the ID is absent
    /// or repeated, so every call also asserts there is exactly one such step. A failed
    /// TryGetValue, such as a wrong type, fails with the ID as the message.
    /// </summary>
    private static T Value<T>(List<IPropertyValueInternal> values, string id)
    {
        T value;
        Assert.True(values.Single(x => x.ID == id).TryGetValue(out value), id);
        return value;
    }

    /// <summary>
    /// Like Value, but reads the step's time; the timed device IDs carry their meaning there, for
    /// example the stop time.
    /// </summary>
    private static double Time(List<IPropertyValueInternal> values, string id)
    {
        double time;
        Assert.True(values.Single(x => x.ID == id).TryGetTime(out time), id);
        return time;
    }

    // ---- Jobs: one per module the family converts ----

    [Fact]
    public void PumpFlowStopTimeAndCompressibilityGoToTheDeviceAndBack()
    {
        // The initial flow becomes a timed device step at time 0 under PUMP1.@Time. plus the
        // nominal ID, keeping 1.25. The reverse converter reads that step back into the plain Flow
        // value.
        var flow = Convert(new UCtoDDK_PumpFlowInitial("Flow", Pump, "Flow", "Flow.Nominal"), Values(new PropertyValue<double>("Flow", 1.25)));
        Assert.Equal(1.25, Value<double>(flow, "PUMP1.@Time.Flow.Nominal"));
        Assert.Equal(0, Time(flow, "PUMP1.@Time.Flow.Nominal"));
        Assert.Equal(1.25, Value<double>(Convert(new DDKtoUC_PumpFlowInitial("Flow.Nominal", Pump, "Flow.Nominal", "Flow"), flow), "Flow"));

        // The stop time travels as the step's time, not its value: 12.5 is read with Time on the
        // device side and comes back with Value as StopTime.
        var stop = Convert(new UCtoDDK_PumpFlowProgramStop(Pump), Values(new PropertyValue<double>("StopTime", 12.5)));
        Assert.Equal(12.5, Time(stop, "PUMP1.@Time.FlowProgram_Stop"));
        Assert.Equal(12.5, Value<double>(Convert(new DDKtoUC_PumpFlowProgramStop(Pump), stop), "StopTime"));

        // With mode 2 the device does not get the entered 0.7 but -3.0. On the way back only the
        // mode is restored and no Value entry is produced, so in this mode the entered value does
        // not survive a round trip.
        var compress = Convert(new UCtoDDK_PumpCompress(Pump, "A", "B"),
            Values(new PropertyValue<double>("PumpA_CompressB_Value", 0.7), new PropertyValue<int>("PumpA_CompressB_Mode", 2)));
        Assert.Equal(-3.0, Value<double>(compress, "PUMP1.CompressibilityA_MobilePhaseB"));
        var back = Convert(new DDKtoUC_PumpCompress(Pump, "A", "B"), compress);
        Assert.Equal(2, Value<int>(back, "PumpA_CompressB_Mode"));
        Assert.DoesNotContain(back, x => x.ID == "PumpA_CompressB_Value");
    }

    [Fact]
    public void PumpSolventValveStepsTakeTheValveTypesCodesAndComeBack()
    {
        // Two timed entries under one data-system ID form a valve program. Each keeps its time,
        // while its position string becomes an integer code for the given valve type: A-B-A
        // becomes 2 and B-B-B becomes 7.
        string ucID = "@UCTime.TimeProgram.TimeProgramData.Pump_Command.SolenoidValve1";
        var device = Convert(new UCtoDDK_PumpSolvent(Pump, "A", "1", "FCV-11AL", true),
            Values(new PropertyValue<string>(ucID, true, 1.0, "A-B-A"), new PropertyValue<string>(ucID, true, 3.0, "B-B-B")));
        // TryGetValue's result is ignored here; a failed read would leave 0 and fail the equality
        // anyway.
        Assert.Equal(new[] { 2, 7 }, device.Select(x => { int v; x.TryGetValue(out v); return v; }));
        Assert.Equal(new[] { 1.0, 3.0 }, device.Select(x => x.Time));
        Assert.All(device, x => Assert.Equal("PUMP1.@Time.SolventA", x.ID));

        // The reverse converter, built with the same pump letter, valve number, type and flag,
        // turns the codes back into the same strings, all under the shared data-system ID.
        var back = Convert(new DDKtoUC_PumpSolvent(Pump, "A", "1", "FCV-11AL", true), device);
        Assert.Equal(new[] { "A-B-A", "B-B-B" }, back.Select(x => { string v; x.TryGetValue(out v); return v; }));
        Assert.All(back, x => Assert.Equal(ucID, x.ID));
    }

    [Fact]
    public void SamplerInjectNeedleStrokeAndRinseSequenceGoToTheDeviceAndBack()
    {
        // Using the autosampler becomes an inject command with value 1 at time 0.
        var inject = Convert(new UCtoDDK_SamplerInject(Sampler), Values(new PropertyValue<bool>("UseAutosampler", true)));
        Assert.Equal(1, Value<int>(inject, "SAMPLER1.@Time.Inject"));
        Assert.Equal(0, Time(inject, "SAMPLER1.@Time.Inject"));

        // The stack letter and the zero-based index choose the device entry. Stack B with index 2
        // becomes Rack3_Value of NeedleStrokeSettings_StackB, so device racks count from 1, and
        // the reverse converter restores the indexed data-system ID.
        var stroke = Convert(new UCtoDDK_SamplerNeedleStroke(Sampler, true, "B", 2),
            Values(new PropertyValue<int>("StackB_NeedleStrokeTable.NeedleStrokeData.[2].NeedleStroke", 46)));
        Assert.Equal(46, Value<int>(stroke, "SAMPLER1.NeedleStrokeSettings_StackB.Rack3_Value"));
        Assert.Equal(46, Value<int>(Convert(new DDKtoUC_SamplerNeedleStroke(Sampler, true, "B", 2), stroke),
            "StackB_NeedleStrokeTable.NeedleStrokeData.[2].NeedleStroke"));

        // The sequence string fills the four device slots 1st to 4th one character each. "21"
        // gives 2 and 1, and the unused slots get -1. On the way back each -1 becomes a space, so
        // "21" returns padded to four characters as "21  ".
        var rinse = Convert(new UCtoDDK_SamplerRinseSequence(Sampler), Values(new PropertyValue<string>("InternalRinse_RinsingSequence", "21")));
        Assert.Equal(new[] { 2, 1, -1, -1 }, new[] { "1st", "2nd", "3rd", "4th" }.Select(x => Value<int>(rinse, "SAMPLER1.RinsingSequence" + x)));
        Assert.Equal("21  ", Value<string>(Convert(new DDKtoUC_SamplerRinseSequence(Sampler), rinse), "InternalRinse_RinsingSequence"));
    }

    [Fact]
    public void UvDetectorAcquisitionAndPolarityStepsGoToTheDeviceAndBack()
    {
        var uv = new Device("UV");
        // A channel count of 2 creates AcqOn and AcqOff steps for both signals, all AcqOn steps
        // before all AcqOff steps. UseAcquisitionStopTime is true, so AcqOff falls at the own 8.0
        // and the method's StopTime of 20.0 in the related values is not used.
        var acquisition = Convert(new UCtoDDK_DetAcquisition(uv, 2),
            Values(new PropertyValue<double>("AcquisitionStopTime", 8.0), new PropertyValue<bool>("UseAcquisitionStopTime", true),
                   new PropertyValue<bool>("DataAcquisition", true), new PropertyValue<int>("WavelengthMode", 2)),
            Values(new PropertyValue<double>("StopTime", 20.0)));
        Assert.Equal(new[] { "UV1.@Time.@Signal#Signal1.AcqOn", "UV1.@Time.@Signal#Signal2.AcqOn", "UV1.@Time.@Signal#Signal1.AcqOff", "UV1.@Time.@Signal#Signal2.AcqOff" },
            acquisition.Select(x => x.ID));
        Assert.Equal(new[] { 0.0, 0.0, 8.0, 8.0 }, acquisition.Select(x => x.Time));

        string ucID = "@UCTime.TimeProgram.TimeProgramData.UVA_Command.Polarity";
        // Polarity -1 and 1 become device codes 1 and 0 on a single timed device ID. The times 1.0
        // and 2.0 carry through in both directions.
        var polarity = Convert(new UCtoDDK_DetPolarityTime(uv, ucID),
            Values(new PropertyValue<int>(ucID, 1.0, -1), new PropertyValue<int>(ucID, 2.0, 1)));
        Assert.Equal(new[] { 1, 0 }, polarity.Select(x => { int v; x.TryGetValue(out v); return v; }));
        Assert.All(polarity, x => Assert.Equal("UV1.@Time.Polarity", x.ID));
        var back = Convert(new DDKtoUC_DetPolarityTime(uv, ucID), polarity);
        Assert.Equal(new[] { -1, 1 }, back.Select(x => { int v; x.TryGetValue(out v); return v; }));
        Assert.Equal(new[] { 1.0, 2.0 }, back.Select(x => x.Time));
    }

    [Fact]
    public void RefractiveIndexDetectorRecycleModeGoesToTheThresholdLevelAndBack()
    {
        var rid = new Device("RID");
        // In Recycle mode the entered level of 40.0 is not sent: the device gets 9999.0, which the
        // reverse converter recognises as Recycle again.
        var level = Convert(new UCtoDDK_RIDRecycleThresholdLevel(rid),
            Values(new PropertyValue<string>("RecycleMode", "Recycle"), new PropertyValue<double>("RecycleThresholdLevel", 40.0)));
        Assert.Equal(9999.0, Value<double>(level, "RID1.RecycleThresholdLevel"));
        var back = Convert(new DDKtoUC_RIDRecycleThresholdLevel(rid), level);
        Assert.Equal("Recycle", Value<string>(back, "RecycleMode"));

        // RecycleDrain is the mode that keeps the entered level, so 40.0 reaches the device and
        // returns together with the mode.
        level = Convert(new UCtoDDK_RIDRecycleThresholdLevel(rid),
            Values(new PropertyValue<string>("RecycleMode", "RecycleDrain"), new PropertyValue<double>("RecycleThresholdLevel", 40.0)));
        back = Convert(new DDKtoUC_RIDRecycleThresholdLevel(rid), level);
        Assert.Equal("RecycleDrain", Value<string>(back, "RecycleMode"));
        Assert.Equal(40.0, Value<double>(back, "RecycleThresholdLevel"));
    }

    [Fact]
    public void PdaAcquisitionStepAndResponseGoToTheDeviceAndBack()
    {
        var pda = new Device("PDA");
        var settings = Values(new PropertyValue<double>("AcquisitionStopTime", 6.0), new PropertyValue<bool>("Acquire3D", true),
                              new PropertyValue<bool>("OutputReferenceChannel", false));
        for (int i = 1; i <= 8; i++)
        {
            // Only channel 3 of the eight 2D channels is switched on.
            settings.Add(new PropertyValue<bool>(string.Format("WavelengthSetting2D_Ch{0}.Acquire", i), i == 3));
        }
        // With channel 3 and 3D on and the reference off, only Signal3 and Spectrum get events,
        // AcqOn pairs first. No related StopTime is given, so the 6.0 from the settings serves as
        // the stop time.
        var device = Convert(new UCtoDDK_PDAAcquisition(pda, true), settings);
        Assert.Equal(new[] { "PDA1.@Time.@Signal#Signal3.AcqOn", "PDA1.@Time.@Signal#Spectrum.AcqOn", "PDA1.@Time.@Signal#Signal3.AcqOff", "PDA1.@Time.@Signal#Spectrum.AcqOff" },
            device.Select(x => x.ID));
        // The reverse converter rebuilds every channel flag from which signal events exist: false
        // where there is none, as for channel 1. It also restores the 3D and reference flags and
        // the stop time.
        var back = Convert(new DDKtoUC_PDAAcquisition(pda), device);
        Assert.True(Value<bool>(back, "WavelengthSetting2D_Ch3.Acquire"));
        Assert.False(Value<bool>(back, "WavelengthSetting2D_Ch1.Acquire"));
        Assert.True(Value<bool>(back, "Acquire3D"));
        Assert.False(Value<bool>(back, "OutputReferenceChannel"));
        Assert.Equal(6.0, Value<double>(back, "AcquisitionStopTime"));

        // Step code 0 becomes a spectrum bunch width of 0.5 and comes back as 0; a later fact
        // shows that code 4 gives 4.0.
        var step = Convert(new UCtoDDK_PDAStep(pda), Values(new PropertyValue<int>("Step", 0)));
        Assert.Equal(0.5, Value<double>(step, "PDA1.@Signal#Spectrum.BunchWidth"));
        Assert.Equal(0, Value<int>(Convert(new DDKtoUC_PDAStep(pda), step), "Step"));

        // With filtering on, mode 2 is sent as response code 4 and the TimeConstant of 0 is not
        // used. The reverse converter restores the mode and NoFilter false.
        var response = Convert(new UCtoDDK_PDAResponse(pda),
            Values(new PropertyValue<int>("TimeConstant", 0), new PropertyValue<int>("TimeConstantMode", 2), new PropertyValue<bool>("TimeConstant_NoFilter", false)));
        Assert.Equal(4, Value<int>(response, "PDA1.Response"));
        var responseBack = Convert(new DDKtoUC_PDAResponse(pda), response);
        Assert.Equal(2, Value<int>(responseBack, "TimeConstantMode"));
        Assert.False(Value<bool>(responseBack, "TimeConstant_NoFilter"));
    }

    [Fact]
    public void SubcontrollerValveAndSystemControllerStopGoToTheDeviceAndBack()
    {
        var subcon = new ModuleUniqueID("SUBCON", 1);
        // For this valve type the position "A(On)" is device code 2, and that code maps back to
        // the same string.
        var valve = Convert(new UCtoDDK_SubconSolenoidValve(subcon, "FCV-15AL", false), Values(new PropertyValue<string>("SolenoidValve_Position", "A(On)")));
        Assert.Equal(2, Value<int>(valve, "SUBCON1.SolenoidValve.Position"));
        Assert.Equal("A(On)", Value<string>(Convert(new DDKtoUC_SubconSolenoidValve(subcon, "FCV-15AL", false), valve), "SolenoidValve_Position"));

        var syscon = new ModuleUniqueID("SYSCON", 1);
        // As with the pump, the system controller's stop time is carried as the time of a timed
        // TimeProgram_Stop step.
        var stop = Convert(new UCtoDDK_SysconTimeProgramStop(syscon), Values(new PropertyValue<double>("StopTime", 30.0)));
        Assert.Equal(30.0, Time(stop, "SYSCON1.@Time.TimeProgram_Stop"));
        Assert.Equal(30.0, Value<double>(Convert(new DDKtoUC_SysconTimeProgramStop(syscon), stop), "StopTime"));
    }

    [Fact]
    public void DetectorMethodIDsFollowTheWavelengthModeAndTimeProgramIDsAreMarked()
    {
        // Test module in which each listed ID gets a string key identification and a value.
        // WavelengthMode is set to 2 separately, and it is the value the resolver's choice turns
        // on here.
        var module = new LCiTestModule();
        foreach (string id in new[] { "ExcitationWavelength1", "ExcitationWavelength2", "ExcitationWavelength3", "EmissionWavelength3", "EmissionWavelength4", "TimeProgram.TimeProgramData.Time" })
        {
            module.Keys[id] = new KeyValueString_Identification_Default_PossibleValue(id, "", id, "", new IUCKeyIdentificationPossibleValuesNamedString[0]);
            module.Values[id] = new KeyValueString { ID = id };
        }
        module.Values["WavelengthMode"] = new KeyValueInt("WavelengthMode", 2);

        // For the FLD device in mode 2, the resolver keeps excitation wavelengths 1 and 2 and
        // drops the wavelength 3 and 4 IDs. It marks the time-program ID with the @UCTime. prefix,
        // in the order asserted.
        List<string> ids = new IDResolver("CBM20A").CreatePropertyValueIDs(new Device("FLD"), module);

        Assert.Equal(new[] { "ExcitationWavelength1", "ExcitationWavelength2", "@UCTime.TimeProgram.TimeProgramData.Time" }, ids);
    }

    // ---- Rules, branches and error paths ----

    [Fact]
    public void CompressibilityOutsideTheSolventCodesIsAUserValueBothWays()
    {
        // Mode 4 passes the entered value through: 0.46 reaches the device unchanged, and the
        // reverse converter restores both mode and value, unlike mode 2 above.
        var device = Convert(new UCtoDDK_PumpCompress(Pump, "B", "A"),
            Values(new PropertyValue<double>("PumpB_CompressA_Value", 0.46), new PropertyValue<int>("PumpB_CompressA_Mode", 4)));
        Assert.Equal(0.46, Value<double>(device, "PUMP1.CompressibilityB_MobilePhaseA"));
        var back = Convert(new DDKtoUC_PumpCompress(Pump, "B", "A"), device);
        Assert.Equal(4, Value<int>(back, "PumpB_CompressA_Mode"));
        Assert.Equal(0.46, Value<double>(back, "PumpB_CompressA_Value"));

        var converter = new UCtoDDK_PumpCompress(Pump, "B", "A");
        // A missing mode fails with a message naming the missing ID. The related list is null
        // here, and the converter still returns a result instead of throwing.
        Assert.Equal("Not found: PumpB_CompressA_Mode.", converter.ConvertValues(Values(new PropertyValue<double>("PumpB_CompressA_Value", 0.46)), null).GetMessage());
        // A value of the wrong type fails the conversion; it is not coerced.
        Assert.False(converter.ConvertValues(Values(new PropertyValue<string>("PumpB_CompressA_Value", "x"), new PropertyValue<int>("PumpB_CompressA_Mode", 4)), null).IsOK());
    }

    [Fact]
    public void MissingOrMistypedSourceValuesFailTheConversion()
    {
        // Each case either omits the source ID or gives it the wrong type, and the assertions show
        // that none yields an OK result.
        Assert.Equal("Not found: Flow.", new UCtoDDK_PumpFlowInitial("Flow", Pump, "Flow", "Flow.Nominal").ConvertValues(Values(), null).GetMessage());
        Assert.False(new UCtoDDK_PumpFlowInitial("Flow", Pump, "Flow", "Flow.Nominal").ConvertValues(Values(new PropertyValue<string>("Flow", "fast")), null).IsOK());
        // The ID lacks the @Time. segment the forward converter writes, so the reverse flow
        // converter fails on it.
        Assert.False(new DDKtoUC_PumpFlowInitial("Flow.Nominal", Pump, "Flow.Nominal", "Flow").ConvertValues(Values(new PropertyValue<double>("PUMP1.Flow.Nominal", 1.0)), null).IsOK());
        Assert.False(new UCtoDDK_PumpFlowProgramStop(Pump).ConvertValues(Values(), null).IsOK());
        Assert.False(new DDKtoUC_PumpFlowProgramStop(Pump).ConvertValues(Values(new PropertyValue<int>("PUMP1.@Time.FlowProgram_Stop", 1)), null).IsOK());
        Assert.False(new UCtoDDK_PumpSolvent(Pump, "A", "1", "FCV-10AL", false).ConvertValues(Values(new PropertyValue<int>("SolenoidValveA", 1)), null).IsOK());
        // The inject converter reports a missing flag as invalid data rather than as "Not found".
        Assert.Equal("Invalid data: UseAutosampler", new UCtoDDK_SamplerInject(Sampler).ConvertValues(Values(), null).GetMessage());
        Assert.False(new UCtoDDK_SysconTimeProgramStop(new ModuleUniqueID("SYSCON", 1)).ConvertValues(Values(new PropertyValue<string>("StopTime", "end")), null).IsOK());
        // Device polarity code 5 is neither of the two known codes, so the conversion fails.
        Assert.False(new DDKtoUC_DetPolarityTime(new Device("UV"), "P").ConvertValues(Values(new PropertyValue<int>("UV1.@Time.Polarity", 1.0, 5)), null).IsOK());
    }

    [Fact]
    public void AutosamplerOffWritesNoInjectAndRinseStepsMissingOrUnreadableBecomeNone()
    {
        // Autosampler off yields no steps at all, not an inject step with value 0.
        Assert.Empty(Convert(new UCtoDDK_SamplerInject(Sampler), Values(new PropertyValue<bool>("UseAutosampler", false))));

        // Each character becomes its digit, an unreadable character becomes -1, and a digit 0
        // stays 0: "1x20" gives 1, -1, 2, 0.
        var rinse = Convert(new UCtoDDK_SamplerRinseSequence(Sampler), Values(new PropertyValue<string>("InternalRinse_RinsingSequence", "1x20")));
        Assert.Equal(new[] { 1, -1, 2, 0 }, rinse.Select(x => { int v; x.TryGetValue(out v); return v; }));
        // An empty sequence gives -1 in every slot.
        Assert.All(Convert(new UCtoDDK_SamplerRinseSequence(Sampler), Values(new PropertyValue<string>("InternalRinse_RinsingSequence", ""))),
            x => { int v; x.TryGetValue(out v); Assert.Equal(-1, v); });

        // The reverse conversion needs all four slots; dropping the fourth makes it fail.
        Assert.False(new DDKtoUC_SamplerRinseSequence(Sampler).ConvertValues(rinse.Take(3).ToList(), null).IsOK());
        // Without stacks the needle-stroke ID has no stack suffix, and index 0 maps to
        // Rack1_Value.
        Assert.Equal("SAMPLER1.NeedleStrokeSettings.Rack1_Value", new DDKtoUC_SamplerNeedleStroke(Sampler, false, "", 0).GetTargetPropertyIDs().Single());
    }

    [Fact]
    public void DetectorAcquisitionStopsAtTheMethodsLatestStopTimeUnlessItsOwnIsChosen()
    {
        var uv = new Device("UV");
        // The own stop time is switched off, so AcqOff follows the method instead. Given two
        // related StopTime values, 15.0 and 25.0, the later one is used.
        var settings = Values(new PropertyValue<double>("AcquisitionStopTime", 8.0), new PropertyValue<bool>("UseAcquisitionStopTime", false),
                              new PropertyValue<bool>("DataAcquisition", true));
        var related = Values(new PropertyValue<double>("StopTime", 15.0), new PropertyValue<double>("StopTime", 25.0));
        var device = Convert(new UCtoDDK_DetAcquisition(uv, 1), settings, related);
        Assert.Equal(25.0, Time(device, "UV1.@Time.@Signal#Signal1.AcqOff"));

        // With the own stop time off and no related StopTime, there is no AcqOff time, and the
        // conversion fails with "Invalid values.".
        Assert.Equal("Invalid values.", new UCtoDDK_DetAcquisition(uv, 1).ConvertValues(settings, Values()).GetMessage());
        // Index 2 is the DataAcquisition entry; turning it off yields no steps, even though stop
        // times are present.
        settings[2] = new PropertyValue<bool>("DataAcquisition", false);
        Assert.Empty(Convert(new UCtoDDK_DetAcquisition(uv, 1), settings, related));
    }

    [Fact]
    public void PdaStopTimeFollowsTheFlagOutsideStandAloneAndResponseCodesCoverNoFilterAndOther()
    {
        var pda = new Device("PDA");
        var settings = Values(new PropertyValue<double>("AcquisitionStopTime", 6.0), new PropertyValue<bool>("Acquire3D", false),
                              new PropertyValue<bool>("OutputReferenceChannel", true), new PropertyValue<bool>("UseAcquisitionStopTime", false));
        for (int i = 1; i <= 8; i++)
        {
            settings.Add(new PropertyValue<bool>(string.Format("WavelengthSetting2D_Ch{0}.Acquire", i), false));
        }
        // With the converter flag false and UseAcquisitionStopTime false, AcqOff takes the related
        // 18.0 rather than the own 6.0; only the reference is acquired here.
        var device = Convert(new UCtoDDK_PDAAcquisition(pda, false), settings, Values(new PropertyValue<double>("StopTime", 18.0)));
        Assert.Equal(18.0, Time(device, "PDA1.@Time.@Signal#Reference.AcqOff"));

        var response = new UCtoDDK_PDAResponse(pda);
        // NoFilter takes precedence over the mode: mode 9 with NoFilter true gives response code
        // 1, which reads back as NoFilter true.
        var noFilter = Convert(response, Values(new PropertyValue<int>("TimeConstant", 0), new PropertyValue<int>("TimeConstantMode", 9), new PropertyValue<bool>("TimeConstant_NoFilter", true)));
        Assert.Equal(1, Value<int>(noFilter, "PDA1.Response"));
        Assert.True(Value<bool>(Convert(new DDKtoUC_PDAResponse(pda), noFilter), "TimeConstant_NoFilter"));

        // Mode 3 passes the TimeConstant of 640 through as the response code, and the reverse
        // conversion restores both mode 3 and 640.
        var other = Convert(response, Values(new PropertyValue<int>("TimeConstant", 640), new PropertyValue<int>("TimeConstantMode", 3), new PropertyValue<bool>("TimeConstant_NoFilter", false)));
        Assert.Equal(640, Value<int>(other, "PDA1.Response"));
        var otherBack = Convert(new DDKtoUC_PDAResponse(pda), other);
        Assert.Equal(3, Value<int>(otherBack, "TimeConstantMode"));
        Assert.Equal(640, Value<int>(otherBack, "TimeConstant"));

        // Mode 7 with filtering on has no response code and fails. A list with only the mode also
        // fails, because TimeConstant and the flag are missing.
        Assert.False(response.ConvertValues(Values(new PropertyValue<int>("TimeConstant", 0), new PropertyValue<int>("TimeConstantMode", 7), new PropertyValue<bool>("TimeConstant_NoFilter", false)), null).IsOK());
        Assert.False(response.ConvertValues(Values(new PropertyValue<int>("TimeConstantMode", 1)), null).IsOK());
        Assert.Equal(4.0, Value<double>(Convert(new UCtoDDK_PDAStep(pda), Values(new PropertyValue<int>("Step", 4))), "PDA1.@Signal#Spectrum.BunchWidth"));
    }

    [Fact]
    public void RecycleLevelsNearZeroCountAsDrainAndOtherModesKeepTheEnteredLevel()
    {
        var rid = new Device("RID");
        // A level of 0.00005 reads back as Drain, while 0.001 counts as an entered level and reads
        // back as RecycleDrain.
        Assert.Equal("Drain", Value<string>(Convert(new DDKtoUC_RIDRecycleThresholdLevel(rid), Values(new PropertyValue<double>("RID1.RecycleThresholdLevel", 0.00005))), "RecycleMode"));
        Assert.Equal("RecycleDrain", Value<string>(Convert(new DDKtoUC_RIDRecycleThresholdLevel(rid), Values(new PropertyValue<double>("RID1.RecycleThresholdLevel", 0.001))), "RecycleMode"));
        // Drain sends 0.0 whatever level was entered.
        Assert.Equal(0.0, Value<double>(Convert(new UCtoDDK_RIDRecycleThresholdLevel(rid),
            Values(new PropertyValue<string>("RecycleMode", "Drain"), new PropertyValue<double>("RecycleThresholdLevel", 40.0))), "RID1.RecycleThresholdLevel"));
        // Drain still requires the level value to be present, and the reverse converter fails when
        // there is no device level.
        Assert.False(new UCtoDDK_RIDRecycleThresholdLevel(rid).ConvertValues(Values(new PropertyValue<string>("RecycleMode", "Drain")), null).IsOK());
        Assert.False(new DDKtoUC_RIDRecycleThresholdLevel(rid).ConvertValues(Values(), null).IsOK());
    }

    [Fact]
    public void UvDetectorDropsTheSecondWavelengthOutsideTwoChannelMode()
    {
        var module = new LCiTestModule();
        foreach (string id in new[] { "Wavelength1", "Wavelength2" })
        {
            module.Keys[id] = new KeyValueString_Identification_Default_PossibleValue(id, "", id, "", new IUCKeyIdentificationPossibleValuesNamedString[0]);
            module.Values[id] = new KeyValueString { ID = id };
        }
        // In mode 1 only Wavelength1 is resolved for the UVD device; mode 2 resolves both, in
        // order.
        module.Values["WavelengthMode"] = new KeyValueInt("WavelengthMode", 1);

        Assert.Equal(new[] { "Wavelength1" }, new IDResolver("CBM20A").CreatePropertyValueIDs(new Device("UVD"), module));
        module.Values["WavelengthMode"] = new KeyValueInt("WavelengthMode", 2);
        Assert.Equal(new[] { "Wavelength1", "Wavelength2" }, new IDResolver("CBM20A").CreatePropertyValueIDs(new Device("UVD"), module));
    }

    [Fact]
    public void PropertyFilterKnowsTimeProgramOnlyAndRampingDeviceNames()
    {
        // IsTimeStepOnly is true for the inject command ID and false for the nominal flow.
        // IsRampStep matches the %B.Value name but not PercentB.
        var filter = new PropertyFilter();
        Assert.True(filter.IsTimeStepOnly(new PropertyValue<int>("SAMPLER1.@Time.PerformInject", 0.0, 1)));
        Assert.False(filter.IsTimeStepOnly(new PropertyValue<double>("PUMP1.@Time.Flow.Nominal", 0.0, 1.0)));
        Assert.True(filter.IsRampStep("PUMP1.@Time.%B.Value"));
        Assert.False(filter.IsRampStep("PUMP1.@Time.PercentB"));
    }
}
