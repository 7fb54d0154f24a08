/*
 * Tests three services over a tree of setting definitions: finding an entry or value by ID,
 * resolving a method so that invalid settings fall back to their defaults, and checking a
 * definition for duplicate IDs, missing related IDs, kind changes and bad ranges or defaults. The
 * trees are built from the nested classes: Page groups entries, ListData holds entries that follow
 * one template, and Item subclasses carry a value, a default and a validity rule. Values are
 * immutable (Num, Whole, Text, Rec, Many), and every CreateChanged returns a new object, so a
 * resolved tree never alters its source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;
using Xunit;

public class ChromeleonLCDriverKeyValueMetaDataTests
{
    /// <summary>
    /// The validator ends each duplicate, related-data and CreateChanged message with a newline, so
    /// expected texts are built with it.
    /// </summary>
    static readonly string NL = Environment.NewLine;

    // ---- jobs ----

    [Fact]
    public void AModulesSettingsAreFoundByIdInTheDataAndValueTreesAndListedFlat()
    {
        // Kept in a variable so that the test can check that the very same instance comes back,
        // not an equal one.
        var temp = Dbl("OvenTemp", 40);
        var method = new Page("Method", new Page("Pump", Dbl("Flow", 1), Dbl("Pmax", 30)), new Page("Oven", temp), Dbl("Wavelength", 254));
        var search = new DataSearchService();

        Assert.Same(temp, search.Find(method, "OvenTemp"));
        Assert.Equal(40.0, ((IValueDouble)search.Find(method.GetValue(), "OvenTemp")).GetValue());
        // Only leaf settings are listed, in tree order; the pages Method, Pump and Oven are left
        // out.
        Assert.Equal(new[] { "Flow", "Pmax", "OvenTemp", "Wavelength" }, search.FindAll(method).Select(d => d.GetID()));
        Assert.Null(search.Find(method, "Pressure"));
        Assert.Null(search.Find(method.GetValue(), "Pressure"));
    }

    [Fact]
    public void ResolvingAMethodResetsInvalidSettingsToTheirDefaultsAndLeavesTheSourceAsItIs()
    {
        // Flow is 12 with a maximum of 10, so its rule fails, and its default is 1; the other two
        // settings are within range.
        var src = new Page("Method", new Page("Pump", Dbl("Flow", 12, def: 1, max: 10), Dbl("Pmax", 30)), Dbl("OvenTemp", 40));

        var resolved = new DefaultDataResolver().CreateResolved(src);

        Assert.Equal(new[] { 1.0, 30, 40 }, Values(resolved));
        // The source keeps 12 because Item.CreateChanged changes a clone, never the original.
        Assert.Equal(new[] { 12.0, 30, 40 }, Values(src));
    }

    [Fact]
    public void ASoundDefinitionPassesTheCheckAndAFaultyOneIsDescribed()
    {
        // OvenTemp names Flow as related, and Flow sits on another page, so the lookup has to
        // search the whole tree.
        var good = new Page("Method", new Page("Pump", Dbl("Flow", 1)), new Page("Oven", new Dependent("OvenTemp", 40, "Flow")));
        var bad = new Page("Method", Dbl("Flow", 1), new Dependent("Flow", 40, "Pmax"));
        var tester = new DataDefinitionTester();

        Assert.Equal("", tester.Validate(good));
        // The duplicate is reported first and names the type of the second occurrence (Dependent);
        // the missing Pmax follows.
        Assert.Equal("[Flow] same ID found at " + typeof(Dependent).FullName + NL
            + "[Flow]Not found related data. ID:Pmax" + NL, tester.Validate(bad));
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void SearchIsDepthFirstAndANodeIsCheckedBeforeItsChildren()
    {
        var inner = Dbl("T", 1);
        // The nested T comes before the top-level T in member order, which tells depth-first from
        // breadth-first search.
        var root = new Page("Root", new Page("Sub", inner), Dbl("T", 2));
        var search = new DataSearchService();

        Assert.Same(inner, search.Find(root, "T"));
        // The root itself matches because a node is compared before its children.
        Assert.Same(root, search.Find(root, "Root"));
        Assert.Equal(1.0, ((IValueDouble)search.Find(root.GetValue(), "T")).GetValue());
        // Page values are Rec objects, so the value search can also return a struct node.
        Assert.IsAssignableFrom<IValueStruct>(search.Find(root.GetValue(), "Sub"));
    }

    [Fact]
    public void CollectionsAreSearchedIntoButListedWholeAndALeafListsNothing()
    {
        var b = Dbl("B", 2);
        // The first entry is the element template; A and B are the items.
        var root = new Page("Root", new ListData("Steps", Dbl("Step", 0), Dbl("A", 1), b), Dbl("C", 3));
        var search = new DataSearchService();

        Assert.Same(b, search.Find(root, "B"));
        Assert.Equal(2.0, ((IValueDouble)search.Find(root.GetValue(), "B")).GetValue());
        // The collection is listed as a single entry, and its items are not listed separately.
        Assert.Equal(new[] { "Steps", "C" }, search.FindAll(root).Select(d => d.GetID()));
        Assert.Empty(search.FindAll(b));
    }

    [Fact]
    public void StructsResolveMemberByMemberCollectionsAsAWholeAndAStructWithoutAStructValueGivesNull()
    {
        // Item A is 500 against the template's maximum of 100, so the whole Steps collection is
        // invalid; the flat page gives a Text value, not a struct.
        var src = new Page("Method",
            new ListData("Steps", Dbl("Step", 0, max: 100), Dbl("A", 500), Dbl("B", 5)),
            new Page("Flat", Dbl("X", 99, def: 1, max: 10)) { Flat = true },
            Dbl("Y", 5));

        var resolved = (Page)new DefaultDataResolver().CreateResolved(src);

        // Page.CreateChanged records the value it was built from in Source, so the resolved member
        // values can be read in order.
        var members = ((IValueStruct)resolved.Source).ToList();
        // The invalid collection is replaced by its default, which is a collection with no items.
        Assert.Empty((IValueCollection)members[0]);
        Assert.Null(members[1]);
        Assert.Equal(5.0, ((IValueDouble)members[2]).GetValue());
    }

    [Fact]
    public void IdsMustBeUniqueAcrossAllLevelsAndACollectionsElementTemplate()
    {
        var template = new Page("Step", Dbl("Time", 0), Dbl("A", 0));
        // A appears three times (top level, Sub and the template), which gives two reports; the
        // entry Method, which shares the root's ID, is not reported.
        var def = new Page("Method", Dbl("A", 1), Dbl("Method", 0), new Page("Sub", Dbl("A", 2)), new ListData("Steps", template));
        var dup = "[A] same ID found at " + typeof(Ranged).FullName + NL;

        Assert.Equal(dup + dup, new DataDefinitionTester().Validate(def));
    }

    [Fact]
    public void AnEntryThatChangesItsKindWhenRebuiltFromItsOwnValueIsReported()
    {
        Assert.Equal("[Flow] has an error in CreateChanged (expected type:" + typeof(Drifting).FullName
            + " actual type:" + typeof(Ranged).FullName + NL, Check(new Drifting("Flow")));
    }

    [Fact]
    public void RelatedIdsAreLookedUpFromTheRootAndEachMissingOneIsListed()
    {
        // Related IDs may name a page (Pump) as well as a setting (Flow); only Nope and Gone are
        // missing, and each gets its own line.
        var def = new Page("Method",
            new Page("Oven", new Dependent("Temp", 40, "Pump", "Flow", "Nope", "Gone")),
            new Page("Pump", Dbl("Flow", 1)));

        Assert.Equal("[Temp]Not found related data. ID:Nope" + NL + "[Temp]Not found related data. ID:Gone" + NL,
            new DataDefinitionTester().Validate(def));
    }

    [Fact]
    public void RangesAndDefaultsAreCheckedPerKindAndOnlyAnEntrysFirstProblemIsReported()
    {
        var text = new Text("F", "x");

        // Minimum 5 is above maximum 1; the wrong-kind default is not reported as well, because
        // only the first problem is given. These messages have no trailing newline.
        Assert.Equal("Invalid range (ID:F) min:5 max:1", Check(new Ranged("F", 3, text, 5, 1)));
        Assert.Equal("Invalid default value (ID:F) expected type:double actual type:" + typeof(Text).FullName,
            Check(new Ranged("F", 3, text, 0, 10)));
        Assert.Equal("Invalid default value (ID:F) min:0 max:10 default:11", Check(Dbl("F", 3, def: 11, max: 10)));
        // Bounds are inclusive: min, max and default all equal to 4 pass.
        Assert.Equal("", Check(Dbl("F", 4, def: 4, min: 4, max: 4)));
        Assert.Equal("Invalid range (ID:N) min:3 max:1", Check(new Counted("N", 2, 3, 1)));
        Assert.Equal("Invalid default value (ID:N) min:1 max:3 default:0", Check(new Counted("N", 0, 1, 3)));
        Assert.Equal("", Check(new Named("S", "abc", 1, 8)));
        // The string rule checks length: "abcdefghi" has 9 characters against a maximum of 8, and
        // the message shows the string itself.
        Assert.Equal("Invalid default value (ID:S) min:1 max:8 default:abcdefghi", Check(new Named("S", "abcdefghi", 1, 8)));
        // A Choice with no named values is reported before anything else about it is looked at.
        Assert.Equal("No named values (ID:C)", Check(new Choice("C")));
    }

    // ---- module settings as the data classes (part 083) give them ----

    static Ranged Dbl(string id, double value, double def = 0, double min = 0, double max = 1000)
    {
        // Value and default are separate Num objects with the entry's ID; neither is checked
        // against min and max here.
        return new Ranged(id, value, new Num(id, def), min, max);
    }

    static double[] Values(IIDDataStruct page)
    {
        // Each listed entry's value is cast to IValueDouble, so this works only on trees whose
        // listed entries are all double settings.
        return new DataSearchService().FindAll(page).Select(d => ((IValueDouble)d.GetValue()).GetValue()).ToArray();
    }

    static string Check(IIDData entry)
    {
        // Wraps the entry in a root page, so the validator sees it the way it would in a method.
        return new DataDefinitionTester().Validate(new Page("Method", entry));
    }

    sealed class Result : IValidationResult
    {
        readonly bool _ok;
        public Result(bool ok) { _ok = ok; }
        /// <summary>
        /// Failure always gives the same fixed message; success gives an empty one.
        /// </summary>
        public string GetMessage() { return _ok ? "" : "invalid"; }
        public bool GetResult() { return _ok; }
    }

    sealed class Num : IValueDouble
    {
        readonly string _id; readonly double _v;
        public Num(string id, double v) { _id = id; _v = v; }
        public string GetID() { return _id; }
        public double GetValue() { return _v; }
        public IValueDouble CreateChanged(double value) { return new Num(_id, value); }
        /// <summary>
        /// The invariant culture makes 1.5 show as "1.5" whatever the current locale is.
        /// </summary>
        public string GetDisplayString() { return _v.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// Equal when the other value is any IValueDouble with the same ID and exactly the same
        /// double.
        /// </summary>
        public bool AreSame(IValueAbstruct o) { var d = o as IValueDouble; return d != null && o.GetID() == _id && d.GetValue() == _v; }
    }

    sealed class Whole : IValueInt
    {
        readonly string _id; readonly int _v;
        public Whole(string id, int v) { _id = id; _v = v; }
        public string GetID() { return _id; }
        public int GetValue() { return _v; }
        public IValueInt CreateChanged(int value) { return new Whole(_id, value); }
        public string GetDisplayString() { return _v.ToString(CultureInfo.InvariantCulture); }
        public bool AreSame(IValueAbstruct o) { var d = o as IValueInt; return d != null && o.GetID() == _id && d.GetValue() == _v; }
    }

    sealed class Text : IValueString
    {
        readonly string _id, _v;
        public Text(string id, string v) { _id = id; _v = v; }
        public string GetID() { return _id; }
        public string GetValue() { return _v; }
        public IValueString CreateChanged(string value) { return new Text(_id, value); }
        public string GetDisplayString() { return _v; }
        public bool AreSame(IValueAbstruct o) { var d = o as IValueString; return d != null && o.GetID() == _id && d.GetValue() == _v; }
    }

    sealed class Rec : IValueStruct
    {
        readonly string _id; readonly List<IValueAbstruct> _members;
        public Rec(string id, IEnumerable<IValueAbstruct> members) { _id = id; _members = members.ToList(); }
        public string GetID() { return _id; }
        /// <summary>
        /// List.Find gives null when no member has that ID.
        /// </summary>
        public IValueAbstruct GetMember(string id) { return _members.Find(m => m.GetID() == id); }
        /// <summary>
        /// Keeps the ID and replaces every member with the given ones.
        /// </summary>
        public IValueStruct CreateChanged(params IValueAbstruct[] newMember) { return new Rec(_id, newMember); }
        /// <summary>
        /// Equal only to itself, so two Recs with equal members are not the same.
        /// </summary>
        public bool AreSame(IValueAbstruct o) { return ReferenceEquals(this, o); }
        public IEnumerator<IValueAbstruct> GetEnumerator() { return _members.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    sealed class Many : IValueCollection
    {
        readonly string _id; readonly List<IValueAbstruct> _items; readonly IValueAbstruct _element;
        public Many(string id, IEnumerable<IValueAbstruct> items, IValueAbstruct element) { _id = id; _items = items.ToList(); _element = element; }
        public string GetID() { return _id; }
        /// <summary>
        /// The element template value carries over to the new collection.
        /// </summary>
        public IValueCollection CreateChanged(List<IValueAbstruct> valueCollection) { return new Many(_id, valueCollection, _element); }
        public IValueAbstruct GetDefaultElement() { return _element; }
        public bool AreSame(IValueAbstruct o) { return ReferenceEquals(this, o); }
        public IEnumerator<IValueAbstruct> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // A single setting whose validity a rule decides.
    class Item : IIDData
    {
        readonly string _id; readonly IValueAbstruct _def; readonly Func<IValueAbstruct, bool> _ok;
        /// <summary>
        /// Changes only through Update; CreateChanged leaves it unchanged on the original.
        /// </summary>
        IValueAbstruct _value;
        public Item(string id, IValueAbstruct value, IValueAbstruct def, Func<IValueAbstruct, bool> ok)
        { _id = id; _value = value; _def = def; _ok = ok; }
        public string GetID() { return _id; }
        public string GetDisplayName() { return _id; }
        public IValueAbstruct GetDefault() { return _def; }
        public bool IsAvailable() { return true; }
        public bool IsReadonly() { return false; }
        public string GetRangeInformation() { return ""; }
        public IValueAbstruct GetValue() { return _value; }
        /// <summary>
        /// The rule is applied to whatever value is passed in, not to the current one.
        /// </summary>
        public IValidationResult Validate(IValueAbstruct value) { return new Result(_ok(value)); }
        public IValidationResult Validate() { return Validate(_value); }
        public EUpdateResult Update(IValueAbstruct value)
        {
            if (value.GetID() != _id) return EUpdateResult.InvalidID;
            // Compares exact runtime types against the default, so an entry with a Text default
            // rejects every Num value.
            if (value.GetType() != _def.GetType()) return EUpdateResult.InvalidType;
            _value = value;
            return EUpdateResult.Success;
        }
        public virtual IIDData CreateChanged(IValueAbstruct value)
        {
            // The shallow clone keeps the runtime subclass and shares the rule delegate, so a
            // Ranged comes back as a Ranged.
            var copy = (Item)MemberwiseClone();
            copy._value = value;
            return copy;
        }
    }

    class Ranged : Item, IMetaDataMinMaxDouble
    {
        readonly double _min, _max;
        /// <summary>
        /// The rule accepts only doubles within both bounds: 10 passes with a max of 10, 12 fails.
        /// The default never goes through the rule.
        /// </summary>
        public Ranged(string id, double value, IValueAbstruct def, double min, double max)
            : base(id, new Num(id, value), def, v => v is IValueDouble && ((IValueDouble)v).GetValue() >= min && ((IValueDouble)v).GetValue() <= max)
        { _min = min; _max = max; }
        public double GetMax() { return _max; }
        public double GetMin() { return _min; }
    }

    // Rebuilt from its value it comes back as a plain ranged setting.
    sealed class Drifting : Ranged
    {
        public Drifting(string id) : base(id, 1, new Num(id, 1), 0, 10) { }
        /// <summary>
        /// Ignores the given value and returns a plain Ranged, which is the kind change the tester
        /// reports.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value) { return new Ranged(GetID(), 1, GetDefault(), 0, 10); }
    }

    // Valid while its value is within range; enabled while every related value is there.
    sealed class Dependent : Ranged, IMetaDataDependentValidate
    {
        readonly List<string> _related;
        /// <summary>
        /// The default equals the starting value, and the range is 0 to 1000.
        /// </summary>
        public Dependent(string id, double value, params string[] related) : base(id, value, new Num(id, value), 0, 1000) { _related = related.ToList(); }
        public List<string> GetRelatedIDs() { return _related; }
        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value) { return Validate(value); }
        /// <summary>
        /// All returns true on an empty list, so an entry with no related IDs is always enabled.
        /// </summary>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues) { return candidateRelatedValues.All(v => v != null); }
    }

    sealed class Counted : Item, IMetaDataMinMaxInt
    {
        readonly int _min, _max;
        public Counted(string id, int def, int min, int max)
            : base(id, new Whole(id, def), new Whole(id, def), v => v is IValueInt && ((IValueInt)v).GetValue() >= min && ((IValueInt)v).GetValue() <= max)
        { _min = min; _max = max; }
        public int GetMax() { return _max; }
        public int GetMin() { return _min; }
    }

    sealed class Named : Item, IMetaDataMinMaxString
    {
        readonly int _min, _max;
        public Named(string id, string def, int min, int max)
            : base(id, new Text(id, def), new Text(id, def), v => v is IValueString && ((IValueString)v).GetValue().Length >= min && ((IValueString)v).GetValue().Length <= max)
        { _min = min; _max = max; }
        public int GetMaxLength() { return _max; }
        public int GetMinLength() { return _min; }
    }

    sealed class Choice : Item, IMetaDataPossibleString
    {
        readonly INamedString[] _choices;
        /// <summary>
        /// The value must match one of the choices' values, so with no choices no value is valid,
        /// not even the starting empty string.
        /// </summary>
        public Choice(string id, params INamedString[] choices)
            : base(id, new Text(id, ""), new Text(id, ""), v => v is IValueString && choices.Any(c => c.GetValue() == ((IValueString)v).GetValue()))
        { _choices = choices; }
        public INamedString[] GetNamedValues() { return _choices; }
        /// <summary>
        /// Maps an internal value to its display text by way of its display string, and gives the
        /// raw text back when no choice matches.
        /// </summary>
        public string GetDisplayValue(IValue value) { var c = _choices.FirstOrDefault(n => n.GetValue() == value.GetDisplayString()); return c == null ? value.GetDisplayString() : c.GetDisplayValue(); }
        /// <summary>
        /// Maps in the other direction, and uses the display text itself as the value when nothing
        /// matches.
        /// </summary>
        public IValue GetInternalValue(string displayValue) { var c = _choices.FirstOrDefault(n => n.GetDisplayValue() == displayValue); return new Text(GetID(), c == null ? displayValue : c.GetValue()); }
    }

    // A group of settings; a Flat group gives a plain value instead of a struct value.
    sealed class Page : IIDDataStruct
    {
        readonly string _id; readonly List<IIDData> _members;
        public bool Flat;
        /// <summary>
        /// Set only by CreateChanged; it stays null on a page that was built directly.
        /// </summary>
        public IValueAbstruct Source;
        public Page(string id, params IIDData[] members) { _id = id; _members = members.ToList(); }
        public string GetID() { return _id; }
        public string GetDisplayName() { return _id; }
        public IValueAbstruct GetDefault() { return new Rec(_id, _members.Select(m => m.GetDefault())); }
        public bool IsAvailable() { return true; }
        public bool IsReadonly() { return false; }
        public string GetRangeInformation() { return ""; }
        /// <summary>
        /// A flat page gives an empty Text that carries its ID, in place of a Rec of member values.
        /// </summary>
        public IValueAbstruct GetValue() { return Flat ? (IValueAbstruct)new Text(_id, "") : new Rec(_id, _members.Select(m => m.GetValue())); }
        public IValidationResult Validate(IValueAbstruct value) { return new Result(true); }
        public IValidationResult Validate() { return new Result(true); }
        public EUpdateResult Update(IValueAbstruct value)
        {
            // Only direct members are searched, so a setting on a nested page gives InvalidID
            // here.
            var member = _members.Find(m => m.GetID() == value.GetID());
            return member == null ? EUpdateResult.InvalidID : member.Update(value);
        }
        public IIDData CreateChanged(IValueAbstruct value)
        {
            var values = value as IValueStruct;
            // A value that is not a struct keeps the same member instances. A struct value is
            // matched to members by position, not by ID, and ElementAt throws when it has fewer
            // elements than there are members.
            var members = values == null ? _members.ToArray() : _members.Select((m, i) => m.CreateChanged(values.ElementAt(i))).ToArray();
            return new Page(_id, members) { Flat = Flat, Source = value };
        }
        public List<IIDMetaData> GetAllMemberMetaData() { return _members.Cast<IIDMetaData>().ToList(); }
        /// <summary>
        /// XML reading and writing throw on this page.
        /// </summary>
        public void UpdateByXML(string xmlValue) { throw new NotSupportedException(); }
        public IIDDataStruct CreateChangedByXML(string xmlValue) { throw new NotSupportedException(); }
        public string GetXmlValue() { throw new NotSupportedException(); }
        public string GetDefaultXmlValue() { throw new NotSupportedException(); }
        public IEnumerator<IIDData> GetEnumerator() { return _members.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // A variable list of entries that all follow one element template.
    sealed class ListData : IIDDataCollection
    {
        readonly string _id; readonly IIDData _template; readonly List<IIDData> _items;
        public ListData(string id, IIDData template, params IIDData[] items) { _id = id; _template = template; _items = items.ToList(); }
        public string GetID() { return _id; }
        public string GetDisplayName() { return _id; }
        /// <summary>
        /// The default is an empty collection that carries the template's default as its element.
        /// </summary>
        public IValueAbstruct GetDefault() { return new Many(_id, new IValueAbstruct[0], _template.GetDefault()); }
        public bool IsAvailable() { return true; }
        public bool IsReadonly() { return false; }
        public string GetRangeInformation() { return ""; }
        public IValueAbstruct GetValue() { return new Many(_id, _items.Select(m => m.GetValue()), _template.GetDefault()); }
        public IValidationResult Validate(IValueAbstruct value)
        {
            var items = value as IValueCollection;
            // An empty collection is valid, and one element that fails the template's rule makes
            // the whole collection invalid.
            return new Result(items != null && items.All(v => _template.Validate(v).GetResult()));
        }
        public IValidationResult Validate() { return Validate(GetValue()); }
        public EUpdateResult Update(IValueAbstruct value)
        {
            if (value.GetID() != _id) return EUpdateResult.InvalidID;
            if (!(value is IValueCollection)) return EUpdateResult.InvalidType;
            // Reached only after the ID and type checks pass, so a rejected update leaves the
            // items as they were.
            _items.Clear();
            _items.AddRange(((IValueCollection)value).Select(v => _template.CreateChanged(v)));
            return EUpdateResult.Success;
        }
        public IIDData CreateChanged(IValueAbstruct value)
        {
            // Casts directly, so a value that is not a collection throws InvalidCastException.
            // Each item is rebuilt from the template.
            return new ListData(_id, _template, ((IValueCollection)value).Select(v => _template.CreateChanged(v)).ToArray());
        }
        public IIDMetaData GetEntryMetaData() { return _template; }
        public void Add(IIDData oneEntry) { _items.Add(oneEntry); }
        public void RemoveAll(Predicate<IIDData> match) { _items.RemoveAll(match); }
        public void Clear() { _items.Clear(); }
        public IEnumerator<IIDData> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
