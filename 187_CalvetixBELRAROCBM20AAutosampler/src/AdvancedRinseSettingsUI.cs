/*
 * Shows and edits an autosampler's rinse settings as a WinForms user control, and estimates how
 * long the internal rinse will take. UpdateUI loads an AdvancedRinseSettingsData into the editors
 * and GetData reads them back, with fallback values for empty editors. SetRinseType and the
 * InjectionType setter decide which controls are visible and reset hidden values; UpdatePosition
 * then stacks the panels and sets the control height. Range validation runs on focus loss and on
 * type changes, and it posts errors through AddErrorEvent. Every change that affects the rinse
 * duration ends in UpdateExpectedTime, which formats the seconds that CalcExpectedEndTime returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// 高度な洗浄の設定を行います。
    /// </summary>
    public class AdvancedRinseSettingsUI : UserControl
    {
        #region Constant Number
        /// <summary>
        /// Indexes into the list of digits parsed by SetRinseSequence, one for each of the four
        /// sequence combos.
        /// </summary>
        private static readonly int RINSE_SEQUENCE_FIRST = 0;
        private static readonly int RINSE_SEQUENCE_R_SECOND = 1;
        private static readonly int RINSE_SEQUENCE_R_THIRD = 2;
        private static readonly int RINSE_SEQUENCE_R_FOURTH = 3;

        /// <summary>
        /// Added to a control's TabIndex to form the SenderID in error events, so that errors from
        /// this control get their own ID range (TabIndex 3 gives 503).
        /// </summary>
        internal static readonly int FORM_ERROR_BASE_INDEX = 500;
        /// <summary>
        /// Fixed panel tops and heights that the InjectionType setter applies for direct injection.
        /// </summary>
        private static readonly int RINSE_SEQUENCE_PANEL_TOP = 71;
        private static readonly int INTERNAL_RINSE_PANEL_TOP = 209;
        private static readonly int SAMPLE_LOOP_EQUILIBRATION_PANEL_TOP = 335;
        private static readonly int PADDING = 3;                // このユーザーコントロールの余白
        private static readonly int PADDING_DOUBLE = PADDING * 2;    // このユーザーコントロールの余白（上下）

        /// <summary>
        /// Converts the seconds from CalcExpectedEndTime to the minutes shown in the expected end
        /// time box.
        /// </summary>
        private static readonly int ONE_MINUTES_SECOND = 60;         // 1分 [sec]
        /// <summary>
        /// Minute values outside 0..999 are shown as "Can not calculate"; below 10 minutes one
        /// decimal place is shown.
        /// </summary>
        private static readonly int MIN_EXPCTED_END_TIME = 0;        // 最短の予想終了時刻 [min]
        private static readonly int MAX_EXPCTED_END_TIME = 999;      // 最長の予想終了時刻 [min]
        private static readonly int FLOAT_MAX_EXPCTED_END_TIME = 10; // 予想終了時刻 1桁表示の2桁表示閾値 [min]

        /// <summary>
        /// Spacing used by UpdatePosition when it stacks rows and panels.
        /// </summary>
        private static readonly int MARGIN = 4;         // ボタン間の余白
        private static readonly int BOTTOM = 10;        // ボタンより下の余白

        // 実送液量が変わる閾値。
        private static readonly int CHANGE_REAL_RINSING_SPEED = 20;

        // 1次式の実送液量係数。
        private static readonly double COEF_REAL_RINSING_LOW_SPEED = 0.80777;
        /// <summary>
        /// Real flow = coefficient × speed + constant. At speed 10 this gives 0.80777×10+1.29656 ≈
        /// 9.374, and at speed 30 it gives 0.39781×30+9.49574 ≈ 21.430.
        /// </summary>
        private static readonly double CONST_REAL_RINSING_LOW_SPEED = 1.29656;
        private static readonly double COEF_REAL_RINSING_HIGH_SPEED = 0.39781;
        private static readonly double CONST_REAL_RINSING_HIGH_SPEED = 9.49574;

        // 送液速度の閾値。送液速度がこれより小さい場合は、背圧分の量を実送液量で割って算出する。
        private static readonly int CHANGE_INIT_PUSH_TIME = 8;

        // 移動時間算出用算定。
        private static readonly double COEF_INIT_PUSH_TIME = 11.9;
        /// <summary>
        /// Fixed push time in seconds for speeds of 8 or more.
        /// </summary>
        private static readonly double CONST_INIT_PUSH_TIME = 1.5;
        /// <summary>
        /// Round-trip volume = 1.14286 × speed + 60; at speed 10 that is about 71.43 µL before the
        /// internal rinse volume is added.
        /// </summary>
        private static readonly double COEF_CONVERSION_VOLUME = 1.14286;  // 往復対応送液量 = COEF_CONVERSION_VOLUME * 送液速度 + CONST_CONVERSION_VOLUME
        private static readonly double CONST_CONVERSION_VOLUME = 60;     // μL
        /// <summary>
        /// Each volume is pumped out and back, so volumes are doubled. The same 2 also acts as the
        /// minimum count of valve switches.
        /// </summary>
        private static readonly double ROUND_TRIP_COUNT = 2;

        // LPV切替時間
        private static readonly double LPV_TIME_30_DEGREE = 0.0625;      // 30度回転
        /// <summary>
        /// Per-switch LPV times in seconds for each rotation angle. CalcExpectedEndTime picks one
        /// from the port or the rinse liquid.
        /// </summary>
        private static readonly double LPV_TIME_60_DEGREE = 0.125;       // 60度回転
        private static readonly double LPV_TIME_120_DEGREE = 0.25;       // 120度回転
        private static readonly double LPV_TIME_180_DEGREE = 0.375;      // 180度回転
        private static readonly double ONE_STROKE_VOLUME = 100;          // シリンジ容量[μL]
        /// <summary>
        /// The LPV switch count is 2 × volume / 100, and it is never taken below 2.
        /// </summary>
        private static readonly double MIN_VALVE_CHANGING_COUNT = 2;     // バルブ切替回数(最低2回)

        // 注入ポート洗浄時間
        private static readonly double BASE_TIME_RINSING_INJECTION_TIME = 39;

        // ディップ回数
        private static readonly double MIN_VALVE_DIP_COUNT = 2;

        // 内部洗浄1ポートあたりのHPの駆動時間
        private static readonly double CONST_HP_TIME_IN_INTERNAL_RINSE = 7;

        // MLパージ時のHPの駆動時間
        private static readonly double CONST_HP_TIME_IN_ML_PURGE = 7;

        // RPパージ時のHPの駆動時間
        private static readonly double CONST_HP_TIME_IN_RP_PURGE = 5;

        # region 背圧洗浄時間計算用
        /// <summary>
        /// Back-pressure volume = 1764 × 6.72585418 / 1000 ≈ 11.86, which is divided by the real
        /// flow rate at low speeds.
        /// </summary>
        private static readonly int BACK_RUSH_PULSE = 1764;
        private static readonly double BACK_RUSH_VOLUME = 6.72585418;
        private static readonly double BACK_RUSH_CONST = 1000;
        #endregion

        #endregion

        #region create EventHandler (AutoRisize / Dirty)

        /// <summary>
        /// Value carrier passed to UpdateUI and filled by GetData. It holds the three volume and
        /// speed numbers and the nested internal rinse settings.
        /// </summary>
        public class AdvancedRinseSettingsData
        {
            // 送液速度
            public double RinsingSpeed { get; set; }
            // 通算洗浄量
            public double RinsingPortPurgeVolume { get; set; }
            // MLパージ量
            public double MeasuringLinePurgeVolume { get; set; }
            // 内部洗浄
            public MethodData.InternalRinseData InternalRinse { get; set; }
        }

        /// <summary>
        /// 洗浄の順序の選択肢
        /// </summary>
        private enum EnumRinseSequence : int
        {
            /// <summary>
            /// The numeric values matter. SetRinseSequence and GetRinseSequence store each port as
            /// one digit, and None (3) is swapped with a space in the sequence string.
            /// </summary>
            R0 = 0,
            R1 = 1,
            R2 = 2,
            None = 3,
        }

        /// <summary>
        /// 設定が変更されたことを通知する
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// エラー情報を追加する
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;
        #endregion

        #region property
        /// <summary>
        /// Used only as the caption of the rinse-type change warning box.
        /// </summary>
        internal string ModelName { get; set; }

        /// <summary>
        /// AS本体の型式を取得／設定します。
        /// </summary>
        public CommonData.EnumSamplerType Model 
        {
            get { return this._model; }
            set { this._model = value; }
        }
        /// <summary>
        /// The default model is one of the two models that ValidateData checks, so validation is
        /// active until another model is set.
        /// </summary>
        private CommonData.EnumSamplerType _model = CommonData.EnumSamplerType.SIL30AC;

        /// <summary>
        /// 注入タイプを取得／設定します。
        /// </summary>
        public ConfigData.EnumInjectionType InjectionType
        {
            get
            {
                return this._injectionType;
            }
            set
            {
                this._injectionType = value;
                // Each injection type switches the start time, expected end time and sample loop
                // equilibration controls together, then resizes the panels and this control to
                // match.
                switch (this._injectionType)
                {
                    case ConfigData.EnumInjectionType.Direct: // direct injection
                        _ultraLabelRinseStartTime.Visible = true;
                        _ultraComboStartTime.Visible = true;
                        _ultraNumericStartTime.Visible = true;
                        _ultraLabelStartTimeUnit.Visible = true;
                        _ultraComboStartTime.Visible = true;
                        _ultraLabelExpectedEndTime.Visible = true;
                        _ultraTextExpectedEndTime.Visible = true;
                        _ultraLabelExpectedEndTimeUnit.Visible = true;
                        _ultraPanelSampleLoopEquilibration.Visible = true;
                        _ultraLabelExpectedEndTime.Visible = true;
                        _ultraTextExpectedEndTime.Visible = true;
                        _ultraLabelExpectedEndTimeUnit.Visible = true;
                        // Direct injection restores the fixed layout tops and places the
                        // equilibration panel below the internal rinse panel.
                        _ultraPanelRinseSequence.Top = RINSE_SEQUENCE_PANEL_TOP;
                        _ultraPanelInternalRinseSettings.Height = INTERNAL_RINSE_PANEL_TOP;
                        _ultraPanelSampleLoopEquilibration.Top = SAMPLE_LOOP_EQUILIBRATION_PANEL_TOP;
                        this.Height = _ultraPanelSampleLoopEquilibration.Top + (_ultraPanelSampleLoopEquilibration.Height + PADDING_DOUBLE);
                        break;
                    case ConfigData.EnumInjectionType.Loop: // loop injection
                        _ultraLabelRinseStartTime.Visible = false;
                        _ultraComboStartTime.Visible = false;
                        _ultraNumericStartTime.Visible = false;
                        _ultraLabelStartTimeUnit.Visible = false;
                        _ultraComboStartTime.Visible = false;
                        _ultraLabelExpectedEndTime.Visible = false;
                        _ultraTextExpectedEndTime.Visible = false;
                        _ultraLabelExpectedEndTimeUnit.Visible = false;
                        _ultraPanelSampleLoopEquilibration.Visible = false;
                        _ultraLabelExpectedEndTime.Visible = false;
                        _ultraTextExpectedEndTime.Visible = false;
                        _ultraLabelExpectedEndTimeUnit.Visible = false;
                        // Loop injection moves the rinse sequence panel up into the space left by
                        // the hidden start-time row.
                        _ultraPanelRinseSequence.Top = _ultraLabelRinseStartTime.Top;
                        _ultraPanelInternalRinseSettings.Height = _ultraPanelRinseSequence.Top + (_ultraPanelRinseSequence.Height + PADDING_DOUBLE);
                        _ultraPanelInternalRinseSettings.Height = INTERNAL_RINSE_PANEL_TOP;
                        // The control's height ends at the internal rinse panel, since the
                        // equilibration panel is hidden.
                        this.Height = _ultraPanelInternalRinseSettings.Top + (_ultraPanelInternalRinseSettings.Height + PADDING_DOUBLE);
                        break;
                }
            }
        }
        private ConfigData.EnumInjectionType _injectionType;

        /// <summary>
        /// 洗浄タイプを取得／設定します。
        /// </summary>
        public CommonData.EnumRinseType RinseType
        {
            get { return this._currentRinseType; }
            set
            {
                CommonData.EnumRinseType rinseType = value;
                // Programmatic rinse type changes go through SetRinseType without the warning box,
                // but they still reset values and relayout.
                this.SetRinseType(rinseType, false);
            }
        }

        /// <summary>
        /// 変更状態を表すプロパティ
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// 参照先UIのセッター・ゲッター
        /// </summary>
        public PretreatUI RefPretratUI { get; set; }

        /// <summary>
        /// 現在の読み取り専用状態を表すプロパティ
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// Remembered check states for the R0, R1 and R2 injection port rinse boxes.
        /// CheckRinseSequencePort saves into them when a port leaves the sequence and restores from
        /// them when it comes back.
        /// </summary>
        private bool _checkR_Zero;
        private bool _checkR_One;
        private bool _checkR_Two;
        #endregion

        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdvancedRinseSettingsUI()
        {
            // The combos can only be filled after InitializeComponent has created them.
            InitializeComponent();
            this.CreateStartTimeCombo();
            this.CreateRinseSequenceCombo(_ultraComboRinseSequene1);
            this.CreateRinseSequenceCombo(_ultraComboRinseSequene2);
            this.CreateRinseSequenceCombo(_ultraComboRinseSequene3);
            this.CreateRinseSequenceCombo(_ultraComboRinseSequene4);
        }

        /// <summary>
        /// Rinse type as last applied by SetRinseType. UpdatePosition, NeedValidateControl and the
        /// combo handler read it.
        /// </summary>
        private CommonData.EnumRinseType _currentRinseType;
        /// <summary>
        /// Dip time, pump method, rinse time and rinse liquid come from outside through the Set*
        /// methods below. CalcExpectedEndTime uses them only for the injection port rinse and RP
        /// purge terms.
        /// </summary>
        private double _currentDipTime = 0.0;
        private MethodData.EnumRinsePumpMethod _currentPumpMethod = 0;
        private double _currentRinseTime = 0.0;
        private CommonData.EnumRinsePortLiquid _currentRinseLiquid = CommonData.EnumRinsePortLiquid.R_One;

        #endregion

        #region create methods
        /// <summary>
        /// "開始時刻"コンボを作成します。
        /// </summary>
        private void CreateStartTimeCombo()
        {
            // The start time combo's values are booleans. false means start after the analysis and
            // true means a specified start time, which other code casts with (bool).
            _ultraComboStartTime.Items.Clear();
            _ultraComboStartTime.Items.Add(false, Properties.Resources.RinsingStartTime_AfterAnalysis);
            _ultraComboStartTime.Items.Add(true, Properties.Resources.RinsingStartTime_SpecifyStartTime);
            // Starts with a specified start time, which enables the start time editor through the
            // ValueChanged handler.
            _ultraComboStartTime.Value = true;
        }

        /// <summary>
        /// "洗浄の順序"コンボを作成します。
        /// </summary>
        /// <param name="ultraComboRinseSequene">コンボ</param>
        private void CreateRinseSequenceCombo(UltraComboEditor ultraComboRinseSequene)
        {
            // Every sequence combo offers None first and then R0 to R2, and it starts at None.
            ultraComboRinseSequene.Items.Clear();
            ultraComboRinseSequene.Items.Add(EnumRinseSequence.None, Properties.Resources.RinsePortLiquid_None);
            ultraComboRinseSequene.Items.Add(EnumRinseSequence.R0, Properties.Resources.RinsePortLiquid_R0);
            ultraComboRinseSequene.Items.Add(EnumRinseSequence.R1, Properties.Resources.RinsePortLiquid_R1);
            ultraComboRinseSequene.Items.Add(EnumRinseSequence.R2, Properties.Resources.RinsePortLiquid_R2);
            ultraComboRinseSequene.Value = EnumRinseSequence.None;
        }
        #endregion

        #region private method

        /// <summary>
        /// UIの更新を行います。
        /// </summary>
        /// <param name="data">データ</param>
        public void UpdateUI(AdvancedRinseSettingsData data)
        {
            // The combos are cleared before the remembered R0–R2 states are loaded, so a save made
            // while they are cleared cannot overwrite the loaded states.
            _ultraComboRinseSequene1.Value = EnumRinseSequence.None;
            _ultraComboRinseSequene2.Value = EnumRinseSequence.None;
            _ultraComboRinseSequene3.Value = EnumRinseSequence.None;
            _ultraComboRinseSequene4.Value = EnumRinseSequence.None;

            // SetRinseSequence below re-enables the checkboxes of ports in the sequence and
            // restores these values into them.
            _checkR_Zero = data.InternalRinse.InjectionPortRinsingR_Zero;
            _checkR_One = data.InternalRinse.InjectionPortRinsingR_One;
            _checkR_Two = data.InternalRinse.InjectionPortRinsingR_Two;

            // 送液速度
            _ultraNumericRinsingSpeed.Value = (int)data.RinsingSpeed;

            // 通算洗浄量
            _ultraNumericRinseVolume.Value = (int)data.RinsingPortPurgeVolume;

            // MLパージ量
            _ultraNumericPurgeVolume.Value = (int)data.MeasuringLinePurgeVolume;

            // 開始時刻
            _ultraComboStartTime.Value = data.InternalRinse.SpecifyRinsingStartTime;
            // The caption is updated directly here, because the combo handler refreshes it only
            // for the internal+external type.
            this.UpdateEquilibrationHoldTimeCaption();
            // UpdateTimeValue picks the display mask from the size of the value.
            this.UpdateTimeValue(_ultraNumericStartTime, data.InternalRinse.RinsingStartTime);

            // 洗浄の順序：文字列表記を入力値にセット
            this.SetRinseSequence(data.InternalRinse.RinsingSequence);

            // 内部洗浄量
            _ultraNumericInternalRinseVolume.Value = data.InternalRinse.RinseVolume;

            // サンプルループ平衡化(トグルスイッチ)
            _ultraCheckSampleLoopEquilibration.Checked = data.InternalRinse.DoSampleEquilibration;

            // サンプルループ平衡化の開始時刻
            this.UpdateTimeValue(_ultraNumericEquilibrationStartTime, data.InternalRinse.EquilibrationStartTime);

            // サンプルループ平衡化の保持時間
            this.UpdateTimeValue(_ultraNumericEquilibrationHoldTime, data.InternalRinse.EquilibrationHoldTime);

            // 所要時間の表示を更新
            this.UpdateExpectedTime();
        }

        /// <summary>
        /// 開始時刻（Value）を表示桁数に合わせて表示します。
        /// </summary>
        /// <param name="ultraNumeric">数値エディタ</param>
        /// <param name="value">値・</param>
        private void UpdateTimeValue(CalvetixNumericEditor ultraNumeric, double value)
        {
            // The mask width follows the magnitude. Below 10 the value keeps two decimals (5.678
            // is passed to MathRound with 2 digits), below 100 it keeps one, and below 1000 it
            // keeps none. From 1000 up the mask and value are left as they are.
            if (value < 10)
            {
                // 桁数を合わせるためにマスク入力形式を変更
                ultraNumeric.MaskInput = "nnnn.nn";
                CalvetixNumericEditor.MathRound(ref value, 2);
            }
            else if (value < 100)
            {
                // 桁数を合わせるためにマスク入力形式を変更
                ultraNumeric.MaskInput = "nnnn.n";
                CalvetixNumericEditor.MathRound(ref value, 1);
            }
            else if (value < 1000)
            {
                // 桁数を合わせるためにマスク入力形式を変更
                ultraNumeric.MaskInput = "nnnn";
                CalvetixNumericEditor.MathRound(ref value, 0);
            }

            // The value is written after the mask is set, so it is shown in the new format.
            ultraNumeric.Value = value;
        }

        /// <summary>
        /// データを取得します。
        /// </summary>
        /// <param name="data">データ</param>
        public void GetData(out AdvancedRinseSettingsData data)
        {
            // A new object is always returned, so callers never share state with earlier results.
            data = new AdvancedRinseSettingsData();
            data.InternalRinse = new MethodData.InternalRinseData();

            // Unboxing an empty editor's null Value throws NullReferenceException. Each field
            // catches it and falls back to a minimum or default value.
            try
            {
                // 送液速度
                data.RinsingSpeed = (int)(this._ultraNumericRinsingSpeed.Value);
            }
            catch (NullReferenceException)
            {
                // 未入力または無効な値
                data.RinsingSpeed = MethodData.MIN_RINSING_SPEED;
            }

            try
            {
                // 通算洗浄量
                data.RinsingPortPurgeVolume = (int)(this._ultraNumericRinseVolume.Value); ;
            }
            catch (NullReferenceException)
            {
                // 未入力または無効な値
                data.RinsingPortPurgeVolume = MethodData.MIN_RINSE_VOLUME;
            }

            try
            {
                // MLパージ量
                data.MeasuringLinePurgeVolume = (int)(this._ultraNumericPurgeVolume.Value);
            }
            catch (NullReferenceException)
            {
                // 未入力または無効な値
                data.MeasuringLinePurgeVolume = MethodData.MIN_RINSE_VOLUME;
            }

            try
            {
                // 開始時刻コンボ
                data.InternalRinse.SpecifyRinsingStartTime = (bool)(this._ultraComboStartTime.Value);
            }
            catch (NullReferenceException)
            {
                // 未入力または無効な値
                data.InternalRinse.SpecifyRinsingStartTime = false;
            }

            try
            {
                // 開始時刻
                data.InternalRinse.RinsingStartTime = (double)(this._ultraNumericStartTime.Value);
            }
            catch (NullReferenceException)
            {
                // 未入力または無効な値
                data.InternalRinse.RinsingStartTime = MethodData.MIN_RINSING_START_TIME;
            }

            // 洗浄の順序
            data.InternalRinse.RinsingSequence = this.GetRinseSequence();

            try
            {
                // 内部洗浄量
                data.InternalRinse.RinseVolume = (int)(this._ultraNumericInternalRinseVolume.Value);
            }
            catch (NullReferenceException)
            {
                // 未入力または無効な値
                data.InternalRinse.RinseVolume = MethodData.MIN_RINSE_VOLUME;
            }

            // 注入ポート洗浄の設定
            data.InternalRinse.InjectionPortRinsingR_Zero = _ultraCheckR0.Checked;
            data.InternalRinse.InjectionPortRinsingR_One = _ultraCheckR1.Checked;
            data.InternalRinse.InjectionPortRinsingR_Two = _ultraCheckR2.Checked;

            // サンプルループ平衡化のトグル
            data.InternalRinse.DoSampleEquilibration = _ultraCheckSampleLoopEquilibration.Checked;

            try
            {
                // サンプルループ平衡化の開始時刻
                data.InternalRinse.EquilibrationStartTime = (double)(this._ultraNumericEquilibrationStartTime.Value);
            }
            catch (NullReferenceException)
            {
                // 未入力または無効な値
                data.InternalRinse.EquilibrationStartTime = MethodData.MIN_RINSING_START_TIME;
            }

            try
            {
                // サンプルループ平衡化の保持時間
                data.InternalRinse.EquilibrationHoldTime = (double)(this._ultraNumericEquilibrationHoldTime.Value);
            }
            catch (NullReferenceException)
            {
                // 未入力または無効な値
                data.InternalRinse.EquilibrationHoldTime = MethodData.MIN_RINSING_START_TIME;
            }
            return;
        }

        #region Validation
        /// <summary>
        /// ユーザ入力値が適切な範囲かどうかを確認し、適切な範囲でなければ修正を促すエラーメッセージを表示。
        /// </summary>
        public bool ValidateData()
        {
            // 対象外のモデルの場合はバリデートしない
            if ((_model != CommonData.EnumSamplerType.SIL30AC)
             && (_model != CommonData.EnumSamplerType.SIL30ACMP))
            {
                // エラーメッセージをクリアするだけで、バリデートせずtrueを返す
                SetErrorProvider(_ultraNumericRinsingSpeed, "");
                SetErrorProvider(_ultraNumericRinseVolume, "");
                SetErrorProvider(_ultraNumericPurgeVolume, "");
                SetErrorProvider(_ultraNumericStartTime, "");
                SetErrorProvider(_ultraNumericInternalRinseVolume, "");
                SetErrorProvider(_ultraNumericEquilibrationStartTime, "");
                SetErrorProvider(_ultraNumericEquilibrationHoldTime, "");
                return true;
            }

            // Every editor is checked without stopping at the first failure, so all error marks
            // are refreshed together.
            bool isSucess = true;

            // 送液速度
            if (!this.ValidateNumeric(_ultraNumericRinsingSpeed, MethodData.MIN_RINSING_SPEED, MethodData.MAX_RINSING_SPEED))
            {
                isSucess = false;
            }

            // 通算洗浄量
            if (!this.ValidateNumeric(_ultraNumericRinseVolume, MethodData.MIN_RINSE_VOLUME, MethodData.MAX_RINSE_VOLUME))
            {
                isSucess = false;
            }

            // MLパージ量
            if (!this.ValidateNumeric(_ultraNumericPurgeVolume, MethodData.MIN_RINSE_VOLUME, MethodData.MAX_RINSE_VOLUME))
            {
                isSucess = false;
            }

            // 開始時刻
            if (!this.ValidateNumeric(_ultraNumericStartTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME))
            {
                isSucess = false;
            }

            // 内部洗浄量
            if (!this.ValidateNumeric(_ultraNumericInternalRinseVolume, (int)MethodData.MIN_InternalRinseVolume, (int)MethodData.MAX_InternalRinseVolume))
            {
                isSucess = false;
            }

            // サンプルループ平衡化の開始時刻
            if (!this.ValidateNumeric(_ultraNumericEquilibrationStartTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME))
            {
                isSucess = false;
            }

            // サンプルループ平衡化の保持時間
            if (!this.ValidateNumeric(_ultraNumericEquilibrationHoldTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME))
            {
                isSucess = false;
            }

            return isSucess;
        }
        #endregion

        /// <summary>
        /// 読み取り専用モードの状態を変更します。
        /// </summary>
        /// <param name="readOnly">読み取り専用モードの場合はtrue、それ以外はfalse</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // Numeric editors and combos get ReadOnly directly. Checkboxes have no such line; they
            // are held by CheckEditor_ValidateCheckState through _isReadOnly.
            this._isReadOnly = readOnly;
            this._ultraNumericRinsingSpeed.ReadOnly = readOnly; // 送液速度（Value）
            this._ultraNumericRinseVolume.ReadOnly = readOnly; // 通算洗浄量（Value）
            this._ultraNumericPurgeVolume.ReadOnly = readOnly; // MLパージ量（Value）
            this._ultraComboStartTime.ReadOnly = readOnly; // 開始時刻（Value）
            this._ultraNumericStartTime.ReadOnly = readOnly; // 開始時刻（Value）
            this._ultraComboRinseSequene1.ReadOnly = readOnly; // 洗浄の順序 位置1（Value）
            this._ultraComboRinseSequene2.ReadOnly = readOnly; // 洗浄の順序 位置2（Value）
            this._ultraComboRinseSequene3.ReadOnly = readOnly; // 洗浄の順序 位置3（Value）
            this._ultraComboRinseSequene4.ReadOnly = readOnly; // 洗浄の順序 位置4（Value）
            this._ultraNumericInternalRinseVolume.ReadOnly = readOnly; // 内部洗浄量（Value）
            this._ultraNumericEquilibrationStartTime.ReadOnly = readOnly; // サンプルループ平衡化設定 / 開始時刻（Value）
            this._ultraNumericEquilibrationHoldTime.ReadOnly = readOnly; // サンプルループ平衡化設定 / 保持時間（Value）
        }

        /// <summary>
        /// 洗浄タイプを設定します。
        /// </summary>
        /// <param name="rinseType">洗浄タイプ</param>
        /// <param name="isShowMessage">モード変更メッセージを表示する場合はtrue、それ以外はfalse</param>
        internal void SetRinseType(CommonData.EnumRinseType rinseType, bool isShowMessage)
        {
            // Leaving the internal+external type resets the purge volume to the ordinary default.
            if (this._currentRinseType == CommonData.EnumRinseType.InternalExternal
             && rinseType != CommonData.EnumRinseType.InternalExternal)
            {
                if (isShowMessage)
                {
                    MessageBox.Show(Properties.Resources.RinseSettings_ChangeRinseType,
                        ModelName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                _ultraNumericPurgeVolume.Value = MethodData.INIT_MEASURING_LINE_PURGE_VOLUME;
            }
            else if (this._currentRinseType != CommonData.EnumRinseType.InternalExternal
                  && rinseType == CommonData.EnumRinseType.InternalExternal)
            {
                if (isShowMessage)
                {
                    MessageBox.Show(Properties.Resources.RinseSettings_ChangeRinseType,
                        ModelName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                _ultraNumericPurgeVolume.Value = MethodData.INIT_MEASURING_LINE_PURGE_VOLUME_INTERNAL_EXTERNAL;
            }

            // Internal+external shows all three fields and the internal rinse panel. The
            // equilibration panel and expected time are shown only for direct injection.
            if (rinseType == CommonData.EnumRinseType.InternalExternal)
            {
                this._ultraLabelRinsingSpeed.Visible = true; // 送液速度名称
                this._ultraNumericRinsingSpeed.Visible = true; // 送液速度（Value）
                this._ultraLabelRinsingSpeedUnit.Visible = true; // 送液速度単位

                this._ultraLabelRinseVolume.Visible = true; // 通算洗浄量名称
                this._ultraNumericRinseVolume.Visible = true; // 通算洗浄量（Value）
                this._ultraLabelRinseVolumeUnit.Visible = true; // 通算洗浄量単位

                this._ultraLabelPurgeVolume.Visible = true; // MLパージ量名称
                this._ultraNumericPurgeVolume.Visible = true; // MLパージ量（Value）
                this._ultraLabelPurgeVolumeUnit.Visible = true; // MLパージ量単位

                this._ultraPanelInternalRinseSettings.Visible = true; // 内部洗浄設定

                // サンプルループ注入のみ表示切り替え
                if (this._injectionType == ConfigData.EnumInjectionType.Direct)
                {
                    this._ultraPanelSampleLoopEquilibration.Visible = true; // サンプルループ平衡化設定
                    this._ultraLabelExpectedEndTime.Visible = true; // 所要時間
                    this._ultraTextExpectedEndTime.Visible = true; // 所要時間
                    this._ultraLabelExpectedEndTimeUnit.Visible = true; // 所要時間単位
                }
            }
            else
            {
                // For other types the speed and purge rows are hidden only when rinsing is Off,
                // and hidden fields are reset to their initial values.
                _ultraLabelRinsingSpeed.Visible = (rinseType != CommonData.EnumRinseType.Off);
                _ultraNumericRinsingSpeed.Visible = (rinseType != CommonData.EnumRinseType.Off);
                _ultraLabelRinsingSpeedUnit.Visible = (rinseType != CommonData.EnumRinseType.Off);
                if (rinseType == CommonData.EnumRinseType.Off)
                {
                    _ultraNumericRinsingSpeed.Value = MethodData.INIT_RINSING_SPEED;
                }
                    
                // The total rinse volume row is shown only for external-only rinsing; otherwise it
                // is reset.
                _ultraLabelRinseVolume.Visible = (rinseType == CommonData.EnumRinseType.ExternalOnly);
                _ultraNumericRinseVolume.Visible = (rinseType == CommonData.EnumRinseType.ExternalOnly);
                _ultraLabelRinseVolumeUnit.Visible = (rinseType == CommonData.EnumRinseType.ExternalOnly);
                if (rinseType != CommonData.EnumRinseType.ExternalOnly)
                {
                    _ultraNumericRinseVolume.Value = MethodData.INIT_RINSE_VOLUME;
                }
                    
                _ultraLabelPurgeVolume.Visible = (rinseType != CommonData.EnumRinseType.Off);
                _ultraNumericPurgeVolume.Visible = (rinseType != CommonData.EnumRinseType.Off);
                _ultraLabelPurgeVolumeUnit.Visible = (rinseType != CommonData.EnumRinseType.Off);
                if (rinseType == CommonData.EnumRinseType.Off)
                {
                    _ultraNumericPurgeVolume.Value = MethodData.INIT_RINSE_VOLUME;
                }

                // Internal rinse is not used outside internal+external, so its panels are hidden
                // and all of its inputs are put back to defaults.
                _ultraPanelInternalRinseSettings.Visible = false; // 内部洗浄設定
                _ultraPanelSampleLoopEquilibration.Visible = false; // サンプルループ平衡化設定
                _ultraLabelExpectedEndTime.Visible = false; // 所要時間
                _ultraTextExpectedEndTime.Visible = false; // 所要時間
                _ultraLabelExpectedEndTimeUnit.Visible = false; // 所要時間単位

                // 開始時刻（Value）を初期値に変更
                _ultraComboStartTime.Value = false;
                _ultraNumericStartTime.Value = MethodData.INIT_RINSING_START_TIME;
                // 注入ポートの洗浄を初期値に変更
                _ultraCheckR0.Checked = true; _ultraCheckR0.Checked = false;
                _ultraCheckR0.Checked = false;
                // 洗浄の順序（Value）を初期値に変更
                SetRinseSequence(MethodData.INIT_INTERNAL_RINSE_SEQUENCE);
                // 内部洗浄量（Value）を初期値に変更
                _ultraNumericInternalRinseVolume.Value = (int)MethodData.INIT_InternalRinseVolume;
                // サンプルループ平衡化設定 トグルスイッチ を初期値に変更
                _ultraCheckSampleLoopEquilibration.Checked = MethodData.INIT_RINSING_SAMPLE_EQUILIBRATION;
                // サンプルループ平衡化設定 開始時刻（Value）を初期値に変更
                _ultraNumericEquilibrationStartTime.Value = MethodData.INIT_EquilibrationStartTime;
                // サンプルループ平衡化設定 保持時間（Value）を初期値に変更
                _ultraNumericEquilibrationHoldTime.Value = MethodData.INIT_EquilibrationHoldTime;
            }

            // Stored before the calls below, because UpdatePosition and NeedValidateControl decide
            // by the current type.
            this._currentRinseType = rinseType;

            // The order is layout, then validation, then the time estimate; CalcExpectedEndTime
            // treats any editor ErrorText as invalid input.
            this.UpdatePosition();
            this.ValidateData();
            // 所要時間の表示を更新
            this.UpdateExpectedTime();
        }


        /// <summary>
        /// 洗浄タイプに合わせて各パネルを移動させる
        /// </summary>
        private void UpdatePosition()
        {
            // When rinsing is Off nothing is shown, so the control collapses to zero height.
            if (this._currentRinseType == CommonData.EnumRinseType.Off)
            {
                this.Height = 0;
                return;
            }
            // Row pitch is the editor height plus 4; with a 21-pixel editor the volume row sits 25
            // below the speed row and the purge row 50 below.
            int marginOneLine = this._ultraNumericRinsingSpeed.Height + MARGIN;

            // The rinse volume row is visible only for these types, so the purge row is placed
            // below it; otherwise the purge row moves up under speed.
            if (this._currentRinseType == CommonData.EnumRinseType.ExternalOnly
             || this._currentRinseType == CommonData.EnumRinseType.InternalExternal)
            {
                // 通算洗浄量
                this._ultraNumericRinseVolume.Top = this._ultraNumericRinsingSpeed.Top + marginOneLine;
                this._ultraLabelRinseVolume.Top = _ultraLabelRinsingSpeed.Top + marginOneLine;
                this._ultraLabelRinseVolumeUnit.Top = this._ultraLabelRinseVolume.Top;
                // MLパージ量
                this._ultraNumericPurgeVolume.Top = this._ultraNumericRinseVolume.Top + marginOneLine;
                this._ultraLabelPurgeVolume.Top = this._ultraLabelRinseVolume.Top + marginOneLine;
                this._ultraLabelPurgeVolumeUnit.Top = this._ultraLabelPurgeVolume.Top;
            }
            else
            {
                // MLパージ量
                this._ultraNumericPurgeVolume.Top = this._ultraNumericRinsingSpeed.Top + marginOneLine;
                this._ultraLabelPurgeVolume.Top = this._ultraLabelRinsingSpeed.Top + marginOneLine;
                this._ultraLabelPurgeVolumeUnit.Top = this._ultraLabelPurgeVolume.Top;
            }

            // Each panel's height ends 10 below its last row, and the next panel starts 4 below
            // the previous one.
            this._ultraPanelRinseSettings.Height = this._ultraNumericPurgeVolume.Top + this._ultraNumericPurgeVolume.Height + BOTTOM;

            // 内部リンス設定の場所を変更し、外部リンスのみの場合は位置をもとに戻す
            this._ultraPanelInternalRinseSettings.Top = this._ultraPanelRinseSettings.Top + this._ultraPanelRinseSettings.Height + MARGIN;
            // Only internal+external shows the internal rinse panel, so the inner layout and the
            // height depend on the injection type.
            if (this._currentRinseType == CommonData.EnumRinseType.InternalExternal)
            {
                if (this.InjectionType == ConfigData.EnumInjectionType.Loop)
                {
                    // 洗浄の順序のパネルの場所を変更
                    this._ultraPanelRinseSequence.Top = this._ultraLabelRinseStartTime.Top;
                    // Loop injection has no start time or end time rows, so the sequence panel
                    // takes the start-time row and ends the panel.
                    this._ultraPanelInternalRinseSettings.Height = this._ultraPanelRinseSequence.Top + this._ultraPanelRinseSequence.Height + BOTTOM;
                }
                else
                {
                    // 洗浄の順序、内部リンス完了予想時刻のパネルの場所を変更
                    this._ultraTextExpectedEndTime.Top = this._ultraPanelRinseSequence.Top + this._ultraPanelRinseSequence.Height + MARGIN;
                    this._ultraLabelExpectedEndTime.Top = this._ultraTextExpectedEndTime.Top;
                    this._ultraLabelExpectedEndTimeUnit.Top = this._ultraLabelExpectedEndTime.Top;
                    this._ultraPanelInternalRinseSettings.Height = this._ultraTextExpectedEndTime.Top + this._ultraTextExpectedEndTime.Height + BOTTOM;
                }


                if (this._injectionType == ConfigData.EnumInjectionType.Direct)
                {
                    this._ultraPanelSampleLoopEquilibration.Top = this._ultraPanelInternalRinseSettings.Top + this._ultraPanelInternalRinseSettings.Height + MARGIN;
                    // When the rinse starts after analysis, the equilibration start-time row is
                    // hidden, so the hold-time row moves up into its place.
                    if ((bool)this._ultraComboStartTime.Value == false)
                    {
                        // 保持時間のパネルの場所を変更
                        this._ultraNumericEquilibrationHoldTime.Top = this._ultraNumericEquilibrationStartTime.Top;
                        this._ultraLabelEquilibrationHoldTime.Top = this._ultraLabelEquilibrationStartTime.Top;
                        this._ultraLabelEquilibrationHoldTimeUnit.Top = this._ultraLabelEquilibrationStartTimeUnit.Top;
                    }
                    else
                    {
                        // 保持時間のパネルの場所を元に戻す
                        this._ultraNumericEquilibrationHoldTime.Top = this._ultraNumericEquilibrationStartTime.Top + this._ultraNumericEquilibrationStartTime.Height + MARGIN;
                        int difference = this._ultraNumericEquilibrationHoldTime.Top - this._ultraNumericEquilibrationStartTime.Top;
                        this._ultraLabelEquilibrationHoldTime.Top = this._ultraLabelEquilibrationStartTime.Top + difference;
                        this._ultraLabelEquilibrationHoldTimeUnit.Top = this._ultraLabelEquilibrationStartTimeUnit.Top + difference;
                    }

                    this._ultraPanelSampleLoopEquilibration.Height = this._ultraLabelEquilibrationHoldTimeUnit.Top + this._ultraLabelEquilibrationHoldTimeUnit.Height + BOTTOM;
                    // The control's height follows the lowest visible panel.
                    this.Height = this._ultraPanelSampleLoopEquilibration.Top + this._ultraPanelSampleLoopEquilibration.Height + BOTTOM;
                }
                else
                {
                    this.Height = this._ultraPanelInternalRinseSettings.Top + this._ultraPanelInternalRinseSettings.Height + BOTTOM;
                }
            }
            else
            {
                this.Height = this._ultraPanelRinseSettings.Top + this._ultraPanelRinseSettings.Height + BOTTOM;
            }
        }

        /// <summary>
        /// Each of these setters stores an outside value and recomputes the expected time at once.
        /// </summary>
        internal void SetDipTime(double dipTime)
        {
            this._currentDipTime = dipTime;
            this.UpdateExpectedTime();
        }

        internal void SetRinsePumpMethod(MethodData.EnumRinsePumpMethod pumpMethod)
        {
            this._currentPumpMethod = pumpMethod;
            this.UpdateExpectedTime();
        }

        internal void SetRinseTime(double rinseTime)
        {
            this._currentRinseTime = rinseTime;
            this.UpdateExpectedTime();
        }

        internal void SetRinseLiquid(CommonData.EnumRinsePortLiquid rinseLiquid)
        {
            this._currentRinseLiquid = rinseLiquid;
            this.UpdateExpectedTime();
        }

        /// <summary>
        /// 洗浄の順序のコンボに取得した洗浄の順序を設定する 
        /// </summary>
        /// <param name="rinsingSequenceText">洗浄の順序</param>
        private void SetRinseSequence(string rinsingSequenceText)
        {
            // An empty or null sequence becomes one space, which turns into the None digit and
            // leaves every combo at None.
            if (string.IsNullOrEmpty(rinsingSequenceText))
            {
                rinsingSequenceText = " ";
            }
            // Spaces mark empty slots, so they become "3" before parsing. For example "0 1"
            // becomes "031", which yields R0, None, R1 and then None for the fourth combo.
            rinsingSequenceText = rinsingSequenceText.Replace(" ", ((int)EnumRinseSequence.None).ToString());
            List<int> rinseSequenceList = new List<int>();
            int result = 0;

            // 洗浄の順序の文字列を数値に変換する
            foreach (char s in rinsingSequenceText.ToCharArray())
            {
                string sText = s.ToString();
                // Each character is parsed on its own, so non-digit separators are dropped and
                // only single digits count.
                if (int.TryParse(sText, out result))
                {
                    rinseSequenceList.Add(result);
                }
            }

            //洗浄の順序の数値をそれぞれのコンボに入力する
            if (RINSE_SEQUENCE_FIRST < rinseSequenceList.Count)
            {
                _ultraComboRinseSequene1.Value = (EnumRinseSequence)rinseSequenceList[RINSE_SEQUENCE_FIRST];
            }
            else
            {
                _ultraComboRinseSequene1.Value = EnumRinseSequence.None;
            }

            if (RINSE_SEQUENCE_R_SECOND < rinseSequenceList.Count)
            {
                _ultraComboRinseSequene2.Value = (EnumRinseSequence)rinseSequenceList[RINSE_SEQUENCE_R_SECOND];
            }
            else
            {
                _ultraComboRinseSequene2.Value = EnumRinseSequence.None;
            }

            if (RINSE_SEQUENCE_R_THIRD < rinseSequenceList.Count)
            {
                _ultraComboRinseSequene3.Value = (EnumRinseSequence)rinseSequenceList[RINSE_SEQUENCE_R_THIRD];
            }
            else
            {
                _ultraComboRinseSequene3.Value = EnumRinseSequence.None;
            }

            if (RINSE_SEQUENCE_R_FOURTH < rinseSequenceList.Count)
            {
                _ultraComboRinseSequene4.Value = (EnumRinseSequence)rinseSequenceList[RINSE_SEQUENCE_R_FOURTH];
            }
            else
            {
                _ultraComboRinseSequene4.Value = EnumRinseSequence.None;
            }
        }


        /// <summary>
        /// 洗浄の順序のコンボから値を取得し、洗浄の順序の文字列にして返す
        /// </summary>
        /// <returns>洗浄の順序</returns>
        private string GetRinseSequence()
        {
            // Combo values are unboxed straight to int, which gives each port's digit from
            // EnumRinseSequence.
            int rinseSequence1 = (int)this._ultraComboRinseSequene1.Value;
            int rinseSequence2 = (int)this._ultraComboRinseSequene2.Value;
            int rinseSequence3 = (int)this._ultraComboRinseSequene3.Value;
            int rinseSequence4 = (int)this._ultraComboRinseSequene4.Value;

            // The layout of the string comes from the RinseSettings_RinseSequence resource format,
            // filled with the four digits.
            string rinsingSequence = string.Format(Properties.Resources.RinseSettings_RinseSequence,
                rinseSequence1, rinseSequence2, rinseSequence3, rinseSequence4);

            int noneValue = (int)EnumRinseSequence.None;
            // None digits become spaces and the ends are trimmed, so trailing empty slots
            // disappear and inner ones remain as spaces.
            rinsingSequence = rinsingSequence.Replace(noneValue.ToString(), " ");

            return rinsingSequence.Trim();
        }

        /// <summary>
        /// ValidateValueを使ってUIDataを検証する
        /// </summary>
        /// <param name="ultraNumericEditor">数値エディタ</param>
        /// <param name="min">最小※（inclusive）</param>
        /// <param name="max">最大※（inclusive）</param>
        /// <returns></returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max)
        {
            // A disabled control shows no error marks and always passes.
            if (!this.Enabled)
            {
                SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }

            // Editors that are hidden or unused for the current settings have their mark cleared
            // and pass.
            if (!NeedValidateControl(ultraNumericEditor))
            {
                SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }

            // ValidateValue does the range check; its ErrorText (empty when valid) is then posted.
            bool isSucsess = ultraNumericEditor.ValidateValue(min, max);

            SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);

            return isSucsess;
        }

        /// <summary>
        /// ValidateValueを使ってUIDataを検証する
        /// </summary>
        /// <param name="ultraNumericEditor">数値エディタ</param>
        /// <param name="min">最小※（inclusive）</param>
        /// <param name="max">最大※（inclusive）</param>
        /// <returns></returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            // Same steps as the integer overload, for editors whose limits are doubles.
            if (!this.Enabled)
            {
                SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }

            if (!NeedValidateControl(ultraNumericEditor))
            {
                SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }

            bool isSucsess = ultraNumericEditor.ValidateValue(min, max);

            SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);

            return isSucsess;
        }

        /// <summary>
        /// バリデートが必要かどうか判定する
        /// </summary>
        /// <param name="editor">エディタ</param>
        /// <returns>バリデートが必要な場合にtrue</returns>
        private bool NeedValidateControl(CalvetixNumericEditor editor)
        {
            // Nothing is validated when rinsing is Off.
            if (this._currentRinseType == CommonData.EnumRinseType.Off)
            {
                return false;
            }

            bool needValidate = false;

            if (editor == this._ultraNumericRinsingSpeed)
            {
                needValidate = true;
            }
            else if (editor == this._ultraNumericRinseVolume)
            {
                // The total rinse volume is skipped for the Off_FastLC type.
                if (this._currentRinseType != CommonData.EnumRinseType.Off_FastLC)
                {
                    needValidate = true;
                }
            }
            else if (editor == this._ultraNumericPurgeVolume)
            {
                needValidate = true;
            }
            else if (editor == this._ultraNumericStartTime)
            {
                // The start time matters only for direct injection with internal+external rinsing
                // and a specified start time.
                if (this._injectionType == ConfigData.EnumInjectionType.Direct
                    && this._currentRinseType == CommonData.EnumRinseType.InternalExternal
                    && (Boolean)this._ultraComboStartTime.Value == true)
                {
                    needValidate = true;
                }
            }
            else if (editor == this._ultraNumericInternalRinseVolume)
            {
                if (this._currentRinseType == CommonData.EnumRinseType.InternalExternal)
                {
                    needValidate = true;
                }
            }
            else if (editor == this._ultraNumericEquilibrationStartTime)
            {
                // The equilibration start time also needs equilibration switched on.
                if (this._injectionType == ConfigData.EnumInjectionType.Direct
                    && this._currentRinseType == CommonData.EnumRinseType.InternalExternal
                    && (Boolean)this._ultraComboStartTime.Value == true
                    && this._ultraCheckSampleLoopEquilibration.Checked == true)
                {
                    needValidate = true;
                }
            }
            else if (editor == this._ultraNumericEquilibrationHoldTime)
            {
                // Hold time is validated whenever equilibration is on, with either start mode,
                // because it stays visible in both.
                if (this._injectionType == ConfigData.EnumInjectionType.Direct
                    && this._currentRinseType == CommonData.EnumRinseType.InternalExternal
                    && this._ultraCheckSampleLoopEquilibration.Checked == true)
                {
                    needValidate = true;
                }
            }

            return needValidate;
        }

        /// <summary>
        /// 洗浄の順序によって、R0~R2のチェックを有効にするかを判定する
        /// </summary>
        /// <param name="rinseSequence">洗浄の順序</param>
        private void CheckRinseSequencePort(EnumRinseSequence[] rinseSequence)
        {
            // A port that enters the sequence re-enables its checkbox and restores the remembered
            // state. A port that leaves saves the state, then clears and disables the box; an
            // already disabled box is just kept unchecked.
            if (rinseSequence.Contains(EnumRinseSequence.R0))
            {
                if (_ultraCheckR0.Enabled == false)
                {
                    _ultraCheckR0.Enabled = true;
                    _ultraCheckR0.Checked = _checkR_Zero;
                }
            }
            else
            {
                if (_ultraCheckR0.Enabled)
                {
                    _ultraCheckR0.Enabled = false;
                    _checkR_Zero = _ultraCheckR0.Checked;
                    _ultraCheckR0.Checked = false;
                }
                else
                {
                    _ultraCheckR0.Checked = false;
                }
            }

            // Same enable, remember and restore rule for R1.
            if (rinseSequence.Contains(EnumRinseSequence.R1))
            {
                if (_ultraCheckR1.Enabled == false)
                {
                    _ultraCheckR1.Enabled = true;
                    _ultraCheckR1.Checked = _checkR_One;
                }
            }
            else
            {
                if (_ultraCheckR1.Enabled)
                {
                    _ultraCheckR1.Enabled = false;
                    _checkR_One = _ultraCheckR1.Checked;
                    _ultraCheckR1.Checked = false;
                }
                else
                {
                    _ultraCheckR1.Checked = false;
                }
            }

            // Same enable, remember and restore rule for R2.
            if (rinseSequence.Contains(EnumRinseSequence.R2))
            {
                if (_ultraCheckR2.Enabled == false)
                {
                    _ultraCheckR2.Enabled = true;
                    _ultraCheckR2.Checked = _checkR_Two;
                }
            }
            else
            {
                if (_ultraCheckR2.Enabled)
                {
                    _ultraCheckR2.Enabled = false;
                    _checkR_Two = _ultraCheckR2.Checked;
                    _ultraCheckR2.Checked = false;
                    _ultraCheckR2.Checked = false;
                }
                else
                {
                    _ultraCheckR2.Checked = false;
                }
            }
        }

        /// <summary>
        /// DirtyEvent を発火します。
        /// </summary>
        private void FireDirtyEvent()
        {
            // IsDirty is set before the event is raised, so handlers see the flag already set.
            this.IsDirty = true;
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// エラー情報を更新します。
        /// </summary>
        /// <param name="sender">エラーフラグを表示するコントロール</param>
        /// <param name="message">エラーメッセージ</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // Numeric editors show their own ErrorText, which CalcExpectedEndTime also reads.
            // Other controls use the shared ErrorProvider.
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }

            // Listeners get every message, including empty ones, so a cleared error also reaches
            // them under the same SenderID.
            if (this.AddErrorEvent != null)
            {
                CommonUI.AddErrorInformationEventArgs e = new CommonUI.AddErrorInformationEventArgs(this);
                e.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                e.Message = message;
                this.AddErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// 所要時間を更新します。
        /// </summary>
        private void UpdateExpectedTime()
        {
            // 予想終了時刻 [min]
            double expectedEndTime = CalcExpectedEndTime() / ONE_MINUTES_SECOND;

            // エディタで表示・編集できる数値の範囲外
            if (expectedEndTime < MIN_EXPCTED_END_TIME || MAX_EXPCTED_END_TIME < expectedEndTime)
            {
                // An error or empty input makes CalcExpectedEndTime return -1, and -1/60 falls
                // below 0, so the estimate is replaced by this text.
                _ultraTextExpectedEndTime.Text = "Can not calculate";
            }
            else
            {
                // 桁数を変更 小数点数が1桁となるのは10[min]未満
                if (expectedEndTime < FLOAT_MAX_EXPCTED_END_TIME)
                {
                    // Short times keep one decimal: 450 s gives 7.5. Longer times are rounded to
                    // whole minutes: 900 s gives 15.
                    _ultraTextExpectedEndTime.Text = string.Format("{0:f1}", expectedEndTime);
                }
                else if (expectedEndTime <= MAX_EXPCTED_END_TIME)
                {
                    _ultraTextExpectedEndTime.Text = string.Format("{0:f0}", expectedEndTime);
                }
            }
        }

        /// <summary>
        /// 所要時間 [sec] を計算します。
        /// </summary>
        private double CalcExpectedEndTime()
        {
            // 送液速度、通算洗浄量、MLパージ量、内部洗浄量にエラーがあるか
            if (!string.IsNullOrEmpty(this._ultraNumericRinsingSpeed.ErrorText) ||
                !string.IsNullOrEmpty(this._ultraNumericRinseVolume.ErrorText) ||
                !string.IsNullOrEmpty(this._ultraNumericPurgeVolume.ErrorText) ||
                !string.IsNullOrEmpty(this._ultraNumericInternalRinseVolume.ErrorText))
            {
                // 不正値がある場合はMin値-1を返す
                return MIN_EXPCTED_END_TIME - 1;
            }

            // 変数に値を入れる
            int rinseSpeed = 0;
            // Names and sources differ: rinseFlowRate is read from the internal rinse volume
            // editor and internalRinseVolume from the total rinse volume editor.
            int internalRinseVolume = 0;
            int measuringLinePurgeVolume = 0;
            double rinseFlowRate = 0;
            try
            {
                // Unboxing a null Value throws here, and the estimate then reports -1.
                rinseSpeed = (int)this._ultraNumericRinsingSpeed.Value;
                internalRinseVolume = (int)this._ultraNumericRinseVolume.Value;
                measuringLinePurgeVolume = (int)this._ultraNumericPurgeVolume.Value;
                rinseFlowRate = (int)this._ultraNumericInternalRinseVolume.Value;
            }
            catch (NullReferenceException)
            {
                // 値が入っていない場合はMin値-1を返す
                return MIN_EXPCTED_END_TIME - 1;
            }

            //ポート配列
            List<EnumRinseSequence> rinseSequencePortList = new List<EnumRinseSequence>();

            // None slots are skipped and repeated ports are kept, so each listed occurrence adds
            // its own time.
            if ((EnumRinseSequence)this._ultraComboRinseSequene1.Value != EnumRinseSequence.None)
            {
                rinseSequencePortList.Add((EnumRinseSequence)this._ultraComboRinseSequene1.Value);
            }
            if ((EnumRinseSequence)this._ultraComboRinseSequene2.Value != EnumRinseSequence.None)
            {
                rinseSequencePortList.Add((EnumRinseSequence)this._ultraComboRinseSequene2.Value);
            }
            if ((EnumRinseSequence)this._ultraComboRinseSequene3.Value != EnumRinseSequence.None)
            {
                rinseSequencePortList.Add((EnumRinseSequence)this._ultraComboRinseSequene3.Value);
            }
            if ((EnumRinseSequence)this._ultraComboRinseSequene4.Value != EnumRinseSequence.None)
            {
                rinseSequencePortList.Add((EnumRinseSequence)this._ultraComboRinseSequene4.Value);
            }

            // 実送液量
            double realFlowRate = 0;
            // 押し出し時間
            double injectionPortRinseTime = 0;
            // 所要時間 [sec]
            double expectedEndTime = 0;
            // LPV切替時間
            double lpvTime = 0;
            // LPV切替回数
            double times = 0;
            // 洗浄用HPの駆動時間
            double injectionPortRinsingHpRunTime = 0;

            // For example, speed 10 gives a real flow rate of about 9.374 and speed 30 gives about
            // 21.430.
            if (rinseSpeed < CHANGE_REAL_RINSING_SPEED)
            {
                realFlowRate = COEF_REAL_RINSING_LOW_SPEED * rinseSpeed + CONST_REAL_RINSING_LOW_SPEED;
            }
            else
            {
                realFlowRate = COEF_REAL_RINSING_HIGH_SPEED * rinseSpeed + CONST_REAL_RINSING_HIGH_SPEED;
            }

            if (rinseSpeed < CHANGE_INIT_PUSH_TIME)
            {
                injectionPortRinseTime = COEF_INIT_PUSH_TIME / realFlowRate;

                // 背圧計算
                double backRush = BACK_RUSH_PULSE * BACK_RUSH_VOLUME / BACK_RUSH_CONST;
                injectionPortRinseTime = backRush / realFlowRate;
            }
            else
            {
                // At speeds of 8 or more each push takes a fixed 1.5 s.
                injectionPortRinseTime = CONST_INIT_PUSH_TIME;
            }

            double roundTripVolume = 0;

            // Every listed port adds a push, a doubled round trip, valve switching and a fixed HP
            // time. Checked ports also add the injection port rinse time.
            foreach (EnumRinseSequence ucPort in rinseSequencePortList)
            {
                // 開始位置への押し出し時間
                expectedEndTime += injectionPortRinseTime;

                // 往復分の送液量
                roundTripVolume = COEF_CONVERSION_VOLUME * rinseSpeed + CONST_CONVERSION_VOLUME;
                roundTripVolume += rinseFlowRate;

                // 内部洗浄量が1ストローク未満の場合は比率を掛ける
                if (rinseFlowRate < ONE_STROKE_VOLUME)
                {
                    roundTripVolume *= rinseFlowRate / ONE_STROKE_VOLUME;
                }
                expectedEndTime += (ROUND_TRIP_COUNT * roundTripVolume) / realFlowRate;

                // ポートごとのLPV切替時間
                switch (ucPort)
                {
                    // R0 and R1 use the 30-degree switch time and R2 the 60-degree time.
                    case EnumRinseSequence.R0:
                        lpvTime = LPV_TIME_30_DEGREE;
                        break;
                    case EnumRinseSequence.R1:
                        lpvTime = LPV_TIME_30_DEGREE;
                        break;
                    case EnumRinseSequence.R2:
                        lpvTime = LPV_TIME_60_DEGREE;
                        break;
                    default:
                        break;
                }
                // Volume 50 gives 1 switch, which is raised to 2; volume 300 gives 6 switches.
                times = ROUND_TRIP_COUNT * rinseFlowRate / ONE_STROKE_VOLUME;

                if (times < MIN_VALVE_CHANGING_COUNT)
                {
                    times = MIN_VALVE_CHANGING_COUNT;
                }
                expectedEndTime += lpvTime * times;

                // 注入ポートを洗浄する場合
                if ((ucPort == EnumRinseSequence.R0 && _ultraCheckR0.Checked) ||
                    (ucPort == EnumRinseSequence.R1 && _ultraCheckR1.Checked) ||
                    (ucPort == EnumRinseSequence.R2 && _ultraCheckR2.Checked))
                {
                    expectedEndTime += BASE_TIME_RINSING_INJECTION_TIME;

                    injectionPortRinsingHpRunTime = 0.0;
                    // Pump uses the rinse time, the two combined methods use rinse plus dip time,
                    // and Port or any other method uses the dip time alone.
                    switch (this._currentPumpMethod)
                    {
                        case MethodData.EnumRinsePumpMethod.Pump:                // 通常洗浄
                            injectionPortRinsingHpRunTime += this._currentRinseTime;
                            break;
                        case MethodData.EnumRinsePumpMethod.Pump_Port:           // 後洗浄
                        case MethodData.EnumRinsePumpMethod.Port_Pump:           // 前洗浄
                            injectionPortRinsingHpRunTime += this._currentRinseTime;
                            injectionPortRinsingHpRunTime += this._currentDipTime;
                            break;
                        case MethodData.EnumRinsePumpMethod.Port:               // ディップ洗浄
                        default:
                            injectionPortRinsingHpRunTime += this._currentDipTime;
                            break;
                    }
                    // HP time counts twice, once for each of the minimum dips.
                    expectedEndTime += (injectionPortRinsingHpRunTime * MIN_VALVE_DIP_COUNT);
                }

                // 内部洗浄のHP駆動時間
                expectedEndTime += CONST_HP_TIME_IN_INTERNAL_RINSE;
            }

            // MLパージ
            expectedEndTime += injectionPortRinseTime;
            // A purge of 100 at speed 10 adds 1.5 + 200/9.374 ≈ 21.34 + 0.0625×2 + 7, about 29.96
            // s in all.
            expectedEndTime += ROUND_TRIP_COUNT * measuringLinePurgeVolume / realFlowRate;
            expectedEndTime += LPV_TIME_30_DEGREE * Math.Max(ROUND_TRIP_COUNT * measuringLinePurgeVolume / ONE_STROKE_VOLUME, ROUND_TRIP_COUNT);
            expectedEndTime += CONST_HP_TIME_IN_ML_PURGE;

            // RPパージ
            expectedEndTime += injectionPortRinseTime;
            // The RP purge uses the value read from the total rinse volume editor, doubled and
            // divided by the real flow rate.
            expectedEndTime += ROUND_TRIP_COUNT * internalRinseVolume / realFlowRate;

            double liquidLpvTime = 0;
            // The switch angle follows the rinse liquid. Any other liquid value leaves the switch
            // time at 0.
            switch (this._currentRinseLiquid)
            {
                case CommonData.EnumRinsePortLiquid.R_Zero:
                    liquidLpvTime = LPV_TIME_60_DEGREE;
                    break;
                case CommonData.EnumRinsePortLiquid.R_One:
                    liquidLpvTime = LPV_TIME_120_DEGREE;
                    break;
                case CommonData.EnumRinsePortLiquid.R_Two:
                    liquidLpvTime = LPV_TIME_180_DEGREE;
                    break;
            }

            // The switch count is 2 × volume / 100 with a minimum of 2, priced at the liquid's
            // switch time.
            expectedEndTime += liquidLpvTime * Math.Max(ROUND_TRIP_COUNT * internalRinseVolume / ONE_STROKE_VOLUME, ROUND_TRIP_COUNT);
            expectedEndTime += CONST_HP_TIME_IN_RP_PURGE;

            // Total in seconds; UpdateExpectedTime converts it to minutes.
            return expectedEndTime;
        }
        #endregion

        #region Event Handler

        /// <summary>
        /// 数値エディタ値が変更されたときの処理。 
        /// 変更されたタイミングに関係なく必要な処理が呼ばれる。
        /// </summary>
        ///<param name="sender">送信元</param>
        ///<param name="e">eventArgs</param>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // Dirtyを発火させる
            FireDirtyEvent();
        }

        /// <summary>
        /// 数値エディタにフォーカスが合ったときの処理。 
        /// 入力できる桁数を確保するため、フォーカス時にマスクを切り替える。
        /// </summary>
        ///<param name="sender">送信元</param>
        ///<param name="e">eventArgs</param>
        private void Numeric_Enter(object sender, EventArgs e)
        {
            // Only numeric editors are handled, and disabled ones keep their mask.
            CalvetixNumericEditor editor = sender as CalvetixNumericEditor;
            if (editor == null)
            {
                return;
            }

            if (!editor.Enabled)
            {
                return;
            }

            // 開始時刻　/　サンプルループ平衡化 開始時刻　/　保持時間
            if (editor == this._ultraNumericStartTime
             || sender == this._ultraNumericEquilibrationStartTime
             || sender == this._ultraNumericEquilibrationHoldTime)
            {
                // 一時的に入力桁数だけマスク入力形式を変更
                //                   整数4桁  小数2桁
                editor.MaskInput = "nnnn.nn";
            }
        }

        /// <summary>
        /// 数値エディタフォーカスが外れたときの処理。 
        /// 値を検証し、表示を更新する。
        /// </summary>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            bool isSuccess = true;

            // Only the edited field is validated. Volume and speed changes also refresh the
            // expected time, while time edits only reformat.
            if (sender == this._ultraNumericRinsingSpeed) // 送液速度
            {
                // 検証
                isSuccess = this.ValidateNumeric(this._ultraNumericRinsingSpeed, MethodData.MIN_RINSING_SPEED, MethodData.MAX_RINSING_SPEED);
                // 所要時間の表示を更新
                this.UpdateExpectedTime();
            }
            else if (sender == this._ultraNumericRinseVolume) // 通算洗浄量
            {
                // 検証
                isSuccess = this.ValidateNumeric(this._ultraNumericRinseVolume, MethodData.MIN_RINSE_VOLUME, MethodData.MAX_RINSE_VOLUME);
                // Valid rinse volumes are mirrored to the referenced pretreat UI when one is set.
                if (isSuccess && this.RefPretratUI != null)
                {
                    RefPretratUI.SetRinseVolume((int)this._ultraNumericRinseVolume.Value);
                }

                // 所要時間の表示を更新
                this.UpdateExpectedTime();
            }
            else if (sender == this._ultraNumericPurgeVolume) // MLパージ量
            {
                // 検証
                isSuccess = this.ValidateNumeric(this._ultraNumericPurgeVolume, MethodData.MIN_RINSE_VOLUME, MethodData.MAX_RINSE_VOLUME);
                // Valid purge volumes are mirrored the same way.
                if (isSuccess && this.RefPretratUI != null)
                {
                    RefPretratUI.SetMeasuringLinePurgeVolume((int)this._ultraNumericPurgeVolume.Value);
                }

                // 所要時間の表示を更新
                this.UpdateExpectedTime();
            }
            else if (sender == this._ultraNumericStartTime) // 開始時刻
            {
                // 検証
                isSuccess = this.ValidateNumeric(this._ultraNumericStartTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME);
                // Reformatting happens only after a pass, so an invalid entry stays as typed next
                // to its error mark.
                if (isSuccess)
                {
                    // 表示桁数に合わせた値の表示
                    this.UpdateTimeValue(this._ultraNumericStartTime, (double)(this._ultraNumericStartTime.Value));
                }
            }
            else if (sender == this._ultraNumericInternalRinseVolume) // 内部洗浄量
            {
                // 検証
                isSuccess = this.ValidateNumeric(this._ultraNumericInternalRinseVolume, (int)MethodData.MIN_InternalRinseVolume, (int)MethodData.MAX_InternalRinseVolume);
                // 所要時間の表示を更新
                this.UpdateExpectedTime();
            }
            else if (sender == this._ultraNumericEquilibrationStartTime) // サンプルループ平衡化 開始時刻
            {
                // 検証
                isSuccess = this.ValidateNumeric(this._ultraNumericEquilibrationStartTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME);
                if (isSuccess)
                {
                    // 表示桁数に合わせた値の表示
                    this.UpdateTimeValue(this._ultraNumericEquilibrationStartTime, (double)(this._ultraNumericEquilibrationStartTime.Value));
                }
            }
            else if (sender == this._ultraNumericEquilibrationHoldTime) // サンプルループ平衡化　保持時間
            {
                // 検証
                isSuccess = this.ValidateNumeric(this._ultraNumericEquilibrationHoldTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME);
                if (isSuccess)
                {
                    // 表示桁数に合わせた値の表示
                    this.UpdateTimeValue(this._ultraNumericEquilibrationHoldTime, (double)(this._ultraNumericEquilibrationHoldTime.Value));
                }
            }
        }

        /// <summary>
        /// 開始時刻　コンボボックスの開始時刻（Value）が変更されたときの処理。
        /// 
        /// 以下を実施する。
        ///  ・開始時刻のバリデート
        ///  ・サンプルループ平衡化の表示更新
        /// 
        /// </summary>
        private void _ultraComboStartTime_ValueChanged(object sender, EventArgs e)
        {
            // Dirtyを発火させる
            this.FireDirtyEvent();

            // 開始時刻 / 開始時刻（Value）
            this._ultraNumericStartTime.Enabled = (bool)this._ultraComboStartTime.Value;
            // The start time editor is enabled only for a specified start, and is then
            // revalidated, since a disabled editor always passes.
            this.ValidateNumeric(this._ultraNumericStartTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME);

            // The equilibration layout exists only for internal+external, so the other types skip
            // the visibility, caption and position update.
            if (this._currentRinseType == CommonData.EnumRinseType.InternalExternal)
            {
                // サンプルループ平衡化の開始時刻エディタの表示・非表示を変更。
                this._ultraNumericEquilibrationStartTime.Visible = (bool)this._ultraComboStartTime.Value;
                this._ultraLabelEquilibrationStartTime.Visible = (bool)this._ultraComboStartTime.Value;
                this._ultraLabelEquilibrationStartTimeUnit.Visible = (bool)this._ultraComboStartTime.Value;
                this.UpdateEquilibrationHoldTimeCaption();

                // サンプルループ平衡化 開始時刻をバリデート
                this.ValidateNumeric(this._ultraNumericEquilibrationStartTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME);

                // 画面上のエディタの位置を変更する
                this.UpdatePosition();
            }
        }

        /// <summary>
        /// 保持時間　キャプションを更新します。
        /// </summary>
        private void UpdateEquilibrationHoldTimeCaption()
        {
            // The caption depends on the start mode: specified start or after analysis.
            this._ultraLabelEquilibrationHoldTime.Text = ((bool)(this._ultraComboStartTime.Value) ? Properties.Resources.RinseSettings_EquilibrationHoldTimeCaption_SpecifyStartAnalysis : Properties.Resources.RinseSettings_EquilibrationHoldTimeCaption_AfterAnalysis);
        }

        /// <summary>
        /// 洗浄順序　いずれかのコンボボックス（Value）が変更されたときの処理。
        /// 
        /// 洗浄の順序のコンボボックスのValueが変更になった後、R0~R2のチェックの有効状態と所要時間を更新する。
        /// </summary>
        private void RinseSequence_ValueChanged(object sender, EventArgs e)
        {
            // Dirtyを発火させる
            this.FireDirtyEvent();

            // Any combo without a selected item ends the handler, so the unboxing casts below
            // never see an empty combo.
            if (_ultraComboRinseSequene1.SelectedItem == null ||
                _ultraComboRinseSequene2.SelectedItem == null ||
                _ultraComboRinseSequene3.SelectedItem == null ||
                _ultraComboRinseSequene4.SelectedItem == null)
            {
                return;
            }

            EnumRinseSequence rinseSequence1 = (EnumRinseSequence)this._ultraComboRinseSequene1.Value;
            EnumRinseSequence rinseSequence2 = (EnumRinseSequence)this._ultraComboRinseSequene2.Value;
            EnumRinseSequence rinseSequence3 = (EnumRinseSequence)this._ultraComboRinseSequene3.Value;
            EnumRinseSequence rinseSequence4 = (EnumRinseSequence)this._ultraComboRinseSequene4.Value;
            // All four slots are passed in together, so a port counts as used if it appears in any
            // slot.
            this.CheckRinseSequencePort(new EnumRinseSequence[] { rinseSequence1
                                                                , rinseSequence2
                                                                , rinseSequence3
                                                                , rinseSequence4 });

            // 所要時間の表示を更新
            this.UpdateExpectedTime();
        }

        /// <summary>
        /// サンプルループ平衡化 トグルスイッチの Checkedが変更されたときの処理。
        /// 
        /// チェックに応じて開始時刻・保持時間のエディタを有効化／無効化し、バリデートする。
        /// </summary>
        private void _ultraCheckSampleLoopEquilibration_CheckedChanged(object sender, EventArgs e)
        {
            // Dirtyを発火させる
            this.FireDirtyEvent();

            // チェックに応じて有効化/無効化
            this._ultraNumericEquilibrationStartTime.Enabled = this._ultraCheckSampleLoopEquilibration.Checked;
            this._ultraNumericEquilibrationHoldTime.Enabled = this._ultraCheckSampleLoopEquilibration.Checked;

            // サンプルループ平衡化 開始時刻をバリデート
            this.ValidateNumeric(this._ultraNumericEquilibrationStartTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME);

            // 保持時間
            this.ValidateNumeric(this._ultraNumericEquilibrationHoldTime, MethodData.MIN_RINSING_START_TIME, MethodData.MAX_RINSING_START_TIME);
        }

        /// <summary>
        /// R0～R2のチェックが外れた場合とチェックが付いた場合の処理 (所要時間の更新)。
        /// </summary>
        private void CheckInjectionPortRinsing_CheckedChanged(object sender, EventArgs e)
        {
            // Dirtyを発火させる
            this.FireDirtyEvent();

            // 所要時間の表示を更新
            this.UpdateExpectedTime();
        }

        /// <summary>
        /// 読み取り専用モードでCheckedを変更しないようにする
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ValidateCheckStateEventArgs</param>
        private void CheckEditor_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            // In read-only mode the new state is replaced by the current one, so clicks never
            // change these checkboxes.
            if (sender is UltraCheckEditor && this._isReadOnly)
            {
                e.NewCheckState = ((UltraCheckEditor)sender).CheckState;
            }
        }

        /// <summary>
        /// EnabledChangedイベント　ハンドラ。
        /// </summary>
        private void AdvancedRinseSettingsUI_EnabledChanged(object sender, EventArgs e)
        {

            // ValidateNumeric clears errors while the control is disabled, so enabling it again
            // must rerun validation to bring back real error marks.
            this.ValidateData();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds the ErrorProvider, then runs the base
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRinseSettings;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedRinseSettingsUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelInternalRinseVolumeUnit;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelInternalRinseSettings;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            this._ultraPanelRinseSettings = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelPurgeVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericPurgeVolume = new CalvetixNumericEditor();
            this._ultraLabelPurgeVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinseVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericRinseVolume = new CalvetixNumericEditor();
            this._ultraLabelRinseVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsingSpeedUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericRinsingSpeed = new CalvetixNumericEditor();
            this._ultraLabelRinsingSpeed = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelInternalRinseSettings = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboStartTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraPanelRinseSequence = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboRinseSequene4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboRinseSequene3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboRinseSequene2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboRinseSequene1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelRinseSequence = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelArrow1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckR2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraLabelArrow2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelArrow3 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckR1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckR0 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraLabelInjectionPortRinsing = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelInternalRinseVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericInternalRinseVolume = new CalvetixNumericEditor();
            this._ultraTextExpectedEndTime = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelExpectedEndTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelExpectedEndTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStartTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericStartTime = new CalvetixNumericEditor();
            this._ultraLabelRinseStartTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelSampleLoopEquilibration = new Infragistics.Win.Misc.UltraPanel();
            this._ultraCheckSampleLoopEquilibration = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraLabelEquilibrationHoldTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericEquilibrationHoldTime = new CalvetixNumericEditor();
            this._ultraLabelEquilibrationHoldTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelEquilibrationStartTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelEquilibrationStartTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericEquilibrationStartTime = new CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelRinseSettings = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelInternalRinseVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelInternalRinseSettings = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelRinseSettings.ClientArea.SuspendLayout();
            this._ultraPanelRinseSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgeVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRinseVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRinsingSpeed)).BeginInit();
            this._ultraPanelInternalRinseSettings.ClientArea.SuspendLayout();
            this._ultraPanelInternalRinseSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboStartTime)).BeginInit();
            this._ultraPanelRinseSequence.ClientArea.SuspendLayout();
            this._ultraPanelRinseSequence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseSequene4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseSequene3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseSequene2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseSequene1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckR2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckR1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckR0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericInternalRinseVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextExpectedEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStartTime)).BeginInit();
            this._ultraPanelSampleLoopEquilibration.ClientArea.SuspendLayout();
            this._ultraPanelSampleLoopEquilibration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSampleLoopEquilibration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEquilibrationHoldTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEquilibrationStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelRinseSettings
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelRinseSettings.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelRinseSettings, "_ultraLabelRinseSettings");
            _ultraLabelRinseSettings.Name = "_ultraLabelRinseSettings";
            // 
            // _ultraLabelInternalRinseVolumeUnit
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelInternalRinseVolumeUnit.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelInternalRinseVolumeUnit, "_ultraLabelInternalRinseVolumeUnit");
            _ultraLabelInternalRinseVolumeUnit.Name = "_ultraLabelInternalRinseVolumeUnit";
            // 
            // _ultraLabelInternalRinseSettings
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelInternalRinseSettings.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelInternalRinseSettings, "_ultraLabelInternalRinseSettings");
            _ultraLabelInternalRinseSettings.Name = "_ultraLabelInternalRinseSettings";
            // 
            // _ultraPanelRinseSettings
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelRinseSettings.Appearance = appearance4;
            this._ultraPanelRinseSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelRinseSettings.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            // 
            // _ultraPanelRinseSettings.ClientArea
            // 
            this._ultraPanelRinseSettings.ClientArea.Controls.Add(this._ultraLabelPurgeVolumeUnit);
            this._ultraPanelRinseSettings.ClientArea.Controls.Add(this._ultraNumericPurgeVolume);
            this._ultraPanelRinseSettings.ClientArea.Controls.Add(this._ultraLabelPurgeVolume);
            this._ultraPanelRinseSettings.ClientArea.Controls.Add(this._ultraLabelRinseVolumeUnit);
            this._ultraPanelRinseSettings.ClientArea.Controls.Add(this._ultraNumericRinseVolume);
            this._ultraPanelRinseSettings.ClientArea.Controls.Add(this._ultraLabelRinseVolume);
            this._ultraPanelRinseSettings.ClientArea.Controls.Add(this._ultraLabelRinsingSpeedUnit);
            this._ultraPanelRinseSettings.ClientArea.Controls.Add(this._ultraNumericRinsingSpeed);
            this._ultraPanelRinseSettings.ClientArea.Controls.Add(this._ultraLabelRinsingSpeed);
            this._ultraPanelRinseSettings.ClientArea.Controls.Add(_ultraLabelRinseSettings);
            this._ultraPanelRinseSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelRinseSettings, "_ultraPanelRinseSettings");
            this._ultraPanelRinseSettings.Name = "_ultraPanelRinseSettings";
            // 
            // _ultraLabelPurgeVolumeUnit
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelPurgeVolumeUnit.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelPurgeVolumeUnit, "_ultraLabelPurgeVolumeUnit");
            this._ultraLabelPurgeVolumeUnit.Name = "_ultraLabelPurgeVolumeUnit";
            // 
            // _ultraNumericPurgeVolume
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericPurgeVolume.Appearance = appearance6;
            this._ultraNumericPurgeVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericPurgeVolume, "_ultraNumericPurgeVolume");
            this._ultraNumericPurgeVolume.MaskInput = "nnnn";
            this._ultraNumericPurgeVolume.MaxLength = 15;
            this._ultraNumericPurgeVolume.MaxValue = null;
            this._ultraNumericPurgeVolume.MinValue = null;
            this._ultraNumericPurgeVolume.Name = "_ultraNumericPurgeVolume";
            this._ultraNumericPurgeVolume.PromptChar = ' ';
            this._ultraNumericPurgeVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericPurgeVolume.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericPurgeVolume.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraLabelPurgeVolume
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelPurgeVolume.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelPurgeVolume, "_ultraLabelPurgeVolume");
            this._ultraLabelPurgeVolume.Name = "_ultraLabelPurgeVolume";
            // 
            // _ultraLabelRinseVolumeUnit
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelRinseVolumeUnit.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelRinseVolumeUnit, "_ultraLabelRinseVolumeUnit");
            this._ultraLabelRinseVolumeUnit.Name = "_ultraLabelRinseVolumeUnit";
            // 
            // _ultraNumericRinseVolume
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraNumericRinseVolume.Appearance = appearance9;
            this._ultraNumericRinseVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericRinseVolume, "_ultraNumericRinseVolume");
            this._ultraNumericRinseVolume.MaskInput = "nnnn";
            this._ultraNumericRinseVolume.MaxLength = 15;
            this._ultraNumericRinseVolume.MaxValue = null;
            this._ultraNumericRinseVolume.MinValue = null;
            this._ultraNumericRinseVolume.Name = "_ultraNumericRinseVolume";
            this._ultraNumericRinseVolume.PromptChar = ' ';
            this._ultraNumericRinseVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericRinseVolume.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericRinseVolume.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraLabelRinseVolume
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelRinseVolume.Appearance = appearance10;
            resources.ApplyResources(this._ultraLabelRinseVolume, "_ultraLabelRinseVolume");
            this._ultraLabelRinseVolume.Name = "_ultraLabelRinseVolume";
            // 
            // _ultraLabelRinsingSpeedUnit
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraLabelRinsingSpeedUnit.Appearance = appearance11;
            resources.ApplyResources(this._ultraLabelRinsingSpeedUnit, "_ultraLabelRinsingSpeedUnit");
            this._ultraLabelRinsingSpeedUnit.Name = "_ultraLabelRinsingSpeedUnit";
            // 
            // _ultraNumericRinsingSpeed
            // 
            resources.ApplyResources(appearance12, "appearance12");
            this._ultraNumericRinsingSpeed.Appearance = appearance12;
            this._ultraNumericRinsingSpeed.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericRinsingSpeed, "_ultraNumericRinsingSpeed");
            this._ultraNumericRinsingSpeed.MaskInput = "nn";
            this._ultraNumericRinsingSpeed.MaxLength = 15;
            this._ultraNumericRinsingSpeed.MaxValue = null;
            this._ultraNumericRinsingSpeed.MinValue = null;
            this._ultraNumericRinsingSpeed.Name = "_ultraNumericRinsingSpeed";
            this._ultraNumericRinsingSpeed.PromptChar = ' ';
            this._ultraNumericRinsingSpeed.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericRinsingSpeed.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericRinsingSpeed.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraLabelRinsingSpeed
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelRinsingSpeed.Appearance = appearance13;
            resources.ApplyResources(this._ultraLabelRinsingSpeed, "_ultraLabelRinsingSpeed");
            this._ultraLabelRinsingSpeed.Name = "_ultraLabelRinsingSpeed";
            // 
            // _ultraPanelInternalRinseSettings
            // 
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            resources.ApplyResources(appearance14, "appearance14");
            this._ultraPanelInternalRinseSettings.Appearance = appearance14;
            this._ultraPanelInternalRinseSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelInternalRinseSettings.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            // 
            // _ultraPanelInternalRinseSettings.ClientArea
            // 
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add(this._ultraComboStartTime);
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add(this._ultraPanelRinseSequence);
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add(this._ultraTextExpectedEndTime);
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add(this._ultraLabelExpectedEndTime);
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add(this._ultraLabelExpectedEndTimeUnit);
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add(this._ultraLabelStartTimeUnit);
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add(this._ultraNumericStartTime);
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add(this._ultraLabelRinseStartTime);
            this._ultraPanelInternalRinseSettings.ClientArea.Controls.Add(_ultraLabelInternalRinseSettings);
            this._ultraPanelInternalRinseSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelInternalRinseSettings, "_ultraPanelInternalRinseSettings");
            this._ultraPanelInternalRinseSettings.Name = "_ultraPanelInternalRinseSettings";
            // 
            // _ultraComboStartTime
            // 
            this._ultraComboStartTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboStartTime, "_ultraComboStartTime");
            this._ultraComboStartTime.Name = "_ultraComboStartTime";
            this._ultraComboStartTime.ValueChanged += new System.EventHandler(this._ultraComboStartTime_ValueChanged);
            // 
            // _ultraPanelRinseSequence.ClientArea
            // 
            this._ultraPanelRinseSequence.ClientArea.Controls.Add(this._ultraComboRinseSequene4);
            this._ultraPanelRinseSequence.ClientArea.Controls.Add(this._ultraComboRinseSequene3);
            this._ultraPanelRinseSequence.ClientArea.Controls.Add(this._ultraComboRinseSequene2);
            this._ultraPanelRinseSequence.ClientArea.Controls.Add(this._ultraComboRinseSequene1);
            this._ultraPanelRinseSequence.ClientArea.Controls.Add(this._ultraLabelRinseSequence);
            this._ultraPanelRinseSequence.ClientArea.Controls.Add(this._ultraLabelArrow1);
            this._ultraPanelRinseSequence.ClientArea.Controls.Add(this._ultraCheckR2);
            this._ultraPanelRinseSequence.ClientArea.Controls.Add(this._ultraLabelArrow2);
            this._ultraPanelRinseSequence.ClientArea.Controls.Add(this._ultraLabelArrow3);
            this._ultraPanelRinseSequence.ClientArea.Controls.Add(this._ultraCheckR1);
            this._ultraPanelRinseSequence.ClientArea.Controls.Add(this._ultraCheckR0);
            this._ultraPanelRinseSequence.ClientArea.Controls.Add(this._ultraLabelInjectionPortRinsing);
            this._ultraPanelRinseSequence.ClientArea.Controls.Add(_ultraLabelInternalRinseVolumeUnit);
            this._ultraPanelRinseSequence.ClientArea.Controls.Add(this._ultraLabelInternalRinseVolume);
            this._ultraPanelRinseSequence.ClientArea.Controls.Add(this._ultraNumericInternalRinseVolume);
            resources.ApplyResources(this._ultraPanelRinseSequence, "_ultraPanelRinseSequence");
            this._ultraPanelRinseSequence.Name = "_ultraPanelRinseSequence";
            // 
            // _ultraComboRinseSequene4
            // 
            this._ultraComboRinseSequene4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRinseSequene4, "_ultraComboRinseSequene4");
            this._ultraComboRinseSequene4.Name = "_ultraComboRinseSequene4";
            this._ultraComboRinseSequene4.ValueChanged += new System.EventHandler(this.RinseSequence_ValueChanged);
            // 
            // _ultraComboRinseSequene3
            // 
            this._ultraComboRinseSequene3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRinseSequene3, "_ultraComboRinseSequene3");
            this._ultraComboRinseSequene3.Name = "_ultraComboRinseSequene3";
            this._ultraComboRinseSequene3.ValueChanged += new System.EventHandler(this.RinseSequence_ValueChanged);
            // 
            // _ultraComboRinseSequene2
            // 
            this._ultraComboRinseSequene2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRinseSequene2, "_ultraComboRinseSequene2");
            this._ultraComboRinseSequene2.Name = "_ultraComboRinseSequene2";
            this._ultraComboRinseSequene2.ValueChanged += new System.EventHandler(this.RinseSequence_ValueChanged);
            // 
            // _ultraComboRinseSequene1
            // 
            this._ultraComboRinseSequene1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRinseSequene1, "_ultraComboRinseSequene1");
            this._ultraComboRinseSequene1.Name = "_ultraComboRinseSequene1";
            this._ultraComboRinseSequene1.ValueChanged += new System.EventHandler(this.RinseSequence_ValueChanged);
            // 
            // _ultraLabelRinseSequence
            // 
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelRinseSequence.Appearance = appearance15;
            resources.ApplyResources(this._ultraLabelRinseSequence, "_ultraLabelRinseSequence");
            this._ultraLabelRinseSequence.Name = "_ultraLabelRinseSequence";
            // 
            // _ultraLabelArrow1
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance16, "appearance16");
            this._ultraLabelArrow1.Appearance = appearance16;
            resources.ApplyResources(this._ultraLabelArrow1, "_ultraLabelArrow1");
            this._ultraLabelArrow1.Name = "_ultraLabelArrow1";
            // 
            // _ultraCheckR2
            // 
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance17, "appearance17");
            this._ultraCheckR2.Appearance = appearance17;
            resources.ApplyResources(this._ultraCheckR2, "_ultraCheckR2");
            this._ultraCheckR2.Name = "_ultraCheckR2";
            this._ultraCheckR2.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.CheckEditor_ValidateCheckState);
            this._ultraCheckR2.CheckedChanged += new System.EventHandler(this.CheckInjectionPortRinsing_CheckedChanged);
            // 
            // _ultraLabelArrow2
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance18, "appearance18");
            this._ultraLabelArrow2.Appearance = appearance18;
            resources.ApplyResources(this._ultraLabelArrow2, "_ultraLabelArrow2");
            this._ultraLabelArrow2.Name = "_ultraLabelArrow2";
            // 
            // _ultraLabelArrow3
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance19, "appearance19");
            this._ultraLabelArrow3.Appearance = appearance19;
            resources.ApplyResources(this._ultraLabelArrow3, "_ultraLabelArrow3");
            this._ultraLabelArrow3.Name = "_ultraLabelArrow3";
            // 
            // _ultraCheckR1
            // 
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance20, "appearance20");
            this._ultraCheckR1.Appearance = appearance20;
            resources.ApplyResources(this._ultraCheckR1, "_ultraCheckR1");
            this._ultraCheckR1.Name = "_ultraCheckR1";
            this._ultraCheckR1.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.CheckEditor_ValidateCheckState);
            this._ultraCheckR1.CheckedChanged += new System.EventHandler(this.CheckInjectionPortRinsing_CheckedChanged);
            // 
            // _ultraCheckR0
            // 
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance21, "appearance21");
            this._ultraCheckR0.Appearance = appearance21;
            resources.ApplyResources(this._ultraCheckR0, "_ultraCheckR0");
            this._ultraCheckR0.Name = "_ultraCheckR0";
            this._ultraCheckR0.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.CheckEditor_ValidateCheckState);
            this._ultraCheckR0.CheckedChanged += new System.EventHandler(this.CheckInjectionPortRinsing_CheckedChanged);
            // 
            // _ultraLabelInjectionPortRinsing
            // 
            appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance22, "appearance22");
            this._ultraLabelInjectionPortRinsing.Appearance = appearance22;
            resources.ApplyResources(this._ultraLabelInjectionPortRinsing, "_ultraLabelInjectionPortRinsing");
            this._ultraLabelInjectionPortRinsing.Name = "_ultraLabelInjectionPortRinsing";
            // 
            // _ultraLabelInternalRinseVolume
            // 
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance23, "appearance23");
            this._ultraLabelInternalRinseVolume.Appearance = appearance23;
            resources.ApplyResources(this._ultraLabelInternalRinseVolume, "_ultraLabelInternalRinseVolume");
            this._ultraLabelInternalRinseVolume.Name = "_ultraLabelInternalRinseVolume";
            // 
            // _ultraNumericInternalRinseVolume
            // 
            resources.ApplyResources(appearance24, "appearance24");
            this._ultraNumericInternalRinseVolume.Appearance = appearance24;
            this._ultraNumericInternalRinseVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericInternalRinseVolume, "_ultraNumericInternalRinseVolume");
            this._ultraNumericInternalRinseVolume.MaskInput = "nnnn";
            this._ultraNumericInternalRinseVolume.MaxLength = 15;
            this._ultraNumericInternalRinseVolume.MaxValue = null;
            this._ultraNumericInternalRinseVolume.MinValue = null;
            this._ultraNumericInternalRinseVolume.Name = "_ultraNumericInternalRinseVolume";
            this._ultraNumericInternalRinseVolume.PromptChar = ' ';
            this._ultraNumericInternalRinseVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericInternalRinseVolume.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericInternalRinseVolume.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraTextExpectedEndTime
            // 
            resources.ApplyResources(this._ultraTextExpectedEndTime, "_ultraTextExpectedEndTime");
            this._ultraTextExpectedEndTime.Name = "_ultraTextExpectedEndTime";
            this._ultraTextExpectedEndTime.ReadOnly = true;
            // 
            // _ultraLabelExpectedEndTime
            // 
            appearance25.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance25, "appearance25");
            this._ultraLabelExpectedEndTime.Appearance = appearance25;
            resources.ApplyResources(this._ultraLabelExpectedEndTime, "_ultraLabelExpectedEndTime");
            this._ultraLabelExpectedEndTime.Name = "_ultraLabelExpectedEndTime";
            // 
            // _ultraLabelExpectedEndTimeUnit
            // 
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance26, "appearance26");
            this._ultraLabelExpectedEndTimeUnit.Appearance = appearance26;
            resources.ApplyResources(this._ultraLabelExpectedEndTimeUnit, "_ultraLabelExpectedEndTimeUnit");
            this._ultraLabelExpectedEndTimeUnit.Name = "_ultraLabelExpectedEndTimeUnit";
            // 
            // _ultraLabelStartTimeUnit
            // 
            appearance27.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelStartTimeUnit.Appearance = appearance27;
            resources.ApplyResources(this._ultraLabelStartTimeUnit, "_ultraLabelStartTimeUnit");
            this._ultraLabelStartTimeUnit.Name = "_ultraLabelStartTimeUnit";
            // 
            // _ultraNumericStartTime
            // 
            resources.ApplyResources(appearance28, "appearance28");
            this._ultraNumericStartTime.Appearance = appearance28;
            this._ultraNumericStartTime.IsRoundDigit = true;
            this._ultraNumericStartTime.IsShowStepInError = false;
            resources.ApplyResources(this._ultraNumericStartTime, "_ultraNumericStartTime");
            this._ultraNumericStartTime.MaskInput = "nnn.nn";
            this._ultraNumericStartTime.MaxLength = 15;
            this._ultraNumericStartTime.MaxValue = null;
            this._ultraNumericStartTime.MinValue = null;
            this._ultraNumericStartTime.Name = "_ultraNumericStartTime";
            this._ultraNumericStartTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericStartTime.PromptChar = ' ';
            this._ultraNumericStartTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericStartTime.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericStartTime.Enter += new System.EventHandler(this.Numeric_Enter);
            this._ultraNumericStartTime.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraLabelRinseStartTime
            // 
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelRinseStartTime.Appearance = appearance29;
            resources.ApplyResources(this._ultraLabelRinseStartTime, "_ultraLabelRinseStartTime");
            this._ultraLabelRinseStartTime.Name = "_ultraLabelRinseStartTime";
            // 
            // _ultraPanelSampleLoopEquilibration
            // 
            appearance30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelSampleLoopEquilibration.Appearance = appearance30;
            this._ultraPanelSampleLoopEquilibration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelSampleLoopEquilibration.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            // 
            // _ultraPanelSampleLoopEquilibration.ClientArea
            // 
            this._ultraPanelSampleLoopEquilibration.ClientArea.Controls.Add(this._ultraCheckSampleLoopEquilibration);
            this._ultraPanelSampleLoopEquilibration.ClientArea.Controls.Add(this._ultraLabelEquilibrationHoldTimeUnit);
            this._ultraPanelSampleLoopEquilibration.ClientArea.Controls.Add(this._ultraNumericEquilibrationHoldTime);
            this._ultraPanelSampleLoopEquilibration.ClientArea.Controls.Add(this._ultraLabelEquilibrationHoldTime);
            this._ultraPanelSampleLoopEquilibration.ClientArea.Controls.Add(this._ultraLabelEquilibrationStartTimeUnit);
            this._ultraPanelSampleLoopEquilibration.ClientArea.Controls.Add(this._ultraLabelEquilibrationStartTime);
            this._ultraPanelSampleLoopEquilibration.ClientArea.Controls.Add(this._ultraNumericEquilibrationStartTime);
            this._ultraPanelSampleLoopEquilibration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelSampleLoopEquilibration, "_ultraPanelSampleLoopEquilibration");
            this._ultraPanelSampleLoopEquilibration.Name = "_ultraPanelSampleLoopEquilibration";
            // 
            // _ultraCheckSampleLoopEquilibration
            // 
            appearance31.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckSampleLoopEquilibration.Appearance = appearance31;
            this._ultraCheckSampleLoopEquilibration.Checked = true;
            this._ultraCheckSampleLoopEquilibration.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckSampleLoopEquilibration, "_ultraCheckSampleLoopEquilibration");
            this._ultraCheckSampleLoopEquilibration.Name = "_ultraCheckSampleLoopEquilibration";
            this._ultraCheckSampleLoopEquilibration.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.CheckEditor_ValidateCheckState);
            this._ultraCheckSampleLoopEquilibration.CheckedChanged += new System.EventHandler(this._ultraCheckSampleLoopEquilibration_CheckedChanged);
            // 
            // _ultraLabelEquilibrationHoldTimeUnit
            // 
            appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelEquilibrationHoldTimeUnit.Appearance = appearance32;
            resources.ApplyResources(this._ultraLabelEquilibrationHoldTimeUnit, "_ultraLabelEquilibrationHoldTimeUnit");
            this._ultraLabelEquilibrationHoldTimeUnit.Name = "_ultraLabelEquilibrationHoldTimeUnit";
            // 
            // _ultraNumericEquilibrationHoldTime
            // 
            resources.ApplyResources(appearance33, "appearance33");
            this._ultraNumericEquilibrationHoldTime.Appearance = appearance33;
            this._ultraNumericEquilibrationHoldTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEquilibrationHoldTime, "_ultraNumericEquilibrationHoldTime");
            this._ultraNumericEquilibrationHoldTime.MaskInput = "nnn.nn";
            this._ultraNumericEquilibrationHoldTime.MaxLength = 15;
            this._ultraNumericEquilibrationHoldTime.MaxValue = null;
            this._ultraNumericEquilibrationHoldTime.MinValue = null;
            this._ultraNumericEquilibrationHoldTime.Name = "_ultraNumericEquilibrationHoldTime";
            this._ultraNumericEquilibrationHoldTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEquilibrationHoldTime.PromptChar = ' ';
            this._ultraNumericEquilibrationHoldTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEquilibrationHoldTime.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericEquilibrationHoldTime.Enter += new System.EventHandler(this.Numeric_Enter);
            this._ultraNumericEquilibrationHoldTime.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraLabelEquilibrationHoldTime
            // 
            appearance34.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance34, "appearance34");
            this._ultraLabelEquilibrationHoldTime.Appearance = appearance34;
            resources.ApplyResources(this._ultraLabelEquilibrationHoldTime, "_ultraLabelEquilibrationHoldTime");
            this._ultraLabelEquilibrationHoldTime.Name = "_ultraLabelEquilibrationHoldTime";
            // 
            // _ultraLabelEquilibrationStartTimeUnit
            // 
            appearance35.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelEquilibrationStartTimeUnit.Appearance = appearance35;
            resources.ApplyResources(this._ultraLabelEquilibrationStartTimeUnit, "_ultraLabelEquilibrationStartTimeUnit");
            this._ultraLabelEquilibrationStartTimeUnit.Name = "_ultraLabelEquilibrationStartTimeUnit";
            // 
            // _ultraLabelEquilibrationStartTime
            // 
            appearance36.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance36, "appearance36");
            this._ultraLabelEquilibrationStartTime.Appearance = appearance36;
            resources.ApplyResources(this._ultraLabelEquilibrationStartTime, "_ultraLabelEquilibrationStartTime");
            this._ultraLabelEquilibrationStartTime.Name = "_ultraLabelEquilibrationStartTime";
            // 
            // _ultraNumericEquilibrationStartTime
            // 
            resources.ApplyResources(appearance37, "appearance37");
            this._ultraNumericEquilibrationStartTime.Appearance = appearance37;
            this._ultraNumericEquilibrationStartTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEquilibrationStartTime, "_ultraNumericEquilibrationStartTime");
            this._ultraNumericEquilibrationStartTime.MaskInput = "nnn.nn";
            this._ultraNumericEquilibrationStartTime.MaxLength = 15;
            this._ultraNumericEquilibrationStartTime.MaxValue = null;
            this._ultraNumericEquilibrationStartTime.MinValue = null;
            this._ultraNumericEquilibrationStartTime.Name = "_ultraNumericEquilibrationStartTime";
            this._ultraNumericEquilibrationStartTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEquilibrationStartTime.PromptChar = ' ';
            this._ultraNumericEquilibrationStartTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEquilibrationStartTime.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericEquilibrationStartTime.Enter += new System.EventHandler(this.Numeric_Enter);
            this._ultraNumericEquilibrationStartTime.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // AdvancedRinseSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraPanelSampleLoopEquilibration);
            this.Controls.Add(this._ultraPanelInternalRinseSettings);
            this.Controls.Add(this._ultraPanelRinseSettings);
            this.Name = "AdvancedRinseSettingsUI";
            this.EnabledChanged += new System.EventHandler(this.AdvancedRinseSettingsUI_EnabledChanged);
            this._ultraPanelRinseSettings.ClientArea.ResumeLayout(false);
            this._ultraPanelRinseSettings.ClientArea.PerformLayout();
            this._ultraPanelRinseSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgeVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRinseVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRinsingSpeed)).EndInit();
            this._ultraPanelInternalRinseSettings.ClientArea.ResumeLayout(false);
            this._ultraPanelInternalRinseSettings.ClientArea.PerformLayout();
            this._ultraPanelInternalRinseSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboStartTime)).EndInit();
            this._ultraPanelRinseSequence.ClientArea.ResumeLayout(false);
            this._ultraPanelRinseSequence.ClientArea.PerformLayout();
            this._ultraPanelRinseSequence.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseSequene4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseSequene3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseSequene2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseSequene1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckR2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckR1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckR0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericInternalRinseVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextExpectedEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStartTime)).EndInit();
            this._ultraPanelSampleLoopEquilibration.ClientArea.ResumeLayout(false);
            this._ultraPanelSampleLoopEquilibration.ClientArea.PerformLayout();
            this._ultraPanelSampleLoopEquilibration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSampleLoopEquilibration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEquilibrationHoldTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEquilibrationStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Top panel holding the rinsing speed, total rinse volume and purge volume rows.
        /// UpdatePosition resizes it.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanelRinseSettings;
        private CalvetixNumericEditor _ultraNumericRinsingSpeed;
        private CalvetixNumericEditor _ultraNumericPurgeVolume;
        private CalvetixNumericEditor _ultraNumericRinseVolume;
        /// <summary>
        /// Middle panel holding the start time, rinse sequence and expected end time. It is hidden
        /// unless the type is internal+external.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanelInternalRinseSettings;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelStartTimeUnit;
        private CalvetixNumericEditor _ultraNumericStartTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseStartTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseSequence;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelArrow3;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelArrow2;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelArrow1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInternalRinseVolume;
        private CalvetixNumericEditor _ultraNumericInternalRinseVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInjectionPortRinsing;
        /// <summary>
        /// The R0–R2 injection port rinse checkboxes. CheckRinseSequencePort enables them and
        /// CheckEditor_ValidateCheckState freezes them in read-only mode.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckR0;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckR2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckR1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelExpectedEndTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelExpectedEndTimeUnit;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextExpectedEndTime;
        /// <summary>
        /// Inner panel with the four sequence combos, the port checkboxes and the internal rinse
        /// volume. Loop injection moves it to the start-time row.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanelRinseSequence;
        /// <summary>
        /// Shows errors for controls that are not numeric editors; numeric editors use their own
        /// ErrorText.
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProvider;
        /// <summary>
        /// Boolean combo: true means a specified start time and false means after analysis.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboStartTime;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRinseSequene1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRinseSequene4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRinseSequene3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRinseSequene2;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsingSpeed;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsingSpeedUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseVolumeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseVolume;
        /// <summary>
        /// Bottom panel with the equilibration toggle, start time and hold time. It is shown only
        /// for direct injection with internal+external rinsing.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanelSampleLoopEquilibration;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckSampleLoopEquilibration;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelEquilibrationHoldTimeUnit;
        private CalvetixNumericEditor _ultraNumericEquilibrationHoldTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelEquilibrationHoldTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelEquilibrationStartTimeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelEquilibrationStartTime;
        private CalvetixNumericEditor _ultraNumericEquilibrationStartTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPurgeVolumeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPurgeVolume;

        #endregion
    }
}
