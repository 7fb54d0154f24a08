/*
 * Connects this driver's config and method data to the base class hooks. A config change updates
 * the trace info and reloads the property descriptions for the configured model. A method change
 * updates the trace info and rebinds the method resources. Trace counts, per-trace info and the
 * stop time are served from TraceRunInfo and the method data. Audit trail text is built by turning
 * the old and new settings XML into report data, each through a separate ProcessIF, and passing
 * both reports to the audit trail application.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    /// <summary>
    /// メソッド処理I/F。The method's descriptions follow the configured model; traces follow the
    /// method (TraceRunInfo).
    /// </summary>
    public class ProcessIF : UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager, MethodReportManager>
    {
        private MethodResources _methodResources;
        private TraceRunInfo _traceInfo;

        public ProcessIF()
        {
            _methodResources = new MethodResources();
            // The property manager is shared, so descriptions loaded on a config change reach
            // the method resources.
            _methodResources.PropertyManager = _propManager;
            _traceInfo = new TraceRunInfo();
        }

        protected override void OnConfigDataChanged()
        {
            // Config is assigned before the notification so that the notification sees the new
            // config.
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();

            // Model is set first so that the descriptions are loaded for the new model.
            _propManager.Model = _configData.Model;
            _propManager.LoadPropertyDescription();
        }

        protected override void OnMethodDataChanged()
        {
            _traceInfo.Method = _methodData;
            _traceInfo.NotifyMethodChange();

            _methodResources.DataSource = _methodData;
        }

        protected override int NumChromTraces
        {
            get { return _traceInfo.NumChromTraces; }
        }

        protected override IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber)
        {
            return _traceInfo.GetChromTraceRunInfo(traceNumber);
        }

        /// <summary>
        /// 0.0 (no own stop time) unless the method uses its acquisition stop time.
        /// </summary>
        protected override double GetStopTime()
        {
            // If UseAcquisitionStopTime is false, the result is 0.0 even when AcquisitionStopTime
            // is, for example, 10.0.
            return _methodData.UseAcquisitionStopTime ? _methodData.AcquisitionStopTime : 0.0;
        }

        protected override void OnSystemStopTimeChanged()
        {
            // Forwards the system-wide stop time to the trace info whenever the base class reports
            // a change.
            _traceInfo.StopTime = SystemStopTime;
        }

        protected override IUCResources MethodResources
        {
            get { return _methodResources; }
        }

        /// <summary>
        /// A separate instance parses the settings, so this instance's method stays as it is.
        /// </summary>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            ProcessIF processIF = new ProcessIF();
            // If this instance already has method data, its ConfigurationXml supplies the
            // configuration. Only when none is loaded is the settings XML parsed for it, and a
            // failed parse gives a null configuration.
            object parsed = _methodData;
            if (parsed == null)
            {
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            processIF.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            processIF.SetMethodSettings(settingXML);
            return processIF.GetReportDataForAuditTrail();
        }

        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            // Both old and new settings go through the same conversion, so the two reports are
            // built in the same way.
            AuditTrailApplication app = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));
            return app.GetAuditTrailString(ConvertSettitngToReprotForAuditTrail(oldSettings), ConvertSettitngToReprotForAuditTrail(newSettings));
        }

        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            AuditTrailApplication app = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));
            // The same as the plain-text version, except the application returns XML.
            return app.GetAuditTrailXML(ConvertSettitngToReprotForAuditTrail(xmlOldSettings), ConvertSettitngToReprotForAuditTrail(xmlNewSettings));
        }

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
