/*
 * Checks the audit trail that DefaultAuditTrailFactory builds from an old and a new version of a
 * module's data tree: one entry per deleted, changed or added item, given as text lines or as XML.
 * Each entry names the item by the display names along its path, joined by " - ", with its old and
 * new values and unit. The nested classes build that tree: Group is a named page of members, Rows
 * a table whose rows are numbered, Item a leaf with a text value and a unit, OnOff a leaf shown as
 * On or Off, and Opaque a value with no text. Formats replaces the entry formats through a
 * ResourceManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Xml.Linq;
using Calvetix.GCGenericAuditTrail;
using Calvetix.GCKeyValueMetaData;
using Xunit;

public class GCGenericAuditTrailTests
{
    /// <summary>
    /// Every entry ends with a line break, the last one too, so each expected text ends with NL.
    /// </summary>
    static readonly string NL = Environment.NewLine;

    static Group Method(params IIDData[] members)
    {
        return new Group("Method", "Method", members);
    }

    static string Trail(Group oldMethod, Group newMethod)
    {
        // The old version comes first; swapping the two arguments would turn deletions into
        // additions.
        return new DefaultAuditTrailFactory<Group>().Create(oldMethod, newMethod).ToAuditTrailString();
    }

    static Group Step(string rate, string hold)
    {
        // Inside a table, a row's fields are written as "Name: value unit", separated by commas.
        return new Group("Step", "Step", new Item("Rate", "Ramp rate", rate, "C/min"), new Item("Hold", "Hold time", hold, "min"));
    }

    // ---- job ----

    [Fact]
    public void AChangedParameterIsRecordedWithItsNameOldAndNewValueAndUnit()
    {
        // Only the oven temperature differs, so the unchanged flow gives no entry and the path
        // runs Method, Oven, Temperature.
        Group before = Method(new Item("Flow", "Column flow", "1.5", "mL/min"), new Group("Oven", "Oven", new Item("OvenTemp", "Temperature", "80", "degC")));
        Group after = Method(new Item("Flow", "Column flow", "1.5", "mL/min"), new Group("Oven", "Oven", new Item("OvenTemp", "Temperature", "90", "degC")));

        Assert.Equal("Method - Oven - Temperature was changed from 80 degC to 90 degC" + NL, Trail(before, after));
    }

    [Fact]
    public void TheAuditTrailAsXmlListsEachEntrysOperationAndText()
    {
        Group before = Method(new Item("Flow", "Column flow", "1.5", "mL/min"), new Item("Split", "Split ratio", "20", ""));
        Group after = Method(new Item("Split", "Split ratio", "50", ""), new Item("Purge", "Purge flow", "3", "mL/min"));

        // Each child of the root holds an Operation element and an AuditTrailText element.
        XDocument xml = XDocument.Parse(new DefaultAuditTrailFactory<Group>().Create(before, after).ToXML());

        Assert.Equal("ArrayOfAuditTrailEntryType", xml.Root.Name.LocalName);
        // old record's order first, then what only the new record has
        Assert.Equal(new[]
        {
            "Deleted|Method - Column flow was deleted: 1.5 mL/min",
            "Changed|Method - Split ratio was changed from 20 to 50",
            "Added|Method - Purge flow was added: 3 mL/min"
        }, xml.Root.Elements().Select(e => e.Element("Operation").Value + "|" + e.Element("AuditTrailText").Value));
    }

    // ---- rules ----

    [Fact]
    public void OnlyADifferenceInShownNameOrValueMakesAnEntry()
    {
        Group method = Method(new Item("Flow", "Column flow", "1.5", "mL/min"));
        // Identical trees give no entries and an empty string, not a lone line break.
        AuditTrailData same = new DefaultAuditTrailFactory<Group>().Create(method, Method(new Item("Flow", "Column flow", "1.5", "mL/min")));
        Assert.Equal(0, same.GetCount());
        Assert.Equal("", same.ToAuditTrailString());

        // the unit is part of the compared value; a renamed item is told under its old name
        Assert.Equal("Method - Column flow was changed from 1.5 mL/min to 1.5 uL/min" + NL,
            Trail(method, Method(new Item("Flow", "Column flow", "1.5", "uL/min"))));
        // When only the display name changes, an entry is still written under the old name, with
        // the same text on both sides.
        Assert.Equal("Method - Column flow was changed from 1.5 mL/min to 1.5 mL/min" + NL,
            Trail(method, Method(new Item("Flow", "Carrier flow", "1.5", "mL/min"))));
    }

    [Fact]
    public void UnavailableItemsAndValuesWithoutTextAreLeftOut()
    {
        Item flow = new Item("Flow", "Column flow", "1.5", "mL/min");
        Group oven = new Group("Oven", "Oven", new Item("OvenTemp", "Temperature", "80", "degC"));
        // The raw block's value has no display string, so it never makes an entry, even though the
        // two Opaque objects are not the same.
        Group before = Method(flow, oven, new Item("Raw", "Raw block", new Opaque("Raw")));

        // Hiding an item, or a whole group, on the new side reports each of its items as deleted
        // with its old value.
        Item hiddenFlow = new Item("Flow", "Column flow", "1.5", "mL/min") { Available = false };
        Group hiddenOven = new Group("Oven", "Oven", new Item("OvenTemp", "Temperature", "90", "degC")) { Available = false };
        Group after = Method(hiddenFlow, hiddenOven, new Item("Raw", "Raw block", new Opaque("Raw")));

        // what is unavailable on one side reads as deleted; a whole unavailable page drops all its items
        Assert.Equal("Method - Column flow was deleted: 1.5 mL/min" + NL + "Method - Oven - Temperature was deleted: 80 degC" + NL,
            Trail(before, after));
    }

    [Fact]
    public void ShownValuesAndNamesAreFormattedByTheirMetaData()
    {
        // OnOff maps "1"/"0" to On/Off, an empty value shows no unit (hence the two spaces before
        // "to"), and the nameless Inlet page is named by its ID.
        Group before = Method(new OnOff("Detector", "Detector", "1"), new Item("Flow", "Column flow", "", "mL/min"),
            new Group("Inlet", "", new Item("Pressure", "Pressure", "100", "kPa")));
        Group after = Method(new OnOff("Detector", "Detector", "0"), new Item("Flow", "Column flow", "1.5", "mL/min"),
            new Group("Inlet", "", new Item("Pressure", "Pressure", "120", "kPa")));

        // display mapping over the raw value; an empty value shows no unit; a page without name goes by its ID
        Assert.Equal(
            "Method - Detector was changed from On to Off" + NL +
            "Method - Column flow was changed from  to 1.5 mL/min" + NL +
            "Method - Inlet - Pressure was changed from 100 kPa to 120 kPa" + NL,
            Trail(before, after));
    }

    [Fact]
    public void EachTableRowIsOneEntryNumberedByItsPosition()
    {
        // The Note entry is not a row and takes no number, so the rows keep the indexes 0 and 1
        // and only row [1] differs.
        Group before = Method(new Rows("Program", "Temperature program", Step("10", "2.5"), Step("20", "10")));

        // an entry that is no row takes no number; the second row's change is told with all its fields
        Assert.Equal("Method - Temperature program [1] was changed from Ramp rate: 20 C/min, Hold time: 10 min to Ramp rate: 25 C/min, Hold time: 10 min" + NL,
            Trail(before, Method(new Rows("Program", "Temperature program", new Item("Note", "Note", "x", ""), Step("10", "2.5"), Step("25", "10")))));

        // a row put in front moves every later row to the next number
        Assert.Equal(new[]
        {
            "Method - Temperature program [0] was changed from Ramp rate: 10 C/min, Hold time: 2.5 min to Ramp rate: 5 C/min, Hold time: 1 min",
            "Method - Temperature program [1] was changed from Ramp rate: 20 C/min, Hold time: 10 min to Ramp rate: 10 C/min, Hold time: 2.5 min",
            "Method - Temperature program [2] was added: Ramp rate: 20 C/min, Hold time: 10 min",
            ""
        }, Trail(before, Method(new Rows("Program", "Temperature program", Step("5", "1"), Step("10", "2.5"), Step("20", "10")))).Split(new[] { NL }, StringSplitOptions.None));
    }

    [Fact]
    public void FormatsComeFromTheGivenResourcesAndAMissingOneLeavesTheTextEmpty()
    {
        Group before = Method(new Item("Flow", "Column flow", "1.5", "mL/min"));
        Group after = Method(new Item("Flow", "Column flow", "2", "mL/min"), new Item("Split", "Split ratio", "20", ""));

        // Only the "Changed" format is given: {0} is the path, {1} the old value and {2} the new
        // one.
        AuditTrailData data = new DefaultAuditTrailFactory<Group>(new Formats("Changed", "{0}|{1}|{2}")).Create(before, after);

        Assert.Equal(2, data.GetCount());
        // The added item's format is missing, so its text is empty, yet it still counts and still
        // ends with a line break, giving NL + NL.
        Assert.Equal("Method - Column flow|1.5 mL/min|2 mL/min" + NL + NL, data.ToAuditTrailString());
    }

    // ---- module data as the data classes give it ----

    sealed class Formats : ResourceManager
    {
        readonly string _name, _format;
        public Formats(string name, string format) { _name = name; _format = format; }
        /// <summary>
        /// Returns null for every name except the one given.
        /// </summary>
        public override string GetString(string name) { return name == _name ? _format : null; }
    }

    sealed class Ok : IValidationResult
    {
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
        /// Equal only for an IValue with the same ID and display string; the unit plays no part
        /// here.
        /// </summary>
        public bool AreSame(IValueAbstruct o) { var v = o as IValue; return v != null && o.GetID() == _id && v.GetDisplayString() == _text; }
        /// <summary>
        /// Accepts any IValue as the changed value and refuses anything else.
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
        /// Equal only to the same instance, so two Opaque objects with one ID still differ.
        /// </summary>
        public bool AreSame(IValueAbstruct o) { return ReferenceEquals(this, o); }
        public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue) { newValue = null; return false; }
    }

    /// <summary>
    /// A leaf item; tests toggle Available after building it, and Update always reports
    /// InvalidType, so the item keeps its value.
    /// </summary>
    class Item : IIDData, IMetaDataUnit
    {
        readonly string _id, _name, _unit;
        readonly IValueAbstruct _value;
        public bool Available = true;
        /// <summary>
        /// Wraps the text in a Text with the item's own ID.
        /// </summary>
        public Item(string id, string name, string text, string unit) : this(id, name, new Text(id, text)) { _unit = unit; }
        public Item(string id, string name, IValueAbstruct value) { _id = id; _name = name; _value = value; }
        public string GetID() { return _id; }
        public string GetDisplayName() { return _name; }
        public string GetUnitString() { return _unit; }
        public IValueAbstruct GetDefault() { return _value; }
        public bool IsAvailable() { return Available; }
        public bool IsReadonly() { return false; }
        public string GetRangeInformation() { return ""; }
        public IValueAbstruct GetValue() { return _value; }
        public IValidationResult Validate(IValueAbstruct value) { return new Ok(); }
        public IValidationResult Validate() { return new Ok(); }
        public EUpdateResult Update(IValueAbstruct value) { return EUpdateResult.InvalidType; }
        /// <summary>
        /// The copy keeps ID and name but goes through the second constructor, so its unit is null.
        /// </summary>
        public IIDData CreateChanged(IValueAbstruct value) { return new Item(_id, _name, value); }
    }

    // Stored as "1"/"0", shown as On/Off.
    sealed class OnOff : Item, IMetaDataDisplayValue
    {
        public OnOff(string id, string name, string text) : base(id, name, text, "") { }
        /// <summary>
        /// Any stored text other than "1" is shown as Off.
        /// </summary>
        public string GetDisplayValue(IValue value) { return value.GetDisplayString() == "1" ? "On" : "Off"; }
        public IValue GetInternalValue(string displayValue) { return new Text(GetID(), displayValue == "On" ? "1" : "0"); }
    }

    /// <summary>
    /// A page of members; GetValue and GetDefault return a new Opaque on each call, so a group has
    /// no text of its own.
    /// </summary>
    sealed class Group : IIDDataStruct
    {
        readonly string _id, _name; readonly List<IIDData> _members;
        public bool Available = true;
        public Group(string id, string name, params IIDData[] members) { _id = id; _name = name; _members = members.ToList(); }
        public string GetID() { return _id; }
        public string GetDisplayName() { return _name; }
        public IValueAbstruct GetDefault() { return new Opaque(_id); }
        public bool IsAvailable() { return Available; }
        public bool IsReadonly() { return false; }
        public string GetRangeInformation() { return ""; }
        public IValueAbstruct GetValue() { return new Opaque(_id); }
        public IValidationResult Validate(IValueAbstruct value) { return new Ok(); }
        public IValidationResult Validate() { return new Ok(); }
        public EUpdateResult Update(IValueAbstruct value) { return EUpdateResult.InvalidType; }
        public IIDData CreateChanged(IValueAbstruct value) { throw new NotSupportedException(); }
        /// <summary>
        /// The cast throws InvalidCastException if a member is not IIDMetaData.
        /// </summary>
        public List<IIDMetaData> GetAllMemberMetaData() { return _members.Cast<IIDMetaData>().ToList(); }
        /// <summary>
        /// Each member is paired with its own ID as the property name.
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
        readonly string _id, _name; readonly List<IIDData> _entries;
        public Rows(string id, string name, params IIDData[] entries) { _id = id; _name = name; _entries = entries.ToList(); }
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
        /// <summary>
        /// Returns the first row struct in the table, or null if the table holds none.
        /// </summary>
        public IIDMetaData GetEntryMetaData() { return _entries.OfType<IIDDataStruct>().FirstOrDefault(); }
        public void Add(IIDData oneEntry) { _entries.Add(oneEntry); }
        public void RemoveAll(Predicate<IIDData> match) { _entries.RemoveAll(match); }
        public void Clear() { _entries.Clear(); }
        public IEnumerator<IIDData> GetEnumerator() { return _entries.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
