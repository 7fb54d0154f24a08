using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.UniversalControl.DataInterfaces;

using Calvetix.BELRARO.DataHelper;
using VIRTUAL = Calvetix.BELRARO.VirtualMode;
using COM = Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.VirtualMode;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.AutoConfiguration.Properties;
using Calvetix.BELRARO.CBM20A.CommonData;
using ConnectionInfo = Calvetix.BELRARO.DataHelper.ConnectionInfo;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
    /// <summary>
    /// （仮想モード用）オートコンフィグレーションのインターフェースクラスです。
    /// </summary>
    public class VirtualAutoConfigurationIF
    {
        #region 窓口定義

        #region 実機に関するパラメータ

        /// <summary>接続タイプ</summary>
        internal static readonly string ConnectionType = "TCP/IP";
        /// <summary>IPアドレス</summary>
        internal static readonly string ConnectionAddress = "127.0.0.1";
        /// <summary>サブアドレス</summary>
        internal static readonly string ConnectionSubAddress = "";
        /// <summary>詳細情報</summary>
        internal static readonly string ConnectionDetail = "";
        /// <summary>共有ポート有効化</summary>
        internal static readonly bool ConnectionSharedPort = true;
        
        #endregion

        #region 文字列定義

        /// <summary>
        /// Each DetailID string is both the ID handed to DetailDataBase.Create by the
        /// CreateDetailData_ methods and the key that FindDetailData and GetRomVersion match
        /// against ModuleInformation.DetailList, so renaming one side alone makes the lookups
        /// return null and the fallback values apply.
        /// </summary>
        public static readonly string DetailID_RomVersion = "ROMVersion";
        public static readonly string DetailID_FlowChannelValveType = "FCV_Type";
        public static readonly string DetailID_InjectionType = "InjectionType";
        public static readonly string DetailID_RackChangerInstalled = "RackChangerInstalled";
        public static readonly string DetailID_NeedleLoopVolume = "NeedleLoopVolume";
        public static readonly string DetailID_ValveLoopVolume = "ValveLoopVolume";
        public static readonly string DetailID_RackOrder = "RackOrder";
        public static readonly string DetailID_OvenValveL = "OvenValveL";
        public static readonly string DetailID_OvenValveR = "OvenValveR";
        public static readonly string DetailID_SubconValveA = "SubconValveA";
        public static readonly string DetailID_SubconValveB = "SubconValveB";
        public static readonly string DetailID_SubconValveC = "SubconValveC";
        public static readonly string DetailID_SubconValveD = "SubconValveD";
        public static readonly string DetailID_FLDetectorChannelMode = "FLDetectorChannelMode";
        public static readonly string DetailID_FLDetectorCellTemperatureControl = "FLDetectorCellTemperatureControl";
        /// <summary>
        /// Taken from the VirtualMode UI class rather than defined here, so the entry the UI fills
        /// and the one GetPdaAddress searches for share a single key.
        /// </summary>
        public static readonly string DetailID_PdaIpAddress = VIRTUAL.AutoConfigurationUI.DetailID_PdaIpAddress;

        /// <summary>
        /// Member values equal the channel counts, 2 and 4; CreateDetailData_FLDetectorChannelMode
        /// offers them as the two choices.
        /// </summary>
        public enum EnumFLDetectorChannelMode
        {
            Dual = 2,
            Quad = 4,
        }
        #endregion

        #region 補完データの詳細情報定義


        /// <summary>
        /// Command strings written into CbmParamData.Command by CreateAutosampler; the paired
        /// private AuxEnvValue fields are the fallbacks used in Virtual mode or when the detail
        /// entry is missing, and the Min and Max fields bound the UI entries.
        /// </summary>
        public static readonly string AuxEnvCommand_MaximumInjectionVolume = "SLOOP.V";
        private static readonly float AuxEnvValue_MaximumInjectionVolume = 50.0f;
        public static readonly string AuxEnvCommand_NeedleLoopVolume = "VLOOP.V";
        /// <summary>
        /// Default needle loop volume: the base value of the UI entry, and the value
        /// GetNeedleLoopVolume returns in Virtual mode or when no double detail is stored.
        /// </summary>
        private static readonly float AuxEnvValue_NeedleLoopVolume = 100.0f;
        /// <summary>
        /// Only the UI entry built by CreateDetailData_NeedleLoopVolume uses these bounds.
        /// </summary>
        private static readonly float AuxEnvValue_NeedleLoopVolumeMin = 10.0f;
        private static readonly float AuxEnvValue_NeedleLoopVolumeMax = 2000.0f;
        public static readonly string AuxEnvCommand_ValveLoopVolume = "VLV.LPV";
        /// <summary>
        /// Default valve loop volume 20, which is also its maximum, so the UI entry starts at the
        /// top of its 1 to 20 range; GetValveLoopVolume falls back to it.
        /// </summary>
        private static readonly float AuxEnvValue_ValveLoopVolume = 20.0f;
        private static readonly float AuxEnvValue_ValveLoopVolumeMin = 1.0f;
        private static readonly float AuxEnvValue_ValveLoopVolumeMax = 20.0f;
        public static readonly string AuxEnvCommand_RackOrder = "RACKODR";
        /// <summary>
        /// Rack order 0; the UI offers 0 and 0 + 1 with column-major and row-major texts, and
        /// GetRackOrder falls back to 0.
        /// </summary>
        private static readonly int AuxEnvValue_RackOrder = 0;


        #endregion

        #endregion

        #region 列挙型定義

        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_CBM20A = 0x70;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_CBM20ALITE = 0x71;
        /// <summary>
        /// Member order gives the numbers stored in ModuleInformation.TypeID for the system
        /// controller, 0 and 1; CreateModuleCbmConfigData casts TypeID to this enum and
        /// CreateAllDeviceCbmConfigData compares against CBM20Alite, so reordering the members
        /// changes which device ID a stored layout maps to.
        /// </summary>
        public enum EnumVirtualSystemController
        {
            CBM20A,         // システムコントローラ
            CBM20Alite,     // システムコントローライト
        }

        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_LC20AD = 0x1C;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_LC20AT = 0x1D;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_LC30AD = 0x15;
        /// <summary>
        /// Numbered 0, 1, 2 in declaration order to match TypeID; for example TypeID 0 maps to
        /// DEVICEID_LC30AD (0x15) in CreateModuleCbmConfigData, and LC30AD is also the pump type
        /// for which CreateDetailData_FlowChannelValveType adds FcvType2.
        /// </summary>
        public enum EnumVirtualPump
        {
            LC30AD,         // 送液ポンプ30
            LC20AD,         // 送液ポンプ20
            LC20AT,         // 送液ポンプ-T
        }
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_SIL20A = 0x9A;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_SIL20AC = 0x9B;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_SIL30AC = 0x80;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_SIL30ACMP = 0x81;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        public enum EnumVirtualAutosampler
        {
            /// <summary>
            /// SIL30AC is TypeID 0, the only type the injection-type UI entry is offered for; the
            /// other three members have the shared injection type forced to 0 when their
            /// CbmConfigData is built.
            /// </summary>
            SIL30AC,        // オートサンプラー30
            SIL30ACMP,      // 微量オートサンプラー
            SIL20A,         // オートサンプラー20
            SIL20AC,        // オートサンプラー-C
        }

        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_CTO20A = 0xB5;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_CTO20AC = 0xB6;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_CTO30A = 0xB8;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_CTO30AS = 0xB9;
        /// <summary>
        /// TypeIDs 0 to 3 in this order; CreateDetailData_OvenValve lists the first three as the
        /// types its valve entries apply to.
        /// </summary>
        public enum EnumVirtualOven
        {
            CTO20A,         // カラムオーブン20
            CTO20AC,        // カラムオーブン-C
            CTO30A,         // カラムオーブン30
            CTO30AS,        // カラムオーブン30 S
        }

        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_FCV12AH = 0xD2;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_FCV14AH = 0xD4;

        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_SPD20A = 0x33;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_SPD20AV = 0x34;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_RF20A = 0x35;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_RF20AXS = 0x36;
        /// <summary>
        /// TypeIDs are RF20A 0, RF20AXS 1, SPD20A 2, SPD20AV 3; CreateDetector routes 0 and 1 to
        /// CreateFLDetector and 2 and 3 to CreateUVDetector, and any other number yields no record.
        /// </summary>
        public enum EnumVirtualDetector 
        {
            RF20A,          // 蛍光検出器RF-20A
            RF20AXS,        // 蛍光検出器RF-20Axs
            SPD20A,         // フォトダイオードアレイ
            SPD20AV,        // フォトダイオードアレイV
        }

        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_SUBCVP = 0xC0; 
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        private const int DEVICEID_SUBCVPB = 0xC1;
        /// <summary>
        /// A subcontroller's stored TypeID is overwritten while CbmConfigData is built: the first
        /// subcontroller in list order becomes 0 (OptionBoxVp), the second 1, and
        /// CreateSubController later branches on that rewritten value.
        /// </summary>
        public enum EnumVirtualSubcon
        {
            OptionBoxVp,   // オプションボックスVp
            OptionBoxVpB,  // オプションボックスVpB
        }

        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        internal const int DEVICEID_AD1 = 0xF3;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        internal const int DEVICEID_AD2 = 0xF4;
        /// <summary>
        /// Has one member and keys one GetModuleText overload; the CbmConfigData of analog modules
        /// is chosen by PortNo, not by this type.
        /// </summary>
        public enum EnumVirtualAnalog
        {
            AD,            // アナログ入力
        }
        
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        internal const int DEVICEID_SPDM20A = 0x42;
        /// <summary>仮想オートコンフィグのモジュールID定義</summary>
        internal const int DEVICEID_SPDM30A = 0x43;
        /// <summary>
        /// Single member; CreateModuleCbmConfigData maps it to DEVICEID_SPDM30A, and CreatePDA
        /// looks that ID up again.
        /// </summary>
        public enum EnumVirtualPDA
        {
            SPDM30A,       // フォトダイオードアレイ検出器
        }

        #endregion

        #region フィールド定義

        /// <summary>コモンリソース：装置ID ラックチェンジャー</summary>
        private const int DEVICEID_RACKCHANGER = 0x9E;

        /// <summary>仮想モード用のオートコンフィグデータ</summary>
        private VIRTUAL.VirtualAutoConfigurationData _virtualAutoConfigurationData;
        /// <summary>コネクション情報</summary>
        private string _address = ""; // CBMオートコンフィグ実機情報登録時、接続先のIPアドレス。補完データで使用
        /// <summary>
        /// Filled by GetPdaAddress from the PDA module's address detail; when non-empty it marks
        /// the PDA as installed and, in Offline mode, becomes the connection sub-address with a
        /// PDA: prefix.
        /// </summary>
        private string _pdaAddress = ""; // CBMオートコンフィグ実機情報登録時、接続先のIPアドレス。補完データで使用
        /// <summary>
        /// Decides several branches: Offline sends entries, EnvPar and AuxEnv through
        /// VirtualAutoConfigDataBase converters and uses the given addresses; Virtual makes
        /// IsDemoMode true and makes the loop-volume and rack-order getters return their defaults.
        /// </summary>
        private AutoConfigUIData.EnumOption _optionType = AutoConfigUIData.EnumOption.Offline;
        /// <summary>Fast LCモード</summary>
        private bool _isFastLC;
        /// <summary>ラックチェンジャー有効／無効</summary>
        private bool _rackChangerInstalled = false;
        /// <summary>オーブンインストール状態</summary>
        private bool _isInstalledOven;
        /// <summary>ポンプインストール状態</summary>
        private bool _isInstalledPump;
        /// <summary>PDAインストール状態</summary>
        private bool _isInstalledPDA;
        /// <summary>ポンプ動作モード</summary>
        private COM.PumpMode _systemOperationPumpMode = COM.PumpMode.ISO;
        //注入方法（0：キャピラリループ、1：ループ、-1：未取得なのでエラー）
        private int _injectionType = -1;
        private COM.EnumPressureUnitType _pressureUnit = COM.EnumPressureUnitType.Unit_MPa;

        //仮想オートコンフィグでは2ポンプカラムモード以外は、ポートを固定にしている。
        //メインポンプのIDを変更してからDBを作成する。
        private bool _isCreateMainPump = false;

        /// <summary>
        /// Every CbmConfigData of the current layout in module-list order; rebuilt by
        /// UpdateCbmConfigData on each SetAutoConfigInfo and read by every Create method, which
        /// pick entries by device ID and CH. The system controller record carries the whole list.
        /// </summary>
        private List<COM.CbmConfigData> _cbmConfigDataList;

        /// <summary>CBMオートコンフィグ専用のオプション設定情報</summary>
        private LcnfOp _optionData;

        //機器立ち上げデータ作成で使用するポート番号 ---> _cbmConfigDataList生成時に破棄
        //5Vによる識別がポート０なのでそれ以外になる場合があるため管理する
        private int _pumpPort = 0;
        /// <summary>
        /// Running per-kind counters reset at the start of CreateAllDeviceCbmConfigData; each oven,
        /// detector, subcontroller or analog module takes the current count as its Port and then
        /// increments it, so the n-th oven in list order gets Port n-1. Pumps take their Port from
        /// GetPumpPort instead.
        /// </summary>
        private int _ovenPort = 0;
        private int _detectorPort = 0;
        private int _subconPort = 0;
        private int _analogPort = 0;
        #endregion

        #region 最大モジュール架設数定義

        /// <summary>システムコントローラ</summary>
        public static readonly int MaxSystemController = 1;
        /// <summary>送液ポンプ</summary>
        public static readonly int MaxPump = 4;
        /// <summary>オートサンプラー</summary>
        public static readonly int MaxAutosampler = 1;
        /// <summary>カラムオーブン</summary>
        public static readonly int MaxOven = 4;
        /// <summary>フォトダイオードアレイ検出器／蛍光検出器</summary>
        public static readonly int MaxDetector = 2;
        /// <summary>オプションボックスVp</summary>
        public static readonly int MaxSubcon = 2;
        /// <summary>アナログ入力</summary>
        public static readonly int MaxAnalog = 2;
        /// <summary>フォトダイオードアレイ検出器</summary>
        public static readonly int MaxPDA = 1;

        #endregion

        #region 仮想情報の取得処理
        /// <summary>
        /// 仮想オートコンフィグにて、オートコンフィグ立ち上げで必要なデータのみ取得。
        /// </summary>
        /// <param name="deviceID">立ち上げ対象のデバイスID（ユニット）の一覧</param>
        /// <param name="autoConfigSettings">立ち上げ対象のオートコンフィグデータ</param>
        public void GetDeviceInformation(
            out List<string> deviceID, out List<COM.AutoConfigData> autoConfigSettings)
        {
            // Reset so that the first pump handled in this pass is again the one that may take a
            // gradient component ID in CreatePump.
            _isCreateMainPump = false;
            // システム実行可能判定
            deviceID = null;
            // Both outputs stay null if the check below throws.
            autoConfigSettings = null;
            if ( (_virtualAutoConfigurationData == null) ||
                 (_virtualAutoConfigurationData.ModuleList == null) ||
                 (_virtualAutoConfigurationData.ModuleList.Count == 0) )
            {
                // Raised when SetAutoConfigInfo has not stored a layout, was given null or the
                // Online option, or the layout holds no modules.
                throw ExceptionHelper.CreateInvalidOperationException(true);
            }
            // モジュール定義情報を、立ち上げ必要データ形式に変換
            string id = "";
            COM.AutoConfigData config = null;
            var autoConfigList = new List<string>();
            var moduleAutoConfigList =
                new List<COM.AutoConfigData>();
            // Iterates the stored list in its current order, which CreateAllDeviceCbmConfigData
            // may already have rearranged. CreatePump can set the ModuleID of a later element to
            // Unknown during this loop; that changes a property, not the list, so enumeration
            // continues and the marked module simply produces no record.
            foreach ( var module in _virtualAutoConfigurationData.ModuleList )
            {
                if ( module != null )
                {
                    // Unknown or unmatched kinds leave id empty and config null, and the check
                    // below drops them.
                    CreateModuleAutoConfigurationData(module, out id, out config);

                    if (!string.IsNullOrEmpty(id) && config != null)
                    {
                        autoConfigList.Add(id);
                        moduleAutoConfigList.Add(config);
                    }
                }
            }

            //立ち上げ順制御
            //==================================
            //システムコントローラを最後に立ち上げる
            SortModules(ref autoConfigList, ref moduleAutoConfigList);

            // The returned lists are parallel: deviceID[i] is the key string of
            // autoConfigSettings[i].
            deviceID = autoConfigList;
            autoConfigSettings = moduleAutoConfigList;
        }
        #endregion

        #region 仮想オートコンフィグ　外部立ち上げ処理
        /// <summary>
        /// Moves the first record whose ComponentID equals DEVICEID_CBM20A, together with the key
        /// at the same index, to the end of both lists so they stay paired. Example: keys [C, P, O]
        /// with C the controller become [P, O, C]. CreateSystemController uses DEVICEID_CBM20A for
        /// both controller types, so either one is moved.
        /// </summary>
        private void SortModules(ref List<string> idList, ref List<COM.AutoConfigData> moduleAutoConfigList)
        {
            for (int i = 0; i < moduleAutoConfigList.Count; i++)
            {
                COM.AutoConfigData autoConfig = moduleAutoConfigList[i];

                if (autoConfig.ComponentID == (COM.EnumComponentID)DEVICEID_CBM20A)
                {
                    string strId = idList[i];
                    // Removing first shifts later items down by one; the break stops the loop
                    // before it would meet the moved record again at the end.
                    moduleAutoConfigList.RemoveAt(i);
                    idList.RemoveAt(i);
                    idList.Add(strId);
                    moduleAutoConfigList.Add(autoConfig);
                    break;
                }
            }
        }

        /// <summary>
        /// 立ち上げ必要データの設定
        /// </summary>
        /// <param name="autoConfigInfo">立ち上げ必要データ</param>
        public void SetAutoConfigInfo(AutoConfigUIData autoConfigInfo)
        {
            // A null argument or the Online option clears the layout and stays Online. A
            // later GetDeviceInformation call will then throw.
            if ((autoConfigInfo == null) ||
                (autoConfigInfo.OptionType == AutoConfigUIData.EnumOption.Online))
            {
                _address = "";
                _optionType = AutoConfigUIData.EnumOption.Online;
                _virtualAutoConfigurationData = null;
                return;
            }

            // An Offline request must carry an IP address that AutoConfigUIData.CheckData accepts;
            // otherwise nothing is stored, the previous option and layout stay in place, and the
            // exception built by ExceptionHelper is thrown.
            if (autoConfigInfo.OptionType == AutoConfigUIData.EnumOption.Offline)
            {
                if (!AutoConfigUIData.CheckData(autoConfigInfo.IPAddress))
                {
                    // IPアドレスが見つからない場合は、エラー
                    throw ExceptionHelper.CreateInvalidOperationException(true);
                }
            }

            // Offline keeps the given IP address, while Virtual and any other option clear both
            // addresses; UpdateVirtualModuleInformation then reassigns _address from IPAddress and
            // recomputes _pdaAddress from the layout.
            _optionType = autoConfigInfo.OptionType;
            switch (_optionType)
            {
                case AutoConfigUIData.EnumOption.Online:
                case AutoConfigUIData.EnumOption.Offline:
                    _address = autoConfigInfo.IPAddress;
                    break;
                case AutoConfigUIData.EnumOption.Virtual:
                    _address = "";
                    _pdaAddress = "";
                    break;
                default:
                    _address = "";
                    _pdaAddress = "";
                    break;
            }

            // Stores the layout and derives all shared state from it; this must finish before
            // GetDeviceInformation, which relies on _cbmConfigDataList and the flags set here.
            UpdateVirtualModuleInformation(autoConfigInfo);
        }

        /// <summary>
        /// コネクション取得処理
        /// </summary>
        /// <param name="optionType">オプションタイプ</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="pdaAddress">PDAアドレス</param>
        /// <param name="connectionInfo">接続情報</param>
        internal static void GetConnectionInfo(
            AutoConfigUIData.EnumOption optionType, string ipAddress, string pdaAddress, out IUCConnectionInfo connectionInfo)
        {
            // A non-empty PDA address becomes PDA: followed by the address; null or empty stays
            // empty.
            var inPdaAddress = GetSubAddress(pdaAddress);

            // Starts from the static defaults: TCP/IP type, ConnectionAddress, empty sub-address
            // and details, shared port on. Only Offline overrides them below, so Online and
            // Virtual both keep ConnectionAddress.
            connectionInfo = new Calvetix.BELRARO.DataHelper.ConnectionInfo();
            connectionInfo.Type = ConnectionType;
            connectionInfo.Address = ConnectionAddress;
            connectionInfo.SubAddress = ConnectionSubAddress;
            connectionInfo.Details = ConnectionDetail;
            connectionInfo.SharedPort = ConnectionSharedPort;

            // Offlineモードの場合は、デフォルトのアドレスの変更を行います
            if (optionType == AutoConfigUIData.EnumOption.Offline)
            {
                // In Offline mode the caller's ipAddress replaces the default and the prefixed PDA
                // address becomes the sub-address.
                connectionInfo.Address = ipAddress;
                connectionInfo.SubAddress = inPdaAddress;
            }
            return;
        }
        #endregion

        #region 起動情報取得


        #region 仮想の装置情報からの更新


        /// <summary>
        /// 仮想の装置情報から更新
        /// </summary>
        /// <param name="autoConfigInfo">装置情報</param>
        private void UpdateVirtualModuleInformation(AutoConfigUIData autoConfigInfo)
        {
            // Every later lookup reads this stored layout; CreateAllDeviceCbmConfigData reorders
            // its ModuleList and rewrites subcontroller TypeID values, and CreatePump later
            // rewrites ModuleID values in it.
            _virtualAutoConfigurationData = autoConfigInfo.VirtualAutoConfigData;
            _address = autoConfigInfo.IPAddress;

            // 注入方式
            UpdateInjectionType();

            // ラックチェンジャーインストール情報
            UpdateInstalledRackChanger();

            // オーブン
            UpdateInstalledOven();

            // ポンプ
            UpdateInstalledPump();

            // オペレーションモード
            UpdateSystemOperationMode();

            // 圧力単位
            UpdatePressureUnit();

            // PDA
            UpdatePdaInfomation();

            // Runs last because the autosampler branch of CreateModuleCbmConfigData reads
            // _injectionType and _rackChangerInstalled, and may overwrite _injectionType.
            UpdateCbmConfigData();
        }
        /// <summary>
        /// 注入方式情報の更新
        /// </summary>
        private void UpdateInjectionType()
        {
            // Reads the InjectionType detail of the first autosampler in the list; anything that
            // is not an int entry, including no autosampler at all, yields -1.
            var detailData = this.FindDetailData(
                VIRTUAL.EnumModuleID.Autosampler, DetailID_InjectionType);
            var intData = detailData as VIRTUAL.DetailDataType<int>;
            if (intData == null)
            {
                _injectionType = -1;
            }
            else
            {
                _injectionType = intData.Value;
            }
        }

        /// <summary>
        /// ラックチェンジャー有効／無効の更新
        /// </summary>
        private void UpdateInstalledRackChanger()
        {
            // Takes the first autosampler's RackChangerInstalled flag; a missing or non-bool entry
            // leaves the rack changer off.
            var detailData = FindDetailData(
                VIRTUAL.EnumModuleID.Autosampler, DetailID_RackChangerInstalled);
            var boolData = detailData as VIRTUAL.DetailDataType<bool>;
            if (boolData == null)
            {
                _rackChangerInstalled = false;
            }
            else
            {
                _rackChangerInstalled = boolData.Value;
            }
        }

        /// <summary>
        /// True when at least one Oven module exists in the layout.
        /// </summary>
        private void UpdateInstalledOven()
        {
            _isInstalledOven = (FindModuleInformation(VIRTUAL.EnumModuleID.Oven) != null);
        }

        /// <summary>
        /// True when at least one Pump module exists in the layout.
        /// </summary>
        private void UpdateInstalledPump()
        {
            _isInstalledPump = (FindModuleInformation(VIRTUAL.EnumModuleID.Pump) != null);
        }

        /// <summary>
        /// Counts Pump modules: exactly 1 gives ISO, 2 to 4 give BGE, and 0 or more than 4 give
        /// ISO. Example: three pumps give BGE, and CreatePump then builds one two-pump gradient
        /// record plus one ISO record.
        /// </summary>
        private void UpdateSystemOperationMode()
        {
            int count = _virtualAutoConfigurationData.ModuleList.Count(
                m => (m.ModuleID == (int)VIRTUAL.EnumModuleID.Pump));

            switch (count)
            {
                #region 1台の場合

                case 1:
                    _systemOperationPumpMode = COM.PumpMode.ISO;
                    break;

                #endregion

                #region 2台以上の場合

                case 2:             // ２ポンプカラム１、カラム２設定モード
                case 3:
                case 4:

                    //オートコンフィグデータ作成のところで、メインポンプを置き換える。
                    _systemOperationPumpMode = COM.PumpMode.BGE;
                    break;
                #endregion

                default:
                    _systemOperationPumpMode = COM.PumpMode.ISO;
                    break;
            }
        }

        private void UpdatePressureUnit()
        {
            COM.EnumPressureUnitType[] types = COM.OptionalSettings.Settings.SupportedPressureUnitTypes;
            if ( (types == null) || (types.Length == 0) )
            {
                _pressureUnit = COM.EnumPressureUnitType.Unit_MPa;
            }
            else
            {
                _pressureUnit = COM.EnumPressureUnitType.Unit_MPa;
            }
        }

        /// <summary>
        /// The PDA counts as installed exactly when GetPdaAddress finds a non-empty address detail.
        /// </summary>
        private void UpdatePdaInfomation()
        {
            _pdaAddress = GetPdaAddress(_virtualAutoConfigurationData);

            // IPアドレスが存在すれば、Pdaインストール
            if (string.IsNullOrEmpty(_pdaAddress))
            {
                _isInstalledPDA = false;
            }
            else
            {
                _isInstalledPDA = true;
            }
        }


        /// <summary>
        /// フローチャンネルバルブ
        /// <param name="moduleID">装置情報</param>
        /// <returns>バルブタイプ</returns>
        /// </summary>
        private byte GetFlowChannelValve(VIRTUAL.EnumModuleID moduleID, COM.EnumModulePort port)
        {
            // フローチャンネルバルブ
            COM.EnumFlowChannelValveType nFCVType = COM.EnumFlowChannelValveType.FcvType0;

            // Reads FCV_Type from the module at index port among modules of this kind, as ordered
            // by FindModuleInformation; a missing entry, a non-int entry or a value not defined in
            // EnumFlowChannelValveType leaves FcvType0.
            var detailData = this.FindDetailData(moduleID, port, DetailID_FlowChannelValveType);
            var intData = detailData as VIRTUAL.DetailDataType<int>;
            if ((intData != null) &&
                Enum.IsDefined(typeof(COM.EnumFlowChannelValveType), intData.Value))
            {
                nFCVType = (COM.EnumFlowChannelValveType)intData.Value;
            }

            // Result byte: FcvType0 gives 0xD0, FcvType1 and FcvType2 both give 0xD1, any other
            // value 0. CreateModuleCbmConfigData stores it in the PumpA_sv to PumpD_sv or SubcA_sv
            // and SubcB_sv fields of _optionData.
            int id = 0;
            // フローチャンネルバルブのタイプで、補完データIDを補正
            switch (nFCVType)
            {
                case COM.EnumFlowChannelValveType.FcvType0:
                    id = 0xD0;
                    break;
                case COM.EnumFlowChannelValveType.FcvType1:
                    id = 0xD1;
                    break;
                case COM.EnumFlowChannelValveType.FcvType2:
                    id = 0xD1;
                    break;
                default:
                    id = 0;
                    break;
            }
            return (byte)id;
        }

        /// <summary>
        /// オーブン用フローチャンネルバルブ
        /// <param name="moduleID">装置情報</param>
        /// <returns>バルブタイプ</returns>
        /// </summary>
        private byte GetOvenValve(COM.EnumModulePort port, bool isValveR = false)
        {
            // フローチャンネルバルブ
            COM.EnumOvenValveType nFCVType = COM.EnumOvenValveType.None;

            // Left and right valves share this code; the flag only picks which detail key is read.
            string detailID = DetailID_OvenValveL;
            if (isValveR)
            {
                detailID = DetailID_OvenValveR;
            }
            // Reads from the oven at index port after FindModuleInformation sorts ovens by PortNo;
            // a missing or undefined value stays None.
            var detailData = this.FindDetailData(VIRTUAL.EnumModuleID.Oven, port, detailID);
            var intData = detailData as VIRTUAL.DetailDataType<int>;
            if ((intData != null) &&
                Enum.IsDefined(typeof(COM.EnumOvenValveType), intData.Value))
            {
                nFCVType = (COM.EnumOvenValveType)intData.Value;
            }

            int id = 0;
            // フローチャンネルバルブのタイプで、補完データIDを補正
            switch (nFCVType)
            {
                // None gives 0, FCV12AH and FCV32AH both give DEVICEID_FCV12AH (0xD2), FCV14AH
                // gives DEVICEID_FCV14AH (0xD4); the byte lands in the OvenA to OvenD valveL or
                // valveR field of _optionData.
                case COM.EnumOvenValveType.None:
                    id = 0x00;
                    break;
                case COM.EnumOvenValveType.FCV12AH:
                case COM.EnumOvenValveType.FCV32AH:
                    id = (int)DEVICEID_FCV12AH;
                    break;
                case COM.EnumOvenValveType.FCV14AH:
                    id = (int)DEVICEID_FCV14AH; // 装置ID FCV-14AH
                    break;
                default:
                    id = 0;
                    break;
            }
            return (byte)id;
        }

        /// <summary>
        /// 2ポジションバルブ
        /// <returns>バルブタイプ</returns>
        /// </summary>
        private byte GetTwoPositonValve(bool isValveB = false)
        {
            // フローチャンネルバルブ
            COM.EnumTwoValveType nFCVType = COM.EnumTwoValveType.None;

            // Reads SubconValveA, or SubconValveB when isValveB is set, from the first
            // SubController in the list without regard to port.
            string detailID = DetailID_SubconValveA;
            if (isValveB)
            {
                detailID = DetailID_SubconValveB;
            }
            var detailData = this.FindDetailData(VIRTUAL.EnumModuleID.SubController, detailID);
            var intData = detailData as VIRTUAL.DetailDataType<int>;
            if ((intData != null) &&
                Enum.IsDefined(typeof(COM.EnumTwoValveType), intData.Value))
            {
                nFCVType = (COM.EnumTwoValveType)intData.Value;
            }

            int id = 0;
            // フローチャンネルバルブのタイプで、補完データIDを補正
            switch (nFCVType)
            {
                // FCV12AH and FCV32AH both map to DEVICEID_FCV12AH; None and any other value leave
                // 0.
                case COM.EnumTwoValveType.FCV12AH:
                case COM.EnumTwoValveType.FCV32AH:
                    id = (int)DEVICEID_FCV12AH;
                    break;
                case COM.EnumTwoValveType.None:
                default:
                    break;
            }
            return (byte)id;
        }

        /// <summary>
        /// 6ポジションバルブ
        /// <returns>バルブタイプ</returns>
        /// </summary>
        private byte GetSixPositonValve(bool isValveD = false)
        {
            // フローチャンネルバルブ
            COM.EnumSixValveType nFCVType = COM.EnumSixValveType.None;
            
            // Picks SubconValveC or SubconValveD from the first SubController, in the same way as
            // the two-position variant.
            string detailID = DetailID_SubconValveC;
            if(isValveD)
            {
                detailID = DetailID_SubconValveD;
            }
            var detailData = this.FindDetailData(VIRTUAL.EnumModuleID.SubController, detailID);
            var intData = detailData as VIRTUAL.DetailDataType<int>;
            if ((intData != null) &&
                Enum.IsDefined(typeof(COM.EnumSixValveType), intData.Value))
            {
                nFCVType = (COM.EnumSixValveType)intData.Value;
            }

            int id = 0;
            // フローチャンネルバルブのタイプで、補完データIDを補正
            switch (nFCVType)
            {
                // FCV13AL and FCV14AH both map to DEVICEID_FCV14AH; None and any other value leave
                // 0.
                case COM.EnumSixValveType.FCV13AL:
                case COM.EnumSixValveType.FCV14AH:
                    id = (int)DEVICEID_FCV14AH;
                    break;
                case COM.EnumSixValveType.None:
                default:
                    break;
            }
            return (byte)id;
        }

        #endregion

        #region CBMオートコンフィグで立ち上げ対象となる機器情報作成
        /// <summary>
        /// A fresh LcnfOp per layout means option bytes from an earlier SetAutoConfigInfo call do
        /// not carry over; the module branches of CreateModuleCbmConfigData fill it while the list
        /// is built, so it has to exist before that.
        /// </summary>
        private void UpdateCbmConfigData()
        {
            //CBMオートコンフィグ専用のオプション設定情報作成
            _optionData = new LcnfOp();

            //全装置のCbmConfigData作成
            _cbmConfigDataList = CreateAllDeviceCbmConfigData(_virtualAutoConfigurationData.ModuleList);
        }

        /// <summary>
        /// 全装置のCbmConfigData作成
        /// </summary>
        /// <param name="moduleList">構成装置一覧</param>
        private List<COM.CbmConfigData> CreateAllDeviceCbmConfigData(
            List<VIRTUAL.ModuleInformation> moduleList)
        {
            // ポート番号初期化
            _pumpPort = 0;
            // All counters restart at 0 on each build, so ports count from 0 for the current
            // layout only.
            _ovenPort = 0;
            _detectorPort = 0;
            _subconPort = 0;
            _analogPort = 0;
            
            //ポート5のモジュールの並び順を整える
            //==========================================================
            var itemMain =
                moduleList.Find(m => m.ModuleID == (int)VIRTUAL.EnumModuleID.SystemController);

            // Requires a SystemController in the list, since Find returns null otherwise and
            // reading TypeID fails. Only the lite controller triggers the reordering of modules on
            // PumpPort5.
            if (itemMain.TypeID ==
                (int)VirtualAutoConfigurationIF.EnumVirtualSystemController.CBM20Alite)
            {
                //ポート5のポンプを他のポンプの位置に入れ替え
                if (moduleList.Exists(m => (m.ModuleID == (int)VIRTUAL.EnumModuleID.Pump) &&
                                      (m.PortNo == COM.NewConst.PumpPort5)))
                {
                    // A pump on PumpPort5 is moved to the index of the first pump on another port,
                    // or to index 1 when it is the only pump. Example: [controller, pump on 1,
                    // pump on 2, pump on PumpPort5] becomes [controller, pump on PumpPort5, pump
                    // on 1, pump on 2], so its CbmConfigData comes before the other pumps.
                    var port5Pump = moduleList.Find(m => (m.ModuleID == (int)VIRTUAL.EnumModuleID.Pump) &&
                                               (m.PortNo == COM.NewConst.PumpPort5));
                    int index = 1;
                    var otherPump = moduleList.Find(m => (m.ModuleID == (int)VIRTUAL.EnumModuleID.Pump) &&
                                                (!(m.PortNo == COM.NewConst.PumpPort5)));
                    if (otherPump != null)
                        index = moduleList.IndexOf(otherPump);

                    // This reorders the stored layout itself, so GetDeviceInformation later
                    // iterates the modules in the new order.
                    moduleList.Remove(port5Pump);
                    moduleList.Insert(index, port5Pump);
                }
                else if (moduleList.Exists(m => (m.ModuleID == (int)VIRTUAL.EnumModuleID.Autosampler) &&
                                      (m.PortNo == COM.NewConst.PumpPort5)))
                {
                    // Without a port-5 pump, an autosampler on PumpPort5 is moved to where the
                    // first pump stands, or to index 1 when there is no pump.
                    var port5Autosampler = moduleList.Find(m => (m.ModuleID == (int)VIRTUAL.EnumModuleID.Autosampler) &&
                                               (m.PortNo == COM.NewConst.PumpPort5));
                    int index = 1;
                    if (moduleList.Exists(m => (m.ModuleID == (int)VIRTUAL.EnumModuleID.Pump)))
                    {
                        var firstPump = moduleList.Find(m => (m.ModuleID == (int)VIRTUAL.EnumModuleID.Pump));
                        index = moduleList.IndexOf(firstPump);
                    }
                    moduleList.Remove(port5Autosampler);
                    moduleList.Insert(index, port5Autosampler);
                }
            }
            //==========================================================


            List<COM.CbmConfigData> configList = new List<COM.CbmConfigData>();

            // Records are appended in module-list order; that order decides which pumps CreatePump
            // groups together and which entry CreateEnvPar sees first in the system controller
            // record.
            foreach (var pModule in moduleList)
            {
                //モジュールグループ毎に処理
                List<COM.CbmConfigData> cfgList = CreateModuleCbmConfigData(pModule);

                if (cfgList != null)
                {
                    configList.AddRange(cfgList);
                }
            }

            return configList;
        }

        /// <summary>
        /// Returns the ROM version chosen for this module: among RomVersion details it takes the
        /// one whose PossibleModuleTypes contains the module's TypeID, since InitializeDetailData
        /// creates one such detail per group of types.
        /// </summary>
        private string GetRomVersion(VIRTUAL.ModuleInformation module)
        {
            var list = module.DetailList.FindAll(m => (m.ID == DetailID_RomVersion));
            if ((list == null) || list.Count == 0)
            {
                return "";
            }

            // Find returns null when no group lists this TypeID, and the as-cast then yields null
            // too, so that case also returns an empty string, as does a non-string entry.
            var detail = list.Find(m => m.PossibleModuleTypes.Contains(module.TypeID));
            var detailData = detail as VIRTUAL.DetailDataType<string>;
            if (detailData == null)
            {
                return "";
            }

            string romVersion = "";
            try
            {
                romVersion = detailData.Value;
            }
            catch (System.Exception)
            {
                // 入力せずに確定を選択された場合、Value作成処理でエラーになるので、
                // エラーが発生した場合は、あえて処理しません。
            }
            return romVersion;
        }

        /// <summary>
        /// ※モジュールグループ毎に対象装置作成
        /// </summary>
        /// <param name="module">装置情報</param>
        private List<COM.CbmConfigData> CreateModuleCbmConfigData(VIRTUAL.ModuleInformation module)
        {
            // Returns this module's record, followed by a rack changer record when the autosampler
            // branch creates one.
            List<COM.CbmConfigData> moduleList = new List<COM.CbmConfigData>();


            // ここは、公共のヘッダパーサーを使用しない暫定の方法で実施
            COM.CbmConfigData moduleData = new COM.CbmConfigData();
            COM.CbmConfigData subData    = null;

            // Defaults that stay in place for kinds or types the switch does not handle: ID 0,
            // empty name, port 0.
            moduleData.ID = 0;
            moduleData.Name = "";
            moduleData.Port = 0;
            moduleData.RomVersion = GetRomVersion(module);
            moduleData.SerialNo = "";
            moduleData.Data = 0;
            moduleData.CbmData = 0;
            // CH keeps the layout's PortNo; every Create method later finds this module's record
            // by CH equal to PortNo together with its device ID.
            moduleData.CH = (byte)module.PortNo;

            VIRTUAL.EnumModuleID moduleID = ConvertModuleID(module.ModuleID);

            //==========================================
            //モジュール種別ごとに対象装置作成処理実施
            //==========================================
            switch (moduleID)
            {
                case VIRTUAL.EnumModuleID.SystemController:
                    // TypeID is cast straight to the enum; a number with no case leaves ID 0 and
                    // GetModuleText returns an empty name.
                    EnumVirtualSystemController mainType = (EnumVirtualSystemController)module.TypeID;
                    moduleData.Name = GetModuleText(mainType);
                    switch (mainType)
                    {
                        case EnumVirtualSystemController.CBM20A:
                            moduleData.ID = (byte)DEVICEID_CBM20A;
                            break;

                        case EnumVirtualSystemController.CBM20Alite:
                            moduleData.ID = (byte)DEVICEID_CBM20ALITE;
                            break;
                    }
                    break;

                case VIRTUAL.EnumModuleID.Pump:
                    EnumVirtualPump pumpType1 = (EnumVirtualPump)module.TypeID;
                    moduleData.Name = GetModuleText(pumpType1);
                    switch (pumpType1)
                    {
                        case EnumVirtualPump.LC30AD:
                            moduleData.ID = (byte)DEVICEID_LC30AD;
                            break;
                        case EnumVirtualPump.LC20AD:
                            moduleData.ID = (byte)DEVICEID_LC20AD;
                            break;
                        case EnumVirtualPump.LC20AT:
                            moduleData.ID = (byte)DEVICEID_LC20AT;
                            break;
                    }
                    // ポートは、0から設定
                    moduleData.Port = (byte)GetPumpPort(module.PortNo);
                    // Port is the pump's position from GetPumpPort, not _pumpPort. Example: pumps
                    // listed on PortNo 1 and 2 plus one on PumpPort5 give positions 0 for
                    // PumpPort5, 1 for PortNo 1 and 2 for PortNo 2, so the pump on PortNo 2 fills
                    // PumpC_dgu and PumpC_sv. A position above 3 writes no option bytes.
                    switch (moduleData.Port)
                    {
                        case 0:
                            // ★ここといたるところのDGU/SVはCBM40Aに置き換えるための暫定対応
                            _optionData.PumpA_dgu = 0;
                            _optionData.PumpA_sv = GetFlowChannelValve(VIRTUAL.EnumModuleID.Pump,
                                                                       COM.EnumModulePort.A);
                            break;
                        case 1:
                            _optionData.PumpB_dgu = 0;
                            _optionData.PumpB_sv = GetFlowChannelValve(VIRTUAL.EnumModuleID.Pump,
                                                                       COM.EnumModulePort.B);
                            break;
                        case 2:
                            _optionData.PumpC_dgu = 0;
                            _optionData.PumpC_sv = GetFlowChannelValve(VIRTUAL.EnumModuleID.Pump,
                                                                       COM.EnumModulePort.C);
                            break;
                        case 3:
                            _optionData.PumpD_dgu = 0;
                            _optionData.PumpD_sv = GetFlowChannelValve(VIRTUAL.EnumModuleID.Pump,
                                                                       COM.EnumModulePort.D);
                            break;
                    }
                    // _pumpPort only counts pumps built; the pump Port itself came from
                    // GetPumpPort above.
                    _pumpPort++;
                    break;

                case VIRTUAL.EnumModuleID.Autosampler:
                    EnumVirtualAutosampler samplerType = (EnumVirtualAutosampler)module.TypeID;
                    moduleData.Name = GetModuleText(samplerType);
                    switch (samplerType)
                    {
                        case EnumVirtualAutosampler.SIL30AC:
                            moduleData.ID = (byte)DEVICEID_SIL30AC;
                            break;
                        case EnumVirtualAutosampler.SIL30ACMP:
                            moduleData.ID = (byte)DEVICEID_SIL30ACMP;
                            // SIL30ACMP, SIL20A and SIL20AC force the shared _injectionType to 0
                            // whatever the detail held; only SIL30AC keeps the detail value.
                            // Because the field is shared, every AutoConfigData built later in
                            // GetDeviceInformation carries this value.
                            _injectionType = 0;
                            break;
                        case EnumVirtualAutosampler.SIL20A:
                            moduleData.ID = (byte)DEVICEID_SIL20A;
                            _injectionType = 0;
                            break;
                        case EnumVirtualAutosampler.SIL20AC:
                            moduleData.ID = (byte)DEVICEID_SIL20AC;
                            _injectionType = 0;
                            break;
                    }

                    //注入方式取得とCBMデータ作成
                    if (_injectionType == 1) //１:ループモード
                    {
                        //移送先ポート２を表すビットを立てる。
                        moduleData.CbmData |= 0x10;
                        // Bit 0x10 is set in both CbmData and Data only for injection type 1; 0
                        // and -1 leave it clear. Example: a sampler record with CbmData 0 ends
                        // with 0x10.
                        moduleData.Data |= 0x10;
                    }

                    //ラックチェンジャー
                    if (_rackChangerInstalled && moduleData.ID != DEVICEID_SIL30ACMP)
                    {
                        // Extra record for the rack changer when the flag is on and the sampler is
                        // not SIL30ACMP. Its CH is not set here, and CreateAutosampler finds it by
                        // ID alone.
                        subData = new COM.CbmConfigData();
                        subData.ID = (byte)DEVICEID_RACKCHANGER;
                        subData.Name = "";
                        subData.Port = 0;
                        subData.RomVersion = "";
                        subData.SerialNo = "";
                        subData.Data = 0;
                        subData.CbmData = 0;
                    }
                    break;

                case VIRTUAL.EnumModuleID.Oven:
                    EnumVirtualOven ovenType = (EnumVirtualOven)module.TypeID;
                    moduleData.Name = GetModuleText(ovenType);
                    switch (ovenType)
                    {
                        case EnumVirtualOven.CTO20A:
                            moduleData.ID = (byte)DEVICEID_CTO20A;
                            break;

                        case EnumVirtualOven.CTO20AC:
                            moduleData.ID = (byte)DEVICEID_CTO20AC;
                            break;

                        case EnumVirtualOven.CTO30A:
                            moduleData.ID = (byte)DEVICEID_CTO30A;
                            break;

                        case EnumVirtualOven.CTO30AS:
                            moduleData.ID = (byte)DEVICEID_CTO30AS;
                            break;
                    }
                    // ポートは、0から設定
                    moduleData.Port = (byte)_ovenPort;
                    // Ovens get consecutive ports from _ovenPort in list order; ports 0 to 3 store
                    // left and right valve bytes for positions A to D, and a fifth oven gets a
                    // port but no valve bytes.
                    switch (_ovenPort)
                    {
                        case 0:
                            // ★ここといたるところのDGU/SVはCBM40Aに置き換えるための暫定対応
                            _optionData.OvenA_valveL = GetOvenValve(COM.EnumModulePort.A, false);
                            _optionData.OvenA_valveR = GetOvenValve(COM.EnumModulePort.A, true);
                            break;
                        case 1:
                            _optionData.OvenB_valveL = GetOvenValve(COM.EnumModulePort.B, false);
                            _optionData.OvenB_valveR = GetOvenValve(COM.EnumModulePort.B, true);
                            break;
                        case 2:
                            _optionData.OvenC_valveL = GetOvenValve(COM.EnumModulePort.C, false);
                            _optionData.OvenC_valveR = GetOvenValve(COM.EnumModulePort.C, true);
                            break;
                        case 3:
                            _optionData.OvenD_valveL = GetOvenValve(COM.EnumModulePort.D, false);
                            _optionData.OvenD_valveR = GetOvenValve(COM.EnumModulePort.D, true);
                            break;
                    }
                    _ovenPort++;
                    break;

                case VIRTUAL.EnumModuleID.Detector:
                    EnumVirtualDetector detectorType = (EnumVirtualDetector)module.TypeID;

                    moduleData.Name = GetModuleText(detectorType);
                    switch (detectorType)
                    {
                        case EnumVirtualDetector.RF20A:
                            moduleData.ID = (byte)DEVICEID_RF20A;
                            break;

                        case EnumVirtualDetector.RF20AXS:
                            moduleData.ID = (byte)DEVICEID_RF20AXS;
                            // Bit 0x02 is set in both CbmData and Data only for RF20AXS.
                            moduleData.CbmData |= 0x02; //オプティカルゲイン「なし」設定
                            moduleData.Data |= 0x02;
                            break;

                        case EnumVirtualDetector.SPD20A:
                            moduleData.ID = (byte)DEVICEID_SPD20A;
                            break;

                        case EnumVirtualDetector.SPD20AV:
                            moduleData.ID = (byte)DEVICEID_SPD20AV;
                            break;
                    }

                    //ポート番号
                    moduleData.Port = (byte)_detectorPort;

                    //蛍光検出器補完データの設定
                    UpdateDetectorChannelMode(ref moduleData);
                    // Both helpers act only on RF20A and RF20AXS IDs, and the cell-temperature one
                    // reads moduleData.Port, so Port has to be assigned before these calls.
                    UpdateDetectorCellTemperatureControl(ref moduleData);

                    // The first detector writes DetA_sv and every later one DetB_sv; both are set
                    // to 0.
                    if (0 == _detectorPort)
                    {
                        // ★ここといたるところのDGU/SVはCBM40Aに置き換えるための暫定対応
                        _optionData.DetA_sv = 0;
                    }
                    else
                    {
                        _optionData.DetB_sv = 0;
                    }
                    _detectorPort++;
                    break;

                case VIRTUAL.EnumModuleID.SubController:
                    //5Vを見て生成するのでここではポート番号の破棄のみ
                    moduleData.Port = (byte)_subconPort;
                    // Port comes from _subconPort in list order and also fixes the identity: the
                    // first subcontroller becomes OptionBoxVp with DEVICEID_SUBCVP and valve byte
                    // SubcA_sv, the second OptionBoxVpB with DEVICEID_SUBCVPB and SubcB_sv. A
                    // third keeps ID 0, an empty name and its old TypeID.
                    switch (moduleData.Port)
                    {
                        case 0:
                            // Rewriting the stored TypeID lets CreateSubController pick the A or B
                            // record builder from port order.
                            module.TypeID = 0;
                            moduleData.Name = GetModuleText(EnumVirtualSubcon.OptionBoxVp);
                            moduleData.ID = (byte)DEVICEID_SUBCVP;
                            _optionData.SubcA_sv = GetFlowChannelValve(VIRTUAL.EnumModuleID.SubController,
                                                                       COM.EnumModulePort.A);
                            break;
                        case 1:
                            module.TypeID = 1;
                            moduleData.Name = GetModuleText(EnumVirtualSubcon.OptionBoxVpB);
                            moduleData.ID = (byte)DEVICEID_SUBCVPB;
                            _optionData.SubcB_sv = GetFlowChannelValve(VIRTUAL.EnumModuleID.SubController,
                                                                       COM.EnumModulePort.B);
                            break;
                    }
                    _subconPort++;
                    break;

                case VIRTUAL.EnumModuleID.Analog:
                    // Analog identity follows PortNo rather than a counter: PortNo 0 gives
                    // DEVICEID_AD1, 1 gives DEVICEID_AD2, and each sets its option byte to 0x01;
                    // any other PortNo leaves ID 0.
                    if (module.PortNo == 0)
                    {
                        moduleData.ID = (byte)DEVICEID_AD1;
                        moduleData.SubID = DEVICEID_AD1;
                        moduleData.Name = Properties.Resources.ModelName_AD1;
                        _optionData.Ad1 = 0x01;
                    }
                    else if (module.PortNo == 1)
                    {
                        moduleData.ID = (byte)DEVICEID_AD2;
                        moduleData.SubID = DEVICEID_AD2;
                        moduleData.Name = Properties.Resources.ModelName_AD2;
                        _optionData.Ad2 = 0x01;
                    }
                    // Port still counts analog modules in list order, independent of the PortNo
                    // used above.
                    moduleData.Port = (byte)_analogPort;
                    _analogPort++;
                    break;

                case VIRTUAL.EnumModuleID.PDA:
                    // A PDA record keeps Port 0.
                    EnumVirtualPDA pdaType = (EnumVirtualPDA)module.TypeID;
                    moduleData.Name = GetModuleText(pdaType);
                    switch (pdaType)
                    {
                        case EnumVirtualPDA.SPDM30A:
                            moduleData.ID = (byte)DEVICEID_SPDM30A;
                            break;
                    }
                    break;

                case VIRTUAL.EnumModuleID.Unknown:
                default:
                    break;
            }

            // Only Offline passes records through VirtualAutoConfigDataBase converters; subData
            // may be null here and ChangeCbmConfigData returns early for it.
            if (_optionType == AutoConfigUIData.EnumOption.Offline)
            {
                ChangeCbmConfigData(ref moduleData);
                ChangeCbmConfigData(ref subData);
            }

            // Re-checked because ChangeCbmConfigData hands the record by ref to the converter.
            if (moduleData != null)
            {
                moduleList.Add(moduleData);
            }
            if (subData != null)
            {
                moduleList.Add(subData);
            }

            return moduleList;
        }

        /// <summary>
        /// ポート番号の取得
        /// </summary>
        /// <param name="portNumber">ポート番号</param>
        /// <returns>ポート番号</returns>
        private int GetPumpPort(int portNumber)
        {
            // Collects pumps in current list order, not sorted by PortNo, and puts the one on
            // PumpPort5 first; the result is the position of the pump whose PortNo matches.
            // Example: pumps on 3, 1 and PumpPort5 in that order become [PumpPort5, 3, 1], so
            // PortNo 1 gives 2.
            List<VIRTUAL.ModuleInformation> pumpList =
                _virtualAutoConfigurationData.ModuleList.FindAll(m => (m.ModuleID == (int)VIRTUAL.EnumModuleID.Pump));

            if (pumpList == null)
            {
                return 0;
            }

            // リストの先頭にパージャー（ポート5）を置く
            if (pumpList.Exists(m => (m.PortNo == COM.NewConst.PumpPort5)))
            {
                var item = pumpList.Find(m => (m.PortNo == COM.NewConst.PumpPort5));
                pumpList.Remove(item);
                pumpList.Insert(0, item);
            }

            // 引数のポート番号が一致したデータを取得
            var module = pumpList.Find(m => (m.PortNo == portNumber));

            // 見つからない場合は、０。見つかった場合は、リスト内の順番
            if (module == null)
            {
                // A PortNo with no matching pump maps to position 0.
                return 0;
            }
            else
            {
                return pumpList.IndexOf(module);
            }
        }

        /// <summary>
        /// PDA用蛍光検出器ＣｈMode情報設定
        /// </summary>
        /// <param name="moduleData">装置情報</param>
        private void UpdateDetectorChannelMode(
            ref COM.CbmConfigData moduleData)
        {
            // 蛍光検出器シリーズをでなければ、設定しない
            if (!IsFLDetector(moduleData.ID))
            {
                return;
            }

            // Sets bit 0x08 in both CbmData and Data for RF20A and RF20AXS; other bits are left as
            // they are.
            moduleData.CbmData |= 0x08; // チャンネル数「4」: 通常検出器 「１～４」のＭｏｄｅ切替をおこなわない

            // Dataにも初期値として書き込む
            moduleData.Data |= 0x08; // チャンネル数「4」: 通常検出器 「１～４」のＭｏｄｅ切替をおこなわない
            return;
        }

        private void UpdateDetectorCellTemperatureControl(
            ref COM.CbmConfigData moduleData)
        {
            // 蛍光検出器シリーズをでなければ、設定しない
            if (!IsFLDetector(moduleData.ID))
                return;

            // Port 0 reads the cell-temperature detail of the detector at index A and Port 1 that
            // at index B; any other Port falls back to A.
            COM.EnumModulePort portNo = COM.EnumModulePort.A;
            if (moduleData.Port == 0)
            {
                portNo = EnumModulePort.A;
            }
            else if (moduleData.Port == 1)
            {
                portNo = EnumModulePort.B;
            }

            // A missing or non-bool entry leaves both bit fields unchanged.
            var detailData = this.FindDetailData(
                VIRTUAL.EnumModuleID.Detector, portNo, DetailID_FLDetectorCellTemperatureControl);
            var boolData = detailData as VIRTUAL.DetailDataType<bool>;
            if (boolData == null)
            {
                return;
            }

            // True sets bit 0x04 and false clears it, in both fields. Example: an RF20AXS record
            // holds 0x0A after the 0x02 and 0x08 bits; on gives 0x0E, off leaves 0x0A.
            bool cellTemperatureControl = boolData.Value;
            // ONとした場合
            if (cellTemperatureControl == true)
            {
                //Cell温度制御オンビットを立てる。
                moduleData.CbmData |= 0x04; // オンにする
                moduleData.Data |= 0x04;    // オンにする
            }
            else
            {
                //Cell温度制御オフビットを立てる。
                moduleData.CbmData &= ~(uint)0x04; // オフにする
                moduleData.Data    &= ~(uint)0x04; // オフにする
            }
        }

        /// <summary>
        /// True only for DEVICEID_RF20A and DEVICEID_RF20AXS; the SPD IDs and every other ID give
        /// false.
        /// </summary>
        private bool IsFLDetector(byte ID)
        {
            bool isFLDetector = false;
            switch(ID)
            {
                case DEVICEID_RF20A:
                case DEVICEID_RF20AXS:
                    isFLDetector = true;
                    break;
                case DEVICEID_SPD20A:
                case DEVICEID_SPD20AV:
                    isFLDetector = false;
                    break;
            }
            return isFLDetector;
        }

        /// <summary>
        /// 仮想のオートコンフィグ向けに、実機のオートコンフィグ情報に変換処理
        /// <param name="moduleData">装置情報</param>
        /// </summary>
        private void ChangeCbmConfigData(ref COM.CbmConfigData moduleData)
        {
            if (moduleData == null)
            {
                return;
            }

            // Picks a converter by device ID and ROM version and lets it rewrite the record in
            // place through ref.
            var baseObj =
                VirtualAutoConfigDataBase.Create(moduleData.ID, moduleData.RomVersion);
            baseObj.UpdateCbmConfigData(ref moduleData);
        }
        #endregion

        #region 装置情報取得処理

        /// <summary>
        /// 構成情報を取得
        /// </summary>
        /// <param name="moduleID">装置ID</param>
        /// <param name="id">IDを取得</param>
        /// <returns>構成情報</returns>
        private DetailDataBase FindDetailData(VIRTUAL.EnumModuleID moduleID, string id)
        {
            // Looks only at the first module of the kind in list order; no module, or one with no
            // details, gives null.
            var module = FindModuleInformation(moduleID);
            if ((module == null) ||
                (module.DetailList == null) ||
                (module.DetailList.Count == 0))
            {
                return null;
            }

            // First detail whose ID equals the key, or null when none does.
            var detailData = module.DetailList.Find(m => (m.ID == id));
            return detailData;
        }


        private DetailDataBase FindDetailData(VIRTUAL.EnumModuleID moduleID, COM.EnumModulePort port, string id)
        {
            // Same as the overload above, but for the module at index port among that kind, as
            // ordered by FindModuleInformation.
            var module = FindModuleInformation(moduleID, port);
            if ((module == null) ||
                (module.DetailList == null) ||
                (module.DetailList.Count == 0))
            {
                return null;
            }

            var detailData = module.DetailList.Find(m => (m.ID == id));
            return detailData;
        }


        /// <summary>
        /// 装置情報を取得
        /// </summary>
        /// <param name="moduleID">装置ID</param>
        /// <returns>装置情報</returns>
        private VIRTUAL.ModuleInformation FindModuleInformation(VIRTUAL.EnumModuleID moduleID)
        {
            // First module of the kind in current list order, or null.
            var module = _virtualAutoConfigurationData.ModuleList.Find(m => (m.ModuleID == (int)moduleID));
            return module;
        }

        /// <summary>
        /// 装置情報を取得
        /// </summary>
        /// <param name="moduleID">装置ID</param>
        /// <returns>装置情報</returns>
        private VIRTUAL.ModuleInformation FindModuleInformation(VIRTUAL.EnumModuleID moduleID, COM.EnumModulePort port)
        {
            // Modules of the kind sorted by ascending PortNo, then for pumps the one on PumpPort5
            // moved to the front; port serves as an index into that list. Example: pumps on 3, 1
            // and PumpPort5 give [PumpPort5, 1, 3], so index 1 is the pump on PortNo 1. The list
            // must hold more than (int)port modules, or the indexer throws
            // ArgumentOutOfRangeException.
            var moduleList = _virtualAutoConfigurationData.ModuleList.FindAll(m => (m.ModuleID == (int)moduleID));
            moduleList.Sort((m, n) => { return m.PortNo - n.PortNo; });

            //リストの先頭にパージャー（ポート5）を置く
            if (moduleID == EnumModuleID.Pump)
            {
                if (moduleList.Exists(m => (m.PortNo == COM.NewConst.PumpPort5)))
                {
                    var item = moduleList.Find(m => (m.PortNo == COM.NewConst.PumpPort5));
                    moduleList.Remove(item);
                    moduleList.Insert(0, item);
                }
            }

            return moduleList[(int)port];
        }
        /// <summary>
        /// モジュールIDを装置種別に変換
        /// <param name="moduleID">装置情報</param>
        /// <returns>装置種別</returns>
        /// </summary>
        private VIRTUAL.EnumModuleID ConvertModuleID(int moduleID)
        {
            // A cast from int to an enum does not check the value, so a number outside
            // EnumModuleID comes back unchanged rather than as Unknown and falls to the default
            // branch of the callers' switches.
            VIRTUAL.EnumModuleID id = VIRTUAL.EnumModuleID.Unknown;
            try
            {
                // キャスト処理の結果がエラーだとInvalidCastExceptionが発生する場合がある
                id = (VIRTUAL.EnumModuleID)moduleID;
            }
            catch (InvalidCastException)
            {
                id = VIRTUAL.EnumModuleID.Unknown;
            }
            return id;
        }
        #endregion
        #endregion

        #region オートコンフィグデータ作成処理群
        /// <summary>
        /// モジュール単体の装置情報からオートコンフィグデータを作成する
        /// </summary>
        /// <param name="moduleConfiguraton">立ち上げ対象のモジュール一覧</param>
        /// <param name="id">立ち上げ対象の装置ID</param>
        /// <param name="autoConfigData">立ち上げ対象のオートコンフィグ情報</param>
        private void CreateModuleAutoConfigurationData(
                     VIRTUAL.ModuleInformation moduleConfiguraton,
                     out string id,
                     out COM.AutoConfigData autoConfigData)
        {
            //戻り値初期化処理
            id = "";
            // Both outputs start empty so an unhandled kind yields no record. After the
            // kind-specific builder, CreateEnvPar and CreateAuxEnv post-process the record; both
            // return at once outside Offline or when there is no record.
            autoConfigData = null;


            // モジュールIDで処理を切り分け
            VIRTUAL.EnumModuleID moduleID = ConvertModuleID(moduleConfiguraton.ModuleID);

            //※CBM20A向けに書き換えができる余地を残しておくため、直接記述。
            switch (moduleID)
            {
                // Each builder reads entries from _cbmConfigDataList, so UpdateCbmConfigData must
                // already have run for the current layout.
                case VIRTUAL.EnumModuleID.SystemController:
                    // メイン
                    CreateSystemController(moduleConfiguraton, out id, out autoConfigData);
                    break;
                case VIRTUAL.EnumModuleID.Pump:
                    // ポンプ
                    CreatePump(moduleConfiguraton, out id, out autoConfigData);
                    break;

                case VIRTUAL.EnumModuleID.Autosampler:
                    // オートサンプラー
                    CreateAutosampler(moduleConfiguraton, out id, out autoConfigData);
                    break;

                case VIRTUAL.EnumModuleID.Oven:
                    // カラムオーブン
                    CreateOven(moduleConfiguraton, out id, out autoConfigData);
                    break;

                case VIRTUAL.EnumModuleID.Detector:
                    // フォトダイオードアレイ検出器
                    CreateDetector(moduleConfiguraton, out id, out autoConfigData);
                    break;

                case VIRTUAL.EnumModuleID.SubController:
                    // オプションボックス
                    CreateSubController(moduleConfiguraton, out id, out autoConfigData);
                    break;

                case VIRTUAL.EnumModuleID.Analog:
                    // アナログ入力
                    CreateAnalog(moduleConfiguraton, out id, out autoConfigData);
                    break;

                case VIRTUAL.EnumModuleID.PDA:
                    // フォトダイオードアレイ検出器
                    CreatePDA(moduleConfiguraton, out id, out autoConfigData);
                    break;
                    
                // Modules that CreatePump marked Unknown end here and yield no record.
                case VIRTUAL.EnumModuleID.Unknown:
                default: // 対象外の装置
                    break;
            }


            // 補完データ情報を作成
            CreateEnvPar(ref autoConfigData);

            // 環境情報を作成
            CreateAuxEnv(ref autoConfigData);
        }

        /// <summary>
        /// 補完データ情報を作成します（仮想モードの場合）
        /// </summary>
        /// <param name="autoConfigData"></param>
        private void CreateEnvPar(ref COM.AutoConfigData autoConfigData)
        {
            // Virtual and Online records keep the zero-filled 0x5A-byte EnvPar from
            // CreateAutoConfigBaseData.
            if (_optionType != AutoConfigUIData.EnumOption.Offline)
            {
                return;
            }

            if ((autoConfigData == null) ||
                (autoConfigData.Configurations == null) ||
                (autoConfigData.Configurations.Length == 0))
            {
                return;
            }

            // The converter comes from the first configuration only; for the system controller
            // record that is the first entry of _cbmConfigDataList. Its UpdateEnvPar result
            // replaces EnvPar.
            var baseObj =
                VirtualAutoConfigDataBase.Create(
                    autoConfigData.Configurations[0].ID, autoConfigData.Configurations[0].RomVersion);
            autoConfigData.EnvPar = baseObj.UpdateEnvPar(autoConfigData.EnvPar);

        }

        /// <summary>
        /// 環境情報を作成
        /// </summary>
        /// <param name="autoConfigData">オートコンフィグ情報</param>
        private void CreateAuxEnv(ref COM.AutoConfigData autoConfigData)
        {
            // Outside Offline the AuxEnv built so far is kept: the four sampler parameters for an
            // autosampler, otherwise the one-slot array from CreateAutoConfigBaseData.
            if (_optionType != AutoConfigUIData.EnumOption.Offline)
            {
                return;
            }

            if ((autoConfigData == null) ||
                (autoConfigData.Configurations == null) ||
                (autoConfigData.Configurations.Length < 1))
            {
                return;
            }
            var baseObj =
                VirtualAutoConfigDataBase.Create(
                    autoConfigData.Configurations[0].ID, autoConfigData.Configurations[0].RomVersion);
            // The converter receives the current AuxEnv, so for an autosampler the four parameters
            // built in CreateAutosampler are its input.
            autoConfigData.AuxEnv = baseObj.UpdateAuxEnv(autoConfigData.AuxEnv);

        }

        #region モジュール毎のオートコンフィグ情報からオートコンフィグ情報を作成

        /// <summary>
        /// システムコントローラの情報を作成
        /// <param name="moduleConfiguraton">装置位置情報</param>
        /// <param name="id">autoConfigDataのキー</param>
        /// <param name="autoConfigData">オートコンフィグ情報</param>
        /// </summary>
        private void CreateSystemController(
                     VIRTUAL.ModuleInformation moduleConfiguraton,
                     out string id,
                     out COM.AutoConfigData autoConfigData)
        {
            // キー
            id = CreateDeviceID_Byte(DEVICEID_CBM20A);

            // オートコンフィグ情報
            autoConfigData = CreateAutoConfigBaseData((COM.EnumComponentID)DEVICEID_CBM20A);
            // The system controller record carries every CbmConfigData of the layout, other
            // modules included, as one array. Key and ComponentID come from DEVICEID_CBM20A
            // whichever controller type the layout names; the lite type shows only inside that
            // array.
            autoConfigData.Configurations = _cbmConfigDataList.ToArray();

            // 圧力単位情報
            autoConfigData.PressureUnit = COM.EnumPressureUnitType.Unit_MPa;
        }


        /// <summary>
        /// 送液ポンプの情報を作成
        /// <param name="moduleConfiguraton">装置位置情報</param>
        /// <param name="id">autoConfigDataのキー</param>
        /// <param name="autoConfigData">オートコンフィグ情報</param>
        /// </summary>
        private void CreatePump(
                     VIRTUAL.ModuleInformation moduleConfiguraton,
                     out string id,
                     out COM.AutoConfigData autoConfigData)
        {
            int id_int;
            COM.EnumComponentID eComponentID;

            // The component ID follows the mode from UpdateSystemOperationMode: in the gradient
            // modes the first pump handled takes the gradient ID and every later one becomes ISO,
            // while BGEx2 always gives BGE.
            var mode = _systemOperationPumpMode;
            switch (mode)
            {
                case PumpMode.ISO:
                    id_int = (int)COM.EnumComponentID.ISO;
                    eComponentID = COM.EnumComponentID.ISO;
                    break;

                case PumpMode.BGE:
                    if (!_isCreateMainPump)
                    {
                        id_int = (int)COM.EnumComponentID.BGE;
                        eComponentID = COM.EnumComponentID.BGE;
                    }
                    else
                    {
                        id_int = (int)COM.EnumComponentID.ISO;
                        eComponentID = COM.EnumComponentID.ISO;
                    }
                    break;

                case PumpMode.TGE:
                    if (!_isCreateMainPump)
                    {
                        id_int = (int)COM.EnumComponentID.TGE;
                        eComponentID = COM.EnumComponentID.TGE;
                    }
                    else
                    {
                        id_int = (int)COM.EnumComponentID.ISO;
                        eComponentID = COM.EnumComponentID.ISO;
                    }
                    break;

                case PumpMode.LPGE:
                    if (!_isCreateMainPump)
                    {
                        id_int = (int)COM.EnumComponentID.LPGE;
                        eComponentID = COM.EnumComponentID.LPGE;
                    }
                    else
                    {
                        id_int = (int)COM.EnumComponentID.ISO;
                        eComponentID = COM.EnumComponentID.ISO;
                    }
                    break;

                case PumpMode.BGEx2:
                    id_int = (int)COM.EnumComponentID.BGE;
                    eComponentID = COM.EnumComponentID.BGE;
                    break;

                default:  // 想定外の動作モード
                    id_int = (int)COM.EnumComponentID.ISO;
                    eComponentID = COM.EnumComponentID.ISO;
                    break;
            }

            // キー
            id = CreateDeviceID_Byte(id_int);

            // オートコンフィグ情報
            autoConfigData = CreateAutoConfigBaseData(eComponentID);
            // CH values of all pump records in _cbmConfigDataList order; a pump's position in this
            // list decides which other pumps a gradient record groups with it.
            List<int> pumpPort = new List<int>();
            foreach (COM.CbmConfigData temp in _cbmConfigDataList)
            {
                if (IsPumpID(temp.ID))
                {
                    pumpPort.Add(temp.CH);
                }

            }

            // A pump whose PortNo has no pump record keeps Configurations null and does not mark
            // the main pump as created.
            int index = pumpPort.IndexOf(moduleConfiguraton.PortNo);
            if (index < 0)
            {
                return;
            }

            // ISO and LPGE records hold only this pump; BGE adds the pump at the next position,
            // TGE the next two.
            switch (id_int)
            {
                case (int)COM.EnumComponentID.ISO:
                case (int)COM.EnumComponentID.LPGE:
                    autoConfigData.Configurations = new COM.CbmConfigData[]
                                               {
                                                   _cbmConfigDataList.Find(m => 
                                                                          (IsPumpID(m.ID) && (m.CH == pumpPort[index]))),
                                               };
                    break;

                case (int)COM.EnumComponentID.BGE:
                    // Trace: a lite controller with pumps on PumpPort5, 1 and 2, listed in that
                    // order after reordering, gives BGE. The PumpPort5 pump takes BGE with the
                    // pumps at positions 0 and 1, and the module after it in ModuleList, the pump
                    // on 1, is set to Unknown; the pump on 2 then becomes ISO with its own record.
                    // The marked element is simply the one behind this module in ModuleList, so
                    // the partner pump has to sit directly there.
                    autoConfigData.Configurations = new COM.CbmConfigData[]
                                               {
                                                   _cbmConfigDataList.Find(m => 
                                                                          (IsPumpID(m.ID) && (m.CH == pumpPort[index]))),
                                                   _cbmConfigDataList.Find(m => 
                                                                          (IsPumpID(m.ID) && (m.CH == pumpPort[index + 1]))),
                                               };

                    // 2カラムの場合、パージャーポートを消去
                    _virtualAutoConfigurationData.ModuleList[
                            _virtualAutoConfigurationData.ModuleList.IndexOf(moduleConfiguraton) + 1].ModuleID = (int)VIRTUAL.EnumModuleID.Unknown;
                    break;

                case (int)COM.EnumComponentID.TGE:
                    autoConfigData.Configurations = new COM.CbmConfigData[]
                                               {
                                                   _cbmConfigDataList.Find(m => 
                                                                          (IsPumpID(m.ID) && (m.CH == pumpPort[index]))),
                                                   _cbmConfigDataList.Find(m => 
                                                                          (IsPumpID(m.ID) && (m.CH == pumpPort[index + 1]))),
                                                   _cbmConfigDataList.Find(m => 
                                                                          (IsPumpID(m.ID) && (m.CH == pumpPort[index + 2]))),
                                               };

                    // 2カラムの場合、パージャーポートを消去
                    _virtualAutoConfigurationData.ModuleList[
                            _virtualAutoConfigurationData.ModuleList.IndexOf(moduleConfiguraton) + 1].ModuleID = (int)VIRTUAL.EnumModuleID.Unknown;
                    // TGE groups three pumps and marks the next two ModuleList elements Unknown;
                    // as with BGE, these marks stay in the stored layout until SetAutoConfigInfo
                    // replaces it.
                    _virtualAutoConfigurationData.ModuleList[
                            _virtualAutoConfigurationData.ModuleList.IndexOf(moduleConfiguraton) + 2].ModuleID = (int)VIRTUAL.EnumModuleID.Unknown;
                    break;
                default:
                    autoConfigData.Configurations = new COM.CbmConfigData[]
                                               {
                                                   _cbmConfigDataList.Find(m => 
                                                                          (IsPumpID(m.ID) && (m.CH == pumpPort[index]))),
                                               };
                    break;
            }
            // Set after any pump that found its record, so only the first such pump takes a
            // gradient ID.
            _isCreateMainPump = true;
        }
        /// <summary>
        /// True for the three pump device IDs.
        /// </summary>
        private static bool IsPumpID(int deviceID)
        {
            if ((deviceID == DEVICEID_LC30AD) ||
                (deviceID == DEVICEID_LC20AD) ||
                (deviceID == DEVICEID_LC20AT) )
            {
                    return true;
            }
            else
            {
                    return false;
            }
        }


        /// <summary>
        /// オートサンプラーの情報を作成
        /// <param name="moduleConfiguraton">装置位置情報</param>
        /// <param name="id">autoConfigDataのキー</param>
        /// <param name="autoConfigData">オートコンフィグ情報</param>
        /// </summary>
        private void CreateAutosampler(
                     VIRTUAL.ModuleInformation moduleConfiguraton,
                     out string id,
                     out COM.AutoConfigData autoConfigData)
        {
            // キー
            id = CreateDeviceID_Byte(0x90);

            // オートコンフィグ情報
            autoConfigData = CreateAutoConfigBaseData(COM.EnumComponentID.SAMPLER);
            // The key is CreateDeviceID_Byte(0x90), which formats as 90; Configurations holds the
            // sampler record first, then the rack changer record if present.
            List<COM.CbmConfigData> configList = new List<COM.CbmConfigData>();

            // The sampler record is chosen by sampler ID and CH equal to PortNo; the rack changer
            // record is found by ID alone, and a missing one is simply left out.
            COM.CbmConfigData tmpV30 = _cbmConfigDataList.Find(m =>
                                                   (IsAutosamplerID(m.ID) && (m.CH == moduleConfiguraton.PortNo)));

            COM.CbmConfigData tmpRc = _cbmConfigDataList.Find(m =>
                                                   (m.ID == (byte)DEVICEID_RACKCHANGER));
            if (tmpV30 != null)
            {
                configList.Add(tmpV30);
            }
            if (tmpRc != null)
            {
                configList.Add(tmpRc);
            }

            autoConfigData.Configurations = configList.ToArray();

            ////////////////////////////
            // Auxenv
            ////////////////////////////
            List<COM.CbmParamData> auxList = new List<COM.CbmParamData>();
            float tmpMaximumInjectionVolume = AuxEnvValue_MaximumInjectionVolume;
            float needLoopVol = GetNeedleLoopVolume();
            float valveLoopVol = GetValveLoopVolume();
            int rackOrder = GetRackOrder();
            // Injection type 0 takes the needle loop volume as the maximum injection volume; 1 and
            // the unread value -1 take the valve loop volume. Example in Virtual mode with type 0:
            // SLOOP.V 100, VLOOP.V 100, VLV.LPV 20, RACKODR 0, each formatted by
            // CBMCommand.MakeValueText.
            if (_injectionType == 0)  //０：ダイレクト(キャピラリループ)
            {
                tmpMaximumInjectionVolume = needLoopVol;
            }
            else
            {
                tmpMaximumInjectionVolume = valveLoopVol;
            }

            // 最大注入量
            COM.CbmParamData param = new COM.CbmParamData();
            param.Command =
                AuxEnvCommand_MaximumInjectionVolume;
            param.Value =
                CbmNet.CBMCommand.MakeValueText(
                    tmpMaximumInjectionVolume);
            auxList.Add(param);

            // ニードルループ
            param = new COM.CbmParamData();
            param.Command = AuxEnvCommand_NeedleLoopVolume;
            param.Value =
                CbmNet.CBMCommand.MakeValueText(needLoopVol);
            auxList.Add(param);

            // バルブループ
            param = new COM.CbmParamData();
            param.Command = AuxEnvCommand_ValveLoopVolume;
            param.Value =
                CbmNet.CBMCommand.MakeValueText(valveLoopVol);
            auxList.Add(param);

            // ラックオーダー
            param = new COM.CbmParamData();
            param.Command = AuxEnvCommand_RackOrder;
            param.Value =
                CbmNet.CBMCommand.MakeValueText((float)rackOrder);
            auxList.Add(param);

            // Four parameters in a fixed order replace the one-slot placeholder; in Offline
            // CreateAuxEnv then hands them to the converter.
            autoConfigData.AuxEnv = auxList.ToArray();
        }


        /// <summary>
        /// 注入量経歴
        /// </summary>
        private float GetNeedleLoopVolume()
        {
            // Virtual mode always uses the default of 100; other options read the first
            // autosampler's NeedleLoopVolume double and narrow it to float, falling back to 100
            // when absent.
            if (_optionType == AutoConfigUIData.EnumOption.Virtual)
            {
                return AuxEnvValue_NeedleLoopVolume;
            }

            var detailData =
                this.FindDetailData(
                    VIRTUAL.EnumModuleID.Autosampler, DetailID_NeedleLoopVolume);
            var doubleData = detailData as VIRTUAL.DetailDataType<double>;
            if (doubleData == null)
            {
                return AuxEnvValue_NeedleLoopVolume;
            }
            return (float)doubleData.Value;
        }


        /// <summary>
        /// バルブ注入量経歴
        /// </summary>
        private float GetValveLoopVolume()
        {
            // Same pattern as the needle loop, with the valve loop default of 20.
            if (_optionType == AutoConfigUIData.EnumOption.Virtual)
            {
                return AuxEnvValue_ValveLoopVolume;
            }

            var detailData =
                this.FindDetailData(
                    VIRTUAL.EnumModuleID.Autosampler, DetailID_ValveLoopVolume);
            var doubleData = detailData as VIRTUAL.DetailDataType<double>;
            if (doubleData == null)
            {
                return AuxEnvValue_ValveLoopVolume;
            }
            return (float)doubleData.Value;
        }

        /// <summary>
        /// ラックオーダー
        /// </summary>
        private int GetRackOrder()
        {
            // Virtual mode gives 0; otherwise the first autosampler's RackOrder int, or 0 when
            // absent.
            if (_optionType == AutoConfigUIData.EnumOption.Virtual)
            {
                return AuxEnvValue_RackOrder;
            }

            var detailData =
                this.FindDetailData(
                    VIRTUAL.EnumModuleID.Autosampler, DetailID_RackOrder);
            var intData = detailData as VIRTUAL.DetailDataType<int>;
            if (intData == null)
            {
                return AuxEnvValue_RackOrder;
            }
            return intData.Value;
        }
        /// <summary>
        /// True for the four sampler device IDs.
        /// </summary>
        private static bool IsAutosamplerID(int deviceID)
        {
            if ((deviceID == DEVICEID_SIL30AC) ||
                (deviceID == DEVICEID_SIL30ACMP) ||
                (deviceID == DEVICEID_SIL20A) ||
                (deviceID == DEVICEID_SIL20AC))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// カラムオーブンの情報を作成
        /// <param name="moduleConfiguraton">装置位置情報</param>
        /// <param name="id">autoConfigDataのキー</param>
        /// <param name="autoConfigData">オートコンフィグ情報</param>
        /// </summary>
        private void CreateOven(
                     VIRTUAL.ModuleInformation moduleConfiguraton,
                     out string id,
                     out COM.AutoConfigData autoConfigData)
        {
            // キー
            id = CreateDeviceID_Byte(0xB0);

            // オートコンフィグ情報
            autoConfigData = CreateAutoConfigBaseData(COM.EnumComponentID.OVEN);
            // The key is B0; the record is the entry with any of the four oven IDs and CH equal to
            // this module's PortNo. If none matches, the array holds one null element.
            autoConfigData.Configurations =
                new COM.CbmConfigData[]
                {
                    _cbmConfigDataList.Find(m => 
                                           ((m.ID == DEVICEID_CTO20A) ||
                                            (m.ID == DEVICEID_CTO20AC) ||
                                            (m.ID == DEVICEID_CTO30A) ||
                                            (m.ID == DEVICEID_CTO30AS)) &&
                                            (m.CH == moduleConfiguraton.PortNo)),
                };
        }

        /// <summary>
        /// フォトダイオードアレイ検出器／蛍光検出器の情報を作成
        /// <param name="moduleConfiguraton">装置位置情報</param>
        /// <param name="id">autoConfigDataのキー</param>
        /// <param name="autoConfigData">オートコンフィグ情報</param>
        /// </summary>
        private void CreateDetector(
                     VIRTUAL.ModuleInformation moduleConfiguraton,
                     out string id,
                     out COM.AutoConfigData autoConfigData)
        {
            // Branches on the stored TypeID; any other TypeID leaves id empty and no record.
            switch (moduleConfiguraton.TypeID)
            {
                // 蛍光検出器
                case (int)EnumVirtualDetector.RF20A:
                case (int)EnumVirtualDetector.RF20AXS:
                    CreateFLDetector(moduleConfiguraton, out id, out autoConfigData);
                    break;
                // ダイオードアレイ検出器
                case (int)EnumVirtualDetector.SPD20A:
                case (int)EnumVirtualDetector.SPD20AV:
                    CreateUVDetector(moduleConfiguraton, out id, out autoConfigData);
                    break;
                // 想定外の装置
                default:
                    id = "";
                    autoConfigData = null;
                    break;
            }
        }

        /// <summary>
        /// 蛍光検出の情報を作成
        /// <param name="moduleConfiguraton">装置位置情報</param>
        /// <param name="id">autoConfigDataのキー</param>
        /// <param name="autoConfigData">オートコンフィグ情報</param>
        /// </summary>
        private void CreateFLDetector(
                     VIRTUAL.ModuleInformation moduleConfiguraton,
                     out string id,
                     out COM.AutoConfigData autoConfigData)
        {
            // キー
            id = CreateDeviceID_Byte(0x21);

            // オートコンフィグ情報
            autoConfigData = CreateAutoConfigBaseData(COM.EnumComponentID.RF);
            // The key is 21; matches RF20A or RF20AXS records on this PortNo.
            autoConfigData.Configurations =
                new COM.CbmConfigData[]
                {
                    _cbmConfigDataList.Find(
                        m => ((m.ID == DEVICEID_RF20A) ||
                              (m.ID == DEVICEID_RF20AXS)) &&
                              (m.CH == moduleConfiguraton.PortNo)),
                };
        }

        /// <summary>
        /// フォトダイオードアレイの情報を作成
        /// <param name="moduleConfiguraton">装置位置情報</param>
        /// <param name="id">autoConfigDataのキー</param>
        /// <param name="autoConfigData">オートコンフィグ情報</param>
        /// </summary>
        private void CreateUVDetector(
                     VIRTUAL.ModuleInformation moduleConfiguraton,
                     out string id,
                     out COM.AutoConfigData autoConfigData)
        {
            // キー
            id = CreateDeviceID_Byte(0x20);

            // オートコンフィグ情報
            autoConfigData = CreateAutoConfigBaseData(COM.EnumComponentID.UV);
            // The key is 20; matches SPD20A or SPD20AV records on this PortNo.
            autoConfigData.Configurations =
                new COM.CbmConfigData[]
                {
                    _cbmConfigDataList.Find(
                        m => ((m.ID == DEVICEID_SPD20A) ||
                              (m.ID == DEVICEID_SPD20AV)) && 
                              (m.CH == moduleConfiguraton.PortNo)),
                };
        }


        /// <summary>
        /// オプションボックスVpの情報を作成
        /// <param name="moduleConfiguraton">装置位置情報</param>
        /// <param name="id">autoConfigDataのキー</param>
        /// <param name="autoConfigData">オートコンフィグ情報</param>
        /// </summary>
        private void CreateSubController(
                     VIRTUAL.ModuleInformation moduleConfiguraton,
                     out string id,
                     out COM.AutoConfigData autoConfigData)
        {
            // TypeID was rewritten from port order while the records were built, so the first
            // subcontroller goes to the A builder and every other one to B.
            if (moduleConfiguraton.TypeID == (int)EnumVirtualSubcon.OptionBoxVp)
            {
                CreateSubControllerA(moduleConfiguraton, out id, out autoConfigData);
            }
            else
            {
                CreateSubControllerB(moduleConfiguraton, out id, out autoConfigData);
            }
        }

        /// <summary>
        /// Key and ComponentID both come from DEVICEID_SUBCVP, so the key formats as C0; the record
        /// must carry that ID and CH equal to this module's PortNo.
        /// </summary>
        private void CreateSubControllerA(
                     VIRTUAL.ModuleInformation moduleConfiguraton,
                     out string id,
                     out COM.AutoConfigData autoConfigData)
        {
            // キー
            id = CreateDeviceID_Byte(DEVICEID_SUBCVP);

            // オートコンフィグ情報
            autoConfigData = CreateAutoConfigBaseData((COM.EnumComponentID)DEVICEID_SUBCVP);
            autoConfigData.Configurations =
                new COM.CbmConfigData[]
                {
                    _cbmConfigDataList.Find(m => (m.ID == DEVICEID_SUBCVP) && (m.CH == moduleConfiguraton.PortNo)),
                };
        }

        /// <summary>
        /// Key and ComponentID both come from DEVICEID_SUBCVPB, so the key formats as C1; the
        /// record must carry that ID and CH equal to this module's PortNo.
        /// </summary>
        private void CreateSubControllerB(
                     VIRTUAL.ModuleInformation moduleConfiguraton,
                     out string id,
                     out COM.AutoConfigData autoConfigData)
        {
            // キー
            id = CreateDeviceID_Byte(DEVICEID_SUBCVPB);

            // オートコンフィグ情報
            autoConfigData = CreateAutoConfigBaseData((COM.EnumComponentID)DEVICEID_SUBCVPB);
            autoConfigData.Configurations =
                new COM.CbmConfigData[]
                {
                    _cbmConfigDataList.Find(m => (m.ID == DEVICEID_SUBCVPB) && (m.CH == moduleConfiguraton.PortNo)),
                };
        }


        /// <summary>
        /// アナログ入力の情報を作成
        /// <param name="moduleConfiguraton">装置位置情報</param>
        /// <param name="id">autoConfigDataのキー</param>
        /// <param name="autoConfigData">オートコンフィグ情報</param>
        /// </summary>
        private void CreateAnalog(
                     VIRTUAL.ModuleInformation moduleConfiguraton,
                     out string id,
                     out COM.AutoConfigData autoConfigData)
        {
            // キー
            id = CreateDeviceID_Byte(0x01);

            // オートコンフィグ情報
            autoConfigData = CreateAutoConfigBaseData(COM.EnumComponentID.AD);
            // The key is 01; matches either analog ID on this PortNo.
            autoConfigData.Configurations =
                new COM.CbmConfigData[]
                {
                    _cbmConfigDataList.Find(m => ((m.ID == DEVICEID_AD1) ||
                                                  (m.ID == DEVICEID_AD2)) &&
                                                 (m.CH == moduleConfiguraton.PortNo)),
                };
        }



        /// <summary>
        /// フォトダイオードアレイの情報を作成
        /// <param name="moduleConfiguraton">装置位置情報</param>
        /// <param name="id">autoConfigDataのキー</param>
        /// <param name="autoConfigData">オートコンフィグ情報</param>
        /// </summary>
        private void CreatePDA(
                     VIRTUAL.ModuleInformation moduleConfiguraton,
                     out string id,
                     out COM.AutoConfigData autoConfigData)
        {
            // キー
            id = CreateDeviceID_Int(0x120);

            // オートコンフィグ情報
            autoConfigData = CreateAutoConfigBaseData(COM.EnumComponentID.PDA);
            // CreateDeviceID_Int(0x120) gives 120; the one-byte helper would cut 0x120 to 0x20 and
            // give 20, the key used for the SPD detectors.
            autoConfigData.Configurations =
                new COM.CbmConfigData[]
                {
                    _cbmConfigDataList.Find(m => (m.ID == DEVICEID_SPDM30A) && (m.CH == moduleConfiguraton.PortNo)),
                };
        }
        #endregion

        /// <summary>
        /// オートコンフィグ情報の基礎情報を作成
        /// <param name="componentID">装置ID</param>
        /// <returns>作成したオートコンフィグ情報</returns>
        /// </summary>
        private COM.AutoConfigData CreateAutoConfigBaseData(COM.EnumComponentID componentID)
        {
            // Fills the fields every record shares from the state derived in SetAutoConfigInfo;
            // callers then set Configurations and, for the sampler, AuxEnv.
            COM.AutoConfigData autoConfigData = new COM.AutoConfigData();

            // 装置ID
            autoConfigData.ComponentID = componentID;

            // CBM情報
            IUCConnectionInfo connectionInfo = null;
            // Offline records use the stored IP and PDA addresses; other options get the static
            // defaults.
            GetConnectionInfo(_optionType, _address, _pdaAddress, out connectionInfo);
            // Only Address, SubAddress and Type are copied; Details and SharedPort are not carried
            // over.
            autoConfigData.ConnectionInfo = new COM.CbmConnectionInfo();
            autoConfigData.ConnectionInfo.Address = connectionInfo.Address;
            autoConfigData.ConnectionInfo.SubAddress = connectionInfo.SubAddress;
            autoConfigData.ConnectionInfo.Type = connectionInfo.Type;

            // デモモードの取得
            autoConfigData.DemoMode = IsDemoMode();

            // Fast LC
            autoConfigData.FastLC = _isFastLC;

            // インジェクション
            autoConfigData.InjectionType = _injectionType;

            // オーブンインストール有無
            autoConfigData.IsInstalledOven = _isInstalledOven;

            // PDAインストール有無
            autoConfigData.IsInstalledPDA = _isInstalledPDA;

            // ポンプインストール有無
            autoConfigData.IsInstalledPump = _isInstalledPump;

            // 動作モード
            autoConfigData.Mode = _systemOperationPumpMode;

            // 圧力
            autoConfigData.PressureUnit = _pressureUnit;

            // 補正補完データ
            autoConfigData.AuxEnv = new COM.CbmParamData[1];

            // 環境情報
            autoConfigData.EnvPar = new byte[0x5A];

            // CBM情報
            autoConfigData.Configurations = null;

            // オプション情報
            if (_optionData == null)
            {
                _optionData = new LcnfOp();
            }
            // _optionData is created here when no layout has been built yet, so Option never comes
            // from a null object; its bytes are taken per record at this point.
            autoConfigData.Option = _optionData.ToByteArray();

            return autoConfigData;
        }


        /// <summary>
        /// デモモードの確認
        /// </summary>
        /// <returns>true:デモモード false:実機モード</returns>
        private bool IsDemoMode()
        {
            bool isDemo = false;
            // Only Virtual counts as demo mode. Any other option gives false.
            switch (_optionType)
            {
                case AutoConfigUIData.EnumOption.Online:
                case AutoConfigUIData.EnumOption.Offline:
                    isDemo = false;
                    break;
                case AutoConfigUIData.EnumOption.Virtual:
                    isDemo = true;
                    break;
            }
            return isDemo;
        }

        /// <summary>
        /// 装置IDの作成（1バイト）
        /// </summary>
        /// <param name="id">装置ID</param>
        /// <returns>装置ID</returns>
        private string CreateDeviceID_Byte(int id)
        {
            // Keeps the low eight bits and formats two uppercase hex digits: 0x70 gives 70, 0x1C
            // gives 1C, and 0x120 would give 20.
            byte lowByte = (byte)id;
            return lowByte.ToString("X2");
        }

        /// <summary>
        /// 装置IDの作成（intサイズ）
        /// </summary>
        /// <param name="id">装置ID</param>
        /// <returns>装置ID</returns>
        private string CreateDeviceID_Int(int id)
        {
            // Unsigned, unpadded uppercase hex: 0x120 gives 120, and a negative id such as -1
            // gives FFFFFFFF.
            UInt32 unsignedId = (UInt32)id;
            return unsignedId.ToString("X");
        }
        #endregion

        #region PDAのIP取得処理
        /// <summary>
        /// Static and given the layout as a parameter, so it works without SetAutoConfigInfo; a
        /// missing layout, PDA module or address detail each give an empty string.
        /// </summary>
        internal static string GetPdaAddress(VIRTUAL.VirtualAutoConfigurationData virtualData)
        {
            if ((virtualData == null) ||
                (virtualData.ModuleList == null) ||
                (virtualData.ModuleList.Count == 0))
            {
                return "";
            }

            // Only the first PDA module in the list is considered.
            var moduleList = virtualData.ModuleList.Find(m => m.ModuleID == (int)VIRTUAL.EnumModuleID.PDA);
            if (moduleList == null)
            {
                return "";
            }

            // IPアドレスを検索
            var detailData = moduleList.DetailList.Find(m => (m.ID == DetailID_PdaIpAddress));
            if (detailData == null)
            {
                return "";
            }
            // Returns the detail's text form from GetValueText.
            return detailData.GetValueText();
        }

        private static string GetSubAddress(string pdaAddress)
        {
            if (string.IsNullOrEmpty(pdaAddress))
            {
                return "";
            }
            // Example: an address abc becomes PDA:abc.
            return "PDA:" + pdaAddress;
        }
        #endregion

        #region 補完データの詳細情報　作成処理

        /// <summary>
        /// Unknown and Analog modules get a null list; other kinds get one RomVersion detail per
        /// entry of the ROM version table, or an empty list when the table lookup returns null.
        /// </summary>
        public static void InitializeDetailData(
            VIRTUAL.EnumModuleID moduleID, out List<DetailDataBase> detailDataList)
        {
            detailDataList = null;
            // 対象外の装置とアナログ入力は、UI情報を出さない。
            if (moduleID == VIRTUAL.EnumModuleID.Unknown || 
                moduleID == VIRTUAL.EnumModuleID.Analog)
            {
                return;
            }

            detailDataList = new List<DetailDataBase>();
            // ロムバージョン情報の取得
            List<VirtualRomVersionInformation.PossibleRomVersion> romVersionList = null;
            VirtualRomVersionInformation.GetVirtualRomVersionList(moduleID, out romVersionList);
            if (romVersionList == null)
            {
                return;
            }

            foreach(var item in romVersionList)
            {
                // ロムバージョンは、必ず設定する
                detailDataList.Add(
                    CreateDetailData_RomVersion(
                        item.PossibleRomVersionList, item.TypeList));
            }
        }

        /// <summary>
        /// Requires a non-empty version list: the first version is both minimum and maximum, the
        /// last is the base value, and the versions also serve as their own display texts. Example:
        /// [a, b, c] gives minimum and maximum a and base c.
        /// </summary>
        private static DetailDataBase CreateDetailData_RomVersion
                        (List<string> romVersionList, List<int> possibleModuleTypes)
        {
            string id = DetailID_RomVersion;
            string title = Properties.Resources.VirtualConfigDetail_RomVersion;
            string minimum = romVersionList[0];
            string maximum = romVersionList[0];
            string baseValue = romVersionList[romVersionList.Count - 1];
            var possibleRomVersionList = new List<string>();
            foreach (var item in romVersionList)
            {
                possibleRomVersionList.Add(item);
            }
            return DetailDataBase.Create(id, title, minimum, maximum, baseValue,
                                         romVersionList, possibleRomVersionList,
                                         "",
                                         possibleModuleTypes);
        }

        /// <summary>
        /// オーブンのフローチャンネルバルブに関するUI表示情報を作成
        /// </summary>
        /// <returns>オーブンのフローチャンネルバルブに関するUI表示情報</returns>
        public static DetailDataBase CreateDetailData_OvenValve(bool valveR = false)
        {
            // The flag picks the right or left key and title; GetOvenValve reads the chosen value
            // back with the same key.
            string id = valveR ? DetailID_OvenValveR : DetailID_OvenValveL;
            string title = valveR ? 
                Properties.Resources.VirtualConfigDetail_OvenValveR :
                Properties.Resources.VirtualConfigDetail_OvenValveL;
            int minimum       = (int)EnumOvenValveType.None;
            int maximum       = (int)EnumOvenValveType.None;
            // Offers None, FCV12AH, FCV32AH and FCV14AH with texts from ValveType and starts at
            // FCV32AH, which GetOvenValve maps to DEVICEID_FCV12AH.
            int baseValue     = (int)EnumOvenValveType.FCV32AH;
            var possibleValueList = new List<int>();
            var possibleValuetextList = new List<string>();
            possibleValueList.Add((int)EnumOvenValveType.None);
            possibleValueList.Add((int)EnumOvenValveType.FCV12AH);
            possibleValueList.Add((int)EnumOvenValveType.FCV32AH);
            possibleValueList.Add((int)EnumOvenValveType.FCV14AH);
            foreach (var item in possibleValueList)
            {
                possibleValuetextList.Add(ValveType.GetValveTypeText((EnumOvenValveType)item));
            }
            
            // Applies to oven TypeIDs 0 to 2; CTO30AS is not listed.
            var possibleModuleTypes = new List<int>();
            possibleModuleTypes.Add((int)EnumVirtualOven.CTO20A);
            possibleModuleTypes.Add((int)EnumVirtualOven.CTO20AC);
            possibleModuleTypes.Add((int)EnumVirtualOven.CTO30A);

            return DetailDataBase.Create(id, title, minimum, maximum, baseValue,
                                         possibleValueList, possibleValuetextList,
                                         "",
                                         possibleModuleTypes);
        }

        /// <summary>
        /// ラックチェンジャー有効／無効
        /// </summary>
        /// <returns>ラックチェンジャー有効／無効</returns>
        public static DetailDataBase CreateDetailData_InstalledRackChanger()
        {
            // Boolean entry starting on, offered for SIL30AC, SIL20A and SIL20AC; SIL30ACMP is
            // left out here just as it is when the rack changer record is built.
            string id = DetailID_RackChangerInstalled;
            string title = Properties.Resources.VirtualConfigDetail_RackChangerInstalled;
            bool minimum = false;
            bool maximum = false;
            bool baseValue = true;
            var possibleModuleTypes = new List<int>();
            possibleModuleTypes.Add((int)EnumVirtualAutosampler.SIL30AC);
            possibleModuleTypes.Add((int)EnumVirtualAutosampler.SIL20A);
            possibleModuleTypes.Add((int)EnumVirtualAutosampler.SIL20AC);
            return DetailDataBase.Create<bool>(id, title, minimum, maximum, baseValue, null, null,
                                         "",
                                         possibleModuleTypes);
        }


        /// <summary>
        /// 注入方法
        /// </summary>
        /// <returns>注入方法（選択肢）</returns>
        public static DetailDataBase CreateDetailData_InjectionType()
        {
            //０：ダイレクト(キャピラリループ) 1：ループ
            string id = DetailID_InjectionType;
            // Values 0 and 1 with direct and loop texts, starting at 1; offered only for sampler
            // TypeID 0, since the other sampler types have the value forced to 0 when their record
            // is built.
            string title = Properties.Resources.VirtualConfigDetail_InjectionType;
            int minimum = 0;
            int maximum = 0;
            int baseValue = 1;
            var stateValueList = new List<int>();
            var stateTextEnList = new List<string>();
            var possibleModuleTypes = new List<int>();
            stateValueList.Add(0);
            stateValueList.Add(1);
            stateTextEnList.Add(Properties.Resources.VirtualConfigDetail_InjectionTypeDirect);
            stateTextEnList.Add(Properties.Resources.VirtualConfigDetail_InjectionTypeLoop);

            possibleModuleTypes.Add(0);
            return DetailDataBase.Create<int>(id, title, minimum, maximum, baseValue,
                                              stateValueList, stateTextEnList,
                                              "",
                                              possibleModuleTypes);
        }


        /// <summary>
        /// ニードルループ(uL)
        /// </summary>
        /// <returns>ニードルループ(uL)</returns>
        public static DetailDataBase CreateDetailData_NeedleLoopVolume()
        {
            // Double entry in uL, starting at 100 within 10 to 2000, for sampler types 0 to 3;
            // GetNeedleLoopVolume reads it back as DetailDataType<double>.
            string id = DetailID_NeedleLoopVolume;
            string title = Properties.Resources.VirtualConfigDetail_NeedleLoopVolume;
            double baseValue = AuxEnvValue_NeedleLoopVolume;
            float minimum = AuxEnvValue_NeedleLoopVolumeMin;
            float maximum = AuxEnvValue_NeedleLoopVolumeMax;
            var baseValueList = new List<double>();
            var unitList = new List<string>();
            var possibleModuleTypes = new List<int>();
            possibleModuleTypes.Add(0);
            possibleModuleTypes.Add(1);
            possibleModuleTypes.Add(2);
            possibleModuleTypes.Add(3);
            return DetailDataBase.Create<double>(id, title, (double)baseValue, minimum, maximum,
                                                 baseValueList, unitList, UnitString.Unit_uL,
                                                 possibleModuleTypes);
        }

        /// <summary>
        /// バルブループ(uL)
        /// </summary>
        /// <returns>バルブループ(uL)</returns>
        public static DetailDataBase CreateDetailData_ValveLoopVolume()
        {
            // Double entry in uL, starting at 20 within 1 to 20, for sampler types 0 to 3; read
            // back by GetValveLoopVolume.
            string id = DetailID_ValveLoopVolume;
            string title = Properties.Resources.VirtualConfigDetail_ValveLoopVolume;
            double baseValue = AuxEnvValue_ValveLoopVolume;
            float minimum = AuxEnvValue_ValveLoopVolumeMin;
            float maximum = AuxEnvValue_ValveLoopVolumeMax;
            var baseValueList = new List<double>();
            var unitList = new List<string>();
            var possibleModuleTypes = new List<int>();
            possibleModuleTypes.Add(0);
            possibleModuleTypes.Add(1);
            possibleModuleTypes.Add(2);
            possibleModuleTypes.Add(3);
            return DetailDataBase.Create<double>(id, title, (double)baseValue, minimum, maximum,
                                                 baseValueList, unitList, UnitString.Unit_uL,
                                                 possibleModuleTypes);
        }

        /// <summary>
        /// ラックオーダー
        /// </summary>
        /// <returns>ラックオーダー</returns>
        public static DetailDataBase CreateDetailData_RackOrder()
        {
            string id = DetailID_RackOrder;
            string title = Properties.Resources.VirtualConfigDetail_RackOrder;
            // Choices 0 and 1 built from the default, with column-major and row-major texts; the
            // entry starts at 1 and is offered for sampler TypeID 1.
            var possibleValueList = new List<int>(new int[]
                                    { AuxEnvValue_RackOrder, 
                                      AuxEnvValue_RackOrder + 1 });
 
            var possibleValueTextList =
                new List<string>(new string[] 
                                 { Properties.Resources.VirtualConfigDetail_RackOrderColumnMajor,
                                   Properties.Resources.VirtualConfigDetail_RackOrderRowMajor });
            int minimum = AuxEnvValue_RackOrder;
            int maximum = AuxEnvValue_RackOrder;
            int baseValue = AuxEnvValue_RackOrder + 1;
            var possibleModuleTypes = new List<int>();
            possibleModuleTypes.Add(1);
            return DetailDataBase.Create<int>(id, title, (int)minimum, maximum, baseValue,
                                              possibleValueList, possibleValueTextList,
                                              UnitString.Unit_uL,
                                              possibleModuleTypes);
        }

        /// <summary>
        /// オプションボックスVp、オプションボックスVpb用の２ポジションバルブに関するUI表示情報を作成
        /// </summary>
        /// <returns>オプションボックスVp、オプションボックスVpb用の２ポジションバルブに関するUI表示情報</returns>
        public static DetailDataBase CreateDetailData_SubconTwoValve(bool valveB = false)
        {
            // Key A or B by flag; offers None, FCV12AH and FCV32AH, starting at FCV32AH, with no
            // module-type list.
            string id = valveB ? DetailID_SubconValveB : DetailID_SubconValveA;
            string title = valveB ? 
                Properties.Resources.VirtualConfigDetail_SubconValveB : 
                Properties.Resources.VirtualConfigDetail_SubconValveA;
            int minimum       = (int)EnumTwoValveType.None;
            int maximum       = (int)EnumTwoValveType.None;
            int baseValue     = (int)EnumTwoValveType.FCV32AH;
            var possibleValueList = new List<int>();
            var possibleValuetextList = new List<string>();
            possibleValueList.Add((int)EnumTwoValveType.None);
            possibleValueList.Add((int)EnumTwoValveType.FCV12AH);
            possibleValueList.Add((int)EnumTwoValveType.FCV32AH);
            foreach (var item in possibleValueList)
            {
                possibleValuetextList.Add(ValveType.GetTwoPosValveName((EnumTwoValveType)item));
            }

            return DetailDataBase.Create<int>(id, title, minimum, maximum, baseValue,
                                              possibleValueList, possibleValuetextList,
                                              "", null);
        }


        /// <summary>
        /// オプションボックスVp、オプションボックスVpb用の６ポジションバルブに関するUI表示情報を作成
        /// </summary>
        /// <returns>オプションボックスVp、オプションボックスVpb用の６ポジションバルブに関するUI表示情報</returns>
        public static DetailDataBase CreateDetailData_SubconSixValve(bool valveD = false)
        {
            // Key C or D by flag; offers None, FCV13AL and FCV14AH, starting at FCV14AH, with no
            // module-type list.
            string id = valveD ? DetailID_SubconValveD : DetailID_SubconValveC;
            string title = valveD ? 
                Properties.Resources.VirtualConfigDetail_SubconValveD : 
                Properties.Resources.VirtualConfigDetail_SubconValveC;
            int minimum       = (int)EnumSixValveType.None;
            int maximum       = (int)EnumSixValveType.None;
            int baseValue     = (int)EnumSixValveType.FCV14AH;
            var possibleValueList = new List<int>();
            var possibleValuetextList = new List<string>();
            possibleValueList.Add((int)EnumSixValveType.None);
            possibleValueList.Add((int)EnumSixValveType.FCV13AL);
            possibleValueList.Add((int)EnumSixValveType.FCV14AH);
            foreach (var item in possibleValueList)
            {
                possibleValuetextList.Add(ValveType.GetSixPosValveName((EnumSixValveType)item));
            }

            return DetailDataBase.Create<int>(id, title, minimum, maximum, baseValue,
                                              possibleValueList, possibleValuetextList,
                                              "", null);
        }

        /// <summary>
        /// 送液モジュール／オーブンのフローチャンネルバルブに関するUI表示情報を作成
        /// </summary>
        /// <param name="moduleID">対象のモジュールID</param>
        /// <param name="pumpType">対象のポンプ種別</param>
        /// <returns>フローチャンネルバルブに関するUI表示情報</returns>
        public static DetailDataBase CreateDetailData_FlowChannelValveType(
            VIRTUAL.EnumModuleID moduleID,
            EnumVirtualPump pumpType = EnumVirtualPump.LC30AD)
        {
            // Every module gets FcvType0 and FcvType1, starting at FcvType1; a pump of type
            // LC30AD, the parameter's default, also gets FcvType2 and starts there.
            // GetFlowChannelValve turns both FcvType1 and FcvType2 into 0xD1.
            string id = DetailID_FlowChannelValveType;
            string title = Properties.Resources.VirtualConfigDetail_FcvType;
            int minimum       = (int)EnumFlowChannelValveType.FcvType0;
            int maximum       = (int)EnumFlowChannelValveType.FcvType0;
            int baseValue     = (int)EnumFlowChannelValveType.FcvType1;
            
            var possibleValueList = new List<int>();
            var possibleValuetextList = new List<string>();

            possibleValueList.Add((int)EnumFlowChannelValveType.FcvType0);
            possibleValueList.Add((int)EnumFlowChannelValveType.FcvType1);
            possibleValuetextList.Add(GetFcvTypeText(EnumFlowChannelValveType.FcvType0));
            possibleValuetextList.Add(GetFcvTypeText(EnumFlowChannelValveType.FcvType1));

            // ポンプの場合は、アドバンストなどのタイプが利用できる
            if (moduleID == VIRTUAL.EnumModuleID.Pump && pumpType == EnumVirtualPump.LC30AD)
            {
                baseValue = (int)EnumFlowChannelValveType.FcvType2;

                possibleValueList.Add((int)EnumFlowChannelValveType.FcvType2);
                possibleValuetextList.Add(GetFcvTypeText(EnumFlowChannelValveType.FcvType2));
            }
            return DetailDataBase.Create<int>(
                id, 
                title, 
                minimum, 
                maximum, 
                baseValue,
                possibleValueList, 
                possibleValuetextList,
                "",
                null);
        }

        /// <summary>
        /// フォトダイオードアレイ用蛍光検出器ＣｈMode情報作成
        /// </summary>
        /// <returns>フォトダイオードアレイ用蛍光検出器ＣｈMode情報</returns>
        public static DetailDataBase CreateDetailData_FLDetectorChannelMode()
        {
            // Offers 2 and 4 channels, starting at Quad, for detector TypeIDs 0 and 1.
            string id = DetailID_FLDetectorChannelMode;
            string title = Properties.Resources.VirtualConfigDetail_FLDetectorChannelMode;
            int baseValue     = (int)EnumFLDetectorChannelMode.Quad;
            int minimum       = (int)EnumFLDetectorChannelMode.Quad;
            int maximum       = (int)EnumFLDetectorChannelMode.Dual;
            var possibleValueList = new List<int>();
            var possibleValuetextList = new List<string>();
            var possibleModuleTypes = new List<int>();

            possibleValueList.Add((int)EnumFLDetectorChannelMode.Dual); // 2 :  Ch数「2チャンネル」 
            possibleValueList.Add((int)EnumFLDetectorChannelMode.Quad); // 4  : Ch数「4チャンネル」
            possibleValuetextList.Add(GetFLDetectorChannelMode(EnumFLDetectorChannelMode.Dual));
            possibleValuetextList.Add(GetFLDetectorChannelMode(EnumFLDetectorChannelMode.Quad));
            possibleModuleTypes.Add((int)EnumVirtualDetector.RF20A);
            possibleModuleTypes.Add((int)EnumVirtualDetector.RF20AXS);
            return DetailDataBase.Create<int>(id, title, (int)minimum, maximum, baseValue,
                                              possibleValueList, possibleValuetextList,
                                              "",
                                              possibleModuleTypes);
        }

        /// <summary>
        /// フォトダイオードアレイ用蛍光検出器ON/OFF情報作成
        /// </summary>
        /// <returns>蛍光検出器ON/OFF情報作成</returns>
        public static DetailDataBase CreateDetailData_FLDetectorCellTemperature()
        {
            // Boolean entry starting on, for detector TypeIDs 0 and 1;
            // UpdateDetectorCellTemperatureControl reads it back by the same key.
            string id = DetailID_FLDetectorCellTemperatureControl;
            string title = Properties.Resources.VirtualConfigDetail_FLDetectorCellTemperatureControl;
            bool minimum = true;
            bool maximum = false;
            bool baseValue = true; //初期値はON
            var possibleModuleTypes = new List<int>();
            possibleModuleTypes.Add((int)EnumVirtualDetector.RF20A);
            possibleModuleTypes.Add((int)EnumVirtualDetector.RF20AXS);
            return DetailDataBase.Create<bool>(id, title, (bool)minimum, maximum, baseValue,
                                              null, null,
                                              "",
                                              possibleModuleTypes);
        }

        /// <summary>
        /// PDAのIPアドレス表示用
        /// </summary>
        /// <returns>PDAのIPアドレス表示情報</returns>
        public static DetailDataBase CreateDetailData_PdaIpAddress()
        {
            // String entry with an empty title and empty values under the shared PDA address key;
            // its module-type list holds int.MaxValue.
            string id = DetailID_PdaIpAddress;
            string title = "";
            string minimum = "";
            string maximum = "";
            string baseValue = "";
            var possibleModuleTypes = new List<int>();
            possibleModuleTypes.Add(int.MaxValue);
            return DetailDataBase.Create<string>(id, title, minimum, maximum, baseValue,
                                         null, null,
                                         "",
                                         possibleModuleTypes);
        }
        #endregion

        #region ＵＩ表示文字列取得処理
        /// <summary>
        /// Maps each flow channel valve type to its resource text; an undefined value gives an
        /// empty string.
        /// </summary>
        public static string GetFcvTypeText(EnumFlowChannelValveType fcvType)
        {
            string ret = "";
            switch (fcvType)
            {
                case EnumFlowChannelValveType.FcvType0:
                    ret = Properties.Resources.VirtualConfigDetail_FcvType0;
                    break;

                case EnumFlowChannelValveType.FcvType1:
                    ret = Properties.Resources.VirtualConfigDetail_FcvType1;
                    break;

                case EnumFlowChannelValveType.FcvType2:
                    ret = Properties.Resources.VirtualConfigDetail_FcvType2;
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Resource text for Dual or Quad, empty for anything else.
        /// </summary>
        private static string GetFLDetectorChannelMode(EnumFLDetectorChannelMode channelMode)
        {
            string ret = "";
            switch (channelMode)
            {
                case EnumFLDetectorChannelMode.Dual:
                    ret = Properties.Resources.VirtualConfigDetail_ChannelDualMode;
                    break;

                case EnumFLDetectorChannelMode.Quad:
                    ret = Properties.Resources.VirtualConfigDetail_ChannelQuadMode;
                    break;
                default:
                    break;
            }
            return ret;
        }
        #endregion

        #region モジュール名取得処理


        /// <summary>
        /// 対象モジュールの装置名を返す
        /// </summary>
        /// <param name="type">仮想モードオートコンフィグで設定された装置種別ID</param>
        /// <returns>対象モジュールの装置名</returns>
        public static string GetModuleText(EnumVirtualSystemController type)
        {
            // Name resource for a controller type, empty for undefined numbers.
            string ret = "";
            switch (type)
            {
                case EnumVirtualSystemController.CBM20A:
                    ret = COM.Resources.ComponentName.Module_CBM20A;
                    break;
                case EnumVirtualSystemController.CBM20Alite:
                    ret = COM.Resources.ComponentName.Module_CBM20Alite;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 対象モジュールの装置名を返す
        /// </summary>
        /// <param name="type">仮想モードオートコンフィグで設定された装置種別ID</param>
        /// <returns>対象モジュールの装置名</returns>
        public static string GetModuleText(EnumVirtualPump type)
        {
            // Unlike the controller overload, an undefined pump type returns type.ToString(),
            // which for a number outside the enum is the number itself, for example 7.
            string ret = "";
            switch (type)
            {
                case EnumVirtualPump.LC30AD:
                    ret = COM.Resources.ComponentName.Module_LC30AD;
                    break;

                case EnumVirtualPump.LC20AD:
                    ret = COM.Resources.ComponentName.Module_LC20AD;
                    break;

                case EnumVirtualPump.LC20AT:
                    ret = COM.Resources.ComponentName.Module_LC20AT;
                    break;
                default:
                    ret = type.ToString();
                    break;
            }
            return ret;
        }


        /// <summary>
        /// 対象モジュールの装置名を返す
        /// </summary>
        /// <param name="type">仮想モードオートコンフィグで設定された装置種別ID</param>
        /// <returns>対象モジュールの装置名</returns>
        public static string GetModuleText(EnumVirtualAutosampler type)
        {
            // Undefined sampler types also fall back to type.ToString().
            string ret = "";
            switch (type)
            {
                case EnumVirtualAutosampler.SIL30AC:
                    ret = COM.Resources.ComponentName.Module_SIL30AC;
                    break;
                case EnumVirtualAutosampler.SIL30ACMP:
                    ret = COM.Resources.ComponentName.Module_SIL30ACMP;
                    break;
                case EnumVirtualAutosampler.SIL20A:
                    ret = COM.Resources.ComponentName.Module_SIL20A;
                    break;
                case EnumVirtualAutosampler.SIL20AC:
                    ret = COM.Resources.ComponentName.Module_SIL20AC;
                    break;
                default:
                    ret = type.ToString();
                    break;
            }
            return ret;
        }


        /// <summary>
        /// 対象モジュールの装置名を返す
        /// </summary>
        /// <param name="type">仮想モードオートコンフィグで設定された装置種別ID</param>
        /// <returns>対象モジュールの装置名</returns>
        public static string GetModuleText(EnumVirtualOven type)
        {
            // Undefined oven types give an empty name.
            string ret = "";
            switch (type)
            {
                case EnumVirtualOven.CTO20A:
                    ret = COM.Resources.ComponentName.Module_CTO20A;
                    break;
                case EnumVirtualOven.CTO20AC:
                    ret = COM.Resources.ComponentName.Module_CTO20AC;
                    break;
                case EnumVirtualOven.CTO30A:
                    ret = COM.Resources.ComponentName.Module_CTO30A;
                    break;
                case EnumVirtualOven.CTO30AS:
                    ret = COM.Resources.ComponentName.Module_CTO30AS;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 対象モジュールの装置名を返す
        /// </summary>
        /// <param name="type">仮想モードオートコンフィグで設定された装置種別ID</param>
        /// <returns>対象モジュールの装置名</returns>
        public static string GetModuleText(EnumVirtualDetector type)
        {
            // Undefined detector types give an empty name.
            string ret = "";
            switch (type)
            {
                case EnumVirtualDetector.RF20A:
                    ret = COM.Resources.ComponentName.Module_RF20A;
                    break;
                case EnumVirtualDetector.RF20AXS:
                    ret = COM.Resources.ComponentName.Module_RF20AXS;
                    break;
                case EnumVirtualDetector.SPD20A:
                    ret = COM.Resources.ComponentName.Module_SPD20A;
                    break;
                case EnumVirtualDetector.SPD20AV:
                    ret = COM.Resources.ComponentName.Module_SPD20AV;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 対象モジュールの装置名を返す
        /// </summary>
        /// <param name="type">仮想モードオートコンフィグで設定された装置種別ID</param>
        /// <returns>対象モジュールの装置名</returns>
        public static string GetModuleText(EnumVirtualSubcon type)
        {
            // OptionBoxVp and OptionBoxVpB get separate names, matching the A and B identities
            // assigned from port order.
            string ret = "";
            switch (type)
            {
                case EnumVirtualSubcon.OptionBoxVp:
                    ret = COM.Resources.ComponentName.Module_Subcon;
                    break;
                case EnumVirtualSubcon.OptionBoxVpB:
                    ret = COM.Resources.ComponentName.Module_SubconB;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 対象モジュールの装置名を返す
        /// </summary>
        /// <param name="type">仮想モードオートコンフィグで設定された装置種別ID</param>
        /// <returns>対象モジュールの装置名</returns>
        public static string GetModuleText(EnumVirtualAnalog type)
        {
            // The single analog member maps to the VirtualModule_AnalogInput resource; any other
            // value gives an empty name.
            string ret = "";
            switch (type)
            {
                case EnumVirtualAnalog.AD:
                    ret = Properties.Resources.VirtualModule_AnalogInput;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 対象モジュールの装置名を返す
        /// </summary>
        /// <param name="type">仮想モードオートコンフィグで設定された装置種別ID</param>
        /// <returns>対象モジュールの装置名</returns>
        public static string GetModuleText(EnumVirtualPDA type)
        {
            // The single PDA member maps to its name resource; any other value gives an empty
            // name.
            string ret = "";
            switch (type)
            {
                case EnumVirtualPDA.SPDM30A:
                    ret = COM.Resources.ComponentName.Module_SPDM30A;
                    break;
            }
            return ret;
        }
        #endregion
    }
}
