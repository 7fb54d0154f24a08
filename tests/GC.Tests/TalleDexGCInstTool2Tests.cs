using System;
using System.Diagnostics;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.GCInstTool2;
using Xunit;

// Part 008: the GC2030 instrument tool. The GC2030 parts create it and call it through
// IGCInstTool2 (105 for the BID discharged-gas pressure, 110 for the reference gas panel);
// the codes they pass are GC2Def's (006) injector, flow unit, detector and heater types.
public class TalleDexGCInstTool2Tests
{
    static IGCInstTool2 Tool()
    {
        return new GCInstTool2030();
    }

    // Runs a call whose unknown-code branch raises Trace.Assert, with the listeners held back.
    static void Quiet(Action call)
    {
        var saved = new TraceListener[Trace.Listeners.Count];
        Trace.Listeners.CopyTo(saved, 0);
        Trace.Listeners.Clear();
        try { call(); }
        finally { Trace.Listeners.AddRange(saved); }
    }

    // Job (105): a BID's discharged-gas flow gives the pressure the gas flow panel shows.
    [Fact]
    public void DischargedGasFlowGivesItsPressureOnBothSidesOfTheBreakpoint()
    {
        IGCInstTool2 tool = Tool();
        Assert.Equal(10.0f, tool.CalcDischargedGasPressure(36.33f), 4);
        Assert.Equal(26.9780f, tool.CalcDischargedGasPressure(100f), 3);
        Assert.Equal(20.0f, tool.CalcDischargedGasPressure(72.66f), 4);
        Assert.Equal(0.0f, tool.CalcDischargedGasPressure(-1f));
        Assert.Equal(0.0f, tool.CalcDischargedGasPressure(float.NaN));
    }

    // Job (110): the reference gas group of the injection panel shows for an SINJ or a
    // flow-control-only port on a detector AFC (NGRB1), and for nothing else.
    [Fact]
    public void ReferenceGasIsOfferedOnlyForSinjOrFlowOnlyPortOnDetectorAfc()
    {
        var tool = new GCInstTool2030();
        Assert.True(tool.IsExistRefGasOnInj((short)Inj_ID.SINJ, (short)FlowUnitType.DAFC));
        Assert.True(tool.IsExistRefGasOnInj((short)Inj_ID.FLCN_ONLY, (short)FlowUnitType.DAFC));
        Assert.False(tool.IsExistRefGasOnInj((short)Inj_ID.SPL, (short)FlowUnitType.DAFC));
        Assert.False(tool.IsExistRefGasOnInj((short)Inj_ID.FLCN_ONLY, (short)FlowUnitType.AFC_PU));
    }

    // Job: the configuration names of a GC2030 with an auto injector, a headspace sampler,
    // an SPL on AFC, an FID and its heater, read from the part's resources.
    [Fact]
    public void ConfigurationItemsGetTheirNamesFromTheResources()
    {
        IGCInstTool2 tool = Tool();
        string s = null;
        tool.GetGCName(ref s, 0); Assert.Equal("GC-2030", s);
        Assert.Equal((short)Unit_ID.GCZ, tool.DeviceID);
        tool.GetAutoInjectorTypeName(ref s, (short)Unit_ID.AOC20i); Assert.Equal("Auto Injector", s);
        tool.GetAutoInjectorTypeName(ref s, (short)Unit_ID.HSS_CalvetixHS20); Assert.Equal("HS20", s);
        tool.GetInjectionPortTypeName(ref s, (short)Inj_ID.FLCN_ONLY); Assert.Equal("Flow Control Only", s);
        tool.GetFlowUnitName(ref s, (short)FlowUnitType.AFC_PU); Assert.Equal("AFC (Purge)", s);
        tool.GetDetectorTypeName(ref s, (short)Det_ID.TCD_L, 0, 0); Assert.Equal("TCD XL", s);
        tool.GetHeaterPortName(ref s, (short)HeaterPort.SatelliteOven); Assert.Equal("Satellite Oven", s);
        tool.GetHeaterUnitTypeName(ref s, (short)HeaterType.PECD); Assert.Equal("PECD", s);
        tool.GetAFTTypeName(ref s, (short)AFTType.BackFlash); Assert.Equal("AFT (Backflush)", s);
        tool.GetAFTSwitchingDetector(ref s, (short)DetNo.Det2); Assert.Equal("2nd Detector", s);
        tool.GetCarrierGasName(ref s, (short)CarGasType.N2); Assert.Equal("N2/Air", s);
        tool.GetGasPressUnitName(ref s, (short)PressUnit.psi); Assert.Equal("psi", s);
        tool.GetModeName(ref s, (short)DualMode.SingleR); Assert.Equal("Single (R)", s);
        tool.GetInterferenceFilterName(ref s, (short)InterferenceFilter.Sn); Assert.Equal("Sn", s);
        Assert.Equal("Sub", tool.GetInjModeStringForSINJ((short)SPLMode.Direct));
    }

