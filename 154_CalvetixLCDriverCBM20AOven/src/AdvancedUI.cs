/*
 * Edits the oven "wait" flag and, for the CTO30A model, a heat compensation mode (Auto or Manual)
 * with a flow value. UpdateUI loads an AdvancedData into the controls, and GetData reads them
 * back. _currentFlow remembers the last manual flow, so switching the combo to Auto and back to
 * Manual restores it, and GetData falls back to it when the editor is disabled or empty.
 * Validation goes through ValidateNumeric and SetErrorProvider, which also raise AddErrorEvent.
 * Any edit raises DirtyEvent. Model should be set before GetData or validation, because both skip
 * the heat compensation fields unless Model is CTO30A.
 */
using System;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    public partial class AdvancedUI : System.Windows.Forms.UserControl
    {
        #region Constants

        /// <summary>
        /// コントロールのインデックスがユーザ側のバッティングを避けるために100から振る
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 100;

        #endregion //Constants

        #region Events

        /// <summary>
        /// Dirty状態になった時に発行するようにしたイベント。
        /// </summary>
        public event LCBaseUI.CommonEvent.DirtyEventHandler DirtyEvent;
        /// <summary>
        /// エラー発生時に発するイベント
        /// </summary>
        public event LCBaseUI.CommonEvent.AddErrorInformationEventHandler AddErrorEvent;
        /// <summary>
        /// ベースライン補正モードが変更されたときのイベント
        /// </summary>
        public event ChangeWaitSettingEventHandler ChangeWaitSetting;

        #endregion //Events

        #region Properties

        /// <summary>
        /// Starts as Unknown, so until Model is assigned GetData fills only WaitOven and
        /// ValidateNumeric always passes.
        /// </summary>
        private Calvetix.LCDriver.CommonData.EnumOvenType _model = Calvetix.LCDriver.CommonData.EnumOvenType.Unknown;
        /// <summary>
        /// 装置タイプを設定します。
        /// </summary>
        public Calvetix.LCDriver.CommonData.EnumOvenType Model
        {
            set
            {
                this._model = value;
                // The heat compensation group is shown only for CTO30A. Other models keep just
                // the wait check box.
                this._ultraGroupBoxColumnOven.Visible = (this._model == Calvetix.LCDriver.CommonData.EnumOvenType.CTO30A);
            }
            get
            {
                return this._model;
            }
        }

        private string _systemType;
        /// <summary>
        /// Systemの型を設定します。
        /// </summary>
        internal string SystemType
        {
            set
            {
                // Write-only: nothing in this class reads the type back except OnSetSystemType.
                this._systemType = value;
                this.OnSetSystemType();
            }
        }
        
        private void OnSetSystemType()
        {
            // Only hides the check box; assigning a different system type later does not make it
            // visible again.
            if (_systemType == "JASPER")
            {
                // JASPERの場合はベースライン補正を表示しない
                this._ultraCheckWait.Visible = false;
            }
        }
        
        /// <summary>
        /// IsDirty Property
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Decides whether the flow editor may be enabled when the combo switches to Manual; set by
        /// SetColumnOven.
        /// </summary>
        private bool _useColumnOven = true;

        /// <summary>
        /// Read by _ultraCheckWait_ValidateCheckState to freeze the wait check box; the combo and
        /// flow editor use their own ReadOnly instead.
        /// </summary>
        private bool _isReadOnly; //ベースライン補正

        /// <summary>
        /// Last known flow, restored into the editor on a switch to Manual and used by GetData when
        /// the editor is disabled or its value is null.
        /// </summary>
        private double _currentFlow;
        #endregion //Properties

        #region Business Methods

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdvancedUI()
        {
            InitializeComponent();
            // The combo items are filled only after InitializeComponent has created and wired the
            // controls.
            this.CreateHeatCompensationCombo();
        }

        private void CreateHeatCompensationCombo()
        {
            this._ultraCombo.Items.Clear();
            // Item data values are the enum members themselves, which the casts of
            // _ultraCombo.Value elsewhere in this class rely on.
            this._ultraCombo.Items.Add(MethodData.EnumHeatCompensationMode.Auto, 
                                       Properties.Resources.HeatCompensation_AUTO);
            this._ultraCombo.Items.Add(MethodData.EnumHeatCompensationMode.Manual, 
                                       Properties.Resources.HeatCompensation_MANUAL);
            this._ultraCombo.Value = MethodData.EnumHeatCompensationMode.Manual;
        }

        /// <summary>
        /// UIへ表示内容を更新します。
        /// </summary>
        public void UpdateUI(AdvancedData data)
        {
            // 各メンバにメソッド情報を割り当てる
            this._ultraCheckWait.Checked = data.WaitOven;
            // Assigning the mode can run _ultraCombo_ValueChanged, which in Auto stores the
            // editor's value and blanks it, and in Manual writes _currentFlow into the editor; the
            // lines below then overwrite _currentFlow, and IsDirty is cleared last because those
            // handlers set it.
            this._ultraCombo.Value = data.HeatCompensationMode;
            // In Manual the stored flow goes to both editor and cache; in Auto the stored flow is
            // ignored and the cache resets to the initial flow, which a later switch to Manual
            // will show.
            if(((MethodData.EnumHeatCompensationMode)this._ultraCombo.Value) == MethodData.EnumHeatCompensationMode.Manual)
            {
                this._ultraNumericFlow.Value = data.HeatCompensationFlow;
                this._currentFlow = data.HeatCompensationFlow;
            }
            else
            {
                this._currentFlow = MethodData.INIT_HEAT_COMPENSATION_FLOW;
            }
            
            // 更新直後はDirty状態ではないことを設定する。
            this.IsDirty = false;
        }

        /// <summary>
        /// UIに表示している内容の設定値を取得します。
        /// </summary>
        /// <param name="data"></param>
        public void GetData(out AdvancedData data)
        {
            // For any model other than CTO30A only WaitOven is filled. Mode and flow stay at
            // their type defaults.
            data = new AdvancedData();
            // 各UI項目情報からMethodDataクラスの情報に格納する。
            data.WaitOven = this._ultraCheckWait.Checked;
            // itemの装置がカラムオーブンの場合のみ項目の有効、無効にかかわらず情報取得を行う
            if (this.Model == Calvetix.LCDriver.CommonData.EnumOvenType.CTO30A)
            {
                // The cast assumes the combo holds one of the two enum items added in
                // CreateHeatCompensationCombo.
                data.HeatCompensationMode = (MethodData.EnumHeatCompensationMode)this._ultraCombo.Value;

                if (this._ultraNumericFlow.Enabled)
                {
                    // An empty editor has a null Value, and unboxing null to double throws
                    // NullReferenceException, so the cached flow is used instead.
                    try
                    {
                        data.HeatCompensationFlow = (double)this._ultraNumericFlow.Value;
                    }
                    catch (System.NullReferenceException)
                    {
                        data.HeatCompensationFlow = this._currentFlow;
                    }
                }
                else
                {
                    data.HeatCompensationFlow = this._currentFlow;
                }
            }
        }

        /// <summary>
        /// メソッドの各パラメータのチェック
        /// </summary>
        /// <returns></returns>
        public bool ValidateData()
        {
            // A disabled control clears any flow error and passes without checking the range.
            if (!this.Enabled)
            {
                this.SetErrorProvider(this._ultraNumericFlow, string.Empty);
                return true;
            }
            bool ret = true;
            // The flow editor is the only value checked.
            if (!this.ValidateNumeric(this._ultraNumericFlow,
                                      MethodData.MIN_HEAT_COMPENSATION_FLOW,
                                      MethodData.MAX_HEAT_COMPENSATION_FLOW))
            {
                ret = false;
            }

            return ret;
        }


        /// <summary>
        /// ベースライン補正チェックを読み取り専用モードに設定します
        /// </summary>
        /// <param name="readOnly">読み取り専用モードの場合はtrue。通常の場合はfalse</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // Stored so the check box handler can cancel user changes, since the check editor is
            // not switched to ReadOnly here.
            this._isReadOnly = readOnly;
            // コンボボックスと入力用Numericは読み取り専用
            this._ultraCombo.ReadOnly = readOnly;
            this._ultraNumericFlow.ReadOnly = readOnly;
        }

        /// <summary>
        /// カラムオーブンの有効無効設定します
        /// </summary>
        /// <param name="useColumnOven">COを使用している場合はtrue。使用していない場合はfalse</param>
        internal void SetColumnOven(bool useColumnOven)
        {
            this._useColumnOven = useColumnOven;
            // カラムオーブンの使用、未使用で入力を有効/無効設定する
            //設定論理値を判定しUI反映
            this._ultraCombo.Enabled = useColumnOven;
            // In Auto mode the flow editor stays disabled whatever useColumnOven is.
            if (((MethodData.EnumHeatCompensationMode)this._ultraCombo.Value) == MethodData.EnumHeatCompensationMode.Manual)
            {
                this._ultraNumericFlow.Enabled 
                            = useColumnOven;
            }
            // Re-run so the shown error matches the new enabled state; the result is not needed
            // here.
            this.ValidateNumeric(this._ultraNumericFlow,
                                 MethodData.MIN_HEAT_COMPENSATION_FLOW,
                                 MethodData.MAX_HEAT_COMPENSATION_FLOW);
        }
        
        private void UpdateFlowAuto()
        {
            try
            {
                // Captures the typed flow before the Auto branch of _ultraCombo_ValueChanged
                // blanks the editor; an empty editor leaves the cache unchanged.
                this._currentFlow = (double)this._ultraNumericFlow.Value;
            }
            catch (System.NullReferenceException)
            {
                // Flowが空白の場合は例外発生しキャンセル
            }
        }

        /// <summary>
        /// 数値を有効範囲に入力されているかバリデートする
        /// </summary>
        /// <param name="ultraNumericEditor">対象の数値入力コントロール</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns></returns>
        private bool ValidateNumeric(CommonUI.CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            // Checks in order: a non-CTO30A model, then Auto mode, both clearing the error and
            // passing; only Manual on CTO30A reaches the range check.
            if (this.Model != Calvetix.LCDriver.CommonData.EnumOvenType.CTO30A)
            {
                // valueがあっても設定対象ではないためバリデートしない
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }
            if ((MethodData.EnumHeatCompensationMode)this._ultraCombo.Value == MethodData.EnumHeatCompensationMode.Auto)
            {
                // Autoモードのバリデート
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }

            // The range test is done by the editor, whose ErrorText then becomes the reported
            // message.
            bool ret = ultraNumericEditor.ValidateValue(min, max);

            if (ret)
            {
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                ret = true;
            }
            else
            {
                this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Dirty状態にするメソッドです。
        /// </summary>
        private void FireDirtyEvent()
        {
            // IsDirty is set before the event so handlers already see the dirty state.
            this.IsDirty = true;
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// Errorイベント
        /// </summary>
        /// <param name="sender">エラー対象のコントロール</param>
        /// <param name="message">エラーメッセージ</param>
        private void SetErrorProvider(System.Windows.Forms.Control sender, string message)
        {
            // The numeric editor shows its own error text; any other control uses the shared
            // ErrorProvider.
            if (sender is CommonUI.CalvetixNumericEditor)
            {
                ((CommonUI.CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                this._errorProvider.SetError(sender, message);
            }
            // Raised for empty messages too, so listeners learn that an error was cleared.
            if (this.AddErrorEvent != null)
            {
                Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventArgs e
                    = new LCBaseUI.CommonEvent.AddErrorInformationEventArgs(this);
                // Offset keeps IDs apart from the host's own, e.g. TabIndex 3 gives SenderID 103.
                e.SenderID = FORM_ERROR_BASE_INDEX + sender.TabIndex;
                e.Message = message;
                this.AddErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// 数値入力用のコントロールLeaveイベント
        /// </summary>
        /// <param name="sender">イベントソースのオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Numeric_Leave(object sender, System.EventArgs e)
        {
            // Only the flow editor is wired to this handler, with the flow limits.
            if (sender is CommonUI.CalvetixNumericEditor)
            {
                // 流量
                this.ValidateNumeric((CommonUI.CalvetixNumericEditor)sender,
                                      MethodData.MIN_HEAT_COMPENSATION_FLOW,
                                      MethodData.MAX_HEAT_COMPENSATION_FLOW);

            }
        }

        /// <summary>
        /// 数値入力用のコントロールValueChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_ValueChanged(object sender, System.EventArgs e)
        {
            this.FireDirtyEvent();
        }
        
        /// <summary>
        /// ベースライン補正ComboEditorのValueChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCombo_ValueChanged(object sender, System.EventArgs e)
        {
            this.FireDirtyEvent();
            // Autoの場合は処理無限ループを防ぐため_ultraNumericFlowだけ処理
            if ((MethodData.EnumHeatCompensationMode)this._ultraCombo.Value == MethodData.EnumHeatCompensationMode.Auto)
            {
                // 今表示しているUIから入力値を取得
                UpdateFlowAuto();
                this._ultraNumericFlow.Enabled = false;
                this._ultraNumericFlow.Text = "";
            }
            else
            {
                // 有効無効だけ設定
                this._ultraNumericFlow.Enabled = this._useColumnOven;
                this._ultraNumericFlow.Value = this._currentFlow;
            }
            // validate
            this.ValidateData();
        }

        /// <summary>
        /// ベースライン補正CheckBoxのValueChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheckWait_CheckedChanged(object sender, System.EventArgs e)
        {
            this.FireDirtyEvent();

            // Passes the new checked state to listeners after marking the control dirty.
            if (this.ChangeWaitSetting != null)
            {
                WaitOvenEventArgs args = new WaitOvenEventArgs();
                args.WaitOven = this._ultraCheckWait.Checked;
                ChangeWaitSetting(this, args);
            }
        }

        /// <summary>
        /// ベースライン補正CheckBoxの読み取り専用時チェック状態変更時
        /// </summary>
        /// <note>
        /// 読み取り専用時はチェック状態にならないようにする
        /// </note>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        void _ultraCheckWait_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // Putting the current state back as the new state cancels the user's toggle while
            // read-only.
            if (this._isReadOnly)
            {
                e.NewCheckState = this._ultraCheckWait.CheckState;
            }
        }

        #endregion //Business Methods

        /// <summary>
        /// ベースライン補正情報を保持するクラス
        /// </summary>
        public class AdvancedData
        {
            /// <summary>
            /// WaitOven Property
            /// </summary>
            public bool WaitOven { get; set; }
            /// <summary>
            /// Heat Compensation Property
            /// </summary>
            public MethodData.EnumHeatCompensationMode HeatCompensationMode { get; set; }
            /// <summary>
            /// Heat Compensation Flow Property
            /// </summary>
            public double HeatCompensationFlow { get; set; }
        }
        /// <summary>
        /// ベースライン補正モードを変更したときのイベント引数
        /// </summary>
        public class WaitOvenEventArgs : System.EventArgs
        {
            /// <summary>
            /// WaitOven Property
            /// </summary>
            public bool WaitOven { get; set; }
        }

        public delegate double UpdateFlowEventHandler();
        /// <summary>
        /// ベースライン補正モード変更時のハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        public delegate void ChangeWaitSettingEventHandler(object sender, WaitOvenEventArgs e);
    }
}
