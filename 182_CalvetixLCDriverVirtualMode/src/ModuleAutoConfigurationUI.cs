/*
 * A row control for one module in the offline configuration: a picture, a combo of model types, a
 * detail-settings button and a delete button. The static factory copies a module description into
 * a new instance, adding a "None" entry for module ID 7, and the property setters fill the combo
 * and decide which buttons show. When the combo value changes, the handler may first ask the user
 * to confirm against _currentIndex, then decides whether any detail item applies to the chosen
 * type and raises ModuleCahanged. CreateModuleInformation turns the current choice into a
 * ModuleInformation or null, and the detail button opens ModuleDetailSettingsUI over the same
 * detail list. Subclasses hook in through OnCreateModuleInformation, OnComboValueChanged and
 * OnFireModuleCahanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.VirtualMode {
    /// <summary>
    /// 各モジュールの画面UI
    /// </summary>
    public partial class ModuleAutoConfigurationUI : UserControl {
        /// <summary>
        /// DetailDataBaseリスト(詳細情報に使われる)
        /// </summary>
        public List<DetailDataBase> _detailDataList;
        
        /// <summary>
        /// Combo index last accepted while ShowChangedMessage is on or set by InitializeModuleType;
        /// it starts at 0, and a refused change is set back to it.
        /// </summary>
        private int _currentIndex;
        /// <summary>
        /// ModuleAutoConfigurationUIのインスタンスを生成します
        /// </summary>
        /// <param name="moduleInformation">モジュール情報</param>
        /// <returns>ModuleAutoConfigurationUIのインスタンス</returns>
        public static ModuleAutoConfigurationUI CreateModuleAutoConfigurationUI(AddedModuleInformation moduleInformation) {
            
            ModuleAutoConfigurationUI item = new ModuleAutoConfigurationUI();
            //必要な情報を入れる
            List<ModelType> typeList = new List<ModelType>();
            // The types are copied into a new list so that inserting "None" below leaves
            // moduleInformation.TypeList unchanged.
            foreach (ModelType type in moduleInformation.TypeList) {
                typeList.Add(type);
            }
            //System Controllerはコンボボックスに"None"を追加する
            //モジューﾙID7の場合はSystem Controller
            if (moduleInformation.ModuleID == 7) {
                // "None" carries ID -1 and goes first. The TypeList setter selects index 0, so a
                // system controller starts on "None", and CreateModuleInformation returns null for
                // it while it stays selected.
                typeList.Insert(0, new ModelType(-1, "None"));
            }
            item.ModuleID = moduleInformation.ModuleID;
            item.ModuleImage = moduleInformation.ModuleConfigImage;
            item.ModuleName = moduleInformation.ModuleName;
            // DetailDataList is assigned before TypeList. If selecting the first type raises
            // ValueChanged, the handler then judges the detail button against the copied details.
            // No handlers are attached to ModuleCahanged yet at this point.
            item.DetailDataList = moduleInformation.DetailDataList;
            item.TypeList = typeList;
            // IsShow decides whether the delete button is visible.
            item.EnableDelete = moduleInformation.IsShow;
            
            return item;
        }

        #region Properties
        /// <summary>
        /// モジュールIDを取得します （custom Property）
        /// </summary>
        public int ModuleID { 
            get; 
            set; 
        }
        /// <summary>
        /// モジュール名を取得または設定します （custom Property）
        /// </summary>
        public string ModuleName { 
            get; 
            set; 
        }
        /// <summary>
        /// イメージ画像を取得および設定します
        /// </summary>
        public Image ModuleImage {
            get { return this._pictureBox.Image; }
            // Each non-null image is appended to the ImageList, and the picture always shows index
            // 0. It therefore keeps showing the first image added since the last null assignment.
            // Null clears the list but does not touch the picture box.
            set {
                //もしNULLだった場合はImageリストを空にするだけ
                if (value == null) {
                    imageList1.Images.Clear();
                    return;
                }
                //ImageListに画像追加
                this.imageList1.Images.Add(value);
                this.imageList1.TransparentColor = Color.Navy;
                //リストの中の画像を表示
                this._pictureBox.Image = imageList1.Images[0];
            }
        }
        /// <summary>
        /// ポート番号を取得または設定します （custom Property）
        /// </summary>
        public int PortNo {
            get;
            set;
        }
        /// <summary>
        /// モデルタイプリストを取得および設定します
        /// </summary>
        public List<ModelType> TypeList {
            // The list is rebuilt from the combo items on each read. Each DataValue is cast to
            // int, so every item added must carry an int ID.
            get {
                List<ModelType> typeList = new List<ModelType>();
                //コンボボックスのインデックス数を数えて
                for (int i = 0; i < this._ultraComboType.Items.Count; i++) {
                    //コンボボックスのインデックスの設定
                    typeList.Add(new ModelType((int)this._ultraComboType.Items[i].DataValue, this._ultraComboType.Items[i].DisplayText));
                }
                return typeList;
            }
            // An empty or null list makes the combo read-only. A non-empty list re-enables it and
            // selects the first entry, which can raise ValueChanged and run the handler below.
            set {
                //中身をクリア
                _ultraComboType.Items.Clear();
                if (value == null || value.Count == 0) {
                    _ultraComboType.ReadOnly = true;
                }
                else {
                    _ultraComboType.ReadOnly = false;
                }
                foreach (ModelType type in value ?? Enumerable.Empty<ModelType>()) {
                    _ultraComboType.Items.Add(type.ID, type.Text);
                }
                //インデックスが0より大きい場合
                if (0 < this._ultraComboType.Items.Count) {
                    //インデックスを0に設定
                    this._ultraComboType.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// 各詳細情報を格納したDetailDataBaseリストを取得または設定します （custom Property）
        /// </summary>
        public List<DetailDataBase> DetailDataList {
            get {
                return _detailDataList;
            }
            // Setting a null list leaves the field null. A null or empty list hides the detail
            // button.
            set {
                // 自身が持つ_detailData配列には、カスタマイズしたDefalutValue、AbsoluteMin、AbsoluteMaxが
                // 代入されているので、値だけを渡してコピー元のインスタンスそのものが変化しないようにする。
                if (value != null) {
                    _detailDataList = new List<DetailDataBase>();
                    foreach (DetailDataBase item in value) {
                        _detailDataList.Add(item.Copy(item));
                    }
                }
                else {
                    _detailDataList = null;
                }

                //詳細情報が無い場合は設定ボタン隠す
                if (_detailDataList == null || _detailDataList.Count == 0) {
                    this._ultraButtonDetail.Visible = false;
                }
                //ある場合は設定ボタンを見えるようにする
                else {
                    this._ultraButtonDetail.Visible = true;
                }
            }
        }
        /// <summary>
        /// モジュールの削除ボタンを使うかどうかを取得または設定します
        /// </summary>
        public bool EnableDelete {
            get { return this._ultraButtonDelete.Visible; }
            // This only shows or hides the button; buttonDelete_Click is what raises
            // DeleteModuleEvent.
            set { this._ultraButtonDelete.Visible = value; }
        }
        /// <summary>
        /// メッセージを表示するかどうかを取得または設定します (custom Property)
        /// </summary>
        public bool ShowChangedMessage { get; set; }
        #endregion

        #region デリゲート

        /// <summary>
        /// モジュールが削除される時のイベントのデリゲート
        /// </summary>
        /// <param name="sender">イベントを呼ぶ時のオブジェクト</param>
        /// <param name="e">DeleteModuleEventArgs</param>
        public delegate void DeleteModuleEventHandler(object sender, DeleteModuleEventArgs e);
 
        #endregion

        #region イベント
        /// <summary>
        /// モジュールが削除される時のイベント
        /// </summary>
        public event DeleteModuleEventHandler DeleteModuleEvent;
        /// <summary>
        /// モジュールのタイプが変更された時のイベント
        /// </summary>
        public event EventHandler<ChangedModuleEventArgs> ModuleCahanged;
        #endregion
                
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ModuleAutoConfigurationUI() {
            InitializeComponent();
            this.ShowChangedMessage = false;
        }
        
        /// <summary>
        /// モジュールのタイプを最初に設定
        /// </summary>
        internal void InitializeModuleType() {
                // This selects the first type without updating _currentIndex. If
                // ShowChangedMessage is on and a different index was accepted, the confirmation
                // prompt appears.
                this._ultraComboType.SelectedIndex = 0;
        }
        /// <summary>
        /// モジュールのタイプのIDをコントロール
        /// </summary>
        /// <param name="typeID">モジュールのタイプID</param>
        internal void InitializeModuleType(int typeID) {
                // Selects by type ID, not by index; the loaded type is the accepted index.
                this._ultraComboType.Value = typeID;
                // _currentIndex is updated only after the Value assignment. If ShowChangedMessage
                // is already on, the ValueChanged raised by that assignment compares against the
                // previously accepted index and may prompt.
                _currentIndex = this._ultraComboType.SelectedIndex;
        }
        /// <summary>
        /// 現在選択されているモジュールのタイプIDを取得
        /// </summary>
        /// <returns>現在選択されているモジュールの情報</returns>
        internal virtual int CurrentModuleType() {
            // Throws InvalidCastException when the value is not an int, null included; the detail
            // button and ValueChanged handlers catch that.
            if (this._ultraComboType.Value == null) {
                throw new InvalidCastException();
            }
            // Value is the DataValue of the selected item, which is the type ID that TypeList
            // stored.
            return (int)this._ultraComboType.Value;
        }
        /// <summary>
        /// ModuleInformationインスタンス生成
        /// </summary>
        /// <returns>アクティブなモジュールの情報が入ったModuleInformationクラスのインスタンス</returns>
        internal ModuleInformation CreateModuleInformation() {
            // The hook runs before either null check, so it runs even when null is returned.
            OnCreateModuleInformation();
            //IDが0の場合はnull
            if (this.ModuleID == 0) {
                // A module ID of 0 yields no information.
                return null;
            }
            //現在選ばれているモジュールタイプ
            int typeID = this.CurrentModuleType();
            //タイプが無い場合はnull
            if (typeID < 0) {
                // A negative type, such as the -1 "None" entry, yields null. An
                // InvalidCastException from CurrentModuleType is not caught here and reaches the
                // caller.
                return null;
            }
            //現在選ばれているモジュールIDの情報を返す
            return new ModuleInformation() { ModuleID = this.ModuleID, TypeID = typeID, PortNo = this.PortNo, DetailList = this.DetailDataList };
        }
        /// <summary>
        /// OnCreateModuleInformationメソッド
        /// </summary>
        protected virtual void OnCreateModuleInformation() {
        }

        private void _buttonDetail_Click(object sender, EventArgs e) {
            int moduleType = 0;
            try {
                // When the combo has no int value, moduleType stays 0 and the dialog filters
                // details for type 0.
                moduleType = this.CurrentModuleType();
            }
            catch (InvalidCastException) { 
            }

            ModuleDetailSettingsUI moduleDetailSettingsUI = new ModuleDetailSettingsUI();
            //画面部分をセットする詳細情報を取得
            moduleDetailSettingsUI.UpdateUI(this.DetailDataList, moduleType);
            //スタイルの設定(LCSS)
            AppStyleProcedure.SetStyle(moduleDetailSettingsUI);
            // The dialog result is not checked. Only the dialog's OK path calls GetData on its
            // per-item controls, and those were created from the DetailDataBase objects this
            // control holds.
            moduleDetailSettingsUI.ShowDialog();
        }

        private void buttonDelete_Click(object sender, EventArgs e) {
            //デリゲートがNULLだったら実行しない
            if (this.DeleteModuleEvent == null) {
                // The delete button only raises the event with ModuleID; removing the row is left
                // to the subscriber.
                return;
            }
            //イベント実行
            this.DeleteModuleEvent(this, new ModuleAutoConfigurationUI.DeleteModuleEventArgs(this.ModuleID));
        }

        /// <summary>
        /// With ShowChangedMessage off, no prompt appears and _currentIndex is not updated. With it
        /// on, only an index that differs from the accepted one proceeds, and only after the user
        /// answers Yes.
        /// </summary>
        private void _ultraComboType_ValueChanged(object sender, EventArgs e) {
            
            if (this.ShowChangedMessage) {
                //ファイルから読み込んだ時にインデックスの違いを確認
                if (_currentIndex != this._ultraComboType.SelectedIndex) {
                    //メッセージボックスの表示
                    if (MessageBox.Show(Calvetix.LCDriver.VirtualMode.Properties.Resources.InitializeOfflineSettingsMessage, Calvetix.LCDriver.VirtualMode.Properties.Resources.MessageBox_Confirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
                        //キャンセルだったらシステムインデックスをもとに戻す
                        this._ultraComboType.SelectedIndex = _currentIndex;
                        // Restoring the old index raises ValueChanged again. That nested call sees
                        // an equal index and returns at the else branch, so there is no second
                        // prompt and no hooks or event run.
                        return;
                    }
                    //キャンセルじゃなかったらシステムのインデックスを書き換える
                    else {
                        _currentIndex = this._ultraComboType.SelectedIndex;
                    }
                }
                else {
                    // The index is unchanged, for example on the re-entry from a refused change,
                    // so nothing runs.
                    return;
                }
            }
            //モジュールのタイプの変更処理
            this.OnComboValueChanged();

            //有効フラグをfalseに初期化
            bool enabled = false;
            
            //TypeIDの取得
            int tyepID = 0;
            try {
                //選ばれているモジュールタイプ
                tyepID = this.CurrentModuleType();
            }
            catch (InvalidCastException) {
                //有効化
                this._ultraButtonDetail.Enabled = true;
                // With no usable type, the detail button is enabled anyway and ModuleCahanged is
                // not raised.
                return;
            }
            
            //nullでなかったら
            if (this.DetailDataList != null) {
                // Example: details with PossibleModelIDs {1,2} and {3}, and type 3 selected, give
                // enabled = true through the second item. A null DetailDataList leaves the button
                // disabled.
                foreach (DetailDataBase detail in this.DetailDataList) {
                    //モジュールIDの取得
                    if (detail.PossibleModelIDs != null) {
                            enabled = enabled || detail.PossibleModelIDs.Contains(tyepID);
                    }
                    else {
                        // A detail with no model restriction applies to every type, so the search
                        // stops here.
                        enabled = true;
                        break;
                    }
                }
            }
            //有効フラグをプロパティに設定
            this._ultraButtonDetail.Enabled = enabled;

            // The previous module and type fall back to -1 through the optional parameters.
            this.OnFireModuleCahanged(this.ModuleID, tyepID);
        }

        /// <summary>
        /// OnComboValueChangedメソッド
        /// </summary>
        protected virtual void OnComboValueChanged() {
        }

        /// <summary>
        /// OnFireModuleCahangedメソッド
        /// </summary>
        /// <param name="moduleID">ModuleID</param>
        /// <param name="moduleType">モジュールのタイプID</param>
        /// <param name="previousModuleID">モジュールの前のID</param>
        /// <param name="previousType">モジュールの前のタイプ</param>
        protected virtual void OnFireModuleCahanged(int moduleID, int moduleType, int previousModuleID = -1, int previousType = -1) {
            // The event is raised only when subscribed. The args take this.ModuleID together with
            // the given type and previous values.
            if (this.ModuleCahanged != null) {
                this.ModuleCahanged.Invoke(this, new ModuleAutoConfigurationUI.ChangedModuleEventArgs(this.ModuleID, moduleType, previousModuleID, previousType));
            }
        }

        /// <summary>
        /// ModuleAutoConfigurationUIのロードの時
        /// </summary>
        /// <param name="sender">ロードの時のイベントを呼ぶオブジェクト</param>
        /// <param name="e">イベントの引数</param>
        private void ModuleAutoConfigurationUI_Load(object sender, EventArgs e) {
            //スタイルの設定(LCSS)
            AppStyleProcedure.SetStyle(this);
        }
        #region charlet
        /// <summary>
        /// DeleteModuleEventArgsクラス
        /// </summary>
        public class DeleteModuleEventArgs : EventArgs {
            /// <summary>
            /// ModuleIDを取得または設定します （custom Property)
            /// </summary>
            public int ModuleID { get; set; }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public DeleteModuleEventArgs()
                : this(0) {
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="moduleID">ModuleID</param>
            public DeleteModuleEventArgs(int moduleID) {
                ModuleID = moduleID;
            }
        }
        /// <summary>
        /// ChangedModuleEventArgsクラス
        /// </summary>
        public class ChangedModuleEventArgs : EventArgs {
            /// <summary>
            /// ModuleIDを取得または設定します
            /// </summary>
            public int ModuleID { get; set; }
            /// <summary>
            /// TypeIDを取得または設定します
            /// </summary>
            public int TypeID { get; set; }
            /// <summary>
            /// 変更前のModuleIDを取得または設定します
            /// </summary>
            public int PreviousModuleID { get; set; }
            /// <summary>
            /// 変更前のTypeIDを取得または設定します
            /// </summary>
            public int PreviousTypeID { get; set; }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ChangedModuleEventArgs()
                : this(0, 0) {
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="moduleID">ModuleID</param>
            /// <param name="typeID">TypeID</param>
            /// <param name="previousModuleID">前のModuleID</param>
            /// <param name="previousTypeID">前のTypeID</param>
            public ChangedModuleEventArgs(int moduleID, int typeID, int previousModuleID = -1, int previousTypeID = -1) {
                // The previous IDs default to -1 when not supplied.
                this.ModuleID = moduleID;
                this.TypeID = typeID;
                this.PreviousModuleID = previousModuleID;
                this.PreviousTypeID = previousTypeID;
            }
        }
        #endregion
    }
}