    // Job: an HS status code from the sampler becomes its text and the text its code again.
    [Fact]
    public void HeadspaceStatusCodeAndTextRoundTrip()
    {
        IGCInstTool2 tool = Tool();
        string text;
        tool.GetHSStausString(out text, 16, (short)HSResource.HSType.HS20);
        Assert.Equal("Injecting", text);
        Assert.Equal(16, tool.GetHSStatusID(text, (short)HSResource.HSType.HS20));
        tool.GetHSStausString(out text, int.MinValue, (short)HSResource.HSType.HS10);
        Assert.Equal("Error", text);
        tool.GetHSStausString(out text, 99, (short)HSResource.HSType.TMHS);
        Assert.Equal("Not Connected", text);
    }

    // Job: the primary pressure range shown in the chosen pressure unit.
    [Fact]
    public void PrimaryPressureRangeIsShownInTheChosenUnit()
    {
        IGCInstTool2 tool = Tool();
        string s = null;
        tool.GetPrimaryPressString(ref s, (short)PrimaryPressure.e400, (short)PressUnit.kPa);
        Assert.Equal(String.Format("{0:F1}-{1:F1}", 300.0, 500.0), s);
        tool.GetPrimaryPressString(ref s, (short)PrimaryPressure.e600, (short)PressUnit.bar);
        Assert.Equal(String.Format("{0:F2}-{1:F2}", 5.0, 9.0), s);
        tool.GetPrimaryPressString(ref s, (short)PrimaryPressure.e980, (short)PressUnit.psi);
        Assert.Equal(String.Format("{0:F1}-{1:F1}", 900 / 6.894999980926514, 980 / 6.894999980926514), s);
        tool.GetPrimaryPressString(ref s, 7, (short)PressUnit.kPa);
        Assert.Equal(String.Format("{0:F1}-{1:F1}", 0.0, 0.0), s);
    }

    // Job: a date travels to the instrument as 16 hex digits of its FILETIME and back as a date.
    [Fact]
    public void DateEncodesToFiletimeHexAndDecodesToTheSameDay()
    {
        IGCInstTool2 tool = Tool();
        string date = new DateTime(2024, 3, 15, 10, 30, 0).ToString();
        string hex, back;
        tool.EncodeDateTime(ref date, out hex);
        Assert.Matches("^[0-9A-F]{16}$", hex);
        Assert.Equal(new DateTime(2024, 3, 15, 10, 30, 0).ToFileTime(), BitConverter.ToInt64(ToBytes(hex), 0));
        tool.DecodeDateTime(ref hex, out back);
        Assert.Equal(new DateTime(2024, 3, 15).ToString("d"), back);
    }

    static byte[] ToBytes(string hex)
    {
        var b = new byte[hex.Length / 2];
        for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
        return b;
    }

    // Job: a detector filter time constant for the combo box.
    [Fact]
    public void FilterTimeConstantIsShownWithItsUnit()
    {
        IGCInstTool2 tool = Tool();
        Assert.Equal("1000 ms", tool.GetFilterTimeConstString((short)CutOffFreq.T1s, 1));
        Assert.Equal("4", tool.GetFilterTimeConstString((short)CutOffFreq.T4msec, 0));
        Assert.Equal("Auto", tool.GetFilterTimeConstString((short)CutOffFreq.Auto, 1));
        Assert.Equal("37 ms", tool.GetFilterTimeConstString(37, 5));
    }

