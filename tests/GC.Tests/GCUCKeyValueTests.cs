/*
 * Exercises UCResources, which exposes a tree of metadata items to the host as key values and key
 * identifications, going through a value converter that turns model values into key values and
 * back. The tests build a page from the small model at the end (immutable typed values, items with
 * availability, read-only flags, validation and optional metadata interfaces, groups, categories
 * and lists), then drive reads, checks, sets, descriptions and actions by ID. Results come back
 * one per requested ID, and the model items are read directly afterwards to see what was really
 * written. SwapLines wraps the default converter so that external IDs map to internal ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Xunit;

public class GCUCKeyValueTests
{
    // ---- jobs ----

    [Fact]
    public void TheHostReadsAndSetsAModulesParametersAsKeyValues()
    {
        // Arguments are ID, current value 5, default 3, then the allowed range 1..10.
        var count = new LimitedInt("Count", 5, 3, 1, 10);
        var page = new Group("Method", new Item(new BoolV("Ready", true)), count,
            new LimitedDouble("Temp", 80.5, 50, 0, 400), new Item(new StrV("Name", "abc")));
        // The resources read and write this page's items directly, so every change shows up on the
        // model objects.
        var resources = new UCResources(new DefaultValueConverter(), page);
        int changes = 0;
        // Counts change notifications; only the one successful set below may raise it, the reads
        // must not.
        resources.Changed += () => changes++;

        IUCKeyValue[] values;
        IUCResourceResult[] results;
        // Returns true only when every ID succeeds, and the values come back in request order,
        // which is why they are cast by index.
        Assert.True(resources.GetResourceProperties(new[] { "Ready", "Count", "Temp", "Name" }, out values, out results));
        Assert.All(results, r => Assert.Equal(EResourceResult.OK, r.ResourceResult));
        Assert.True(((IUCKeyValueBool)values[0]).Value);
        Assert.Equal(5, ((IUCKeyValueInt)values[1]).Value);
        Assert.Equal(80.5, ((IUCKeyValueDouble)values[2]).Value);
        Assert.Equal("abc", ((IUCKeyValueString)values[3]).Value);

        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new UCKeyValueInt("Count", 7)).ResourceResult);
        IUCKeyValue read;
        resources.GetResourceProperty("Count", out read);
        Assert.Equal(7, ((IUCKeyValueInt)read).Value);
        // The set reached the model item itself, not a copy held by the resources.
        Assert.Equal(7, ((IValueInt)count.GetValue()).GetValue());
        Assert.Equal(1, changes);
    }

    [Fact]
    public void TheHostReadsLimitsDefaultsChoicesAndAccessModesFromTheKeyIdentifications()
    {
        var page = new Group("Method",
            new Item(new BoolV("Ready", true)) { ReadOnly = true },
            new LimitedInt("Count", 5, 3, 1, 10) { Unit = "runs", Step = 2 },
            new LimitedDouble("Temp", 80.5, 50, 0, 400) { Unit = "degC", Places = 1, Step = 0.1 },
            new Choice("Mode", "SPL", new Named("SPL", "Split"), new Named("SPLESS", "Splitless")));
        // The items carry their metadata as fields read through the interfaces the model classes
        // implement.
        var resources = new UCResources(new DefaultValueConverter(), page);

        // An empty category means the whole page, listed in page order.
        IUCKeyIdentification[] all = resources.GetResourceDescriptions(string.Empty);

        Assert.Equal(new[] { "Ready", "Count", "Temp", "Mode" }, all.Select(one => one.ID));
        Assert.IsAssignableFrom<IUCKeyIdentificationBool>(all[0]);
        // The item's ReadOnly flag is what turns into the ReadOnly access mode; an item without it
        // reports ReadWrite.
        Assert.Equal(eKeyIdentificationAccessModeTypes.ReadOnly, ((IUCKeyIdentificationAccessMode)all[0]).AccessMode);

        Assert.IsAssignableFrom<IUCKeyIdentificationInt>(all[1]);
        Assert.Equal(eKeyIdentificationAccessModeTypes.ReadWrite, ((IUCKeyIdentificationAccessMode)all[1]).AccessMode);
        Assert.Equal(1, ((IUCKeyIdentificationLimitInt)all[1]).MinValue);
        Assert.Equal(10, ((IUCKeyIdentificationLimitInt)all[1]).MaxValue);
        Assert.Equal(2, ((IUCKeyIdentificationFormattingInt)all[1]).Increment);
        Assert.Equal("runs", ((IUCKeyIdentificationUnit)all[1]).Unit);
        // CreateDefaultValue uses the item's default 3, not its current value 5.
        Assert.Equal(3, ((IUCKeyValueInt)((IUCKeyIdentificationDefault)all[1]).CreateDefaultValue()).Value);

        Assert.IsAssignableFrom<IUCKeyIdentificationDouble>(all[2]);
        Assert.Equal(0.0, ((IUCKeyIdentificationLimitDouble)all[2]).MinValue);
        Assert.Equal(400.0, ((IUCKeyIdentificationLimitDouble)all[2]).MaxValue);
        // Places 1 appears as DecimalPlaces and Step 0.1 as Increment, overriding LimitedDouble's
        // defaults of 2 and 0.01.
        Assert.Equal(1, ((IUCKeyIdentificationFormattingDouble)all[2]).DecimalPlaces);
        Assert.Equal(0.1, ((IUCKeyIdentificationFormattingDouble)all[2]).Increment);
        Assert.Equal("degC", ((IUCKeyIdentificationUnit)all[2]).Unit);
        Assert.Equal(50.0, ((IUCKeyValueDouble)((IUCKeyIdentificationDefault)all[2]).CreateDefaultValue()).Value);

        var choices = ((IUCKeyIdentificationPossibleValuesString)all[3]).PossibleValues;
        Assert.Equal(new[] { "SPL=Split", "SPLESS=Splitless" }, choices.Select(c => c.Value + "=" + c.DisplayValue));
        // Choice passes no separate default, so its default is its starting value "SPL".
        Assert.Equal("SPL", ((IUCKeyValueString)((IUCKeyIdentificationDefault)all[3]).CreateDefaultValue()).Value);
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void ReadsAndChecksTellUnknownIdsFromUnavailableItemsAndKeepOneResultPerId()
    {
        // Purge is unavailable itself; AuxTemp is available but sits in an unavailable group,
        // which must make it unavailable too.
        var page = new Group("Method", new LimitedInt("Count", 5, 3, 1, 10),
            new Item(new IntV("Purge", 1)) { Available = false },
            new Group("Aux", new Item(new IntV("AuxTemp", 9))) { Available = false });
        var resources = new UCResources(new DefaultValueConverter(), page);

        IUCResourceResult[] checks;
        // CheckResources returns false when any ID fails and still gives one result per ID in
        // order, telling an ID missing from the page (Flow) apart from one that exists but is
        // unavailable.
        Assert.False(resources.CheckResources(new[] { "Count", "Flow", "Purge", "AuxTemp" }, out checks));
        Assert.Equal(new[] { EResourceResult.OK, EResourceResult.UnknownID, EResourceResult.Unavailable, EResourceResult.Unavailable },
            checks.Select(r => r.ResourceResult).ToArray());

        IUCKeyValue[] values;
        IUCResourceResult[] results;
        Assert.False(resources.GetResourceProperties(new[] { "Flow", "Count", "Purge" }, out values, out results));
        // Results keep one entry per requested ID even though two of the three reads fail.
        Assert.Equal(3, results.Length);
        // Only successful reads produce values, so this array is shorter than the results and
        // cannot be matched to them by index.
        Assert.Equal(new[] { "Count" }, values.Select(v => v.ID));

        // Unavailable items get no description, and the bulk listing below drops both Purge and
        // the whole unavailable Aux group.
        Assert.Null(resources.GetResourceDescription("Purge"));
        Assert.Equal(new[] { "Count" }, resources.GetResourceDescriptions(string.Empty).Select(one => one.ID));

        IUCKeyValueCollection output;
        // Count exists and is available but is no action, and the call answers Unavailable with no
        // output collection.
        Assert.Equal(EResourceResult.Unavailable, resources.ExecuteResourceAction("Count", null, out output).ResourceResult);
        Assert.Null(output);
    }

    [Fact]
    public void ASetIsRefusedForReadOnlyItemsWrongTypesAndFailedValidationAndLeavesTheValueAsItWas()
    {
        var count = new LimitedInt("Count", 5, 3, 1, 10);
        var page = new Group("Method", count, new Item(new IntV("Serial", 42)) { ReadOnly = true },
            new Item(new IntV("Purge", 1)) { Available = false });
        var resources = new UCResources(new DefaultValueConverter(), page);

        // Each refusal below has its own result: AccessDenied for read-only, InvalidValue for a
        // string sent to an int item, UnknownID, and Unavailable.
        Assert.Equal(EResourceResult.AccessDenied, resources.SetResourceProperty(new UCKeyValueInt("Serial", 1)).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new UCKeyValueString("Count", "7")).ResourceResult);
        Assert.Equal(EResourceResult.UnknownID, resources.SetResourceProperty(new UCKeyValueInt("Flow", 1)).ResourceResult);
        Assert.Equal(EResourceResult.Unavailable, resources.SetResourceProperty(new UCKeyValueInt("Purge", 2)).ResourceResult);
        // 11 is above the maximum 10, so LimitedInt.Error returns its message, which comes back as
        // ResultString.
        IUCResourceResult refused = resources.SetResourceProperty(new UCKeyValueInt("Count", 11));
        Assert.Equal(EResourceResult.InvalidValue, refused.ResourceResult);
        Assert.Equal("Count must be 1..10", refused.ResultString);

        // None of the refused sets changed anything: Count keeps 5 and Serial keeps 42.
        Assert.Equal(5, ((IValueInt)count.GetValue()).GetValue());
        Assert.Equal(42, ((IValueInt)page.Child("Serial").GetValue()).GetValue());
    }

    [Fact]
    public void ResourcesMadeWithoutValidationWriteValuesTheMetadataWouldRefuseButStillKeepTypeAndAccessChecks()
    {
        var count = new LimitedInt("Count", 5, 3, 1, 10);
        var page = new Group("Method", count, new Item(new IntV("Serial", 42)) { ReadOnly = true });
        // CreateNoValidate skips only the metadata validation, not type conversion or access
        // checks.
        var resources = UCResources.CreateNoValidate(new DefaultValueConverter(), page);

        // 99 lies outside 1..10 and would be refused by the validated resources.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new UCKeyValueInt("Count", 99)).ResourceResult);
        Assert.Equal(99, ((IValueInt)count.GetValue()).GetValue());
        IUCResourceResult[] results;
        // Without rollback each value is tried on its own: 98 passes, the string fails conversion,
        // and the read-only Serial is denied.
        Assert.False(resources.SetResourceProperties(new IUCKeyValue[] { new UCKeyValueInt("Count", 98), new UCKeyValueString("Count", "x"), new UCKeyValueInt("Serial", 1) }, false, out results));
        Assert.Equal(new[] { EResourceResult.OK, EResourceResult.InvalidValue, EResourceResult.AccessDenied }, results.Select(r => r.ResourceResult).ToArray());
        Assert.Equal(98, ((IValueInt)count.GetValue()).GetValue());
    }

    [Fact]
    public void SettingSeveralValuesWithRollbackWritesNoneWhenOneFailsAndWithoutRollbackWritesThoseThatPassed()
    {
        var count = new LimitedInt("Count", 5, 3, 1, 10);
        var temp = new LimitedDouble("Temp", 80, 50, 0, 400);
        var page = new Group("Method", count, temp);
        var resources = new UCResources(new DefaultValueConverter(), page);
        // Count 8 is in range; Temp 999 is above the maximum 400, so this batch always has one
        // failure.
        var values = new IUCKeyValue[] { new UCKeyValueInt("Count", 8), new UCKeyValueDouble("Temp", 999) };
        IUCResourceResult[] results;

        // With rollback the passing Count still reports OK, yet nothing is written because Temp
        // failed.
        Assert.False(resources.SetResourceProperties(values, true, out results));
        Assert.Equal(new[] { EResourceResult.OK, EResourceResult.InvalidValue }, results.Select(r => r.ResourceResult).ToArray());
        Assert.Equal(5, ((IValueInt)count.GetValue()).GetValue());

        // Without rollback Count is written as 8 while Temp keeps 80; the call still returns false
        // because one value failed.
        Assert.False(resources.SetResourceProperties(values, false, out results));
        Assert.Equal(8, ((IValueInt)count.GetValue()).GetValue());
        Assert.Equal(80.0, ((IValueDouble)temp.GetValue()).GetValue());

        // A batch where every value passes returns true and writes even with rollback on.
        Assert.True(resources.SetResourceProperties(new IUCKeyValue[] { new UCKeyValueDouble("Temp", 120) }, true, out results));
        Assert.Equal(120.0, ((IValueDouble)temp.GetValue()).GetValue());
    }

    [Fact]
    public void ExternalIdsAreMappedToTheInternalItemExactlyOnceForReadsSetsAndDescriptions()
    {
        // External "Inj1..." is the injector on line 2, whose internal ID is "Inj2..." (and back).
        var line1 = new LimitedDouble("Inj1Temp", 100, 50, 0, 400) { Name = "Line 1 temperature" };
        var line2 = new LimitedDouble("Inj2Temp", 200, 50, 0, 400) { Name = "Line 2 temperature" };
        // The page holds both internal items; SwapLines decides which one an external ID reaches.
        var resources = new UCResources(new SwapLines(), new Group("Method", line1, line2));

        IUCKeyValue read;
        resources.GetResourceProperty("Inj1Temp", out read);
        // Reading external Inj1Temp returns internal Inj2Temp's 200; mapping twice would land back
        // on Inj1Temp and return 100.
        Assert.Equal(200.0, ((IUCKeyValueDouble)read).Value);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new UCKeyValueDouble("Inj1Temp", 150)).ResourceResult);
        Assert.Equal(150.0, ((IValueDouble)line2.GetValue()).GetValue());
        Assert.Equal(100.0, ((IValueDouble)line1.GetValue()).GetValue());

        IUCKeyIdentification one = resources.GetResourceDescription("Inj1Temp");
        // The description takes its name from the internal item but reports the external ID the
        // host asked for.
        Assert.Equal("Line 2 temperature", one.Name);
        Assert.Equal("Inj1Temp", one.ID);
        // The unknown Flow is left out, so the array holds only the one found description.
        IUCKeyIdentification[] some = resources.GetResourceDescriptions(new[] { "Inj1Temp", "Flow" });
        Assert.Equal(new[] { "Line 2 temperature" }, some.Select(d => d.Name));
        Assert.Equal(new[] { "Inj1Temp" }, some.Select(d => d.ID));
    }

    [Fact]
    public void AnItemWithADependentUnitIsReadSetAndDescribedInTheUnitItsRelatedSettingChooses()
    {
        // Stored in kPa as 250, default 100, range 0..500; with PressUnit "bar" every value the
        // host sees is divided by 100.
        var press = new Scaled("Press", 250, 100, 0, 500);
        var unit = new Item(new StrV("PressUnit", "bar"));
        var page = new Group("Method", unit, press);
        var resources = new UCResources(new DefaultValueConverter(), page);

        IUCKeyValue read;
        resources.GetResourceProperty("Press", out read);
        // 250 / 100 = 2.5, rounded to the 3 places used for bar.
        Assert.Equal(2.5, ((IUCKeyValueDouble)read).Value, 9);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(new UCKeyValueDouble("Press", 3)).ResourceResult);
        // A host value of 3 bar is turned back into 3 × 100 = 300 before it is stored.
        Assert.Equal(300.0, ((IValueDouble)press.GetValue()).GetValue(), 9);
        // 6 bar becomes 600 internally, above the 500 maximum, so validation on the converted
        // value refuses it.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(new UCKeyValueDouble("Press", 6)).ResourceResult);

        var described = resources.GetResourceDescription("Press");
        Assert.Equal("bar", ((IUCKeyIdentificationUnit)described).Unit);
        Assert.Equal(3, ((IUCKeyIdentificationFormattingDouble)described).DecimalPlaces);
        // 0.001 is one step at 3 decimal places; the item's own Step of 0.01 is not what is
        // reported here.
        Assert.Equal(0.001, ((IUCKeyIdentificationFormattingDouble)described).Increment, 12);
        // The limits are converted like values: 500 / 100 = 5 and 0 / 100 = 0; the default 100
        // becomes 1.0.
        Assert.Equal(5.0, ((IUCKeyIdentificationLimitDouble)described).MaxValue, 9);
        Assert.Equal(0.0, ((IUCKeyIdentificationLimitDouble)described).MinValue, 9);
        Assert.Equal(1.0, ((IUCKeyValueDouble)((IUCKeyIdentificationDefault)described).CreateDefaultValue()).Value, 9);

        // Changing the related setting must change later reads, so the unit and scaling are worked
        // out afresh on each call.
        unit.Update(new StrV("PressUnit", "kPa"));
        resources.GetResourceProperty("Press", out read);
        // In kPa there is no division, and 300 rounded to 1 place stays 300.
        Assert.Equal(300.0, ((IUCKeyValueDouble)read).Value, 9);
        Assert.Equal("kPa", ((IUCKeyIdentificationUnit)resources.GetResourceDescription("Press")).Unit);
    }

    [Fact]
    public void DependentLimitsWinAndItemsWithoutLimitOrFormatMetadataGetOpenRangesAndFineSteps()
    {
        // Split's own limits depend on the count of related values, and Plain and Ratio carry no
        // limit, unit or format metadata at all.
        var page = new Group("Method", new Item(new StrV("PressUnit", "bar")), new ScaledWithOwnLimits("Split", 20, 10, 0, 500),
            new Item(new IntV("Plain", 1)), new Item(new DblV("Ratio", 0.5)));
        var resources = new UCResources(new DefaultValueConverter(), page);

        var split = (IUCKeyIdentificationLimitDouble)resources.GetResourceDescription("Split");
        // One related value (PressUnit) gives 1 × -7 and 1 × 7; these win over the converted
        // static range of 0..5.
        Assert.Equal(-7.0, split.MinValue);
        Assert.Equal(7.0, split.MaxValue);

        var plain = resources.GetResourceDescription("Plain");
        // With no limit metadata an int item is described with the full int range, a step of 1 and
        // an empty unit.
        Assert.Equal(int.MinValue, ((IUCKeyIdentificationLimitInt)plain).MinValue);
        Assert.Equal(int.MaxValue, ((IUCKeyIdentificationLimitInt)plain).MaxValue);
        Assert.Equal(1, ((IUCKeyIdentificationFormattingInt)plain).Increment);
        Assert.Equal(string.Empty, ((IUCKeyIdentificationUnit)plain).Unit);

        var ratio = resources.GetResourceDescription("Ratio");
        Assert.Equal(double.MinValue, ((IUCKeyIdentificationLimitDouble)ratio).MinValue);
        Assert.Equal(double.MaxValue, ((IUCKeyIdentificationLimitDouble)ratio).MaxValue);
        // A double item without metadata reports 10 decimal places and a step of 1e-10.
        Assert.Equal(10, ((IUCKeyIdentificationFormattingDouble)ratio).DecimalPlaces);
        Assert.Equal(1e-10, ((IUCKeyIdentificationFormattingDouble)ratio).Increment, 15);
    }

    [Fact]
    public void DescriptionsOfACategoryCoverOnlyItsItemsAndAnUnknownCategoryCoversTheWholePage()
    {
        var page = new CategoryGroup("Method",
            new Group("Oven", new Item(new DblV("OvenTemp", 40)), new Item(new IntV("EquilTime", 3))),
            new Group("Inlet", new Item(new DblV("InletTemp", 250))));
        var resources = new UCResources(new DefaultValueConverter(), page);

        // A known category lists only the members of that sub-group, in their order.
        Assert.Equal(new[] { "OvenTemp", "EquilTime" }, resources.GetResourceDescriptions("Oven").Select(d => d.ID));
        // No sub-group is called Detector, so the listing falls back to the whole page.
        Assert.Equal(new[] { "OvenTemp", "EquilTime", "InletTemp" }, resources.GetResourceDescriptions("Detector").Select(d => d.ID));
    }

    [Fact]
    public void AGroupIsReadAsANestedKeyValueAndSetBackByMemberIdIgnoringMembersTheModelLacks()
    {
        var oven = new Group("Oven", new Item(new DblV("OvenTemp", 40)), new Item(new IntV("EquilTime", 3)));
        var resources = new UCResources(new DefaultValueConverter(), new Group("Method", oven));

        IUCKeyValue read;
        // A group is read as one collection key value whose entries follow the members' order.
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty("Oven", out read).ResourceResult);
        var group = (IUCKeyValueCollection)read;
        Assert.Equal(new[] { "OvenTemp", "EquilTime" }, group.Entries.Select(e => e.ID));

        // The entries are reordered and include an ID the group does not have.
        group.Entries = new IUCKeyValue[] { new UCKeyValueInt("EquilTime", 9), new UCKeyValueInt("Bogus", 1), new UCKeyValueDouble("OvenTemp", 60) };
        // Group.Update below looks up each member with First, which throws on an unknown ID, so
        // this OK result shows the Bogus entry was dropped before the model was updated.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(group).ResourceResult);
        Assert.Equal(60.0, ((IValueDouble)oven.Child("OvenTemp").GetValue()).GetValue());
        Assert.Equal(9, ((IValueInt)oven.Child("EquilTime").GetValue()).GetValue());
    }

    [Fact]
    public void AListKeyValueMakesNewEntriesOnlyFromItsElementTemplateAndIgnoresRemoveIndexesOutOfRange()
    {
        var converter = new DefaultValueConverter();
        // The list's template is Rate = 0 and it starts with entries 10 and 20.
        var list = (IUCKeyValueCollection)converter.ToRCKeyValue(new ListV("Ramps", new IntV("Rate", 0), new IntV("Rate", 10), new IntV("Rate", 20)));

        // A new entry comes from the template, so it is 0, and it is appended at the end.
        IUCKeyValue added = list.AddNewEntry("Rate");
        Assert.Equal(0, ((IUCKeyValueInt)added).Value);
        // Hold is not the template's ID, so nothing is made and the count stays 3.
        Assert.Null(list.InsertNewEntry(0, "Hold"));
        Assert.Equal(3, list.Entries.Length);
        // Index 7 is past the end of the three entries and the call changes nothing.
        list.RemoveAt(7);
        Assert.Equal(new[] { 10, 20, 0 }, list.Entries.Select(e => ((IUCKeyValueInt)e).Value));

        // Converting back needs a list value only for its template; the entries come from the key
        // value.
        var back = (IValueCollection)converter.ToValue(new ListV("Ramps", new IntV("Rate", 0)), list);
        Assert.Equal(new[] { 10, 20, 0 }, back.Select(v => ((IValueInt)v).GetValue()));
        // RemoveID removes every entry with that ID, which here is all of them.
        list.RemoveID("Rate");
        Assert.Empty(list.Entries);
        // A string key value cannot become an int value, so the conversion yields null.
        Assert.Null(converter.ToValue(new IntV("Rate", 0), new UCKeyValueString("Rate", "1")));
    }

    [Fact]
    public void AGroupIdentificationListsItsSupportedMembersAndAListIdentificationItsElementTemplate()
    {
        var page = new Group("Method",
            new Group("Oven", new Item(new DblV("OvenTemp", 40)), new Item(new OddV("Blob"))),
            new ListItem("Ramps", new Item(new IntV("Rate", 0))));
        var resources = new UCResources(new DefaultValueConverter(), page);

        var oven = (IUCKeyIdentificationCollection)resources.GetResourceDescription("Oven");
        // Blob's value kind has no mapping, so the group's identification lists only OvenTemp and
        // Blob gets no description.
        Assert.Equal(new[] { "OvenTemp" }, oven.Entries.Select(e => e.ID));
        Assert.Null(resources.GetResourceDescription("Blob"));

        var ramps = (IUCKeyIdentificationCollection)resources.GetResourceDescription("Ramps");
        // A list's identification has a single entry, the element template, described with its own
        // type.
        Assert.Equal(new[] { "Rate" }, ramps.Entries.Select(e => e.ID));
        Assert.IsAssignableFrom<IUCKeyIdentificationInt>(ramps.Entries[0]);
        // The list's default is the item's empty ListV, so the default key value has no entries.
        Assert.Empty(((IUCKeyValueCollection)((IUCKeyIdentificationDefault)ramps).CreateDefaultValue()).Entries);
    }

    // ---- a small metadata model (139's interfaces) for the resources to work on ----

    abstract class Val : IValue
    {
        /// <summary>
        /// Shared ID for every simple value; ID comparisons in the model go through GetID.
        /// </summary>
        protected readonly string Id;
        protected Val(string id) { Id = id; }
        public abstract object Raw { get; }
        public string GetID() { return Id; }
        /// <summary>
        /// Two values are the same only when both are Val instances with equal IDs and Equals on
        /// their raw values.
        /// </summary>
        public bool AreSame(IValueAbstruct other) { var v = other as Val; return v != null && v.Id == Id && Equals(v.Raw, Raw); }
        public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue)
        {
            // Accepts the given value as the changed one only when it has the same runtime type
            // and ID, and returns that very instance; otherwise newValue is null and the result
            // false.
            newValue = value != null && value.GetType() == GetType() && value.GetID() == Id ? value : null;
            return newValue != null;
        }
        /// <summary>
        /// Formats the raw value with the invariant culture, so the display string does not depend
        /// on the machine's locale.
        /// </summary>
        public string GetDisplayString() { return Convert.ToString(Raw, CultureInfo.InvariantCulture); }
    }

    sealed class BoolV : Val, IValueBool
    {
        private readonly bool _v;
        public BoolV(string id, bool v) : base(id) { _v = v; }
        public override object Raw { get { return _v; } }
        public bool GetValue() { return _v; }
        /// <summary>
        /// Values are immutable: a change gives a new instance with the same ID.
        /// </summary>
        public IValueBool CreateChanged(bool value) { return new BoolV(Id, value); }
    }

    sealed class IntV : Val, IValueInt
    {
        private readonly int _v;
        public IntV(string id, int v) : base(id) { _v = v; }
        public override object Raw { get { return _v; } }
        public int GetValue() { return _v; }
        public IValueInt CreateChanged(int value) { return new IntV(Id, value); }
    }

    sealed class DblV : Val, IValueDouble
    {
        private readonly double _v;
        public DblV(string id, double v) : base(id) { _v = v; }
        public override object Raw { get { return _v; } }
        public double GetValue() { return _v; }
        public IValueDouble CreateChanged(double value) { return new DblV(Id, value); }
    }

    sealed class StrV : Val, IValueString
    {
        private readonly string _v;
        public StrV(string id, string v) : base(id) { _v = v; }
        public override object Raw { get { return _v; } }
        public string GetValue() { return _v; }
        public IValueString CreateChanged(string value) { return new StrV(Id, value); }
    }

    // A value of a kind the converters do not map.
    sealed class OddV : Val
    {
        public OddV(string id) : base(id) { }
        /// <summary>
        /// Raw is null and no typed value interface is implemented, which leaves the converters
        /// nothing to map.
        /// </summary>
        public override object Raw { get { return null; } }
    }

    sealed class RecV : IValueStruct
    {
        private readonly string _id;
        private readonly IValueAbstruct[] _members;
        public RecV(string id, IValueAbstruct[] members) { _id = id; _members = members; }
        public string GetID() { return _id; }
        /// <summary>
        /// Struct and list values count as the same only when they are the same object.
        /// </summary>
        public bool AreSame(IValueAbstruct other) { return ReferenceEquals(this, other); }
        public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue) { newValue = value as RecV; return newValue != null; }
        /// <summary>
        /// Returns the first member with the ID, or null when none has it.
        /// </summary>
        public IValueAbstruct GetMember(string id) { return _members.FirstOrDefault(m => m.GetID() == id); }
        /// <summary>
        /// The given members replace the old ones wholesale; the ID stays.
        /// </summary>
        public IValueStruct CreateChanged(params IValueAbstruct[] newMember) { return new RecV(_id, newMember); }
        public IEnumerator<IValueAbstruct> GetEnumerator() { return ((IEnumerable<IValueAbstruct>)_members).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    sealed class ListV : IValueCollection
    {
        private readonly string _id;
        private readonly IValueAbstruct _template;
        private readonly List<IValueAbstruct> _entries;
        /// <summary>
        /// The template is kept apart from the entries; the params array is copied into a list.
        /// </summary>
        public ListV(string id, IValueAbstruct template, params IValueAbstruct[] entries) { _id = id; _template = template; _entries = entries.ToList(); }
        public string GetID() { return _id; }
        public bool AreSame(IValueAbstruct other) { return ReferenceEquals(this, other); }
        public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue) { newValue = value as ListV; return newValue != null; }
        /// <summary>
        /// The new list keeps this list's ID and template and takes a copy of the given entries.
        /// </summary>
        public IValueCollection CreateChanged(List<IValueAbstruct> valueCollection) { return new ListV(_id, _template, valueCollection.ToArray()); }
        public IValueAbstruct GetDefaultElement() { return _template; }
        public IEnumerator<IValueAbstruct> GetEnumerator() { return _entries.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    sealed class Check : IValidationResult
    {
        private readonly string _error;
        public Check(string error) { _error = error; }
        /// <summary>
        /// A null error means validation passed; the message is then empty rather than null.
        /// </summary>
        public bool GetResult() { return _error == null; }
        public string GetMessage() { return _error ?? string.Empty; }
    }

    sealed class Named : INamedString
    {
        private readonly string _value, _display;
        public Named(string value, string display) { _value = value; _display = display; }
        public string GetValue() { return _value; }
        public string GetDisplayValue() { return _display; }
    }

    class Item : IIDData
    {
        /// <summary>
        /// Current value; the default below also fixes the item's ID and the value type Update
        /// accepts.
        /// </summary>
        protected IValueAbstruct Value;
        private readonly IValueAbstruct _default;
        public bool Available = true;
        public bool ReadOnly;
        public string Name;

        /// <summary>
        /// Without a separate default the starting value doubles as the default, as with Choice and
        /// plain items.
        /// </summary>
        public Item(IValueAbstruct value, IValueAbstruct defaultValue = null) { Value = value; _default = defaultValue ?? value; }
        public string GetID() { return _default.GetID(); }
        /// <summary>
        /// Falls back to the ID when no Name is set.
        /// </summary>
        public string GetDisplayName() { return Name ?? GetID(); }
        public virtual IValueAbstruct GetDefault() { return _default; }
        public bool IsAvailable() { return Available; }
        public bool IsReadonly() { return ReadOnly; }
        /// <summary>
        /// Every validation goes through Error; the base version returns null, so plain items
        /// accept any value.
        /// </summary>
        public IValidationResult Validate(IValueAbstruct value) { return new Check(Error(value)); }
        public IValidationResult Validate() { return Validate(GetValue()); }
        public string GetRangeInformation() { return string.Empty; }
        protected virtual string Error(IValueAbstruct value) { return null; }
        public virtual IValueAbstruct GetValue() { return Value; }
        public virtual EUpdateResult Update(IValueAbstruct value)
        {
            // A value for another ID is refused first; then a value of another runtime type, such
            // as a string value for an int item, gives InvalidType.
            if (value.GetID() != GetID()) return EUpdateResult.InvalidID;
            if (value.GetType() != _default.GetType()) return EUpdateResult.InvalidType;
            Value = value;
            return EUpdateResult.Success;
        }
        public IIDData CreateChanged(IValueAbstruct value) { throw new NotSupportedException(); }
    }

    sealed class LimitedInt : Item, IMetaDataMinMaxInt, IMetaDataUnit, IMetaDataIncrementInt
    {
        private readonly int _min, _max;
        public string Unit = string.Empty;
        public int Step = 1;
        /// <summary>
        /// The value and the default are built as separate IntV instances sharing the ID.
        /// </summary>
        public LimitedInt(string id, int value, int def, int min, int max) : base(new IntV(id, value), new IntV(id, def)) { _min = min; _max = max; }
        public int GetMax() { return _max; }
        public int GetMin() { return _min; }
        public string GetUnitString() { return Unit; }
        public int GetIncrement() { return Step; }
        protected override string Error(IValueAbstruct value)
        {
            int v = ((IValueInt)value).GetValue();
            // For example 11 with range 1..10 gives "Count must be 1..10"; in-range values give
            // null.
            return v < _min || _max < v ? GetID() + " must be " + _min + ".." + _max : null;
        }
    }

    class LimitedDouble : Item, IMetaDataMinMaxDouble, IMetaDataUnit, IMetaDataIncrementDouble, IMetaDataDecimalPlaces
    {
        private readonly double _min, _max;
        public string Unit = string.Empty;
        /// <summary>
        /// Defaults of 2 places and a 0.01 step apply unless a test sets Places or Step.
        /// </summary>
        public int Places = 2;
        public double Step = 0.01;
        public LimitedDouble(string id, double value, double def, double min, double max) : base(new DblV(id, value), new DblV(id, def)) { _min = min; _max = max; }
        public double GetMax() { return _max; }
        public double GetMin() { return _min; }
        public string GetUnitString() { return Unit; }
        public double GetIncrement() { return Step; }
        public int GetDecimalPlaces() { return Places; }
        /// <summary>
        /// Rounds to this item's Places and returns a new value with the same ID.
        /// </summary>
        public IValueAbstruct CreateRounded(IValueAbstruct srcValue) { var d = (IValueDouble)srcValue; return d.CreateChanged(Math.Round(d.GetValue(), Places)); }
        protected override string Error(IValueAbstruct value)
        {
            double v = ((IValueDouble)value).GetValue();
            // The message names only the ID, for example "Temp out of range".
            return v < _min || _max < v ? GetID() + " out of range" : null;
        }
    }

    sealed class Choice : Item, IMetaDataPossibleString
    {
        private readonly Named[] _choices;
        public Choice(string id, string value, params Named[] choices) : base(new StrV(id, value)) { _choices = choices; }
        public INamedString[] GetNamedValues() { return _choices; }
        /// <summary>
        /// Both lookups go through the named choices: by stored value here, by display text in
        /// GetInternalValue.
        /// </summary>
        public string GetDisplayValue(IValue value) { return _choices.First(c => c.GetValue() == ((IValueString)value).GetValue()).GetDisplayValue(); }
        public IValue GetInternalValue(string displayValue) { return new StrV(GetID(), _choices.First(c => c.GetDisplayValue() == displayValue).GetValue()); }
    }

    // A pressure kept in kPa and shown in the unit named by the PressUnit setting ("bar": 1/100, 3 places).
    class Scaled : LimitedDouble, IMetaDataDependentUnitDouble
    {
        public Scaled(string id, double value, double def, double min, double max) : base(id, value, def, min, max) { }
        /// <summary>
        /// The item counts as in bar when any related string value is "bar"; every other case means
        /// kPa.
        /// </summary>
        private static bool InBar(List<IValueAbstruct> related) { return related.OfType<IValueString>().Any(v => v.GetValue() == "bar"); }
        public List<string> GetRelatedIDs() { return new List<string> { "PressUnit" }; }
        public string GetUnit(List<IValueAbstruct> related) { return InBar(related) ? "bar" : "kPa"; }
        public string GetRangeInformation(List<IValueAbstruct> related) { return string.Empty; }
        /// <summary>
        /// Bar is shown with 3 places and kPa with 1.
        /// </summary>
        public int GetDecimalPlaces(List<IValueAbstruct> related) { return InBar(related) ? 3 : 1; }
        public IValueDouble GetDisplayValueNoRounded(List<IValueAbstruct> related, IValueDouble internalValue)
        {
            // 250 kPa becomes 2.5 in bar and stays 250 in kPa.
            return internalValue.CreateChanged(InBar(related) ? internalValue.GetValue() / 100 : internalValue.GetValue());
        }
        public IValueDouble GetDisplayValue(List<IValueAbstruct> related, IValueDouble internalValue)
        {
            // Divides first, then rounds to the unit's places; the unrounded result comes from the
            // method above.
            return internalValue.CreateChanged(Math.Round(GetDisplayValueNoRounded(related, internalValue).GetValue(), GetDecimalPlaces(related)));
        }
        public IValueDouble GetInternalValue(List<IValueAbstruct> related, IValueDouble displayValue)
        {
            // The reverse of the display conversion: 3 bar becomes 300.
            return displayValue.CreateChanged(InBar(related) ? displayValue.GetValue() * 100 : displayValue.GetValue());
        }
        /// <summary>
        /// Converts the host's value back to kPa and checks it against the stored 0..500 range, so
        /// 6 bar (600) fails.
        /// </summary>
        public IValidationResult ValidateByConvertedValue(List<IValueAbstruct> related, IValueAbstruct convertedValue) { return Validate(GetInternalValue(related, (IValueDouble)convertedValue)); }
    }

    sealed class ScaledWithOwnLimits : Scaled, IMetaDataDependentMinMaxDouble
    {
        public ScaledWithOwnLimits(string id, double value, double def, double min, double max) : base(id, value, def, min, max) { }
        /// <summary>
        /// The limits depend only on how many related values there are: one gives -7..7.
        /// </summary>
        public double GetMax(List<IValueAbstruct> related) { return related.Count * 7.0; }
        public double GetMin(List<IValueAbstruct> related) { return related.Count * -7.0; }
    }

    class Group : Item, IIDDataStruct
    {
        private readonly List<IIDData> _members;
        /// <summary>
        /// The base item is given an empty struct value only for its ID and type; GetValue and
        /// GetDefault are rebuilt from the members.
        /// </summary>
        public Group(string id, params IIDData[] members) : base(new RecV(id, new IValueAbstruct[0])) { _members = members.ToList(); }
        public IIDData Child(string id) { return _members.First(m => m.GetID() == id); }
        /// <summary>
        /// Builds a fresh struct from the members' current values on every call.
        /// </summary>
        public override IValueAbstruct GetValue() { return new RecV(GetID(), _members.Select(m => m.GetValue()).ToArray()); }
        public override IValueAbstruct GetDefault() { return new RecV(GetID(), _members.Select(m => m.GetDefault()).ToArray()); }
        /// <summary>
        /// A non-struct value gives InvalidType; otherwise each member is sent to the child with
        /// the same ID, and the child's own result is not passed on.
        /// </summary>
        public override EUpdateResult Update(IValueAbstruct value)
        {
            var rec = value as IValueStruct;
            if (rec == null) return EUpdateResult.InvalidType;
            foreach (IValueAbstruct member in rec)
                _members.First(m => m.GetID() == member.GetID()).Update(member);
            return EUpdateResult.Success;
        }
        public List<IIDMetaData> GetAllMemberMetaData() { return _members.Cast<IIDMetaData>().ToList(); }
        public IEnumerator<IIDData> GetEnumerator() { return _members.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public void UpdateByXML(string xmlValue) { throw new NotSupportedException(); }
        public IIDDataStruct CreateChangedByXML(string xmlValue) { throw new NotSupportedException(); }
        public string GetXmlValue() { throw new NotSupportedException(); }
        public string GetDefaultXmlValue() { throw new NotSupportedException(); }
        public List<KeyValuePair<string, IIDData>> GetDataListWithPropertyName() { return _members.Select(m => new KeyValuePair<string, IIDData>(m.GetID(), m)).ToList(); }
    }

    // Categories are the page's sub-groups, found by ID.
    sealed class CategoryGroup : Group, IIDDataStructCategory
    {
        public CategoryGroup(string id, params IIDData[] members) : base(id, members) { }
        /// <summary>
        /// Searches only direct sub-groups by ID and returns null when none matches.
        /// </summary>
        public IIDDataStruct Find(string category) { return this.OfType<IIDDataStruct>().FirstOrDefault(g => g.GetID() == category); }
    }

    // An empty list of entries made from one element template.
    sealed class ListItem : Item, IIDDataCollection
    {
        private readonly Item _entry;
        /// <summary>
        /// The base value is a list with the entry's default as template and no entries, which
        /// makes the default value an empty list.
        /// </summary>
        public ListItem(string id, Item entry) : base(new ListV(id, entry.GetDefault())) { _entry = entry; }
        public IIDMetaData GetEntryMetaData() { return _entry; }
        public void Add(IIDData oneEntry) { throw new NotSupportedException(); }
        public void RemoveAll(Predicate<IIDData> match) { throw new NotSupportedException(); }
        public void Clear() { throw new NotSupportedException(); }
        /// <summary>
        /// The list never holds entries in this model, and its change methods throw.
        /// </summary>
        public IEnumerator<IIDData> GetEnumerator() { return Enumerable.Empty<IIDData>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    // Like the GC2030 line mapping: the injector named "Inj1" outside sits on line 2 inside, and "Inj2" on line 1.
    sealed class SwapLines : IValueIDConverter
    {
        private readonly DefaultValueConverter _values = new DefaultValueConverter();
        /// <summary>
        /// The swap is its own inverse, so applying it twice gives back the original ID; each
        /// direction must map exactly once.
        /// </summary>
        private static string Swap(string id)
        {
            if (id.StartsWith("Inj1")) return "Inj2" + id.Substring(4);
            if (id.StartsWith("Inj2")) return "Inj1" + id.Substring(4);
            return id;
        }
        public string ToInternal(string externalID) { return Swap(externalID); }
        public string ToExternal(string internalID) { return Swap(internalID); }
        public IUCKeyValue ToRCKeyValue(IValueAbstruct srcValue)
        {
            // The default converter builds the key value with the internal ID, which is then
            // renamed to the external one.
            IUCKeyValue value = _values.ToRCKeyValue(srcValue);
            if (value != null) value.ID = ToExternal(value.ID);
            return value;
        }
        /// <summary>
        /// Conversion back needs no renaming, as the default value passed in already belongs to the
        /// internal item.
        /// </summary>
        public IValueAbstruct ToValue(IValueAbstruct defaultValue, IUCKeyValue srcKeyValue) { return _values.ToValue(defaultValue, srcKeyValue); }
    }
}
