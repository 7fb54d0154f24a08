/*
 * Offline process-side interface for the B sub-controller: it binds config and method resources to
 * the base managers, reloads descriptions when the config changes, and builds audit-trail text or
 * XML comparing two method settings strings. Each settings string is converted to report data on
 * its own temporary instance, so the comparison leaves this instance's loaded data untouched.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// SubconbProcessIFの実装クラス
    /// </summary>
    public class SubconbProcessIF : UCProcessIFBase<ConfigDataB, MethodDataB, ConfigPropertyManagerB, MethodPropertyManagerB, MethodReportManagerB>
    {
        #region Resources

        /// <summary>
        /// コンフィグ設定UCリソース
        /// </summary>
        private ConfigResourcesB _configResources;

        /// <summary>
        /// メソッド設定UCリソース
        /// </summary>
        private MethodResourcesB _methodResources;

        #endregion

        #region Constructors
        /// <summary>
        /// 必要なオブジェクトを生成しコンストラクタを呼び出し
        /// </summary>
        public SubconbProcessIF()
        {
            // create resources
            // Generic
            this._configResources = new ConfigResourcesB();
            // Resources hold references to the base class's managers; their DataSource is set when
            // config or method data changes.
            this._configResources.PropertyManager = this._configManager;

            // Method
            this._methodResources = new MethodResourcesB();
            this._methodResources.PropertyManager = this._propManager;
        }
        #endregion

        #region UCProcessIF Overridden Methods
        /// <summary>
        /// ConfigData変更時の追加処理
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // Unlike the control interface, the config description is reloaded on every config
            // change without comparing models, followed by the method description.
            this._configManager.Model = this._configData.Model;
            this._configManager.LoadPropertyDescription();

            this._configResources.DataSource = this._configData;
            this._propManager.LoadPropertyDescription();
        }

        /// <summary>
        /// MethodData変更時の追加処理
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            // The method resource is rebound each time the method data is replaced.
            this._methodResources.DataSource = this._methodData;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// コンフィグ設定UCリソースを返す
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get { return this._configResources; }
        }

        /// <summary>
        /// メソッド設定UCリソースを返す
        /// </summary>
        protected override IUCResources MethodResources
        {
            get { return this._methodResources; }
        }

        /// <summary>
        /// SubConbデータを変換する
        /// </summary>
        /// <param name="settingXML">設定</param>
        /// <returns>レポート用データ</returns>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // A temporary instance is used so loading old and new settings never replaces this
            // instance's own config or method data.
            var pif = new SubconbProcessIF();

            // The new instance is given the config stored in this method, so both old and new
            // settings are read against the same configuration; with no method loaded, each is
            // read against the config it carries.
            object parsed = this._methodData;
            if (parsed == null)
            {
                // Reached only when this instance has no method loaded, so the settings XML
                // supplies its own config; if this does not produce a MethodDataB, the temporary
                // instance gets a null config.
                XmlUtil.TryParse(settingXML, MethodDataB.Serializer, out parsed);
            }
            pif.SetConfigSettings(parsed is MethodDataB
                ? ((MethodDataB)parsed).ConfigurationXml : null);

            pif.SetMethodSettings(settingXML);

            // The temporary instance's report data is what the audit trail compares.
            return pif.GetReportDataForAuditTrail();
        }

        /// <summary>
        /// オーバーライド
        /// メソッドの変更ログを取得する
        /// </summary>
        /// <param name="oldSettings">変更前</param>
        /// <param name="newSettings">変更後</param>
        /// <returns>操作ログ文字列</returns>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            // Both sides pass through the same conversion and are compared as report data, with
            // the text factory given the category name "Method".
            var revOldSettings = this.ConvertSettitngToReprotForAuditTrail(oldSettings);

            var revNewSettings = this.ConvertSettitngToReprotForAuditTrail(newSettings);

            var aud = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));

            return aud.GetAuditTrailString(revOldSettings, revNewSettings);
        }

        /// <summary>
        /// オーバーライド
        /// メソッドの変更ログをXMLで取得する
        /// </summary>
        /// <param name="xmlOldSettings">変更前</param>
        /// <param name="xmlNewSettings">変更後</param>
        /// <returns>操作ログXML文字列</returns>
        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            // Same conversion as GetMethodSettingsAuditTrail, but the comparison is returned as
            // XML instead of text.
            var revOldSettings = this.ConvertSettitngToReprotForAuditTrail(xmlOldSettings);

            var revNewSettings = this.ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            var aud = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));

            return aud.GetAuditTrailXML(revOldSettings, revNewSettings);
        }
        #endregion

        #region Serializers
        /// <summary>
        /// Config and method data use the shared static serializers of the B data classes.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigDataB.Serializer;
        }

        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodDataB.Serializer;
        }
        #endregion
    }
}