    // Job: which carrier fields of the injection panel can be edited, by injector, unit,
    // split mode and control mode.
    [Fact]
    public void InjectionPanelFieldsFollowInjectorUnitSplitModeAndControl()
    {
        IGCInstTool2 tool = Tool();
        short spl = (short)Inj_ID.SPL, direct = (short)SPLMode.Direct, split = (short)SPLMode.Split;
        short press = (short)CARCtrlMode.Press, flow = (short)CARCtrlMode.Flow, afc = (short)FlowUnitType.AFC_PU;
        // SPL in direct mode: pressure, column and velocity locked under pressure control,
        // total flow locked under the other controls, split ratio always locked.
        Assert.False(tool.IsEnableInjPress(spl, afc, direct, press));
        Assert.True(tool.IsEnableInjPress(spl, afc, split, press));
        Assert.False(tool.IsEnableInjColm(spl, afc, direct, press));
        Assert.False(tool.IsEnableInjLinear(spl, afc, direct, press));
        Assert.False(tool.IsEnableInjTotalFlow(spl, afc, direct, flow));
        Assert.True(tool.IsEnableInjTotalFlow(spl, afc, direct, press));
        Assert.False(tool.IsEnableInjSplitRatio(spl, afc, direct, press));
        Assert.True(tool.IsEnableInjSplitRatio(spl, afc, split, press));
    }

    // Rule: OCI and WBI lock pressure-type fields under pressure control and total flow under the
    // others; SINJ locks all but the column; DINJ, not listed, keeps everything.
    [Fact]
    public void InjectorTypesWithoutSplitFollowTheirOwnLocks()
    {
        IGCInstTool2 tool = Tool();
        short press = (short)CARCtrlMode.Press, vel = (short)CARCtrlMode.LinerVel, unit = (short)FlowUnitType.AFC_WBI;
        Assert.False(tool.IsEnableInjPress((short)Inj_ID.OCI, unit, 0, press));
        Assert.True(tool.IsEnableInjPress((short)Inj_ID.WBI, unit, 0, vel));
        Assert.False(tool.IsEnableInjTotalFlow((short)Inj_ID.WBI, unit, 0, vel));
        Assert.False(tool.IsEnableInjSplitRatio((short)Inj_ID.WBI, unit, 0, vel));
        Assert.False(tool.IsEnableInjPress((short)Inj_ID.SINJ, unit, 0, vel));
        Assert.False(tool.IsEnableInjLinear((short)Inj_ID.SINJ, unit, 0, vel));
        Assert.False(tool.IsEnableInjTotalFlow((short)Inj_ID.SINJ, unit, 0, vel));
        Assert.True(tool.IsEnableInjColm((short)Inj_ID.SINJ, unit, 0, vel));
        Assert.True(tool.IsEnableInjPress((short)Inj_ID.DINJ, unit, 0, press));
    }

    // Rule: a flow-control-only port follows the rule of its flow unit: AFC as SPL, WBI AFC as
    // WBI, the precut AFC always open, a detector AFC open only for the column field, anything
    // else locked; the split ratio opens only on AFC or precut AFC.
    [Fact]
    public void FlowOnlyPortFollowsItsFlowUnit()
    {
        IGCInstTool2 tool = Tool();
        short car = (short)Inj_ID.FLCN_ONLY, direct = (short)SPLMode.Direct, press = (short)CARCtrlMode.Press;
        Assert.False(tool.IsEnableInjPress(car, (short)FlowUnitType.AFC_PU, direct, press));
        Assert.False(tool.IsEnableInjLinear(car, (short)FlowUnitType.AFC_WBI, 0, press));
        Assert.True(tool.IsEnableInjTotalFlow(car, (short)FlowUnitType.AFC_PrecutInj, direct, 0));
        Assert.False(tool.IsEnableInjPress(car, (short)FlowUnitType.DAFC, 0, 0));
        Assert.True(tool.IsEnableInjColm(car, (short)FlowUnitType.DAFC, 0, 0));
        Assert.False(tool.IsEnableInjColm(car, (short)FlowUnitType.DAMC, 0, 0));
        Assert.True(tool.IsEnableInjSplitRatio(car, (short)FlowUnitType.AFC_PrecutInj, direct, 0));
        Assert.False(tool.IsEnableInjSplitRatio(car, (short)FlowUnitType.AFC_PU, direct, 0));
        Assert.False(tool.IsEnableInjSplitRatio(car, (short)FlowUnitType.DAFC, 0, 0));
        Assert.False(tool.IsEnableInjSplitRatio((short)Inj_ID.OTHER, (short)FlowUnitType.AFC_PU, 0, 0));
    }

