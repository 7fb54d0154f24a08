using System;
using System.Reflection;
using System.Xml.Serialization;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.DataHelper.ReportAttribute;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// Base for a module's process interface: holds the configuration (_configData) and the method
    /// (_methodData), parses and writes them as XML, bounds-checks trace queries, keeps the system
    /// stop time and builds method reports. Subclasses override the protected virtual hooks.
    /// </summary>
    public abstract class RCProcessIFBase<TConfigData, TMethodData, TMethodPropertyManager, TMethodReportManager> :
        IUCProcessIFBase, IUCProcessIFBaseEvents, IUCProcessIFMethod, IUCProcessIFChromTrace, IUCProcessIFAuxTrace,
        IUCProcessIFExpectedTrace, IUCProcessIFMethodResolution, IUCProcessIFFormatMethodSettingsXML,
        IUCProcessIFFormatMethodSettings, IUCProcessDeviceGroupRuntime, IUCResourcesProvider,
        IUCProcessIFMethodSettingsAuditTrail, IUCProcessIFMethodSettingsAuditTrailXML
        where TConfigData : class, ICloneable, new()
        where TMethodData : class, ICloneable, new()
        where TMethodPropertyManager : RCPropertiyManager<TMethodData>, new()
        where TMethodReportManager : RCReportManagerBase<TMethodData, TMethodPropertyManager>, new()
    {
        private const string PROPERTYID_CONFIGURATIONXML = "ConfigurationXml";

        /// <summary>
        /// Minutes added to a temporary method's time as the shortest expected trace.
        /// </summary>
        public static readonly int MIN_EXPECTED_TRACEDATA_TIME = 5;

        protected TConfigData _configData;
        protected TMethodData _methodData;
        protected TMethodPropertyManager _propManager;

        /// <summary>
        /// System stop time in minutes.
        /// </summary>
        private double _systemStopTime;

        /// <summary>
        /// The property manager is created once; SetMethodData later only changes its DataSource,
        /// so the change handler stays attached.
        /// </summary>
        public RCProcessIFBase()
        {
            _propManager = new TMethodPropertyManager();
            _propManager.PropertyChanged += new RCPropertyChangedEventHandler(OnNotfyMethodPropertyChanged);
        }

        protected double SystemStopTime
        {
            get { return _systemStopTime; }
        }

        #region IUCProcessIFBase メンバ

        public event DriverRequestEventHandler DriverRequest;

        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// Same rule as RCConfigIFBase: unparseable XML or XML of another type throws an
        /// ArgumentException and the current configuration stays.
        /// </summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object deserialized;
            TConfigData data = null;
            if (XmlUtil.TryParse(xmlConfigSettings, ConfigDataSerializer, out deserialized))
            {
                data = deserialized as TConfigData;
            }

            if (data == null)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            _configData = data;
            OnConfigDataChanged();
        }

        public bool IsOKToExit(string status, out string whyNot)
        {
            whyNot = string.Empty;
            return true;
        }

        /// <summary>
        /// 9999 min in seconds.
        /// </summary>
        public double GetDeviceMaximumRunTime()
        {
            return 599940.0;
        }

        #endregion

        #region IUCProcessIFMethod メンバ

        /// <summary>
        /// Defaults from the property manager, adjusted by OnGetDefaultMethodData, with the current
        /// configuration embedded as ConfigurationXml where the method has that property. Empty
        /// while no configuration is set.
        /// </summary>
        public void GetDefaultMethodSettings(out string xmlMethodSettings)
        {
            xmlMethodSettings = string.Empty;
            if (_configData == null)
            {
                return;
            }

            TMethodData data = GetDefaultMethodData();
            PropertyInfo configurationXml = data.GetType().GetProperty(PROPERTYID_CONFIGURATIONXML);
            if (configurationXml != null)
            {
                configurationXml.SetValue(data, XmlUtil.GetSerializedString(ConfigDataSerializer, _configData), null);
            }

            xmlMethodSettings = XmlUtil.GetSerializedString(MethodDataSerializer, data);
        }

        public void GetMethodSettings(out string xmlMethodSettings)
        {
            xmlMethodSettings = string.Empty;
            if (_methodData != null)
            {
                xmlMethodSettings = XmlUtil.GetSerializedString(MethodDataSerializer, _methodData);
            }
        }

        /// <summary>
        /// Without a configuration this throws InvalidOperationException. XML that does not parse
        /// is ignored and the held method stays. The stop time is cleared first in either case.
        /// </summary>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            _systemStopTime = 0;

            if (_configData == null)
            {
                throw ExceptionHelper.CreateInvalidOperationException(Properties.Resources.Message_NoConfigSettings, true);
            }

            object deserialized;
            if (XmlUtil.TryParse(xmlMethodSettings, MethodDataSerializer, out deserialized) && deserialized is TMethodData)
            {
                SetMethodData((TMethodData)deserialized);
            }
        }

        /// <summary>
        /// False while no method is set.
        /// </summary>
        public bool ValidateEntireMethod()
        {
            return _methodData != null;
        }

        #endregion

        #region IUCProcessIFChromTrace / IUCProcessIFAuxTrace メンバ

        /// <summary>
        /// Trace numbers are 1-based: 1..NumChromTraces, anything else throws.
        /// </summary>
        public void GetChromTraceRunInfo(int traceNumber, out IUCChromTraceRunInfo traceRunInfo)
        {
            if (traceNumber <= 0 || NumChromTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            traceRunInfo = GetChromTraceRunInfo(traceNumber);
        }

        public void GetAuxTraceRunInfo(int traceNumber, out IUCAuxTraceRunInfo traceRunInfo)
        {
            if (traceNumber <= 0 || NumAuxTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            traceRunInfo = GetAuxTraceRunInfo(traceNumber);
        }

        #endregion

        #region IUCProcessIFExpectedTrace メンバ

        public bool GetExpectedTraceData(int traceNumber, out double[] time, out double[] data)
        {
            return CreateExpectedTraceData(traceNumber, out time, out data);
        }

        public void GetExpectedTraceScaling(int traceNumber, out int scaleType, out double minScaleRange, out double maxScaleRange)
        {
            CreateExpectedTraceScaling(traceNumber, out scaleType, out minScaleRange, out maxScaleRange);
        }

        #endregion

        #region IUCProcessIFMethodResolution メンバ

        /// <summary>
        /// Unparseable settings are not resolvable; any method that parses is consistent.
        /// </summary>
        public EConsistentMethod IsConsistentMethod(string methodSettings, out string inconsistencies)
        {
            if (_configData == null)
            {
                throw ExceptionHelper.CreateInvalidOperationException(Properties.Resources.Message_NoConfigSettings, true);
            }

            inconsistencies = string.Empty;
            object deserialized;
            if (!XmlUtil.TryParse(methodSettings, MethodDataSerializer, out deserialized) || !(deserialized is TMethodData))
            {
                return EConsistentMethod.eNotResolvable;
            }

            return EConsistentMethod.eConsistent;
        }

        /// <summary>
        /// A consistent method is handed back unchanged; one that does not parse throws.
        /// </summary>
        public void AutomaticallyResolveMethod(string oldMethod, out string resolvedMethod)
        {
            string inconsistencies;
            if (IsConsistentMethod(oldMethod, out inconsistencies) != EConsistentMethod.eConsistent)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            resolvedMethod = oldMethod;
        }

        #endregion

        #region IUCProcessIFFormatMethodSettings(XML) メンバ

        /// <summary>
        /// Empty while no method is set or no report is produced.
        /// </summary>
        public string FormatMethodSettingsXML()
        {
            ReportData reportData = (_methodData == null) ? null : GetReportData();
            return (reportData == null) ? string.Empty : XmlUtil.GetSerializedString(ReportData.Serializer, reportData);
        }

        public string FormatMethodSettings()
        {
            ReportData reportData = (_methodData == null) ? null : GetReportData();
            return (reportData == null) ? string.Empty : reportData.GetAllReportString();
        }

        #endregion

        #region IUCProcessDeviceGroupRuntime メンバ

        /// <summary>
        /// The interface counts seconds, GetStopTime minutes: 12.5 min gives 750 s.
        /// </summary>
        public void GetDeviceRuntime(out double deviceRuntime, out string manufacturerDeviceGroupID)
        {
            manufacturerDeviceGroupID = "CalvetixLC";
            deviceRuntime = GetStopTime() * 60;
        }

        /// <summary>
        /// Seconds in, minutes kept: 750 s becomes 12.5 min.
        /// </summary>
        public void SetDeviceRuntime(double deviceRuntime)
        {
            _systemStopTime = deviceRuntime / 60.0;
            OnSystemStopTimeChanged();
        }

        #endregion

        #region IUCResourcesProvider メンバ

        public virtual void GetResourceInterface(string identifier, out IUCResources resources)
        {
            resources = GetResources(identifier);
        }

        /// <summary>
        /// Only the exact identifier "method" maps to MethodResources; any other yields null.
        /// </summary>
        protected virtual IUCResources GetResources(string identifier)
        {
            return (identifier == "method") ? MethodResources : null;
        }

        protected virtual IUCResources MethodResources
        {
            get { return null; }
        }

        #endregion

        #region IUCProcessIFMethodSettingsAuditTrail(XML) メンバ

        public virtual string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            return string.Empty;
        }

        public virtual string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            return string.Empty;
        }

        #endregion

        #region Config / Method Virtual Method

        protected virtual void OnConfigDataChanged()
        {
        }

        private TMethodData GetDefaultMethodData()
        {
            TMethodData data = new TMethodData();
            _propManager.SetDefaultPropertyValue(data);
            OnGetDefaultMethodData(data);
            return data;
        }

        protected virtual void OnGetDefaultMethodData(TMethodData data)
        {
        }

        /// <summary>
        /// The first method starts from the defaults and becomes the property manager's data
        /// source; every method is copied into that one object, so the manager stays bound to it.
        /// </summary>
        private void SetMethodData(TMethodData data)
        {
            if (_methodData == null)
            {
                _methodData = GetDefaultMethodData();
                _propManager.DataSource = _methodData;
            }

            _propManager.SetPropertyValue(_methodData, data);

            OnMethodDataChanged();
        }

        protected virtual void OnMethodDataChanged()
        {
        }

        protected virtual void OnNotfyMethodPropertyChanged(string id)
        {
        }

        /// <summary>
        /// Temporary method time in minutes.
        /// </summary>
        protected virtual double GetStopTime()
        {
            return 0;
        }

        protected virtual void OnSystemStopTimeChanged()
        {
        }

        #endregion

        #region Trace Virtual Method

        protected virtual int NumChromTraces
        {
            get { return 0; }
        }

        protected virtual int NumAuxTraces
        {
            get { return 0; }
        }

        protected virtual IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber)
        {
            return null;
        }

        protected virtual IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber)
        {
            return null;
        }

        protected virtual bool CreateExpectedTraceData(int traceNumber, out double[] time, out double[] data)
        {
            time = null;
            data = null;
            return false;
        }

        /// <summary>
        /// Default: a fixed scale (0) from 0 to 0; only the lower bound of the trace number is
        /// checked here.
        /// </summary>
        protected virtual void CreateExpectedTraceScaling(int traceNumber, out int scaleType, out double minScaleRange, out double maxScaleRange)
        {
            if (traceNumber < 1)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            scaleType = 0;
            minScaleRange = 0.0;
            maxScaleRange = 0.0;
        }

        #endregion

        #region Report

        /// <summary>
        /// A clone of the method goes to a new report manager, which compares it with the default
        /// settings; building the report cannot change the held method.
        /// </summary>
        private ReportData GetMethodReportData(bool isAuditTrail)
        {
            TMethodReportManager manager = new TMethodReportManager();
            manager.SetPropertyManager(_propManager);
            if (isAuditTrail)
            {
                manager.SetAuditTrailMode();
            }

            string defaultMethodSettings;
            GetDefaultMethodSettings(out defaultMethodSettings);
            manager.SetDefaultData(defaultMethodSettings);

            ReportData data = manager.CreateReportData((TMethodData)_methodData.Clone());
            if (data != null)
            {
                data.SetUp(new AttributeMethod());
            }

            return data;
        }

        protected ReportData GetReportData()
        {
            return GetMethodReportData(false);
        }

        protected ReportData GetReportDataForAuditTrail()
        {
            return GetMethodReportData(true);
        }

        #endregion

        #region Serialize/DeSerialize

        /// <summary>
        /// The subclass's serializer, else a default one for TConfigData (logged).
        /// </summary>
        protected XmlSerializer ConfigDataSerializer
        {
            get
            {
                XmlSerializer serializer = GetConfigDataSerializer();
                if (serializer == null)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, "There is no custom serializer on RCProcessIFBase. type:" + typeof(TConfigData).ToString());
                    serializer = new XmlSerializer(typeof(TConfigData));
                }
                return serializer;
            }
        }

        protected XmlSerializer MethodDataSerializer
        {
            get
            {
                XmlSerializer serializer = GetMethodDataSerializer();
                if (serializer == null)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, "There is no custom serializer on RCProcessIFBase. type:" + typeof(TMethodData).ToString());
                    serializer = new XmlSerializer(typeof(TMethodData));
                }
                return serializer;
            }
        }

        protected virtual XmlSerializer GetConfigDataSerializer()
        {
            return null;
        }

        protected virtual XmlSerializer GetMethodDataSerializer()
        {
            return null;
        }

        #endregion
    }
}
