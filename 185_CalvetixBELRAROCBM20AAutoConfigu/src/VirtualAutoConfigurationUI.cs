/*
 * Hosts an inner virtual-mode configuration editor inside a panel and feeds it a catalogue of
 * ports, module kinds, selectable types and detail settings. The catalogue is built fresh whenever
 * the option type is set to Offline or Virtual. Saved settings arrive as XML through
 * SetAutoConfigInfo, which keeps the parsed data and its IP address so that the next catalogue
 * build can reuse them. GetAutoConfigInfo goes the other way: it reads the address and module
 * layout back from the inner editor and serializes them. The selectable types for each module kind
 * come from comma-separated lists in the shared optional settings, filtered against the names the
 * matching enum defines. Because the catalogue reads IPAddress and the stored data,
 * SetAutoConfigInfo has to run before OptionType is assigned if saved values are to reach the
 * inner editor; the static CreateInitialData builds default XML without any instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.BELRARO.VirtualMode;
using CommonData = Calvetix.BELRARO.CBM20A.CommonData;
using CommonUI = Calvetix.BELRARO.CBM20A.CommonUI;
using DataHelper = Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
    /// <summary>
    /// User control that implements the auto-configuration and validation interfaces mostly by
    /// delegating to an inner editor created in the constructor. Its own state is the option type,
    /// the last successfully parsed saved data and the IP address, and all three feed the catalogue
    /// and the serialized output.
    /// </summary>
    public class VirtualAutoConfigurationUI : UserControl, IUCUIAutoConfig, IValdiateSettings
    {
        #region フィールド

        /// <summary>CBM20AのPort最大数</summary>
        private static readonly int MaxPort_CBM20A = 8;

        /// <summary>CBM20AのAnalog入力Port最大数</summary>
        private static readonly int MaxAnalogPort_CBM20A = 2;

        /// <summary>CBM20AliteのPort最大数</summary>
        private static readonly int MaxPort_CBM20Alite = 4;

        /// <summary>CBM20AliteのAnalog入力Port最大数</summary>
        private static readonly int MaxAnalogPort_CBM20Alite = 0;

        /// <summary>使用可能なモジュールリストの区切り文字</summary>
        private static readonly char SuportedModelSeparator = ',';

        /// <summary>Calvetix LMS推奨値の規定値</summary>
        private static readonly string SystemControllerIPAddress = "192.168.200.99";

        /// <summary>仮想モードSetting設定画面(IF版)</summary>
        private IVirtualAutoConfigurationUI _autoConfigurationUI = null;

        /// <summary>コンフィグ初期化情報</summary>
        private AutoConfigUIData _autoConfigUIData = null;

        /// <summary>
        /// Starts as Virtual, but only the OptionType setter triggers a catalogue build, so this
        /// default alone pushes nothing to the inner editor. The value is also passed into
        /// detail-data building and connection-info creation, so it matters even before the setter
        /// runs.
        /// </summary>
        private AutoConfigUIData.EnumOption _optionType = AutoConfigUIData.EnumOption.Virtual;

        #endregion

        #region プロパティ

        /// <summary>
        /// オンライン、オフライン、シミュレーションの設定を行います。
        /// </summary>
        public AutoConfigUIData.EnumOption OptionType
        {
            get
            {
                return _optionType;
            }
            set
            {
                // The field is stored before the catalogue is built because
                // CreateInitializedInformation and the internal-module builders read _optionType
                // rather than the value parameter; reversing these steps would build the catalogue
                // for the previous mode.
                _optionType = value;
                InitializeInformation information = null;

                // Offline and Virtual build the same catalogue. The only difference comes from
                // GetDetailData, which appends three extra autosampler items for Offline. Online
                // and any other value leave information null, so the inner editor keeps whatever
                // it was last given.
                switch (_optionType)
                {
                        // オンライン設定時は初期化しない
                    case AutoConfigUIData.EnumOption.Online:
                        information = null;
                        break;

                    case AutoConfigUIData.EnumOption.Offline:
                        information = CreateInitializedInformation();
                        break;

                    case AutoConfigUIData.EnumOption.Virtual:
                        information = CreateInitializedInformation();
                        break;

                    default:
                        information = null;
                        break;
                }

                // The inner editor is not initialized when no catalogue was built, which happens
                // for Online and unlisted option values. Setting the same option twice rebuilds
                // and re-sends the whole catalogue each time.
                if (_autoConfigurationUI != null && information != null)
                {
                    _autoConfigurationUI.Initialize(information);
                }
            }
        }

        /// <summary>
        /// IPアドレスを取得、設定します。
        /// </summary>
        public string IPAddress
        {
            // Written by SetAutoConfigInfo from saved data, by GetConnectionInfo from the inner
            // editor, and again by GetAutoConfigInfo. It is read when the catalogue is built, so
            // it is null in the catalogue unless one of these ran or a caller assigned it first.
            get;
            set;
        }

        #endregion

        #region コンストラクタ

        public VirtualAutoConfigurationUI()
        {
            // Must run before InitializeAutoConfigurationUI because that method adds the inner
            // editor to _panel, which is only created here; swapping the two calls would
            // dereference a null panel.
            InitializeComponent();

            InitializeAutoConfigurationUI();
        }

        private void InitializeAutoConfigurationUI()
        {
            // The inner editor is held through its interface, but it must also be a UserControl to
            // be placed in the panel. Both the panel and this control auto-size, so the host grows
            // and shrinks to fit the inner editor.
            _autoConfigurationUI = new VirtualMode.AutoConfigurationUI();
            this._panel.Controls.Add(this._autoConfigurationUI as UserControl);
        }

        /// <summary>
        /// 設定画面で設定した情報から初期化情報を作成する。
        /// </summary>
        private InitializeInformation CreateInitializedInformation()
        {
            // Assembles everything the inner editor needs in one object: the address, the port
            // layout for two system-configuration keys, eight module descriptions, the
            // internal-port choices and an initial module layout.
            InitializeInformation information = new InitializeInformation();

            // Copied from the property as it stands at build time, so later changes to IPAddress
            // do not reach an editor that was already initialized.
            information.IPAddress = this.IPAddress;
            information.SystemConfiguration = new VirtualSystemConfiguration();
            information.SystemConfiguration.SystemName = Properties.Resources.VirtualConfig_SystemName;
            information.SystemConfiguration.PortList = new Dictionary<int, List<VirtualSystemConfiguration.PortInformation>>();

            // Key 0 gets a daisy-chain entry limited to 8 and an analog entry limited to 2. Key 1
            // gets only a daisy-chain entry limited to 4, because its analog maximum is 0 and
            // CreateSystemConfiguration skips any entry whose limit is not positive.
            List<VirtualSystemConfiguration.PortInformation> portInfomationList = CreateSystemConfiguration(MaxPort_CBM20A, MaxAnalogPort_CBM20A, 0);
            information.SystemConfiguration.PortList[0] = portInfomationList;
            portInfomationList = CreateSystemConfiguration(MaxPort_CBM20Alite, MaxAnalogPort_CBM20Alite, 1);
            information.SystemConfiguration.PortList[1] = portInfomationList;

            // Eight module kinds are offered in this order. System controller, PDA and analog pass
            // isShow false; the other five use the default of true.
            information.ModuleList = new List<AddedModuleInformation>();
            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.SystemController, _optionType, false));
            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.PDA, _optionType, false));
            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.Pump, _optionType));
            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.Autosampler, _optionType));
            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.Oven, _optionType));
            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.Detector, _optionType));
            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.Analog, _optionType, false));
            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.SubController, _optionType));

            // The internal-port choices are built per call, so their detail lists also reflect the
            // current option type.
            information.InternalPortList = CreateInternalPortInformationList();

            // With no saved data, the initial layout holds a single system controller at port 0.
            // Otherwise the layout parsed by SetAutoConfigInfo is passed on as it is.
            if (this._autoConfigUIData == null)
            {
                information.InitialAutoConfiguration = new VirtualAutoConfigurationData();
                information.InitialAutoConfiguration.ModuleList = new List<ModuleInformation>();
                information.InitialAutoConfiguration.ModuleList.Add(CreateAutoConfigurationData(EnumModuleID.SystemController));
            }
            else
            {
                information.InitialAutoConfiguration = this._autoConfigUIData.VirtualAutoConfigData;
            }

            return information;
        }

        /// <summary>
        /// システム構成情報を作成します。
        /// </summary>
        /// <param name="maxPort">デイジーチェーン最大数</param>
        /// <param name="maxAnalogPort">アナログ入力ポート最大数</param>
        private static List<VirtualSystemConfiguration.PortInformation> CreateSystemConfiguration(int maxPort, int maxAnalogPort, int maxInternalPort)
        {
            // One PortInformation is created up front for the daisy-chain entry, and a new one
            // replaces it before the analog entry, so the two list items are distinct objects.
            List<VirtualSystemConfiguration.PortInformation> portInformationList = new List<VirtualSystemConfiguration.PortInformation>();
            VirtualSystemConfiguration.PortInformation portInfo = new VirtualSystemConfiguration.PortInformation();

            // デイジーチェーン情報
            if (maxPort > 0)
            {
                // Daisy-chain ports accept pump, autosampler, oven, detector and sub-controller
                // modules, capped at maxPort.
                portInfo.ConnectableModuleID = new List<int>();
                portInfo.ConnectableModuleID.Add((int)EnumModuleID.Pump);
                portInfo.ConnectableModuleID.Add((int)EnumModuleID.Autosampler);
                portInfo.ConnectableModuleID.Add((int)EnumModuleID.Oven);
                portInfo.ConnectableModuleID.Add((int)EnumModuleID.Detector);
                portInfo.ConnectableModuleID.Add((int)EnumModuleID.SubController);
                portInfo.Limit = maxPort;
                portInfo.Name = Properties.Resources.VirtualConfig_PortName;
                portInformationList.Add(portInfo);
            }

            // アナログ入力情報
            if (maxAnalogPort > 0)
            {
                // Analog ports accept only the analog module. With maxAnalogPort 0 this block is
                // skipped and the list has one entry; with both limits at 0 or below, the result
                // is an empty list.
                portInfo = new VirtualSystemConfiguration.PortInformation();
                portInfo.ConnectableModuleID = new List<int>();
                portInfo.ConnectableModuleID.Add((int)EnumModuleID.Analog);
                portInfo.Limit = maxAnalogPort;
                portInfo.Name = Properties.Resources.VirtualConfig_AnalogPortName;
                portInformationList.Add(portInfo);
            }

            return portInformationList;
        }

        /// <summary>
        /// 内部ポートモジュール情報を作成します。
        /// </summary>
        private InternalPortInformation CreateInternalPortInformationList()
        {
            InternalPortInformation information = new InternalPortInformation();
            InternalPortInformation.InternalPortModuleInformationList infomationList = new InternalPortInformation.InternalPortModuleInformationList();

            infomationList.InternalModuleList = new List<InternalPortInformation.InternalPortModuleInformation>();

            // The first choice is a blank entry: Unknown module ID, type 0, no detail list, and
            // the display text "None". It lets the internal port be left empty.
            InternalPortInformation.InternalPortModuleInformation infomation = new InternalPortInformation.InternalPortModuleInformation();
            infomation.ModuleData = new ModuleInformation();
            infomation.ModuleData.ModuleID = (int)EnumModuleID.Unknown;
            infomation.ModuleData.TypeID = 0;
            // Every internal-port entry built in this method and in both CreateInternalModule
            // overloads uses port number 5.
            infomation.ModuleData.PortNo = 5;
            infomation.ModuleData.DetailList = null;
            infomation.DisplayName = "None";
            infomationList.InternalModuleList.Add(infomation);

            // Three pump types follow, then four autosampler types. Each entry gets its own detail
            // list, built for the option type in force at call time.
            infomationList.InternalModuleList.Add(CreateInternalModule(VirtualAutoConfigurationIF.EnumVirtualPump.LC30AD));
            infomationList.InternalModuleList.Add(CreateInternalModule(VirtualAutoConfigurationIF.EnumVirtualPump.LC20AD));
            infomationList.InternalModuleList.Add(CreateInternalModule(VirtualAutoConfigurationIF.EnumVirtualPump.LC20AT));

            infomationList.InternalModuleList.Add(CreateInternalModule(VirtualAutoConfigurationIF.EnumVirtualAutosampler.SIL30AC));
            infomationList.InternalModuleList.Add(CreateInternalModule(VirtualAutoConfigurationIF.EnumVirtualAutosampler.SIL30ACMP));
            infomationList.InternalModuleList.Add(CreateInternalModule(VirtualAutoConfigurationIF.EnumVirtualAutosampler.SIL20A));
            infomationList.InternalModuleList.Add(CreateInternalModule(VirtualAutoConfigurationIF.EnumVirtualAutosampler.SIL20AC));

            information.InternalPortList = new Dictionary<int, InternalPortInformation.InternalPortModuleInformationList>();
            // Only key 1 has internal-port choices, which is the same key as the second
            // system-configuration entry built in CreateInitializedInformation.
            information.InternalPortList[1] = infomationList;

            return information;
        }

        /// <summary>
        /// 各種モジュールの情報を作成します
        /// </summary>
        /// <param name="type">モジュール種</param>
        /// <returns>モジュール情報</returns>
        private InternalPortInformation.InternalPortModuleInformation CreateInternalModule(VirtualAutoConfigurationIF.EnumVirtualPump type)
        {
            InternalPortInformation.InternalPortModuleInformation infomation = new InternalPortInformation.InternalPortModuleInformation();
            infomation.ModuleData = new ModuleInformation();
            // ModuleID records that TypeID was taken from the pump enum, so the pair identifies
            // the chosen model. The display text comes from the same enum value.
            infomation.ModuleData.ModuleID = (int)EnumModuleID.Pump;
            infomation.ModuleData.TypeID = (int)type;
            infomation.ModuleData.PortNo = 5;
            // Pump detail data gains only the flow channel valve item, whatever the option type.
            infomation.ModuleData.DetailList = GetDetailData(EnumModuleID.Pump, _optionType);
            infomation.DisplayName = VirtualAutoConfigurationIF.GetModuleText(type);

            return infomation;
        }

        /// <summary>
        /// 各種モジュールの情報を作成します
        /// </summary>
        /// <param name="type">モジュール種</param>
        /// <returns>モジュールの情報</returns>
        private InternalPortInformation.InternalPortModuleInformation CreateInternalModule(VirtualAutoConfigurationIF.EnumVirtualAutosampler type)
        {
            InternalPortInformation.InternalPortModuleInformation infomation = new InternalPortInformation.InternalPortModuleInformation();
            infomation.ModuleData = new ModuleInformation();
            // ModuleID records that TypeID was taken from the autosampler enum. The display text
            // comes from the same enum value.
            infomation.ModuleData.ModuleID = (int)EnumModuleID.Autosampler;
            infomation.ModuleData.TypeID = (int)type;
            infomation.ModuleData.PortNo = 5;
            // Autosampler entries built while the option is Offline get the three extra
            // loop-volume and rack-order items; Virtual entries do not.
            infomation.ModuleData.DetailList = GetDetailData(EnumModuleID.Autosampler, _optionType);
            infomation.DisplayName = VirtualAutoConfigurationIF.GetModuleText(type);

            return infomation;
        }

        /// <summary>
        /// モジュール情報を作成します
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <param name="optionType">動作モード</param>
        /// <param name="isShow">表示設定</param>
        /// <returns>モジュールの情報</returns>
        private static AddedModuleInformation CreateModuleInformation(EnumModuleID moduleID, AutoConfigUIData.EnumOption optionType, bool isShow = true)
        {
            // Every helper is keyed on the same moduleID. For an ID none of the switches lists,
            // the name is empty, the count is 0, both images are null and the type list is null.
            return new AddedModuleInformation
            {
                ModuleID = (int)moduleID,
                ModuleName = GetModuleName(moduleID),
                MaxCount = GetModuleMaxCount(moduleID),
                ModuleImage = GetModuleImage(moduleID),
                ModuleConfigImage = GetModuleConfigImage(moduleID),
                IsShow = isShow,
                DetailDataList = GetDetailData(moduleID, optionType),
                TypeList = GetTypeList(moduleID)
            };
        }

        /// <summary>
        /// モジュール名を取得します
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <returns>モジュール名</returns>
        private static string GetModuleName(EnumModuleID moduleID)
        {
            // Returns an empty string for Unknown or any unlisted ID. The sub-controller name
            // comes from this project's resources, and the other names come from the shared
            // component-name resources.
            string name = "";
            switch (moduleID)
            {
                case EnumModuleID.Analog:
                    name = CommonData.Resources.ComponentName.AD;
                    break;

                case EnumModuleID.Detector:
                    name = CommonData.Resources.ComponentName.DET;
                    break;

                case EnumModuleID.PDA:
                    name = CommonData.Resources.ComponentName.PDA;
                    break;

                case EnumModuleID.Oven:
                    name = CommonData.Resources.ComponentName.OVEN;
                    break;

                case EnumModuleID.Pump:
                    name = CommonData.Resources.ComponentName.PUMP;
                    break;

                case EnumModuleID.Autosampler:
                    name = CommonData.Resources.ComponentName.SAMPLER;
                    break;

                case EnumModuleID.SubController:
                    name = Properties.Resources.VirtualConfig_SubcontrollerName;
                    break;

                case EnumModuleID.SystemController:
                    name = CommonData.Resources.ComponentName.SYSCON;
                    break;

                case EnumModuleID.Unknown:
                default:
                    break;
            }
            return name;
        }

        /// <summary>
        /// モジュールの個数を取得します
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <returns>モジュールの個数</returns>
        private static int GetModuleMaxCount(EnumModuleID moduleID)
        {
            // Unknown and unlisted IDs yield 0. The other limits come from constants on
            // VirtualAutoConfigurationIF.
            int max = 0;
            switch (moduleID)
            {
                case EnumModuleID.Analog:
                    max = VirtualAutoConfigurationIF.MaxAnalog;
                    break;

                case EnumModuleID.Detector:
                    max = VirtualAutoConfigurationIF.MaxDetector;
                    break;

                case EnumModuleID.PDA:
                    max = VirtualAutoConfigurationIF.MaxPDA;
                    break;

                case EnumModuleID.Oven:
                    max = VirtualAutoConfigurationIF.MaxOven;
                    break;

                case EnumModuleID.Pump:
                    max = VirtualAutoConfigurationIF.MaxPump;
                    break;

                case EnumModuleID.Autosampler:
                    max = VirtualAutoConfigurationIF.MaxAutosampler;
                    break;

                case EnumModuleID.SubController:
                    max = VirtualAutoConfigurationIF.MaxSubcon;
                    break;

                case EnumModuleID.SystemController:
                    max = VirtualAutoConfigurationIF.MaxSystemController;
                    break;

                case EnumModuleID.Unknown:
                default:
                    break;
            }

            return max;
        }

        /// <summary>
        /// モジュールの初期画像を取得します
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <returns>モジュールの画像</returns>
        private static Image GetModuleImage(EnumModuleID moduleID)
        {
            // The initial SYSCON value is either overwritten by a case or bypassed by the default
            // return, so unlisted IDs get null rather than the system controller icon. Pump maps
            // to the ISO icon, and detector and PDA share the UV icon.
            CommonData.EnumComponentID id = CommonData.EnumComponentID.SYSCON;
            switch (moduleID)
            {
                case EnumModuleID.SystemController:
                    id = CommonData.EnumComponentID.SYSCON;
                    break;

                case EnumModuleID.Pump:
                    id = CommonData.EnumComponentID.ISO;
                    break;

                case EnumModuleID.Autosampler:
                    id = CommonData.EnumComponentID.SAMPLER;
                    break;

                case EnumModuleID.Oven:
                    id = CommonData.EnumComponentID.OVEN;
                    break;

                case EnumModuleID.Detector:
                    id = CommonData.EnumComponentID.UV;
                    break;

                case EnumModuleID.SubController:
                    id = CommonData.EnumComponentID.SUBCON;
                    break;

                case EnumModuleID.Analog:
                    id = CommonData.EnumComponentID.AD;
                    break;

                case EnumModuleID.PDA:
                    id = CommonData.EnumComponentID.UV;
                    break;

                default:
                    return null;
            }

            return CommonUI.ModuleIcon.GetModuleIcon(id);
        }

        /// <summary>
        /// モジュールのコンフィグ用画像を取得します
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <returns>モジュールのコンフィグ用画像</returns>
        private static Image GetModuleConfigImage(EnumModuleID moduleID)
        {
            // Uses the same ID mapping as GetModuleImage but fetches the config-variant icon.
            // Unlisted IDs again return null.
            CommonData.EnumComponentID id = CommonData.EnumComponentID.SYSCON;
            switch (moduleID)
            {
                case EnumModuleID.SystemController:
                    id = CommonData.EnumComponentID.SYSCON;
                    break;

                case EnumModuleID.Pump:
                    id = CommonData.EnumComponentID.ISO;
                    break;

                case EnumModuleID.Autosampler:
                    id = CommonData.EnumComponentID.SAMPLER;
                    break;

                case EnumModuleID.Oven:
                    id = CommonData.EnumComponentID.OVEN;
                    break;

                case EnumModuleID.Detector:
                    id = CommonData.EnumComponentID.UV;
                    break;

                case EnumModuleID.SubController:
                    id = CommonData.EnumComponentID.SUBCON;
                    break;

                case EnumModuleID.Analog:
                    id = CommonData.EnumComponentID.AD;
                    break;

                case EnumModuleID.PDA:
                    id = CommonData.EnumComponentID.UV;
                    break;

                default:
                    return null;
            }

            return CommonUI.ModuleIcon.GetModuleConfigIcon(id);
        }

        /// <summary>
        /// モジュールの詳細情報を取得します
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <param name="optionType">動作モード</param>
        /// <returns>モジュールの詳細情報</returns>
        private static List<VirtualMode.DetailDataBase> GetDetailData(EnumModuleID moduleID, AutoConfigUIData.EnumOption optionType)
        {
            List<DetailDataBase> detailData = null;
            // The base list comes from InitializeDetailData through an out parameter, and the
            // cases below append to it. Add is called on it, so the list must be non-null for each
            // of the six appending cases.
            VirtualAutoConfigurationIF.InitializeDetailData(moduleID, out detailData);

            switch (moduleID)
            {
                case EnumModuleID.Pump:
                    // Pump and sub-controller both get a flow channel valve type item built
                    // against the same fixed pump type rather than a selected model.
                    detailData.Add(VirtualAutoConfigurationIF.CreateDetailData_FlowChannelValveType(
                        EnumModuleID.Pump, VirtualAutoConfigurationIF.EnumVirtualPump.LC30AD));
                    break;
                case EnumModuleID.Autosampler:
                    detailData.Add(VirtualAutoConfigurationIF.CreateDetailData_InstalledRackChanger());
                    detailData.Add(VirtualAutoConfigurationIF.CreateDetailData_InjectionType());
                    // Only Offline adds the needle loop, valve loop and rack order items. An
                    // Offline autosampler therefore has five appended items; a Virtual one has
                    // two.
                    if (optionType == AutoConfigUIData.EnumOption.Offline)
                    {
                        detailData.Add(VirtualAutoConfigurationIF.CreateDetailData_NeedleLoopVolume());
                        detailData.Add(VirtualAutoConfigurationIF.CreateDetailData_ValveLoopVolume());
                        detailData.Add(VirtualAutoConfigurationIF.CreateDetailData_RackOrder());
                    }
                    break;
                case EnumModuleID.Oven:
                    // Two oven valve items are appended, the first built with false and the second
                    // with true.
                    detailData.Add(VirtualAutoConfigurationIF.CreateDetailData_OvenValve(false));
                    detailData.Add(VirtualAutoConfigurationIF.CreateDetailData_OvenValve(true));
                    break;
                case EnumModuleID.Detector:
                    detailData.Add(VirtualAutoConfigurationIF.CreateDetailData_FLDetectorCellTemperature());
                    break;
                case EnumModuleID.SubController:
                    detailData.Add(VirtualAutoConfigurationIF.CreateDetailData_FlowChannelValveType(
                        EnumModuleID.SubController, VirtualAutoConfigurationIF.EnumVirtualPump.LC30AD));
                    break;
                case EnumModuleID.PDA:
                    detailData.Add(VirtualAutoConfigurationIF.CreateDetailData_PdaIpAddress());
                    break;
                // System controller, analog and unknown IDs return the base list unchanged.
                case EnumModuleID.SystemController:
                case EnumModuleID.Analog:
                case EnumModuleID.Unknown:
                default:
                    break;
            }

            return detailData;
        }

        /// <summary>
        /// モジュールの使用可能なタイプリストを取得します
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <returns>モジュールの使用可能なタイプリスト</returns>
        private static List<AddedModuleInformation.ModuleType> GetTypeList(EnumModuleID moduleID)
        {
            // Stays null for Unknown or unlisted IDs. The builders, by contrast, return empty
            // lists when no configured name matches.
            List<AddedModuleInformation.ModuleType> typeLit = null;

            switch (moduleID)
            {
                case EnumModuleID.SystemController:
                    typeLit = CreatePossibleSysconTypeList();
                    break;

                case EnumModuleID.Pump:
                    typeLit = CreatePossiblePumpTypeList();
                    break;

                case EnumModuleID.Autosampler:
                    typeLit = CreatePossibleSamplerTypeList();
                    break;

                case EnumModuleID.Oven:
                    typeLit = CreatePossibleOvenTypeList();
                    break;

                case EnumModuleID.Detector:
                    typeLit = CreatePossibleDetectorTypeList();
                    break;

                case EnumModuleID.SubController:
                    typeLit = CreatePossibleSubconTypeList();
                    break;

                case EnumModuleID.Analog:
                    typeLit = CreatePossibleAnalogTypeList();
                    break;

                case EnumModuleID.PDA:
                    typeLit = CreatePossiblePDATypeList();
                    break;

                case EnumModuleID.Unknown:
                default:
                    break;
            }

            return typeLit;
        }

        /// <summary>
        /// コンフィグ情報を作成します。
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <param name="portNo">装置接続ポート番号</param>
        /// <returns>コンフィグ情報</returns>
        private static ModuleInformation CreateAutoConfigurationData(EnumModuleID moduleID, int portNo = 0)
        {
            // Only ModuleID and PortNo are assigned. No case of the switch changes config, so the
            // result is built the same way for every module ID.
            ModuleInformation config = new ModuleInformation();
            config.ModuleID = (int)moduleID;
            config.PortNo = portNo;

            switch (moduleID)
            {
                // システムコントローラ
                case EnumModuleID.SystemController:
                    break;

                // ポンプ
                case EnumModuleID.Pump:
                    break;

                // オートサンプラ
                case EnumModuleID.Autosampler:
                    break;

                // オーブン
                case EnumModuleID.Oven:
                    break;

                // 検出器
                case EnumModuleID.Detector:
                    break;

                // サブコン
                case EnumModuleID.SubController:
                    break;

                // AD 入力
                case EnumModuleID.Analog:
                    break;

                case EnumModuleID.PDA:
                    break;
            }

            return config;
        }

        #endregion

        #region publicメソッド

        public bool ValidateSettings()
        {
            // 初期化されていない場合は確認せずにTrueを返す。
            if (this._autoConfigurationUI == null)
            {
                return true;
            }
            else
            {
                // Otherwise the result is whatever the inner editor's own validation reports.
                return this._autoConfigurationUI.ValidateSettings();
            }
        }

        #endregion

        #region IUCUIAutoConfigのメンバ

        /// <summary>
        /// コンフィグ情報を設定します。
        /// </summary>
        public void SetAutoConfigInfo(string xmlAutoConfigInfo)
        {
            object uiData = null;
            try
            {
                // A parse that reports failure or throws leaves uiData null, because the catch
                // drops any exception.
                DataHelper.XmlUtil.TryParse(xmlAutoConfigInfo, Calvetix.BELRARO.CBM20A.AutoConfiguration.AutoConfigUIData.Serializer, out uiData);
            }
            catch (Exception)
            { }
            // A null result, or an object of another type, clears any previously stored data, so
            // the next catalogue build falls back to the single system controller layout.
            // IPAddress keeps its previous value in that case.
            this._autoConfigUIData = uiData as AutoConfigUIData;
            if (this._autoConfigUIData == null)
            {
                return;
            }

            // Only the address is copied to this control. The OptionType stored in the data is not
            // applied here, and the saved layout is read from _autoConfigUIData by the next
            // catalogue build.
            this.IPAddress = this._autoConfigUIData.IPAddress;

            return;
        }

        /// <summary>
        /// IPアドレスを含む初期化コンフィグ情報を取得します。
        /// </summary>
        public void GetAutoConfigInfo(out string xmlAutoConfigInfo)
        {
            IUCConnectionInfo connInfo = null;
            // GetConnectionInfo also refreshes IPAddress from the inner editor, so the address
            // serialized below reflects the editor's current entry.
            GetConnectionInfo(out connInfo);

            AutoConfigUIData info = new AutoConfigUIData();
            info.IPAddress = connInfo.Address;
            // IPAddress is assigned again, this time from the connection info's address, so after
            // this method it holds the value that was saved.
            this.IPAddress = connInfo.Address;
            info.OptionType = _optionType;

            VirtualAutoConfigurationData data = null;
            // The module layout is read from the inner editor as it is now, not from the data
            // stored by SetAutoConfigInfo.
            this._autoConfigurationUI.GetInformation(out data);
            info.VirtualAutoConfigData = data;

            try
            {
                // Any serialization exception yields an empty string instead of propagating to the
                // caller.
                xmlAutoConfigInfo = DataHelper.XmlUtil.GetSerializedString(typeof(AutoConfigUIData), info);
            }
            catch (Exception)
            {
                xmlAutoConfigInfo = "";
            }
        }

        /// <summary>
        /// コネクション情報を取得します。
        /// </summary>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            string addr = "";
            string options = "";
            // The inner editor supplies both the address and an options string, and the address is
            // stored on this control before it is passed on.
            this._autoConfigurationUI.GetConnectionInfo(out addr, out options);
            this.IPAddress = addr;

            // The option type decides how the connection info is built, so calling this before
            // OptionType is assigned uses the Virtual default.
            VirtualAutoConfigurationIF.GetConnectionInfo(this._optionType, this.IPAddress, options, out connectionInfo);
        }

        /// <summary>
        /// ヘルプを表示します。
        /// </summary>
        public void ShowHelp()
        {
            // Both this method and the HelpRequested handler show the same help topic with this
            // control as parent; the bool result is discarded.
            ShowHelp(this);
        }

        #endregion

        /// <summary>
        /// ヘルプを表示します。
        /// </summary>
        private bool ShowHelp(Control parent)
        {
            // The help topic is fixed and does not depend on the current option type.
            return CommonUI.UIHelpProcedure.ShowHelp(parent, CommonUI.UIHelpProcedure.EnumHelpID.RC_Config_General_AutoConfiguration_Offline);
        }

        /// <summary>
        /// コンフィグ情報を検査する
        /// </summary>
        public bool ValidateAutoConfigInfo()
        {
            // Returns true with no checks. Validation of the entered values runs through
            // ValidateSettings and the inner editor.
            return true;
        }

        /// <summary>
        /// ヘルプ要求イベントを処理します
        /// </summary>
        private void VirtualAutoConfigurationUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Wired to HelpRequested in InitializeComponent, so pressing F1 while the control has
            // focus shows the same help as ShowHelp.
            ShowHelp(this);
        }

        /// <summary>
        /// 使用可能なシステムコントローラモジュールの情報を作成します
        /// </summary>
        /// <returns>使用可能なシステムコントローラモジュールの情報</returns>
        private static List<AddedModuleInformation.ModuleType> CreatePossibleSysconTypeList()
        {
            List<AddedModuleInformation.ModuleType> sysconTypeList = new List<AddedModuleInformation.ModuleType>();

            // The setting is split on commas with no trimming, and Enum.IsDefined matches names
            // exactly, so a token with a space or different letter case is skipped without notice.
            // For example, a value naming one defined type and one unknown type gives a one-entry
            // list, a name listed twice is added twice, and an empty setting yields one empty
            // token and an empty list.
            string[] supportedArray = CommonData.OptionalSettings.Settings.SupportedVirtualSysconTypes.Split(SuportedModelSeparator);
            foreach (string str in supportedArray)
            {
                VirtualAutoConfigurationIF.EnumVirtualSystemController supportedEnum = VirtualAutoConfigurationIF.EnumVirtualSystemController.CBM20A;
                if (Enum.IsDefined(typeof(VirtualAutoConfigurationIF.EnumVirtualSystemController), str))
                {
                    supportedEnum = (VirtualAutoConfigurationIF.EnumVirtualSystemController)Enum.Parse(typeof(VirtualAutoConfigurationIF.EnumVirtualSystemController), str);
                    sysconTypeList.Add(new AddedModuleInformation.ModuleType((int)supportedEnum, VirtualAutoConfigurationIF.GetModuleText(supportedEnum)));
                }
            }

            return sysconTypeList;
        }

        /// <summary>
        /// 使用可能なポンプモジュールの情報を作成します
        /// </summary>
        private static List<AddedModuleInformation.ModuleType> CreatePossiblePumpTypeList()
        {
            List<AddedModuleInformation.ModuleType> pumpTypeList = new List<AddedModuleInformation.ModuleType>();

            // Filters in the same way as the system controller list: exact, case-sensitive names
            // split on commas, kept in the order of the setting.
            string[] supportedArray = CommonData.OptionalSettings.Settings.SupportedVirtualPumpTypes.Split(SuportedModelSeparator);
            foreach (string str in supportedArray)
            {
                VirtualAutoConfigurationIF.EnumVirtualPump supportedEnum = VirtualAutoConfigurationIF.EnumVirtualPump.LC30AD;
                if (Enum.IsDefined(typeof(VirtualAutoConfigurationIF.EnumVirtualPump), str))
                {
                    supportedEnum = (VirtualAutoConfigurationIF.EnumVirtualPump)Enum.Parse(typeof(VirtualAutoConfigurationIF.EnumVirtualPump), str);
                    pumpTypeList.Add(new AddedModuleInformation.ModuleType((int)supportedEnum, VirtualAutoConfigurationIF.GetModuleText(supportedEnum)));
                }
            }

            return pumpTypeList;
        }

        /// <summary>
        /// 使用可能なサンプラモジュールの情報を作成します
        /// </summary>
        private static List<AddedModuleInformation.ModuleType> CreatePossibleSamplerTypeList()
        {
            List<AddedModuleInformation.ModuleType> samplerTypeList = new List<AddedModuleInformation.ModuleType>();

            // Same filtering against the autosampler enum. The resulting order is the order of the
            // setting, not the enum order.
            string[] supportedArray = CommonData.OptionalSettings.Settings.SupportedVirtualSamplerTypes.Split(SuportedModelSeparator);
            foreach (string str in supportedArray)
            {
                VirtualAutoConfigurationIF.EnumVirtualAutosampler supportedEnum = VirtualAutoConfigurationIF.EnumVirtualAutosampler.SIL30AC;
                if (Enum.IsDefined(typeof(VirtualAutoConfigurationIF.EnumVirtualAutosampler), str))
                {
                    supportedEnum = (VirtualAutoConfigurationIF.EnumVirtualAutosampler)Enum.Parse(typeof(VirtualAutoConfigurationIF.EnumVirtualAutosampler), str);
                    samplerTypeList.Add(new AddedModuleInformation.ModuleType((int)supportedEnum, VirtualAutoConfigurationIF.GetModuleText(supportedEnum)));
                }
            }

            return samplerTypeList;
        }

        /// <summary>
        /// 使用可能なオーブンモジュールの情報を作成します
        /// </summary>
        private static List<AddedModuleInformation.ModuleType> CreatePossibleOvenTypeList()
        {
            List<AddedModuleInformation.ModuleType> ovenTypeList = new List<AddedModuleInformation.ModuleType>();

            // Same filtering against the oven enum. An unknown or misspelled name is skipped
            // rather than reported.
            string[] supportedArray = CommonData.OptionalSettings.Settings.SupportedVirtualOvenTypes.Split(SuportedModelSeparator);
            foreach (string str in supportedArray)
            {
                VirtualAutoConfigurationIF.EnumVirtualOven supportedEnum = VirtualAutoConfigurationIF.EnumVirtualOven.CTO30A;
                if (Enum.IsDefined(typeof(VirtualAutoConfigurationIF.EnumVirtualOven), str))
                {
                    supportedEnum = (VirtualAutoConfigurationIF.EnumVirtualOven)Enum.Parse(typeof(VirtualAutoConfigurationIF.EnumVirtualOven), str);
                    ovenTypeList.Add(new AddedModuleInformation.ModuleType((int)supportedEnum, VirtualAutoConfigurationIF.GetModuleText(supportedEnum)));
                }
            }

            return ovenTypeList;
        }

        /// <summary>
        /// 使用可能な検出器モジュールの情報を作成します
        /// </summary>
        private static List<AddedModuleInformation.ModuleType> CreatePossibleDetectorTypeList()
        {
            List<AddedModuleInformation.ModuleType> dectorTypeList = new List<AddedModuleInformation.ModuleType>();

            // Same filtering against the detector enum. An empty or wholly unmatched setting gives
            // an empty list.
            string[] supportedArray = CommonData.OptionalSettings.Settings.SupportedVirtualDetectorTypes.Split(SuportedModelSeparator);
            foreach (string str in supportedArray)
            {
                VirtualAutoConfigurationIF.EnumVirtualDetector supportedEnum = VirtualAutoConfigurationIF.EnumVirtualDetector.SPD20A;
                if (Enum.IsDefined(typeof(VirtualAutoConfigurationIF.EnumVirtualDetector), str))
                {
                    supportedEnum = (VirtualAutoConfigurationIF.EnumVirtualDetector)Enum.Parse(typeof(VirtualAutoConfigurationIF.EnumVirtualDetector), str);
                    dectorTypeList.Add(new AddedModuleInformation.ModuleType((int)supportedEnum, VirtualAutoConfigurationIF.GetModuleText(supportedEnum)));
                }
            }

            return dectorTypeList;
        }

        /// <summary>
        /// 使用可能なアナログ入力モジュールの情報を作成します
        /// </summary>
        private static List<AddedModuleInformation.ModuleType> CreatePossibleAnalogTypeList()
        {
            List<AddedModuleInformation.ModuleType> analogTypeList = new List<AddedModuleInformation.ModuleType>();

            // If either analog type name appears in the setting, one single entry is added. Naming
            // both still gives only one entry, and naming neither gives an empty list; the setting
            // is split separately for each check.
            if (CommonData.OptionalSettings.Settings.SupportedVirtualAnalogTypes.Split(SuportedModelSeparator).Contains(CommonData.EnumAnalogType.AD1.ToString())
                || CommonData.OptionalSettings.Settings.SupportedVirtualAnalogTypes.Split(SuportedModelSeparator).Contains(CommonData.EnumAnalogType.AD2.ToString()))
            {
                VirtualAutoConfigurationIF.EnumVirtualAnalog supportedEnum = VirtualAutoConfigurationIF.EnumVirtualAnalog.AD;
                analogTypeList.Add(new AddedModuleInformation.ModuleType((int)supportedEnum, VirtualAutoConfigurationIF.GetModuleText(supportedEnum)));
            }

            return analogTypeList;
        }

        /// <summary>
        /// 使用可能なサブコンモジュールの情報を作成します
        /// </summary>
        private static List<AddedModuleInformation.ModuleType> CreatePossibleSubconTypeList()
        {
            List<AddedModuleInformation.ModuleType> subconTypeList = new List<AddedModuleInformation.ModuleType>();

            // Same rule for the sub-controller: either of the two names adds the one
            // sub-controller entry, and exact, case-sensitive token matching applies.
            if (CommonData.OptionalSettings.Settings.SupportedVirtualSubControllerTypes.Split(SuportedModelSeparator).Contains(CommonData.EnumSubControllerType.OptionBoxVp.ToString())
                || CommonData.OptionalSettings.Settings.SupportedVirtualSubControllerTypes.Split(SuportedModelSeparator).Contains(CommonData.EnumSubControllerType.OptionBoxVpB.ToString()))
            {
                VirtualAutoConfigurationIF.EnumVirtualSubcon supportedEnum = VirtualAutoConfigurationIF.EnumVirtualSubcon.OptionBoxVp;
                subconTypeList.Add(new AddedModuleInformation.ModuleType((int)supportedEnum, VirtualAutoConfigurationIF.GetModuleText(supportedEnum)));
            }

            return subconTypeList;
        }

        /// <summary>
        /// 使用可能なPDAモジュールの情報を作成します
        /// </summary>
        private static List<AddedModuleInformation.ModuleType> CreatePossiblePDATypeList()
        {
            List<AddedModuleInformation.ModuleType> PDATypeList = new List<AddedModuleInformation.ModuleType>();

            // The PDA entry is added only when its single type name appears as an exact token in
            // the setting.
            if (CommonData.OptionalSettings.Settings.SupportedVirtualPDADetectorTypes.Split(SuportedModelSeparator).Contains(CommonData.EnumPDAType.SPDM30A.ToString()))
            {
                VirtualAutoConfigurationIF.EnumVirtualPDA supportedEnum = VirtualAutoConfigurationIF.EnumVirtualPDA.SPDM30A;
                PDATypeList.Add(new AddedModuleInformation.ModuleType((int)supportedEnum, VirtualAutoConfigurationIF.GetModuleText(supportedEnum)));
            }

            return PDATypeList;
        }

        /// <summary>
        /// 初期化情報を作成します
        /// </summary>
        /// <returns>構成情報XMLデータ</returns>
        internal static string CreateInitialData()
        {
            // Needs no instance. It combines the default system controller address, the Offline
            // option and a layout holding only the system controller, and returns an empty string
            // if serialization throws.
            string xml = "";
            AutoConfigUIData info = new AutoConfigUIData();
            info.IPAddress = CreateSystemControllerIPAddress();
            info.OptionType = AutoConfigUIData.EnumOption.Offline;
            info.VirtualAutoConfigData = CreateInitialVirtualAutoConfigData();

            try
            {
                // Only serialization is inside the try; an exception thrown while the data is
                // built above, such as from CreateSystemController, propagates to the caller.
                xml = DataHelper.XmlUtil.GetSerializedString(AutoConfigUIData.Serializer, info);
            }
            catch (Exception)
            {
                xml = "";
            }

            return xml;
        }

        /// <summary>
        /// 構成情報を作成します
        /// </summary>
        /// <returns>構成情報</returns>
        private static VirtualAutoConfigurationData CreateInitialVirtualAutoConfigData()
        {
            VirtualAutoConfigurationData data = new VirtualAutoConfigurationData();
            // The layout is built from the same catalogue helpers the editor uses, so the defaults
            // use names and types the editor can show.
            data.ModuleList = CreateInitialModuleList();

            return data;
        }

        /// <summary>
        /// 初期モジュールリストを作成します
        /// </summary>
        /// <returns>初期モジュールリスト</returns>
        private static List<ModuleInformation> CreateInitialModuleList()
        {
            List<ModuleInformation> list = new List<ModuleInformation>();
            // Only the system controller is in the initial layout; every other module is added
            // later in the editor.
            list.Add(CreateSystemController());

            return list;
        }

        /// <summary>
        /// システムコントローラ情報を作成します
        /// </summary>
        /// <returns>システムコントローラ情報</returns>
        private static ModuleInformation CreateSystemController()
        {
            ModuleInformation module = new ModuleInformation();
            // Built for Offline with isShow false, reusing CreateModuleInformation so that the
            // stored ID, type and details match what the catalogue offers.
            AddedModuleInformation info = CreateModuleInformation(EnumModuleID.SystemController, AutoConfigUIData.EnumOption.Offline, false);
            module.ModuleID = info.ModuleID;
            module.PortNo = 0;
            // Takes the first configured system controller type, so the supported-types setting
            // must contain at least one defined name. Otherwise indexing the empty list throws
            // ArgumentOutOfRangeException.
            module.TypeID = info.TypeList[0].ID;
            // A null or empty detail list leaves DetailList unassigned on the module.
            if (info.DetailDataList == null || info.DetailDataList.Count == 0)
            {
                return module;
            }
            // The items are copied one by one into a new list, so the module does not share the
            // list object held by info.
            module.DetailList = new List<DetailDataBase>();
            foreach (DetailDataBase detailData in info.DetailDataList)
            {
                module.DetailList.Add(detailData);
            }

            return module;
        }

        /// <summary>
        /// Calvetix LMS推奨IPアドレス値を作成します
        /// </summary>
        private static string CreateSystemControllerIPAddress()
        {
            // Returns the fixed default system controller address held in the static field.
            return SystemControllerIPAddress;
        }

        #region コンポーネント

        /// <summary>コンポーネントコンテナ</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>設定画面配置パネル</summary>
        private Panel _panel;

        /// <summary>
        /// 使用中のリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container when disposing, then lets the base class
            // dispose child controls, including the panel and the inner editor.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            this._panel = new Panel();
            this.SuspendLayout();
            // 
            // _panel
            // 
            this._panel.AutoSize = true;
            this._panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._panel.Location = new Point(0, 0);
            this._panel.Name = "_panel";
            this._panel.Size = new Size(0, 0);
            this._panel.TabIndex = 0;
            // 
            // VirtualAutoConfigurationUI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._panel);
            this.Name = "VirtualAutoConfigurationUI";
            this.Size = new Size(3, 3);
            this.HelpRequested += new HelpEventHandler(this.VirtualAutoConfigurationUI_HelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
