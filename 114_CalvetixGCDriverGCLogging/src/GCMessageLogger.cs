/*
 * Writes driver control messages to one NLog logger per instance, named by one of two fixed names
 * picked through the static factories. The constructor obtains the logger. If NLog has a
 * configuration but no rule matches that name, it merges the settings file's targets and the rules
 * for that name. Message classes call CanLog to skip building text for disabled levels. They then
 * call LogMessage, which adds call-site text and passes the result to Write, or LogException when
 * building fails.
 */
namespace Calvetix.GCDriver.GCLogging
{
    // .NETの名前空間
    using System;
    using System.Text;
    using System.Diagnostics;
    using System.Linq;
    // Calvetix.UniversalControl名前空間
    using NLog;
    using NLog.Targets;
    using NLog.Config;
    using Calvetix.GCInfrastructureServices;

    /// <summary>
    /// Each factory call builds a new instance that checks the configuration again, so message
    /// classes that create one per message repeat that check each time.
    /// </summary>
    internal class GCMessageLogger
    {
        /// <summary>
        /// Nlogライブラリのログ出力用クラスオブジェクト
        /// </summary>
        private Logger _logger;

        /// <summary>
        /// Control APIのログクラス名
        /// </summary>
        private static readonly string CONTROL_LOGGER_NAME = "Calvetix.GCControlArgs";

        /// <summary>
        /// ControlステータスAPIのログクラス名
        /// </summary>
        private static readonly string STATUS_CONTROL_NAME = "Calvetix.GCControlStatus";

        /// <summary>
        /// Nlog設定情報ファイル名
        /// </summary>
        private string _settingsFileName = "Calvetix.GCDriver.NLog.dll.nlog";

        /// <summary>
        /// Only Info, Debug and Trace are checked against NLog. Warn, Error, Fatal, None and any
        /// other value return true without asking it, so messages at those levels are always built.
        /// </summary>
        public bool CanLog(ELogLevel logLevel)
        {
            if (logLevel == ELogLevel.Info)
            {
                return _logger.IsInfoEnabled;
            }
            if (logLevel == ELogLevel.Debug)
            {
                return _logger.IsDebugEnabled;
            }
            if (logLevel == ELogLevel.Trace)
            {
                return _logger.IsTraceEnabled;
            }
            return true;
        }

        /// <summary>
        /// Control APIのログクラスを生成するスタティックメソッド
        /// </summary>
        public static GCMessageLogger CreateControlLogger(string settingsFileName)
        {
            return new GCMessageLogger(GCMessageLogger.CONTROL_LOGGER_NAME, settingsFileName);
        }

