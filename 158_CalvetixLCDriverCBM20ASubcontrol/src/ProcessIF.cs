/*
 * Connects the subcontroller's config and method data to the generic driver base and turns method
 * changes into audit-trail output. The constructor creates config and method resource objects and
 * passes them the base class's property managers. OnConfigDataChanged pushes the unit model,
 * solenoid model and degassing model into those managers, reloads their descriptions, and then
 * sets the new config as a data source. For audit trails, the old and new settings strings are
 * each replayed through a fresh ProcessIF into report data. The two reports are then compared to
 * produce either text or XML.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// 装置情報を扱うProcessIFクラス
    /// </summary>
    public class ProcessIF : UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager, MethodReportManager>
    {
        #region FieldDefine
        /// <summary>コンフィグ情報のResourceData</summary>
        private ConfigResources _configResources;

        /// <summary>メソッド情報のResourceData</summary>
        private MethodResources _methodResources;
        #endregion

        #region Properties
        /// <summary>
        /// [override] {R}コンフィグ情報のResourceData
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get
            {
                return this._configResources;
            }
        }

        /// <summary>
        /// [override] {R}メソッド情報のResourceData
        /// </summary>
        protected override IUCResources MethodResources
        {
            get
            {
                return this._methodResources;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProcessIF()
        {
            // config情報を生成し、参照アドレスをセットする。
            this._configResources = new ConfigResources();
            // Hands the base class's config property manager, the one OnConfigDataChanged later
            // reconfigures, to the config resources.
            this._configResources.PropertyManager = this._configManager;

            // method情報を生成し、参照アドレスをセットする。 
            this._methodResources = new MethodResources();
            // Likewise passes the base class's method property manager, which OnConfigDataChanged
            // also updates with solenoid and degassing models, to the method resources.
            this._methodResources.PropertyManager = this._propManager;
        }
        #endregion

        #region Method：Override
        /// <summary>
        /// [override] コンフィグ情報の変更ハンドラ
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // propertyManagerへ値をｾｯﾄ
            this._configManager.Model = this._configData.Model;
            // Model is set first, descriptions are reloaded next, and the new data source is set
            // last. The resources thus receive new config data only after the manager has reloaded
            // for the new model.
            this._configManager.LoadPropertyDescription();
            this._configResources.DataSource = this._configData;

            // The method property manager is also driven by config: its solenoid and degassing
            // models are taken from the new config data and set before its own reload.
            this._propManager.SolenoidValveModel = this._configData.SolenoidValve_Model;
            this._propManager.DegassingUnitModel = this._configData.DegassingUnit_Model;
            this._propManager.LoadPropertyDescription();
        }

        /// <summary>
        /// [override] メソッド情報の変更ハンドラ
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            // Only the data source changes here. Property descriptions are reloaded in
            // OnConfigDataChanged, not on method changes.
            this._methodResources.DataSource = this._methodData;
        }
        #endregion

        #region [Method for AuditTrail]
        /// <summary>
        /// 設定情報を監査証跡表示用レポート情報に変換する
        /// </summary>
        /// <param name="settingXML">設定情報XML</param>
        /// <returns>監査証跡表示用レポート情報</returns>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // メモリ内にドライバのProcessIFを生成する
            ProcessIF procIF = new ProcessIF();

            // ProcceseIFへ設定データ、メソッドデータを設定する
            object parsed = this._methodData;
            // A method already loaded on this instance takes precedence over the settings string,
            // which is parsed only when none is loaded, and then only to read its
            // ConfigurationXml.
            if (parsed == null)
            {
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            // If parsing yields anything other than a MethodData, null is passed as the config
            // settings.
            procIF.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            // Applies the current configuration (with no method loaded, the one the settings
            // carry) before the method settings, so the settings are interpreted against this
            // unit's hardware. The separate instance keeps this object's own data unchanged.
            procIF.SetMethodSettings(settingXML);

            // ドライバのNonVerPropを取得
            return procIF.GetReportDataForAuditTrail();
        }

        /// <summary>
        /// [Override] 監査証跡作成文字列を取得する
        /// </summary>
        /// <param name="oldSettings">更新前設定情報文字列</param>
        /// <param name="newSettings">更新後設定情報文字列</param>
        /// <returns>監査証跡作成文字列</returns>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            // 旧メソッドをレポートデータに変換する
            ReportData oldRepData = this.ConvertSettitngToReprotForAuditTrail(oldSettings);

            // 新メソッドをレポートデータに変換する
            ReportData newRepData = this.ConvertSettitngToReprotForAuditTrail(newSettings);

            // 监查证迹取得Application生成
            AuditTrailApplication auditTrailApp =
                new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));

            //　监查証跡文字列取得
            return auditTrailApp.GetAuditTrailString(oldRepData, newRepData);
        }

        /// <summary>
        /// [Override] 監査証跡作成XMLを取得する
        /// </summary>
        /// <param name="xmlOldSettings">更新前設定情報XML</param>
        /// <param name="xmlNewSettings">更新後設定情報XML</param>
        /// <returns>監査証跡作成XML</returns>
        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            // 旧メソッドをレポートデータに変換する
            ReportData oldRepData = this.ConvertSettitngToReprotForAuditTrail(xmlOldSettings);

            // 新メソッドをレポートデータに変換する
            ReportData newRepData = this.ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            // 监查证迹取得Application生成
            AuditTrailApplication auditTrailApp =
                new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));

            // 监查証跡文字列取得
            return auditTrailApp.GetAuditTrailXML(oldRepData, newRepData);
        }
        #endregion

        #region Method: Serializer
        /// <summary>
        /// [Override] ConfigDataシリアライザ取得処理
        /// Configデータはこのメソッド内のシリアライザを使ってｼﾘｱﾗｲｽﾞ化される
        /// </summary>
        /// <returns>ConfigDataシリアライザ</returns>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            // Returns the serializer that ConfigData exposes, so the base class reads and writes
            // config XML with it.
            return ConfigData.Serializer;
        }

        /// <summary>
        /// [Override] MethodDataシリアライザ取得処理
        /// Methodデータはこのメソッド内のシリアライザを使ってｼﾘｱﾗｲｽﾞ化される
        /// </summary>
        /// <returns>MethodDataシリアライザ</returns>
        protected override XmlSerializer GetMethodDataSerializer()
        {
            // Returns the serializer that MethodData exposes; ConvertSettitngToReprotForAuditTrail
            // parses settings XML with that same serializer.
            return MethodData.Serializer;
        }
        #endregion
    }
}