    // Rule: split mode, sampling time, split ratio, purge and the injection mode item by
    // injector and flow unit.
    [Fact]
    public void InjectorItemsExistByInjectorAndFlowUnit()
    {
        IGCInstTool2 tool = Tool();
        short afc = (short)FlowUnitType.AFC_PU, none = (short)FlowUnitType.None;
        Assert.True(tool.IsExistSplitMode((short)Inj_ID.PTV, afc));
        Assert.False(tool.IsExistSplitMode((short)Inj_ID.PTV, none));
        Assert.True(tool.IsExistSamplingTimeOnFlowUnit((short)Inj_ID.FLCN_ONLY, afc));
        Assert.False(tool.IsExistSamplingTimeOnFlowUnit((short)Inj_ID.FLCN_ONLY, (short)FlowUnitType.AFC_PrecutInj));
        Assert.True(tool.IsExistSplitRatio((short)Inj_ID.PCUTINJ, none));
        Assert.True(tool.IsExistSplitRatio((short)Inj_ID.FLCN_ONLY, (short)FlowUnitType.AFC_PrecutInj));
        Assert.False(tool.IsExistSplitRatio((short)Inj_ID.OCI, afc));
        Assert.True(tool.IsExistPurgeFlowOnFlowUnit((short)Inj_ID.SPL, (short)FlowUnitType.AFC_WBI, 0, 0));
        Assert.False(tool.IsExistPurgeOnFlowUnit((short)Inj_ID.DINJ, afc));
        Assert.False(tool.IsExistPurgeOnFlowUnit((short)Inj_ID.SPL, (short)FlowUnitType.DAFC));
        Assert.True(tool.IsExistModeOnInjType((short)Inj_ID.FLCN_ONLY, (short)FlowUnitType.DAFC));
        Assert.False(tool.IsExistModeOnInjType((short)Inj_ID.FLCN_ONLY, afc));
        Assert.True(tool.IsExistDualColumn((short)Inj_ID.DINJ, none));
        Assert.True(tool.IsExistDualColumn((short)Inj_ID.SPL, (short)FlowUnitType.DAFC));
        Assert.True(tool.IsExistPressureControlOnFlowUnit(afc) && !tool.IsExistPressureControlOnFlowUnit((short)FlowUnitType.DAMC));
        Assert.True(tool.IsExistFlowControlOnFlowUnit((short)FlowUnitType.DAMC));
    }

    // Rule: advanced settings, high-pressure injection, gas saver and splitter hold.
    [Fact]
    public void AdvancedInjectionSettingsNeedTheRightUnitAndMode()
    {
        IGCInstTool2 tool = Tool();
        short afc = (short)FlowUnitType.AFC_PU, wbi = (short)FlowUnitType.AFC_WBI;
        Assert.True(tool.IsExistINJAdvancedOnInjPort((short)Inj_ID.PTV, (short)FlowUnitType.None, 0));
        Assert.True(tool.IsExistINJAdvancedOnInjPort((short)Inj_ID.OCI, wbi, 2));
        Assert.False(tool.IsExistINJAdvancedOnInjPort((short)Inj_ID.WBI, wbi, 1));
        Assert.True(tool.IsExistINJAdvancedOnInjPort((short)Inj_ID.FLCN_ONLY, (short)FlowUnitType.AFC_PrecutInj, 0));
        Assert.False(tool.IsExistINJAdvancedOnInjPort((short)Inj_ID.FLCN_ONLY, wbi, 2));
        Assert.True(tool.IsExistHighPressInjOnInjPort((short)Inj_ID.OTHER, afc));
        Assert.False(tool.IsExistHighPressInjOnInjPort((short)Inj_ID.SPL, wbi));
        Assert.True(tool.IsExistCarrierGasSaverOnInjPort(0, afc, (short)SPLMode.Splitless));
        Assert.False(tool.IsExistCarrierGasSaverOnInjPort(0, afc, (short)SPLMode.Direct));
        Assert.True(tool.IsExistSplitterHoldOnInjPort(0, (short)FlowUnitType.AFC_PrecutInj, (short)SPLMode.Split));
        Assert.False(tool.IsExistSplitterHoldOnInjPort(0, afc, (short)SPLMode.Splitless));
    }

