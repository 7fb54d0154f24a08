/*
 * Routes driver log output through four NLog loggers. The general one takes the name given to the
 * constructor, and the other three take that name plus "_" and a LogName constant for status,
 * method and config values. The constructor fetches the loggers only while the shared static set
 * is incomplete. Then, if NLog already has a configuration, it merges from the settings file every
 * named target, plus the rules for any of the four names that still lack one. LogMessage, LogValue
 * and the enter/exit markers add call-site text taken from the stack before the private LogMessage
 * writes it. LogException goes straight to the general logger.
 */
namespace Calvetix.GCDriver.GCLogging
{
    using System;
    using System.Diagnostics;
    using System.Text;
    using NLog.Config;
    using NLog.Targets;
    using NLog;
    using Calvetix.GCInfrastructureServices;

    /// <summary>
    /// GC用のLoggerオブジェクト
    /// </summary>
    public class GCLogger : Calvetix.GCInfrastructureServices.ILogger
    {
        /// <summary>
        /// 全合の場合のロガー名を作る
        /// </summary>
        private readonly string _loggerName = "Calvetix.GCLogger";

        /// <summary>
        /// 設定情報ファイル名
        /// </summary>
        private readonly string _settingsFileName = "Calvetix.GCDriver.NLog.dll.nlog";

        /// <summary>
        /// ステータスのロカーの名称は  "Calvetix.GCLogger_Status"
        /// </summary>
        private string StatusLoggerName
        {
            get
            {
                // Built from the name passed to the constructor, so an instance created with "X"
                // uses "X_" followed by the status constant; the method and config names below
                // follow the same pattern.
                return _loggerName + "_" + LogName.LOGVALUE_STATUS;
            }
        }

        /// <summary>
        /// メソッドのロカーの名称は  "Calvetix.GCLogger_Method"
        /// </summary>
        private string MethodLoggerName
        {
            get
            {
                return _loggerName + "_" + LogName.LOGVALUE_METHOD;
            }
        }

        /// <summary>
        /// 設定情報のロカーの名称は  "Calvetix.GCLogger_Config"
        /// </summary>
        private string ConfigLoggerName
        {
            get
            {
                return _loggerName + "_" + LogName.LOGVALUE_CONFIG;
            }
        }

        // GC用のロガーを作る
        private static Logger _logger;     // すべての情報
        /// <summary>
        /// The four loggers are static, so all GCLogger instances share them; once all four are
        /// set, a later constructor keeps them even when it is given a different logger name.
        /// </summary>
        private static Logger _statusLogger;
        private static Logger _configLogger;
        private static Logger _methodLogger;

