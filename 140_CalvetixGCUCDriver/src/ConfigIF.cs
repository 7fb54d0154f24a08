/*
 * Adapts one configuration object of type T to the driver configuration interfaces, so that each
 * interface call becomes a call on the held configuration data or on one of two factories. The
 * configuration data, report factory, audit-trail factory and logger are set at construction,
 * either as defaults or as the caller gives them. Settings arrive as XML through SetConfigSettings
 * or SetAutoConfigSettings and are parsed and applied by the data object itself. Reports, audit
 * trails, the module description and resources are all derived from that same object on request.
 * Most public methods bracket their work with enter and exit log entries at Debug level.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCGenericReport;
using Calvetix.GCGenericAuditTrail;
using Calvetix.GCKeyValueMetaData;

using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.GCUCDriver
{
    /// <summary>
    /// IConnectConfig Implementation
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public partial class ConfigIF<T> 
        : IUCConfigIFFormatConfigSettings,
          IUCConfigIFFormatConfigSettingsXML, 
          IUCConfigIFConfigAuditTrail, 
          IUCConfigIFConfigAuditTrailXML,
          IUCConfigIFModuleDescription,
          IUCConfigIFBase,
          IUCConfigIFBaseEvents,
          IUCConfigIFAutoCFGBase,
          IUCResourcesProvider
        where T: class, IConfigData
    {       
        /// <summary>
        /// Holds the one configuration object that every interface method reads and that
        /// SetConfigSettings updates through Update. It stays null when the default creator's
        /// result is not a T.
        /// </summary>
        private T _configData = null; 

        /// <summary>
        /// 設定をレポート化するファクトリー
        /// </summary>
        private IReportDataFactory<T> _reportFactory;
        /// <summary>
        /// 変更点を監査証跡化するファクトリー
        /// </summary>
        private IAuditTrailFactory<T> _auditTrailfactory;
        /// <summary>
        /// ロガー
        /// </summary>
        private ILogger _logger;


        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ConfigIF()
        {
            // The as-cast leaves _configData null rather than throwing when the created object is
            // not a T. The ConfigData property then reports that as a warning on each read.
            DefaultConfigDataCreator creator = new DefaultConfigDataCreator();
            _configData = creator.Create() as T;
            // The default report and audit-trail factories, as ProcessIF's constructor without
            // factories takes them.
            _reportFactory = new DefaultReportDataFactory<T>();
            _auditTrailfactory = new DefaultAuditTrailFactory<T>();
            _logger = new DefaultLogger();
        }

        /// <summary>
        /// 各種ファクトリーとConfigDataをセットできるコンストラクタ
        /// </summary>
        /// <param name="defaultConfig"></param>
        /// <param name="reportFactory"></param>
        /// <param name="auditTrailfactory"></param>
        /// <param name="logger"></param>
        public ConfigIF(T defaultConfig, 
                        IReportDataFactory<T> reportFactory, 
                        IAuditTrailFactory<T> auditTrailfactory, 
                        ILogger logger)
        {
            // The caller's objects are taken as given, with no null checks. Only the logger has a
            // fallback, through the Logger property.
            _configData = defaultConfig;

            _reportFactory = reportFactory;
            _auditTrailfactory = auditTrailfactory;
            _logger = logger;
        }

        #region メンバ変数
	    /// <summary>
	    /// Configデータ
	    /// </summary>
        protected T ConfigData
        {
            // Logs a warning on every read while no configuration is held, but still returns the
            // null to the caller.
            get
            {
                // Config Setting が不正の場合
                if (_configData == null)
                {
                    Logger.LogMessage(ELogLevel.Warn, "No configuration or no correct configuration.");
                }

                return _configData;
            }
        }

        /// <summary>
        /// 設定をレポート化するクラス
        /// </summary>
        protected IReportDataFactory<T> ReportDataFactory
        {
            get
            {
                return _reportFactory;
            }
        }
        /// <summary>
        /// 設定の変更点を履歴化するクラス
        /// </summary>
        protected IAuditTrailFactory<T> AuditTrailFactory
        {
            get
            {
                return _auditTrailfactory;
            }
        }
	    /// <summary>
	    /// ロガー
	    /// </summary>
        protected ILogger Logger
        {
            get
            {
                // A missing logger is replaced by a new DefaultLogger on each access rather than
                // stored. The field stays null, and every log call gets a fresh instance.
                if (_logger == null)
                    return new DefaultLogger();

                return _logger;
            }
        }
        #endregion


        #region IUCConfigIFBase の実装
        /// <summary>
        /// ボタンをクリックすると，ドライバーのコンフィグレーションの画面が開く．
        /// 
        /// configOptionsはClientに確認されて，最初に戻る．
        /// </summary>	
        /// <param name="configOptions"></param>
        public void GetConfigOptions(out IUCConfigOptions configOptions)
        {
            Logger.LogFunctionEnter(ELogLevel.Debug);

            // The options are built by the configuration object itself, from its current state.
            configOptions = _configData.CreateConfigOptions();

            Logger.LogFunctionExit(ELogLevel.Debug);
        }


        /// <summary>
        /// 標準のConfigを返す
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void GetDefaultConfigSettings(out string xmlConfigSettings)
        {
            Logger.LogFunctionEnter(ELogLevel.Debug);
            // Unlike GetConfigSettings, this asks the same object for its default XML rather than
            // its current value.
            xmlConfigSettings = _configData.GetDefaultXmlValue();
            Logger.LogFunctionExit(ELogLevel.Debug);
        }

        /// <summary>
        /// 機器とサンプル情報をクライアントに変えす．
        /// 必要に応じてコントロールにより変更し，呼び出し元に戻す．
        /// </summary>
        /// <param name="connectionInfo"></param>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            Logger.LogFunctionEnter(ELogLevel.Debug);

            connectionInfo = _configData.CreateConnectionInfo();
            
            Logger.LogFunctionExit(ELogLevel.Debug);
        }

        /// <summary>
        /// このドライバーが検索でき，アウトプットできるキーの一覧
        /// </summary>
        /// <param name="slots"></param>
        public void GetKeySlots(out int[] slots)
        {
            Logger.LogFunctionEnter(ELogLevel.Debug);

            // No key slots are offered: the out value is always null.
            slots = null;

            Logger.LogFunctionExit(ELogLevel.Debug);
        }

        /// <summary>
        /// GUI上で変更されたConfigを受け取る．
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            Logger.LogFunctionEnter(ELogLevel.Debug);
            // The raw XML is logged at Trace before parsing, so input that is later rejected can
            // still be seen in the log.
            Logger.LogValue(ELogLevel.Trace, LogName.LOGVALUE_CONFIG, xmlConfigSettings);

            // Parsing is done by the data object. A null result means the XML could not be
            // resolved, and the current configuration is then left as it was.
            IValueAbstruct resolved = _configData.GetXMLResolved(xmlConfigSettings);

            // 不正な呼び出しは捨てる・・・結局チャートも出ない
            if (resolved == null)
            {
                return;
            }
            // Only a successfully resolved value reaches Update. Afterwards, the report,
            // audit-trail and resource methods read the updated object.
            _configData.Update(resolved);

            Logger.LogFunctionExit(ELogLevel.Debug);

            return;
        }


        /// <summary>
        /// 現在のConfigを返す
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // Returns the current XML straight from the data object, without the enter and exit
            // logging its neighbours do.
            xmlConfigSettings = _configData.GetXmlValue();
        }

        /// <summary>
        /// 自動構成で得たConfigを受け取る．GUI上で変更されたConfigと同じに扱う．
        /// </summary>
        /// <param name="xmlAutoConfigSettings"></param>
        public void SetAutoConfigSettings(string xmlAutoConfigSettings)
        {
            // Auto-configuration input takes the same parse-and-update path as GUI input. That
            // includes its Trace logging and its discarding of XML that does not resolve.
            SetConfigSettings(xmlAutoConfigSettings);
        }

        /// <summary>
        /// Backing delegate for DriverRequest. The accessors below change it only through
        /// compare-exchange loops, so no lock is needed.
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
                    // CompareExchange installs the combined delegate only if the field still holds
                    // comparand, and it returns what it actually found. If another thread changed
                    // the field in between, that value differs from comparand, and the loop
                    // retries on top of it. For example, thread A reads H1 while thread B installs
                    // H1+H2; A's exchange then returns H1+H2, so A rebuilds from H1+H2 instead of
                    // dropping H2.
                    handler = Interlocked.CompareExchange<DriverRequestEventHandler>(ref this.eventDriverRequestEventHandler, handler2, comparand);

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
                    // Delegate.Remove takes off the last occurrence of value and yields null once
                    // the list is empty. Removing a handler that was never added leaves the list
                    // unchanged, so the exchange succeeds on the first pass.
                    handler2 = (DriverRequestEventHandler)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange<DriverRequestEventHandler>(ref this.eventDriverRequestEventHandler, handler2, comparand);

                } while (handler != comparand);

            }
        }

        /// <summary>
        /// Backing delegate for LogEntry, maintained by the same retrying compare-exchange pattern
        /// as DriverRequest.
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
                    handler = Interlocked.CompareExchange<LogEntryEventHandler>(ref this.eventLogEntryEventHandler, handler2, comparand);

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
                    handler = Interlocked.CompareExchange<LogEntryEventHandler>(ref this.eventLogEntryEventHandler, handler2, comparand);

                } while (handler != comparand);

            }
        }
        #endregion

        #region DriverRequestEventHandler
        /// <summary>
        /// DriverRequestEventHandlerイベントを発生させます。
        /// </summary>
        /// <param name="identifers"></param>
        /// <param name="driverRequestList"></param>
        private void FireDriverRequestEventHandler(string[] identifers, ref IUCDriverRequest[] driverRequestList)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                if (eventDriverRequestEventHandler != null)
                {
                    // The request array is passed by ref, so a subscriber can replace it and the
                    // caller sees the replacement.
                    eventDriverRequestEventHandler(identifers, ref driverRequestList);
                    return;
                }

                // エラー処理。基本的にはありえない。
                Logger.LogMessage(ELogLevel.Error, "DriverRequest event was null");
                return;
            }
            finally
            {
                // The finally block logs the exit on both paths, whether or not the event reached
                // a subscriber.
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion

        #region LogEntryEventHandler
        /// <summary>
        /// LogMessageイベントを発生させます。
        /// </summary>
        /// <param name="strLogMessage"></param>
        private void FireLogEntryEventHandler(string strLogMessage, string strENErrorMessage)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                // Subscribers receive both the log message and the English error message. With no
                // subscriber, only an error entry goes to the logger.
                if (eventLogEntryEventHandler != null)
                {
                    eventLogEntryEventHandler(strLogMessage, strENErrorMessage);
                    return;
                }

                // エラー処理。基本的にはありえない。
                Logger.LogMessage(ELogLevel.Error, "LogEntry event was null");
                return;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion


        #region IConfigIFFormatConfigSettings の実装
        /// <summary>
        /// ドライバのコンフィグ情報を文字列化する
        /// </summary>
        /// <returns></returns>
        public string FormatConfigSettings()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                // Each call builds a fresh report from the current configuration, so the text
                // reflects the latest applied settings.
                ReportData reportData = _reportFactory.Create(_configData);
                return reportData.GetReportText();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion

        #region IConfigIFFormatConfigSettingsXML の実装
        /// <summary>
        /// ドライバのコンフィグ情報を文字列化する
        /// </summary>
        /// <returns></returns>
        public string FormatConfigSettingsXML()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                ReportData reportData = _reportFactory.Create(_configData);
                // Produces the same report data as FormatConfigSettings, but serialized to XML
                // through XMLConverter instead of rendered as text.
                return XMLConverter.ToXML<ReportData>(reportData);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion

        #region IUCConfigIFConfigAuditTrail の実装
        /// <summary>
        /// 共通の監査証跡出力用メソッド
        /// </summary>
        private AuditTrailData CreateAuditTrailData(string oldSettings, string newSettings)
        {
            // 不正なXMLによる呼び出しは空の監査証跡になる
            T oldData = _configData.CreateChangedByXML(oldSettings) as T;
            // Both sides are parsed by the held configuration object and cast to T. The old side
            // is checked first, so an invalid old string returns before the new one is parsed at
            // all.
            if (oldData == null)
            {
                Logger.LogMessage(ELogLevel.Error, "(Invalid old config):" + oldSettings);
                return new AuditTrailData();
            }
            T newData = _configData.CreateChangedByXML(newSettings) as T;
            if (newData == null)
            {
                Logger.LogMessage(ELogLevel.Error, "(Invalid new config):" + newSettings);
                return new AuditTrailData();
            }
            // The factory compares the two parsed objects. This is DefaultAuditTrailFactory after
            // the default constructor, or whatever the caller supplied.
            return _auditTrailfactory.Create(oldData, newData);
        }

        /// <summary>
        /// oldMethodSettingsからnewMethodSettingsへの変更部を監査証跡化し
        /// 文字列を返す
        /// </summary>
        /// <param name="oldSettings"></param>
        /// <param name="newSettings"></param>
        /// <returns></returns>
        public string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                // An invalid old or new string yields an empty AuditTrailData, so this returns
                // that empty trail's string instead of failing.
                return CreateAuditTrailData(oldSettings, newSettings).ToAuditTrailString();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion

        #region IUCConfigIFConfigAuditTrailXML の実装
        /// <summary>
        /// oldMethodSettingsからnewMethodSettingsへの変更部を監査証跡化し
        /// XML化する
        /// </summary>
        /// <param name="xmlOldSettings"></param>
        /// <param name="xmlNewSettings"></param>
        /// <returns></returns>
        public string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                // Same comparison as GetConfigAuditTrail, returned as XML.
                return CreateAuditTrailData(xmlOldSettings, xmlNewSettings).ToXML();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion

        #region IUCConfigIFResourcesProvider の実装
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

                // ConfigData
                IKeyValueResourceProvider configRes = _configData as IKeyValueResourceProvider;
                // Providers are asked in a fixed order: configuration data, then report factory,
                // then audit-trail factory. The first whose identifier list contains the id
                // answers, so an id known to several providers is served by the earliest.
                if (configRes != null
                    && configRes.GetIdentifiers().Contains(identifier))
                {
                    resources = configRes.GetResources(identifier);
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
                Logger.LogMessage(ELogLevel.Error, "Not supported resources ID:" + identifier);
                // An id no provider lists is logged at Error level and answered with null
                // resources.
                resources = null;
                return;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }
        #endregion

        #region IUCConfigIFModuleDescription の実装
        /// <summary>
        /// モジュール情報の取得IF
        /// </summary>
        /// <returns></returns>
        public IUCConfigModuleDescription ModuleDescription
        {
            get 
            {
                // Reading through ConfigData rather than the field makes a missing configuration
                // show up as a warning in the log first.
                T config = ConfigData;
                return config.CreateModuleDescription();
            }
        }

        /// <summary>
        /// サブモジュール情報のIF
        /// </summary>
        /// <returns></returns>
        public virtual IUCConfigModuleDescription[] SubModuleDescriptions
        {
            get
            {
                // No sub-module descriptions are given here; the property is virtual so a derived
                // class can supply them.
                return null;
            }
        }
        #endregion
    }
}
