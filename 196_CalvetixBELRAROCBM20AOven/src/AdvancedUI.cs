/*
 * Provides the advanced oven settings panel: a wait check box, plus an Auto/Manual
 * heat-compensation mode combo and a flow editor that apply only when Model is CTO30A. UpdateUI
 * pushes an AdvancedData into the controls and clears IsDirty, and GetData builds a new
 * AdvancedData back from them. Any user edit goes through FireDirtyEvent, and check-box changes
 * also raise ChangeWaitSetting. Validation runs through ValidateNumeric, which reports via
 * SetErrorProvider to the editor or the ErrorProvider and forwards each result to AddErrorEvent.
 * _currentFlow keeps the last Manual flow, so the value survives a switch to Auto and back, and
 * also a moment when the editor yields null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.Oven.Properties;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    /// <summary>
    /// AdvancedUIクラス。
    /// </summary>
    public partial class AdvancedUI : UserControl
    {
        #region 属性

        /// <summary>設定変更イベント。</summary>
        public event DirtyEventHandler DirtyEvent;
        /// <summary>エラー情報追加イベント。</summary>
        public event AddErrorInformationEventHandler AddErrorEvent;
        /// <summary>値変更イベント。</summary>
        public event ChangeWaitSettingEventHandler ChangeWaitSetting;
        /// <summary>オーブンモデル</summary>
        public EnumOvenType Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
                // The heat-compensation panel is shown only for CTO30A. Any other model, including
                // the default Unknown, hides it.
                _ultraPanelColumnOven.Visible = (_model == EnumOvenType.CTO30A);
            }
        }
        /// <summary>オーブンモデル</summary>
        private EnumOvenType _model = EnumOvenType.Unknown;
        /// <summary>カラムオーブン使用判定</summary>
        private bool _useColumnOven = true;
        /// <summary>変更判定</summary>
        public bool IsDirty { get; set; }

        #endregion

        #region クラス

        /// <summary>
        /// AdvancedDataクラス。
        /// </summary>
        public class AdvancedData
        {
            #region 属性
            /// <summary>オーブンの時間制御のON/OFFを格納する</summary>
            public bool WaitOven { get; set; }
            /// <summary>温度補正方式を格納する</summary>
            public MethodData.EnumHeatCompensationMode HeatCompensationMode { get; set; }
            /// <summary>温度補正流量を格納する</summary>
            public double HeatCompensationFlow { get; set; }
            #endregion

            #region 初期化メソッド
            #endregion

            #region オーバーライドメソッド
            #endregion

            #region 独自メソッド
            #endregion

            #region イベントハンドラ
            #endregion
        }

        /// <summary>
        /// WaitOvenEventArgsクラス。
        /// </summary>
        public class WaitOvenEventArgs : EventArgs
        {
            #region 属性
            /// <summary>オーブンの時間制御のON/OFFを格納する</summary>
            public bool WaitOven { get; set; }
            #endregion

            #region 初期化メソッド
            #endregion

            #region オーバーライドメソッド
            #endregion

            #region 独自メソッド
            #endregion

            #region イベントハンドラ
            #endregion
        }
        #endregion

        #region デリゲート
        /// <summary>温度プログラムの温度補正GC計算で設定する流量の更新</summary>
        public delegate double UpdateFlowEventHandler();
        /// <summary>設定変更イベントハンドラ</summary>
        public delegate void ChangeWaitSettingEventHandler(object sender, WaitOvenEventArgs e);
        #endregion

        #region 初期化メソッド
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public AdvancedUI()
        {
            InitializeComponent();

            // The ValueChanged handler is attached inside InitializeComponent, so setting the
            // combo value here can already run _ultraCombo_ValueChanged and mark IsDirty. UpdateUI
            // clears that flag again.
            CreateHeatCompensationCombo();
        }
        /// <summary>
        /// 温度補正コンボ作成処理。
        /// </summary>
        private void CreateHeatCompensationCombo()
        {
            // Clearing first lets this method run again without duplicating the two entries.
            _ultraCombo.Items.Clear();
            _ultraCombo.Items.Add(MethodData.EnumHeatCompensationMode.Auto, Properties.Resources.HeatCompensation_AUTO);
            _ultraCombo.Items.Add(MethodData.EnumHeatCompensationMode.Manual, Properties.Resources.HeatCompensation_MANUAL);

            // Manual is the starting mode. In that mode the flow editor follows _useColumnOven,
            // which starts as true.
            _ultraCombo.Value = MethodData.EnumHeatCompensationMode.Manual;
        }
        #endregion

        #region オーバーライドメソッド
        #endregion

        #region 独自メソッド

        #region パブリックメソッド
        /// <summary>
        /// UI更新処理。
        /// </summary>
        /// <param name="data"></param>
        public void UpdateUI(AdvancedData data)
        {
            // If this changes the check state, CheckedChanged fires. That raises DirtyEvent and
            // ChangeWaitSetting even during a load.
            _ultraCheckWait.Checked = data.WaitOven;
            _ultraCombo.Value = data.HeatCompensationMode;
            // In Manual the stored flow is shown and remembered. In Auto the stored flow is not
            // displayed, and _currentFlow resets to INIT_HEAT_COMPENSATION_FLOW, so a later switch
            // to Manual shows that initial value.
            if ((MethodData.EnumHeatCompensationMode)_ultraCombo.Value == MethodData.EnumHeatCompensationMode.Manual)
            {
                _ultraNumericFlow.Value = data.HeatCompensationFlow;
                _currentFlow = data.HeatCompensationFlow;
            }
            else
            {
                _currentFlow = MethodData.INIT_HEAT_COMPENSATION_FLOW;
            }
            // Reset last, because the handlers triggered by the assignments above set IsDirty to
            // true.
            IsDirty = false;
        }
        /// <summary>
        /// UIデータ取得処理。
        /// </summary>
        /// <param name="data"></param>
        public void GetData(out AdvancedData data)
        {
            // A new object is always returned. For any model other than CTO30A, only WaitOven is
            // filled; the mode and flow keep their type defaults, for example a flow of 0.0.
            data = new AdvancedData();

            data.WaitOven = _ultraCheckWait.Checked;
            if (Model == EnumOvenType.CTO30A)
            {
                data.HeatCompensationMode = (MethodData.EnumHeatCompensationMode)_ultraCombo.Value;
                // The editor is enabled only in Manual with the column oven in use. Otherwise the
                // remembered _currentFlow is reported instead of the editor's contents.
                if (_ultraNumericFlow.Enabled)
                {
                    try
                    {
                        // Casting a null Value to double throws NullReferenceException, which the
                        // catch below turns into the _currentFlow fallback.
                        data.HeatCompensationFlow = (double)_ultraNumericFlow.Value;
                    }
                    catch (NullReferenceException)
                    {
                        // フォーカスが当たっていない場合、Nullしか拾えない
                        // そのため、フォーカスが当たる直前に"_currentFlow"を更新しているのでNullを拾ったときはそれを返す
                        data.HeatCompensationFlow = _currentFlow;
                    }
                }
                else
                {
                    data.HeatCompensationFlow = _currentFlow;
                }
            }
        }
        /// <summary>
        /// 強制的にエラーチェックを行う。
        /// </summary>
        /// <returns></returns>
        public bool ValidateData()
        {
            // When the whole control is disabled, the flow error is cleared and validation passes
            // unconditionally.
            if (!Enabled)
            {
                // 使用しない場合
                SetErrorProvider(_ultraNumericFlow, string.Empty);
                return true;
            }
            bool ret = true;
            // The allowed range comes from MethodData. ValidateNumeric also passes automatically
            // for non-CTO30A models and for Auto mode.
            if (!ValidateNumeric(_ultraNumericFlow, MethodData.MIN_HEAT_COMPENSATION_FLOW, MethodData.MAX_HEAT_COMPENSATION_FLOW))
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// エディタの表示方法を読み取り専用に設定する。
        /// </summary>
        /// <param name="readOnly">読み取り専用フラグ</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // The check box is not made read-only itself. Instead,
            // _ultraCheckWait_ValidateCheckState reads this flag and reverts any toggle.
            _isReadOnly = readOnly;

            _ultraCombo.ReadOnly = readOnly;
            _ultraNumericFlow.ReadOnly = readOnly;
        }
        /// <summary>
        /// カラムオーブンの使用/未使用を設定する。
        /// </summary>
        /// <param name="useColumnOven"></param>
        internal void SetColumnOven(bool useColumnOven)
        {
            _useColumnOven = useColumnOven;

            // 温度補正
            _ultraCombo.Enabled = useColumnOven;
            // In Auto the editor stays disabled whatever useColumnOven is; only Manual mode
            // follows the column-oven setting.
            if ((MethodData.EnumHeatCompensationMode)_ultraCombo.Value == MethodData.EnumHeatCompensationMode.Manual)
            {
                _ultraNumericFlow.Enabled = useColumnOven;
            }
            // The result is discarded. The call only refreshes the error display for the new
            // state.
            ValidateNumeric(_ultraNumericFlow, MethodData.MIN_HEAT_COMPENSATION_FLOW, MethodData.MAX_HEAT_COMPENSATION_FLOW);
        }
        #endregion

        #region 温度補正
        /// <summary>
        /// AutoのときにManual設定された値を表示を行わないで取得するメソッド
        /// </summary>
        private void UpdateFlowAuto()
        {
            try
            {
                // This captures the Manual value before _ultraCombo_ValueChanged blanks the
                // editor. If Value is null, the cast throws and _currentFlow keeps its previous
                // value.
                _currentFlow = (double)_ultraNumericFlow.Value;
            }
            catch (NullReferenceException)
            {
                // フォーカスが当たっていない場合、Nullしか拾えない
                // Elementの強制Validatedに変更したため、この場合の対策は必要ない
            }
        }
        #endregion

        #region メンバー関数(private)
        /// <summary>
        /// 数値の入力チェックを行う処理。
        /// </summary>
        /// <param name="ultraNumericEditor">数値入力エディタ</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns></returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            // A hidden panel never shows an error. Passing SetErrorProvider an empty message also
            // clears any error reported earlier.
            if (Model != EnumOvenType.CTO30A)
            {
                // アイテムが非表示なら通す
                SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }

            if ((MethodData.EnumHeatCompensationMode)_ultraCombo.Value == MethodData.EnumHeatCompensationMode.Auto)
            {
                // Auto選択時はエラーを表示しない
                SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }
            // The editor checks its own value against min and max. On failure, its ErrorText
            // supplies the message that is forwarded to AddErrorEvent.
            bool ret = ultraNumericEditor.ValidateValue(min, max);
            if (ret)
            {
                SetErrorProvider(ultraNumericEditor, string.Empty);
                ret = true;
            }
            else
            {
                SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// 変更イベントを発火させる。
        /// </summary>
        private void FireDirtyEvent()
        {
            // The flag is set before notifying, so DirtyEvent subscribers already see IsDirty as
            // true.
            IsDirty = true;
            if (DirtyEvent != null) DirtyEvent();
        }
        /// <summary>
        /// エラープロバイダで指定されたコントロールにエラーを設定する。
        /// </summary>
        /// <param name="sender">エラープロバイダを伝搬するコントロール。</param>
        /// <param name="message">表示メッセージ。空の場合はエラー解除。</param>
        /// <remarks>
        /// このメソッドを使うと、エラー一覧にも反映されます。
        /// デザインタイムのエラープロバイダは、ダーティに反映されないように注意して下さい。
        /// なお、このメソッドを使う場合は手動で日本情報コントロールのAutoValidatePropertyを設定する必要はありません。
        /// </remarks>
        private void SetErrorProvider(Control sender, string message)
        {
            // エラープロバイダ
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                // Controls other than CalvetixNumericEditor use the shared ErrorProvider attached
                // to this control.
                _errorProvider.SetError(sender, message);
            }
            if (AddErrorEvent != null)
            {
                AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
                // The ID is the control's TabIndex plus FORM_ERROR_BASE_INDEX, so a TabIndex of 3
                // gives 103. An empty Message tells the listener the error is cleared.
                e.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                e.Message = message;
                AddErrorEvent(sender, e);
            }
        }
        #endregion

        #region イベントハンドラ
        /// <summary>上位コントロールにエラーインデックスのオフセット</summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 100;
        /// <summary>読み取り専用扱いの状態</summary>
        private bool _isReadOnly;
        /// <summary>温度補正で使用する流量の記録</summary>
        private double _currentFlow;

        /// <summary>
        /// 各コントロールのフォーカスが離れたときに発生するイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // "sender"を使用し、入力したコントロールのみ判定
            if (sender is CalvetixNumericEditor)
            {
                // Only the editor that lost focus is validated, against the heat-compensation flow
                // range.
                ValidateNumeric((CalvetixNumericEditor)sender, MethodData.MIN_HEAT_COMPENSATION_FLOW, MethodData.MAX_HEAT_COMPENSATION_FLOW);
            }
        }
        /// <summary>
        /// 値変更イベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // Every value change marks the settings dirty. Range checking waits until focus leaves
            // the editor.
            FireDirtyEvent();
        }
        /// <summary>
        /// 値変更イベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCombo_ValueChanged(object sender, EventArgs e)
        {
            // Dirty is raised before the editor is updated, so it happens for both Auto and
            // Manual.
            FireDirtyEvent();
            if ((MethodData.EnumHeatCompensationMode)_ultraCombo.Value == MethodData.EnumHeatCompensationMode.Auto)
            {
                // AutoのときにManual設定された値を表示を行わないで取得しておく
                // 保存対象は自動で取得しているのでこの更新だけでよい
                UpdateFlowAuto();

                // Disabling the editor makes GetData return _currentFlow, which UpdateFlowAuto
                // just captured.
                _ultraNumericFlow.Enabled = false;
                _ultraNumericFlow.Text = "";
                // ↑nullを突っ込みたいが、入れてしまうと温度条件でエラー判定になるため空白
            }
            else
            {
                // カラムオーブンの使用判定に依存
                _ultraNumericFlow.Enabled = _useColumnOven;
                // 強制的に以前のManual設定値で表示しなおす
                _ultraNumericFlow.Value = _currentFlow;
            }
            // Revalidating clears the error when switching to Auto. When switching back to Manual,
            // it shows the error again if the restored value is out of range.
            ValidateData();
        }
        /// <summary>
        /// チェック状態値変更イベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheckWait_CheckedChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
            // Subscribers receive the new checked state in WaitOvenEventArgs.
            if (ChangeWaitSetting != null)
            {
                WaitOvenEventArgs args = new WaitOvenEventArgs();
                args.WaitOven = _ultraCheckWait.Checked;
                ChangeWaitSetting(this, args);
            }
        }

        /// <summary>
        /// オーブンの時間制御設定の変更を制御するイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>
        /// 読み取り専用状態の際、コントロールを無効化するとスタイルが固定されず
        /// ユーザーの目を引いてしまうため、無効化ではなく変更をリバートさせる方式にした。
        /// </remarks>
        private void _ultraCheckWait_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            if (_isReadOnly)
            {
                // Replacing the proposed state with the current one cancels the toggle while the
                // control stays enabled.
                e.NewCheckState = _ultraCheckWait.CheckState;
            }
        }
        #endregion

        #endregion
    }
}
