/*
 * Hosts an inner auto-configuration control inside a panel and feeds it a description of a virtual
 * instrument system. That description covers two port layouts, the module kinds that may be added
 * (with names, icons, limits and selectable models), an internal port list and a starting
 * configuration. The constructor builds the inner control, the list of known virtual modules and a
 * factory for module templates. Nothing reaches the inner control until OptionType is assigned;
 * Offline or Virtual then rebuild everything through CreateInitializedInformation, reading the
 * address and saved data stored earlier by SetAutoConfigInfo. GetAutoConfigInfo goes the other
 * way: it takes address, file name and module list from the inner control and serializes them with
 * the option type. CreateInitialData produces default XML containing only a system controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.VirtualMode;

using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// オートコンフィグレーションUI
    /// </summary>
    public partial class VirtualAutoConfigurationUI : UserControl, Calvetix.UniversalControl.UI.AutoConfigInterfaces.IUCUIAutoConfig, IValdiateSettings
    {
        /// <summary>
        /// CBM20Aシステムのポート数最大値
        /// </summary>
        static readonly int MaxPort_CBM20A = 8;

        /// <summary>
        /// CBM20Aシステムのアナログポート数最大値
        /// </summary>
        static readonly int MaxAnalogPort_CBM20A = 2;

        /// <summary>
        /// CBM20A liteシステムのポート数最大値
        /// </summary>
        static readonly int MaxPort_CBM20Alite = 4;

        /// <summary>
        /// CBM20A liteにはアナログポートが存在しない
        /// </summary>
        static readonly int MaxAnalogPort_CBM20Alite = 0;


        /// <summary>
        /// 対応機種の区切り文字
        /// </summary>
        static readonly char SuportedModelSeparator = ',';

        /// <summary>
        /// Fixed default address for the virtual system controller. Within this class it is read
        /// only by CreateSystemControllerIPAddress, so it reaches only the XML built by
        /// CreateInitialData. Live connections take their address from the inner control instead.
        /// </summary>
        static readonly string SystemControllerIPAddress = "192.168.200.99";


        /// <summary>
        /// オプション    <see cref="OptionType"/>
        /// </summary>
        AutoConfigUIData.EnumOption _optionType = AutoConfigUIData.EnumOption.Virtual;

        #region プロパティ
        /// <summary>
        /// オートコンフィグレーションUIオブジェクト
        /// </summary>
        IVirtualAutoConfigurationUI _autoConfigurationUI;


        /// <summary>
        /// Known virtual modules, built once in the constructor. Every lookup here takes the first
        /// entry that matches both component kind and TypeID, so with duplicates the first one
        /// wins. With no match, a display name stays empty or the model is dropped, depending on
        /// the caller.
        /// </summary>
        List<IVirtualAutoConfigData> _data;

        /// <summary>
        /// Supplies a new ModuleInformation template for each module ID. Its DetailList becomes the
        /// default detail data of each added module, and the pump and sampler entries on the
        /// internal port start from it too. It shares the data creator that filled _data.
        /// </summary>
        Calvetix.LCDriver.CompactVirtualMode.IVirtualAutoConfigModelInfoFactory _modelInfoFactory;

        /// <summary>
        /// プロパティの設定/取得をします。
        /// </summary>
        public AutoConfigUIData.EnumOption OptionType
        {
            get { return _optionType; }
            // The value is stored before the rebuild so that CreateInitializedInformation sees it.
            // Assigning the same value again still rebuilds and reinitializes the inner control,
            // which also picks up any address or saved data set since the previous assignment.
            set
            {
                _optionType = value;
                InitializeInformation information = null;

                switch (_optionType)
                {
                    // Online produces no information, so the inner control keeps whatever it was
                    // last initialized with.
                    case AutoConfigUIData.EnumOption.Online:
                        information = null;
                        break;

                    // Offline and Virtual build their information the same way from the same
                    // state; the option itself travels on through GetConnectionInfo and the
                    // serialized data.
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

                // The inner control exists from the constructor on, so in practice only
                // information decides whether Initialize runs: once per Offline or Virtual
                // assignment.
                if (_autoConfigurationUI != null && information != null)
                {
                    _autoConfigurationUI.Initialize(information);
                }
            }
        }

        /// <summary>
        /// プロパティの設定/取得をします。
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// Last saved settings parsed by SetAutoConfigInfo. It is null before any call and after a
        /// failed parse. When set, its module list becomes the inner control's starting
        /// configuration in place of the default one.
        /// </summary>
        AutoConfigUIData _autoConfigUIData;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VirtualAutoConfigurationUI()
        {
            // Must run first because it creates _panel, and InitializeAutoConfigurationUI adds the
            // inner control to that panel.
            InitializeComponent();

            // The inner control is created here but not initialized. The constructor never calls
            // the OptionType setter, even though the field starts as Virtual, so initialization
            // waits for the first assignment.
            InitializeAutoConfigurationUI();

            //モジュール情報の組み立て
            IVirtualAutoConfigDataCreator dataCreator = new CalvetixVirtualAutoConfigDataCreator();
            // Built before any list-building method can run, because every display-name lookup
            // reads _data.
            _data = dataCreator.Create();

            _modelInfoFactory = new VirtualAutoConfigModelInfoFactory(dataCreator, new CalvetixVirtualAutoConfigUIDataCreator());
        }

        /// <summary>
        /// オートコンフィグレーションUIオブジェクトをセットする
        /// </summary>
        private void InitializeAutoConfigurationUI()
        {
            // Each instance owns one inner control for its lifetime, and every later call through
            // _autoConfigurationUI goes to this object.
            _autoConfigurationUI = new AutoConfigurationUI();

            // The panel and this control both auto-size with GrowAndShrink, so this control takes
            // on the size of the inner control.
            _panel.Controls.Add(_autoConfigurationUI as UserControl);
        }

        #endregion

        #region メソッド
        /// <summary>
        /// 初期化情報作成
        /// </summary>
        /// <returns>初期化情報</returns>
        private InitializeInformation CreateInitializedInformation()
        {
            // Copies IPAddress as it is at this moment; an address set later reaches the inner
            // control only through another OptionType assignment.
            InitializeInformation information = new InitializeInformation();

            information.IPAddress = IPAddress;

            information.SystemConfiguration = new VirtualSystemConfiguration();
            information.SystemConfiguration.SystemName = Resources.VirtualConfig_SystemName;

            // Keyed by system variant: key 0 describes the layout with eight general and two
            // analog ports, key 1 the four-port layout without analog ports.
            information.SystemConfiguration.PortList = new Dictionary<int, List<VirtualSystemConfiguration.PortInformation>>();

            // Example: the arguments (8, 2, 0) return two entries, general ports limited to 8 and
            // analog ports limited to 2.
            List<VirtualSystemConfiguration.PortInformation> portInfoList = CreateSystemConfiguration(MaxPort_CBM20A, MaxAnalogPort_CBM20A, 0);
            information.SystemConfiguration.PortList[0] = portInfoList;

            // The arguments (4, 0, 1) return one general-port entry with Limit 4, because the
            // analog block is skipped when its maximum is 0.
            portInfoList = CreateSystemConfiguration(MaxPort_CBM20Alite, MaxAnalogPort_CBM20Alite, 1);
            information.SystemConfiguration.PortList[1] = portInfoList;

            // The inner control receives the modules in the order added here. System controller,
            // PDA and analog are added with IsShow false, and the other five are shown.
            information.ModuleList = new List<AddedModuleInformation>();

            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.SystemController, _optionType, false)); //CBM-20Aにはシステムコントローラーが必ず1台ある
            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.PDA, _optionType, false));

            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.Pump, _optionType));
            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.Autosampler, _optionType));
            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.Oven, _optionType));
            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.Detector, _optionType));
            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.Analog, _optionType, false));
            information.ModuleList.Add(CreateModuleInformation(EnumModuleID.SubController, _optionType));



            // Internal modules are listed only under key 1, the same key used for the four-port
            // layout in PortList.
            information.InternalPortList = CreateInternalPortInformationList();

            // Without saved settings, the inner control starts from a single system controller on
            // port 0 with only ModuleID and PortNo set. With saved settings, it starts from the
            // saved module list unchanged.
            if (_autoConfigUIData == null)
            {
                information.InitialAutoConfiguration = new VirtualAutoConfigurationData();

                information.InitialAutoConfiguration.ModuleList = new List<ModuleInformation>();
                information.InitialAutoConfiguration.ModuleList.Add(CreateAutoConfigurationData(EnumModuleID.SystemController));
            }
            else
            {
                // This saved module list is handed over on every OptionType assignment until
                // SetAutoConfigInfo replaces _autoConfigUIData.
                information.InitialAutoConfiguration = _autoConfigUIData.VirtualAutoConfigData;
            }

            return information;
        }

        /// <summary>
        /// ポート情報作成
        /// </summary>
        /// <returns>ポートリスト</returns>
        private List<VirtualSystemConfiguration.PortInformation> CreateSystemConfiguration(int maxPort, int maxAnalogPort, int maxInternalPort)
        {
            // Ends up holding zero, one or two entries: general ports first, then analog ports,
            // each present only when its maximum is above 0.
            List<VirtualSystemConfiguration.PortInformation> infoList = new List<VirtualSystemConfiguration.PortInformation>();

            VirtualSystemConfiguration.PortInformation info = new VirtualSystemConfiguration.PortInformation();


            // General ports accept pump, autosampler, oven, detector and subcontroller. Analog
            // modules go only to the analog entry built below, and the system controller and PDA
            // appear in neither entry.
            if (0 < maxPort)
            {
                info.ConnectableModuleID = new List<int>();
                info.ConnectableModuleID.Add((int) EnumModuleID.Pump);
                info.ConnectableModuleID.Add((int) EnumModuleID.Autosampler);
                info.ConnectableModuleID.Add((int) EnumModuleID.Oven);
                info.ConnectableModuleID.Add((int) EnumModuleID.Detector);
                info.ConnectableModuleID.Add((int) EnumModuleID.SubController);

                info.Limit = maxPort;
                info.Name = Resources.VirtualConfig_PortName;


                infoList.Add(info);
            }

            if (0 < maxAnalogPort)
            {
                // A new object is needed here because reusing info would alter the general-port
                // entry already in the list.
                info = new VirtualSystemConfiguration.PortInformation();

                info.ConnectableModuleID = new List<int>();
                info.ConnectableModuleID.Add((int)EnumModuleID.Analog);

                info.Limit = maxAnalogPort;
                info.Name = Resources.VirtualConfig_AnalogPortName;


                infoList.Add(info);
            }

            return infoList;
        }


        /// <summary>
        /// 内部ポート情報確保
        /// </summary>
        /// <returns>内部ポート情報</returns>
        private InternalPortInformation CreateInternalPortInformationList()
        {
            // Insertion order is kept: the None placeholder first, then six pump models, then six
            // autosampler models, 13 entries in all.
            InternalPortInformation.InternalPortModuleInformationList internalPortModuleInfoList = new InternalPortInformation.InternalPortModuleInformationList();
            internalPortModuleInfoList.InternalModuleList = new List<InternalPortInformation.InternalPortModuleInformation>();

            InternalPortInformation.InternalPortModuleInformation internalPortModuleInfo;

            //NONE
	        internalPortModuleInfo = new InternalPortInformation.InternalPortModuleInformation();
	        internalPortModuleInfo.ModuleData = new ModuleInformation();
	        internalPortModuleInfo.ModuleData.ModuleID = 0; //0:エラーの時などに使用するため、モジュールIDは0とする。
	        internalPortModuleInfo.ModuleData.TypeID = 0;
	        // Every internal-port entry, this placeholder included, uses port number 5.
	        internalPortModuleInfo.ModuleData.PortNo = 5;
	        // The placeholder carries no detail data; the pump and sampler entries get theirs from
	        // the factory template.
	        internalPortModuleInfo.ModuleData.DetailList = null;
	        internalPortModuleInfo.DisplayName = "None";

	        internalPortModuleInfoList.InternalModuleList.Add(internalPortModuleInfo);


            //送液ポンプ分作成
            internalPortModuleInfoList.InternalModuleList.Add( CreateInternalModule(EnumVirtualPump.VP) );
            internalPortModuleInfoList.InternalModuleList.Add( CreateInternalModule(EnumVirtualPump.LC20AD) );
            internalPortModuleInfoList.InternalModuleList.Add( CreateInternalModule(EnumVirtualPump.LC20ADsp) );
            internalPortModuleInfoList.InternalModuleList.Add( CreateInternalModule(EnumVirtualPump.LC20ADXR) );
            internalPortModuleInfoList.InternalModuleList.Add( CreateInternalModule(EnumVirtualPump.LC2010) );
            internalPortModuleInfoList.InternalModuleList.Add( CreateInternalModule(EnumVirtualPump.LC2030) );


            //オートサンプラー分作成
            internalPortModuleInfoList.InternalModuleList.Add( CreateInternalModule(EnumVirtualAutosampler.VS) );
            internalPortModuleInfoList.InternalModuleList.Add( CreateInternalModule(EnumVirtualAutosampler.SIL20ACXR) );
            internalPortModuleInfoList.InternalModuleList.Add( CreateInternalModule(EnumVirtualAutosampler.SIL30AC) );
            internalPortModuleInfoList.InternalModuleList.Add( CreateInternalModule(EnumVirtualAutosampler.SIL30ACxr) );
            internalPortModuleInfoList.InternalModuleList.Add( CreateInternalModule(EnumVirtualAutosampler.SIL20AC) );
            internalPortModuleInfoList.InternalModuleList.Add(CreateInternalModule(EnumVirtualAutosampler.SIL20A));



            InternalPortInformation information = new InternalPortInformation();

            information.InternalPortList = new Dictionary<int, InternalPortInformation.InternalPortModuleInformationList>();
            // Only key 1 is filled, so no other key has an internal module list.
            information.InternalPortList[1] = internalPortModuleInfoList;


            return information;
        }

        /// <summary>
        /// 内部ポート情報に内部ポートモジュール情報を作成
        /// </summary>
        /// <param name="type">内部ポートに接続できるデバイスの種類</param>
        /// <returns>内部ポートモジュール情報</returns>
        private InternalPortInformation.InternalPortModuleInformation CreateInternalModule(EnumVirtualPump type)
        {
            InternalPortInformation.InternalPortModuleInformation internalModuleInfo = new InternalPortInformation.InternalPortModuleInformation();

            // Starts from the factory's pump template, keeps its detail list, and then overrides
            // TypeID and PortNo.
            internalModuleInfo.ModuleData = _modelInfoFactory.CreateModuleInformation((int)EnumModuleID.Pump );
            internalModuleInfo.ModuleData.TypeID = (int)type;
            internalModuleInfo.ModuleData.PortNo = 5;



            // If _data has no pump with this TypeID, DisplayName keeps the value the new object
            // starts with.
            IVirtualAutoConfigData data = _data.FirstOrDefault(item => item.Type == EnumVirtualComponent.Pump && item.TypeID == (int)type);
            if (data != null)
            {
                internalModuleInfo.DisplayName = data.Name;
            }

            return internalModuleInfo;
        }


        /// <summary>
        /// 内部ポート情報に内部ポートモジュール情報を作成
        /// </summary>
        /// <param name="type">内部ポートに接続できるデバイスの種類</param>
        /// <returns>内部ポートモジュール情報</returns>
        private InternalPortInformation.InternalPortModuleInformation CreateInternalModule(EnumVirtualAutosampler type)
        {
            InternalPortInformation.InternalPortModuleInformation internalModuleInfo = new InternalPortInformation.InternalPortModuleInformation();

            // Works like the pump overload, but starts from the autosampler template and matches
            // Sampler entries in _data.
            internalModuleInfo.ModuleData = _modelInfoFactory.CreateModuleInformation((int)EnumModuleID.Autosampler );
            internalModuleInfo.ModuleData.TypeID = (int)type;
            internalModuleInfo.ModuleData.PortNo = 5;



            IVirtualAutoConfigData data = _data.FirstOrDefault(item => item.Type == EnumVirtualComponent.Sampler && item.TypeID == (int)type);
            if (data != null)
            {
                internalModuleInfo.DisplayName = data.Name;
            }

            return internalModuleInfo;
        }


        /// <summary>
        /// モジュール情報作成
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <param name="isShow">表示非表示</param>
        /// <returns>モジュール情報</returns>
        private AddedModuleInformation CreateModuleInformation(EnumModuleID moduleID, AutoConfigUIData.EnumOption optionType, bool isShow = true)
        {

            // Each call asks the factory for a new template only to take its DetailList. Name,
            // count, icons and type list come from the switch-based helpers below, which return
            // empty, zero or null for an ID they do not list.
            return new AddedModuleInformation()
            {
                ModuleID = (int)moduleID,
                ModuleName = GetModuleName(moduleID),
                MaxCount = GetModuleMaxCount(moduleID),
                ModuleImage = GetModuleImage(moduleID),
                ModuleConfigImage = GetModuleConfigImage(moduleID),
                IsShow = isShow,
                DetailDataList = _modelInfoFactory.CreateModuleInformation((int)moduleID).DetailList,
                TypeList = GetTypeList(moduleID)
            };
        }

        /// <summary>
        /// モジュール名取得
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <returns>モジュール名</returns>
        private string GetModuleName(EnumModuleID moduleID)
        {
            // An unlisted ID such as Unknown gives an empty name. The subcontroller name comes
            // from this assembly's resources, while every other name comes from ComponentName.
            string moduleName = "";

            switch (moduleID)
            {
                case EnumModuleID.SystemController:
                    moduleName = ComponentName.SYSCON;
                    break;
                case EnumModuleID.Pump:
                    moduleName = ComponentName.PUMP;
                    break;
                case EnumModuleID.Autosampler:
                    moduleName = ComponentName.SAMPLER;
                    break;
                case EnumModuleID.Oven:
                    moduleName = ComponentName.OVEN;
                    break;
                case EnumModuleID.Detector:
                    moduleName = ComponentName.DET;
                    break;
                case EnumModuleID.SubController:
                    moduleName = Resources.VirtualConfig_SubcontrollerName;
                    break;
                case EnumModuleID.Analog:
                    moduleName = ComponentName.AD;
                    break;
                case EnumModuleID.PDA:
                    moduleName = ComponentName.PDA;
                    break;
            }

            return moduleName;
        }


        /// <summary>
        /// モジュールの最大接続数取得
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <returns>モジュールの最大接続数</returns>
        private int GetModuleMaxCount(EnumModuleID moduleID)
        {
            // Limits come from VirtualConfigMaxModuleCount, and an unlisted ID gives 0.
            int maxCount = 0;

            switch (moduleID)
            {
                case EnumModuleID.SystemController:
                    maxCount = VirtualConfigMaxModuleCount.MaxSystemController;
                    break;
                case EnumModuleID.Pump:
                    maxCount = VirtualConfigMaxModuleCount.MaxPump;
                    break;
                case EnumModuleID.Autosampler:
                    maxCount = VirtualConfigMaxModuleCount.MaxAutosampler;
                    break;
                case EnumModuleID.Oven:
                    maxCount = VirtualConfigMaxModuleCount.MaxOven;
                    break;
                case EnumModuleID.Detector:
                    maxCount = VirtualConfigMaxModuleCount.MaxDetector;
                    break;
                case EnumModuleID.SubController:
                    maxCount = VirtualConfigMaxModuleCount.MaxSubcon;
                    break;
                case EnumModuleID.Analog:
                    maxCount = VirtualConfigMaxModuleCount.MaxAnalog;
                    break;
                case EnumModuleID.PDA:
                    maxCount = VirtualConfigMaxModuleCount.MaxPDA;
                    break;
            }

            return maxCount;
        }

        /// <summary>
        /// モジュールイメージを取得
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <returns>モジュールイメージ</returns>
        private Image GetModuleImage(EnumModuleID moduleID)
        {
            // The initial value is never returned: every listed ID overwrites it, and any other ID
            // returns null through the default case.
            EnumComponentID id = EnumComponentID.SYSCON;

            switch (moduleID)
            {
                case EnumModuleID.SystemController:
                    id = EnumComponentID.SYSCON;
                    break;
                case EnumModuleID.Pump:
                    id = EnumComponentID.PUMP;
                    break;
                case EnumModuleID.Autosampler:
                    id = EnumComponentID.SAMPLER;
                    break;
                case EnumModuleID.Oven:
                    id = EnumComponentID.OVEN;
                    break;
                case EnumModuleID.Detector:
                    // Detector and PDA share the UV icon.
                    id = EnumComponentID.UV;
                    break;
                case EnumModuleID.SubController:
                    id = EnumComponentID.SUBCON;
                    break;
                case EnumModuleID.Analog:
                    id = EnumComponentID.AD;
                    break;
                case EnumModuleID.PDA:
                    id = EnumComponentID.UV;
                    break;
                default:
                    return null;
            }

            // GetModuleConfigImage repeats the same ID mapping, so a new module kind has to be
            // added to both methods.
            return ModuleIcon.GetModuleIcon(id);
        }

        /// <summary>
        /// モジュール接続情報表示用のイメージを取得
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <returns>設定画面表示用イメージ</returns>
        private Image GetModuleConfigImage(EnumModuleID moduleID)
        {
            EnumComponentID id = EnumComponentID.SYSCON;

            switch (moduleID)
            {
                case EnumModuleID.SystemController:
                    id = EnumComponentID.SYSCON;
                    break;
                case EnumModuleID.Pump:
                    id = EnumComponentID.PUMP;
                    break;
                case EnumModuleID.Autosampler:
                    id = EnumComponentID.SAMPLER;
                    break;
                case EnumModuleID.Oven:
                    id = EnumComponentID.OVEN;
                    break;
                case EnumModuleID.Detector:
                    id = EnumComponentID.UV;
                    break;
                case EnumModuleID.SubController:
                    id = EnumComponentID.SUBCON;
                    break;
                case EnumModuleID.Analog:
                    id = EnumComponentID.AD;
                    break;
                case EnumModuleID.PDA:
                    id = EnumComponentID.UV;
                    break;
                default:
                    return null;
            }

            // Uses the same ID mapping as GetModuleImage but fetches the icon for the connection
            // display.
            return ModuleIcon.GetModuleConfigIcon(id);
        }


        /// <summary>
        /// モジュール種類リスト取得
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <returns>モジュール種類リスト</returns>
        private List<ModelType> GetTypeList(EnumModuleID moduleID)
        {
            // Stays null for an unlisted ID. Every listed ID gets a list, which is empty when no
            // configured model qualifies.
            List<ModelType> typeList = null;

            switch (moduleID)
            {
                case EnumModuleID.SystemController:
                    typeList = CreatePossibleSysconTypeList();
                    break;
                case EnumModuleID.Pump:
                    typeList = CreatePossiblePumpTypeList();
                    break;
                case EnumModuleID.Autosampler:
                    typeList = CreatePossibleSamplerTypeList();
                    break;
                case EnumModuleID.Oven:
                    typeList = CreatePossibleOvenTypeList();
                    break;
                case EnumModuleID.Detector:
                    typeList = CreatePossibleDetectorTypeList();
                    break;
                case EnumModuleID.SubController:
                    typeList = CreatePossibleSubconTypeList();
                    break;
                case EnumModuleID.Analog:
                    typeList = CreatePossibleAnalogTypeList();
                    break;
                case EnumModuleID.PDA:
                    typeList = CreatePossiblePDATypeList();
                    break;
            }

            return typeList;
        }

        /// <summary>
        /// 自動構成処理で生成される設定情報を作成する
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <param name="portNo">ポート番号</param>
        /// <returns></returns>
        private ModuleInformation CreateAutoConfigurationData(EnumModuleID moduleID, int portNo = 0)
        {
            // No case below changes moduleInfo, so the result holds only ModuleID and PortNo, with
            // every other field at its default.
            ModuleInformation moduleInfo = new ModuleInformation();
            moduleInfo.ModuleID = (int)moduleID;
            moduleInfo.PortNo = portNo;

            switch (moduleID)
            {
                case EnumModuleID.Unknown:
                    break;
                case EnumModuleID.SystemController:
                    break;
                case EnumModuleID.Pump:
                    break;
                case EnumModuleID.Autosampler:
                    break;
                case EnumModuleID.Oven:
                    break;
                case EnumModuleID.Detector:
                    break;
                case EnumModuleID.SubController:
                    break;
                case EnumModuleID.Analog:
                    break;
                case EnumModuleID.PDA:
                    break;
            }

            return moduleInfo;
        }
        #endregion

        #region public メソッド
        /// <summary>
        /// [IValdiateSettings] 構成情報がデバイス自動構成に使用可能かどうかを検証します。
        /// </summary>
        /// <returns>検証結果が正常の場合TRUE その以外はFALSE</returns>
        public bool ValidateSettings()
        {
            // With no inner control there is nothing to check, so the settings count as valid.
            if (_autoConfigurationUI == null)
            {
                return true;
            }

            return _autoConfigurationUI.ValidateSettings();
        }
        #endregion

        #region IUCUIAutoConfig メンバ

        /// <summary>
        /// [IUCUIAutoConfig] オートコンフィグレーション情報を設定します。
        /// </summary>
        /// <param name="xmlAutoConfigInfo">オートコンフィグレーション情報文字列</param>
        public void SetAutoConfigInfo(string xmlAutoConfigInfo)
        {
            // Stays null when parsing throws or does not produce an object, so the as-cast below
            // yields null.
            object autoConfigInfoObject = null;

            try
            {
                // Exceptions are swallowed, and the outcome is judged only by the type of the
                // object parsing produced.
                XmlUtil.TryParse(xmlAutoConfigInfo, AutoConfigUIData.Serializer, out autoConfigInfoObject);
            }
            catch (Exception) { /* 処理なし */ }

            // Replaces any earlier saved settings even on failure. After a bad string, the next
            // OptionType assignment therefore falls back to the default starting configuration.
            _autoConfigUIData = autoConfigInfoObject as AutoConfigUIData;
            if (_autoConfigUIData == null)
            {
                // On failure IPAddress keeps its previous value.
                return;
            }

            // Only the address is applied now; the saved module list is read later, when
            // OptionType is next assigned.
            IPAddress = _autoConfigUIData.IPAddress;
        }

        /// <summary>
        /// [IUCUIAutoConfig] オートコンフィグレーション情報を取得します。
        /// </summary>
        /// <param name="xmlAutoConfigInfo">オートコンフィグレーション情報文字列</param>
        public void GetAutoConfigInfo(out string xmlAutoConfigInfo)
        {
            UniversalControl.DataInterfaces.IUCConnectionInfo connectionInfo;
            // Must run before the data is built: it refreshes IPAddress from the inner control and
            // yields the address written below.
            GetConnectionInfo(out connectionInfo);



            AutoConfigUIData data = new AutoConfigUIData();

            data.IPAddress = connectionInfo.Address;

            // Sets IPAddress again, this time to the address held by the connection info, so the
            // property matches what is saved.
            IPAddress = connectionInfo.Address;

            data.OptionType = OptionType;

            VirtualAutoConfigurationData virtualAutoConfigData;
            // The module list comes from the inner control's current state, not from
            // _autoConfigUIData.
            _autoConfigurationUI.GetInformation(out virtualAutoConfigData);
            data.VirtualAutoConfigData = virtualAutoConfigData;

            try
            {
                xmlAutoConfigInfo = XmlUtil.GetSerializedString(AutoConfigUIData.Serializer, data);
            }
            catch (Exception)
            {
                // A serialization failure yields an empty string instead of an exception.
                xmlAutoConfigInfo = "";
            }
        }

        /// <summary>
        /// [IUCUIAutoConfig] 使用する通信情報を取得します。
        /// </summary>
        /// <param name="connectionInfo">接続情報</param>
        public void GetConnectionInfo(out UniversalControl.DataInterfaces.IUCConnectionInfo connectionInfo)
        {
            string virtualSystemControllerIPAddress = "";
            string configurationFileName = "";

            // Here the inner control is the only source of address and configuration file name, so
            // any address set earlier through SetAutoConfigInfo or the property is replaced.
            _autoConfigurationUI.GetConnectionInfo(out virtualSystemControllerIPAddress, out configurationFileName);

            IPAddress = virtualSystemControllerIPAddress;

            // A new object is created on each call to turn option type, address and file name into
            // the connection info; reading OptionType has no side effects.
            IVirtualAutoConfigurationIF autoConfigurationIF = new CalvetixVirtualAutoConfigurationIF();

            autoConfigurationIF.GetConnectionInfo(OptionType, IPAddress, configurationFileName ,out connectionInfo);
        }
        #endregion


        #region IUCIFBase メンバ

        /// <summary>
        /// [IUCIFBase] UIクラスにヘルプを表示する指示です。
        /// </summary>
        public void ShowHelp()
        {
            // The result of the private overload is discarded.
            this.ShowHelp(this);
        }

        private bool ShowHelp(Control parent)
        {
            // Always shows the offline auto-configuration help topic, whatever OptionType holds.
            return UIHelpProcedure.ShowHelp(parent, UIHelpProcedure.EnumHelpID.UC_Config_General_AutoConfiguration_Offline);
        }

        #endregion

        #region IUCIFBase メンバ


        /// <summary>
        /// 自動構成情報の有効性を検証します。
        /// </summary>
        /// <returns>構成情報がデバイス自動構成に使用可能な場合はTrue、そうでない場合はFalse</returns>
        public bool ValidateAutoConfigInfo()
        {
            // Returns true without inspecting anything; ValidateSettings is the method that asks
            // the inner control.
            return true;
        }

        #endregion


        /// <summary>
        /// The designer wires this to HelpRequested, so pressing F1 on the control shows the same
        /// topic as ShowHelp.
        /// </summary>
        private void VirtualAutoConfigurationUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.ShowHelp(this);
        }


        #region モジュールリスト作成メソッド

        /// <summary>
        /// CBM-20Aに接続可能なシステムコントローラーリストの作成
        /// </summary>
        /// <returns>CBM-20Aに接続可能なシステムコントローラーリスト</returns>
        private List<ModelType> CreatePossibleSysconTypeList()
        {
            // Unlike the other kinds, every defined name is kept even when _data has no match;
            // such an entry gets an empty display name.
            List<ModelType> typeList = new List<ModelType>();
            // The setting is split on commas without trimming, and names are matched exactly and
            // case-sensitively by Enum.IsDefined. So in "A, B" the entry " B" is dropped, and an
            // empty setting yields one empty name and an empty list.
            string[] models = OptionalSettings_CBM20A.Settings.SupportedVirtualSysconTypes.Split(SuportedModelSeparator);

            foreach (string model in models)
            {
                // This placeholder is reached only by names that pass IsDefined, so it is always
                // overwritten before use.
                EnumVirtualSystemController type = EnumVirtualSystemController.None;

                if (Enum.IsDefined(typeof(EnumVirtualSystemController), model))
                {
                    type = (EnumVirtualSystemController)Enum.Parse(typeof(EnumVirtualSystemController), model);

                    IVirtualAutoConfigData data = _data.FirstOrDefault(module => module.Type == EnumVirtualComponent.Syscon && module.TypeID == (int)type);

                    string moduleName = string.Empty;

                    if (data != null)
                    {
                        moduleName = data.Name;
                    }


                    // Order follows the setting, so the first valid name becomes the default type
                    // picked by CreateSystemController. A name listed twice is added twice.
                    typeList.Add(new ModelType((int)type, moduleName));
                }
            }


            return typeList;
        }

        /// <summary>
        /// 送液ポンプモジュールリストの作成
        /// </summary>
        /// <returns>送液ポンプモジュールリスト</returns>
        private List<ModelType> CreatePossiblePumpTypeList()
        {
            List<ModelType> typeList = new List<ModelType>();
            // Parsed the same way as the system-controller list; a name is kept only when _data
            // also has a pump with that TypeID.
            string[] models = OptionalSettings_CBM20A.Settings.SupportedVirtualPumpTypes.Split(SuportedModelSeparator);

            foreach (string model in models)
            {
                EnumVirtualPump type = EnumVirtualPump.VP;

                if (Enum.IsDefined(typeof(EnumVirtualPump), model))
                {
                    type = (EnumVirtualPump)Enum.Parse(typeof(EnumVirtualPump), model);

                    // Models with no pump entry in _data are left out of the list entirely, not
                    // added with an empty name.
                    IVirtualAutoConfigData data = _data.FirstOrDefault(module => module.Type == EnumVirtualComponent.Pump && module.TypeID == (int)type);

                    if (data != null)
                    {
                        string moduleName = string.Empty;
                        moduleName = data.Name;

                        typeList.Add(new ModelType((int)type, moduleName));
                    }
                }
            }

            return typeList;
        }

        /// <summary>
        /// オートサンプラーモジュールリストの作成
        /// </summary>
        /// <returns>オートサンプラーモジュールリスト</returns>
        private List<ModelType> CreatePossibleSamplerTypeList()
        {
            List<ModelType> typeList = new List<ModelType>();
            string[] models = OptionalSettings_CBM20A.Settings.SupportedVirtualSamplerTypes.Split(SuportedModelSeparator);

            foreach (string model in models)
            {
                EnumVirtualAutosampler type = EnumVirtualAutosampler.VS;

                if (Enum.IsDefined(typeof(EnumVirtualAutosampler), model))
                {
                    type = (EnumVirtualAutosampler)Enum.Parse(typeof(EnumVirtualAutosampler), model);

                    // Filters the same way as the pump list, but against Sampler entries in _data.
                    IVirtualAutoConfigData data = _data.FirstOrDefault(module => module.Type == EnumVirtualComponent.Sampler && module.TypeID == (int)type);

                    string moduleName = string.Empty;

                    if (data != null)
                    {
                        moduleName = data.Name;


                        typeList.Add(new ModelType((int)type, moduleName));
                    }
                }
            }

            return typeList;
        }

        /// <summary>
        /// カラムオーブンモジュールリストの作成
        /// </summary>
        /// <returns>カラムオーブンモジュールリスト</returns>
        private List<ModelType> CreatePossibleOvenTypeList()
        {
            List<ModelType> typeList = new List<ModelType>();
            string[] models = OptionalSettings_CBM20A.Settings.SupportedVirtualOvenTypes.Split(SuportedModelSeparator);

            foreach (string model in models)
            {
                EnumVirtualOven type = EnumVirtualOven.None;

                if (Enum.IsDefined(typeof(EnumVirtualOven), model))
                {
                    type = (EnumVirtualOven)Enum.Parse(typeof(EnumVirtualOven), model);

                    // Filters the same way as the pump list, but against Oven entries in _data.
                    IVirtualAutoConfigData data = _data.FirstOrDefault(module => module.Type == EnumVirtualComponent.Oven && module.TypeID == (int)type);

                    string moduleName = string.Empty;

                    if (data != null)
                    {
                        moduleName = data.Name;


                        typeList.Add(new ModelType((int)type, moduleName));
                    }
                }
            }

            return typeList;
        }


        /// <summary>
        /// 検出器モジュールリストの作成
        /// </summary>
        /// <returns>検出器モジュールリスト</returns>
        private List<ModelType> CreatePossibleDetectorTypeList()
        {
            List<ModelType> typeList = new List<ModelType>();
            // Same parsing as the other lists; the match below accepts any of the three
            // single-wavelength detector kinds.
            string[] models = OptionalSettings_CBM20A.Settings.SupportedVirtualDetectorTypes.Split(SuportedModelSeparator);

            foreach (string model in models)
            {
                EnumVirtualDetector type = EnumVirtualDetector.None;

                if (Enum.IsDefined(typeof(EnumVirtualDetector), model))
                {
                    type = (EnumVirtualDetector)Enum.Parse(typeof(EnumVirtualDetector), model);

                    //UVD/FLD/RIDで使用できる番号がかぶっていないため、TypeIDが一致した最初の型を探して、UVD/FLD/RID以外ならNG
                    IVirtualAutoConfigData data = _data.Where(module => module.Type == EnumVirtualComponent.UVD || module.Type == EnumVirtualComponent.FLD || module.Type == EnumVirtualComponent.RID).FirstOrDefault(module => module.TypeID == (int)type);

                    string moduleName = string.Empty;

                    if (data != null)
                    {
                        moduleName = data.Name;


                        typeList.Add(new ModelType((int)type, moduleName));
                    }
                }
            }

            return typeList;
        }

        /// <summary>
        /// ADモジュールリストの作成
        /// </summary>
        /// <returns>ADモジュールリスト</returns>
        private List<ModelType> CreatePossibleAnalogTypeList()
        {
            List<ModelType> typeList = new List<ModelType>();
            string[] models = OptionalSettings_CBM20A.Settings.SupportedVirtualAnalogTypes.Split(SuportedModelSeparator);

            // Only the exact name of EnumVirtualAnalog.AD counts. Its display name comes from
            // ComponentName.AD, not from _data, and it is added at most once even if listed twice.
            if (models.Contains(EnumVirtualAnalog.AD.ToString()))
            {
                EnumVirtualAnalog type = EnumVirtualAnalog.AD;

                typeList.Add(new ModelType((int)type, ComponentName.AD));
            }



            return typeList;
        }


        /// <summary>
        /// コントロールモジュールリストの作成
        /// </summary>
        /// <returns>コントロールモジュールリスト</returns>
        private List<ModelType> CreatePossibleSubconTypeList()
        {
            List<ModelType> typeList = new List<ModelType>();
            string[] models = OptionalSettings_CBM20A.Settings.SupportedVirtualSubControllerTypes.Split(SuportedModelSeparator);

            foreach (string model in models)
            {
                EnumVirtualSubcon type = EnumVirtualSubcon.None;

                if (Enum.IsDefined(typeof(EnumVirtualSubcon), model))
                {
                    type = (EnumVirtualSubcon)Enum.Parse(typeof(EnumVirtualSubcon), model);

                    // Filters the same way as the pump list, but against Subcon entries in _data.
                    IVirtualAutoConfigData data = _data.FirstOrDefault(module => module.Type == EnumVirtualComponent.Subcon && module.TypeID == (int)type);

                    string moduleName = string.Empty;

                    if (data != null)
                    {
                        moduleName = data.Name;


                        typeList.Add(new ModelType((int)type, moduleName));
                    }
                }
            }

            return typeList;
        }

        /// <summary>
        /// PDAモジュールリストの作成
        /// </summary>
        /// <returns>PDAモジュールリスト</returns>
        private List<ModelType> CreatePossiblePDATypeList()
        {
            List<ModelType> typeList = new List<ModelType>();
            string[] models = OptionalSettings_CBM20A.Settings.SupportedVirtualPDADetectorTypes.Split(SuportedModelSeparator);

            foreach (string model in models)
            {
                EnumVirtualPDA type = EnumVirtualPDA.None;

                if (Enum.IsDefined(typeof(EnumVirtualPDA), model))
                {
                    type = (EnumVirtualPDA)Enum.Parse(typeof(EnumVirtualPDA), model);

                    // Filters the same way as the pump list, but against PDA entries, kept apart
                    // from the UVD/FLD/RID lookup used for detectors.
                    IVirtualAutoConfigData data = _data.FirstOrDefault(module => module.Type == EnumVirtualComponent.PDA && module.TypeID == (int)type);

                    string moduleName = string.Empty;

                    if (data != null)
                    {
                        moduleName = data.Name;


                        typeList.Add(new ModelType((int)type, moduleName));
                    }
                }
            }

            return typeList;
        }



        #endregion

        private void VirtualAutoConfigurationUI_Load(object sender, EventArgs e)
        {
            // Applies the shared application style once the control loads, after the designer has
            // built its children.
            AppStyleProcedure.SetStyle(this);
        }


        /// <summary>
        /// オートコンフィグレーション情報の初期値を作成する
        /// </summary>
        /// <returns>オートコンフィグレーション情報の初期値</returns>
        internal string CreateInitialData()
        {
            // This empty string is what the method returns when serialization throws.
            string autoConfigurationData = "";

            AutoConfigUIData data = new AutoConfigUIData();

            // Uses the fixed default address, not the current IPAddress property.
            data.IPAddress = CreateSystemControllerIPAddress();

            // Always Offline, whatever the current OptionType is.
            data.OptionType = AutoConfigUIData.EnumOption.Offline;

            data.VirtualAutoConfigData = CreateInitialVirtualAutoConfigData();

            try
            {
                autoConfigurationData = XmlUtil.GetSerializedString(AutoConfigUIData.Serializer, data);
            }
            catch (Exception)
            {
                autoConfigurationData = "";
            }

            return autoConfigurationData;
        }

        /// <summary>
        /// バーチャルの情報の初期値を作成する
        /// </summary>
        /// <returns>バーチャルの情報の初期値</returns>
        private VirtualAutoConfigurationData CreateInitialVirtualAutoConfigData()
        {
            return new VirtualAutoConfigurationData()
            {
                ModuleList = CreateInitialModuleList()
            };
        }

        /// <summary>
        /// バーチャルのくっついているモジュールの初期値を作成する
        /// </summary>
        /// <returns>バーチャルのくっついているモジュールの初期値</returns>
        private List<ModuleInformation> CreateInitialModuleList()
        {
            // The default module list holds only the system controller.
            return new List<ModuleInformation>() 
            { 
                CreateSystemController(),
            };
        }


        /// <summary>
        /// システムコントローラーを作成する
        /// </summary>
        /// <returns>システムコントローラー</returns>
        private ModuleInformation CreateSystemController()
        {
            ModuleInformation module = new ModuleInformation();

            // Reuses the added-module description so that the default gets the same ID, type list
            // and detail defaults the inner control receives.
            AddedModuleInformation controllerInfo = CreateModuleInformation(EnumModuleID.SystemController, AutoConfigUIData. EnumOption.Offline, false);

            module.ModuleID = controllerInfo.ModuleID;
            // In the default configuration the system controller sits on port 0.
            module.PortNo = 0;
            // Takes the first model from the configured list. At least one valid system-controller
            // name must be in the settings, because an empty list makes this index throw.
            module.TypeID = controllerInfo.TypeList[0].ID;

            // With no detail defaults, DetailList keeps its initial value rather than becoming an
            // empty list.
            if ((controllerInfo.DetailDataList == null) || (controllerInfo.DetailDataList.Count == 0))
            {
                return module;
            }


            // A new list is built and filled from the entries of the template's list.
            module.DetailList = new List<DetailDataBase>();

            foreach (DetailDataBase data in controllerInfo.DetailDataList)
            {
                module.DetailList.Add(data);
            }

            return module;
        }

        /// <summary>
        /// システムコントローラーのIPアドレスを作成する
        /// </summary>
        /// <returns>システムコントローラーのIPアドレス</returns>
        private string CreateSystemControllerIPAddress()
        {
            // Always returns the fixed constant and never reads IPAddress.
            return SystemControllerIPAddress;
        }
    }
}
