/*
 * Adapts PDA config and method data to the base process interface, forwarding each change both to
 * a TraceRunInfo and to the property manager. The base-class hooks for config, method and
 * single-property changes push the current data into both, so trace counts, chromatogram and
 * spectrum trace info and the stop time are all read from TraceRunInfo. Audit trail text and XML
 * are built by turning old and new settings XML into report data through a separate ProcessIF each
 * time, then comparing the two reports.
 */
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using System.Xml.Serialization;


namespace Calvetix.BELRARO.CBM20A.PDA
{
    #region ProcessIF

    public class ProcessIF : RCProcessIFBase<ConfigData, MethodData, MethodPropertyManager, MethodReportManager>,
                  IUCProcessIFUVSpectrumTrace, IUCProcessIFMethod
    {
        /// <summary>
        /// Resource view over the method; linked to the property manager in the constructor and
        /// given the method data on each method change.
        /// </summary>
        MethodResources _methodResources;
        /// <summary>
        /// Trace info kept in step with the config and method by the change hooks.
        /// </summary>
        TraceRunInfo _traceInfo;

        public ProcessIF()
        {
            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _propManager;
            _traceInfo = new TraceRunInfo();
        }

        protected override void OnConfigDataChanged()
        {
            // The config is assigned before NotifyConfigChange so the notification sees the new
            // data.
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();
            // Model, stand-alone flag and installed options are copied before
            // LoadPropertyDescription so the load sees them.
            _propManager.Model = _configData.Model;
            _propManager.IsStandAlone = _configData.IsStandAlone;
            _propManager.UVCutFilterInstalled = _configData.Attribute_UVCutFilterInstalled;
            _propManager.CellTemperatureControlInstalled = _configData.Attribute_CellTemperatureControlInstalled;

            _propManager.LoadPropertyDescription();
        }

        protected override void OnMethodDataChanged()
        {
            _traceInfo.Method = _methodData;
            _traceInfo.NotifyMethodChange();
            _methodResources.DataSource = _methodData;
            // A whole new method refreshes every property description.
            _propManager.UpdatePropertyDescription();
        }

        /// <summary>
        /// A single property edit notifies the trace info of a method change but refreshes only the
        /// description for that id.
        /// </summary>
        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            _traceInfo.NotifyMethodChange();
            _propManager.UpdatePropertyDescription(id);
        }

        protected override int NumChromTraces
        {
            get
            {
                return _traceInfo.NumChromTraces;
            }
        }

        protected override IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber)
        {
            return _traceInfo.GetChromTraceRunInfo(traceNumber);
        }

        protected override double GetStopTime()
        {
            // With UseAcquisitionStopTime false the result is 0 even if AcquisitionStopTime holds,
            // say, 10.
            if (_methodData.UseAcquisitionStopTime)
            {
                return _methodData.AcquisitionStopTime;
            }

            return 0;
        }

        protected override void OnSystemStopTimeChanged()
        {
            // SystemStopTime is passed on to the trace info each time the base reports a change.
            _traceInfo.StopTime = SystemStopTime;
        }
       
        protected override IUCResources MethodResources
        {
            get { return _methodResources; }
        }

        /// <summary>
        /// Uses a separate ProcessIF so that parsing the given XML leaves this instance's config
        /// and method untouched. The config comes from the current method (with none loaded, from
        /// the settings), so old and new settings are reported against the same configuration.
        /// </summary>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            var proc = new ProcessIF();
            object parsed = this._methodData;
            if (parsed == null)
            {
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            // A null config is passed when no method is loaded and parsing leaves no MethodData.
            proc.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            proc.SetMethodSettings(settingXML);
            // The report comes from the temporary instance, so this instance's trace info and
            // descriptions are not touched.
            return proc.GetReportDataForAuditTrail();
        }

        /// <summary>
        /// Both sides are converted the same way before being compared, so with a method loaded a
        /// difference reflects the settings and not the configuration.
        /// </summary>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            var oldReport = this.ConvertSettitngToReprotForAuditTrail(oldSettings);
            var newReport = this.ConvertSettitngToReprotForAuditTrail(newSettings);

            // The XML variant below uses the same factory and conversion and differs only in
            // calling GetAuditTrailXML.
            var factory = new DefaultAuditTextCreatorFactory("Method");
            var auditTrailApp = new AuditTrailApplication(factory);

            return auditTrailApp.GetAuditTrailString(oldReport, newReport);
        }

        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            var oldReport = this.ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            var newReport = this.ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            var factory = new DefaultAuditTextCreatorFactory("Method"); ;
            var auditTrailApp = new AuditTrailApplication(factory);

            return auditTrailApp.GetAuditTrailXML(oldReport, newReport);
        }

        #region IUCProcessIFUVSpectrumTrace メンバ
        /// <summary>
        /// Spectrum trace info comes from the same TraceRunInfo as the chromatogram traces, so it
        /// follows the same config and method.
        /// </summary>
        public void GetUVSpectrumTraceRunInfo(int traceNumber, out IUCUVSpectrumTraceRunInfo traceRunInfo)
        {
            traceRunInfo = _traceInfo.GetSpectrumTraceRunInfo(traceNumber);
        }
        #endregion

        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        /// <summary>
        /// The same serializer is used to parse settings XML in the audit trail conversion.
        /// </summary>
        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }
    }
    #endregion


}
