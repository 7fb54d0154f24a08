using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.GCGenericReport;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Xunit;

public class GCGenericReportTests
{
    /// <summary>
    /// The platform newline is used both to split report text and to build expected strings, so
    /// expectations follow the same line ending as the report.
    /// </summary>
    static readonly string NL = Environment.NewLine;

    // A GC method as a module gives it: a flow, an oven page and a temperature program table.
    static Group Method(params IIDData[] extra)
    {
        // Used as the collection's entry template, so its empty values only describe the table's
        // columns; the two Groups after it are the table's actual rows.
        var step = new Group("Step", "Step", new UnitItem("Rate", "Ramp rate", "", "C/min"), new UnitItem("Hold", "Hold time", "", "min"));
        var program = new Rows("Program", "Temperature program", step,
            new Group("Step", "Step", new UnitItem("Rate", "Ramp rate", "10", "C/min"), new UnitItem("Hold", "Hold time", "2.5", "min")),
            new Group("Step", "Step", new UnitItem("Rate", "Ramp rate", "20.5", "C/min"), new UnitItem("Hold", "Hold time", "10", "min")));
        // Members are listed as Flow, Oven, Program, yet the report prints Flow, then the program
        // table, then the Oven section, because parameters print before tables and tables before
        // sections.
        var members = new List<IIDData>
        {
            new UnitItem("Flow", "Column flow", "1.5", "mL/min"),
            new Group("Oven", "Oven", new UnitItem("OvenTemp", "Temperature", "80", "degC")),
            program
        };
        // Extra members go after the program table; the exclusion test appends its items here.
        members.AddRange(extra);
        return new Group("Method", "Method", members.ToArray());
    }

    /// <summary>
    /// The ignore list holds IDs to leave out. The four strings give the root's ID and name, the
    /// ModuleType ("GC") and the ModuleDisplayName ("GC-2030") seen in the XML; the display name is
    /// also the text report's title.
    /// </summary>
    static ReportData Report(Group root, params string[] ignore)
    {
        return new DefaultReportDataFactory<Group>("Method", "Method", "GC", "GC-2030", ignore.ToList()).Create(root);
    }

    // name:value, the value right-aligned to the 60 columns the indent level leaves
    static string Pair(int level, string name, string value)
    {
        // Each level indents by three spaces, so level 1 gives "   ".
        string indent = new string(' ', 3 * level);
        // The value is padded so the whole line is exactly 60 columns. For example, level 0 with
        // "Column flow" (11 chars) pads "1.5 mL/min" to 60 - 0 - 11 - 1 = 48 columns.
        return indent + name + ":" + value.PadLeft(60 - indent.Length - name.Length - 1);
    }

    static string[] Lines(string text)
    {
        // StringSplitOptions.None keeps the empty piece after the final newline, which is why
        // every expected array ends with "".
        return text.Split(new[] { NL }, StringSplitOptions.None);
    }

    static string[] ParameterIDs(SectionData section)
    {
        return section.GetAllParameters().Select(p => p.GetID()).ToArray();
    }

    // ---- jobs ----

    [Fact]
    public void AModulesMethodBecomesATextReport()
    {
        // The title is underlined with as many '=' as it has characters (7 for "GC-2030"). The
        // table columns are 9 wide, fitting the titles "Ramp rate" and "Hold time". The unit row
        // appears because both cells carry units, and the values are right-aligned in their
        // columns.
        string text = Report(Method()).GetReportText();

        Assert.Equal(new[]
        {
            "GC-2030",
            "=======",
            Pair(0, "Column flow", "1.5 mL/min"),
            "Temperature program",
            "   Ramp rate Hold time",
            "       C/min       min",
            "   --------- ---------",
            "          10       2.5",
            "        20.5        10",
            Pair(0, "Oven", ""),
            Pair(1, "Temperature", "80 degC"),
            ""
        }, Lines(text));
    }

