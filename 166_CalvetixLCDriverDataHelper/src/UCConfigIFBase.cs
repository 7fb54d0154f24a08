/*
 * Converts a driver component's configuration between host-supplied XML strings and a typed
 * configuration object, and answers the host's queries about traces, reports, module descriptions
 * and resources. Device-specific values come from virtual hooks that derived classes override.
 * SetConfigSettings parses XML through ConfigDataSerializer and stores the object via
 * SetConfigData, which runs OnSetConfigData and then OnConfigDataChanged. GetConfigSettings
 * serializes the stored object back to XML. Report output builds a fresh report manager on each
 * call, gives it the shared property manager and the default configuration XML, and renders the
 * current configuration. Until a configuration is set, _configData is null and both format methods
 * return an empty string.
 */
using System;
using System.Xml.Serialization;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// The constraints follow from how the class uses its type parameters. TConfigData needs a
    /// parameterless constructor because GetDefaultConfigData creates a fresh instance. The
    /// property manager is created once in the constructor. A new report manager is created for
    /// each report request, so both managers also need new().
    /// </summary>
    public abstract class UCConfigIFBase<TConfigData, TAutoConfigData, TConfigPropertyManager, TConfigReportManager>
        : IUCConfigIFBase, IUCConfigIFBaseEvents, IUCConfigIFAutoCFGBase, IUCConfigIFChromTrace, IUCConfigIFAuxTrace, IUCConfigIFMonitorTrace, IUCConfigIFExpectedTrace, IUCConfigIFFormatConfigSettings, IUCConfigIFFormatConfigSettingsXML, IUCConfigIFConfigAuditTrail, IUCConfigIFConfigAuditTrailXML, IUCConfigIFModuleDescription, IUCResourcesProvider
        where TConfigData : class, ICloneable, new()
        where TAutoConfigData : class
        where TConfigPropertyManager : UCPropertiyManager<TConfigData>, new()
        where TConfigReportManager : UCReportManagerBase<TConfigData, TConfigPropertyManager>, new()
    {
        protected string _componentName;
        /// <summary>
        /// Holds the current configuration, or null before the first successful set. SetConfigData
        /// replaces it as a whole object; it never merges values into the old one.
        /// </summary>
        protected TConfigData _configData;
        /// <summary>
        /// A single instance serves the whole component: it fills default values in
        /// GetDefaultConfigData and is handed to every report manager built in GetReportData and
        /// GetReportDataForAuditTrail.
        /// </summary>
        protected TConfigPropertyManager _propManager;

        public UCConfigIFBase()
        {
            _componentName = string.Empty;
            _propManager = new TConfigPropertyManager();
        }

        #region IUCConfigIFBase メンバ

        /// <summary>
        /// モジュール（コンポーネント）製造者が定義された構成オプションを取得します。
        /// </summary>
        /// <param name="configOptions">構成オプション（オブジェクト）</param>
        public void GetConfigOptions(out IUCConfigOptions configOptions)
        {
            // The protected overload builds the options from fixed base values plus the
            // OnGetConfigOptions hook; this method copies each field into the interface-typed
            // result object.
            ConfigOptions configOpt = GetConfigOptions();

            configOptions = new UCConfigOptions()
            {
                ASTrayLabel = configOpt.ASTrayLabel,
                EnableBaselineCheck = configOpt.EnableBaselineCheck,
                EnablePDA = configOpt.EnablePDA,
                EnableSEC = configOpt.EnableSEC,
                EnableSystemCheck = configOpt.EnableSystemCheck,
                EnableSystemSuitability = configOpt.EnableSystemSuitability,
                FirmwareRevision = configOpt.FirmwareRevision,
                HideExpectedTraceGraph = configOpt.HideExpectedTraceGraph,
                ModuleID = configOpt.ModuleID,
                SampleIdentification = configOpt.SampleIdentification,
                SerialNumber = configOpt.SerialNumber,
                TabLabel = configOpt.TabLabel,
                UniqueStorageName = configOpt.UniqueStorageName,
                WantDownloadTabSupport = configOpt.WantDownloadTabSupport,
                WantFractionCollection= configOpt.WantFractionCollection,
                WantPrePostSequencePhases = configOpt.WantPrePostSequencePhases,
                WantUploadMethodSupport = configOpt.WantUploadMethodSupport,
                EnablePretreatment = configOpt.EnablePretreatment,
                MethodVolumeOption = configOpt.MethodVolumeOption
            };
        }

        /// <summary>
        /// ICSServer/ICUServer に対し送信した接続情報を取得します。
        /// </summary>
        /// <param name="connectionInfo">接続情報（オブジェクト）</param>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            // An out parameter must be assigned on every path, so it starts as null and stays null
            // when no ConnectionInfo is supplied; the base GetConnectionInfo returns null.
            connectionInfo = null;

            ConnectionInfo connInfo = GetConnectionInfo();
            if (connInfo != null)
            {
                connectionInfo = new UCConnectionInfo()
                {
                    Address = connInfo.Address,
                    Details = connInfo.Details,
                    SharedPort = connInfo.SharedPort,
                    SubAddress = connInfo.SubAddress,
                    Type = connInfo.Type
                };
            }
        }

        /// <summary>
        /// モジュール（コンポーネント）の持つ既定（初期）の構成情報を取得します。
        /// </summary>
        /// <param name="xmlConfigSettings">モジュール（コンポーネント）の構成情報（XML形式の文字列）</param>
        public void GetDefaultConfigSettings(out string xmlConfigSettings)
        {
            xmlConfigSettings = string.Empty;
            TConfigData data = GetDefaultConfigData();
            if (data != null)
            {
                // The serializer is either the derived class's custom one or a plain XmlSerializer
                // for TConfigData; the same one is used for parsing in SetConfigSettings, so
                // default XML can be read back.
                xmlConfigSettings = XmlUtil.GetSerializedString(ConfigDataSerializer, data);
            }
        }

        /// <summary>
        /// Key管理対象のスロット番号を取得します。
        /// </summary>
        /// <param name="slots">スロット番号の配列</param>
        public void GetKeySlots(out int[] slots)
        {
            // Null means the component reports no key-managed slots.
            slots = null;
        }

        /// <summary>
        /// モジュール（コンポーネント）に対して構成情報構造を送信し、内部構成設定を行います。
        /// </summary>
        /// <param name="xmlConfigSettings">モジュール（コンポーネント）の新しい構成情報（XML形式の文字列）</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // Parse failure and a parsed object of the wrong type both leave data null. The as
            // cast covers a serializer that yields some other type.
            TConfigData data = default(TConfigData);

            object obj;
            if (XmlUtil.TryParse(xmlConfigSettings, ConfigDataSerializer, out obj))
            {
                data = obj as TConfigData;
            }

            // On bad input the exception is thrown before SetConfigData, so the previously stored
            // configuration and any derived state stay untouched.
            if (data == null)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            SetConfigData(data);
        }

        public event DriverRequestEventHandler DriverRequest;

        private void FireDriverRequest(string[] identifier, IUCDriverRequest[] driverRequestList)
        {
            // The null check skips the call when nobody has subscribed; the array goes by ref, so
            // a handler may replace the local reference.
            if (DriverRequest != null) { DriverRequest(identifier, ref driverRequestList); }
        }

        /// <summary>
        /// このコンポーネントのユーザ画面が発行するログ登録要求を発生させます。
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        private void FireLogEntry(string logMessage, string logEnMessage)
        {
            // Raises LogEntry only when a handler is attached; both message strings are passed
            // through unchanged.
            if (LogEntry != null) { LogEntry(logMessage, logEnMessage); }
        }

        /// <summary>
        /// モジュール（コンポーネント）の現在の構成情報を取得します。
        /// </summary>
        /// <param name="xmlConfigSettings">モジュール（コンポーネント）の構成情報（XML形式の文字列）</param>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // Serializes exactly the object last stored by SetConfigData, so the XML reflects any
            // changes a derived class made to that object after storing it.
            xmlConfigSettings = XmlUtil.GetSerializedString(ConfigDataSerializer, _configData);
        }

        #endregion




        #region IUCConfigIFAutoCFGBase メンバ

        /// <summary>
        /// LCConfigEditor が送信する自動化コンフィグレーション情報を受信します。
        /// </summary>
        /// <param name="xmlAutoConfigSettings">自動化コンフィグレーション構成情報（XML）</param>
        public void SetAutoConfigSettings(string xmlAutoConfigSettings)
        {
            // Same parse-and-validate pattern as SetConfigSettings, but the base class keeps no
            // copy of the auto-configuration; it only reaches OnSetAutoConfigData.
            TAutoConfigData data = default(TAutoConfigData);

            object obj;
            if (XmlUtil.TryParse(xmlAutoConfigSettings, AutoConfigDataSerializer, out obj))
            {
                data = obj as TAutoConfigData;
            }

            if (data == null)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            SetAutoConfigData(data);
        }

        #endregion



        #region IUCConfigIFChromTrace メンバ

        /// <summary>
        /// ChromTrace の構成情報を取得します。
        /// </summary>
        /// <param name="traceNumber">ChromTrace の番号</param>
        /// <param name="traceConfig">構成情報</param>
        public void GetChromTraceInfo(int traceNumber, out IUCChromTraceInfo traceConfig)
        {
            // Trace numbers are 1-based: valid values run from 1 to NumChromTraces. With
            // NumChromTraces = 2, the numbers 1 and 2 pass and 0 or 3 throw. With the base count
            // of 0, every number throws.
            if (traceNumber <= 0 || NumChromTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            // The hook is reached only with an in-range number, so overrides need no bounds check
            // of their own.
            traceConfig = GetChromTraceInfo(traceNumber);
        }

        /// <summary>
        /// ChromTrace の数を取得します。
        /// </summary>
        /// <returns>ChromTrace の数</returns>
        public int GetTotalNumberOfChromTraces()
        {
            return NumChromTraces;
        }

        #endregion




        #region IUCConfigIFAuxTrace メンバ

        /// <summary>
        /// AuxTrace の構成情報を取得します。
        /// </summary>
        /// <param name="traceNumber">AuxTrace の番号</param>
        /// <param name="traceConfig">構成情報</param>
        public void GetAuxTraceInfo(int traceNumber, out IUCAuxTraceInfo traceConfig)
        {
            // Same 1-based range check as for chrom traces, against NumAuxTraces.
            if (traceNumber <= 0 || NumAuxTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            traceConfig = GetAuxTraceInfo(traceNumber);
        }

        /// <summary>
        /// AuxTrace の数を取得します。
        /// </summary>
        /// <returns>AuxTrace の数</returns>
        public int GetTotalNumberOfAuxTraces()
        {
            return NumAuxTraces;
        }

        #endregion




        #region IUCConfigIFMonitorTrace メンバ

        /// <summary>
        /// MonitorTrace の構成情報を取得します。
        /// </summary>
        /// <param name="traceNumber">MonitorTrace の番号</param>
        /// <param name="traceConfig">構成情報</param>
        public void GetMonitorTraceInfo(int traceNumber, out IUCMonitorTraceInfo traceConfig)
        {
            // Same 1-based range check, against NumMonitorTraces.
            if (traceNumber <= 0 || NumMonitorTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            traceConfig = GetMonitorTraceInfo(traceNumber);
        }

        /// <summary>
        /// MonitorTrace の数を取得します。
        /// </summary>
        /// <returns>MonitorTrace の数</returns>
        public int GetTotalNumberOfMonitorTraces()
        {
            return NumMonitorTraces;
        }

        #endregion




        #region IUCConfigIFExpectedTrace メンバ

        /// <summary>
        /// ExpectedTrace の構成情報を取得します。
        /// </summary>
        /// <param name="traceNumber">ExpectedTrace の番号</param>
        /// <param name="traceConfig">構成情報</param>
        public void GetExpectedTraceInfo(int traceNumber, out IUCExpectedTraceInfo traceConfig)
        {
            // Same 1-based range check, against NumExpectedTraces; this count also drives
            // HideExpectedTraceGraph in GetConfigOptions.
            if (traceNumber <= 0 || NumExpectedTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            traceConfig = GetExpectedTraceInfo(traceNumber);
        }

        /// <summary>
        /// ExpectedTrace の数を取得します。
        /// </summary>
        /// <returns>ExpectedTrace の数</returns>
        public int GetTotalNumberOfExpectedTraces()
        {
            return NumExpectedTraces;
        }

        #endregion




        #region IUCConfigIFFormatConfigSettings メンバ

        /// <summary>
        /// 設定条件のフォーマット文字列を取得します。
        /// </summary>
        /// <returns>設定条件のフォーマット文字列</returns>
        public string FormatConfigSettings()
        {
            // Before any configuration is set there is nothing to report, so no report manager is
            // built.
            if (_configData == null)
            {
                return string.Empty;
            }
            // Builds the report from the current configuration and the defaults, then joins all
            // its entries into one string.
            return GetReportData().GetAllReportString();
        }

        #endregion




        #region IUCConfigIFFormatConfigSettingsXML メンバ

        /// <summary>
        /// 設定条件のフォーマット文字列を XML 形式で取得します。
        /// </summary>
        /// <returns>設定条件のフォーマット文字列を XML 形式で取得します。</returns>
        public string FormatConfigSettingsXML()
        {
            // Same empty result as FormatConfigSettings when nothing is configured yet.
            if (_configData == null)
            {
                return string.Empty;
            }

            string value = string.Empty;
            ReportData data = GetReportData();
            if (data != null)
            {
                // ReportData supplies its own static serializer; the empty string is kept only if
                // GetReportData yields null.
                value = XmlUtil.GetSerializedString(ReportData.Serializer, data);
            }
            return value;
        }

        #endregion




        #region IUCConfigIFConfigAuditTrail メンバ

        /// <summary>
        /// Audit Trail の履歴を取得します。
        /// </summary>
        /// <param name="oldSettings">現在の設定条件</param>
        /// <param name="newSettings">次の設定条件</param>
        /// <returns>設定履歴を格納する文字列</returns>
        public virtual string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            // The base class produces no audit trail; derived classes override this to compare the
            // two settings strings.
            return string.Empty;
        }

        #endregion




        #region IUCConfigIFConfigAuditTrailXML メンバ

        /// <summary>
        /// Audit Trail の履歴を取得します。
        /// </summary>
        /// <param name="xmlOldSettings">現在の設定条件を格納する XML 文字列</param>
        /// <param name="xmlNewSettings">次の設定条件を格納する XML 文字列</param>
        /// <returns>設定履歴を格納する XML 文字列</returns>
        public virtual string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            // XML counterpart of GetConfigAuditTrail, also empty unless overridden.
            return string.Empty;
        }

        #endregion




        #region IUCConfigIFModuleDescription メンバ

        /// <summary>
        /// MyLC-GUI （Log Viewerを含む） の [デバイス選択] や，メンテナンスガイダンスの [接続デバイス] に登録・表示する ModuleDescription を取得します。
        /// </summary>
        public IUCConfigModuleDescription ModuleDescription
        {
            get 
            {
                // Built anew on each read, so the values follow the current results of the virtual
                // getters.
                return GetModuleDescription();
            }
        }

        /// <summary>
        /// MyLC-GUI （Log Viewerを含む）の [デバイス選択] や，メンテナンスガイダンスの [接続デバイス] に登録・表示する SubModuleDescriptions を取得します。
        /// </summary>
        public IUCConfigModuleDescription[] SubModuleDescriptions
        {
            get 
            {
                return GetSubModuleDescriptions();
            }
        }

        /// <summary>
        /// Copies the connection info the same way as GetConnectionInfo(out). The display name
        /// comes from the tab label and the module ID from the model name, so overriding those
        /// getters changes both this and GetConfigOptions.
        /// </summary>
        protected virtual IUCConfigModuleDescription GetModuleDescription()
        {
            IUCConnectionInfo connectionInfo = null;
            ConnectionInfo connInfo = GetConnectionInfo();
            if (connInfo != null)
            {
                connectionInfo = new UCConnectionInfo()
                {
                    Address = connInfo.Address,
                    Details = connInfo.Details,
                    SharedPort = connInfo.SharedPort,
                    SubAddress = connInfo.SubAddress,
                    Type = connInfo.Type
                };
            }

            return new UCConfigModuleDescription()
            {
                ConnectionInfo = connectionInfo,
                ModuleDisplayName = GetTabLabel(),
                ModuleID = GetModelName(),
                SerialNumber = GetSerialNumber(),
                FirmwareRevision = GetRomVersion(),
                Vendor = "Calvetix Corporation"
            };
        }

        /// <summary>
        /// Returns an empty array rather than null, so callers can iterate without a null check.
        /// </summary>
        protected virtual IUCConfigModuleDescription[] GetSubModuleDescriptions()
        {
            var items = new IUCConfigModuleDescription[]
            {
            };
            return items;
        }

        #endregion


        #region IUCResourcesProvider メンバ

        /// <summary>
        /// resources オブジェクトから　Resources／IUCResourcesキー・Viewer 情報（オブジェクト）を取得します。
        /// </summary>
        /// <param name="identifier">リソース単位を特定するIDの文字列</param>
        /// <param name="resources">呈示物の集合を表す インターフェイス</param>
        public virtual void GetResourceInterface(string identifier, out IUCResources resources)
        {
            resources = GetResources(identifier);
        }

        /// <summary>
        /// Only the exact, case-sensitive identifier "config" maps to ConfigResources. Any other
        /// identifier, or a null or empty one, yields null.
        /// </summary>
        protected virtual IUCResources GetResources(string identifier)
        {
            if (!string.IsNullOrEmpty(identifier) && identifier.Equals("config"))
            {
                return ConfigResources;
            }
            return null;
        }

        /// <summary>
        /// Null by default; a derived class overrides this to provide the resources for the
        /// "config" identifier.
        /// </summary>
        protected virtual IUCResources ConfigResources
        {
            get { return null; }
        }
        #endregion


        /// <summary>
        /// モジュールIDの取得
        /// </summary>
        protected virtual string GetModelName()
        {
            return string.Empty;
        }

        /// <summary>
        /// ファームウェアバージョンの取得
        /// </summary>
        protected virtual string GetRomVersion()
        {
            return string.Empty;
        }

        /// <summary>
        /// シリアルナンバーの取得
        /// </summary>
        protected virtual string GetSerialNumber()
        {
            return string.Empty;
        }

        /// <summary>
        /// タブヘッダー名の取得
        /// </summary>
        protected virtual string GetTabLabel()
        {
            return string.Empty;
        }

        #region protected メソッド

        protected ConfigOptions GetConfigOptions()
        {
            // Starts from fixed values: system check and pre/post sequence phases on, the other
            // feature flags off.
            ConfigOptions configOptions = new ConfigOptions();
            configOptions.ASTrayLabel = GetModelName();
            configOptions.EnableBaselineCheck = false;
            configOptions.EnablePDA = false;
            configOptions.EnableSEC = false;
            configOptions.EnableSystemCheck = true;
            configOptions.EnableSystemSuitability = false;
            configOptions.FirmwareRevision = GetRomVersion();
            // The expected-trace graph is hidden when no expected traces exist; with the base
            // count of 0 it is always hidden unless NumExpectedTraces is overridden.
            configOptions.HideExpectedTraceGraph = (GetTotalNumberOfExpectedTraces() == 0);
            configOptions.ModuleID = GetModelName();
            configOptions.SampleIdentification = false;
            configOptions.SerialNumber = GetSerialNumber();
            configOptions.TabLabel = GetTabLabel();
            configOptions.WantDownloadTabSupport = false;
            configOptions.WantFractionCollection = false;
            configOptions.WantPrePostSequencePhases = true;
            configOptions.WantUploadMethodSupport = false;
            configOptions.EnablePretreatment = false;
            configOptions.MethodVolumeOption = false;

            // 派生クラスで設定データをする場合
            OnGetConfigOptions(configOptions);

            // The hook runs after all defaults are set, so a derived class can overwrite any of
            // them.
            return configOptions;
        }

        protected virtual void OnGetConfigOptions(ConfigOptions configOptions)
        {
        }

        protected virtual ConnectionInfo GetConnectionInfo()
        {
            return null;
        }

        #endregion




        #region 初期化処理関係

        /// <summary>
        /// The hook runs before the field is cleared, so a derived class can still read the old
        /// configuration while releasing state tied to it.
        /// </summary>
        private void InitializeConfigData()
        {
            OnInitializeConfigData();
            _configData = default(TConfigData);
        }

        protected virtual void OnInitializeConfigData()
        {
        }

        #endregion




        #region 構成情報取得関係

        protected TConfigData GetDefaultConfigData()
        {
            // A new instance on each call, so callers such as GetReportData may modify the result
            // without affecting _configData.
            TConfigData data = new TConfigData();
            // The property manager fills the default values first; OnGetDefaultConfigData can then
            // adjust them.
            _propManager.SetDefaultPropertyValue(data);

            // 派生クラスで設定データをする場合
            OnGetDefaultConfigData(data);

            return data;
        }

        protected virtual void OnGetDefaultConfigData(TConfigData data)
        {
        }

        #endregion




        #region 構成情報設定関係

        protected void SetConfigData(TConfigData data)
        {
            // Cleanup runs only when a configuration is being replaced; the first set skips
            // InitializeConfigData entirely.
            if (_configData != null)
            {
                InitializeConfigData();
            }

            // The caller's object is stored by reference, not cloned.
            _configData = data;

            // 派生クラスで設定データをする場合
            OnSetConfigData(data);

            // Runs after OnSetConfigData, so change handlers see both the new field value and any
            // derived state set up by the hook.
            OnConfigDataChanged();
        }

        protected virtual void OnSetConfigData(TConfigData data)
        {
        }

        protected virtual void OnConfigDataChanged() { }

        #endregion




        #region 自動化コンフィグレーション情報関係

        /// <summary>
        /// Unlike SetConfigData, nothing is stored or cleared here, but OnConfigDataChanged still
        /// fires after the hook.
        /// </summary>
        protected void SetAutoConfigData(TAutoConfigData data)
        {
            // 派生クラスで設定データをする場合
            OnSetAutoConfigData(data);

            OnConfigDataChanged();
        }

        protected virtual void OnSetAutoConfigData(TAutoConfigData data)
        {
        }

        #endregion




        #region トレース設定情報

        /// <summary>
        /// All four trace counts default to 0, which makes every Get…TraceInfo call throw until a
        /// derived class overrides the count.
        /// </summary>
        protected virtual int NumChromTraces
        {
            get { return 0; }
        }

        protected virtual int NumAuxTraces
        {
            get { return 0; }
        }

        protected virtual int NumMonitorTraces
        {
            get { return 0; }
        }

        protected virtual int NumExpectedTraces
        {
            get { return 0; }
        }

        /// <summary>
        /// These hooks return null by default and are called only after the public method's 1-based
        /// range check has passed.
        /// </summary>
        protected virtual IUCChromTraceInfo GetChromTraceInfo(int traceNumber) { return null; }
        protected virtual IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber) { return null; }
        protected virtual IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber) { return null; }
        protected virtual IUCExpectedTraceInfo GetExpectedTraceInfo(int traceNumber) { return null; }

        #endregion




        #region レポート情報取得関係

        protected ReportData GetReportData()
        {
            // A new manager for each report, so no report state carries over between calls. Only
            // the shared property manager is reused.
            TConfigReportManager manager = new TConfigReportManager();
            manager.SetPropertyManager(_propManager);
            string xmlConfigSettings;
            GetDefaultConfigSettings(out xmlConfigSettings);
            // The manager receives the defaults as XML, produced through the same serializer used
            // for configuration data.
            manager.SetDefaultData(xmlConfigSettings);

            // The public callers check _configData for null before reaching this point.
            ReportData data = manager.CreateReportData(_configData);
            data.SetUp(new ReportAttribute.AttributeConfig());

            return data;
        }

        /// <summary>
        /// Identical to GetReportData except that SetAuditTrailMode is applied before the defaults
        /// and data are loaded.
        /// </summary>
        protected ReportData GetReportDataForAuditTrail()
        {
            TConfigReportManager manager = new TConfigReportManager();
            manager.SetPropertyManager(_propManager);
            manager.SetAuditTrailMode();

            string xmlConfigSettings;
            GetDefaultConfigSettings(out xmlConfigSettings);
            manager.SetDefaultData(xmlConfigSettings);

            ReportData data = manager.CreateReportData(_configData);
            data.SetUp(new ReportAttribute.AttributeConfig());

            return data;
        }

        #endregion




        #region Serializer

        /// <summary>
        /// Evaluated on every access. When no custom serializer exists, each read logs a warning
        /// and constructs a new XmlSerializer for TConfigData.
        /// </summary>
        protected XmlSerializer ConfigDataSerializer
        {
            get
            {
                XmlSerializer serializer = GetConfigDataSerializer();
                if (serializer == null)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "There is no custom serializer. type:" + typeof(TConfigData).ToString());
                    serializer = new XmlSerializer(typeof(TConfigData));
                }
                return serializer;
            }
        }

        /// <summary>
        /// Returning a non-null serializer here replaces the default one for parsing, default XML
        /// and the current-settings XML alike.
        /// </summary>
        protected virtual XmlSerializer GetConfigDataSerializer()
        {
            return null;
        }

        /// <summary>
        /// Same per-access fallback as ConfigDataSerializer, for TAutoConfigData; only
        /// SetAutoConfigSettings uses it.
        /// </summary>
        protected XmlSerializer AutoConfigDataSerializer
        {
            get
            {
                XmlSerializer serializer = GetAutoConfigDataSerializer();
                if (serializer == null)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "There is no custom serializer. type:" + typeof(TAutoConfigData).ToString());
                    serializer = new XmlSerializer(typeof(TAutoConfigData));
                }
                return serializer;
            }
        }

        protected virtual XmlSerializer GetAutoConfigDataSerializer()
        {
            return null;
        }

        #endregion
    }
}
