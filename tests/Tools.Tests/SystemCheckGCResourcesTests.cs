/*
 * Checks how coded GC report text becomes display text. Report builds a coded report string and
 * SingleStyleTranslator translates it. The result is parsed back and read through Rows and
 * Summary. ResourceStringProvider is tested directly through Provider, which fills its name, APC
 * and dual tables and its unit. Each translator instance keeps the last pressure unit it read, so
 * unit-dependent tests choose whether to share an instance. XElementRepository's path and subtree
 * lookups are checked at the end.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Calvetix.SystemCheck.GCResources;
using Xunit;

// A GC system check report as the GC driver writes it (ExtSysCheckReport.CreateForViewer), translated
// by SingleStyleTranslator into the single-style form with the GC resource strings of part 210.
public class SystemCheckGCResourcesTests
{
    /// <summary>
    /// Builds one Key/Value/TranslateValue element by plain concatenation, so key and value must be
    /// text without markup characters. The flag defaults to "false", so only entries that pass a
    /// true flag ask for their value to be translated.
    /// </summary>
    private static string KeyValue(string element, string key, string value, string translate = "false")
    {
        return "<" + element + "><Key>" + key + "</Key><Value>" + value + "</Value><TranslateValue>" + translate +
            "</TranslateValue></" + element + ">";
    }

    /// <summary>
    /// Builds the whole coded report. A null unit leaves PressureUnit out altogether, which
    /// exercises the translator's fallback. Extra summary entries are appended after DateChecked
    /// and OverallResult, so they start at index 2. The device tables map Inj1 to SPL1 and Det1 to
    /// FID1 with APC3 and a dual flag, and the two row IDs are composed from these tables.
    /// </summary>
    private static string Report(string unit = "Bar", string date = "2020-01-02T03:04:05Z", string summaryExtra = "")
    {
        return "<SystemCheckReport>" +
            "<ReportInfo><ReportName>CalvetixGC_SystemCheckReport</ReportName><ReportID>CalvetixGC_SystemCheckReport</ReportID>" +
            "<CSSPath>RCReportStyleSingle.css</CSSPath><LogoPath>calvetix_logo_1.JPG</LogoPath></ReportInfo>" +
            "<CheckSummary><SummaryKeyValueArray>" +
            KeyValue("SummaryKeyValue", "DateChecked", date) +
            KeyValue("SummaryKeyValue", "OverallResult", "Passed", "true") + summaryExtra +
            "</SummaryKeyValueArray></CheckSummary>" +
            "<GCSystemInfo>" +
            "<IDNameArrray>" + KeyValue("DevIDNameKeyValue", "Inj1", "SPL1") + KeyValue("DevIDNameKeyValue", "Det1", "FID1") + "</IDNameArrray>" +
            "<DetAPCArrray>" + KeyValue("DetAPCKeyValue", "Det1", "APC3") + "</DetAPCArrray>" +
            "<DetDualArrray>" + KeyValue("DetDualKeyValue", "Det1", "true") + "</DetDualArrray>" +
            "<InjDualArrray>" + KeyValue("InjDualKeyValue", "Inj1", "false") + "</InjDualArrray>" +
            "<UnifiedModuleInfoCollection><SysChkReportUnifiedModuleInfo><ModuleType>GCSystem</ModuleType><ModuleInfoArray>" +
            "<SysChkReportModuleInfo><ModuleKeyValueArray>" + KeyValue("ModuleKeyValue", "SerialNo", "C12345") +
            "</ModuleKeyValueArray></SysChkReportModuleInfo></ModuleInfoArray></SysChkReportUnifiedModuleInfo></UnifiedModuleInfoCollection>" +
            (unit == null ? "" : "<PressureUnit>" + unit + "</PressureUnit>") +
            "</GCSystemInfo>" +
            "<SystemCheckSections><SysChkReportSection><SectionName>FlowControl</SectionName><CheckItemResults>" +
            "<SysChkReportTable><TableName>PrimePressure</TableName>" +
            "<TableCaption>" + KeyValue("TableCaptionKeyValue", "RowCurrent", "RowCurrent") + "</TableCaption>" +
            "<TableRows><Row><RowKeyValueArray>" +
            KeyValue("RowKeyValue", "RowID", "PrimePressure_Inj1") + KeyValue("RowKeyValue", "RowCurrent", "250") +
            KeyValue("RowKeyValue", "RowThreshold", "100") + KeyValue("RowKeyValue", "RowRate", "50") +
            "</RowKeyValueArray></Row></TableRows></SysChkReportTable>" +
            "<SysChkReportTable><TableName>FlowROM</TableName><TableRows><Row><RowKeyValueArray>" +
            KeyValue("RowKeyValue", "RowID", "FlowROMonDet_Det1") + KeyValue("RowKeyValue", "RowCurrent", "250") +
            "</RowKeyValueArray></Row></TableRows></SysChkReportTable>" +
            "</CheckItemResults></SysChkReportSection></SystemCheckSections>" +
            "</SystemCheckReport>";
    }

    /// <summary>
    /// Collects the value of every row entry with the given key across all tables, in document
    /// order. The first item therefore comes from the PrimePressure table and the second from the
    /// FlowROM table.
    /// </summary>
    private static List<string> Rows(XElement report, string key)
    {
        return report.Descendants("RowKeyValue").Where(e => e.Element("Key").Value == key).Select(e => e.Element("Value").Value).ToList();
    }

    /// <summary>
    /// Reads the Key or Value child of the summary entry at a zero-based position. Entry 0 is
    /// DateChecked and entry 1 is OverallResult in every report built here.
    /// </summary>
    private static string Summary(XElement report, int index, string child)
    {
        return report.Descendants("SummaryKeyValue").ElementAt(index).Element(child).Value;
    }

    /// <summary>
    /// Fills a provider with the report's tables plus Inj2, which has a name but no dual or APC
    /// entry. The false branches use the flags "yes" and "" and an empty APC table, so the tests
    /// see that a flag that is not a bool adds no dual suffix.
    /// </summary>
    private static ResourceStringProvider Provider(string unit = "Kpa", bool detDual = true, bool injDual = true, bool withAPC = true)
    {
        var provider = new ResourceStringProvider();
        provider.SetDeviceIDNameTable(new Dictionary<string, string> { { "Inj1", "SPL1" }, { "Inj2", "SPL2" }, { "Det1", "FID1" } });
        provider.SetDetAPCTable(withAPC ? new Dictionary<string, string> { { "Det1", "APC3" } } : new Dictionary<string, string>());
        provider.SetDetDualTable(new Dictionary<string, string> { { "Det1", detDual ? "True" : "yes" } });
        provider.SetInjDualTable(new Dictionary<string, string> { { "Inj1", injDual ? "true" : "" } });
        provider.SetUnit(unit);
        return provider;
    }

    // Job: the viewer's report is translated into its single-style form.
    [Fact]
    public void Translate_TurnsCodedReportIntoDisplayText()
    {
        // The translator returns a string, so it is parsed again before it can be queried. The
        // invariant culture selects the neutral strings.
        var report = XElement.Parse(new SingleStyleTranslator().Translate(Report(), CultureInfo.InvariantCulture));

        Assert.Equal("GC System Check Report", report.Element("ReportInfo").Element("ReportName").Value);
        Assert.Equal("Date checked", Summary(report, 0, "Key"));
        // DateChecked is read as UTC and written in local time with the default format of the
        // current culture. The expected text is built the same way so the test passes in any time
        // zone.
        Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc).ToLocalTime().ToString(), Summary(report, 0, "Value"));
        Assert.Equal("Overall result", Summary(report, 1, "Key"));
        Assert.Equal("GC system", report.Descendants("ModuleType").Single().Value);
        Assert.Equal("Serial number", report.Descendants("ModuleKeyValue").Single().Element("Key").Value);
        Assert.Equal("Flow control", report.Descendants("SectionName").Single().Value);
        Assert.Equal(new[] { "Primary pressure", "Flow controller ROM" }, report.Descendants("TableName").Select(e => e.Value));
        Assert.Equal("Current value", report.Descendants("TableCaptionKeyValue").Single().Element("Value").Value);
        // Row IDs are composed from the report's own device tables; prime pressure gets the report's unit.
        Assert.Equal(new[] { "Primary pressure (SPL1) [bar]", "Flow controller ROM (FID1-L(APC3))" }, Rows(report, "RowID"));
        // Only current and threshold of the PrimePressure table are converted from kPa.
        Assert.Equal(new[] { 2.5m.ToString(), "250" }, Rows(report, "RowCurrent"));
        // The threshold of 100 kPa becomes 1 bar, just as the current value of 250 becomes 2.5.
        // Both expectations use decimal.ToString, so the culture running the tests decides the
        // decimal separator.
        Assert.Equal(1m.ToString(), Rows(report, "RowThreshold").Single());
        // RowRate keeps its raw 50, although it sits in the PrimePressure table.
        Assert.Equal("50", Rows(report, "RowRate").Single());
    }

    // Job: the viewer points the report at its stylesheet and logo before translating.
    [Fact]
    public void SetupCssAndLogoPath_OverwritesOnlyExistingNodes()
    {
        var translator = new SingleStyleTranslator();
        // Only the two ReportInfo paths change here; every other node is returned as written.
        var info = XElement.Parse(translator.SetupCssAndLogoPath(Report(), "/css/single.css", "/img/logo.jpg")).Element("ReportInfo");
        Assert.Equal("/css/single.css", info.Element("CSSPath").Value);
        Assert.Equal("/img/logo.jpg", info.Element("LogoPath").Value);

        // A ReportInfo without CSSPath or LogoPath stays empty, because the paths are written only
        // into nodes that already exist.
        var bare = XElement.Parse(translator.SetupCssAndLogoPath("<SystemCheckReport><ReportInfo /></SystemCheckReport>", "a.css", "b.jpg"));
        Assert.Empty(bare.Element("ReportInfo").Elements());
    }

    // The driver's wizard keeps the coded keys (preserve): only module types and row values are translated.
    [Fact]
    public void Translate_Preserving_KeepsCodedNamesUnitsDateAndOverallResult()
    {
        // Passing true turns on preserving. ReportName and ModuleType are still translated, as the
        // assertions show.
        var report = XElement.Parse(new SingleStyleTranslator(true).Translate(Report(), CultureInfo.InvariantCulture));

        Assert.Equal("GC System Check Report", report.Element("ReportInfo").Element("ReportName").Value);
        Assert.Equal("DateChecked", Summary(report, 0, "Key"));
        // The date keeps its ISO form instead of being converted to local time.
        Assert.Equal("2020-01-02T03:04:05Z", Summary(report, 0, "Value"));
        Assert.Equal("OverallResult", Summary(report, 1, "Key"));
        Assert.Equal("SerialNo", report.Descendants("ModuleKeyValue").Single().Element("Key").Value);
        Assert.Equal("GC system", report.Descendants("ModuleType").Single().Value);
        Assert.Equal("FlowControl", report.Descendants("SectionName").Single().Value);
        Assert.Equal(new[] { "PrimePressure", "FlowROM" }, report.Descendants("TableName").Select(e => e.Value));
        Assert.Equal("RowCurrent", report.Descendants("TableCaptionKeyValue").Single().Element("Value").Value);
        // The row ID is still composed with the bar suffix, but RowCurrent stays at 250. In this
        // mode the value is not converted while the suffix is.
        Assert.Equal("Primary pressure (SPL1) [bar]", Rows(report, "RowID")[0]);
        Assert.Equal("250", Rows(report, "RowCurrent")[0]);
    }

    [Fact]
    public void Translate_ValuesAreTranslatedOnlyWhenFlaggedTrue()
    {
        // Three Model entries that differ only in their flag: "True", "TRUE" and "false".
        var extra = KeyValue("SummaryKeyValue", "Model", "GCSystem", "True") + KeyValue("SummaryKeyValue", "Model", "GCSystem", "TRUE") +
            KeyValue("SummaryKeyValue", "Model", "GCSystem", "false");
        var report = XElement.Parse(new SingleStyleTranslator().Translate(Report(summaryExtra: extra), CultureInfo.InvariantCulture));

        // Index 2 ("True") is translated, while index 3 ("TRUE") is left alone just like "false".
        // Together with OverallResult's lowercase "true", this shows that "true" and "True" count
        // but the all-caps form does not.
        Assert.Equal(new[] { "GC system", "GCSystem", "GCSystem" }, Enumerable.Range(2, 3).Select(i => Summary(report, i, "Value")));
        Assert.All(Enumerable.Range(2, 3), i => Assert.Equal("Model", Summary(report, i, "Key")));
    }

    [Fact]
    public void Translate_UnparsableDateStaysAsWritten()
    {
        // A date that cannot be parsed is copied through unchanged instead of causing an
        // exception.
        var report = XElement.Parse(new SingleStyleTranslator().Translate(Report(date: "not a date"), CultureInfo.InvariantCulture));
        Assert.Equal("not a date", Summary(report, 0, "Value"));
    }

    [Fact]
    public void Translate_UnitComesFromReportAndStaysForNextReportWithoutOne()
    {
        // One instance is shared on purpose, because the unit read from a report stays in its
        // state for later calls.
        var translator = new SingleStyleTranslator();
        var psi = XElement.Parse(translator.Translate(Report("Psi"), CultureInfo.InvariantCulture));
        // The expected values fit 0.145 psi per kPa. 100 kPa gives 14.5, and 250 kPa gives 36.25,
        // which is expected as 36.3, so the psi result is rounded.
        Assert.Equal(new[] { 36.3m.ToString(), 14.5m.ToString() }, new[] { Rows(psi, "RowCurrent")[0], Rows(psi, "RowThreshold")[0] });
        Assert.Equal("Primary pressure (SPL1) [psi]", Rows(psi, "RowID")[0]);

        // This report has no PressureUnit, so the same instance still uses Psi from the previous
        // call.
        var noUnit = XElement.Parse(translator.Translate(Report(null), CultureInfo.InvariantCulture));
        Assert.Equal("Primary pressure (SPL1) [psi]", Rows(noUnit, "RowID")[0]);

        // A new instance that never saw a unit falls back to kPa. It shows the kPa suffix and
        // leaves 250 unconverted.
        var fresh = XElement.Parse(new SingleStyleTranslator().Translate(Report(null), CultureInfo.InvariantCulture));
        Assert.Equal("Primary pressure (SPL1) [kPa]", Rows(fresh, "RowID")[0]);
        Assert.Equal("250", Rows(fresh, "RowCurrent")[0]);
    }

    [Fact]
    public void Translate_MalformedOrIncompleteReportThrows()
    {
        var translator = new SingleStyleTranslator();
        // An unclosed root fails while parsing, before any translation starts.
        Assert.Throws<XmlException>(() => translator.Translate("<SystemCheckReport>", CultureInfo.InvariantCulture));
        // Every summary entry needs its TranslateValue.
        var noFlag = Report().Replace("<TranslateValue>true</TranslateValue>", "");
        // Removing OverallResult's flag leaves that entry without TranslateValue. The translator
        // then dereferences the missing element, which surfaces as a NullReferenceException.
        Assert.Throws<NullReferenceException>(() => translator.Translate(noFlag, CultureInfo.InvariantCulture));
    }

    [Fact]
    public void IsAvailableCulture_MatchesListedCulturesDirectlyOrThroughParent()
    {
        var translator = new SingleStyleTranslator();
        Assert.True(translator.IsAvailableCulture(new CultureInfo("ja")));
        // ja-JP is not listed itself but is accepted through its parent ja; the invariant culture
        // also counts as available.
        Assert.True(translator.IsAvailableCulture(new CultureInfo("ja-JP")));
        Assert.True(translator.IsAvailableCulture(new CultureInfo("zh-CN")));
        Assert.True(translator.IsAvailableCulture(CultureInfo.InvariantCulture));
        Assert.False(translator.IsAvailableCulture(new CultureInfo("en-US")));
        Assert.False(translator.IsAvailableCulture(new CultureInfo("de")));
        // An unlisted culture falls back to the neutral strings.
        var report = XElement.Parse(translator.Translate(Report(), new CultureInfo("de-DE")));
        Assert.Equal("Overall result", Summary(report, 1, "Key"));
    }

    [Fact]
    public void GetString_ComposesChannelNamesWithDualAndAPCSuffixes()
    {
        // The default provider flags Inj1 and Det1 as dual and gives Det1 APC3, while Inj2 appears
        // only in the name table.
        var provider = Provider();
        var c = CultureInfo.InvariantCulture;
        // The ID splits at its underscore into the item Septum and the device Inj1. Inj1 resolves
        // to SPL1 and, being dual, gets -L.
        Assert.Equal("Septum (SPL1-L)", provider.GetString("Septum_Inj1", c));
        // Inj2 has no dual entry, so its name gets no side suffix.
        Assert.Equal("Septum (SPL2)", provider.GetString("Septum_Inj2", c));
        Assert.Equal("Air flow control (FID1-L)", provider.GetString("FlowControlOfAir_Det1", c));
        // The R form of the item names the right side: the suffix becomes -R and APC3 is shown as
        // APC4.
        Assert.Equal("Flow controller ROM (FID1-R(APC4))", provider.GetString("FlowROMonDetR_Det1", c));
        // For FlowADonInj the injector's coded ID is added after its name, with Inj2 shown as
        // INJ2.
        Assert.Equal("Flow controller A/D (SPL2, INJ2)", provider.GetString("FlowADonInj_Inj2", c));
        // The unit suffix comes from SetUnit, and Kpa is displayed as kPa.
        Assert.Equal("Primary pressure (SPL1) [kPa]", provider.GetString("PrimePressure_Inj1", c));

        // A dual flag that is not a bool counts as false; a detector without APC gets no suffix at all.
        var single = Provider(detDual: false, injDual: false, withAPC: false);
        // An empty dual flag for Inj1 gives plain SPL1.
        Assert.Equal("Septum (SPL1)", single.GetString("Septum_Inj1", c));
        Assert.Equal("Detector ignition (FID1)", single.GetString("DetIgniteAction_Det1", c));
        Assert.Equal("Flow controller A/D (FID1)", single.GetString("FlowADonDet_Det1", c));
        // The R item still adds -R even though the detector is not dual.
        Assert.Equal("Flow controller A/D (FID1-R)", single.GetString("FlowADonDetR_Det1", c));
    }

    [Fact]
    public void GetString_ResolvesCircuitsAndFallsBackToWholeIDThenIDItself()
    {
        var provider = Provider();
        var c = CultureInfo.InvariantCulture;
        // Circuit not in the report's table: the value ID resources, then the ID itself.
        Assert.Equal("DC-15V", provider.GetString("DC_DCm15V", c));
        // Det4 has no name in the table, so the raw ID fills the parentheses.
        Assert.Equal("Detector ROM (Det4)", provider.GetString("DetROM_Det4", c));
        // No "_e" format for the name, more than one underscore, or no underscore: whole-ID lookup.
        Assert.Equal("Room temperature", provider.GetString("Environment_RoomTemperature", c));
        // FlowROMonAMCLR_None is found as a whole ID and has its own fixed text.
        Assert.Equal("Flow controller ROM (AMC L/R)", provider.GetString("FlowROMonAMCLR_None", c));
        // With two underscores and no whole-ID resource, the ID comes back unchanged.
        Assert.Equal("Septum_Inj1_X", provider.GetString("Septum_Inj1_X", c));
        Assert.Equal("Passed", provider.GetString("Passed", c));
        // An ID with neither a composing format nor a whole-ID resource is echoed as it is.
        Assert.Equal("Unknown_Item", provider.GetString("Unknown_Item", c));
        // Without the device table nothing is composed.
        Assert.Equal("Septum_Inj1", new ResourceStringProvider().GetString("Septum_Inj1", c));
        Assert.Equal("Septum", new ResourceStringProvider().GetString("Septum", c));
    }

    [Fact]
    public void GetPressureUnitConvertedValue_ConvertsKpaToBarAndPsiOnly()
    {
        // Bar results match kPa divided by 100. 250 gives 2.5 and 1 gives 0.01, so bar values keep
        // two decimals here.
        Assert.Equal(2.5m.ToString(), Provider("Bar").GetPressureUnitConvertedValue("250"));
        Assert.Equal(0.01m.ToString(), Provider("Bar").GetPressureUnitConvertedValue("1"));
        // 100 kPa in psi gives 14.5.
        Assert.Equal(14.5m.ToString(), Provider("Psi").GetPressureUnitConvertedValue("100"));
        // With kPa the text is returned untouched, including its leading zero, so it is not parsed
        // as a number.
        Assert.Equal("0250", Provider("Kpa").GetPressureUnitConvertedValue("0250"));
        // With a converting unit the text must parse as a number; non-numeric text throws
        // FormatException.
        Assert.Throws<FormatException>(() => Provider("Bar").GetPressureUnitConvertedValue("n/a"));
    }

    [Fact]
    public void XElementRepository_FollowsDottedPathsAndSearchesSubtree()
    {
        var repo = new XElementRepository("<r><a><b>1</b><b>2</b><c><b>3<b>4</b></b></c></a><b>0</b></r>");
        // Get follows the first match at each step, so a.b yields the first b under a.
        Assert.Equal("1", repo.Get("a.b").Value);
        // A step that does not exist anywhere along the path gives null instead of an exception.
        Assert.Null(repo.Get("a.x.b"));
        // Only the direct b children of a are returned, not the b inside c. The first text node is
        // read because a nested b would add its text to Value.
        Assert.Equal(new[] { "1", "2" }, repo.GetElements("a", "b").Select(e => e.Nodes().OfType<XText>().First().Value));
        // An unknown parent gives an empty sequence.
        Assert.Empty(repo.GetElements("x", "b"));
        // Direct matches of each level come before deeper ones; nested matches are included, the root is not.
        Assert.Equal(new[] { "0", "1", "2", "3", "4" }, repo.FindElements("b").Select(e => e.Nodes().OfType<XText>().First().Value));
        // The root itself is never returned, even when its name matches.
        Assert.Empty(repo.FindElements("r"));
    }
}
