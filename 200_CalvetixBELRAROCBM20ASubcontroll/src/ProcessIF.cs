/*
 * Connects the subcontroller's configuration and method data to the generic process interface base
 * class and produces audit-trail text for method changes. The constructor creates a
 * MethodResources wired to the base property manager. Configuration changes push the solenoid and
 * degassing models into that manager and reload property descriptions, and method changes repoint
 * the resources at the new method data. For audit trails, each settings string is loaded into a
 * separate ProcessIF to build report data, and the old and new reports are then compared.
 */
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.Subcontroller.Properties;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// バルブスコントローラの外部インタフェースを制御するクラスです。
    /// </summary>
    public class ProcessIF :
        RCProcessIFBase<ConfigData, MethodData, MethodPropertyManager, MethodReportManager>
    {
        #region ■インスタンス変数

        /// <summary>
        /// This is the object that MethodResources returns to the base class; its data source
        /// follows _methodData.
        /// </summary>
        MethodResources _methodResources;

        #endregion

        #region ■コンストラクタ
        /// <summary>
        /// ProcessIFをインスタンス化します。
        /// 本コンストラクタは、モジュール情報の再構築を実行するのに使用されます。
        /// </summary>
        public ProcessIF()
        {
            _methodResources = new MethodResources();
            // _propManager is set up by the base class, whose constructor runs before this one, so
            // the resources share the property manager that this instance uses.
            _methodResources.PropertyManager = _propManager;
        }

        #endregion

        #region ■継承メソッド

        /// <summary>
        /// 装置構成情報変更時に呼び出されるメソッドです。
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // 電磁バルブ 
            _propManager.SolenoidValveModel = _configData.SolenoidValve_Model;

            // DGU
            _propManager.DegassingUnitModel = _configData.DegassingUnit_Model;

            // 設定値が変更されたので、プロパティの説明を再読み込みします
            _propManager.LoadPropertyDescription();
        }

        /// <summary>
        /// メソッドデータ変更時に呼び出されるメソッドです。
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            // Only a reference is stored, so the resources always read the method data most
            // recently assigned to this instance.
            _methodResources.DataSource = _methodData;
        }

        protected override IUCResources MethodResources
        {
            get { return _methodResources; }
        }
        #endregion

        #region ■監査証跡に向けたデータの作成

        /// <summary>
        /// 設定XMLからレポートデータを生成する
        /// </summary>
        /// <param name="settingXML">XML形式で保存されている設定</param>
        /// <returns>レポートデータ</returns>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // The new instance is used only for this conversion and then dropped, so this
            // instance's configuration and method data stay untouched.
            ProcessIF module = new ProcessIF();

            // A new instance is loaded with this method's configuration (with no method loaded,
            // the one carried by the settings) and then with the given settings, so the report is
            // built from the settings without changing this instance's data.
            object parsed = this._methodData;
            if (parsed == null)
            {
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            // A failed parse, or any object that is not MethodData, passes null as the
            // configuration.
            module.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            // Configuration is applied before method settings so that the method is read against
            // the right device setup.
            module.SetMethodSettings(settingXML);

            return module.GetReportDataForAuditTrail();
        }
        #endregion

        #region ■外部公開メソッド(内部メソッドのオーバーライド)
        #region ◆保存時の監査証跡情報に向けたデータ取得
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            // The old and new settings are converted the same way and independently, so neither
            // affects the other's report.
            ReportData oldReport = ConvertSettitngToReprotForAuditTrail(oldSettings);
            ReportData newReport = ConvertSettitngToReprotForAuditTrail(newSettings);

            // "Method" is passed to the text-creator factory as the category label for the audit
            // entries.
            AuditTrailApplication atApp = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));
            return atApp.GetAuditTrailString(oldReport, newReport);
        }
        #endregion

        #region ◆Xml⇒Xml用の保存時の監査証跡情報に向けたデータ取得
        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            // Identical to GetMethodSettingsAuditTrail, except that the comparison is returned as
            // XML rather than as plain text.
            ReportData oldReport = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            ReportData newReport = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            AuditTrailApplication atApp = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));
            return atApp.GetAuditTrailXML(oldReport, newReport);
        }
        #endregion
        #endregion
        
        /// <summary>
        /// 機器情報をシリアライズするためのXmlSerializerを取得します。
        /// </summary>
        /// <returns>XmlSerializer オブジェクト</returns>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            // The base class uses this to serialize and deserialize configuration settings.
            return ConfigData.Serializer;
        }

        /// <summary>
        /// メソッド情報をシリアライズするためのXmlSerializerを取得します。
        /// </summary>
        /// <returns>XmlSerializer オブジェクト</returns>
        protected override XmlSerializer GetMethodDataSerializer()
        {
            // The same serializer that ConvertSettitngToReprotForAuditTrail uses to parse raw
            // settings XML.
            return MethodData.Serializer;
        }
    }
}
