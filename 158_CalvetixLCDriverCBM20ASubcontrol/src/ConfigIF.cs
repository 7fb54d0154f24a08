/*
 * Connects the sub-controller settings to the framework's configuration base class. It maps device
 * auto-configuration into ConfigData, keeps ConfigPropertyManager loaded with descriptions for the
 * current model, and answers the base class's queries for model name, ROM version, serial number,
 * tab label, connection info and serializers. OnSetAutoConfigData takes the first configuration
 * entry and the option bytes, reloads property descriptions when the model changes, creates
 * default settings if none exist, then overwrites identity fields only with non-empty device
 * values. The static helpers map numeric device IDs to unit model enums, and any unknown ID gives
 * None. Audit trails are made by loading each settings string into a throwaway ConfigIF, turning
 * both into reports and comparing them.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.Subcontroller.AuditTrail;

using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// コンフィグC側コントローラ
    /// </summary>
    public class ConfigIF : UCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>
    {
        #region 定数

        /// <summary>
        /// デバイスID：CVP-20A
        /// </summary>
        private const int DEVICEID_SUBCVP = 193;
        /// <summary>
        /// デバイスID：FCV-10AL
        /// </summary>
        private const int DEVICEID_FCV10AL = 208;
        /// <summary>
        /// デバイスID：FCV-11AL
        /// </summary>
        private const int DEVICEID_FCV11AL = 209;
        /// <summary>
        /// デバイスID：FCV-12AH
        /// </summary>
        private const int DEVICEID_FCV12AH = 210;
        /// <summary>
        /// デバイスID：FCV-14AH
        /// </summary>
        private const int DEVICEID_FCV14AH = 212;

        /// <summary>
        /// デバイスID：DGU-10A
        /// </summary>
        private const int DEVICEID_DGU10A = 224;

        #endregion

        #region フィールド

        /// <summary>
        /// Resource view handed to the base class through ConfigResources; it shares _propManager
        /// and reads from whichever ConfigData OnConfigDataChanged last assigned.
        /// </summary>
        private ConfigResources _configResources;

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigIF()
        {
            // Fields of the base class; base construction has already run, so _propManager holds
            // whatever the base assigned by then when it is handed to _configResources.
            _componentName = Calvetix.LCDriver.CommonData.Resources.ComponentName.SUBCON;
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _propManager;
        }

        protected override void OnConfigDataChanged()
        {
            // Re-points the resources at the current _configData object; without this they would
            // keep reading an object that has since been replaced.
            _configResources.DataSource = _configData;
        }

        /// <summary>
        /// 設定値のモデルに合わせてプロパティリストマネージャの記述をロード
        /// </summary>
        /// <param name="data">設定値クラス</param>
        protected override void OnSetConfigData(ConfigData data)
        {
            // Reloads descriptions only when none are loaded yet or the model differs; for
            // example, setting data with the same model twice loads them once.
            if (!_propManager.DescriptionLoaded ||
                data.Model != _propManager.Model)
            {
                _propManager.Model = data.Model;
                _propManager.LoadPropertyDescription();
            }
        }

        /// <summary>
        /// 自動コンフィグ情報をローカル情報に反映
        /// </summary>
        /// <param name="data">自動コンフィグ情報</param>
        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            // サブコントローラの情報取得
            CbmConfigData cntData = data.Configurations[0];

            // モデル種別の取得
            EnumSubControllerType modelType =
                GetModelType(cntData.ID);

            // オプションデータの取得
            LcnfOp cnfOp =
                LcnfOp.FromByteArray(data.Option, 0);

            // The model is stored first and descriptions are reloaded only when it changes; unlike
            // OnSetConfigData, DescriptionLoaded is not checked here.
            if (modelType != _propManager.Model)
            {
                _propManager.Model = modelType;
                _propManager.LoadPropertyDescription();
            }

            // When no settings exist yet, a new ConfigData is filled with defaults; this comes
            // after the reload above, so the defaults are applied with the descriptions for
            // modelType already in place.
            if (_configData == null)
            {
                _configData = new ConfigData();
                _propManager.SetDefaultPropertyValue(_configData);
            }

            // 接続情報
            _configData.ConnectionInfo = GetConnectionInfo(data);

            // Name, serial number and ROM version are replaced only by non-empty device values;
            // null or empty ones keep what the settings held before.
            _configData.Model = modelType;
            if (!string.IsNullOrEmpty(cntData.Name))
            {
                _configData.ModelName = cntData.Name;
            }
            // The short name falls back to ModelName. For example, Name "X" with an empty
            // ShortName gives ModelShortName "X"; if Name was also empty, the previous ModelName
            // is used.
            if (!string.IsNullOrEmpty(cntData.ShortName))
            {
                _configData.ModelShortName = cntData.ShortName;
            }
            else
            {
                _configData.ModelShortName = _configData.ModelName;
            }
            if (!string.IsNullOrEmpty(cntData.SerialNo))
            {
                _configData.SerialNumber = cntData.SerialNo;
            }
            if (!string.IsNullOrEmpty(cntData.RomVersion))
            {
                _configData.ROMVersion = cntData.RomVersion;
            }

            // FCVはサブコンAのポートでのみ検出する
            _configData.FlowChannelValveType = 
                GetFlowChannelValveType(cnfOp, 0);

            // Marks the data as read from the device; demo mode follows the auto-configuration.
            _configData.HasDeviceConfig = true;
            _configData.DemoMode = data.DemoMode;
        }

        protected override string GetModelName()
        {
            // This getter and the ROM version and serial number getters read _configData directly
            // and assume it is not null.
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

        protected override global::Calvetix.LCDriver.DataHelper.ConnectionInfo GetConnectionInfo()
        {
            // Builds a new object rather than returning the stored one, always with SharedPort
            // true; when there is no data or no connection info, only SharedPort is set.
            ConnectionInfo connInfo = new ConnectionInfo();
            connInfo.SharedPort = true;
            if (_configData != null && _configData.ConnectionInfo != null)
            {
                connInfo.Address = _configData.ConnectionInfo.Address;
                connInfo.Details = _configData.ConnectionInfo.Details;
                connInfo.SubAddress = _configData.ConnectionInfo.SubAddress;
                connInfo.Type = _configData.ConnectionInfo.Type;
            }

            return connInfo;
        }

        /// <summary>
        /// 引き渡されたAutoConfigDataから接続情報を作成する
        /// </summary>
        /// <param name="data">自動コンフィグ情報</param>
        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            // SharedPort is set to true and Details is not taken from the auto-configuration;
            // data.ConnectionInfo must not be null.
            return new ConnectionInfo()
            {
                Address = data.ConnectionInfo.Address,
                Type = data.ConnectionInfo.Type,
                SharedPort = true,
                SubAddress = data.ConnectionInfo.SubAddress
            };
        }

        private EnumSubControllerType GetModelType(int id)
        {
            // Returns OptionBoxVp for every id; the argument has no effect on the result.
            return EnumSubControllerType.OptionBoxVp;
        }

        private int GetFlowChannelValveType(LcnfOp cnfOp, int port)
        {
            // Looks up the device ID on the given port: 208 (FCV10AL) gives 0, 209 (FCV11AL) gives
            // 1, and any other ID, including the 0 returned for an unknown port, gives 0. Both
            // results pass the 0 to 1 check in ConfigData.FlowChannelValveType.
            int flowChannelValveType = 0;
            switch (GetSolenoidValveDeviceID(cnfOp, port))
            {
                case DEVICEID_FCV10AL:
                    flowChannelValveType = 0;
                    break;
                case DEVICEID_FCV11AL:
                    flowChannelValveType = 1;
                    break;
            }
            return flowChannelValveType;
        }

        private int GetSolenoidValveDeviceID(LcnfOp cnfOp, int port)
        {
            int id = 0;
            // Port 0 reads SubcA_sv and port 1 reads SubcB_sv; any other port returns 0, which
            // GetFlowChannelValveType maps to type 0.
            switch (port)
            {
                case 0:
                    id = cnfOp.SubcA_sv;
                    break;
                case 1:
                    id = cnfOp.SubcB_sv;
                    break;
            }
            return id;
        }
        #endregion

        #region スタティックメソッド

        internal static DegassingUnitData.EnumDegassingUnitType GetDegassingUnitType(int id)
        {
            // Only 224 (DEVICEID_DGU10A) maps to DGU10A; every other id gives None.
            DegassingUnitData.EnumDegassingUnitType modelType
                = DegassingUnitData.EnumDegassingUnitType.None;
            if (id == DEVICEID_DGU10A)
            {
                modelType = DegassingUnitData.EnumDegassingUnitType.DGU10A;
            }
            else
            {
                modelType = DegassingUnitData.EnumDegassingUnitType.None;
            }
            return modelType;
        }

        internal static EnumSubconSolenoidValveModel GetSolenoidValveType(int id)
        {
            // 208 and 209 map to FCV10AL and FCV11AL; any other id, including 210 or 212, gives
            // None.
            EnumSubconSolenoidValveModel modelType
                = EnumSubconSolenoidValveModel.None;
            switch (id)
            {
                case DEVICEID_FCV10AL:
                    modelType = EnumSubconSolenoidValveModel.FCV10AL;
                    break;
                case DEVICEID_FCV11AL:
                    modelType = EnumSubconSolenoidValveModel.FCV11AL;
                    break;
                default:
                    modelType = EnumSubconSolenoidValveModel.None;
                    break;
            }
            return modelType;
        }

        internal static Enum2posValveModel GetTwoPosValveType(int id)
        {
            // Only 210 (DEVICEID_FCV12AH) maps to FCV12AH; every other id gives None.
            Enum2posValveModel modelType
                = Enum2posValveModel.None;
            if (id == DEVICEID_FCV12AH)
            {
                modelType = Enum2posValveModel.FCV12AH;
            }
            else
            {
                modelType = Enum2posValveModel.None;
            }
            return modelType;
        }

        internal static Enum6posValveModel GetSixPosValveType(int id)
        {
            // Only 212 (DEVICEID_FCV14AH) maps to FCV14AH; every other id gives None.
            Enum6posValveModel modelType
                = Enum6posValveModel.None;
            if (id == DEVICEID_FCV14AH)
            {
                modelType = Enum6posValveModel.FCV14AH;
            }
            else
            {
                modelType = Enum6posValveModel.None;
            }
            return modelType;
        }
        #endregion

        #region 監査トレイル取得のためのメソッド

        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            // A separate ConfigIF parses the settings, so this instance's data and property
            // manager are left unchanged; each call builds a new one.
            ConfigIF configIF = new ConfigIF();
            configIF.SetConfigSettings(settingXML);
            return configIF.GetReportData();
        }

        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            // Both settings strings go through the same conversion so the reports can be compared;
            // AuditTrailApplication builds the text using a ConfigAuditCreatorFactory.
            var oldReport = ConvertSettitngToReprot(oldSettings);
            var newReport = ConvertSettitngToReprot(newSettings);

            var auditTralApp = new Calvetix.LCDriver.DataHelper.AuditTrail.AuditTrailApplication(
                new ConfigAuditCreatorFactory()
            );
            var auditTrail = auditTralApp.GetAuditTrailString(oldReport, newReport);
            return auditTrail;
        }

        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            // Same pipeline as GetConfigAuditTrail, except that the output is XML.
            var oldReport = ConvertSettitngToReprot(xmlOldSettings);
            var newReport = ConvertSettitngToReprot(xmlNewSettings);

            var auditTralApp = new Calvetix.LCDriver.DataHelper.AuditTrail.AuditTrailApplication(
                new ConfigAuditCreatorFactory()
            );
            var auditTrail = auditTralApp.GetAuditTrailXML(oldReport, newReport);
            return auditTrail;
        }

        #endregion

        #region 継承(InstrumentBaseConfigControlBase)

        protected override XmlSerializer GetConfigDataSerializer()
        {
            // Returns the cached serializer built by the type's static constructor, so no new
            // serializer is created per call.
            return ConfigData.Serializer;
        }

        protected override XmlSerializer GetAutoConfigDataSerializer()
        {
            return AutoConfigData.Serializer;
        }

        #endregion
    }
}
