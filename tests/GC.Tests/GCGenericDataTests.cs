/*
 * Exercises the generic parameter-data library through xunit facts. Small module classes built on
 * StructDataBase join IntData, DoubleData, BoolData, switched and enum items. The tests set them
 * from struct values, validate them member by member, round-trip them through XML and copy them. A
 * second group pins the single rules those jobs rest on: range, step and decimal checks, allowed
 * and possible value lists, conditions read by ID, collection checks, struct value matching and
 * value providers. Tests that compare formatted numbers or resource texts call Invariant first, so
 * decimal points and texts come out fixed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Xml.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCGenericData.StructAccessor;
using Calvetix.GCKeyValueMetaData;
using Xunit;

public class GCGenericDataTests
{
    /// <summary>
    /// Ballistic is left out of the Ramp item's listed members, so tests use it as a real ERamp
    /// member that must still be refused.
    /// </summary>
    public enum ERamp { Slow, Fast, Ballistic }

    // Display texts as a module's resource provider gives them: "<member> ramp".
    public class RampNames : IEnumResourceProvider
    {
        /// <summary>
        /// Ignores enumName and appends " ramp" to the member name, e.g. Fast gives "Fast ramp";
        /// the enum tests compare display lists and range texts against these strings.
        /// </summary>
        public string Get(string enumName, string enumValue)
        {
            return enumValue + " ramp";
        }
    }

    // A module's oven parameters, joined as the method classes join them: properties of data
    // classes on a StructDataBase of itself. Note is no data item and is not a member.
    public class OvenMethod : StructDataBase<OvenMethod>
    {
        /// <summary>
        /// The private setters leave assignment to the constructor; the struct accessor finds these
        /// data properties by reflection, and each property name equals its item's ID.
        /// </summary>
        public IntData HoldTime { get; private set; }
        public DoubleData OvenTemp { get; private set; }
        public BoolData UseCooling { get; private set; }
        public OnOffDoubleData CoolingTemp { get; private set; }
        public EnumDataSimple<ERamp> Ramp { get; private set; }
        public string Note { get; set; }

        /// <summary>
        /// The struct's own ID is "Oven", which is why an IntValue with ID "Oven" is answered with
        /// InvalidType rather than InvalidID.
        /// </summary>
        public OvenMethod()
            : base("Oven", "Oven", true, false)
        {
            // Arguments are ID, display name, default 5, unit, min 0, max 100, step 1 and two
            // flags; the default 5 is what the copy test reads back from the untouched original.
            HoldTime = new IntData("HoldTime", "Hold time", 5, "min", 0, 100, 1, true, false);
            // Range 0 to 400 in steps of 0.5 with default 50, so 450 fails validation and the
            // default XML holds "50".
            OvenTemp = new DoubleData("OvenTemp", "Oven temperature", 50, "C", 0, 400, 0.5, true, false);
            // The last two arguments are the display texts for true and false, matched exactly in
            // both directions (so "on" maps to nothing).
            UseCooling = new BoolData("UseCooling", "Cooling", false, true, false, "On", "Off");
            // Range -50 to 50, checked only while UseCooling is true; with the default false a
            // value of -99 passes, and GetRelatedIDs names just UseCooling.
            CoolingTemp = new OnOffDoubleData("CoolingTemp", "Cooling temperature", 10, "C", -50, 50, 1, true, false,
                new BoolOnOffCondition("UseCooling", true));
            // Default Slow, with only Slow and Fast listed, so Ballistic fails although it is an
            // ERamp member; display texts come from RampNames.
            Ramp = new EnumDataSimple<ERamp>("Ramp", "Ramp", ERamp.Slow, new List<ERamp> { ERamp.Slow, ERamp.Fast },
                new RampNames(), true, false);
        }
    }

    // One line of a time program table.
    public class ProgramRow : StructDataBase<ProgramRow>
    {
        public DoubleData Time { get; private set; }
        /// <summary>
        /// Max 400, so the row built with 999 is the one cell the table test expects to fail.
        /// </summary>
        public IntData Temp { get; private set; }

        public ProgramRow()
            : base("Row", "Row", true, false)
        {
            Time = new DoubleData("Time", "Time", 0, "min", 0, 100, 0.1, true, false);
            Temp = new IntData("Temp", "Temperature", 50, "C", 0, 400, 1, true, false);
        }
    }

    // A struct whose only constructor takes an argument, so it cannot be cloned without one.
    public class PortSettings : StructDataBase<PortSettings>
    {
        public IntData Port { get; private set; }

        /// <summary>
        /// The port argument becomes the item's default value, so a clone must supply it;
        /// CreateChangedWithParams passes it on.
        /// </summary>
        public PortSettings(int port)
            : base("Ports", "Ports", true, false)
        {
            // Range 1 to 4, so the value 3 set through the clone lies inside it.
            Port = new IntData("Port", "Port", port, string.Empty, 1, 4, 1, true, false);
        }
    }

    /// <summary>
    /// Adds nothing, so it differs from OvenMethod only in its runtime type;
    /// StructDataAccessor&lt;OvenMethod&gt; finds no data on it and refuses updates with
    /// InvalidType.
    /// </summary>
    public class DerivedOven : OvenMethod
    {
    }

    // Counts how often the collection-level check is asked and fails while fewer than two rows.
    private class AtLeastTwoRows : ICollectionDataValidator
    {
        /// <summary>
        /// Counts calls so the collection test can prove the check is skipped while any row fails.
        /// </summary>
        public int Calls;

        public IValidationResult Validate(IValueCollection value)
        {
            Calls++;
            // Passes for two or more rows; one row gives false with "two rows needed", which then
            // becomes the collection's message.
            return new ValidationResult(value.Count() >= 2, "two rows needed");
        }
    }

    // A value provider that owns some IDs and reports what an update changes.
    private class Provider : IValueProvider
    {
        /// <summary>
        /// IDs this provider owns; GetAllRelatedIDList hands out a copy each call.
        /// </summary>
        private readonly List<string> _ids;
        /// <summary>
        /// IDs Update reports as changed, whatever value it is given.
        /// </summary>
        private readonly List<string> _changes;
        /// <summary>
        /// Added by CreateUpdated, e.g. 1 turns an input of 1 into 2.
        /// </summary>
        private readonly double _add;
        /// <summary>
        /// Records the ID of every value passed to Update, so a test can show a provider was never
        /// asked.
        /// </summary>
        public readonly List<string> Seen = new List<string>();

        public Provider(double add, string[] ids, params string[] changes)
        {
            _add = add;
            _ids = ids.ToList();
            _changes = changes.ToList();
        }

        public List<string> GetAllRelatedIDList() { return _ids.ToList(); }

        public List<string> Update(IValueAbstruct value)
        {
            Seen.Add(value.GetID());
            return _changes.ToList();
        }

        public IValueAbstruct CreateUpdated(IValueAbstruct refValue)
        {
            // The cast throws InvalidCastException for non-double values; tests pass only
            // DoubleValue.
            var d = (IValueDouble)refValue;
            return d.CreateChanged(d.GetValue() + _add);
        }

        /// <summary>
        /// Returns itself, since the provider keeps no state tied to the source data.
        /// </summary>
        public IValueProvider CreateChanged(IIDData srcData) { return this; }
    }

    private static void Invariant()
    {
        // Both cultures are set so number formatting and resource lookups use invariant rules,
        // e.g. "0.0" rather than "0,0".
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
    }

    private static IValueStruct Row(double time, int temp)
    {
        // Starts from a fresh row's default value and replaces members by ID, e.g. Row(3, 999)
        // gives Time 3 and Temp 999.
        return ((IValueStruct)new ProgramRow().GetValue()).CreateChanged(new DoubleValue("Time", time), new IntValue("Temp", temp));
    }

    private static Dictionary<string, bool> ByMember(IValidationResult result)
    {
        // The cast holds only for results of struct or collection validation, and ToDictionary
        // throws if two member results share an ID, as cells of several table rows would.
        return ((IValidationResultCollection)result).GetMemberResults().ToDictionary(one => one.ID, one => one.GetResult());
    }

    // ---- jobs ----

    [Fact]
    public void AModulesParametersAreSetFromAStructValueReadBackAndCheckedMemberByMember()
    {
        var oven = new OvenMethod();
        // CreateChanged replaces the named members of a copy of the struct value; the oven itself
        // is not changed by it.
        var changed = ((IValueStruct)oven.GetValue()).CreateChanged(new DoubleValue("OvenTemp", 450), new IntValue("HoldTime", 20));

        // 450 exceeds OvenTemp's max of 400, so the whole result is false while the other members
        // pass.
        IValidationResult result = oven.Validate(changed);
        Dictionary<string, bool> members = ByMember(result);

        Assert.False(result.GetResult());
        Assert.False(members["OvenTemp"]);
        Assert.True(members["HoldTime"] && members["UseCooling"] && members["CoolingTemp"] && members["Ramp"]);
        // Five members: Note is a plain string and yields no result.
        Assert.Equal(5, members.Count);
        // Update stores 450 even though Validate refused it, so callers must validate before
        // updating.
        Assert.Equal(EUpdateResult.Success, oven.Update(changed));
        Assert.Equal(450.0, oven.OvenTemp.GetDoubleValue());
        // The struct's value is rebuilt from its members, so HoldTime reads 20 through it as well.
        Assert.Equal(20, ((IValueInt)((IValueStruct)oven.GetValue()).GetMember("HoldTime")).GetValue());
    }

    [Fact]
    public void ADependentItemIsCheckedOnlyWhileTheValueItDependsOnSwitchesItOn()
    {
        var oven = new OvenMethod();
        // -99 lies below CoolingTemp's min of -50 but passes while UseCooling keeps its default
        // false.
        var coolingOff = ((IValueStruct)oven.GetValue()).CreateChanged(new DoubleValue("CoolingTemp", -99));
        var coolingOn = coolingOff.CreateChanged(new BoolValue("UseCooling", true));

        Assert.True(oven.Validate(coolingOff).GetResult());
        // Switching UseCooling on in the same struct value makes the condition hold, so the
        // out-of-range CoolingTemp now fails.
        Assert.False(oven.Validate(coolingOn).GetResult());
        Assert.False(ByMember(oven.Validate(coolingOn))["CoolingTemp"]);
        Assert.Equal(new List<string> { "UseCooling" }, oven.CoolingTemp.GetRelatedIDs());
    }

    [Fact]
    public void SavedParametersAreReadBackFromTheirXml()
    {
        var oven = new OvenMethod();
        oven.Update(new DoubleValue("OvenTemp", 120.5));
        // An enum item takes its new value as a StringValue holding the member name.
        oven.Update(new StringValue("Ramp", "Fast"));
        oven.Update(new BoolValue("UseCooling", true));

        var loaded = new OvenMethod();
        // A fresh instance reads the XML the first one wrote; values are matched to members by ID.
        loaded.UpdateByXML(oven.GetXmlValue());

        Assert.Equal(120.5, loaded.OvenTemp.GetDoubleValue());
        Assert.Equal(ERamp.Fast, loaded.Ramp.GetEnumValue());
        Assert.True(loaded.UseCooling.GetBoolValue());
        Assert.True(loaded.GetValue().AreSame(oven.GetValue()));
        // The default XML holds each member under an element named by its ID, with the constructor
        // default as text.
        Assert.Equal("50", XElement.Parse(oven.GetDefaultXmlValue()).Element("OvenTemp").Value);
    }

    [Fact]
    public void AChangedCopyOfAModuleCarriesItsValuesAndLeavesTheOriginalAsItWas()
    {
        var oven = new OvenMethod();
        oven.Update(new DoubleValue("OvenTemp", 200));

        // The copy is a new OvenMethod with its own data objects; earlier updates to the original
        // (OvenTemp 200) are carried over.
        var copy = (OvenMethod)oven.CreateChanged(new IntValue("HoldTime", 30));

        Assert.Equal(30, copy.HoldTime.GetIntValue());
        Assert.Equal(200.0, copy.OvenTemp.GetDoubleValue());
        Assert.Equal(5, oven.HoldTime.GetIntValue());
        Assert.NotSame(oven.HoldTime, copy.HoldTime);
    }

    [Fact]
    public void ATableIsFilledFromRowValuesAndAFailingCellIsReportedWithItsRow()
    {
        // The ProgramRow passed in is the template for every element of the table.
        var table = new CollectionData<ProgramRow>("Program", "Program", new ProgramRow(), true, false);
        // The default row value is the template each row of the collection value must match.
        var rows = new CollectionValue("Program", new ProgramRow().GetValue(),
            new List<IValueAbstruct> { Row(1, 100), Row(2, 150), Row(3, 999) });

        // Row 3 has Temp 999 above the max of 400, so exactly one member result fails.
        var bad = ((IValidationResultCollection)table.Validate(rows)).GetMemberResults().Single(one => !one.GetResult());

        // Row is zero-based, so the third row reports 2.
        Assert.Equal(2, bad.Row);
        Assert.Equal("Temp", bad.ID);
        // As with structs, Update accepts rows that Validate refused.
        Assert.Equal(EUpdateResult.Success, table.Update(rows));
        Assert.Equal(3, table.Count());
        Assert.Equal(150, table.GetElement(1).Temp.GetIntValue());
        Assert.True(table.GetValue().AreSame(rows));
    }

    [Fact]
    public void AnUpdateIsRoutedToTheMemberWithItsIdAndReportsWhyItWasRefused()
    {
        var oven = new OvenMethod();

        // An update is routed to the member whose ID matches the value's ID.
        Assert.Equal(EUpdateResult.Success, oven.Update(new IntValue("HoldTime", 7)));
        // No member has the ID "Pressure", so the update is refused with InvalidID.
        Assert.Equal(EUpdateResult.InvalidID, oven.Update(new IntValue("Pressure", 7)));
        // The ID matches but a string cannot go into an IntData, giving InvalidType.
        Assert.Equal(EUpdateResult.InvalidType, oven.Update(new StringValue("HoldTime", "8")));
        Assert.Equal(EUpdateResult.InvalidType, oven.Update(new IntValue("Oven", 1)));
        // The refused updates leave the last accepted value 7.
        Assert.Equal(7, oven.HoldTime.GetIntValue());
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void AnIntegerPassesFromMinToMaxInclusiveAndTheMessageNamesTheRange()
    {
        Invariant();
        var data = new IntData("Hold", "Hold", 5, "min", 0, 100, 1, true, false);

        // Both bounds are inclusive: 0 and 100 pass, -1 and 101 fail.
        Assert.True(data.Validate(new IntValue("Hold", 0)).GetResult());
        Assert.True(data.Validate(new IntValue("Hold", 100)).GetResult());
        Assert.False(data.Validate(new IntValue("Hold", -1)).GetResult());
        // The range message is the generic prefix followed by min, max and step.
        Assert.Equal("The value is not correct. 0 to 100 in steps of 1", data.Validate(new IntValue("Hold", 101)).GetMessage());
        // A double value is refused by an IntData on type, with its own message.
        Assert.Equal("The type of the value is not correct.", data.Validate(new DoubleValue("Hold", 1)).GetMessage());
    }

    [Fact]
    public void ALeafChecksTheIdBeforeTheTypeAndKeepsItsValueWhenRefused()
    {
        var data = new IntData("Hold", "Hold", 5, "min", 0, 100, 1, true, false);

        // The ID is checked before the type, so a wrong ID with a wrong type still gives
        // InvalidID.
        Assert.Equal(EUpdateResult.InvalidID, data.Update(new StringValue("Other", "x")));
        Assert.Equal(EUpdateResult.InvalidType, data.Update(new StringValue("Hold", "x")));
        // A refused update keeps the default 5.
        Assert.Equal(5, data.GetIntValue());
    }

    [Fact]
    public void ADoubleMustLieInRangeOnTheStepGridFromMinWithNoMoreDecimalsThanTheStep()
    {
        Invariant();
        var data = new DoubleData("Temp", "Temp", 50, "C", 0, 400, 0.5, true, false);

        // 10.5 is 21 steps of 0.5 from the min 0, so it lies on the grid.
        Assert.True(data.Validate(new DoubleValue("Temp", 10.5)).GetResult());
        // 10.25 is off the grid and has two decimals where the step allows one.
        Assert.False(data.Validate(new DoubleValue("Temp", 10.25)).GetResult());
        // 10.3 has one decimal but is not a multiple of 0.5 from min.
        Assert.False(data.Validate(new DoubleValue("Temp", 10.3)).GetResult());
        // 0.1 * 3 is 0.30000000000000004 in binary floating point, yet it passes the max 0.3 and
        // the 0.1 grid, so comparisons allow for float error.
        Assert.True(new DoubleData("Vol", "Vol", 0, "", 0, 0.3, 0.1, true, false).Validate(new DoubleValue("Vol", 0.1 * 3)).GetResult());
        // 400.5 is on the grid but over the max.
        Assert.False(data.Validate(new DoubleValue("Temp", 400.5)).GetResult());
        // Min and max are shown with the step's decimal places: 0.5 gives one, so 0 shows as
        // "0.0".
        Assert.Equal("0.0 to 400.0 in steps of 0.5", data.GetRangeInformation());
        Assert.Equal(1, data.GetDecimalPlaces());
        // 2.25 rounds up to 2.3 at the step's one decimal place.
        Assert.Equal(2.3, ((IValueDouble)data.CreateRounded(new DoubleValue("Temp", 2.25))).GetValue());
        // The last constructor argument is the initial value, shown here as "10.5".
        Assert.Equal("10.5", ((IValue)new DoubleData("Temp", "Temp", 50, "C", 0, 400, 0.5, true, false, 10.5).GetValue()).GetDisplayString());
    }

    [Fact]
    public void AnAllowedValuePassesOutsideTheContinuousRangeButNotWithMoreDecimalsThanTheStep()
    {
        Invariant();
        // The allowed values -1, 250 and 0.5 pass outside the 0 to 100 range, but only with no
        // more decimals than the step 1 gives.
        var data = new DoubleDataAllowed("Split", "Split", 10, "", 0, 100, 1, true, false, new List<double> { -1, 250, 0.5 });

        Assert.True(data.Validate(new DoubleValue("Split", -1)).GetResult());
        Assert.True(data.Validate(new DoubleValue("Split", 250)).GetResult());
        // 0.5 is listed but has a decimal where step 1 allows none, so it fails.
        Assert.False(data.Validate(new DoubleValue("Split", 0.5)).GetResult());
        Assert.False(data.Validate(new DoubleValue("Split", 101)).GetResult());
        // GetMin and GetMax take the allowed values in, giving -1 and 250.
        Assert.Equal(-1.0, data.GetMin());
        Assert.Equal(250.0, data.GetMax());
        // The allowed values follow the range text after ", or".
        Assert.Equal("0 to 100 in steps of 1, or -1, 250, 0.5", data.GetRangeInformation());
    }

    [Fact]
    public void TypedInputIsCheckedForStepAndDecimalsWhileAStoredValueIsCheckedForRangeOnly()
    {
        Invariant();
        var data = new DoubleDataAllowedInput("Flow", "Flow", 1, "mL/min", 0, 100, 0.1, true, false, new List<double> { -1 });

        // Validate checks a stored value for range only, so 50.05 passes despite having two
        // decimals where step 0.1 allows one.
        Assert.True(data.Validate(new DoubleValue("Flow", 50.05)).GetResult());
        // ValidateInputValue also checks step and decimals, so the same 50.05 fails.
        Assert.False(data.ValidateInputValue(new DoubleValue("Flow", 50.05)).GetResult());
        Assert.True(data.ValidateInputValue(new DoubleValue("Flow", -1)).GetResult());
        Assert.False(data.ValidateInputValue(new DoubleValue("Flow", 100.1)).GetResult());
        // 100.1 is over the max, so both checks refuse it.
        Assert.False(data.Validate(new DoubleValue("Flow", 100.1)).GetResult());
        Assert.Equal("The value is not correct. 0 to 100 in steps of 0.1, or -1",
            data.ValidateInputValue(new DoubleValue("Flow", 50.05)).GetMessage());
    }

    [Fact]
    public void AnInputWithoutMaximumNamesOnlyTheMinimumAndStep()
    {
        Invariant();
        // With no maximum, only min 0 and step 0.1 bound the input.
        var data = new DoubleDataInput("Time", "Time", 1, "min", 0, 0.1, true, false);

        Assert.Equal("0.0 or more, in steps of 0.1", data.GetDisplayRangeInformation());
        // Any size passes as long as it keeps the step's single decimal.
        Assert.True(data.ValidateInputValue(new DoubleValue("Time", 1000000.5)).GetResult());
        Assert.False(data.ValidateInputValue(new DoubleValue("Time", 1.25)).GetResult());
    }

    [Fact]
    public void AnIntegerFromAListPassesOnlyAsAListedValueAndTakesItsStepFromTheList()
    {
        Invariant();
        var data = new IntDataPossible("Speed", "Speed", 0, "", true, false,
            new List<INamedInt> { new NamedInt(0, "Off"), new NamedInt(5, "Low"), new NamedInt(10, "High") });

        // The step is taken from the gaps between the listed values 0, 5 and 10, giving 5.
        Assert.Equal(5, data.GetIncrement());
        Assert.Equal(10, data.GetMax());
        Assert.True(data.Validate(new IntValue("Speed", 5)).GetResult());
        // 6 is not listed; the message names the listed display names separated by ", ".
        Assert.Equal("The value is not correct. Possible values: Off, Low, High", data.Validate(new IntValue("Speed", 6)).GetMessage());
        // A display name maps back to its listed number.
        Assert.Equal(10, ((IValueInt)data.GetInternalValue("High")).GetValue());
        Assert.Equal("Low", data.GetDisplayValue(new IntValue("Speed", 5)));
    }

    [Fact]
    public void ADoubleFromAListMatchesWithinFloatTolerance()
    {
        Invariant();
        var data = new DoubleDataPossible("Vol", "Volume", 0.1, "uL", true, false,
            new List<INamedDouble> { new NamedDouble(0.1, "0.1"), new NamedDouble(0.2, "0.2"), new NamedDouble(0.3, "0.3") });

        // 0.1 + 0.2 is 0.30000000000000004, yet it matches the listed 0.3.
        Assert.True(data.Validate(new DoubleValue("Vol", 0.1 + 0.2)).GetResult());
        Assert.False(data.Validate(new DoubleValue("Vol", 0.25)).GetResult());
        // Decimal places follow the listed values, one here.
        Assert.Equal(1, data.GetDecimalPlaces());
        data.Update(new DoubleValue("Vol", 0.1 + 0.2));
        Assert.Equal("0.3", ((IValue)data.GetValue()).GetDisplayString());
        // A value within tolerance of a listed one shows that entry's name.
        Assert.Equal("0.3", data.GetDisplayValue(new DoubleValue("Vol", 0.30000001)));
    }

    [Fact]
    public void AnEnumChoiceShowsTheProvidersTextsAndOnlyTheListedMembersPass()
    {
        var oven = new OvenMethod();
        var ramp = oven.Ramp;

        // Only the listed members appear, with RampNames texts.
        Assert.Equal(new[] { "Slow ramp", "Fast ramp" }, ramp.GetNamedValues().Select(one => one.GetDisplayValue()));
        // Enum range texts are joined by a comma without a space, unlike the integer list's ", ".
        Assert.Equal("Possible values: Slow ramp,Fast ramp", ramp.GetRangeInformation());
        Assert.False(ramp.Validate(new StringValue("Ramp", "Ballistic")).GetResult());
        Assert.False(ramp.Validate(new StringValue("Ramp", "Warp")).GetResult());
        // GetInternalValue maps a display text back to the member name.
        Assert.Equal("Fast", ((IValueString)ramp.GetInternalValue("Fast ramp")).GetValue());
        // CreateChanged with an unknown name keeps the current Slow; a known name changes it.
        Assert.Equal(ERamp.Slow, ((EnumDataSimple<ERamp>)ramp.CreateChanged(new StringValue("Ramp", "Warp"))).GetEnumValue());
        Assert.Equal(ERamp.Fast, ((EnumDataSimple<ERamp>)ramp.CreateChanged(new StringValue("Ramp", "Fast"))).GetEnumValue());
    }

    [Fact]
    public void AStringChoiceRefusesAnUnlistedValueAndAnEnumTypeListsEveryMember()
    {
        // A string choice lists its values with display texts; default FID.
        var det = new EnumData("Det", "Detector", "FID",
            new List<INamedString> { new NamedString("FID", "Flame"), new NamedString("TCD", "Thermal") }, true, false);
        // Built from the enum type, it lists every member, Ballistic included, with initial value
        // Fast.
        var ramp = new EnumData("Ramp", "Ramp", "Fast", typeof(ERamp), new RampNames(), true, false);

        // An unlisted string is refused on Update with InvalidType, and the value stays FID.
        Assert.Equal(EUpdateResult.InvalidType, det.Update(new StringValue("Det", "ECD")));
        Assert.Equal("FID", det.GetStringValue());
        Assert.Equal(EUpdateResult.Success, det.Update(new StringValue("Det", "TCD")));
        Assert.Equal("Thermal", det.GetDisplayValue());
        Assert.Equal(new[] { "Slow", "Fast", "Ballistic" }, ramp.GetNamedValues().Select(one => one.GetValue()));
        Assert.Equal(ERamp.Fast, ramp.GetEnumValue<ERamp>());
        // This Update overload takes an enum member directly.
        Assert.Equal(EUpdateResult.Success, ramp.Update(ERamp.Ballistic));
    }

    [Fact]
    public void AnAsciiTextIsCheckedForItsCharactersBeforeItsLength()
    {
        Invariant();
        // Length 1 to 8 with default "abc".
        var name = new AsciiStringData("Name", "Name", 1, 8, "abc", true, false);

        Assert.True(name.Validate(new StringValue("Name", "abcdefgh")).GetResult());
        // Nine characters fail, as does the empty text, both with the length message.
        Assert.Equal("1 to 8 characters", name.Validate(new StringValue("Name", "abcdefghi")).GetMessage());
        Assert.Equal("1 to 8 characters", name.Validate(new StringValue("Name", "")).GetMessage());
        // This text is both non-ASCII and too long, yet the character message wins, so characters
        // are checked before length.
        Assert.Equal("The text contains characters that cannot be used.", name.Validate(new StringValue("Name", "\u00e4bcdefghij")).GetMessage());
        // StringData does not restrict characters, so the same non-ASCII character passes there.
        Assert.True(new StringData("Name", "Name", 1, 8, "abc", true, false).Validate(new StringValue("Name", "\u00e4b")).GetResult());
    }

    [Fact]
    public void AnIpAddressMustParseWhileItsConditionSwitchesItOn()
    {
        var ip = new IPAddressData("Ip", "IP address", "192.168.0.1", true, false, new BoolOnOffCondition("UseLan", true));
        var lanOn = new List<IValueAbstruct> { new BoolValue("UseLan", true) };
        var lanOff = new List<IValueAbstruct> { new BoolValue("UseLan", false) };

        // The first argument holds the values the condition reads; UseLan true enables the address
        // check.
        Assert.True(ip.Validate(lanOn, new StringValue("Ip", "10.0.0.7")).GetResult());
        Assert.Equal("The value is empty or not valid.", ip.Validate(lanOn, new StringValue("Ip", "not an address")).GetMessage());
        // With UseLan false the item is off, so even an unparsable text passes.
        Assert.True(ip.Validate(lanOff, new StringValue("Ip", "not an address")).GetResult());
        // A value of the wrong type makes CreateChanged return null rather than throw.
        Assert.Null(ip.CreateChanged(new IntValue("Ip", 1)));
    }

    [Fact]
    public void ADateIsStoredAsUtcTextAndAnUnreadableOneIsRefused()
    {
        var start = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);
        var data = new UTCDateTimeData("Start", "Start", start, true, false);

        // Round-trip text ending in Z is read as UTC.
        Assert.Equal(EUpdateResult.Success, data.Update(new StringValue("Start", "2024-06-02T08:30:00Z")));
        // DateTime equality compares ticks only, so an unspecified-kind expectation matches the
        // stored UTC value.
        Assert.Equal(new DateTime(2024, 6, 2, 8, 30, 0), data.GetUTCValue());
        // Unreadable text is refused on Update with InvalidType, not with a validation failure.
        Assert.Equal(EUpdateResult.InvalidType, data.Update(new StringValue("Start", "yesterday")));
        Assert.Equal(EUpdateResult.InvalidID, data.Update(new StringValue("End", "2024-06-02T08:30:00Z")));
        // The stored value is the same round-trip text.
        Assert.Equal("2024-06-02T08:30:00Z", ((IValueString)data.GetValue()).GetValue());
        Assert.False(data.Validate(new StringValue("Start", "yesterday")).GetResult());
    }

    [Fact]
    public void ABooleansDisplayTextsMapBothWaysByExactMatch()
    {
        var cooling = new OvenMethod().UseCooling;

        Assert.Equal("On", cooling.GetDisplayValue(new BoolValue("UseCooling", true)));
        Assert.False(((IValueBool)cooling.GetInternalValue("Off")).GetValue());
        // Matching is exact and case-sensitive, so "on" maps to null.
        Assert.Null(cooling.GetInternalValue("on"));
        // A value that is not a bool has no display text.
        Assert.Null(cooling.GetDisplayValue(new IntValue("UseCooling", 1)));
    }

    [Fact]
    public void ConditionsReadTheirValuesByIdAndAreOffWhenOneIsMissingOrOfAnotherType()
    {
        // Enabled while A is false.
        var boolOff = new BoolOnOffCondition("A", false);
        var fast = new EnumOnOffCondition<ERamp>("R", r => r == ERamp.Fast);
        var both = new TwoEnumOnOffCondition<ERamp, ERamp>("R", "S", (r, s) => r == s);
        var aNotB = new TwoBoolOnOffCondition("A", "B", (a, b) => a && !b);

        Assert.True(boolOff.IsEnabled(new List<IValueAbstruct> { new BoolValue("A", false) }));
        Assert.False(boolOff.IsEnabled(new List<IValueAbstruct> { new BoolValue("A", true) }));
        // A value of another type under the same ID counts as off, as does a missing one.
        Assert.False(boolOff.IsEnabled(new List<IValueAbstruct> { new IntValue("A", 0) }));
        Assert.False(boolOff.IsEnabled(new List<IValueAbstruct>()));
        // The enum condition parses the string value as an ERamp member; an unknown name counts as
        // off.
        Assert.True(fast.IsEnabled(new List<IValueAbstruct> { new StringValue("R", "Fast") }));
        Assert.False(fast.IsEnabled(new List<IValueAbstruct> { new StringValue("R", "Warp") }));
        Assert.True(both.IsEnabled(new List<IValueAbstruct> { new StringValue("R", "Slow"), new StringValue("S", "Slow") }));
        // A two-value condition needs both IDs present.
        Assert.False(both.IsEnabled(new List<IValueAbstruct> { new StringValue("R", "Slow") }));
        Assert.True(aNotB.IsEnabled(new List<IValueAbstruct> { new BoolValue("A", true), new BoolValue("B", false) }));
        // Related IDs come back in constructor order.
        Assert.Equal(new List<string> { "A", "B" }, aNotB.GetRelatedDataIDs());
        // AlwaysOffcondition accepts even a null list.
        Assert.False(new AlwaysOffcondition().IsEnabled(null));
    }

    [Fact]
    public void ASwitchedItemIsOffWhileUnavailableEvenWhenItsConditionHolds()
    {
        var split = new OnOffIntData("Split", "Split", 10, "", 1, 100, 1, true, false, new AlwaysOnCondition());
        var none = new List<IValueAbstruct>();

        // The condition always holds, so 0 below the min of 1 fails.
        Assert.False(split.Validate(none, new IntValue("Split", 0)).GetResult());
        // Marking the item unavailable switches it off regardless of its condition, so the same 0
        // then passes.
        split.SetAvailable(false);
        Assert.False(split.IsEnabled(none));
        Assert.True(split.Validate(none, new IntValue("Split", 0)).GetResult());
    }

    [Fact]
    public void ACollectionRefusesRowsOfAnotherIdAndChecksItselfOnlyAfterEveryRowPassed()
    {
        var validator = new AtLeastTwoRows();
        var entry = new IntData("Vial", "Vial", 1, "", 1, 150, 1, true, false);
        var vials = new CollectionData<IntData>("Vials", "Vials", entry, true, false, validator);
        // Builds a collection value whose template is the entry's value.
        Func<IValueAbstruct[], CollectionValue> list = values => new CollectionValue("Vials", entry.GetValue(), values.ToList());

        // A row whose ID differs from the entry's refuses the whole collection with the generic
        // message.
        Assert.Equal("The value is empty or not valid.", vials.Validate(list(new IValueAbstruct[] { new IntValue("Vial", 1), new IntValue("Tray", 1) })).GetMessage());
        Assert.False(vials.Validate(list(new IValueAbstruct[] { new IntValue("Vial", 1), new IntValue("Vial", 200) })).GetResult());
        // Neither refused list reached the collection validator; it runs only after every row
        // passed.
        Assert.Equal(0, validator.Calls);
        // Once the single row passes, the validator's own message is returned.
        Assert.Equal("two rows needed", vials.Validate(list(new IValueAbstruct[] { new IntValue("Vial", 1) })).GetMessage());
        Assert.Equal(1, validator.Calls);
        // CreateChanged drops the row with the foreign ID, keeping one element.
        Assert.Single((IEnumerable<IIDData>)vials.CreateChanged(list(new IValueAbstruct[] { new IntValue("Vial", 3), new IntValue("Tray", 1) })));
        // Add ignores an entry with another ID and one of another class even with the matching ID;
        // only the plain IntData with initial value 7 is kept.
        vials.Add(new IntData("Tray", "Tray", 1, "", 1, 150, 1, true, false));
        vials.Add(new IntDataVisible("Vial", "Vial", 1, "", 1, 150, 1, true, false));
        vials.Add(new IntData("Vial", "Vial", 1, "", 1, 150, 1, true, false, 7));
        Assert.Equal(new[] { 7 }, vials.Select(one => ((IntData)one).GetIntValue()));
    }

    [Fact]
    public void AStructValueMatchesMembersByIdAndKeepsOldMembersWhenItsXmlLacksThem()
    {
        var value = new StructValue("S", new List<IValueAbstruct> { new IntValue("A", 1), new StringValue("B", "x") });
        var reordered = new StructValue("S", new List<IValueAbstruct> { new StringValue("B", "x"), new IntValue("A", 1) });
        IValueAbstruct read;

        // Members are matched by ID, so order does not matter.
        Assert.True(value.AreSame(reordered));
        // A missing member makes the values differ.
        Assert.False(value.AreSame(new StructValue("S", new List<IValueAbstruct> { new IntValue("A", 1) })));
        // CreateChanged ignores the unknown ID C and keeps the member order A, B.
        Assert.Equal(new[] { "A", "B" }, value.CreateChanged(new IntValue("C", 5), new IntValue("A", 2)).Select(one => one.GetID()));
        // XML lacking member B returns false, yet read still carries A as 4 and the old B "x".
        Assert.False(value.TryCreateChanged(XElement.Parse("<S><A>4</A></S>"), out read));
        Assert.Equal(4, ((IValueInt)((IValueStruct)read).GetMember("A")).GetValue());
        Assert.Equal("x", ((IValueString)((IValueStruct)read).GetMember("B")).GetValue());
        // A root element named other than the value's ID is refused.
        Assert.False(value.TryCreateChanged(XElement.Parse("<T><A>4</A><B>y</B></T>"), out read));
        // The value's own XML has every member, so reading it succeeds.
        Assert.True(value.TryCreateChanged(value.CreateXElement(), out read));
    }

    [Fact]
    public void ACollectionValueReadsEveryXmlRowThroughItsDefaultElement()
    {
        // The first value is the template each XML row is read through.
        var list = new CollectionValue("L", new IntValue("N", 0), new List<IValueAbstruct> { new IntValue("N", 1), new IntValue("N", 2) });
        IValueAbstruct read;

        Assert.True(list.TryCreateChanged(list.CreateXElement(), out read));
        Assert.True(list.AreSame(read));
        // Unlike struct members, rows compare by position, so reordering makes them differ.
        Assert.False(list.AreSame(new CollectionValue("L", new IntValue("N", 0), new List<IValueAbstruct> { new IntValue("N", 2), new IntValue("N", 1) })));
        // CreateChanged keeps only rows with the template's ID, here the one N row.
        Assert.Equal(1, list.CreateChanged(new List<IValueAbstruct> { new IntValue("M", 1), new IntValue("N", 9) }).Count());
        Assert.False(list.TryCreateChanged(XElement.Parse("<K><N>1</N></K>"), out read));
    }

    [Fact]
    public void APlainStructStopsAtTheFirstRefusedMemberAndKeepsTheEarlierOnes()
    {
        var inj = new StructData("Inj", "Injector", true, false,
            new IntData("Split", "Split", 10, "", 1, 100, 1, true, false),
            new DoubleData("Temp", "Temp", 250, "C", 0, 450, 1, true, false),
            new IntData("Purge", "Purge", 3, "", 0, 10, 1, true, false));
        // Temp is given as a string, which its DoubleData refuses.
        var value = new StructValue("Inj", new List<IValueAbstruct> { new IntValue("Split", 50), new StringValue("Temp", "hot"), new IntValue("Purge", 9) });

        // Members are updated in order and the first refusal stops the rest.
        Assert.Equal(EUpdateResult.InvalidType, inj.Update(value));
        // Split took 50 before the refusal, while Purge after it stays 3.
        Assert.Equal(new[] { 50, 3 }, new[] { "Split", "Purge" }.Select(id => ((IValueInt)((IValueStruct)inj.GetValue()).GetMember(id)).GetValue()));
        Assert.Equal(EUpdateResult.InvalidID, inj.Update(new IntValue("Flow", 1)));
        // The copy starts from the partly updated state, so Split is still 50.
        var changed = (StructData)inj.CreateChanged(new IntValue("Purge", 4));
        Assert.Equal(4, ((IValueInt)((IValueStruct)changed.GetValue()).GetMember("Purge")).GetValue());
        Assert.Equal(50, ((IValueInt)((IValueStruct)changed.GetValue()).GetMember("Split")).GetValue());
        // A struct value missing members fails validation.
        Assert.False(inj.Validate(new StructValue("Inj", new List<IValueAbstruct> { new IntValue("Split", 5) })).GetResult());
        // Setting read-only on the struct passes the flag to every member.
        inj.SetReadonly(true);
        Assert.True(inj.All(one => one.IsReadonly()));
    }

    [Fact]
    public void TheStructAccessorTakesOnlyDataPropertiesOfExactlyItsTypeAndClonesThroughAMatchingConstructor()
    {
        var accessor = new StructDataAccessor<OvenMethod>();
        var oven = new OvenMethod();

        // Only data properties are listed, keyed by property name; Note is skipped, and the order
        // is not fixed, hence the sort.
        Assert.Equal(new[] { "CoolingTemp", "HoldTime", "OvenTemp", "Ramp", "UseCooling" },
            accessor.CreatePropertyNameDataList(oven).Select(one => one.Key).OrderBy(one => one));
        Assert.Empty(accessor.CreateDataList(new DerivedOven()));
        Assert.Equal(EUpdateResult.InvalidType, accessor.Update(new DerivedOven(), new IntValue("HoldTime", 1)));
        var ports = new PortSettings(2);
        // The extra argument reaches PortSettings' constructor, and the new value 3 replaces the
        // port given there.
        Assert.Equal(3, ((PortSettings)ports.CreateChangedWithParams(new IntValue("Port", 3), 1)).Port.GetIntValue());
    }

    [Fact]
    public void ProvidersAreAskedOnlyForTheirOwnIdsAndUpdatedValuesPassFromOneToTheNext()
    {
        var first = new Provider(1, new[] { "Flow", "Split" }, "Velocity", "Split");
        var second = new Provider(10, new[] { "Split", "Purge" }, "Split", "Purge");
        var all = new ValueProviderCollection(new List<IValueProvider> { first, second });

        // Owned IDs are merged in provider order without repeating Split.
        Assert.Equal(new[] { "Flow", "Split", "Purge" }, all.GetAllRelatedIDList());
        // Flow belongs to the first provider only, so only its changes come back.
        Assert.Equal(new[] { "Velocity", "Split" }, all.Update(new DoubleValue("Flow", 1)));
        Assert.Empty(second.Seen);
        // Split reaches both; their change lists merge in order without duplicates.
        Assert.Equal(new[] { "Velocity", "Split", "Purge" }, all.Update(new DoubleValue("Split", 1)));
        // Each provider works on the previous one's output: 1 + 1 + 10 = 12.
        Assert.Equal(12.0, ((IValueDouble)all.CreateUpdated(new DoubleValue("Split", 1))).GetValue());
        // Flow passes only through the first: 1 + 1 = 2.
        Assert.Equal(2.0, ((IValueDouble)all.CreateUpdated(new DoubleValue("Flow", 1))).GetValue());
    }

    [Fact]
    public void EnumTextsAreLookedUpAsTypeUnderscoreMemberAndFallBackToTheMemberName()
    {
        Invariant();
        // Reads the library's own resource set from the assembly holding IntData.
        var manager = new ResourceManager("Calvetix.GCGenericData.GenericDataResource", typeof(IntData).Assembly);

        // Keys are built as type underscore member, here Range_MinMax.
        Assert.Equal("{0} to {1}", new DefaultEnumResourceProvider(manager).Get("Range", "MinMax"));
        // With no text for ERamp_Fast, the member name itself is returned.
        Assert.Equal("Fast", new DefaultEnumResourceProvider(manager).Get("ERamp", "Fast"));
        Assert.Equal("Fast", new DefaultEnumResourceProvider().GetInvariant("ERamp", "Fast"));
        Assert.Equal("{0} to {1} in steps of {2}",
            new GenericDataResourceProvider().GetString(GenericDataResourceProvider.Eid.Range_MinMaxIncrement, true));
        // Enum range messages join display names with a comma and no space.
        Assert.Equal("Possible values: Off,On",
            new ValidationResultFactory().CreateEnumRangeOverResult(new List<INamedString> { new NamedString("0", "Off"), new NamedString("1", "On") }).GetMessage());
    }
}
