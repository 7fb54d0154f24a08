/*
 * Checks the sampler's three custom validators together: one validator collection per sampler
 * device, run against property values built the way the method editor builds them. Sampler makes
 * the collection and Initial and Step make untimed and timed values. Check or Lines turn a
 * validation result into the message lines the driver would log. Msg rebuilds each expected line
 * from the same resource texts, so a changed rule fails a test but reworded text does not.
 */
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.HS20CustomValidators;
using Xunit;

/// <summary>
/// The HS20 sampler's custom validators on a method's property values, joined as the HS20 method operator (060)
/// joins them: one validator collection per sampler device, fed the values the method editor made from its symbols.
/// </summary>
public class HS20CustomValidatorTests
{
    /// <summary>
    /// Both the validators' module ID and every value ID are built from this unit, so a value is
    /// checked only by the collection whose device order matches its own.
    /// </summary>
    const string Unit = "SAMPLER";

    /// <summary>
    /// Message texts are looked up by name in the validators' own assembly; Msg asserts that each
    /// one exists.
    /// </summary>
    static readonly ResourceManager Messages = new ResourceManager(
        "Calvetix.ChromeleonGCDriver.HS20CustomValidators.Resources.ValidateMessage", typeof(SamplerInjectCommandValidator).Assembly);

    // As HS20CustomValidatorFactory.Create builds them for one device, in one collection as HS20ValidatorFactory does.
    static ValidatorCollection Sampler(int deviceOrder = 1)
    {
        var deviceUID = new ModuleUniqueID(Unit, deviceOrder);
        return new ValidatorCollection(new List<IPropertyValidator> {
            new SamplerInjectCommandValidator(deviceUID),
            new PropertyRetentionTimeValiator(deviceUID, "PropertyRetentionTimeValiator"),
            new TrapCoolingTemperatureValiator(deviceUID, "TrapCoolingTemperatureValiator") });
    }

    // Value IDs as the method editor's symbol converter makes them: initial values without, timed steps with "@Time".
    static IPropertyValueInternal Initial<T>(string ddkName, T value, int deviceOrder = 1)
    {
        return new PropertyValue<T>(PropertyIDCreator.CreateDDKID(Unit, deviceOrder, string.Empty, ddkName, false), value);
    }

    static IPropertyValueInternal Step<T>(string ddkName, double time, T value, int deviceOrder = 1)
    {
        // The final true makes the timed form of the ID, so one setting can appear both as an
        // initial value and as steps.
        return new PropertyValue<T>(PropertyIDCreator.CreateDDKID(Unit, deviceOrder, string.Empty, ddkName, true), time, value);
    }

    // The messages as the driver logs them when no symbol path is found: each error names its DDK key.
    static List<string> Lines(OverallValidateResult result)
    {
        // Each error formats its messages with its own DDK property IDs, so a line names the
        // setting it is about, and SelectMany keeps the errors' order.
        return result.GetErrorResultList().SelectMany(one => one.GetErrorMessageList(one.DDKPropertyIDs)).ToList();
    }

    static List<string> Check(params IPropertyValueInternal[] method)
    {
        // Validate is the run with the chromatograph, where an Inject step is allowed; tests that
        // need the stand-alone rule call ValidateStandAlone themselves.
        return Lines(Sampler().Validate(method.ToList()));
    }

    static string Msg(string key, string name, params object[] args)
    {
        string message = Messages.GetString(name);
        Assert.False(string.IsNullOrEmpty(message), name);
        // With arguments the text is formatted twice: first with args, then with the key. An
        // argument of "{0}" writes a placeholder back into the text, which the outer Format fills
        // with the key. Without arguments the key goes straight into the text's own placeholder.
        return string.Format(args.Length == 0 ? message : string.Format(message, args), key);
    }

    static List<IPropertyValueInternal> ValidMethod()
    {
        return new List<IPropertyValueInternal> {
            Initial("SampleLineTemp.Nominal", 200.0),
            Initial("TrapCoolingTemp.Nominal", -20.0),
            Initial("LoopVolume", 1.0),
            Step("LoopVolume", 0.0, 1.0),
            Step("TrapTemperature.Ready", 0.0, true),
            Step("EquilibratingTime", 0.0, 30.0),
        };
    }

    // ---- jobs ----

    [Fact]
    public void ValidMethodPassesWithAndWithoutTheChromatograph()
    {
        var method = ValidMethod();
        Assert.True(Sampler().ValidateStandAlone(method).IsOK());

        method.Add(Step("Inject", 0.0, 1));
        var result = Sampler().Validate(method);
        Assert.True(result.IsOK(), string.Join("; ", Lines(result)));
    }

    [Fact]
    public void TimedStepOfASettingThatMayNotChangeIsReported()
    {
        var method = ValidMethod();
        method.Add(Step("LoopVolume", 1.5, 2.0));

        // Only the step at 1.5 is reported; the LoopVolume step at 0 in the base method is not.
        Assert.Equal(new[] { Msg("LoopVolume", "ValidateMessage_InvalidTimeStep", 1.5, "{0}") }, Check(method.ToArray()));
    }

