/*
 * Checks HS10MethodData and the sequence checker HS10SequenceData. Helpers build a configuration
 * with a chosen vial-pressurizing APC port and overlap flag, edit single elements of method XML,
 * and build sequence entries with one injector. Method tests cover the XML round trip, validation
 * of edited XML, conversion into an HS10BatchPreprocess and APC settings, and when a configuration
 * inside method XML replaces or leaves the current one. Sequence tests add methods by ID, run
 * Validate and compare the error reasons, or check where the injectors belong.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.HS10Method;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using Xunit;

// The HS-10 method (part 122): built from its configuration, validated, read and written as XML,
// turned into the sampler's batch command, and the sequence checks the driver runs before a batch.
public class GCDriverHS10MethodTests
{
    /// <summary>
    /// The injector name that counts as this sampler's; any other name belongs to another device.
    /// </summary>
    private const string Line1 = "CalvetixHS10_Line1";

    // Records log calls as the driver's logger would write them.
    private class Log : ILogger
    {
        /// <summary>
        /// Only messages and exceptions are kept, as (level, message) pairs; LogException drops the
        /// exception itself, and values and function enter/exit are not recorded.
        /// </summary>
        public readonly List<KeyValuePair<ELogLevel, string>> Entries = new List<KeyValuePair<ELogLevel, string>>();
        public void LogMessage(ELogLevel logLevel, string message) { Entries.Add(new KeyValuePair<ELogLevel, string>(logLevel, message)); }
        public void LogException(ELogLevel logLevel, string message, Exception exception) { Entries.Add(new KeyValuePair<ELogLevel, string>(logLevel, message)); }
        public void LogValue(ELogLevel logLevel, string valueName, string valueInString) { }
        public void LogFunctionEnter(ELogLevel logLevel) { }
        public void LogFunctionExit(ELogLevel logLevel) { }
    }

    /// <summary>
    /// Replaces the text of the one descendant with that name; Single throws if the element is
    /// missing or repeated, so a renamed element fails the test here.
    /// </summary>
    private static string WithElement(string xml, string element, string value)
    {
        var root = System.Xml.Linq.XElement.Parse(xml);
        root.Descendants(element).Single().Value = value;
        return root.ToString();
    }

    /// <summary>
    /// IDs of the failed member results, in result order; the cast requires a collection of member
    /// results.
    /// </summary>
    private static string[] FailedIDs(IValidationResult result)
    {
        return ((IValidationResultCollection)result).GetMemberResults().Where(one => !one.GetResult()).Select(one => one.ID).ToArray();
    }

    /// <summary>
    /// A default configuration with only the vial-pressurizing port and the overlap-injection flag
    /// set.
    /// </summary>
    private static HS10ConfigData Config(HS10APCPort vialAPC, bool overlap = false)
    {
        var config = new HS10ConfigData();
        config.VialPressurizeAPC.Update(vialAPC);
        config.EnableOverlapInjection.UpdateByBoolValue(overlap);
        return config;
    }

    /// <summary>
    /// One entry with a single injection of the given vial and volume on one injector; methodId and
    /// the repetition count go to UCSequenceEntry unchanged, so the default is one run.
    /// </summary>
    private static UCSequenceEntry Entry(int methodId, string vial, double volume, string injector = Line1, int repetitions = 1)
    {
        var info = new UCInjectionInfo { Injectors = new IUCInjectorType[] { new UCInjectorType(new UCInjectionType(vial, volume) { VolumeSpecified = true }, injector) } };
        return new UCSequenceEntry(info, 1, methodId) { Repetitions = repetitions };
    }

    /// <summary>
    /// The reasons of all error messages, in order.
    /// </summary>
    private static string[] Errors(SequenceValidationResult result)
    {
        return result.GetErrorMessages().Errors.Select(one => one.Reason).ToArray();
    }

    // ---- jobs ----

    [Fact]
    public void MethodIsWrittenAsXmlAndReadBack()
    {
        var method = new HS10MethodData(Config(HS10APCPort.Apc2));
        method.OvenTemp.UpdateByDoubleValue(120);
        method.VialGasPressure.UpdateByDoubleValue(80.5);
        method.AgitationLevel.Update(AgitateModes.Level2);
        method.InjectTime.UpdateByDoubleValue(0.75);
        method.BatchData.GCReady.UpdateByBoolValue(false);

        string xml = method.GetXmlValue();
        var read = new HS10MethodData();
        // Reading takes two steps: the new object resolves the XML, then applies it. The APC2 port
        // comes back with the values, so the configuration travels inside the method XML.
        read.Update(read.GetXMLResolved(xml));

        Assert.True(read.IsAcceptable(xml));
        Assert.Equal(HS10APCPort.Apc2, read.ConfigData.VialPressurizeAPC.GetEnumValue<HS10APCPort>());
        Assert.Equal(120, read.OvenTemp.GetDoubleValue());
        Assert.Equal(80.5, read.VialGasPressure.GetDoubleValue());
        // The vial gas pressure is available only because the configuration read back names a
        // vial-pressurizing port.
        Assert.True(read.VialGasPressure.IsAvailable());
        Assert.Equal(AgitateModes.Level2, read.AgitationLevel.GetEnumValue<AgitateModes>());
        Assert.Equal(0.75, read.InjectTime.GetDoubleValue());
        Assert.False(read.BatchData.GCReady.GetBoolValue());
        // Writing again gives identical XML, so the round trip neither loses nor reorders
        // anything.
        Assert.Equal(xml, read.GetXmlValue());
    }

    [Fact]
    public void MethodLimitsAreValidated()
    {
        var method = new HS10MethodData(Config(HS10APCPort.Apc2));
        string xml = method.GetXmlValue();
        xml = WithElement(xml, "OvenTemp", "226");             // 35 to 225
        xml = WithElement(xml, "VialGasPressure", "600.1");    // 0 to 600
        xml = WithElement(xml, "LoadTime", "1000");            // 0 to 999.99
        xml = WithElement(xml, "GCCycleTime", "1.005");        // steps of 0.01

        // The edited XML is validated without being applied, so the method itself still passes
        // while all four edited values fail; the IDs are sorted before they are compared.
        IValidationResult result = method.Validate(method.GetXMLResolved(xml));

        Assert.True(method.Validate().GetResult());
        Assert.False(result.GetResult());
        Assert.Equal(new[] { "OvenTemp", "VialGasPressure", "LoadTime", "GCCycleTime" }.OrderBy(id => id), FailedIDs(result).OrderBy(id => id));
    }

    [Fact]
    public void MethodBecomesTheSamplersBatchCommand()
    {
        var method = new HS10MethodData(Config(HS10APCPort.Apc2));
        method.GCCycleTime.UpdateByDoubleValue(12.34);
        method.OvenTemp.UpdateByDoubleValue(80);
        method.SampleLineTemp.UpdateByDoubleValue(90);
        method.TransferLineTemp.UpdateByDoubleValue(100);
        method.AgitationLevel.Update(AgitateModes.Level2);
        method.AgitationTime.UpdateByDoubleValue(1.5);
        method.VialGasPressure.UpdateByDoubleValue(123.4);
        method.InjectTime.UpdateByDoubleValue(0.5);
        method.BatchData.GCReadyExtendTime.UpdateByIntValue(2);

        HS10BatchPreprocess command = method.CreateBatchPreProcess();
        ExtensionAPCPressure apc = method.CreateAPCPressureSettings().Single();

        // Times reach the sampler in hundredths: a cycle time of 12.34 becomes 1234, an agitation
        // time of 1.5 becomes 150, an inject time of 0.5 becomes 50, and an extend time of 2
        // becomes 200.
        Assert.Equal(1234, command.CycleTime);
        Assert.Equal(new[] { 80, 90, 100 }, new[] { command.OvenTemp, command.ValveTemp, command.TransferTemp });
        Assert.Equal(MixingModes.On, command.ExecMixing);
        Assert.Equal(MixingIntensityLevel.Level2, command.MixingIntensity);
        Assert.Equal(150, command.MixingTime);
        // The pressure goes in tenths, 123.4 as 1234, while the APC setting gets 223.4, which is
        // the method value plus 100.
        Assert.Equal((short)1234, command.Pressure);
        Assert.Equal(50, command.InjectionTime);
        Assert.Equal(ReadyCheckModes.On, command.WaitGCReady);
        Assert.Equal(GCReadyWaitActions.Stop, command.ActionWaitGCReadyForCycleTime);
        Assert.Equal(ReadyCheckModes.On, command.CheckTempReady);
        Assert.Equal(NoVialActions.Skip, command.ActionNoVial);
        Assert.Equal(MHEModes.Off, command.MHEMode);
        Assert.Equal(200, command.ExtendTime);
        Assert.Equal(EExtAPCPort.APC2, apc.GetPortNo());
        Assert.Equal(223.4f, apc.GetPressure());
    }

    [Fact]
    public void SequenceIsCheckedAgainstItsMethods()
    {
        var method = new HS10MethodData(Config(HS10APCPort.Apc2));
        // Both entries use the same method, with vials 20 and 21, and only one error is reported;
        // the one-entry sequence with vial 20 passes, so vial 21 is the one rejected.
        var sequence = new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "20", 1.0), Entry(2, "21", 1.0) });
        var checker = new HS10SequenceData(sequence, method, new Log());
        checker.AddMethod(1, method.GetXmlValue());
        checker.AddMethod(2, method.GetXmlValue());

        SequenceValidationResult result = checker.Validate();

        // Both injectors are on Line1, so all locations are acceptable and all are on this sampler
        // even though validation fails.
        Assert.True(checker.IsAllInjectLocationAcceptable());
        Assert.True(checker.IsAllInjectLocationForThis());
        Assert.Equal(ESequenceValidationResult.FatalError, result.GetResult());
        Assert.Single(Errors(result));
        Assert.Equal(ESequenceValidationResult.Success, new HS10SequenceData(new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "20", 1.0) }), method, new Log()).Validate().GetResult());
    }

    // ---- rules, branches and error paths ----

    [Fact]
    public void VialPressureNeedsAVialPressurizingPort()
    {
        // Without a vial-pressurizing port, the pressure item is unavailable and no APC setting is
        // made, even though a value is set; any port, e.g. APC1, makes the item available.
        var method = new HS10MethodData(Config(HS10APCPort.None));
        method.VialGasPressure.UpdateByDoubleValue(50);

        Assert.False(method.VialGasPressure.IsAvailable());
        Assert.Empty(method.CreateAPCPressureSettings());
        Assert.True(new HS10MethodData(Config(HS10APCPort.Apc1)).VialGasPressure.IsAvailable());
    }

    [Fact]
    public void AConfigInsideTheValueRebuildsTheItemsBeforeTheMethodValuesApply()
    {
        var method = new HS10MethodData(Config(HS10APCPort.None));
        var other = new HS10MethodData(Config(HS10APCPort.Apc3, overlap: true));
        other.VialGasPressure.UpdateByDoubleValue(42);

        // The value of other carries its own configuration (APC3, overlap). Update rebuilds the
        // items from it first, so the pressure item is already available when 42 is applied.
        EUpdateResult updated = method.Update(other.GetValue());
        // A method changed from the configuration's value gets its own configuration object, still
        // holding APC3.
        HS10MethodData copy = (HS10MethodData)method.CreateChanged(method.ConfigData.GetValue());

        Assert.Equal(EUpdateResult.Success, updated);
        Assert.True(method.VialGasPressure.IsAvailable());
        Assert.Equal(42, method.VialGasPressure.GetDoubleValue());
        Assert.False(method.BatchData.IsAvailable());                 // overlap: the batch settings come from the config
        Assert.NotSame(method.ConfigData, copy.ConfigData);
        Assert.Equal(HS10APCPort.Apc3, copy.ConfigData.VialPressurizeAPC.GetEnumValue<HS10APCPort>());
    }

    [Fact]
    public void AMethodReadWithItsOwnConfigKeepsTheCurrentConfig()
    {
        var current = new HS10MethodData(Config(HS10APCPort.Apc4));
        var incoming = new HS10MethodData(Config(HS10APCPort.None));
        incoming.OvenTemp.UpdateByDoubleValue(150);

        // Only the method values of incoming apply: the result keeps APC4, and current itself
        // stays unchanged.
        HS10MethodData reserved = current.CreateMethodChangedConfigReserved(incoming.GetXmlValue());

        Assert.Equal(150, reserved.OvenTemp.GetDoubleValue());
        Assert.Equal(HS10APCPort.Apc4, reserved.ConfigData.VialPressurizeAPC.GetEnumValue<HS10APCPort>());
        Assert.Equal(HS10APCPort.Apc4, current.ConfigData.VialPressurizeAPC.GetEnumValue<HS10APCPort>());
    }

    [Fact]
    public void MethodXmlWithoutAConfigIsResolvedAgainstTheCurrentOne()
    {
        var method = new HS10MethodData(Config(HS10APCPort.Apc2));
        var root = System.Xml.Linq.XElement.Parse(method.GetXmlValue());
        // With the configuration element removed, resolving falls back on the current
        // configuration, so the port stays APC2 while the oven temperature changes to 60.
        root.Element(HS10ConfigData.CONFIG_DATA_ID).Remove();
        root.Element("OvenTemp").Value = "60";

        method.Update(method.GetXMLResolved(root.ToString()));

        Assert.Equal(60, method.OvenTemp.GetDoubleValue());
        Assert.Equal(HS10APCPort.Apc2, method.ConfigData.VialPressurizeAPC.GetEnumValue<HS10APCPort>());
    }

    [Fact]
    public void AgitationTimesAreCheckedOnlyWhileAgitating()
    {
        var method = new HS10MethodData();
        // 1000 is out of range for AgitationTime but is judged only when AgitationLevel is not
        // Off; the default method has agitation off.
        string xml = WithElement(method.GetXmlValue(), "AgitationTime", "1000");

        IValidationResult whileOff = method.Validate(method.GetXMLResolved(xml));
        IValidationResult whileOn = method.Validate(method.GetXMLResolved(WithElement(xml, "AgitationLevel", "Level1")));

        Assert.True(whileOff.GetResult());
        Assert.Equal(new[] { "AgitationTime" }, FailedIDs(whileOn));
    }

    [Fact]
    public void WithoutAgitationTheSamplerGetsMixingOffAtLevel3()
    {
        var method = new HS10MethodData();

        // With agitation off by default, mixing is off but the intensity sent is still level 3.
        HS10BatchPreprocess command = method.CreateBatchPreProcess();

        Assert.Equal(MixingModes.Off, command.ExecMixing);
        Assert.Equal(MixingIntensityLevel.Level3, command.MixingIntensity);
    }

    [Fact]
    public void BatchSettingsComeFromTheMethodOrUnderOverlapFromTheConfig()
    {
        var method = new HS10MethodData(Config(HS10APCPort.None));
        // Without overlap the method's own batch settings apply: GC ready and system ready off
        // give both ready checks off and Continue, and its MHE analysis mode is dropped.
        method.BatchData.GCReady.UpdateByBoolValue(false);
        method.BatchData.SystemReady.UpdateByBoolValue(false);
        method.BatchData.AnalysisMode.Update(AnalysisModes.MHE);
        var overlap = new HS10MethodData(Config(HS10APCPort.None, overlap: true));
        // Under overlap the configuration's batch settings apply instead: MHE turns on, Abort
        // becomes Stop, and an extend time of 3 becomes 300.
        overlap.ConfigData.BatchConfig.AnalysisMode.Update(AnalysisModes.MHE);
        overlap.ConfigData.BatchConfig.NoVialAction.Update(VialNotFoundActions.Abort);
        overlap.ConfigData.BatchConfig.GCReadyExtendTime.UpdateByIntValue(3);

        HS10BatchPreprocess own = method.CreateBatchPreProcess();
        HS10BatchPreprocess fromConfig = overlap.CreateBatchPreProcess();

        Assert.Equal(new[] { ReadyCheckModes.Off, ReadyCheckModes.Off }, new[] { own.WaitGCReady, own.CheckTempReady });
        Assert.Equal(GCReadyWaitActions.Continue, own.ActionWaitGCReadyForCycleTime);
        Assert.Equal(MHEModes.Off, own.MHEMode);                       // MHE only with overlap injection
        Assert.Equal(MHEModes.On, fromConfig.MHEMode);
        Assert.Equal(NoVialActions.Stop, fromConfig.ActionNoVial);
        Assert.Equal(300, fromConfig.ExtendTime);
    }

    [Fact]
    public void TheInjectorResourceReportsTheConfiguredLoopAndOnlyKnownIdentifiersAnswer()
    {
        var config = new HS10ConfigData();
        config.SampleLoop.UpdateByDoubleValue(3.0);
        var method = new HS10MethodData(config);

        Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue loop;
        // pri_injector reports the configured loop volume of 3.0; only method and pri_injector are
        // known identifiers, and any other name gives null.
        method.GetResources("pri_injector").GetResourceProperty("LoopVolume", out loop);

        Assert.Equal(new[] { "method", "pri_injector" }, method.GetIdentifiers());
        Assert.Equal(3.0, ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)loop).Value);
        Assert.NotNull(method.GetResources("method"));
        Assert.Null(method.GetResources("status"));
    }

    [Fact]
    public void AgitationLevelsAreShownByTheirNumber()
    {
        var method = new HS10MethodData();

        // Off keeps its name and each level shows only its number.
        Assert.Equal(new[] { "Off", "1", "2", "3" }, method.AgitationLevel.GetNamedValues().Select(one => one.GetDisplayValue()));
    }

    [Fact]
    public void AVialOutsideTheTrayFailsBeforeTheLocationIsChecked()
    {
        var method = new HS10MethodData();
        // Vial 21 on another device's injector fails on the vial with a different reason; vial 5
        // passes that check and fails only on its location.
        var sequence = new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "21", 1.0, "OtherGC_Line1") });

        SequenceValidationResult result = new HS10SequenceData(sequence, method, new Log()).Validate();
        SequenceValidationResult location = new HS10SequenceData(new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "5", 1.0, "OtherGC_Line1") }), method, new Log()).Validate();

        Assert.Equal(ESequenceValidationResult.FatalError, result.GetResult());
        Assert.DoesNotContain("not on this headspace sampler", Errors(result).Single());
        Assert.Equal(new[] { "The injection location is not on this headspace sampler." }, Errors(location));
    }

    [Fact]
    public void AZeroVolumeIsAllowedOnlyForOneEntryRunOnce()
    {
        var method = new HS10MethodData();
        // A volume of 0 passes only for a single entry run once; two repetitions or a second entry
        // each produce exactly this one error.
        string zeroError = "An injection volume of 0 is allowed only for a sequence with one entry run once.";

        var once = new HS10SequenceData(new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "1", 0.0) }), method, new Log());
        var repeated = new HS10SequenceData(new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "1", 0.0, repetitions: 2) }), method, new Log());
        var two = new HS10SequenceData(new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "1", 0.0), Entry(1, "2", 1.0) }), method, new Log());

        Assert.Equal(ESequenceValidationResult.Success, once.Validate().GetResult());
        Assert.Equal(new[] { zeroError }, Errors(repeated.Validate()));
        Assert.Equal(new[] { zeroError }, Errors(two.Validate()));
    }

    [Fact]
    public void AVolumeOtherThanTheLoopFails()
    {
        var method = new HS10MethodData();                             // 1.0 loop

        // 0.5 differs from the default 1.0 loop, which gives a single error.
        SequenceValidationResult result = new HS10SequenceData(new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "1", 0.5) }), method, new Log()).Validate();

        Assert.Equal(ESequenceValidationResult.FatalError, result.GetResult());
        Assert.Single(Errors(result));
    }

    [Fact]
    public void AnUnknownMethodIdFallsBackToTheDefaultMethodWithAWarning()
    {
        var config = new HS10ConfigData();
        config.SampleLoop.UpdateByDoubleValue(3.0);
        var log = new Log();
        // Method 7 was never added, so the default method with its 3.0 loop judges the 3.0 volume
        // and passes, and a warning names the missing ID.
        var checker = new HS10SequenceData(new UCSequence("S", new List<IUCSequenceEntry> { Entry(7, "1", 3.0) }), new HS10MethodData(config), log);

        SequenceValidationResult result = checker.Validate();

        Assert.Equal(ESequenceValidationResult.Success, result.GetResult());
        Assert.Contains(new KeyValuePair<ELogLevel, string>(ELogLevel.Warn, "No Method:7"), log.Entries);
    }

    [Fact]
    public void MethodsAreNotTakenWhileReadOnlyOrWithoutASequenceAndDuplicatesThrow()
    {
        var method = new HS10MethodData();
        var small = new HS10MethodData();                              // 1.0 loop
        var config = new HS10ConfigData();
        config.SampleLoop.UpdateByDoubleValue(3.0);
        var large = new HS10MethodData(config);
        var readOnly = new HS10SequenceData(new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "1", 3.0) }), large, new Log());
        // A read-only checker ignores AddMethod.
        readOnly.SetReadOnly(true);
        readOnly.AddMethod(1, small.GetXmlValue());                    // ignored: the 3.0 default still applies
        var checker = new HS10SequenceData(new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "1", 3.0) }), large, new Log());
        // The writable checker takes method 1 with its 1.0 loop, so the 3.0 volume fails; adding
        // ID 1 a second time throws ArgumentException.
        checker.AddMethod(1, small.GetXmlValue());

        Assert.Equal(ESequenceValidationResult.Success, readOnly.Validate().GetResult());
        Assert.Equal(ESequenceValidationResult.FatalError, checker.Validate().GetResult());
        Assert.Throws<ArgumentException>(() => checker.AddMethod(1, small.GetXmlValue()));
        // Without a sequence, adding the same ID twice does not throw, and there are no entries
        // that could fail.
        var noSequence = new HS10SequenceData(method, new Log());
        noSequence.AddMethod(1, small.GetXmlValue());
        noSequence.AddMethod(1, small.GetXmlValue());
        Assert.Equal(ESequenceValidationResult.Success, noSequence.Validate().GetResult());
    }

    [Fact]
    public void InjectorsOfThisSamplerAndOfAnotherDeviceCannotBeMixed()
    {
        var method = new HS10MethodData();
        // One entry has injectors on Line1 and on another device: this mix fails both checks,
        // while a sequence only on the other device is acceptable but not for this sampler.
        var entry = new UCSequenceEntry(new UCInjectionInfo
        {
            Injectors = new IUCInjectorType[]
            {
                new UCInjectorType(new UCInjectionType("1", 1.0), Line1),
                new UCInjectorType(new UCInjectionType("1", 1.0), "OtherGC_Line1")
            }
        }, 1, 1);
        var other = new HS10SequenceData(new UCSequence("S", new List<IUCSequenceEntry> { Entry(1, "1", 1.0, "OtherGC_Line1") }), method, new Log());
        var mixed = new HS10SequenceData(new UCSequence("S", new List<IUCSequenceEntry> { entry }), method, new Log());

        Assert.False(mixed.IsAllInjectLocationAcceptable());
        Assert.False(mixed.IsAllInjectLocationForThis());
        Assert.True(other.IsAllInjectLocationAcceptable());
        Assert.False(other.IsAllInjectLocationForThis());
    }
}
