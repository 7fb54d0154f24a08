/*
 * A user control edits an autosampler method's injection settings: the control-vial needle stroke,
 * air-gap use and volume, and, for loop injection, the loop injection type plus a nested record of
 * air gap, excess volume and loop fill factor. UpdateUI loads a MethodData.InjectionSettingsData
 * into the editors and into the shared NeedleLoopVolumeData, and GetData builds a new one back
 * from them. Model and then InjectionType should be set before either call, since they decide
 * which rows are shown, read and validated. Loop values are edited in a NeedleLoopPopUpUI opened
 * from the editor buttons; when it closes, its values are copied into the shared record, the
 * summary text and total aspiration volume are refreshed, and validation runs again. Every check
 * reports through SetErrorProvider, which marks the control and raises AddErrorEvent, while edits
 * set IsDirty and raise DirtyEvent; a PretreatUI, when set, is told about loop-type and air-gap
 * changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Autosampler.Properties;


namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// 注入設定を行なうユーザコントロール
    /// </summary>
    public partial class InjectionSettingsUI : UserControl
    {
        /// <summary>
        /// ニードル不活性化LOOP容量データ
        /// </summary>
        public class NeedleLoopVolumeData
        {
            /// <summary>
            /// エアギャップ容量
            /// </summary>
            public double AirGapVolume { get; set; }

            /// <summary>
            /// ループ注入方式
            /// </summary>
            public int LoopInjectionType { get; set; }

            /// <summary>
            /// ループ充填率
            /// </summary>
            public double LoopFillFactor { get; set; }

            /// <summary>
            /// 過充填容量
            /// </summary>
            public double ExcessVolume { get; set; }

            /// <summary>
            /// 全吸引容量を計算する
            /// </summary>
            /// <param name="loopInjectionType">ループ注入方式</param>
            /// <param name="airGapVolume">エアギャップ容量</param>
            /// <param name="excessVolume">過充填容量</param>
            /// <param name="loopFillFactor">ループ充填率</param>
            /// <param name="loopVolume">LOOP容量</param>
            /// <returns>計算結果</returns>
            public static double CalcurateTotalAspirationVolume(int loopInjectionType, double airGapVolume, double excessVolume, double loopFillFactor, double loopVolume)
            {
                // Starts at 0.0, so any loop injection type other than FULL_LOOP (1) or
                // PARTIAL_LOOP (0) yields a total of zero.
                Double value = 0.0;

                if (loopInjectionType == FULL_LOOP)
                {
                    // Full loop: the loop volume scaled by the fill factor, plus the excess, plus
                    // the air gap counted AIR_GAP_COEF (2) times. E.g. loop 20, factor 3, excess
                    // 10, air gap 5 gives 20*3 + 10 + 5*2 = 80.
                    value = loopVolume * loopFillFactor + excessVolume + airGapVolume * AIR_GAP_COEF;
                }
                else if (loopInjectionType == PARTIAL_LOOP)
                {
                    // Partial loop ignores both loop volume and fill factor: excess 10 and air gap
                    // 5 give 10 + 5*2 = 20.
                    value = excessVolume + airGapVolume * AIR_GAP_COEF;
                }

                return value;
            }

            /// <summary>
            /// 全吸引容量を計算する
            /// </summary>
            /// <param name="loopVolume">LOOP容量</param>
            /// <returns>計算結果</returns>
            public double CalcurateTotalAspirationVolume(double loopVolume)
            {
                // Feeds the stored type and volumes to the static calculation; only the loop
                // volume comes from the caller, and every call in this control passes the
                // LoopVolume property.
                return NeedleLoopVolumeData.CalcurateTotalAspirationVolume(this.LoopInjectionType, this.AirGapVolume, this.ExcessVolume, this.LoopFillFactor, loopVolume);
            }

            /// <summary>
            /// テキストを取得する。
            /// </summary>
            /// <param name="loopInjectionType">ループ注入方式</param>
            /// <param name="airGapVolume">エアギャップ容量</param>
            /// <param name="excessVolume">過充填容量</param>
            /// <param name="loopFillFactor">ループ充填率</param>
            public static string GetDataText(int loopInjectionType, double airGapVolume, double excessVolume, double loopFillFactor)
            {
                //"Currents Injection Settings
                //   Air Gap Volume:****.* uL, Loop Fill Factor: **** %, Excess Volume: **** uL"
                String value = string.Empty;

                // The format strings come from resources: the full-loop one takes air gap, fill
                // factor and excess in that order, and the partial-loop one takes only air gap and
                // excess. Any other type leaves the text empty.
                if (loopInjectionType == FULL_LOOP)
                {
                    value = string.Format(Properties.Resources.CurrentInjectionSettings_FullLoop, airGapVolume, loopFillFactor, excessVolume);
                }
                else if (loopInjectionType == PARTIAL_LOOP)
                {
                    value = string.Format(Properties.Resources.CurrentInjectionSettings_PartialLoop, airGapVolume, excessVolume);
                }

                return value;
            }

            /// <summary>
            /// テキストを取得する。
            /// </summary>
            public string GetDataText()
            {
                // This is the text shown in the read-only current-settings box after UpdateUI, a
                // loop-type change and a popup close.
                return NeedleLoopVolumeData.GetDataText(this.LoopInjectionType, this.AirGapVolume, this.ExcessVolume, this.LoopFillFactor);
            }

            /// <summary>
            /// エアギャップ容量チェック
            /// </summary>
            /// <param name="message">エラーメッセージ</param>
            /// <returns>チェック結果</returns>
            public bool ValidateAirGapVolume(out String message)
            {
                // Range check only: DOUBLE_STEP (0.1) goes into the error message, but the value
                // is never tested against it, so 1.23 passes if it lies inside the bounds.
                return ValidateNumeric(this.AirGapVolume, MethodData.MIN_AIR_GAP_VOLUME, MethodData.MAX_AIR_GAP_VOLUME, DOUBLE_STEP, out message);
            }

            /// <summary>
            /// ループ充填率チェック
            /// </summary>
            /// <param name="message">エラーメッセージ</param>
            /// <returns>チェック結果</returns>
            public bool ValidateLoopFillFactor(out String message)
            {
                // ValidateNeedleLoopVolumeData calls this only for full loop, the one case where
                // the total calculation uses the fill factor.
                return ValidateNumeric(this.LoopFillFactor, MethodData.MIN_LOOP_FILL_FACTOR, MethodData.MAX_LOOP_FILL_FACTOR, DOUBLE_STEP, out message);
            }

            /// <summary>
            /// 過充填容量チェック
            /// </summary>
            /// <param name="message">エラーメッセージ</param>
            /// <returns>チェック結果</returns>
            public bool ValidateExcessVolume(out String message)
            {
                // Excess volume is cast to int before the check, so any fraction is dropped toward
                // zero (12.9 is checked as 12), and the integer overload reports a step of 1.
                return ValidateNumeric((int)this.ExcessVolume, MethodData.MIN_EXCESS_VOLUME, MethodData.MAX_EXCESS_VOLUME, out message);
            }

            /// <summary>
            /// 全吸引容量チェック
            /// </summary>
            /// <param name="needleLoopVolume">ニードルループ容量</param>
            /// <param name="message">エラーメッセージ</param>
            /// <returns>チェック結果</returns>
            public bool ValidateTotalAspirationVolume(double needleLoopVolume, out String message)
            {
                message = String.Empty;

                return true;
            }

            /// <summary>
            /// 数値のチェック処理
            /// </summary>
            /// <param name="value">入力値</param>
            /// <param name="min">最小値</param>
            /// <param name="max">最大値</param>
            /// <param name="message">エラーメッセージ</param>
            /// <returns>チェック結果</returns>
            private bool ValidateNumeric(int value, int min, int max, out String message)
            {
                bool result = false;

                // Both bounds are inclusive. On failure the message is built from the range
                // resource with min, max and a fixed step of 1.
                if (min <= value && value <= max)
                {
                    message = String.Empty;
                    result = true;
                }
                else
                {
                    message = string.Format(Properties.Resources.ErrorMessage_InvalidRange, min, max, 1);
                    result = false;
                }

                return result;
            }

            /// <summary>
            /// 数値のチェック処理
            /// </summary>
            /// <param name="value">入力値</param>
            /// <param name="min">最小値</param>
            /// <param name="max">最大値</param>
            /// <param name="step">刻み</param>
            /// <param name="message">エラーメッセージ</param>
            /// <returns>チェック結果</returns>
            private bool ValidateNumeric(Double value, Double min, Double max, Double step, out String message)
            {
                bool result = false;

                // Inclusive bounds as in the integer overload; the step only appears in the
                // message text.
                if (min <= value && value <= max)
                {
                    message = String.Empty;
                    result = true;
                }
                else
                {
                    message = string.Format(Properties.Resources.ErrorMessage_InvalidRange, min, max, step);
                    result = false;
                }

                return result;
            }
        }

        /// <summary>
        /// 刻み値
        /// </summary>
        private static readonly Double DOUBLE_STEP = 0.1;
                
        /// <summary>
        /// Partial Loop
        /// </summary>
        private static readonly int PARTIAL_LOOP = 0;

        /// <summary>
        /// Full Loop
        /// </summary>
        private static readonly int FULL_LOOP = 1;

        /// <summary>
        /// エアーギャップ変更比率
        /// </summary>
        private static readonly int AIR_GAP_COEF = 2;

        /// <summary>
        /// エラー情報の追加時のインデックスの基準値
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 350;

        /// <summary>
        /// DirtyEventHandler
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// エラーメッセージの追加を要求するイベント
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        /// <summary>
        /// ニードル不活性化LOOP容量データ
        /// </summary>
        private NeedleLoopVolumeData _needleLoopVolumeData = new NeedleLoopVolumeData();

        /// <summary>
        /// 読み取り専用かどうか
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// Defaults to SIL30AC, so the control-vial row counts as shown and validated until Model
        /// is assigned something else.
        /// </summary>
        private EnumSamplerType _model = EnumSamplerType.SIL30AC;
        /// <summary>
        /// Autosamplerのタイプを設定、取得する
        /// </summary>
        public EnumSamplerType Model
        {
            get { return _model; }
            set
            {
                _model = value;

                // Only SIL30AC and SIL30ACMP change the layout; any other model leaves visibility
                // and positions as they are.
                switch (_model)
                {
                    // This case only makes the control-vial row visible; it does not move the
                    // air-gap row back if an earlier SIL30ACMP assignment moved it.
                    case EnumSamplerType.SIL30AC:
                        _ultraLabelControlVial.Visible = true;
                        _ultraNumericControlVial.Visible = true;
                        _ultraLabelControlVialUnit.Visible = true;
                        break;
                    case EnumSamplerType.SIL30ACMP:
                        _ultraLabelControlVial.Visible = false;
                        _ultraNumericControlVial.Visible = false;
                        _ultraLabelControlVialUnit.Visible = false;
                        // The air-gap row takes the hidden control-vial row's place. The check
                        // editor keeps its vertical offset from the air-gap unit label: with the
                        // unit label at Y=40, the check at Y=30 and the control-vial label at
                        // Y=10, the check moves to Y=10-(40-30)=0.
                        _ultraCheckAirGapVolume.Location = new System.Drawing.Point(_ultraLabelControlVial.Location.X, _ultraLabelControlVial.Location.Y - (_ultraLabelAirGapVolumeUnit.Location.Y - _ultraCheckAirGapVolume.Location.Y));
                        _ultraNumericAirGapVolume.Location = _ultraNumericControlVial.Location;
                        _ultraLabelAirGapVolumeUnit.Location = _ultraLabelControlVialUnit.Location;
                        break;
                }
            }
        }

        private bool _rackChanger = false;
        /// <summary>
        /// RackChanger付のAutosamplerかどうか設定、取得する
        /// </summary>
        public bool RackChanger
        {
            set
            {
                _rackChanger = value;
            }
            get{ return _rackChanger; }
        }

        /// <summary>
        /// Defaults to Direct, but the field initializer does not run the setter, so no layout
        /// change happens until the property is assigned.
        /// </summary>
        private ConfigData.EnumInjectionType _injectionType = ConfigData.EnumInjectionType.Direct;
        /// <summary>
        /// 注入方式を設定、取得する
        /// </summary>
        public ConfigData.EnumInjectionType InjectionType
        {
            get { return _injectionType; }
            set 
            {
                _injectionType = value;

                // The setter reads _model, so Model must be assigned first. SetReadOnlyMode
                // assigns this property to itself just to run this layout code again.
                if (_model == EnumSamplerType.SIL30AC || _model == EnumSamplerType.SIL30ACMP)
                {
                    switch (_injectionType)
                    {
                        case ConfigData.EnumInjectionType.Direct:
                            _ultraCheckAirGapVolume.Visible = true;
                            _ultraNumericAirGapVolume.Visible = true;
                            _ultraLabelAirGapVolumeUnit.Visible = true;

                            _ultraPanelLoopInjection.Visible = false;
                            break;
                        case ConfigData.EnumInjectionType.Loop:
                            // Loop injection always uses an air gap, so the box is forced on
                            // before it is hidden. If this changes its state, CheckedChanged marks
                            // the control dirty and informs RefPretreatUI.
                            _ultraCheckAirGapVolume.Checked = true;
                            _ultraCheckAirGapVolume.Visible = false;
                            _ultraNumericAirGapVolume.Visible = false;
                            _ultraLabelAirGapVolumeUnit.Visible = false;

                            _ultraPanelLoopInjection.Visible = true;
                            // The loop panel moves up to the air-gap editor's row and fills the
                            // space that the hidden row leaves.
                            _ultraPanelLoopInjection.Top = _ultraNumericAirGapVolume.Top;
                            break;
                    }
                }
                else if (_model == EnumSamplerType.SIL20A || _model == EnumSamplerType.SIL20AC)
                {
                    // SIL20A and SIL20AC hide the air-gap row and the loop panel whatever the
                    // injection type; any other model keeps the visibility it had.
                    _ultraCheckAirGapVolume.Visible = false;
                    _ultraNumericAirGapVolume.Visible = false;
                    _ultraLabelAirGapVolumeUnit.Visible = false;

                    _ultraPanelLoopInjection.Visible = false;
                }
            }
        }

        /// <summary>
        /// UIに値が変更されているかを設定、取得する。
        /// </summary>
        public bool IsDirty { set; get; }

        /// <summary>
        /// NeedleのLoop容量を設定、取得する。
        /// </summary>
        public int NeedleLoopVolume { set; get; }

        /// <summary>
        /// LoopVolume
        /// </summary>
        public int LoopVolume { set; get; }

         /// <summary>
        /// PretreatUIを設定、取得する。
        /// </summary>
        public PretreatUI RefPretreatUI { set; get; }

        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InjectionSettingsUI()
        {
            // Builds the controls and wires their events; the Model and InjectionType defaults do
            // not run their setters, so the layout stays as designed until they are assigned.
            InitializeComponent();
        }
        #endregion

        #region method

        /// <summary>
        /// UIの再描画を行う。
        /// </summary>
        /// <param name="data">InjectionSettingsデータ</param>
        public void UpdateUI(MethodData.InjectionSettingsData data)
        {
            // Closing first makes the popup's Closed handler copy its values into
            // _needleLoopVolumeData now, so the assignments below overwrite them rather than the
            // reverse.
            if (_ultraPopupControlContainer.IsDisplayed)
            {
                _ultraPopupControlContainer.Close();
            }

            _ultraNumericControlVial.Value = data.ControlVialNeedleStroke;

            if (InjectionType == ConfigData.EnumInjectionType.Direct)
            {
                // In Loop mode the box stays forced on by the InjectionType setter, so the stored
                // flag is applied only for Direct.
                _ultraCheckAirGapVolume.Checked = data.UseAirGapVolume;
            }

            _ultraNumericAirGapVolume.Value = data.AirGapVolume;
            // The option set index is the loop type itself: index 0 matches PARTIAL_LOOP and index
            // 1 matches FULL_LOOP.
            _ultraOptionSetLoopInjectionType.CheckedIndex = data.LoopInjectionType;

            // The record is filled directly, so the summary text and total below reflect the
            // loaded data even if no popup is ever opened.
            _needleLoopVolumeData.AirGapVolume = data.AirGapVolume;
            _needleLoopVolumeData.ExcessVolume = data.ExcessVolume;
            _needleLoopVolumeData.LoopFillFactor = data.LoopFillFactor;
            _needleLoopVolumeData.LoopInjectionType = data.LoopInjectionType;
            _ultraTextCurrentSettings.Text = _needleLoopVolumeData.GetDataText();//ウィンドウ上表示も更新
            // Uses LoopVolume, which therefore has to be set before UpdateUI for a full-loop total
            // to be right.
            _ultraNumericTotalAspirationVolume.Value = _needleLoopVolumeData.CalcurateTotalAspirationVolume(this.LoopVolume);

            //// データの入力チェック
            ValidateData();

            // Assigning editor values above can run Numeric_ValueChanged, which sets IsDirty and
            // raises DirtyEvent; resetting it last leaves a freshly loaded control clean.
            IsDirty = false;
        }

        /// <summary>
        /// データを取得する。
        /// </summary>
        /// <param name="data">InjectionSettingsデータ</param>
        public void GetData(out MethodData.InjectionSettingsData data)
        {
            // Always a new object, so nothing from the previously loaded InjectionSettingsData is
            // carried over.
            data = new MethodData.InjectionSettingsData();

            // Control Vialの情報
            data.ControlVialNeedleStroke = (int)_ultraNumericControlVial.Value;
            
            //Use Air Gap
            if (InjectionType == ConfigData.EnumInjectionType.Direct)
            {
                data.UseAirGapVolume = _ultraCheckAirGapVolume.Checked;

                //AirGap容量
                data.AirGapVolume = (double)_ultraNumericAirGapVolume.Value;
            }
            else
            {
                // In Loop mode the air gap is always in use, and its volume comes from the
                // popup-edited record, not from the hidden air-gap editor.
                data.UseAirGapVolume = true;//ポップアップ上で設定した値に依存する
                data.AirGapVolume = _needleLoopVolumeData.AirGapVolume;
            }

            //LoopInjectionType
            data.LoopInjectionType = _needleLoopVolumeData.LoopInjectionType;

            if( this.InjectionType == ConfigData.EnumInjectionType.Loop )
            {
                // Only full loop stores a fill factor, matching the total calculation; partial
                // loop stores 0.
                if (_needleLoopVolumeData.LoopInjectionType == FULL_LOOP) //【高圧力流路】LOOP充填率
                {
                    data.LoopFillFactor = _needleLoopVolumeData.LoopFillFactor;
                }
                else //【低圧力流路】０を設定
                {
                    data.LoopFillFactor = 0;
                }

                data.ExcessVolume = _needleLoopVolumeData.ExcessVolume;
            }
            else
            {
                // Direct injection stores zero for both loop-only values, while LoopInjectionType
                // above is still taken from the record.
                data.LoopFillFactor = 0;
                data.ExcessVolume = 0;
            }
        }
        
        /// <summary>
        /// 入力データの妥当性をチェックする。
        /// </summary>
        public bool ValidateData()
        {
            // Closing the popup pushes any values still being edited into the record before the
            // record is checked.
            if (_ultraPopupControlContainer.IsDisplayed)
            {
                _ultraPopupControlContainer.Close();
            }

            bool result = true;

            //Control Vialニードルストローク
            if (EnumSamplerType.SIL30AC == _model)
            {
                // The control-vial stroke is validated only for SIL30AC, since SIL30ACMP hides
                // that row.
                if (ValidateNumeric(_ultraNumericControlVial,
                    MethodData.MIN_CONTROL_VIAL_NEEDLE_STROKE,
                    MethodData.MAX_CONTROL_VIAL_NEEDLE_STROKE) == false)
                {
                    result = false;
                }
            }

            //Use Air Gap
            if (InjectionType == ConfigData.EnumInjectionType.Direct)
            {
                //AirGap容量
                if (ValidateNumeric(_ultraNumericAirGapVolume,
                    MethodData.MIN_AIR_GAP_VOLUME,
                    MethodData.MAX_AIR_GAP_VOLUME) == false)
                {
                    result = false;
                }
            }
            else if (InjectionType == ConfigData.EnumInjectionType.Loop)
            {
                //ニードルLOOP容量関連の入力チェック
                if (ValidateNeedleLoopVolumeData() == false)
                {
                    result = false;
                }

                // Runs only while result is still true, so a failed control-vial or needle-loop
                // check skips the total-volume comparison.
                if (result == true && ValidateLoopVolume() == false)
                {
                    result = false;
                }
            }
            
            // Injection types other than Direct and Loop get only the control-vial check.
            return result;
        }

        #endregion

        #region privateMethod

        /// <summary>
        /// ReadOnlyMode設定
        /// </summary>
        /// <param name="readOnly">ReadOnlyMode</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // _isReadOnly is read by the check-box validation handler and the popup button
            // handler; the editors get their own ReadOnly flags below.
            _isReadOnly = readOnly;
            
            _ultraOptionSetLoopInjectionType.Enabled = !readOnly;
            _ultraNumericControlVial.ReadOnly = readOnly;
            _ultraNumericAirGapVolume.ReadOnly = readOnly;
            _ultraOptionSetLoopInjectionType.Enabled = !readOnly;

            // The guard skips this step when the total-volume editor has no right-side buttons;
            // the popup handler also returns early in read-only mode.
            if (_ultraNumericTotalAspirationVolume.ButtonsRight != null && 
                    0 < _ultraNumericTotalAspirationVolume.ButtonsRight.Count && 
                    _ultraNumericTotalAspirationVolume.ButtonsRight[0] != null)
            {
                _ultraNumericTotalAspirationVolume.ButtonsRight[0].Enabled = !readOnly;
            }

            // Use Air GapのEnabled設定
            InjectionType = InjectionType;
        }

        /// <summary>
        /// Validate NumericEditor Value
        /// </summary>
        /// <param name="ultraNumericEditor">CalvetixNumericEditor</param>
        /// <param name="min">min</param>
        /// <param name="max">max</param>
        /// <returns>true:OK、false:NG</returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max)
        {
            // When the whole control is disabled every check passes and clears its mark, so a
            // disabled control reports no errors.
            if (Enabled == false)
            {
                SetErrorProvider(ultraNumericEditor, String.Empty);
                return true;
            }

            // The editor's ValidateValue decides the result; whatever ErrorText the editor holds
            // afterward goes through SetErrorProvider, so AddErrorEvent fires as well.
            bool result = ultraNumericEditor.ValidateValue(min, max);
            SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
            return result;
        }

        /// <summary>
        /// Validate NumericEditor Value
        /// </summary>
        /// <param name="ultraNumericEditor">CalvetixNumericEditor</param>
        /// <param name="min">min</param>
        /// <param name="max">max</param>
        /// <returns>true:OK、false:NG</returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, Double min, Double max)
        {
            if (Enabled == false)
            {
                SetErrorProvider(ultraNumericEditor, String.Empty);
                return true;
            }

            // An air-gap volume whose use box is unchecked is not checked at all, and any earlier
            // mark is cleared.
            if (ultraNumericEditor == _ultraNumericAirGapVolume && false == _ultraCheckAirGapVolume.Checked)
            {
                SetErrorProvider(_ultraNumericAirGapVolume, String.Empty);
                return true;
            }

            bool result = ultraNumericEditor.ValidateValue(min, max);
            SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
            return result;
        }

        /// <summary>
        /// ニードルLOOP容量関連の入力チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool ValidateNeedleLoopVolumeData()
        {
            if (Enabled == false)
            {
                // Loop-value errors are shown on the current-settings text box, because those
                // values have no editor of their own in this control.
                SetErrorProvider(_ultraTextCurrentSettings, String.Empty);
                return true;
            }

            // Direct Injectionの場合は、チェックを行わない
            if (InjectionType == ConfigData.EnumInjectionType.Direct)
            {
                return true;
            }

            bool result = true;
            string message = string.Empty;

            // 過充填容量
            if (_needleLoopVolumeData.ValidateExcessVolume(out message) == false)
            {
                // All three checks run; each one overwrites message, so only the outcome matters
                // here.
                result = false;
            }

            // ループ充填率
            if (_needleLoopVolumeData.LoopInjectionType == FULL_LOOP && _needleLoopVolumeData.ValidateLoopFillFactor(out message) == false)
            {
                // The fill factor is checked only for full loop, the one case that uses it.
                result = false;
            }

            // エアギャップ容量
            if (_needleLoopVolumeData.ValidateAirGapVolume(out message) == false)
            {
                result = false;
            }

            if (result == true)
            {
                // カレント注入情報
                SetErrorProvider(_ultraTextCurrentSettings, String.Empty);
            }
            else
            {
                // The individual range messages are dropped; one fixed resource message marks the
                // current-settings box instead.
                message = Properties.Resources.Error_CurrentInjectionSettings;
                SetErrorProvider(_ultraTextCurrentSettings, message);
            }

            return result;
        }

        /// <summary>
        /// LOOP容量のチェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool ValidateLoopVolume()
        {
            // 入力値チェック
            if (_injectionType == ConfigData.EnumInjectionType.Direct)
            {
                return true;
            }

            bool result = true;

            // Chooses by the option set's selection rather than the stored type; no selection, or
            // any other index, passes.
            if (_ultraOptionSetLoopInjectionType.CheckedIndex == FULL_LOOP)
            {
                result = ValdiateFullLoopVolume();
            }
            else if (_ultraOptionSetLoopInjectionType.CheckedIndex == PARTIAL_LOOP)
            {
                result = ValdiatePartialLoopVolume();
            }

            return result;
        }

        /// <summary>
        /// ニードルLOOP容量「 Full Loop 」の入力チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool ValdiateFullLoopVolume()
        {
            if (Enabled == false)
            {
                SetErrorProvider(_ultraNumericTotalAspirationVolume, String.Empty);
                return true;
            }

            // 入力値のチェック
            if (false == ValidateNeedleLoopVolumeData())
            {
                // With invalid loop values no total is meaningful: the box shows N/A and its own
                // mark is cleared, leaving the error on the current-settings box.
                _ultraNumericTotalAspirationVolume.Text = "N/A";

                SetErrorProvider(_ultraNumericTotalAspirationVolume, String.Empty);

                return false;
            }

            bool result = true;

            // 入力値から全吸引容量を計算する
            double totalVolume = _needleLoopVolumeData.CalcurateTotalAspirationVolume( this.LoopVolume);

            // ニードルループ容量を超える場合、エラーとする
            if (totalVolume > this.NeedleLoopVolume)
            {
                // Equal totals pass. E.g. a total of 80 against a needle-loop volume of 50 fails
                // with a message carrying both numbers.
                String message = String.Format(Properties.Resources.Error_AdjastVolumeParamter, totalVolume, this.NeedleLoopVolume);
                SetErrorProvider(_ultraNumericTotalAspirationVolume, message);

                result = false;
            }
            else
            {
                SetErrorProvider(_ultraNumericTotalAspirationVolume, String.Empty);
            }

            return result;
        }

        /// <summary>
        /// ニードルLOOP容量「 Partial Loop 」の入力チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool ValdiatePartialLoopVolume()
        {
            // 入力値のチェック
            if (false == ValidateNeedleLoopVolumeData())
            {
                // Partial loop shows '-' instead of N/A. Here the input check comes before the
                // Enabled check, but ValidateNeedleLoopVolumeData already passes when the control
                // is disabled.
                _ultraNumericTotalAspirationVolume.Text = "-";
                SetErrorProvider(_ultraNumericTotalAspirationVolume, String.Empty);

                return false;
            }

            if (Enabled == false)
            {
                SetErrorProvider(_ultraNumericTotalAspirationVolume, String.Empty);
                return true;
            }

            bool result = true;

            // 入力値から全吸引容量を計算する
            double totalVolume = _needleLoopVolumeData.CalcurateTotalAspirationVolume( this.LoopVolume );

            // ニードルループ容量を超える場合、エラーとする
            if (totalVolume > this.NeedleLoopVolume)
            {
                // The partial total excludes loop volume: excess 10 and air gap 5 give 20, which
                // is accepted for a needle-loop volume of 20 or more.
                String message = String.Format(Properties.Resources.Error_AdjastVolumeParamter, totalVolume, this.NeedleLoopVolume);
                SetErrorProvider(_ultraNumericTotalAspirationVolume, message);
                result = false;
            }
            else
            {
                SetErrorProvider(_ultraNumericTotalAspirationVolume, String.Empty);
            }

            return result;
        }

        /// <summary>
        /// DirtyEventを発火
        /// </summary>
        private void FireDirtyEvent()
        {
            // IsDirty is set before listeners run, so a handler that reads it sees true.
            IsDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// SetErrorProviderとエラーイベントの発行を行う。
        /// </summary>
        /// <param name="sender">対象コントロール</param>
        /// <param name="message">メッセージ</param>
        private void SetErrorProvider(Control sender, String message)
        {
            // ErrorProviderの処理
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                // CalvetixNumericEditor shows its own ErrorText. All other controls go through the
                // shared ErrorProvider.
                _errorProvider.SetError(sender, message);
            }
            
            //エラーイベント
            if (AddErrorEvent != null)
            {
                // Also raised when clearing, with an empty message. SenderID is the control's
                // TabIndex plus FORM_ERROR_BASE_INDEX (350), e.g. TabIndex 3 gives 353; the
                // event's sender is the marked control, while the args are built with this user
                // control.
                AddErrorInformationEventArgs eventArgs = new AddErrorInformationEventArgs(this);
                eventArgs.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                eventArgs.Message = message;

                // エラーイベントを発行
                AddErrorEvent(sender, eventArgs);
            }
        }

        #endregion

        #region event

        /// <summary>
        /// 数値入力系のイベント
        /// </summary>
        /// <param name="sender">発行元</param>
        /// <param name="e">event引数</param>
        private void Numeric_ValueChanged(object sender, System.EventArgs e)
        {
            // Dirty is raised before the check, so even an out-of-range entry marks the control as
            // changed. Only the control-vial and air-gap editors are wired to this handler.
            FireDirtyEvent();

            // Control VialのNeedle Stroke
            if (sender == _ultraNumericControlVial)
            {
                ValidateNumeric(_ultraNumericControlVial, MethodData.MIN_CONTROL_VIAL_NEEDLE_STROKE, MethodData.MAX_CONTROL_VIAL_NEEDLE_STROKE); 
            }
            // AirGap容量
            else if (sender == _ultraNumericAirGapVolume)
            {
                ValidateNumeric(_ultraNumericAirGapVolume, MethodData.MIN_AIR_GAP_VOLUME, MethodData.MAX_AIR_GAP_VOLUME);
            }
        }

        /// <summary>
        /// LOOP容量指定のイベント
        /// </summary>
        /// <param name="sender">発行元</param>
        /// <param name="e">イベント引数</param>
        private void _ultraOptionSetLoopInjectionType_ValueChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();

            // Stores the chosen type, validates, tells RefPretreatUI, then refreshes the summary
            // and total from the record and checks again.
            if (_ultraOptionSetLoopInjectionType.CheckedIndex == FULL_LOOP)
            {
                _needleLoopVolumeData.LoopInjectionType = FULL_LOOP;
                ValidateNeedleLoopVolumeData();
                
                // Pretreatへの連動を行う。
                if (RefPretreatUI != null)
                {
                    // RefPretreatUI gets the same constant, so both controls use 0 for partial and
                    // 1 for full.
                    RefPretreatUI.SetLoopInjectionType(FULL_LOOP);
                }
            }
            else if(_ultraOptionSetLoopInjectionType.CheckedIndex == PARTIAL_LOOP)
            {
                _needleLoopVolumeData.LoopInjectionType = PARTIAL_LOOP;
                ValidateNeedleLoopVolumeData();
                
                // Pretreatへの連動を行う。
                if (RefPretreatUI != null)
                {
                    RefPretreatUI.SetLoopInjectionType(PARTIAL_LOOP);
                }
            }

            _ultraTextCurrentSettings.Text = _needleLoopVolumeData.GetDataText();//ウインドウのGET部表示更新
            // The total is shown even for invalid loop values; ValidateLoopVolume then replaces it
            // with N/A or '-' when the loop values fail.
            _ultraNumericTotalAspirationVolume.Value = _needleLoopVolumeData.CalcurateTotalAspirationVolume(this.LoopVolume);

            ValidateNeedleLoopVolumeData();
            ValidateLoopVolume();
        }

        /// <summary>
        /// AirGab容量指定のイベント
        /// </summary>
        /// <param name="sender">発行元</param>
        /// <param name="e">イベント引数</param>
        private void _ultraCheckAirGapVolume_CheckedChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();

            // Unchecking disables the air-gap editor and clears its mark, but its value is kept.
            _ultraNumericAirGapVolume.Enabled = _ultraCheckAirGapVolume.Checked;

            if (_ultraCheckAirGapVolume.Checked)
            {
                // チェック結果はメソッドを参照
                ValidateNumeric(_ultraNumericAirGapVolume, MethodData.MIN_AIR_GAP_VOLUME, MethodData.MAX_AIR_GAP_VOLUME);
            }
            else
            {
                SetErrorProvider(_ultraNumericAirGapVolume, String.Empty);
            }

            if (RefPretreatUI != null)
            {
                // Both check states are passed to RefPretreatUI, including a check forced on by
                // Loop mode.
                RefPretreatUI.SetUseAirGapVolume( _ultraCheckAirGapVolume.Checked);
            }
        }

        /// <summary>
        /// UltraCheckEditorのvalidateイベント
        /// (読み取り専用時の状態遷移抑制のため)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheck_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            if( (sender is UltraCheckEditor) && true == _isReadOnly)
            {
                // Replacing the proposed state with the current one means a click in read-only
                // mode leaves the box unchanged.
                e.NewCheckState = ((UltraCheckEditor)sender).CheckState;
            }
        }

        /// <summary>
        ///  柔軟なエラーチェックを行う為、LostFocus後にも
        ///  もう一度ValidateNumericを実行させる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericVolume_Leave(object sender, EventArgs e)
        {
            // AirGap容量
            if (sender == _ultraNumericAirGapVolume)
            {
                // Only the air-gap editor is wired to this handler.
                ValidateNumeric(_ultraNumericAirGapVolume, MethodData.MIN_AIR_GAP_VOLUME, MethodData.MAX_AIR_GAP_VOLUME);
            }
        }

        /// <summary>
        /// InjectionSettingUIが利用可能が変更された場合に入力値を再チェックを行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InjectionSettingsUI_EnabledChanged(object sender, EventArgs e)
        {
            // Every check passes and clears its mark while the control is disabled, so disabling
            // removes the error marks and re-enabling brings them back.
            ValidateData();
        }

        /// <summary>
        /// NeedleLoopVolumeData.TotalAspirationVolume Botton Click
        /// </summary>
        /// <param name="sender">発行元</param>
        /// <param name="e">EditorButtonEventArgs</param>
        private void NumericTotalAspirationVolume_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // Read-only mode never opens the popup. Both the current-settings box and the
            // total-volume editor are wired to this handler.
            if (_isReadOnly) return;

            // A fresh popup each time, given the model, both volumes and the current record; its
            // results come back only through the Closed handler.
            NeedleLoopPopUpUI popup = new NeedleLoopPopUpUI();
            popup.Model = this.Model;
            popup.NeedleLoopVolume = this.NeedleLoopVolume;
            popup.LoopVolume = this.LoopVolume;

            popup.UpdateUI(_needleLoopVolumeData);

            // popup表示
            _ultraPopupControlContainer.PopupControl = popup;
            _ultraPopupControlContainer.Show();
        }

        /// <summary>
        /// PopupControlの閉じるイベント
        /// </summary>
        /// <param name="sender">発行元</param>
        /// <param name="e">イベント引数</param>
        private void _ultraPopupControlContainer_Closed(object sender, EventArgs e)
        {
            // The type test also covers a container holding some other control, or none.
            if (_ultraPopupControlContainer.PopupControl is NeedleLoopPopUpUI)
            {
                NeedleLoopPopUpUI popupUI = (_ultraPopupControlContainer.PopupControl) as NeedleLoopPopUpUI;
                NeedleLoopVolumeData data = null;
                popupUI.GetData( out data );

                // Only the three volumes are copied; the loop type stays as the option set left
                // it. The total is taken from the popup's TotalAspirationVolume rather than
                // recomputed here.
                _needleLoopVolumeData.AirGapVolume = data.AirGapVolume;
                _needleLoopVolumeData.ExcessVolume = data.ExcessVolume;
                _needleLoopVolumeData.LoopFillFactor = data.LoopFillFactor;
                _ultraNumericTotalAspirationVolume.Value = popupUI.TotalAspirationVolume;
                _ultraTextCurrentSettings.Text = _needleLoopVolumeData.GetDataText();//ウインドウのGET部表示更新

                // 変更が行われた場合、判定を行う。
                ValidateNeedleLoopVolumeData();
                ValidateLoopVolume();

                // The control is marked dirty only if the popup reports a change, although the
                // values above are copied and revalidated either way. This also runs when UpdateUI
                // or ValidateData closes the popup.
                if (popupUI.IsDirty)
                {
                    FireDirtyEvent();
                }
            }
        }

        /// <summary>
        /// PopupControlの開くイベント
        /// </summary>
        /// <param name="sender">発行元</param>
        /// <param name="e">イベント引数</param>
        private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
        {
            Infragistics.Win.Misc.UltraPopupControlContainer container = sender as Infragistics.Win.Misc.UltraPopupControlContainer;
            // Moves focus into the popup when it opens, unless it already holds focus.
            if (container != null && false == container.PopupControl.ContainsFocus)
            {
                container.PopupControl.Focus();
            }
        }

        #endregion // event
    }
}