    [Fact]
    public void InjectCommandIsReportedWhenTheSamplerRunsStandAlone()
    {
        var method = ValidMethod();
        method.Add(Step("Inject", 0.0, 1));

        // The Inject step that Validate accepted in the first test is the only error when no
        // chromatograph is present.
        Assert.Equal(new[] { Msg("Inject", "ValidateMessage_InjectOnStandAlone") }, Lines(Sampler().ValidateStandAlone(method)));
    }

    [Fact]
    public void TrapCoolingBelowTheLimitOfAHotSampleLineIsReported()
    {
        // 250 is in the top band, whose limit is -10, so -11 is one below it.
        Assert.Equal(new[] { Msg("TrapCoolingTemp.Nominal", "ValidateMessage_TrapTempErrorUnderM10") },
            Check(Initial("SampleLineTemp.Nominal", 250.0), Initial("TrapCoolingTemp.Nominal", -11.0)));
    }

    // ---- trap cooling temperature ----

    [Fact]
    public void TrapCoolingLimitFollowsTheSampleLineBands()
    {
        // 250 and above: -10 is the lowest allowed value, the limit itself passes.
        Assert.Empty(Check(Initial("SampleLineTemp.Nominal", 250.0), Initial("TrapCoolingTemp.Nominal", -10.0)));
        // Just under 250: the middle band allows down to -20.
        Assert.Empty(Check(Initial("SampleLineTemp.Nominal", 249.9), Initial("TrapCoolingTemp.Nominal", -20.0)));
        // 150 starts the middle band.
        Assert.Equal(new[] { Msg("TrapCoolingTemp.Nominal", "ValidateMessage_TrapTempErrorUnderM20") },
            Check(Initial("SampleLineTemp.Nominal", 150.0), Initial("TrapCoolingTemp.Nominal", -21.0)));
        // Below 150 there is no limit.
        Assert.Empty(Check(Initial("SampleLineTemp.Nominal", 149.9), Initial("TrapCoolingTemp.Nominal", -100.0)));
    }

    [Fact]
    public void TrapCoolingIsCheckedOnlyWhenBothInitialValuesArePresent()
    {
        // Without a sample line temperature there is no band to compare against, so even -50
        // passes.
        Assert.Empty(Check(Initial("TrapCoolingTemp.Nominal", -50.0)));
        // A trap temperature given only as a timed step, even at time 0, is not the initial value
        // the rule reads.
        Assert.Empty(Check(Initial("SampleLineTemp.Nominal", 300.0), Step("TrapCoolingTemp.Nominal", 0.0, -50.0)));
    }

    [Fact]
    public void UnreadableTemperatureIsReportedAsAnError()
    {
        // A string where a number is expected gives the general error on whichever value failed to
        // read, and no band error is added for it.
        Assert.Equal(new[] { Msg("SampleLineTemp.Nominal", "ValidateMessage_Error") },
            Check(Initial("SampleLineTemp.Nominal", "hot"), Initial("TrapCoolingTemp.Nominal", -50.0)));
        Assert.Equal(new[] { Msg("TrapCoolingTemp.Nominal", "ValidateMessage_Error") },
            Check(Initial("SampleLineTemp.Nominal", 300.0), Initial("TrapCoolingTemp.Nominal", "cold")));
    }

    // ---- settings that may not change over time ----

    [Fact]
    public void EveryTimedStepOffTimeZeroIsReportedUnderItsSettingName()
    {
        // A step before zero counts as off time zero. Two steps of one setting give two lines in
        // input order. A setting with its only step at 0, plus an initial value, gives nothing.
        Assert.Equal(new[] {
                Msg("TrapTemperature.Ready", "ValidateMessage_InvalidTimeStep", -0.5, "{0}"),
                Msg("GCCycleTime", "ValidateMessage_InvalidTimeStep", 2.0, "{0}"),
                Msg("GCCycleTime", "ValidateMessage_InvalidTimeStep", 3.0, "{0}") },
            Check(Step("TrapTemperature.Ready", -0.5, false), Step("GCCycleTime", 2.0, 10.0), Step("GCCycleTime", 3.0, 12.0),
                Step("OvenTemperature.Nominal", 0.0, 80.0), Initial("OvenTemperature.Nominal", 90.0)));
    }

    // ---- the validators' device ----

    [Fact]
    public void ValuesOfAnotherSamplerAreNotChecked()
    {
        // Every value belongs to device order 2, and each would break a rule for that device: the
        // Inject step when stand-alone, the LoopVolume step at 4.0, and the trap at -50 under a
        // 300 sample line.
        var other = new List<IPropertyValueInternal> {
            Step("Inject", 0.0, 1, 2),
            Step("LoopVolume", 4.0, 2.0, 2),
            Initial("SampleLineTemp.Nominal", 300.0, 2),
            Initial("TrapCoolingTemp.Nominal", -50.0, 2),
        };

        Assert.True(Sampler().ValidateStandAlone(other).IsOK());
        // Device 2's collection reports exactly those three, while device 1's passed over all of
        // them.
        Assert.Equal(3, Lines(Sampler(2).ValidateStandAlone(other)).Count);
    }
}
