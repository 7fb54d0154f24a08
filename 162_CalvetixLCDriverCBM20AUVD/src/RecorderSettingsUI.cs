/*
 * A user control for editing the recorder output settings: the output mode, the ratio range and
 * threshold, whether the output range follows the auxiliary range, and the output range itself.
 * UpdateUI loads a RecorderSettingsData into the editors, and GetData builds a new one back from
 * them. ValidateData and the editors' Leave handler check the three numeric fields against the
 * MethodData bounds and report each result through the editor's ErrorText and AddErrorEvent. Any
 * edit sets IsDirty and raises DirtyEvent. SetDualWavelength rebuilds the mode combo, and the
 * OptionalSettings flag decides at construction whether the sync checkbox is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// レコーダー設定画面
    /// </summary>
    public partial class RecorderSettingsUI : UserControl
    {
        #region Data
        /// <summary>
        /// レコーダー設定データ
        /// </summary>
        public class RecorderSettingsData
        {
            /// <summary>
            /// レコーダー モード
            /// </summary>
            public int RecorderMode { get; set; }

            /// <summary>
            /// レコーダー レシオレンジ
            /// </summary>
            public int RecorderRatioRange { get; set; }

            /// <summary>
            /// レコーダー レシオしきい値
            /// </summary>
            public double RecorderRatioThreshold { get; set; }

            /// <summary>
            /// レコーダー オート ゼロ同期
            /// </summary>
            public bool RecorderSyncWithIntegratorRange { get; set; }

            /// <summary>
            /// レコーダー デジタル出力負荷
            /// </summary>
            public double RecorderOutputRange { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public RecorderSettingsData()
            {
            }
        }
        #endregion Data

        #region Member
        /// <summary>
        /// レコーダーモード
        /// </summary>
        public enum EnumRecoderMode
        {
            /// <summary>
            /// CH1クロマトグラム出力
            /// </summary>
            Ch1ChromatogramOutput = 0,
            /// <summary>
            /// CH2クロマトグラム出力
            /// </summary>
            Ch2ChromatogramOutput,
            /// <summary>
            /// RATIOクロマトグラム出力(RECORDER)
            /// </summary>
            RATIOChromatogramOutputToRecorder,
            /// <summary>
            /// RATIOクロマトグラム出力(Cromatopac)
            /// </summary>
            RATIO_ChromatogramOutputToChromatopac,
            /// <summary>
            /// セル温度出力
            /// </summary>
            CellTemperatureOutput
        }

        /// <summary>
        /// The position of a mode in this list is the integer stored in RecorderMode, so reordering
        /// it changes what saved values mean. For example, a stored 2 maps to
        /// RATIOChromatogramOutputToRecorder, and that mode maps back to 2 in GetData.
        /// </summary>
        private static readonly List<EnumRecoderMode> RECORDER_MODE_LIST = new List<EnumRecoderMode>() {
            EnumRecoderMode.Ch1ChromatogramOutput,
            EnumRecoderMode.Ch2ChromatogramOutput,
            EnumRecoderMode.RATIOChromatogramOutputToRecorder,
            EnumRecoderMode.RATIO_ChromatogramOutputToChromatopac,
            EnumRecoderMode.CellTemperatureOutput };

        /// <summary>
        /// Added to a control's TabIndex to form the SenderID of error events. For example, a
        /// TabIndex of 4 gives 304.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 300;

        /// <summary>
        /// Read only by the checkbox's ValidateCheckState handler, because SetReadOnlyMode does not
        /// make the checkbox itself read-only.
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// AdvancedUIの参照値
        /// </summary>
        internal AdvancedUI RefAdvancedUI;

        /// <summary>
        /// The output range to restore when synchronization is turned off. It is set by UpdateUI
        /// and captured from the editor when the checkbox becomes checked.
        /// </summary>
        private double _currentRecorderRange;
        /// <summary>
        /// Starts true, so the combo lists all five modes until SetDualWavelength(false) is called.
        /// </summary>
        private bool _dualWavelength = true;
        /// <summary>
        /// Read once for each instance. It drives the layout change in the constructor and the
        /// forced unchecking in UpdateUI.
        /// </summary>
        private bool _showSyncAuxRange = Calvetix.LCDriver.CommonData.OptionalSettings.Settings.AuxRangeSettingsEnabled;
        #endregion

        #region Event
        /// <summary>
        /// ダーティイベント
        /// </summary>
        public event LCBaseUI.CommonEvent.DirtyEventHandler DirtyEvent;
        /// <summary>
        /// エラーメッセージを上位に通知するイベント
        /// </summary>
        public event LCBaseUI.CommonEvent.AddErrorInformationEventHandler AddErrorEvent;
        #endregion

        #region Property
        /// <summary>
        /// ダーティフラグ
        /// </summary>
        public bool IsDirty { get; set; }
        #endregion

        #region 操作処理

        #region Translate
        /// <summary>
        /// 表示データに変換して表示する
        /// </summary>
        /// <param name="data">コントロールの設定値</param>
        public void UpdateUI(RecorderSettingsData data)
        {
            // The combo is rebuilt first so the mode assigned below is one of its items. The
            // rebuild also resets the combo to Ch1.
            CreateRecoderModeCombo();

            // A stored index outside 0 to 4 falls back to Ch1.
            EnumRecoderMode mode = GetRecoderModeEnum(data.RecorderMode);
            if (false == _dualWavelength)
            {
                // A single-wavelength combo offers only Ch1 and cell temperature. Any other mode
                // is coerced to Ch1, so a stored 3 (RATIO to Chromatopac) shows as Ch1.
                if (EnumRecoderMode.Ch1ChromatogramOutput != mode
                    && EnumRecoderMode.CellTemperatureOutput != mode)
                {
                    mode = EnumRecoderMode.Ch1ChromatogramOutput;
                }
            }

            _ultraComboRecycleMode.Value = mode;
            _ultraNumericRatioRange.Value = data.RecorderRatioRange;
            _ultraNumericRatioThreshold.Value = data.RecorderRatioThreshold;
            // The range editor and _currentRecorderRange are assigned after the checkbox, so their
            // final values here come from the data.
            _ultraCheckSynchronizeWithAuxiliaryRange.Checked = data.RecorderSyncWithIntegratorRange;
            if (data.RecorderSyncWithIntegratorRange)
            {
                // When synchronized, the stored output range is ignored. The default
                // INIT_RECODER_OUTPUT_RANGE is shown and kept as the value to restore when the
                // checkbox is unchecked.
                _currentRecorderRange = MethodData.INIT_RECODER_OUTPUT_RANGE;
            }
            else
            {
                _currentRecorderRange = data.RecorderOutputRange;
            }
            _ultraNumericRecorderRange.Value = _currentRecorderRange;

            // The checkbox is cleared only after the range was chosen. A synchronized record
            // loaded with the feature disabled therefore still shows the default range rather than
            // its stored one.
            if (!_showSyncAuxRange)
            {
                _ultraCheckSynchronizeWithAuxiliaryRange.Checked = false;
            }

            // Cleared last, because the assignments above can fire the ValueChanged handlers,
            // which set IsDirty through FireDirtyEvent.
            this.IsDirty = false;
        }

        /// <summary>
        /// コントロールの値をデータ型にして返す。
        /// </summary>
        /// <param name="data">コントロールの設定値</param>
        public void GetData(out RecorderSettingsData data)
        {
            data = new RecorderSettingsData();

            EnumRecoderMode mode = (EnumRecoderMode)_ultraComboRecycleMode.Value;
            // The mode is saved as its position in RECORDER_MODE_LIST. If the mode is not found
            // (-1), 0 (Ch1) is saved instead.
            data.RecorderMode = RECORDER_MODE_LIST.IndexOf(mode);
            if (data.RecorderMode == -1)
            {
                data.RecorderMode = 0;
            }
            // These casts unbox the editors' values, so each editor's Value must hold exactly the
            // type named in the cast.
            data.RecorderRatioRange = (int)_ultraNumericRatioRange.Value;
            data.RecorderRatioThreshold = (double)_ultraNumericRatioThreshold.Value;
            data.RecorderSyncWithIntegratorRange = _ultraCheckSynchronizeWithAuxiliaryRange.Checked;
            data.RecorderOutputRange = (double)_ultraNumericRecorderRange.Value;
        }
        #endregion

        #region Validate
        /// <summary>
        /// 入力された値が有効範囲内かどうかを調べる。
        /// </summary>
        /// <returns>入力内容が適切であるかどうか</returns>
        public bool ValidateData()
        {
            // Every check runs even after one fails, so each editor gets its own error text and
            // its own AddErrorEvent notification.
            bool ret = true;

            // ｼｸﾞﾅﾙ✕ﾚｼｵﾚﾝｼﾞの確認
            if (!ValidateNumeric(_ultraNumericRatioRange, MethodData.MIN_RECODER_RATIO_RANGE, MethodData.MAX_RECODER_RATIO_RANGE))
            {
                ret = false;
            }

            // ｼｸﾞﾅﾙ✕ﾚｼｵしきい値の確認
            if (!ValidateNumeric(_ultraNumericRatioThreshold, MethodData.MIN_RECODER_RATIO_THRESHOLD, MethodData.MAX_RECODER_RATIO_THRESHOLD))
            {
                ret = false;
            }

            // 出力範囲値の確認
            if (!ValidateNumeric(_ultraNumericRecorderRange, MethodData.MIN_RECODER_OUTPUT_RANGE, MethodData.MAX_RECODER_OUTPUT_RANGE))
            {
                ret = false;
            }

            return ret;
        }
        #endregion

        #region ReadOnly
        /// <summary>
        /// 操作設定画面での入力表示をする。
        /// </summary>
        /// <param name="readOnly">設定をできなくするか</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // The checkbox is not set read-only here. Its changes are blocked instead by the
            // ValidateCheckState handler through this flag.
            _isReadOnly = readOnly;

            _ultraComboRecycleMode.ReadOnly = readOnly;

            _ultraNumericRatioRange.ReadOnly = readOnly;
            _ultraNumericRatioThreshold.ReadOnly = readOnly;

            _ultraNumericRecorderRange.ReadOnly = readOnly;
        }
        #endregion

        #endregion

        #region プロパティ
        /// <summary>
        /// Dual waveform modelかどうかを設定する。
        /// </summary>
        internal void SetDualWavelength(bool isDual)
        {
            _dualWavelength = isDual;

            // Ch2 is assumed when the combo has no value. In single-wavelength mode the branch
            // below turns that into Ch1.
            EnumRecoderMode mode = EnumRecoderMode.Ch2ChromatogramOutput;
            if (null != this._ultraComboRecycleMode.Value)
            {
                mode = (EnumRecoderMode)this._ultraComboRecycleMode.Value;
            }
            // The rebuild resets the value to Ch1, which is why the current mode is captured
            // beforehand.
            CreateRecoderModeCombo();

            if (_dualWavelength)
            {
                this._ultraComboRecycleMode.Value = mode;
            }
            else
            {
                // Modes that exist only on dual-wavelength models fall back to Ch1. Ch1 and cell
                // temperature keep their selection.
                if (EnumRecoderMode.Ch1ChromatogramOutput != mode
                    && EnumRecoderMode.CellTemperatureOutput != mode)
                {
                    this._ultraComboRecycleMode.Value = EnumRecoderMode.Ch1ChromatogramOutput;
                }
                else
                {
                    this._ultraComboRecycleMode.Value = mode;
                }
            }
        }
        #endregion

        #region 内部処理
        //--------------------------------------------------
        private void CreateRecoderModeCombo()
        {
            // Each item's data value is the enum member and its display text comes from the
            // resources, so the combo's Value is always an EnumRecoderMode.
            this._ultraComboRecycleMode.Items.Clear();

            this._ultraComboRecycleMode.Items.Add(EnumRecoderMode.Ch1ChromatogramOutput, GetRecoderModeText(EnumRecoderMode.Ch1ChromatogramOutput));

            if (_dualWavelength)
            {
                this._ultraComboRecycleMode.Items.Add(EnumRecoderMode.Ch2ChromatogramOutput, GetRecoderModeText(EnumRecoderMode.Ch2ChromatogramOutput));
                this._ultraComboRecycleMode.Items.Add(EnumRecoderMode.RATIOChromatogramOutputToRecorder, GetRecoderModeText(EnumRecoderMode.RATIOChromatogramOutputToRecorder));
                this._ultraComboRecycleMode.Items.Add(EnumRecoderMode.RATIO_ChromatogramOutputToChromatopac, GetRecoderModeText(EnumRecoderMode.RATIO_ChromatogramOutputToChromatopac));
            }

            this._ultraComboRecycleMode.Items.Add(EnumRecoderMode.CellTemperatureOutput, GetRecoderModeText(EnumRecoderMode.CellTemperatureOutput));

            // Every rebuild selects Ch1, and the callers then assign the mode they want.
            this._ultraComboRecycleMode.Value = EnumRecoderMode.Ch1ChromatogramOutput;
        }
        //--------------------------------------------------
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max)
        {
            // Whatever ErrorText the editor holds after ValidateValue, empty or not, is re-applied
            // and reported upward.
            bool ret = ultraNumericEditor.ValidateValue(min, max);
            SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
            return ret;
        }
        //--------------------------------------------------
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor,
            double min, double max)
        {
            // The double overload, used for the threshold and output range bounds, works the same
            // way as the int overload.
            bool ret = ultraNumericEditor.ValidateValue(min, max);
            SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
            return ret;
        }
        //--------------------------------------------------
        private void FireDirtyEvent()
        {
            // IsDirty is set even when nobody subscribes to DirtyEvent.
            this.IsDirty = true;
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }
        //--------------------------------------------------
        private void SetErrorProvider(Control sender, string message)
        {
            // Numeric editors show their own error text. Any other control is marked through the
            // shared ErrorProvider.
            if (!(sender is CalvetixNumericEditor))
            {
                this._errorProvider.SetError(sender, message);
            }
            else
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }

            // エラーメッセージ表示の場合、ErrorListイベント
            if (this.AddErrorEvent != null)
            {
                // エラーメッセージ追加
                LCBaseUI.CommonEvent.AddErrorInformationEventArgs e =
                    new LCBaseUI.CommonEvent.AddErrorInformationEventArgs(this);
                // The ID is derived from the tab order, so each control gets a distinct ID as long
                // as the TabIndex values differ.
                e.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                e.Message = string.Empty;
                // The event is raised even when the message is empty, so a passing check is
                // reported for that SenderID as well.
                if (message != string.Empty)
                {
                    e.Message = message;
                }

                this.AddErrorEvent(sender, e);
            }
        }
        //--------------------------------------------------
        /// <summary>
        /// レコーダIO種別から表示用テキストを取得する
        /// </summary>
        /// <param name="mode">レコーダIO種別</param>
        /// <returns>表示用テキスト</returns>
        private string GetRecoderModeText(EnumRecoderMode mode)
        {
            // A mode without a case here gets an empty display text.
            string text = string.Empty;

            switch (mode)
            {
            case EnumRecoderMode.Ch1ChromatogramOutput:
                text = Properties.Resources.RecoderMode_Ch1;
                break;
            case EnumRecoderMode.Ch2ChromatogramOutput:
                text = Properties.Resources.RecoderMode_Ch2;
                break;
            case EnumRecoderMode.RATIOChromatogramOutputToRecorder:
                text = Properties.Resources.RecoderMode_RATIO_Recoder;
                break;
            case EnumRecoderMode.RATIO_ChromatogramOutputToChromatopac:
                text = Properties.Resources.RecoderMode_RATIO_Chromatopac;
                break;
            case EnumRecoderMode.CellTemperatureOutput:
                text = Properties.Resources.RecoderMode_CellTemprerature;
                break;
            }

            return text;
        }
        //--------------------------------------------------
        /// <summary>
        /// 画面表示位置(コンボボックスのインデックス)からレコーダIO種別を取得する
        /// </summary>
        /// <param name="mode">レコーダモードインデックス</param>
        /// <returns>レコーダIO種別</returns>
        private EnumRecoderMode GetRecoderModeEnum(int mode)
        {
            EnumRecoderMode modeEnum = EnumRecoderMode.Ch1ChromatogramOutput;

            // Bounds-checked so that a negative or overly large stored index gives Ch1 instead of
            // throwing.
            if (0 <= mode && mode < RECORDER_MODE_LIST.Count)
            {
                modeEnum = RECORDER_MODE_LIST[mode];
            }
            return modeEnum;
        }
        #endregion

        #region EventHandler
        //--------------------------------------------------
        /// <summary>
        /// コンボボックス変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo_ValueChanged(object sender, EventArgs e)
        {
            // Any selection change, including the programmatic ones in UpdateUI and
            // CreateRecoderModeCombo, marks the control dirty.
            FireDirtyEvent();
        }
        //--------------------------------------------------
        /// <summary>
        /// 入力欄の変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_valueChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
        }
        //--------------------------------------------------
        /// <summary>
        /// 入力欄のValidate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // hook numeric editor
            if (sender == this._ultraNumericRatioRange)
            {
                // Each editor is checked against the same bounds ValidateData uses, so leaving a
                // field shows the error immediately.
                ValidateNumeric(this._ultraNumericRatioRange, MethodData.MIN_RECODER_RATIO_RANGE, MethodData.MAX_RECODER_RATIO_RANGE);
            }
            else if (sender == this._ultraNumericRatioThreshold)
            {
                ValidateNumeric(this._ultraNumericRatioThreshold, MethodData.MIN_RECODER_RATIO_THRESHOLD, MethodData.MAX_RECODER_RATIO_THRESHOLD);
            }
            else if (sender == this._ultraNumericRecorderRange)
            {
                ValidateNumeric(this._ultraNumericRecorderRange, MethodData.MIN_RECODER_OUTPUT_RANGE, MethodData.MAX_RECODER_OUTPUT_RANGE);
            }
        }
        //--------------------------------------------------
        private void _ultraCheckSynchronizeWithAuxiliaryRange_CheckedValueChanged(object sender, EventArgs e)
        {
            // Raised first, so toggling marks the control dirty even if the range update below
            // does nothing.
            FireDirtyEvent();

            // While synchronized the range cannot be edited, because its value comes from the
            // auxiliary range.
            this._ultraNumericRecorderRange.Enabled = !this._ultraCheckSynchronizeWithAuxiliaryRange.Checked;
            if (this._ultraCheckSynchronizeWithAuxiliaryRange.Checked)
            {
                double value = 0.0;
                // Remembers the user's range before it is overwritten. If the cast fails, the
                // exception is swallowed and the previously remembered value stays.
                try
                {
                    value = ((double)this._ultraNumericRecorderRange.Value);
                    _currentRecorderRange = value;
                }
                catch (Exception) { }

                // Without a RefAdvancedUI, the editor keeps the value it already had.
                if (this.RefAdvancedUI != null)
                {
                    this._ultraNumericRecorderRange.Value = RefAdvancedUI.GetAuxRangeValue();
                }
            }
            else
            {
                // Brings back the range remembered when the checkbox was checked, or the one set
                // by UpdateUI.
                this._ultraNumericRecorderRange.Value = _currentRecorderRange;
            }
        }
        //--------------------------------------------------
        /// <summary>
        /// 同期しているチェックボックスの、表示位置を変えない事
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheckSynchronizeWithAuxiliaryRange_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            if (_isReadOnly)
            {
                // Reassigning the current state cancels the toggle, which keeps the checkbox fixed
                // in read-only mode.
                e.NewCheckState = this._ultraCheckSynchronizeWithAuxiliaryRange.CheckState;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecorderSettingsUI()
        {
            // Layout comes from the designer resources, so the repositioning below must run after
            // InitializeComponent.
            InitializeComponent();
            // With the checkbox hidden, the output range row moves up by one row spacing and the
            // panel shrinks by the same amount. For example, with the ratio range at Top 10 and
            // the threshold at 40, diff is 30, the range label goes to 70, and the panel loses 30
            // pixels.
            if (!_showSyncAuxRange)
            {
                //配置変更
                int diff = _ultraLabelRatioThreshold.Top - _ultraLabelRatioRange.Top;
                _ultraCheckSynchronizeWithAuxiliaryRange.Visible = false;
                _ultraLabelRecorderRange.Left = _ultraLabelRatioThreshold.Left;
                _ultraLabelRecorderRange.Top = _ultraLabelRatioThreshold.Top + diff;
                _ultraNumericRecorderRange.Top = _ultraNumericRatioThreshold.Top + diff;
                _ultraPanelGroup.Height -= diff;
            }
        }
        #endregion Constructor
    }
}
