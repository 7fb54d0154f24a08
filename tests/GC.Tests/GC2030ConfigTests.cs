/*
 * Tests the GC2030 configuration data: how it round-trips through XML and through the instrument's
 * own record, which rules its validation enforces, and how a module's type decides which settings
 * and limits apply. Every test builds a fresh config with Configured(), which changes a default
 * config and then calls UpdateMetaData. The test then edits settings and checks the result.
 * Failures and Collect turn a nested validation result into a flat list of leaf messages, so a
 * test can assert the exact failures. The collection attribute puts these tests in the same xUnit
 * collection as the gas flow tests, so the two classes never run in parallel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.GC2Def;
using Xunit;

// Part 102: the configuration of a GC2030 (units, injectors, detectors, flow lines, auto-injectors,
// headspace sampler) as the configuration data the host stores as XML.
[Collection("GC2030 configuration")]
public class GC2030ConfigTests
{
    // ---- a GC as the configuration UI or auto configuration leaves it ----

    private static GCZConfigData Configured()
    {
        // The config starts from its defaults, and each setting below is changed through its typed
        // Update method, so each value keeps its own ID.
        var config = new GCZConfigData();
        config.GCInfo.UnitType.UpdateByEnum(EGCZModel.GC2030);
        config.GCInfo.SerialNumber.UpdateByStringValue("C1234");

        var inj = config.Modules.GCInjs.Inj1;
        inj.LineNo.UpdateByEnum(ELineNo.Line1);
        inj.Name.UpdateByStringValue("SPL1");
        inj.UnitType.UpdateByEnum(Inj_ID.SPL);
        inj.Heater.Port.UpdateByEnum(HeaterPort.INJ1);
        inj.Heater.UnitType.UpdateByEnum(HeaterType.SPL);
        inj.Heater.MaxTemp.UpdateByDoubleValue(450.5);
        inj.InjFlowCtrl.FlowType.UpdateByEnum(FlowUnitType.AFC_PU);
        inj.InjFlowCtrl.FlowPort.UpdateByEnum(CARPort.Car1);

        var det = config.Modules.GCDets.Det1;
        det.LineNo.UpdateByEnum(ELineNo.Line1);
        det.Name.UpdateByStringValue("FID1");
        det.UnitType.UpdateByEnum(Det_ID.FID);
        det.Flow.APCType.UpdateByEnum(FlowUnitType.DAPC_FID);
        det.Flow.APCPort.UpdateByEnum(DetAPCNo.DetAPC1);

        var aoc = config.Modules.GCAutoSamplers.AOC20i;
        aoc.AOCInfo.UnitType.UpdateByEnum(EAOCType.AOC20i);
        aoc.LineNo.UpdateByEnum(ELineNo.Line1);
        aoc.SyringeCapacity.UpdateByEnum(AOCSyringeSize.uL10);

        // Only restrictor 2 of the divider AFT is given a length, and the instrument-record test
        // reads that 2.3 back.
        var aft = config.Modules.GCAFTs.AFT1;
        aft.LineNo.UpdateByEnum(ELineNo.Line1);
        aft.UnitType.UpdateByEnum(AFTType.Divider);
        aft.Restrictors.Restrictor2.Length.UpdateByDoubleValue(2.3);

        var relay = config.GCConfig.Relays.Relay2;
        // Unlike the other settings, relay triggers are set with a StringValue built from the
        // trigger's own ID and the enum name. They are read back with GetEnumValue<T>.
        relay.Trigger.Update(new StringValue(relay.Trigger.GetID(), ERelayOutTrigger.Run.ToString()));
        relay.Polarity.UpdateByEnum(RelayPolarity.Open_PtB);
        var input = config.GCConfig.Relays.Input1;
        input.Trigger.Update(new StringValue(input.Trigger.GetID(), ERelayInTrigger.Prep.ToString()));

        // The type tests call UpdateMetaData again after each unit-type change before they check
        // IsAvailable, so this call comes after all edits.
        config.UpdateMetaData();
        return config;
    }

    /// <summary>
    /// Returns an empty list for a passing result, so a test can assert both success and the exact
    /// failure messages with Equal.
    /// </summary>
    private static List<string> Failures(IValidationResult result)
    {
        var found = new List<string>();
        Collect(result, found);
        return found;
    }

    private static void Collect(IValidationResult result, List<string> found)
    {
        // A passing result adds nothing, even if it has members, so failures below a passing node
        // are never reported.
        if (result == null || result.GetResult())
        {
            return;
        }
        // A failed leaf, or a failed collection with no members, adds its own message. A failed
        // collection with members adds only its members' messages, found recursively, so the
        // parent's message is dropped.
        var collection = result as IValidationResultCollection;
        var members = collection != null ? collection.GetMemberResults() : null;
        if (members == null || members.Count == 0)
        {
            found.Add(result.GetMessage());
            return;
        }
        members.ForEach(one => Collect(one, found));
    }

    // ---- jobs ----

    [Fact]
    public void AConfigurationWrittenAsXmlIsReadBackAsTheSameConfiguration()
    {
        var config = Configured();
        // Round trip: IsAcceptable checks that the text is a configuration, GetXMLResolved parses
        // it into a value, and Update applies that value to the fresh config.
        string xml = config.GetXmlValue();

        var loaded = new GCZConfigData();
        Assert.True(loaded.IsAcceptable(xml));
        loaded.Update(loaded.GetXMLResolved(xml));

        // AreSame compares the whole value tree. The single asserts after it pin one enum, one
        // double, one string and one raw XML element.
        Assert.True(loaded.GetValue().AreSame(config.GetValue()));
        Assert.Equal(Inj_ID.SPL, loaded.Modules.GCInjs.Inj1.UnitType.GetEnumValue());
        Assert.Equal(450.5, loaded.Modules.GCInjs.Inj1.Heater.MaxTemp.GetDoubleValue());
        Assert.Equal("FID1", loaded.Modules.GCDets.Det1.Name.GetStringValue());
        // In the XML the auto-injector's line is stored as the enum name, in an element named
        // AOC20i_LineNo.
        Assert.Equal("Line1", XElement.Parse(xml).Descendants("AOC20i_LineNo").Single().Value);
        Assert.True(loaded.Validate().GetResult());
        Assert.True(loaded.CanStartRun());
    }

    [Fact]
    public void TheInstrumentsOwnRecordIsTakenInAndWrittenBackUnchanged()
    {
        // CreateNCBM3Config builds the instrument's record from the config, and UpDateByNCBM3data
        // fills another config from such a record.
        GCZConfig record = Configured().CreateNCBM3Config();

        var config = new GCZConfigData();
        config.UpDateByNCBM3data(record);

        Assert.Equal(EGCZModel.GC2030, config.GetGCmodel());
        Assert.Equal(Det_ID.FID, config.Modules.GCDets.Det1.UnitType.GetEnumValue());
        Assert.Equal(ELineNo.Line1, config.Modules.GCDets.Det1.LineNo.GetEnumValue());
        Assert.Equal(ELineNo.Line1, config.Modules.GCAutoSamplers.AOC20i.LineNo.GetEnumValue());
        Assert.Equal(450.5, config.Modules.GCInjs.Inj1.Heater.MaxTemp.GetDoubleValue());
        Assert.Equal(2.3, config.Modules.GCAFTs.AFT1.Restrictors.Restrictor2.Length.GetDoubleValue());
        Assert.Equal(ELineNo.Line1, config.Modules.GCAFTs.AFT1.GetLineNo());
        Assert.Equal(ERelayOutTrigger.Run, config.GCConfig.Relays.Relay2.Trigger.GetEnumValue<ERelayOutTrigger>());
        Assert.Equal(RelayPolarity.Open_PtB, config.GCConfig.Relays.Relay2.Polarity.GetEnumValue());
        Assert.Equal(ERelayInTrigger.Prep, config.GCConfig.Relays.Input1.Trigger.GetEnumValue<ERelayInTrigger>());
        Assert.Equal(1, config.Modules.NumberOfLines.GetIntValue());

        var again = new GCZConfigData();
        again.UpDateByNCBM3data(config.CreateNCBM3Config());
        // A second pass through the record must give the same value tree, so writing the record
        // and reading it back loses nothing.
        Assert.True(again.GetValue().AreSame(config.GetValue()));
    }

    // Both PRG switches on are written as AB | AC and read back as both on; one alone stays alone.
    [Fact]
    public void BothPRGRelaySwitchesSurviveTheInstrumentsRecord()
    {
        var config = Configured();
        config.GCConfig.Relays.EnablePRGAB.UpdateByBoolValue(true);
        config.GCConfig.Relays.EnablePRGAC.UpdateByBoolValue(true);
        var again = new GCZConfigData();
        again.UpDateByNCBM3data(config.CreateNCBM3Config());
        Assert.True(again.GCConfig.Relays.EnablePRGAB.GetBoolValue(), "EnablePRGAB");
        Assert.True(again.GCConfig.Relays.EnablePRGAC.GetBoolValue(), "EnablePRGAC");

        // The same target config is read a second time, which shows that reading a record clears a
        // flag set by an earlier read.
        config.GCConfig.Relays.EnablePRGAB.UpdateByBoolValue(false);
        again.UpDateByNCBM3data(config.CreateNCBM3Config());
        Assert.False(again.GCConfig.Relays.EnablePRGAB.GetBoolValue(), "EnablePRGAB alone");
        Assert.True(again.GCConfig.Relays.EnablePRGAC.GetBoolValue(), "EnablePRGAC alone");
    }

    // ---- rules the configuration validates ----

    [Fact]
    public void AModuleOnLine2IsRefusedWhileTheGCHasOneLine()
    {
        var config = Configured();
        config.Modules.GCInjs.Inj1.LineNo.UpdateByEnum(ELineNo.Line2);

        Assert.Equal(new List<string> { "Only line 1 can be set." }, Failures(config.Validate()));

        config.Modules.NumberOfLines.UpdateByIntValue(2);
        Assert.True(config.Validate().GetResult());
    }

    [Fact]
    public void AutoInjectorsAreCheckedAgainstTheLinesAndEachOther()
    {
        var config = Configured();
        var aocs = config.Modules.GCAutoSamplers;
        config.Modules.NumberOfLines.UpdateByIntValue(2);
        aocs.AOC20is.LineNo.UpdateByEnum(ELineNo.Line2);
        Assert.Equal(new List<string> { "The auto-injector settings are invalid." }, Failures(config.Validate()));

        aocs.AOC20is.LineNo.UpdateByEnum(ELineNo.NotInLine);
        aocs.AOC20dM.LineNo.UpdateByEnum(ELineNo.Line2);
        Assert.False(config.Validate().GetResult());

        aocs.AOC20dS.LineNo.UpdateByEnum(ELineNo.Line2);
        Assert.True(config.Validate().GetResult());

        config.Modules.NumberOfLines.UpdateByIntValue(1);
        Assert.Contains("The auto-injector settings are invalid.", Failures(config.Validate()));
    }

    private class HeadspaceSampler : IExtensionConfigDataHSS
    {
        public int GetLineNo() { return 1; }
        public EExtAPCPort GetVialAPC() { return EExtAPCPort.APC3; }
        public EExtAPCPort GetDryPurgeAPC() { return EExtAPCPort.APC4; }
        public bool IsNeedleCheckEnabled() { return true; }
        public double GetNeedleCheckPressureKpa() { return 50.0; }
        public EExtHSSTransferLineType GetTransferLineType() { return EExtHSSTransferLineType.Long; }
    }

    [Fact]
    public void AHeadspaceSamplerOnALineNeedsItsAPCsInUse()
    {
        var config = Configured();
        // Copies the sampler's answers into the ExtHSS settings of the config.
        config.UpdateExtHSSInfo(new HeadspaceSampler());

        var hss = config.Modules.GCAutoSamplers.ExtHSS;
        Assert.Equal(ELineNo.Line1, hss.GetLineNo());
        Assert.Equal(FlowPort_General.AUX_APC3, hss.VialAPC.GetEnumValue());
        Assert.Equal(FlowPort_General.AUX_APC4, hss.DryPurgeAPC.GetEnumValue());
        Assert.Equal(EHSSTransferLineType.Long, hss.TransferLineType.GetEnumValue());
        // IsUsingPort is true only for the sampler's own ports: the dry purge port AUX_APC4 is in
        // use, and AUX_APC5 is not.
        Assert.True(hss.IsUsingPort(FlowPort_General.AUX_APC4));
        Assert.False(hss.IsUsingPort(FlowPort_General.AUX_APC5));
        const string noAPC = "The APC unit used by the headspace sampler on this line is not installed.";
        // Neither APC flow is in use yet, so validation fails with the single message noAPC.
        Assert.Equal(new List<string> { noAPC }, Failures(config.Validate()));

        config.Modules.GCAPCs.APCFlow3.Use.UpdateByBoolValue(true);
        // Enabling APC flow 3 alone still gives the same single message. Only when APC flow 4 is
        // also in use does validation pass.
        Assert.Equal(new List<string> { noAPC }, Failures(config.Validate()));
        config.Modules.GCAPCs.APCFlow4.Use.UpdateByBoolValue(true);
        Assert.True(config.Validate().GetResult());

        string xml = config.GetXmlValue();
        var loaded = new GCZConfigData();
        loaded.Update(loaded.GetXMLResolved(xml));
        // The needle-check pressure of 50 kPa survives the XML round trip, and the reloaded config
        // still validates.
        Assert.Equal(50.0, loaded.Modules.GCAutoSamplers.ExtHSS.NeedleCheckPressure.GetDoubleValue());
        Assert.True(loaded.Validate().GetResult());
    }

    [Fact]
    public void XmlOfAnotherKindOrBrokenXmlFallsBackToTheDefaultConfiguration()
    {
        var config = Configured();

        // Well-formed XML with another root element is refused.
        Assert.False(config.IsAcceptable("<GCZMethod/>"));
        // Unreadable text resolves to the default value for a config built with the parameterless
        // constructor.
        Assert.True(config.GetXMLResolved("<GCZConfig><Broken").AreSame(config.GetDefault()));

        // A config built with the arguments false, true resolves unreadable text to its current
        // value instead. Here that value was copied from the configured one.
        var keepsCurrent = new GCZConfigData(false, true);
        keepsCurrent.Update(config.GetValue());
        Assert.True(keepsCurrent.GetXMLResolved("not xml").AreSame(config.GetValue()));
    }

    [Fact]
    public void TheInjectorTypeDecidesWhichSettingsApply()
    {
        var config = Configured();
        var inj = config.Modules.GCInjs.Inj1;
        // A split injector has neither a dual mode nor a pre-column heater.
        Assert.False(inj.InjDualMode.IsAvailable());
        Assert.False(inj.PreColumnHeater.IsAvailable());

        inj.UnitType.UpdateByEnum(Inj_ID.DINJ);
        inj.InjDualMode.UpdateByEnum(DualMode.SingleR);
        config.UpdateMetaData();
        inj = config.Modules.GCInjs.Inj1;
        Assert.True(inj.InjDualMode.IsAvailable());
        // A DINJ offers exactly Dual, SingleL and SingleR, in that order. SingleR enables only the
        // right column.
        Assert.Equal(new[] { DualMode.Dual, DualMode.SingleL, DualMode.SingleR }, inj.InjDualMode.GetEnumNamedValue().Keys.ToArray());
        Assert.Equal(DualMode.SingleR, inj.InjDualMode.GetEnumValue());
        Assert.False(inj.EnableLColumn());
        Assert.True(inj.EnableRColumn());

        inj.UnitType.UpdateByEnum(Inj_ID.PCUTINJ);
        config.UpdateMetaData();
        // PCUTINJ makes both the pre-column heater and the backflush auto-return time available.
        Assert.True(inj.PreColumnHeater.IsAvailable());
        Assert.True(inj.BackflushAutoReturnTime.IsAvailable());

        inj.UnitType.UpdateByEnum(Inj_ID.FLCN_ONLY);
        config.UpdateMetaData();
        // FLCN_ONLY hides the heater and the septum threshold.
        Assert.False(inj.Heater.IsAvailable());
        Assert.False(inj.SeptumUsedThreshold.IsAvailable());

        inj.UnitType.UpdateByEnum(Inj_ID.None);
        config.UpdateMetaData();
        // With the type None the injector is neither available nor in use.
        Assert.False(inj.IsAvailable());
        Assert.False(inj.IsUsing());
    }

    [Fact]
    public void AnInjectorHeaterMayReach520OnlyForAFlameDetectorType()
    {
        var config = Configured();
        var heater = config.Modules.GCInjs.Inj1.Heater;
        heater.MaxTemp.UpdateByDoubleValue(500.0);
        // 500 is refused while the heater type is SPL, and the configured 450.5 passed.
        Assert.False(config.Validate().GetResult());

        heater.UnitType.UpdateByEnum(HeaterType.FID);
        // With the heater type FID, 500 passes, but 520.05, just above 520, is refused again.
        Assert.True(config.Validate().GetResult());

        heater.MaxTemp.UpdateByDoubleValue(520.05);
        Assert.False(config.Validate().GetResult());
    }

    [Fact]
    public void TheDetectorTypeDecidesItsGasesAndFlowLimits()
    {
        var config = Configured();
        var det = config.Modules.GCDets.Det1;
        // FID defaults: makeup, H2 and air gases, a makeup flow of 24, an H2 flow of 32 on AFC_PU,
        // a 450 method maximum temperature and no ready check.
        Assert.True(det.HasMakeupGas() && det.HasH2() && det.HasAir());
        Assert.Equal(24.0, det.GetMakeupFlowDefaultValue());
        Assert.Equal(32.0, det.GetMethodH2FlowDefaultValue(FlowUnitType.AFC_PU));
        Assert.Equal(450.0, det.GetMethodMaxTemp());
        Assert.False(det.HasDetReadyCheck());

        det.UnitType.UpdateByEnum(Det_ID.FTD);
        // The FTD is given its matching APC type DAPC_FTD. It then reports a makeup flow of 27.5,
        // an H2 flow of 1.5 with a maximum of 30, and a ready check.
        det.Flow.APCType.UpdateByEnum(FlowUnitType.DAPC_FTD);
        config.UpdateMetaData();
        Assert.Equal(27.5, det.GetMakeupFlowDefaultValue());
        Assert.Equal(1.5, det.GetMethodH2FlowDefaultValue(FlowUnitType.AFC_PU));
        Assert.Equal(30.0, det.GetH2FlowMaxValue());
        Assert.True(det.HasDetReadyCheck());

        det.UnitType.UpdateByEnum(Det_ID.FPD);
        // For an FPD the interference filter becomes available and makeup gas goes away, with H2
        // at 75 and air at 65. The APC type is left at DAPC_FTD here.
        det.FPDFilter.UpdateByEnum(InterferenceFilter.S);
        config.UpdateMetaData();
        Assert.True(det.FPDFilter.IsAvailable());
        Assert.False(det.HasMakeupGas());
        Assert.Equal(75.0, det.GetMethodH2FlowDefaultValue(FlowUnitType.AFC_PU));
        Assert.Equal(65.0, det.GetAirFlowDefaultValue(FlowUnitType.AFC_PU));

        det.UnitType.UpdateByEnum(Det_ID.ECD);
        config.UpdateMetaData();
        Assert.True(det.HasECDGas() && det.ECDFrequency.IsAvailable());
        Assert.Equal(350.0, det.GetMethodMaxTemp());
        // ECDMaxTemp is one setting shared by the detectors. Setting it to High raises the ECD
        // limit from 350 to 400, and GetMethodMaxTemp reflects this without UpdateMetaData.
        config.Modules.GCDets.ECDMaxTemp.UpdateByEnum(ECDMaxTempSetting.High);
        Assert.Equal(400.0, det.GetMethodMaxTemp());

        det.Flow.APCType.UpdateByEnum(FlowUnitType.None);
        config.UpdateMetaData();
        // An APC type of None makes the detector unavailable but still allows a run. Setting the
        // type to None blocks the run, with no UpdateMetaData in between.
        Assert.False(det.IsAvailable());
        Assert.True(config.CanStartRun());
        det.UnitType.UpdateByEnum(Det_ID.None);
        Assert.False(config.CanStartRun());
    }

    [Fact]
    public void TheInjectorsVialAndVolumeRangeFollowsTheAutoInjectorOnItsLine()
    {
        var config = Configured();
        var aoc = config.Modules.GCAutoSamplers.AOC20i;
        aoc.RackType.UpdateByEnum(AOCTurretType.Long);

        GC2030VialVolumeData line1 = config.CreateVialVolumeData(ELineNo.Line1);
        Assert.Equal(new[] { 0.1, 8.0, 1.0, 0.1 }, new[] { line1.MinVolume.GetDoubleValue(), line1.MaxVolume.GetDoubleValue(), line1.DefaultVolume.GetDoubleValue(), line1.VolumeStep.GetDoubleValue() });
        Assert.Equal(6, line1.VialMax.GetIntValue());

        aoc.RackType.UpdateByEnum(AOCTurretType.Short);
        aoc.SyringeCapacity.UpdateByEnum(AOCSyringeSize.uL250);
        // CreateVialVolumeData is called again after the changes: a short rack allows 15 vials,
        // and the 250 uL syringe raises the maximum volume to 200.
        line1 = config.CreateVialVolumeData(ELineNo.Line1);
        Assert.Equal(15, line1.VialMax.GetIntValue());
        Assert.Equal(200.0, line1.MaxVolume.GetDoubleValue());

        Assert.Equal(1.0, config.GetVolumeInfo(ELineNo.Line2).GetDefault());
        Assert.NotNull(config.GetResources(GCZConfigData.IDENTIFER_SEC_INJECTOR));
        Assert.Null(config.GetResources("tertiary_injector"));
    }

    [Fact]
    public void HowTheGCIsReachedComesFromTheAutoConfigurationSettings()
    {
        var info = new GCZAutoConfigInfo();
        info.CommunicationType.UpdateByEnum(EGCCommunicationType.TCPIP);
        info.IPAddress.UpdateByStringValue("192.168.0.20");
        info.SerialNo.UpdateByStringValue("U9876");
        // TCPIP maps to HwEthernet, and USB maps to HwUSB.
        Assert.Equal(HWConnectType.HwEthernet, info.GetNCBMConnectionType());
        Assert.Equal("192.168.0.20", info.GetNCBMTaarget());

        var config = Configured();
        config.CommunicationSettings.UpdateBy(info);
        Assert.Equal("TCPIP", config.CreateConnectionInfo().Type);
        Assert.Equal("192.168.0.20", config.CreateConnectionInfo().Address);
        // Under TCPIP the connection port is the IP address itself.
        Assert.Equal("192.168.0.20", config.GetConnectionPort());

        info.CommunicationType.UpdateByEnum(EGCCommunicationType.USB);
        config.CommunicationSettings.UpdateBy(info);
        Assert.Equal(HWConnectType.HwUSB, info.GetNCBMConnectionType());
        // Under USB the connection address becomes the serial number.
        Assert.Equal("U9876", config.CreateConnectionInfo().Address);
    }
}
