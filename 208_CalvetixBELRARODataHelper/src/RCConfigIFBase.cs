/*
 * Base class for an instrument configuration component that converts between XML settings strings
 * from the host and a typed configuration object, with subclasses filling in device details
 * through virtual hooks. SetConfigSettings deserializes the XML, stores the result in _configData
 * and notifies the hooks; GetConfigSettings serializes it back. Trace queries check a 1-based
 * trace number against the count properties before calling the matching hook. Reports are built by
 * a new report manager given the property manager, the default settings XML and the current data.
 * The constructor creates the property manager that the defaults and the reports rely on.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// TConfigData needs a parameterless constructor because defaults start from new TConfigData();
    /// both managers need one because the constructor and the report methods create them.
    /// </summary>
    public abstract class RCConfigIFBase<TConfigData, TAutoConfigData, TConfigPropertyManager, TConfigReportManager> :
        IUCConfigIFAutoCFGBase, IUCConfigIFChromTrace, IUCConfigIFAuxTrace, IUCConfigIFMonitorTrace,
        IUCConfigIFExpectedTrace, IUCConfigIFFormatConfigSettings, IUCConfigIFFormatConfigSettingsXML,
        IUCConfigIFConfigAuditTrail, IUCConfigIFConfigAuditTrailXML, IUCResourcesProvider
        where TConfigData : class, ICloneable, new()
        where TAutoConfigData : class
        where TConfigPropertyManager : RCPropertiyManager<TConfigData>, new()
        where TConfigReportManager : RCReportManagerBase<TConfigData, TConfigPropertyManager>, new()
    {
        #region IUCConfigIF メンバ

        /// <summary>
        /// Every option is first set to the base default, and only then is the protected overload
        /// called, so a subclass override can change any of them. HideExpectedTraceGraph follows
        /// the trace count: with the base count of 0 the graph is hidden, while a subclass
        /// reporting 2 expected traces shows it.
        /// </summary>
        public void GetConfigOptions(out IUCConfigOptions configOptions)
        {
            ConfigOptionsHelper configOptionsH = new ConfigOptionsHelper();

            configOptionsH.ASTrayLabel = GetModelName();
            configOptionsH.EnableBaselineCheck = false;
            configOptionsH.EnablePDA = false;
            configOptionsH.EnableSEC = false;
            configOptionsH.EnableSystemCheck = true;
            configOptionsH.EnableSystemSuitability = false;
            configOptionsH.FirmwareRevision = GetRomVersion();
            configOptionsH.HideExpectedTraceGraph = ( GetTotalNumberOfExpectedTraces() == 0 );
            configOptionsH.ModuleID = GetModelName();                              /* Config Wizardのデバイス名表示をするため */
            configOptionsH.SampleIdentification = false;
            configOptionsH.SerialNumber = GetSerialNumber();
            configOptionsH.TabLabel = GetTabLabel();
            configOptionsH.WantDownloadTabSupport = false;
            configOptionsH.WantFractionCollection = false;
            configOptionsH.WantPrePostSequencePhases = true;
            configOptionsH.WantUploadMethodSupport = false;
            configOptionsH.EnablePretreatment = false;
            configOptionsH.MethodVolumeOption = false;
            // Passing the helper as a plain argument calls the protected virtual overload, not
            // this public out-parameter method.
            GetConfigOptions(configOptionsH);
            configOptions = configOptionsH;
        }

        public event DriverRequestEventHandler DriverRequest;

        private void FireDriverRequest(string[] identifier, IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                DriverRequest(identifier, ref driverRequestList);
            }
        }

        public event LogEntryEventHandler LogEntry;

        private void FireLogEntry(string logMessage, string logEnMessage)
        {
            if (LogEntry != null)
            {
                LogEntry(logMessage, logEnMessage);
            }
        }

        /// <summary>
        /// The base overload leaves the new helper as created; subclasses fill it in by overriding
        /// GetConnectionInfo(IUCConnectionInfo).
        /// </summary>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            connectionInfo = new ConnectionInfoHelper();
            GetConnectionInfo(connectionInfo);
        }

        /// <summary>
        /// Builds the defaults through the property manager and the subclass hook, then serializes
        /// them; the result is an empty string only when no data object is produced.
        /// </summary>
        public void GetDefaultConfigSettings(out string xmlConfigSettings)
        {
            xmlConfigSettings = string.Empty;

            TConfigData data = GetDefaultConfigData();
            if (data != null)
            {
                xmlConfigSettings = XmlUtil.GetSerializedString(typeof(TConfigData), data);
            }
        }

        /// <summary>
        /// Always reports no key slots.
        /// </summary>
        public void GetKeySlots(out int[] slots)
        {
            slots = null;
        }

        /// <summary>
        /// The settings pass through three steps in order: deserialize, reject a null result, then
        /// SetConfigData. A failure at any step leaves _configData holding the previous settings.
        /// </summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            TConfigData data;

            using (StringReader reader = new StringReader(xmlConfigSettings))
            {
                // A subclass may supply its own serializer; when it returns null, a default
                // serializer for TConfigData is used and a debug message records the fallback.
                XmlSerializer serial = GetConfigDataSerializer();
                if (serial == null)
                {
                    DriverLogger.LogMessage(
                         DriverLogger.LogLevel.Debug,
                         @"There is no custom serializer on RCConfigIFBase.SetConfigsettings. type:" + typeof(TConfigData).ToString()
                         );
                    serial = new XmlSerializer(typeof(TConfigData));
                }

                try
                {
                    data = (TConfigData)serial.Deserialize(reader);
                }
                catch (XmlException xe)
                {
                    // Only XmlException is wrapped into the framework's control exception; other
                    // exceptions from Deserialize pass through unchanged.
                    throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogInformationMessage, xe, true);
                }

                // A null result is refused here, so SetConfigData always receives an object.
                if( data == null )
                {
                    throw ExceptionHelper.CreateArgumentException(true);
                }

                SetConfigData(data);
            }
        }

        protected string _componentName;
        /// <summary>
        /// Null until settings are first accepted; FormatConfigSettings and FormatConfigSettingsXML
        /// return an empty string while it is null.
        /// </summary>
        protected TConfigData _configData;
        /// <summary>
        /// Created once in the constructor and shared by default-value creation and every report
        /// manager.
        /// </summary>
        protected TConfigPropertyManager _propManager;

        #endregion

        #region IUCConfigIF メンバ

        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // Serializes whatever SetConfigSettings last stored.
            xmlConfigSettings = XmlUtil.GetSerializedString(typeof(TConfigData), _configData);
        }

        /// <summary>
        /// Unlike SetConfigSettings, the deserialized object is not stored in a field and a null
        /// result is not rejected; it goes straight to OnSetAutoConfigData.
        /// </summary>
        public void SetAutoConfigSettings(string xmlAutoConfigSettings)
        {
            TAutoConfigData autoConfigData;

            using (StringReader reader = new StringReader(xmlAutoConfigSettings))
            {
                XmlSerializer serial = GetAutoConfigDataSerializer();
                if (serial == null)
                {
                    DriverLogger.LogMessage(
                        DriverLogger.LogLevel.Debug,
                        @"There is no custom serializer on RCConfigIFBase.SetAutoConfigSettings. type:" + typeof(TAutoConfigData).ToString()
                        );
                    serial = new XmlSerializer(typeof(TAutoConfigData));
                }

                try
                {
                    autoConfigData = (TAutoConfigData)serial.Deserialize(reader);
                }
                catch (XmlException xe)
                {
                    throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogInformationMessage, xe, true);
                }

                SetAutoConfigData(autoConfigData);
            }
        }

        #endregion

        #region IUCConfigIFChromTrace メンバ

        public void GetChromTraceInfo(int traceNumber, out IUCChromTraceInfo traceConfig)
        {
            // Trace numbers are 1-based. With NumChromTraces = 3, numbers 1 to 3 pass, while 0 or
            // 4 throw. Because the base count is 0, every call throws unless a subclass overrides
            // the count.
            if (traceNumber <= 0 || NumChromTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            traceConfig = GetChromTraceInfo(traceNumber);
        }

        public int GetTotalNumberOfChromTraces()
        {
            return NumChromTraces;
        }

        #endregion

        #region IUCConfigIFAuxTrace メンバ

        /// <summary>
        /// Same 1-based range check as the chromatogram traces, against NumAuxTraces.
        /// </summary>
        public void GetAuxTraceInfo(int traceNumber, out IUCAuxTraceInfo traceConfig)
        {
            if (traceNumber <= 0 || NumAuxTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            traceConfig = GetAuxTraceInfo(traceNumber);
        }

        public int GetTotalNumberOfAuxTraces()
        {
            return NumAuxTraces;
        }

        #endregion

        #region IUCConfigIFMonitorTrace メンバ

        /// <summary>
        /// Same 1-based range check, against NumMonitorTraces.
        /// </summary>
        public void GetMonitorTraceInfo(int traceNumber, out IUCMonitorTraceInfo traceConfig)
        {
            if (traceNumber <= 0 || NumMonitorTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            traceConfig = GetMonitorTraceInfo(traceNumber);
        }

        public int GetTotalNumberOfMonitorTraces()
        {
            return NumMonitorTraces;
        }

        #endregion

        #region IUCConfigIFExpectedTrace メンバ

        /// <summary>
        /// Same 1-based range check, against NumExpectedTraces.
        /// </summary>
        public void GetExpectedTraceInfo(int traceNumber, out IUCExpectedTraceInfo traceConfig)
        {
            if (traceNumber <= 0 || NumExpectedTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            traceConfig = GetExpectedTraceInfo(traceNumber);
        }

        public int GetTotalNumberOfExpectedTraces()
        {
            return NumExpectedTraces;
        }

        #endregion

        #region IUCConfigIFFormatConfigSettings メンバ

        /// <summary>
        /// Produces the plain-text form of the report built by GetReportData.
        /// </summary>
        public string FormatConfigSettings()
        {
            if (_configData == null)
            {
                return string.Empty;
            }

            ReportData reportData = GetReportData();

            return ( reportData.GetAllReportString() );
        }


        #endregion

        #region IUCConfigIFFormatConfigSettingsXML メンバ

        /// <summary>
        /// Serializes the whole ReportData object instead of its text form; an empty string means
        /// either no settings have been set or no report was produced.
        /// </summary>
        public string FormatConfigSettingsXML()
        {
            if (_configData == null)
            {
                return (string.Empty);
            }

            string reportXML = string.Empty;
            ReportData reportData = GetReportData();

            if (reportData != null)
            {
                reportXML = XmlUtil.GetSerializedString(typeof(ReportData), reportData);
            }

            return reportXML;
        }

        #endregion

        #region IUCConfigIFConfigAuditTrail メンバ

        /// <summary>
        /// Returns no audit text unless overridden; overrides can build on
        /// GetReportDataForAuditTrail.
        /// </summary>
        public virtual string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            return string.Empty;
        }

        #endregion

        #region IUCConfigIFConfigAuditTrailXML メンバ

        public virtual string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            return string.Empty;
        }

        #endregion

        #region IUCConfigIFBase メンバ

        /// <summary>
        /// Delegates to GetResources, so overriding GetResources or ConfigResources is enough to
        /// supply resources.
        /// </summary>
        public virtual void GetResourceInterface(string identifier, out IUCResources resources)
        {
            resources = GetResources(identifier);
        }

        #endregion

        #region IUCConfigIF Virtual Method

        /// <summary>
        /// These device details feed ASTrayLabel, ModuleID, FirmwareRevision, SerialNumber and
        /// TabLabel in GetConfigOptions; each is empty unless overridden.
        /// </summary>
        protected virtual string GetModelName()
        {
            return string.Empty;
        }

        protected virtual string GetRomVersion()
        {
            return string.Empty;
        }

        protected virtual string GetSerialNumber()
        {
            return string.Empty;
        }

        protected virtual string GetTabLabel()
        {
            return string.Empty;
        }

        protected virtual void GetConfigOptions(IUCConfigOptions configOptions)
        {
        }

        protected virtual void GetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
        }

        #endregion

        #region Config Data Method

        /// <summary>
        /// The hook runs before the field is cleared, so OnInitializeConfigData can still read the
        /// outgoing _configData.
        /// </summary>
        private void InitializeConfigData()
        {
            OnInitializeConfigData();
            _configData = null;
        }

        protected virtual void OnInitializeConfigData()
        {
        }

        /// <summary>
        /// A fresh object receives the property manager's defaults first, so OnGetDefaultConfigData
        /// can adjust individual values afterwards.
        /// </summary>
        private TConfigData GetDefaultConfigData()
        {
            TConfigData data = new TConfigData();

            //プロパティマネージャに設定された通りのデフォルト値を実装クラスに渡す
            _propManager.SetDefaultPropertyValue(data);

            OnGetDefaultConfigData(data);

            return data;
        }

        protected virtual void OnGetDefaultConfigData(TConfigData data)
        {
        }

        /// <summary>
        /// The reset runs only when settings already exist, so the first call skips
        /// OnInitializeConfigData. The new data is stored before OnSetConfigData and
        /// OnConfigDataChanged run, so both hooks see it in _configData.
        /// </summary>
        private void SetConfigData(TConfigData data)
        {
            if (_configData != null)
            {
                InitializeConfigData();
            }
            _configData = data;

            OnSetConfigData(data);

            OnConfigDataChanged();
        }

        protected virtual void OnSetConfigData(TConfigData data)
        {
        }

        protected virtual void OnConfigDataChanged()
        {
        }

        /// <summary>
        /// Auto-configuration data is only handed to the hook; OnConfigDataChanged then runs just
        /// as it does for normal settings.
        /// </summary>
        private void SetAutoConfigData(TAutoConfigData data)
        {
            OnSetAutoConfigData(data);

            OnConfigDataChanged();
        }

        protected virtual void OnSetAutoConfigData(TAutoConfigData data)
        {
        }

        #endregion

        #region Trace Virtual Method

        /// <summary>
        /// The trace counts default to 0; they set the valid range for the public trace queries and
        /// decide HideExpectedTraceGraph.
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
        /// Called only after the range check, so traceNumber lies between 1 and the matching count.
        /// </summary>
        protected virtual IUCChromTraceInfo GetChromTraceInfo(int traceNumber)
        {
            return null;
        }

        protected virtual IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber)
        {
            return null;
        }

        protected virtual IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
        {
            return null;
        }

        protected virtual IUCExpectedTraceInfo GetExpectedTraceInfo(int traceNumber)
        {
            return null;
        }

        #endregion

        #region Resources

        /// <summary>
        /// Only the exact, case-sensitive identifier "config" maps to ConfigResources; null, empty
        /// and any other identifier give null.
        /// </summary>
        protected virtual IUCResources GetResources(string identifier)
        {
            if (!string.IsNullOrEmpty(identifier))
            {
                if (identifier.Equals("config"))
                {
                    return ConfigResources;
                }
            }

            return null;
        }

        protected virtual IUCResources ConfigResources
        {
            get { return null; }
        }

        #endregion

        #region Report

        /// <summary>
        /// A new report manager is built on every call, and the default settings are serialized
        /// again each time. The manager receives the property manager and the default XML before
        /// CreateReportData is given the current settings.
        /// </summary>
        protected ReportData GetReportData()
        {
            TConfigReportManager manager = new TConfigReportManager();
            manager.SetPropertyManager(_propManager);

            string defaultData;
            GetDefaultConfigSettings(out defaultData);
            manager.SetDefaultData(defaultData);

            ReportData data = manager.CreateReportData(_configData);

            data.SetUp(new Calvetix.BELRARO.DataHelper.ReportAttribute.AttributeConfig());

            return data;
        }

        /// <summary>
        /// Same sequence as GetReportData, except that audit-trail mode is switched on before the
        /// defaults and data are supplied.
        /// </summary>
        protected ReportData GetReportDataForAuditTrail()
        {
            TConfigReportManager manager = new TConfigReportManager();
            manager.SetPropertyManager(_propManager);
            manager.SetAuditTrailMode();

            string defaultData;
            GetDefaultConfigSettings(out defaultData);
            manager.SetDefaultData(defaultData);

            ReportData data = manager.CreateReportData(_configData);

            data.SetUp(new Calvetix.BELRARO.DataHelper.ReportAttribute.AttributeConfig());

            return data;
        }

        #endregion

        #region Serialize/DeSerialize

        /// <summary>
        /// Overriding either hook supplies a custom serializer; null selects a default
        /// XmlSerializer for the type.
        /// </summary>
        protected virtual XmlSerializer GetConfigDataSerializer()
        {
            return null;
        }

        protected virtual XmlSerializer GetAutoConfigDataSerializer()
        {
            return null;
        }

        #endregion

        #region 初期化処理
        /// <summary>
        /// The property manager is created here because GetDefaultConfigData and the report methods
        /// use it without a null check.
        /// </summary>
        public RCConfigIFBase()
        {
            _componentName = string.Empty;
            _propManager = new TConfigPropertyManager();
        }
        #endregion
    }
}
