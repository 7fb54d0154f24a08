/*
 * Checks the GC2030 status tree against both a demo instrument connection and values set directly.
 * It covers the decoding of instrument state into driver states, error collection and error texts,
 * operability rules, detector- and relay-dependent availability, system-check progress, and the
 * status ID converter. Each status is built as the control interface does: a fresh tree is given
 * the configuration as XML, and then it is either polled from a CBMObjZ or updated by hand. The
 * demo test must open the port, auto-configure and set the configuration before polling, and it
 * closes the port in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.TalleDex.GC2Def;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Xunit;

// Part 109: the GC2030 status data, decoded from what the instrument (145) reports, with hardware
// errors looked up in 107 and status IDs translated for remote clients.
[Collection("GC2030 configuration")]
public class GC2030StatusTests
{
    // ---- a GC as the configuration leaves it, and the demo instrument ----

    private static GCZConfigData Configured(Det_ID detType, FlowUnitType detFlow, InjNo lineOneInjector)
    {
        var config = new GCZConfigData();
        config.GCInfo.UnitType.UpdateByEnum(EGCZModel.GC2030);

        var inj = lineOneInjector == InjNo.Inj1 ? config.Modules.GCInjs.Inj1 : config.Modules.GCInjs.Inj2;
        inj.LineNo.UpdateByEnum(ELineNo.Line1);
        inj.Name.UpdateByStringValue("SPL1");
        inj.UnitType.UpdateByEnum(Inj_ID.SPL);
        inj.Heater.Port.UpdateByEnum(lineOneInjector == InjNo.Inj1 ? HeaterPort.INJ1 : HeaterPort.INJ2);
        inj.Heater.UnitType.UpdateByEnum(HeaterType.SPL);
        inj.InjFlowCtrl.FlowType.UpdateByEnum(FlowUnitType.AFC_PU);
        inj.InjFlowCtrl.FlowPort.UpdateByEnum(CARPort.Car1);

        var det = config.Modules.GCDets.Det1;
        det.LineNo.UpdateByEnum(ELineNo.Line1);
        det.Name.UpdateByStringValue("DET1");
        det.UnitType.UpdateByEnum(detType);
        det.Heater.Port.UpdateByEnum(HeaterPort.DET1);
        det.Heater.UnitType.UpdateByEnum(HeaterType.FID);
        det.Flow.APCType.UpdateByEnum(detFlow);
        det.Flow.APCPort.UpdateByEnum(DetAPCNo.DetAPC1);

        config.UpdateMetaData();
        return config;
    }

    private static GCZStatusData StatusFor(GCZConfigData config)
    {
        // As the control interface does: a fresh status tree, then the configuration XML.
        var status = new GCZStatusData();
        // The status reads the configuration through its XML, not the object, so whatever the XML
        // carries decides which units exist.
        status.UpdateConfig(config.GetXmlValue());
        return status;
    }

    private static CBMObjZ OpenDemo(GCZConfig config)
    {
        CBMObjZ gc = new CBMObjZ();
        // Opens the demo instrument over a loopback Ethernet address. The found configuration from
        // AutoConfig and the difference flags from SetConfig are not used; the call order is open,
        // auto-configure, then set the test configuration.
        gc.OpenPort("DALTENIXDEMO", HWConnectType.HwEthernet, "127.0.0.1", true);
        GCZConfig found;
        gc.AutoConfig(Unit_ID.GCZ, out found);
        DifferentConfigFlags diff;
        gc.SetConfig(config, out diff);
        return gc;
    }

    private static void WaitFor(Func<bool> condition)
    {
        // Polls up to 100 times with 100 ms between tries, about 10 seconds in all. It checks once
        // more after the loop, so a condition that never holds fails the test.
        for (int i = 0; i < 100 && !condition(); i++)
        {
            Thread.Sleep(100);
        }
        Assert.True(condition());
    }

    private static long Now()
    {
        // Errors are timestamped with the current UTC file time, which is always positive, unlike
        // the -1 refused further down.
        return DateTime.UtcNow.ToFileTimeUtc();
    }

    // ---- jobs ----

    [Fact]
    public void TheStatusIsDecodedFromWhatTheInstrumentReports()
    {
        GCZConfigData config = Configured(Det_ID.FID, FlowUnitType.DAPC_FID, InjNo.Inj1);
        GCZStatusData status = StatusFor(config);
        CBMObjZ gc = OpenDemo(config.CreateNCBM3Config());
        try
        {
            // A value written under CITP shows up in the decoded status as the oven set
            // temperature of 55.
            gc.SetValue<float>("CITP", 55.0f);
            // The two polls differ only in their second flag, which is true once the GC is ready.
            // That poll reports ReadyStandby rather than a plain Ready.
            status.UpdateByGCZCtrl(gc, false, false, false);

            Assert.Equal(EGCUCStatus.NotReady, status.SystemStatus.SystemStatus.GetEnumValue());
            Assert.True(status.SystemStatus.Connected.GetBoolValue());
            Assert.Equal(55.0, status.OvenStatus.TempSet.GetDoubleValue());
            Assert.True(status.DetsStatus.Det1Status.IsAvailable());
            Assert.True(status.InjsStatus.Inj1Status.IsAvailable());
            Assert.False(status.InjsStatus.Inj2Status.IsAvailable());

            // The GC is switched on in two steps, and the test waits for the instrument itself to
            // report Ready before polling again.
            gc.SoftSwitchOn();
            gc.SystemOn();
            WaitFor(() => gc.MonitGCStatus() == GCStatus.Ready);
            status.UpdateByGCZCtrl(gc, false, true, false);

            Assert.Equal(EGCUCStatus.ReadyStandby, status.SystemStatus.SystemStatus.GetEnumValue());
            Assert.True(status.SystemStatus.SystemOn.GetBoolValue());
            Assert.True(status.SystemStatus.PowerOn.GetBoolValue());
            // The plug-in summary counts only a plain Ready as ready; its display shows Ready.
            IExtensionStatusSummary summary = status.SystemStatus.CreatePlugInStatus();
            Assert.Equal(EExtStatusType.NotReadyOrProcessing, summary.GetStatusType());
            Assert.Equal(EExtStatusTypeDisplay.Ready, summary.GetStatusDisplayType());
        }
        finally
        {
            gc.ClosePort();
        }
    }

    [Fact]
    public void AHardwareErrorIsReportedWithItsTextFrom107()
    {
        GCZStatusData status = StatusFor(Configured(Det_ID.FID, FlowUnitType.DAPC_FID, InjNo.Inj1));
        GCZErrorCollection errors = status.SystemStatus.ErrorMessages;

        // The first argument marks a hardware error. Code 26001 is 0x6591 in hex, which is why its
        // text ends in [6591]. Code 1 is a driver error.
        errors.AddError(true, 26001, 0.0f, Now());
        errors.AddError(false, 1, 0.0f, Now());

        // Create turns the stored errors into plug-in records, here in the order they were added.
        List<ExtErrorData> reported = errors.Create();
        Assert.Equal(2, reported.Count);

        ExtErrorData hw = reported[0];
        Assert.Equal("Hardware error 26001. [6591]", hw.ErrorMessage);
        Assert.Equal(ExtErrorData.ExtErrorType.Error, hw.ErrorType);
        Assert.Equal("GCZ_HW_26001", hw.MessageID);
        Assert.Equal(Calvetix.GCDriver.SupportedDevices.EDllID.GCZ, hw.DllID);

        // Driver errors below 1000 are warnings with their text from the status resources.
        ExtErrorData driver = reported[1];
        Assert.Equal("The instrument could not be put into standby.", driver.ErrorMessage);
        Assert.Equal(ExtErrorData.ExtErrorType.Warning, driver.ErrorType);
        Assert.Equal("GCZ_NonHW_1", driver.MessageID);
    }

    [Fact]
    public void StatusIDsAreOfferedUnderTheInjectorsOwnNumber()
    {
        // INJ2 is fitted on line 1, so its status lives under the line-1 entry inside the driver.
        GCZStatusData status = StatusFor(Configured(Det_ID.FID, FlowUnitType.DAPC_FID, InjNo.Inj2));
        Assert.Equal(InjNo.Inj2, status.InjsStatus.Inj1Status.GetInjNo());
        status.InjsStatus.Inj1Status.TempSet.UpdateByDoubleValue(230.0);

        var resources = new UCResources(new GCZStatusValueIDConverter(status), status);
        IUCKeyValue value;
        // The external Inj2Status_TempSet is translated to the internal Inj1Status entry, and the
        // reply is translated back to the external ID.
        IUCResourceResult result = resources.GetResourceProperty("Inj2Status_TempSet", out value);

        Assert.Equal(EResourceResult.OK, result.ResourceResult);
        Assert.Equal("Inj2Status_TempSet", value.ID);
        Assert.Equal(230.0, ((IUCKeyValueDouble)value).Value);
    }

    // ---- rules the status rests on ----

    [Fact]
    public void InstrumentStatesMapToDriverStatesAndBack()
    {
        var converter = new GCStatusConverter(false);
        // The boolean argument turns NotReady and Preparing into their Standby variants.
        Assert.Equal(EGCUCStatus.Ready, converter.ToUCStatus(GCStatus.Ready, false));
        Assert.Equal(EGCUCStatus.NotReadyStandby, converter.ToUCStatus(GCStatus.NotReady, true));
        Assert.Equal(EGCUCStatus.PreparingStandby, converter.ToUCStatus(GCStatus.Preparing, true));
        // readyToRun only matters for the ready/not-ready family.
        Assert.Equal(EGCUCStatus.Run, converter.ToUCStatus(GCStatus.Run, true));
        Assert.Equal(EGCUCStatus.Acquire, converter.ToUCStatus(GCStatus.Acuire, false));
        // A converter built with true reports Acuire as PreviewRun instead of Acquire. A value
        // outside the known states gives NoStatus.
        Assert.Equal(EGCUCStatus.PreviewRun, new GCStatusConverter(true).ToUCStatus(GCStatus.Acuire, false));
        Assert.Equal(EGCUCStatus.NoStatus, converter.ToUCStatus((GCStatus)99, false));

        // Back to the instrument, the standby and preview variants fold into one state.
        Assert.Equal(GCStatus.NotReady, converter.ToNCBMStatus(EGCUCStatus.NotReadyStandby));
        // PreviewRun folds back to Acuire, NotReadyStandby back to NotReady, and NoStatus stays
        // NoStatus.
        Assert.Equal(GCStatus.Acuire, converter.ToNCBMStatus(EGCUCStatus.PreviewRun));
        Assert.Equal(GCStatus.WaitFlowOFFTime, converter.ToNCBMStatus(EGCUCStatus.WaitFlowOffTime));
        Assert.Equal(GCStatus.NoStatus, converter.ToNCBMStatus(EGCUCStatus.NoStatus));
    }

    [Fact]
    public void ModulesAreOperableOnlyInIdleStatesWithoutASystemCheck()
    {
        GCZStatusData status = StatusFor(Configured(Det_ID.FID, FlowUnitType.DAPC_FID, InjNo.Inj1));
        // Before the first poll the GC counts as not connected.
        Assert.False(status.IsOperatable());

        // NotReady and Ready allow operation and Run does not. A system check in progress blocks
        // operation even in Ready until it is cleared.
        status.SystemStatus.SystemStatus.UpdateByEnum(EGCUCStatus.NotReady);
        Assert.True(status.IsOperatable());
        status.SystemStatus.SystemStatus.UpdateByEnum(EGCUCStatus.Run);
        Assert.False(status.IsOperatable());

        status.SystemStatus.SystemStatus.UpdateByEnum(EGCUCStatus.Ready);
        status.SetSystemCheckPerforming(true);
        Assert.False(status.IsOperatable());
        status.SetSystemCheckPerforming(false);
        Assert.True(status.IsOperatable());
    }

    [Fact]
    public void ARunningGCIsShownAsRunningInTheStatusSummary()
    {
        GCZStatusData status = StatusFor(Configured(Det_ID.FID, FlowUnitType.DAPC_FID, InjNo.Inj1));
        // Each of Run, Prerun and Acquire gives the same running summary.
        foreach (var running in new[] { EGCUCStatus.Run, EGCUCStatus.Prerun, EGCUCStatus.Acquire })
        {
            status.SystemStatus.SystemStatus.UpdateByEnum(running);
            IExtensionStatusSummary summary = status.SystemStatus.CreatePlugInStatus();
            Assert.Equal(EExtStatusType.RunningCorrectly, summary.GetStatusType());
            Assert.Equal(EExtStatusTypeDisplay.Running, summary.GetStatusDisplayType());
        }
    }

    [Fact]
    public void DetectorReadingsFollowTheDetectorType()
    {
        DetStatus fid = StatusFor(Configured(Det_ID.FID, FlowUnitType.DAPC_FID, InjNo.Inj1)).DetsStatus.Det1Status;
        // Which readings exist depends on the detector type. An FID has hydrogen flow and flame
        // state; a TCD has reference gas and makeup flow; a BID has discharge flow and plasma
        // state.
        Assert.True(fid.H2Flow.IsAvailable());
        Assert.True(fid.IsFlameOn.IsAvailable());
        Assert.False(fid.RefGasFlow.IsAvailable());
        Assert.False(fid.DischargeFlow.IsAvailable());

        DetStatus tcd = StatusFor(Configured(Det_ID.TCD_L, FlowUnitType.DAPC_TCD, InjNo.Inj1)).DetsStatus.Det1Status;
        Assert.True(tcd.RefGasFlow.IsAvailable());
        Assert.True(tcd.MakeupFlow.IsAvailable());
        Assert.False(tcd.H2Flow.IsAvailable());

        DetStatus bid = StatusFor(Configured(Det_ID.BID, FlowUnitType.DAPC_BID, InjNo.Inj1)).DetsStatus.Det1Status;
        Assert.True(bid.DischargeFlow.IsAvailable());
        Assert.True(bid.IsPlasmaOn.IsAvailable());
        Assert.False(bid.IsFlameOn.IsAvailable());
    }

    [Fact]
    public void RelaysAreOfferedByTheConfiguredTriggers()
    {
        GCZConfigData config = Configured(Det_ID.FID, FlowUnitType.DAPC_FID, InjNo.Inj1);
        GCSystemStatus plain = StatusFor(config).SystemStatus;
        // Without relay triggers or the PRGAC option, neither event 91 nor event 1 is offered.
        Assert.False(plain.IsAvailableRelayEvent(RelayEventNo.Event91));
        Assert.False(plain.IsAvailableRelayEvent(RelayEventNo.Event1));

        var relay3 = config.GCConfig.Relays.Relay3;
        // Relay 3's trigger is set through its string form, using the enum name.
        relay3.Trigger.Update(new StringValue(relay3.Trigger.GetID(), ERelay3OutTrigger.Event91.ToString()));
        config.GCConfig.Relays.EnablePRGAC.UpdateByBoolValue(true);
        GCSystemStatus withEvents = StatusFor(config).SystemStatus;
        // With relay 3 on event 91 and PRGAC enabled, events 91 and 94 are offered but 92 is not.
        Assert.True(withEvents.IsAvailableRelayEvent(RelayEventNo.Event91));
        Assert.False(withEvents.IsAvailableRelayEvent(RelayEventNo.Event92));
        Assert.True(withEvents.IsAvailableRelayEvent(RelayEventNo.Event94));
        // PRGAC alone opens relays 1-8; 9-16 need PRGAB.
        Assert.True(withEvents.IsAvailableRelayEvent(RelayEventNo.Event8));
        Assert.False(withEvents.IsAvailableRelayEvent(RelayEventNo.Event9));
    }

    [Fact]
    public void ErrorsAreKeptOncePerCodeUntilTheirTimeRunsOut()
    {
        var errors = new GCZErrorCollection("GC");
        // The same hardware code added twice is kept once, while the same code as a driver error
        // is kept separately, so two errors remain.
        errors.AddError(true, 26001, 0.0f, Now());
        errors.AddError(true, 26001, 1.0f, Now());
        errors.AddError(false, 26001, 0.0f, Now());
        Assert.Equal(2, errors.Create().Count);

        // A file time that is no time at all is refused before anything is stored.
        Assert.Throws<ArgumentOutOfRangeException>(() => errors.AddError(true, 26002, 0.0f, -1));
        Assert.Equal(2, errors.Create().Count);

        // After ttl - 1 ticks both errors are still there, and they are gone on tick ttl. With a
        // TTL of 3, two calls would keep them and the third would clear them.
        int ttl = new GC2030OptionalSettings().ErrorTTL;
        for (int i = 1; i < ttl; i++)
        {
            errors.UpdateByTTL();
        }
        Assert.Equal(2, errors.Create().Count);
        errors.UpdateByTTL();
        Assert.Empty(errors.Create());
    }

    [Fact]
    public void ErrorTextsForDriverAndHardwareCodes()
    {
        var provider = new GCZHwErrorResourceProvider();
        // A driver error without a text gives an empty message.
        Assert.Equal(string.Empty, provider.Get(false, 0x0777, 0.0f));
        Assert.Equal("Communication with the instrument failed.", provider.Get(false, 1001, 0.0f));
        // Code 1001 is not a warning, while code 1 above is.
        Assert.False(provider.IsWarning(false, 1001));
        // Hardware codes are looked up in 107 and tagged with their hex code.
        Assert.EndsWith(" [001A]", provider.Get(true, 0x1A, 0.0f));
        // Hardware code 26001 is logged at warning level.
        Assert.Equal(Calvetix.UniversalControl.Types.ELogErrorCodes.eLogWarningMessage, provider.GetLogErrorCodes(26001));
    }

    [Fact]
    public void SystemCheckStatusReadFromXmlAndOfferedToThePlugIn()
    {
        // An enclosing element without times falls back to 30 s; the element itself keeps zeros.
        string times = "<GCZSystemCheckStatus_TotalTimeInSec>0</GCZSystemCheckStatus_TotalTimeInSec>"
            + "<GCZSystemCheckStatus_RemainTimeInSec>0</GCZSystemCheckStatus_RemainTimeInSec>";
        // Inside an enclosing element, zero times fall back to 30 seconds. When the element itself
        // is parsed, the zeros are kept.
        var fallback = new GCZSystemCheckStatusData("<Status><GCZSystemCheckStatus>" + times + "</GCZSystemCheckStatus></Status>");
        Assert.Equal(30, fallback.TotalTimeInSec.GetIntValue());
        var exact = new GCZSystemCheckStatusData("<GCZSystemCheckStatus>" + times + "</GCZSystemCheckStatus>");
        Assert.Equal(0, exact.TotalTimeInSec.GetIntValue());

        var check = new GCZSystemCheckStatusData();
        check.State.UpdateByEnum(SystemCheckStatus.Executing);
        check.ProcessingState.UpdateByEnum(SystemCheckProcessing.CheckingCPU);
        check.TotalTimeInSec.UpdateByIntValue(90);
        check.ProgressPercent.UpdateByIntValue(0);
        Assert.True(check.IsInRun());

        ExtSysCheckStatus running = check.CreatePlugInStatus();
        // The 90-second total is reported as 1.5 minutes. At 0 percent the progress rate reported
        // is 1.
        Assert.Equal(1.5, running.ExpectedInMin);
        Assert.Equal(1, running.ProgressRate);
        Assert.True(running.IsRunning);
        Assert.False(running.IsAborted);
        // Idle and the system-off state are not stages; earlier stages are done, later ones wait.
        List<KeyValuePair<string, string>> rows = running.ItemStatusCollection;
        // There are eight stage rows. With CheckingCPU current, row 2 is executing, rows before it
        // are done and rows after it are ready.
        Assert.Equal(8, rows.Count);
        var provider = new GCZEnumResourceProvider();
        Assert.Equal(provider.Get(ESystemCheckItemProgress.Done), rows[0].Value);
        Assert.Equal(provider.Get(ESystemCheckItemProgress.Executing), rows[2].Value);
        Assert.Equal(provider.Get(ESystemCheckItemProgress.Ready), rows[3].Value);

        // A check the user stopped is reported as aborted, a finished one as not running.
        check.State.UpdateByEnum(SystemCheckStatus.Stopped);
        check.ProgressPercent.UpdateByIntValue(100);
        Assert.False(check.IsInRun());
        Assert.True(check.CreatePlugInStatus().IsAborted);
        check.State.UpdateByEnum(SystemCheckStatus.Finished);
        Assert.False(check.CreatePlugInStatus().IsAborted);
        Assert.False(check.CreatePlugInStatus().IsRunning);
    }

    [Fact]
    public void IDsOfAutoSamplersAndUnknownUnitsPassTheConverter()
    {
        GCZConfigData config = Configured(Det_ID.FID, FlowUnitType.DAPC_FID, InjNo.Inj1);
        var aoc = config.Modules.GCAutoSamplers.AOC20i;
        aoc.AOCInfo.UnitType.UpdateByEnum(EAOCType.AOC20i);
        aoc.LineNo.UpdateByEnum(ELineNo.Line1);
        config.UpdateMetaData();
        GCZStatusData status = StatusFor(config);
        var converter = new GCZStatusValueIDConverter(status);

        // AOC IDs pass the converter unchanged in both directions. Without a second sampler, AOC2
        // IDs also stay as they are.
        Assert.Equal("AOC1Status_VialNo", converter.ToExternal("AOC1Status_VialNo"));
        Assert.Equal("AOC1Status_VialNo", converter.ToInternal("AOC1Status_VialNo"));
        // Without a second sampler the AOC2 name stays as it is.
        Assert.Equal("AOC2Status_VialNo", converter.ToInternal("AOC2Status_VialNo"));
        // A unit number that is not a port name is left alone.
        Assert.Equal("InjXStatus_Temp", converter.ToInternal("InjXStatus_Temp"));
        Assert.Equal("OvenStatus", converter.ToExternal("OvenStatus"));

        // Values go back into the status through their default element; a kind mismatch gives null.
        IValueAbstruct oven = status.OvenStatus.TempSet.GetValue();
        // ToValue puts the key-value into the element kind of the given status value. A double
        // value comes back as 80.0, while a string for a double element gives null.
        Assert.Equal(80.0, ((IValueDouble)converter.ToValue(oven, new UCKeyValueDouble("OvenStatus_TempSet", 80.0))).GetValue());
        Assert.Null(converter.ToValue(oven, new UCKeyValueString("OvenStatus_TempSet", "80")));
    }
}
