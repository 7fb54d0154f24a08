/*
 * Exercises the generic data classes as an LC driver uses them: typed items (double, int, string,
 * bool, enum) with ranges and display labels, structs built from a member list or from a class's
 * own data properties, and collections and tables of rows. Each test builds data objects, derives
 * candidate values with CreateChanged or from XML, then checks what Validate, Update and the copy
 * methods return and the values read back. Helpers build a pump page, load a gradient program from
 * method XML and form struct values with some members replaced. The constructor fixes the culture,
 * so number formatting and parsing in the assertions do not vary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.GenericData;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;
using Xunit;

public class ChromeleonLCDriverGenericDataTests
{
    /// <summary>
    /// The member order here is the order GetNamedValues and the range text report, as the enum
    /// tests assert.
    /// </summary>
    public enum EMode { Isocratic, Binary, Quaternary }

    // One row of a pump's gradient program, joined as the LC converters join theirs: properties of
    // data classes on a StructDataBase of itself. Note is no data item and is not a member.
    public class GradientStep : StructDataBase<GradientStep>
    {
        /// <summary>
        /// Time may be 0 to 999.99 in steps of 0.01.
        /// </summary>
        public DoubleData Time { get; private set; }
        /// <summary>
        /// The range 0 to 10 with step 0.0001 produces the message "min: 0 to max: 10, increment:
        /// 0.0001" when Flow 12 or 20 is refused, and four decimals in the display string, such as
        /// "12.0000".
        /// </summary>
        public DoubleData Flow { get; private set; }
        /// <summary>
        /// Curve spans -10 to 10, so the loaded value -3 in ProgramXml is in range.
        /// </summary>
        public IntData Curve { get; private set; }
        /// <summary>
        /// The "On"/"Off" labels are what GetDisplayValue and GetTrueDisplayValue return, and they
        /// survive both loading from XML and CreateChanged.
        /// </summary>
        public BoolData Purge { get; private set; }
        public string Note { get; set; }

        public GradientStep()
            : base("GradientStep", "Gradient step", true, false)
        {
            Time = new DoubleData("Time", "Time", 0.0, "min", 0.0, 999.99, 0.01, true, false);
            Flow = new DoubleData("Flow", "Flow", 0.0, "mL/min", 0, 10, 0.0001, true, false);
            Curve = new IntData("Curve", "B.Curve", 0, string.Empty, -10, 10, 1, true, false);
            Purge = new BoolData("Purge", "Purge", false, true, false, "On", "Off");
        }
    }

    /// <summary>
    /// Adds no members of its own. The tests expect enumerating it to yield nothing and every
    /// member update to return InvalidID, so the member lookup does not reach properties declared
    /// on the base class GradientStep.
    /// </summary>
    public class DerivedStep : GradientStep
    {
    }

    // An oven whose set temperature counts only while its switch is on.
    public class OvenTemp : DoubleData, IMetaDataDependentValidate
    {
        public OvenTemp()
            : base("OvenTemp", "Oven temperature", 40, "C", 4, 85, 1, true, false)
        {
        }

        /// <summary>
        /// Names the one item whose value decides whether this temperature is checked.
        /// </summary>
        public List<string> GetRelatedIDs() { return new List<string> { "OvenOn" }; }

        /// <summary>
        /// Returns true only when the given values include a bool item with ID "OvenOn" whose value
        /// is true. Any other item, or a missing switch, leaves the temperature unchecked.
        /// </summary>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            return candidateRelatedValues.OfType<IValueBool>().Any(one => one.GetID() == "OvenOn" && one.GetValue());
        }

        /// <summary>
        /// Ignores the related values and checks only its own range, 4 to 85 in steps of 1. Whether
        /// this is called at all is decided by IsEnabled.
        /// </summary>
        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            return Validate(value);
        }
    }

    public class OvenSettings : StructDataBase<OvenSettings>
    {
        public BoolData OvenOn { get; private set; }
        public OvenTemp Temp { get; private set; }
        /// <summary>
        /// Its range is 0 to 5. Together with Unused, it differs from the other members only in its
        /// last two constructor flags. The oven test expects a value of 9 in either one not to fail
        /// the struct's validation.
        /// </summary>
        public IntData Locked { get; private set; }
        public IntData Unused { get; private set; }

        public OvenSettings()
            : base("Oven", "Oven", true, false)
        {
            OvenOn = new BoolData("OvenOn", "Oven", false, true, false);
            Temp = new OvenTemp();
            // The default value 1 lies inside 0 to 5. The value 9 used in the test lies outside
            // that range.
            Locked = new IntData("Locked", "Locked", 1, string.Empty, 0, 5, 1, true, true);
            Unused = new IntData("Unused", "Unused", 1, string.Empty, 0, 5, 1, false, false);
        }
    }

    // A struct whose only constructor takes an argument.
    public class Port : StructDataBase<Port>
    {
        public IntData Number { get; private set; }

        /// <summary>
        /// There is no parameterless constructor. Copies are therefore made with
        /// CreateChangedWithParams, which receives an extra argument, and not with CreateChanged.
        /// </summary>
        public Port(int number)
            : base("Port", "Port", true, false)
        {
            Number = new IntData("Number", "Number", number, string.Empty, 1, 4, 1, true, false);
        }
    }

    // Element template of a table kept as plain values (no part implements one yet).
    private class Line : StringData, IIDDataTypeOfCollection
    {
        public Line() : base("Line", "Line", 8, string.Empty, true, false) { }

        /// <summary>
        /// Builds a fresh Line and sets it from the given value's text under the ID "Line". It
        /// returns null when that update does not succeed, so the value must be an IValueString.
        /// The table test shows an IntValue row being refused with InvalidType.
        /// </summary>
        public IIDDataTypeOfCollection CreateChanged(int index, IValueAbstruct value)
        {
            var line = new Line();
            return line.Update(new StringValue("Line", ((IValueString)value).GetValue())) == EUpdateResult.Success ? line : null;
        }
    }

    // Enum display texts as a module's resources hold them; only one key exists.
    private class ModeTexts : ResourceManager
    {
        /// <summary>
        /// A display text exists only for the key "EMode_Binary". Every other key returns null, and
        /// the provider then falls back to the member name, as the Isocratic lookup in the fallback
        /// test shows.
        /// </summary>
        public override string GetString(string name)
        {
            return name == "EMode_Binary" ? "Binary gradient" : null;
        }
    }

    /// <summary>
    /// The second row lists its elements in reverse order (Purge, Curve, Flow, Time). The program
    /// test expects them written back in member order. The XML test deletes
    /// "&lt;Curve&gt;-3&lt;/Curve&gt;" to make that row incomplete.
    /// </summary>
    private const string ProgramXml =
        "<Method><Gradient>" +
        "<GradientStep><Time>0</Time><Flow>0.25</Flow><Curve>0</Curve><Purge>false</Purge></GradientStep>" +
        "<GradientStep><Purge>true</Purge><Curve>-3</Curve><Flow>1.5</Flow><Time>12.5</Time></GradientStep>" +
        "</Gradient></Method>";

    /// <summary>
    /// xUnit creates a new instance for each test, so this runs before every test. It fixes the
    /// current culture and UI culture, which makes results such as "12.0000" and the refusal of
    /// "1,5" independent of the machine's settings.
    /// </summary>
    public ChromeleonLCDriverGenericDataTests()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
    }

    private static CollectionData LoadProgram(string xml, out bool loaded)
    {
        // As the LC converters load a program from method XML.
        var program = new CollectionData("Gradient", "Gradient", new GradientStep(), true, false);
        // Receives the candidate program built from the Gradient element. The TryCreateChanged
        // result is reported through loaded.
        IValueAbstruct value;
        // The cast works because a collection's value can build itself from XML. The Gradient
        // child of the Method root is passed, so the rows are its GradientStep elements.
        loaded = ((IValueXelementCreator)program.GetValue()).TryCreateChanged(XElement.Parse(xml).Element("Gradient"), out value);
        // The update is asserted to succeed even when loaded is false. With a row missing Curve,
        // the complete rows before it are still applied, leaving one row.
        Assert.Equal(EUpdateResult.Success, program.Update(value));
        return program;
    }

    /// <summary>
    /// Returns a new page on each call. Its defaults are MaxPressure 40 (range 0 to 44), Mode
    /// Isocratic, Label "Pump" (at most 8 characters) and Prime true with the labels "Yes"/"No".
    /// Tests call it twice to compare a saved page with a fresh one.
    /// </summary>
    private static StructData PumpSettings()
    {
        return new StructData("PumpSettings", "Pump", true, false,
            new IntData("MaxPressure", "Max pressure", 40, "MPa", 0, 44, 1, true, false),
            new EnumData("Mode", "Mode", typeof(EMode), new DefaultEnumResourceProvider(new ModeTexts()), true, false),
            new StringData("Label", "Label", 8, "Pump", true, false),
            new BoolData("Prime", "Prime", true, true, false, "Yes", "No"));
    }

    /// <summary>
    /// Starts from the data's current struct value and replaces only the listed members. The result
    /// therefore carries every member, which the copy and validate paths require. A bare
    /// StructValue holding one member is refused with "Invalid value type" and gives a null copy.
    /// </summary>
    private static IValueStruct Changed(IIDData data, params IValueAbstruct[] members)
    {
        return ((IValueStruct)data.GetValue()).CreateChanged(members);
    }

    // ---- jobs ----

    [Fact]
    public void AModulesStepIsSetFromAStructValueCheckedAgainstItsRangesAndReadBack()
    {
        // Note is set to show that a plain string property is not a member. The member list below
        // has no Note.
        var step = new GradientStep { Note = "not a member" };
        var changed = Changed(step, new DoubleValue("Flow", 12), new IntValue("Curve", 3));

        // Flow 12 lies above the maximum of 10, so validation fails with the range message. Update
        // then accepts the same value, because Update does not enforce the range.
        var result = step.Validate(changed);

        Assert.False(result.GetResult());
        Assert.Equal("Please input range is min: 0 to max: 10, increment: 0.0001", result.GetMessage());
        Assert.Equal(new[] { "Time", "Flow", "Curve", "Purge" }, step.GetAllMemberMetaData().Select(one => one.GetID()));
        Assert.Equal(EUpdateResult.Success, step.Update(changed));
        Assert.Equal(12.0, step.Flow.GetDoubleValue());
        Assert.Equal(3, ((IValueInt)((IValueStruct)step.GetValue()).GetMember("Curve")).GetValue());
        // The value is displayed with four decimals, taken from Flow's step 0.0001.
        Assert.Equal("12.0000", ((IValue)((IValueStruct)step.GetValue()).GetMember("Flow")).GetDisplayString());
        // The check is repeated with 9.5, which lies inside 0 to 10.
        Assert.True(step.Validate(Changed(step, new DoubleValue("Flow", 9.5))).GetResult());
    }

    [Fact]
    public void AProgramIsLoadedFromMethodXmlRowByRowAndWrittenBack()
    {
        bool loaded;
        var program = LoadProgram(ProgramXml, out loaded);

        // Each row is a GradientStep built from the template, so its typed properties can be read
        // directly.
        var rows = program.Cast<GradientStep>().ToList();
        Assert.True(loaded);
        Assert.Equal(2, rows.Count);
        Assert.Equal(12.5, rows[1].Time.GetDoubleValue());
        Assert.Equal(-3, rows[1].Curve.GetIntValue());
        Assert.True(rows[1].Purge.GetBoolValue());
        Assert.Equal("On", rows[1].Purge.GetDisplayValue((IValue)rows[1].Purge.GetValue()));
        Assert.True(program.Validate().GetResult());
        // The program is written back from its current value, not from the source text. This
        // normalises the order of the second row.
        var written = ((IValueXelementCreator)program.GetValue()).CreateXElement();
        Assert.Equal(
            "<Gradient><GradientStep><Time>0</Time><Flow>0.25</Flow><Curve>0</Curve><Purge>false</Purge></GradientStep>" +
            "<GradientStep><Time>12.5</Time><Flow>1.5</Flow><Curve>-3</Curve><Purge>true</Purge></GradientStep></Gradient>",
            written.ToString(SaveOptions.DisableFormatting));
    }

    [Fact]
    public void ASettingsPageIsSavedAsXmlAndReadIntoAFreshPageAndAChangedCopyLeavesTheOriginal()
    {
        var page = PumpSettings();
        // These direct member updates change the page in place. Mode accepts the enum member name
        // "Quaternary" as a string.
        page.Update(new IntValue("MaxPressure", 30));
        page.Update(new StringValue("Mode", "Quaternary"));
        page.Update(new BoolValue("Prime", false));

        var fresh = PumpSettings();
        // Reading the page's saved XML into a fresh page reproduces every member, which AreSame
        // confirms.
        fresh.UpdateByXML(page.GetXmlValue());
        // CreateChanged returns a new struct holding the changed Label. The original page keeps
        // "Pump", and the copy keeps the page's other current values, such as MaxPressure 30.
        var copy = (IIDDataStruct)page.CreateChanged(new StringValue("Label", "Main"));

        Assert.True(fresh.GetValue().AreSame(page.GetValue()));
        Assert.Equal("30", XElement.Parse(page.GetXmlValue()).Element("MaxPressure").Value);
        // The default XML still shows MaxPressure 40 after the update, so defaults are kept apart
        // from current values.
        Assert.Equal("40", XElement.Parse(page.GetDefaultXmlValue()).Element("MaxPressure").Value);
        Assert.Equal("Main", ((IValueString)((IValueStruct)copy.GetValue()).GetMember("Label")).GetValue());
        Assert.Equal("Pump", ((IValueString)((IValueStruct)page.GetValue()).GetMember("Label")).GetValue());
        Assert.Equal("30", XElement.Parse(copy.GetXmlValue()).Element("MaxPressure").Value);
        // Reading the default XML into a copy gives a value equal to the page's defaults.
        var reread = page.CreateChangedByXML(page.GetDefaultXmlValue());
        Assert.True(reread.GetValue().AreSame(page.GetDefault()));
    }

    [Fact]
    public void AChoiceBuiltFromAnEnumOffersItsMembersWithResourceTextsAndTakesOnlyThem()
    {
        var mode = new EnumData("Mode", "Mode", typeof(EMode), new DefaultEnumResourceProvider(new ModeTexts()), true, false);

        Assert.Equal(new[] { "Isocratic", "Binary", "Quaternary" }, mode.GetNamedValues().Select(one => one.GetValue()));
        // The range text joins each member's display text: the resource text for Binary and the
        // plain name for the other two.
        Assert.Equal("Possible ValueIsocratic, Binary gradient, Quaternary", mode.GetRangeInformation());
        Assert.Equal(EMode.Isocratic, mode.GetEnumValue<EMode>());
        // GetInternalValue maps a display text back to the member name that is stored.
        Assert.Equal("Binary", ((IValueString)mode.GetInternalValue("Binary gradient")).GetValue());
        Assert.Equal(EUpdateResult.Success, mode.Update(EMode.Binary));
        Assert.Equal("Binary gradient", mode.GetDisplayValue((IValue)mode.GetValue()));
        // The display text is not accepted as a stored value. Only member names are, so updating
        // with "Binary gradient" returns InvalidType and leaves Binary in place.
        Assert.Equal(EUpdateResult.InvalidType, mode.Update(new StringValue("Mode", "Binary gradient")));
        Assert.False(mode.Validate(new StringValue("Mode", "Gradient")).GetResult());
        // A value that is not a member fails, and its message is the whole range text.
        Assert.Equal(mode.GetRangeInformation(), mode.Validate(new StringValue("Mode", "Gradient")).GetMessage());
        Assert.Equal(EMode.Binary, mode.GetEnumValue<EMode>());
    }

    [Fact]
    public void UpdatesReportSuccessAWrongIdOrAWrongTypeOfValue()
    {
        var page = PumpSettings();

        Assert.Equal(EUpdateResult.Success, page.Update(new IntValue("MaxPressure", 20)));
        // A member ID the struct does not have returns InvalidID.
        Assert.Equal(EUpdateResult.InvalidID, page.Update(new IntValue("MinPressure", 2)));
        // A double value for an int member returns InvalidType.
        Assert.Equal(EUpdateResult.InvalidType, page.Update(new DoubleValue("MaxPressure", 2.5)));
        // A value carrying the struct's own ID but not a struct value returns InvalidType.
        Assert.Equal(EUpdateResult.InvalidType, page.Update(new IntValue("PumpSettings", 1)));
        // Only the first, successful update changed MaxPressure.
        Assert.Equal(20, ((IValueInt)((IValueStruct)page.GetValue()).GetMember("MaxPressure")).GetValue());
    }

    // ---- rules ----

    [Fact]
    public void DoubleRangesAllowOneStepBeyondTheBoundsExclusiveAndNoMoreDecimalsThanTheStep()
    {
        var time = new DoubleData("Time", "Time", 0.0, "min", 0.0, 10, 0.1, true, false);

        // The decimal places follow the step: 0.1 gives 1, 100 gives 0 and 0.0001 gives 4.
        Assert.Equal(1, time.GetDecimalPlaces());
        Assert.True(time.Validate(new DoubleValue("Time", 0)).GetResult());
        Assert.True(time.Validate(new DoubleValue("Time", 10)).GetResult());
        Assert.False(time.Validate(new DoubleValue("Time", -0.1)).GetResult());
        Assert.False(time.Validate(new DoubleValue("Time", 10.1)).GetResult());
        // 5.05 lies inside 0 to 10 but has two decimals, one more than the step 0.1 allows, so it
        // is refused.
        Assert.False(time.Validate(new DoubleValue("Time", 5.05)).GetResult());
        Assert.False(time.Validate(new IntValue("Time", 5)).GetResult());
        // The type check reports its own message, separate from the range message.
        Assert.Equal("Invalid value type", time.Validate(new IntValue("Time", 5)).GetMessage());
        Assert.Equal(0, new DoubleData("Flow", "Flow", 0, "", 0, 100, 100, true, false).GetDecimalPlaces());
        Assert.Equal(4, new DoubleData("Flow", "Flow", 0, "", 0, 10, 0.0001, true, false).GetDecimalPlaces());
        // An explicit decimal count of 3 rounds the display, so 3.14159 shows as "3.142". Without
        // a count, all the digits are shown.
        Assert.Equal("3.142", new DoubleValue("Pi", 3.14159, 3).GetDisplayString());
        Assert.Equal("3.14159", new DoubleValue("Pi", 3.14159).GetDisplayString());
        // A string value for a double item still yields a copy, but the copy keeps the value 0.0.
        var kept = (DoubleData)time.CreateChanged(new StringValue("Time", "5"));
        Assert.Equal(0.0, kept.GetDoubleValue());
    }

    [Fact]
    public void IntRangesIncludeTheBoundsDoNotOverflowAtTheLimitsAndDoNotCheckTheStep()
    {
        // Step 2 here, and int.MinValue to int.MaxValue on the wide item, test the bounds checks
        // at the extremes of int.
        var curve = new IntData("Curve", "Curve", 0, null, -10, 10, 2, true, false);
        var wide = new IntData("Count", "Count", 0, null, int.MinValue, int.MaxValue, 1, true, false);

        // The bound 10 itself is accepted, while 11 and 12 are refused as above the maximum.
        Assert.True(curve.Validate(new IntValue("Curve", 10)).GetResult());
        Assert.False(curve.Validate(new IntValue("Curve", 11)).GetResult());
        Assert.False(curve.Validate(new IntValue("Curve", 12)).GetResult());
        Assert.False(curve.Validate(new IntValue("Curve", -12)).GetResult());
        Assert.Equal("Please input range is min: -10 to max: 10, increment: 2", curve.Validate(new IntValue("Curve", 12)).GetMessage());
        // Validating values at both int limits returns true.
        Assert.True(wide.Validate(new IntValue("Count", int.MaxValue)).GetResult());
        Assert.True(wide.Validate(new IntValue("Count", int.MinValue)).GetResult());
        Assert.False(curve.Validate(new DoubleValue("Curve", 1)).GetResult());
    }

    [Fact]
    public void StringsAreLimitedInLengthAndAChangeOfAnotherTypeGivesNoCopy()
    {
        var label = new StringData("Label", "Label", 8, "Pump", true, false);

        // Exactly 8 characters pass. Nine characters fail with "Up to 8 characters".
        Assert.True(label.Validate(new StringValue("Label", "abcdefgh")).GetResult());
        Assert.False(label.Validate(new StringValue("Label", "abcdefghi")).GetResult());
        Assert.Equal("Up to 8 characters", label.Validate(new StringValue("Label", "abcdefghi")).GetMessage());
        Assert.False(label.Validate(new IntValue("Label", 1)).GetResult());
        // A value of another type gives no copy at all.
        Assert.Null(label.CreateChanged(new IntValue("Label", 1)));
        // A string that is too long is still copied. The copy fails validation, and its default
        // stays "Pump".
        var copy = (StringData)label.CreateChanged(new StringValue("Label", "abcdefghi"));
        Assert.False(copy.Validate().GetResult());
        Assert.Equal("Pump", ((IValueString)copy.GetDefault()).GetValue());
    }

    [Fact]
    public void BoolLabelsMapBothWaysSurviveACopyAndUnknownTextOrTypeGivesNull()
    {
        var prime = new BoolData("Prime", "Prime", false, true, false, "Yes", "No");

        // The copy keeps the "Yes"/"No" labels of the original.
        var copy = (BoolData)prime.CreateChanged(new BoolValue("Prime", true));

        Assert.Equal("Yes", copy.GetDisplayValue((IValue)copy.GetValue()));
        Assert.False(((IValueBool)copy.GetInternalValue("No")).GetValue());
        // Label matching is case-sensitive: "No" maps to false, while "no" gives null.
        Assert.Null(copy.GetInternalValue("no"));
        Assert.Null(copy.GetDisplayValue(new IntValue("Prime", 1)));
        Assert.Null(prime.CreateChanged(new IntValue("Prime", 1)));
        // Creating the copy left the original false.
        Assert.False(prime.GetBoolValue());
        // Without labels, true displays as "True".
        Assert.Equal("True", new BoolData("Plain", "Plain", true, true, false).GetDisplayValue(new BoolValue("Plain", true)));
        Assert.True(prime.Validate(new IntValue("Prime", 7)).GetResult());
    }

    [Fact]
    public void EnumChoicesFallBackToMemberNamesAndANonEnumTypeGivesALockedEmptyChoice()
    {
        var plain = new EnumData("Mode", "Mode", typeof(EMode), new DefaultEnumResourceProvider(), true, false);
        // The type given is not an enum. The asserts expect an item that is not available, is
        // read-only and has a single empty named value.
        var locked = new EnumData("Mode", "Mode", typeof(string), new DefaultEnumResourceProvider(), true, false);
        // This overload takes a default member name, so its default is Quaternary while the plain
        // item starts at Isocratic.
        var preset = new EnumData("Mode", "Mode", "Quaternary", typeof(EMode), new DefaultEnumResourceProvider(), true, false);

        Assert.Equal(new[] { "Isocratic", "Binary", "Quaternary" }, plain.GetNamedValues().Select(one => one.GetDisplayValue()));
        Assert.Equal("Isocratic", new DefaultEnumResourceProvider(new ModeTexts()).Get("EMode", "Isocratic"));
        Assert.False(locked.IsAvailable());
        Assert.True(locked.IsReadonly());
        Assert.Equal(string.Empty, locked.GetNamedValues().Single().GetValue());
        Assert.Equal(EMode.Quaternary, preset.GetDefaultValue<EMode>());
        // A member of another enum type and a raw int both return InvalidType. A value with
        // another ID returns InvalidID.
        Assert.Equal(EUpdateResult.InvalidType, plain.Update(DayOfWeek.Monday));
        Assert.Equal(EUpdateResult.InvalidType, plain.Update(5));
        Assert.Equal(EUpdateResult.InvalidID, plain.Update(new StringValue("Other", "Binary")));
        // "Gradient" is not a member, so the copy keeps the preset Quaternary.
        var kept = (EnumData)preset.CreateChanged(new StringValue("Mode", "Gradient"));
        Assert.Equal(EMode.Quaternary, kept.GetEnumValue<EMode>());
    }

    [Fact]
    public void AStructUpdateStopsAtTheFirstBadMemberAndACopyNeedsEveryMember()
    {
        var page = PumpSettings();
        // The members are applied in order. MaxPressure 10 is valid, Mode "Gradient" is not, and
        // Label follows it.
        var value = Changed(page, new IntValue("MaxPressure", 10), new StringValue("Mode", "Gradient"), new StringValue("Label", "Main"));

        // The update returns InvalidType at Mode. MaxPressure has already changed to 10, while
        // Label still holds "Pump", so a failed update can leave the page partly changed.
        Assert.Equal(EUpdateResult.InvalidType, page.Update(value));
        Assert.Equal(10, ((IValueInt)((IValueStruct)page.GetValue()).GetMember("MaxPressure")).GetValue());
        Assert.Equal("Pump", ((IValueString)((IValueStruct)page.GetValue()).GetMember("Label")).GetValue());
        var partial = new StructValue("PumpSettings", new List<IValueAbstruct> { new IntValue("MaxPressure", 5) });
        Assert.Null(page.CreateChanged(partial));
        Assert.False(page.Validate(partial).GetResult());
        Assert.Equal("Invalid value type", page.Validate(partial).GetMessage());
        // 46 lies outside 0 to 44. The struct reports the failing member's range message.
        Assert.Equal("Please input range is min: 0 to max: 44, increment: 1", page.Validate(Changed(page, new IntValue("MaxPressure", 46))).GetMessage());
        // The page becomes a member of an outer struct. The outer struct's own members can then be
        // addressed only as whole values.
        var outer = new StructData("Pump", "Pump", true, false, page);
        // A nested member's ID cannot be updated through the outer struct. The page's full struct
        // value can.
        Assert.Equal(EUpdateResult.InvalidID, outer.Update(new IntValue("MaxPressure", 1)));
        Assert.Equal(EUpdateResult.Success, outer.Update(Changed(page, new IntValue("MaxPressure", 1))));
    }

    [Fact]
    public void AnAccessorStructChecksOnlyEditableMembersAndADependentOneOnlyWhileItsSwitchIsOn()
    {
        var oven = new OvenSettings();
        // The candidate has OvenTemp 99, above 85. The OvenOn member it carries still holds the
        // stored false.
        var hot = Changed(oven, new DoubleValue("OvenTemp", 99), new IntValue("Locked", 9), new IntValue("Unused", 9));

        // The switch is off, so the temperature is not checked. The out-of-range values 9 in
        // Locked and Unused do not fail validation either.
        Assert.True(oven.Validate(hot).GetResult());
        // This candidate carries OvenOn true, yet it passes while the stored switch is off.
        Assert.True(oven.Validate(Changed(oven, new BoolValue("OvenOn", true), new DoubleValue("OvenTemp", 99))).GetResult());
        // Once the stored switch is on, the same candidate fails with the temperature's range
        // message.
        oven.OvenOn.UpdateByBoolValue(true);
        Assert.False(oven.Validate(hot).GetResult());
        Assert.Equal("Please input range is min: 4 to max: 85, increment: 1", oven.Validate(hot).GetMessage());
        // A struct value missing members fails the whole check with "Invalid value type".
        var missing = new StructValue("Oven", new List<IValueAbstruct> { new BoolValue("OvenOn", true) });
        Assert.Equal("Invalid value type", oven.Validate(missing).GetMessage());
        Assert.False(oven.Validate(new IntValue("Oven", 1)).GetResult());
    }

    [Fact]
    public void AnAccessorStructWorksOnlyOnItsOwnTypeAndCopiesThroughTheConstructorItIsGiven()
    {
        var derived = new DerivedStep();
        var port = new Port(3);
        var step = new GradientStep();

        // The accessor struct lists no members for a subclass of the type it was declared for.
        Assert.Empty(derived);
        Assert.Equal(EUpdateResult.InvalidID, derived.Update(new DoubleValue("Flow", 1)));
        Assert.Equal(EUpdateResult.InvalidID, step.Update(new DoubleValue("Pressure", 1)));
        // A value with the struct's own ID that is not a struct value returns InvalidType. An
        // unknown member ID returns InvalidID.
        Assert.Equal(EUpdateResult.InvalidType, step.Update(new DoubleValue("GradientStep", 1)));
        // The copy gets Number 2 from the value, and the original keeps the 3 it was built with.
        var copy = (Port)port.CreateChangedWithParams(new IntValue("Number", 2), 1);
        Assert.Equal(2, copy.Number.GetIntValue());
        Assert.Equal(3, port.Number.GetIntValue());
        // CreateChanged on a struct with a parameterless constructor returns a full GradientStep.
        // Its Flow holds 2.5, while the original keeps 0.
        var stepCopy = (GradientStep)step.CreateChanged(new DoubleValue("Flow", 2.5));
        Assert.Equal(2.5, stepCopy.Flow.GetDoubleValue());
        Assert.Equal(0.0, step.Flow.GetDoubleValue());
        Assert.Equal("On", stepCopy.Purge.GetTrueDisplayValue());
    }

    [Fact]
    public void ACollectionTakesOnlyRowsOfItsTemplateAndReportsTheFirstBadRow()
    {
        var program = new CollectionData("Gradient", "Gradient", new GradientStep(), true, false);
        var good = Changed(new GradientStep(), new DoubleValue("Flow", 1));
        var bad = Changed(new GradientStep(), new DoubleValue("Flow", 20));
        var foreign = new StructValue("Other", new List<IValueAbstruct>());
        var rows = (IValueCollection)program.GetValue();

        // An item that is not a GradientStep row is not added, even though it carries the
        // template's ID.
        program.Add(new IntData("GradientStep", "x", 0, "", 0, 1, 1, true, false));
        Assert.Empty(program);
        // A single row value is not a collection value, so Update returns InvalidType.
        Assert.Equal(EUpdateResult.InvalidType, program.Update(good));
        Assert.True(program.Validate(rows.CreateChanged(new List<IValueAbstruct> { good, foreign })).GetResult());
        // A collection value built directly, with good as its template, and holding a row of
        // another struct fails with "Invalid value".
        var twoRows = new CollectionValue("Gradient", good, new List<IValueAbstruct> { good, foreign });
        Assert.Equal("Invalid value", program.Validate(twoRows).GetMessage());
        // Among the rows, the second has Flow 20. The reported message is that row's Flow range.
        Assert.Equal("Please input range is min: 0 to max: 10, increment: 0.0001", program.Validate(rows.CreateChanged(new List<IValueAbstruct> { good, bad })).GetMessage());
        // Copying keeps only the row that matches the template, so the copy has one row and the
        // original stays empty.
        var copy = (CollectionData)program.CreateChanged(twoRows);
        Assert.Single(copy);
        Assert.Empty(program);
        // Two valid rows replace the program's contents, giving it two rows.
        Assert.Equal(EUpdateResult.Success, program.Update(rows.CreateChanged(new List<IValueAbstruct> { good, good })));
        Assert.Equal(2, program.Count());
    }

    [Fact]
    public void XmlOfAnotherNameOrWithMissingMembersOrBadTextIsRefused()
    {
        IValueAbstruct result;
        // An element with another name is refused, and the result keeps the old value 3.
        Assert.False(new IntValue("Curve", 3).TryCreateChanged(new XElement("Flow", 5), out result));
        Assert.Equal(3, ((IValueInt)result).GetValue());
        // "1,5" does not parse under the invariant culture.
        Assert.False(new DoubleValue("Flow", 1).TryCreateChanged(new XElement("Flow", "1,5"), out result));
        // The bool parser does not take "On", so the result keeps true, while "1" is read as true.
        Assert.False(new BoolValue("Purge", true).TryCreateChanged(new XElement("Purge", "On"), out result));
        Assert.True(((IValueBool)result).GetValue());
        Assert.True(new BoolValue("Purge", false).TryCreateChanged(new XElement("Purge", "1"), out result));
        Assert.True(((IValueBool)result).GetValue());

        var step = new GradientStep();
        // An element lacking most members is refused. Even so, the partial result carries the Flow
        // it read, 2.
        Assert.False(((IValueXelementCreator)step.GetValue()).TryCreateChanged(
            XElement.Parse("<GradientStep><Flow>2</Flow></GradientStep>"), out result));
        Assert.Equal(2.0, ((IValueDouble)((IValueStruct)result).GetMember("Flow")).GetValue());

        bool loaded;
        // The second row loses Curve, so loading reports false and only the first row reaches the
        // program.
        var program = LoadProgram(ProgramXml.Replace("<Curve>-3</Curve>", string.Empty), out loaded);
        Assert.False(loaded);
        Assert.Single(program);

        var page = PumpSettings();
        // A root element of another name is ignored, and MaxPressure stays at its default 40.
        page.UpdateByXML("<Other><MaxPressure>1</MaxPressure></Other>");
        Assert.Equal(40, ((IValueInt)((IValueStruct)page.GetValue()).GetMember("MaxPressure")).GetValue());
        // Text missing members gives a copy equal to the page's current value, so nothing from it
        // is taken.
        var unchanged = page.CreateChangedByXML("<PumpSettings><MaxPressure>1</MaxPressure></PumpSettings>");
        Assert.True(unchanged.GetValue().AreSame(page.GetValue()));
    }

    [Fact]
    public void ATableOfValuesInsertsRemovesAndReplacesRowsOnlyWhereItsTemplateAllows()
    {
        // Each row is a Line: a string of at most 8 characters, with its ID set by the value it is
        // added with.
        var table = new StructAsCollectionData("Lines", null, true, false, new Line());

        Assert.Equal(EUpdateResult.Success, table.Add(new StringValue("L1", "first")));
        Assert.Equal(EUpdateResult.Success, table.Insert(0, new StringValue("L0", "zero")));
        Assert.Equal(EUpdateResult.InvalidType, table.Add(new IntValue("L2", 2)));
        // The index 2 is past the two rows, so Remove returns InvalidID.
        Assert.Equal(EUpdateResult.InvalidID, table.Remove(2));
        // Update finds its row by ID, so an unknown ID returns InvalidID and "L1" replaces
        // "first".
        Assert.Equal(EUpdateResult.InvalidID, table.Update(new StringValue("L9", "x")));
        Assert.Equal(EUpdateResult.Success, table.Update(new StringValue("L1", "second")));
        Assert.Equal(new[] { "zero", "second" }, table.Select(one => ((IValueString)one.GetValue()).GetValue()));
        // Nine characters exceed the Line limit of 8, so the row fails validation.
        Assert.False(table.Validate(new CollectionValue("Lines", null, new List<IValueAbstruct> { new StringValue("L", "abcdefghi") })).GetResult());
        // The copy takes the change to L0. Removing row 0 from the original afterwards leaves the
        // copy with both of its rows.
        var copy = (IIDDataStruct)table.CreateChanged(new StringValue("L0", "new"));
        Assert.Equal(EUpdateResult.Success, table.Remove(0));
        Assert.Equal(new[] { "new", "second" }, copy.Select(one => ((IValueString)one.GetValue()).GetValue()));
        Assert.Single(table);
    }
}
