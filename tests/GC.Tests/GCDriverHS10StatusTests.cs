/*
 * Tests that check how the HS-10 status is built and read back: HS10StatusData is filled by
 * UpdateByHS10Ctrl from the demo HS10Ctrl or from RecordedSampler and CheckingSampler. Those two
 * hand back hand-built HS10StatusStruct records and system check byte records. The tests follow
 * the filled data into its XML, which a second HS10StatusData, HS10StatusSummaryData and
 * HS10ErrorCollection each parse again. Further cases pin the rules for the summary type, error
 * ageing, the system check state and a configuration embedded in the status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.HS10Status;
using Xunit;
using ExecStates = Calvetix.GCDriver.HS10Definitions.HS10SystemCheckStatus.ExecStates;

// The HS-10 status (part 123): the sampler's status, read through the HS-10 controller (119) in
// demo mode or from a status record decoded by 120, turned into the status data, its XML and the
// summaries the host shows.
[Collection("GC NLog configuration")]
public class GCDriverHS10StatusTests
{
    // Hands out a status record decoded by 120 (HS10Status.Create), as HS10Ctrl does with the wire bytes.
    private class RecordedSampler : IHS10CtrlStatus
    {
        /// <summary>
        /// The record starts with six oven slots, so a test can set any of ovenStatusData[0..5]
        /// without allocating the array; every slot it leaves alone stays all-zero.
        /// </summary>
        public HS10StatusStruct Record = new HS10StatusStruct { ovenStatusData = new HS10OvenStatusStruct[6] };
        /// <summary>
        /// GetSystemStatus returns this value; tests overwrite it to drive the summary, and Ready
        /// is the default.
        /// </summary>
        public SystemStatusID SystemStatus = SystemStatusID.Ready;

        /// <summary>
        /// Each call decodes the current Record afresh, so changes a test makes between polls show
        /// up on the next UpdateByHS10Ctrl.
        /// </summary>
        public void GetStatus(out HS10Status status) { status = HS10Status.Create(Record); }
        public void GetSystemStatus(out SystemStatusID systemStatus, out SystemStatusSubInfoID addInfo) { systemStatus = SystemStatus; addInfo = SystemStatusSubInfoID.None; }
        public void IsHeaterOn(out HeaterState state) { state = HeaterState.On; }
        /// <summary>
        /// The members that throw are ones these tests never expect the status update to call; a
        /// call to any of them fails the test.
        /// </summary>
        public void GetStatus(out byte[] bytes) { throw new NotSupportedException(); }
        public void GetSamplingLog(ushort lineNo, out HS10SamplingLog log) { throw new NotSupportedException(); }
        public void GetSamplingLog(out List<HS10SamplingLog> logs) { throw new NotSupportedException(); }
    }

    // The same sampler with the system check interface, answering with a system check record.
    private class CheckingSampler : RecordedSampler, IHS10SystemCheck
    {
        /// <summary>
        /// The default record reports NotExec. A check that was never run therefore leaves the
        /// status in the not-run state on every poll.
        /// </summary>
        public byte[] CheckRecord = Words(1, (int)ExecStates.NotExec, 0, 0, 0);

        /// <summary>
        /// FromBytes reads the words in Words order: 1, state, total seconds, remaining seconds,
        /// progress.
        /// </summary>
        public void GetSystemCheckStatus(out HS10SystemCheckStatus status) { status = HS10SystemCheckStatus.FromBytes(CheckRecord); }
        public void StartSystemCheck(Calvetix.GCDriver.HS10Definitions.HS10SystemCheckSettings settings) { throw new NotSupportedException(); }
        public void StopSystemCheck() { throw new NotSupportedException(); }
        public void GetSystemCheckResult(out HS10SystemCheckResult result) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Packs each int as a 16-bit word in the platform's byte order, two bytes per word. For
    /// example, Words(1, 2) gives four bytes, and a value over 32767 wraps through the short cast.
    /// </summary>
    private static byte[] Words(params int[] words)
    {
        return words.SelectMany(w => BitConverter.GetBytes((short)w)).ToArray();
    }

    /// <summary>
    /// Builds a system check record with the same layout CheckingSampler uses, so the status data
    /// can be tested without a sampler.
    /// </summary>
    private static HS10SystemCheckStatus Check(ExecStates state, int total, int remain, int progress)
    {
        return HS10SystemCheckStatus.FromBytes(Words(1, (int)state, total, remain, progress));
    }

    /// <summary>
    /// Builds an error whose GUID text repeats the decimal message ID, so later assertions can tell
    /// records apart by "guid-&lt;id&gt;".
    /// </summary>
    private static HS10ErrorData Error(int messageID, ErrorLevel level)
    {
        var error = new HS10ErrorData();
        error.ErrorGUID.UpdateByStringValue("guid-" + messageID);
        error.MessageID.UpdateByIntValue(messageID);
        error.Level.UpdateByEnum(level);
        return error;
    }

    /// <summary>
    /// VialStatus is a non-generic collection, so the cast gives a typed array; index i is the i-th
    /// vial of the status.
    /// </summary>
    private static HS10VialStatus[] Vials(HS10StatusData data)
    {
        return data.VialStatus.Cast<HS10VialStatus>().ToArray();
    }

    // ---- jobs ----

    [Fact]
    public void DemoSamplerStatusIsDecodedIntoTheStatusDataAndItsSummary()
    {
        // In demo mode the controller needs no link. Heater targets and the system check take
        // effect at once, so a single update already sees monitor values equal to the settings and
        // a finished check.
        var ctrl = new HS10Ctrl();
        try
        {
            Assert.True(ctrl.Connect("DEMO-1", new HS10DemoConfigData(true)));
            ctrl.HeaterOnOff(true);
            ctrl.SetHeaterTargetValue(HeaterID.Oven, 150);
            ctrl.SetHeaterTargetValue(HeaterID.Valve, 160);
            ctrl.SetHeaterTargetValue(HeaterID.Transfer, 170);
            ctrl.StartSystemCheck(new Calvetix.GCDriver.HS10Definitions.HS10SystemCheckSettings());
            var data = new HS10StatusData();

            // The second argument is false here; the recorded-vials test passes true, and the
            // status comes out complete either way.
            data.UpdateByHS10Ctrl(ctrl, false);

            Assert.Equal(SystemStatusID.Ready, data.HS10StatusSummary.GetEnumValue<SystemStatusID>());
            Assert.Equal(new[] { 150d, 150d, 160d, 160d, 170d, 170d }, new[] {
                data.OvenTempMonitor.GetDoubleValue(), data.OvenTempSettings.GetDoubleValue(),
                data.SampleLineTempMonitor.GetDoubleValue(), data.SampleLineTempSettings.GetDoubleValue(),
                data.TransferLineTempMonitor.GetDoubleValue(), data.TransferLineTempSettings.GetDoubleValue() });
            Assert.True(data.OvenTempReady.GetBoolValue() && data.SampleLineTempReady.GetBoolValue() && data.TransferLineTempReady.GetBoolValue());
            Assert.Equal(ModeID.Ready, data.InjectorStatus.GetEnumValue<ModeID>());
            Assert.Equal(HeaterState.On, data.HeaterState.GetEnumValue<HeaterState>());
            // Six vial entries exist even though the demo reports no vial, and none of them counts
            // as valid.
            Assert.Equal(6, Vials(data).Length);
            Assert.DoesNotContain(Vials(data), vial => vial.IsValid());
            Assert.True(data.IsOperatable());
            Assert.Equal(ExecStates.Finished, data.SystemCheck.State.GetEnumValue<ExecStates>());
            Assert.True(data.SystemCheck.Finished.GetBoolValue());
            // A finished check reports a 100 percent progress rate in its view model.
            Assert.Equal(100, data.SystemCheck.CreateViewModel().ProgressRate);

            // The summary is parsed from the status XML rather than built from the enum, which
            // checks that the XML carries the summary and abort fields.
            var summary = new HS10StatusSummaryData(data.GetXmlValue());
            Assert.True(summary.IsConnected());
            Assert.Equal("Ready", summary.GetStatusString());
            Assert.Equal(EExtStatusType.Ready, summary.GetStatusType());
            Assert.Equal(EExtStatusTypeDisplay.Ready, summary.GetStatusDisplayType());
        }
        finally
        {
            ctrl.Dispose();
        }
    }

    /// <summary>
    /// Oven slots 0 and 1 hold vials. The expected order puts slot 1 (Equilib, elapsedTime 150) at
    /// position 4 and slot 0 (Inject) at position 5, while position 0 stays "No Vial".
    /// </summary>
    [Fact]
    public void RecordedVialsValvesAndCountersAreDecodedAndCarriedToTheStatusView()
    {
        // The check record is Executing with 240 s total, 60 s remaining and progress 75. This
        // makes IsInRun true and, together with Injecting, keeps IsOperatable false.
        var sampler = new CheckingSampler { SystemStatus = SystemStatusID.Injecting, CheckRecord = Words(1, (int)ExecStates.Executing, 240, 60, 75) };
        sampler.Record.ovenStatusData[0] = new HS10OvenStatusStruct { vialStatus = 1, scheduleNo = 3, vialNo = 12, modeID = (byte)ModeID.Inject };
        sampler.Record.ovenStatusData[1] = new HS10OvenStatusStruct { vialStatus = 1, scheduleNo = 2, vialNo = 11, modeID = (byte)ModeID.Equilib, elapsedTime = 150 };
        // Raw pressure 15 is expected to read back as 1.5, and elapsedTime 150 as an equilibration
        // time of 1.5.
        sampler.Record.actPress = 15;
        // The test expects this single bit to decode as the V1 six-valve Inject position, with SV2
        // reading Open while SV1 is set Close.
        sampler.Record.ioStatus = 1u << 23;
        sampler.Record.sv1Status = (byte)SVPosition.Close;
        sampler.Record.v1Count = 1234;
        sampler.Record.needleCount = 56;
        sampler.Record.sampleLoopCount = 78;
        var data = new HS10StatusData();

        data.UpdateByHS10Ctrl(sampler, true);

        HS10VialStatusSummary[] summaries = Vials(data).Where(vial => vial.IsValid()).Select(vial => vial.CreateSummary()).ToArray();
        Assert.Equal(new[] { "Vial_4", "Vial_5" }, summaries.Select(one => one.GetSummaryID()));
        Assert.Equal(new[] { "Vial", "Vial" }, summaries.Select(one => one.GetTitle()));
        Assert.Equal(new[] { "Vial Equilib", "Vial Injecting" }, summaries.Select(one => one.GetSummary()));
        Assert.Equal(new[] { false, true }, summaries.Select(one => one.IsInjecting()));
        Assert.Equal(1.5, Vials(data)[4].OvenEquilTime.GetDoubleValue());
        Assert.Equal("No Vial", Vials(data)[0].CreateSummary().GetSummary());
        // VialNo takes 12, the vial of the injecting slot 0 rather than 11 of the equilibrating
        // slot.
        Assert.Equal(12, data.VialNo.GetIntValue());
        Assert.Equal(1.5, data.PressureProfie.GetDoubleValue());
        Assert.Equal(SixValvePosition.Inject, data.ValvePosition.SixValveV1Position.GetEnumValue<SixValvePosition>());
        Assert.Equal(new[] { SVPosition.Close, SVPosition.Open }, new[] {
            data.ValvePosition.VentValveSV1Position.GetEnumValue<SVPosition>(), data.ValvePosition.PressureValveSV2Position.GetEnumValue<SVPosition>() });
        Assert.Equal(new[] { 1234, 56, 78 }, new[] {
            data.Consumables.SixValveV1Count.GetIntValue(), data.Consumables.NeedleCount.GetIntValue(), data.Consumables.LoopUnitCount.GetIntValue() });
        Assert.True(data.SystemCheck.IsInRun());
        Assert.Equal(240, data.SystemCheck.TotalTimeInSec.GetIntValue());
        Assert.False(data.IsOperatable());

        var view = new HS10StatusData();
        // A fresh HS10StatusData accepts the XML and, after UpdateForStatusUI, reproduces it
        // exactly. The Injecting summary then maps to RunningCorrectly.
        Assert.True(view.IsAcceptable(data.GetXmlValue()));
        view.UpdateForStatusUI(data.GetXmlValue());
        Assert.Equal(data.GetXmlValue(), view.GetXmlValue());
        Assert.Equal(EExtStatusType.RunningCorrectly, new HS10StatusSummaryData(view.GetXmlValue()).GetStatusType());
    }

    // ---- rules ----

    [Theory]
    [InlineData(SystemStatusID.NotConnected, true, EExtStatusType.NoStatusOrNotConnected, EExtStatusTypeDisplay.NoStatus)]
    [InlineData(SystemStatusID.Error, false, EExtStatusType.Error, EExtStatusTypeDisplay.Error)]
    [InlineData(SystemStatusID.NotReady, true, EExtStatusType.NotReadyOrProcessing, EExtStatusTypeDisplay.NotReady)]
    [InlineData(SystemStatusID.HeaterOff, false, EExtStatusType.Ready, EExtStatusTypeDisplay.NotReady)]
    [InlineData(SystemStatusID.SystemCheck, false, EExtStatusType.RunningCorrectly, EExtStatusTypeDisplay.NotReady)]
    [InlineData(SystemStatusID.Maintenance, false, EExtStatusType.Ready, EExtStatusTypeDisplay.Ready)]
    [InlineData(SystemStatusID.Injecting, false, EExtStatusType.RunningCorrectly, EExtStatusTypeDisplay.Ready)]
    [InlineData(SystemStatusID.Injecting, true, EExtStatusType.Ready, EExtStatusTypeDisplay.Ready)]
    public void SummaryTypeAndDisplayFollowTheSystemStatusAndTheAbortFlag(SystemStatusID status, bool aborting, EExtStatusType type, EExtStatusTypeDisplay display)
    {
        // Type and display are decided separately. For example, HeaterOff gives type Ready but
        // display NotReady, and Injecting turns from RunningCorrectly to Ready when aborting is
        // set.
        var summary = new HS10StatusSummaryData(status, aborting);

        Assert.Equal(type, summary.GetStatusType());
        Assert.Equal(display, summary.GetStatusDisplayType());
    }

    [Fact]
    public void SummaryXmlWithoutStatusIsAnErrorAndOnlyABooleanAbortFlagCounts()
    {
        // An empty summary element maps to Error. Aborting counts only when it parses as a
        // boolean, so "yes" leaves Injecting as RunningCorrectly. A summary name outside
        // SystemStatusID, such as Standby, throws ArgumentException.
        Assert.Equal(EExtStatusType.Error, new HS10StatusSummaryData("<HS10Status><HS10StatusSummary/><Aborting>true</Aborting></HS10Status>").GetStatusType());
        Assert.Equal(EExtStatusType.Ready, new HS10StatusSummaryData("<HS10Status><HS10StatusSummary>Injecting</HS10StatusSummary><Aborting>true</Aborting></HS10Status>").GetStatusType());
        Assert.Equal(EExtStatusType.RunningCorrectly, new HS10StatusSummaryData("<HS10Status><HS10StatusSummary>Injecting</HS10StatusSummary><Aborting>yes</Aborting></HS10Status>").GetStatusType());
        Assert.Throws<ArgumentException>(() => new HS10StatusSummaryData("<HS10Status><HS10StatusSummary>Standby</HS10StatusSummary></HS10Status>"));
    }

    [Fact]
    public void WithoutAControllerOnlyTheSummaryTurnsNotConnectedAndAbortingStaysOperable()
    {
        var sampler = new RecordedSampler();
        sampler.Record.ovenMonitorTemp = 80;
        var data = new HS10StatusData();
        // The first poll stores a reading, 80, so the test can show that the later poll without a
        // controller keeps it.
        data.UpdateByHS10Ctrl(sampler, false);

        // With a null controller only the summary changes, to NotConnected. That makes IsConnected
        // and IsOperatable false, until Aborting alone makes the data operable again.
        data.UpdateByHS10Ctrl(null, false);

        Assert.False(data.IsConnected());
        Assert.False(data.IsOperatable());
        Assert.Equal(80d, data.OvenTempMonitor.GetDoubleValue());
        data.Aborting.UpdateByBoolValue(true);
        Assert.True(data.IsOperatable());
    }

    [Fact]
    public void ErrorsAgeOnePollAtATimeOnlyWithASystemCheckController()
    {
        // The error is added by hand, and neither sampler reports errors of its own.
        var data = new HS10StatusData();
        data.ErrorMessages.Add(Error(26, ErrorLevel.Level1));
        var plain = new RecordedSampler();
        var checking = new CheckingSampler();

        // Polls through a controller without IHS10SystemCheck never age the error, so twenty of
        // them leave it in place.
        for (int i = 0; i < 20; i++)
        {
            data.UpdateByHS10Ctrl(plain, false);
        }
        Assert.Single(data.ErrorMessages);
        // Through CheckingSampler each poll ages the error by one. It survives ErrorTTL - 1 polls
        // and is removed on the ErrorTTL-th.
        for (int i = 1; i < new HS10OptionalSettings().ErrorTTL; i++)
        {
            data.UpdateByHS10Ctrl(checking, false);
        }
        Assert.Single(data.ErrorMessages);
        data.UpdateByHS10Ctrl(checking, false);
        Assert.Empty(data.ErrorMessages);
    }

    [Fact]
    public void ErrorRecordsCarryLevelAndHardwareMessageThroughTheirXml()
    {
        var data = new HS10StatusData();
        // Level4 maps to Warning ("WARNING") and Level1 to Error ("HS Error"). The message ends
        // with the ID as four hex digits, so 26 shows as [001A] and 4095 as [0FFF]. An ID outside
        // the known ones gets the "Undifined error ID." text.
        data.ErrorMessages.Add(Error(0x1A, ErrorLevel.Level4));
        data.ErrorMessages.Add(Error(0x0FFF, ErrorLevel.Level1));

        List<ExtErrorData> records = new HS10ErrorCollection(data.GetXmlValue()).Create();

        Assert.Equal(new[] { "guid-26", "guid-4095" }, records.Select(one => one.ErrorGUID));
        Assert.Equal(new[] { ExtErrorData.ExtErrorType.Warning, ExtErrorData.ExtErrorType.Error }, records.Select(one => one.ErrorType).ToArray());
        Assert.Equal(new[] { "WARNING", "HS Error" }, records.Select(one => one.ErrorTypeDisplay));
        Assert.Equal(new[] { "Type'2310001C' [001A]", "Undifined error ID. [0FFF]" }, records.Select(one => one.ErrorMessage));
        // MessageID uses the decimal ID, HS10_26.
        Assert.Equal("HS10_26", records[0].MessageID);
        // Storing 70000 succeeds; the OverflowException comes only when Create converts it.
        Assert.Throws<OverflowException>(() => Error(70000, ErrorLevel.Level1).Create());
    }

    [Fact]
    public void SystemCheckRunsFinishesOnceAndShowsItsState()
    {
        var check = new HS10SystemCheckStatusData();

        // With progress 0 the view model reports a rate of 1, and 300 s total gives 5 expected
        // minutes (300 / 60).
        check.UpdateByStatus(Check(ExecStates.Executing, 300, 300, 0), false);
        Assert.True(check.IsInRun());
        Assert.Equal(1, check.CreateViewModel().ProgressRate);
        Assert.Equal(5d, check.CreateViewModel().ExpectedInMin);

        // Once nothing remains and progress reaches 100, the check is no longer in run even though
        // the state is still Executing.
        check.UpdateByStatus(Check(ExecStates.Executing, 300, 0, 100), false);
        Assert.False(check.IsInRun());
        Assert.Equal(4, check.TotalTimeInSec.GetIntValue());

        // An Aborted record sets Finished and IsAborted when the second argument is false.
        // Repeating it with true leaves Finished false.
        check.UpdateByStatus(Check(ExecStates.Aborted, 240, 0, 50), false);
        Assert.True(check.Finished.GetBoolValue());
        Assert.True(check.CreateViewModel().IsAborted);
        check.UpdateByStatus(Check(ExecStates.Aborted, 240, 0, 50), true);
        Assert.False(check.Finished.GetBoolValue());

        // A NotExec record gives a single item status with an empty value.
        check.UpdateByStatus(Check(ExecStates.NotExec, 0, 0, 0), true);
        Assert.Equal(string.Empty, check.CreateViewModel().ItemStatusCollection.Single().Value);

        // When SystemCheck_TotalTimeSec is missing the total defaults to 30 s, but an explicit 0
        // is kept as 0.
        Assert.Equal(30, new HS10SystemCheckStatusData("<Status><HS10SystemCheckStatus/></Status>").TotalTimeInSec.GetIntValue());
        Assert.Equal(0, new HS10SystemCheckStatusData("<HS10SystemCheckStatus><SystemCheck_TotalTimeSec>0</SystemCheck_TotalTimeSec></HS10SystemCheckStatus>").TotalTimeInSec.GetIntValue());
    }

    [Fact]
    public void ConfigInTheStatusResetsTheReadingsAndIsKept()
    {
        var sampler = new RecordedSampler();
        sampler.Record.ovenMonitorTemp = 80;
        var data = new HS10StatusData();
        data.UpdateByHS10Ctrl(sampler, false);
        var config = new HS10ConfigData();
        config.LineNo.UpdateByIntValue(2);

        // UpdateConfig clears the readings (80 back to 0) and resets the summary to NotConnected.
        // It keeps the configuration, which GetHS10Config returns with LineNo 2.
        data.UpdateConfig(config.GetXmlValue());

        Assert.Equal(2, data.GetHS10Config().LineNo.GetIntValue());
        Assert.Equal(0d, data.OvenTempMonitor.GetDoubleValue());
        Assert.Equal(SystemStatusID.NotConnected, data.HS10StatusSummary.GetEnumValue<SystemStatusID>());
        // The status data offers resources under "status" but none under "method".
        Assert.NotNull(data.GetResources("status"));
        Assert.Null(data.GetResources("method"));
    }
}
