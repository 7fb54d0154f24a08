/*
 * Tests check the PDA converters in both directions and the PDA ID resolver. Each converter is
 * bound to one module identity and given a list of IPropertyValue. Its ConvertResult is read
 * through IsOK, GetMessage, GetFailList and GetConverted, and converted values are unwrapped into
 * boxed objects keyed by ID. The resolver tests use a stub module that stores the method XML
 * pushed to it and returns a fixed method report once a method is set. A subclass adds resource
 * descriptions so key values can be built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.PDA.CustomConverters;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

/// <summary>
/// The PDA family's custom converters (026): the driver's DDK method values (spectrum step, polarity, response with
/// sampling rate, acquisition time program) become the PDA module's method key values and back, joined in a
/// ConverterCollection as the family's converter factory (024) joins them for module "PDA".
/// </summary>
public class ChromeleonDriverPDACustomConvertersTests
{
    /// <summary>
    /// Every converter in these tests gets this one module identity, in both directions.
    /// </summary>
    static readonly ModuleUniqueID Pda = new ModuleUniqueID("PDA", 1);

    /// <summary>
    /// One converter per concern. The job test feeds the whole DDK method to this collection, and
    /// each converter's values appear in the merged result.
    /// </summary>
    static ConverterCollection DDKtoRC()
    {
        return new ConverterCollection(new List<IPropertyConverter>
        {
            new DDKtoRC_PDAStep(Pda, DDKtoRC_PDAStep.ID), new DDKtoRC_PDAPolarity(Pda, DDKtoRC_PDAPolarity.ID),
            new DDKtoRC_PDAResponse(Pda, DDKtoRC_PDAResponse.ID), new DDKtoRC_PDAAcquisitionStopTime(Pda, DDKtoRC_PDAAcquisitionStopTime.ID),
        });
    }

    /// <summary>
    /// The reverse collection covers the same four concerns, so a round trip can be checked piece
    /// by piece.
    /// </summary>
    static ConverterCollection RCtoDDK()
    {
        return new ConverterCollection(new List<IPropertyConverter>
        {
            new RCtoDDK_PDAStep(Pda, RCtoDDK_PDAStep.ID), new RCtoDDK_PDAPolarity(Pda, RCtoDDK_PDAPolarity.ID),
            new RCtoDDK_PDAResponse(Pda, RCtoDDK_PDAResponse.ID), new RCtoDDK_PDAAcquisitionStopTime(Pda, RCtoDDK_PDAAcquisitionStopTime.ID),
        });
    }

    /// <summary>
    /// Values come back boxed. Assert.Equal on objects therefore checks the type as well as the
    /// number, so an expected 0 (int) does not match 0.0 (double).
    /// </summary>
    static object Value(IPropertyValue value)
    {
        return new DefaultKeyValueUpdator().GetValue(value);
    }

    /// <summary>
    /// ToDictionary throws on a repeated ID. Every test that uses this helper therefore also checks
    /// that the converters emit each ID only once.
    /// </summary>
    static Dictionary<string, object> ByID(IEnumerable<IPropertyValue> values)
    {
        return values.ToDictionary(v => v.ID, Value);
    }

    /// <summary>A time-program command of the driver (On/Off at a retention time in minutes).</summary>
    static IPropertyValue Command(string signal, string onOff, double minutes)
    {
        // Timed values take the time first and the value second. Here the minutes are the
        // retention time and 1 is the value. The int type and the "@Time." part of the ID are both
        // required, as the rejection test shows.
        return new PropertyValue<int>("PDA1.@Time.@Signal#" + signal + ".Acq" + onOff, minutes, 1);
    }

    /// <summary>
    /// Builds the 11 RC acquisition settings: the stop time, eight 2D channel flags, the spectrum
    /// flag and the reference flag. RCtoDDK_PDAAcquisitionStopTime needs all of them.
    /// </summary>
    static List<IPropertyValue> RCMethod(double stopTime, bool ch1, bool spectrum, bool reference)
    {
        var values = new List<IPropertyValue> { new PropertyValue<double>("AcquisitionStopTime", stopTime) };
        // Channels run from 1 to 8, and only Ch1 can be switched on through the ch1 argument.
        for (int i = 1; i <= 8; i++)
        {
            values.Add(new PropertyValue<bool>("WavelengthSetting2D_Ch" + i + ".Acquire", i == 1 && ch1));
        }
        values.Add(new PropertyValue<bool>("Acquire3D", spectrum));
        values.Add(new PropertyValue<bool>("OutputReferenceChannel", reference));
        return values;
    }

    /// <summary>
    /// Runs the DDK to RC acquisition converter on its own. Because of params, a test can pass no
    /// commands at all.
    /// </summary>
    static ConvertResult AcqStopTime(params IPropertyValue[] values)
    {
        return new DDKtoRC_PDAAcquisitionStopTime(Pda, DDKtoRC_PDAAcquisitionStopTime.ID).ConvertValues(values.ToList());
    }

    // ---- jobs ----

    [Fact]
    public void TheDriversDdkMethodBecomesThePdaModulesKeyValues()
    {
        // The input mixes the PDA values with RunStageDuration and a UV1 value.
        // Data_Collection_Rate is the sampling rate that the response converter needs.
        var result = DDKtoRC().Convert(new List<IPropertyValue>
        {
            new PropertyValue<double>("PDA1.@Signal#Spectrum.BunchWidth", 0.5), new PropertyValue<double>("PDA1.Polarity", 0),
            new PropertyValue<double>("PDA1.Response", 3), new PropertyValue<double>("PDA1.Data_Collection_Rate", 10),
            Command("Signal1", "On", 0), Command("Signal1", "Off", 4.567),
            new PropertyValue<double>("RunStageDuration", 10), new PropertyValue<double>("UV1.Polarity", 1),
        });

        Assert.Empty(result.GetFailList());
        var rc = ByID(result.GetConverted());
        // Step code 0 stands for a bunch width of 0.5, as the step test shows in both directions.
        Assert.Equal(0, rc["Step"]);
        // DDK polarity 0 maps to "Reversed" and 1 maps to "Positive".
        Assert.Equal("Reversed", rc["Polarity"]);
        // standard response at 10 Hz: time constant 25 (not 2 x 10)
        Assert.Equal(25, rc["TimeConstant"]);
        // Response 3 gives mode 1. The reverse test shows mode 2 giving response 4, and another
        // shows mode 0 giving response 2.
        Assert.Equal(1, rc["TimeConstantMode"]);
        Assert.Equal(false, rc["TimeConstant_NoFilter"]);
        // Signal1 is switched on at time 0, so Ch1 acquires. Channels with no commands at all come
        // out false.
        Assert.Equal(true, rc["WavelengthSetting2D_Ch1.Acquire"]);
        Assert.Equal(false, rc["WavelengthSetting2D_Ch8.Acquire"]);
        Assert.Equal(false, rc["Acquire3D"]);
        Assert.Equal(false, rc["OutputReferenceChannel"]);
        // Signal1's Off at 4.567 becomes 4.57 in hundredths. That Off, not the run duration of 10,
        // sets the stop time.
        Assert.Equal(4.57, rc["AcquisitionStopTime"]);
        // 16 = 1 step + 1 polarity + 3 response values + 11 acquisition values (8 channels,
        // Acquire3D, OutputReferenceChannel and the stop time).
        Assert.Equal(16, rc.Count);
    }

    [Fact]
    public void ThePdaModulesKeyValuesBecomeTheDriversDdkMethod()
    {
        // Only Ch1 and the spectrum acquire, with a stop time of 5.5.
        var rcMethod = RCMethod(5.5, ch1: true, spectrum: true, reference: false);
        rcMethod.Add(new PropertyValue<int>("Step", 2));
        rcMethod.Add(new PropertyValue<string>("Polarity", "Positive"));
        // With a level mode selected, the TimeConstant of 0 plays no part: mode 2 alone yields
        // response 4.
        rcMethod.Add(new PropertyValue<int>("TimeConstant", 0));
        rcMethod.Add(new PropertyValue<int>("TimeConstantMode", 2));
        rcMethod.Add(new PropertyValue<bool>("TimeConstant_NoFilter", false));

        var result = RCtoDDK().Convert(rcMethod);

        Assert.Empty(result.GetFailList());
        var ddk = result.GetConverted();
        var byID = ByID(ddk);
        // Step code 2 becomes a bunch width of 2.0, as a double.
        Assert.Equal(2.0, byID["PDA1.@Signal#Spectrum.BunchWidth"]);
        Assert.Equal(1.0, byID["PDA1.Polarity"]);
        Assert.Equal(4, byID["PDA1.Response"]);
        // every channel gets an On at 0 and an Off at the stop time, flagged by its Acquire setting
        Assert.Equal(3 + 20, ddk.Count);
        // 3 + 20 = bunch width, polarity and response, plus an On and an Off for each of the 10
        // channels (8 signals, Spectrum, Reference).
        double time;
        // Single also fails if a channel gets more than one On.
        var on = ddk.Single(v => v.ID == "PDA1.@Signal#Signal1.AcqOn");
        Assert.True(on.TryGetTime(out time));
        Assert.Equal(0.0, time);
        // Value 1 marks a channel that acquires. The Off entries of non-acquiring channels carry
        // 0.
        Assert.Equal(1, Value(on));
        var off = ddk.Single(v => v.ID == "PDA1.@Signal#Signal1.AcqOff");
        Assert.True(off.TryGetTime(out time));
        Assert.Equal(5.5, time);
        // Ch2 maps to Signal2, Acquire3D to Spectrum and OutputReferenceChannel to Reference.
        Assert.Equal(0, byID["PDA1.@Signal#Signal2.AcqOff"]);
        Assert.Equal(1, byID["PDA1.@Signal#Spectrum.AcqOn"]);
        Assert.Equal(0, byID["PDA1.@Signal#Reference.AcqOff"]);
    }

    // ---- step ----

    [Fact]
    public void StepHalfIsCodedAsZeroWithinAHundredthAndOtherStepsRoundToEven()
    {
        // 0.505 lies within a hundredth of 0.5 and is coded 0. A width of 2.5 rounds to the even
        // value 2.
        var toRC = new DDKtoRC_PDAStep(Pda, DDKtoRC_PDAStep.ID);
        Assert.Equal(0, Value(toRC.ConvertValues(new List<IPropertyValue> { new PropertyValue<double>("PDA1.@Signal#Spectrum.BunchWidth", 0.505) }).GetConverted().Single()));
        Assert.Equal(2, Value(toRC.ConvertValues(new List<IPropertyValue> { new PropertyValue<double>("PDA1.@Signal#Spectrum.BunchWidth", 2.5) }).GetConverted().Single()));

        // The reverse direction turns code 0 back into exactly 0.5.
        var toDDK = new RCtoDDK_PDAStep(Pda, RCtoDDK_PDAStep.ID).ConvertValues(new List<IPropertyValue> { new PropertyValue<int>("Step", 0) });
        Assert.Equal(0.5, Value(toDDK.GetConverted().Single()));
    }

    [Fact]
    public void StepRejectsAnIntOnTheDdkSideAndAForeignID()
    {
        // The DDK bunch width must be a double, so an int with the right ID is refused as "Invalid
        // values".
        var toRC = new DDKtoRC_PDAStep(Pda, DDKtoRC_PDAStep.ID).ConvertValues(new List<IPropertyValue> { new PropertyValue<int>("PDA1.@Signal#Spectrum.BunchWidth", 1) });
        Assert.False(toRC.IsOK());
        Assert.Equal("Invalid values", toRC.GetMessage());

        // The RC ID is "Step". The DDK-style "PDA1.Step" is not accepted.
        var toDDK = new RCtoDDK_PDAStep(Pda, RCtoDDK_PDAStep.ID).ConvertValues(new List<IPropertyValue> { new PropertyValue<int>("PDA1.Step", 1) });
        Assert.False(toDDK.IsOK());
    }

    // ---- polarity ----

    [Fact]
    public void PolarityTakesOnlyExactlyOneOrZeroAndTheExactNames()
    {
        var toRC = new DDKtoRC_PDAPolarity(Pda, DDKtoRC_PDAPolarity.ID);
        // Only exactly 1 or 0 maps; 0.5 is refused rather than rounded.
        Assert.Equal("Positive", Value(toRC.ConvertValues(new List<IPropertyValue> { new PropertyValue<double>("PDA1.Polarity", 1) }).GetConverted().Single()));
        Assert.False(toRC.ConvertValues(new List<IPropertyValue> { new PropertyValue<double>("PDA1.Polarity", 0.5) }).IsOK());

        var toDDK = new RCtoDDK_PDAPolarity(Pda, RCtoDDK_PDAPolarity.ID);
        Assert.Equal(0.0, Value(toDDK.ConvertValues(new List<IPropertyValue> { new PropertyValue<string>("Polarity", "Reversed") }).GetConverted().Single()));
        // Name matching is case-sensitive, so "positive" is refused.
        Assert.False(toDDK.ConvertValues(new List<IPropertyValue> { new PropertyValue<string>("Polarity", "positive") }).IsOK());
    }

    // ---- response ----

    static Dictionary<string, object> ResponseToRC(double response, double rate)
    {
        // The helper asserts success itself, so callers only read the three output values.
        var result = new DDKtoRC_PDAResponse(Pda, DDKtoRC_PDAResponse.ID).ConvertValues(new List<IPropertyValue>
        {
            new PropertyValue<double>("PDA1.Response", response), new PropertyValue<double>("PDA1.Data_Collection_Rate", rate),
        });
        Assert.True(result.IsOK());
        return ByID(result.GetConverted());
    }

    [Fact]
    public void ResponseLevelsGiveModeAndATimeConstantFromTheSamplingRate()
    {
        // Response 1 at 40 Hz means no filter: time constant 0, mode 3 and the no-filter flag set.
        var noFilter = ResponseToRC(1, 40);
        Assert.Equal(new object[] { 0, 3, true }, new[] { noFilter["TimeConstant"], noFilter["TimeConstantMode"], noFilter["TimeConstant_NoFilter"] });
        // Fast response 2 at 20 Hz gives a time constant equal to the rate (20) and mode 0.
        var fast = ResponseToRC(2, 20);
        Assert.Equal(new object[] { 20, 0 }, new[] { fast["TimeConstant"], fast["TimeConstantMode"] });
        // Standard response 3 at 20 Hz gives 40, twice the rate; at 10 Hz the job test gets 25.
        Assert.Equal(40, ResponseToRC(3, 20)["TimeConstant"]);
        // slow: five times the rate below 25 Hz, four times from 25 Hz, at most 2000
        Assert.Equal(50, ResponseToRC(4, 10)["TimeConstant"]);
        // 25 Hz × 4 = 100.
        Assert.Equal(100, ResponseToRC(4, 25)["TimeConstant"]);
        // 600 Hz × 4 = 2400, capped at 2000.
        Assert.Equal(2000, ResponseToRC(4, 600)["TimeConstant"]);
        // any other response (fraction cut off) is the time constant itself, in mode "other"
        var other = ResponseToRC(150.9, 10);
        // 150.9 is cut to 150, and the no-filter flag stays false.
        Assert.Equal(new object[] { 150, 3, false }, new[] { other["TimeConstant"], other["TimeConstantMode"], other["TimeConstant_NoFilter"] });
    }

    [Fact]
    public void ResponseOutside1To2000OrWithoutSamplingRateIsRejected()
    {
        var toRC = new DDKtoRC_PDAResponse(Pda, DDKtoRC_PDAResponse.ID);
        // A response of 0 and one of 2001 lie outside 1 to 2000.
        Assert.False(toRC.ConvertValues(new List<IPropertyValue> { new PropertyValue<double>("PDA1.Response", 0), new PropertyValue<double>("PDA1.Data_Collection_Rate", 10) }).IsOK());
        Assert.False(toRC.ConvertValues(new List<IPropertyValue> { new PropertyValue<double>("PDA1.Response", 2001), new PropertyValue<double>("PDA1.Data_Collection_Rate", 10) }).IsOK());
        // With no Data_Collection_Rate the response cannot be converted, even though a rate is
        // given nowhere else in this call.
        Assert.False(toRC.ConvertValues(new List<IPropertyValue> { new PropertyValue<double>("PDA1.Response", 3) }).IsOK());
    }

    /// <summary>
    /// Builds the three RC response values the reverse converter reads together.
    /// </summary>
    static ConvertResult ResponseToDDK(int value, int mode, bool noFilter)
    {
        return new RCtoDDK_PDAResponse(Pda, RCtoDDK_PDAResponse.ID).ConvertValues(new List<IPropertyValue>
        {
            new PropertyValue<int>("TimeConstant", value), new PropertyValue<int>("TimeConstantMode", mode), new PropertyValue<bool>("TimeConstant_NoFilter", noFilter),
        });
    }

    [Fact]
    public void ResponseModeSelectsTheLevelNoFilterWinsAndOtherPassesTheTimeConstant()
    {
        // The no-filter flag wins: response 1 even with an unknown mode 9.
        Assert.Equal(1, Value(ResponseToDDK(150, 9, true).GetConverted().Single()));
        // Mode 0 (fast) gives response 2 and ignores the time constant.
        Assert.Equal(2, Value(ResponseToDDK(150, 0, false).GetConverted().Single()));
        // Mode 3 passes the time constant, 150, through as the response.
        Assert.Equal(150, Value(ResponseToDDK(150, 3, false).GetConverted().Single()));
        // Mode 4 is not a known mode, so the conversion fails.
        Assert.False(ResponseToDDK(150, 4, false).IsOK());
        var missingFlag = new RCtoDDK_PDAResponse(Pda, RCtoDDK_PDAResponse.ID).ConvertValues(new List<IPropertyValue>
        {
            new PropertyValue<int>("TimeConstant", 150), new PropertyValue<int>("TimeConstantMode", 3),
        });
        // All three values are required; without the no-filter flag the conversion fails.
        Assert.False(missingFlag.IsOK());
    }

    // ---- acquisition time program ----

    [Fact]
    public void AChannelStillOnAtTheEndStopsAtTheRunDurationRoundedUpToHundredths()
    {
        // The Spectrum channel has no Off, so the run duration 12.349 becomes the stop time,
        // rounded up to 12.35.
        var rc = ByID(AcqStopTime(Command("Spectrum", "On", 0), new PropertyValue<double>("RunStageDuration", 12.349)).GetConverted());
        Assert.Equal(true, rc["Acquire3D"]);
        Assert.Equal(12.35, rc["AcquisitionStopTime"]);

        // With no Off and no RunStageDuration, the stop time falls back to 9999.99.
        Assert.Equal(9999.99, ByID(AcqStopTime(Command("Reference", "On", 0)).GetConverted())["AcquisitionStopTime"]);
    }

    [Fact]
    public void TheLatestOffOfAChannelSwitchedOnAtStartIsTheStopTime()
    {
        // Signal1 stops at 3 and Signal2 at 7.25. The stop time is the latest of those, 7.25; the
        // later Offs of Signal3 (9) and Signal4 (8) are ignored.
        var rc = ByID(AcqStopTime(Command("Signal1", "On", 0), Command("Signal1", "Off", 3),
            Command("Signal2", "On", 0), Command("Signal2", "Off", 7.25),
            // an Off with no On, and an On later than the start: flagged, their Offs do not count
            Command("Signal3", "Off", 9), Command("Signal4", "On", 1), Command("Signal4", "Off", 8)).GetConverted());

        Assert.Equal(7.25, rc["AcquisitionStopTime"]);
        // Ch3 has only an Off and never acquires. Ch4's late On still sets its flag, and Ch5 has
        // no commands.
        Assert.Equal(false, rc["WavelengthSetting2D_Ch3.Acquire"]);
        Assert.Equal(true, rc["WavelengthSetting2D_Ch4.Acquire"]);
        Assert.Equal(false, rc["WavelengthSetting2D_Ch5.Acquire"]);
    }

    [Fact]
    public void WithoutAnyAcquisitionCommandEveryChannelIsOffAndNoStopTimeIsGiven()
    {
        // With no input, the converter still emits all 10 flags but no AcquisitionStopTime.
        var rc = ByID(AcqStopTime().GetConverted());

        // 10 = 8 channels + Acquire3D + OutputReferenceChannel.
        Assert.Equal(10, rc.Count);
        Assert.All(rc.Values, v => Assert.Equal(false, v));
    }

    [Fact]
    public void AcquisitionCommandsOfAnotherTypeOrAnIntRunDurationAreRejected()
    {
        // A command typed as double is refused even with the right timed ID.
        Assert.False(AcqStopTime(new PropertyValue<double>("PDA1.@Time.@Signal#Signal1.AcqOn", 0, 1)).IsOK());
        // The run duration must be a double; an int fails the whole conversion.
        Assert.False(AcqStopTime(Command("Signal1", "On", 0), new PropertyValue<int>("RunStageDuration", 10)).IsOK());
        // An ID without "@Time." is refused even though the type is int.
        Assert.False(AcqStopTime(new PropertyValue<int>("PDA1.@Signal#Signal1.AcqOn", 0, 1)).IsOK());
    }

    [Fact]
    public void TheModulesAcquisitionSettingsNeedEveryChannelFlagAndTheStopTime()
    {
        // Only Acquire3D is dropped, leaving 10 of the 11 settings, and that alone makes the
        // conversion fail.
        var withoutSpectrum = RCMethod(5, true, true, true).Where(v => v.ID != "Acquire3D").ToList();
        var result = new RCtoDDK_PDAAcquisitionStopTime(Pda, RCtoDDK_PDAAcquisitionStopTime.ID).ConvertValues(withoutSpectrum);

        Assert.False(result.IsOK());
        Assert.Equal("Invalid values", result.GetMessage());
    }

    [Fact]
    public void AnEmptyCollectionIsNoProperties()
    {
        // An empty list reports "No properties", distinct from the "Invalid values" message used
        // for bad input.
        var result = new RCtoDDK_PDAPolarity(Pda, RCtoDDK_PDAPolarity.ID).ConvertValues(new List<IPropertyValue>());

        Assert.False(result.IsOK());
        Assert.Equal("No properties", result.GetMessage());
    }

    // ---- method report IDs (the family's IIDResolverKeyValue) ----

    /// <summary>A PDA module's process IF as the resolver sees it: its method report and its "method" resources.</summary>
    class PdaModule : IUCProcessIFFormatMethodSettingsXML, IUCResourcesProvider, IUCResources
    {
        /// <summary>
        /// The report this module returns once a method has been set.
        /// </summary>
        readonly string _report;
        /// <summary>
        /// Public so a test can see which method XML the resolver pushed.
        /// </summary>
        public string MethodSet;
        public PdaModule(string report) { _report = report; }

        /// <summary>
        /// The events accept handlers and drop them, so nothing is ever raised.
        /// </summary>
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public void SetConfigSettings(string xmlConfigSettings) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = null; return true; }
        public double GetDeviceMaximumRunTime() { return 0; }
        public void SetMethodSettings(string xmlMethodSettings) { MethodSet = xmlMethodSettings; }
        public void GetMethodSettings(out string xmlMethodSettings) { xmlMethodSettings = MethodSet; }
        public void GetDefaultMethodSettings(out string xmlMethodSettings) { xmlMethodSettings = "<PdaMethod />"; }
        public bool ValidateEntireMethod() { return true; }
        /// <summary>
        /// Returns null until SetMethodSettings has run, so the resolver must push the method
        /// before it can read the report.
        /// </summary>
        public string FormatMethodSettingsXML() { return MethodSet == null ? null : _report; }

        /// <summary>
        /// Only the "method" identifier yields resources; every other identifier yields null.
        /// </summary>
        public void GetResourceInterface(string identifier, out IUCResources resources) { resources = identifier == "method" ? this : null; }

        /// <summary>
        /// Any ID starting with "Wavelength" gets a collection with Acquire and Wavelength entries,
        /// which is why channel IDs expand into two IDs. Other IDs get null, and the result is
        /// always null.
        /// </summary>
        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            var channel = new RCKeyValueCollection(id).GetInterface();
            channel.Entries = new IUCKeyValue[] { new RCKeyValueBool("Acquire", true).GetInterface(), new RCKeyValueDouble("Wavelength", 254).GetInterface() };
            value = id.StartsWith("Wavelength") ? channel : null;
            return null;
        }
        /// <summary>
        /// These throw so that a test fails if the resolver calls any of them.
        /// </summary>
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value) { throw new NotSupportedException(); }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult CheckResource(string id) { throw new NotSupportedException(); }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { throw new NotSupportedException(); }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Wraps one ID as a report parameter element.
    /// </summary>
    static string P(string id) { return "<Parameter><ID>" + id + "</ID></Parameter>"; }

    [Fact]
    public void TheModulesMethodReportGivesTheIDsTheDriverConverts()
    {
        // The report holds Ch1 twice, an analog channel, a LampTable whose rows hold Time
        // parameters, and Slit twice.
        var module = new PdaModule("<Report>" + P("WavelengthSetting2D_Ch1") + P("WavelengthSetting2D_Ch1") + P("WavelengthSettingAnalog_Ch2") +
            "<Table><ID>LampTable</ID><Row>" + P("Time") + "</Row><Row>" + P("Time") + "</Row></Table>" + P("Slit") + P("Slit") + "</Report>");

        // Each channel becomes its Acquire and Wavelength IDs, and repeats appear once. The table
        // yields its own ID rather than its rows' Time parameters.
        var ids = new PDAIDResolverKeyValue().SetXMLandCreatePropertyValueIDs("<PdaMethod />", module);

        // Shows the resolver pushed the given method XML into the module before reading its
        // report.
        Assert.Equal("<PdaMethod />", module.MethodSet);
        Assert.Equal(new[]
        {
            "WavelengthSetting2D_Ch1.Acquire", "WavelengthSetting2D_Ch1.Wavelength",
            "WavelengthSettingAnalog_Ch2.Acquire", "WavelengthSettingAnalog_Ch2.Wavelength", "LampTable", "Slit",
        }, ids);
    }

    [Fact]
    public void NoMethodOrABrokenReportGivesNoIDsAndAMissingDescriptionNoKeyValues()
    {
        var resolver = new PDAIDResolverKeyValue("PDA");
        // An empty method XML gives no IDs.
        Assert.Empty(resolver.SetXMLandCreatePropertyValueIDs("", new PdaModule("<Report>" + P("Slit") + "</Report>")));
        // A report missing its closing tag gives no IDs rather than an exception.
        Assert.Empty(resolver.SetXMLandCreatePropertyValueIDs("<PdaMethod />", new PdaModule("<Report>" + P("Slit"))));

        // resources without descriptions give an empty list
        Assert.Empty(resolver.CreateKeyValues(new PdaModule(""), new List<IPropertyValue> { new PropertyValue<int>("Step", 1) }, new DefaultKeyValueUpdator()));
    }

    /// <summary>
    /// Adds resource descriptions backed by Keys. An unknown ID gets a null description, and the
    /// report is empty.
    /// </summary>
    class PdaDescriptions : PdaModule, IUCResourceDescriptions
    {
        /// <summary>
        /// Descriptions keyed by resource ID, filled in by each test.
        /// </summary>
        public readonly Dictionary<string, Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification> Keys =
            new Dictionary<string, Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification>();
        public PdaDescriptions() : base("") { }
        public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification GetResourceDescription(string id) { return Keys.ContainsKey(id) ? Keys[id] : null; }
        public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { return ids.Select(GetResourceDescription).ToArray(); }
        /// <summary>
        /// The category is ignored; every stored description is returned.
        /// </summary>
        public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification[] GetResourceDescriptions(string category) { return Keys.Values.ToArray(); }
    }

    [Fact]
    public void KeyValuesSkipAChannelEntryTheModuleDoesNotHoldAndKeepTheOthers()
    {
        // Builds a description for WavelengthSetting2D_Ch1 whose only entry is Wavelength, plus a
        // default collection made from that entry.
        var rw = Calvetix.UniversalControl.KeyValueIdentificationInterfaces.eKeyIdentificationAccessModeTypes.ReadWrite;
        var resources = new PdaDescriptions();
        var wavelength = Calvetix.LCDriver.DataHelper.UCPropertyDescription.CreateDoubleMinmax("Wavelength", "Wavelength", "nm", 0, 1, 190, 800, 254, rw);
        var defaults = Calvetix.LCDriver.DataHelper.UCProperties.CreateCollection();
        defaults.Add(((Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationDefault)wavelength).CreateDefaultValue());
        resources.Keys["WavelengthSetting2D_Ch1"] = Calvetix.LCDriver.DataHelper.UCPropertyDescription.CreateCollection("WavelengthSetting2D_Ch1", "Ch1",
            new[] { wavelength }, defaults, rw);

        // Bandwidth is missing from the description, and the bare channel ID names a collection
        // but carries a double. Both are dropped without failing the call.
        var keyValues = new PDAIDResolverKeyValue("PDA").CreateKeyValues(resources, new List<IPropertyValue>
        {
            new PropertyValue<double>("WavelengthSetting2D_Ch1.Bandwidth", 4.0),
            new PropertyValue<double>("WavelengthSetting2D_Ch1", 4.0),
            new PropertyValue<double>("WavelengthSetting2D_Ch1.Wavelength", 280.0),
        }, new DefaultKeyValueUpdator());

        // Assert.Single also checks that nothing besides the Wavelength entry was produced.
        var converted = Assert.Single(keyValues);
        Assert.Equal("WavelengthSetting2D_Ch1.Wavelength", converted.ID);
        // The cast shows the value stays a double key value holding 280.
        Assert.Equal(280.0, ((IUCKeyValueDouble)converted).Value);
    }
}
