/*
 * Builds and holds a pump component's configuration for up to three pump modules. The
 * configuration comes in one of three ways: a ConfigData set directly, defaults generated from the
 * component type, or AutoConfigData read from the device. The component type decides the module
 * count: one for ISO and LPGE, two for BGE and three for TGE. A per-port
 * ModuleConfigPropertyManager and ModuleConfigData are kept in step with the ConfigData's module
 * list. The constructor shares the module managers and the A/B/C prefixes with the
 * ConfigPropertyManager, so module properties appear under prefixed IDs. OnConfigDataChanged
 * passes the current ConfigData to the shared resources object and the trace info, and the trace
 * queries are answered by that trace info.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Windows.Forms;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.Pump.Properties;
using Calvetix.BELRARO.DataHelper;
using Rv = Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.DataHelper.AuditTrail;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// ConfigIF : ConfigIFのインプリメンテーションクラス
    /// </summary>
    public class ConfigIF :
        RCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>
    {
        #region 定数

        /// <summary>LC-20AD(デバイスID)</summary>
        private const int DEVICEID_LC20AD = 28;
        /// <summary>LC-20AT(デバイスID)</summary>
        private const int DEVICEID_LC20AT = 29;
        /// <summary>LC-20AB(デバイスID)</summary>
        private const int DEVICEID_LC20AB = 30;
        /// <summary>LC-20ADXR(デバイスID)</summary>
        private const int DEVICEID_LC20ADXR = 18;
        /// <summary>LC-30AD(デバイスID)</summary>
        private const int DEVICEID_LC30AD = 21;

        /// <summary>FCV-10AL LCに直結の電磁弁(デバイスID)</summary>
        private const int DEVICEID_FCV10AL = 208;
        /// <summary>FCV-11AL LCの拡張部に接続の電磁弁(デバイスID)</summary>
        private const int DEVICEID_FCV11AL = 209;
        /// <summary>FCV-230AL LCの拡張部にバルブユニット-230ALとして接続された電磁弁(デバイスID)</summary>
        private const int DEVICEID_FCV230AL = 213;

        /// <summary>モジュールの最大数</summary>
        private const int MAX_MODULES = 3;

        #endregion

        #region フィールド
        /// <summary><see cref="ConfigResources"/>クラスのインスタンス、ReadとWriteで共有する</summary>
        private ConfigResources _configResources;
        /// <summary>パイプ追跡用データ</summary>
        private ConfigTraceInfo _traceInfo;
        /// <summary>モジュール毎の<see cref="ModuleConfigData"/>クラスのインスタンス</summary>
        private ModuleConfigData[] _moduleConfigData;
        /// <summary>モジュール毎の<see cref="ModuleConfigPropertyManager"/>クラスのインスタンス</summary>
        private ModuleConfigPropertyManager[] _modulePropManager;
        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigIF()
        {
            // コンポーネントネーム初期化
            _componentName = Rv.ComponentName.ISO;

            // モジュール毎の情報を作成
            _moduleConfigData = new ModuleConfigData[MAX_MODULES];
            // Both arrays are sized to MAX_MODULES. The managers are created once here and reused
            // for every later configuration, while the data slots are filled later by
            // OnSetConfigData or OnSetAutoConfigData.
            _modulePropManager = new ModuleConfigPropertyManager[MAX_MODULES];
            for (int port = 0; port < MAX_MODULES; ++port)
            {
                _modulePropManager[port] = new ModuleConfigPropertyManager();
            }
            // The property manager receives this same array instance, so Model changes made later
            // through _modulePropManager[port] are visible to it.
            _propManager.ModuleManager = _modulePropManager;
            // The prefix order must match the port index (0 = A, 1 = B, 2 = C), because
            // ConfigPropertyManager indexes this array and ModuleManager with the same port
            // number.
            _propManager.ModulePrefix = new string[] { 
                Properties.Resources.PropertyID_PumpA_Prefix
                , Properties.Resources.PropertyID_PumpB_Prefix
                , Properties.Resources.PropertyID_PumpC_Prefix
            };

            // This single ConfigResources instance is the one GetResourceInterface hands out. Its
            // DataSource is only attached in OnConfigDataChanged.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _propManager;
            _traceInfo = new ConfigTraceInfo();
        }

        /// <summary>
        /// リソース識別名前からインターフェースを取得する
        /// </summary>
        /// <param name="identifier">リソース識別名前</param>
        /// <param name="resources">外部リソースインターフェース</param>
        public override void GetResourceInterface(string identifier
            , out IUCResources resources)
        {
            // コンフィグリソースのみ取得
            if ((string.IsNullOrEmpty(identifier) == false)
                && (identifier.Equals("config")))
            {
                // Only the exact, case-sensitive identifier "config" returns the shared resources
                // object.
                resources = _configResources;
            }
            else
            {
                // Any other identifier, including null or empty, yields no resources.
                resources = null;
            }
        }

        /// <summary>
        /// モジュールごとの<see cref="ConfigData"/>クラスのインスタンスを初期化する
        /// </summary>
        protected override void OnInitializeConfigData()
        {
            // Only the per-port data references are reset to null. The module property managers
            // keep whatever model and descriptions they last loaded.
            Array.Clear(_moduleConfigData, 0, MAX_MODULES);
        }

        /// <summary>
        /// <see cref="RCConfigIFBase{ConfigData, AutoConfigData}.GetConfigData()"/>
        /// メソッドの実行前に呼ばれる
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // The name is derived from _configData.Type; a type outside ISO, BGE, TGE and LPGE
            // gives an empty name.
            _componentName = GetComponentName();
            // The resources and the trace info get the same ConfigData reference before the change
            // notification, so NotifyConfigChange works on the new data.
            this._configResources.DataSource = _configData;

            // 追跡データにConfigDataを設定
            _traceInfo.Config = _configData;

            // ConfigDataの変更を通知
            _traceInfo.NotifyConfigChange();
        }

        /// <summary>
        /// <see cref="ConfigData"/>クラスのコピーを設定する
        /// </summary>
        /// <param name="data">コピー元</param>
        protected override void OnSetConfigData(ConfigData data)
        {
            // Type and module count are set before the loop, because ConfigPropertyManager bounds
            // its per-module work by ModuleCount.
            _propManager.ComponentType = data.Type;
            _propManager.ModuleCount = GetModuleCount(data.Type);

            // The loop runs once per module the type implies, not once per entry already in
            // data.ModuleConfigDataList.
            for (int port = 0; port < GetModuleCount(data.Type); ++port)
            {
                ModuleConfigData moduleData;
                // An existing entry is reused, and the port's manager takes its model from the
                // stored data before reloading descriptions.
                if (port < data.ModuleConfigDataList.Count)
                {
                    moduleData = data.ModuleConfigDataList[port];
                    _modulePropManager[port].Model = moduleData.Model;
                    _modulePropManager[port].LoadPropertyDescription();
                    _moduleConfigData[port] = moduleData;
                }
                else
                {
                    // A missing entry is created with defaults and appended to the caller's list,
                    // so the passed data is modified. For example, TGE data with one module entry
                    // gains entries for ports 1 and 2 and ends with three.
                    moduleData = new ModuleConfigData();
                    _modulePropManager[port].Model = moduleData.Model;
                    _modulePropManager[port].LoadPropertyDescription();
                    _modulePropManager[port].SetDefaultPropertyValue(moduleData);
                    data.ModuleConfigDataList.Add(moduleData);
                    _moduleConfigData[port] = moduleData;
                }
            }

            // This runs after the loop, once every port in range has its model set and its
            // descriptions loaded.
            _propManager.LoadPropertyDescription();
        }

        /// <summary>
        /// デフォルトのConfigData情報を返す
        /// </summary>
        /// <param name="data">ConfigData</param>
        /// <remarks>モジュールの数はコンポーネントの種類によって異なる</remarks>
        protected override void OnGetDefaultConfigData(ConfigData data)
        {
            // SystemPumpMode starts out equal to the operation mode derived from the type; only
            // the auto-config path later sets it from the device.
            data.OperationMode = GetPumpMode(data.Type);
            data.SystemPumpMode = data.OperationMode;
            // The module list is rebuilt from scratch, with one entry per module the type implies.
            data.ModuleConfigDataList.Clear();
            for (int port = 0; port < GetModuleCount(data.Type); ++port)
            {
                ModuleConfigData moduleData = new ModuleConfigData();
                // Defaults come from this port's manager with whatever Model it currently holds.
                this._modulePropManager[port].SetDefaultPropertyValue(moduleData);
                data.ModuleConfigDataList.Add(moduleData);

                // LPGE gives a module count of one, so this branch only ever touches the single
                // module entry.
                if (data.OperationMode == PumpMode.LPGE)                //混合の場合はバルブ情報を適用       
                {
                    moduleData.ValveInstalled = true;

                    // FcvType0, and any value not listed, leaves Valve_Model at its default.
                    switch (moduleData.FlowChannelValve)
                    {
                        case EnumFlowChannelValveType.FcvType0:
                            break;

                        case EnumFlowChannelValveType.FcvType1:        //電磁弁ユニット
                            moduleData.Valve_Model = EnumSolenoidValveType.LPGEUnit;
                            break;

                        case EnumFlowChannelValveType.FcvType2:        //電磁弁(トール)
                            moduleData.Valve_Model = EnumSolenoidValveType.FCV11AL;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// SetAutoConfigDataメソッドを実際に実装で行う
        /// </summary>
        /// <param name="data">LCデータ(LCNV)を共有メモリから取得し、
        /// 型修飾後の<see cref="AutoConfigData"/>クラスのインスタンス</param>
        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            CbmConfigData confData = data.Configurations[0];

            EnumComponentID compID = data.ComponentID;

            LENV.FromByteArray(data.EnvPar);
            LcnfOp.FromByteArray(data.Option, 0);

            // init records whether the ConfigData was created on this call, so that defaults are
            // applied only to a new instance and an existing configuration keeps its stored
            // values.
            bool init = false;
            if (_configData == null)
            {
                // わざわざ、コピーコンストラクタで生成したくないのでここで生成しておく。
                _configData = new ConfigData();
                init = true;
            }

            _propManager.ComponentType = compID;
            _propManager.ModuleCount = GetModuleCount(compID);

            // data.Configurations must hold at least as many entries as the module count the
            // component ID implies, because it is indexed by port here.
            for (int port = 0; port < GetModuleCount(compID); ++port)
            {
                // The model follows the device ID reported for this port; IDs without their own
                // case map to EnumPumpType.LC30AD.
                var pumpType = GetModuleModelType(data.Configurations[port].ID);
                // An existing entry keeps its stored values, but the port's manager is switched to
                // the model the device reports.
                if (port < _configData.ModuleConfigDataList.Count)
                {
                    var moduleData = _configData.ModuleConfigDataList[port];
                    _modulePropManager[port].Model = pumpType;
                    _modulePropManager[port].LoadPropertyDescription();
                    _moduleConfigData[port] = moduleData;
                }
                else
                {
                    ModuleConfigData moduleData = new ModuleConfigData();
                    this._modulePropManager[port].Model = pumpType;
                    this._modulePropManager[port].LoadPropertyDescription();
                    this._modulePropManager[port].SetDefaultPropertyValue(moduleData);
                    _configData.ModuleConfigDataList.Add(moduleData);
                    _moduleConfigData[port] = moduleData;
                }
            }
            //PropertyDescを更新
            _propManager.LoadPropertyDescription();

            //モジュール分は必ず生成しておく
            //モジュール分のモジュール設定はオプションの事もあるので、
            //再構成できるように初期化
            if (init == true)
            {
                // Defaults are applied after the descriptions are reloaded, and only to a new
                // instance. This also sets Type and resets each existing module entry up to
                // ModuleCount; the assignments below then overwrite the device-derived fields.
                _propManager.SetDefaultPropertyValue(_configData);
            }

            // Connection info is rebuilt from the device data on each call, with SharedPort forced
            // to true and Details not copied.
            _configData.ConnectionInfo = GetConnectionInfo(data);
            _configData.Type = compID;
            // 機種名は自動生成する。

            _configData.ModelName = GetComponentName(compID);
            // 運転モードを変更する
            _configData.OperationMode = GetPumpMode(compID);
            // ポンプの運転モードを変更する
            _configData.SystemPumpMode = data.Mode;
            // 定量法ポンプの圧力表示単位を変更する
            _configData.PressureUnitType = data.PressureUnit;
            // 高速ポンプ機能の搭載情報を変更する。
            _configData.FastLC = data.FastLC;

            // モジュールが複数ある場合(LC-NASの場合など)
            for (int port = 0; port < GetModuleCount(compID); ++port)
            {
                // Each module takes its name, serial number and ROM version from the device only
                // when those strings are non-empty; otherwise the earlier values stay.
                SetModuleAutoConfigData(_moduleConfigData[port], data, port);
            }

            // InjectionType 0 means direct injection and -1 means no autosampler. For example, 1
            // sets ContainAutosampler true and AutosamplerIsDirectInjection false.
            _configData.Attribute_AutosamplerIsDirectInjection = (data.InjectionType == 0);
            _configData.Attribute_ContainAutosampler = (data.InjectionType != -1);
            _configData.HasDeviceConfig = true;

            _configData.DemoMode = data.DemoMode;

            // Valve settings are applied to the first module entry only, which is the single
            // module in LPGE mode.
            ModuleConfigData modulecongigData = (ModuleConfigData)_configData.ModuleConfigDataList[0];

            //MIX_VALVE時は　バルブ情報を適用                         
            if (_configData.OperationMode == PumpMode.LPGE)
            {
                modulecongigData.ValveInstalled = true;

                switch (modulecongigData.FlowChannelValve)
                {
                    case EnumFlowChannelValveType.FcvType0:
                        break;

                    case EnumFlowChannelValveType.FcvType1:        //電磁弁ユニット
                        modulecongigData.Valve_Model = EnumSolenoidValveType.LPGEUnit;
                        break;

                    case EnumFlowChannelValveType.FcvType2:        //電磁弁(トール)
                        modulecongigData.Valve_Model = EnumSolenoidValveType.FCV11AL;
                        break;
                }
            }
        }

        /// <summary>
        /// モジュールの機種名を取得する
        /// </summary>
        /// <returns>モジュールの機種名を返す。
        /// 複数モジュールの時はカンマで区切って返す。</returns>
        protected override string GetModelName()
        {
            // Before any configuration exists, the model name is an empty string.
            if (_configData == null)
            {
                return "";
            }
            // The first module's name is the result for ISO and LPGE and for any mode not listed.
            // It is also the result for BGE or TGE when the module list is too short for the
            // joined form.
            string name = _configData.ModuleConfigDataList[0].ModelName;

            // The switch uses SystemPumpMode, which on the auto-config path comes from the device
            // rather than from the component type. For example, BGE with two entries named X and Y
            // yields "X,Y".
            switch (_configData.SystemPumpMode)
            {
                case PumpMode.ISO:
                case PumpMode.LPGE:
                    name = _configData.ModuleConfigDataList[0].ModelName;
                    break;

                case PumpMode.BGE:
                case PumpMode.BGEx2:
                    if (_configData.ModuleConfigDataList.Count > 1)
                    {
                        name
                            = string.Format("{0},{1}"
                                , _configData.ModuleConfigDataList[0].ModelName
                                , _configData.ModuleConfigDataList[1].ModelName
                            );
                    }
                    break;

                case PumpMode.TGE:
                    if (_configData.ModuleConfigDataList.Count > 2)
                    {
                        name
                            = string.Format("{0},{1},{2}"
                                , _configData.ModuleConfigDataList[0].ModelName
                                , _configData.ModuleConfigDataList[1].ModelName
                                , _configData.ModuleConfigDataList[2].ModelName
                            );
                    }
                    break;
            }

            return name;
        }

        /// <summary>
        /// モジュールのROMバージョンを取得する
        /// </summary>
        /// <returns>モジュールのROMバージョンを返す</returns>
        protected override string GetRomVersion()
        {
            // This reads the first module only, and requires a ConfigData with at least one module
            // entry.
            return _configData.ModuleConfigDataList[0].ROMVersion;
        }

        /// <summary>
        /// シリアル番号を取得する
        /// </summary>
        /// <returns>モジュールのシリアル番号を返す</returns>
        /// <remarks>
        /// 複数モジュールの場合は、"|"区切りで平坦化される
        /// </remarks>
        protected override string GetSerialNumber()
        {
            string serialNo = string.Empty;

            // The count comes from the component type, not the list length, so the list must hold
            // that many entries. Any type other than BGE or TGE counts as one module.
            switch (GetModuleCount(_configData.Type))
            {
                case 1:
                    serialNo = _configData.ModuleConfigDataList[0].SerialNumber;
                    break;

                case 2:
                    // For a BGE type with serials S1 and S2, this gives "S1|S2".
                    serialNo = string.Format("{0}|{1}"
                        , _configData.ModuleConfigDataList[0].SerialNumber
                        , _configData.ModuleConfigDataList[1].SerialNumber);
                    break;

                case 3:
                    serialNo = string.Format("{0}|{1}|{2}"
                        , _configData.ModuleConfigDataList[0].SerialNumber
                        , _configData.ModuleConfigDataList[1].SerialNumber
                        , _configData.ModuleConfigDataList[2].SerialNumber);
                    break;
            }

            return serialNo;
        }

        /// <summary>
        /// コンフィグタブのタブ名を取得する
        /// </summary>
        /// <returns>コンフィグタブのタブ名を返す</returns>
        protected override string GetTabLabel()
        {
            return _configData.GetTabLabel();
        }

        /// <summary>
        /// 接続情報を設定する
        /// </summary>
        protected override void GetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            // SharedPort is set even when there is no configuration. The other fields are copied
            // only when stored connection info exists, and otherwise keep the caller's values.
            connectionInfo.SharedPort = true;     // ポートは共有しています

            if ((_configData != null)
                && (_configData.ConnectionInfo != null))
            {
                connectionInfo.Address = _configData.ConnectionInfo.Address;
                connectionInfo.Details = _configData.ConnectionInfo.Details;
                connectionInfo.SubAddress = _configData.ConnectionInfo.SubAddress;
                connectionInfo.Type = _configData.ConnectionInfo.Type;
            }
        }

        #endregion
        #region プライベートメソッド
        /// <summary>
        /// デバイスIDからコンポーネント名を取得する
        /// </summary>
        /// <returns>コンポーネント名を返す</returns>
        private string GetComponentName()
        {
            return GetComponentName(_configData.Type);
        }

        /// <summary>
        /// デバイスIDからコンポーネント名を取得する
        /// </summary>
        /// <param name="id">デバイスID</param>
        /// <returns>コンポーネント名を返す</returns>
        private string GetComponentName(EnumComponentID id)
        {
            // Any ID outside the four listed types returns an empty name.
            string name = string.Empty;
            switch (id)
            {
                case EnumComponentID.ISO:
                    name = Rv.ComponentName.ISO;
                    break;

                case EnumComponentID.BGE:
                    name = Rv.ComponentName.BGE;
                    break;

                case EnumComponentID.TGE:
                    name = Rv.ComponentName.TGE;
                    break;

                case EnumComponentID.LPGE:
                    name = Rv.ComponentName.LPGE;
                    break;
            }

            return name;
        }

        /// <summary>
        /// 接続情報を取得する
        /// </summary>
        /// <param name="data">AutoConfigData</param>
        /// <returns>接続情報を返す</returns>
        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            // Details is not taken from the device data, and SharedPort is always true.
            return
                new ConnectionInfo()
                {
                    Address = data.ConnectionInfo.Address,
                    Type = data.ConnectionInfo.Type,
                    // ポートは共有しています
                    SharedPort = true,
                    SubAddress = data.ConnectionInfo.SubAddress
                };
        }

        /// <summary>
        /// モジュール数を取得する
        /// </summary>
        /// <param name="id">デバイスID</param>
        /// <returns>モジュール数を返す</returns>
        private int GetModuleCount(EnumComponentID id)
        {
            // The default of one covers ISO, LPGE and any unlisted ID. The result never exceeds
            // MAX_MODULES, which keeps port indexing into the per-port arrays in range.
            int moduleCount = 1;
            switch (id)
            {
                case EnumComponentID.ISO:
                    break;

                case EnumComponentID.BGE:
                    moduleCount = 2;
                    break;

                case EnumComponentID.TGE:
                    moduleCount = 3;
                    break;

                case EnumComponentID.LPGE:
                    break;
            }
            return moduleCount;
        }

        /// <summary>
        /// モジュールの機種を取得する
        /// </summary>
        /// <param name="id">デバイスID</param>
        /// <returns>モジュールの機種を返す</returns>
        private EnumPumpType GetModuleModelType(int id)
        {
            // EnumPumpType.LC30AD is the fallback, so the LC-20ADXR and LC-20AB IDs, and any
            // unknown ID, all resolve to it.
            EnumPumpType modelType = EnumPumpType.LC30AD;

            switch (id)
            {
                case DEVICEID_LC30AD:
                    modelType = EnumPumpType.LC30AD;
                    break;

                case DEVICEID_LC20AD:
                    modelType = EnumPumpType.LC20AD;
                    break;

                case DEVICEID_LC20AT:
                    modelType = EnumPumpType.LC20AT;
                    break;

                case DEVICEID_LC20ADXR:
                    break;

                case DEVICEID_LC20AB:
                    break;
            }

            return modelType;
        }

        /// <summary>
        /// 運転モードを取得する
        /// </summary>
        /// <param name="id">デバイスID</param>
        /// <returns>運転モードを返す</returns>
        private PumpMode GetPumpMode(EnumComponentID id)
        {
            // An unlisted ID falls back to ISO mode.
            PumpMode opeMode = PumpMode.ISO;
            switch (id)
            {
                case EnumComponentID.ISO:
                    opeMode = PumpMode.ISO;
                    break;

                case EnumComponentID.BGE:
                    opeMode = PumpMode.BGE;
                    break;

                case EnumComponentID.TGE:
                    opeMode = PumpMode.TGE;
                    break;
                case EnumComponentID.LPGE:
                    opeMode = PumpMode.LPGE;
                    break;
            }
            return opeMode;
        }

        /// <summary>
        /// 電磁弁タイプを取得する
        /// </summary>
        /// <param name="id">電磁弁のデバイスID</param>
        /// <returns>電磁弁タイプを返す</returns>
        private EnumSolenoidValveType GetSolenoidValveType(int id)
        {
            EnumSolenoidValveType valveType;

            switch (id)
            {
                case DEVICEID_FCV10AL:
                    valveType = EnumSolenoidValveType.FCV10AL;
                    break;

                case DEVICEID_FCV11AL:
                    valveType = EnumSolenoidValveType.FCV11AL;
                    break;

                default:
                    valveType = EnumSolenoidValveType.None;
                    break;
            }

            return valveType;
        }
        /// <summary>
        /// 電磁弁のデバイスIDを取得する
        /// </summary>
        /// <param name="cnfOp">LcnfOp</param>
        /// <param name="port">ポンプのポート番号</param>
        /// <returns>電磁弁のデバイスIDを返す</returns>
        private int GetSolenoidValveDeviceID(LcnfOp cnfOp, int port)
        {
            // Ports 0 to 3 read the PumpA to PumpD valve fields; any other port yields device ID
            // 0.
            int deviceId = 0;
            switch (port)
            {
                case 0:
                    deviceId = cnfOp.PumpA_sv;
                    break;

                case 1:
                    deviceId = cnfOp.PumpB_sv;
                    break;

                case 2:
                    deviceId = cnfOp.PumpC_sv;
                    break;

                case 3:
                    deviceId = cnfOp.PumpD_sv;
                    break;
            }
            return deviceId;
        }

        /// <summary>
        /// フローチャネルバルブタイプを取得する
        /// </summary>
        /// <param name="cnfOp">LcnfOp</param>
        /// <param name="port">ポンプのポート番号</param>
        /// <returns>フローチャネルバルブタイプを返す</returns>
        private int GetFlowChannelValveType(LcnfOp cnfOp, int port)
        {
            // The valve's device ID maps to a channel type: FCV11AL gives 1 and FCV230AL gives 2.
            // FCV10AL, 0 and any other ID give 0.
            int type = 0;
            int deviceId = GetSolenoidValveDeviceID(cnfOp, port);
            switch (deviceId)
            {
                case DEVICEID_FCV10AL:
                    type = 0;
                    break;

                case DEVICEID_FCV11AL:
                    type = 1;
                    break;

                case DEVICEID_FCV230AL:
                    type = 2;
                    break;
            }
            return type;
        }

        /// <summary>
        /// モジュールごとの<see cref="ModuleConfigData"/>クラスのインスタンスにデータを設定する
        /// </summary>
        /// <param name="dst">インスタンス</param>
        /// <param name="data">LC-NV</param>
        /// <param name="index">ポンプのポート番号</param>
        private void SetModuleAutoConfigData(ModuleConfigData dst, AutoConfigData data, int index)
        {
            // The configuration is picked by the loop index, but the valve lookup below uses the
            // port number the device reports in confData.Port.
            CbmConfigData confData = data.Configurations[index];

            EnumPumpType pumpType = GetModuleModelType(confData.ID);
            // The option bytes are parsed again for each module from offset 0.
            LcnfOp cnfOp = LcnfOp.FromByteArray(data.Option, 0);
            dst.Model = pumpType;

            // Empty strings from the device leave the existing values unchanged.
            if (!string.IsNullOrEmpty(confData.Name))
            {
                dst.ModelName = confData.Name;
            }
            if (!string.IsNullOrEmpty(confData.SerialNo))
            {
                dst.SerialNumber = confData.SerialNo;
            }
            if (!string.IsNullOrEmpty(confData.RomVersion))
            {
                dst.ROMVersion = confData.RomVersion;
            }
           
            dst.ModulePortNumber = confData.Port;
            // For example, if the device reports port 1 and PumpB_sv holds the FCV230AL ID,
            // FlowChannelValveType becomes 2.
            dst.FlowChannelValveType = GetFlowChannelValveType(cnfOp, confData.Port);  
        }

        /// <summary>
        /// 追跡情報を取得する
        /// </summary>
        /// <param name="traceNumber">(追加する)トレース数</param>
        /// <returns>追跡情報の取得を返す</returns>
        protected override IUCChromTraceInfo GetChromTraceInfo(int traceNumber)
        {
            // The trace queries delegate to _traceInfo, which receives the current ConfigData in
            // OnConfigDataChanged.
            return _traceInfo.GetChromTraceInfo(traceNumber);
        }

        /// <summary>
        /// 追跡情報を取得する
        /// </summary>
        /// <param name="traceNumber">(追加する)トレース数</param>
        /// <returns>追跡情報の取得を返す</returns>
        protected override IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber)
        {
            return _traceInfo.GetAuxTraceInfo(traceNumber);
        }

        /// <summary>
        /// 追跡情報を取得する
        /// </summary>
        /// <param name="traceNumber">(追加する)トレース数</param>
        /// <returns>追跡情報の取得を返す</returns>
        protected override IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
        {
            return _traceInfo.GetMonitorTraceInfo(traceNumber);
        }

        /// <summary>
        /// 追跡情報を取得する
        /// </summary>
        /// <param name="traceNumber">(追加する)トレース数</param>
        /// <returns>追跡情報の取得を返す</returns>
        protected override IUCExpectedTraceInfo GetExpectedTraceInfo(int traceNumber)
        {
            return _traceInfo.GetExpectedTraceInfo(traceNumber);
        }

        /// <summary>
        /// 定義済みのクロマトグラム系検出器追跡データ出力数
        /// </summary>
        protected override int NumChromTraces
        {
            get
            {
                // These trace counts are also read from the trace info, so they follow the last
                // ConfigData it was given.
                return _traceInfo.NumChromTraces;
            }
        }

        /// <summary>
        /// 定義済みの補助系追跡データ出力数
        /// </summary>
        protected override int NumAuxTraces
        {
            get
            {
                return _traceInfo.NumAuxTraces;
            }
        }

        /// <summary>
        /// 定義済みのモニタ系検出器追跡データ出力数
        /// </summary>
        protected override int NumMonitorTraces
        {
            get
            {
                return _traceInfo.NumMonitorTraces;
            }
        }

        /// <summary>
        /// 定義済みの期待出力追跡データ出力数
        /// </summary>
        protected override int NumExpectedTraces
        {
            get
            {
                return _traceInfo.NumExpectedTraces;
            }
        }
        #endregion
        #region 装置状態平文化機能
        private Calvetix.BELRARO.DataHelper.ReportData ConvertSettitngToReprot(string settingXML)
        {
            // A separate instance parses the settings, so building a report leaves this instance's
            // ConfigData and module state untouched.
            ConfigIF configIF = new ConfigIF();
            configIF.SetConfigSettings(settingXML);
            return configIF.GetReportData();
        }

        /// <summary>
        /// 複数の装置状態の差異を比較し、とりまとめて文字列化する
        /// </summary>
        /// <param name="oldSettings">旧設定</param>
        /// <param name="newSettings">新設定</param>
        /// <returns>差異を[改行]区切りの平文化した文字列で返す。差異がなければstring.Empty</returns>
        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            // 配列の順序を保つため、それぞれの装置状態レポートはConfigIFで生成して扱っている。
            ReportData oldData = ConvertSettitngToReprot(oldSettings);
            // Both reports are built the same way, so the audit compares items in a consistent
            // order.
            ReportData newData = ConvertSettitngToReprot(newSettings);

            // The property helper is built from the new settings, or from the old ones when the
            // new settings are null or empty.
            PumpProperty hProperty = string.IsNullOrEmpty(newSettings) ? new PumpProperty(oldSettings) : new PumpProperty(newSettings);
            if (hProperty == null)
            {
                return string.Empty;
            }

            AuditTrailApplication hApp = new AuditTrailApplication(new AuditTrail.ConfigAuditCreatorFactory(hProperty));
            // The factory built from that property helper produces the creators that compare the
            // two reports into text.
            return hApp.GetAuditTrailString(oldData, newData);
        }

        /// <summary>
        /// 複数の装置状態の差異を比較し、文字列化する
        /// </summary>
        /// <param name="xmlOldSettings">旧設定</param>
        /// <param name="xmlNewSettings">新設定</param>
        /// <returns>差異を平文化したXML文字列で返す</returns>
        public override String GetConfigAuditTrailXML(String xmlOldSettings, String xmlNewSettings)
        {
            // 配列の順序を保つため、それぞれの装置状態レポートはConfigIFで生成して扱っている。
            ReportData oldData = ConvertSettitngToReprot(xmlOldSettings);
            // Both reports are built the same way, so the audit compares items in a consistent
            // order.
            ReportData newData = ConvertSettitngToReprot(xmlNewSettings);

            // The property helper is built from the new settings, or from the old ones when the
            // new settings are null or empty.
            PumpProperty hProperty = string.IsNullOrEmpty(xmlNewSettings) ? new PumpProperty(xmlOldSettings) : new PumpProperty(xmlNewSettings);
            if (hProperty == null)
            {
                return string.Empty;
            }

            AuditTrailApplication hApp = new AuditTrailApplication(new AuditTrail.ConfigAuditCreatorFactory(hProperty));
            // Same comparison as GetConfigAuditTrail, but the differences come back as XML.
            return hApp.GetAuditTrailXML(oldData, newData);
        }
        #endregion
        /// <summary> 装置状態保存形式用のシリアライザ情報を返す。 </summary>
        /// <returns>シリアライザを返す</returns>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            // This is the same serializer that ConfigReportManager.GetSerializer returns, so saved
            // settings and report parsing use one format.
            return ConfigData.Serializer;
        }
    }
}
