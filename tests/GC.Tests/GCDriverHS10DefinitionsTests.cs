/*
 * Checks the HS-10 definitions on their own, with no connection. Instrument status, sampling logs,
 * error lists and system check records are decoded from fixed byte layouts, and batch and system
 * check settings are encoded into them. The optional settings file is read as well. Records are
 * built by hand with Put at the offsets the decoders expect, and the status record is marshalled
 * into its struct the way the controller does it. Settings cases run in a new application domain,
 * and each writes and deletes its file beside the library.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using Calvetix.GCDriver.HS10Definitions;
using Xunit;

public class GCDriverHS10DefinitionsTests
{
    // ---- jobs: what the HS-10 controller reads from and writes to the instrument ----

    [Fact]
    public void StatusRecordFromTheInstrumentBecomesTheStatus()
    {
        // 0x1FE is 510 bytes, which must equal the marshalled size of the status struct, as
        // checked below.
        byte[] record = new byte[0x1FE];
        Put(record, 0x2C, BitConverter.GetBytes(12));                 // analysis count
        record[0x39] = 1;                                             // SV1 closed
        record[0x3A] = 0;                                             // SV2 open
        Put(record, 0x3F, BitConverter.GetBytes((short)148));         // valve monitor
        Put(record, 0x41, BitConverter.GetBytes((short)150));         // valve setting
        Put(record, 0x43, BitConverter.GetBytes((short)80));          // oven monitor
        Put(record, 0x45, BitConverter.GetBytes((short)80));          // oven setting
        Put(record, 0x4D, BitConverter.GetBytes((short)95));          // pressure
        Put(record, 0x53, BitConverter.GetBytes(1u << 22));           // six-port valve: load
        Put(record, 0x57, BitConverter.GetBytes(3000u));              // V1 count
        Put(record, 0x6B, BitConverter.GetBytes(400u));               // needle count
        Put(record, 0x6F, BitConverter.GetBytes(50u));                // loop count
        record[0x80] = (byte)ModeID.Inject;
        Put(record, 0x132, BitConverter.GetBytes((ushort)0x0001));    // valve heater on, not ready
        Put(record, 0x138, BitConverter.GetBytes((ushort)0x0003));    // oven heater on and ready
        // Oven holder 2: vial 7 of schedule 3, injecting, 100 counts of 600 ms.
        int holder = 0x180 + 2 * 16;
        // Each oven holder takes 16 bytes from 0x180: vial status, schedule, vial number and mode,
        // then an int elapsed count at +5.
        record[holder] = 1; record[holder + 1] = 3; record[holder + 2] = 7; record[holder + 3] = (byte)ModeID.Inject;
        // 100 counts of 600 ms is 60000 ms, which OvenEquilTime reports as 1.0, in minutes.
        Put(record, holder + 5, BitConverter.GetBytes(100));

        // Decoding relies on the marshalled struct being exactly the record length; a field added
        // to the struct breaks this.
        Assert.Equal(record.Length, Marshal.SizeOf(typeof(HS10StatusStruct)));
        HS10Status status = HS10Status.Create(Unpack(record));

        Assert.Equal(new[] { 80d, 80d, 148d, 150d }, new[] { status.OvenHeaterStatus.MonitorValue, status.OvenHeaterStatus.SettingValue,
            status.ValveHeaterStatus.MonitorValue, status.ValveHeaterStatus.SettingValue });
        Assert.True(status.OvenHeaterStatus.IsReady);
        Assert.False(status.ValveHeaterStatus.IsReady);
        Assert.Equal(SixValvePosition.Load, status.V1Position);
        Assert.Equal(new[] { SVPosition.Close, SVPosition.Open }, new[] { status.SV1Position, status.SV2Position });
        Assert.Equal(95, status.Pressure);
        Assert.Equal(new object[] { 12, 3000u, 400u, 50u }, new object[] { status.CounterStatus.AnalysisCount, status.CounterStatus.V1Count,
            status.CounterStatus.NeedleCount, status.CounterStatus.LoopCount });
        Assert.Equal(ModeID.Inject, status.Mode);
        Assert.Equal(6, status.OvenHolderStatus.Count);
        HS10BatchActionStatus vial = status.OvenHolderStatus[2];
        Assert.Equal(new object[] { true, (ushort)7, (ushort)3, 60000ul, 1.0 }, new object[] { vial.HasVial, vial.VialNumber, vial.ScheduleNo, vial.OvenEquilTimeMSec, vial.OvenEquilTime });
        Assert.Equal("Vial#7[Inject]", vial.ToSummaryString());
        // Holder 0 was left at zero, so it has no vial and no phase.
        Assert.Equal(ModeID.Unknown, status.OvenHolderStatus[0].ActionPhase);
        // Holder 2 is the only one with a vial, so it gives the current vial number.
        Assert.Equal(7, status.GetCurrentVialNo());
    }

    [Fact]
    public void BatchIsWrittenInTheInstrumentsFixedLayout()
    {
        var pre = new HS10BatchPreprocess
        {
            CycleTime = 30, OvenTemp = 80, ValveTemp = 150, TransferTemp = 150, EquilibTime = 20,
            ExecMixing = MixingModes.On, MixingTime = 2, MixingIntensity = MixingIntensityLevel.Level3, MixingEquilibTime = 1,
            Pressure = 101, PressTime = 60, PressEquilibTime = 10, PressFlow = 5, PrePressWaitTime = 3, SamplingTime = 12,
            SamplingEquilibTime = 4, InjectionTime = 6, MHEMode = MHEModes.On, MHECount = 3, ActionNoVial = NoVialActions.Skip,
            MaxSkipVialCount = 9, ActionWaitGCReadyForCycleTime = GCReadyWaitActions.Skip, WaitGCReady = ReadyCheckModes.On, ExtendTime = -1,
        };
        // The preprocess settings pack into 65 bytes of mixed widths (ints, shorts and single-byte
        // flags) at fixed offsets.
        byte[] b = pre.GetBytes();

        Assert.Equal(65, b.Length);
        Assert.Equal(30, BitConverter.ToInt32(b, 0));
        Assert.Equal(new short[] { 80, 150, 150 }, new[] { BitConverter.ToInt16(b, 4), BitConverter.ToInt16(b, 6), BitConverter.ToInt16(b, 8) });
        Assert.Equal(1, b[10]);                                                               // temperature ready check (default on)
        Assert.Equal(new[] { 20, 2 }, new[] { BitConverter.ToInt32(b, 11), BitConverter.ToInt32(b, 16) });
        Assert.Equal(new byte[] { 1, 3 }, new[] { b[15], b[20] });                            // mixing on, level 3
        Assert.Equal(101, BitConverter.ToInt16(b, 25));
        Assert.Equal(5, BitConverter.ToInt16(b, 35));
        Assert.Equal(50, BitConverter.ToInt16(b, 45));                                        // sampling pressure: half of 101
        Assert.Equal(6, BitConverter.ToInt32(b, 51));
        Assert.Equal(new byte[] { 2, 3, 2, 9, 2, 1 }, b.Skip(55).Take(6));                     // MHE on is the instrument's 2
        // ExtendTime -1 is written unchanged as the last int.
        Assert.Equal(-1, BitConverter.ToInt32(b, 61));

        // PowerSave goes into the final byte, after the row data.
        var table = new HS10BatchTable { PowerSave = 1 };
        table.AddRowData(new HS10BatchRowData { VialNo = 5, MethodID = 0, VialSize = 1 });
        table.AddRowData(new HS10BatchRowData { VialNo = 6, MethodID = 1, VialSize = 0 });
        byte[] t = table.GetBytes();

        Assert.Equal(241 * 8 + 1, t.Length);
        // Each row is 8 bytes, starting with vial number, method id and vial size; an unused row,
        // like the third here, is vial 0 with 255 in its second byte.
        Assert.Equal(new byte[] { 5, 0, 1, 0, 0, 0, 0, 0, 6, 1, 0, 0, 0, 0, 0, 0, 0, 255, 0 }, t.Take(19));
        Assert.Equal(1, t[t.Length - 1]);
    }

    [Fact]
    public void SystemCheckIsAskedForAndItsProgressAndResultAreRead()
    {
        var settings = new HS10SystemCheckSettings { DoV1CountCheck = true, DoNeedleCountCheck = false, DoLoopUnitCountCheck = true };
        // The request is five words: 1, 0, then the V1, needle and loop flags.
        Assert.Equal(new byte[] { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0 }, settings.GetBytes());

        // Two leading words of 1 give Executing; then come total, remaining and percent.
        HS10SystemCheckStatus progress = HS10SystemCheckStatus.FromBytes(Words(1, 1, 240, 60, 75));
        Assert.Equal(HS10SystemCheckStatus.ExecStates.Executing, progress.State);
        Assert.Equal(new ushort[] { 240, 60, 75 }, new[] { progress.TotalTime, progress.RemainTime, progress.ProgressPercent });

        // Result record of 40 bytes: the total result code at 2, then for each check a result code
        // at 6, 18 or 30, followed by actual and threshold uints at +2 and +6.
        byte[] r = new byte[40];
        Put(r, 2, BitConverter.GetBytes((short)1));                                       // total: fail
        Put(r, 6, BitConverter.GetBytes((short)1)); Put(r, 8, BitConverter.GetBytes(5000u)); Put(r, 12, BitConverter.GetBytes(4000u));
        Put(r, 18, BitConverter.GetBytes((short)2));                                      // needle: not selected
        Put(r, 30, BitConverter.GetBytes((short)0)); Put(r, 32, BitConverter.GetBytes(10u)); Put(r, 36, BitConverter.GetBytes(900u));
        HS10SystemCheckResult result = HS10SystemCheckResult.FromBytes(r);

        Assert.Equal(new[] { HS10SystemCheckResult.Results.Fail, HS10SystemCheckResult.Results.Fail, HS10SystemCheckResult.Results.NotSelected, HS10SystemCheckResult.Results.Pass },
            new[] { result.TotalResult, result.V1CountResult, result.NeedleCountResult, result.LoopCountResult });
        Assert.Equal(new[] { 5000u, 4000u, 10u, 900u }, new[] { result.V1CountActual, result.V1CountThreshold, result.LoopCountActual, result.LoopCountThreshold });
    }

    [Fact]
    public void ErrorListIsReadFromBackToBackRecords()
    {
        byte[] b = new byte[32];
        // Records sit back to back, 16 bytes each: uint id at 0, int level at 4, long seconds
        // since the Unix epoch at 8.
        Put(b, 0, BitConverter.GetBytes(1201u)); Put(b, 4, BitConverter.GetBytes(2)); Put(b, 8, BitConverter.GetBytes(86400L));
        Put(b, 16, BitConverter.GetBytes(3305u)); Put(b, 20, BitConverter.GetBytes(4)); Put(b, 24, BitConverter.GetBytes(0L));

        var errors = HS10ErrorInfo.CreateFromBytes(2, b);

        Assert.Equal(new[] { 1201u, 3305u }, errors.Select(e => e.ErrorID));
        Assert.Equal(new[] { ErrorLevel.Level2, ErrorLevel.Level4 }, errors.Select(e => e.Level).ToArray());
        Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc), errors[0].ErrorTime);
        // Level 4 counts as a warning; level 2 does not.
        Assert.Equal(new[] { false, true }, errors.Select(e => e.IsWarning));
    }

    [Fact]
    public void SamplingLogOfOneVialIsDecoded()
    {
        byte[] b = new byte[74];
        // Row 12 as ushort at 0, vial 34 at 2 and vial size 1 at 3, which reads as Small; the
        // times follow as doubles, eight bytes each.
        Put(b, 0, BitConverter.GetBytes((ushort)12)); b[2] = 34; b[3] = 1;
        Put(b, 4, BitConverter.GetBytes(900.0)); Put(b, 12, BitConverter.GetBytes(60.0)); Put(b, 20, BitConverter.GetBytes(30.0)); Put(b, 28, BitConverter.GetBytes(15.0));
        // An equilibrium result of 1 at 36 reads as Extended, and the injected flag of 1 at 38 as
        // GC triggered.
        Put(b, 36, BitConverter.GetBytes((short)1)); Put(b, 38, BitConverter.GetBytes((short)1));
        Put(b, 40, BitConverter.GetBytes(80.5)); Put(b, 48, BitConverter.GetBytes(81.0)); Put(b, 56, BitConverter.GetBytes(40.0)); Put(b, 64, BitConverter.GetBytes(42.5));
        // The pressure unit at 72 ends the 74-byte record.
        Put(b, 72, BitConverter.GetBytes((short)0));

        HS10SamplingLog log = HS10SamplingLog.FromBytes(b);

        Assert.Equal(new object[] { (ushort)12, (byte)34, HS10SamplingLog.VialSizeCode.Small }, new object[] { log.BatchLineNumber, log.VialNumber, log.VialSize });
        Assert.Equal(new[] { 900.0, 60.0, 30.0, 15.0 }, new[] { log.OvenEquilTime, log.MixingTime, log.MixingEquilibTime, log.OvenEquilExtendTime });
        Assert.Equal(HS10SamplingLog.EquilibResultCode.Extended, log.EquilibResult);
        Assert.True(log.GCTriggered);
        Assert.Equal(new[] { 80.5, 81.0, 40.0, 42.5 }, new[] { log.PressurizePressMin, log.PressurizePressMax, log.InjectPressMin, log.InjectPressMax });
        Assert.Equal(0, log.PressUnit);
    }

    [Fact]
    public void OptionalSettingsFileBesideTheLibraryOverridesTheDefaults()
    {
        // Runs in a new domain so the settings are read afresh; the array holds six values read
        // without the file, then six read with it.
        string[] read = InFreshDomain(ReadWithoutThenWithFile);

        // Without the file: the built-in defaults, and the next instance looks again.
        Assert.Equal(new[] { "10", "1000", "2000", "True", "Calvetix.GCDriver.chm", "False" }, read.Take(6));
        // With it: listed settings replaced, others kept; the injection-time log stays off while advanced logging is off.
        Assert.Equal(new[] { "3", "500", "2000", "False", "Other.chm", "False" }, read.Skip(6));
    }

    // ---- rules ----

    [Fact]
    public void HeaterIsReadyOnlyWithControlOnAndReadyBitsAndValveNeedsExactlyOneBit()
    {
        // Bit 0 is control on and bit 1 is ready; only both together count, so 0x0002 alone is not
        // ready.
        var cases = new[] { (ushort)0x0003, (ushort)0x0002, (ushort)0x0001, (ushort)0x0000 };
        Assert.Equal(new[] { true, false, false, false }, cases.Select(s => { var h = new HS10HeaterStatus(); h.SetStatus(1, 2, s); return h.IsReady; }));

        // The V1 position comes from bit 22 (Load) and bit 23 (Inject); both set or neither set
        // gives Unknown.
        var bits = new[] { 1u << 22, 1u << 23, (1u << 22) | (1u << 23), 0u };
        // ovenStatusData gets six entries, as a marshalled record would have.
        Assert.Equal(new[] { SixValvePosition.Load, SixValvePosition.Inject, SixValvePosition.Unknown, SixValvePosition.Unknown },
            bits.Select(io => HS10Status.Create(new HS10StatusStruct { ioStatus = io, ovenStatusData = new HS10OvenStatusStruct[6] }).V1Position).ToArray());
    }

    [Fact]
    public void OvenHolderStatusRules()
    {
        var empty = new HS10BatchActionStatus();
        empty.SetStatus(new HS10OvenStatusStruct { vialStatus = 0, vialNo = 4, modeID = (byte)ModeID.Equilib, elapsedTime = 10 });
        Assert.Equal(ModeID.Unknown, empty.ActionPhase);          // an empty holder never keeps a stale phase

        var odd = new HS10BatchActionStatus();
        // A vial status of 2 is not 1, so HasVial is false.
        odd.SetStatus(new HS10OvenStatusStruct { vialStatus = 2, vialNo = 4, modeID = 200, elapsedTime = 10 });
        Assert.False(odd.HasVial);
        Assert.Equal("Vial#4[200]", odd.ToSummaryString());       // a mode with no name stays its number

        var a = new HS10BatchActionStatus();
        var b = new HS10BatchActionStatus();
        a.SetStatus(new HS10OvenStatusStruct { vialStatus = 1, scheduleNo = 2, vialNo = 4, modeID = (byte)ModeID.Equilib, elapsedTime = 10 });
        b.SetStatus(new HS10OvenStatusStruct { vialStatus = 1, scheduleNo = 2, vialNo = 4, modeID = (byte)ModeID.Equilib, elapsedTime = 900 });
        Assert.True(a.IsSame(b));                                  // the ticking time alone is no change
        // A different schedule number counts as a change.
        b.SetStatus(new HS10OvenStatusStruct { vialStatus = 1, scheduleNo = 3, vialNo = 4, modeID = (byte)ModeID.Equilib });
        Assert.False(a.IsSame(b));

        // A new status starts with holders that hold no vial, so the current vial number is 0.
        var status = new HS10Status();
        Assert.Equal(0, status.GetCurrentVialNo());
        status.OvenHolderStatus[4].SetStatus(new HS10OvenStatusStruct { vialStatus = 1, vialNo = 9 });
        status.OvenHolderStatus[5].SetStatus(new HS10OvenStatusStruct { vialStatus = 1, vialNo = 2 });
        Assert.Equal(9, status.GetCurrentVialNo());                // first holder in list order
    }

    [Fact]
    public void BatchValuesAreNarrowedToTheirWireSizesAndTheTableAlwaysHas241Rows()
    {
        // Values are cast to their wire width without range checks, so 40000 wraps to a negative
        // short.
        var pre = new HS10BatchPreprocess { OvenTemp = 40000, Pressure = -3 };
        byte[] b = pre.GetBytes();
        Assert.Equal(unchecked((short)40000), BitConverter.ToInt16(b, 4));
        Assert.Equal(-1, BitConverter.ToInt16(b, 45));             // half of -3, truncated toward zero

        // An empty table still writes 241 blank rows.
        byte[] empty = new HS10BatchTable().GetBytes();
        Assert.Equal(241 * 8 + 1, empty.Length);
        Assert.True(Enumerable.Range(0, 241).All(i => empty[i * 8] == 0 && empty[i * 8 + 1] == 255));

        var full = new HS10BatchTable();
        // All 242 rows are written; the table is not capped at 241.
        for (int i = 0; i < 242; i++) { full.AddRowData(new HS10BatchRowData { VialNo = (byte)i }); }
        Assert.Equal(242 * 8 + 1, full.GetBytes().Length);         // rows beyond 241 are not dropped
    }

    [Fact]
    public void ShortMissingOrOddRecordsDecodeAsTheCodeSays()
    {
        // A zero count, a null buffer or a buffer shorter than count × 16 each give an empty list;
        // 31 bytes cannot hold two records.
        Assert.Empty(HS10ErrorInfo.CreateFromBytes(0, new byte[16]));
        Assert.Empty(HS10ErrorInfo.CreateFromBytes(1, null));
        Assert.Empty(HS10ErrorInfo.CreateFromBytes(2, new byte[31]));   // never a partial list
        byte[] odd = new byte[16];
        // Level 9 has no name, yet it is kept as its number and not treated as a warning.
        Put(odd, 4, BitConverter.GetBytes(9));
        HS10ErrorInfo unknown = HS10ErrorInfo.CreateFromBytes(1, odd).Single();
        Assert.Equal(9, (int)unknown.Level);
        Assert.False(unknown.IsWarning);

        Assert.Null(HS10SystemCheckResult.FromBytes(null));
        Assert.Null(HS10SystemCheckStatus.FromBytes(null));

        HS10SamplingLog none = HS10SamplingLog.FromBytes(null);
        // A null log decodes to defaults: vial size 0 is Large, and no injection is reported.
        Assert.Equal(HS10SamplingLog.VialSizeCode.Large, none.VialSize);
        Assert.False(none.GCTriggered);

        // 20 bytes hold the row, vial, size and two doubles (4 + 2 × 8); the mixing equilibrium
        // time at 20 lies past the end and stays 0, and vial size 7 stays as its number.
        byte[] part = new byte[20];
        Put(part, 0, BitConverter.GetBytes((ushort)3)); part[2] = 8; part[3] = 7;
        Put(part, 4, BitConverter.GetBytes(120.0)); Put(part, 12, BitConverter.GetBytes(30.0));
        HS10SamplingLog cut = HS10SamplingLog.FromBytes(part);       // stops at the first field past the end
        Assert.Equal(new object[] { (ushort)3, (byte)8, 7, 120.0, 30.0, 0.0 },
            new object[] { cut.BatchLineNumber, cut.VialNumber, (int)cut.VialSize, cut.OvenEquilTime, cut.MixingTime, cut.MixingEquilibTime });

        byte[] notInjected = new byte[74];
        // Only an injected flag of 1 counts; 2 does not.
        Put(notInjected, 38, BitConverter.GetBytes((short)2));
        Assert.False(HS10SamplingLog.FromBytes(notInjected).GCTriggered);
    }

    [Fact]
    public void MalformedOptionalSettingsFileThrowsAndKeepsTheDefaults()
    {
        string[] read = InFreshDomain(ReadMalformedFile);
        // The malformed file makes the constructor throw XmlException; once the file is deleted, a
        // new instance has the defaults, including ErrorTTL 10.
        Assert.Equal(new[] { typeof(XmlException).Name, "10", "Lorlezo HS-10 driver" }, read);
    }

    // ---- helpers ----

    private const string SettingsFile = "Calvetix.HS10Driver.OptionalSettings.xml";

    /// <summary>
    /// Copies raw bytes at an offset; callers choose the width through BitConverter.
    /// </summary>
    private static void Put(byte[] target, int offset, byte[] value)
    {
        Buffer.BlockCopy(value, 0, target, offset, value.Length);
    }

    /// <summary>
    /// Takes ushorts, so Words(1, 1, 240) is 01 00 01 00 F0 00.
    /// </summary>
    private static byte[] Words(params ushort[] words)
    {
        return words.SelectMany(BitConverter.GetBytes).ToArray();
    }

    // The controller pins the received packet and marshals it into the struct.
    private static HS10StatusStruct Unpack(byte[] record)
    {
        // Pinning keeps the array from moving while PtrToStructure reads from its address; Free in
        // finally releases the handle even if marshalling throws.
        GCHandle pinned = GCHandle.Alloc(record, GCHandleType.Pinned);
        try
        {
            return (HS10StatusStruct)Marshal.PtrToStructure(pinned.AddrOfPinnedObject(), typeof(HS10StatusStruct));
        }
        finally
        {
            pinned.Free();
        }
    }

    private static string[] InFreshDomain(CrossAppDomainDelegate read)
    {
        // The settings are static and load once, so each case runs in a new application domain.
        AppDomain domain = AppDomain.CreateDomain(SettingsFile, null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
        try
        {
            // The callback runs inside the new domain and passes its strings back through that
            // domain's data slot, which must be read before the domain is unloaded.
            domain.DoCallBack(read);
            return (string[])domain.GetData("result");
        }
        finally
        {
            AppDomain.Unload(domain);
        }
    }

    private static string SettingsPath()
    {
        // The settings file is looked up beside the library's assembly, so the helpers write it
        // there.
        return Path.Combine(Path.GetDirectoryName(typeof(HS10OptionalSettings).Assembly.Location), SettingsFile);
    }

    /// <summary>
    /// The order here sets the order of the values compared in the settings tests.
    /// </summary>
    private static string[] Snapshot(HS10OptionalSettings s)
    {
        return new[] { s.ErrorTTL.ToString(), s.UpdateStatusDataInterval.ToString(), s.CheckSamplingLogEventInterval.ToString(),
            s.EnableSkipInError.ToString(), s.HelpFileName, s.EnableAdvancedLogInjTime.ToString() };
    }

    private static void ReadWithoutThenWithFile()
    {
        string path = SettingsPath();
        // Removes any leftover file so the first instance sees only the defaults.
        File.Delete(path);
        string[] before = Snapshot(new HS10OptionalSettings());
        // The ErrorTTL nested under Unrelated must not override the top-level value of 3.
        File.WriteAllText(path, "<OptionalSettings><ErrorTTL>3</ErrorTTL><UpdateStatusDataInterval>500</UpdateStatusDataInterval>" +
            "<EnableSkipInError>false</EnableSkipInError><HelpFileName>Other.chm</HelpFileName>" +
            "<EnableAdvancedLog>false</EnableAdvancedLog><EnableAdvancedLogInjTime>true</EnableAdvancedLogInjTime>" +
            "<Unrelated><ErrorTTL>7</ErrorTTL></Unrelated></OptionalSettings>");
        try
        {
            AppDomain.CurrentDomain.SetData("result", before.Concat(Snapshot(new HS10OptionalSettings())).ToArray());
        }
        finally
        {
            File.Delete(path);
        }
    }

    private static void ReadMalformedFile()
    {
        string path = SettingsPath();
        // Cut off mid-tag so that parsing fails.
        File.WriteAllText(path, "<OptionalSettings><ErrorTTL>3</Error");
        try
        {
            string thrown = "none";
            try { new HS10OptionalSettings(); } catch (Exception e) { thrown = e.GetType().Name; }
            // Deleted before the second instance so that it reads no file; the finally block
            // deletes it again if anything above throws.
            File.Delete(path);
            var s = new HS10OptionalSettings();
            AppDomain.CurrentDomain.SetData("result", new[] { thrown, s.ErrorTTL.ToString(), s.DriverName });
        }
        finally
        {
            File.Delete(path);
        }
    }
}
