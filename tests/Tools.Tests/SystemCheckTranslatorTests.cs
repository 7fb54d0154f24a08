/*
 * Exercises the system-check result translators: the factory returns a translator for an exact
 * root element name, and each translator takes XML text and a culture and returns XML text. For
 * Japanese cultures a translator parses the text, rewrites parsable dates into the short date-time
 * form, replaces the names of known check and info keys with display names, and, for the
 * application report, turns any summary result except PASS into FAIL. For any other culture the
 * input string is returned untouched, so malformed XML only throws under Japanese. The helpers
 * build small reports and run them through a translator so each test can compare element values.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Calvetix.SystemCheck.Translator;
using Xunit;

// Translators are picked by element name as HtmlFactory (211) does: the root of a result file, then
// each child (a CBMResult carries its own report as text in <XML>). Only the neutral (English)
// resources are built, so "ja" resolves the names and pass/fail texts to them.
public class SystemCheckTranslatorTests
{
    /// <summary>
    /// JA is the neutral culture and JA_JP the specific one; both are accepted, and JA_JP also
    /// fixes the format of the expected dates.
    /// </summary>
    private static readonly CultureInfo JA = new CultureInfo("ja");
    private static readonly CultureInfo JA_JP = new CultureInfo("ja-JP");
    private const string APP = "ApplicationSystemCheckReport";
    private const string CBM = "CBMResult";

    /// <summary>
    /// Expected text of a translated date: JaDate(1) is 1 April 2015 13:05 in the ja-JP general
    /// short pattern, which drops the seconds of an input such as "2015-04-01 13:05:00".
    /// </summary>
    private static string JaDate(int day)
    {
        return new DateTime(2015, 4, day, 13, 5, 0).ToString("g", JA_JP);
    }

    /// <summary>
    /// Passes true as the third argument and reparses the output, so a test also fails if the
    /// translator returns text that is not well-formed XML.
    /// </summary>
    private static XElement Translate(string id, XElement report, CultureInfo culture)
    {
        return XElement.Parse(TranslatorFactory.CreateTranslator(id).Translate(report.ToString(), culture, true));
    }

    /// <summary>
    /// A null key or name leaves that child out, because XElement skips null content; this builds
    /// items that lack Key or Name.
    /// </summary>
    private static XElement CheckItem(string key, string name, string result)
    {
        return new XElement("CheckItem", key == null ? null : new XElement("Key", key),
            name == null ? null : new XElement("Name", name), new XElement("Result", result));
    }

    [Fact]
    public void ApplicationReport_FileIsLocalizedByRootAndCBMResultTranslators()
    {
        XElement cbmReport = new XElement("SystemCheckReport",
            new XElement("CheckResults", new XElement("CheckResult", CheckItem("COMP-FACT#I", "COMP-FACT#I", "PASS"))));
        XElement doc = new XElement(APP,
            new XElement("SystemInfo", new XElement("Date", "2015-04-01 13:05:00")),
            new XElement("CheckSummary", new XElement("DateChecked", "2015-04-01 13:05:00"), new XElement("Result", "PASS")),
            new XElement(CBM, new XElement("XML", cbmReport.ToString())));

        ISystemCheckResultTranslator root = TranslatorFactory.CreateTranslator(doc.Name.LocalName);
        // The root's output is reparsed so that the CBMResult child, still untranslated, can be
        // located and handed to its own translator.
        doc = XElement.Parse(root.Translate(doc.ToString(), JA, false));
        XElement cbm = doc.Element(CBM);
        ISystemCheckResultTranslator child = TranslatorFactory.CreateTranslator(cbm.Name.LocalName);
        // Value unescapes the <XML> text, so the child translator receives the inner report as a
        // plain XML string rather than as an element.
        XElement inner = XElement.Parse(child.Translate(cbm.Element("XML").Value, JA, true));

        Assert.IsType<AppSystemCheckResultTranslator>(root);
        Assert.IsType<CBMSystemCheckResultTranslator>(child);
        // The summary date "2015-04-01 13:05:00" comes back as JaDate(1).
        Assert.Equal(JaDate(1), doc.Element("CheckSummary").Element("DateChecked").Value);
        Assert.Equal("PASS", doc.Element("CheckSummary").Element("Result").Value);
        // The application translator touches only its summary.
        Assert.Equal("2015-04-01 13:05:00", doc.Element("SystemInfo").Element("Date").Value);
        Assert.Equal("Inj Comp Factor", inner.Descendants("Name").Single().Value);
    }

    [Fact]
    public void CBMResult_DatesNamesAndResultsAreLocalized()
    {
        XElement report = new XElement("SystemCheckReport",
            new XElement("CheckSummary", new XElement("DateChecked", "2015-04-02 13:05:00")),
            new XElement("CheckResult",
                new XElement("Info", new XElement("Date", "04/03/2015 13:05"), new XElement("Execution", new XElement("Date", "T-ms 1200"))),
                CheckItem("TEMP-ACCURACY", "TEMP-ACCURACY", "FAIL"),
                new XElement("FlowCellInfo", new XElement("InfoItem", new XElement("Key", "CELL-INFORMATION"), new XElement("Name", "x")))));

        // Uses the specific culture ja-JP, where the application test used neutral ja.
        XElement result = Translate(CBM, report, JA_JP);

        // DateChecked comes first, then every Date in document order: "04/03/2015 13:05" is read
        // month-first as 3 April and becomes JaDate(3), while "T-ms 1200" cannot be parsed and is
        // left as it is.
        Assert.Equal(new[] { JaDate(2), JaDate(3), "T-ms 1200" }, result.Descendants("DateChecked").Concat(result.Descendants("Date")).Select(e => e.Value));
        Assert.Equal("Temp Accuracy", result.Descendants("CheckItem").Single().Element("Name").Value);
        Assert.Equal("FAIL", result.Descendants("Result").Single().Value);
        // The display name comes from the Key CELL-INFORMATION, so the original Name "x" is
        // replaced.
        Assert.Equal("Cell Information", result.Descendants("InfoItem").Single().Element("Name").Value);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("")]
    [InlineData("cbmresult")]
    [InlineData("GCSystemInfo")]
    [InlineData("SystemInfo")]
    public void Factory_HasNoTranslatorForOtherResults(string id)
    {
        // Lookup is exact and case-sensitive ("cbmresult" finds nothing), and null or empty ids
        // yield null rather than an exception.
        Assert.Null(TranslatorFactory.CreateTranslator(id));
    }

    [Theory]
    [InlineData(APP, "ja", true)]
    [InlineData(APP, "ja-JP", true)]
    [InlineData(APP, "", false)]
    [InlineData(APP, "en-US", false)]
    [InlineData(CBM, "ja", true)]
    [InlineData(CBM, "ja-JP", true)]
    [InlineData(CBM, "", false)]
    [InlineData(CBM, "zh-CN", false)]
    public void Translators_SupportJapaneseOnly(string id, string culture, bool expected)
    {
        // The invariant culture (empty name) and other specific cultures are rejected.
        Assert.Equal(expected, TranslatorFactory.CreateTranslator(id).IsAvailableCulture(new CultureInfo(culture)));
    }

    [Theory]
    [InlineData(APP)]
    [InlineData(CBM)]
    public void Translators_ReturnInputForUnsupportedCultureAndRejectMalformedXml(string id)
    {
        ISystemCheckResultTranslator translator = TranslatorFactory.CreateTranslator(id);

        // Under en-US the unclosed input comes back as the same string, which shows that nothing
        // is parsed for an unsupported culture.
        Assert.Equal("<Report><Result>PASS", translator.Translate("<Report><Result>PASS", new CultureInfo("en-US"), false));
        // Under ja the input is parsed, so malformed text raises XmlException.
        Assert.Throws<XmlException>(() => translator.Translate("<Report><Result>PASS", JA, false));
    }

    [Theory]
    [InlineData("FAIL")]
    [InlineData("Pass")]
    [InlineData("")]
    public void App_AnySummaryResultButInvariantPassBecomesFail(string value)
    {
        XElement report = new XElement(APP, new XElement("CheckSummary", new XElement("Result", value)));

        // The comparison is exact, so "Pass" and "" end up as FAIL just as "FAIL" does.
        Assert.Equal("FAIL", Translate(APP, report, JA).Element("CheckSummary").Element("Result").Value);
    }

    [Fact]
    public void App_KeepsUnparsableDateAndReportWithoutSummary()
    {
        XElement report = new XElement(APP, new XElement("CheckSummary", new XElement("DateChecked", "yesterday"), new XElement("Result", "PASS")));
        XElement noSummary = new XElement(APP, new XElement("SystemInfo", new XElement("Result", "x")));

        // A date that cannot be parsed is kept unchanged instead of causing an error.
        Assert.Equal("yesterday", Translate(APP, report, JA).Element("CheckSummary").Element("DateChecked").Value);
        // Without a CheckSummary the report comes back identical, including a Result element
        // elsewhere in the tree.
        Assert.Equal(noSummary.ToString(), Translate(APP, noSummary, JA).ToString());
    }

    [Fact]
    public void CBM_KeepsUnknownKeysUnparsableDatesAndOtherResults()
    {
        // Covers an unknown key, a date that cannot be parsed, a result other than pass/fail, and
        // an item with neither Key nor Name.
        XElement report = new XElement("SystemCheckReport",
            new XElement("Date", "not a date"),
            CheckItem("UNKNOWN-KEY", "Own Name", "N/A"),
            CheckItem(null, null, "PASS"),
            new XElement("InfoItem", new XElement("Key", "NO-SUCH-INFO"), new XElement("Name", "Own Info")));

        XElement result = Translate(CBM, report, JA);

        Assert.Equal("not a date", result.Element("Date").Value);
        Assert.Equal("Own Name", result.Elements("CheckItem").First().Element("Name").Value);
        // Results other than pass/fail stay; an item without key or name is still handled.
        Assert.Equal(new[] { "N/A", "PASS" }, result.Descendants("Result").Select(e => e.Value));
        Assert.Equal("Own Info", result.Element("InfoItem").Element("Name").Value);
    }
}
