/*
 * Checks the text, NLog level and logger name of the GC driver's log messages by routing NLog into
 * memory. Each test starts from Configure, which sends every logger at or above a level to one
 * MemoryTarget whose layout joins level, logger, message and exception type with pipes, so
 * expectations are plain strings. The message classes and GCLogger each get a settings-file path
 * that, as the last tests show, is read only when no configured rule covers their logger.
 * SettingsFile writes such files to the temp folder, and Dispose deletes them and clears the
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Calvetix.GCDriver.GCLogging;
using Calvetix.GCInfrastructureServices;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

// NLog's configuration and Trace.Listeners are process-wide: other tests that log through NLog
// should join this collection so they don't run alongside these.
[Collection("GC NLog configuration")]
public class GCLoggingTests : IDisposable
{
    /// <summary>
    /// Plain property bags for the UniversalControl interfaces, so messages can be fed exact
    /// values, nulls included.
    /// </summary>
    private class DownloadInfo : IUCDownloadInfo
    {
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }

    private class Flags : IUCInitializeDeviceFlags
    {
        public bool Preview { get; set; }
        public bool Shutdown { get; set; }
        public bool BaselineCheck { get; set; }
    }

    private class Injection : IUCInjectionType
    {
        public string InjectionVial { get; set; }
        public double InjectionVolume { get; set; }
        public bool VolumeSpecified { get; set; }
        public string SampleID { get; set; }
        public string OnSampleIDMismatch { get; set; }
    }

    private class Injector : IUCInjectorType
    {
        public string InjectorTypeID { get; set; }
        public IUCInjectionType Injection { get; set; }
        public IUCInjectionType NextInjection { get; set; }
    }

    private class InjectionInfo : IUCInjectionInfo
    {
        public IUCInjectorType[] Injectors { get; set; }
    }

    private class Sequence : IUCSequence
    {
        public string SequenceID { get; set; }
        public IUCSequenceEntry[] SequenceEntries { get; set; }
    }

    private class Entry : IUCSequenceEntry
    {
        public int LineNumber { get; set; }
        public int Repetitions { get; set; }
        public int MethodId { get; set; }
        public int PretreatId { get; set; }
        public IUCInjectionInfo InjectionInfo { get; set; }
    }

    /// <summary>
    /// Collects every line written to System.Diagnostics Trace while registered as a listener.
    /// </summary>
    private class Lines : TraceListener
    {
        public readonly List<string> Written = new List<string>();
        public override void Write(string message) { Written.Add(message); }
        public override void WriteLine(string message) { Written.Add(message); }
    }

    /// <summary>
    /// While a rule for the logger is configured this file is never read, so it need not exist.
    /// </summary>
    private const string Settings = "Calvetix.GCDriver.NLog.dll.nlog";
    private static readonly string NL = Environment.NewLine;

    private readonly List<string> _files = new List<string>();
    /// <summary>
    /// Replaced by every Configure call, so Logged shows only entries written since the latest one.
    /// </summary>
    private MemoryTarget _memory;

    public GCLoggingTests()
    {
        Configure(LogLevel.Trace, "*");
    }

    public void Dispose()
    {
        // Clearing the process-wide configuration keeps this test's rules and targets from
        // reaching the next test.
        LogManager.Configuration = null;
        foreach (string file in _files)
        {
            File.Delete(file);
        }
    }

    // Every logger name at or above minLevel goes to one memory target.
    private void Configure(LogLevel minLevel, string loggerPattern)
    {
        // Assigning LogManager.Configuration replaces the earlier configuration whole, including
        // rules merged in from a settings file.
        LoggingConfiguration config = new LoggingConfiguration();
        // The last field is the exception type, empty when none, so entries end in a pipe; hence
        // most checks use StartsWith.
        _memory = new MemoryTarget("mem") { Layout = "${level}|${logger}|${message}|${exception:format=Type}" };
        config.AddTarget(_memory);
        config.LoggingRules.Add(new LoggingRule(loggerPattern, minLevel, _memory));
        LogManager.Configuration = config;
    }

    private IList<string> Logged
    {
        get { return _memory.Logs; }
    }

    /// <summary>
    /// Writes a settings file with one Memory target, fromFile, laid out as logger and message
    /// only, and one rule sending loggerPattern at Trace and above to it; the random name keeps
    /// runs apart.
    /// </summary>
    private string SettingsFile(string loggerPattern)
    {
        string path = Path.Combine(Path.GetTempPath(), "gclogging_" + Guid.NewGuid().ToString("N") + ".nlog");
        File.WriteAllText(path,
            "<nlog xmlns=\"http://www.nlog-project.org/schemas/NLog.xsd\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">" +
            "<targets><target xsi:type=\"Memory\" name=\"fromFile\" layout=\"${logger}|${message}\" /></targets>" +
            "<rules><logger name=\"" + loggerPattern + "\" minlevel=\"Trace\" writeTo=\"fromFile\" /></rules></nlog>");
        _files.Add(path);
        return path;
    }

    /// <summary>
    /// Each injection has its volume marked specified and mismatch policy Abort, matching the
    /// Specified and OnMismatch fields expected below.
    /// </summary>
    private static Injection Vial(string sample, string vial, double volume)
    {
        return new Injection { SampleID = sample, InjectionVial = vial, InjectionVolume = volume, VolumeSpecified = true, OnSampleIDMismatch = "Abort" };
    }

    // ---- jobs ----

    [Fact]
    public void StatusXml_IsWrittenAtTraceOnTheStatusLogger()
    {
        new GCStatusXMLMsg("<Status><Oven>40</Oven></Status>", Settings).WriteLog();

        string entry = Assert.Single(Logged);
        // The XML is framed by line breaks after the label and after the body.
        Assert.StartsWith("Trace|Calvetix.GCControlStatus|StatusXML:" + NL + "<Status><Oven>40</Oven></Status>" + NL, entry);
    }

    [Fact]
    public void XmlArgument_IsTaggedWithItsKindAtTrace()
    {
        new UCXMLArgMsg(UCXMLArgMsg.XMLType.Method, "<Method/>", Settings).WriteLog();

        Assert.StartsWith("Trace|Calvetix.GCControlArgs|[Method] Xml:<Method/>", Assert.Single(Logged));
    }

    [Fact]
    public void DownloadInfo_WritesFlagAndLocationAtDebug()
    {
        new UCDownloadInfoMsg(new DownloadInfo { DownloadOnly = true, InjectionLocation = "Front" }, Settings).WriteLog();

        // Labels must match exactly as the message writes them.
        Assert.StartsWith("Debug|Calvetix.GCControlArgs|[DownloadInfo] DownloadOnly:True, InjectonLocation:Front", Assert.Single(Logged));
    }

    [Fact]
    public void DownloadSequence_WritesOneLinePerEntryWithInlineInjections()
    {
        // The second entry's injector has neither a current nor a next injection.
        Sequence sequence = new Sequence
        {
            SequenceID = "Seq1",
            SequenceEntries = new IUCSequenceEntry[]
            {
                new Entry { LineNumber = 1, MethodId = 2, PretreatId = 0, Repetitions = 3,
                    InjectionInfo = new InjectionInfo { Injectors = new IUCInjectorType[] { new Injector { InjectorTypeID = "AOC", Injection = Vial("S1", "5", 1) } } } },
                new Entry { LineNumber = 2, MethodId = 4, PretreatId = 1, Repetitions = 1,
                    InjectionInfo = new InjectionInfo { Injectors = new IUCInjectorType[] { new Injector { InjectorTypeID = "HS" } } } },
            }
        };

        new UCDownloadSequenceArg(sequence, Settings).WriteLog();

        // Volumes are formatted with the current culture, so the expected text is built the same
        // way and passes under any culture.
        string volume = 1.0.ToString();
        // A header with the sequence id, then one line per entry; an injector without an injection
        // adds only its index and type id and a comma.
        Assert.StartsWith("Debug|Calvetix.GCControlArgs|[DownloadSequencce] Sequence:Seq1, " + NL +
            "LineNo:1, MethodID:2, PretreatID:0, Repetations:3, Injection#0:AOC, Sample:S1, Vial:5, Volume:" + volume + ", Specified:True, OnMismatch:Abort" + NL +
            "LineNo:2, MethodID:4, PretreatID:1, Repetations:1, Injection#0:HS," + NL, Assert.Single(Logged));
    }

    [Fact]
    public void InjectionInfo_WritesEachInjectorAtInfo()
    {
        InjectionInfo info = new InjectionInfo
        {
            Injectors = new IUCInjectorType[]
            {
                new Injector { InjectorTypeID = "AOC", Injection = Vial("S1", "5", 1), NextInjection = Vial("S2", "6", 2) },
                new Injector { InjectorTypeID = "HS", Injection = Vial("S3", "7", 1) },
            }
        };

        new UCInjectionInfoMsg(info, Settings).WriteLog();

        string one = 1.0.ToString(), two = 2.0.ToString();
        // Injectors are numbered from 0 and joined by ", "; Next fields appear only for an
        // injector that has a NextInjection.
        Assert.StartsWith("Info|Calvetix.GCControlArgs|" +
            "[Injection#0(AOC)] Sample:S1, Vial:5, Volume:" + one + ", Specified:True, OnMismatch:Abort, " +
            "NextSample:S2, NextVial:6, NextVolume:" + two + ", NextSpecified:True, NextOnMismatch:Abort, " +
            "[Injection#1(HS)] Sample:S3, Vial:7, Volume:" + one + ", Specified:True, OnMismatch:Abort", Assert.Single(Logged));
    }

    [Fact]
    public void InstrumentInfo_WritesTempPathAndInstrumentAtDebug()
    {
        new UCInstrumentInfoArgMsg("/tmp/gc", "GC-1", Settings).WriteLog();

        Assert.StartsWith("Debug|Calvetix.GCControlArgs|[InstrumentInfo] TempPath:/tmp/gc, InstID:GC-1", Assert.Single(Logged));
    }

    [Fact]
    public void GCLogger_WritesTheMessageAtTheMappedNLogLevel()
    {
        new GCLogger("Calvetix.GCLogger", Settings).LogMessage(ELogLevel.Warn, "oven not ready");

        Assert.StartsWith("Warn|Calvetix.GCLogger|oven not ready", Assert.Single(Logged));
    }

    // ---- rules ----

    [Fact]
    public void ArgumentMessages_WriteAtTheirOwnLevels()
    {
        new UCAddMethodSettingsArgMsg(3, "Split", Settings).WriteLog();
        new UCDeviceRunTimeArgMsg(12.5, Settings).WriteLog();
        new UCEndFullSequenceModeArgMsg(ESequenceModeEndReason.SequenceStopped, Settings).WriteLog();
        new UCExtendRunArgMsg(1.5, Settings).WriteLog();
        new UCInitializeDeviceForRunArgMsg(new Flags { Preview = true, BaselineCheck = false, Shutdown = true }, Settings).WriteLog();

        // Each message writes exactly one entry, and entries keep call order.
        Assert.Equal(5, Logged.Count);
        Assert.StartsWith("Debug|Calvetix.GCControlArgs|[AddMethodSettings] IDMethod:3, MethodName:Split", Logged[0]);
        // The run-time message is tagged SetDeviceRuntime.
        Assert.StartsWith("Debug|Calvetix.GCControlArgs|[SetDeviceRuntime] DeviceRunTime:" + 12.5.ToString(), Logged[1]);
        Assert.StartsWith("Debug|Calvetix.GCControlArgs|[EndFullSequenceMode] EndReason:SequenceStopped", Logged[2]);
        Assert.StartsWith("Info|Calvetix.GCControlArgs|[ExtendRun] ExtendedTime:" + 1.5.ToString(), Logged[3]);
        // Flags come out as Preview, BaseLineCheck, Shutdown, with no comma before Shutdown.
        Assert.StartsWith("Info|Calvetix.GCControlArgs|[InitializeDeviceFlags] Preview:True, BaseLineCheck:False Shutdown:True", Logged[4]);
    }

    [Fact]
    public void Messages_BelowTheEnabledLevel_AreNotWritten()
    {
        // From here only Info and above reach the memory target.
        Configure(LogLevel.Info, "*");

        // Status and XML argument messages are Trace and the run-time message is Debug, so all
        // three are dropped.
        new GCStatusXMLMsg("<Status/>", Settings).WriteLog();
        new UCXMLArgMsg(UCXMLArgMsg.XMLType.Config, "<Config/>", Settings).WriteLog();
        new UCDeviceRunTimeArgMsg(1, Settings).WriteLog();
        // The sequence's own "null" notice is Info, but the Debug gate comes first.
        new UCDownloadSequenceArg(null, Settings).WriteLog();
        new UCExtendRunArgMsg(2, Settings).WriteLog();

        Assert.StartsWith("Info|Calvetix.GCControlArgs|[ExtendRun]", Assert.Single(Logged));
    }

    [Fact]
    public void FormattingFailures_AreLoggedInsteadOfThrown()
    {
        // Each null argument makes formatting throw inside WriteLog, which logs the failure
        // instead of passing it on.
        new UCInitializeDeviceForRunArgMsg(null, Settings).WriteLog();
        new UCDownloadInfoMsg(null, Settings).WriteLog();
        Sequence sequence = new Sequence { SequenceID = "S", SequenceEntries = new IUCSequenceEntry[] { new Entry { LineNumber = 1 } } };
        new UCDownloadSequenceArg(sequence, Settings).WriteLog();

        // The flags failure is Error, the download info and sequence failures Warn, the sequence's
        // only entry having no InjectionInfo; the text is just the prefix and the exception type
        // fills the last field.
        Assert.Equal(new[]
        {
            "Error|Calvetix.GCControlArgs|Message creation error:|System.NullReferenceException",
            "Warn|Calvetix.GCControlArgs|Message creation error:|System.NullReferenceException",
            "Warn|Calvetix.GCControlArgs|Message creation error:|System.NullReferenceException",
        }, Logged);
    }

    [Fact]
    public void InjectionInfo_WithNothingToShow_SaysSoAtInfo()
    {
        // A null info, an info with a null Injectors array and injectors without a current
        // injection each get their own Info text.
        new UCInjectionInfoMsg(null, Settings).WriteLog();
        new UCInjectionInfoMsg(new InjectionInfo(), Settings).WriteLog();
        InjectionInfo onlyNext = new InjectionInfo
        {
            Injectors = new IUCInjectorType[]
            {
                new Injector { InjectorTypeID = "AOC", NextInjection = Vial("S2", "6", 2) },
                new Injector { InjectorTypeID = "Manual" },
            }
        };
        new UCInjectionInfoMsg(onlyNext, Settings).WriteLog();

        Assert.StartsWith("Info|Calvetix.GCControlArgs|InjectionInfo was null.", Logged[0]);
        Assert.StartsWith("Info|Calvetix.GCControlArgs|No injectors.", Logged[1]);
        // Without a current injection the tag is followed directly by the Next fields; with
        // neither, only the tag is written.
        Assert.StartsWith("Info|Calvetix.GCControlArgs|[Injection#0(AOC)], NextSample:S2, NextVial:6, NextVolume:" + 2.0.ToString() +
            ", NextSpecified:True, NextOnMismatch:Abort, [Injection#1(Manual)]", Logged[2]);
    }

    [Fact]
    public void DownloadSequence_WithoutEntries_IsReportedAtInfo()
    {
        // A null sequence, a null entry array and an empty one are all reported at Info; the last
        // two share one text.
        new UCDownloadSequenceArg(null, Settings).WriteLog();
        new UCDownloadSequenceArg(new Sequence { SequenceID = "S" }, Settings).WriteLog();
        new UCDownloadSequenceArg(new Sequence { SequenceID = "S", SequenceEntries = new IUCSequenceEntry[0] }, Settings).WriteLog();

        Assert.StartsWith("Info|Calvetix.GCControlArgs|[DownloadSequencce] Sequence:Null", Logged[0]);
        Assert.StartsWith("Info|Calvetix.GCControlArgs|[DownloadSequencce] Sequence:NoSequenceEntry", Logged[1]);
        Assert.StartsWith("Info|Calvetix.GCControlArgs|[DownloadSequencce] Sequence:NoSequenceEntry", Logged[2]);
    }

    [Fact]
    public void LogLevelConverter_MapsEachLevelByName_AndTheRestToOff()
    {
        Assert.Equal(LogLevel.Trace, LogLevelConverter.ToNLogLogLevel(ELogLevel.Trace));
        Assert.Equal(LogLevel.Debug, LogLevelConverter.ToNLogLogLevel(ELogLevel.Debug));
        Assert.Equal(LogLevel.Info, LogLevelConverter.ToNLogLogLevel(ELogLevel.Info));
        Assert.Equal(LogLevel.Warn, LogLevelConverter.ToNLogLogLevel(ELogLevel.Warn));
        Assert.Equal(LogLevel.Error, LogLevelConverter.ToNLogLogLevel(ELogLevel.Error));
        Assert.Equal(LogLevel.Fatal, LogLevelConverter.ToNLogLogLevel(ELogLevel.Fatal));
        // None and any undefined value map to Off.
        Assert.Equal(LogLevel.Off, LogLevelConverter.ToNLogLogLevel(ELogLevel.None));
        Assert.Equal(LogLevel.Off, LogLevelConverter.ToNLogLogLevel((ELogLevel)99));
    }

    [Fact]
    public void GCLogger_MapsEveryLevel_AndNoneWritesNothing()
    {
        GCLogger logger = new GCLogger("Calvetix.GCLogger", Settings);
        foreach (ELogLevel level in new[] { ELogLevel.Trace, ELogLevel.Debug, ELogLevel.Info, ELogLevel.Error, ELogLevel.Fatal, ELogLevel.None })
        {
            logger.LogMessage(level, "m");
        }

        // Six calls yield five entries: None maps to Off and writes nothing.
        Assert.Equal(new[] { "Trace", "Debug", "Info", "Error", "Fatal" }, Logged.Select(l => l.Split('|')[0]));
    }

    [Fact]
    public void GCLogger_DisabledLevel_IsEchoedToTrace()
    {
        // Debug is below this level, so the message must not reach NLog.
        Configure(LogLevel.Info, "*");
        Lines lines = new Lines();
        // Trace.Listeners is process-wide; removing the listener in finally keeps a failing call
        // from leaving it attached.
        Trace.Listeners.Add(lines);
        try
        {
            new GCLogger("Calvetix.GCLogger", Settings).LogMessage(ELogLevel.Debug, "probe");
        }
        finally
        {
            Trace.Listeners.Remove(lines);
        }

        Assert.Empty(Logged);
        // The echo is the level name followed directly by the message, with no separator.
        Assert.Contains(lines.Written, l => l.StartsWith("Debugprobe"));
    }

    [Fact]
    public void GCLogger_LogValue_SendsStatusMethodConfigToTheirOwnLoggers()
    {
        GCLogger logger = new GCLogger("Calvetix.GCLogger", Settings);

        // Status, method and config names go to loggers named after the main one plus a suffix;
        // any other name stays on the main logger as [name]="value".
        logger.LogValue(ELogLevel.Info, LogName.LOGVALUE_STATUS, "<Status/>");
        logger.LogValue(ELogLevel.Info, LogName.LOGVALUE_METHOD, "<Method/>");
        logger.LogValue(ELogLevel.Info, LogName.LOGVALUE_CONFIG, "<Config/>");
        logger.LogValue(ELogLevel.Info, "Temp", "40");

        Assert.StartsWith("Info|Calvetix.GCLogger_Status|Status", Logged[0]);
        // The value follows a line break after the label, and the trailing pipe is the empty
        // exception field.
        Assert.EndsWith(NL + "<Status/>|", Logged[0]);
        Assert.StartsWith("Info|Calvetix.GCLogger_Method|Method", Logged[1]);
        Assert.EndsWith(NL + "<Method/>|", Logged[1]);
        Assert.StartsWith("Info|Calvetix.GCLogger_Config|Config", Logged[2]);
        Assert.StartsWith("Info|Calvetix.GCLogger|[Temp]=\"40\"", Logged[3]);
    }

    [Fact]
    public void GCLogger_ExceptionsAndMarkers_GoToTheMainLogger()
    {
        GCLogger logger = new GCLogger("Calvetix.GCLogger", Settings);

        // The exception's type lands in the last field, after the message.
        logger.LogException(ELogLevel.Error, "open failed", new IOException("x"));
        logger.LogException(ELogLevel.Fatal, null, new InvalidOperationException("y"));
        logger.LogFunctionEnter(ELogLevel.Debug);
        logger.LogFunctionExit(ELogLevel.Debug);

        Assert.Equal("Error|Calvetix.GCLogger|open failed|System.IO.IOException", Logged[0]);
        // A null message leaves the message field empty rather than failing.
        Assert.Equal("Fatal|Calvetix.GCLogger||System.InvalidOperationException", Logged[1]);
        // Entry and exit are marked by arrow prefixes on the main logger at the requested level.
        Assert.StartsWith("Debug|Calvetix.GCLogger|===>", Logged[2]);
        Assert.StartsWith("Debug|Calvetix.GCLogger|<===", Logged[3]);
    }

    [Fact]
    public void MessageLogger_ReadsTheSettingsFileOnlyWhenNoRuleMatches()
    {
        // A rule for the control logger already exists: the file is left unread.
        new UCXMLArgMsg(UCXMLArgMsg.XMLType.Request, "<r/>", SettingsFile("Calvetix.GCControlArgs")).WriteLog();
        // The "*" rule covers the control logger, so the file's fromFile target is never added.
        Assert.Null(LogManager.Configuration.FindTargetByName("fromFile"));

        // No rule matches: the file's targets and rules are merged in and used.
        Configure(LogLevel.Trace, "Other.*");
        // Only Other.* has a rule now, so the file's target and rule are merged into the running
        // configuration.
        new UCXMLArgMsg(UCXMLArgMsg.XMLType.DirectControl, "<d/>", SettingsFile("Calvetix.GCControlArgs")).WriteLog();
        MemoryTarget fromFile = (MemoryTarget)LogManager.Configuration.FindTargetByName("fromFile");
        // The entry comes out in the file's own layout, logger and message only.
        Assert.StartsWith("Calvetix.GCControlArgs|[DirectControl] Xml:<d/>", Assert.Single(fromFile.Logs));

        // A missing file leaves the logger silent without throwing.
        Configure(LogLevel.Trace, "Other.*");
        // With no matching rule and no file, WriteLog returns without throwing and writes nothing.
        new UCXMLArgMsg(UCXMLArgMsg.XMLType.Config, "<c/>", Path.Combine(Path.GetTempPath(), "missing_" + Guid.NewGuid().ToString("N") + ".nlog")).WriteLog();
        Assert.Empty(Logged);
    }

    [Fact]
    public void GCLogger_OneMissingRule_MergesTheWholeSettingsFile()
    {
        // The main logger has an exact-name rule, but its _Method companion does not.
        Configure(LogLevel.Trace, "Calvetix.GCLogger");

        // The file's pattern covers the suffixed loggers.
        GCLogger logger = new GCLogger("Calvetix.GCLogger", SettingsFile("Calvetix.GCLogger_*"));
        logger.LogValue(ELogLevel.Info, LogName.LOGVALUE_METHOD, "<Method/>");

        MemoryTarget fromFile = (MemoryTarget)LogManager.Configuration.FindTargetByName("fromFile");
        Assert.StartsWith("Calvetix.GCLogger_Method|Method", Assert.Single(fromFile.Logs));
        // The memory target stays empty, so the merged file's rule is the only route for the
        // method logger.
        Assert.Empty(Logged);
    }
}
