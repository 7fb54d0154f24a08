/*
 * Shows, in one combo box, the controller-internal option modules for the current system
 * controller type, and keeps the inherited ModuleID, PortNo and DetailDataList in step with the
 * chosen item. Initialize must run first to supply the per-type module lists.
 * UpdateSystemControllerType then refills the combo for a type and selects the first item,
 * SetSelectedValue picks the item matching a module and type ID, and UpdateAvailableModule hides
 * or restores modules while keeping the current choice when it survives. The combo and
 * module-change overrides read the selected item's ModuleInformation, and two fields remember the
 * last reported module so each change event can carry the previous values.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// システム再構成ダイアログにオプションボード挿入先を表現するUIを表示するクラス
    /// </summary>
    public partial class InternalPortModuleAutoConfigurationUI : ModuleAutoConfigurationUI
    {
        /// <summary>
        /// Per-type module lists given by Initialize; while it is null, UpdateSystemControllerType
        /// returns false.
        /// </summary>
        private InternalPortInformation _internalPortInfo;
        /// <summary>
        /// ModuleID and TypeID last passed to the base OnFireModuleCahanged, sent as the previous
        /// pair on the next call; both start at 0.
        /// </summary>
        private int _currentModuleID = 0;
        private int _currentType = 0;
        // Modules made unavailable since the controller type was last set; a new type starts
        // with none.
        private HashSet<int> _unavailableModuleIDs = new HashSet<int>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InternalPortModuleAutoConfigurationUI()
            : base()
        {
            InitializeComponent();

            // Starts as an empty slot with no delete, no image, no name and ModuleID 0 until a
            // combo selection sets them.
            EnableDelete = false;
            ModuleImage = null;
            ModuleName = "";
            ModuleID = 0;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="internalPortInfo">システムコントローラ内蔵オプション情報</param>
        public void Initialize(InternalPortInformation internalPortInfo)
        {
            // Only keeps the reference; the combo stays empty until UpdateSystemControllerType
            // fills it.
            this._internalPortInfo = internalPortInfo;
        }

        /// <summary>
        /// 引数で指定した情報を表示するように設定する
        /// </summary>
        /// <param name="systemControllerType">設定するシステムコントローラのタイプを表す整数</param>
        /// <param name="moduleID">設定するモジュールID</param>
        /// <param name="typeID">設定するタイプID</param>
        public void SetSelectedValue(int systemControllerType, int moduleID, int typeID)
        {
            //情報を持っていない場合は、デフォルト設定にする
            if ((this._internalPortInfo.InternalPortList[systemControllerType].InternalModuleList == null) ||
                (this._internalPortInfo.InternalPortList[systemControllerType].InternalModuleList.Count == 0))
            {
                // A type with a null or empty module list falls back to the first combo item.
                this._ultraComboType.SelectedIndex = 0;
                return;
            }

            //指定した値と同じ物を持っていない場合は、デフォルト設定にする
            InternalPortInformation.InternalPortModuleInformation temp = this._internalPortInfo.InternalPortList[systemControllerType].InternalModuleList.Find(m => ((m.ModuleData.ModuleID == moduleID) && (m.ModuleData.TypeID == typeID) ));
            if (temp == null)
            {
                this._ultraComboType.SelectedIndex = 0;
            }

            // Searches the combo items rather than the full list, because UpdateAvailableModule
            // may have hidden some; the first item matching both IDs wins, e.g. items (5,1),(5,2)
            // with moduleID 5 and typeID 2 select index 1.
            for (int i = 0; i < this._ultraComboType.ValueList.ValueListItems.Count; i++)
            {
                ModuleInformation info = this._ultraComboType.ValueList.ValueListItems[i].DataValue as ModuleInformation;
                if((info != null) && (info.ModuleID == moduleID) && (info.TypeID == typeID) )
                {
                    this._ultraComboType.SelectedIndex = i;
                    return;
                }
            }
            
            // Neither ID pair found among the visible items, so the first item is selected.
            this._ultraComboType.SelectedIndex = 0;
            return;
        }

        /// <summary>
        /// コントローラのタイプの更新を行う
        /// </summary>
        /// <param name="type">設定するコントローラのタイプ</param>
        /// <returns>更新に成功したらtrue、失敗したらfalse</returns>
        public bool UpdateSystemControllerType(int type)
        {
            if (this._internalPortInfo == null)
            {
                return false;
            }

            // An unknown type returns false and leaves the combo as it was.
            if (!this._internalPortInfo.InternalPortList.ContainsKey(type))
            {
                return false;
            }

            // Refilling also clears the hidden-module set, so the new type starts with every
            // module visible.
            InitializeComboModuleType(type);

            // Reached when the type's list is null or empty; the combo is left with no items.
            if (this._ultraComboType.Items.Count == 0)
            {
                return false;
            }
            this._ultraComboType.SelectedIndex = 0;
            return true;
        }

        /// <summary>
        /// システムコントローラのタイプが変更になったときに呼び出しているコンボボックスの初期化
        /// </summary>
        /// <param name="type">設定するタイプ</param>
        private void InitializeComboModuleType(int type)
        {
            InternalPortInformation.InternalPortModuleInformationList infoList = this._internalPortInfo.InternalPortList[type];
            this._ultraComboType.Items.Clear();
            this._unavailableModuleIDs.Clear();
            if (infoList.InternalModuleList == null)
            {
                return;
            }
            foreach (InternalPortInformation.InternalPortModuleInformation info in infoList.InternalModuleList)
            {
                // Each item carries the ModuleInformation as its value and DisplayName as its
                // text, in list order.
                this._ultraComboType.Items.Add(info.ModuleData, info.DisplayName);
            }
        }

        /// <summary>
        /// 受け取った引数で更新する
        /// </summary>
        /// <param name="systemControllerType">遷移させるシステムコントローラの種類を示す整数</param>
        /// <param name="moduleID">入れ替えるモジュール情報</param>
        /// <param name="isAvailable">利用の可不可、trueなら利用可能にする、falseなら利用不可にする</param>
        public void UpdateAvailableModule(int systemControllerType, int moduleID, bool isAvailable)
        {
            // Types with no entry are ignored, leaving the combo and hidden set unchanged.
            if (!this._internalPortInfo.InternalPortList.ContainsKey(systemControllerType))
            {
                return;
            }

            //交換対象、同値がない場合は、終了
            List<InternalPortInformation.InternalPortModuleInformation> list = this._internalPortInfo.InternalPortList[systemControllerType].InternalModuleList;
            // Matching uses ModuleID only, so every TypeID variant of that module is hidden or
            // restored together.
            if (!(list.Exists(m => (m.ModuleData.ModuleID == moduleID))))
            {
                return;
            }

            // The current choice is captured before the items are cleared; a selection without
            // ModuleInformation leaves the pair at 0 and 0.
            ModuleInformation curInfo = this._ultraComboType.SelectedItem.DataValue as ModuleInformation;
            int selectedModuleID = 0;
            int selectedTypeID = 0;

            if (curInfo != null)
            {
                selectedModuleID = curInfo.ModuleID;
                selectedTypeID = curInfo.TypeID;
            }
            
            //利用不可にするモジュールが選択中なら、終了
            if (!isAvailable && (selectedModuleID == moduleID))
            {
                // The selected module cannot be hidden; the call changes nothing.
                return;
            }

            if (isAvailable)
            {
                // Set operations make repeated hides of the same ID, or restoring an ID never
                // hidden, harmless.
                this._unavailableModuleIDs.Remove(moduleID);
            }
            else
            {
                this._unavailableModuleIDs.Add(moduleID);
            }

            // The items are rebuilt from the full list, skipping every module still unavailable, so
            // a module made unavailable earlier comes back when isAvailable is true.
            this._ultraComboType.Items.Clear();
            
            //コンボボックスにItemを装填しつつ、現在の値とコンボボックスの値が等しいかを競る
            Infragistics.Win.ValueListItem selectedItem = null;

            foreach (InternalPortInformation.InternalPortModuleInformation temp in list)
            {
                if (this._unavailableModuleIDs.Contains(temp.ModuleData.ModuleID))
                {
                    continue;
                }

                // Only an item equal in both ModuleID and TypeID to the earlier choice is
                // remembered for reselection.
                if ((temp.ModuleData.ModuleID == selectedModuleID) &&  (temp.ModuleData.TypeID == selectedTypeID))
                {
                    selectedItem = this._ultraComboType.Items.Add(temp.ModuleData, temp.DisplayName);
                    continue;
                }

                this._ultraComboType.Items.Add(temp.ModuleData, temp.DisplayName);
            }

            //現在の値は消えていたので、デフォルト値を入れる
            if (selectedItem == null)
            {
                // The earlier choice is not among the refilled items, so the first item is
                // selected.
                this._ultraComboType.SelectedIndex = 0;
                return;
            }
            //現在の値は残っていたので、それを再設定
            this._ultraComboType.SelectedItem = selectedItem;
            return;
        }

        /// <summary>
        /// SystemReconfigurationDialogのコンボボックスの値が変更されたときに呼び出すメソッドのオーバーライド
        /// </summary>
        protected override void OnComboValueChanged()
        {
            // The base handler runs first; then the detail list, ModuleID and PortNo follow the
            // newly selected module.
            base.OnComboValueChanged();
            ModuleInformation item = this._ultraComboType.SelectedItem.DataValue as ModuleInformation;
            
            if (item == null)
            {
                // Without ModuleInformation only the detail list is cleared; ModuleID and PortNo
                // keep their previous values.
                this.DetailDataList = null;
                return;
            }
            this.DetailDataList = item.DetailList;
            this.ModuleID = item.ModuleID;
            this.PortNo = item.PortNo;
        }

        /// <summary>
        /// 現在のモジュール以下をすべて取得するコンボボックスの値をモジュール情報として格納する
        /// </summary>
        protected override void OnCreateModuleInformation()
        {
            // After the base step, ModuleID and PortNo are copied from the selected item; without
            // ModuleInformation they stay unchanged.
            base.OnCreateModuleInformation();
            ModuleInformation item = this._ultraComboType.SelectedItem.DataValue as ModuleInformation;
            if (item == null)
            {
                return;
            }
            this.ModuleID = item.ModuleID;
            this.PortNo = item.PortNo;
        }

        /// <summary>
        /// _ultraComboTypeで選んでいるTypeIDを返すメソッド
        /// </summary>
        /// <returns>TypeID</returns>
        internal override int CurrentModuleType()
        {
            // Returns 0 when the selected item carries no ModuleInformation.
            ModuleInformation item = this._ultraComboType.SelectedItem.DataValue as ModuleInformation;
            if (item == null)
            {
                return 0;
            }
            else
            {
                return item.TypeID;
            }
        }

        /// <summary>
        /// ATCUI_ModuleChangedイベントを開始する
        /// </summary>
        /// <param name="moduleID">変更後のモジュールID</param>
        /// <param name="moduleType">変更後のモジュールタイプ</param>
        /// <param name="previousModuleID">変更前のモジュールID</param>
        /// <param name="previousType">変更前のモジュールタイプ</param>
        protected override void OnFireModuleCahanged(int moduleID, int moduleType, int previousModuleID = -1, int previousType = -1)
        {
            ModuleInformation item = this._ultraComboType.SelectedItem.DataValue as ModuleInformation;
            if (item == null)
            {
                return;
            }
            // The passed arguments are replaced by this control's ModuleID and the item's TypeID,
            // with the stored pair as previous, e.g. a first change to module 7 type 2 fires (7,
            // 2, 0, 0) and then stores 7 and 2.
            base.OnFireModuleCahanged(this.ModuleID, item.TypeID, this._currentModuleID, this._currentType);
            this._currentModuleID = this.ModuleID; 
            this._currentType = item.TypeID;
        }
    }
}
