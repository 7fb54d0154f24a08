/*
 * Keeps the ordered list of LC modules together with a count of each ModuleID in it. Additions are
 * limited by each component's MaxNumber and by the total port count. Initialize must run first to
 * create the list, then InitializeModulesSettings to set the limits and counts, before any add,
 * remove or query, because those read _initialComponents and _occupiedModulesNumber without null
 * checks. Every accepted change raises DataChanged, then sets the dirty flag and raises
 * DirtyEvent, unless setup is holding that event back. To edit an entry, SpecifyModuleInfoEditing
 * marks it and CommitModuleInfo puts its replacement in the same position.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// LCモジュール設定 Model
    /// </summary>
    internal class VirtualLCModulesConfigurationModel : IVirtualLCModulesConfigurationModel
    {
        #region フィールド

        /// <summary>
        /// 接続するLCモジュールのリスト
        /// </summary>
        private List<ModuleInformation> _moduleList;

        /// <summary>
        /// 初期時点で使用可能なモジュール
        /// </summary>
        private List<Component> _initialComponents;

        /// <summary>
        /// 接続済みのモジュールそれぞれの数(モジュールIDと数)
        /// </summary>
        private Dictionary<int, int> _occupiedModulesNumber;

        /// <summary>
        /// 設定可能なポートの最大数
        /// </summary>
        private int _maxPortNumber;

        /// <summary>
        /// LCModelのモジュール情報取得
        /// </summary>
        private IVirtualAutoConfigModelInfoFactory _factory;

        /// <summary>
        /// フラグのオン
        /// </summary>
        private bool _cancelFireDirty;

        /// <summary>
        /// 編集中のモジュール情報
        /// </summary>
        private ModuleInformation _editingModuleInfo;

        /// <summary>
        /// 変更ありの状態
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// 読み取り専用かどうかのフラグ
        /// </summary>
        private bool _readOnly;

        #endregion

        #region イベント

        /// <summary>
        /// ダーティーイベント
        /// </summary>
        public event EventHandler DirtyEvent;

        /// <summary>
        /// ReadOnlyプロパティ変更イベント
        /// </summary>
        public event EventHandler ReadOnlyChanged;

        /// <summary>
        /// データの変更イベント
        /// </summary>
        public event EventHandler DataChanged;

        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VirtualLCModulesConfigurationModel(IVirtualAutoConfigModelInfoFactory factory)
        {
            // Only the factory is stored here; the list and the limits come later from Initialize
            // and InitializeModulesSettings.
            _factory = factory;
        }
        #region メソッド

        /// <summary>
        /// モジュールが追加されたこと知らせる
        /// </summary>
        /// <param name="moduleInfo">モジュール情報</param>
        public void ModuleAdded(ModuleInformation moduleInfo)
        {
            // 未対応モジュールの追加は行わない
            // CSYSCONとPDADとANALOG以外
            if (!_initialComponents.Any(item=> item.ModuleID == moduleInfo.ModuleID))
            {
                // A ModuleID that is not in the initial components is ignored without any event,
                // for example syscon, PDA or analog entries.
                return;
            }

            // 接続可能な数以上をは設定できないようにストップ
            if (_occupiedModulesNumber[moduleInfo.ModuleID] >= _initialComponents.FirstOrDefault(module=> module.ModuleID == moduleInfo.ModuleID).MaxNumber)
            {
                // Per-type limit check. Example: a component with MaxNumber 2 that already has a
                // count of 2 is refused.
                return;
            }
            
            // ポート数を増やすとき、総数が限界を超えていたら増やせない
            int numberOfAddedModule = 0;
            // The total is the sum of all per-type counts, not the list length. Example: a port
            // limit of 5 with counts {A:3, B:2} gives 5, so 5 <= 5 refuses the addition.
            foreach (var item in _occupiedModulesNumber)
            {
                numberOfAddedModule = numberOfAddedModule + item.Value;
            }

            if (_maxPortNumber <= numberOfAddedModule)
            {
                return;
            }

            // 接続可能な数だけましてからリストに追加いていく
            _moduleList.Add(moduleInfo);

            // モジュールの数を増やす
            _occupiedModulesNumber[moduleInfo.ModuleID]++;
            
            // データ通知
            NotifyDataChanged();
        }

        /// <summary>
        /// モジュールが削除されたことを知らせる
        /// </summary>
        /// <param name="moduleInfo">モジュール情報</param>
        public void ModuleRemoved(ModuleInformation moduleInfo)
        {
            // 未対応モジュールの削除は行わない
            if (!_initialComponents.Any(item => item.ModuleID == moduleInfo.ModuleID))
            {
                return;
            }

            // List.Remove removes the first matching entry; the count for that ModuleID is then
            // lowered by one.
            _moduleList.Remove(moduleInfo);
            _occupiedModulesNumber[moduleInfo.ModuleID]--;

            // データ通知
            NotifyDataChanged();
        }

        /// <summary>
        /// 情報が変更されたことを知らせる
        /// </summary>
        private void NotifyDataChanged()
        {
            // Data Changedイベントを発火してその後に依存したい処理を行う
            if (DataChanged != null)
            {
                // Handlers run before the dirty mark is set.
                DataChanged(this, EventArgs.Empty);
            }

            // Data ChangedイベントでDirtyフラグを立てるので派生クラスはDirty処理は不要
            OnNotifyDataChanged();
        }

        /// <summary>
        /// データの変更通知
        /// </summary>
        private void OnNotifyDataChanged()
        {
            // データが変更されたらDirty
            NotifyDirty();
        }

        /// <summary>
        /// 接続可能なコンポーネント情報を取得する
        /// </summary>
        public List<Component> AvailableLCComponents
        {
            // 接続可能なモジュール情報を返す
            get
            {
                // Only the per-type MaxNumber is checked here. A component can still be listed
                // when the total port limit is full, and ModuleAdded then refuses it.
                return _initialComponents.FindAll(item => _occupiedModulesNumber[item.ModuleID] < item.MaxNumber);
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
            // Only the list is replaced; the counts stay as they are until
            // InitializeModulesSettings resets them.
            _moduleList = new List<ModuleInformation>();
        }

        /// <summary>
        /// ポート数と接続可能なコンポーネントを設定する
        /// </summary>
        /// <param name="maxPortNumber">設定可能なポートの最大数</param>
        /// <param name="components">接続可能なコンポーネント</param>
        public void InitializeModulesSettings(int maxPortNumber, List<Component> components)
        {
            _maxPortNumber = maxPortNumber;
            _initialComponents = components;

            // Every count goes back to zero, even when modules are still in the list.
            InitializeRemainingComponentsCount();

            // 初期設定時はダーティイベントを発火しない
            _cancelFireDirty = true;
            // This raises DataChanged and sets _isDirty to true; only DirtyEvent is held back.
            NotifyDataChanged();
            _cancelFireDirty = false;
        }

        /// <summary>
        /// 接続済みのモジュール数を初期化する
        /// </summary>
        private void InitializeRemainingComponentsCount()
        {
            _occupiedModulesNumber = new Dictionary<int, int>();

            // With null components the counts stay empty, and a later ModuleAdded or
            // AvailableLCComponents would fail when it reads _initialComponents.
            if (_initialComponents == null)
            {
                return;
            }

            foreach (Component component in _initialComponents)
            {
                _occupiedModulesNumber.Add(component.ModuleID, 0);
            }
        }

        /// <summary>
        /// 表示上の利用可能なコンポーネント情報を保持する
        /// </summary>
        public List<Component> InitialLCComponents
        {
            set
            {
                // 同一のリスト参照の場合は更新しない
                if (_initialComponents == value)
                {
                    return;
                }

                // This replaces the components without resetting the existing counts. A new
                // ModuleID gets a count key starting at 0.
                _initialComponents = value;

                // The dictionary is created here if this setter runs before
                // InitializeModulesSettings.
                if (_occupiedModulesNumber == null)
                {
                    _occupiedModulesNumber = new Dictionary<int, int>();
                }

                if (value != null)
                {
                    foreach (Component component in value)
                    {
                        if (!_occupiedModulesNumber.ContainsKey(component.ModuleID))
                        {
                            _occupiedModulesNumber.Add(component.ModuleID, 0);
                        }
                    }
                }
            }
            get
            {
                return _initialComponents;
            }
        }

        /// <summary>
        /// モジュールをさらに追加できるかどうか
        /// </summary>
        public bool CanAddModule()
        {
            // The list length is compared here, while ModuleAdded compares the sum of the counts.
            return _moduleList.Count() < _maxPortNumber;
        }

        /// <summary>
        /// モジュール情報一覧を設定
        /// </summary>
        /// <param name="moduleList">設定したいモジュール情報一覧</param>
        public void SetInitialModuleList(List<ModuleInformation> moduleList)
        {
            // 同一の参照だった場合は何もしない
            if (_moduleList == moduleList)
            {
                return;
            }
            
            // Each entry goes through ModuleAdded, so unsupported entries and entries over a limit
            // are dropped. The current list is not cleared first, so accepted entries are added to
            // the end of it, and each one raises DataChanged and marks the model dirty.
            _cancelFireDirty = true;
          
            foreach (ModuleInformation moduleInfo in moduleList)
            {
                ModuleAdded(moduleInfo);
            }

            _cancelFireDirty = false;
        }

        /// <summary>
        /// Viewで使用するデータを作成
        /// </summary>
        /// <param name="moduleInfo">対応するモジュール情報</param>
        /// <returns>Viewで使用するデータ</returns>
        public ModuleUIData GetModuleUIData(ModuleInformation moduleInfo)
        {
            // A null module gives blank texts instead of null, so the View can always show a row.
            if (moduleInfo == null)
            {
                // Null Object Pattern
                return new ModuleUIData(string.Empty,
                                      string.Empty,
                                      string.Empty);
            }

            Component component = _initialComponents.FirstOrDefault(item=> item.ModuleID == moduleInfo.ModuleID);

            // Blank texts are also returned when the ModuleID is not among the initial components.
            if (component == null)
            {
                // Null Object Pattern
                return new ModuleUIData(string.Empty,
                                       string.Empty,
                                       string.Empty);
            }

            string moduleName = component.ModuleName;
            // The model text comes from the factory's supported types for this ModuleID, matched
            // by TypeID.
            string typeText = _factory.CreateSupportedModules( component.ModuleID).FirstOrDefault(item=> item.ID == moduleInfo.TypeID).Text;
            // Without a SerialNo entry, the serial column is empty.
            DetailDataBase serialNumberData = moduleInfo.DetailList.FirstOrDefault(item=> item.ID == "SerialNo");
            
            ModuleUIData data = new ModuleUIData(moduleName,
                                                typeText,
                                                serialNumberData == null ? string.Empty : serialNumberData.GetValueText());
            return data;
        }

        /// <summary>
        /// モジュールタイプを取得
        /// </summary>
        /// <param name="moduleID">モジュールのモジュールID</param>
        /// <returns>モジュールタイプ</returns>
        public List<ModelType> GetAvailableModelTypes(int moduleID)
        {
            return _factory.CreateSupportedModules(moduleID);
        }

        /// <summary>
        /// 編集するモジュール情報を指定
        /// </summary>
        /// <param name="moduleInfo"></param>
        public void SpecifyModuleInfoEditing(ModuleInformation moduleInfo)
        {
            // Only the reference is stored; CommitModuleInfo uses it to find the entry in the
            // list.
            _editingModuleInfo = moduleInfo;
        }

        /// <summary>
        /// デフォルトのモジュール情報を作成する
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        public ModuleInformation CreateDefaultModuleInformation(int moduleID)
        {          
            return _factory.CreateModuleInformation(moduleID);
        }

        /// <summary>
        /// モジュールを表示するための情報を作成する
        /// </summary>
        /// <returns>表示用のモジュール情報</returns>
        public List<ModuleInformation> GetModuleList()
        {
            // The list itself is returned, so changes made by callers bypass the counts and the
            // events.
            return _moduleList;
        }

        /// <summary>
        /// Dirty状態かどうか
        /// </summary>
        /// <returns>状態</returns>
        public bool IsDirty()
        {
            return _isDirty;
        }

        /// <summary>
        /// Dirty状態をクリアする
        /// </summary>
        public void ClearDirty()
        {
            _isDirty = false;
        }

        /// <summary>
        /// ダーティーイベントの発火
        /// </summary>
        private void FireDirtyEvent()
        {
            // 設定中はダーティイベントを発火しない
            if (_cancelFireDirty)
            {
                // The dirty flag has already been set by NotifyDirty at this point.
                return;
            }
            
            if (DirtyEvent != null)
            {
                DirtyEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ダーティ状態を通知
        /// </summary>
        private void NotifyDirty()
        {
            _isDirty = true;

            // イベントを撃ち終わったら何か処理をする場合があるので、処理の最後に持ってくる
            FireDirtyEvent();
        }

        /// <summary>
        /// モジュール情報を決定し、View側に返す
        /// </summary>
        /// <param name="moduleInfo">PortNoTagを編集中に使用したモジュール情報</param>
        public void CommitModuleInfo(ModuleInformation moduleInfo)
        {
            // どのモジュールを編集しているか探す
            ModuleInformation moduleInfoInList = _moduleList.FirstOrDefault(item=> item == _editingModuleInfo);

            if (moduleInfoInList == null)
            {
                // Nothing happens when no entry was marked for editing or it has already left the
                // list.
                return;
            }

            // The index is saved before removal so the replacement goes into the same position and
            // the module order stays the same.
            int editingModuleInfoIndex = _moduleList.IndexOf(moduleInfoInList);

            // 削除して、挿入し直す
            _moduleList.Remove(moduleInfoInList);
            _moduleList.Insert(editingModuleInfoIndex, moduleInfo);

            // 編集したら情報が変更されたと知らせる
            NotifyDataChanged();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 編集禁止かどうか取得
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                if (_readOnly == value)
                {
                    // Setting the same value does nothing.
                    return;
                }

                _readOnly = value;

                NotifyReadOnlyChanged();
            }
        }

        /// <summary>
        /// readonlyプロパティが変更されたことを通知する
        /// </summary>
        private void NotifyReadOnlyChanged()
        {
            if (ReadOnlyChanged != null)
            {
                ReadOnlyChanged(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
