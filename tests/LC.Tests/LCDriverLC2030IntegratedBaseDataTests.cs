/*
 * Checks how the integrated LC base data turns controller status words into one system status,
 * builds the time program report section, and validates and tracks edits in its binding UI data.
 * Decode passes all-zero status words, readyForRun true and an idle system check by default, so
 * each assertion sets only the bits it tests and everything else would read as Ready. UvCommands
 * describes only wavelength commands, so the report tests can include lines the module cannot
 * describe. MethodData and TileData expose protected members of the binding bases, so error
 * ordering, dirty marking and edit permissions can be driven directly.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

/// <summary>Part 171: the LC2030 integrated LC's base data (status decoding, time program report, UI data).</summary>
public class LCDriverLC2030IntegratedBaseDataTests
{
    /// <summary>The system controller's status words as its status tile hands them over.</summary>
    static EnumSystemStatus Decode(CBMStatus1 s1 = 0, CBMStatus2 s2 = 0, CBMStatus3 s3 = 0, CBMStatus4 s4 = 0, int s5 = 0,
        CBMStatus6 s6 = 0, RIDStatus rid1 = 0, RIDStatus rid2 = 0, CBMErrorStatus err = 0, CBMNotReadyStatus notReady = 0,
        bool readyForRun = true, EnumSystemCheckState check = EnumSystemCheckState.Idle, bool valveA = false)
    {
        // Each flag enum is cast to int because the converter takes raw words. Run state,
        // autopurge state and the three trailing flags are fixed, so only the named parameters
        // vary between assertions.
        return StatusIndicateData_IntegratedLC.ConvertSystemControllerStatus((int)s1, (int)s2, (int)s3, (int)s4, s5, (int)s6,
            (int)rid1, (int)rid2, (int)err, (int)notReady, EDeviceRunStates.eUnknown, readyForRun, check,
            EnumAutoPurgeRunState.None, valveA, false, false, false);
    }

    /// <summary>A module's time program command as its report creator wraps it (label in a command collection).</summary>
    class UvCommands : IModuleCommand
    {
        /// <summary>
        /// Returns a collection with ID "UVCommand" holding one key whose third constructor
        /// argument, "Wavelength Ch1", is what the report shows in its Command cell (see the first
        /// report test). Any other command type gets null.
        /// </summary>
        public IUCKeyValue GetTimeProgramCommandValue(TimeProgramData.CommandBase src)
        {
            var wavelength = src as TimeProgramData.Integrated_UVD_Command_Wavelength1;
            // Null means the module cannot describe this command, and the report factory then
            // drops the whole line.
            if (wavelength == null) return null;
            var param = new KeyValueString_Identification("Wavelength1", string.Empty, "Wavelength Ch1");
            param.Value = wavelength.Wavelength.ToString();
            IUCKeyValueCollection command = UCProperties.CreateCollection();
            command.ID = "UVCommand";
            command.Add(param);
            return command;
        }
    }

    /// <summary>
    /// Comment defaults to null so lines without a comment need no third argument.
    /// </summary>
    static TimeProgramData Line(double time, TimeProgramData.CommandBase command, string comment = null)
    {
        return new TimeProgramData { Time = time, Command = command, Comment = comment };
    }

    static TimeProgramData.Integrated_UVD_Command_Wavelength1 Wavelength(double nm)
    {
        return new TimeProgramData.Integrated_UVD_Command_Wavelength1 { Wavelength = nm };
    }

    static string[] Cells(RowData row)
    {
        // Flattens a row into "ID=Value" strings so a whole row can be compared with one array;
        // the 0.5 min line becomes four strings.
        return row.Parameter.Select(p => p.ID + "=" + p.Value).ToArray();
    }

    /// <summary>A module's method UI data, as the modules derive it from the part's base.</summary>
    class MethodData : BindingDataAcquisitionData
    {
        /// <summary>
        /// Sort index per error key for GetErrorIndex. Keys missing here get int.MaxValue, so they
        /// come after every indexed key.
        /// </summary>
        public readonly Dictionary<string, int> Order = new Dictionary<string, int>();
        public bool EnterStopTime(string text, UIKeyDescription<double> key)
        {
            double? value;
            // Both the text and the nullable backing value are written only when validation
            // passes; a rejected entry leaves the previous stop time in place.
            bool ok = ValidateDoubleData("AcquisitionStopTime", text, key, out value);
            if (ok) { AcquisitionStopTime = text; _acquisitionStopTime = value; }
            return ok;
        }
        public string Raise(string name) { NotifyPropertyChanged(name); return name; }
        public void Report(string key, string message) { UdpateErrorMessage(key, message); }
        public void Clear(string key) { ClearErrorDict(key); }
        public KeyValuePair<string, string> First() { return GetFirstError(); }
        /// <summary>
        /// Passes -1 as the fallback, which the test expects for a key whose suffix after baseID is
        /// not a number, such as "TimeX".
        /// </summary>
        public static int Index(string key, string baseID) { return GetIndexNumber(key, baseID, -1); }
        protected override int GetErrorIndex(string p) { return Order.ContainsKey(p) ? Order[p] : int.MaxValue; }
    }

    class TileData : BindingStatusUIDataBase
    {
        public TileData(bool control, bool available, bool keyLock, bool editable)
        {
            // Sets the four protected permission flags directly, so each combination can be
            // checked without a device behind the tile.
            _hasControl = control; _valueAvailable = available; _keyLock = keyLock; _parameterEditable = editable;
        }
        public void Describe(string id, UIKeyDescription<int> d) { _descriptionIntDict[id] = d; }
        public void Describe(string id, UIKeyDescription<double> d) { _descriptionDoubleDict[id] = d; }
        public bool Editable(UCStatusDataBase status) { return GetParameterEditable(status); }
    }

    /// <summary>
    /// Carries only IsBusy for the edit-permission check.
    /// </summary>
    class PumpStatus : UCStatusDataBase { }

    // ---- jobs ----

    [Fact]
    public void TheControllerWordsDecodeToTheStatusTheSystemTileShows()
    {
        // LC_RUN together with LC_READY gives Running, while pump-on and oven-on bits alone leave
        // the system Ready.
        Assert.Equal(EnumSystemStatus.Running, Decode(s1: CBMStatus1.LC_READY | CBMStatus1.LC_RUN));
        Assert.Equal(EnumSystemStatus.Ready, Decode(s1: CBMStatus1.LC_READY, s2: CBMStatus2.LC_PUMP_ON | CBMStatus2.LC_OVEN_ON));
    }

    [Fact]
    public void TimeProgramLinesBecomeTheTimeProgramSectionOneRowPerLine()
    {
        var lines = new List<TimeProgramData> { Line(0.5, Wavelength(254), "start"), Line(2, Wavelength(280)) };

        SectionData section = new TimePGMReportDataFactory_IntegratedLC(lines, new UvCommands()).Create();

        Assert.Equal("TimeProgram", section.ID);
        Assert.Equal("Time Program", section.Name);
        TableData table = Assert.Single(section.Table);
        // Cells come out in the order Time, Command, Value, Comment. The command cell shows the
        // parameter name from UvCommands, and the value cell shows the wavelength text.
        Assert.Equal(new[] { "Time=0.5", "Command=Wavelength Ch1", "Value=254", "Comment=start" }, Cells(table.Row[0]));
        Assert.Equal("min", table.Row[0].Parameter[0].Unit);
        // RowIndex counts from zero, so the second line is row 1.
        Assert.Equal(1, table.Row[1].RowIndex);
    }

    [Fact]
    public void AnEnteredStopTimeIsCheckedAgainstItsKeyIdentificationsLimits()
    {
        // Limits are 0 to 100 with 2 decimals and a step of 0.01. GetLimit copies them into the UI
        // key used for validation.
        IUCKeyIdentification stopTime = UCPropertyDescription.CreateDoubleMinmax("AcquisitionStopTime", "Stop Time", "min", 2, 0.01,
            0.0, 100.0, 10.0, eKeyIdentificationAccessModeTypes.ReadWrite);
        var key = new UIKeyDescription<double>();
        BindingUIDataBase.GetLimit(stopTime, ref key);
        var data = new MethodData();

        // 150 is above the maximum, so the entry is refused, ValidateError reports a pending
        // error, and the message states the range at the key's two decimals.
        Assert.False(data.EnterStopTime("150", key));
        Assert.False(data.ValidateError());
        Assert.Equal("Enter a value from 0.00 to 100.00 in steps of 0.01.", data.AcquisitionStopTimeErrortext);

        // A valid entry clears the recorded error, so ValidateError returns true again.
        Assert.True(data.EnterStopTime("12.5", key));
        Assert.True(data.ValidateError());
        Assert.Equal("12.5", data.AcquisitionStopTime);
        // Assigning AcquisitionStopTime marks the data dirty even though nothing is listening.
        Assert.True(data.Dirty);
    }

    // ---- rules: status decoding ----

    [Fact]
    public void PowerDownOutranksTheControllerErrorWhichOutranksTheLinkAndLocalMode()
    {
        // PowerDown in status word 6 wins over the error bit, the run bit and Initializing.
        Assert.Equal(EnumSystemStatus.IntegratedLC_PowerDown,
            Decode(s1: CBMStatus1.LC_ERROR | CBMStatus1.LC_RUN, s6: CBMStatus6.PowerDown | CBMStatus6.Initializing));
        // The error bit wins over a link-off error and local mode.
        Assert.Equal(EnumSystemStatus.Error,
            Decode(s1: CBMStatus1.LC_ERROR, s6: CBMStatus6.MeintananceValidation, err: CBMErrorStatus.OpticalLinkOff, notReady: CBMNotReadyStatus.LocalMode));
        // Without the error bit, link-off wins over local mode.
        Assert.Equal(EnumSystemStatus.OpticalLinkOff, Decode(err: CBMErrorStatus.OpticalLinkOff, notReady: CBMNotReadyStatus.LocalMode));
    }

    [Fact]
    public void NestedBitsSplitR0PurgeRunAndPumpPurgeByLineReadinessAndValve()
    {
        // The R0 purge bit with the injector bit means the measuring line; the R0 bit alone means
        // the rinse port.
        Assert.Equal(EnumSystemStatus.PurgeMeasuringLineWithR0, Decode(s2: CBMStatus2.LC_ST2_B_IPURGING_R0 | CBMStatus2.LC_ST2_B_IPURGING_INJ));
        Assert.Equal(EnumSystemStatus.PurgeRinsePortWithR0, Decode(s2: CBMStatus2.LC_ST2_B_IPURGING_R0));
        // A run bit while not ready for a run reads as performing the time program, not as
        // Running.
        Assert.Equal(EnumSystemStatus.PerformingTimeProgram, Decode(s1: CBMStatus1.LC_RUN, readyForRun: false));
        Assert.Equal(EnumSystemStatus.PumpPurgeA, Decode(s2: CBMStatus2.LC_PUMP_PURGE_A));
        // The valveA flag turns plain purge A into its A1 variant; A2 comes only from status word
        // 6.
        Assert.Equal(EnumSystemStatus.IntegratedLC_PumpPurgeA1, Decode(s2: CBMStatus2.LC_PUMP_PURGE_A, valveA: true));
        Assert.Equal(EnumSystemStatus.IntegratedLC_PumpPurgeA2, Decode(s6: CBMStatus6.PurgeA2));
    }

    [Fact]
    public void OneOvenDoorOneDetectorCellOrOneRIDetectorIsEnough()
    {
        // Any single oven door, detector cell or RI detector is enough; these cases use door C,
        // cell B and the second RID word.
        Assert.Equal(EnumSystemStatus.OvenDoorOpen, Decode(s4: CBMStatus4.OvenDoorOpenC));
        Assert.Equal(EnumSystemStatus.WaitFlowCellThermostat, Decode(s4: CBMStatus4.DetBCellTempNotReady));
        Assert.Equal(EnumSystemStatus.ExecutingRIDetectorAutopurge, Decode(rid2: RIDStatus.ExecutinAutopurge));
        Assert.Equal(EnumSystemStatus.WaitingForRIDetector, Decode(rid2: RIDStatus.RunningMidEn));
    }

    [Fact]
    public void ARunningOrStoppingSystemCheckShowsButAnIdleOrFailedOneDoesNot()
    {
        Assert.Equal(EnumSystemStatus.PerformingSystemCheck, Decode(check: EnumSystemCheckState.Running));
        Assert.Equal(EnumSystemStatus.PerformingSystemCheck, Decode(check: EnumSystemCheckState.Stopping));
        // A failed check is not shown, and the system falls back to Ready.
        Assert.Equal(EnumSystemStatus.Ready, Decode(check: EnumSystemCheckState.Error));
        // an ongoing wait outranks the check
        Assert.Equal(EnumSystemStatus.WaitOvenB, Decode(s2: CBMStatus2.LC_CTO_B_NOT_READY, check: EnumSystemCheckState.Running));
    }

    [Fact]
    public void StatusFiveAndUnnamedBitsLeaveTheSystemReady()
    {
        // Bit 0x8 of status word 4 has no name in the enum, and -1 sets every bit of word 5;
        // neither changes Ready.
        Assert.Equal(EnumSystemStatus.Ready, Decode(s4: (CBMStatus4)0x8, s5: -1));
    }

    // ---- rules: time program report ----

    [Fact]
    public void AnEmptyProgramGivesNoSection()
    {
        // An empty program gives null, not an empty section.
        Assert.Null(new TimePGMReportDataFactory_IntegratedLC(new List<TimeProgramData>(), new UvCommands()).Create());
    }

    [Fact]
    public void ALineTheModuleCannotDescribeIsLeftOutOfTheSection()
    {
        // UvCommands returns null for the Zero command, so this line cannot be described.
        var zero = Line(1, new TimeProgramData.Integrated_UVD_Command_Zero());
        var lines = new List<TimeProgramData> { zero, Line(3, Wavelength(220)) };

        TableData table = Assert.Single(new TimePGMReportDataFactory_IntegratedLC(lines, new UvCommands()).Create().Table);

        RowData row = Assert.Single(table.Row);
        // The kept line gets index 0, so indices count only the rows that were kept.
        Assert.Equal(0, row.RowIndex);
        Assert.Equal("Time=3", Cells(row)[0]);
        // When no line can be described, the result is null, the same as for an empty program.
        Assert.Null(new TimePGMReportDataFactory_IntegratedLC(new List<TimeProgramData> { zero }, new UvCommands()).Create());
    }

    [Fact]
    public void TheListIsReadWhenCreatedAndCreatingTwiceRepeatsNoRows()
    {
        var lines = new List<TimeProgramData> { Line(1, Wavelength(254)) };
        var factory = new TimePGMReportDataFactory_IntegratedLC(lines, new UvCommands());
        // Added after construction but still reported, so the factory reads the list when Create
        // runs.
        lines.Add(Line(2, Wavelength(260)));

        factory.Create();
        // The second Create gives 2 rows, not 4, so rows are rebuilt on each call rather than
        // appended.
        SectionData section = factory.Create();

        Assert.Equal(2, section.Table[0].Row.Count);
    }

    [Fact]
    public void ACommandWithoutValueHasNoValueCellAndAMissingCommentIsEmpty()
    {
        var factory = new TimePGMReportDataFactory_IntegratedLC(new List<TimeProgramData>(), new UvCommands());
        // A null value gives only the Command cell, with no Value cell.
        Assert.Equal(new[] { "Command=Zero" }, factory.CreateReportDataOfCommand("Zero", null).Select(p => p.ID + "=" + p.Value));

        IUCKeyValue time = new KeyValueDouble { ID = "Time", Value = 4 };
        var noComment = new KeyValueCollection { ID = "TimeProgramData" };
        noComment.Add(time);
        noComment.Add(new UvCommands().GetTimeProgramCommandValue(Wavelength(254)));
        // The collection has no Comment key, so the last cell is an empty comment.
        Assert.Equal("Comment=", Cells(factory.CreateOneRow(0, noComment)).Last());

        var noCommand = new KeyValueCollection { ID = "TimeProgramData" };
        noCommand.Add(time);
        // Without a command key, the row is null.
        Assert.Null(factory.CreateOneRow(0, noCommand));
    }

    // ---- rules: UI data ----

    [Fact]
    public void ZeroPassesOutsideTheRangeOnlyAsTheExactText()
    {
        var data = new MethodData();
        // Min 5, max 10, init 5, and 3 given as decimals; the last assertion expects integer
        // validation to leave DecimalPoint at 0.
        var key = new UIKeyDescription<int>(5, 10, 5, 3);
        int? value;

        // "0" passes although it is below the minimum of 5, while "3" fails and sets value to 0.
        Assert.True(data.ValidateIntData_ArrowZero("Flow", "0", key, out value));
        Assert.False(data.ValidateIntData_ArrowZero("Flow", "3", key, out value));
        Assert.Equal(0, value);
        // The message lists 0 ahead of the 5 to 10 range.
        Assert.Equal("Enter a value from 0, 5 to 10 in steps of 1.", data.First().Value);
        Assert.Equal(0, key.DecimalPoint);
    }

    [Fact]
    public void DoublesWithTooManyDecimalsOrNoNumberFailAndGiveTheInitialValue()
    {
        var data = new MethodData();
        var key = new UIKeyDescription<double>(0.0, 10.0, 1.5, 2);
        double? value;

        // 2.125 has three decimals against the key's 2, so it is refused and value falls back to
        // the initial 1.5.
        Assert.False(data.ValidateDoubleData("Temp", "2.125", key, out value));
        Assert.Equal(1.5, value);
        Assert.False(data.ValidateDoubleData("Temp", "abc", key, out value));
        // The double overload is expected to accept 10.004 although the maximum is 10.0.
        Assert.True(data.ValidateDoubleData("Temp", 10.004, key));
        // Six characters exceed the limit of 5.
        Assert.False(data.ValidateTextData("Comment", "123456", 5));
        Assert.Equal("Enter at most 5 characters.", data.First().Value);
    }

    [Fact]
    public void OnlyNotifiedChangesOtherThanErrorTextMarkTheDataDirty()
    {
        var data = new MethodData();
        data.Raise("Flow");
        // With no PropertyChanged subscriber, a notification does not mark the data dirty.
        Assert.False(data.Dirty);   // nobody listens yet

        var heard = new List<string>();
        data.PropertyChanged += (s, e) => heard.Add(e.PropertyName);
        // An ErrorText notification reaches listeners but leaves Dirty false.
        data.Raise("ErrorText");
        Assert.False(data.Dirty);
        heard.Clear();
        // Assigning the current value neither notifies nor marks.
        data.DataAcquisition = false;   // same value
        data.AcquisitionStopTime = "5";  // marks dirty, tells nobody
        Assert.Empty(heard);
        Assert.True(data.Dirty);

        // After ClearDirty, a SamplingRate change both notifies exactly its own name and marks the
        // data dirty.
        data.ClearDirty();
        data.SamplingRate = 1;
        Assert.Equal(new[] { "SamplingRate" }, heard);
        Assert.True(data.Dirty);
    }

    [Fact]
    public void TheFirstErrorIsTheLowestIndexAndClearingAnEmptyKeyClearsAll()
    {
        var data = new MethodData();
        data.Order["Time2"] = MethodData.Index("Time2", "Time");
        data.Order["Time1"] = MethodData.Index("Time1", "Time");
        data.Report("Time2", "late");
        data.Report("Time1", "early");
        // An empty message removes Time1's error, so Time2 is the first error although its index
        // is higher.
        data.Report("Time1", "");

        Assert.Equal("Time2", data.First().Key);
        Assert.Equal(-1, MethodData.Index("TimeX", "Time"));
        // A null key clears every error, after which no first error exists.
        data.Clear(null);
        Assert.True(data.ValidateError());
        Assert.Null(data.First().Key);
    }

    [Fact]
    public void DirectControlNeedsControlValuesAndNoKeyLockAndEditingAlsoAnIdleModule()
    {
        // Combined permission needs control rights, available values, no key lock and editable
        // parameters.
        Assert.True(new TileData(true, true, false, true).CanDirectControlAndParameterEditable);
        Assert.False(new TileData(true, true, true, true).CanDirectControl);
        Assert.False(new TileData(true, false, false, true).CanDirectControlAndParameterEditable);
        Assert.False(new TileData(true, true, false, false).CanDirectControlAndParameterEditable);
        // A busy module makes parameters non-editable even when every tile flag allows editing.
        Assert.False(new TileData(true, true, false, true).Editable(new PumpStatus { IsBusy = true }));
    }

    [Fact]
    public void ResourceDescriptionsPreferTheDoubleEntryAndStepByItsDecimals()
    {
        var tile = new TileData(true, true, false, true);
        // Both an int and a double entry exist for "Temp"; the double one is used. Its 2.5 and
        // 85.5 come out as 2 and 86, and its one decimal gives a step of 0.1.
        tile.Describe("Temp", new UIKeyDescription<int>(1, 9, 5, 0, "x"));
        tile.Describe("Temp", new UIKeyDescription<double>(2.5, 85.5, 40.0, 1, "degC"));
        tile.Describe("Rate", new UIKeyDescription<int>(1, 9, 5, 0));
        int min, max, init; double step; string unit;

        tile.GetResourceDescription("Temp", out min, out max, out init, out step, out unit);
        Assert.Equal(new object[] { 2, 86, 40, 0.1, "degC" }, new object[] { min, max, init, step, unit });
        // "Rate" has only an int entry with 0 decimals, so the step is 1.0.
        tile.GetResourceDescription("Rate", out min, out max, out step, out unit);
        Assert.Equal(1.0, step);
        // An unknown ID yields zeros and an empty unit rather than failing.
        tile.GetResourceDescription("None", out min, out max, out init, out step, out unit);
        Assert.Equal(new object[] { 0, 0, 0, 0.0, "" }, new object[] { min, max, init, step, unit });
    }

    [Fact]
    public void IntegerLimitsComeFromTheKeyIdentificationAndKeepTheirDecimals()
    {
        IUCKeyIdentification flow = UCPropertyDescription.CreateIntMinmax("Rinse", "Rinse", "uL", 1, 0, 2000, 500, eKeyIdentificationAccessModeTypes.ReadWrite);
        // DecimalPoint is preset to 3 and is expected to survive GetLimit, which copies only min,
        // max, init and unit.
        var key = new UIKeyDescription<int> { DecimalPoint = 3 };

        BindingUIDataBase.GetLimit(flow, ref key);

        Assert.Equal(new object[] { 0, 2000, 500, "uL", 3 }, new object[] { key.Min, key.Max, key.Init, key.Unit, key.DecimalPoint });
    }

    [Fact]
    public void OnlyTheSampleCoolerModelsHaveACooler()
    {
        // Only the C models report a cooler; plain models and Unknown do not.
        Assert.True(IntegratedAutosamplerType.HasCooler(EnumIntegratedLCModel.LC2030C));
        Assert.True(IntegratedAutosamplerType.HasCooler(EnumIntegratedLCModel.LC2040C3DMTPlus));
        Assert.False(IntegratedAutosamplerType.HasCooler(EnumIntegratedLCModel.LC2030Plus));
        Assert.False(IntegratedAutosamplerType.HasCooler(EnumIntegratedLCModel.Unknown));
    }
}