    // Rule: makeup, H2 and air by detector and detector flow unit; a TCD L takes makeup only on
    // a detector MFC, while its makeup program does not check that.
    [Fact]
    public void DetectorGasesDependOnDetectorAndFlowUnit()
    {
        IGCInstTool2 tool = Tool();
        short dafc = (short)FlowUnitType.DAFC, damc = (short)FlowUnitType.DAMC;
        Assert.True(tool.IsExistMakeupOnDetector((short)Det_ID.FID, dafc, 1));
        Assert.False(tool.IsExistMakeupOnDetector((short)Det_ID.FPD, dafc, 1));
        Assert.False(tool.IsExistMakeupOnDetector((short)Det_ID.FID, (short)FlowUnitType.DAPC_BID, 1));
        Assert.False(tool.IsExistMakeupOnDetector((short)Det_ID.TCD_L, dafc, 1));
        Assert.True(tool.IsExistMakeupOnDetector((short)Det_ID.TCD_L, damc, 1));
        Assert.True(tool.IsExistMakeupPgmOnDetector((short)Det_ID.TCD_L, dafc, 1));
        Assert.False(tool.IsExistMakeupPgmOnDetector((short)Det_ID.None, dafc, 1));
        Assert.True(tool.IsExistH2OnDetector((short)Det_ID.FTD, dafc, 0));
        Assert.False(tool.IsExistH2OnDetector((short)Det_ID.FTD, (short)FlowUnitType.None, 0));
        Assert.False(tool.IsExistAirPgmOnDetector((short)Det_ID.ECD, dafc, 0));
        Assert.True(tool.IsExistAirOnDetector((short)Det_ID.FPD, dafc, 0) && tool.IsExistH2PgmOnDetector((short)Det_ID.FID, dafc, 0));
        Assert.True(tool.IsExistDischargedGasOnDetector((short)Det_ID.BID, (short)FlowUnitType.DAPC_BID));
        Assert.False(tool.IsExistDischargedGasPgmOnDetector((short)Det_ID.BID, dafc));
        Assert.True(tool.IsExistRefGasOnDet((short)Det_ID.TCD_L, damc));
        Assert.False(tool.IsExistRefGasOnDet((short)Det_ID.TCD_S, damc));
    }

    // Rule: detector items by detector type (and heater unit): flame, preheater, current,
    // voltage, FPD filter, TCD preamp and the ECD reference-gas pairing of detector and heater.
    [Fact]
    public void DetectorItemsDependOnDetectorAndHeaterUnit()
    {
        IGCInstTool2 tool = Tool();
        Assert.True(tool.IsExistFlameOnDetector((short)Det_ID.FID));
        Assert.False(tool.IsExistFlameOnDetector((short)Det_ID.AD_V));
        Assert.True(tool.IsExistPreheaterOnDetector((short)Det_ID.TCD_S, (short)HeaterType.None));
        Assert.True(tool.IsExistPreheaterOnDetector((short)Det_ID.TCD_L, (short)HeaterType.TCD_PACKED_WITH_PRE));
        Assert.False(tool.IsExistPreheaterOnDetector((short)Det_ID.TCD_L, (short)HeaterType.TCD_PACKED_NON_PRE));
        Assert.True(tool.IsExistCurrentOnDetector((short)Det_ID.ECD));
        Assert.False(tool.IsExistCurrentOnDetector((short)Det_ID.FID));
        Assert.True(tool.IsExistVoltageOnDetector((short)Det_ID.FTD) && tool.IsExistPowerControllerOnDetector((short)Det_ID.FTD));
        Assert.True(tool.IsExistInterferenceFilterOnDetector((short)Det_ID.FPD, (short)HeaterType.PFPD));
        Assert.False(tool.IsExistInterferenceFilterOnDetector((short)Det_ID.FPD, (short)HeaterType.FID));
        Assert.True(tool.IsExistTCDPreampOnDetector((short)Det_ID.TCD_L));
        Assert.True(tool.IsMakeupGasAsECDGas((short)Det_ID.ECD, (short)HeaterType.ECD));
        Assert.True(tool.IsMakeupGasAsECDGas((short)Det_ID.ECD_EX, (short)HeaterType.ECD90));
        Assert.False(tool.IsMakeupGasAsECDGas((short)Det_ID.ECD, (short)HeaterType.ECD90));
        Assert.True(tool.IsExistSingleMode_L((short)DualMode.Dual));
        Assert.False(tool.IsExistSingleMode_R((short)DualMode.SingleL));
    }

