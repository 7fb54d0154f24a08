/*
 * Process interface for the CBM-20A system controller, tying config and method data to the
 * resources and property managers exposed to the host. It also produces audit-trail text for
 * method changes. When config data changes, both property managers are refreshed from it before
 * their property descriptions reload; a method data change only rebinds the method resources. For
 * an audit trail, each settings string is loaded into a separate ProcessIF to build a ReportData,
 * and the old and new reports are then compared.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// CBM-20A用プロセスインターフェース
    /// </summary>
    public class ProcessIF : UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager, MethodReportManager>
    {
        /// <summary>
        /// CBM-20Aのコンフィグデータ
        /// </summary>
        private ConfigResources _configResources;

        /// <summary>
        /// CBM-20Aのメソッドデータリソース
        /// </summary>
        private MethodResources _methodResources;


        /// <summary>
        /// 初期化
        /// </summary>
        public ProcessIF()
        {
            // _configManager and _propManager come from the base class. Each resource set is bound
            // to its manager here, so later DataSource assignments work through it.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _configManager;
            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _propManager;
        }


        protected override void OnConfigDataChanged()
        {
            // Model and pressure unit are set before LoadPropertyDescription, which reads them.
            _configManager.Model = _configData.Model;
            _configManager.PressureUnitType = _configData.PressureUnitType;
            _configManager.LoadPropertyDescription();
            _configResources.DataSource = _configData;
            // Each method-manager value is assigned before the LoadPropertyDescription call at the
            // end of this method.
            _propManager.Model = _configData.Model;

            _propManager.PumpOperationMode = _configData.PumpOperationMode;     //このタイミングで更新しないとエラー

            //データソースを更新する前に必要な情報を更新する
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
            // With the optional stop time turned off, 0 is returned in place of the method's stop
            // time.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                return 0;
            }

            return _methodData.StopTime;
        }

        protected override IUCResources ConfigResources
        {
            get { return _configResources; }
        }

        protected override IUCResources MethodResources
        {
            get { return _methodResources; }
        }

        /// <summary>
        /// クロマトプロから渡されたパラメータをReportDataに変換する
        /// </summary>
        /// <returns></returns>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // A new instance is used so that loading these settings leaves this instance's config
            // and method data as they were.
            var proc = new ProcessIF();

            //コンフィグからタイトルを生成し、メソッドの情報を合成する
            object parsed = _methodData;
            // The config XML comes from this instance's method data when one is loaded, and
            // settingXML is parsed only otherwise. A failed parse, or a result that is not
            // MethodData, passes null as the config.
            if (parsed == null)
            {
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            proc.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            proc.SetMethodSettings(settingXML);

            return proc.GetReportDataForAuditTrail();
        }

        /// <summary>
        /// 監査証跡(翻訳)を取得する
        /// </summary>
        /// <param name="oldSettings"></param>
        /// <param name="newSettings"></param>
        /// <returns></returns>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            // Both settings strings go through the same conversion; the only difference from
            // GetMethodSettingsAuditTrailXML is the output format.
            ReportData oldReport = ConvertSettitngToReprotForAuditTrail(oldSettings);
            ReportData newReport = ConvertSettitngToReprotForAuditTrail(newSettings);

            var creator = new DefaultAuditTextCreatorFactory("Method");
            var app = new AuditTrailApplication(creator);

            return app.GetAuditTrailString(oldReport, newReport);
        }

        /// <summary>
        /// 監査証跡(翻訳前＝xml形式に変換)を取得する
        /// </summary>
        /// <param name="xmlOldSettings"></param>
        /// <param name="xmlNewSettings"></param>
        /// <returns></returns>
        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData oldReport = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            ReportData newReport = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            var creator = new DefaultAuditTextCreatorFactory("Method");
            var app = new AuditTrailApplication(creator);

            return app.GetAuditTrailXML(oldReport, newReport);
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
