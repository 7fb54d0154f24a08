/*
 * Checks how sampler status becomes status data: HS20StatusData.UpdateByHS20Ctrl polls either the
 * demo HS20Ctrl or RecordedSampler/CheckingSampler, which decode hand-built byte blocks. The
 * resulting data is then turned into XML, vial summaries, system check view models and
 * HS20StatusSummaryData. The Fact tests follow that whole path. The Theory and rule tests pin
 * single mappings in isolation, such as system status plus abort flag to display type, action
 * phase to vial text, and error ID to severity. The helpers write little-endian 16- and 32-bit
 * fields at fixed offsets, and the assertions read back the same offsets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20Status;
using Xunit;
using ExecStates = Calvetix.GCDriver.HS20Definitions.HS20SystemCheckStatus.ExecStates;
using SamplerStatus = Calvetix.GCDriver.HS20Definitions.HS20Status;

// The HS-20 status (part 129): the sampler's status, read through the HS-20 controller
// (HS20CtrlNET) in demo mode or from status blocks decoded by 126, turned into the status data,
// its XML, the vial summaries and the summaries the host shows.
[Collection("GC NLog configuration")]
public class GCDriverHS20StatusTests
{
    // Hands out status blocks decoded by 126 (HS20Status.FromBytes), as HS20Ctrl does with the wire bytes.
    private class RecordedSampler : IHSCtrlStatus
    {
        /// <summary>
        /// Instrument status block passed to FromBytes. Tests poke readings into it at fixed
        /// offsets; every untouched byte stays zero.
        /// </summary>
        public byte[] Inst = new byte[740];
        /// <summary>
        /// Batch status block with holder, transport and injector records, filled by PutAction.
        /// </summary>
        public byte[] Batch = new byte[512];
        /// <summary>
        /// Returned by every GetSystemStatus call until a test sets it. The sub-info argument is
        /// never written.
        /// </summary>
        public SystemStatusID SystemStatus = SystemStatusID.Ready;

        /// <summary>
        /// Decodes both blocks again on every poll, so changes to Inst or Batch between polls show
        /// up in the next update.
        /// </summary>
        public void GetStatus(out SamplerStatus status) { status = SamplerStatus.FromBytes(Inst, Batch); }
        /// <summary>
        /// Only the status is written; addInfo keeps whatever value the caller passed in.
        /// </summary>
        public void GetSystemStatus(ref SystemStatusID systemStatus, ref SystemStatusSubInfoID addInfo) { systemStatus = SystemStatus; }
        /// <summary>
        /// Always reports the heater as on, whatever the blocks hold.
        /// </summary>
        public void IsHeaterOn(ref HeaterState state) { state = HeaterState.On; }
    }

    // The same sampler with the system check interface, answering with a system check block.
    private class CheckingSampler : RecordedSampler, IHSSystemCheck
    {
        /// <summary>
        /// Default check record: first word 1, state NotExec, then zero total, remaining and
        /// progress. Tests that need a running check replace the whole array.
        /// </summary>
        public byte[] CheckRecord = Words(1, (int)ExecStates.NotExec, 0, 0, 0);

        /// <summary>
        /// Decodes CheckRecord on every poll, so swapping the array changes the next update.
        /// </summary>
        public void GetSystemCheckStatus(out HS20SystemCheckStatus status) { status = HS20SystemCheckStatus.FromBytes(CheckRecord); }
        /// <summary>
        /// Starting, stopping and reading results are not used by these tests, so these methods
        /// throw.
        /// </summary>
        public void StartSystemCheck(Calvetix.GCDriver.HS20Definitions.HS20SystemCheckSettings settings) { throw new NotSupportedException(); }
        public void StopSystemCheck() { throw new NotSupportedException(); }
        public void GetSystemCheckResult(out HS20SystemCheckResult result) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Builds a record from 16-bit words. Each int is truncated to short, so values above 32767
    /// wrap.
    /// </summary>
    private static byte[] Words(params int[] words)
    {
        // BitConverter writes in the machine's byte order. For example, Words(1, 2) gives the four
        // bytes 01 00 02 00 on a little-endian machine.
        return words.SelectMany(w => BitConverter.GetBytes((short)w)).ToArray();
    }

    /// <summary>
    /// Writes the low 16 bits of v at byte offset i. The cast to ushort drops any higher bits.
    /// </summary>
    private static void Put16(byte[] b, int i, int v) { BitConverter.GetBytes((ushort)v).CopyTo(b, i); }
    private static void Put32(byte[] b, int i, int v) { BitConverter.GetBytes(v).CopyTo(b, i); }

    // A holder/transport/injector record of the batch status block (32 bytes each).
    // Every record started at 10000 ms and the batch clock reads 100000 ms: 1.5 minutes in.
    private static void PutAction(byte[] b, int i, int line, int vial, BatchActionPhase phase, BatchInjectionPhase inj, OvenEquilExtendedReasons reason)
    {
        // Record layout: line, vial, action phase and injection phase as 16-bit words at offsets
        // 0, 2, 4 and 6.
        Put16(b, i, line); Put16(b, i + 2, vial); Put16(b, i + 4, (int)phase); Put16(b, i + 6, (int)inj);
        // The record's start time (ms) sits at offset 20 and the extended-equilibration reason at
        // offset 24.
        Put32(b, i + 20, 10000); Put16(b, i + 24, (int)reason);
        // The batch clock at offset 40 is rewritten on every call, but always with the same value.
        // Elapsed is 100000 − 10000 = 90000 ms, i.e. 1.5 min, which is the OvenEquilTime asserted
        // later.
        Put32(b, 40, 100000);
    }

    /// <summary>
    /// Arguments map to the record as: state, then total seconds, remaining seconds and progress,
    /// behind a leading word 1.
    /// </summary>
    private static HS20SystemCheckStatus Check(ExecStates state, int total, int remain, int progress)
    {
        return HS20SystemCheckStatus.FromBytes(Words(1, (int)state, total, remain, progress));
    }

    private static HS20ErrorData Error(int messageID)
    {
        var error = new HS20ErrorData();
        // The GUID text embeds the message ID in decimal, so 0x02D2 becomes "guid-722".
        error.ErrorGUID.UpdateByStringValue("guid-" + messageID);
        error.MessageID.UpdateByIntValue(messageID);
        return error;
    }

    /// <summary>
    /// Cast throws InvalidCastException if any entry of VialStatus is not an HS20VialStatus.
    /// </summary>
    private static HS20VialStatus[] Vials(HS20StatusData data)
    {
        return data.VialStatus.Cast<HS20VialStatus>().ToArray();
    }

    // ---- jobs ----

    [Fact]
    public void DemoSamplerStatusIsDecodedIntoTheStatusDataAndItsSummary()
    {
        // The demo controller is disposed in the finally block even when an assertion fails.
        var ctrl = new HS20Ctrl();
        try
        {
            // Demo configuration used here: a Trap model with a Long transfer line and a HighTemp
            // valve.
            Assert.True(ctrl.Connect("DEMO-1", "", new HS20DemoConfigData(true, HS20InstType.Trap, HS20TransferType.Long, HS20ValveType.HighTemp, false)));
            ctrl.HeaterOnOff(true);
            ctrl.SetHeaterTargetValue(HeaterID.Oven, 150);
            ctrl.SetHeaterTargetValue(HeaterID.Valve, 160);
            ctrl.SetHeaterTargetValue(HeaterID.TrLine, 170);
            ctrl.SetHeaterTargetValue(HeaterID.Trap, 40);
            ctrl.ValveOnOff(ValveID.Valve3, true);
            ctrl.SetCounterThreshold(CounterID.Needle, 500);
            // Starting the check before the update makes the following poll report it as
            // Executing.
            ctrl.StartSystemCheck(new Calvetix.GCDriver.HS20Definitions.HS20SystemCheckSettings());
            var data = new HS20StatusData(false);

            // One update reads everything at once: system status, heater temperatures, valves,
            // counters, vials and the system check.
            data.UpdateByHS20Ctrl(ctrl, false);

            Assert.Equal(SystemStatusID.Ready, data.HS20StatusSummary.GetEnumValue<SystemStatusID>());
            // The demo reports each monitored temperature equal to its set value straight away.
            // That is why the ready flags below hold without waiting.
            Assert.Equal(new[] { 150d, 150d, 160d, 160d, 170d, 170d, 40d }, new[] {
                data.OvenTempMonitor.GetDoubleValue(), data.OvenTempSettings.GetDoubleValue(),
                data.ValveTempMonitor.GetDoubleValue(), data.ValveTempSettings.GetDoubleValue(),
                data.TransferLineTempMonitor.GetDoubleValue(), data.TransferLineTempSettings.GetDoubleValue(),
                data.TrapWaitTemp.GetDoubleValue() });
            // Ready requires all three heated zones at temperature.
            Assert.True(data.OvenTempReady.GetBoolValue() && data.ValveTempReady.GetBoolValue() && data.TransferLineTempReady.GetBoolValue());
            Assert.Equal(TrapControlLevel.Waiting, data.TrapStatus.GetEnumValue<TrapControlLevel>());
            // Switching Valve3 on shows up as the vent valve SV1 position.
            Assert.Equal(SVPosition.On, data.ValvePosition.VentValveSV1Position.GetEnumValue<SVPosition>());
            Assert.Equal(500, data.Consumables.NeedleCountMax.GetIntValue());
            Assert.Equal(HeaterState.On, data.HeaterState.GetEnumValue<HeaterState>());
            // There are twelve vial slots even though no batch runs. None is valid because none
            // has a vial number.
            Assert.Equal(12, Vials(data).Length);
            // With no valid vials, a Ready status leaves the sampler operable.
            Assert.DoesNotContain(Vials(data), vial => vial.IsValid());
            Assert.True(data.IsOperatable());
            // The demo's system check has just started: it runs for its total time.
            Assert.Equal(ExecStates.Executing, data.SystemCheck.State.GetEnumValue<ExecStates>());
            Assert.True(data.SystemCheck.IsInRun());
            // The demo's check total is 5 seconds, unlike the 30-second default seen when no total
            // is given.
            Assert.Equal(5, data.SystemCheck.TotalTimeInSec.GetIntValue());

            // The summary is built from the XML alone, so whatever the XML carries decides the
            // summary.
            var summary = new HS20StatusSummaryData(data.GetXmlValue());
            Assert.True(summary.IsConnected());
            Assert.Equal("Ready", summary.GetStatusString());
            Assert.Equal(EExtStatusType.Ready, summary.GetStatusType());
            Assert.Equal(EExtStatusTypeDisplay.Ready, summary.GetStatusDisplayType());
        }
        finally
        {
            // Disposal releases the demo controller's connection.
            ctrl.Dispose();
        }
    }

    [Fact]
    public void RecordedVialsValvesAndCountersAreDecodedIntoVialSummariesAndTheStatusView()
    {
        // Check record: Executing, total 240 s, remaining 60 s, progress 75. The Loading status
        // should make the sampler non-operable.
        var sampler = new CheckingSampler { SystemStatus = SystemStatusID.Loading, CheckRecord = Words(1, (int)ExecStates.Executing, 240, 60, 75) };
        PutAction(sampler.Batch, 64 + 2 * 32, 3, 7, BatchActionPhase.Equilib, BatchInjectionPhase.Idle, OvenEquilExtendedReasons.GCNotReady);
        PutAction(sampler.Batch, 480, 4, 9, BatchActionPhase.Inject, BatchInjectionPhase.Loading, OvenEquilExtendedReasons.NotExtended);
        // Record at offset 448 in CarryIn with an idle injection. The transport summary below
        // reads "---" from it.
        PutAction(sampler.Batch, 448, 5, 10, BatchActionPhase.CarryIn, BatchInjectionPhase.Idle, OvenEquilExtendedReasons.NotExtended);
        // The assertions expect this 16-bit flag to show as the six-way valve V2 in position
        // "Trap".
        Put16(sampler.Inst, 424 + 12, 1);
        // The assertions expect the 32-bit value 123 at instrument offset 100 to come through
        // unchanged as the pressure profile.
        Put32(sampler.Inst, 100, 123);
        // Injection count 10, injection count limit 1000 and SV3 count 9, each read back unchanged
        // below.
        Put32(sampler.Inst, 696, 10); Put32(sampler.Inst, 700, 1000); Put32(sampler.Inst, 500, 9);
        var data = new HS20StatusData(false);

        // CheckingSampler implements IHSSystemCheck, so this update also reads the check record.
        data.UpdateByHS20Ctrl(sampler, false);

        // Only vials with a number become summaries. The order follows VialStatus, so Vial_10
        // comes before Vial_11.
        HS20VialStatusSummary[] summaries = Vials(data).Where(vial => vial.IsValid()).Select(vial => vial.CreateSummary()).ToArray();
        // Summary IDs use the slot index, while titles use the vial number.
        Assert.Equal(new[] { "Vial_10", "Vial_11" }, summaries.Select(one => one.GetSummaryID()));
        Assert.Equal(new[] { "Vial Status (7)", "Vial Status (9)" }, summaries.Select(one => one.GetTitle()));
        // The equilibrating vial appends its reason. The vial in the loading injection phase shows
        // only that phase.
        Assert.Equal(new[] { "Equilib GC Not Ready", "Loading" }, summaries.Select(one => one.GetSummary()));
        // Only the vial with an active injection phase counts as injecting.
        Assert.Equal(new[] { false, true }, summaries.Select(one => one.IsInjecting()));
        // Equilibration time is (batch clock − record start) in minutes: (100000 − 10000) / 60000
        // = 1.5.
        Assert.Equal(new object[] { 1.5, "min" }, new object[] { Vials(data)[10].OvenEquilTime.GetDoubleValue(), Vials(data)[10].OvenEquilTime.GetUnitString() });
        Assert.Equal(3, Vials(data)[10].BatchLineNumber.GetIntValue());
        HS20VialStatusSummary transport = data.TransportStatus.CreateSummary();
        // A CarryIn record with an idle injection summarises as "---".
        Assert.Equal(new[] { "TransportStatus", "Transport", "---" }, new[] { transport.GetSummaryID(), transport.GetTitle(), transport.GetSummary() });
        // The top-level vial number is expected to be 9, the vial of the record at offset 480.
        Assert.Equal(9, data.VialNo.GetIntValue());
        Assert.Equal(123d, data.PressureProfie.GetDoubleValue());
        Assert.Equal("Trap", data.ValvePosition.SixValveV2Position.GetDisplayValue());
        Assert.Equal(new[] { 10, 1000, 9 }, new[] {
            data.Consumables.InjectionCount.GetIntValue(), data.Consumables.InjectionCountMax.GetIntValue(), data.Consumables.SV3Count.GetIntValue() });
        Assert.True(data.SystemCheck.IsInRun());
        Assert.Equal(240, data.SystemCheck.TotalTimeInSec.GetIntValue());
        // A Loading status makes the sampler non-operable even though it is connected.
        Assert.False(data.IsOperatable());

        var view = new HS20StatusData(false);
        // A view built without data accepts the XML produced by the polled data.
        Assert.True(view.IsAcceptable(data.GetXmlValue()));
        view.UpdateForStatusUI(data.GetXmlValue());
        // Round trip: the status-UI update reproduces the XML it was given, byte for byte.
        Assert.Equal(data.GetXmlValue(), view.GetXmlValue());
        var summary = new HS20StatusSummaryData(view.GetXmlValue());
        Assert.Equal("Loading", summary.GetStatusString());
        // Loading maps to NotReadyOrProcessing, not to Running.
        Assert.Equal(EExtStatusType.NotReadyOrProcessing, summary.GetStatusType());
        ExtSysCheckStatus check = new HS20SystemCheckStatusData(view.GetXmlValue()).CreateViewModel();
        // Seconds are shown as minutes: 240 / 60 = 4 expected and 60 / 60 = 1 remaining.
        Assert.Equal(new[] { 4d, 1d }, new[] { check.ExpectedInMin, check.RemainInMin });
        Assert.True(check.IsRunning);
        Assert.Equal("Executing", check.ItemStatusCollection.Single().Value);
    }

    // ---- rules ----

    [Theory]
    [InlineData(SystemStatusID.NotConnected, true, EExtStatusType.NoStatusOrNotConnected, EExtStatusTypeDisplay.NoStatus)]
    [InlineData(SystemStatusID.InitBatch, true, EExtStatusType.RunningCorrectly, EExtStatusTypeDisplay.Running)]
    [InlineData(SystemStatusID.Error, true, EExtStatusType.Error, EExtStatusTypeDisplay.Error)]
    [InlineData(SystemStatusID.WaitTempReady, false, EExtStatusType.NotReadyOrProcessing, EExtStatusTypeDisplay.NotReady)]
    [InlineData(SystemStatusID.ExtendEquilibCooilngTrap, false, EExtStatusType.NotReadyOrProcessing, EExtStatusTypeDisplay.NotReady)]
    [InlineData(SystemStatusID.Injecting, false, EExtStatusType.Ready, EExtStatusTypeDisplay.Ready)]
    [InlineData(SystemStatusID.Aborting, false, EExtStatusType.Ready, EExtStatusTypeDisplay.Ready)]
    [InlineData(SystemStatusID.Equilib, false, EExtStatusType.NotReadyOrProcessing, EExtStatusTypeDisplay.Ready)]
    [InlineData(SystemStatusID.Equilib, true, EExtStatusType.Ready, EExtStatusTypeDisplay.Ready)]
    public void SummaryTypeAndDisplayFollowTheSystemStatusAndTheAbortFlag(SystemStatusID status, bool aborting, EExtStatusType type, EExtStatusTypeDisplay display)
    {
        // The summary is built directly from a status and an abort flag, without any XML.
        var summary = new HS20StatusSummaryData(status, aborting);

        Assert.Equal(type, summary.GetStatusType());
        Assert.Equal(display, summary.GetStatusDisplayType());
    }

    [Fact]
    public void SummaryXmlWithoutStatusCountsAsInRunAndOnlyABooleanAbortFlagCounts()
    {
        // An empty HS20StatusSummary element counts as running. The next line shows that an
        // Equilib status needs the abort flag to count as Ready.
        Assert.Equal(EExtStatusType.RunningCorrectly, new HS20StatusSummaryData("<HS20Status><HS20StatusSummary/><Aborting>true</Aborting></HS20Status>").GetStatusType());
        Assert.Equal(EExtStatusType.Ready, new HS20StatusSummaryData("<HS20Status><HS20StatusSummary>Equilib</HS20StatusSummary><Aborting>true</Aborting></HS20Status>").GetStatusType());
        // Only a value that parses as a boolean sets the abort flag. "yes" leaves it unset, so
        // Equilib stays NotReadyOrProcessing.
        Assert.Equal(EExtStatusType.NotReadyOrProcessing, new HS20StatusSummaryData("<HS20Status><HS20StatusSummary>Equilib</HS20StatusSummary><Aborting>yes</Aborting></HS20Status>").GetStatusType());
        // With no summary element, the status text is "Initializing Batch".
        Assert.Equal("Initializing Batch", new HS20StatusSummaryData("<HS20Status/>").GetStatusString());
        // A status name the enum does not know makes the constructor throw rather than fall back
        // to a default.
        Assert.Throws<ArgumentException>(() => new HS20StatusSummaryData("<HS20Status><HS20StatusSummary>Standby</HS20StatusSummary></HS20Status>"));
    }

    [Fact]
    public void WithoutAControllerOnlyTheSummaryTurnsNotConnectedAndAbortingStaysOperable()
    {
        // HeaterOff still counts as operable, as the first assertion after the update shows.
        var sampler = new RecordedSampler { SystemStatus = SystemStatusID.HeaterOff };
        // 32-bit oven reading 80000 at instrument offset 556. It reads back as 80 °C, i.e. divided
        // by 1000.
        Put32(sampler.Inst, 548 + 8, 80000);
        var data = new HS20StatusData(false);
        data.UpdateByHS20Ctrl(sampler, false);
        Assert.True(data.IsOperatable());

        // A null controller marks the data not connected but keeps the last readings, which is why
        // the oven still shows 80 after this call.
        data.UpdateByHS20Ctrl(null, false);

        Assert.False(data.IsConnected());
        Assert.False(data.IsOperatable());
        Assert.Equal(80d, data.OvenTempMonitor.GetDoubleValue());
        // An abort in progress overrides not-connected and makes the sampler operable again.
        data.Aborting.UpdateByBoolValue(true);
        Assert.True(data.IsOperatable());
    }

    [Fact]
    public void ErrorsAgeOnePollAtATimeOnlyWithASystemCheckController()
    {
        // The error is added by hand, so no poll ever produces it; only the ageing can remove it.
        var data = new HS20StatusData(false);
        data.ErrorMessages.Add(Error(0x1003));
        var plain = new RecordedSampler();
        var checking = new CheckingSampler();

        // Twenty polls through a controller without the system check interface leave the error's
        // age unchanged.
        for (int i = 0; i < 20; i++)
        {
            data.UpdateByHS20Ctrl(plain, false);
        }
        Assert.Single(data.ErrorMessages);
        // Each poll through CheckingSampler ages the error by one. ErrorTTL − 1 polls still keep
        // it.
        for (int i = 1; i < new HS20OptionalSettings().ErrorTTL; i++)
        {
            data.UpdateByHS20Ctrl(checking, false);
        }
        Assert.Single(data.ErrorMessages);
        // The ErrorTTL-th poll through the checking controller drops the error.
        data.UpdateByHS20Ctrl(checking, false);
        Assert.Empty(data.ErrorMessages);
    }

    [Fact]
    public void ErrorRecordsAreWarningsUnlessBit0x1000IsSetAndCarryTheHardwareMessageThroughTheirXml()
    {
        var data = new HS20StatusData(false);
        // 0x02D2 (722) lacks bit 0x1000 and becomes a warning. 0x1FFF has the bit set and becomes
        // an error.
        data.ErrorMessages.Add(Error(0x02D2));
        data.ErrorMessages.Add(Error(0x1FFF));

        List<ExtErrorData> records = new HS20ErrorCollection(data.GetXmlValue()).Create();

        Assert.Equal(new[] { "guid-722", "guid-8191" }, records.Select(one => one.ErrorGUID));
        // Severity comes only from bit 0x1000 of the message ID.
        Assert.Equal(new[] { ExtErrorData.ExtErrorType.Warning, ExtErrorData.ExtErrorType.Error }, records.Select(one => one.ErrorType).ToArray());
        Assert.Equal(new[] { "Warning", "Error" }, records.Select(one => one.ErrorTypeDisplay));
        // The message text ends with the ID as four uppercase hex digits. An ID without a known
        // text gets the generic undefined-error message.
        Assert.Equal(new[] { "Data line overflow occurred. The result may be affected [02D2]", "Undifined error ID. [1FFF]" }, records.Select(one => one.ErrorMessage));
        Assert.Equal("HS20_722", records[0].MessageID);
        // IDs beyond either end, 70000 and −1, make Create throw OverflowException.
        Assert.Throws<OverflowException>(() => Error(70000).Create());
        Assert.Throws<OverflowException>(() => Error(-1).Create());
    }

    [Fact]
    public void SystemCheckRunsFinishesOnlyWhenNotReadyAndShowsItsState()
    {
        // A fresh check status is fed one decoded record per call; each call replaces the previous
        // state.
        var check = new HS20SystemCheckStatusData();

        // At start (300 s total and 300 s remaining) the view model's progress rate is 1 and its
        // expected time is 300 / 60 = 5 min.
        check.UpdateByStatus(Check(ExecStates.Executing, 300, 300, 0), false);
        Assert.True(check.IsInRun());
        // Each CreateViewModel call builds a new model from the current fields.
        Assert.Equal(1, check.CreateViewModel().ProgressRate);
        Assert.Equal(5d, check.CreateViewModel().ExpectedInMin);

        // Executing with nothing remaining and progress 100 counts as no longer running.
        check.UpdateByStatus(Check(ExecStates.Executing, 300, 0, 100), false);
        Assert.False(check.IsInRun());
        // Once the run ends, the total goes back to the 30-second default instead of keeping the
        // reported 300.
        Assert.Equal(30, check.TotalTimeInSec.GetIntValue());

        // Stopping with the flag false marks the check finished and shows it as aborted.
        check.UpdateByStatus(Check(ExecStates.Stopping, 240, 0, 50), false);
        Assert.True(check.Finished.GetBoolValue());
        Assert.True(check.CreateViewModel().IsAborted);
        // Aborted with the flag true leaves Finished false.
        check.UpdateByStatus(Check(ExecStates.Aborted, 240, 0, 50), true);
        Assert.False(check.Finished.GetBoolValue());
        // Stopped clears Finished as well, so no later state keeps a finished mark from Stopping.
        check.UpdateByStatus(Check(ExecStates.Stopped, 240, 0, 0), false);
        Assert.False(check.Finished.GetBoolValue());

        // NotExec shows an empty state text and is not running.
        check.UpdateByStatus(Check(ExecStates.NotExec, 0, 0, 0), true);
        Assert.Equal(string.Empty, check.CreateViewModel().ItemStatusCollection.Single().Value);
        Assert.False(check.CreateViewModel().IsRunning);

        // XML without a total element falls back to the 30-second default, even when the element
        // is nested under another root.
        Assert.Equal(30, new HS20SystemCheckStatusData("<Status><HS20SystemCheckStatus/></Status>").TotalTimeInSec.GetIntValue());
        // An explicit total of 0 is kept as 0 and does not fall back to 30.
        Assert.Equal(0, new HS20SystemCheckStatusData("<HS20SystemCheckStatus><SystemCheck_TotalTimeSec>0</SystemCheck_TotalTimeSec></HS20SystemCheckStatus>").TotalTimeInSec.GetIntValue());
    }

    [Theory]
    [InlineData(BatchActionPhase.CarryIn, BatchInjectionPhase.Idle, OvenEquilExtendedReasons.NotExtended, "---", false)]
    [InlineData(BatchActionPhase.Cool, BatchInjectionPhase.Idle, OvenEquilExtendedReasons.NotExtended, "Cool", false)]
    [InlineData(BatchActionPhase.Wait, BatchInjectionPhase.Injecting, OvenEquilExtendedReasons.NotExtended, "Wait", true)]
    [InlineData(BatchActionPhase.Equilib, BatchInjectionPhase.Idle, OvenEquilExtendedReasons.GCNotReady | OvenEquilExtendedReasons.TrapNotReady | OvenEquilExtendedReasons.CarryInVial, "Equilib GC Not Ready", false)]
    [InlineData(BatchActionPhase.Equilib, BatchInjectionPhase.Idle, OvenEquilExtendedReasons.TrapNotReady | OvenEquilExtendedReasons.CarryOutVial, "Equilib Carry", false)]
    [InlineData(BatchActionPhase.Equilib, BatchInjectionPhase.Idle, OvenEquilExtendedReasons.TrapNotReady, "Equilib Trap Not Ready", false)]
    [InlineData(BatchActionPhase.Equilib, BatchInjectionPhase.Idle, OvenEquilExtendedReasons.ProcessPreviousRow, "Equilib", false)]
    [InlineData(BatchActionPhase.Inject, BatchInjectionPhase.Idle, OvenEquilExtendedReasons.NotExtended, "Moving Vial", false)]
    [InlineData(BatchActionPhase.Inject, BatchInjectionPhase.PressEquilib, OvenEquilExtendedReasons.NotExtended, "Equilib:Press", false)]
    [InlineData(BatchActionPhase.Inject, BatchInjectionPhase.DryPurge, OvenEquilExtendedReasons.NotExtended, "Dry Purge", true)]
    public void VialSummaryFollowsTheActionPhaseAndTheFirstMatchingExtendedReason(BatchActionPhase phase, BatchInjectionPhase inj, OvenEquilExtendedReasons reason, string text, bool injecting)
    {
        // The summary is built directly from phases and reason. The trailing 2.5 does not affect
        // the text or the injecting flag.
        var summary = new HS20VialStatusSummary("Vial_0", "Vial", true, phase, inj, reason, 2.5);

        Assert.Equal(text, summary.GetSummary());
        Assert.Equal(injecting, summary.IsInjecting());
    }

    [Fact]
    public void VialsWithoutANumberAreInvalidAndTheTransportIsValidAnyway()
    {
        // A vial entry without a vial number; only its ID and title are set.
        var vial = new HS20VialStatus(HS20StatusData.VIAL_STATUS_ID, "Vial", "Vial_3");
        var transport = new HS20VialStatus(HS20StatusData.TRANSPORT_STATUS_ID, "Transport");

        Assert.False(vial.IsValid());
        Assert.False(vial.CreateSummary().IsEnabled());
        Assert.True(transport.CreateSummary().IsEnabled());
        Assert.Equal("Vial_3", vial.GetSummaryID());
        // A copy made from the transport's own value still has no vial number, so the transport's
        // validity does not rely on one.
        var copy = (HS20VialStatus)transport.CreateChanged(transport.GetValue());
        Assert.False(copy.VialNo.IsAvailable());
        // "InjectorStatus" is not one of the known status IDs, and creating its summary throws
        // ArgumentNullException.
        Assert.Throws<ArgumentNullException>(() => new HS20VialStatus("InjectorStatus", "Injector").CreateSummary());
    }

    [Fact]
    public void ConfigInTheStatusResetsTheReadingsAndDecidesValveDefaultsAndTrapFields()
    {
        var sampler = new RecordedSampler();
        Put32(sampler.Inst, 548 + 8, 80000);
        var data = new HS20StatusData(false);
        // The default valve set value of 25 holds before any config is applied.
        Assert.Equal(25d, data.ValveTempSettings.GetDoubleValue());
        data.UpdateByHS20Ctrl(sampler, false);
        // The config's valve type and model decide the valve default and whether trap fields are
        // available.
        var config = new HS20ConfigData(true, true, true, false);
        config.ValveType.Update(HS20ValveType.HighTemp);
        config.ModelType.Update(HS20InstType.Trap);

        // Applying a config clears the polled readings and resets the summary to NotConnected
        // until the next poll.
        data.UpdateConfig(config.GetXmlValue());

        Assert.Equal(HS20InstType.Trap, ((HS20ConfigData)data.GetConfig()).ModelType.GetEnumValue<HS20InstType>());
        // The 80 °C oven reading from the earlier poll is cleared to 0.
        Assert.Equal(0d, data.OvenTempMonitor.GetDoubleValue());
        // With a HighTemp valve, the valve set value defaults to 150.
        Assert.Equal(150d, data.ValveTempSettings.GetDoubleValue());
        // Trap temperature fields are available only with a Trap model in the config; the next
        // line shows a new status data without config lacks them.
        Assert.True(data.TrapTempMonitor.IsAvailable());
        Assert.False(new HS20StatusData(false).TrapTempMonitor.IsAvailable());
        // NotConnected remains until the next UpdateByHS20Ctrl.
        Assert.Equal(SystemStatusID.NotConnected, data.HS20StatusSummary.GetEnumValue<SystemStatusID>());
        // Resources exist for "status" and for the config identifier; any other key, such as
        // "method", yields null.
        Assert.NotNull(data.GetResources("status"));
        Assert.NotNull(data.GetResources(HS20ConfigData.IDENTIFER_CONFIG));
        Assert.Null(data.GetResources("method"));
    }
}