    // Rule: the carrier gas controller of an injector is in use only for a flow-only port with
    // no heater and a flow unit; a heater exists unless it is None.
    [Fact]
    public void CarrierGasControllerAndHeaterUse()
    {
        IGCInstTool2 tool = Tool();
        short car = (short)Inj_ID.FLCN_ONLY, noHeater = (short)HeaterType.None, afc = (short)FlowUnitType.AFC_PU;
        Assert.True(tool.IsUsedCarrierGasContollerOnInj(car, noHeater, afc));
        Assert.False(tool.IsUsedCarrierGasContollerOnInj(car, (short)HeaterType.SPL, afc));
        Assert.False(tool.IsUsedCarrierGasContollerOnInj(car, noHeater, (short)FlowUnitType.None));
        Assert.False(tool.IsUsedCarrierGasContollerOnInj((short)Inj_ID.SPL, noHeater, afc));
        Assert.False(tool.IsExistHeaterOnInj(noHeater));
        Assert.True(tool.IsExistheaterOnDetector(0, (short)HeaterType.FID));
        Assert.True(tool.IsExistPreCutInj((short)Inj_ID.PCUTINJ));
    }

    // Rule: the temperature program exists on INJ2 and AUX5 unless the injector is SPL or WBI,
    // and on an added heater only at the satellite oven.
    [Fact]
    public void TemperatureProgramExistsOnlyOnItsPorts()
    {
        IGCInstTool2 tool = Tool();
        Assert.True(tool.IsExistTempPgmOnInjPort(0, (short)HeaterPort.AUX5, (short)Inj_ID.PTV));
        Assert.False(tool.IsExistTempPgmOnInjPort(0, (short)HeaterPort.INJ2, (short)Inj_ID.WBI));
        Assert.False(tool.IsExistTempPgmOnInjPort(0, (short)HeaterPort.INJ1, (short)Inj_ID.PTV));
        Assert.True(tool.IsExistTempPgmOnAddHeater(0, (short)HeaterPort.SatelliteOven, 0));
        Assert.False(tool.IsExistTempPgmOnAddHeater(0, (short)HeaterPort.AUX3, 0));
    }

    // Rule: port and slot names: APC ports 1-18 fall in six slots A-C, flow slots run 1-8,
    // port numbers below 1 give no name; line 2 channels follow line 1's four.
    [Fact]
    public void PortSlotAndChannelNumbering()
    {
        IGCInstTool2 tool = Tool();
        string s = null;
        tool.GetAPCSlotName(ref s, 8); Assert.Equal("SLOT3B", s);
        tool.GetAPCSlotName(ref s, 18); Assert.Equal("SLOT6C", s);
        tool.GetAPCSlotName(ref s, 19); Assert.Equal("", s);
        tool.GetFlowSlotName(ref s, 9); Assert.Equal("", s);
        tool.GetDetectorAPCPortName(ref s, 0); Assert.Equal("", s);
        tool.GetFlowPortName(ref s, 2); Assert.Equal("CAR2", s);
        Assert.Equal((short)7, tool.LineChToCh(2, 3));
        Assert.Equal((short)0, tool.LineChToCh(2, 4));
        Assert.Equal((short)3, tool.GetDetectorChannelMax(2));
        Assert.Equal((short)0, tool.GetDetectorChannelMax(3));
    }

    // Rule: pressure conversions use 6.895 kPa per psi both ways; an unknown unit leaves the
    // value as it is.
    [Fact]
    public void PressureConvertsBetweenUnits()
    {
        IGCInstTool2 tool = Tool();
        Assert.Equal(14.5033, tool.ConvertPressureUnit(1.0, (int)PressUnit.bar, (int)PressUnit.psi), 4);
        Assert.Equal(300.0, tool.ConvertPressureUnit(tool.ConvertPressureUnit(300.0, 0, 2), 2, 0), 9);
        Assert.Equal(3.0, tool.ConvertPressureUnit(300.0, (int)PressUnit.kPa, (int)PressUnit.bar));
        Assert.Equal(300.0, tool.ConvertPressureUnit(300.0, (int)PressUnit.kPa, 9));
        Assert.Equal(300.0, tool.ConvertPressureUnit(300.0, 9, (int)PressUnit.bar));
    }