        /// <summary>
        /// Controlステータスのログクラスを生成するスタティックメソッド
        /// </summary>
        public static GCMessageLogger CreateControlStatusLogger(string settingsFileName)
        {
            return new GCMessageLogger(GCMessageLogger.STATUS_CONTROL_NAME, settingsFileName);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="loggerName"></param>
        /// <param name="settingsFileName"></param>
        public GCMessageLogger(string loggerName, string settingsFileName)
        {
            _settingsFileName = settingsFileName;
            // _logger is assigned before the configuration check because ConfigureFromXML reads
            // _logger.Name; it is set even when the method returns early below.
            _logger = LogManager.GetLogger(loggerName);
            LoggingConfiguration config = LogManager.Configuration;

            // Without a loaded configuration the settings file is not read at all.
            if (config == null)
            {
                return;
            }

            // The settings file is read only when no rule matches this logger name.
            bool bFlag = IsRulesExsited(config, loggerName);

            if (!bFlag)
            {
                ConfigureFromXML(config, _settingsFileName);
            }
        }

        /// <summary>
        /// 設定情報ファイルにより、Nlog を構築
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="settingsFileName"></param>
        private void ConfigureFromXML(LoggingConfiguration configuration, string settingsFileName)
        {
            // Failures anywhere in reading or merging are swallowed, leaving the configuration as
            // far as the merge got and skipping ReconfigExistingLoggers.
            try
            {
                // アプリケーションの実行パスから設定ファイルを探す場合
                string filePath = Calvetix.GCInfrastructureServices.PathCreator.CreateUnderThis(settingsFileName);
                // 設定情報クラスのインスタンスを生成
                XmlLoggingConfiguration configuration1;
                configuration1 = new XmlLoggingConfiguration(filePath);

                // All named targets in the file are added, not only those the merged rules write
                // to.
                foreach (Target T in configuration1.ConfiguredNamedTargets)
                {
                    configuration.AddTarget(T.Name, T);
                }

                // Only the file's rules for this logger are merged, so rules the file holds for
                // other loggers that already have them are not added a second time.
                foreach (LoggingRule R in configuration1.LoggingRules)
                {
                    if (R.NameMatches(_logger.Name))
                    {
                        configuration.LoggingRules.Add(R);
                    }
                }

                // Makes loggers already created, including this one, pick up the merged rules.
                LogManager.ReconfigExistingLoggers();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ロガー名に合う Logging Rule があるか調べる
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="loggerName"></param>
        private bool IsRulesExsited(LoggingConfiguration configuration, string loggerName)
        {
            // The first matching rule ends the search; a wildcard rule counts as a match, and an
            // empty rule list gives false.
            foreach (LoggingRule R in configuration.LoggingRules)
            {
                if (R.NameMatches(loggerName))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 転送メソッド情報を得る
        /// </summary>
        /// <param name="callHierarchy"></param>
        /// <returns></returns>
        private string GetCallMethodInfo(int callHierarchy)
        {
            // Skips 1 + callHierarchy frames counted from this method, and strips newlines so the
            // location text stays on one line.
            StackFrame sf = new StackFrame(1 + callHierarchy, true);
            StackTrace stackTrace = new StackTrace(sf);
            string strInfo = stackTrace.ToString();
            strInfo = strInfo.Replace(Environment.NewLine, "");
            return strInfo;
        }

        /// <summary>
        /// フルメッセージを作るメソッド
        /// </summary>
        private string CreateFullMessage(Calvetix.GCInfrastructureServices.ELogLevel logLevel, string message)
        {          
            // A null message becomes empty. With 3, the skipped frames are GetCallMethodInfo, this
            // method, LogMessage and the method that called LogMessage, such as a message class's
            // WriteLog. The text therefore names the code that called WriteLog.
            string strOut = (message == null) ? string.Empty : message;
            StringBuilder sb = new StringBuilder(strOut);
            
            // 呼び出し元メソッドの情報を追加
            sb.Append(GetCallMethodInfo(3));

            return sb.ToString();
        }

        private string CreateValueLoggingMessage(Calvetix.GCInfrastructureServices.ELogLevel logLevel, string valueID, string stringValue)
        {

            string strOut = (stringValue == null) ? string.Empty : stringValue;
            // Produces the value ID, the call site of whoever called this method's caller, a line
            // break, and then the value, with a null value written as empty.
            StringBuilder sb = new StringBuilder(valueID);
            
            // 呼び出し元メソッドの情報を追加
            sb.AppendLine(GetCallMethodInfo(2));

            sb.Append(strOut);

            return sb.ToString();
        }

        /// <summary>
        /// ログをNlogに出力
        /// </summary>
        /// <param name="logLevel"></param>
        /// <param name="fullMessage"></param>
        private void Write(ELogLevel logLevel, string fullMessage)
        {
            if (_logger == null)
            {
                return;
            }

            // Disabled levels are echoed to System.Diagnostics.Trace as the level name joined
            // directly to the text, and the NLog call below still runs.
            if (_logger.IsEnabled(LogLevelConverter.ToNLogLogLevel(logLevel)) == false)
            {
                System.Diagnostics.Trace.WriteLine(logLevel.ToString() + fullMessage);
            }

            // A level that matches none of the branches, such as None, writes nothing to NLog.
            if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Fatal)
            {
                _logger.Fatal(fullMessage);
            }

            else if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Error)
            {
                _logger.Error(fullMessage);
            }
            else if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Warn)
            {
                _logger.Warn(fullMessage);
            }
            else if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Info)
            {
                _logger.Info(fullMessage);
            }

            else if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Debug)
            {
                _logger.Debug(fullMessage);
            }
            else if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Trace)
            {
                _logger.Trace(fullMessage);
            }

        }

        /// <summary>
        /// ログ記録
        /// </summary>
        /// <param name="logLevel"></param>
        /// <param name="message"></param>
        public void LogMessage(Calvetix.GCInfrastructureServices.ELogLevel logLevel, string message)
        {
            // Call-site text is appended before Write receives the message.
            string fullMessage = CreateFullMessage(logLevel, message);
            Write(logLevel, fullMessage);
        }

        /// <summary>
        /// ログ記録
        /// </summary>
        /// <param name="logLevel"></param>
        /// <param name="message"></param>
        public void LogException(Calvetix.GCInfrastructureServices.ELogLevel logLevel, string message, Exception exception)
        {
            // No call-site text is added, and a null message becomes empty. The exception object
            // goes to NLog's *Exception method for the level, and levels outside the six named
            // ones write nothing.
            string strOut = (message == null) ? string.Empty : message;

            if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Fatal)
            {
                _logger.FatalException(strOut, exception);
            }

            else if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Error)
            {
                _logger.ErrorException(strOut, exception);
            }
            else if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Warn)
            {
                _logger.WarnException(strOut, exception);
            }
            else if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Info)
            {
                _logger.InfoException(strOut, exception);
            }
            
            else if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Debug)
            {
                _logger.DebugException(strOut, exception);
            }
            else if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Trace)
            {
                _logger.TraceException(strOut, exception);
            }
        }
    }
}
