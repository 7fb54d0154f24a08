/*
 * Edits one measurement channel's wavelength settings: the chromatogram type, a single wavelength
 * or a wavelength range, and the bandwidth, plus reference correction for 2D channels or output
 * range for analog channels. SetConfiguration picks the channel type, shows the matching panels
 * and creates an empty working object of the matching subclass in _data. UpdateUI copies a model
 * into _data and into the editors, and GetData writes the editor values back into a caller's
 * model. _data is the shared working copy: the Leave and chromatogram-type handlers push edits
 * into it and rerun its validation, whose message appears beside the numeric editors.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// 測定ch設定ポップアップ
    /// </summary>
    public partial class DataAcquitisionSettingPopupUI : MethodUIChildControlBaseUI
    {
        #region Private Fields
        /// <summary>
        /// データ
        /// </summary>
        private MethodWavelengthSettingBase _data;

        /// <summary>
        /// チャンネル種別
        /// </summary>
        private ChannelSettingsUI.EnumChannelType _channelType;
        #endregion

        #region Constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataAcquitisionSettingPopupUI()
        {
            // The designer code must run first, since both combo builders below fill controls that
            // it creates.
            InitializeComponent();

            // コンボ作成
            CreateChromatogramTypeCombo();
            // Both combos get a default selection here, before SetConfiguration or UpdateUI supply
            // real values.
            CreateOutputRangeCombo();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// コンフィグレーション情報を反映する
        /// </summary>
        /// <param name="channelType">チャンネル種別</param>
        public void SetConfiguration(ChannelSettingsUI.EnumChannelType channelType)
        {
            // Call this before UpdateUI. The switch in UpdateConfiguration replaces _data with an
            // empty object of the channel's type, discarding any earlier data. UpdateUI, GetData
            // and the Leave handler all rely on the stored type.
            _channelType = channelType;
            UpdateConfiguration();
        }

        /// <summary>
        /// データの反映は波長設定に依存しない
        /// </summary>
        /// <param name="data">測定chパラメータ</param>
        public void UpdateUI(MethodWavelengthSettingBase data)
        {

            // AD-CH (ChannelNo) に関する情報を先に退避
            _data.ChannelNumber = data.ChannelNumber;

            // CopyData is called on the working copy, so _data keeps the subclass chosen by
            // SetConfiguration. The editors below are filled from data itself, not from _data.
            _data.CopyData(data);

            // 残りのデータを表示用にセット
            SetWavelengthSetting(data);

            // バグ16976対応
            ValidateData();
        }
        #endregion
        #region 表示反映

        /// <summary>
        /// 選択したデータを画面上に反映する
        /// </summary>
        /// <param name="data">対象データ</param>
        private void SetWavelengthSetting(MethodWavelengthSettingBase data)
        {
            // クロマトグラム
            _ultraComboChromatogramType.Value = data.ChromatogramType;

            // 波長
            _ultraNumericWavelength.Value = data.Wavelength;

            // 波長 Min
            _ultraNumericWavelengthMin.Value = data.FromWavelength;

            // 波長 Max
            _ultraNumericWavelengthMax.Value = data.ToWavelength;

            // 波長幅
            _ultraNumericBandWidth.Value = data.Bandwidth;

            // Only the field for the configured channel type is loaded. The as-cast yields null
            // when data is another subclass, and the setters then fall back to a default.
            switch (_channelType)
            {
                case ChannelSettingsUI.EnumChannelType.TwoDimension:
                    //リファレンス補正
                    SetUseReference(data as MethodWavelengthSetting2D);
                    break;
                case ChannelSettingsUI.EnumChannelType.Analog:
                    // 範囲
                    SetOutputRange(data as MethodWavelengthSettingAnalog);
                    break;
            }
        }

        /// <summary>
        /// 選択したデータを画面上に反映する
        /// </summary>
        /// <param name="data">対象データ</param>
        private void SetUseReference(MethodWavelengthSetting2D data)
        {

            //リファレンス補正
            bool useReference = true;
            // A null here means data was not a 2D setting, and the box is then shown checked.
            if (data != null)
            {
                useReference = data.UseReference;
            }
            _ultraCheckReferenceCorrection.Checked = useReference;
        }
        #endregion

        #region 範囲

        /// <summary>
        /// 選択したデータを画面上に反映する
        /// </summary>
        /// <param name="data">対象データ</param>
        private void SetOutputRange(MethodWavelengthSettingAnalog data)
        {

            // 範囲
            MethodWavelengthSettingAnalog.EnumAnalogOutputRange outputRange =
                MethodWavelengthSettingAnalog.EnumAnalogOutputRange.Range1p0;

            // Without an analog setting the combo shows Range1p0, not Range0p5, which is the first
            // entry selected at construction.
            if (data != null)
            {
                outputRange = data.OutputRangeType;
            }

            _ultraComboOutputRange.Value = outputRange;
        }
        #endregion

        #region 表示更新

        /// <summary>
        /// コンフィグレーション情報に従って入力欄の表示を更新する
        /// </summary>
        private void UpdateConfiguration()
        {

            // Channel types other than TwoDimension and Analog leave panel visibility and _data
            // unchanged, so _data stays null if no earlier call set it.
            switch (_channelType)
            {
                case ChannelSettingsUI.EnumChannelType.TwoDimension:
                    _ultraPanelChromatogramType.Visible = true;
                    _ultraPanelOuputRange.Visible = false;
                    _ultraPanelReferenceCorrection.Visible = true;

                    //データ作成
                    _data = new MethodWavelengthSetting2D();
                    break;
                case ChannelSettingsUI.EnumChannelType.Analog:
                    _ultraPanelChromatogramType.Visible = true;
                    _ultraPanelOuputRange.Visible = true;
                    _ultraPanelReferenceCorrection.Visible = false;

                    //データ作成
                    _data = new MethodWavelengthSettingAnalog();
                    break;
            }

            // The height is applied for every channel type, including types the switch skips.
            Height = 115; // 190画素から190-35-40=115 に変更

        }

        /// <summary>
        /// クロマトグラム種別コンボを作る
        /// </summary>
        private void CreateChromatogramTypeCombo()
        {
            // Clearing first lets the list be rebuilt without duplicates. Every enum value is
            // added in the order Enum.GetValues returns, sorted by underlying value, each with
            // display text from MethodUIData.
            _ultraComboChromatogramType.Items.Clear();

            // クロマトグラム種別の追加
            foreach (MethodData.EnumChromatogramType outputChannelNumber
                in Enum.GetValues(typeof(MethodData.EnumChromatogramType)).Cast<MethodData.EnumChromatogramType>())
            {
                // The item value is the enum itself, which the ValueChanged handler and GetData
                // cast straight back, so each item must keep an EnumChromatogramType value.
                _ultraComboChromatogramType.Items.Add(outputChannelNumber, MethodUIData.GetChromatogramTypeText(outputChannelNumber));
            }

            // 初期化
            _ultraComboChromatogramType.SelectedIndex  = 0;
        }

        /// <summary>
        /// 範囲コンボを作る
        /// </summary>
        private void CreateOutputRangeCombo()
        {
            _ultraComboOutputRange.Items.Clear();

            // CBMで使用できる範囲のみ使用可能
            MethodWavelengthSettingAnalog.EnumAnalogOutputRange[] usingRanges = new MethodWavelengthSettingAnalog.EnumAnalogOutputRange[]
            {
                MethodWavelengthSettingAnalog.EnumAnalogOutputRange.Range0p5,
                MethodWavelengthSettingAnalog.EnumAnalogOutputRange.Range1p0,
                MethodWavelengthSettingAnalog.EnumAnalogOutputRange.Range1p25,
                MethodWavelengthSettingAnalog.EnumAnalogOutputRange.Range2p0,
                MethodWavelengthSettingAnalog.EnumAnalogOutputRange.Range2p5,
                MethodWavelengthSettingAnalog.EnumAnalogOutputRange.Range4p0
            };

            // 範囲の追加
            foreach (MethodWavelengthSettingAnalog.EnumAnalogOutputRange outputRange
                in usingRanges)
            {
                // GetOutputRange casts the selected value straight back to EnumAnalogOutputRange,
                // so each item must keep the enum as its value.
                _ultraComboOutputRange.Items.Add(outputRange, MethodWavelengthSettingAnalog.GetOutputRangeText(outputRange));
            }

            // 初期化
            _ultraComboOutputRange.SelectedIndex = 0;
        }

        /// <summary>
        /// Readonlyに変更する
        /// </summary>
        /// <param name="isReadOnly">Readonly状態か</param>
        public override void SetReadOnlyMode(bool isReadOnly)
        {
            // The reference-correction check box is not set ReadOnly here. Its ValidateCheckState
            // handler keeps its state while _isReadOnly is set.
            base.SetReadOnlyMode(isReadOnly);

            // 各入力欄のReadOnly状態を設定
            _ultraComboChromatogramType.ReadOnly = isReadOnly;
            _ultraNumericWavelength.ReadOnly = isReadOnly;
            _ultraNumericWavelengthMin.ReadOnly = isReadOnly;
            _ultraNumericWavelengthMax.ReadOnly = isReadOnly;
            _ultraNumericBandWidth.ReadOnly = isReadOnly;
            _ultraComboOutputRange.ReadOnly = isReadOnly;
        }
        #endregion

        #region データ取得

        /// <summary>
        /// 画面上のデータをモデルに反映する
        /// </summary>
        /// <param name="data">測定chパラメータ</param>
        public void GetData(ref MethodWavelengthSettingBase data)
        {

            // クロマトグラム
            data.ChromatogramType = (MethodData.EnumChromatogramType)_ultraComboChromatogramType.Value;

            // Each editor is read in its own try block, so a failure on one leaves that model
            // property unchanged while the others are still copied.
            try
            {
                // FromWavelength
                data.FromWavelength = GetUltraNumericEditorValue(_ultraNumericWavelengthMin);
            }
            catch (Exception)
            {
            }

            try
            {
                // ToWavelength
                data.ToWavelength = GetUltraNumericEditorValue(_ultraNumericWavelengthMax);
            }
            catch (Exception)
            {
            }

            try
            {
                // Wavelength
                data.Wavelength = GetUltraNumericEditorValue(_ultraNumericWavelength);
            }
            catch (Exception)
            {
            }

            try
            {
                // Bandwidth
                data.Bandwidth = GetUltraNumericEditorValue(_ultraNumericBandWidth);
            }
            catch (Exception)
            {
            }

            // Type-specific fields are written only when data matches the configured channel type.
            // Otherwise the as-cast gives null and the helper returns without writing.
            switch (_channelType)
            {
                case ChannelSettingsUI.EnumChannelType.TwoDimension:
                    //リファレンス補正
                    GetUseReference(data as MethodWavelengthSetting2D);
                    break;
                case ChannelSettingsUI.EnumChannelType.Analog:
                    // 範囲
                    GetOutputRange(data as MethodWavelengthSettingAnalog);
                    break;
            }
        }

        /// <summary>
        /// UltraNumericEditorのvalueを取得
        /// </summary>
        /// <param name="control">対象コントロール</param>
        /// <returns>編集値</returns>
        private double GetUltraNumericEditorValue( UltraNumericEditor control)
        {
            double ret = 0.0;
            if (control == null)
            {
                return ret;
            }

            // The designer gives each editor a decimal value, but SetWavelengthSetting assigns
            // model values directly, so Value may hold a double. Both types are converted to
            // double; for example, decimal 190 becomes 190.0.
            if (control.Value.GetType() == typeof(double))
            {
                ret = (double)control.Value;
            }
            else
            {
                ret = (double)(decimal)control.Value;
            }

            return ret;
        }

        /// <summary>
        /// 画面上のデータをモデルに反映する
        /// </summary>
        /// <param name="data">対象データ</param>
        private void GetUseReference(MethodWavelengthSetting2D data)
        {
            // Nothing is written when data is not a 2D setting, which also covers a null argument.
            if (data == null)
            {
                return;
            }

            //リファレンス補正
            data.UseReference = _ultraCheckReferenceCorrection.Checked;
        }

        /// <summary>
        /// 画面上のデータをモデルに反映する
        /// </summary>
        /// <param name="data">対象データ</param>
        private void GetOutputRange(MethodWavelengthSettingAnalog data)
        {
            if (data == null)
            {
                return;
            }

            // 範囲
            data.OutputRangeType = (MethodWavelengthSettingAnalog.EnumAnalogOutputRange)_ultraComboOutputRange.Value;
        }

        /// <summary>
        /// 入力データの範囲チェック
        /// </summary>
        /// <returns>問題がないか</returns>
        private bool ValidateData()
        {
            // With no working copy yet, any error icons shown are cleared and the input counts as
            // valid.
            if (_data == null)
            {
                // エラー表示があったら消す
                SetErrorProvider(_ultraNumericWavelengthMin, "");
                SetErrorProvider(_ultraNumericWavelengthMax, "");
                SetErrorProvider(_ultraNumericWavelength, "");
                SetErrorProvider(_ultraNumericBandWidth, "");
                return true;
            }

            string errorMessage = "";

            // _data produces one message for all its values, and the same text is set on all four
            // numeric editors. SetErrorProvider blanks it for any editor that is hidden or
            // disabled.
            bool ret = _data.ValidateData(out errorMessage);
            SetErrorProvider(_ultraNumericWavelengthMin, errorMessage);
            SetErrorProvider(_ultraNumericWavelengthMax, errorMessage);
            SetErrorProvider(_ultraNumericWavelength, errorMessage);
            SetErrorProvider(_ultraNumericBandWidth, errorMessage);

            return ret;
        }

        /// <summary>
        /// ErrorProvider の値をセットする
        /// </summary>
        /// <param name="numericEditor">EditorUserControl</param>
        /// <param name="message">警告メッセージ</param>
        private void SetErrorProvider(UltraNumericEditor numericEditor, string message)
        {
            // In WinForms, Visible reads false when a parent is hidden. Editors inside panels
            // hidden by the chromatogram type therefore never show an error, for example the range
            // editors under Absorbance.
            if (!numericEditor.Visible || !numericEditor.Enabled)
            {
                _errorProvider.SetError(numericEditor, "");
                return;
            }
            _errorProvider.SetError(numericEditor, message);
        }
        #endregion

        #region イベントハンドラー

        /// <summary>
        /// クロマトグラム種別コンボ 変更ハンドラ
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントのデータ</param>
        private void ultraComboChromatogramType_ValueChanged(object sender, EventArgs e)
        {
            // The cast follows from how CreateChromatogramTypeCombo fills the combo, with
            // EnumChromatogramType values.
            MethodData.EnumChromatogramType chromatogramType
                = (MethodData.EnumChromatogramType)_ultraComboChromatogramType.Value;

            // Absorbance shows only the bandwidth and the single wavelength. Average shows only
            // the range. MaxPlot and any other type show both the range and the bandwidth.
            switch (chromatogramType)
            {
                case MethodData.EnumChromatogramType.Absorbance:
                    _ultraPanelWavelengthRange.Visible = false;
                    _ultraPanelBandWidth.Visible = true;
                    break;
                case MethodData.EnumChromatogramType.MaxPlot:
                    _ultraPanelWavelengthRange.Visible = true;
                    _ultraPanelBandWidth.Visible = true;
                    break;
                case MethodData.EnumChromatogramType.Average:
                    _ultraPanelWavelengthRange.Visible = true;
                    _ultraPanelBandWidth.Visible = false;
                    break;
                default:
                    _ultraPanelWavelengthRange.Visible = true;
                    _ultraPanelBandWidth.Visible = true;
                    break;
            }

            // The single wavelength and the range are mutually exclusive: after this line exactly
            // one of the two panels is visible.
            _ultraPanelWavelength.Visible = !_ultraPanelWavelengthRange.Visible;

            // 測定範囲の更新
            if (_data == null)
            {
                // _data is null until SetConfiguration runs, and the constructor already selects
                // the first combo item, so this handler can run before any working copy exists.
                return;
            }
            // The new type is stored before validating so that ValidateData sees the current
            // selection.
            _data.ChromatogramType = chromatogramType;
            ValidateData();
        }

        /// <summary>
        /// 数値入力欄 Leaveハンドラ
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントのデータ</param>
        private void ultraNumericWavelength_Leave(object sender, EventArgs e)
        {
            // One handler serves all four numeric editors, and the sender decides which _data
            // property receives the value.
            UltraNumericEditor ultraNumericEditor = sender as UltraNumericEditor;
            if (ultraNumericEditor == null)
            {
                return;
            }

            // Values are pushed only on Leave, so _data and the error icons reflect an edit once
            // focus leaves the editor. _data must already exist, which means SetConfiguration has
            // run.
            double value = GetUltraNumericEditorValue(ultraNumericEditor);

            if (ultraNumericEditor == _ultraNumericWavelengthMin)
            {
                _data.FromWavelength = value;
            }
            if (ultraNumericEditor == _ultraNumericWavelengthMax)
            {
                _data.ToWavelength = value;
            }
            if (ultraNumericEditor == _ultraNumericWavelength)
            {
                _data.Wavelength = value;
            }
            if (ultraNumericEditor == _ultraNumericBandWidth)
            {
                _data.Bandwidth = value;
            }
            ValidateData();
        }

        /// <summary>
        /// チェック状態の状態チェック
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベントのデータ</param>
        private void _ultraCheckReferenceCorrection_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            //Readonly設定時はReadonlyの状態にする
            if (_isReadOnly)
            {
                // Setting NewCheckState to the current state cancels the user's click while
                // read-only.
                e.NewCheckState = _ultraCheckReferenceCorrection.CheckState;
            }
        }
        #endregion

        private void DataAcquitisionSettingPopupUI_Load(object sender, EventArgs e)
        {
            // AppStyleProcedure.SetStyle receives the whole control once it has loaded.
            AppStyleProcedure.SetStyle(this);
        }
    }
}