    // Rule: an HS text shared by two HS10 codes gives the first; unknown texts give 0; an
    // unknown code or HS type leaves the name empty; a null text throws.
    [Fact]
    public void HeadspaceStatusLookupsAtTheirEdges()
    {
        IGCInstTool2 tool = Tool();
        short hs10 = (short)HSResource.HSType.HS10;
        string text;
        tool.GetHSStausString(out text, 47, hs10);
        Assert.Equal("Pressurizing", text);
        Assert.Equal(11, tool.GetHSStatusID(text, hs10));
        Assert.Equal(0, tool.GetHSStatusID("no such state", hs10));
        Assert.Equal(0, tool.GetHSStatusID("Injecting", 9));
        tool.GetHSStausString(out text, 6, (short)HSResource.HSType.HS20);
        Assert.Equal("", text);
        Assert.Throws<NullReferenceException>(() => tool.GetHSStatusID(null, (short)HSResource.HSType.TMHS));
    }

    // Rule: the encoded date takes odd-length and empty input; a text that is no date encodes
    // to nothing.
    [Fact]
    public void DateCodingEdges()
    {
        IGCInstTool2 tool = Tool();
        string bad = "not a date", hex, back;
        tool.EncodeDateTime(ref bad, out hex);
        Assert.Equal("", hex);
        string empty = "";
        tool.DecodeDateTime(ref empty, out back);
        Assert.Equal(DateTime.Now.ToString("d"), back);
        string full = ToHex(new DateTime(2020, 1, 2, 12, 0, 0).ToFileTime());
        string odd = full.Substring(0, 15) + "0";
        string oddShort = full.Substring(0, 15);
        string a, b;
        tool.DecodeDateTime(ref odd, out a);
        tool.DecodeDateTime(ref oddShort, out b);
        Assert.Equal(a, b);
    }

    static string ToHex(long v)
    {
        var sb = new System.Text.StringBuilder();
        foreach (byte x in BitConverter.GetBytes(v)) sb.Append(x.ToString("X2"));
        return sb.ToString();
    }

    // Rule: filter time constant indexes, helium purifier names, the gas flow panel items and the
    // gas pressure view; out-of-range input falls back.
    [Fact]
    public void IndexedSettingsFallBackOutOfRange()
    {
        IGCInstTool2 tool = Tool();
        Assert.Equal(60L, tool.GetFilterTimeConst(10));
        Assert.Equal(200L, tool.GetFilterTimeConst(11));
        string s = null;
        tool.GetHeliumPurifier(ref s, 6); Assert.Equal("DetAPC2", s);
        tool.GetHeliumPurifier(ref s, 9); Assert.Equal("None", s);
        tool.GetGasPressUnitViewSetting(ref s, 1); Assert.Equal("Add Pressure", s);
        tool.GetGasPressUnitViewSetting(ref s, 2); Assert.Equal("", s);
        tool.GetMakeupGasName(ref s, 4); Assert.Equal("", s);
        bool enable = true;
        Assert.True(tool.SetEnableGasFlowParam(1, (short)SPLMode.Splitless, (short)CARCtrlMode.LinerVel, ref enable));
        Assert.False(enable);
        Assert.True(tool.SetEnableGasFlowParam(2, (short)SPLMode.Splitless, (short)CARCtrlMode.LinerVel, ref enable));
        Assert.True(enable);
        Assert.False(tool.SetEnableGasFlowParam(3, 0, 0, ref enable));
    }

    // Error path: unknown codes leave the name as the caller passed it (after a trace assert),
    // except the heater unit, which gives "---"; no heater gives an empty name.
    [Fact]
    public void UnknownCodesKeepTheCallersName()
    {
        IGCInstTool2 tool = Tool();
        string s = "kept";
        Quiet(() => tool.GetInjectionPortTypeName(ref s, 55));
        Assert.Equal("kept", s);
        tool.GetAutoInjectorTypeName(ref s, 1);
        Assert.Equal("kept", s);
        Quiet(() => tool.GetFlowUnitName(ref s, (short)FlowUnitType.DAPC_ECD90));
        Assert.Equal("kept", s);
        Quiet(() => tool.GetHeaterUnitTypeName(ref s, (short)HeaterType.SCD));
        Assert.Equal("---", s);
        tool.GetHeaterUnitTypeName(ref s, (short)HeaterType.None);
        Assert.Equal("", s);
    }
}
