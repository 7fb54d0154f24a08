/*
 * Connects the subcontroller configuration data to the generic configuration base class.
 * Auto-detected device data is read and its device IDs are mapped to model and unit types. The
 * results are written into the shared ConfigData, which the base class then reads for model name,
 * serial number, ROM version, tab label and connection. The static ID-to-type helpers are shared
 * with other code. Audit trails are built by loading the old and new settings XML into two
 * throwaway ConfigIF instances and comparing their report data.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.Subcontroller.Properties;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using Calvetix.BELRARO.CBM20A.Subcontroller.AuditTrail;
using Calvetix.BELRARO.CBM20A.Subcontroller.Report;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// 機能別ユニット構成定義のメインオブジェクト
    /// </summary>
    public class ConfigIF : RCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>
    {
        #region 定数・定義

        #region デバイスID
        /// <summary>
        /// デバイスID ： 機能別サブコントローラ VP
        /// </summary>
        private const int DEVICEID_SUBCVP = 193;

        /// <summary>
        /// デバイスID ： FCV10AL
        /// </summary>
        private const int DEVICEID_FCV10AL = 208;

        /// <summary>
        /// デバイスID ： FCV11AL
        /// </summary>
        private const int DEVICEID_FCV11AL = 209;

        /// <summary>
        /// デバイスID ： FCV12AH
        /// </summary>
        private const int DEVICEID_FCV12AH = 210;

        /// <summary>
        /// デバイスID ： FCV14AH
        /// </summary>
        private const int DEVICEID_FCV14AH = 212;

        /// <summary>
        /// デバイスID ： DGU10A
        /// </summary>
        private const int DEVICEID_DGU10A = 224;

        #endregion

        #endregion

        #region <<フィールド>>

        /// <summary>
        /// リソースクラス
        /// </summary>
        private ConfigResources _configResources;

        #endregion

        #region <<コンストラクタ>>

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigIF()
        {
            // Uses the same SUBCON resource name that ConfigData.GetTabLabel returns.
            base._componentName = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.SUBCON;

            // The resource object is given the base class's property manager, so both work from
            // the same property descriptions.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _propManager;
        }

        #endregion

        protected override void OnConfigDataChanged()
        {
            // Keeps the resource object pointed at the current ConfigData whenever the base class
            // replaces it.
            _configResources.DataSource = base._configData;
        }

        protected override void OnSetConfigData(ConfigData data)
        {
            // The property description is reloaded only when none has been loaded yet or the model
            // has changed, so repeated sets of the same model do not reload it.
            if (!_propManager.DescriptionLoaded || data.Model != _propManager.Model)
            {
                _propManager.Model = data.Model;
                _propManager.LoadPropertyDescription();
            }
        }

        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            // Only the first configuration entry is read. An empty Configurations list fails here
            // before any state changes.
            CbmConfigData config = data.Configurations[0];

            // GetModelType returns OptionBoxVp for every ID, so the model is the same whatever the
            // device reports.
            EnumSubControllerType model = GetModelType(config.ID);

            LENV env = LENV.FromByteArray(data.EnvPar);
            // The option bytes are parsed from offset 0; the solenoid valve device IDs for ports a
            // and b are read from them further down.
            LcnfOp cnfOp = LcnfOp.FromByteArray(data.Option, 0);

            // Unlike OnSetConfigData, this does not check DescriptionLoaded; it reloads only when
            // the model differs from the one already set.
            if (model != _propManager.Model)
            {
                _propManager.Model = model;
                _propManager.LoadPropertyDescription();
            }

            //装置構成が無い場合
            if (base._configData == null)
            {
                // With no prior configuration, the defaults are filled in first, and then the
                // detected values overwrite them.
                base._configData = new ConfigData();
                _propManager.SetDefaultPropertyValue(_configData);
            }

            // The connection is rebuilt from the detected data on every call, replacing any stored
            // one.
            base._configData.ConnectionInfo = GetConnectionInfo(data);

            base._configData.Model = model;

            // An empty name, serial number or ROM version from the device keeps the value already
            // held, which may be a default or a loaded one.
            if (!String.IsNullOrEmpty(config.Name))
            {
                base._configData.ModelName = config.Name;
            }

            if (!String.IsNullOrEmpty(config.SerialNo))
            {
                base._configData.SerialNumber = config.SerialNo;
            }

            if (!String.IsNullOrEmpty(config.RomVersion))
            {
                base._configData.ROMVersion = config.RomVersion;
            }

            //ユニットの状態を反映
            _configData.FlowChannelValveType = GetFlowChannelValveType(cnfOp, 0);

            // Marks the configuration as coming from the device rather than only from defaults or
            // a file.
            base._configData.HasDeviceConfig = true;

            base._configData.DemoMode = data.DemoMode;
        }

        protected override string GetModelName()
        {
            return _configData.ModelName;
        }

        protected override string GetRomVersion()
        {
            return _configData.ROMVersion;
        }
        protected override IUCResources ConfigResources
        {
            get { return _configResources; }
        }

        protected override string GetSerialNumber()
        {
            return _configData.SerialNumber;
        }

        protected override string GetTabLabel()
        {
            return _configData.GetTabLabel();
        }

        protected override void GetConnectionInfo(Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo connectionInfo)
        {
            // SharedPort is reported as true even when no configuration or connection is
            // available.
            connectionInfo.SharedPort = true;

            // The remaining fields are copied only when both the configuration and its connection
            // exist; otherwise they are left as the caller set them.
            if (base._configData != null && _configData.ConnectionInfo != null)
            {
                connectionInfo.Address = _configData.ConnectionInfo.Address;
                connectionInfo.Details = _configData.ConnectionInfo.Details;
                connectionInfo.SubAddress = _configData.ConnectionInfo.SubAddress;
                connectionInfo.Type = _configData.ConnectionInfo.Type;
            }
        }

        #region 内部メソッド

        /// <summary>
        /// コネクション情報を取得します
        /// </summary>
        /// <param name="data">ConfigData</param>
        /// <returns>コネクション情報</returns>
        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {

            // Copies address, type and sub-address from the detected data, and always sets
            // SharedPort to true.
            return new ConnectionInfo()
            {
                Address = data.ConnectionInfo.Address,
                Type = data.ConnectionInfo.Type,
                SharedPort = true,
                SubAddress = data.ConnectionInfo.SubAddress
            };
        }

        /// <summary>
        /// 機種を取得します
        /// </summary>
        /// <param name="id">デバイスID</param>
        /// <returns>機種</returns>
        private EnumSubControllerType GetModelType(int id)
        {
            // The switch has only a default branch, so every ID maps to OptionBoxVp.
            EnumSubControllerType retValue = default(EnumSubControllerType);

            //機種は1品種のみ
            switch (id)
            {
                //機能別サブコントローラ
                default:
                    retValue = EnumSubControllerType.OptionBoxVp;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// チャネル切替バルブ種別を取得します
        /// </summary>
        /// <param name="cnfOp">LcnfOp</param>
        /// <param name="port">ポート番号(e.g. a:0, b:1)</param>
        /// <returns>バルブ種別を格納しているint値</returns>
        private int GetFlowChannelValveType(LcnfOp cnfOp, int port)
        {
            int retValue = 0;

            // Maps the solenoid valve ID on the given port to the int form used by
            // FlowChannelValveType: 208 gives FcvType0, 209 gives FcvType1, and any other ID gives
            // 0.
            int valveId = GetSolenoidValveDeviceID(cnfOp, port);

            switch (valveId)
            {
                //FCV10AL
                case DEVICEID_FCV10AL:
                    retValue = (int)EnumFlowChannelValveType.FcvType0;
                    break;
                //FCV11AL
                case DEVICEID_FCV11AL:
                    retValue = (int)EnumFlowChannelValveType.FcvType1;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// 電磁弁デバイスIDを取得します
        /// </summary>
        /// <param name="cnfOp">LcnfOp</param>
        /// <param name="port">ポート番号(e.g. a:0, b:1)</param>
        /// <returns>デバイスID</returns>
        private int GetSolenoidValveDeviceID(LcnfOp cnfOp, int port)
        {
            int deviceID = 0;

            // Port 0 reads SubcA_sv and port 1 reads SubcB_sv. Any other port returns 0, which
            // matches no device ID constant.
            switch (port)
            {
                case 0:
                    deviceID = cnfOp.SubcA_sv;
                    break;
                case 1:
                    deviceID = cnfOp.SubcB_sv;
                    break;
            }

            return deviceID;
        }

        #endregion

        #region 複数品種で共通

        /// <summary>
        /// 脱気ユニット種別を取得します
        /// </summary>
        /// <param name="id">デバイスID</param>
        /// <returns>EnumDegassingUnitType</returns>
        internal static DegassingUnitData.EnumDegassingUnitType GetDegassingUnitType(int id)
        {
            DegassingUnitData.EnumDegassingUnitType retValue = DegassingUnitData.EnumDegassingUnitType.None;

            // Only 224 maps to DGU10A; every other ID, including 0 for an empty slot, is None.
            switch (id)
            {
                case DEVICEID_DGU10A:
                    retValue = DegassingUnitData.EnumDegassingUnitType.DGU10A;
                    break;
                default:
                    retValue = DegassingUnitData.EnumDegassingUnitType.None;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// 電磁弁ユニット種別を取得します
        /// </summary>
        /// <param name="id">デバイスID</param>
        /// <returns>EnumSubControllerSolenoidValveType</returns>
        internal static EnumSubControllerSolenoidValveType GetSolenoidValveType(int id)
        {
            EnumSubControllerSolenoidValveType retValue = EnumSubControllerSolenoidValveType.None;

            // 208 gives FCV10AL and 209 gives FCV11AL; these are the same IDs
            // GetFlowChannelValveType tests. Any other ID gives None.
            switch (id)
            {
                //FCV10AL
                case DEVICEID_FCV10AL:
                    retValue = EnumSubControllerSolenoidValveType.FCV10AL;
                    break;
                //FCV11AL
                case DEVICEID_FCV11AL:
                    retValue = EnumSubControllerSolenoidValveType.FCV11AL;
                    break;
                default:
                    retValue = EnumSubControllerSolenoidValveType.None;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// 二連バルブ種別を取得します
        /// </summary>
        /// <param name="id">デバイスID</param>
        /// <returns>EnumTwoValveType</returns>
        internal static EnumTwoValveType GetTwoPosValveType(int id)
        {
            EnumTwoValveType retValue = EnumTwoValveType.None;

            switch (id)
            {
                // Only 210 maps to FCV12AH; everything else is None.
                case DEVICEID_FCV12AH:
                    retValue = EnumTwoValveType.FCV12AH;
                    break;
                default:
                    retValue = EnumTwoValveType.None;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// 六連バルブ種別を取得します
        /// </summary>
        /// <param name="id">デバイスID</param>
        /// <returns>EnumSixValveType</returns>
        internal static EnumSixValveType GetSixPosValveType(int id)
        {
            EnumSixValveType retValue = EnumSixValveType.None;

            switch (id)
            {
                // Only 212 maps to FCV14AH; everything else is None.
                case DEVICEID_FCV14AH:
                    retValue = EnumSixValveType.FCV14AH;
                    break;
                default:
                    retValue = EnumSixValveType.None;
                    break;
            }

            return retValue;
        }

        #endregion

        #region 監査証跡

        /// <summary>
        /// 監査証跡に表示する為のレポート情報を取得する
        /// </summary>
        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            // A fresh instance is used so that parsing the settings does not replace this
            // instance's own configuration.
            ConfigIF parsedConfig = new ConfigIF();
            parsedConfig.SetConfigSettings(settingXML);
            return parsedConfig.GetReportData();
        }

        /// <summary>
        /// RCC制御用の検査証跡文字列を取得する
        /// </summary>
        /// <param name="oldSettings">古い設定情報</param>
        /// <param name="newSettings">新しい設定情報</param>
        /// <returns>監査証跡文字列</returns>
        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            // Old and new settings are parsed separately, then compared. ConfigAuditCreatorFactory
            // decides how each changed item is labelled.
            ReportData oldData = ConvertSettitngToReprot(oldSettings);
            ReportData newData = ConvertSettitngToReprot(newSettings);

            AuditTrailApplication auditTrail = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            return auditTrail.GetAuditTrailString(oldData, newData);
        }

        /// <summary>
        /// RCE制御用の監査証跡XMLを取得する
        /// </summary>
        /// <param name="xmlOldSettings">古い設定情報</param>
        /// <param name="xmlNewSettings">新しい設定情報</param>
        /// <returns>監査証跡用XML</returns>
        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            // Same parsing as GetConfigAuditTrail, but the comparison is returned as XML.
            ReportData oldData = ConvertSettitngToReprot(xmlOldSettings);
            ReportData newData = ConvertSettitngToReprot(xmlNewSettings);

            AuditTrailApplication auditTrail = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            return auditTrail.GetAuditTrailXML(oldData, newData);
        }
        #endregion
        #region プロトコル送信用
        /// <summary>
        /// コンフィグ送信情報用の変換データ取得メソッド
        /// </summary>
        /// <returns>XmlSerializer</returns>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            // Returns the shared static serializer of ConfigData, not the ConfigDataB one.
            return ConfigData.Serializer;
        }
        #endregion

    }
}
