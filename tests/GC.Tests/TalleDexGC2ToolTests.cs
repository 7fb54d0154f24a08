/*
 * Tests the GUX config and method wrappers, AFT switch-program conversion and GC2ParameterId
 * against an in-process GC2 unit. A typical test builds a Gc2Unit, wraps it with a mode, calls the
 * wrapper, and then checks the unit's Params, Programs and Calls log. Only MODE_GUC forwards to
 * the unit, so the other modes are checked by an empty Calls list. The AFT tests read a unit's
 * SwitchPg program through a method wrapper into start/end/switch lines, and write such lines back
 * as timed rows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Calvetix.TalleDex.GUC.CalvetixGC2.Tool;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each fact, and every test makes its own Gc2Unit, so no state
/// passes between tests.
/// </summary>
public class TalleDexGC2ToolTests
{
    // The device side of a GC2 unit (what the GUC config and method objects are): parameters and
    // time programs kept by parameter ID. It implements both interfaces, as a method object that
    // holds its config does. Every call is logged; Fail makes every call throw.
    private sealed class Gc2Unit : IGUC_Config, IGUC_Method
    {
        /// <summary>
        /// Keys are the dotted ID strings the wrappers produce, such as "GC.1.1.INJ.2.TEMP", so a
        /// test sees the exact text an ID was turned into.
        /// </summary>
        public readonly Dictionary<string, object> Params = new Dictionary<string, object>();
        /// <summary>
        /// GetProgram reads with TryGetValue and yields null for an unknown ID.
        /// GetProgramStepCount, ClearProgram and AddProgramStep index the dictionary directly and
        /// throw KeyNotFoundException instead.
        /// </summary>
        public readonly Dictionary<string, IGUD_TimeProgram> Programs = new Dictionary<string, IGUD_TimeProgram>();
        /// <summary>
        /// Names are logged in call order. A test can check which calls reached the unit, and an
        /// empty list proves a wrapper forwarded nothing.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        /// <summary>
        /// When set, every interface call is still logged and then throws
        /// InvalidOperationException. This lets tests tell which wrapper calls swallow unit
        /// failures.
        /// </summary>
        public bool Fail;

        void Call(string name)
        {
            // Logging comes before the throw, so failed calls also appear in Calls.
            Calls.Add(name);
            if (Fail) throw new InvalidOperationException(name + " failed");
        }

        // shared by both interfaces
        public void SetParameter(string id, object v) { Call("SetParameter"); Params[id] = v; }
        /// <summary>
        /// An unknown ID leaves v null without throwing.
        /// </summary>
        public void GetParameter(string id, out object v) { Call("GetParameter"); Params.TryGetValue(id, out v); }
        /// <summary>
        /// Only a boxed double above 450.0 fails. 500.0 gives "out of range" and 250.0 gives null.
        /// A boxed float or int is never a double here, so it always passes.
        /// </summary>
        public void IsParamValid(string id, object v, out string msg) { Call("IsParamValid"); msg = v is double && (double)v > 450.0 ? "out of range" : null; }
        /// <summary>
        /// Every ID gets the same answer: mode 2, bounds 0.0 to 450.0, default 25.0.
        /// </summary>
        public void GetParamRange(string id, out short mode, out object[] list, out object[] minMax, out object xml, out object def) { Call("GetParamRange"); mode = 2; list = null; minMax = new object[] { 0.0, 450.0 }; xml = null; def = 25.0; }
        public void SetAllParameters(IGUD_SystemParameter p) { Call("SetAllParameters"); }
        public void GetAllParameters(out IGUD_SystemParameter p) { Call("GetAllParameters"); p = null; }
        public void ClearDirty() { Call("ClearDirty"); }
        public void GetAllParametersString(out IGUD_SystemParameter p, uint usage) { Call("GetAllParametersString"); p = null; }
        /// <summary>
        /// Indexes Params directly, so an unknown ID throws KeyNotFoundException.
        /// </summary>
        public void GetParameterString(string id, out string v, uint usage) { Call("GetParameterString"); v = Convert.ToString(Params[id]); }

        // IGUC_Config
        public void GetLineCount(out short n) { Call("GetLineCount"); n = 1; }
        public void GetConfigInfo(out IGUD_ConfigInfo info) { Call("GetConfigInfo"); info = null; }
        public void GetProvidedConfigInfo(out IGUD_ConfigInfo info) { Call("GetProvidedConfigInfo"); info = null; }
        /// <summary>
        /// Always reports "INJ differs" with flags 1. The GUC compare test reads these values back
        /// to show the call was forwarded.
        /// </summary>
        public void CompareConfig(short level, IGUD_SystemParameter p, out string result, out uint flags) { Call("CompareConfig"); result = "INJ differs"; flags = 1; }
        public void GetProperty(string id, int flag, out object v) { Call("GetProperty"); v = null; }
        public void CanModifyUnit(IGUD_UnitInfo u, out int ok) { Call("CanModifyUnit"); ok = 0; }
        public void ModifyUnit(IGUD_UnitInfo u, int init, out short n) { Call("ModifyUnit"); n = 0; }
        public void GetModifyUnitMessage(IGUD_UnitInfo u, short i, out IGUD_DisplayMessageInfo m) { Call("GetModifyUnitMessage"); m = null; }
        public void DoModifyUnit(IGUD_UnitInfo u, short i) { Call("DoModifyUnit"); }
        public void CopyTo(object dst) { Call("CopyTo"); }
        /// <summary>
        /// The fixed reply lets a test tell a forwarded call from one that left its output alone.
        /// </summary>
        public void GetConnectInfo(out string info) { Call("GetConnectInfo"); info = "127.0.0.1"; }
        public void SetConnectInfo(short mode, string info) { Call("SetConnectInfo"); }
        public void CompareConnectInfo(string info, out int result, out string text) { Call("CompareConnectInfo"); result = 0; text = null; }
        public void GetDisplayConnectInfo(out string c, out string i) { Call("GetDisplayConnectInfo"); c = i = null; }
        public void Reset(int p) { Call("Reset"); }
        /// <summary>
        /// Leaves n as the caller passed it.
        /// </summary>
        public void GetAnimationCount(ref short n) { Call("GetAnimationCount"); }
        public void GetAnimationInfo(short i, ref short kind) { Call("GetAnimationInfo"); }
        public void GetValidateConfigNum(out short n) { Call("GetValidateConfigNum"); n = 0; }
        public void IsValidateConfig(short i, out int r, out IGUD_DisplayMessageInfo m) { Call("IsValidateConfig"); r = 0; m = null; }
        public void DoValidateConfig(short i) { Call("DoValidateConfig"); }
        public void GetInstrumentCategory(out short t) { Call("GetInstrumentCategory"); t = 0; }
        public void GetLinkupInstrumentList(string prog, string id, short mode, string m, out string list) { Call("GetLinkupInstrumentList"); list = ""; }

        // IGUC_Method
        public void Clear() { Call("Clear"); Params.Clear(); Programs.Clear(); }
        /// <summary>
        /// The IGUC_Method calls below return fixed values (600, 1200, 5, 1). Tests compare against
        /// these to show a result came from the unit.
        /// </summary>
        public void IsActualParamValid(string id, object v, out string msg) { Call("IsActualParamValid"); msg = null; }
        public void IsParamAvailable(string id, out int ok) { Call("IsParamAvailable"); ok = 1; }
        public void GetActualParamRange(string id, out short mode, IntPtr list, IntPtr minMax, out object xml, out object def) { Call("GetActualParamRange"); mode = 0; xml = def = null; }
        public void GetProgramStepCount(string unit, out int n) { Call("GetProgramStepCount"); n = Programs[unit].GetCount(); }
        public void GetProgram(string unit, out IGUD_TimeProgram p) { Call("GetProgram"); Programs.TryGetValue(unit, out p); }
        public void SetProgram(string unit, IGUD_TimeProgram p) { Call("SetProgram"); Programs[unit] = p; }
        public void ClearProgram(string unit) { Call("ClearProgram"); Programs[unit].Clear(); }
        public void AddProgramStep(string unit, IGUD_TimeProgramLineData l) { Call("AddProgramStep"); Programs[unit].Add(l); }
        public void SetProgramStep(string unit, int no, IGUD_TimeProgramLineData l) { Call("SetProgramStep"); }
        public void GetProgramStep(string unit, int no, out IGUD_TimeProgramLineData l) { Call("GetProgramStep"); l = null; }
        public void DelProgramStep(string unit, int no, int count) { Call("DelProgramStep"); }
        public void GetDataAcquisitionTime(string unit, out uint t) { Call("GetDataAcquisitionTime"); t = 600; }
        public void GetTotalRunTime(out uint t) { Call("GetTotalRunTime"); t = 1200; }
        public void GetCycleTimeRange(out int b, out int e) { Call("GetCycleTimeRange"); b = e = 0; }
        public void AdjustParameters(int clear) { Call("AdjustParameters"); }
        /// <summary>
        /// The kind is written into the logged name, so a test can check which kind value the
        /// wrapper passed on.
        /// </summary>
        public void IsTimeProgramForGradientExist(short kind, out int exist) { Call("IsTimeProgramForGradientExist(" + kind + ")"); exist = 1; }
        public void GetOriginalParameters(string cls, IntPtr p) { Call("GetOriginalParameters"); }
        public void SetOriginalParameters(string cls, IntPtr p) { Call("SetOriginalParameters"); }
        public void GetTimeProgramCurveInfo(out IGUD_2DDataItem item) { Call("GetTimeProgramCurveInfo"); item = null; }
        public void GetTimeProgramCurve(string id, out IGUD_2DData data) { Call("GetTimeProgramCurve"); data = null; }
        public void ValidateAllParameters(IntPtr p) { Call("ValidateAllParameters"); }
        public void CompareParameters(string id, object dst, out uint r) { Call("CompareParameters"); r = 5; }
        public void ChangeEndTime(string id, int t) { Call("ChangeEndTime"); }
        public void GetProgramString(string unit, out IGUD_TimeProgram p, uint usage) { Call("GetProgramString"); p = null; }
        public void GetProgramStepString(string unit, int no, out IGUD_TimeProgramLineData l, uint usage) { Call("GetProgramStepString"); l = null; }
        public void GetProgramStepStringCount(string unit, out int n) { Call("GetProgramStepStringCount"); n = 0; }
    }

    const string AftLine2 = "GC.1.2.AFT.1.SwitchPg";

    static AFTTimeProgramLineData Line(float start, float end, short det)
    {
        return new AFTTimeProgramLineData { StartTime = start, EndTime = end, DetID = det };
    }

    /// <summary>
    /// Row and item are 1-based, as in the loops below. Returns the cell's name and passes its
    /// value out.
    /// </summary>
    static string Cell(IGUD_TimeProgram pg, int row, int item, out object value)
    {
        string name = null, unit = null;
        value = null;
        pg.GetValue(row, item, ref name, ref unit, ref value);
        return name;
    }

    /// <summary>
    /// Reads the lines for one line number through a fresh AFTTimeProgramData and returns a copy,
    /// so callers may keep the list.
    /// </summary>
    static List<AFTTimeProgramLineData> Read(GUX_MethodWrapper wrapper, short line)
    {
        var aft = new AFTTimeProgramData();
        aft.Initialize(wrapper, line);
        List<AFTTimeProgramLineData> data = null;
        aft.GetPGData(ref data);
        // GetPGData hands out the object's own list, which its finalizer clears: copy it while aft lives.
        data = new List<AFTTimeProgramLineData>(data);
        // Keeps aft reachable until the copy is done. Once GetPGData returns, aft could otherwise
        // be collected and its finalizer could clear the list mid-copy.
        GC.KeepAlive(aft);
        return data;
    }

    // ---- one test per job ----

    [Fact]
    public void ConfigWrapper_GucMode_SetsAndReadsParametersByIdOnTheUnit()
    {
        var unit = new Gc2Unit();
        var config = new GUX_ConfigWrapper(unit, null, GUX_ConfigWrapper.MODE_GUC);
        // The six parts join with dots into "GC.1.1.INJ.2.TEMP", the key asserted below.
        var id = new GC2ParameterId("GC", 1, 1, "INJ", 2, "TEMP");

        config.SetParameter(id, 250.0);
        object value = null;
        config.GetParameter(id, ref value);
        string msg = "unchecked";
        // 500.0 is over the unit's 450.0 limit, so msg goes from "unchecked" to "out of range".
        // This shows the output is written through.
        config.IsParamValid(id, 500.0, ref msg);

        Assert.Equal(250.0, unit.Params["GC.1.1.INJ.2.TEMP"]);
        Assert.Equal(250.0, value);
        Assert.Equal("out of range", msg);
    }

    [Fact]
    public void MethodWrapper_GucMode_ParametersProgramsAndItsConfigReachTheSameUnit()
    {
        var unit = new Gc2Unit();
        var method = new GUX_MethodWrapper(unit, null, GUX_MethodWrapper.MODE_GUC);
        var oven = new GC2ParameterId("GC", 1, 1, "OVEN", 1, "TEMP");
        IGUD_TimeProgram program = new GUD_TimeProgram();

        method.SetParameter(oven, 80.0);
        method.SetProgram(AftLine2, program);
        IGUD_TimeProgram back = null;
        method.GetProgram(AftLine2, ref back);
        IGUX_ConfigWrapper config;
        // The config taken from the method wrapper reaches the same unit and keeps its mode, so a
        // value set through the method reads back here.
        method.GetIGUXConfigWrapperInMethod(out config);
        object value = null;
        config.GetParameter(oven, ref value);

        // Assert.Same shows the wrapper hands the program object through both ways, not a rebuilt
        // one.
        Assert.Same(program, back);
        Assert.Equal(80.0, value);
        Assert.Equal(GUX_MethodWrapper.MODE_GUC, ((GUX_ConfigWrapper)config).Mode);
    }

    [Fact]
    public void AftProgram_WrittenSortedAsTimEvValRowsUnderTheLineId_AndReadBackAsSwitchLines()
    {
        var unit = new Gc2Unit();
        // The program must already exist on the unit. Initialize throws when GetProgram yields
        // null, as a later test shows.
        unit.Programs[AftLine2] = new GUD_TimeProgram();
        var method = new GUX_MethodWrapper(unit, null, GUX_MethodWrapper.MODE_GUC);
        var aft = new AFTTimeProgramData();
        aft.Initialize(method, 2);
        List<AFTTimeProgramLineData> lines = null;
        // GetPGData hands out the object's own list, so the Adds below change the lines it holds.
        aft.GetPGData(ref lines);
        Assert.Empty(lines);

        // The lines are added out of order. An end of -1 comes back unchanged on the last line.
        lines.Add(Line(2.5F, 4.0F, AFTTimeProgramData._swSECOND));
        lines.Add(Line(0.0F, 2.5F, AFTTimeProgramData._swFIRST));
        lines.Add(Line(4.0F, -1F, AFTTimeProgramData._swFIRST));
        // The lines are sorted by start time and written as one row per line under AftLine2.
        aft.SetAFTProgram(lines, 2);

        IGUD_TimeProgram pg = unit.Programs[AftLine2];
        Assert.Equal(new object[] { "GC", (short)2, "AFT", (short)1, "SwitchPg" },
            new object[] { pg.GetName(), pg.GetLineIndex(), pg.GetUnitName(), pg.GetUnitIndex(), pg.GetProgramName() });
        Assert.Equal(3, pg.GetCount());
        object v;
        var rows = new List<string>();
        // Row indexes are 1-based, as GetValue expects.
        for (int row = 1; row <= 3; row++)
        {
            int count = 0;
            pg.GetLineDataCount(row, ref count);
            float time = 0;
            pg.GetTime(row, ref time);
            string text = time.ToString("0.00");
            for (int item = 1; item <= count; item++)
            {
                string name = Cell(pg, row, item, out v);
                text += " " + name + "=" + v + ":" + v.GetType().Name;
            }
            rows.Add(text);
        }
        // A start of 0 is written as time 0.01. Every row carries four cells: Tim (float), Dev 0
        // and Ev 22 (Int16), and Val (float). _swFIRST lines get Val -110 and the _swSECOND line
        // gets 110.
        Assert.Equal(new[]
        {
            "0.01 Tim=0.01:Single Dev=0:Int16 Ev=22:Int16 Val=-110:Single",
            "2.50 Tim=2.5:Single Dev=0:Int16 Ev=22:Int16 Val=110:Single",
            "4.00 Tim=4:Single Dev=0:Int16 Ev=22:Int16 Val=-110:Single"
        }, rows);

        // Reading back turns 0.01 into 0 again. Each line's end is the next row's time, the last
        // line ends at -1, and the switch is recovered from Val.
        var read = Read(method, 2);
        Assert.Equal(new[] { "0-2.5:0", "2.5-4:1", "4--1:0" },
            read.ConvertAll(l => l.StartTime + "-" + l.EndTime + ":" + l.DetID));
    }

    // ---- rules ----

    [Fact]
    public void AftInitialize_OnlyLines1And2_NeedsAMethodWrapper_AndFailsOnAMissingProgram()
    {
        var unit = new Gc2Unit();
        var method = new GUX_MethodWrapper(unit, null, GUX_MethodWrapper.MODE_GUC);

        // Line numbers outside 1 and 2, and a null wrapper, each give an empty list without any
        // call on the unit.
        Assert.Empty(Read(method, 0));
        Assert.Empty(Read(method, 3));
        Assert.Empty(Read(null, 1));
        Assert.Empty(unit.Calls);

        var ex = Assert.Throws<Exception>(() => Read(method, 1));
        Assert.Equal("failed to get timeprogram - Initialize ", ex.Message);
        Assert.Equal(new[] { "GetProgram" }, unit.Calls);
    }

    [Fact]
    public void AftInitialize_EndTimeAndSwitchComeFromTheSameCellOfTheNextRow()
    {
        // rows: (0.01, 110) (1.0, 110) (3.0, -110) then a row without Tim/Val cells
        var pg = new GUD_TimeProgram();
        int n = 0;
        object[][] rows =
        {
            new object[] { "Tim", 0.01F, "Val", 110.0F },
            new object[] { "Tim", 1.0F, "Val", 110.0F },
            new object[] { "Tim", 3.0F, "Val", -110.0F },
            new object[] { "Dev", (short)0, "Ev", (short)22 },
        };
        // Each row gets two named cells. AddLine returns the new row's number in n for the
        // AddValue calls.
        foreach (object[] row in rows)
        {
            pg.AddLine(ref n);
            pg.AddValue(n, (string)row[0], "", row[1]);
            pg.AddValue(n, (string)row[2], "", row[3]);
        }
        var unit = new Gc2Unit();
        unit.Programs["GC.1.1.AFT.1.SwitchPg"] = pg;

        // The expected fourth line, "0-0:0", comes from the row that has no Tim or Val cells.
        var read = Read(new GUX_MethodWrapper(unit, null, GUX_MethodWrapper.MODE_GUC), 1);

        // 0.01 reads as 0; 110 then 110 is no switch pair (DetID stays 0); 110 then -110 is the
        // second switch; a next row without Tim/Val ends the line (-1) on the first switch.
        Assert.Equal(new[] { "0-1:0", "1-3:1", "3--1:0", "0-0:0" },
            read.ConvertAll(l => l.StartTime + "-" + l.EndTime + ":" + l.DetID));
    }

    [Fact]
    public void AftSortData_OrdersTheCallersListByStartThenEndTime()
    {
        // Two lines share start 1, so their order depends on the end time alone.
        var list = new List<AFTTimeProgramLineData> { Line(3, -1, 0), Line(1, 5, 1), Line(1, 2, 0) };
        new AFTTimeProgramData().SortData(ref list);
        Assert.Equal(new[] { "1-2", "1-5", "3--1" }, list.ConvertAll(l => l.StartTime + "-" + l.EndTime));
    }

    [Fact]
    public void AftCompareFloatAndIsEqualDouble_UseTheMachineEpsilons()
    {
        // 1e-8 is within the single-precision epsilon of 0.0, so the two compare equal (0). 1
        // means the first value is greater and 2 that it is less.
        Assert.Equal(0, AFTTimeProgramData.CompareFloat(0.0F, 1e-8F));
        Assert.Equal(1, AFTTimeProgramData.CompareFloat(2.0F, 1.0F));
        Assert.Equal(2, AFTTimeProgramData.CompareFloat(1.0F, 2.0F));
        // NaN compares neither equal, greater nor less, so the result is 3.
        Assert.Equal(3, AFTTimeProgramData.CompareFloat(float.NaN, 1.0F));
        Assert.True(AFTTimeProgramData.IsEqualDouble(0.01F, 0.01F));
        // 0.01F widened to double is not exactly 0.01. The gap is about 2e-10, far above the
        // double epsilon, so they are unequal.
        Assert.False(AFTTimeProgramData.IsEqualDouble(0.01F, 0.01));
    }

    [Fact]
    public void ParameterId_BuildKeepsEverySlot_EmptyForUnsetNumbers()
    {
        // A line number of 0 given to the constructor still prints as "0". Five dots separate the
        // six slots.
        var id = new GC2ParameterId("GC", 1, 0, "INJ", 2, "TEMP");
        Assert.Equal("GC.1.0.INJ.2.TEMP", id.ToString());
        Assert.Equal(5, id.SeparatorCount);

        // After these setters, the zero and negative numbers and the empty parameter name print as
        // empty slots. The text becomes "GC...INJ." with four separators.
        id.ParameterName = "";
        id.GumNo = 0;
        id.LineNo = -1;
        id.UnitNo = 0;
        Assert.Equal("GC...INJ.", (string)id);
        Assert.Equal(4, id.SeparatorCount);

        // Build returns a new ID with unit number 3 and name FLOW, and id itself is unchanged.
        var other = id.Build(3, "FLOW");
        Assert.Equal("GC...INJ.3.FLOW", other.ToString());
        Assert.Equal("GC...INJ.", id.ToString());
        // IDs that differ only in parameter name count as equal. id has no unit number, so
        // comparing against it fails.
        Assert.True(other.IsEqualValueOnly(id.Build(3, "TEMP")));
        Assert.False(other.IsEqualValueOnly(id));
        // Format placeholders take the slots in order: 3 is the unit name, 4 the unit number and 5
        // the parameter name.
        Assert.Equal("FLOW@INJ3", other.Format("{5}@{3}{4}"));
    }

    [Fact]
    public void ParameterId_ParseKeepsTheTextUntilAPartChanges()
    {
        // "01" parses to 1 and "x" to 0. The parameter name is only the sixth part, "Switch",
        // while SeparatorCount counts all six dots.
        var id = new GC2ParameterId("GC.01.x.AFT.1.Switch.Pg");
        Assert.Equal(new object[] { "GC", 1, 0, "AFT", 1, "Switch", 6 },
            new object[] { id.GumName, id.GumNo, id.LineNo, id.UnitName, id.UnitNo, id.ParameterName, id.SeparatorCount });
        Assert.Equal("GC.01.x.AFT.1.Switch.Pg", id.ToString());

        // Changing any part drops the parsed text. The ID is rebuilt from its slots, so "01"
        // becomes "1" and ".Pg" is lost.
        id.LineNo = 2;
        Assert.Equal("GC.1.2.AFT.1.Switch", id.ToString());
        // Null text gives an empty ID instead of throwing.
        Assert.Equal("", new GC2ParameterId((string)null).ToString());
    }

    [Fact]
    public void ConfigWrapper_OtherModes_ForwardToGummOnly_AndRefuseTheGucOnlyCalls()
    {
        var unit = new Gc2Unit();
        // Mode 3 behaves like MODE_GUMM here. Any mode other than MODE_GUC leaves the unit
        // untouched.
        foreach (short mode in new short[] { GUX_ConfigWrapper.MODE_GUMM, 3 })
        {
            var config = new GUX_ConfigWrapper(unit, null, mode);
            config.SetParameter("GC.1.1.INJ.1.TEMP", 1.0);
            object value = "kept";
            config.GetParameter("GC.1.1.INJ.1.TEMP", ref value);
            Assert.Equal("kept", value);
            IGUD_SystemParameter sys;
            config.GetAllParameters(out sys);
            Assert.Null(sys);
            string text;
            uint flags;
            // The GUC-only compare still sets its outputs, to "" and 0, without reaching the unit.
            config.CompareConfigGUC(0, null, out text, out flags);
            Assert.Equal("", text);
            Assert.Equal(0u, flags);

            IGUD_ConfigInfo info;
            // The connection and range calls do not fail quietly in these modes; they throw a
            // plain Exception.
            Assert.Equal("GetConfigInfo cannot be used", Assert.Throws<Exception>(() => config.GetConfigInfo(out info)).Message);
            Assert.Throws<Exception>(() => config.GetProvidedConfigInfo(out info));
            string connect = null;
            Assert.Throws<Exception>(() => config.GetConnectInfo(ref connect));
            short rangeMode = 0;
            object[] list = null, minMax = null;
            object xml = null, def = null;
            Assert.Throws<Exception>(() => config.GetParamRange("x", ref rangeMode, ref list, ref minMax, ref xml, ref def));
        }
        // Neither mode made any call on the unit, including for the calls that threw.
        Assert.Empty(unit.Calls);

        // In GUC mode, the GUMM-only calls give null, "" and 0 without calling the unit.
        // CompareConfigGUC is forwarded and returns the unit's fixed reply.
        var guc = new GUX_ConfigWrapper(unit, null, GUX_ConfigWrapper.MODE_GUC);
        IGUD_GUMMConfigInfo gumm = null;
        guc.GetAllParameters(out gumm);
        string summary, result;
        uint bits;
        guc.CompareConfigGUMM(0, null, out summary, out result, out bits);
        IGUM_Event ev;
        guc.GetIGUM_Event(out ev);
        Assert.Null(gumm);
        Assert.Equal(new object[] { "", "", 0u, null }, new object[] { summary, result, bits, ev });
        Assert.Empty(unit.Calls);
        guc.CompareConfigGUC(1, null, out result, out bits);
        Assert.Equal("INJ differs", result);
        Assert.Equal(1u, bits);
    }

    [Fact]
    public void ConfigWrapper_UnitFailuresAreTraced_AndOutputsKeepTheirValues()
    {
        // Every unit call throws, to show which wrapper calls catch the failure.
        var unit = new Gc2Unit { Fail = true };
        var config = new GUX_ConfigWrapper(unit, null, GUX_ConfigWrapper.MODE_GUC);

        string msg = "before";
        config.IsParamValid("GC.1.1.INJ.1.TEMP", 500.0, ref msg);
        string connect = "before";
        config.GetConnectInfo(ref connect);
        short rangeMode = 7;
        object[] list = null, minMax = null;
        object xml = null, def = "before";
        config.GetParamRange("GC.1.1.INJ.1.TEMP", ref rangeMode, ref list, ref minMax, ref xml, ref def);
        IGUD_ConfigInfo info;
        config.GetConfigInfo(out info);
        string result;
        uint bits;
        config.CompareConfigGUC(1, null, out result, out bits);

        // Caught failures leave the ref outputs as the caller set them. The out outputs get null,
        // "" and 0.
        Assert.Equal(new object[] { "before", "before", (short)7, "before", null, "", 0u },
            new object[] { msg, connect, rangeMode, def, info, result, bits });
        Assert.Equal(new[] { "IsParamValid", "GetConnectInfo", "GetParamRange", "GetConfigInfo", "CompareConfig" }, unit.Calls);
        // setting and reading are not guarded
        Assert.Throws<InvalidOperationException>(() => config.SetParameter("GC.1.1.INJ.1.TEMP", 1.0));
    }

    [Fact]
    public void Wrappers_TakeTheUnitThroughItsIUnknown_AndIgnoreObjectsWithoutTheInterface()
    {
        var unit = new Gc2Unit();
        // Marshal.GetIUnknownForObject returns an AddRef'd COM pointer. The finally block releases
        // it.
        IntPtr punk = Marshal.GetIUnknownForObject(unit);
        IntPtr pother = Marshal.GetIUnknownForObject(new object());
        try
        {
            // A wrapper built from an IUnknown pointer reaches the unit's interfaces, so the set
            // lands in Params.
            new GUX_ConfigWrapper(punk, IntPtr.Zero, GUX_ConfigWrapper.MODE_GUC).SetParameter("GC.1.1.INJ.1.TEMP", 200.0);
            uint total = 0;
            new GUX_MethodWrapper(punk, IntPtr.Zero, GUX_MethodWrapper.MODE_GUC).GetTotalRunTime(ref total);
            Assert.Equal(200.0, unit.Params["GC.1.1.INJ.1.TEMP"]);
            Assert.Equal(1200u, total);

            // A plain object has neither unit interface. Calls through these wrappers do nothing,
            // and value keeps "kept".
            var config = new GUX_ConfigWrapper(pother, IntPtr.Zero, GUX_ConfigWrapper.MODE_GUC);
            var method = new GUX_MethodWrapper(pother, IntPtr.Zero, GUX_MethodWrapper.MODE_GUC);
            object value = "kept";
            config.GetParameter("GC.1.1.INJ.1.TEMP", ref value);
            method.GetParameter("GC.1.1.INJ.1.TEMP", ref value);
            Assert.Equal("kept", value);
        }
        finally
        {
            Marshal.Release(punk);
            Marshal.Release(pother);
        }
    }

    [Fact]
    public void MethodWrapper_GucCallsMapToTheUnitsForms_OtherModesForwardNothing()
    {
        var unit = new Gc2Unit();
        var guc = new GUX_MethodWrapper(unit, null, GUX_MethodWrapper.MODE_GUC);
        int exist = 0;
        // The wrapper drops the string argument and passes only the kind, 4, as the logged name
        // shows.
        guc.IsTimeProgramForGradientExist("ignored", 4, ref exist);
        // The wrapper's singular GetOriginalParameter and SetOriginalParameter reach the unit's
        // plural calls.
        guc.GetOriginalParameter("Oven", IntPtr.Zero);
        guc.SetOriginalParameter("Oven", IntPtr.Zero);
        uint cmp = 0;
        guc.CompareParameters("GC.1.1.OVEN.1.Program", unit, ref cmp);
        Assert.Equal(new[] { "IsTimeProgramForGradientExist(4)", "GetOriginalParameters", "SetOriginalParameters", "CompareParameters" }, unit.Calls);
        Assert.Equal(1, exist);
        Assert.Equal(5u, cmp);

        unit.Calls.Clear();
        // In MODE_GUMM, nothing is forwarded: time keeps 9, SetProgram stores nothing, and the
        // system parameter request makes no call.
        var gumm = new GUX_MethodWrapper(unit, null, GUX_MethodWrapper.MODE_GUMM);
        uint time = 9;
        gumm.GetTotalRunTime(ref time);
        gumm.SetProgram(AftLine2, new GUD_TimeProgram());
        IGUD_SystemParameter sys = null;
        gumm.GetGUDSystemParameter(ref sys);
        IGUX_ConfigWrapper config;
        gumm.GetIGUXConfigWrapperInMethod(out config);
        Assert.Equal(GUX_MethodWrapper.MODE_GUMM, ((GUX_ConfigWrapper)config).Mode);
        Assert.Equal(9u, time);
        Assert.Empty(unit.Programs);
        Assert.Empty(unit.Calls);
    }

    [Fact]
    public void MethodWrapper_UnitFailuresReachTheCaller_ExceptForTheSystemParameter()
    {
        var unit = new Gc2Unit { Fail = true };
        var method = new GUX_MethodWrapper(unit, null, GUX_MethodWrapper.MODE_GUC);
        string msg = null;
        // The method wrapper does not catch this unit failure; it reaches the caller.
        Assert.Throws<InvalidOperationException>(() => method.IsParamValid("GC.1.1.INJ.1.TEMP", 1.0, ref msg));

        IGUD_SystemParameter sys = null;
        // GetGUDSystemParameter calls the unit's GetAllParameters and catches its failure.
        method.GetGUDSystemParameter(ref sys);
        // A wrapper with no unit makes no call and does not throw, so Calls holds exactly the two
        // names.
        new GUX_MethodWrapper(null, null, GUX_MethodWrapper.MODE_GUC).GetGUDSystemParameter(ref sys);
        Assert.Equal(new[] { "IsParamValid", "GetAllParameters" }, unit.Calls);
    }
}
