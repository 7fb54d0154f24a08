/*
 * Tests the infrastructure helpers: step-grid checks, decimal counting, float and double
 * conversion, enum parsing, XML round trips, file-name and path building, invariant-culture
 * resource lookup, a registry check for installed drivers, and the default trace logger. Most
 * tests build a helper, call it once and compare the result with a value worked out in the test.
 * Path tests use a fresh temp folder and remove it in finally. Registry tests write uninstall keys
 * under HKLM and delete them in finally. Logger tests reset the logger's static trace source
 * through FreshLogger first, then read the shared log file back while the logger still holds it
 * open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using Calvetix.GCInfrastructureServices;
using Microsoft.Win32;
using Xunit;

public class GCInfrastructureServicesTests
{
    // Serialized by XMLConverter; XmlSerializer needs a public type.
    public class Sample
    {
        public string Name;
        public int Count;
    }

    // A resource table standing in for a generated Resources class; it records the culture asked for.
    private class TableResources : ResourceManager
    {
        /// <summary>
        /// Maps resource names to text for GetString; a missing name yields null, and the getter
        /// tests expect Get to turn that into string.Empty.
        /// </summary>
        public readonly Dictionary<string, string> Table = new Dictionary<string, string>();
        public CultureInfo AskedCulture;

        /// <summary>
        /// The culture plays no part in the lookup; it is only recorded so a test can assert which
        /// culture the caller passed.
        /// </summary>
        public override string GetString(string name, CultureInfo culture)
        {
            AskedCulture = culture;
            string value;
            return Table.TryGetValue(name, out value) ? value : null;
        }
    }

    /// <summary>
    /// Only this property's name matters: Get(() =&gt; Close) is expected to look up the key
    /// "Close", so "localized text" never appears in a result.
    /// </summary>
    private static string Close { get { return "localized text"; } }

    private static string TempFolder()
    {
        // The "N" format gives 32 hex digits with no dashes, so every call names a different
        // folder and runs never share one; nothing is created here.
        return Path.Combine(Path.GetTempPath(), "gcinfra_" + Guid.NewGuid().ToString("N"));
    }

    // ---- jobs ----

    [Fact]
    public void IncrementCheck_AcceptsValuesOnTheStepGridDespiteBinaryError()
    {
        // The grid starts at 0 with step 0.1. In binary, 0.1 * 3 is 0.30000000000000004, yet it
        // must count as on the grid; 0.35 lies halfway between 0.3 and 0.4.
        IncrementCheckService check = new IncrementCheckService(0, 0.1);

        Assert.True(check.Check(0.1 * 3));
        Assert.False(check.Check(0.35));
    }

    [Fact]
    public void DecimalPlaces_CountsDigitsAfterThePoint()
    {
        DecimalPlacesService service = new DecimalPlacesService();

        Assert.Equal(3, service.GetDecimalPlaces(12.345));
        // A whole number has no digits after the point, so the count is 0.
        Assert.Equal(0, service.GetDecimalPlaces(100));
    }

    [Fact]
    public void DoubleFloatConverter_ToDoubleKeepsTheWrittenFloatValue()
    {
        DoubleFloatConverter converter = new DoubleFloatConverter();

        Assert.NotEqual(0.1, (double)0.1f);
        Assert.Equal(0.1, converter.ToDouble(0.1f));
        Assert.Equal(0.1f, converter.ToFloat(0.1));
    }

    [Fact]
    public void EnumParser_ParsesMemberName()
    {
        DayOfWeek day;
        Assert.True(new EnumParser().TryConvertToEnum("Friday", out day));
        Assert.Equal(DayOfWeek.Friday, day);
    }

    [Fact]
    public void XMLConverter_RoundTripsAnObject()
    {
        string xml = XMLConverter.ToXML(new Sample { Name = "Column", Count = 3 });
        Sample back = XMLConverter.ToObject<Sample>(xml);

        Assert.Equal("Column", back.Name);
        Assert.Equal(3, back.Count);
    }

    [Fact]
    public void PathInvalidCharReplacer_MakesOneFileNameComponent()
    {
        // Both dots and slashes become underscores, so an address or a path-like name becomes one
        // safe file-name component.
        Assert.Equal("192_168_0_1", new PathInvalidCharReplacer().CreateFileName("192.168.0.1"));
        Assert.Equal("A_B_1", new PathInvalidCharReplacer().CreateFileName("A/B.1"));
    }

    [Fact]
    public void PathCreator_ResolvesBesideTheCallingAssembly()
    {
        // CreateUnderThis must resolve against the folder of the assembly that calls it, not the
        // library's; the last assertion holds only when the two assemblies sit in different
        // folders.
        string expected = Path.Combine(Path.GetDirectoryName(typeof(GCInfrastructureServicesTests).Assembly.Location), "Opt.xml");
        string library = Path.GetDirectoryName(typeof(PathCreator).Assembly.Location);

        string path = PathCreator.CreateUnderThis("Opt.xml");

        Assert.Equal(expected, path);
        Assert.NotEqual(library, Path.GetDirectoryName(path));
    }

    [Fact]
    public void SystemCheckPathCreator_BuildsResultAndLatestPathsAndCreatesTheirFolder()
    {
        string root = TempFolder();
        try
        {
            // Arguments in order: root, per-host folder, base name of the latest file, extension,
            // date format for result names, settings file name.
            SystemCheckPathCreator creator = new SystemCheckPathCreator(root, "10_0_0_5", "SystemCheck", ".gscx", "yyyy", "Setting.xml");

            string latest = creator.CreateLatestResultFilePath();
            string result = creator.CreateResultFilePath();

            Assert.Equal(Path.Combine(root, "10_0_0_5", "SystemCheck.gscx"), latest);
            // A result file is named by the current time in the given format, so with "yyyy" it is
            // the current year plus the extension.
            Assert.Equal(Path.Combine(root, "10_0_0_5", DateTime.Now.ToString("yyyy") + ".gscx"), result);
            // Building either result path also creates the per-host folder, which the settings
            // path does not do.
            Assert.True(Directory.Exists(Path.Combine(root, "10_0_0_5")));
        }
        finally
        {
            if (Directory.Exists(root)) Directory.Delete(root, true);
        }
    }

    [Fact]
    public void InvariantCultureStringGetter_ReadsThePropertyNamedByTheExpressionInInvariantCulture()
    {
        TableResources resources = new TableResources();
        resources.Table["Close"] = "Close";

        // The lambda only names the key; the table's text for "Close" comes back, not the
        // property's own value.
        string text = new InvariantCultureStringGetter(resources).Get(() => Close);

        Assert.Equal("Close", text);
        // Same, not Equal: the exact InvariantCulture instance must be passed to the resource
        // manager.
        Assert.Same(CultureInfo.InvariantCulture, resources.AskedCulture);
    }

    // ---- rules, branches and error paths ----

    [Fact]
    public void IncrementCheck_GridStartsAtTheMinimum()
    {
        // With a minimum of 0.05 the grid is 0.05, 0.15, 0.25, 0.35…, so 0.25 is on it and 0.3 is
        // not.
        IncrementCheckService check = new IncrementCheckService(0.05, 0.1);

        Assert.True(check.Check(0.25));
        Assert.False(check.Check(0.3));
    }

    [Fact]
    public void IncrementCheck_PassesWhenOffOrWhenTheValueCannotBeConverted()
    {
        // No minimum, a step at or under 1e-6, and values outside decimal (NaN, 1e30) all pass.
        Assert.True(new IncrementCheckService(double.MinValue, 0.1).Check(0.35));
        Assert.True(new IncrementCheckService(0, 1e-6).Check(0.35));
        Assert.True(new IncrementCheckService(0, 0.1).Check(double.NaN));
        Assert.True(new IncrementCheckService(0, 0.1).Check(1e30));
    }

    [Fact]
    public void DoubleFloatConverter_ValueOutsideDecimalRangeThrows()
    {
        // 1e30 is above decimal's largest value, about 7.9e28, so the conversion throws instead of
        // returning a value.
        Assert.Throws<OverflowException>(() => new DoubleFloatConverter().ToFloat(1e30));
    }

    [Fact]
    public void EnumParser_CaseSensitiveAcceptsNumbersAndFailsToDefault()
    {
        EnumParser parser = new EnumParser();
        DayOfWeek day;

        // Matching is case-sensitive, and a failed parse sets the out value to default(DayOfWeek).
        Assert.False(parser.TryConvertToEnum("friday", out day));
        Assert.Equal(default(DayOfWeek), day);
        Assert.False(parser.TryConvertToEnum(null, out day));
        // A numeric string parses even though 99 names no DayOfWeek member.
        Assert.True(parser.TryConvertToEnum("99", out day));
        Assert.Equal((DayOfWeek)99, day);
    }

    [Fact]
    public void XMLConverter_WritesIndentedCrLfXmlAndFailedReadsGiveDefault()
    {
        string xml = XMLConverter.ToXML(new Sample { Name = "N", Count = 1 });

        // The output starts with a utf-16 declaration and uses CRLF breaks with two-space indents.
        Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<Sample", xml);
        Assert.Contains("\r\n  <Name>N</Name>", xml);
        // Unclosed XML, and a document whose root is not Sample, both give null instead of
        // throwing.
        Assert.Null(XMLConverter.ToObject<Sample>("<Sample><Count>x</Count>"));
        Assert.Null(XMLConverter.ToObject<Sample>(XMLConverter.ToXML(new List<int> { 1 })));
        // For a value type a failed read gives default, here 0.
        Assert.Equal(0, XMLConverter.ToObject<int>("not xml"));
        // Null input is not turned into default; it throws.
        Assert.Throws<ArgumentNullException>(() => XMLConverter.ToObject<Sample>(null));
    }

    [Fact]
    public void SystemCheckPathCreator_PrintPathCarriesTheOptionAndSettingsPathCreatesNoFolder()
    {
        string root = TempFolder();
        try
        {
            SystemCheckPathCreator creator = new SystemCheckPathCreator(root, "Default", "SystemCheck", ".gscx", "yyyy", "Setting.xml");

            string settings = creator.CreateSettingsFilePath();
            Assert.Equal(Path.Combine(root, "Default", "Setting.xml"), settings);
            // Building the settings path only makes a string; the root folder still does not
            // exist.
            Assert.False(Directory.Exists(root));

            // The print form is the latest result path followed by " p".
            Assert.Equal(Path.Combine(root, "Default", "SystemCheck.gscx") + " p", creator.CreateLatestResultFilePathWithPrint());
        }
        finally
        {
            if (Directory.Exists(root)) Directory.Delete(root, true);
        }
    }

    [Fact]
    public void SystemCheckPathCreator_DefaultsLieUnderCommonApplicationData()
    {
        string common = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

        Assert.Equal(
            Path.Combine(common, @"Calvetix\GCDriver\SystemCheck", "Default", "Setting.xml"),
            new SystemCheckPathCreator().CreateSettingsFilePath());
    }

    [Fact]
    public void InvariantCultureStringGetter_MissingNameOrNonMemberExpressionGivesEmpty()
    {
        TableResources resources = new TableResources();
        InvariantCultureStringGetter getter = new InvariantCultureStringGetter(resources);

        Assert.Equal(string.Empty, getter.Get(() => Close));
        // A lambda that names no member gives an empty name, so the lookup uses the empty key.
        resources.Table[string.Empty] = "never read by name";
        Assert.Equal("never read by name", getter.Get(() => "constant"));
        // In a member chain the last member is named, Length here, not Close.
        Assert.Equal("Length", new PropertyNameGetter().GetName(() => Close.Length));
    }

    // ---- installed driver check (Mono keeps HKLM in its own registry store) ----

    private const string UNINSTALL = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
    private const string UNINSTALL_6432 = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\";

    private static void WriteDisplayName(string path, string name)
    {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
        {
            key.SetValue("DisplayName", name);
        }
    }

    [Fact]
    public void DeviceDriverChecker_MatchesTheInstalledDisplayName()
    {
        // A random braced GUID can't match a real installed product, so the first check must
        // report it absent.
        string guid = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
        DeviceDriverChecker checker = new DeviceDriverChecker();
        Assert.False(checker.IsInstalled(guid, "USB Driver"));

        WriteDisplayName(UNINSTALL + guid, "USB Driver");
        try
        {
            Assert.True(checker.IsInstalled(guid, "USB Driver"));
            // The display name must match exactly, so a change of case fails.
            Assert.False(checker.IsInstalled(guid, "usb driver"));
        }
        finally
        {
            Registry.LocalMachine.DeleteSubKeyTree(UNINSTALL + guid, false);
        }
    }

    [Fact]
    public void DeviceDriverChecker_PlainUninstallKeyWinsOverWow6432Node()
    {
        string guid = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
        DeviceDriverChecker checker = new DeviceDriverChecker();
        WriteDisplayName(UNINSTALL_6432 + guid, "Driver 32");
        try
        {
            // An entry under Wow6432Node alone is enough to count as installed.
            Assert.True(checker.IsInstalled(guid, "Driver 32"));

            WriteDisplayName(UNINSTALL + guid, "Driver 64");
            // Once the plain Uninstall key exists, only its display name counts and the
            // Wow6432Node one is ignored.
            Assert.True(checker.IsInstalled(guid, "Driver 64"));
            Assert.False(checker.IsInstalled(guid, "Driver 32"));
        }
        finally
        {
            Registry.LocalMachine.DeleteSubKeyTree(UNINSTALL + guid, false);
            Registry.LocalMachine.DeleteSubKeyTree(UNINSTALL_6432 + guid, false);
        }
    }

    // ---- default logger: <common application data>\Calvetix\DefaultLog.txt ----

    // Spelled as the logger spells it, so that MONO_IOMAP resolves it to the same file when folders differ in case only.
    private static readonly string LOG_FOLDER =
        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Calvetix";
    private static readonly string LOG_FILE = LOG_FOLDER + "\\DefaultLog.txt";

    // The logger's source is static and opens its file once; the installer provides the folder. Each test starts as a
    // new process would: the folder exists and the first DefaultLogger sets the source up again.
    private static DefaultLogger FreshLogger()
    {
        // The logger is not expected to create its folder, so it must exist before the logger
        // opens the file.
        Directory.CreateDirectory(LOG_FOLDER);
        FieldInfo field = typeof(DefaultLogger).GetField("_trace", BindingFlags.NonPublic | BindingFlags.Static);
        TraceSource old = (TraceSource)field.GetValue(null);
        // Closing the old source flushes it and releases the log file, so the source built next
        // can open the same file again.
        if (old != null) old.Close();
        field.SetValue(null, null);
        return new DefaultLogger();
    }

    private static string ReadLog()
    {
        // The logger's listener still holds the file open for writing, so reading it needs
        // ReadWrite sharing or the open fails.
        using (FileStream stream = new FileStream(LOG_FILE, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        using (StreamReader reader = new StreamReader(stream))
        {
            return reader.ReadToEnd();
        }
    }

    private static string LineWith(string log, string marker)
    {
        // With CRLF breaks each piece keeps a trailing '\r', which Contains ignores; the first
        // matching line is returned, or null.
        foreach (string line in log.Split('\n'))
        {
            if (line.Contains(marker)) return line;
        }
        return null;
    }

    [Fact]
    public void DefaultLogger_WritesErrorsToTheDefaultLogFile()
    {
        ILogger logger = FreshLogger();
        // A GUID marker makes the line unique in a log that earlier runs also wrote to.
        string marker = Guid.NewGuid().ToString();

        logger.LogMessage(ELogLevel.Error, marker);

        Assert.NotNull(LineWith(ReadLog(), marker));
    }

    [Fact]
    public void DefaultLogger_OnlyErrorAndFatalPassTheSource()
    {
        ILogger logger = FreshLogger();
        string id = Guid.NewGuid().ToString("N");

        foreach (ELogLevel level in Enum.GetValues(typeof(ELogLevel)))
        {
            logger.LogMessage(level, id + level);
        }

        string log = ReadLog();
        // The source is named DefaultLogger and writes event id 1; Error maps to the Error event
        // type and Fatal to Critical.
        Assert.Contains("DefaultLogger Error: 1 : ", LineWith(log, id + "Error"));
        Assert.Contains("DefaultLogger Critical: 1 : ", LineWith(log, id + "Fatal"));
        foreach (string level in new[] { "None", "Trace", "Debug", "Info", "Warn" })
        {
            // The other levels must leave no line at all, since the source lets only Error and
            // Fatal through.
            Assert.Null(LineWith(log, id + level));
        }
    }

    [Fact]
    public void DefaultLogger_ValueIsWrittenAsANamedBlock()
    {
        ILogger logger = FreshLogger();
        string value = Guid.NewGuid().ToString();

        logger.LogValue(ELogLevel.Error, LogName.LOGVALUE_STATUS, value);

        string nl = Environment.NewLine;
        // The value is written as a block: a tag line named after the log name, then the value,
        // then the closing tag, each on its own line.
        Assert.Contains(nl + "<Value_Status>" + nl + value + nl + "</Value_Status>" + nl, ReadLog());
    }

    [Fact]
    public void DefaultLogger_FunctionEnterAndExitNameTheirCaller()
    {
        ILogger logger = FreshLogger();

        logger.LogFunctionEnter(ELogLevel.Error);
        logger.LogFunctionExit(ELogLevel.Error);

        string log = ReadLog();
        // The enter line carries "===>" and the exit line "<===", and each names the method that
        // called the logger, here this test.
        Assert.Contains("DefaultLogger_FunctionEnterAndExitNameTheirCaller", LineWith(log, "===>"));
        Assert.Contains("DefaultLogger_FunctionEnterAndExitNameTheirCaller", LineWith(log, "<==="));
    }

    private static void FailingStep()
    {
        // Throwing from a separate method gives the stack trace a frame that the test method does
        // not have.
        throw new InvalidOperationException("step failed");
    }

    // An exception whose stack trace ends here, so it does not name the test that logs it.
    private static Exception CaughtFailure()
    {
        try
        {
            FailingStep();
        }
        catch (InvalidOperationException ex)
        {
            return ex;
        }
        // FailingStep always throws, so this return is never reached; it is only there because C#
        // needs every path to return.
        return null;
    }

    [Fact]
    public void DefaultLogger_ExceptionLineHoldsMessageCallerAndStackTrace()
    {
        ILogger logger = FreshLogger();
        string marker = Guid.NewGuid().ToString();

        LogFailure(logger, marker, CaughtFailure());

        string log = ReadLog();
        // The marker's line names the test, which is the caller of LogFailure, while the stack
        // trace written after it names CaughtFailure.
        Assert.Contains("DefaultLogger_ExceptionLineHoldsMessageCallerAndStackTrace", LineWith(log, marker));
        // Searching only from the marker on keeps older log content from matching.
        Assert.Contains("CaughtFailure", log.Substring(log.IndexOf(marker, StringComparison.Ordinal)));
    }

    // Logs as a module does from its own catch block; the line names this method's caller.
    private static void LogFailure(ILogger logger, string message, Exception ex)
    {
        logger.LogException(ELogLevel.Error, message, ex);
    }
}
