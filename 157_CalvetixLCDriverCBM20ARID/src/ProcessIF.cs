/*
 * Connects the RID driver's configuration and method data to the universal-control base class. Its
 * change hooks pass new data to the trace info and the resource objects, then reload or update the
 * property managers' descriptions. Stop time comes from the method's acquisition stop time when
 * MethodStopTimeEnabled is set. Otherwise it is computed into the trace info from the system stop
 * time or from the time program. For the audit trail, old and new method XML are each loaded into
 * a temporary ProcessIF to get report data, and the two results are compared into text.
 */
namespace Calvetix.LCDriver.CBM20A.RID
{
    using System;
    using System.Linq;
    using System.Xml.Serialization;

    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.DataHelper.AuditTrail;
    
    /// <summary>
    /// 装置固有操作クラスの共通実装クラス
    /// </summary>
    public class ProcessIF
        : UCProcessIFBase<ConfigData, MethodData,
        ConfigPropertyManager, MethodPropertyManager, MethodReportManager>
    {
        /// <summary>
        /// The resource objects are given the property managers held by the base class, so each
        /// resource object works with the same manager the base class uses.
        /// </summary>
        public ProcessIF()
        {
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _configManager;
            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _propManager;
            _traceInfo = new TraceRunInfo();
        }

        ConfigResources _configResources;
        MethodResources _methodResources;
        TraceRunInfo _traceInfo;

        #region UCProcessIFBase抽象メソッド Implement

        protected override void OnConfigDataChanged()
        {
            // Model, port and recycle-valve flag must be set on the method property manager before
            // LoadPropertyDescription, because the descriptions are loaded from those values.
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();
            _configManager.Model = _configData.Model;
            _configManager.LoadPropertyDescription();
            _configResources.DataSource = _configData;
            _propManager.Model = _configData.Model;
            _propManager.ModulePort = _configData.ModulePort;
            _propManager.UseRecycleValve = _configData.UseRecycleValve;
            _propManager.LoadPropertyDescription();
        }

        protected override void OnMethodDataChanged()
        {
            // The data source is assigned before UpdatePropertyDescription so that the
            // descriptions are refreshed against the new method.
            _traceInfo.Method = _methodData;
            _traceInfo.NotifyMethodChange();
            _methodResources.DataSource = _methodData;
            _propManager.UpdatePropertyDescription();
        }
        /// <summary>
        /// When a single property changes, only the description for that id is updated instead of
        /// all of them.
        /// </summary>
        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            _traceInfo.NotifyMethodChange();
            _propManager.UpdatePropertyDescription(id);
        }

