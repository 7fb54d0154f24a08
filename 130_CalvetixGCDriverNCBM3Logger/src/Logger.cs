/*
 * Wraps one named NLog logger behind the driver's logging interface. The constructor fetches the
 * logger. If NLog already has a configuration but no rule matches that logger name, it loads the
 * XML settings file that sits beside the assembly and merges that file's named targets and
 * matching rules into the live configuration. LogMessage and LogException map the interface's
 * level enum onto NLog calls, and LogMessage also echoes enabled messages to System.Diagnostics
 * trace listeners. Any failure while reading the settings file is swallowed, leaving the existing
 * configuration as it was.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using NLog;
using NLog.Targets;
using NLog.Config;

namespace Calvetix.GCDriver.NCBM3Logger
{
    public class Logger : Calvetix.TalleDex.DALTENIX.INCBMLoggerInner
    {
        /// <summary>
        /// This name is used to fetch the logger, to decide whether rules for it already exist, and
        /// to pick which rules are merged from the file.
        /// </summary>
        private const string LOGGER_NAME = "Calvetix.GCLogger";
        private const string SETTINGS_FILE = "Calvetix.GCDriver.NLog.dll.nlog";
        private NLog.Logger _logger;


        public Logger()
        {
            // On a new instance _logger is still null, so this check always passes and the logger
            // is fetched here.
            if (!IsValid())
            {
                _logger = LogManager.GetLogger(LOGGER_NAME);
            }

            LoggingConfiguration configuration = LogManager.Configuration;

            // When there is no active NLog configuration, nothing is merged, so this class adds no
            // rules for the logger.
            if (configuration != null)
            {

                // If a rule already matches the logger name, it was configured elsewhere, so the
                // file is not read and its targets and rules are not added again.
                bool configurationExists = IsRulesExisted(configuration, LOGGER_NAME);

                if (!configurationExists)
                {
                    ConfigureFromXML(configuration, SETTINGS_FILE);
                }
            }
        }

        public bool IsValid()
        {
            return _logger != null;
        }

        private bool IsRulesExisted(LoggingConfiguration configuration, string loggerName)
        {
            foreach (LoggingRule rule in configuration.LoggingRules)
            {
                if (rule.NameMatches(loggerName))
                    return true;
            }

            return false;
        }

        private void ConfigureFromXML(LoggingConfiguration configuration, string settingsFileName)
        {
            try
            {
                // This runs from the constructor, so the calling assembly is this class's own, and
                // the settings file is looked for in that assembly's folder.
                string path = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);

                string filePath = Path.Combine(path, settingsFileName);

                XmlLoggingConfiguration xmlConfiguration = new XmlLoggingConfiguration(filePath);
                // Every named target in the file is registered, including targets used only by
                // rules that the loop below does not merge.
                foreach (Target target in xmlConfiguration.ConfiguredNamedTargets)
                {
                    configuration.AddTarget(target.Name, target);
                }

                // Only the file's rules for this logger are merged, so rules the file holds for
                // other loggers that already have them are not added a second time.
                foreach (LoggingRule rule in xmlConfiguration.LoggingRules)
                {
                    if (rule.NameMatches(LOGGER_NAME))
                    {
                        configuration.LoggingRules.Add(rule);
                    }
                }

                // Loggers that already exist, such as the one fetched in the constructor, pick up
                // the added rules only after this call.
                LogManager.ReconfigExistingLoggers();
            }
            catch (Exception)
            {
            }
        }

        public void LogException(Calvetix.TalleDex.DALTENIX.ELogLevel logLevel, string message, Exception exception)
        {
            // If the logger could not be obtained, calls return silently instead of throwing.
            if (!IsValid())
                return;
            switch (logLevel)
            {
                case Calvetix.TalleDex.DALTENIX.ELogLevel.Fatal:
                    _logger.FatalException(message, exception);
                    break;
                                case Calvetix.TalleDex.DALTENIX.ELogLevel.Error:
                    _logger.ErrorException(message, exception);
                    break;
                case Calvetix.TalleDex.DALTENIX.ELogLevel.Warn:
                    _logger.WarnException(message, exception);
                    break;
                case Calvetix.TalleDex.DALTENIX.ELogLevel.Info:
                    _logger.InfoException(message, exception);
                    break;
                case Calvetix.TalleDex.DALTENIX.ELogLevel.Trace:
                    _logger.TraceException(message, exception);
                    break;
                case Calvetix.TalleDex.DALTENIX.ELogLevel.Debug:
                    _logger.DebugException(message, exception);
                    break;
                // Levels outside the six handled values are ignored, and nothing is logged for
                // them.
                default:
                    break;
            }
        }

        public void LogMessage(Calvetix.TalleDex.DALTENIX.ELogLevel logLevel, string message)
        {
            if (!IsValid())
                return;

            // This stays false for unmatched levels, so those are neither logged nor traced.
            bool enabled = false;

            switch (logLevel)
            {
                case Calvetix.TalleDex.DALTENIX.ELogLevel.Fatal:
                    _logger.Fatal(message);
                    // The enabled check decides only the trace echo. For example, a Debug message
                    // under rules that start at Info is dropped by NLog and also not traced.
                    enabled = _logger.IsEnabled(LogLevel.Fatal);
                    break;
                case Calvetix.TalleDex.DALTENIX.ELogLevel.Error:
                    _logger.Error(message);
                    enabled = _logger.IsEnabled(LogLevel.Error);
                    break;
                case Calvetix.TalleDex.DALTENIX.ELogLevel.Warn:
                    _logger.Warn(message);
                    enabled = _logger.IsEnabled(LogLevel.Warn);
                    break;
                case Calvetix.TalleDex.DALTENIX.ELogLevel.Info:
                    _logger.Info(message);
                    enabled = _logger.IsEnabled(LogLevel.Info);
                    break;
                case Calvetix.TalleDex.DALTENIX.ELogLevel.Trace:
                    _logger.Trace(message);
                    enabled = _logger.IsEnabled(LogLevel.Trace);
                    break;
                case Calvetix.TalleDex.DALTENIX.ELogLevel.Debug:
                    _logger.Debug(message);
                    enabled = _logger.IsEnabled(LogLevel.Debug);
                    break;
                default:
                    break;
            }

            if (enabled)
            {
                // The level name is joined to the message with no separator, for example a fatal
                // "x" comes out as Fatalx.
                Trace.WriteLine(logLevel.ToString() + message);
            }
        }

        /// <summary>
        /// Constant true for this implementation.
        /// </summary>
        public bool IsNLogType
        {
            get
            {
                return true;
            }
        }
    }
}
