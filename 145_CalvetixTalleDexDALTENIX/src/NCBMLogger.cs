using System;
using System.Reflection;
using System.Diagnostics;
using System.IO;

namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// A wrapper that adds the "[NCBM3]" prefix and forwards to a logger plug-in. With no plug-in,
    /// every call does nothing.
    /// </summary>
    internal class NCBMLogger : INCBMLogger
    {
        private const string DLOG_CLASS = "Logger";
        private const string DLOGCORE_CLASS = "NCBMLogger";
        private const string MARKER_NCBM3 = "[NCBM3]";
        private static NCBMLogger _instance = null;
        private INCBMLoggerInner _innerLogger;

        public static NCBMLogger Logger
        {
            get
            {
                return _instance;
            } // get
        } // Logger

        /// <summary>
        /// .ctor
        /// </summary>
        static NCBMLogger()
        {
            // The plug-in is loaded once, when the type is first used; any load failure only
            // leaves logging switched off.
            IOptionalSettings setting = OptionalSettings.Load();
            _instance = new NCBMLogger(setting.LoggerAssemblyName, setting.LoggerClassName);
        }

        /// <summary>
        /// .ctor
        /// </summary>
        protected NCBMLogger(string assemblyName, string className)
        {
            // Make sure that settings are empty or not null.
            if(string.IsNullOrEmpty(assemblyName) || string.IsNullOrEmpty(className))
            {
                _innerLogger = null;
                return;
            }
            try
            {
                // Find calling assembly path.
                string gcdriver = Assembly.GetExecutingAssembly().Location;
                string parentalFolder = Path.GetDirectoryName(gcdriver);

                // Load inner logger assembly.
                string assemblyPath = Path.Combine(parentalFolder, assemblyName);
                Assembly assemblyLoaded = Assembly.LoadFrom(assemblyPath);
                
                // Create an instance of inner logger.
                if(assemblyLoaded != null)
                {
                    object obj = assemblyLoaded.CreateInstance(className);
                    // If the class is not found or does not implement INCBMLoggerInner, the result
                    // is null and logging stays off, with no error reported.
                    this._innerLogger = obj as INCBMLoggerInner;
                }
            }
            catch(Exception)
            {
                _innerLogger = null;
                return;
            }
        }

        /// <summary>
        /// To print exception log
        /// </summary>
        /// <param name="logLevel">Log level</param>
        /// <param name="message">message to print</param>
        /// <param name="exception">exception to print</param>
        public void LogException(ELogLevel logLevel, string message, Exception exception)
        {
            if(_innerLogger == null)
            {
                return;
            }
            string innerMessage = string.Format("{0}{1}", MARKER_NCBM3, message);
            _innerLogger.LogException(logLevel, innerMessage, exception);
        } // LogException

        /// <summary>
        /// To print entering function log
        /// </summary>
        /// <param name="logLevel">Log level</param>
        public void LogFunctionEnter(ELogLevel logLevel)
        {
            if (_innerLogger == null)
            {
                return;
            } // if
            StackTrace trace = new StackTrace(false);
            StackFrame frame = null;
            MethodBase mb = null;
            for (int i = 0; i < trace.FrameCount; i++)
            {
                frame = trace.GetFrame(i);
                if (frame == null)
                {
                    // This one message goes straight to the inner logger, so it has no "[NCBM3]"
                    // prefix, unlike the same case in LogFunctionExit.
                    _innerLogger.LogMessage(ELogLevel.Debug, string.Format("-->NCBMLogger.LogFunctionEnter StackTrace[{0}] frame is null.", i));
                    return;
                } // if
                mb = frame.GetMethod();
                if (mb == null)
                {
                    LogMessage(ELogLevel.Debug, string.Format("-->NCBMLogger.LogFunctionEnter StackTrace[{0}] method is null.", i));
                    return;
                } // if
                // Frames declared in the logger classes are skipped so that the first caller
                // outside them is the one named.
                string dtName = mb.DeclaringType.Name ?? string.Empty;
                if (dtName.Equals(DLOGCORE_CLASS) || dtName.Equals(DLOG_CLASS))
                {
                    mb = null;
                    continue;
                } // if
                break;
            } // for
            if (mb == null)
            {
                LogMessage(ELogLevel.Debug, string.Format("-->NCBMLogger.LogFunctionEnter unknown method."));
                return;
            } // if
            // Entry messages start with "-->", and exit messages start with "<--".
            string message = string.Format("-->{0}.{1}", mb.DeclaringType.Name, mb.Name);
            LogMessage(logLevel, message);
        } // LogFunctionEnter

        /// <summary>
        /// Print ‘exited-function’ message
        /// </summary>
        /// <param name="logLevel">Log level</param>
        public void LogFunctionExit(ELogLevel logLevel)
        {
            if (_innerLogger == null)
            {
                return;
            } // if
            StackTrace trace = new StackTrace(false);
            StackFrame frame = null;
            MethodBase mb = null;
            for (int i = 0; i < trace.FrameCount; i++)
            {
                frame = trace.GetFrame(i);
                if (frame == null)
                {
                    LogMessage(ELogLevel.Debug, string.Format("-->NCBMLogger.LogFunctionExit StackTrace[{0}] frame is null.", i));
                    return;
                } // if
                mb = frame.GetMethod();
                if (mb == null)
                {
                    LogMessage(ELogLevel.Debug, string.Format("-->NCBMLogger.LogFunctionExit StackTrace[{0}] method is null.", i));
                    return;
                } // if
                string dtName = mb.DeclaringType.Name ?? string.Empty;
                if (dtName.Equals(DLOGCORE_CLASS) || dtName.Equals(DLOG_CLASS))
                {
                    mb = null;
                    continue;
                } // if
                break;
            } // for
            if (mb == null)
            {
                LogMessage(ELogLevel.Debug, string.Format("-->NCBMLogger.LogFunctionExit unknown method."));
                return;
            } // if
            string message = string.Format("<--{0}.{1}", mb.DeclaringType.Name, mb.Name);
            LogMessage(logLevel, message);
        } // LogFunctionExit

        /// <summary>
        /// To print a message in string
        /// </summary>
        /// <param name="logLevel">Log level</param>
        /// <param name="message">The message in string to print</param>
        public void LogMessage(ELogLevel logLevel, string message)
        {
            if (_innerLogger == null)
            {
                return;
            } // if
            string innerMessage = string.Format("{0}{1}", MARKER_NCBM3, message);
            _innerLogger.LogMessage(logLevel, innerMessage);
        } // LogMessage

        /// <summary>
        /// To print a message with the value's name and the value in string
        /// </summary>
        /// <param name="logLevel">Log level</param>
        /// <param name="valueName">The value’s name in string</param>
        /// <param name="valueInString">The value in string</param>
        public void LogValue(ELogLevel logLevel, string valueName, string valueInString)
        {
            if (_innerLogger == null)
            {
                return;
            } // if
            string message = string.Format("{0} : {1}", valueName, valueInString);
            LogMessage(logLevel, message);
        } // LogValue

        /// <summary>
        /// Check if the inner logger is NLog type logger.
        /// </summary>
        public bool IsNLogType
        {
            get
            {
                if(_innerLogger == null)
                {
                    return false;
                }
                return _innerLogger.IsNLogType;
            }
        } // IsNLogType
    } // NCBMLogger
} // Calvetix.TalleDex.DALTENIX