    [Fact]
    public void TheSameReportIsWrittenAsXmlForTheHost()
    {
        // The serialized form is checked element by element below, and the order of elements here
        // is not asserted.
        string xml = XMLConverter.ToXML<ReportData>(Report(Method()));

        XElement root = XDocument.Parse(xml).Root;
        Assert.Equal("ReportType", root.Name.LocalName);
        Assert.Equal("1.0.0.0", (string)root.Attribute("schemaVersion"));
        Assert.Equal("GC", (string)root.Element("ModuleType"));
        Assert.Equal("GC-2030", (string)root.Element("ModuleDisplayName"));
        // The first Parameter child of the root is Flow, the only plain value at the top level.
        XElement flow = root.Element("Parameter");
        Assert.Equal(new[] { "Flow", "Column flow", "1.5", "mL/min" },
            new[] { "ID", "Name", "Value", "Unit" }.Select(n => (string)flow.Element(n)));
        Assert.Equal("80", (string)root.Element("Section").Element("Parameter").Element("Value"));
        XElement table = root.Element("Table");
        Assert.Equal("Program", (string)table.Element("ID"));
        // Rows carry their zero-based entry index as RowIndex.
        Assert.Equal(new[] { "0", "1" }, table.Elements("Row").Select(r => (string)r.Element("RowIndex")));
        Assert.Equal(new[] { "20.5", "10" }, table.Elements("Row").Last().Elements("Parameter").Select(p => (string)p.Element("Value")));
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void EntriesIgnoredUnavailableDisabledOrWithoutAPlainValueAreLeftOut()
    {
        // Each added entry falls under a different rule. Secret is left out by ID. Off is
        // unavailable. Blob has an Opaque value with no display string. Ratio depends on Mode,
        // which here reads "Split", so Ratio is kept.
        var mode = new Item("Mode", "Injection mode", "Split");
        var root = Method(
            new Item("Secret", "Service code", "42"),
            new Item("Off", "Purge", "3") { Available = false },
            new Item("Blob", "Raw block", new Opaque("Blob")),
            new EnabledBy("Ratio", "Split ratio", "20", "Mode"),
            new Group("Inlet", "Inlet", mode));

        // Ignoring the Oven and Program IDs removes that section and that table, leaving only the
        // Inlet section that holds Mode.
        ReportData shown = Report(root, "Secret", "Oven", "Program");

        // Only top-level parameters are listed, so Mode, which sits inside Inlet, is absent.
        Assert.Equal(new[] { "Flow", "Ratio" }, ParameterIDs(shown));
        Assert.Equal(new[] { "Inlet" }, shown.GetAllSections().Select(s => s.GetID()));
        Assert.Empty(shown.GetAllTables());

        // the dependency is looked up anywhere in the tree, here inside another page
        mode.Value = new Text("Mode", "Off");
        // With Mode now "Off", EnabledBy.IsEnabled returns false, so Ratio drops out.
        Assert.Equal(new[] { "Flow" }, ParameterIDs(Report(root, "Secret", "Oven", "Program")));
    }

    [Fact]
    public void AnIgnoredOrUnavailableRootLeavesOnlyTheTitle()
    {
        // Ignoring the root's own ID leaves just the title line and its underline.
        Assert.Equal("GC-2030" + NL + "=======" + NL, Report(Method(), "Method").GetReportText());

        // An unavailable root yields no parameters even though its member Flow is available.
        var off = new Group("Method", "Method", new Item("Flow", "Flow", "1")) { Available = false };
        Assert.Empty(Report(off).GetAllParameters());
    }

    [Fact]
    public void ADisplayValueReplacesTheValueText_AndAUnitFollowsOnlyAValue()
    {
        // OnOff stores "1", which its display value turns into "On". Gap has an empty value, so
        // its unit "mm" is not printed.
        var root = new Group("Method", "Method",
            new OnOff("Stop", "Stop at end", "1"),
            new UnitItem("Gap", "Gap", "", "mm"));

        string[] lines = Lines(Report(root).GetReportText());

        // Index 2 skips the title and underline lines.
        Assert.Equal(Pair(0, "Stop at end", "On"), lines[2]);
        Assert.Equal(Pair(0, "Gap", ""), lines[3]);
    }

    [Fact]
    public void ANameAndValueThatFillTheLineGoOnTwoLines_AndAnOverlongValueIsWrapped()
    {
        // A name of 29 characters plus the colon takes 30 columns, so a 29-character value exactly
        // fills 60 columns, while a 30-character value would need 61.
        string name29 = new string('n', 29), value30 = new string('v', 30), value70 = new string('w', 70);

        Assert.Equal(Pair(0, name29, value30.Substring(1)) + NL, new ParameterData("A", name29, value30.Substring(1), "").GetReportText());

        // When the name and value don't fit on one line, the name line is padded to 60 and the
        // value is right-aligned on the next line.
        Assert.Equal(new[] { (name29 + ":").PadRight(60), value30.PadLeft(60), "" },
            Lines(new ParameterData("A", name29, value30, "").GetReportText()));

        // A 70-character value is longer than a whole line. It is cut into a 60-character piece
        // and a 10-character remainder, and the remainder is padded right to 60.
        Assert.Equal(new[] { "Note:".PadRight(60), value70.Substring(0, 60), value70.Substring(60).PadRight(60), "" },
            Lines(new ParameterData("A", "Note", value70, "").GetReportText()));
    }

    [Fact]
    public void SeveralItemsOnOneLineShareTheSpareColumnsAsEqualGaps()
    {
        // With no format set, the row prints its parameters side by side on one line. Their widths
        // are "A:1" = 3, "B:22 s" = 6 (the unit follows after a space) and "C:333" = 5.
        var row = new RowData(0);
        row.Add(new ParameterData("A", "A", "1", ""));
        row.Add(new ParameterData("B", "B", "22", "s"));
        row.Add(new ParameterData("C", "C", "333", ""));

        // 60 - (3 + 6 + 5) = 46 spare columns over 2 gaps
        Assert.Equal("A:1" + new string(' ', 23) + "B:22 s" + new string(' ', 23) + "C:333" + NL, row.GetReportText());
    }

    [Fact]
    public void TableColumnsFitTheirLongestTitleOrValue_AndTheUnitRowNeedsAUnit()
    {
        // None of these members has a unit, so no unit row appears under the header.
        var entry = new Group("Peak", "Peak", new Item("No", "No", ""), new OnOff("Det", "Det", ""), new Item("Name", "Name", ""));
        var peaks = new Rows("Peaks", "Peaks", entry,
            new Group("Peak", "Peak", new Item("No", "No", "1"), new OnOff("Det", "Det", "1"), new Item("Name", "Name", "")),
            new Group("Peak", "Peak", new Item("No", "No", "12345"), new OnOff("Det", "Det", "0"), new Item("Name", "Name", "Benzene")));

        // The column widths come out as No 5 (from "12345"), Det 3 ("Det", "Off") and Name 7
        // ("Benzene"). OnOff values show as On/Off, and an empty Name cell is filled with spaces.
        string[] lines = Lines(Report(new Group("Method", "Method", peaks)).GetReportText());

        Assert.Equal(new[]
        {
            "Peaks",
            "      No Det    Name",
            "   ----- --- -------",
            "       1  On        ",
            "   12345 Off Benzene",
            ""
        }, lines.Skip(2));
    }

    [Fact]
    public void RowsKeepTheirEntryIndex_AndEntriesWithoutCellsOrStructsPrintNothing()
    {
        // The Loose entry is not a struct and is dropped. The third entry's only cell is
        // unavailable, so that row prints nothing but still exists.
        var entry = new Group("Step", "Step", new Item("Rate", "Rate", ""));
        var steps = new Rows("Steps", "Steps", entry,
            new Group("Step", "Step", new Item("Rate", "Rate", "5")),
            new Item("Loose", "Loose", "9"),
            new Group("Step", "Step", new Item("Rate", "Rate", "7") { Available = false }),
            new Group("Step", "Step", new Item("Rate", "Rate", "8")));
        // The template here is a plain Item, not a struct, so the entries give no printed rows.
        // Only "Notes:", padded to 60, appears after the Steps table.
        var untyped = new Rows("Notes", "Notes", new Item("Note", "Note", ""), new Item("Note", "Note", "x"));

        ReportData report = Report(new Group("Method", "Method", steps, untyped));

        // Row indexes follow positions in the source collection (0, 2, 3), not positions among the
        // kept rows.
        Assert.Equal(new[] { 0, 2, 3 }, report.GetAllTables()[0].GetRowCollection().Select(r => r.RowIndex));
        Assert.Equal(new[] { "Steps", "   Rate", "   ----", "      5", "      8", "Notes:".PadRight(60), "" },
            Lines(report.GetReportText()).Skip(2));
    }

    [Fact]
    public void ACellLongerThanItsColumnWrapsWithinTheColumn()
    {
        // Indent level 1 is three spaces. The columns are given widths of 3 and 5, which are used
        // instead of widths measured from the contents.
        var indent = new TextReportIndent(1);
        var definition = new TableDefinition(indent);
        definition.Add("No", "No", "", 3);
        definition.Add("Name", "Name", "", 5);
        var row = new RowData(0);
        row.Add(new ParameterData("No", "No", "7", ""));
        row.Add(new ParameterData("Name", "Name", "Cyclohexane", ""));
        row.SetFormat(new TableRowFormat(indent, definition));

        // "7" is right-aligned in 3 columns. "Cyclohexane" (11 characters) wraps in 5-column
        // pieces: Cyclo, hexan, e. Continuation lines leave the No column blank (7 spaces), and
        // the last piece is not padded.
        Assert.Equal(new[] { "     7 Cyclo", "       hexan", "       e", "" }, Lines(row.GetReportText()));
    }

    [Fact]
    public void RowFormatsOnATableWithoutRowsChangeNothing()
    {
        var table = new TableData("T", "T");
        var format = new TableRowFormat(new TextReportIndent(1), new TableDefinition(new TextReportIndent(1)));

        // Both the single-format and the list overload are applied to a table that has no rows.
        table.SetRowFormat(format);
        table.SetRowFormat(new List<IReportFormat> { format });

        Assert.False(table.IsModifiedFromConstructed());
    }

    [Fact]
    public void ItemsPrintByTheirOrder_AndOtherwiseParametersThenTablesThenSections()
    {
        // The items are added as Sub, Table, P1, P2, which is not the order in which they print.
        var section = new SectionData("S", "S");
        var sub = new SectionData("Sub", "Sub");
        var table = new TableData("T", "T");
        var late = new ParameterData("P2", "P2", "2", "");
        section.Add(sub);
        section.Add(table);
        section.Add(new ParameterData("P1", "P1", "1", ""));
        section.Add(late);
        // SetOrder is called after Add and still takes effect. With only P2 given an order, P2
        // prints after all the other items.
        late.SetOrder(1);

        // Splitting at ':' leaves just the item names, so values don't affect the comparison.
        Assert.Equal(new[] { "S", "P1", "T", "Sub", "P2", "" }, Lines(section.GetReportText()).Select(l => l.Split(':')[0]));
    }

    // ---- module data as the data classes give it (135 not built yet) ----

    sealed class Ok : IValidationResult
    {
        /// <summary>
        /// Every validation passes with an empty message.
        /// </summary>
        public string GetMessage() { return ""; }
        public bool GetResult() { return true; }
    }

    sealed class Text : IValue
    {
        readonly string _id, _text;
        public Text(string id, string text) { _id = id; _text = text; }
        public string GetID() { return _id; }
        public string GetDisplayString() { return _text; }
        /// <summary>
        /// Two Text values are the same only when both the ID and the display string match; any
        /// non-IValue gives false.
        /// </summary>
        public bool AreSame(IValueAbstruct o) { var v = o as IValue; return v != null && o.GetID() == _id && v.GetDisplayString() == _text; }
        /// <summary>
        /// Only IValue replacements are accepted, and the new value is returned unchanged.
        /// </summary>
        public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue) { newValue = value as IValue; return newValue != null; }
    }

