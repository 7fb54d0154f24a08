/*
 * Covers the shared LC driver base pieces rather than a single module. Time program handlers,
 * built per module model and port, turn editor key values into TimeProgramData, back into key
 * values, and into controller program steps. The resource request handler routes SetProperty and
 * GetProperty XML through get and set delegates. Also covered are system check resources and
 * request parsing, default method setup for a ProcessIF, and the enable and logging rules of a
 * generic device action. The DemoEngine controller link is checked for its slot rules, parameter
 * table, tables and monitor status, and the solvent calculator for its stop flows. Helpers rebuild
 * the key-value shapes an editor sends and decode raw program bytes into (time, code, value)
 * tuples.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

public class LCDriverLCBaseTests
{
    // ---- time program values as a method editor sends them ----

    static IUCKeyValueCollection Program(params IUCKeyValue[] records)
    {
        // A program is a "TimeProgram" collection holding one "TimeProgramData" collection per
        // line.
        var program = new KeyValueCollection { ID = "TimeProgram" };
        foreach (var r in records) program.Add(r);
        return program;
    }

    static IUCKeyValue Line(double time, string commandID, IUCKeyValue element, string comment = null)
    {
        // A line holds a double Time and an optional Comment. When commandID is given, it also
        // holds a nested collection named by that ID with exactly one element. Passing a null
        // commandID builds a line with no command at all.
        var record = new KeyValueCollection { ID = "TimeProgramData" };
        record.Add(new KeyValueDouble { ID = "Time", Value = time });
        if (comment != null) record.Add(new KeyValueString { ID = "Comment", Value = comment });
        if (commandID != null)
        {
            var command = new KeyValueCollection { ID = commandID };
            command.Add(element);
            record.Add(command);
        }
        return record;
    }

    static IUCKeyValue Int(string id, int v) { return new KeyValueInt(id, v); }
    static IUCKeyValue Dbl(string id, double v) { return new KeyValueDouble { ID = id, Value = v }; }
    static IUCKeyValue Str(string id, string v) { return new KeyValueString { ID = id, Value = v }; }

    /// <summary>The command element of a handler's description: its ID and the IDs it offers.</summary>
    static IUCKeyIdentificationCollection CommandDesc(ITimeProgramHandler handler)
    {
        // The description holds one record; the entry at index 2 is taken as the command
        // collection. A record with two or fewer entries yields null, which is how a handler that
        // offers no command shows.
        var program = (IUCKeyIdentificationCollection)handler.CreateTimePropramDescription();
        var record = (IUCKeyIdentificationCollection)program.Entries.Single();
        return record.Entries.Length > 2 ? (IUCKeyIdentificationCollection)record.Entries[2] : null;
    }

    static string[] Keys(IUCKeyIdentificationCollection command)
    {
        // Null entries are kept as null, so a gap in the description shows in the compared array.
        return command.Entries.Select(e => e == null ? null : e.ID).ToArray();
    }

    /// <summary>The steps of an LC program as the controller receives them.</summary>
    static List<Tuple<uint, byte, float>> Steps(LPRG program)
    {
        // The bytes are read as a UInt16 step count at offset 0, then 9-byte steps from offset 2:
        // a UInt32 time, one code byte and a Single value. The second step, for example, starts at
        // 2 + 9 = 11.
        byte[] bytes = program.ToByteArray();
        var steps = new List<Tuple<uint, byte, float>>();
        for (int i = 0; i < BitConverter.ToUInt16(bytes, 0); i++)
        {
            int at = 2 + 9 * i;
            steps.Add(Tuple.Create(BitConverter.ToUInt32(bytes, at), bytes[at + 4], BitConverter.ToSingle(bytes, at + 5)));
        }
        return steps;
    }

    static ITimeProgramHandler Oven(EnumOvenType model, EnumModulePort port, EnumOvenValveModel left, EnumOvenValveModel right)
    {
        // The left and right valve models passed here decide which valve position keys the handler
        // offers.
        return TimeProgramHandler.GetBuilder().CreateOvenTimeProgramDataHandler(model, port, left, right);
    }

    // ---- job: a time program is set, checked against the module's description and turned into
    //      the controller's program steps ----

    [Fact]
    public void TimeProgram_SetCheckedAndConvertedToControllerSteps()
    {
        // A CTO-20AC on port A with a left FCV12AH valve and no right valve.
        ITimeProgramHandler handler = Oven(EnumOvenType.CTO20AC, EnumModulePort.A, EnumOvenValveModel.FCV12AH, EnumOvenValveModel.None);
        IUCKeyIdentificationCollection command = CommandDesc(handler);
        // Because the right valve is None, no ValveR_Position key is offered.
        Assert.Equal(new[] { "Temperature", "LinearTemperature", "OvenOff", "ValveL_Position" }, Keys(command));

        EResourceResult result;
        // Each line names the description's command ID. An element whose key the handler does not
        // know makes the whole program fail, as the next test shows.
        List<TimeProgramData> program = handler.CreateTimeProgram(Program(
            Line(0.5, command.ID, Dbl("Temperature", 45.5), "warm up"),
            Line(1.25, command.ID, Int("ValveL_Position", 1)),
            Line(2.0, command.ID, Int("OvenOff", 0))), out result);

        Assert.Equal(EResourceResult.OK, result);
        Assert.Equal(3, program.Count);
        // The command classes are specific to the port (OvenA_), and the temperature value is
        // carried through as written.
        var temperature = Assert.IsType<TimeProgramData.OvenA_Command_Temperature>(program[0].Command);
        Assert.Equal(45.5, temperature.Temperature);
        Assert.Equal("warm up", program[0].Comment);
        Assert.Equal(1, Assert.IsType<TimeProgramData.OvenA_Command_ValveL_Position>(program[1].Command).Rvl);
        Assert.IsType<TimeProgramData.OvenA_Command_Off>(program[2].Command);

        // written back as the same key values, it reads back as the same program
        List<TimeProgramData> again = handler.CreateTimeProgram(handler.GetTimeProgramValue(program), out result);
        Assert.Equal(EResourceResult.OK, result);
        Assert.Equal(program.Select(p => p.Command.GetType()), again.Select(p => p.Command.GetType()));
        Assert.Equal(program.Select(p => p.Time), again.Select(p => p.Time));

        // minutes become centiminutes, each command its own code, and the stop step comes last
        var steps = Steps(LPRGHelper.CreateProgram(program, 300));
        Assert.Equal(Tuple.Create(50u, program[0].Command.GetCode(), 45.5f), steps[0]);
        Assert.Equal(Tuple.Create(125u, program[1].Command.GetCode(), 1f), steps[1]);
        // Only the time is checked for the OvenOff step.
        Assert.Equal(200u, steps[2].Item1);
        Assert.Equal(Tuple.Create(300u, LPRG.StopCode, 0f), steps[3]);
    }

    // ---- rules the time program rests on ----

    [Fact]
    public void TimeProgram_AnyBadLineRejectsTheWholeProgramWithItsReason()
    {
        ITimeProgramHandler handler = Oven(EnumOvenType.CTO20AC, EnumModulePort.A, EnumOvenValveModel.FCV12AH, EnumOvenValveModel.None);
        string oven = CommandDesc(handler).ID;
        var good = Line(0.5, oven, Dbl("Temperature", 40));
        EResourceResult result;

        // A program that is not a collection is refused as InvalidType, and null is returned.
        Assert.Null(handler.CreateTimeProgram(Int("TimeProgram", 1), out result));
        Assert.Equal(EResourceResult.InvalidType, result);

        // One record with the wrong ID makes the whole program null, even though the line before
        // it is valid.
        var wrongRecord = new KeyValueCollection { ID = "Line" };
        Assert.Null(handler.CreateTimeProgram(Program(good, wrongRecord), out result));
        Assert.Equal(EResourceResult.UnknownID, result);

        Assert.Null(handler.CreateTimeProgram(Program(good, Line(1, null, null)), out result));
        Assert.Equal(EResourceResult.UnknownID, result);          // a line without a command

        // A line carrying Time twice is refused as UnknownID.
        var twoTimes = (KeyValueCollection)Line(1, oven, Dbl("Temperature", 40));
        twoTimes.Add(Dbl("Time", 2));
        Assert.Null(handler.CreateTimeProgram(Program(twoTimes), out result));
        Assert.Equal(EResourceResult.UnknownID, result);

        Assert.Null(handler.CreateTimeProgram(Program(good, Line(1, oven, Dbl("Temperature", 86))), out result));
        Assert.Equal(EResourceResult.InvalidValue, result);       // above the CTO-20AC range

        // A Time given as an int instead of a double is refused as InvalidArgument.
        var intTime = new KeyValueCollection { ID = "TimeProgramData" };
        intTime.Add(Int("Time", 1));
        Assert.Null(handler.CreateTimeProgram(Program(intTime), out result));
        Assert.Equal(EResourceResult.InvalidArgument, result);

        // a key this handler was not built with: no right valve on this oven
        Assert.Null(handler.CreateTimeProgram(Program(Line(1, oven, Int("ValveR_Position", 1))), out result));
        Assert.Equal(EResourceResult.UnknownID, result);

        // An empty program is accepted and gives an empty list, not null.
        List<TimeProgramData> empty = handler.CreateTimeProgram(Program(), out result);
        Assert.Equal(EResourceResult.OK, result);
        Assert.Empty(empty);
    }

    [Fact]
    public void TimeProgram_ModelAndPortDecideTheCommandsOffered()
    {
        var builder = TimeProgramHandler.GetBuilder();

        // The valve keys depend on pump type and port. A BGE takes two valves starting at its
        // port's letter, pairs A/B or C/D. An ISO takes only its own port's valve. A TGE on port B
        // takes A to C. A BINPUMP on D takes A, and an LPGE on D takes D.
        Assert.Equal(new[] { "SolenoidValveA", "SolenoidValveB" }, Keys(CommandDesc(builder.CreatePumpTimeProgramDataHandler(EnumComponentID.BGE, EnumModulePort.A))));
        Assert.Equal(new[] { "SolenoidValveC", "SolenoidValveD" }, Keys(CommandDesc(builder.CreatePumpTimeProgramDataHandler(EnumComponentID.BGE, EnumModulePort.B))));
        Assert.Equal(new[] { "SolenoidValveC" }, Keys(CommandDesc(builder.CreatePumpTimeProgramDataHandler(EnumComponentID.ISO, EnumModulePort.C))));
        Assert.Equal(new[] { "SolenoidValveA", "SolenoidValveB", "SolenoidValveC" }, Keys(CommandDesc(builder.CreatePumpTimeProgramDataHandler(EnumComponentID.TGE, EnumModulePort.B))));
        Assert.Equal(new[] { "SolenoidValveA" }, Keys(CommandDesc(builder.CreatePumpTimeProgramDataHandler(EnumComponentID.BINPUMP, EnumModulePort.D))));
        Assert.Equal(new[] { "SolenoidValveD" }, Keys(CommandDesc(builder.CreatePumpTimeProgramDataHandler(EnumComponentID.LPGE, EnumModulePort.D))));

        // Only the CBM20A handler offers Power; the lite model starts at Event.
        Assert.Equal(new[] { "Power", "Event", "Start", "Stop", "Purge" }, Keys(CommandDesc(builder.CreateSysconTimeProgramDataHandler(EnumSysconType.CBM20A, true))));
        Assert.Equal(new[] { "Event", "Start", "Stop", "Purge" }, Keys(CommandDesc(builder.CreateSysconTimeProgramDataHandler(EnumSysconType.CBM20Alite, true))));

        // Sub-controllers on ports A and C get different command IDs: port A offers six entries,
        // and port C offers the four valve positions A to D.
        var subconA = CommandDesc(builder.CreateSubconTimeProgramDataHandler(EnumModulePort.A));
        var subconB = CommandDesc(builder.CreateSubconTimeProgramDataHandler(EnumModulePort.C));
        Assert.Equal(6, subconA.Entries.Length);
        Assert.Equal(new[] { "ValveA_Position", "ValveB_Position", "ValveC_Position", "ValveD_Position" }, Keys(subconB));
        Assert.NotEqual(subconA.ID, subconB.ID);

        // both valves of an oven, and a 6-position valve takes 1 to 6 where a 2-position takes 0 and 1
        ITimeProgramHandler oven = Oven(EnumOvenType.CTO30A, EnumModulePort.B, EnumOvenValveModel.FCV14AH, EnumOvenValveModel.FCV32AH);
        var ovenB = CommandDesc(oven);
        Assert.Equal(new[] { "Temperature", "LinearTemperature", "OvenOff", "ValveL_Position", "ValveR_Position" }, Keys(ovenB));
        EResourceResult result;
        List<TimeProgramData> accepted = oven.CreateTimeProgram(Program(
            Line(1, ovenB.ID, Dbl("Temperature", 120)), Line(2, ovenB.ID, Int("ValveL_Position", 6)), Line(3, ovenB.ID, Int("ValveR_Position", 0))), out result);
        Assert.Equal(EResourceResult.OK, result);
        Assert.IsType<TimeProgramData.OvenB_Command_ValveR_Position>(accepted[2].Command);
        Assert.Null(oven.CreateTimeProgram(Program(Line(1, ovenB.ID, Int("ValveR_Position", 6))), out result));
        Assert.Equal(EResourceResult.InvalidValue, result);

        // detectors: only ports A and B carry a command, and the model sets the wavelength range
        Assert.Null(CommandDesc(builder.CreateFldTimeProgramDataHandler(EnumModulePort.C)));
        ITimeProgramHandler spd20a = builder.CreateUvdTimeProgramDataHandler(EnumUvdType.SPD20A, EnumModulePort.B);
        ITimeProgramHandler spd20av = builder.CreateUvdTimeProgramDataHandler(EnumUvdType.SPD20AV, EnumModulePort.B);
        // Both UV models share one command ID on port B and differ only in wavelength range: 800
        // is refused by the SPD20A and accepted by the SPD20AV.
        string uvB = CommandDesc(spd20a).ID;
        Assert.Equal(uvB, CommandDesc(spd20av).ID);
        Assert.Null(spd20a.CreateTimeProgram(Program(Line(1, uvB, Dbl("Wavelength1", 800))), out result));
        Assert.Equal(EResourceResult.InvalidValue, result);
        Assert.IsType<TimeProgramData.UVD_DetB_Command_Wavelength1>(spd20av.CreateTimeProgram(Program(Line(1, uvB, Dbl("Wavelength1", 800))), out result)[0].Command);
    }

    [Fact]
    public void TimeProgram_WritingBackDropsCommandsTheHandlerCannotExpress()
    {
        ITimeProgramHandler oven = Oven(EnumOvenType.CTO20AC, EnumModulePort.A, EnumOvenValveModel.FCV12AH, EnumOvenValveModel.None);
        string ovenA = CommandDesc(oven).ID;
        // Only the first entry is expressible by this handler. The second needs a right valve the
        // oven lacks, and the third is a pump command.
        var program = new List<TimeProgramData>
        {
            new TimeProgramData { Time = 1, Command = new TimeProgramData.OvenA_Command_Temperature { Temperature = 50 }, Comment = "a" },
            new TimeProgramData { Time = 2, Command = new TimeProgramData.OvenA_Command_ValveR_Position { Rvr = 1 } },  // no right valve
            new TimeProgramData { Time = 3, Command = new TimeProgramData.Pump_Command_SolenoidValveA { SolenoidValve = "B" } },
        };

        // The other two entries are dropped without error. The one remaining line keeps its Time
        // and Comment, and its command sits under the oven's command ID with the temperature as
        // the only element.
        var lines = ((IUCKeyValueCollection)oven.GetTimeProgramValue(program)).Entries;

        var line = (IUCKeyValueCollection)Assert.Single(lines);
        Assert.Equal("TimeProgramData", line.ID);
        Assert.Equal(1.0, ((IUCKeyValueDouble)line.Entries.Single(e => e.ID == "Time")).Value);
        Assert.Equal("a", ((IUCKeyValueString)line.Entries.Single(e => e.ID == "Comment")).Value);
        var command = (IUCKeyValueCollection)line.Entries.Single(e => e.ID == ovenA);
        Assert.Equal(50.0, ((IUCKeyValueDouble)command.Entries.Single()).Value);

        // Only the program's own ID counts as a time program property, not the line ID.
        Assert.True(oven.IsTimeProgramProperty("TimeProgram"));
        Assert.False(oven.IsTimeProgramProperty("TimeProgramData"));
    }

    [Fact]
    public void TimeProgram_ValveStepsAreCodedByTheValveTypeOfTheirPump()
    {
        var builder = TimeProgramHandler.GetBuilder();
        ITimeProgramHandler pumpA = builder.CreatePumpTimeProgramDataHandler(EnumComponentID.BGE, EnumModulePort.A);
        string pump = CommandDesc(pumpA).ID;
        EResourceResult result;
        // The lines are given out of time order, 2 then 1; the controller steps come out sorted by
        // time.
        List<TimeProgramData> program = pumpA.CreateTimeProgram(Program(
            Line(2, pump, Str("SolenoidValveB", "C")), Line(1, pump, Str("SolenoidValveA", "B-A-A"))), out result);
        Assert.Equal(EResourceResult.OK, result);

        // pump A has an FCV-11AL (three 2-way valves), pump B an FCV-10AL (A to D); steps go by time
        var steps = Steps(LPRGHelper.CreatePumpProgram(program, EnumFcvType.FcvType1, EnumFcvType.FcvType0, EnumFcvType.FcvType0, EnumFcvType.FcvType0));
        // The valve types are passed in the order of pumps A to D. The step at 1 minute (100)
        // comes first even though it was the second line.
        Assert.Equal(new[] { Tuple.Create(100u, (byte)197, 1f), Tuple.Create(200u, (byte)198, 3f) }, steps);

        // without valve types every valve reads as an FCV-10AL, so a 3-valve setting falls back to A
        steps = Steps(LPRGHelper.CreateProgram(program));
        Assert.Equal(new[] { 1f, 3f }, steps.Select(s => s.Item3));
    }

    // ---- job: a resource request from the data system's direct control is answered through the
    //      module's get/set delegates ----

    [Fact]
    public void ResourceRequest_SetAndGetGoThroughTheDelegatesAndComeBackAsResponses()
    {
        var stored = new Dictionary<string, IUCKeyValue>();
        // The delegates are backed by a dictionary keyed "resourceID/propertyID". The set delegate
        // refuses Flow above 10, and the get delegate answers UnknownID for anything not stored.
        var handler = new ResourceRequestHandler(
            (resourceID, value) =>
            {
                if (value.ID == "Flow" && ((IUCKeyValueDouble)value).Value > 10) return UCResourceResult.InvalidValue;
                stored[resourceID + "/" + value.ID] = value;
                return UCResourceResult.OK;
            },
            (string resourceID, string propertyID, out IUCKeyValue value) =>
            {
                return stored.TryGetValue(resourceID + "/" + propertyID, out value) ? UCResourceResult.OK : UCResourceResult.UnknownID;
            });

        // Four properties of different types go in one request, and each is passed to the set
        // delegate on its own.
        var set = new ResourceRequestHelper { ResourceID = "PumpA" };
        set.AddProperty("Mode", 2);
        set.AddProperty("Flow", 12.5);
        set.AddProperty("Name", "line 1");
        set.AddProperty("Purge", true);
        ResourceResponse setResponse = Response(handler.SetPropertyAction(set.Serialize()), "SetProperty");

        Assert.Equal("PumpA", setResponse.ResourceID);
        // Results come back in request order. Flow 12.5 is refused while the other three are
        // stored with their types kept.
        Assert.Equal(new[] { "OK", "InvalidValue", "OK", "OK" }, setResponse.Result.Select(r => r.ResourceResult));
        Assert.Equal(2, ((IUCKeyValueInt)stored["PumpA/Mode"]).Value);
        Assert.Equal("line 1", ((IUCKeyValueString)stored["PumpA/Name"]).Value);
        Assert.True(((IUCKeyValueBool)stored["PumpA/Purge"]).Value);

        var get = new ResourceRequestHelper { ResourceID = "PumpA" };
        get.AddProperty("Mode", 0);
        get.AddProperty("Flow", 1.0);
        get.AddProperty("Name", "");
        // The request's values serve only as types and fallbacks. Stored entries replace them, and
        // a missing entry keeps the request's value alongside UnknownID.
        ResourceResponse getResponse = Response(handler.GetPropertyAction(get.Serialize()), "GetProperty");

        Assert.Equal(new[] { "OK", "UnknownID", "OK" }, getResponse.Result.Select(r => r.ResourceResult));
        Assert.Equal(2, ((PropertyInt)getResponse.PropertyValue[0]).Value);
        Assert.Equal(1.0, ((PropertyDouble)getResponse.PropertyValue[1]).Value);   // not stored: the request's value comes back
        Assert.Equal("line 1", ((PropertyString)getResponse.PropertyValue[2]).Value);
    }

    static ResourceResponse Response(string xml, string command)
    {
        // A response wraps a ControlResponse whose Data holds a serialized ResourceResponse.
        // Response checks the command name and then unwraps the inner response.
        var control = (ControlResponse)ControlResponse.Serializer.Deserialize(new StringReader(xml));
        Assert.Equal(command, control.Command);
        return (ResourceResponse)ResourceResponse.Serializer.Deserialize(new StringReader(control.Data));
    }

    [Fact]
    public void ResourceRequest_RejectsXmlThatIsNoResourceRequest()
    {
        int calls = 0;
        var handler = new ResourceRequestHandler(
            (r, v) => { calls++; return UCResourceResult.OK; },
            (string r, string p, out IUCKeyValue v) => { calls++; v = null; return UCResourceResult.OK; });
        // A valid control request whose data "x" is not a ResourceRequest.
        string control = ControlRequestHelper.CreateXmlRequest("SetProperty", "x");

        var e = Assert.Throws<ArgumentException>(() => handler.SetPropertyAction(control));
        Assert.Equal(Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidRequestXml, e.Message);
        Assert.Throws<ArgumentException>(() => handler.GetPropertyAction(control));
        // Neither delegate was called, so the bad data is refused before any property is
        // dispatched.
        Assert.Equal(0, calls);

        // Truncated XML makes Deserialize return null rather than throw.
        Assert.Null(ResourceRequestHelper.Deserialize("<ResourceRequest><ResourceID>"));
        Assert.Equal("SetProperty", ControlRequestHelper.Deserialize(control).Command);
    }

    // ---- the system check resource the data system reads and sets ----

    class CheckResults : ISystemCheckResultService
    {
        /// <summary>
        /// Fields let the test switch readiness and data independently.
        /// </summary>
        public bool Ready;
        public SystemCheckReportData Data;
        public bool Initialized() { return Ready; }
        public SystemCheckReportData GetSystemCheckResult() { return Data; }
    }

    [Fact]
    public void SystemCheckResources_SetsModeAndReportTypeAndServesTheResult()
    {
        var service = new CheckResults();
        var resources = new SystemCheckResources(service);
        IUCKeyValue value;

        // the starting report type is the one the description gives as default
        var reportTypeDesc = (IUCKeyIdentificationDefault)resources.GetResourceDescription("ReportType");
        // The starting ReportType equals the description's default value, and the mode starts as
        // Check.
        Assert.Equal(((IUCKeyValueInt)reportTypeDesc.CreateDefaultValue()).Value, (int)resources.ReportType);
        Assert.Equal(EnumSystemCheckMode.Check, resources.CheckMode);

        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(Str("CheckMode", "StrictCheck")).ResourceResult);
        resources.GetResourceProperty("CheckMode", out value);
        Assert.Equal("StrictCheck", ((IUCKeyValueString)value).Value);
        // Unknown mode text is refused as InvalidValue, and an int is refused as InvalidType.
        // Neither changes the StrictCheck set above.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(Str("CheckMode", "Fast")).ResourceResult);
        Assert.Equal(EResourceResult.InvalidType, resources.SetResourceProperty(Int("CheckMode", 1)).ResourceResult);
        Assert.Equal(EnumSystemCheckMode.StrictCheck, resources.CheckMode);

        // The value 9 sets exactly the two flags Consume and Log.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(Int("ReportType", 9)).ResourceResult);
        Assert.Equal(FlagSystemCheckReportType.Consume | FlagSystemCheckReportType.Log, resources.ReportType);
        // Result can be read but not set, so setting it answers UnknownID.
        Assert.Equal(EResourceResult.UnknownID, resources.SetResourceProperty(Int("Result", 1)).ResourceResult);

        // Result stays Unavailable until the service reports Initialized and also has data.
        Assert.Equal(EResourceResult.Unavailable, resources.GetResourceProperty("Result", out value).ResourceResult);
        service.Ready = true;
        Assert.Equal(EResourceResult.Unavailable, resources.GetResourceProperty("Result", out value).ResourceResult);
        service.Data = new SystemCheckReportData();
        service.Data.CheckSummary.DateChecked = "2026/01/02 03:04:05";
        // The result is returned as the serialized report, which reads back with its check date
        // intact.
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty("Result", out value).ResourceResult);
        var read = (SystemCheckReportData)SystemCheckReportData.Serializer.Deserialize(new StringReader(((IUCKeyValueString)value).Value));
        Assert.Equal("2026/01/02 03:04:05", read.CheckSummary.DateChecked);

        IUCResourceResult[] results;
        // CheckResources returns false if any ID is unknown, and it still gives a result for each
        // ID in order.
        Assert.False(resources.CheckResources(new[] { "CheckMode", "SoftwareName", "Bogus" }, out results));
        Assert.Equal(new[] { EResourceResult.OK, EResourceResult.OK, EResourceResult.UnknownID }, results.Select(r => r.ResourceResult).ToArray());
    }

    [Fact]
    public void SystemCheckRequest_ModeTextAndReportBitsAreReadOrRefused()
    {
        // ReportType 9 decodes to the same Consume and Log pair here.
        var request = new SystemCheckRequestHelper(new SystemCheckRequest { CheckMode = "StrictCheck", ReportType = 9 });
        Assert.Equal(EnumSystemCheckMode.StrictCheck, request.GetCheckMode());
        Assert.True(request.IsConsume());
        Assert.True(request.IsLog());
        Assert.False(request.IsUnitCheck());
        Assert.False(request.IsWaveCheck());
        Assert.False(request.IsDetail());

        request.SetCheckMode(EnumSystemCheckMode.NoCheck);
        Assert.Equal(EnumSystemCheckMode.NoCheck, request.GetCheckMode());

        // Mode text is matched case-sensitively: lower-case text throws UCControlException with
        // HResult LogAndAbortCurrentRunOnly.
        request.CheckMode = "strictcheck";
        var e = Assert.Throws<UCControlException>(() => request.GetCheckMode());
        Assert.Equal((int)UCControlException.UCActions.LogAndAbortCurrentRunOnly, e.HResult);
    }

    // ---- job: the method of a module's ProcessIF is given its defaults from the configuration ----

    class ProcessIF : IUCProcessIFMethod
    {
        /// <summary>
        /// Calls records the order in which the interface methods are called.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        string _config;
        public event LogEntryEventHandler LogEntry;
        public event DriverRequestEventHandler DriverRequest;
        public void SetConfigSettings(string xml) { Calls.Add("config"); _config = xml; }
        /// <summary>
        /// The default method embeds the configuration currently held, so the test can see which
        /// configuration was in effect.
        /// </summary>
        public void GetDefaultMethodSettings(out string xml) { Calls.Add("default"); xml = "<Method for=\"" + _config + "\"/>"; }
        public void SetMethodSettings(string xml) { }
        public void GetMethodSettings(out string xml) { xml = null; }
        public bool ValidateEntireMethod() { return true; }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = null; return true; }
        public double GetDeviceMaximumRunTime() { return 0; }
    }

    class ConfigOnlyProcessIF : IUCProcessIFBase
    {
        public event LogEntryEventHandler LogEntry;
        public event DriverRequestEventHandler DriverRequest;
        public void SetConfigSettings(string xml) { throw new InvalidOperationException(); }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = null; return true; }
        public double GetDeviceMaximumRunTime() { return 0; }
    }

    [Fact]
    public void ProcessIF_DefaultMethodIsTakenAfterTheConfigurationIsApplied()
    {
        var process = new ProcessIF();
        string method;
        // SetDefaultMethodSetting calls SetConfigSettings first and GetDefaultMethodSettings
        // second.
        MethodUIProcedureBase.SetDefaultMethodSetting(process, "CBM", out method);
        Assert.Equal(new[] { "config", "default" }, process.Calls);
        Assert.Equal("<Method for=\"CBM\"/>", method);

        // An empty configuration throws ArgumentException after setting method to "".
        Assert.Throws<ArgumentException>(() => MethodUIProcedureBase.SetDefaultMethodSetting(process, "", out method));
        Assert.Equal("", method);
        // This class throws InvalidOperationException from SetConfigSettings. An ArgumentException
        // here therefore shows the missing method interface is detected before the configuration
        // is applied.
        Assert.Throws<ArgumentException>(() => MethodUIProcedureBase.SetDefaultMethodSetting(new ConfigOnlyProcessIF(), "CBM", out method));

        // A null section returns the name alone; with a section, the name is followed by ": ".
        Assert.Equal("Range", MethodUIProcedureBase.AddSectionName("Range", null));
        Assert.StartsWith("Range: ", MethodUIProcedureBase.AddSectionName("Range", "Pump A"));
    }

    // ---- job: a manual device command of the generic UI goes out as a control request and its
    //      answer is logged when it failed ----

    class PurgeItem : DeviceActionItemBase
    {
        /// <summary>
        /// The last constructor argument is the command that Execute sends, "PumpPurge".
        /// </summary>
        public PurgeItem() : base("Purge", "Purge", "Purge", "Purge the pump", false, "PumpPurge") { }
    }

    class BoolAnswer : IUCDriverRequestBoolean
    {
        public string Identifier { get; set; }
        public EDriverRequestReturnValue ReturnValue { get; set; }
        public bool RequestValue { get; set; }
    }

    static IUCDriverRequest Answer(string id, bool value)
    {
        return new BoolAnswer { Identifier = id, ReturnValue = EDriverRequestReturnValue.eSuccess, RequestValue = value };
    }

    [Fact]
    public void DeviceAction_SendsItsCommandAndLogsAFailedAnswer()
    {
        var item = new PurgeItem();
        var sent = new List<string>();
        var logged = new List<string>();
        item.RequestResponse += xml => sent.Add(xml);
        item.LogEntry += (message, english) => logged.Add(english);

        // Execute raises RequestResponse once with a control request carrying that command.
        item.Execute();
        Assert.Equal("PumpPurge", ControlRequestHelper.Deserialize(sent.Single()).Command);

        // An OK answer is not logged, and a failure for another command, PumpStop, is ignored.
        item.ReturnedRequestResponse(ResponseStringCreator.CreateResultString("PumpPurge", new ResultData { ResourceResult = "OK" }));
        item.ReturnedRequestResponse(ResponseStringCreator.CreateResultString("PumpStop", new ResultData { ResourceResult = "Unavailable" }));
        Assert.Empty(logged);

        // Unavailable logs the "not connected" message. Any other failure, such as AccessDenied,
        // logs the generic message.
        item.ReturnedRequestResponse(ResponseStringCreator.CreateResultString("PumpPurge", new ResultData { ResourceResult = "Unavailable" }));
        Assert.Equal("The command Purge could not be executed because the instrument is not connected.", logged.Single());

        item.ReturnedRequestResponse(ResponseStringCreator.CreateResultString("PumpPurge", new ResultData { ResourceResult = "AccessDenied" }));
        Assert.Equal("The command Purge could not be executed.", logged.Last());
    }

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
        // Identifier "1" answers online, "2" running, "5" idle-only and "6" anytime; all other
        // identifiers answer true. Across the rows, anytime enables the action even while running,
        // idle-only enables it only when not running, and going offline or having no
        // RequestResponse listener disables it regardless.
        item.DriverRequest += (string[] ids, ref IUCDriverRequest[] answers) =>
        {
            answers = ids.Select(id =>
                id == "1" ? Answer(id, online) :
                id == "2" ? Answer(id, running) :
                id == "5" ? Answer(id, idleOnly) :
                id == "6" ? Answer(id, anytime) : Answer(id, true)).ToArray();
        };
        // Without a RequestResponse listener the item stays disabled, as the last row expects.
        if (!noListener) item.RequestResponse += xml => { };

        Assert.Equal(enabled, item.Enabled);
    }

    // ---- the demo controller link: which modules it accepts in which slots ----

    [Fact]
    public void DemoController_AcceptsModulesOnlyWhereThePumpModeAndSlotsAllow()
    {
        using (var cbm = new DemoEngine())
        {
            // Unit name arrays: a binary gradient pump takes two, and other modules take one.
            string[] one = { "U1" }, two = { "U1", "U2" }, three = { "U1", "U2", "U3" };

            // A second system controller is refused with -1.
            Assert.Equal(CNFNO.SCL, cbm.ConnectModule(EnumComponentID.SYSCON, 0, one));
            Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.SYSCON, 0, one));

            Assert.Equal(CNFNO.PUMPA, cbm.ConnectModule(EnumComponentID.BGE, 0, two));
            Assert.Equal(EnumSolventDeliveryMode.BGE, cbm.SlvMod);
            Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.LPGE, 0, one));      // only while isocratic
            // A second binary pump on slot 2 takes pump C and switches the mode to BGEx2.
            Assert.Equal(CNFNO.PUMPC, cbm.ConnectModule(EnumComponentID.BGE, 2, two));
            Assert.Equal(EnumSolventDeliveryMode.BGEx2, cbm.SlvMod);

            Assert.Equal(CNFNO.DETA, cbm.ConnectModule(EnumComponentID.UV, 0, one));
            Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.RF, 0, one));        // same detector slot
            Assert.Equal(CNFNO.DETB, cbm.ConnectModule(EnumComponentID.RF, 1, one));
            Assert.Equal(CNFNO.SUBCA, cbm.ConnectModule(EnumComponentID.SUBCON, 0, one));
            Assert.Equal(CNFNO.SUBCB, cbm.ConnectModule(EnumComponentID.SUBCONB, 0, one));
            Assert.Equal(CNFNO.SIL, cbm.ConnectModule(EnumComponentID.SAMPLER, 0, one));
            Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.PDA, 0, one));
        }
        using (var cbm = new DemoEngine())
        {
            // An isocratic pump on slot 1 takes pump B.
            Assert.Equal(CNFNO.PUMPB, cbm.ConnectModule(EnumComponentID.ISO, 1, new[] { "U1" }));
            Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.BGE, 0, new[] { "U1", "U2" }));    // pump B taken
            Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.BGE, 2, new[] { "U1", "U2" }));    // a single pump on 0/1 blocks the second pair
            Assert.Equal(CNFNO.PUMPA, cbm.ConnectModule(EnumComponentID.LPGE, 0, new[] { "U1" }));
            Assert.Equal(EnumSolventDeliveryMode.LPGE, cbm.SlvMod);
        }
    }

    // ---- the demo controller link: connection, parameter table, tables and switches ----

    /// <summary>A method property request to a module's control interface; the answer's data.</summary>
    static string PropertyRequest(Calvetix.UniversalControl.ControlInterfaces.IUCControlDeviceControl control, string command, string id, double value)
    {
        // A method request carries one double property. The returned string is the Data element of
        // the response, so result texts such as OK appear inside it.
        var request = new ResourceRequestHelper { ResourceID = "method" };
        request.AddProperty(id, value);
        string response;
        control.DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, request.Serialize()), out response);
        return XElement.Parse(response).Element("Data").Value;
    }

    [Fact]
    public void DemoController_ConnectsAndAModuleSetsItsParametersThroughIt()
    {
        using (var cbm = new DemoEngine())
        {
            // The fluorescence detector as the host-side driver creates it, on detector port A in demo mode.
            string xml;
            ((Calvetix.UniversalControl.ConfigInterfaces.IUCConfigIFBase)new Calvetix.LCDriver.CBM20A.FLD.ConfigIF()).GetDefaultConfigSettings(out xml);
            XElement root = XElement.Parse(xml);
            string[] settings = { "HasDeviceConfig", "true", "ModulePort", "A", "ModelName", "RF-20AXS", "DemoMode", "true" };
            // The settings array holds name/value pairs. SetElementValue creates an element when
            // the default configuration lacks it.
            for (int i = 0; i < settings.Length; i += 2) root.SetElementValue(settings[i], settings[i + 1]);
            var control = new Calvetix.LCDriver.CBM20A.FLD.ControlIF();
            control.SetConfigSettings(root.ToString());
            ((ICbmModule)control).SetCbm(cbm);
            var device = (Calvetix.UniversalControl.ControlInterfaces.IUCControlDeviceControl)control;

            // The module reads its method from the link's parameter table: the FLD's start values.
            control.InitializeDevice();
            Assert.Contains(">350<", PropertyRequest(device, "GetProperty", "ExcitationWavelength1", 0));
            Assert.Contains(">450<", PropertyRequest(device, "GetProperty", "EmissionWavelength1", 0));

            Assert.Contains(">Unavailable<", PropertyRequest(device, "SetProperty", "ExcitationWavelength1", 380));
            Assert.False(cbm.Connected);

            Assert.True(cbm.ConnectInstrument());
            Assert.True(cbm.Connected);
            Assert.Contains(">OK<", PropertyRequest(device, "SetProperty", "ExcitationWavelength1", 380));
            Assert.Equal(380f, cbm.Par.GetValue(17));                               // excitation A
            Assert.Equal(450f, cbm.Par.GetValue(18));                               // emission A as it started

            Assert.True(cbm.DisconnectInstrument());
            Assert.False(cbm.Connected);
            Assert.Contains(">Unavailable<", PropertyRequest(device, "SetProperty", "ExcitationWavelength1", 380));
        }
    }

    [Fact]
    public void DemoController_ParameterTableStartsAtTheModuleDefaultsAndKeepsPressuresInMPa()
    {
        using (var cbm = new DemoEngine())
        {
            Assert.Equal(0f, cbm.Par.GetValue(17));                                 // nothing connected: every code 0, none unset
            // An oven on slot 1 connects as CTO(1) and seeds its temperature code at 40.
            Assert.Equal(CNFNO.CTO(1), cbm.ConnectModule(EnumComponentID.OVEN, 1, new[] { "O1" }));
            Assert.Equal(40f, cbm.Par.GetValue(LCPAR.BOVENT));
            Assert.Equal(CNFNO.DETB, cbm.ConnectModule(EnumComponentID.UV, 1, new[] { "U1" }));
            Assert.Equal(0f, cbm.Par.GetValue(257));                                // a UV detector gets no fluorescence values

            // Values in the link's pressure unit are kept in MPa; each set leaves the other codes as they were.
            cbm.PressureUnit = EnumPressureUnit.Unit_psi;
            cbm.SetParameters(new List<LCPAR> { new LCPAR { Code = LCPAR.PMAX, Value = 2900 }, new LCPAR { Code = LCPAR.AFLOW, Value = 1.5f } });
            cbm.SetParameters(new List<LCPAR> { new LCPAR { Code = LCPAR.PMIN, Value = 10 } }, EnumPressureUnit.Unit_MPa);
            // The converted PMAX is compared to 3 decimal places.
            Assert.Equal(UnitConverter.ConvertPressureUnitCbm(2900, EnumPressureUnit.Unit_psi, EnumPressureUnit.Unit_MPa), cbm.Par.GetValue(LCPAR.PMAX), 3);
            Assert.Equal(1.5f, cbm.Par.GetValue(LCPAR.AFLOW));
            Assert.Equal(10f, cbm.Par.GetValue(LCPAR.PMIN));
            Assert.Equal(40f, cbm.Par.GetValue(LCPAR.BOVENT));
        }
    }

    [Fact]
    public void DemoController_KeepsTheSamplerRackSolventAndEnvironmentTablesItIsGiven()
    {
        using (var demo = new DemoEngine())
        {
            // The engine is used through the CBM20A connection interface.
            ICbmConnection_CBM20A cbm = demo;                                       // as the system controller and pump modules take it
            cbm.SetSilPar(new List<SilPar> { new SilPar(5, (ushort)25) });
            cbm.SetOvlPar(new List<SilPar> { new SilPar(8, (ushort)15) });
            Assert.Equal(25, cbm.SilPar.Par1.SMPSPD);
            Assert.Equal(15, cbm.SilPar.Par1.CLTEMP);

            // The rack table stays null until SetRckInf gives it one.
            Assert.Null(cbm.Rck);
            Assert.True(cbm.SetRckInf(new List<RckDef> { new RckDef { ID = RckDef.RACKID_RACKA, CODE = 3, NDLSTK = 42 } }));
            Assert.Equal(42, cbm.Rck.Rack.Single().NDLSTK);

            var elu = new LELU { Set1A = 2 };
            // SetSilElu changes only the sampler solvent entries, so the pump setting Set1A given
            // through SetEluCnf is kept.
            Assert.True(cbm.SetEluCnf(elu));
            Assert.True(cbm.SetSilElu(new SilElu { SetR0 = 3, NameR0 = "Water" }));
            Assert.Equal(2, cbm.Elu.Set1A);                                         // the pump units stay
            Assert.Equal("Water", cbm.GetSilElu().NameR0);

            // SetEnvPar keeps the very object it is given, as Assert.Same shows.
            var env = cbm.Env.Clone();
            cbm.SetEnvPar(env);
            Assert.Same(env, cbm.Env);
        }
    }

    [Fact]
    public void DemoController_PumpAndOvenSwitchesAndTheStopShowInTheMonitorStatus()
    {
        using (var cbm = new DemoEngine())
        {
            int notices = 0;
            cbm.MonitorDataReceived += () => notices++;
            // The mask covers all four pump bits, so each pump check sees every pump at once.
            const uint pumps = LMON.STATUS1_PUMPAON | LMON.STATUS1_PUMPBON | LMON.STATUS1_PUMPCON | LMON.STATUS1_PUMPDON;

            cbm.PumpOn = true;                                                      // offline: status kept, no monitor notice
            Assert.Equal(pumps, cbm.Mon.STATUS1 & pumps);
            Assert.Equal(0, notices);

            // Connecting and switching the oven on together raise two monitor notices.
            cbm.ConnectInstrument();
            cbm.OvenOn = true;
            Assert.Equal(LMON.STATUS1_CTOBON, cbm.Mon.STATUS1 & LMON.STATUS1_CTOBON);
            Assert.Equal(2, notices);

            // LCStop clears every pump bit and switches PumpOn off, leaves the oven on, and raises
            // one more notice.
            Assert.True(cbm.LCStop());
            Assert.False(cbm.PumpOn);
            Assert.Equal(0u, cbm.Mon.STATUS1 & pumps);
            Assert.True(cbm.OvenOn);
            Assert.Equal(3, notices);
        }
    }

    [Fact]
    public void SolventCalculator_ABinaryGradientStopsWithFlowOnlyOnItsTwoSolvents()
    {
        // A binary gradient at 1.0 mL/min starts at 30 %B, and its flow program moves to 60 %B at
        // 5 minutes. The stop time is 10 minutes, after the last program step.
        var calc = new SolventCalculator
        {
            ComponentID = EnumComponentID.BGE,
            SystemStopTime = 10,
            SolventCalculatorInfo = new SolventCalculatorInfo
            {
                Flow = 1.0, PercentB = 30, StopTime = 10,
                FlowProgram = new List<FlowProgramData> { new FlowProgramData { Time = 5, Flow = 1.0, PercentB = 60 } },
            },
        };

        // the pump mixes A and B only; at the stop 1.0 mL/min runs as 40 % A and 60 % B
        Assert.Equal(0.4, calc.StopFlowA, 6);
        Assert.Equal(0.6, calc.StopFlowB, 6);
        Assert.Equal(0.0, calc.StopFlowC, 6);
        Assert.Equal(0.0, calc.StopFlowD, 6);
    }
}
