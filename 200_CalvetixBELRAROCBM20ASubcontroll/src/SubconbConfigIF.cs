/*
 * Configuration-interface code for the B controller, specialising RCConfigIFBase with ConfigDataB,
 * AutoConfigData and the B property and report managers. The base class drives it through the
 * overrides: it keeps _configData and _propManager, and these methods refresh property
 * descriptions when the model changes, fill configuration from auto-detected device data, and
 * expose identity strings and connection details. Audit trails are built by parsing old and new
 * settings XML into separate instances and diffing their report data.
 */
using System;
using System.Xml.Serialization;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.Subcontroller.AuditTrail;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// SubControllerB用設定UIのインターフェースコードを表します。
    /// </summary>
    public class SubconbConfigIF : RCConfigIFBase<ConfigDataB,
                                                    AutoConfigData,
                                                    ConfigPropertyManagerB,
                                                    ConfigReportManagerB>
    {
        #region フィールド・定数定義

        /// <summary>
        /// デバイスIDタイプSUBC-VP
        /// </summary>
        private const int DEVICEID_SUBCVP = 193;

        /// <summary>
        /// デバイスIDタイプFCV10AL
        /// </summary>
        private const int DEVICEID_FCV10AL = 208;

        /// <summary>
        /// デバイスIDタイプFCV11AL
        /// </summary>
        private const int DEVICEID_FCV11AL = 209;

        /// <summary>
        /// デバイスIDタイプFCV12AH
        /// </summary>
        private const int DEVICEID_FCV12AH = 210;

        /// <summary>
        /// デバイスIDタイプFCV14AH
        /// </summary>
        private const int DEVICEID_FCV14AH = 212;

        /// <summary>
        /// デバイスIDタイプDGU10A
        /// </summary>
        private const int DEVICEID_DGU10A = 224;

        /// <summary>
        /// It is given the property manager in the constructor, and its data source is refreshed
        /// whenever the configuration changes.
        /// </summary>
        private ConfigResourcesB _configResources;
        
        #endregion

        #region コンストラクタ

        /// <summary>
        /// SubconBConfigIFを構築します。
        /// </summary>
        public SubconbConfigIF()
        {
            // _componentName and _propManager are inherited from RCConfigIFBase.
            _componentName = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SUBCONB;
            _configResources = new ConfigResourcesB();
            _configResources.PropertyManager = _propManager;
        }

        #endregion

        #region オーバーロード

        /// <summary>
        /// 設定情報が変更された場合に呼び出されます。
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            _configResources.DataSource = _configData;
        }

        /// <summary>
        /// 設定情報が変更された場合に呼び出されます。
        /// </summary>
        /// <param name="data">設定情報</param>
        protected override void OnSetConfigData(ConfigDataB data)
        {
            // プロパティ情報読込
            if (!_propManager.DescriptionLoaded || (data.Model != _propManager.Model))
            {
                // Descriptions are reloaded only when none are loaded yet or the model differs, so
                // repeated sets for the same model reuse them.
                _propManager.Model = data.Model;
                _propManager.LoadPropertyDescription();
            }
        }

        /// <summary>
        /// 自動設定で取得した情報が変更された場合に呼び出されます。
        /// </summary>
        protected override void OnSetAutoConfigData(AutoConfigData data)
        {

            // モデル名称・パネルを取得
            CbmConfigData configData = data.Configurations[0];
            // Only the first configuration entry is read; GetModelType returns OptionBoxVpB
            // whatever ID it is given.
            EnumSubControllerType model = GetModelType(configData.ID);

            // 環境情報（扉の開放禁止）
            LENV env = LENV.FromByteArray(data.EnvPar);

            // オプション機能
            LcnfOp option = LcnfOp.FromByteArray(data.Option, 0);

            //モデルが切り替わったらプロパティ情報も更新する
            if (model != this._propManager.Model)
            {
                // A model change reloads descriptions before any defaults are applied below, so
                // defaults come from the right model.
                this._propManager.Model = model;
                this._propManager.LoadPropertyDescription();
            }

            //設定値がないときはデフォルト値をセットしなおす
            if (this._configData == null)
            {
                // With no earlier settings, a fresh ConfigDataB is filled with defaults from the
                // descriptions just loaded.
                this._configData = new ConfigDataB();
                this._propManager.SetDefaultPropertyValue(this._configData);
            }

            // Connection info and model are always overwritten, but name, serial number and ROM
            // version change only when the device reported a non-empty value, keeping earlier
            // values otherwise.
            _configData.ConnectionInfo = GetConnectionInfo(data);
            _configData.Model = model;
            if (!string.IsNullOrEmpty(configData.Name))
            {
                _configData.ModelName = configData.Name;
            }
            if (!string.IsNullOrEmpty(configData.SerialNo))
            {
                _configData.SerialNumber = configData.SerialNo;
            }
            if (!string.IsNullOrEmpty(configData.RomVersion))
            {
                _configData.ROMVersion = configData.RomVersion;
            }
            // Marks the settings as coming from the device rather than from defaults alone.
            _configData.HasDeviceConfig = true;
            _configData.DemoMode = data.DemoMode;
        }

        /// <summary>
        /// 設定情報に含まれるモデル名称を返します。
        /// </summary>
        protected override string GetModelName()
        {
            return _configData.ModelName;
        }

        /// <summary>
        /// 設定情報に含まれるRomVersion情報を返します。
        /// </summary>
        protected override string GetRomVersion()
        {
            return _configData.ROMVersion;
        }

        /// <summary>
        /// 設定情報に含まれるシリアル番号情報を返します。
        /// </summary>
        protected override string GetSerialNumber()
        {
            return _configData.SerialNumber;
        }

        /// <summary>
        /// コントローラーで表示するタブのラベル情報を返します。
        /// </summary>
        protected override string GetTabLabel()
        {
            return _configData.GetTabLabel();
        }

        /// <summary>
        /// シリアルポートSHARE設定が含まれたコネクション情報を返します。
        /// </summary>
        /// <param name="connectionInfo">コネクション情報</param>
        protected override void GetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            // SharedPort is forced to true even with no settings; the other fields are copied only
            // when both the settings and their connection info exist.
            connectionInfo.SharedPort = true;   //常に有効

            if (_configData != null && _configData.ConnectionInfo != null)
            {
                connectionInfo.Address = _configData.ConnectionInfo.Address;
                connectionInfo.Details = _configData.ConnectionInfo.Details;
                connectionInfo.SubAddress = _configData.ConnectionInfo.SubAddress;
                connectionInfo.Type = _configData.ConnectionInfo.Type;
            }
        }

        /// <summary>
        /// 設定に共通のリソースへのアクセスを提供するインスタンスを取得します。
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get
            {
                return _configResources;
            }
        }


        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 自動設定情報からコネクション情報を取得します。
        /// </summary>
        /// <param name="data">自動設定情報</param>
        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            // Unlike the override above, Details is not taken here; only address, type and
            // sub-address come from the device.
            ConnectionInfo info = new ConnectionInfo()
            {
                Address = data.ConnectionInfo.Address,
                Type = data.ConnectionInfo.Type,
                SharedPort = true,                      //常に有効
                SubAddress = data.ConnectionInfo.SubAddress
            };

            return info;
        }

        /// <summary>
        /// モデルIDより機種モデルを取得します。
        /// </summary>
        /// <param name="id">モデルID</param>
        private EnumSubControllerType GetModelType(int id)
        {
            // SubControllerBのIDは取得仕様不明なので果たして必要かどうかは不明。
            //ので、引数も使用しない。
            EnumSubControllerType type = EnumSubControllerType.OptionBoxVpB;
            return type;
        }

        /// <summary>
        /// 設定情報からレポート情報に変換します。
        /// </summary>
        /// <param name="settingXML">設定情報</param>
        /// <returns>レポート情報</returns>
        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            // A fresh instance parses the settings, so producing a report does not disturb this
            // instance's current configuration.
            SubconbConfigIF configIF = new SubconbConfigIF();

            configIF.SetConfigSettings(settingXML);

            return configIF.GetReportData();
        }

        #endregion

        #region IUCConfigurationUI メンバ

        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            // Old and new settings go through the same conversion and are then compared by
            // AuditTrailApplication to produce a text trail.
            ReportData oldData = ConvertSettitngToReprot(oldSettings);
            ReportData newData = ConvertSettitngToReprot(newSettings);

            AuditTrailApplication auditTrailApplication = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            string result = auditTrailApplication.GetAuditTrailString(oldData, newData);

            return result;
        }

        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            // Same conversion as GetConfigAuditTrail, but the difference is rendered as XML
            // instead of plain text.
            ReportData oldData = ConvertSettitngToReprot(xmlOldSettings);
            ReportData newData = ConvertSettitngToReprot(xmlNewSettings);

            AuditTrailApplication auditTrailApplication = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            string result = auditTrailApplication.GetAuditTrailXML(oldData, newData);

            return result;
        }

        /// <summary>
        /// 設定情報XMLデータ処理オブジェクトを取得します。
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            // The base class uses this to read and write the B-format settings XML.
            return ConfigDataB.Serializer;
        }

        #endregion

    }
}
