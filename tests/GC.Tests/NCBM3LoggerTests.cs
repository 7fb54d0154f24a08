/*
 * Checks the plug-in logger that the device layer loads. Capture replaces the global NLog
 * configuration with one memory target fed by a single Info-and-above rule, and each fact then
 * reads back the formatted "level|message" lines. The collection attribute keeps these facts from
 * running in parallel with the other members of that collection.
 */
using System;
using Calvetix.TalleDex.DALTENIX;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

[Collection("GC NLog configuration")]
public class NCBM3LoggerTests
{
    private static MemoryTarget Capture()
    {
        var memory = new MemoryTarget { Name = "ncbm3", Layout = "${level}|${message}" };
        var config = new LoggingConfiguration();
        config.AddTarget(memory);
        config.LoggingRules.Add(new LoggingRule("Calvetix.GCLogger", LogLevel.Info, memory));
        // LogManager.Configuration is process-wide, so assigning it discards whatever another fact
        // installed.
        LogManager.Configuration = config;
        return memory;
    }

    [Fact]
    public void TheDeviceLayerLogsThroughThePlugInLoggerAtTheMappedLevel()
    {
        MemoryTarget memory = Capture();

        // The device layer loads the logger named in its default settings from its own folder.
        var settings = new OptionalSettings();
        string folder = System.IO.Path.GetDirectoryName(new Uri(typeof(OptionalSettings).Assembly.CodeBase).LocalPath);
        // The assembly and class come from OptionalSettings' defaults, so changing those defaults
        // changes what is loaded here.
        var logger = (INCBMLoggerInner)System.Reflection.Assembly
            .LoadFrom(System.IO.Path.Combine(folder, settings.LoggerAssemblyName))
            .CreateInstance(settings.LoggerClassName);

        logger.LogMessage(ELogLevel.Warn, "door open");
        logger.LogException(ELogLevel.Error, "read failed", new InvalidOperationException("timeout"));

        Assert.Equal("Warn|door open", memory.Logs[0]);
        // Only the start is compared, which leaves room for whatever the logger adds for the
        // exception.
        Assert.StartsWith("Error|read failed", memory.Logs[1]);
    }

    [Fact]
    public void LevelsBelowTheRuleAndNoneWriteNothing()
    {
        MemoryTarget memory = Capture();
        var logger = new Calvetix.GCDriver.NCBM3Logger.Logger();

        logger.LogMessage(ELogLevel.Debug, "detail");
        logger.LogMessage(ELogLevel.None, "nothing");
        logger.LogMessage(ELogLevel.Fatal, "stop");

        // Debug is below the Info rule and None writes nothing, so only the Fatal line arrives.
        Assert.Equal(new[] { "Fatal|stop" }, memory.Logs);
    }
}
