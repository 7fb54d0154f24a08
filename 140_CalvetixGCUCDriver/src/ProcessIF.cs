/*
 * Adapts one method object of type T to the driver's process interfaces, turning each call into
 * work on that method data, a report or audit-trail factory, or a data resolver. The constructors
 * take the method data, factories, logger and resolver, and the shorter ones fill in default
 * implementations. After construction only the resolver can be swapped, through SetMethodResolver.
 * Method XML comes in through SetMethodSettings and configuration XML through SetConfigSettings,
 * and the method object applies both. Formatting, audit trails, consistency checks and automatic
 * resolution then read that object back. Most methods log entry and exit in a finally block, so
 * both are recorded even on early return or exception.
 */
using System;
using System.Collections.Generic;

using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericReport;
using Calvetix.GCGenericAuditTrail;
using Calvetix.GCUCDriverDomain;

using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCDriver
{
    /// <summary>
    /// IConnectProcess,IConnectSubMethod,IConnectSubMethodXML,IConnectMethodのメソッド実装用
    /// 
    /// </summary>
    public class ProcessIF<T>: IUCProcessIFFormatMethodSettingsXML,
                               IUCProcessIFFormatMethodSettings,
                               IUCProcessIFMethodSettingsAuditTrail,
                               IUCProcessIFMethodSettingsAuditTrailXML,
                               IUCProcessIFMethodResolution,
                               IUCResourcesProvider
        where T: class, IMethodData  
    {
        /// <summary>
        /// The single method object all interface calls work on. Several methods check it for null
        /// and then log an error and return an empty or default result instead of using it.
        /// </summary>
        private T _methodData;

        /// <summary>
        /// Methodをレポート化するファクトリー
        /// </summary>
        private IReportDataFactory<T> _reportFactory;
        /// <summary>
        /// 変更点を監査証跡化するファクトリー
        /// </summary>
        private IAuditTrailFactory<T> _auditTrailfactory;
        /// <summary>
        /// Methodを物理量に解決するクラス
        /// </summary>
        private IDataResolver _resolver;
        /// <summary>
        /// ロガー
        /// </summary>
        private ILogger _logger;

        /// <summary>
        /// GCMSドライバー内各種クラスのコンストラクタ
        /// </summary>
        /// <param name="methodData"></param>
        /// <param name="reportFactory"></param>
        /// <param name="auditTrailfactory"></param>
        /// <param name="logger"></param>
        public ProcessIF(T methodData, 
                         IReportDataFactory<T> reportFactory, 
                         IAuditTrailFactory<T> auditTrailfactory,
                         ILogger logger,
                         IDataResolver resolver)
        {
            // No argument is checked here; the Logger property covers a null logger, and the other
            // fields are used as given.
            _methodData = methodData;

            _reportFactory = reportFactory;
            _auditTrailfactory = auditTrailfactory;

            _logger = logger;
            // The resolver is the one collaborator that can be replaced after construction,
            // through SetMethodResolver.
            _resolver = resolver;
        }

        /// <summary>
        /// ファクトリー使わない
        /// </summary>
        /// <param name="methodData"></param>
        public ProcessIF(T methodData)
            : this(methodData, 
                   new DefaultReportDataFactory<T>(), 
                   new DefaultAuditTrailFactory<T>(),
                   new DefaultLogger(), 
                   new DefaultDataResolver())
        {}

        /// <summary>
        /// 標準の自動解決クラスを使うコンストラクタ
        /// </summary>
        /// <param name="methodData"></param>
        /// <param name="reportFactory"></param>
        /// <param name="auditTrailfactory"></param>
        /// <param name="logger"></param>
        public ProcessIF(T methodData,
                         IReportDataFactory<T> reportFactory,
                         IAuditTrailFactory<T> auditTrailfactory,
                         ILogger logger)
            : this(methodData,
                   reportFactory,
                   auditTrailfactory,
                   logger,
                   new DefaultDataResolver())
        {}

        /// <summary>
        /// 自動解決クラスの入れ替え
        /// </summary>
        /// <param name="resolver"></param>
        protected void SetMethodResolver(IDataResolver resolver)
        {
            // Affects only AutomaticallyResolveMethod, which hands this resolver to the method
            // object's CreateResolved.
            _resolver = resolver;
        }

	    #region メンバ変数
        /// <summary>
        /// GCMSメソッド
        /// </summary>
        protected T MethodData
        {
            get
            {
                // 不正な呼び出し
                if (_methodData == null)
                {
                    // Logs a missing method as an error on each read, but returns the null
                    // unchanged.
                    _logger.LogMessage(ELogLevel.Error, "Method was not set (or not a correct Method)");
                }

                return _methodData;
            }
        }
        /// <summary>
        /// メソッドをレポート化するクラス取得
        /// </summary>
        protected IReportDataFactory<T> ReportDataFactory
        {
            get
            {
                return _reportFactory;
            }
        }
        /// <summary>
        /// メソッドの変更点を監査証跡化するクラスの取得
        /// </summary>
        protected IAuditTrailFactory<T> AuditTrailFactory
        {
            get
            {
                return _auditTrailfactory;
            }
        }
        /// <summary>
        /// ロガーの取得
        /// </summary>
        protected ILogger Logger
        {
            get
            {
                // A null logger is replaced by a fresh DefaultLogger on each access and never
                // stored.
                if (_logger == null)
                    return new DefaultLogger();
                
                return _logger;
            }
        }
        #endregion


        #region IUCProcessIFBase の実装

        /// <summary>
        /// ライブラリからはスタティックにしか呼んでいない。
        /// </summary>
        /// <returns></returns>
        public double GetDeviceMaximumRunTime()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                // The maximum run time is whatever the method data reports; the finally block
                // still logs the exit if that call throws.
                return _methodData.GetDeviceMaxRunTime();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        
        /// <summary>
        /// ドライバーの終了条件を満たしているか、どうかを返す。
        /// 常にTrueが返る
        /// </summary>
        /// <returns>終了してよいか</returns>
        public virtual bool IsOKToExit(string status, out string whyNot)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                // whyNot is empty and the answer is true whatever status holds. The method is
                // virtual so a derived class can refuse exit.
                whyNot = string.Empty;
                
                return true;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }


        /// <summary>
        /// 呼び出し側からコンフィギュレーション情報を渡す。
        /// Client側のコンフィグ情報が変更されるたびに呼び出され
        /// IUCConfigIFFormatConfigSettingsIFがあるときには、
        /// そのメソッドが呼ばれる。
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                // 不正な呼び出し
                if (_methodData == null)
                {
                    // Without a method object the configuration XML is dropped after an error
                    // entry; the finally block still logs the exit.
                    Logger.LogMessage(ELogLevel.Error, "Method was not set.");
                    return;
                }

                // The method object receives the configuration XML as is; parsing and applying it
                // is its own work.
                _methodData.UpdateConfig(xmlConfigSettings);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Backing delegate for DriverRequest, changed only by the compare-exchange loops in the
        /// accessors.
        /// </summary>
        private DriverRequestEventHandler eventDriverRequestEventHandler; 

        /// <summary>
        /// ドライバーインスタンスから起動されるイベント
        /// </summary>			
        public event DriverRequestEventHandler DriverRequest
        {
            add
            {
                DriverRequestEventHandler comparand;
                DriverRequestEventHandler handler2;
                DriverRequestEventHandler handler = this.eventDriverRequestEventHandler;
                do
                {
                    comparand = handler;
                    handler2 = (DriverRequestEventHandler)Delegate.Combine(comparand, value);
                    // The loop retries until the exchange finds the same delegate it combined
                    // from. A concurrent add or remove in between makes CompareExchange return the
                    // newer value, which becomes the base of the next attempt, so no handler is
                    // lost.
                    handler = System.Threading.Interlocked.CompareExchange<DriverRequestEventHandler>(ref this.eventDriverRequestEventHandler, handler2, comparand);

                } while (handler != comparand);
            }
            remove
            {
                DriverRequestEventHandler comparand;
                DriverRequestEventHandler handler2;
                DriverRequestEventHandler handler = this.eventDriverRequestEventHandler;
                do
                {
                    comparand = handler;
                    handler2 = (DriverRequestEventHandler)Delegate.Remove(comparand, value);
                    // Removal follows the same retry pattern. Removing a handler that was never
                    // added leaves the invocation list unchanged.
                    handler = System.Threading.Interlocked.CompareExchange<DriverRequestEventHandler>(ref this.eventDriverRequestEventHandler, handler2, comparand);

                } while (handler != comparand);
                
            }
        }


        /// <summary>
        /// Backing delegate for LogEntry, kept with the same compare-exchange loops.
        /// </summary>
        private LogEntryEventHandler eventLogEntryEventHandler;
        /// <summary>
        /// エラー処理
        /// </summary>
        public event LogEntryEventHandler LogEntry
        {
            add
            {
                LogEntryEventHandler comparand;
                LogEntryEventHandler handler2;
                LogEntryEventHandler handler = this.eventLogEntryEventHandler;
                do
                {
                    comparand = handler;
                    handler2 = (LogEntryEventHandler)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<LogEntryEventHandler>(ref this.eventLogEntryEventHandler, handler2, comparand);

                } while (handler != comparand);

            }
            remove
            {
                LogEntryEventHandler comparand;
                LogEntryEventHandler handler2;
                LogEntryEventHandler handler = this.eventLogEntryEventHandler;
                do
                {
                    comparand = handler;
                    handler2 = (LogEntryEventHandler)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange<LogEntryEventHandler>(ref this.eventLogEntryEventHandler, handler2, comparand);

                } while (handler != comparand);

            }
        }
        #endregion

        #region DriverRequestEventHandler
        /// <summary>
        /// DriverRequestイベントを発生させます。
        /// </summary>
        /// <param name="identifers"></param>
        /// <param name="driverRequestList"></param>
        private void FireDriverRequestEventHandler(string[] identifers, 
                                                   ref IUCDriverRequest[] driverRequestList)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                if (eventDriverRequestEventHandler != null)
                {
                    // The by-ref array lets a subscriber hand a different request list back to the
                    // caller.
                    eventDriverRequestEventHandler(identifers, ref driverRequestList);
                    return;
                }

                // With no subscriber the request goes nowhere and only an error entry is written.
                Logger.LogMessage(ELogLevel.Error, "DriverRequest event was null.");
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion

        #region LogEntryEventHandler
        /// <summary>
        /// LogEntryイベントを発生させます
        /// </summary>
        /// <param name="strLogMessage">ログメッセージ</param>
        private void FireLogEntryEventHandler(string strLogMessage, string strENErrorMessage)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                if (eventLogEntryEventHandler != null)
                {
                    // Both the log message and the English error message are passed on; with no
                    // subscriber, only an error entry is written below.
                    eventLogEntryEventHandler(strLogMessage, strENErrorMessage);
                    return;
                }

                Logger.LogMessage(ELogLevel.Error, "LogEntry event was null.");
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion

        #region IUCProcessIFFormatMethodSettings の実装
        /// <summary>
        /// 標準メソッドを返す
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        public virtual void GetDefaultMethodSettings(out string xmlMethodSettings)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                // Defaults come from the method object. The method is virtual, so a derived class
                // can provide other defaults.
                xmlMethodSettings = _methodData.GetDefaultXmlValue();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// 現在のメソッドを返す
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                // Method が不正の場合
                if ( _methodData == null )
                {
                    Logger.LogMessage(ELogLevel.Error, "Method was not set.");
                    // With no method object, the current settings are answered by
                    // GetDefaultMethodSettings. Because that method is virtual, a derived override
                    // decides this fallback.
                    GetDefaultMethodSettings(out xmlMethodSettings);
                    return;
                }

                xmlMethodSettings = _methodData.GetXmlValue();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// メソッドを設定する
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                // The incoming XML is logged at Trace before UpdateMethod parses and applies it,
                // so rejected input still appears in the log.
                Logger.LogValue(ELogLevel.Trace, LogName.LOGVALUE_METHOD, xmlMethodSettings);

                _methodData.UpdateMethod(xmlMethodSettings);

                return;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }


        /// <summary>
        /// メソッド全体を検証する
        /// </summary>
        /// <returns>true:正常 false:異常</returns>
        public virtual bool ValidateEntireMethod()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                // Validation is done by the method object. Only the overall result from GetResult
                // is passed on, true meaning valid.
                IValidationResult result = _methodData.Validate();
                return result.GetResult();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion

        #region IUCProcessIFFormatMethodSettingsXML の実装
        /// <summary>
        /// メソッドを文字列化する
        /// </summary>
        /// <returns></returns>
        public string FormatMethodSettingsXML()
        {
            try
            {
                // Method が不正の場合
                Logger.LogFunctionEnter(ELogLevel.Debug);
                if (_methodData == null)
                {
                    Logger.LogMessage(ELogLevel.Error, "Method was not set.");
                    // Returns an empty string rather than null when no method is held, so callers
                    // receive no report text.
                    return string.Empty;
                }

                // The report is rebuilt from the current method on each call, then serialized
                // through XMLConverter and logged at Trace before returning.
                ReportData reportData = _reportFactory.Create(_methodData);
                string xmlData = XMLConverter.ToXML<ReportData>(reportData);

                // ログに残す
                Logger.LogValue(ELogLevel.Trace, LogName.LOGVALUE_METHOD, xmlData);

                return xmlData;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion

        #region IUCProcessIFFormatMethodSettings の実装
        /// <summary>
        /// メソッドを文字列化する
        /// </summary>
        /// <returns></returns>
        public string FormatMethodSettings()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                if (_methodData == null)
                {
                    Logger.LogMessage(ELogLevel.Error, "Method was not set.");
                    return string.Empty;
                }

                ReportData reportData = _reportFactory.Create(_methodData);
                // Same report data as the XML form, rendered as plain text.
                string reportText = reportData.GetReportText();

                // ログに残す
                Logger.LogValue(ELogLevel.Trace, LogName.LOGVALUE_METHOD, reportText);

                return reportText;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion

        #region IUCProcessIFMethodSettingsAuditTrail　の実装
        /// <summary>
        /// 共通の監査証跡出力用メソッド
        /// </summary>
        /// <param name="oldSettings"></param>
        /// <param name="newSettings"></param>
        /// <returns></returns>
        private AuditTrailData CreateAuditTrailData(string oldSettings, string newSettings)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                // The old XML is parsed by the held method object and cast to T. A parse that
                // returns null and a result of another type both give null here.
                T oldData = _methodData.CreateChangedByXML(oldSettings) as T;

                // 不正なXMLによる呼び出し
                if (oldData == null)
                {
                    Logger.LogMessage(ELogLevel.Error, "(Invalid old method):" + oldSettings);
                    // An invalid old method returns an empty trail before the new XML is parsed at
                    // all.
                    return new AuditTrailData();
                }
                T newData = _methodData.CreateChangedByXML(newSettings) as T;
                // 不正な呼び出し
                if (newData == null)
                {
                    Logger.LogMessage(ELogLevel.Error, "(Invalid newd method):" + newSettings);
                    return new AuditTrailData();
                }

                // ここで作っていたのを外部化
                return _auditTrailfactory.Create(oldData, newData);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// 共通の監査証跡出力メソッドを利用して、対応するメソッドを呼び出す。
        /// </summary>
        /// <param name="oldMethodSettings"></param>
        /// <param name="newMethodSettings"></param>
        /// <returns></returns>
        public string GetMethodSettingsAuditTrail(string oldMethodSettings, string newMethodSettings)
        {   
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                // Both inputs are logged with [OLD] and [NEW] markers on their own first line, so
                // the log shows exactly what was compared.
                Logger.LogValue(ELogLevel.Trace, LogName.LOGVALUE_METHOD, "[OLD]\r\n" + oldMethodSettings);
                Logger.LogValue(ELogLevel.Trace, LogName.LOGVALUE_METHOD, "[NEW]\r\n" + newMethodSettings);

                AuditTrailData data = CreateAuditTrailData(oldMethodSettings, newMethodSettings);
                // Invalid input still yields a string here: the empty AuditTrailData is converted
                // like any other.
                return data.ToAuditTrailString();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
            
        }
        #endregion

        #region IUCProcessIFMethodSettingsAuditTrailXML
        /// <summary>
        /// 共通の監査証跡出力メソッドを利用して、対応するメソッドを呼び出す。
        /// </summary>
        /// <param name="xmlOldSettings"></param>
        /// <param name="xmlNewSettings"></param>
        /// <returns></returns>
        public string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                Logger.LogValue(ELogLevel.Trace, LogName.LOGVALUE_METHOD, "[OLD]\r\n" + xmlOldSettings);
                Logger.LogValue(ELogLevel.Debug, LogName.LOGVALUE_METHOD, "[NEW]\r\n" + xmlNewSettings);

                AuditTrailData data = CreateAuditTrailData(xmlOldSettings, xmlNewSettings);
                // Same comparison as GetMethodSettingsAuditTrail, returned as XML.
                return data.ToXML();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion

        #region IDataResolverProvider の実装

        /// <summary>
        /// リソースの取得IF
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="resources"></param>
        public virtual void GetResourceInterface(string identifier, out IUCResources resources)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);

                // MethodData
                IKeyValueResourceProvider methodRes = _methodData as IKeyValueResourceProvider;
                // Lookup order is method data, then report factory, then audit-trail factory. The
                // first provider whose identifiers include the id answers, so duplicates are
                // served by the earliest.
                if (methodRes != null
                    && methodRes.GetIdentifiers().Contains(identifier))
                {
                    resources = methodRes.GetResources(identifier);
                    return;
                }
                // Report Factory
                IKeyValueResourceProvider reportRes = _reportFactory as IKeyValueResourceProvider;
                if (reportRes != null
                    && reportRes.GetIdentifiers().Contains(identifier))
                {
                    resources = reportRes.GetResources(identifier);
                    return;
                }
                // AuditTrail Factory
                IKeyValueResourceProvider auditRes = _auditTrailfactory as IKeyValueResourceProvider;
                if (auditRes != null
                    && auditRes.GetIdentifiers().Contains(identifier))
                {
                    resources = auditRes.GetResources(identifier);
                    return;
                }

                // Not exist
                Logger.LogMessage(ELogLevel.Trace, "Tried to get unsupported resources. ID:" + identifier);
                // Here an unknown id is logged only at Trace, unlike ConfigIF which logs it as an
                // error; the caller receives null resources.
                resources = null;
                return;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }
        #endregion

        #region IDataResolverProvider の実装
        /// <summary>
        /// このデバイスのメソッドかどうかを調べる
        /// </summary>
        /// <param name="methodSettings"></param>
        /// <param name="inconsistencies"></param>
        public virtual EConsistentMethod IsConsistentMethod(string methodSettings, out string inconsistencies)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                // A method of another device (other root element) cannot be resolved to this one.
                if (!_methodData.IsAcceptable(methodSettings))
                {
                    // The message names the device through GetDisplayName, giving for example "Not
                    // a method of X." when the method XML is not acceptable.
                    inconsistencies = "Not a method of " + _methodData.GetDisplayName() + ".";
                    return EConsistentMethod.eNotResolvable;
                }

                // Only two outcomes are produced here: eNotResolvable for unacceptable XML and
                // eConsistent for everything else.
                inconsistencies = string.Empty;
                return EConsistentMethod.eConsistent;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// 自動解決する
        /// </summary>
        /// <param name="oldMethod"></param>
        /// <param name="resolvedMethod"></param>
        public void AutomaticallyResolveMethod(string oldMethod, out string resolvedMethod)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                Logger.LogValue(ELogLevel.Trace, LogName.LOGVALUE_METHOD, "[Input Method]\r\n" + oldMethod);

                // 不正な呼び出し
                if (_methodData == null)
                {
                    Logger.LogMessage(ELogLevel.Error, "Method was not set.");
                    // Without a method object, the resolved method is taken from
                    // GetDefaultMethodSettings, and the input method is ignored.
                    GetDefaultMethodSettings(out resolvedMethod);
                    return;
                }

                // The method object rebuilds the input with the current resolver. That is
                // DefaultDataResolver unless the five-argument constructor or SetMethodResolver
                // supplied another.
                resolvedMethod = _methodData.CreateResolved(oldMethod, _resolver);
                // Logging the result at Trace next to the logged input shows what the resolution
                // changed.
                Logger.LogValue(ELogLevel.Trace, LogName.LOGVALUE_METHOD, "[Resolved Method]\r\n" + resolvedMethod);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion
    }
}
