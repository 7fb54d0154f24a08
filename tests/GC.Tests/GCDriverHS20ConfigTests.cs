/*
 * Tests the HS-20 configuration item set by driving HS20ConfigData, its batch and system-check
 * parts and related helper types directly. The tests compare written and re-read XML, collect
 * which rules fail for edited XML, and send settings to a demo HS20Ctrl and read them back into a
 * fresh object. WithElements, FailedIDs and Related build inputs and read results, and ConnectDemo
 * supplies a connected demo controller that each such test disposes in a finally block. The xUnit
 * collection attribute puts these tests in a named collection, and xUnit runs the tests of one
 * collection one after another, never in parallel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Xunit;

// The HS-20 configuration (part 125): its XML, its rules, and its exchange with the sampler through
// the HS-20 controller (HS20CtrlNET) in demo mode.
[Collection("GC NLog configuration")]
public class GCDriverHS20ConfigTests
{
    /// <summary>
    /// Takes name/value pairs, so an odd-length array throws IndexOutOfRangeException on i + 1, and
    /// Single throws unless the name matches exactly one descendant. For example, ("SampleLoop",
    /// "6000.1") replaces that element's text, and the edited tree is serialized again so the tests
    /// can feed it to GetXMLResolved.
    /// </summary>
    private static string WithElements(string xml, params string[] elementAndValue)
    {
        var root = System.Xml.Linq.XElement.Parse(xml);
        for (int i = 0; i < elementAndValue.Length; i += 2)
        {
            root.Descendants(elementAndValue[i]).Single().Value = elementAndValue[i + 1];
        }
        return root.ToString();
    }

    /// <summary>
    /// The cast throws InvalidCastException if the result is not a collection. It keeps the member
    /// order, so callers comparing against arrays also check the order in which rules are reported.
    /// </summary>
    private static string[] FailedIDs(IValidationResult result)
    {
        return ((IValidationResultCollection)result).GetMemberResults().Where(one => !one.GetResult()).Select(one => one.ID).ToArray();
    }

    /// <summary>
    /// With no arguments it gives an empty list, which the tests use as "no related settings
    /// given".
    /// </summary>
    private static List<IValueAbstruct> Related(params IValueAbstruct[] values)
    {
        return values.ToList();
    }

    // Connects a demo HS-20 of the model the auto configuration's demo settings choose, as the
    // driver's auto configuration does.
    private static HS20Ctrl ConnectDemo(HS20InstType model)
    {
        var autoConfig = new HS20AutoConfigInfo();
        autoConfig.SerialNo.UpdateByStringValue("HS20-DEMO");
        autoConfig.DemomodeConfig.IsDemoMode.UpdateByBoolValue(true);
        autoConfig.DemomodeConfig.ModelType.Update(model);
        autoConfig.DemomodeConfig.ValveType.Update(HS20ValveType.HighTemp);
        // The demo settings are written to XML and read into a second info, so the connection uses
        // only what survives that XML round trip.
        var info = new HS20AutoConfigInfo();
        info.UpdateByXML(autoConfig.GetXmlValue());

        var ctrl = new HS20Ctrl();
        // RegKey is never set here, so Connect receives whatever value the XML round trip leaves
        // in it.
        Assert.True(ctrl.Connect(info.SerialNo.GetStringValue(), info.RegKey.GetStringValue(), info.DemomodeConfig.CreateDataToSend()));
        return ctrl;
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsWrittenAsXmlAndReadBack()
    {
        // Changes several items across the main object, its batch part and its system-check part
        // so that the round trip covers nested sections as well as top-level ones.
        var config = new HS20ConfigData(true);
        config.SampleLoop.UpdateByDoubleValue(3.0);
        config.LineNo.UpdateByIntValue(2);
        config.VentAPC.Update(HS20APCPort.Apc2);
        config.DryPurgeAPC.Update(HS20APCPort.Apc5);
        config.PressThresholdType.Update(EThresholdType.Percent);
        config.PressThresholdPrecent.UpdateByIntValue(70);
        config.BatchConfig.GCReady.UpdateByBoolValue(false);
        config.BatchConfig.PressureProfileErrorAction.Update(HS20BatchTable.PressProfileFailedActions.Skip);
        config.SystemCheck.NeedleTimes.UpdateByIntValue(1234);

        string xml = config.GetXmlValue();
        var read = new HS20ConfigData(true);
        read.UpdateByXML(xml);

        // A freshly written document must be accepted by a new instance of the same type.
        Assert.True(read.IsAcceptable(xml));
        Assert.Equal(3.0, read.SampleLoop.GetDoubleValue());
        Assert.Equal(2, read.LineNo.GetIntValue());
        Assert.Equal(HS20APCPort.Apc2, read.VentAPC.GetEnumValue<HS20APCPort>());
        Assert.Equal(HS20APCPort.Apc5, read.DryPurgeAPC.GetEnumValue<HS20APCPort>());
        Assert.Equal(EThresholdType.Percent, read.PressThresholdType.GetEnumValue<EThresholdType>());
        Assert.Equal(70, read.PressThresholdPrecent.GetIntValue());
        Assert.False(read.BatchConfig.GCReady.GetBoolValue());
        Assert.Equal(HS20BatchTable.PressProfileFailedActions.Skip, read.BatchConfig.PressureProfileErrorAction.GetEnumValue<HS20BatchTable.PressProfileFailedActions>());
        Assert.Equal(1234, read.SystemCheck.NeedleTimes.GetIntValue());
        // Writing the re-read object yields the same string, so serialization is stable over one
        // round trip.
        Assert.Equal(xml, read.GetXmlValue());
    }

    [Fact]
    public void ConfigurationRulesAreValidated()
    {
        var config = new HS20ConfigData(true);
        // Breaks three rules in one document. Every other element keeps its default.
        string xml = WithElements(config.GetXmlValue(), "SampleLoop", "6000.1", "PressThresholdValue", "601", "LineNo", "3");

        // GetXMLResolved produces values for Validate to check without updating config, which is
        // why the argument-less Validate on the next line still passes on the defaults.
        IValidationResult result = config.Validate(config.GetXMLResolved(xml));

        Assert.True(config.Validate().GetResult());
        Assert.False(result.GetResult());
        // The expected IDs follow the order in which the result collection reports its members.
        Assert.Equal(new[] { "SampleLoop", "PressThresholdValue", "LineNo" }, FailedIDs(result));
    }

    [Fact]
    public void ConfigurationIsReadFromAndSentToTheHS20InDemoMode()
    {
        var ctrl = ConnectDemo(HS20InstType.Trap);
        try
        {
            // auto configuration reads what the sampler is
            var config = new HS20ConfigData(true);
            // Reading from the demo controller fills the identity items, giving the serial number
            // chosen in ConnectDemo and the fixed ROM text "DEMO".
            config.UpdateByHS20Ctrl(ctrl);
            Assert.Equal("HS20-DEMO", config.SerialNo.GetStringValue());
            Assert.Equal("DEMO", config.ROMVer.GetStringValue());
            Assert.Equal(HS20InstType.Trap, config.ModelType.GetEnumValue<HS20InstType>());
            Assert.Equal(HS20ValveType.HighTemp, config.ValveType.GetEnumValue<HS20ValveType>());
            Assert.True(config.IsDemoMode.GetBoolValue());
            Assert.True(config.CreateDemoConfigData().IsDemoMode);

            // the driver sends the user's settings and reads them back
            config.SampleLoop.UpdateByDoubleValue(3.0);
            config.AlarmOn.UpdateByBoolValue(true);
            config.PressThresholdValue.UpdateByIntValue(250);
            config.NeedleThresholdValue.UpdateByIntValue(150);
            var counters = config.SystemCheck;
            // Nine counter thresholds receive distinct values, from i = 0 → 100 to i = 8 → 900, so
            // a counter sent or read into the wrong slot changes the compared array.
            var thresholds = new[] { counters.OperationTimes, counters.LoadInject, counters.LoopTrap, counters.NeedleTimes, counters.LoopUnitTimes,
                                     counters.TrapUnitTimes, counters.SV1, counters.SV2, counters.SV3 };
            for (int i = 0; i < thresholds.Length; i++)
            {
                thresholds[i].UpdateByIntValue(100 * (i + 1));
            }
            config.SendByHS20Ctrl(ctrl);
            // A new object reads the values back, so they can only come from the controller and
            // not from the sending object.
            var read = new HS20ConfigData(true);
            read.UpdateByHS20Ctrl(ctrl);

            Assert.Equal(3.0, read.SampleLoop.GetDoubleValue());
            Assert.True(read.AlarmOn.GetBoolValue());
            Assert.Equal(250, read.PressThresholdValue.GetIntValue());
            Assert.Equal(150, read.NeedleThresholdValue.GetIntValue());
            var readCounters = read.SystemCheck;
            Assert.Equal(new[] { 100, 200, 300, 400, 500, 600, 700, 800, 900 },
                         new[] { readCounters.OperationTimes, readCounters.LoadInject, readCounters.LoopTrap, readCounters.NeedleTimes, readCounters.LoopUnitTimes,
                                 readCounters.TrapUnitTimes, readCounters.SV1, readCounters.SV2, readCounters.SV3 }.Select(one => one.GetIntValue()));
        }
        finally
        {
            // Disposing in finally releases the demo connection even when an assertion fails.
            ctrl.Dispose();
        }
    }

    // ---- rules, branches and error paths ----

    [Fact]
    public void TheLoopModelHasNoTrapItemsAndTheirCountersAreNotSent()
    {
        var ctrl = ConnectDemo(HS20InstType.Loop);
        try
        {
            var config = new HS20ConfigData(true);
            // DryPurgeAPC is set before reading from a Loop sampler. The asserts below show it
            // becomes unavailable yet still keeps Apc4.
            config.DryPurgeAPC.Update(HS20APCPort.Apc4);
            config.UpdateByHS20Ctrl(ctrl);
            config.SystemCheck.NeedleTimes.UpdateByIntValue(200);
            config.SystemCheck.TrapUnitTimes.UpdateByIntValue(300);
            config.SystemCheck.SV3.UpdateByIntValue(400);
            config.SendByHS20Ctrl(ctrl);
            var read = new HS20ConfigData(true);
            read.UpdateByHS20Ctrl(ctrl);

            Assert.False(config.DryPurgeAPC.IsAvailable());
            Assert.Equal(HS20APCPort.Apc4, config.DryPurgeAPC.GetEnumValue<HS20APCPort>());
            Assert.False(config.BatchConfig.TrapCoolingReady.IsAvailable());
            Assert.False(config.SystemCheck.LoopTrap.IsAvailable());
            // For the Loop model, NeedleTimes comes back as 200, but TrapUnitTimes and SV3 come
            // back as 0 although 300 and 400 were set, so those counters are not sent.
            Assert.Equal(new[] { 200, 0, 0 }, new[] { read.SystemCheck.NeedleTimes.GetIntValue(), read.SystemCheck.TrapUnitTimes.GetIntValue(), read.SystemCheck.SV3.GetIntValue() });
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void UnavailableItemsAreNotSentAndUnreadOnesKeepTheirValues()
    {
        var ctrl = ConnectDemo(HS20InstType.Trap);
        try
        {
            var config = new HS20ConfigData(true);
            config.ReadySignalPolarity.Update(SignalPolarity.Open);     // unavailable without the optional setting

            config.SendByHS20Ctrl(ctrl);
            var read = new HS20ConfigData(true);
            // Presetting 150 makes it visible whether a failed read overwrites the value.
            read.NeedleThresholdValue.UpdateByIntValue(150);

            // The Open value was set and sent, yet reading the unavailable item reports
            // InvalidType and leaves the default Close.
            Assert.Equal(EUpdateResult.InvalidType, read.ReadySignalPolarity.UpdateByHSCtrl(ctrl));
            Assert.Equal(SignalPolarity.Close, read.ReadySignalPolarity.GetEnumValue<SignalPolarity>());
            // An unconnected controller also gives InvalidType, and the using block disposes it.
            using (var notConnected = new HS20Ctrl())
            {
                Assert.Equal(EUpdateResult.InvalidType, read.NeedleThresholdValue.UpdateByHSCtrl(notConnected));
            }
            Assert.Equal(150, read.NeedleThresholdValue.GetIntValue());
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    [Fact]
    public void UnreadableXmlResolvesToTheDefaultAndOnlyTheOwnRootIsAccepted()
    {
        var config = new HS20ConfigData(true);
        config.SampleLoop.UpdateByDoubleValue(3.0);

        // The truncated XML resolves to defaults, so SampleLoop goes back to 10.0 instead of
        // keeping the 3.0 set just before.
        config.Update(config.GetXMLResolved("<HS20Config><SampleLoop>"));

        Assert.Equal(10.0, config.SampleLoop.GetDoubleValue());
        // A foreign root makes IsAcceptable return false. Malformed XML, however, throws
        // XmlException rather than returning false.
        Assert.False(config.IsAcceptable("<HS10Config/>"));
        Assert.Throws<XmlException>(() => config.IsAcceptable("<HS20Config>"));
    }

    [Fact]
    public void ThresholdTypeAndItsValueOrPercentFollowTheVentAPC()
    {
        var config = new HS20ConfigData(true);
        // Each document builds on the previous one. Percent without a vent APC fails the type.
        // Adding a vent makes only the percent of -1 fail, while the out-of-range value 601 is
        // ignored. Switching to Value makes 601 fail, and the percent is then ignored.
        string noVentPercent = WithElements(config.GetXmlValue(), "PressThresholdType", "Percent");
        string ventPercent = WithElements(noVentPercent, "VentAPC", "Apc1", "PressThresholdValue", "601", "PressThresholdPercent", "-1");
        string ventValue = WithElements(ventPercent, "PressThresholdType", "Value");

        Assert.Equal(new[] { "PressThresholdType" }, FailedIDs(config.Validate(config.GetXMLResolved(noVentPercent))));
        Assert.Equal(new[] { "PressThresholdPercent" }, FailedIDs(config.Validate(config.GetXMLResolved(ventPercent))));
        Assert.Equal(new[] { "PressThresholdValue" }, FailedIDs(config.Validate(config.GetXMLResolved(ventValue))));
        // With VENT_APC set to None, "Value" is the only threshold type offered.
        Assert.Equal(new[] { "Value" }, config.PressThresholdType.GetNamedValues(Related(new StringValue(HS20ConfigData.VENT_APC, "None"))).Select(one => one.GetValue()));
    }

    [Fact]
    public void NeedleCheckPressureIsCheckedOnlyWithAVentAPC()
    {
        var pressure = new HS20ConfigData(true).SystemCheck.NeedleCheckPressure;
        // A pressure of 971 breaks the limit whenever the check applies.
        var tooHigh = new DoubleValue(pressure.GetID(), 971);

        Assert.True(pressure.Validate(Related(new StringValue(HS20ConfigData.VENT_APC, "None")), tooHigh).GetResult());
        Assert.False(pressure.Validate(Related(new StringValue(HS20ConfigData.VENT_APC, "Apc3")), tooHigh).GetResult());
        // Having no related vent setting fails just as a real vent APC does, so only an explicit
        // None skips the check.
        Assert.False(pressure.Validate(Related(), tooHigh).GetResult());
    }

    [Fact]
    public void BatchSettingsBecomeTheBatchTable()
    {
        var batch = new HS20ConfigData(true).BatchConfig;
        batch.GCReady.UpdateByBoolValue(false);
        batch.SystemReadyExtendTime.UpdateByIntValue(45);
        batch.PressureProfileErrorAction.Update(HS20BatchTable.PressProfileFailedActions.Skip);
        batch.SkipTimesThreshold.UpdateByIntValue(7);
        batch.BarcodeErrorAction.Update(HS20BatchTable.BarcodeReadFailedActions.Skip);
        batch.VialCarryOutFailedAction.Update(HS20BatchTable.VialCarryOutFailedActions.Continue);

        // The batch table is built from the batch settings just changed.
        HS20BatchTable table = batch.CreateEmptyBatchTable();

        Assert.Equal(HS20BatchTable.CheckActions.NotCheck, table.ExecGCReadyCheck);
        Assert.Equal(HS20BatchTable.CheckActions.Check, table.ExecSystemReadyCheck);
        // The 45 set for system ready comes out as 2700 (45 × 60). The two times left untouched
        // both read 600.
        Assert.Equal(new ushort[] { 600, 2700, 600 }, new[] { table.GCReadyCheckExtendTime, table.HSSReadyCheckExtendTime, table.TrapReadyCheckExtendTime });
        Assert.Equal(HS20BatchTable.PressProfileFailedActions.Skip, table.ActPressProfileFailed);
        Assert.Equal(7, table.MaxVialSkipCount);
        // VialNotFound is not set in this test, yet the table holds Skip.
        Assert.Equal(HS20BatchTable.VialNotFoundActions.Skip, table.ActVialNotFound);
        Assert.Equal(HS20BatchTable.BarcodeReadFailedActions.Skip, table.ActBCRReadFailed);
        Assert.Equal(HS20BatchTable.VialCarryOutFailedActions.Continue, table.ActVialCarryOutFailed);
    }

    [Fact]
    public void DependentBatchItemsFollowTheirRelatedSettings()
    {
        // This string serves as the related-item ID that the dependent batch items look up, with
        // "TrapMode" or "LoopMode" as its value.
        string mode = "LoopOrTrap";
        var loopConfig = new HS20ConfigData(true);
        loopConfig.ModelType.Update(HS20InstType.Loop);
        var deviceBatch = new HS20BatchConfig("Batch", loopConfig, mode, true, false);
        var trapConfig = new HS20ConfigData(true);
        trapConfig.ModelType.Update(HS20InstType.Trap);
        var trapBatch = new HS20BatchConfig("Batch", trapConfig, mode, true, false);
        var skip = deviceBatch.SkipTimesThreshold;
        var extend = trapBatch.TrapReadyExtendTime;
        string trapReadyID = trapBatch.TrapCoolingReady.GetID();

        Assert.False(deviceBatch.TrapCoolingReady.IsAvailable());
        Assert.True(trapBatch.TrapCoolingReady.IsAvailable());
        // SkipTimesThreshold depends on the related ID at index 0. It is enabled only under
        // "Skip", and a 0 there passes under "Abort" but fails under "Skip".
        Assert.True(skip.IsEnabled(Related(new StringValue(skip.GetRelatedIDs()[0], "Skip"))));
        Assert.False(skip.IsEnabled(Related(new StringValue(skip.GetRelatedIDs()[0], "Abort"))));
        Assert.True(skip.Validate(Related(new StringValue(skip.GetRelatedIDs()[0], "Abort")), new IntValue(skip.GetID(), 0)).GetResult());
        Assert.False(skip.Validate(Related(new StringValue(skip.GetRelatedIDs()[0], "Skip")), new IntValue(skip.GetID(), 0)).GetResult());
        // TrapReadyExtendTime needs both TrapMode and TrapCoolingReady set to true. A true value
        // under the overlap-injection ID does not count, so related values are matched by ID.
        Assert.True(extend.IsEnabled(Related(new StringValue(mode, "TrapMode"), new BoolValue(trapReadyID, true))));
        Assert.False(extend.IsEnabled(Related(new StringValue(mode, "TrapMode"), new BoolValue(trapReadyID, false))));
        Assert.False(extend.IsEnabled(Related(new StringValue(mode, "LoopMode"), new BoolValue(trapReadyID, true))));
        Assert.False(extend.IsEnabled(Related(new StringValue(mode, "TrapMode"), new BoolValue(HS20ConfigData.ENABLE_OVERLAP_INJECTION, true))));
        Assert.False(trapBatch.TrapCoolingReady.IsEnabled(Related(new StringValue(mode, "LoopMode"))));
    }

    [Fact]
    public void APCPortsAreConvertedForTheGCAndFixedWithoutIt()
    {
        var config = new HS20ConfigData(true);
        config.VentAPC.Update(HS20APCPort.Apc7);
        var converter = new HS20APCNoConverter();
        var standAlone = new HS20ConfigData(false);

        // Vent Apc7 maps to the external APC7. The dry purge port, never set, maps to None.
        Assert.Equal(EExtAPCPort.APC7, config.GetVialAPC());
        Assert.Equal(EExtAPCPort.None, config.GetDryPurgeAPC());
        Assert.Equal(HS20APCPort.Apc18, converter.GetInternal(EExtAPCPort.APC18));
        Assert.Equal(HS20APCPort.None, converter.GetInternal(EExtAPCPort.None));
        // The unified range puts None first and the ports in ascending order, separated by ", ",
        // whatever order the list has.
        Assert.Equal("None, Apc2, Apc9", ConfigAPCPortData.CreateUnifiedRange(new List<HS20APCPort> { HS20APCPort.Apc9, HS20APCPort.Apc2, HS20APCPort.None }));
        // Built with false, the object offers only None through Apc3, hides VentAPC and lets
        // PressureUnit be edited. Built with true, PressureUnit is read-only.
        Assert.Equal("None, Apc1, Apc2, Apc3", standAlone.PossibleAPCRange.GetStringValue());
        Assert.False(standAlone.VentAPC.IsAvailable());
        Assert.True(config.PressureUnit.IsReadonly());
        Assert.False(standAlone.PressureUnit.IsReadonly());
    }

    [Fact]
    public void TheGCIsToldTheInjectorOnlyWhileTheSamplerIsUsed()
    {
        var config = new HS20ConfigData(true);
        config.LineNo.UpdateByIntValue(2);
        config.SampleLoop.UpdateByDoubleValue(3.0);
        // An empty AssociatedGC still yields exactly one injector and one module.
        config.AssociatedGC.UpdateByStringValue(string.Empty);

        GCInjectorInfo injector = config.GetInjectorInfo().Single();
        GCModuleInfo module = config.GetModulesInfo().Single();
        string error;
        // Both validations run before UsingHS is cleared. Vial 90, the maximum position, passes
        // and vial 91 fails.
        bool vial90 = config.CreateVolumeInfo(injector.InjectorTypeID).Validate(3.0, "90", out error);
        bool vial91 = config.CreateVolumeInfo(injector.InjectorTypeID).Validate(3.0, "91", out error);
        config.UsingHS.UpdateByBoolValue(false);

        Assert.Equal(EGCModuleLine.Line2, injector.Line);
        // The line number 2 appears both as EGCModuleLine.Line2 and as the suffix of the injector
        // type ID.
        Assert.Equal("CalvetixHS20_Line2", injector.InjectorTypeID);
        Assert.Equal(new[] { 1, 90, 1 }, new[] { injector.Position.MinPosition, injector.Position.MaxPosition, injector.Position.DefaultPosition });
        // The maximum volume equals the SampleLoop value of 3.0.
        Assert.Equal(3.0, injector.Volume.MaxVolume);
        Assert.True(module.IsMain);
        Assert.True(vial90);
        Assert.False(vial91);
        // Once UsingHS is false, the line number reads 0 and fresh calls return empty injector and
        // module lists.
        Assert.Equal(0, config.GetLineNo());
        Assert.Empty(config.GetInjectorInfo());
        Assert.Empty(config.GetModulesInfo());
    }

    [Fact]
    public void TemperatureRangesFollowTheValveAndTransferLine()
    {
        var config = new HS20ConfigData(true);
        // Both ranges are taken before the XML update and keep their old limits afterwards, while
        // new calls reflect HighTemp and Long.
        HS20ConfigRangeInfo middle = config.GetValveTempRange();
        HS20ConfigRangeInfo normalLine = config.GetTransferLineTempRange();
        config.UpdateByXML(WithElements(config.GetXmlValue(), "ValveType", "HighTemp", "TransferLine", "Long"));

        // The default valve range is 0 to 220 with a default of 25, and HighTemp raises it to 150
        // to 300 with a default of 150.
        Assert.Equal(new[] { 0.0, 220, 25 }, new[] { middle.Min, middle.Max, middle.DefaultValue });
        Assert.Equal(new[] { 150.0, 300, 150 }, new[] { config.GetValveTempRange().Min, config.GetValveTempRange().Max, config.GetValveTempRange().DefaultValue });
        // The default transfer line allows up to 350, and Long lowers the maximum to 200.
        Assert.Equal(350, normalLine.Max);
        Assert.Equal(200, config.GetTransferLineTempRange().Max);
        Assert.Equal(1, middle.DecimalPlaces);
        // The range has one decimal place and cannot be used as an integer.
        Assert.False(middle.CanUseAsInt());
        Assert.Equal(EExtHSSTransferLineType.Long, config.GetTransferLineType());
    }

    [Fact]
    public void PressuresAreShownAndCheckedInTheChosenUnit()
    {
        // The pressure is held in kPa with limits 0 to 970. The related PRESSURE_UNIT value
        // chooses the unit used for display and checks.
        var pressure = new PressureData("Press", "Pressure", 100, "kPa", 0, 970, 0.1, true, false);
        var psi = Related(new StringValue(HS20ConfigData.PRESSURE_UNIT, "Psi"));
        var bar = Related(new StringValue(HS20ConfigData.PRESSURE_UNIT, "Bar"));

        Assert.Equal("psi", pressure.GetUnit(psi));
        Assert.Equal("bar", pressure.GetUnit(bar));
        // An empty related list falls back to kPa.
        Assert.Equal("kPa", pressure.GetUnit(Related()));
        // 970 kPa is about 140.7 psi, but the psi maximum is 140.0, so 140.5 is rejected while
        // 139.9 is accepted.
        Assert.Equal(140.0, pressure.GetMax(psi));
        Assert.True(pressure.ValidateByConvertedValue(psi, new DoubleValue("Press", 139.9)).GetResult());
        Assert.False(pressure.ValidateByConvertedValue(psi, new DoubleValue("Press", 140.5)).GetResult());
        // 10.25 lies inside the psi range yet fails, unlike 139.9, which has one decimal place.
        Assert.False(pressure.ValidateByConvertedValue(psi, new DoubleValue("Press", 10.25)).GetResult());
        // 10 psi is about 68.95 kPa and converts to 68.9, while 250 kPa shows as 2.5 bar.
        Assert.Equal(68.9, pressure.GetInternalValue(psi, new DoubleValue("Press", 10)).GetValue(), 6);
        Assert.Equal(2.5, pressure.GetDisplayValue(bar, new DoubleValue("Press", 250)).GetValue(), 6);
        // A unit name outside the known set throws ArgumentException instead of falling back to
        // kPa.
        Assert.Throws<ArgumentException>(() => pressure.GetUnit(Related(new StringValue(HS20ConfigData.PRESSURE_UNIT, "MPa"))));
    }

    [Fact]
    public void EnumTextsNameThePortsAndUnits()
    {
        // The resources are loaded from the assembly that holds HS20ConfigData. Get takes an enum
        // type name and a member name and returns the display text, so Apc12 shows as "APC12".
        var provider = new ConfigEnumResourceProvider(
            new System.Resources.ResourceManager("Calvetix.GCDriver.HS20Config.ConfigResource", typeof(HS20ConfigData).Assembly));

        Assert.Equal("APC12", provider.Get("HS20APCPort", "Apc12"));
        Assert.Equal("psi", provider.Get("EPressureUnit", "Psi"));
        Assert.Equal("Torr", provider.Get("EPressureUnit", "Torr"));
        Assert.Equal("Long", provider.Get("HS20TransferType", "Long"));
    }
}
