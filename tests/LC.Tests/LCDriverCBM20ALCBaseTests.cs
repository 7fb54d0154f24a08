/*
 * Checks how a module's time program becomes the Time Program section of its method report.
 * Section follows the report path: the handler's time program description feeds a key
 * identification repository, and TimePGMReportDataFactory turns the program's key-value tree into
 * a SectionData, or null. Programs are either built by a handler from typed TimeProgramData lines
 * or assembled by hand from KeyValueCollection entries, which lets tests feed malformed lines.
 * Cells flattens a row to ID=Value strings for comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.ReportAttribute;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Xunit;

/// <summary>Part 153: the time program section of a CBM20A module's method report.</summary>
public class LCDriverCBM20ALCBaseTests
{
    /// <summary>
    /// One shared builder; each test creates its own handler from it.
    /// </summary>
    static readonly ITimeProgramHandlerBuilder Builder = TimeProgramHandler.GetBuilder();

    /// <summary>The section as a module's MethodReportManager builds it from its handler's description.</summary>
    static SectionData Section(ITimeProgramHandler handler, IUCKeyValue timeProgram)
    {
        // A fresh description is created on each call, and the repository resolves display names
        // from it. Create returns null when no line can be shown, as
        // TimeProgramReport_NoSectionWithoutProgramLines checks.
        var repository = new TimePGMKeyIdentificationRepository(handler.CreateTimePropramDescription(),
            new ParameterDataFactory(new DefaultStringValueProvider(null)));
        return new TimePGMReportDataFactory(timeProgram, repository).Create();
    }

    static string CommandID(ITimeProgramHandler handler)
    {
        // Expects the description to hold exactly one record whose only nested collection is the
        // command. Its ID is the command collection name that hand-built lines must use, and
        // Single throws if the shape differs.
        var record = (IUCKeyIdentificationCollection)((IUCKeyIdentificationCollection)handler.CreateTimePropramDescription()).Entries.Single();
        return record.Entries.OfType<IUCKeyIdentificationCollection>().Single().ID;
    }

    static KeyValueCollection Collection(string id, params IUCKeyValue[] entries)
    {
        // Entries are added in the given order, which the tests rely on for row order and line
        // indices.
        var collection = new KeyValueCollection { ID = id };
        foreach (var e in entries) collection.Add(e);
        return collection;
    }

    static IUCKeyValue Time(double t) { return new KeyValueDouble { ID = "Time", Value = t }; }

    static string[] Cells(RowData row)
    {
        // Each parameter becomes ID=Value, so a row with no value cell yields a shorter array.
        return row.Parameter.Select(p => p.ID + "=" + p.Value).ToArray();
    }

    // ---- job: a module's time program becomes the "Time Program" section of its method report ----

    [Fact]
    public void TimeProgramReport_OneRowPerLineWithTimeCommandValueAndComment()
    {
        // The oven handler is built with a valve model for one valve and none for the other, which
        // gives the Valve L command used below.
        ITimeProgramHandler oven = Builder.CreateOvenTimeProgramDataHandler(EnumOvenType.CTO20AC, EnumModulePort.A, EnumOvenValveModel.FCV12AH, EnumOvenValveModel.None);
        oven.CreateTimePropramDescription();   // the module's property manager describes first
        IUCKeyValue program = oven.GetTimeProgramValue(new List<TimeProgramData>
        {
            new TimeProgramData { Time = 0.5, Command = new TimeProgramData.OvenA_Command_Temperature { Temperature = 45 }, Comment = "warm up" },
            new TimeProgramData { Time = 1.25, Command = new TimeProgramData.OvenA_Command_ValveL_Position { Rvl = 1 } },  // no comment
            new TimeProgramData { Time = 2, Command = new TimeProgramData.OvenA_Command_Off() },
        });

        SectionData section = Section(oven, program);

        Assert.Equal("TimeProgram", section.ID);
        Assert.Equal("Time Program", section.Name);
        TableData table = Assert.Single(section.Table);
        // The second line shows its time with two decimals, the valve command's display name,
        // value 1, and an empty comment because the line has none.
        Assert.Equal(new[] { "Time=1.25", "Command=Valve L Position", "Value=1", "Comment=" }, Cells(table.Row[1]));

        var report = new ReportData("OvenMethod", "CTO-20AC", "Oven A");
        report.Add(section);
        // SetUp with AttributeMethod lays out the columns. The first seven text lines are the
        // heading, column titles, unit row, rule and three rows with right-aligned values; the off
        // command shows 0.
        report.SetUp(new AttributeMethod());
        string[] lines = report.GetTextReportsUnderSection().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        Assert.Equal(new[]
        {
            "<Time Program>",
            "Time          Command  Value  Comment ",
            " min ",
            "---- ---------------- ------ -------- ",
            "0.50      Temperature     45 warm up ",
            "1.25 Valve L Position      1         ",
            "2.00         Oven Off      0         ",
        }, lines.Take(7));
    }

    // ---- rules the section rests on ----

    [Fact]
    public void TimeProgramReport_NoSectionWithoutProgramLines()
    {
        ITimeProgramHandler oven = Builder.CreateOvenTimeProgramDataHandler(EnumOvenType.CTO20AC, EnumModulePort.A, EnumOvenValveModel.None, EnumOvenValveModel.None);

        // All three inputs give null, so a report gets no section rather than an empty table.
        Assert.Null(Section(oven, new KeyValueInt("TimeProgram", 1)));                  // not a collection
        Assert.Null(Section(oven, Collection("TimeProgram")));                          // no lines
        Assert.Null(Section(oven, Collection("TimeProgram", Time(1))));                 // entries that are no lines
    }

    [Fact]
    public void TimeProgramReport_IncompleteLinesGiveNoRowAndRowsKeepTheirLineIndex()
    {
        ITimeProgramHandler oven = Builder.CreateOvenTimeProgramDataHandler(EnumOvenType.CTO20AC, EnumModulePort.A, EnumOvenValveModel.None, EnumOvenValveModel.None);
        string ovenA = CommandID(oven);
        var intTime = Collection("TimeProgramData", new KeyValueInt("Time", 1), Collection(ovenA, new KeyValueInt("OvenOff", 0)));
        var noCommand = Collection("TimeProgramData", Time(2), new KeyValueString { ID = "Comment", Value = "c" });
        // the command is found as the first nested collection wherever it stands, and a line
        // without a Comment entry still ends with an empty comment cell
        var commandFirst = Collection("TimeProgramData", Collection(ovenA, new KeyValueDouble { ID = "Temperature", Value = 60 }), Time(3));

        // Line indices count only TimeProgramData collections, so the loose Time entry is skipped
        // and the four lines are 0 to 3. The integer-time line (1) and the command-less line (2)
        // give no row, leaving indices 0 and 3.
        SectionData section = Section(oven, Collection("TimeProgram",
            Time(9),                                                                     // no line: not counted
            Collection("TimeProgramData", Time(0), Collection(ovenA, new KeyValueInt("OvenOff", 0))),
            intTime, noCommand, commandFirst));

        List<RowData> rows = section.Table.Single().Row;
        Assert.Equal(new[] { 0, 3 }, rows.Select(r => r.RowIndex));
        Assert.Equal(new[] { "Time=3.00", "Command=Temperature", "Value=60", "Comment=" }, Cells(rows[1]));
    }

    [Fact]
    public void TimeProgramReport_CommandValueIsShownForPlainKindsOnly()
    {
        ITimeProgramHandler fld = Builder.CreateFldTimeProgramDataHandler(EnumModulePort.A);
        ITimeProgramHandler pump = Builder.CreatePumpTimeProgramDataHandler(EnumComponentID.BGE, EnumModulePort.A);
        // Builds a one-line program with the element inside the handler's command collection, and
        // returns that single row's cells.
        Func<ITimeProgramHandler, IUCKeyValue, string[]> row = (handler, element) => Cells(Section(handler,
            Collection("TimeProgram", Collection("TimeProgramData", Time(1), Collection(CommandID(handler), element)))).Table.Single().Row.Single());

        // Bool and string values become value cells, True and B-A-A. The pump handler is built for
        // the BGE component on port A.
        Assert.Equal(new[] { "Time=1.00", "Command=Use Temperature Control", "Value=True", "Comment=" },
            row(fld, new KeyValueBool { ID = "UseTemperatureControl", Value = true }));
        Assert.Equal(new[] { "Time=1.00", "Command=Solenoid Valve A", "Value=B-A-A", "Comment=" },
            row(pump, new KeyValueString { ID = "SolenoidValveA", Value = "B-A-A" }));
        // any other kind of value gives the command without a value cell
        Assert.Equal(new[] { "Time=1.00", "Command=Gain", "Comment=" },
            row(fld, Collection("Gain", new KeyValueInt("Gain", 1))));
    }
}