        /// <summary>
        /// ロガー名に合う Logging Rule があるか調べる
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="loggerName"></param>
        private bool IsRulesExsited(LoggingConfiguration configuration, string loggerName)
        {
            // Returns true at the first rule whose name pattern matches, so a wildcard rule such
            // as "*" counts as covering every name; an empty rule list gives false.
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
        /// 設定情報により、Nlog を構築
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="settingsFileName"></param>
        private void ConfigureFromXML(LoggingConfiguration configuration, string settingsFileName)
        {
            // Any exception while locating, parsing or merging the file is swallowed by the empty
            // catch, so the configuration keeps whatever targets and rules were added before the
            // failure, and ReconfigExistingLoggers is skipped.
            try
            {
                // アプリケーションの実行パスから設定ファイルを探す場合
                string filePath = Calvetix.GCInfrastructureServices.PathCreator.CreateUnderThis(settingsFileName);
                // 設定情報クラスのインスタンスを生成
                XmlLoggingConfiguration configuration1;
                configuration1 = new XmlLoggingConfiguration(filePath);

                // Every named target in the file is copied in, whether or not a rule that writes
                // to it is merged afterwards.
                foreach (Target T in configuration1.ConfiguredNamedTargets)
                {
                    configuration.AddTarget(T.Name, T);
                }

                // 規則がまだないロガー名に合う規則だけを追加する
                bool binMissing = !IsRulesExsited(configuration, _loggerName);
                bool statusMissing = !IsRulesExsited(configuration, StatusLoggerName);
                bool methodMissing = !IsRulesExsited(configuration, MethodLoggerName);
                bool configMissing = !IsRulesExsited(configuration, ConfigLoggerName);

                // The missing flags are computed once before this loop, so all of the file's rules
                // for a missing name are added, and a rule matching both a missing and an already
                // covered name is added too.
                foreach (LoggingRule R in configuration1.LoggingRules)
                {
                    if ((binMissing && R.NameMatches(_loggerName)) || (statusMissing && R.NameMatches(StatusLoggerName))
                        || (methodMissing && R.NameMatches(MethodLoggerName)) || (configMissing && R.NameMatches(ConfigLoggerName)))
                    {
                        configuration.LoggingRules.Add(R);
                    }
                }

                // Reapplies the changed configuration to loggers already obtained from LogManager,
                // including the four static ones, so the merged rules take effect for them.
                LogManager.ReconfigExistingLoggers();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GCLogger(string loggerName, string settingsFileName)
        {
            // Both fields are assigned first because the derived logger names and ConfigureFromXML
            // read them.
            _loggerName = loggerName;
            _settingsFileName = settingsFileName;

            // ロガーが有効でなくなった時だけ、再構築
            if (!IsValid())
            {
                // Loggers are fetched only while at least one static logger is still null; once
                // all four exist they are reused unchanged.
                _logger = LogManager.GetLogger(_loggerName);
                _statusLogger = LogManager.GetLogger(StatusLoggerName);
                _methodLogger = LogManager.GetLogger(MethodLoggerName);
                _configLogger = LogManager.GetLogger(ConfigLoggerName);
            }

            // ロギング情報を内部に作る
            LoggingConfiguration config = LogManager.Configuration;
            // With no NLog configuration loaded there is nothing to merge into, so the settings
            // file is not read and no rules are added for these loggers.
            if (config == null)
            {
                return;
            }

            // ロギングの規則がなければ、新たに作る
            bool binFlag = IsRulesExsited(config, _loggerName);
            // Each flag is true when an existing rule, possibly a wildcard, already matches that
            // name; the file is read when any one of the four is false.
            bool statusFlag = IsRulesExsited(config, StatusLoggerName);
            bool methodFlag = IsRulesExsited(config, MethodLoggerName);
            bool configFlag = IsRulesExsited(config, ConfigLoggerName);

            // ロギング規則に不足があるなら、ファイルから読み込むことで補う
            if (!binFlag || !statusFlag || !methodFlag || !configFlag)
            {
                // Only the file's rules for names that still lack a rule are merged.
                ConfigureFromXML(config, _settingsFileName);
            }
        }

        /// <summary>
        /// ロガー有効性判定
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // True only when all four shared static loggers have been fetched; it does not tell
            // whether any rule routes them to a target.
            return _logger != null && _statusLogger != null && _methodLogger != null && _configLogger != null;
        }

        /// <summary>
        /// 転送メソッド情報を得る
        /// </summary>
        /// <param name="callHierarchy"></param>
        /// <returns></returns>
        private string GetCallMethodInfo(int callHierarchy)
        {
            // The skip count starts at 1 to pass over this method's own frame, then skips
            // callHierarchy more. With the second argument true, the text carries file and line
            // when symbols are available. Newlines are removed so the call site stays on one line.
            StackFrame sf = new StackFrame(1 + callHierarchy, true);
            StackTrace stackTrace = new StackTrace(sf);
            string strInfo = stackTrace.ToString();
            strInfo = strInfo.Replace(Environment.NewLine, "");
            return strInfo;
        }

        /// <summary>
        /// フルメッセージ作る
        /// </summary>
        /// <param name="logLevel"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private string CreateFullMessage(Calvetix.GCInfrastructureServices.ELogLevel logLevel, string message)
        {
            string strOut = (message == null) ? string.Empty : message;

            // A null message becomes empty, so only the call-site text is logged.
            StringBuilder sb = new StringBuilder(strOut);

            // 呼び出し元メソッドの情報を追加
            sb.Append(GetCallMethodInfo(3));

            // Passing 3 skips four frames: GetCallMethodInfo, this method, the public method that
            // called it and one frame more. For LogFunctionEnter those are LogMessage and then
            // LogFunctionEnter itself, so the text names the method that called LogFunctionEnter.
            return sb.ToString();
        }

        /// <summary>
        /// 値ロギングメッセージを作る
        /// </summary>
        /// <param name="logLevel"></param>
        /// <param name="valueID"></param>
        /// <param name="stringValue"></param>
        /// <returns></returns>
        private string CreateValueLoggingMessage(Calvetix.GCInfrastructureServices.ELogLevel logLevel, string valueID, string stringValue)
        {

            string strOut = (stringValue == null) ? string.Empty : stringValue;
            // The result is the value ID, the call site of whoever called LogValue, a line break,
            // and then the value. Three frames are skipped: GetCallMethodInfo, this method and
            // LogValue. A null value is written as empty.
            StringBuilder sb = new StringBuilder(valueID);

            // 呼び出し元メソッドの情報を追加
            sb.AppendLine(GetCallMethodInfo(2));

            sb.Append(strOut);

            return sb.ToString();
        }

        /// <summary>
        /// ロギング
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="logLevel"></param>
        /// <param name="fullMessage"></param>
        private void LogMessage(Logger logger, Calvetix.GCInfrastructureServices.ELogLevel logLevel, string fullMessage)
        {

            // null 参照例外を未然に防ぐため
            if (logger == null)
            {
                return;
            }

            // A level the logger has disabled is echoed to System.Diagnostics.Trace as the level
            // name joined directly to the message; the matching NLog call below still runs.
            if (logger.IsEnabled(LogLevelConverter.ToNLogLogLevel(logLevel)) == false)
            {
                System.Diagnostics.Trace.WriteLine(logLevel.ToString() + fullMessage);
            }

            // ログレベルの比較
            if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Fatal)
            {
                // Only the six named levels reach NLog; any other ELogLevel value, such as None,
                // writes nothing to it.
                logger.Fatal(fullMessage);
            }
            else if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Error)
            {
                logger.Error(fullMessage);
            }
            else if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Warn)
            {
                logger.Warn(fullMessage);
            }
            else if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Info)
            {
                logger.Info(fullMessage);
            }
            else if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Debug)
            {
                logger.Debug(fullMessage);
            }
            else if (logLevel == Calvetix.GCInfrastructureServices.ELogLevel.Trace)
            {
                logger.Trace(fullMessage);
            }
        }

        /// <summary>
        /// ログメッセージ処理
        /// </summary>
        /// <param name="logLevel"></param>
        /// <param name="message"></param>
        public void LogMessage(Calvetix.GCInfrastructureServices.ELogLevel logLevel, string message)
        {
            // Always writes through the general logger, never through the status, method or config
            // logger.
            string fullMessage = CreateFullMessage(logLevel, message);
            LogMessage(_logger, logLevel, fullMessage);
        }

        /// <summary>
        /// 例外をロギングする
        /// </summary>
        /// <param name="logLevel"></param>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void LogException(Calvetix.GCInfrastructureServices.ELogLevel logLevel, string message, Exception exception)
        {
            // Unlike LogMessage, no call-site text is added. The exception object goes to NLog's
            // *Exception method for the level on the general logger, and levels other than the six
            // named ones write nothing.
            string strOut = (message == null) ? string.Empty : message;

            // ログレベルの比較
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

        /// <summary>
        /// ログロガーが格納されている変数を得る
        /// </summary>
        /// <param name="valueName"></param>
        /// <returns></returns>
        private Logger GetLogger(String valueName)
        {

            // どの名称なら、どのロガーが返ってくるか
            if (valueName == LogName.LOGVALUE_STATUS)
            {
                // Names are compared by exact, case-sensitive string equality; a null or unmatched
                // name falls through to the general logger.
                return _statusLogger;
            }
            else if (valueName == LogName.LOGVALUE_METHOD)
            {
                return _methodLogger;
            }
            else if (valueName == LogName.LOGVALUE_CONFIG)
            {
                return _configLogger;
            }

            // それ以外
            return _logger;
        }

        /// <summary>
        /// 値ロギング
        /// </summary>
        /// <param name="logLevel"></param>
        /// <param name="valueName"></param>
        /// <param name="valueInString"></param>
        public void LogValue(Calvetix.GCInfrastructureServices.ELogLevel logLevel, string valueName, string valueInString)
        {

            // For the status, method and config names, the message is the name, the caller's
            // call-site text and the value on the next line. Any other name goes to the general
            // logger as, for example, [Temp]="35" followed by call-site text.
            Logger logger = GetLogger(valueName);

            // Status、Method、Config なら
            if (valueName == LogName.LOGVALUE_STATUS || valueName == LogName.LOGVALUE_METHOD || valueName == LogName.LOGVALUE_CONFIG)
            {
                string strValueLoggingMessage = CreateValueLoggingMessage(logLevel, valueName, valueInString);
                LogMessage(logger, logLevel, strValueLoggingMessage);
                return;
            }

            // それ以外
            string message = string.Format("[{0}]=\"{1}\"", valueName, valueInString);
            // string.Format renders a null value as empty, giving [Temp]="". Here the call-site
            // text is one frame further up than in the branch above, because CreateFullMessage
            // skips one more frame.
            string fullMessage = CreateFullMessage(logLevel, message);
            LogMessage(logger, logLevel, fullMessage);
        }

        /// <summary>
        /// メソッド入室ロギング
        /// </summary>
        /// <param name="logLevel"></param>
        public void LogFunctionEnter(Calvetix.GCInfrastructureServices.ELogLevel logLevel)
        {
            // The marker goes through LogMessage on the general logger, so at a disabled level it
            // is still echoed to Trace.
            LogMessage(logLevel, "===>");
        }

        /// <summary>
        /// メソッド退室ロギング
        /// </summary>
        /// <param name="logLevel"></param>
        public void LogFunctionExit(Calvetix.GCInfrastructureServices.ELogLevel logLevel)
        {
            LogMessage(logLevel, "<===");
        }
    }
}