    // A value with no display string, as a struct or collection value is.
    sealed class Opaque : IValueAbstruct
    {
        readonly string _id;
        public Opaque(string id) { _id = id; }
        public string GetID() { return _id; }
        /// <summary>
        /// An Opaque value equals only itself and can never be changed.
        /// </summary>
        public bool AreSame(IValueAbstruct o) { return ReferenceEquals(this, o); }
        public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue) { newValue = null; return false; }
    }

    class Item : IIDData
    {
        readonly string _id, _name;
        /// <summary>
        /// Value and Available are public fields so that tests can alter a built tree, as the Mode
        /// change does.
        /// </summary>
        public IValueAbstruct Value;
        public bool Available = true;
        /// <summary>
        /// The text is wrapped in a Text value carrying the item's own ID.
        /// </summary>
        public Item(string id, string name, string text) : this(id, name, new Text(id, text)) { }
        public Item(string id, string name, IValueAbstruct value) { _id = id; _name = name; Value = value; }
        public string GetID() { return _id; }
        public string GetDisplayName() { return _name; }
        public IValueAbstruct GetDefault() { return Value; }
        public bool IsAvailable() { return Available; }
        public bool IsReadonly() { return false; }
        public string GetRangeInformation() { return ""; }
        public IValueAbstruct GetValue() { return Value; }
        public IValidationResult Validate(IValueAbstruct value) { return new Ok(); }
        public IValidationResult Validate() { return new Ok(); }
        public EUpdateResult Update(IValueAbstruct value) { Value = value; return EUpdateResult.Success; }
        /// <summary>
        /// MemberwiseClone makes a shallow copy that takes the new value, while the original keeps
        /// its old value.
        /// </summary>
        public IIDData CreateChanged(IValueAbstruct value) { var copy = (Item)MemberwiseClone(); copy.Value = value; return copy; }
    }

    sealed class UnitItem : Item, IMetaDataUnit
    {
        readonly string _unit;
        public UnitItem(string id, string name, string text, string unit) : base(id, name, text) { _unit = unit; }
        public string GetUnitString() { return _unit; }
    }

    // Stored as "1"/"0", shown as On/Off.
    sealed class OnOff : Item, IMetaDataDisplayValue
    {
        public OnOff(string id, string name, string text) : base(id, name, text) { }
        /// <summary>
        /// An empty value stays empty so that table cells show blank. "1" shows as On and anything
        /// else, such as "0", shows as Off.
        /// </summary>
        public string GetDisplayValue(IValue value) { return value.GetDisplayString() == "" ? "" : value.GetDisplayString() == "1" ? "On" : "Off"; }
        /// <summary>
        /// The reverse mapping stores "1" for "On" and "0" for any other text.
        /// </summary>
        public IValue GetInternalValue(string displayValue) { return new Text(GetID(), displayValue == "On" ? "1" : "0"); }
    }

    // Enabled while none of the related items is "Off".
    sealed class EnabledBy : Item, IMetaDataDependentValidate
    {
        readonly List<string> _related;
        public EnabledBy(string id, string name, string text, params string[] related) : base(id, name, text) { _related = related.ToList(); }
        public List<string> GetRelatedIDs() { return _related; }
        public IValidationResult Validate(List<IValueAbstruct> related, IValueAbstruct value) { return new Ok(); }
        /// <summary>
        /// Every related value must be an IValue for this cast. With no related values, All returns
        /// true, so the item counts as enabled.
        /// </summary>
        public bool IsEnabled(List<IValueAbstruct> related) { return related.All(v => ((IValue)v).GetDisplayString() != "Off"); }
    }

    sealed class Group : IIDDataStruct
    {
        readonly string _id, _name; readonly List<IIDData> _members;
        public bool Available = true;
        public Group(string id, string name, params IIDData[] members) { _id = id; _name = name; _members = members.ToList(); }
        public string GetID() { return _id; }
        public string GetDisplayName() { return _name; }
        /// <summary>
        /// The default and the current value are both Opaque, with no display string, so a struct
        /// never shows a plain value of its own.
        /// </summary>
        public IValueAbstruct GetDefault() { return new Opaque(_id); }
        public bool IsAvailable() { return Available; }
        public bool IsReadonly() { return false; }
        public string GetRangeInformation() { return ""; }
        public IValueAbstruct GetValue() { return new Opaque(_id); }
        public IValidationResult Validate(IValueAbstruct value) { return new Ok(); }
        public IValidationResult Validate() { return new Ok(); }
        /// <summary>
        /// A struct can't be updated as a single value. Its XML members throw, because the report
        /// tests never call them.
        /// </summary>
        public EUpdateResult Update(IValueAbstruct value) { return EUpdateResult.InvalidType; }
        public IIDData CreateChanged(IValueAbstruct value) { throw new NotSupportedException(); }
        public List<IIDMetaData> GetAllMemberMetaData() { return _members.Cast<IIDMetaData>().ToList(); }
        /// <summary>
        /// Each member is keyed by its own ID.
        /// </summary>
        public List<KeyValuePair<string, IIDData>> GetDataListWithPropertyName() { return _members.Select(m => new KeyValuePair<string, IIDData>(m.GetID(), m)).ToList(); }
        public void UpdateByXML(string xmlValue) { throw new NotSupportedException(); }
        public IIDDataStruct CreateChangedByXML(string xmlValue) { throw new NotSupportedException(); }
        public string GetXmlValue() { throw new NotSupportedException(); }
        public string GetDefaultXmlValue() { throw new NotSupportedException(); }
        public IEnumerator<IIDData> GetEnumerator() { return _members.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    sealed class Rows : IIDDataCollection
    {
        /// <summary>
        /// The entry template describes each row's columns, and the entries are the rows
        /// themselves.
        /// </summary>
        readonly string _id, _name; readonly IIDMetaData _entry; readonly List<IIDData> _entries;
        public Rows(string id, string name, IIDMetaData entry, params IIDData[] entries) { _id = id; _name = name; _entry = entry; _entries = entries.ToList(); }
        public string GetID() { return _id; }
        public string GetDisplayName() { return _name; }
        public IValueAbstruct GetDefault() { return new Opaque(_id); }
        public bool IsAvailable() { return true; }
        public bool IsReadonly() { return false; }
        public string GetRangeInformation() { return ""; }
        public IValueAbstruct GetValue() { return new Opaque(_id); }
        public IValidationResult Validate(IValueAbstruct value) { return new Ok(); }
        public IValidationResult Validate() { return new Ok(); }
        public EUpdateResult Update(IValueAbstruct value) { return EUpdateResult.InvalidType; }
        public IIDData CreateChanged(IValueAbstruct value) { throw new NotSupportedException(); }
        public IIDMetaData GetEntryMetaData() { return _entry; }
        /// <summary>
        /// Add, RemoveAll and Clear change the entry list in place.
        /// </summary>
        public void Add(IIDData oneEntry) { _entries.Add(oneEntry); }
        public void RemoveAll(Predicate<IIDData> match) { _entries.RemoveAll(match); }
        public void Clear() { _entries.Clear(); }
        public IEnumerator<IIDData> GetEnumerator() { return _entries.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
