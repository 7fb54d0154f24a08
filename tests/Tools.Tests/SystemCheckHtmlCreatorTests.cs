/*
 * Drives AbstructHtmlFactory end to end from files on disk: Create picks HtmlFactory or
 * SingleStyleHtmlFactory, and the factory's Create renders the HTML string that the assertions
 * search. Each test writes its input into its own temporary folder, which Dispose deletes. The
 * constructor copies the settings file and styles from the base directory to the factory
 * assembly's folder when they are missing there. Tests that rename or add files in that shared
 * folder restore them in finally blocks.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Calvetix.SystemCheck.HtmlCreator;
using Calvetix.SystemCheck.HtmlCreator.SingleStyle;
using Xunit;

// A system check result file becomes HTML as the SCRViewer (013) asks for it: AbstructHtmlFactory picks
// the factory by extension; an application report (.lscx) is translated by 212's translators and rendered
// by the stylesheets next to the assembly (CBMResults pasted in), a GC report by 210's single-style
// translator and its one stylesheet. The factories read their settings file and stylesheets beside their
// assembly; the runner shadow-copies assemblies without them, so they are copied there as deployed. The
// tests add and remove files beside the assembly (settings file, Styles/ja): whatever else renders
// through these factories joins this collection.
[Collection("System check HTML output folder")]
public class SystemCheckHtmlCreatorTests : IDisposable
{
    private static readonly CultureInfo JA = new CultureInfo("ja");
    /// <summary>
    /// ja-JP formats the expected dates. As a specific culture it also reaches the ja style folder
    /// through its parent.
    /// </summary>
    private static readonly CultureInfo JA_JP = new CultureInfo("ja-JP");
    /// <summary>
    /// This is the folder holding the factory assembly, where the factories look for the settings
    /// file and Styles; it can differ from the base directory.
    /// </summary>
    private static readonly string Bin = Path.GetDirectoryName(typeof(HtmlFactory).Assembly.Location);
    private static readonly string Styles = Path.Combine(Bin, "Styles");
    /// <summary>
    /// The folder name is unique per test instance, because xUnit creates a new instance for each
    /// test.
    /// </summary>
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "HtmlCreatorTests_" + Guid.NewGuid().ToString("N"));

    public SystemCheckHtmlCreatorTests()
    {
        Directory.CreateDirectory(_dir);
        string deployed = AppDomain.CurrentDomain.BaseDirectory;
        // Copying happens only when the settings file is absent beside the assembly but present in
        // the base directory, so an existing settings file is never overwritten.
        if (!File.Exists(Path.Combine(Bin, "HtmlCreator.Setting.Xml")) && File.Exists(Path.Combine(deployed, "HtmlCreator.Setting.Xml")))
        {
            File.Copy(Path.Combine(deployed, "HtmlCreator.Setting.Xml"), Path.Combine(Bin, "HtmlCreator.Setting.Xml"));
            Directory.CreateDirectory(Styles);
            foreach (string file in Directory.GetFiles(Path.Combine(deployed, "Styles")))
            {
                File.Copy(file, Path.Combine(Styles, Path.GetFileName(file)), true);
            }
        }
    }

    public void Dispose()
    {
        // Removes the temporary input files. Files beside the assembly are left in place for the
        // rest of the collection.
        Directory.Delete(_dir, true);
    }

    private string Write(string name, string content)
    {
        string path = Path.Combine(_dir, name);
        File.WriteAllText(path, content);
        return path;
    }

    private static string JaDate(int day)
    {
        // Builds the ja-JP short date and time text for 13:05 on the given April day, matching the
        // DateChecked strings the helpers write.
        return new DateTime(2015, 4, day, 13, 5, 0).ToString("g", JA_JP);
    }

    /// <summary>
    /// The controller report is stored as escaped text inside its XML element, so the factory must
    /// parse it again before pasting. The day must be a single digit because it is appended after
    /// "0".
    /// </summary>
    private static XElement CBMResult(string model, int day = 2)
    {
        XElement report = new XElement("SystemCheckReport",
            new XElement("CheckSummary", new XElement("SystemName", "CBM-20A"), new XElement("DateChecked", "2015-04-0" + day + " 13:05:00")),
            new XElement("CheckResults", new XElement("CheckResult", new XElement("Info", new XElement("Model", model)),
                new XElement("CheckItems", new XElement("CheckItem", new XElement("Key", "COMP-FACT#I"), new XElement("Name", "COMP-FACT#I"), new XElement("Result", "PASS"))))));
        return new XElement("CBMResult", new XElement("XML", report.ToString()));
    }

    private static string AppReport(params XElement[] cbmResults)
    {
        // Performer holds a [__HtmlTag_Br] placeholder that rendering turns into a line break. The
        // controller results follow the summary in the order given.
        return new XElement("ApplicationSystemCheckReport",
            new XElement("SystemInfo", new XElement("ComputerName", "PC-1"), new XElement("Performer", "Ann[__HtmlTag_Br]Lee")),
            new XElement("CheckSummary", new XElement("DateChecked", "2015-04-01 13:05:00"), new XElement("Result", "PASS")),
            cbmResults).ToString();
    }

    private static string KeyValue(string element, string key, string value, string translate = "false")
    {
        return "<" + element + "><Key>" + key + "</Key><Value>" + value + "</Value><TranslateValue>" + translate + "</TranslateValue></" + element + ">";
    }

    /// <summary>
    /// A minimal GC report with a Bar unit and one PrimePressure row of 250, so its rendered text
    /// can be checked against the translator's output.
    /// </summary>
    private const string GCReport = "<SystemCheckReport>" +
        "<ReportInfo><ReportName>CalvetixGC_SystemCheckReport</ReportName><CSSPath>RCReportStyleSingle.css</CSSPath><LogoPath>calvetix_logo_1.JPG</LogoPath></ReportInfo>" +
        "<CheckSummary><SummaryKeyValueArray>" +
        "<SummaryKeyValue><Key>OverallResult</Key><Value>Passed</Value><TranslateValue>false</TranslateValue></SummaryKeyValue>" +
        "</SummaryKeyValueArray></CheckSummary>" +
        "<GCSystemInfo><IDNameArrray><DevIDNameKeyValue><Key>Inj1</Key><Value>SPL1</Value></DevIDNameKeyValue></IDNameArrray><PressureUnit>Bar</PressureUnit></GCSystemInfo>" +
        "<SystemCheckSections><SysChkReportSection><SectionName>FlowControl</SectionName><CheckItemResults>" +
        "<SysChkReportTable><TableName>PrimePressure</TableName><TableRows><Row><RowKeyValueArray>" +
        "<RowKeyValue><Key>RowID</Key><Value>PrimePressure_Inj1</Value></RowKeyValue><RowKeyValue><Key>RowCurrent</Key><Value>250</Value></RowKeyValue>" +
        "</RowKeyValueArray></Row></TableRows></SysChkReportTable></CheckItemResults></SysChkReportSection></SystemCheckSections>" +
        "</SystemCheckReport>";

    // Job: an application report file becomes its translated HTML, with the controller's result pasted in.
    [Fact]
    public void LscxFile_BecomesTranslatedHtmlWithCBMResultPasted()
    {
        // The .lscx extension selects HtmlFactory, and ja selects its Japanese translation.
        IHtmlFactory factory = AbstructHtmlFactory.Create(Write("SystemCheck.lscx", AppReport(CBMResult("LC-20AD"))), JA);

        string html = factory.Create();

        Assert.IsType<HtmlFactory>(factory);
        Assert.Equal("ja", Assert.Single(factory.AvailableCultures).Name);
        Assert.Contains("PC-1", html);
        // Both the application's date and the pasted controller's date appear in ja-JP short form.
        Assert.Contains(JaDate(1), html);
        Assert.Contains(JaDate(2), html);
        Assert.Contains("LC-20AD", html);
        Assert.Contains("Inj Comp Factor", html);
        // The placeholder has become a real br tag.
        Assert.Contains("Ann<br>Lee", html);
        // The CSS and logo entries point at absolute paths in Styles, because no ja folder exists
        // in this test.
        Assert.Contains("href=\"" + Path.Combine(Styles, "style.css") + "\"", html);
        Assert.Contains("src=\"" + Path.Combine(Styles, "logo.jpg") + "\"", html);
        Assert.DoesNotContain("[__", html);
    }

    // Job: a GC report file becomes its translated HTML through the one single-style stylesheet.
    [Fact]
    public void GCReportFile_BecomesTranslatedSingleStyleHtml()
    {
        // Any name other than one ending exactly in .lscx, here .xml, goes to the single-style
        // factory.
        IHtmlFactory factory = AbstructHtmlFactory.Create(Write("SystemCheck.xml", GCReport), CultureInfo.InvariantCulture);

        string html = factory.Create();

        Assert.IsType<SingleStyleHtmlFactory>(factory);
        Assert.Contains("<title>GC System Check Report</title>", html);
        Assert.Contains("Overall result", html);
        Assert.Contains("Flow control", html);
        Assert.Contains("Primary pressure (SPL1) [bar]", html);
        // 250 kPa appears converted to 2.5 bar.
        Assert.Contains(2.5m.ToString(), html);
        // The report's own CSS and logo entries are pointed at the files beside the assembly.
        Assert.Contains("href=\"" + Path.Combine(Styles, "style.css") + "\"", html);
        Assert.Contains("src=\"" + Path.Combine(Styles, "logo.jpg") + "\"", html);
    }

    [Theory]
    [InlineData("r.lscx", typeof(HtmlFactory))]
    [InlineData("r.LSCX", typeof(SingleStyleHtmlFactory))]
    [InlineData("r.xml", typeof(SingleStyleHtmlFactory))]
    [InlineData("", typeof(SingleStyleHtmlFactory))]
    [InlineData(null, typeof(SingleStyleHtmlFactory))]
    public void Factory_IsChosenByExactExtension_AndMissingFileGivesNoHtml(string name, Type expected)
    {
        // No file exists at any of these paths, so each factory is built but renders an empty
        // string. Null and the empty name both reach the single-style branch.
        IHtmlFactory factory = AbstructHtmlFactory.Create(name == null ? null : Path.Combine(_dir, name), JA);

        Assert.IsType(expected, factory);
        Assert.Equal(string.Empty, factory.Create());
    }

    [Fact]
    public void Lscx_IsTranslatedOnlyForCulturesItsTranslatorsSupport()
    {
        // The application translators do not support the invariant culture, so this first
        // rendering stays untranslated.
        IHtmlFactory factory = AbstructHtmlFactory.Create(Write("a.lscx", AppReport(CBMResult("LC-20AD"))), CultureInfo.InvariantCulture);

        string invariant = factory.Create();
        // SetCulture switches the same factory to ja for the next Create, without building a new
        // factory.
        factory.SetCulture(JA);
        string japanese = factory.Create();

        // Untranslated output keeps the raw date string and the coded item key.
        Assert.Contains("2015-04-01 13:05:00", invariant);
        Assert.Contains("COMP-FACT#I", invariant);
        Assert.Contains(JaDate(1), japanese);
        Assert.Contains("Inj Comp Factor", japanese);
        // Cultures come from the root's translator: none for an unknown root or a missing file.
        Assert.Empty(AbstructHtmlFactory.Create(Write("gc.lscx", GCReport), JA).AvailableCultures);
        Assert.Empty(AbstructHtmlFactory.Create(Path.Combine(_dir, "missing.lscx"), JA).AvailableCultures);
    }

    [Fact]
    public void Lscx_PastesEachCBMResultInOrder_AndRejectsMalformedInnerXml()
    {
        // A CBMResult with an empty XML element adds nothing but also leaves no placeholder
        // behind.
        XElement empty = new XElement("CBMResult", new XElement("XML"));
        XElement malformed = new XElement("CBMResult", new XElement("XML", "<SystemCheckReport>"));

        string html = AbstructHtmlFactory.Create(Write("two.lscx", AppReport(CBMResult("LC-A"), empty, CBMResult("LC-B"))), JA).Create();
        IHtmlFactory bad = AbstructHtmlFactory.Create(Write("bad.lscx", AppReport(CBMResult("LC-A"), malformed)), CultureInfo.InvariantCulture);

        // Pasted results keep the order in which they appear in the file.
        Assert.True(html.IndexOf("LC-A") < html.IndexOf("LC-B"));
        Assert.DoesNotContain("[__CBMResultHtml]", html);
        // The malformed inner XML is found only when rendering, not when the factory is created.
        Assert.Throws<XmlException>(() => bad.Create());
    }

    [Fact]
    public void MalformedFilesThrow_EmptyGCFileGivesNoHtml()
    {
        // A malformed .lscx already fails inside AbstructHtmlFactory.Create, while a malformed GC
        // file fails only at rendering, so the two factories read their files at different times.
        Assert.Throws<XmlException>(() => AbstructHtmlFactory.Create(Write("m.lscx", "<ApplicationSystemCheckReport>"), JA));
        Assert.Throws<XmlException>(() => AbstructHtmlFactory.Create(Write("m.xml", "<SystemCheckReport>"), JA).Create());
        // An empty GC file renders as empty HTML rather than throwing.
        Assert.Equal(string.Empty, AbstructHtmlFactory.Create(Write("e.xml", string.Empty), JA).Create());
    }

    // Stylesheet, CSS and logo are taken from a culture folder (or its parent's) under Styles when one
    // holds them; the single-style factory always uses the invariant paths. A stylesheet that does not
    // load gives a blank report.
    [Fact]
    public void Lscx_PrefersLocalizedStyleFiles_AndBrokenStylesheetGivesBlankHtml()
    {
        string lscx = Write("l.lscx", AppReport(CBMResult("LC-20AD")));
        string gc = Write("l.xml", GCReport);
        string ja = Path.Combine(Styles, "ja");
        // The ja folder is created only for this test and deleted in finally, so later tests see
        // only the invariant files.
        Directory.CreateDirectory(ja);
        try
        {
            File.WriteAllText(Path.Combine(ja, "style.css"), "body { }");
            // ja-JP finds style.css in ja through its parent culture.
            Assert.Contains("href=\"" + Path.Combine(ja, "style.css") + "\"", AbstructHtmlFactory.Create(lscx, JA_JP).Create());
            // The GC factory ignores the ja folder even when it holds a stylesheet.
            Assert.Contains("href=\"" + Path.Combine(Styles, "style.css") + "\"", AbstructHtmlFactory.Create(gc, JA_JP).Create());

            // A truncated stylesheet in ja takes the place of the invariant one for ja cultures
            // only.
            File.WriteAllText(Path.Combine(ja, "SystemCheckReport.xsl"), "<xsl:stylesheet");
            // The stylesheet's load failure gives an empty string instead of an exception.
            Assert.Equal(string.Empty, AbstructHtmlFactory.Create(lscx, JA_JP).Create());
            // The invariant culture still loads the working stylesheet.
            Assert.Contains("LC-20AD", AbstructHtmlFactory.Create(lscx, CultureInfo.InvariantCulture).Create());
        }
        finally
        {
            Directory.Delete(ja, true);
        }
    }

    [Fact]
    public void BothFactories_NeedTheSettingsFileBesideTheAssembly()
    {
        string setting = Path.Combine(Bin, "HtmlCreator.Setting.Xml");
        string lscx = Write("s.lscx", AppReport());
        string gc = Write("s.xml", GCReport);
        // The settings file is moved rather than deleted, so finally can put it back for later
        // tests in the collection.
        File.Move(setting, setting + ".away");
        try
        {
            // Both factories read the settings file while being created, so the failure surfaces
            // as an IOException subtype from Create itself.
            Assert.ThrowsAny<IOException>(() => AbstructHtmlFactory.Create(lscx, JA));
            Assert.ThrowsAny<IOException>(() => AbstructHtmlFactory.Create(gc, JA));
        }
        finally
        {
            File.Move(setting + ".away", setting);
        }
    }
}
