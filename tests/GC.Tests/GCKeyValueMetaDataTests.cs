/*
 * Exercises the Calvetix.GCKeyValueMetaData services against small hand-built trees of module
 * parameters. Page holds child items and builds a fresh Rec snapshot of their values on each
 * GetValue call. Leaf holds one double with a range and a default, and LimitedBy and Sum add
 * dependent checks, enabling and computed values over sibling ids. DataSearchService walks these
 * trees, DefaultDataResolver builds a corrected copy, DependentMetadataService decides dependent
 * availability, and GetValueResolver fills computed items in place. Values flattens a tree's leaf
 * values in search order so a whole tree compares as one array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Calvetix.GCKeyValueMetaData;
using Xunit;

public class GCKeyValueMetaDataTests
{
    // ---- jobs ----

    [Fact]
    public void AModulesParametersAreFoundByIdAndReadAsOneFlatList()
    {
        var oven = new Page("Oven", true, new Leaf("OvenTemp", 80), new Leaf("EquilTime", 3));
        var method = new Page("Method", true, oven, new Leaf("Flow", 1.5));
        var search = new DataSearchService();

        Assert.Equal(3.0, Dbl(search.Find(method, "EquilTime").GetValue()));
        // Only leaves are listed, in pre-order: the nested oven page gives its two leaves before
        // Flow, and neither page appears itself.
        Assert.Equal(new[] { "OvenTemp", "EquilTime", "Flow" }, search.GetAllValues(method).Select(v => v.GetID()));
        // An id found nowhere gives null, not an exception.
        Assert.Null(search.Find(method, "Pressure"));
    }

    [Fact]
    public void ResolvingAPageResetsFailedItemsToTheirDefaultAndLeavesTheSourceAsItIs()
    {
        // OvenTemp 450 exceeds its max of 400; Split 5 must stay at or below Flow.
        var oven = new Page("Oven", true, new Leaf("OvenTemp", 450, def: 50, max: 400), new Leaf("EquilTime", 3));
        var src = new Page("Method", true, oven, new Leaf("Flow", 2), new LimitedBy("Split", 5, "Flow"));

        var resolved = new DefaultDataResolver().CreateResolved(src);

        // 450 fails and falls to its default 50; Split 5 is above Flow 2, so it falls to the Leaf
        // default 0.
        Assert.Equal(new[] { 50.0, 3, 2, 0 }, Values(resolved));
        // The source still reads 450 and 5, so the resolved tree is a separate copy.
        Assert.Equal(new[] { 450.0, 3, 2, 5 }, Values(src));
    }

    [Fact]
    public void ADependentItemIsAvailableWhileItsRelatedValueEnablesIt()
    {
        // The false argument turns Split's own flag off, yet the service reports it available
        // below, so for a dependent item the related values decide.
        var split = new LimitedBy("Split", 5, false, "Flow");
        var page = new Page("Method", true, new Leaf("Flow", 2), split, new Leaf("Purge", 3, available: false));
        var service = new DependentMetadataService();

        Assert.True(service.IsAvailable(split, page));
        // Update changes the Flow leaf in place; at 0 the above-zero enable rule fails.
        page.Find("Flow").Update(new Num("Flow", 0));
        Assert.False(service.IsAvailable(split, page));
        // Purge has no related ids and its own flag is off, so it is reported unavailable.
        Assert.False(service.IsAvailable(page.Find("Purge"), page));
    }

    [Fact]
    public void AComputedItemGetsItsValueFromTheItemsItDependsOn()
    {
        var page = new Page("Method", true, new Leaf("Hold1", 2), new Leaf("Hold2", 3), new Sum("Total", 0, "Hold1", "Hold2"));

        new GetValueResolver().Resolve(page);

        Assert.Equal(5.0, Dbl(page.Find("Total").GetValue()));
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void SearchIsDepthFirstInPreOrderAndTheFirstMatchWins()
    {
        var inner = new Leaf("T", 1);
        // Both the nested leaf and the later direct leaf have id T; pre-order reaches the nested
        // one first.
        var page = new Page("Root", true, new Page("Sub", true, inner), new Leaf("T", 2));

        Assert.Same(inner, new DataSearchService().Find(page, "T"));
    }

    [Fact]
    public void AnUnavailableStructHidesItsWholeSubtreeFromTheAvailableSearches()
    {
        var later = new Leaf("T", 2);
        var offLeaf = new Leaf("Off", 9, available: false);
        // The hidden page is itself named T and holds another T and U, so this checks that it
        // neither matches by its own id nor exposes its children.
        var page = new Page("Root", true, new Page("T", false, new Leaf("T", 1), new Leaf("U", 1)), later, offLeaf);
        var search = new DataSearchService();

        Assert.Same(later, search.FindAvailable(page, "T"));
        Assert.Null(search.FindAvailable(page, "U"));
        // Plain Find ignores availability and reaches U inside the hidden page.
        Assert.NotNull(search.Find(page, "U"));
        // Only the later T survives: the hidden page's leaves are skipped and Off is excluded by
        // its own flag.
        Assert.Equal(new[] { "T" }, search.FindAllAvailable(page).Select(d => d.GetID()));
        // FindAll lists every leaf regardless of availability; the hidden page adds T and U but
        // not its own id.
        Assert.Equal(new[] { "T", "U", "T", "Off" }, search.FindAll(page).Select(d => d.GetID()));
        // An unavailable root hides everything, even an available leaf beneath it.
        Assert.Empty(search.FindAllAvailable(new Page("Root", false, later)));
    }

    [Fact]
    public void ValuesAreFoundInTheValueTreeInTheOrderAskedAndMissingOnesAreSkipped()
    {
        var page = new Page("Root", true, new Page("Sub", true, new Leaf("A", 1)), new Leaf("B", 2));

        // FindValues searches the Rec value snapshot, not the item tree, and still reaches A
        // inside the nested record.
        var found = new DataSearchService().FindValues(page.GetValue(), new List<string> { "B", "Nope", "A" });

        // Results follow the requested order, B before A, and Nope is dropped without a null
        // placeholder.
        Assert.Equal(new[] { "B", "A" }, found.Select(v => v.GetID()));
    }

    [Fact]
    public void DependentItemsAreValidatedAgainstTheSourceValuesNotAgainstValuesResetInThePass()
    {
        // Limit 150 fails its max of 100 and resets to 10; Split 120 is limited by Limit.
        var src = new Page("Method", true, new Leaf("Limit", 150, def: 10, max: 100), new LimitedBy("Split", 120, "Limit"));

        var resolved = new DefaultDataResolver().CreateResolved(src);

        // Split is checked against the source Limit 150, so 120 passes; against the reset 10 it
        // would have dropped to 0.
        Assert.Equal(new[] { 10.0, 120 }, Values(resolved));
    }

    [Fact]
    public void IgnoredAndUnavailableItemsKeepTheirValuesAndTheIgnoreListIsCopied()
    {
        var ignore = new List<string> { "A" };
        var resolver = new DefaultDataResolver(ignore);
        // Adding C after construction has no effect, so the resolver holds its own copy of the
        // list.
        ignore.Add("C");
        var src = new Page("Method", true,
            new Leaf("A", 5000, def: 1), new Leaf("B", 5000, def: 2, available: false), new Leaf("C", 5000, def: 3),
            new Page("Sub", false, new Leaf("D", 5000, def: 4)));

        // Every value exceeds the default max of 1000, yet ignored A, unavailable B and D under an
        // unavailable page keep 5000; only C resets to 3.
        Assert.Equal(new[] { 5000.0, 5000, 3, 5000 }, Values(resolver.CreateResolved(src)));
    }

    [Fact]
    public void DependentAvailabilitySkipsRelatedIdsThatAreNotFound()
    {
        var split = new LimitedBy("Split", 5, "Flow", "Missing");
        var page = new Page("Method", true, new Leaf("Flow", 2), split);

        Assert.True(new DependentMetadataService().IsAvailable(split, page));
        // IsEnabled received a single value, Flow's 2, with no null entry for the unfound Missing.
        Assert.Equal(new[] { 2.0 }, split.LastEnabledBy.Select(Dbl));
    }

    [Fact]
    public void ComputedItemsReadTheSnapshotTakenBeforeResolvingAndANullResultKeepsTheValue()
    {
        var page = new Page("Method", true, new Leaf("A", 2), new Leaf("B", 3),
            new Sum("S1", 0, "A", "B"), new Sum("S2", 0, "S1"), new Sum("S3", 7, "Missing"));

        new GetValueResolver().Resolve(page);

        // S1 becomes 2 + 3 = 5; S2 reads S1 from the snapshot taken before resolving, still 0; S3
        // gets no related values, so Sum returns null and 7 is kept.
        Assert.Equal(new[] { 2.0, 3, 5, 0, 7 }, Values(page));
    }

    // ---- module parameters as the data classes give them ----

    static double Dbl(IValueAbstruct v) { return ((IValueDouble)v).GetValue(); }

    /// <summary>
    /// Reads every leaf value in search order, available or not; a non-double value would make the
    /// cast in Dbl throw.
    /// </summary>
    static double[] Values(IIDDataStruct page)
    {
        return new DataSearchService().GetAllValues(page).Select(Dbl).ToArray();
    }

    sealed class Num : IValueDouble
    {
        readonly string _id; readonly double _v;
        public Num(string id, double v) { _id = id; _v = v; }
        public string GetID() { return _id; }
        public double GetValue() { return _v; }
        public IValueDouble CreateChanged(double value) { return new Num(_id, value); }
        public string GetDisplayString() { return _v.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// Equal only to another double value with the same id and exactly the same number.
        /// </summary>
        public bool AreSame(IValueAbstruct o) { var d = o as IValueDouble; return d != null && o.GetID() == _id && d.GetValue() == _v; }
        /// <summary>
        /// Accepts any double value but keeps this id; anything else gives false and a null result.
        /// </summary>
        public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue)
        {
            var d = value as IValueDouble;
            newValue = d == null ? null : new Num(_id, d.GetValue());
            return d != null;
        }
    }

    /// <summary>
    /// Keeps members in the order given, so they line up by index with the Page that built the
    /// record.
    /// </summary>
    sealed class Rec : IValueStruct
    {
        readonly string _id; readonly List<IValueAbstruct> _members;
        public Rec(string id, IEnumerable<IValueAbstruct> members) { _id = id; _members = members.ToList(); }
        public string GetID() { return _id; }
        public IValueAbstruct GetMember(string id) { return _members.Find(m => m.GetID() == id); }
        public IValueStruct CreateChanged(params IValueAbstruct[] newMember) { return new Rec(_id, newMember); }
        /// <summary>
        /// Records are the same only when they are the same instance; equal contents do not count.
        /// </summary>
        public bool AreSame(IValueAbstruct o) { return ReferenceEquals(this, o); }
        /// <summary>
        /// Any struct value is taken as it is, without copying or checking its id.
        /// </summary>
        public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue) { newValue = value as IValueStruct; return newValue != null; }
        public IEnumerator<IValueAbstruct> GetEnumerator() { return _members.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    sealed class Result : IValidationResult
    {
        readonly bool _ok;
        public Result(bool ok) { _ok = ok; }
        public string GetMessage() { return _ok ? "" : "out of range"; }
        public bool GetResult() { return _ok; }
    }

    // A double item with a range and a default.
    class Leaf : IIDData
    {
        readonly string _id; readonly double _def, _max; readonly bool _available;
        IValueAbstruct _value;
        public Leaf(string id, double value, double def = 0, double max = 1000, bool available = true)
        { _id = id; _value = new Num(id, value); _def = def; _max = max; _available = available; }
        public string GetID() { return _id; }
        public string GetDisplayName() { return _id; }
        public IValueAbstruct GetDefault() { return new Num(_id, _def); }
        public bool IsAvailable() { return _available; }
        public bool IsReadonly() { return false; }
        public string GetRangeInformation() { return "0 - " + _max; }
        public IValueAbstruct GetValue() { return _value; }
        /// <summary>
        /// Valid only for a double in the closed range 0 to max, so 0 and max both pass.
        /// </summary>
        public virtual IValidationResult Validate(IValueAbstruct value)
        {
            var d = value as IValueDouble;
            return new Result(d != null && d.GetValue() >= 0 && d.GetValue() <= _max);
        }
        public IValidationResult Validate() { return Validate(_value); }
        /// <summary>
        /// Checks the id first, then the type; only a double under this item's id replaces the
        /// value.
        /// </summary>
        public EUpdateResult Update(IValueAbstruct value)
        {
            if (value.GetID() != _id) return EUpdateResult.InvalidID;
            if (!(value is IValueDouble)) return EUpdateResult.InvalidType;
            _value = value;
            return EUpdateResult.Success;
        }
        /// <summary>
        /// Returns a shallow clone carrying the new value, leaving this item untouched.
        /// </summary>
        public IIDData CreateChanged(IValueAbstruct value)
        {
            var copy = (Leaf)MemberwiseClone();
            copy._value = value;
            return copy;
        }
    }

    // Its upper limit is the value of the related items; enabled while they are above zero.
    sealed class LimitedBy : Leaf, IMetaDataDependentValidate
    {
        readonly List<string> _related;
        public List<IValueAbstruct> LastEnabledBy;
        public LimitedBy(string id, double value, params string[] related) : this(id, value, true, related) { }
        public LimitedBy(string id, double value, bool available, params string[] related) : base(id, value, available: available)
        { _related = related.ToList(); }
        public List<string> GetRelatedIDs() { return _related; }
        public IValidationResult Validate(List<IValueAbstruct> related, IValueAbstruct value)
        {
            // Passes when the value is at or below the smallest related value listed here: 5
            // against Flow 2 fails, 120 against Limit 150 passes.
            return new Result(Dbl(value) <= related.Where(v => _related.Contains(v.GetID())).Min(Dbl));
        }
        public bool IsEnabled(List<IValueAbstruct> related)
        {
            LastEnabledBy = related;
            // Every related value must be above zero; an empty list counts as enabled.
            return related.All(v => Dbl(v) > 0);
        }
    }

    // Its value is the sum of the related items; no related value gives no result.
    sealed class Sum : Leaf, IMetaDataDependentGetValue
    {
        readonly List<string> _related;
        public Sum(string id, double value, params string[] related) : base(id, value) { _related = related.ToList(); }
        public List<string> GetRelatedIDs() { return _related; }
        public IValueAbstruct GetValue(List<IValueAbstruct> related)
        {
            // No related values give null rather than 0; otherwise 2 and 3 give 5.
            return related.Count == 0 ? null : new Num(GetID(), related.Sum(Dbl));
        }
    }

    sealed class Page : IIDDataStruct
    {
        readonly string _id; readonly bool _available; readonly List<IIDData> _members;
        public Page(string id, bool available, params IIDData[] members) { _id = id; _available = available; _members = members.ToList(); }
        public IIDData Find(string id) { return _members.Find(m => m.GetID() == id); }
        public string GetID() { return _id; }
        public string GetDisplayName() { return _id; }
        public IValueAbstruct GetDefault() { return new Rec(_id, _members.Select(m => m.GetDefault())); }
        public bool IsAvailable() { return _available; }
        public bool IsReadonly() { return false; }
        public string GetRangeInformation() { return ""; }
        public IValueAbstruct GetValue() { return new Rec(_id, _members.Select(m => m.GetValue())); }
        public IValidationResult Validate(IValueAbstruct value) { return new Result(true); }
        public IValidationResult Validate() { return new Result(true); }
        /// <summary>
        /// Routes the value to the direct member with the same id; ids of nested members give
        /// InvalidID.
        /// </summary>
        public EUpdateResult Update(IValueAbstruct value)
        {
            IIDData member = Find(value.GetID());
            return member == null ? EUpdateResult.InvalidID : member.Update(value);
        }
        public IIDData CreateChanged(IValueAbstruct value)
        {
            var members = ((IValueStruct)value).ToList();
            // Pairs members with the struct value's members by position, so nested pages recurse
            // through their own CreateChanged.
            return new Page(_id, _available, _members.Select((m, i) => m.CreateChanged(members[i])).ToArray());
        }
        public List<IIDMetaData> GetAllMemberMetaData() { return _members.Cast<IIDMetaData>().ToList(); }
        public List<KeyValuePair<string, IIDData>> GetDataListWithPropertyName()
        {
            return _members.Select(m => new KeyValuePair<string, IIDData>(m.GetID(), m)).ToList();
        }
        public void UpdateByXML(string xmlValue) { throw new NotSupportedException(); }
        public IIDDataStruct CreateChangedByXML(string xmlValue) { throw new NotSupportedException(); }
        public string GetXmlValue() { throw new NotSupportedException(); }
        public string GetDefaultXmlValue() { throw new NotSupportedException(); }
        public IEnumerator<IIDData> GetEnumerator() { return _members.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
