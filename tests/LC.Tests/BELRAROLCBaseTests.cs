/*
 * Tests the older controller's LC base in three areas. The first is a demo engine that answers
 * like a connected controller and accepts modules slot by slot. The second is device action items,
 * which send a control request and log failed answers. The third is time program handlers, which
 * check key-value programs against a module's model and port and turn them into controller step
 * bytes. The helpers build programs the way a method editor sends them, and Steps decodes the step
 * bytes. Each test builds its own objects, so tests share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;
using LPRG = Calvetix.LCDriver.CbmNet.LPRG;

/// <summary>The BELRARO (older CBM20A) LC base: demo controller link, device commands, time program values.</summary>
public class BELRAROLCBaseTests
{
    // ---- time program values as a method editor sends them ----

    static IUCKeyValueCollection Program(params IUCKeyValue[] records)
    {
        // Records are added in the order given. The conversion test compares program rows and
        // controller steps by index, so this order is the step order.
        var program = new KeyValueCollection { ID = "TimeProgram" };
        foreach (var r in records) program.Add(r);
        return program;
    }

    static IUCKeyValue Line(double time, string commandID, IUCKeyValue element, string comment = null)
    {
        var record = new KeyValueCollection { ID = "TimeProgramData" };
        record.Add(new KeyValueDouble { ID = "Time", Value = time });
        // The comment entry is added only when a comment is given, so a record without one holds
        // two entries.
        if (comment != null) record.Add(new KeyValueString { ID = "Comment", Value = comment });
        if (commandID != null)
        {
            // The collection's ID names the module command, such as "OvenA_Command". Its single
            // element carries the setting ID and the value being set.
            var command = new KeyValueCollection { ID = commandID };
            command.Add(element);
            record.Add(command);
        }
        return record;
    }

    /// <summary>
    /// These three builders cover the value kinds that the command elements use: int, double and
    /// string.
    /// </summary>
    static IUCKeyValue Int(string id, int v) { return new KeyValueInt(id, v); }
    static IUCKeyValue Dbl(string id, double v) { return new KeyValueDouble { ID = id, Value = v }; }
    static IUCKeyValue Str(string id, string v) { return new KeyValueString { ID = id, Value = v }; }

    /// <summary>The command element of a handler's description (null when the row has none).</summary>
    static IUCKeyIdentificationCollection CommandDesc(ITimeProgramHandler handler)
    {
        // Single throws unless the description holds exactly one record, so every use of this
        // helper also checks that shape.
        var program = (IUCKeyIdentificationCollection)handler.CreateTimePropramDescription();
        var record = (IUCKeyIdentificationCollection)program.Entries.Single();
        return record.Entries.Length > 2 ? (IUCKeyIdentificationCollection)record.Entries[2] : null;
    }

    static string[] Keys(IUCKeyIdentificationCollection command)
    {
        // Null entries map to null IDs instead of throwing, so a gap in the description shows up
        // in the compared array.
        return command.Entries.Select(e => e == null ? null : e.ID).ToArray();
    }

    /// <summary>The steps of an LC program as the controller receives them.</summary>
    static List<Tuple<uint, byte, float>> Steps(LPRG program)
    {
        // The layout is a ushort step count at offset 0, followed by 9 bytes per step: a uint
        // time, a byte command code and a float value.
        byte[] bytes = program.ToByteArray();
        var steps = new List<Tuple<uint, byte, float>>();
        for (int i = 0; i < BitConverter.ToUInt16(bytes, 0); i++)
        {
            // For step i = 2, the step starts at 2 + 18 = 20. Its time is in bytes 20–23, its code
            // in byte 24 and its value in bytes 25–28.
            int at = 2 + 9 * i;
            steps.Add(Tuple.Create(BitConverter.ToUInt32(bytes, at), bytes[at + 4], BitConverter.ToSingle(bytes, at + 5)));
        }
        return steps;
    }

    static ITimeProgramHandler Oven(EnumOvenType model, EnumModulePort port, EnumOvenValveType left, EnumOvenValveType right)
    {
        return TimeProgramHandler.GetBuilder().CreateOvenTimeProgramDataHandler(model, port, left, right);
    }

    // ---- job: the demo engine answers the controller link like a connected, ready CBM ----

    [Fact]
    public void DemoEngine_AnswersTheLinkAsAConnectedReadyController()
    {
        ICbmConnection cbm = new DemoEngine();
        // A new engine is disconnected until ConnectInstrument succeeds.
        Assert.False(cbm.Connected);

        Assert.True(cbm.ConnectInstrument());
        Assert.True(cbm.Connected);
        Assert.True(cbm.IsReady);
        Assert.False(cbm.IsError);
        Assert.Equal(0, cbm.ErrorStatus);
        // The system controller module is accepted on port 0 and gets the SCL slot number.
        Assert.Equal(CNFNO.SCL, cbm.ConnectModule(EnumComponentID.SYSCON, 0, new[] { "S1" }));

        var units = new List<EnumPressureUnitType>();
        // The handler is attached before the setter, so the change is recorded. Single then proves
        // the event fired exactly once.
        cbm.PressureUnitChanged += unit => units.Add(unit);
        cbm.PressureUnit = EnumPressureUnitType.Unit_psi;
        Assert.Equal(EnumPressureUnitType.Unit_psi, units.Single());

        Assert.True(cbm.DisconnectInstrument());
        Assert.False(cbm.Connected);
    }

    // ---- job: a manual device command goes out as a control request; a failed answer is logged ----

    class PurgeItem : DeviceActionItemBase
    {
        public PurgeItem() : base("Purge", "Purge", "Purge", "Purge the pump", false, "PumpPurge") { }
    }

    /// <summary>
    /// This is the smallest possible answer to a boolean driver request. The Enabled theory uses it
    /// to feed each queried flag.
    /// </summary>
    class BoolAnswer : IUCDriverRequestBoolean
    {
        public string Identifier { get; set; }
        public EDriverRequestReturnValue ReturnValue { get; set; }
        public bool RequestValue { get; set; }
    }

    static IUCDriverRequest Answer(string id, bool value)
    {
        // Every answer reports success, so only RequestValue varies between the theory rows.
        return new BoolAnswer { Identifier = id, ReturnValue = EDriverRequestReturnValue.eSuccess, RequestValue = value };
    }

    [Fact]
    public void DeviceAction_SendsItsCommandAndLogsAFailedAnswer()
    {
        var item = new PurgeItem();
        var sent = new List<string>();
        var logged = new List<string>();
        // RequestResponse receives the serialized request XML. LogEntry's second argument is the
        // English text, which is the text collected here.
        item.RequestResponse += xml => sent.Add(xml);
        item.LogEntry += (message, english) => logged.Add(english);

        item.Execute();
        Assert.Equal("PumpPurge", ControlRequestHelper.Deserialize(sent.Single()).Command);

        // A success for its own command and a failure for another command name both log nothing.
        // Answers only count when their command name matches.
        item.ReturnedRequestResponse(ResponseStringCreator.CreateResultString("PumpPurge", new ResultData { ResourceResult = "OK" }));
        item.ReturnedRequestResponse(ResponseStringCreator.CreateResultString("PumpStop", new ResultData { ResourceResult = "Unavailable" }));
        Assert.Empty(logged);

        // Unavailable is logged as the not-connected message.
        item.ReturnedRequestResponse(ResponseStringCreator.CreateResultString("PumpPurge", new ResultData { ResourceResult = "Unavailable" }));
        Assert.Equal("The command Purge could not be executed because the instrument is not connected.", logged.Single());

        // A failure other than Unavailable is logged with the generic message.
        item.ReturnedRequestResponse(ResponseStringCreator.CreateResultString("PumpPurge", new ResultData { ResourceResult = "InvalidValue" }));
        Assert.Equal("The command Purge could not be executed.", logged.Last());
    }

    // ---- job: a time program is checked against the module's value data and becomes controller steps ----

    [Fact]
    public void TimeProgram_CheckedAgainstValueDataAndConvertedToControllerSteps()
    {
        // This oven has a valve on the left only, so the description must offer ValveL_Position
        // and no right valve.
        ITimeProgramHandler handler = Oven(EnumOvenType.CTO20AC, EnumModulePort.A, EnumOvenValveType.FCV12AH, EnumOvenValveType.None);
        IUCKeyIdentificationCollection command = CommandDesc(handler);
        Assert.Equal("OvenA_Command", command.ID);
        Assert.Equal(new[] { "Temperature", "LinearTemperature", "OvenOff", "ValveL_Position" }, Keys(command));

        EResourceResult result;
        // The three lines sit at 0.5, 1.25 and 2.0 minutes. Only the first line carries a comment.
        List<TimeProgramData> program = handler.CreateTimeProgram(Program(
            Line(0.5, command.ID, Dbl("Temperature", 45.5), "warm up"),
            Line(1.25, command.ID, Int("ValveL_Position", 1)),
            Line(2.0, command.ID, Int("OvenOff", 0))), out result);

        Assert.Equal(EResourceResult.OK, result);
        Assert.Equal(3, program.Count);
        // Each command element becomes its own command type. OvenOff becomes the Off type, and
        // every type derives from OvenA_Command.
        Assert.IsType<TimeProgramData.OvenA_Command_Temperature>(program[0].Command);
        Assert.Equal("warm up", program[0].Comment);
        Assert.IsType<TimeProgramData.OvenA_Command_ValveL_Position>(program[1].Command);
        Assert.IsType<TimeProgramData.OvenA_Command_Off>(program[2].Command);
        Assert.True(program.All(p => p.Command is TimeProgramData.OvenA_Command));

        // written back as key values, it reads back as the same program
        List<TimeProgramData> again = handler.CreateTimeProgram(handler.GetTimeProgramValue(program), out result);
        Assert.Equal(EResourceResult.OK, result);
        Assert.Equal(program.Select(p => p.Command.GetType()), again.Select(p => p.Command.GetType()));
        Assert.Equal(program.Select(p => p.Time), again.Select(p => p.Time));

        // minutes become centiminutes, each command its own code, and the stop step comes last
        var steps = Steps(LPRGHelper.CreateProgram(program, 300));
        Assert.Equal(Tuple.Create(50u, program[0].Command.GetCode(), 45.5f), steps[0]);
        // The integer valve position 1 arrives at the controller as the float 1.
        Assert.Equal(Tuple.Create(125u, program[1].Command.GetCode(), 1f), steps[1]);
        Assert.Equal(200u, steps[2].Item1);
        Assert.Equal(Tuple.Create(300u, LPRG.StopCode, 0f), steps[3]);
    }

    // ---- rules of the time program and its value data ----

    [Fact]
    public void TimeProgram_AnyBadLineRejectsTheWholeProgramWithItsReason()
    {
        ITimeProgramHandler handler = Oven(EnumOvenType.CTO20AC, EnumModulePort.A, EnumOvenValveType.FCV12AH, EnumOvenValveType.None);
        string oven = CommandDesc(handler).ID;
        var good = Line(0.5, oven, Dbl("Temperature", 40));
        EResourceResult result;

        // A plain int instead of a collection is rejected as InvalidType.
        Assert.Null(handler.CreateTimeProgram(Int("TimeProgram", 1), out result));
        Assert.Equal(EResourceResult.InvalidType, result);

        // A record whose ID is not "TimeProgramData" rejects the whole program as UnknownID, even
        // though the line before it is good.
        Assert.Null(handler.CreateTimeProgram(Program(good, new KeyValueCollection { ID = "Line" }), out result));
        Assert.Equal(EResourceResult.UnknownID, result);

        Assert.Null(handler.CreateTimeProgram(Program(good, Line(1, null, null)), out result));
        Assert.Equal(EResourceResult.UnknownID, result);          // a line without a command

        // A second Time key in the same record is rejected as UnknownID.
        var twoTimes = (KeyValueCollection)Line(1, oven, Dbl("Temperature", 40));
        twoTimes.Add(Dbl("Time", 2));
        Assert.Null(handler.CreateTimeProgram(Program(twoTimes), out result));
        Assert.Equal(EResourceResult.UnknownID, result);

        // The value 86 is out of range for this oven model, so the program is rejected as
        // InvalidValue.
        Assert.Null(handler.CreateTimeProgram(Program(good, Line(1, oven, Dbl("Temperature", 86))), out result));
        Assert.Equal(EResourceResult.InvalidValue, result);       // above the CTO-20AC range

        Assert.Null(handler.CreateTimeProgram(Program(Line(1, oven, Int("ValveR_Position", 1))), out result));
        Assert.Equal(EResourceResult.UnknownID, result);          // no right valve on this oven

        // An empty program gives an empty list with OK, not null. Callers tell a rejection from an
        // empty program by the null.
        Assert.Empty(handler.CreateTimeProgram(Program(), out result));
        Assert.Equal(EResourceResult.OK, result);

        // the CTO-30A range allows what the CTO-20AC refuses
        ITimeProgramHandler hot = Oven(EnumOvenType.CTO30A, EnumModulePort.A, EnumOvenValveType.None, EnumOvenValveType.None);
        // The other oven model, without valves, accepts 120 for the same Temperature key.
        Assert.NotNull(hot.CreateTimeProgram(Program(Line(1, CommandDesc(hot).ID, Dbl("Temperature", 120))), out result));
        Assert.Equal(EResourceResult.OK, result);
    }

    [Fact]
    public void TimeProgram_ModuleModelAndPortDecideTheCommandsOffered()
    {
        ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();

        // The lite system controller offers the same commands as the full one, except Power.
        Assert.Equal(new[] { "Power", "Event", "Start", "Stop", "Purge" }, Keys(CommandDesc(builder.CreateSysconTimeProgramDataHandler(EnumSysconType.CBM20A, true))));
        Assert.Equal(new[] { "Event", "Start", "Stop", "Purge" }, Keys(CommandDesc(builder.CreateSysconTimeProgramDataHandler(EnumSysconType.CBM20Alite, true))));

        // For the pumps shown here, the pump kind decides which solenoid valve commands appear.
        // ISO and LPGE follow their port (C, D). BGE on port B offers C and D, TGE on A offers A
        // to C, and BINPUMP on B offers only A.
        Assert.Equal(new[] { "SolenoidValveC" }, Keys(CommandDesc(builder.CreatePumpTimeProgramDataHandler(EnumComponentID.ISO, EnumModulePort.C))));
        Assert.Equal(new[] { "SolenoidValveD" }, Keys(CommandDesc(builder.CreatePumpTimeProgramDataHandler(EnumComponentID.LPGE, EnumModulePort.D))));
        Assert.Equal(new[] { "SolenoidValveC", "SolenoidValveD" }, Keys(CommandDesc(builder.CreatePumpTimeProgramDataHandler(EnumComponentID.BGE, EnumModulePort.B))));
        Assert.Equal(new[] { "SolenoidValveA", "SolenoidValveB", "SolenoidValveC" }, Keys(CommandDesc(builder.CreatePumpTimeProgramDataHandler(EnumComponentID.TGE, EnumModulePort.A))));
        Assert.Equal(new[] { "SolenoidValveA" }, Keys(CommandDesc(builder.CreatePumpTimeProgramDataHandler(EnumComponentID.BINPUMP, EnumModulePort.B))));

        Assert.Equal("OvenC_Command", CommandDesc(Oven(EnumOvenType.CTO20A, EnumModulePort.C, EnumOvenValveType.None, EnumOvenValveType.FCV14AH)).ID);
        Assert.Equal(new[] { "Temperature", "LinearTemperature", "OvenOff", "ValveR_Position" },
            Keys(CommandDesc(Oven(EnumOvenType.CTO20A, EnumModulePort.C, EnumOvenValveType.None, EnumOvenValveType.FCV14AH))));

        Assert.Equal("UVB_Command", CommandDesc(builder.CreateUvdTimeProgramDataHandler(EnumUvdType.SPD20AV, EnumModulePort.B)).ID);
        Assert.Null(CommandDesc(builder.CreateUvdTimeProgramDataHandler(EnumUvdType.SPD20A, EnumModulePort.C)));   // only detectors A and B
        Assert.Equal("RFA_Command", CommandDesc(builder.CreateFldTimeProgramDataHandler(EnumModulePort.A)).ID);
        Assert.Equal("SubconA_Command", CommandDesc(builder.CreateSubconTimeProgramDataHandler(EnumModulePort.A)).ID);
        // A subcontroller on port D is named SubconB_Command.
        Assert.Equal("SubconB_Command", CommandDesc(builder.CreateSubconTimeProgramDataHandler(EnumModulePort.D)).ID);
    }

    [Fact]
    public void TimeProgram_DetectorCommandsKeepTheirUnitThroughTheRoundTrip()
    {
        ITimeProgramHandler uvB = TimeProgramHandler.GetBuilder().CreateUvdTimeProgramDataHandler(EnumUvdType.SPD20AV, EnumModulePort.B);
        string uv = CommandDesc(uvB).ID;
        EResourceResult result;

        // The 800 value passes on this detector model.
        List<TimeProgramData> program = uvB.CreateTimeProgram(Program(Line(1, uv, Dbl("Wavelength1", 800))), out result);
        Assert.Equal(EResourceResult.OK, result);                  // the SPD-20AV reaches 900 nm
        Assert.True(program.Single().Command is TimeProgramData.UVD_DetB_Command);

        ITimeProgramHandler uvA = TimeProgramHandler.GetBuilder().CreateUvdTimeProgramDataHandler(EnumUvdType.SPD20A, EnumModulePort.A);
        // The same value on the other detector model is InvalidValue.
        Assert.Null(uvA.CreateTimeProgram(Program(Line(1, CommandDesc(uvA).ID, Dbl("Wavelength1", 800))), out result));
        Assert.Equal(EResourceResult.InvalidValue, result);        // the SPD-20A stops at 700 nm

        // written back, the row keeps its own detector; a module without UV commands drops it
        var back = (IUCKeyValueCollection)uvA.GetTimeProgramValue(program);
        Assert.Equal("UVB_Command", ((IUCKeyValueCollection)back.Entries.Single()).Entries[2].ID);
        ITimeProgramHandler sampler = TimeProgramHandler.GetBuilder().CreateSamplerTimeProgramDataHandler();
        // The returned description is not used; the call only builds the sampler's description
        // before the write-back.
        CommandDesc(sampler);
        // Entries may be null after the write-back, so it is coalesced to an empty array before
        // Assert.Empty.
        Assert.Empty(((IUCKeyValueCollection)sampler.GetTimeProgramValue(program)).Entries ?? new IUCKeyValue[0]);
    }

    [Fact]
    public void LPRGHelper_ValveCommandsTakeTheValveTypeOfTheirChannel()
    {
        ITimeProgramHandler pump = TimeProgramHandler.GetBuilder().CreatePumpTimeProgramDataHandler(EnumComponentID.ISO, EnumModulePort.A);
        EResourceResult result;
        // The valve position is given as the string "2". Its float value depends on the channel's
        // valve type.
        List<TimeProgramData> program = pump.CreateTimeProgram(Program(Line(1, CommandDesc(pump).ID, Str("SolenoidValveA", "2"))), out result);
        Assert.Equal(EResourceResult.OK, result);

        // Only the first of the four channel types is varied, because the program's valve command
        // is for channel A.
        float plain = Steps(LPRGHelper.CreatePumpProgram(program, EnumFlowChannelValveType.FcvType0, EnumFlowChannelValveType.FcvType0,
            EnumFlowChannelValveType.FcvType0, EnumFlowChannelValveType.FcvType0))[0].Item3;
        // ValveValue.Parse(type, text) gives the expected float for each valve type, so the test
        // does not fix any particular number.
        Assert.Equal((float)ValveValue.Parse(0, "2"), plain);
        // Without channel types, CreateProgram gives the same value as four FcvType0 channels.
        Assert.Equal(plain, Steps(LPRGHelper.CreateProgram(program))[0].Item3);
        float type1 = Steps(LPRGHelper.CreatePumpProgram(program, EnumFlowChannelValveType.FcvType1, EnumFlowChannelValveType.FcvType0,
            EnumFlowChannelValveType.FcvType0, EnumFlowChannelValveType.FcvType0))[0].Item3;
        Assert.Equal((float)ValveValue.Parse(1, "2"), type1);
        // the subcontroller program uses its own channel's type, not pump A's
        Assert.Equal(plain, Steps(LPRGHelper.CreateSubconAProgram(program, EnumFlowChannelValveType.FcvType1))[0].Item3);
    }

    // ---- rules of the device command ----

    [Theory]
    [InlineData(true, false, false, true, false, true)]    // anytime, running
    [InlineData(false, true, false, true, false, true)]    // idle only, idle
    [InlineData(false, true, true, true, false, false)]    // idle only, running
    [InlineData(false, false, false, true, false, false)]  // never
    [InlineData(true, false, false, false, false, false)]  // offline
    [InlineData(true, false, false, true, true, false)]    // no one takes the request
    public void DeviceAction_IsEnabledOnlyWithRightsOnlineAndAListener(bool anytime, bool idleOnly, bool running, bool online, bool noListener, bool enabled)
    {
        var item = new PurgeItem();
        // The handler maps each queried ID to one theory parameter: "1" → online, "2" → running,
        // "5" → idleOnly, "6" → anytime, and any other ID → true. Row 3, for example, has idleOnly
        // true and running true, so the item is disabled.
        item.DriverRequest += (string[] ids, ref IUCDriverRequest[] answers) =>
        {
            answers = ids.Select(id =>
                id == "1" ? Answer(id, online) :
                id == "2" ? Answer(id, running) :
                id == "5" ? Answer(id, idleOnly) :
                id == "6" ? Answer(id, anytime) : Answer(id, true)).ToArray();
        };
        // With no RequestResponse subscriber, the last row stays disabled even though it has
        // rights and is online.
        if (!noListener) item.RequestResponse += xml => { };

        Assert.Equal(enabled, item.Enabled);
    }

    // ---- rules of the demo controller link: which modules it takes in which slots ----

    [Fact]
    public void DemoEngine_AcceptsModulesOnlyWhereThePumpModeAndSlotsAllow()
    {
        // The arrays' lengths match how many unit names each module takes: the binary gradient
        // gets two, the ternary gradient three.
        string[] one = { "U1" }, two = { "U1", "U2" }, three = { "U1", "U2", "U3" };

        var cbm = new DemoEngine();
        Assert.Equal(CNFNO.SCL, cbm.ConnectModule(EnumComponentID.SYSCON, 0, one));
        // A second system controller is refused with -1.
        Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.SYSCON, 0, one));             // once only
        Assert.Equal(CNFNO.PUMPA, cbm.ConnectModule(EnumComponentID.BGE, 0, two));
        Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.LPGE, 0, one));               // only before any gradient
        Assert.Equal(CNFNO.PUMPC, cbm.ConnectModule(EnumComponentID.BGE, 2, two));        // second pair: BGEx2
        Assert.Equal(CNFNO.DETA, cbm.ConnectModule(EnumComponentID.UV, 0, one));
        Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.RF, 0, one));                 // same detector slot
        Assert.Equal(CNFNO.DETB, cbm.ConnectModule(EnumComponentID.RF, 1, one));
        Assert.Equal(CNFNO.SIL, cbm.ConnectModule(EnumComponentID.SAMPLER, 0, one));
        Assert.Equal(CNFNO.SUBCA, cbm.ConnectModule(EnumComponentID.SUBCON, 0, one));
        Assert.Equal(CNFNO.SUBCB, cbm.ConnectModule(EnumComponentID.SUBCONB, 0, one));
        Assert.Equal(CNFNO.AD2, cbm.ConnectModule(EnumComponentID.AD, 1, one));
        Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.AD, 1, one));
        Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.PDA, 0, one));                // not a CBM slot

        cbm = new DemoEngine();
        Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.TGE, 1, three));              // port 0 only
        Assert.Equal(CNFNO.PUMPA, cbm.ConnectModule(EnumComponentID.TGE, 0, three));
        Assert.Equal(CNFNO.PUMPD, cbm.ConnectModule(EnumComponentID.ISO, 3, one));
        // The pair C/D is refused once the three-unit gradient on port 0 has taken pump C.
        Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.BGE, 2, two));                // pump C taken by the quaternary unit

        cbm = new DemoEngine();
        Assert.Equal(CNFNO.PUMPB, cbm.ConnectModule(EnumComponentID.ISO, 1, one));
        Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.BGE, 2, two));                // a single pump on A/B blocks the second pair
        Assert.Equal(CNFNO.PUMPA, cbm.ConnectModule(EnumComponentID.LPGE, 0, one));
        Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.LPGE, 0, one));
        // Oven slots come from CNFNO.CTO with the port index.
        Assert.Equal(CNFNO.CTO(2), cbm.ConnectModule(EnumComponentID.OVEN, 2, one));
    }

    // ---- rules of the system check request the controller base receives ----

    [Fact]
    public void SystemCheckRequest_ModeByNameAndReportFlagsByBit()
    {
        var request = new SystemCheckRequest();
        // A new request starts in Check mode.
        Assert.Equal(EnumSystemCheckMode.Check, request.GetCheckMode());

        request.SetCheckMode(EnumSystemCheckMode.StrictCheck);
        Assert.Equal("StrictCheck", request.CheckMode);
        Assert.Equal(EnumSystemCheckMode.StrictCheck, request.GetCheckMode());

        // ReportType is an int of combined flag bits. Each Is… method tests only its own bit.
        request.ReportType = (int)(FlagSystemCheckReportType.Consume | FlagSystemCheckReportType.Detail);
        Assert.True(request.IsConsume());
        Assert.True(request.IsDetail());
        Assert.False(request.IsUnitCheck());
        Assert.False(request.IsWaveCheck());
        Assert.False(request.IsLog());

        // CheckMode is a free string. A name outside the enum makes GetCheckMode throw with the
        // LogAndAbortCurrentRunOnly action.
        request.CheckMode = "Detailed";
        var error = Assert.Throws<UCControlException>(() => request.GetCheckMode());
        Assert.Equal(UCControlException.UCActions.LogAndAbortCurrentRunOnly, error.ActionCode);
    }

    // ---- time program values: a double value without limits is accepted, as an int value is ----

    class PlainCommands : TimeProgramCommandInformationBase
    {
        /// <summary>
        /// The null last argument gives no value limits for the commands, which is the case this
        /// test covers.
        /// </summary>
        public PlainCommands() : base(TimeProgramConstant.EnumModule.OvenA, "CTO-20AC", null) { }
        /// <summary>
        /// This wrapper exposes the protected ValidateObject to the test.
        /// </summary>
        public bool Check(IUCKeyValue keyValue, object value, out string message) { return ValidateObject(keyValue, value, false, out message); }
    }

    [Fact]
    public void TimeProgramValue_DoubleWithoutLimitsIsAccepted()
    {
        string message;
        // The new value "45.5" is passed as a string against a double key value. It is accepted
        // and leaves an empty message.
        Assert.True(new PlainCommands().Check(new KeyValueDouble { ID = "Temperature", Value = 40.0 }, "45.5", out message));
        Assert.Equal("", message);
    }
}
