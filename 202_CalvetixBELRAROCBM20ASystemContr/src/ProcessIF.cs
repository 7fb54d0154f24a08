using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// RCPlus-Process standard interface class.<br />
    /// It is often an indispensable class to be a module corresponding to RCPlus.
    /// </summary>
    public class ProcessIF : RCProcessIFBase<ConfigData, MethodData, MethodPropertyManager, MethodReportManager>
    {
        private MethodResources _methodResources;

        /// <summary>
        /// The method resources share this instance's property manager, so updates from config
        /// changes reach them too.
        /// </summary>
        public ProcessIF()
            : base()
        {
            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _propManager;
        }

        /// <summary>
        /// Copies the model and installed hardware into the property manager before reloading
        /// descriptions, because the descriptions depend on those values.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            _propManager.Model = _configData.Model;
            _propManager.PumpOperationMode = _configData.PumpOperationMode;
            _propManager.InstalledDevice = _configData.InstalledDevice;
            _propManager.IsSamplerInjectionTypeDirect = _configData.Attribute_AutosamplerIsDirectInjection;
            _propManager.IsIntalledOven = _configData.Attribute_ContainOven;
            _propManager.LoadPropertyDescription();
        }

        protected override void OnMethodDataChanged()
        {
            _methodResources.DataSource = _methodData;
        }

        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            _propManager.UpdatePropertyDescription(id);
        }

        protected override double GetStopTime()
        {
            return _methodData.StopTime;
        }

        protected override IUCResources MethodResources
        {
            get
            {
                return _methodResources;
            }
        }

        /// <summary>
        /// Builds a separate ProcessIF so that loading the compared settings leaves this instance's
        /// method data untouched. Both versions are read against the current method's configuration
        /// XML, or with no method loaded against the one carried by the settings.
        /// </summary>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            var processIF = new ProcessIF();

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

        /// <summary>
        /// Both old and new settings go through the same conversion (with a method loaded, under
        /// the same configuration), so only the method values differ between the reports compared.
        /// </summary>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {

            var oldReport = ConvertSettitngToReprotForAuditTrail(oldSettings);
            var newReport = ConvertSettitngToReprotForAuditTrail(newSettings);

            var auditTrailApp = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));

            return auditTrailApp.GetAuditTrailString(oldReport, newReport);
        }

        /// <summary>
        /// Same comparison as GetMethodSettingsAuditTrail, with the result returned as XML instead
        /// of text.
        /// </summary>
        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            var oldReport = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            var newReport = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            var auditTrailApp = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));

            return auditTrailApp.GetAuditTrailXML(oldReport, newReport);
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
