/*
 * Tests HS-20 method handling end to end. A method is built on a configuration made by the Config
 * helper, then edited, serialized and parsed again as XML, and validated. The driver's download
 * order is replayed against a demo sampler. HS20SequenceData checks a sequence against its
 * methods. The helpers below build configurations, sequences and XML edits, and read validation
 * results, so each test states only the values it changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20Method;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using Xunit;

// The HS-20 method (part 128): built from its configuration, validated, read and written as XML,
// turned into the sampler's batch commands (sent to a demo HS-20 as the driver does), and the
// sequence checks the driver runs before a batch.
[Collection("GC NLog configuration")]
public class GCDriverHS20MethodTests
{
    /// <summary>
    /// The injector name that marks a sequence injection as this sampler's own. Entries made with
    /// any other name, such as "OtherGC_Line1", belong to another device.
    /// </summary>
    private const string Line1 = "CalvetixHS20_Line1";

    // Records log calls as the driver's logger would write them.
    private class Log : ILogger
    {
        /// <summary>
        /// Each entry pairs a level with its message. The tests look up an exact pair, such as the
        /// Warn "No Method:7" entry.
        /// </summary>
        public readonly List<KeyValuePair<ELogLevel, string>> Entries = new List<KeyValuePair<ELogLevel, string>>();
        public void LogMessage(ELogLevel logLevel, string message) { Entries.Add(new KeyValuePair<ELogLevel, string>(logLevel, message)); }
        /// <summary>
        /// Only the message is kept; the exception object is dropped.
        /// </summary>
        public void LogException(ELogLevel logLevel, string message, Exception exception) { Entries.Add(new KeyValuePair<ELogLevel, string>(logLevel, message)); }
        /// <summary>
        /// Values and function enter/exit calls are ignored; no test checks them.
        /// </summary>
        public void LogValue(ELogLevel logLevel, string valueName, string valueInString) { }
        public void LogFunctionEnter(ELogLevel logLevel) { }
        public void LogFunctionExit(ELogLevel logLevel) { }
    }

    /// <summary>
    /// Sets direct child elements of the XML root from name/value pairs taken two at a time. For
    /// example, ("OvenTemp", "300.1") replaces the OvenTemp text. Single() throws if the element is
    /// missing or appears more than once, so a misspelled name fails the test and is not skipped.
    /// </summary>
    private static string WithElements(string xml, params string[] elementAndValue)
    {
        var root = System.Xml.Linq.XElement.Parse(xml);
        for (int i = 0; i < elementAndValue.Length; i += 2)
        {
            root.Elements(elementAndValue[i]).Single().Value = elementAndValue[i + 1];
        }
        return root.ToString();
    }

    private static string[] FailedIDs(IValidationResult result)
    {
        // Casts the result to a collection and keeps the IDs of failed members, sorted so the
        // tests can compare against a fixed array. A result that is not a collection makes the
        // cast throw.
        return ((IValidationResultCollection)result).GetMemberResults().Where(one => !one.GetResult()).Select(one => one.ID).OrderBy(id => id).ToArray();
    }

    /// <summary>
    /// By default this is a Trap model with the vent on Apc2, dry purge on Apc3, overlap injection
    /// off and a 10.0 loop. Tests override only the argument they need.
    /// </summary>
    private static HS20ConfigData Config(HS20InstType model = HS20InstType.Trap, HS20APCPort vent = HS20APCPort.Apc2, HS20APCPort dryPurge = HS20APCPort.Apc3,
                                         bool overlap = false, double loop = 10.0)
    {
        var config = new HS20ConfigData(true);
        config.ModelType.Update(model);
        config.VentAPC.Update(vent);
        config.DryPurgeAPC.Update(dryPurge);
        config.EnableOverlapInjection.UpdateByBoolValue(overlap);
        config.SampleLoop.UpdateByDoubleValue(loop);
        return config;
    }

    private static UCSequenceEntry Entry(int methodId, string vial, double volume, string injector = Line1, int repetitions = 1)
    {
        // VolumeSpecified is set so the sequence check reads the volume. A volume of 0.0 is still
        // a given volume and is handled by the zero-volume rule.
        var info = new UCInjectionInfo { Injectors = new IUCInjectorType[] { new UCInjectorType(new UCInjectionType(vial, volume) { VolumeSpecified = true }, injector) } };
        // The second argument, 1, is passed as given. methodId selects which method added with
        // AddMethod applies to the entry.
        return new UCSequenceEntry(info, 1, methodId) { Repetitions = repetitions };
    }

    private static UCSequence Sequence(params IUCSequenceEntry[] entries)
    {
        // The sequence name "S" is arbitrary; only the entries matter to the checks.
        return new UCSequence("S", entries.ToList());
    }

    private static string[] Errors(SequenceValidationResult result)
    {
        // Reduces a sequence result to its error reasons, so the tests can match exact messages or
        // count them.
        return result.GetErrorMessages().Errors.Select(one => one.Reason).ToArray();
    }

    // Connects a demo HS-20 as the driver's auto configuration does.
    private static HS20Ctrl ConnectDemo(HS20InstType model)
    {
        // The serial number is set, but RegKey never is, so Connect gets that key's default
        // string.
        var autoConfig = new HS20AutoConfigInfo();
        autoConfig.SerialNo.UpdateByStringValue("HS20-DEMO");
        // Demo mode lets Connect succeed with no hardware attached. The demo model type comes from
        // the argument.
        autoConfig.DemomodeConfig.IsDemoMode.UpdateByBoolValue(true);
        autoConfig.DemomodeConfig.ModelType.Update(model);
        var ctrl = new HS20Ctrl();
        // The test stops here if Connect returns false, so later commands never run on an
        // unconnected controller.
        Assert.True(ctrl.Connect(autoConfig.SerialNo.GetStringValue(), autoConfig.RegKey.GetStringValue(), autoConfig.DemomodeConfig.CreateDataToSend()));
        return ctrl;
    }

    // ---- jobs ----

    [Fact]
    public void MethodIsWrittenAsXmlAndReadBack()
    {
        // Uses the default Trap configuration with the vent on Apc2 and dry purge on Apc3. The
        // Apc3 value is checked after reading back.
        var method = new HS20MethodData(Config());
        method.LoopTrapMode.Update(HS20BatchPreprocess.ProcessMode.TrapMode);
        method.OvenTemp.UpdateByDoubleValue(120.5);
        method.TrapCoolingTemperature.UpdateByDoubleValue(-20);
        method.VentGasPressure.UpdateByDoubleValue(80.5);
        method.DryPurgeGasPressure.UpdateByDoubleValue(60);
        method.AgitationLevel.Update(HS20BatchPreprocess.AgitateMode.Level4);
        method.MHITimes.UpdateByIntValue(3);
        method.InjectTime.UpdateByDoubleValue(0.75);
        // GCReady is turned off so the read-back can show that a non-default batch flag survives
        // the round trip.
        method.BatchData.GCReady.UpdateByBoolValue(false);

        string xml = method.GetXmlValue();
        // The reader gets no configuration of its own. Its ConfigData must come from the XML,
        // which is why the model type and dry-purge port are asserted afterwards.
        var read = new HS20MethodData(true);
        // GetXMLResolved turns the text into values, and Update applies them to the reader.
        read.Update(read.GetXMLResolved(xml));

        Assert.True(read.IsAcceptable(xml));
        Assert.Equal(HS20InstType.Trap, read.ConfigData.ModelType.GetEnumValue<HS20InstType>());
        Assert.Equal(HS20APCPort.Apc3, read.ConfigData.DryPurgeAPC.GetEnumValue<HS20APCPort>());
        Assert.Equal(HS20BatchPreprocess.ProcessMode.TrapMode, read.LoopTrapMode.GetEnumValue<HS20BatchPreprocess.ProcessMode>());
        Assert.Equal(120.5, read.OvenTemp.GetDoubleValue());
        Assert.Equal(-20, read.TrapCoolingTemperature.GetDoubleValue());
        Assert.Equal(80.5, read.VentGasPressure.GetDoubleValue());
        // The dry-purge pressure is only readable because the restored configuration is Trap with
        // a dry-purge port set.
        Assert.True(read.DryPurgeGasPressure.IsAvailable());
        Assert.Equal(60, read.DryPurgeGasPressure.GetDoubleValue());
        Assert.Equal(HS20BatchPreprocess.AgitateMode.Level4, read.AgitationLevel.GetEnumValue<HS20BatchPreprocess.AgitateMode>());
        Assert.Equal(3, read.MHITimes.GetIntValue());
        Assert.Equal(0.75, read.InjectTime.GetDoubleValue());
        Assert.False(read.BatchData.GCReady.GetBoolValue());
        // Writing the read method again must give exactly the same XML, so no value is lost or
        // reformatted on the way through.
        Assert.Equal(xml, read.GetXmlValue());
    }

    [Fact]
    public void MethodLimitsAreValidated()
    {
        var method = new HS20MethodData(Config());
        // All edits are made to one XML copy. ValveTemp 100 is in range, but it sets the valve
        // below 150, which makes -30 the cooling minimum that -30.5 breaks.
        string xml = WithElements(method.GetXmlValue(),
            "LoopTrapMode", "TrapMode",
            "OvenTemp", "300.1",                    // 0 to 300
            "ValveTemp", "100",                     // middle-temperature valve: 0 to 220
            "TrapCoolingTemperature", "-30.5",      // valve below 150: -30 and up
            "VentGasPressure", "970.1",             // 0 to 970
            "MHITimes", "11",                       // 1 to 10
            "PressurizationTime", "10",             // 0 to 9.99 min
            "DryPurgeTime", "100",                  // 0 to 99.99 min
            "GCCycleTime", "1.005");                // steps of 0.01

        // Validates the edited values without applying them to the method.
        IValidationResult result = method.Validate(method.GetXMLResolved(xml));

        // The method itself still holds its valid defaults, which shows Validate(values) did not
        // change it.
        Assert.True(method.Validate().GetResult());
        Assert.False(result.GetResult());
        // ValveTemp is absent because 100 is allowed. LoopTrapMode is set to TrapMode so that the
        // trap-only TrapCoolingTemperature is checked at all.
        Assert.Equal(new[] { "DryPurgeTime", "GCCycleTime", "MHITimes", "OvenTemp", "PressurizationTime", "TrapCoolingTemperature", "VentGasPressure" }, FailedIDs(result));
    }

    [Fact]
    public void MethodBecomesTheSamplersBatchCommandsOnADemoHS20()
    {
        var config = Config();
        // Only the needle threshold is relative: 50 % of the vent pressure, which the driver must
        // compute and send.
        config.NeedleThresholdType.Update(EThresholdType.Percent);
        config.NeedleThresholdPrecent.UpdateByIntValue(50);
        var method = new HS20MethodData(config);
        method.LoopTrapMode.Update(HS20BatchPreprocess.ProcessMode.TrapMode);
        method.OvenTemp.UpdateByDoubleValue(150.5);
        method.TrapCoolingTemperature.UpdateByDoubleValue(-10);
        method.AgitationLevel.Update(HS20BatchPreprocess.AgitateMode.Level2);
        method.ThermostaticTime.UpdateByDoubleValue(30);
        method.InjectTime.UpdateByDoubleValue(0.5);
        method.VentGasPressure.UpdateByDoubleValue(120.4);
        method.DryPurgeGasPressure.UpdateByDoubleValue(50);
        // Left unchanged in the batch data, GCReady keeps the ready check on. The extend time of 2
        // is expected to come out as 120 in the batch table.
        method.BatchData.GCReadyExtendTime.UpdateByIntValue(2);

        // Demo Trap model, matching the Trap configuration, so the trap-mode command is accepted.
        var ctrl = ConnectDemo(HS20InstType.Trap);
        try
        {
            // the driver's download: APC pressures, relative thresholds, then the method
            var driverMethod = new HS20MethodData(config);
            // A fresh method is rebuilt from XML, as the driver receives it, so only values that
            // survive serialization reach the sampler.
            driverMethod.UpdateMethod(method.GetXmlValue());
            // The pressures are collected here rather than sent. The demo controller only receives
            // the thresholds and commands below.
            ExtensionAPCPressure[] pressures = driverMethod.CreateAPCPressureSettings().ToArray();
            // Each relative threshold is converted and sent through the controller before the
            // method download.
            driverMethod.CreateThresholdDataIfNeed().ForEach(one => one.SendByHSCtrl(ctrl));
            HS20BatchPreprocess command = driverMethod.CreateBatchPreProcess();
            ctrl.DownloadMethod(command);
            // a single run: the batch for the vial, then the start
            HS20BatchTable batch = driverMethod.CreateBatchTable(7);
            Assert.True(ctrl.DownloadBatch(batch));
            // The heater is switched on and the batch is started before the sampling log is read.
            // The log for batch 1 should then show vial 7 injected.
            ctrl.HeaterOnOff(true);
            ctrl.StartBatch(1);
            var log = new HS20SamplingLog();
            ctrl.GetSamplingLog(1, ref log);
            var read = new HS20ConfigData(true);
            // Reads back the needle threshold value that the controller now holds, which proves
            // that the send above reached it.
            read.NeedleThresholdValue.UpdateByHSCtrl(ctrl);

            // The vent pressure comes first and the dry-purge pressure second, on the Apc2 and
            // Apc3 ports from Config.
            Assert.Equal(new[] { EExtAPCPort.APC2, EExtAPCPort.APC3 }, pressures.Select(one => one.GetPortNo()).ToArray());
            Assert.Equal(new[] { 120.4f, 50f }, pressures.Select(one => one.GetPressure()));
            // 50 % of 120.4 is 60.2, which becomes 60.
            Assert.Equal(60, read.NeedleThresholdValue.GetIntValue());           // 50 % of 120.4, rounded
            Assert.Equal(HS20BatchPreprocess.ProcessMode.TrapMode, command.Mode);
            // 150.5 degrees becomes 150500, and -10 becomes -10000 on the next line.
            Assert.Equal(150500, command.OvenTemp);                               // thousandths of a degree
            Assert.Equal(-10000, command.TrapCoolTemp);
            Assert.Equal(HS20BatchPreprocess.AgitateMode.Level2, command.AgitateLevel);
            // 30 min times 60000 is 1800000 ms. InjectTime 0.5 min becomes 30000 ms in the same
            // way.
            Assert.Equal(1800000u, command.OvenEquilTime);                        // minutes to milliseconds
            Assert.Equal(30000u, command.InjectTime);
            Assert.Equal(HS20BatchTable.CheckActions.Check, batch.ExecGCReadyCheck);
            // The extend time of 2 becomes 120, a factor of 60.
            Assert.Equal((ushort)120, batch.GCReadyCheckExtendTime);
            // CreateBatchTable(7) gives exactly one preprocess row, carrying vial 7 and the same
            // oven temperature as the method command.
            Assert.Equal(new ushort[] { 7 }, batch.BatchPreProcess.Select(one => one.VialNumber));
            Assert.Equal(150500, batch.BatchPreProcess.Single().OvenTemp);
            Assert.Equal(7, log.VialNumber);
            Assert.True(log.Injected);
        }
        finally
        {
            // Runs even when an assertion fails, so the demo connection is always released.
            ctrl.Dispose();
        }
    }

    [Fact]
    public void SequenceIsCheckedAgainstItsMethods()
    {
        var method = new HS20MethodData(Config());
        // Vial 1 is valid and vial 91 is just past the tray. Both entries use this sampler's
        // injector.
        var sequence = Sequence(Entry(1, "1", 10.0), Entry(2, "91", 10.0));
        var checker = new HS20SequenceData(sequence, method, new Log());
        // Both method IDs used by the entries are registered, so neither falls back to the default
        // method with a warning.
        checker.AddMethod(1, method.GetXmlValue());
        checker.AddMethod(2, method.GetXmlValue());

        SequenceValidationResult result = checker.Validate();

        // Every injector belongs to this sampler, so the location checks pass. The single fatal
        // error comes only from vial 91.
        Assert.True(checker.IsAllInjectLocationAcceptable());
        Assert.True(checker.IsAllInjectLocationForThis());
        Assert.Equal(ESequenceValidationResult.FatalError, result.GetResult());
        Assert.Single(Errors(result));                                             // vials 1 to 90
        // Vial 90, the upper edge, is accepted. No method is added here, so method 1 resolves to
        // the constructor's default.
        Assert.Equal(ESequenceValidationResult.Success, new HS20SequenceData(Sequence(Entry(1, "90", 10.0)), method, new Log()).Validate().GetResult());
    }

    // ---- rules, branches and error paths ----

    [Fact]
    public void TrapItemsNeedTheTrapModelAndPressuresTheirPorts()
    {
        // Loop model with the dry-purge port still on Apc3. Trap model with both ports off.
        var loop = new HS20MethodData(Config(HS20InstType.Loop));
        var trap = new HS20MethodData(Config(HS20InstType.Trap, vent: HS20APCPort.None, dryPurge: HS20APCPort.None));

        Assert.False(loop.LoopTrapMode.IsAvailable());
        Assert.False(loop.TrapCoolingTemperature.IsAvailable());
        Assert.False(loop.DryPurgeTime.IsAvailable());
        Assert.False(loop.DryPurgeGasPressure.IsAvailable());                      // port set, but no trap
        Assert.True(loop.VentGasPressure.IsAvailable());
        // Only the vent pressure is sent on the loop model, on APC2. Dry purge is skipped despite
        // its port.
        Assert.Equal(new[] { EExtAPCPort.APC2 }, loop.CreateAPCPressureSettings().Select(one => one.GetPortNo()).ToArray());
        Assert.True(trap.TrapCoolingTemperature.IsAvailable());
        Assert.False(trap.VentGasPressure.IsAvailable());
        Assert.False(trap.DryPurgeGasPressure.IsAvailable());
        // With both ports set to None, no pressure setting is produced at all, even on the Trap
        // model.
        Assert.Empty(trap.CreateAPCPressureSettings());
    }

    [Fact]
    public void TheTrapCoolingMinimumFollowsTheValveTemperature()
    {
        // The cooling item is checked directly, with the valve temperature passed in as a
        // neighbouring value by its ID.
        var cooling = new HS20MethodData(Config()).TrapCoolingTemperature;
        Func<double, double, IValidationResult> check = (valve, value) =>
            cooling.Validate(new List<IValueAbstruct> { new DoubleValue(HS20MethodData.VALVE_TEMP_ID, valve) }, new DoubleValue(HS20MethodData.TRAP_COOLING_TEMP_ID, value));

        // The minimum steps with the valve temperature: -30 below 150, -20 from 150, and -10 at
        // 250. Each pair tests the edge value and 0.1 past it.
        Assert.True(check(149.9, -30).GetResult());
        Assert.False(check(149.9, -30.1).GetResult());
        Assert.True(check(150, -20).GetResult());
        IValidationResult at150 = check(150, -20.1);
        Assert.False(at150.GetResult());
        // The failure message names the minimum that applies, here "-20 deg".
        Assert.Contains("-20 deg", at150.GetMessage());
        Assert.True(check(250, -10).GetResult());
        IValidationResult at250 = check(250, -10.1);
        Assert.Contains("-10 deg", at250.GetMessage());
        Assert.False(check(100, 80.1).GetResult());                              // the maximum stays 80
        // With no valve temperature among the values, -50 is accepted, below every valve-based
        // minimum tested above.
        Assert.True(cooling.Validate(new List<IValueAbstruct>(), new DoubleValue(HS20MethodData.TRAP_COOLING_TEMP_ID, -50)).GetResult());
    }

    [Fact]
    public void TrapSettingsAreCheckedOnlyInTrapMode()
    {
        var method = new HS20MethodData(Config());
        // Three trap settings are set out of range: cooling -40, dry-purge time 100 and dry-purge
        // pressure 971. LoopTrapMode keeps its default, which passes here as loop mode.
        string xml = WithElements(method.GetXmlValue(), "TrapCoolingTemperature", "-40", "DryPurgeTime", "100", "DryPurgeGasPressure", "971");

        IValidationResult inLoopMode = method.Validate(method.GetXMLResolved(xml));
        // The same out-of-range values are used with only the mode switched to TrapMode.
        IValidationResult inTrapMode = method.Validate(method.GetXMLResolved(WithElements(xml, "LoopTrapMode", "TrapMode")));

        // In loop mode the trap settings are not range-checked, so the out-of-range values pass.
        Assert.True(inLoopMode.GetResult());
        Assert.Equal(new[] { "DryPurgeGasPressure", "DryPurgeTime", "TrapCoolingTemperature" }, FailedIDs(inTrapMode));
    }

    [Fact]
    public void RelativeThresholdsArePercentOfTheVentPressureAndOthersAreNotResent()
    {
        var config = Config();
        config.NeedleThresholdType.Update(EThresholdType.Percent);
        config.NeedleThresholdPrecent.UpdateByIntValue(80);
        config.PressThresholdType.Update(EThresholdType.Percent);
        config.PressThresholdPrecent.UpdateByIntValue(50);
        var method = new HS20MethodData(config);
        method.VentGasPressure.UpdateByDoubleValue(125);

        // Both thresholds are Percent, so both are converted from the 125 vent pressure and
        // returned.
        List<ConfigThresholdValueData> thresholds = method.CreateThresholdDataIfNeed();

        // The needle threshold comes first, then the pressure threshold.
        Assert.Equal(new[] { config.NeedleThresholdValue.GetID(), config.PressThresholdValue.GetID() }, thresholds.Select(one => one.GetID()));
        // 80 % of 125 is 100, and 50 % is 62.5.
        Assert.Equal(new[] { 100, 62 }, thresholds.Select(one => one.GetIntValue()));     // 62.5 rounds to even
        // The returned values are available and writable, so they can be sent.
        Assert.All(thresholds, one => Assert.True(one.IsAvailable() && !one.IsReadonly()));
        // With no Percent thresholds set, the list is empty and nothing is resent.
        Assert.Empty(new HS20MethodData(Config()).CreateThresholdDataIfNeed());
    }

    [Fact]
    public void TheSamplersMethodIsReadBackAndNoneResetsToItsDefaults()
    {
        var method = new HS20MethodData(Config());
        method.LoopTrapMode.Update(HS20BatchPreprocess.ProcessMode.TrapMode);
        method.ValveTemp.UpdateByDoubleValue(110.5);
        method.TrapHeatingTemperature.UpdateByDoubleValue(280);
        method.VentEquilibriumTime.UpdateByDoubleValue(1.25);
        method.NeedleFlushTime.UpdateByDoubleValue(2.5);
        method.MHITimes.UpdateByIntValue(4);
        // Builds the sampler command from trap-mode values that are not defaults. The command is
        // then read back into a second method.
        HS20BatchPreprocess command = method.CreateBatchPreProcess();

        var read = new HS20MethodData(Config());
        read.UpdateByBatchPreProcess(command);
        // Applying the same command twice must leave the same values, so repeated reads do not
        // drift.
        read.UpdateByBatchPreProcess(command);
        var reset = new HS20MethodData(Config());
        reset.OvenTemp.UpdateByDoubleValue(200);
        // A null command resets every value to its default, even the OvenTemp of 200 set just
        // before.
        reset.UpdateByBatchPreProcess(null);

        // Every value written into the command comes back unchanged, so the two XML texts are
        // equal.
        Assert.Equal(method.GetXmlValue(), read.GetXmlValue());
        Assert.Equal(25, reset.OvenTemp.GetDoubleValue());                         // 25000 thousandths
        // The reset defaults are -25 cooling, a 2 min GC cycle and a 0.2 min inject time.
        Assert.Equal(-25, reset.TrapCoolingTemperature.GetDoubleValue());
        Assert.Equal(2, reset.GCCycleTime.GetDoubleValue());                        // 120000 ms
        Assert.Equal(0.2, reset.InjectTime.GetDoubleValue());                       // 12000 ms
    }

    [Fact]
    public void AVialNumberOutsideTheSamplersWordThrows()
    {
        var method = new HS20MethodData(Config());

        // The vial number is stored as an unsigned 16-bit value, so 65535 is the largest accepted.
        Assert.Equal((ushort)65535, method.CreateBatchPreProcess(65535).VialNumber);
        // -1 and 65536 fall outside that range and throw OverflowException, for the single command
        // and for the batch table.
        Assert.Throws<OverflowException>(() => method.CreateBatchPreProcess(-1));
        Assert.Throws<OverflowException>(() => method.CreateBatchTable(65536));
    }

    [Fact]
    public void AConfigInsideTheValueRebuildsTheItemsBeforeTheMethodValuesApply()
    {
        // The target starts as a Loop model with no vent port, where trap items are unavailable.
        var method = new HS20MethodData(Config(HS20InstType.Loop, vent: HS20APCPort.None));
        // The source method has a Trap configuration with overlap injection. Its values include
        // TrapMode and vent pressure 42.
        var other = new HS20MethodData(Config(HS20InstType.Trap, overlap: true));
        other.LoopTrapMode.Update(HS20BatchPreprocess.ProcessMode.TrapMode);
        other.VentGasPressure.UpdateByDoubleValue(42);
        method.OvenTemp.UpdateByDoubleValue(99);

        // The source value carries its own configuration. The items are rebuilt for Trap first, so
        // TrapMode and the vent pressure can then be applied.
        EUpdateResult updated = method.Update(other.GetValue());
        // CreateChanged builds a new method from the now-Trap configuration value.
        HS20MethodData copy = (HS20MethodData)method.CreateChanged(method.ConfigData.GetValue());

        Assert.Equal(EUpdateResult.Success, updated);
        Assert.True(method.TrapCoolingTemperature.IsAvailable());
        Assert.Equal(HS20BatchPreprocess.ProcessMode.TrapMode, method.LoopTrapMode.GetEnumValue<HS20BatchPreprocess.ProcessMode>());
        Assert.Equal(42, method.VentGasPressure.GetDoubleValue());
        // 99 is replaced by the source's default of 25, so every method value is taken from the
        // source.
        Assert.Equal(25, method.OvenTemp.GetDoubleValue());                        // taken from the other method
        Assert.False(method.BatchData.IsAvailable());                               // overlap: no reserved injection
        // The copy gets its own configuration instance, so later edits to one configuration do not
        // reach the other.
        Assert.NotSame(method.ConfigData, copy.ConfigData);
        Assert.Equal(HS20InstType.Trap, copy.ConfigData.ModelType.GetEnumValue<HS20InstType>());
    }

    [Fact]
    public void AMethodReadWithItsOwnConfigKeepsTheCurrentConfig()
    {
        var current = new HS20MethodData(Config(HS20InstType.Trap, vent: HS20APCPort.Apc4));
        var incoming = new HS20MethodData(Config(HS20InstType.Loop, vent: HS20APCPort.None));
        incoming.OvenTemp.UpdateByDoubleValue(150);

        // Takes the incoming method values but keeps the current Trap configuration with its Apc4
        // vent.
        HS20MethodData reserved = current.CreateMethodChangedConfigReserved(incoming.GetXmlValue());

        Assert.Equal(150, reserved.OvenTemp.GetDoubleValue());
        Assert.Equal(HS20APCPort.Apc4, reserved.ConfigData.VentAPC.GetEnumValue<HS20APCPort>());
        Assert.Equal(HS20InstType.Trap, reserved.ConfigData.ModelType.GetEnumValue<HS20InstType>());
        // The kept configuration is a separate instance from the current method's.
        Assert.NotSame(current.ConfigData, reserved.ConfigData);
    }

    [Fact]
    public void MethodXmlWithoutAConfigIsResolvedAgainstTheCurrentOne()
    {
        var method = new HS20MethodData(Config(HS20InstType.Trap));
        var root = System.Xml.Linq.XElement.Parse(method.GetXmlValue());
        // Removes the embedded configuration, so the values must resolve against the method's
        // existing Trap configuration.
        root.Element(HS20ConfigData.CONFIG_DATA_ID).Remove();
        // TrapMode is accepted only because that existing configuration is a Trap model.
        root.Element("LoopTrapMode").Value = "TrapMode";
        root.Element("OvenTemp").Value = "60";

        method.Update(method.GetXMLResolved(root.ToString()));

        Assert.Equal(60, method.OvenTemp.GetDoubleValue());
        Assert.Equal(HS20BatchPreprocess.ProcessMode.TrapMode, method.LoopTrapMode.GetEnumValue<HS20BatchPreprocess.ProcessMode>());
        Assert.Equal(HS20InstType.Trap, method.ConfigData.ModelType.GetEnumValue<HS20InstType>());
    }

    [Fact]
    public void TheInjectorResourceReportsTheConfiguredLoopAndOnlyKnownIdentifiersAnswer()
    {
        var method = new HS20MethodData(Config(loop: 3.0));

        Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue loop;
        // The loop volume is read from the "pri_injector" resource, which reflects the configured
        // 3.0 loop.
        method.GetResources("pri_injector").GetResourceProperty("LoopVolume", out loop);

        // Only "method" and "pri_injector" are known identifiers. Any other, such as "status",
        // returns null.
        Assert.Equal(new[] { "method", "pri_injector" }, method.GetIdentifiers());
        Assert.Equal(3.0, ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)loop).Value);
        Assert.NotNull(method.GetResources("method"));
        Assert.Null(method.GetResources("status"));
    }

    [Fact]
    public void AgitationLevelsAreShownByTheirNumberAndModesByName()
    {
        var method = new HS20MethodData(Config());

        // Agitation shows Off, then the levels as plain numbers 1 to 5. The process modes show
        // their display names.
        Assert.Equal(new[] { "Off", "1", "2", "3", "4", "5" }, method.AgitationLevel.GetNamedValues().Select(one => one.GetDisplayValue()));
        Assert.Equal(new[] { "Loop Mode", "Trap Mode" }, method.LoopTrapMode.GetNamedValues().Select(one => one.GetDisplayValue()));
    }

    [Fact]
    public void TheSystemIDJoinsTheAssociatedGCAndTheSerialNumber()
    {
        var config = Config();
        config.SetAssociatedGC("GC1");
        config.SerialNo.UpdateByStringValue("123");

        // The system ID is the associated GC and the serial number joined by an underscore, here
        // "GC1" and "123".
        Assert.Equal("GC1_123", new HS20MethodData(config).GetSystemID());
    }

    [Fact]
    public void AVialOutsideTheTrayFailsBeforeTheLocationIsChecked()
    {
        var method = new HS20MethodData(Config());
        string notHS20 = "HS vial should be HS20 type";

        // Vial "x" is not a number, and both entries use another device's injector.
        SequenceValidationResult vial = new HS20SequenceData(Sequence(Entry(1, "x", 10.0, "OtherGC_Line1")), method, new Log()).Validate();
        SequenceValidationResult location = new HS20SequenceData(Sequence(Entry(1, "5", 10.0, "OtherGC_Line1")), method, new Log()).Validate();

        // The bad vial is fatal on its own. The injector message does not appear, so that check
        // never ran.
        Assert.Equal(ESequenceValidationResult.FatalError, vial.GetResult());
        Assert.DoesNotContain(notHS20, Errors(vial));
        // With a valid vial 5, the only error is the injector belonging to another device.
        Assert.Equal(new[] { notHS20 }, Errors(location));
    }

    [Fact]
    public void AZeroVolumeIsAllowedOnlyForOneEntryRunOnceAndOtherVolumesMustBeTheLoop()
    {
        var method = new HS20MethodData(Config(loop: 3.0));
        // The exact error text the checker reports for a zero volume where it is not allowed.
        string zeroError = "Sample volume is must by larger than 0";

        // A zero volume is allowed only as the single entry run once. Two repetitions, or a second
        // entry, turn the same zero into an error.
        var once = new HS20SequenceData(Sequence(Entry(1, "1", 0.0)), method, new Log());
        var repeated = new HS20SequenceData(Sequence(Entry(1, "1", 0.0, repetitions: 2)), method, new Log());
        // The second entry's 3.0 equals the loop, so the zero volume is the only error reported.
        var two = new HS20SequenceData(Sequence(Entry(1, "1", 0.0), Entry(1, "2", 3.0)), method, new Log());
        // 2.0 differs from the 3.0 loop and fails on its own rule, not with the zero-volume
        // message.
        var other = new HS20SequenceData(Sequence(Entry(1, "1", 2.0)), method, new Log());

        Assert.Equal(ESequenceValidationResult.Success, once.Validate().GetResult());
        Assert.Equal(new[] { zeroError }, Errors(repeated.Validate()));
        Assert.Equal(new[] { zeroError }, Errors(two.Validate()));
        Assert.Equal(ESequenceValidationResult.FatalError, other.Validate().GetResult());
        Assert.DoesNotContain(zeroError, Errors(other.Validate()));
    }

    [Fact]
    public void AnUnknownMethodIdFallsBackToTheDefaultMethodWithAWarning()
    {
        var log = new Log();
        // No method 7 is added, so the constructor's 3.0-loop default is used and the 3.0 volume
        // passes.
        var checker = new HS20SequenceData(Sequence(Entry(7, "1", 3.0)), new HS20MethodData(Config(loop: 3.0)), log);

        SequenceValidationResult result = checker.Validate();

        Assert.Equal(ESequenceValidationResult.Success, result.GetResult());
        // The fallback is logged as a Warn entry naming the missing method ID.
        Assert.Contains(new KeyValuePair<ELogLevel, string>(ELogLevel.Warn, "No Method:7"), log.Entries);
    }

    [Fact]
    public void MethodsAreNotTakenWhileReadOnlyOrWithoutASequenceAndDuplicatesThrow()
    {
        var small = new HS20MethodData(Config(loop: 1.0));
        var large = new HS20MethodData(Config(loop: 3.0));
        var readOnly = new HS20SequenceData(Sequence(Entry(1, "1", 3.0)), large, new Log());
        readOnly.SetReadOnly(true);
        // While read-only, AddMethod is ignored, so the 1.0-loop method never replaces the
        // default.
        readOnly.AddMethod(1, small.GetXmlValue());                    // ignored: the 3.0 default still applies
        var checker = new HS20SequenceData(Sequence(Entry(1, "1", 3.0)), large, new Log());
        // Method 1 now has a 1.0 loop, so the 3.0 volume no longer matches and validation fails.
        checker.AddMethod(1, small.GetXmlValue());

        Assert.Equal(ESequenceValidationResult.Success, readOnly.Validate().GetResult());
        Assert.Equal(ESequenceValidationResult.FatalError, checker.Validate().GetResult());
        // Adding the same method ID a second time throws ArgumentException.
        Assert.Throws<ArgumentException>(() => checker.AddMethod(1, small.GetXmlValue()));
        // With no sequence, duplicate additions do not throw, and Validate succeeds because there
        // are no entries to check.
        var noSequence = new HS20SequenceData(large, new Log());
        noSequence.AddMethod(1, small.GetXmlValue());
        noSequence.AddMethod(1, small.GetXmlValue());
        Assert.Equal(ESequenceValidationResult.Success, noSequence.Validate().GetResult());
    }

    [Fact]
    public void InjectorsOfThisSamplerAndOfAnotherDeviceCannotBeMixed()
    {
        var method = new HS20MethodData(Config());
        // One entry holds two injections on vial 1: one on this sampler's line and one on another
        // device.
        var entry = new UCSequenceEntry(new UCInjectionInfo
        {
            Injectors = new IUCInjectorType[]
            {
                new UCInjectorType(new UCInjectionType("1", 10.0), Line1),
                new UCInjectorType(new UCInjectionType("1", 10.0), "OtherGC_Line1")
            }
        }, 1, 1);
        var other = new HS20SequenceData(Sequence(Entry(1, "1", 10.0, "OtherGC_Line1")), method, new Log());
        var mixed = new HS20SequenceData(Sequence(entry), method, new Log());

        // Mixing both devices in one entry is neither acceptable nor this sampler's.
        Assert.False(mixed.IsAllInjectLocationAcceptable());
        Assert.False(mixed.IsAllInjectLocationForThis());
        // An entry that only uses another device's injector is acceptable, but it does not belong
        // to this sampler.
        Assert.True(other.IsAllInjectLocationAcceptable());
        Assert.False(other.IsAllInjectLocationForThis());
    }
}