        protected override int NumChromTraces
        {
            get { return _traceInfo.NumChromTraces; }
        }
        protected override int NumAuxTraces
        {
            get { return _traceInfo.NumAuxTraces; }
        }
        protected override Calvetix.UniversalControl.DataInterfaces.IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber)
        {
            // Only when the method stop-time option is off is the stop time recalculated, just
            // before the trace info is returned.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                UpdateTraceInfoStopTime();
            }
            return _traceInfo.GetChromTraceRunInfo(traceNumber);

        }
        protected override Calvetix.UniversalControl.DataInterfaces.IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber)
        {
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                UpdateTraceInfoStopTime();
            }
            return _traceInfo.GetAuxTraceRunInfo(traceNumber);
        }
        /// <summary>
        /// A nonzero system stop time wins. If it is zero and the time program is empty, the
        /// default is used. Otherwise the stop time is the last non-null entry's Time plus the
        /// default; for example, a last entry at 10.0 gives 10.0 plus DEFAULT_SYSTEMSTOPTIME.
        /// </summary>
        private void UpdateTraceInfoStopTime()
        {
            // The system stop time is counted as zero when it lies within DoubleEpsilon of 0.0.
            if (Math.Abs(this.SystemStopTime - 0.0) > LC_Constant.DoubleEpsilon)
            {
                _traceInfo.StopTime = this.SystemStopTime;
            }
            else
            {
                if (_methodData.TimeProgram.Count == 0)
                {
                    _traceInfo.StopTime = LC_Constant.DEFAULT_SYSTEMSTOPTIME;
                }
                else
                {
                    var list = _methodData.TimeProgram.Where<TimeProgramData>(item => item != null);

                    // If every time-program entry is null, StopTime keeps its previous value.
                    if (list.Count<TimeProgramData>() > 0)
                    {
                        _traceInfo.StopTime = list.Last<TimeProgramData>().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
                    }
                }
            }
        }
        /// <summary>
        /// The result is 0 unless the method stop-time option is on and the method uses its
        /// acquisition stop time.
        /// </summary>
        protected override double GetStopTime()
        {
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                return 0;
            }

            if (_methodData.UseAcquisitionStopTime)
            {
                return _methodData.AcquisitionStopTime;
            }
            else
            {
                return 0;
            }
        }
        protected override void OnSystemStopTimeChanged()
        {
            // Any change to the system stop time is copied into the trace info straight away,
            // whatever the option setting.
            _traceInfo.StopTime = this.SystemStopTime;
        }
        #endregion

        protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources ConfigResources
        {
            get { return _configResources; }
        }

        protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources MethodResources
        {
            get { return _methodResources; }
        }

        /// <summary>
        /// 操作ログの作成に使う内部データを作る
        /// </summary>
        /// <param name="settingXML"></param>
        /// <returns></returns>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // The settings are loaded into a separate ProcessIF, so the report is built from the
            // given XML and not from this instance's method data.
            var tempProcessIF = new ProcessIF();
            // The current method's configuration XML is applied to both old and new settings, so
            // both are reported against the same configuration; with no method loaded, each uses
            // the configuration XML it carries.
            object parsed = _methodData;
            if (parsed == null)
            {
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            tempProcessIF.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            tempProcessIF.SetMethodSettings(settingXML);
            // The temporary instance has its configuration set before its method settings.
            return tempProcessIF.GetReportDataForAuditTrail();
        }

        /// <summary>
        /// 操作ログ作成用差分文字列作成のためのメソッド設定取得メソッド
        /// </summary>
        /// <param name="oldSettings"> メソッドの設定前 </param>
        /// <param name="newSettings"> メソッドの設定後 </param>
        /// <returns> 操作ログ作成用差分文字列 </returns>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            // Old and new settings go through the same conversion, so any difference in the report
            // data comes only from the two XML strings.
            var reportDataOld = this.ConvertSettitngToReprotForAuditTrail(oldSettings);
            var reportDataNew = this.ConvertSettitngToReprotForAuditTrail(newSettings);
            var methodTextCreatorFactory = new DefaultAuditTextCreatorFactory("Method");
            var methodComparatora = new ValueAndUnitComparatorFactory();
            var method = new AuditTrailApplication(methodTextCreatorFactory, methodComparatora);
            var auditTexts = method.GetAuditTrailString(reportDataOld, reportDataNew);
            
            return auditTexts;
        }

        /// <summary>
        /// 操作ログ作成用差分文字列作成のためのメソッド設定取得メソッド
        /// </summary>
        /// <param name="xmlOldSettings"> メソッドの設定前 </param>
        /// <param name="xmlNewSettings"> メソッドの設定後 </param>
        /// <returns> 操作ログ作成用差分文字列 </returns>
        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            // This uses the same pipeline as GetMethodSettingsAuditTrail, except that the final
            // comparison is produced as XML by GetAuditTrailXML.
            var reportDataOld = this.ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            var reportDataNew = this.ConvertSettitngToReprotForAuditTrail(xmlNewSettings);
            var methodTextCreatorFactory = new DefaultAuditTextCreatorFactory("Method");
            var methodComparatora = new ValueAndUnitComparatorFactory();
            var method = new AuditTrailApplication(methodTextCreatorFactory, methodComparatora);
            var auditTexts = method.GetAuditTrailXML(reportDataOld, reportDataNew);

            return auditTexts;
        }

        /// <summary>
        /// The static serializers of ConfigData and MethodData are returned, and the method
        /// serializer is the same one used when parsing XML for the audit trail.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }
    }
}
