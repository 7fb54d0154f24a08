/*
 * Exercises the injector domain through its public types: injector info factories and ID parsers,
 * the vial and volume validators for the sampler and the AOC, batch settings whose enablement
 * depends on related values, run instrument info output, and report data filled from system check
 * XML. The private helpers build inputs the way the modules would. Batch groups a ready check, its
 * extend time and the overlap switch so that one Validate call judges them together. ReportXML
 * serialises a report object tree to text, and RunInstDest records each written element as one
 * pipe-joined string. Every test builds its own objects, so only the constants are shared between
 * tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Calvetix.GCDriver.ApplicationIF;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Xunit;

// Part 111: the auto-injector domain shared by the GC2030 AOC and the headspace sampler modules:
// injector IDs and vial / volume rules, batch settings, run instrument info and system check
// reports (read through part 210's translator).
public class GCAutoInjectorDomainTests
{
    /// <summary>
    /// HSS is the device prefix that a valid injector ID has to start with, and Overlap is the ID
    /// that batch settings look up among their related values.
    /// </summary>
    private const string HSS = "CalvetixHSS";
    private const string Overlap = "EnableOverlapInjection";

    // ---- what the modules hand the domain ----

    // The host side of the run instrument info: records each element written.
    private class RunInstDest : IRunInstInfoOutputDest
    {
        /// <summary>
        /// Each call joins its arguments with '|' so a whole element can be compared as one string;
        /// the bool is written as "True" or "False".
        /// </summary>
        public readonly List<string> Written = new List<string>();
        public void WriteElement(string module, string device, string romVersion, bool hasSerialNo, string serialNo)
        {
            Written.Add(string.Join("|", module, device, romVersion, hasSerialNo, serialNo));
        }
    }

    private static ExtSysCheckReportKeyValue Cell(string key, string value)
    {
        // Every cell is built with the same "RowKeyValue" tag, and only its key and value differ.
        return new ExtSysCheckReportKeyValue("RowKeyValue", key, value);
    }

    private static ExtSysCheckReportTableRow Row(params ExtSysCheckReportKeyValue[] cells)
    {
        return new ExtSysCheckReportTableRow(cells.ToList());
    }

    private static ExtSysCheckReportModuleInfo Module(params string[] keyValues)
    {
        var pairs = new List<KeyValuePair<string, string>>();
        for (int i = 0; i < keyValues.Length; i += 2)
        {
            pairs.Add(new KeyValuePair<string, string>(keyValues[i], keyValues[i + 1]));
        }
        return new ExtSysCheckReportModuleInfo("Det", pairs);
    }

    // A report as a module's system check response writes it (ExtSysCheckReport.Create, then XML).
    private static string ReportXML(EExtSysCheckOverallResult result, params ExtSysCheckReportTableRow[] rows)
    {
        // The two module infos differ on purpose: one carries SerialNo and ROMVersion, and the
        // other carries ModuleList beside Model. This lets tests check which keys fill the shown
        // columns.
        var modules = new List<ExtSysCheckReportUnifiedModuleInfo>
        {
            new ExtSysCheckReportUnifiedModuleInfo("Det", new List<ExtSysCheckReportModuleInfo>
            {
                Module("Model", "FID", "SerialNo", "S-01", "ROMVersion", "2.10"),
                Module("Model", "TCD", "ModuleList", "TCD unit")
            })
        };
        var table = new ExtSysCheckReportTable("Counts", rows.ToList());
        var section = new ExtSysCheckReportSection("Sampler", new List<ExtSysCheckReportTable> { table });
        var report = new ExtSysCheckReport(result, modules, new List<ExtSysCheckReportSection> { section });
        // The report object tree is turned into XML by Create and wrapped in a document, which
        // gives the exact text that UpdateByReportXML later parses and keeps.
        return new XDocument(new XDeclaration("1.0", "utf-8", "true"), report.Create()).ToString();
    }

    private static SystemCheckItemResult[] Items(SystemCheckReportData data)
    {
        return data.Items.Cast<SystemCheckItemResult>().ToArray();
    }

    private static BoolData OverlapFlag(bool on)
    {
        // It yields the overlap switch holding the given value; its GetValue result is what the
        // related value lists in the tests carry.
        return new BoolData(Overlap, Overlap, on, true, false, "On", "Off");
    }

    private static ReadyCheckIntData ExtendTime(bool isConfig, bool available = true)
    {
        // The extend time accepts 1 to 60, so 99 fails whenever the setting is enabled. It depends
        // on "GCReady" and on the overlap switch, and isConfig decides which overlap state turns
        // it on.
        return new ReadyCheckIntData("GCReadyExtendTime", "GC ready extend time", 1, "min", 1, 60, 1,
            available, false, "GCReady", isConfig, Overlap);
    }

    // A batch table as the sampler configurations build it: a ready check and its extend time,
    // beside the overlap injection switch.
    private class Batch : StructDataBase<Batch>
    {
        public BoolData EnableOverlapInjection { get; private set; }
        public BatchBoolData GCReady { get; private set; }
        public ReadyCheckIntData GCReadyExtendTime { get; private set; }

        /// <summary>
        /// All three members sit in one struct so that Validate sees the ready check and the
        /// overlap switch while it judges the extend time.
        /// </summary>
        public Batch() : base("Batch", "Batch", true, false)
        {
            EnableOverlapInjection = OverlapFlag(true);
            GCReady = new BatchBoolData("GCReady", "GC ready", true, true, false, "Check", "No check", true, Overlap);
            GCReadyExtendTime = ExtendTime(true);
        }
    }

    private static List<IValueAbstruct> Values(params IIDData[] data)
    {
        // Each data object is reduced to its current value, which is the form IsEnabled and
        // Validate take their related values in.
        return data.Select(one => one.GetValue()).ToList();
    }

    // ---- jobs ----

    [Fact]
    public void AnInjectorPublishedForASamplerLineIsRecognisedByItsDriverAsThatLine()
    {
        var info = new HSSInjectorInfoFactory(HSS, "Calvetix HSS", "Calvetix_HSS", "Headspace", "All headspace", true, 2).Create();

        var location = info.InjectLocation.Single();
        var injector = location.InjectorDescriptions.Single();
        var parsed = new HSSInjectorID(HSS, "Calvetix HSS", injector.ID);

        Assert.Equal("Calvetix_HSS", location.LocationID);
        Assert.Equal("CalvetixHSS_Line2", injector.ID);
        Assert.Equal("Calvetix HSS Line2", injector.Name);
        Assert.True(parsed.IsValid());
        Assert.Equal(2, parsed.GetLineNo());
        Assert.Equal(injector.ID, parsed.ToIDString());
    }

    [Fact]
    public void ASamplerInjectionTakesAVialInRangeAndExactlyTheLoopVolume()
    {
        // This is a vial range of 1 to 90 with a loop volume of 1000. Only that volume, or 0,
        // passes. An error names the unit and the loop volume, so 500 gives "µL-1000".
        var volume = new HSSVolumeInfo(new HSSVialInfo(1, 1, 90, true), 1000, true);
        string error;

        Assert.True(volume.Validate(1000, "90", out error));
        Assert.Equal(string.Empty, error);
        Assert.False(volume.Validate(500, "5", out error));
        Assert.Equal("µL-1000", error);
        Assert.Equal("µL", volume.GetUnit());
        Assert.Equal(1000, volume.GetCurrentVolume());
    }

    [Fact]
    public void AnAOCInjectionTakesAVialAndAVolumeWithinTheConfiguredCapacity()
    {
        // Vials run from 1 to 150. The capacity runs from 0.5 to 10 in steps of 0.5 with a current
        // value of 2.0. So 9.5 passes, because (9.5 - 0.5) / 0.5 is 18 steps, while 10.5 is past
        // the maximum.
        var vial = new GCVialInfo(new IntData("Vial", "Vial", 1, string.Empty, 1, 150, 1, true, true), false);
        var capacity = new DoubleData("Capacity", "Injection volume", 1.0, "uL", 0.5, 10, 0.5, true, false, 2.0);
        var volume = new GCVolumeInfo(capacity, false);
        string error;

        Assert.True(vial.Validate("150", out error));
        Assert.False(vial.Validate("151", out error));
        Assert.Equal("1-150", error);
        Assert.True(volume.Validate(9.5, "1", out error));
        Assert.False(volume.Validate(10.5, "1", out error));
        Assert.Equal("0.5-10 uL (Step 0.5)", error);
        Assert.Equal(2.0, volume.GetCurrentVolume());
    }

    [Fact]
    public void BatchSettingsAreCheckedOnlyWhileTheirReadyCheckIsOn()
    {
        var batch = new Batch();

        // 99 lies outside 1 to 60. The setting is enabled because the ready check is on and the
        // overlap switch is on for a config setting, so the whole batch fails.
        batch.GCReadyExtendTime.UpdateByIntValue(99);
        Assert.False(batch.Validate().GetResult());

        // Once the ready check is off, the extend time is disabled, and its out-of-range value no
        // longer counts.
        batch.GCReady.UpdateByBoolValue(false);
        Assert.True(batch.Validate().GetResult());
    }

    [Fact]
    public void TheConnectedSamplerIsWrittenToTheRunInstrumentInfo()
    {
        var dest = new RunInstDest();

        // The model is written as both module and device, and the presence of a serial number
        // shows up as True in the fourth field.
        new HSSCurrentRunInstInfo("HS20", "1.02", "S1234").ToRuninstInfo().Output(dest);

        Assert.Equal(new[] { "HS20|HS20|1.02|True|S1234" }, dest.Written);
    }

    [Fact]
    public void ASystemCheckReportIsShownToTheHostAsResources()
    {
        // The overall result is Failed even though the single row passed. This shows that Summary
        // comes from the report's overall result and not from its rows.
        var xml = ReportXML(EExtSysCheckOverallResult.Failed,
            Row(Cell("RowID", "AnalysisCount"), Cell("RowResult", "Passed"), Cell("RowCurrent", "12"),
                Cell("RowThreshold", "1000"), Cell("RowRate", "1.2")));
        var data = new SystemCheckReportData();

        data.UpdateByReportXML(xml);
        var resources = new UCResources(new DefaultValueConverter(), data);
        IUCKeyValue summary;

        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty("Summary", out summary).ResourceResult);
        Assert.Equal("Failed", ((IUCKeyValueString)summary).Value);
        Assert.Equal(xml, data.Report.GetStringValue());
        var item = Items(data).Single();
        // The order is Item, Current, Standard, Rate, Result. The row ID is turned into a display
        // name, and RowThreshold becomes Standard.
        Assert.Equal(new[] { "Analysis count", "12", "1000", "1.2", "Passed" },
            new[] { item.Item, item.Current, item.Standard, item.Rate, item.Result }.Select(one => one.GetStringValue()));
        // "Det" is shown as "Detector". The second module shows its ModuleList text instead of its
        // Model, and its missing serial number and ROM come out empty.
        Assert.Equal(new[] { "Detector|FID|S-01|2.10", "Detector|TCD unit||" },
            data.Modules.Cast<SystemCheckModuleInfo>().Select(one =>
                string.Join("|", one.Item.GetStringValue(), one.Model.GetStringValue(), one.SerialNo.GetStringValue(), one.ROM.GetStringValue())));
    }

    // ---- injector IDs ----

    [Theory]
    [InlineData("OtherHSS_Line1")]
    [InlineData("CalvetixHSS_Line")]
    [InlineData("CalvetixHSS_LineA")]
    [InlineData("CalvetixHSS_Row1")]
    [InlineData("CalvetixHSS")]
    public void AnInjectorIDOfAnotherDeviceOrWithoutALineNumberIsNotTheSamplers(string id)
    {
        // An ID passes only with this device prefix followed by "_Line" and digits. A foreign
        // prefix, no digits, letters, a "Row" suffix or a bare prefix all fail.
        Assert.False(new HSSInjectorID(HSS, "Calvetix HSS", id).IsValid());
    }

    [Fact]
    public void ASamplerNotInUsePublishesNoInjectLocation()
    {
        // With the in-use flag false, the factory publishes no location at all, not one without
        // injectors.
        var info = new HSSInjectorInfoFactory(HSS, "Calvetix HSS", "Calvetix_HSS", "Headspace", "All headspace", false, 1).Create();

        Assert.Empty(info.InjectLocation);
    }

    // ---- sampler vial and volume rules ----

    [Fact]
    public void ASamplerVialThatIsNoNumberFailsWithoutADescription()
    {
        string error;

        // A vial that is not an integer fails with an empty error, unlike an out-of-range number,
        // which reports the range.
        Assert.False(new HSSVialInfo(1, 1, 90, true).Validate("A1", out error));
        Assert.Equal(string.Empty, error);
    }

    [Fact]
    public void ASamplerOtherThanTheHS20HasNoUpperVialLimit()
    {
        // With the last flag false, the upper bound becomes int.MaxValue, so 100000 passes while 0
        // still fails against the lower bound of 1.
        var vial = new HSSVialInfo(1, 1, 90, false);
        string error;

        Assert.True(vial.Validate("100000", out error));
        Assert.False(vial.Validate("0", out error));
        Assert.Equal("1-" + int.MaxValue, error);
    }

    [Fact]
    public void TheNextSamplerVialStaysWithinTheRackAndNamesAreKept()
    {
        var vial = new HSSVialInfo(1, 1, 90, true);

        // Steps are clamped to the 1 to 90 range: 88 + 5 stops at 90, and 3 - 5 stops at 1. A vial
        // given by name is returned unchanged.
        Assert.Equal("90", vial.GetNextVial("88", 5));
        Assert.Equal("1", vial.GetNextVial("3", -5));
        Assert.Equal("12", vial.GetNextVial("10", 2));
        Assert.Equal("Std", vial.GetNextVial("Std", 1));
    }

    [Fact]
    public void ABadSamplerVialIsReportedBeforeTheVolume()
    {
        string error;

        // The vial 91 fails first, so the error reports the vial range and not the loop volume,
        // even though 5 is also wrong.
        Assert.False(new HSSVolumeInfo(new HSSVialInfo(1, 1, 90, true), 1000, true).Validate(5, "91", out error));
        Assert.Equal("1-90", error);
    }

    [Fact]
    public void ZeroOrTheLoopVolumeWithinRoundingIsAccepted()
    {
        var volume = new HSSVolumeInfo(new HSSVialInfo(1, 1, 90, true), 1000, true);
        string error;

        Assert.True(volume.Validate(0, "1", out error));
        // A difference of 5e-7 from the loop volume is tolerated, but 1e-3 is not, so the
        // tolerance lies between these two.
        Assert.True(volume.Validate(1000.0000005, "1", out error));
        Assert.False(volume.Validate(1000.001, "1", out error));
    }

    [Fact]
    public void ASamplerLineNotInUseAcceptsAnyVialAndVolume()
    {
        string error;

        // With the last flag false, neither the vial text nor the volume is checked, and the error
        // is empty.
        Assert.True(new HSSVolumeInfo(new HSSVialInfo(1, 1, 90, true), 1000, false).Validate(5, "abc", out error));
        Assert.Equal(string.Empty, error);
    }

    // ---- AOC vial and volume rules ----

    [Fact]
    public void WithoutAnAOCNoVialOrVolumeIsChecked()
    {
        // The second constructor argument true switches both checks off, so a non-numeric vial and
        // a volume far over 10 both pass.
        var vial = new GCVialInfo(new IntData("Vial", "Vial", 1, string.Empty, 1, 150, 1, true, true), true);
        var volume = new GCVolumeInfo(new DoubleData("Capacity", "Volume", 1.0, "uL", 0.5, 10, 0.5, true, false), true);
        string error;

        Assert.True(vial.Validate("X", out error));
        Assert.True(volume.Validate(99.9, "X", out error));
        Assert.Equal(string.Empty, error);
    }

    [Fact]
    public void AnAOCVialThatIsNoNumberFailsWithTheRange()
    {
        // Here a non-numeric vial reports the range, and stepping clamps to 150 and 1 the same way
        // the sampler vial does.
        var vial = new GCVialInfo(new IntData("Vial", "Vial", 1, string.Empty, 1, 150, 1, true, true), false);
        string error;

        Assert.False(vial.Validate("A", out error));
        Assert.Equal("1-150", error);
        Assert.Equal("150", vial.GetNextVial("149", 3));
        Assert.Equal("1", vial.GetNextVial("2", -3));
    }

    [Fact]
    public void AnAOCVolumeOffTheStepFails()
    {
        var volume = new GCVolumeInfo(new DoubleData("Capacity", "Volume", 1.0, "uL", 0.5, 10, 0.5, true, false), false);
        string error;

        // 1.2 is inside 0.5 to 10, but (1.2 - 0.5) / 0.5 is 1.4 steps, which is not a whole
        // number, so it fails.
        Assert.False(volume.Validate(1.2, "1", out error));
        Assert.Equal("0.5-10 uL (Step 0.5)", error);
    }

    [Fact]
    public void AnInjectionVolumeThatHoldsNoNumberFallsBackToTheDefault()
    {
        var capacity = new DoubleData("Capacity", "Volume", 1.5, "uL", 0.5, 10, 0.5, true, false, 4.0);

        // The string "x" is not a number, so the result is the capacity's default of 1.5, not its
        // current value of 4.0.
        Assert.Equal(1.5, new GCVolumeInfo(new StringData("Volume", "Volume", "x", true, false), capacity).GetCurrentVolume());
    }

    // ---- batch setting rules ----

    [Theory]
    [InlineData(true, true, true)]
    [InlineData(true, false, false)]
    [InlineData(false, true, false)]
    [InlineData(false, false, true)]
    public void ASettingIsOnOnlyWhenOverlapInjectionMatchesWhereItIsSet(bool isConfig, bool overlap, bool enabled)
    {
        // The table requires that a setting is enabled exactly when isConfig equals the overlap
        // switch value. This holds for the bool, enum and extend time kinds alike.
        var related = Values(OverlapFlag(overlap));

        Assert.Equal(enabled, new BatchBoolData("SystemReady", "System ready", true, true, false, "Check", "No check", isConfig, Overlap).IsEnabled(related));
        Assert.Equal(enabled, new BatchEnumData("Mode", "Mode", "A", new List<INamedString> { new NamedString("A", "A") }, true, false, isConfig, Overlap).IsEnabled(related));
        Assert.Equal(enabled, ExtendTime(isConfig).IsEnabled(related));
    }

    [Fact]
    public void AReadyExtendTimeFollowsItsReadyCheckThenItsAvailability()
    {
        var on = new BoolValue("GCReady", true);
        var off = new BoolValue("GCReady", false);
        var overlap = OverlapFlag(true).GetValue();

        // With the ready check off, the extend time is disabled whatever its availability.
        Assert.False(ExtendTime(true).IsEnabled(new List<IValueAbstruct> { overlap, off }));
        // When a GCReady value is present, it decides on its own, even for an extend time built as
        // unavailable.
        Assert.True(ExtendTime(true, available: false).IsEnabled(new List<IValueAbstruct> { overlap, on }));
        // Without a GCReady value, enablement falls back to availability, which is false here.
        Assert.False(ExtendTime(true, available: false).IsEnabled(new List<IValueAbstruct> { overlap }));
        // A disabled extend time validates as passed even with the out-of-range 99, but once
        // enabled the same value fails.
        Assert.True(ExtendTime(true).Validate(new List<IValueAbstruct> { overlap, off }, new IntValue("GCReadyExtendTime", 99)).GetResult());
        Assert.False(ExtendTime(true).Validate(new List<IValueAbstruct> { overlap, on }, new IntValue("GCReadyExtendTime", 99)).GetResult());
    }

    [Fact]
    public void AChangedBatchSettingKeepsItsDependencyAndIgnoresAValueOfAnotherType()
    {
        // The int value 30 is taken, and the string value that follows is ignored because its type
        // does not match, so 30 stays.
        var extend = (ReadyCheckIntData)ExtendTime(false).CreateChanged(new IntValue("GCReadyExtendTime", 30));
        var unchanged = (ReadyCheckIntData)extend.CreateChanged(new StringValue("GCReadyExtendTime", "x"));
        // Since the string is ignored, the flag keeps the true it was built with.
        var flag = (BatchBoolData)new BatchBoolData("GCReady", "GC ready", true, true, false, "Check", "No check", false, Overlap)
            .CreateChanged(new StringValue("GCReady", "x"));
        // The enum was built with the current value "B", and the IntValue 1 is ignored because
        // only a matching value type changes it.
        var mode = (BatchEnumData)new BatchEnumData("Mode", "Mode", "A", new List<INamedString> { new NamedString("A", "A"), new NamedString("B", "B") }, true, false, "B", false, Overlap)
            .CreateChanged(new IntValue("Mode", 1));

        Assert.Equal(30, unchanged.GetIntValue());
        // CreateChanged keeps the dependencies: the extend time still lists GCReady and the
        // overlap switch, in that order.
        Assert.Equal(new[] { "GCReady", Overlap }, unchanged.GetRelatedIDs());
        // The copy is still a non-config setting, so an overlap switch that is on disables it.
        Assert.False(unchanged.IsEnabled(Values(OverlapFlag(true))));
        Assert.True(flag.GetBoolValue());
        Assert.True(flag.IsEnabled(Values(OverlapFlag(false))));
        Assert.Equal("B", mode.GetStringValue());
        Assert.Equal(new[] { Overlap }, mode.GetRelatedIDs());
    }

    // ---- run instrument info ----

    [Fact]
    public void NoSamplerConnectedWritesNoRunInstrumentInfo()
    {
        var dest = new RunInstDest();

        // The parameterless constructor stands for no connected sampler, and Output writes nothing
        // for it.
        new HSSCurrentRunInstInfo().ToRuninstInfo().Output(dest);

        Assert.Empty(dest.Written);
    }

    // ---- system check reports ----

    [Theory]
    [InlineData(EExtSysCheckOverallResult.Passed, "Passed")]
    [InlineData(EExtSysCheckOverallResult.NoCheck, "eNoCheck")]
    [InlineData(EExtSysCheckOverallResult.Impossible, "eImpossible")]
    public void TheOverallResultIsShownByName(EExtSysCheckOverallResult result, string shown)
    {
        var data = new SystemCheckReportData();

        data.UpdateByReportXML(ReportXML(result));

        // Passed is shown as "Passed", but the other results come out with an "e" prefix, as
        // "eNoCheck" and "eImpossible".
        Assert.Equal(shown, data.Summary.GetStringValue());
    }

    [Fact]
    public void RowsWithoutAnItemOrAResultAreLeftOut()
    {
        var data = new SystemCheckReportData();

        // A row is kept only if it has both RowID and RowResult; a missing RowCurrent becomes an
        // empty Current.
        data.UpdateByReportXML(ReportXML(EExtSysCheckOverallResult.Passed,
            Row(Cell("RowResult", "Passed")),
            Row(Cell("RowID", "V1Count"), Cell("RowCurrent", "3")),
            Row(Cell("RowID", "V2Count"), Cell("RowResult", "Failed"))));

        var item = Items(data).Single();
        Assert.Equal("V2 switching count", item.Item.GetStringValue());
        Assert.Equal(string.Empty, item.Current.GetStringValue());
    }

    [Fact]
    public void AnEmptyReportKeepsTheShownOne()
    {
        var data = new SystemCheckReportData();
        data.UpdateByReportXML(ReportXML(EExtSysCheckOverallResult.Failed, Row(Cell("RowID", "V1Count"), Cell("RowResult", "Passed"))));

        // An empty string is not parsed, so the summary and the rows from the earlier report stay.
        data.UpdateByReportXML(string.Empty);

        Assert.Equal("Failed", data.Summary.GetStringValue());
        Assert.Single(Items(data));
    }

    [Fact]
    public void ANewReportReplacesTheRowsAndModulesOfTheLastOne()
    {
        var data = new SystemCheckReportData();
        data.UpdateByReportXML(ReportXML(EExtSysCheckOverallResult.Failed, Row(Cell("RowID", "V1Count"), Cell("RowResult", "Passed"))));

        data.UpdateByReportXML(ReportXML(EExtSysCheckOverallResult.Passed, Row(Cell("RowID", "V2Count"), Cell("RowResult", "Passed"))));

        Assert.Equal("V2 switching count", Items(data).Single().Item.GetStringValue());
        // Each report carries two modules, so a count of 2 shows the old ones were replaced and
        // not appended to, which would give 4.
        Assert.Equal(2, data.Modules.Count());
    }

    [Fact]
    public void AReportThatIsNoXMLFailsAndKeepsOnlyItsText()
    {
        var data = new SystemCheckReportData();
        data.UpdateByReportXML(ReportXML(EExtSysCheckOverallResult.Failed, Row(Cell("RowID", "V1Count"), Cell("RowResult", "Passed"))));

        // The text is stored in Report before parsing fails, while Summary keeps the value from
        // the last report that parsed.
        Assert.ThrowsAny<XmlException>(() => data.UpdateByReportXML("<SystemCheckReport>"));

        Assert.Equal("<SystemCheckReport>", data.Report.GetStringValue());
        Assert.Equal("Failed", data.Summary.GetStringValue());
    }
}
