/*
 * Keeps one set of virtual LC system settings split over three sub-models, for syscon, LC modules
 * and PDA, which all share one factory, and converts it to and from a flat
 * VirtualAutoConfigurationData module list. The constructor builds the sub-models, subscribes to
 * syscon controller-type changes and then initializes syscon first, because the LC module port
 * limit comes from the syscon TypeID. GetAutoConfigurationData joins syscon, LC modules, an
 * optional PDA and analog entries into one list and numbers their ports. SetAutoConfigurationData
 * splits such a list back out. A controller-type change resets the LC and PDA models.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
               
    /// <summary>
    /// Modelクラス
    /// </summary>
    public class VirtualAutoConfigurationModel : IVirtualAutoConfigurationModel
    {
        #region フィールド

        /// <summary>
        /// CBM-20Aのポート数
        /// </summary>
        private static readonly int _maxPortNumber_CBM20A = 8;

        /// <summary>
        /// CBM-20Alite のポート数
        /// </summary>
        private static readonly int _maxPortNumber_CBM20Alite = 5;

        /// <summary>
        /// Exion Controller のポート数
        /// </summary>
        private static readonly int _maxPortNumber_ExionController = 8;

        /// <summary>
        /// Exion Controller Lite のポート数
        /// </summary>
        private static readonly int _maxPortNumber_ExionControllerLite = 5;

        /// <summary>
        /// Jasper Controller のポート数
        /// </summary>
        private static readonly int _maxPortNumber_JasperController = 8;

        /// <summary>
        /// Syscon Model
        /// </summary>
        private IVirtualSysconConfigurationModel _virtualSysconConfigurationModel;

        /// <summary>
        /// PDA Model
        /// </summary>
        private IVirtualPDAConfigurationModel _virtualPDAConfigurationModel;

        /// <summary>
        /// LC Modules Model
        /// </summary>
        private IVirtualLCModulesConfigurationModel _virtualLCModulesConfigurationModel;

        /// <summary>
        /// Modelのモジュール情報を作成
        /// </summary>
        private IVirtualAutoConfigModelInfoFactory _virtualAutoConfigModelInfoFactory;

        #endregion

        #region コンストラクタ

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public VirtualAutoConfigurationModel(IVirtualAutoConfigModelInfoFactory factory)
        {
            // 各モデルのインスタンス化
            _virtualSysconConfigurationModel = new VirtualSysconConfigurationModel(factory);
            // When the controller type changes, the handler re-creates the LC module list and the
            // PDA model so that they match the new controller.
            _virtualSysconConfigurationModel.ControllerTypeChanged += _virtualSysconConfigurationModel_ControllerTypeChanged;
            _virtualLCModulesConfigurationModel = new VirtualLCModulesConfigurationModel(factory);
            _virtualPDAConfigurationModel = new VirtualPDAConfigurationModel(factory);
            // The factory has to be stored before Initialize runs, because CreateLCComponents and
            // InitializePDAConfigurationModel read this field.
            _virtualAutoConfigModelInfoFactory = factory;

            Initialize();
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// Both sub-models are reset before the Other check below, so the read-only and PDA flags
        /// set here overwrite the defaults that the resets leave behind.
        /// </summary>
        private void _virtualSysconConfigurationModel_ControllerTypeChanged(object sender, System.EventArgs e)
        {
            InitializeLCModulesConfigurationModel();
            InitializePDAConfigurationModel();

            // For an Other controller, GetMaxPortNumber has already given 0 ports. LC editing is
            // then locked, and PDA support is forced off even when the factory reports PDA types.
            if (_virtualSysconConfigurationModel.GetModuleInformation().TypeID == (int)ControllerType.Other)
            {
                _virtualLCModulesConfigurationModel.ReadOnly = true;
                _virtualPDAConfigurationModel.Supported = false;
            }
            else
            {
                // Only the read-only lock is lifted here; PDA Supported keeps the value
                // InitializePDAConfigurationModel just computed from the factory.
                _virtualLCModulesConfigurationModel.ReadOnly = false;
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// syscomMOdel
        /// </summary>
        public IVirtualSysconConfigurationModel SysconModel { get { return _virtualSysconConfigurationModel; } }

        /// <summary>
        /// PDA Model
        /// </summary>
        public IVirtualPDAConfigurationModel PDAModel { get { return _virtualPDAConfigurationModel; } }

        /// <summary>
        /// LC モジュールのModel
        /// </summary>
        public IVirtualLCModulesConfigurationModel LCModulesModel { get { return _virtualLCModulesConfigurationModel; } }
        
        #endregion

        #region メソッド
        
        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Syscon must come first, because InitializeLCModulesConfigurationModel reads the
            // syscon TypeID to size the port limit.
            InitializeSysconConfigurationModel();
            InitializeLCModulesConfigurationModel();
            InitializePDAConfigurationModel();
        }

        /// <summary>
        /// Syscom Configuration Model
        /// </summary>
        private void InitializeSysconConfigurationModel()
        {
            _virtualSysconConfigurationModel.Initialize();
        }

        /// <summary>
        /// LC モジュール
        /// </summary>
        private void InitializeLCModulesConfigurationModel()
        {
            // Initialize swaps in an empty module list, and InitializeModulesSettings then resets
            // every per-module count to zero, so no previously added LC modules survive.
            _virtualLCModulesConfigurationModel.Initialize();

            // ポートの数を設定
            int maxPortNumber = GetMaxPortNumber(_virtualSysconConfigurationModel.GetModuleInformation().TypeID);

            // 設定可能なポートの数だけ登録
            List<Component> availableComponents =CreateLCComponents();

            // Example: a CBM20Alite syscon gives a limit of 5, so at most five LC modules in total
            // can be added, within each component's own MaxNumber.
            _virtualLCModulesConfigurationModel.InitializeModulesSettings(maxPortNumber, availableComponents);
        }

        /// <summary>
        /// LCモジュールで追加可能なコンポーネント情報を作成
        /// </summary>
        /// <returns>LC モジュールで追加可能なコンポーネント</returns>
        private List<Component> CreateLCComponents()
        {
            // LC モジュールに設定可能な部品を取得
            List<Component> availableComponents =
            _virtualAutoConfigModelInfoFactory.CreateSystemConfigurations().Components.FindAll(
                module => module.ModuleID != (int)ModuleType.CSYSCON &&
                          module.ModuleID != (int)ModuleType.PDAD &&
                          module.ModuleID != (int)ModuleType.ANALOG);

            // Syscon, PDA and analog are excluded because the syscon and PDA models, and the
            // syscon AD flags, manage them. The list is built again from
            // CreateSystemConfigurations on each call.
            return availableComponents;
        }

        /// <summary>
        /// システムコンフィグレーションに基づいて設定可能なポート数を取得
        /// </summary>
        /// <returns>設定可能なポート数</returns>
        private int GetMaxPortNumber(int sysconModuleID)
        {
            // The syscon TypeID is read as a ControllerType. Example: CBM20A gives 8 and
            // ExionControllerLite gives 5.
            ControllerType controllerType = (ControllerType)sysconModuleID;

            switch (controllerType)
            {
                case ControllerType.CBM20A: return _maxPortNumber_CBM20A;
                case ControllerType.CBM20Alite : return _maxPortNumber_CBM20Alite;
                case ControllerType.ExionController: return _maxPortNumber_ExionController;
                case ControllerType.ExionControllerLite : return _maxPortNumber_ExionControllerLite;
                case ControllerType.JasperController : return _maxPortNumber_JasperController;
            }

            // Any other type, including Other, gives 0. In that case ModuleAdded sees 0 <= 0 and
            // rejects every LC module.
            return 0;
        }

        /// <summary>
        /// PDAモデル初期化
        /// </summary>
        private void InitializePDAConfigurationModel()
        {
            _virtualPDAConfigurationModel.Initialize();
            
            // PDA is supported only when the factory lists at least one model type for the PDA
            // module ID.
            _virtualPDAConfigurationModel.Supported = (_virtualAutoConfigModelInfoFactory.CreateSupportedModules((int)ModuleType.PDAD).Count != 0);
        }


        /// <summary>
        /// AutoConfigurationランチャで受け渡すための情報を作成する
        /// </summary>
        /// <returns>VirtualAutoConfigurationData　自動構築の情報</returns>
        public VirtualAutoConfigurationData GetAutoConfigurationData()
        {
            // 戻り値
            VirtualAutoConfigurationData retData = new VirtualAutoConfigurationData();

            // モジュール情報一覧を作成
            List<ModuleInformation> moduleInfos = new List<ModuleInformation>();

            // Syscom情報
            moduleInfos.Add(_virtualSysconConfigurationModel.GetModuleInformation());

            // LCモジュール情報
            foreach (ModuleInformation module in _virtualLCModulesConfigurationModel.GetModuleList())
            {
                // LC modules keep the order of the LC model's list.
                moduleInfos.Add(module);
            }

            // PDAモジュール情報
            if (_virtualPDAConfigurationModel.PDASettings.Use)
            {
                // The PDA entry is included only when the user turned PDA on; otherwise its
                // settings are left out of the result.
                moduleInfos.Add(_virtualPDAConfigurationModel.GetModuleInformation());
            }

            // AnalogSettings情報
            AddAnalogSettingsModuleInfo(moduleInfos);

            // ポート番号を設定していく情報
            retData.ModuleList = SetPortNo(moduleInfos);

            // SetPortNo assigns PortNo on the same ModuleInformation objects the sub-models hold,
            // so building this result also changes their port numbers.
            return retData;
        }

        /// <summary>
        /// 引数の情報を元に自動構築画面の各ウィジェットの情報を設定する
        /// </summary>
        /// <param name="data">ランチャから渡される自動構築の情報</param>
        public void SetAutoConfigurationData(VirtualAutoConfigurationData data)
        {
            // Sysconの情報を設定
            SetSysconModuleInfo(data);

            // LC モジュールの情報を設定
            SetLCModulesInfo(data);
            
            // PDAの情報
            SetPDAModuleInfo(data);
        }

        /// <summary>
        /// PDAの情報を設定
        /// </summary>
        /// <param name="data">VirtualAutoConfigurationData</param>
        private void SetPDAModuleInfo(VirtualAutoConfigurationData data)
        {
            // The PDA entry is found by ModuleID. Only the first match is used.
            ModuleInformation pdaInfo = data.ModuleList.FirstOrDefault(item=> item.ModuleID == (int)ModuleType.PDAD);

            if (pdaInfo == null)
            {
                // デフォルトで設定
                _virtualPDAConfigurationModel.SetInitialModuleInformation(_virtualAutoConfigModelInfoFactory.CreateModuleInformation((int)ModuleType.PDAD));
                // With no PDA entry, a factory default is loaded and switched off, so a later
                // GetAutoConfigurationData leaves PDA out.
                _virtualPDAConfigurationModel.PDASettings.Use = false;
            }
            else
            {
                _virtualPDAConfigurationModel.SetInitialModuleInformation(pdaInfo);
                _virtualPDAConfigurationModel.PDASettings.Use = true;
            }
        }

        /// <summary>
        /// LC Module情報を設定
        /// </summary>
        /// <param name="data">VirtualAutoConfigurationData</param>
        private void SetLCModulesInfo(VirtualAutoConfigurationData data)
        {
            // Every entry except PDA and syscon is passed on. Analog entries are passed too, but
            // ModuleAdded drops them because CreateLCComponents left ANALOG out. Entries over a
            // component's MaxNumber or the port limit are also dropped without notice.
            _virtualLCModulesConfigurationModel.SetInitialModuleList(data.ModuleList.Where(item=> (item.ModuleID != (int)ModuleType.PDAD && item.ModuleID != (int)ModuleType.CSYSCON )) .ToList());
        }

        /// <summary>
        /// Syscom情報を設定
        /// </summary>
        /// <param name="data">VirtualAutoConfigurationData</param>
        private void SetSysconModuleInfo(VirtualAutoConfigurationData data)
        {
            // In the module list, analog inputs are told apart only by PortNo;
            // AddAnalogSettingsModuleInfo writes them as 0 and 1.
            IEnumerable<ModuleInformation> analogModules = data.ModuleList.Where(item=> item.ModuleID == (int)ModuleType.ANALOG);

            bool useAD1 = analogModules.Any(item=> item.PortNo == (int)AnalogPortNo.AD1);
            bool useAD2 = analogModules.Any(item=> item.PortNo == (int)AnalogPortNo.AD2);
                
            // システムモジュール情報
            _virtualSysconConfigurationModel.SetInitialModuleInformation(data.ModuleList.FirstOrDefault(item=> item.ModuleID == (int)ModuleType.CSYSCON));
            
            // The AD flags are set after the syscon information is loaded.
            _virtualSysconConfigurationModel.SysconSettings.UseAD1 = useAD1;
            _virtualSysconConfigurationModel.SysconSettings.UseAD2 = useAD2;
        }

        /// <summary>
        /// 接続情報を設定
        /// </summary>
        /// <param name="ipAddress">コントローラのIPアドレス</param>
        /// <param name="pdaIpAddress">PDAのIPアドレス</param>
        public void SetConnectionInfo(string ipAddress, string pdaIpAddress)
        {
            // Both addresses are stored exactly as given, with no checks.
            _virtualSysconConfigurationModel.SysconSettings.IPAddress = ipAddress;
            _virtualPDAConfigurationModel.PDASettings.IPAddress = pdaIpAddress;
        }

        /// <summary>
        /// AnalogSettingsの情報をモジュール情報に追加
        /// </summary>
        /// <param name="moduleInfos">ModuleInformatonList</param>
        private void AddAnalogSettingsModuleInfo(List<ModuleInformation> moduleInfos)
        {
            // Analog端子の設定はポート番号で区別する
            // AD1は0
            // AD2は1

            if (_virtualSysconConfigurationModel.SysconSettings.UseAD1)
            {
                ModuleInformation info = new ModuleInformation();

                // AD1 is written as an analog entry on port 0. SetPortNo skips analog entries, so
                // this number is kept.
                info.ModuleID = (int)ModuleType.ANALOG;
                info.PortNo = 0;

                moduleInfos.Add(info);
            }
   
            // AD1とAD2で使用できるポートをずらす
            if (_virtualSysconConfigurationModel.SysconSettings.UseAD2)
            {
                ModuleInformation info = new ModuleInformation();

                info.ModuleID = (int)ModuleType.ANALOG;
                // AD2 always takes analog port 1, whether or not AD1 is also used.
                info.PortNo = 1;

                moduleInfos.Add(info);
            }

        }

        /// <summary>
        ///  ポート番号を設定する
        /// </summary>
        /// <param name="moduleInfos">モジュール情報</param>
        /// <returns>ポート番号を設定した情報</returns>
        private List<ModuleInformation> SetPortNo(List<ModuleInformation> moduleInfos)
        {
            // LCモジュールのポート
            int lcPortNumber = 0;

            // LCモジュール以外はポート番号4から付与
            int otherPortNumber = 4;

            // ポートNoを追加
            foreach (ModuleInformation module in moduleInfos.Where(module=> module.ModuleID != (int)ModuleType.ANALOG))
            {
                // LC Module
                if (module.ModuleID == (int)ModuleType.LC30AD)
                {
                    // Only LC30AD modules are numbered from 0. Every other non-analog entry,
                    // including syscon, PDA and any other LC module, shares the range from 4.
                    // Example: [syscon, LC30AD, LC30AD, other, PDA, AD1] gives syscon 4, LC30AD 0
                    // and 1, other 5, PDA 6, and AD1 stays at 0.
                    module.PortNo = lcPortNumber;
                    lcPortNumber++;
                }
                else
                {
                    module.PortNo = otherPortNumber;
                    otherPortNumber++;
                }
            }
            
            // OrderBy is stable, so entries with the same port keep their input order. In the
            // example the order is LC30AD(0), AD1(0), LC30AD(1), syscon(4), other(5), PDA(6).
            return moduleInfos.OrderBy(item=> item.PortNo).ToList() ;
        }        
        #endregion
    }
}
