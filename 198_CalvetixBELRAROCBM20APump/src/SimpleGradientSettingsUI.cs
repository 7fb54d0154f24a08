/*
 * Lets a user edit a gradient as ten numbers (start and end percentages for B, C and D, plus times
 * T1 to T4) and converts between those numbers and a time-ordered FlowProgramData list through one
 * shared FlowProgramConverter. UpdateUI loads a program into the editors while the control is
 * hidden, and GetData turns the editors back into a program list and a stop time. Validation marks
 * editors through the ErrorProvider and passes each message on to AddErrorEvent listeners. Leaving
 * an editor, or the control becoming visible, revalidates and regenerates the program, then pushes
 * it to GraphUI and to the ChangeTotalTime, UpdatedInitFlow and UpdateSimpleGdadientSetting
 * listeners; a value change only raises DirtyEvent. The owner must assign GraphUI before the first
 * successful leave, because that path calls it without a null check.
 */
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// シンプルグラジェント設定用コントロール
    /// </summary>
    public partial class SimpleGradientSettingsUI : UserControl
    {
        /// <summary>
        /// トータル時間変更通知用デリゲート
        /// </summary>
        /// <param name="time"></param>
        public delegate void ChangeTotalTimeEventHandler(double time);

        #region Private 変数

        /// <summary>
        /// 時間の下限値
        /// </summary>
        private static readonly double TIME_MIN = 0;

        /// <summary>
        /// 時間の下限値(0を許可しない項目用)
        /// </summary>
        private static readonly double TIME_MIN_NoneZero = 0.01;

        /// <summary>
        /// 時間の上限値
        /// </summary>
        private static readonly double TIME_MAX = 9999.9;

        /// <summary>
        /// フォームの基準エラー用インデックス(左右分割左側との衝突避け用)
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 100;

        /// <summary>
        /// 初期値定義
        /// </summary>
        private static readonly double INIT_START_CONC_B = 5.0;
        /// <summary>
        /// 初期値定義
        /// </summary>
        private static readonly double INIT_START_CONC_C = 0.0;
        /// <summary>
        /// 初期値定義
        /// </summary>
        private static readonly double INIT_START_CONC_D = 0.0;
        /// <summary>
        /// 初期値定義
        /// </summary>
        private static readonly double INIT_END_CONC_B = 95.0;
        /// <summary>
        /// 初期値定義
        /// </summary>
        private static readonly double INIT_END_CONC_C = 0.0;
        /// <summary>
        /// 初期値定義
        /// </summary>
        private static readonly double INIT_END_CONC_D = 0.0;
        /// <summary>
        /// Default times the constructor writes into the converter's DefaultSimpleData, next to the
        /// private concentration defaults above; T2 and T4 start above the 0.01 floor that
        /// ValidateNumericControl enforces for those two editors.
        /// </summary>
        internal static readonly double INIT_T1_TIME = 0.0;
        internal static readonly double INIT_T2_TIME = 5.0;
        internal static readonly double INIT_T3_TIME = 3.0;
        internal static readonly double INIT_T4_TIME = 2.0;

        /// <summary>
        /// 初期表示パーセントの小数点以下の可変桁長
        /// </summary>
        private static readonly int DECIMAL_POINT_CONC = 1;

        /// <summary>
        /// 読み取り専用モードかどうか
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// 現在のポンプモード
        /// </summary>
        private PumpMode _operationMode;

        /// <summary>
        /// GUIで変更が発生したことを通知
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// エラー情報発生時に
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        /// <summary>
        /// Totalの時間変更を伝える
        /// </summary>
        public event ChangeTotalTimeEventHandler ChangeTotalTime;

        /// <summary>
        /// UnicoreUIに、タイムプログラムが変更された事を伝える場合
        /// </summary>
        public event UpdateSimpleGradientSettingEventHandler UpdateSimpleGdadientSetting;

        /// <summary>
        /// Raised by FireUpdatedInitFlow after a successful load or leave, carrying the current
        /// start percentages of B, C and D; an editor whose value cannot be read contributes 0.
        /// </summary>
        public event EventHandler<PumpInitFlowSettingUI.ChangeInitFlowEventArgs> UpdatedInitFlow;

        #endregion
        #region Public Properties

        /// <summary>
        /// Gets the gui.
        /// </summary>
        /// <value>The gui.</value>
        public GradientGraphUI GraphUI { get; set; }

        /// <summary>
        /// GUIでの変更が発生したかどうかのフラグ
        /// </summary>
        public bool IsDirty { get; set; }

        public double LCStopTime { get; set; }

        /// <summary>
        /// When true, UpdateUI carries on after the converter rejects a program, GradientOff clears
        /// and skips the end and time checks, ISO skips the start/end comparison, and
        /// SetSimpleMethodSettingsMode takes effect; when false, which is the constructor's value,
        /// none of those branches run.
        /// </summary>
        internal bool IsSimpleMethodUI { get; set; }

        #endregion

        /// <summary>
        /// Starts as GradientOn, and only SetSimpleMethodSettingsMode changes it, only while
        /// IsSimpleMethodUI is true, so outside the simple method UI every check treats the
        /// gradient as on.
        /// </summary>
        private EnumSimpleMethodSettingMode _simpleMethodSettingsMode = EnumSimpleMethodSettingMode.GradientOn;

        /// <summary>
        /// Shared by UpdateUI, which reads SimpleData after SetFlowProgram, and GetData, which
        /// calls SetSimpleData and reads StopTime and FlowProgramList; every GetData call,
        /// including the one inside ValidateData, replaces its state.
        /// </summary>
        FlowProgramConverter _converter = new FlowProgramConverter();

        public SimpleGradientSettingsUI()
        {
            // InitializeComponent wires the ValueChanged, Enter, Leave and VisibleChanged
            // handlers, so it must run before anything touches the editors.
            InitializeComponent();

            this.IsDirty = false;
            this.IsSimpleMethodUI = false;

            // Default simple settings: start at 5 percent B and end at 95 percent B, with C and D
            // at 0 at both ends.
            _converter.DefaultSimpleData.StartConcB = INIT_START_CONC_B;
            _converter.DefaultSimpleData.StartConcC = INIT_START_CONC_C;
            _converter.DefaultSimpleData.StartConcD = INIT_START_CONC_D;

            _converter.DefaultSimpleData.EndConcB = INIT_END_CONC_B;
            _converter.DefaultSimpleData.EndConcC = INIT_END_CONC_C;
            _converter.DefaultSimpleData.EndConcD = INIT_END_CONC_D;

            _converter.DefaultSimpleData.T1 = INIT_T1_TIME;
            _converter.DefaultSimpleData.T2 = INIT_T2_TIME;
            _converter.DefaultSimpleData.T3 = INIT_T3_TIME;
            _converter.DefaultSimpleData.T4 = INIT_T4_TIME;
        }

        #region Method

        /// <summary>
        /// CBM30Aのオペレーションモードを指定し、Pump画面を更新する
        /// </summary>
        /// <param name="pumpMode"></param>
        /// <param name="stopTime"></param>
        /// <param name="timeProgram"></param>
        /// <param name="isShowMessage"></param>
        /// <returns>成功時：True、失敗時：False</returns>
        /// <remarks>確認書 4-2-1-2-1-4-1.MainteUI生成および更新。OperaionModeが変わった時</remarks>
        internal bool UpdateUI(PumpMode pumpMode, double stopTime, List<FlowProgramData> timeProgram, bool isShowMessage = false)
        {
            // While the control is shown, the editors are left as the user has them and the call
            // reports success without loading anything; _operationMode and editor visibility stay
            // as they were.
            if (this.Visible)
            {
                // Mainteの変更では更新しない
                return true;
            }

            // The mode is stored before SetPumpMode runs, and SetPumpMode throws for ISO, so an
            // ISO call leaves _operationMode at ISO and loads nothing.
            _operationMode = pumpMode;
            SetPumpMode(pumpMode);

            // Sorts the caller's list in place. The comparer puts null entries first, since a null
            // m against a present n gives 0 minus 1, which is -1, and orders the rest by ascending
            // Time with an exact comparison; times 3, null, 1 become null, 1, 3.
            timeProgram.Sort(delegate(FlowProgramData m, FlowProgramData n)
            {
                if (m == null || n == null)
                {
                    return (m == null ? 0 : 1) - (n == null ? 0 : 1);
                }

                if (0 < m.Time - n.Time)
                {
                    return 1;
                }

                if (m.Time - n.Time < 0)
                {
                    return -1;
                }

                return 0;
            });

            // valueがnullのtipは除去しておく
            List<FlowProgramData> validFlowList = new List<FlowProgramData>();

            // Only non-null entries reach the converter; the caller's list still holds its nulls,
            // now at the front.
            foreach (FlowProgramData p in timeProgram)
            {
                if (p != null)
                {
                    validFlowList.Add(p);
                }
            }

            // If the converter rejects the program outside the simple method UI, a caller that did
            // not ask for a message gets false with the editors untouched. With isShowMessage,
            // Cancel also returns false, while OK carries on and loads whatever SimpleData the
            // converter now holds. Inside the simple method UI a rejection is ignored.
            if (_converter.SetFlowProgram(stopTime, validFlowList) == false && IsSimpleMethodUI == false)
            {
                DialogResult result = DialogResult.Cancel;
                if (isShowMessage)
                {
                    result
                        = MessageBox.Show(Properties.Resources.SimpleGradientNoticeMessage,
                            Properties.Resources.MessageBoxTitle_confirmation,
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Exclamation);
                }
                if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }

            // Assigning each Value can raise ValueChanged, which marks the control dirty through
            // Numeric_ValueChanged; the IsDirty reset at the end of this method undoes that.
            FlowProgramConverter.SimpleSetting setting = _converter.SimpleData;

            this._ultraNumericStartB_Conc.Value = setting.StartConcB;
            this._ultraNumericStartC_Conc.Value = setting.StartConcC;
            this._ultraNumericStartD_Conc.Value = setting.StartConcD;
            this._ultraNumericEndB_Conc.Value = setting.EndConcB;
            this._ultraNumericEndC_Conc.Value = setting.EndConcC;
            this._ultraNumericEndD_Conc.Value = setting.EndConcD;
            this._ultraNumericT1.Value = setting.T1;
            this._ultraNumericT2.Value = setting.T2;
            this._ultraNumericT3.Value = setting.T3;
            this._ultraNumericT4.Value = setting.T4;

            // Unlike in ValidateData, these calls are not chained with &&, so every editor is
            // checked and marked. Their results are discarded, and the method still returns true
            // while errors are shown. The total check that follows rewrites the message on each
            // visible start editor, so an empty total message replaces a range error just set on
            // one of them.
            ValidateNumericControl(_ultraNumericStartB_Conc, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);
            ValidateNumericControl(_ultraNumericStartC_Conc, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);
            ValidateNumericControl(_ultraNumericStartD_Conc, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);
            CalvetixNumericEditor[] startList
                = new CalvetixNumericEditor[] { this._ultraNumericStartB_Conc, this._ultraNumericStartC_Conc, this._ultraNumericStartD_Conc };
            ValidateTotalNumericValue(startList, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE, DECIMAL_POINT_CONC);

            // ポンプ状態を見てGradientがOffの場合は、終了コンの計算処理をしない
            if (this.IsSimpleMethodUI
                && _simpleMethodSettingsMode == EnumSimpleMethodSettingMode.GradientOff)
            {
                // In the simple method UI with the gradient off, SetSimpleMethodSettingsMode has
                // disabled the end and time editors, so old marks on them are cleared instead of
                // checked.
                SetErrorProvider(_ultraNumericEndB_Conc, string.Empty);
                SetErrorProvider(_ultraNumericEndC_Conc, string.Empty);
                SetErrorProvider(_ultraNumericEndD_Conc, string.Empty);
                SetErrorProvider(_ultraNumericT1, string.Empty);
                SetErrorProvider(_ultraNumericT2, string.Empty);
                SetErrorProvider(_ultraNumericT3, string.Empty);
                SetErrorProvider(_ultraNumericT4, string.Empty);
            }
            else
            {
                ValidateNumericControl(this._ultraNumericEndB_Conc, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);
                ValidateNumericControl(this._ultraNumericEndC_Conc, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);
                ValidateNumericControl(this._ultraNumericEndD_Conc, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);

                CalvetixNumericEditor[] endList
                    = new CalvetixNumericEditor[] { this._ultraNumericEndB_Conc, this._ultraNumericEndC_Conc, this._ultraNumericEndD_Conc };
                ValidateTotalNumericValue(endList, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE, DECIMAL_POINT_CONC);

                // Its result is unused here; the call only sets or clears the same-concentration
                // mark on the six editors.
                ValidateStartEndConc(startList, endList);

                ValidateNumericControl(this._ultraNumericT1, TIME_MIN, TIME_MAX);
                ValidateNumericControl(this._ultraNumericT2, TIME_MIN, TIME_MAX);
                ValidateNumericControl(this._ultraNumericT3, TIME_MIN, TIME_MAX);
                ValidateNumericControl(this._ultraNumericT4, TIME_MIN, TIME_MAX);
            }

            // Listeners get the stopTime passed in by the caller, not the converter's StopTime.
            UpdateStopTime(stopTime);

            // UnicoreUIにTP送信
            this.FireUpdatedInitFlow();

            this.IsDirty = false;

            return true;
        }

        /// <summary>
        /// 開始時濃度と終了時濃度が同一値とならないかをチェックする
        /// </summary>
        /// <param name="start">開始濃度</param>
        /// <param name="end">終了濃度</param>
        /// <returns></returns>
        private bool ValidateStartEndConc(CalvetixNumericEditor[] start, CalvetixNumericEditor[] end)
        {
            // In the simple method UI, ISO mode clears all six marks and passes. With the gradient
            // off, only the end marks are cleared and the call passes, leaving whatever marks the
            // start editors already carry.
            if (this.IsSimpleMethodUI)
            {
                if (this._operationMode == PumpMode.ISO)
                {
                    foreach (CalvetixNumericEditor p in start)
                    {
                        SetErrorProvider(p, string.Empty);
                    }
                    foreach (CalvetixNumericEditor p in end)
                    {
                        SetErrorProvider(p, string.Empty);
                    }
                    return true;
                }
                else if (_simpleMethodSettingsMode == EnumSimpleMethodSettingMode.GradientOff)
                {
                    foreach (CalvetixNumericEditor p in end)
                    {
                        SetErrorProvider(p, string.Empty);
                    }
                    return true;
                }
            }

            // Compares the pairs index by index (start B with end B, and so on), including editors
            // hidden by SetPumpMode. Both sides go through MathRound with 1 and then DoubleEqual
            // with a 0.01 tolerance; the first pair that differs sets true and ends the loop. Only
            // when every pair matches, for example start 5, 0, 0 against end 5, 0, 0, are all six
            // editors marked.
            bool isNotSame = false;
            try
            {
                double s = 0;
                double e = 0;

                for (int i = 0; i < start.Length; ++i)
                {
                    // A null Value makes the unboxing cast throw; the catch below then returns
                    // false without changing any mark.
                    s = (double)start[i].Value;
                    e = (double)end[i].Value;

                    CalvetixNumericEditor.MathRound(ref s, 1);
                    CalvetixNumericEditor.MathRound(ref e, 1);

                    if (FlowProgramConverter.DoubleEqual(s, e, 0.01))
                    {
                        isNotSame = false;
                    }
                    else
                    {
                        isNotSame = true;
                        break;
                    }
                }

                if (isNotSame == false)
                {
                    foreach (CalvetixNumericEditor p in start)
                    {
                        SetErrorProvider(p, Properties.Resources.ErrorMessage_StartConcSameAsEndConc);
                    }
                    foreach (CalvetixNumericEditor p in end)
                    {
                        SetErrorProvider(p, Properties.Resources.ErrorMessage_StartConcSameAsEndConc);
                    }
                }
                else
                {
                    foreach (CalvetixNumericEditor p in start)
                    {
                        SetErrorProvider(p, string.Empty);
                    }
                    foreach (CalvetixNumericEditor p in end)
                    {
                        SetErrorProvider(p, string.Empty);
                    }
                }
            }
            catch (Exception)
            {
                isNotSame = false;
            }

            return isNotSame;
        }

        /// <summary>
        /// RePaint
        /// </summary>
        internal void RefleshForms()
        {
            // Setting BackgroundImage to null first makes restoring the same image a real change,
            // so the control redraws while its background stays the same.
            Image temp = this.BackgroundImage;

            this.BackgroundImage = null;
            this.BackgroundImage = temp;
        }


        /// <summary>
        /// チェック処理
        /// </summary>
        /// <returns>成功時：True、失敗時：False</returns>
        internal bool ValidateData()
        {
            // Each step is chained with &&, so after the first failure the remaining checks do not
            // run and those editors keep whatever marks they had before.
            bool isValid = true;

            isValid = isValid && ValidateNumericControl(this._ultraNumericStartB_Conc, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);
            isValid = isValid && ValidateNumericControl(this._ultraNumericStartC_Conc, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);
            isValid = isValid && ValidateNumericControl(this._ultraNumericStartD_Conc, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);

            CalvetixNumericEditor[] startList
                = new CalvetixNumericEditor[] { this._ultraNumericStartB_Conc, this._ultraNumericStartC_Conc, this._ultraNumericStartD_Conc };
            isValid = isValid && ValidateTotalNumericValue(startList, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE, DECIMAL_POINT_CONC);

            // ポンプ状態を見てGradientがOffの場合
            if (this.IsSimpleMethodUI
                && _simpleMethodSettingsMode == EnumSimpleMethodSettingMode.GradientOff)
            {
                SetErrorProvider(_ultraNumericEndB_Conc, string.Empty);
                SetErrorProvider(_ultraNumericEndC_Conc, string.Empty);
                SetErrorProvider(_ultraNumericEndD_Conc, string.Empty);
                SetErrorProvider(_ultraNumericT1, string.Empty);
                SetErrorProvider(_ultraNumericT2, string.Empty);
                SetErrorProvider(_ultraNumericT3, string.Empty);
                SetErrorProvider(_ultraNumericT4, string.Empty);

                // With the gradient off in the simple method UI, only the start values and their
                // total are checked; the start/end comparison and the total time check are
                // skipped.
                return isValid;
            }

            isValid = isValid && ValidateNumericControl(this._ultraNumericEndB_Conc, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);
            isValid = isValid && ValidateNumericControl(this._ultraNumericEndC_Conc, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);
            isValid = isValid && ValidateNumericControl(this._ultraNumericEndD_Conc, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);

            CalvetixNumericEditor[] endList
                = new CalvetixNumericEditor[] { this._ultraNumericEndB_Conc, this._ultraNumericEndC_Conc, this._ultraNumericEndD_Conc };
            isValid = isValid && ValidateTotalNumericValue(endList, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE, DECIMAL_POINT_CONC);
            isValid = isValid && ValidateStartEndConc(startList, endList);

            isValid = isValid && ValidateNumericControl(this._ultraNumericT1, TIME_MIN, TIME_MAX);
            isValid = isValid && ValidateNumericControl(this._ultraNumericT2, TIME_MIN, TIME_MAX);
            isValid = isValid && ValidateNumericControl(this._ultraNumericT3, TIME_MIN, TIME_MAX);
            isValid = isValid && ValidateNumericControl(this._ultraNumericT4, TIME_MIN, TIME_MAX);

            if (isValid)
            {
                List<FlowProgramData> _flowProgram = null;
                double dStopTime = 0.0;

                // Calls GetData with isValidate false, because validating there would call back
                // into this method. The flow passed is 1.0, and the converter's state is
                // overwritten. If the converter rejects the data, dStopTime keeps
                // MAX_LC_STOP_TIME, which passes the check below.
                this.GetData(1.0, out _flowProgram, out dStopTime, false);

                double dSumT = dStopTime;
                CalvetixNumericEditor.MathRound(ref dSumT, 2);

                // 合計時間が制御可能な時間を超える場合
                if (MethodData.MAX_LC_STOP_TIME - dSumT < -0.001) // 時間の精度のために　0.001マージン
                {
                    // Any excess over MAX_LC_STOP_TIME larger than the 0.001 margin, such as 0.01
                    // above it, puts the same message on all four time editors and makes the
                    // result false.
                    SetErrorProvider(this._ultraNumericT1, string.Format(Properties.Resources.ErrorMessage_InvalidRange_SumTime, MethodData.MAX_LC_STOP_TIME));
                    SetErrorProvider(this._ultraNumericT2, string.Format(Properties.Resources.ErrorMessage_InvalidRange_SumTime, MethodData.MAX_LC_STOP_TIME));
                    SetErrorProvider(this._ultraNumericT3, string.Format(Properties.Resources.ErrorMessage_InvalidRange_SumTime, MethodData.MAX_LC_STOP_TIME));
                    SetErrorProvider(this._ultraNumericT4, string.Format(Properties.Resources.ErrorMessage_InvalidRange_SumTime, MethodData.MAX_LC_STOP_TIME));
                    isValid = false;
                }
                else
                {
                    SetErrorProvider(this._ultraNumericT1, string.Empty);
                    SetErrorProvider(this._ultraNumericT2, string.Empty);
                    SetErrorProvider(this._ultraNumericT3, string.Empty);
                    SetErrorProvider(this._ultraNumericT4, string.Empty);
                }
            }

            return isValid;
        }

        /// <summary>
        /// UI上の値を取得する
        /// </summary>
        /// <remarks>
        /// グラフエリアUIから参照された出口
        /// </remarks>
        internal bool GetData(double currentFlow, out List<FlowProgramData> list, out double stopTime, bool isValidate = true)
        {
            // Out values are set first, so every failure path returns an empty list and
            // MAX_LC_STOP_TIME.
            list = new List<FlowProgramData>();
            stopTime = MethodData.MAX_LC_STOP_TIME;

            if (isValidate)
            {
                // With validation on, any failure in ValidateData returns false before the editors
                // are read.
                if (false == ValidateData())
                {
                    return false;
                }
            }

            FlowProgramConverter.SimpleSetting data = new FlowProgramConverter.SimpleSetting();

            // Reads all ten editors, hidden or disabled ones included; with validation off, a null
            // Value throws on the unboxing cast.
            data.StartConcB = (double)this._ultraNumericStartB_Conc.Value;
            data.StartConcC = (double)this._ultraNumericStartC_Conc.Value;
            data.StartConcD = (double)this._ultraNumericStartD_Conc.Value;
            data.EndConcB = (double)this._ultraNumericEndB_Conc.Value;
            data.EndConcC = (double)this._ultraNumericEndC_Conc.Value;
            data.EndConcD = (double)this._ultraNumericEndD_Conc.Value;
            data.T1 = (double)this._ultraNumericT1.Value;
            data.T2 = (double)this._ultraNumericT2.Value;
            data.T3 = (double)this._ultraNumericT3.Value;
            data.T4 = (double)this._ultraNumericT4.Value;

            // The settings and currentFlow go to the converter together; if it rejects them, the
            // defaults set above come back with false.
            if (_converter.SetSimpleData(currentFlow, data) == false)
            {
                return false;
            }

            // stopTime and list are taken from the converter only after SetSimpleData has
            // succeeded.
            stopTime = this._converter.StopTime;
            list = this._converter.FlowProgramList;

            return true;
        }

        /// <summary>
        /// ReadOnly運用
        /// </summary>
        /// <param name="readOnly"></param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // Besides locking the editors, _isReadOnly makes UltraNumeric_Leave and
            // Numeric_ValueChanged return at once, so in this mode no validation, dirty flag or
            // event follows a change.
            _isReadOnly = readOnly;

            _ultraNumericStartB_Conc.ReadOnly = readOnly;
            _ultraNumericStartC_Conc.ReadOnly = readOnly;
            _ultraNumericStartD_Conc.ReadOnly = readOnly;

            _ultraNumericEndB_Conc.ReadOnly = readOnly;
            _ultraNumericEndC_Conc.ReadOnly = readOnly;
            _ultraNumericEndD_Conc.ReadOnly = readOnly;

            _ultraNumericT1.ReadOnly = readOnly;
            _ultraNumericT2.ReadOnly = readOnly;
            _ultraNumericT3.ReadOnly = readOnly;
            _ultraNumericT4.ReadOnly = readOnly;
        }

        /// <summary>
        /// Instrumentの状態を設定
        /// </summary>
        /// <param name="pumpMode"></param>
        private void SetPumpMode(PumpMode pumpMode)
        {
            bool isVisibleB, isVisibleC, isVisibleD;
            isVisibleB = isVisibleC = isVisibleD = true;

            // ISO throws; BGE and BGEx2 show only B, TGE shows B and C, and LPGE shows all three;
            // any other mode keeps all three visible. Visibility matters beyond display, because
            // ValidateTotalNumericValue sums only visible editors.
            switch (pumpMode)
            {
                case PumpMode.ISO:
                    throw ExceptionHelper.CreateArgumentException("Isocratic is not supported in simple setting", true);
                case PumpMode.BGE:
                    isVisibleB = true;
                    isVisibleC = false;
                    isVisibleD = false;
                    break;
                case PumpMode.TGE:
                    isVisibleB = true;
                    isVisibleC = true;
                    isVisibleD = false;
                    break;
                case PumpMode.LPGE:
                    isVisibleB = true;
                    isVisibleC = true;
                    isVisibleD = true;
                    break;
                case PumpMode.BGEx2:
                    isVisibleB = true;
                    isVisibleC = false;
                    isVisibleD = false;
                    break;
            }

            this._ultraNumericStartB_Conc.Visible = isVisibleB;
            this._ultraNumericStartC_Conc.Visible = isVisibleC;
            this._ultraNumericStartD_Conc.Visible = isVisibleD;

            this._ultraNumericEndB_Conc.Visible = isVisibleB;
            this._ultraNumericEndC_Conc.Visible = isVisibleC;
            this._ultraNumericEndD_Conc.Visible = isVisibleD;

            this._ultraLabelStartB_Conc.Visible = isVisibleB;
            this._ultraLabelStartC_Conc.Visible = isVisibleC;
            this._ultraLabelStartD_Conc.Visible = isVisibleD;

            this._ultraLabelEndB_Conc.Visible = isVisibleB;
            this._ultraLabelEndC_Conc.Visible = isVisibleC;
            this._ultraLabelEndD_Conc.Visible = isVisibleD;
        }

        /// <summary>
        /// NumericEditorのバリデーション チェックを無効にしてSetErrorProviderする
        /// </summary>
        /// <param name="target"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private bool ValidateNumericControl(CalvetixNumericEditor target,
                                            double min, double max)
        {
            // T2 and T4 are held to a 0.01 minimum whatever min the caller passes, so of the time
            // editors only T1 and T3 may be 0.
            if (target == _ultraNumericT2
                || target == _ultraNumericT4)
            {
                min = TIME_MIN_NoneZero;
            }

            // The editor itself performs the range check and supplies ErrorText; a valid result
            // clears the mark and an invalid one shows that text.
            bool valid = target.ValidateValue(min, max);

            if (valid == true)
            {
                SetErrorProvider(target, string.Empty);
                valid = true;
            }
            else
            {
                SetErrorProvider(target, target.ErrorText);
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// NumericEditorグループのトータル値が指定の範囲に収まるかどうかのチェックを行う
        /// </summary>
        /// <param name="targetList"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        private bool ValidateTotalNumericValue(CalvetixNumericEditor[] targetList,
                                               double min, double max, int step)
        {
            // Only visible editors are summed, so in BGE mode the total is just B, and a value
            // left in a hidden C or D is ignored.
            bool isValid = false;
            double sum = 0;

            List<CalvetixNumericEditor> errorPosition = new List<CalvetixNumericEditor>();

            foreach (CalvetixNumericEditor ultraNumericEditor in targetList)
            {
                if (ultraNumericEditor.Visible)
                {
                    try
                    {
                        sum += (double)ultraNumericEditor.Value;
                    }
                    catch (NullReferenceException)
                    {
                        // A null Value in a visible editor returns false at once, before any mark
                        // is written.
                        return false;
                    }

                    errorPosition.Add(ultraNumericEditor);
                }
            }

            // Both bounds allow a slip of LC_Constant.DoubleEpsilon, so a sum that lands just past
            // MAX_PERCENTAGE through floating-point noise still passes.
            isValid = (min - sum < CommonData.LC_Constant.DoubleEpsilon)
                      && (sum - max < CommonData.LC_Constant.DoubleEpsilon);

            string message = string.Empty;

            if (!isValid)
            {
                // The third format value is 10 to the power of minus step; with DECIMAL_POINT_CONC
                // of 1 it is 0.1.
                message = string.Format(Properties.Resources.ErrorMessage_InvalidRange,
                                        min,
                                        max,
                                        Math.Pow(10, step * -1));
            }

            // Every summed editor gets the same message, or an empty one when the total is in
            // range, which replaces any mark an earlier ValidateNumericControl call set on it.
            foreach (CalvetixNumericEditor ultraNumericEditor in errorPosition)
            {
                SetErrorProvider(ultraNumericEditor, message);
            }

            return isValid;
        }

        /// <summary>
        /// 設定とアラート用のエラープロバイダをセットする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="message"></param>
        private void SetErrorProvider(Control sender, string message)
        {
            // The ErrorProvider mark is set on every call; the listener notice is built only when
            // AddErrorEvent has subscribers.
            _errorProvider.SetError(sender, message);

            // Pump画面にエラー情報を通知
            if (this.AddErrorEvent != null)
            {
                if (message != string.Empty)
                {
                    // Only a non-empty message is wrapped in the
                    // ErrorMessage_SimpleGradientSettings format; an empty one is still forwarded,
                    // empty, for that editor.
                    message = string.Format(Properties.Resources.ErrorMessage_SimpleGradientSettings, message);
                }

                AddErrorInformationEventArgs eventArgs = new AddErrorInformationEventArgs(this);
                // The ID is the editor's TabIndex plus FORM_ERROR_BASE_INDEX, so an editor with
                // TabIndex 3 reports 103; the event's sender is the editor, while the args carry
                // this control.
                eventArgs.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                eventArgs.Message = message;

                this.AddErrorEvent(sender, eventArgs);
            }
        }

        /// <summary>
        /// Numeric Editorのvalueをint.intの形式で修正する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UltraNumeric_Enter(object sender, EventArgs e)
        {
            CalvetixNumericEditor target = sender as CalvetixNumericEditor;

            if (target == null)
            {
                return;
            }

            // Only the time editors subscribe to Enter, and each focus sets their mask back to
            // nnnn.nn, the same mask the designer gives them.
            if (target == _ultraNumericT1
                || target == _ultraNumericT2
                || target == _ultraNumericT3
                || target == _ultraNumericT4)
            {
                target.MaskInput = "nnnn.nn";
            }
        }

        #region Numeric leave event

        /// <summary>
        /// Numeric Editorをレイアウトに反映する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UltraNumeric_Leave(object sender, EventArgs e)
        {
            // In read-only mode, leaving an editor does nothing.
            if (_isReadOnly)
            {
                return;
            }

            CalvetixNumericEditor target = sender as CalvetixNumericEditor;

            if (target == null)
            {
                return;
            }

            bool isValid = true;

            // Only the editor just left is range-checked, followed by the total of its start or
            // end group, and && stops at the first failure; a time editor gets only its own range
            // check.
            if (target == _ultraNumericStartB_Conc
                || target == _ultraNumericStartC_Conc
                || target == _ultraNumericStartD_Conc)
            {
                CalvetixNumericEditor[] startList = new CalvetixNumericEditor[] {
                    this._ultraNumericStartB_Conc,
                    this._ultraNumericStartC_Conc,
                    this._ultraNumericStartD_Conc
                };
                isValid = isValid && ValidateNumericControl(target, MethodData.MIN_PERCENTAGE,
                                                            MethodData.MAX_PERCENTAGE);
                isValid = isValid && ValidateTotalNumericValue(startList, MethodData.MIN_PERCENTAGE,
                                                               MethodData.MAX_PERCENTAGE, DECIMAL_POINT_CONC);
            }
            else if (target == _ultraNumericEndB_Conc
                    || target == _ultraNumericEndC_Conc
                    || target == _ultraNumericEndD_Conc)
            {
                CalvetixNumericEditor[] endList = new CalvetixNumericEditor[] {
                    this._ultraNumericEndB_Conc,
                    this._ultraNumericEndC_Conc,
                    this._ultraNumericEndD_Conc
                };
                isValid = isValid && ValidateNumericControl(target, MethodData.MIN_PERCENTAGE,
                                                          MethodData.MAX_PERCENTAGE);
                isValid = isValid && ValidateTotalNumericValue(endList, MethodData.MIN_PERCENTAGE,
                                                             MethodData.MAX_PERCENTAGE, DECIMAL_POINT_CONC);
            }
            else if (target == _ultraNumericT1
                   || target == _ultraNumericT2
                   || target == _ultraNumericT3
                   || target == _ultraNumericT4)
            {
                isValid = isValid && ValidateNumericControl(target, TIME_MIN, TIME_MAX);
            }

            if (isValid)
            {
                List<FlowProgramData> list;
                double stopTime;
                // GetData with validation reruns ValidateData over every editor and then
                // regenerates the program at flow 1.0. Only if both succeed are the stop time,
                // start percentages, graph and setting change pushed out, in that order.
                bool result = GetData(1.0, out list, out stopTime, true);
                if (result)
                {
                    UpdateStopTime(stopTime);

                    // UnicoreUIにTP送信
                    this.FireUpdatedInitFlow();

                    // GraphUI is used without a null check, so it must be assigned before this
                    // point is reached; its LCStopTime is set before UpdateGraph receives the
                    // list.
                    this.GraphUI.LCStopTime = stopTime;
                    this.GraphUI.UpdateGraph(list);

                    // GraphUIコントロールからPumpUIへGraduentSettingが変更された通知
                    if (UpdateSimpleGdadientSetting != null)
                    {
                        this.UpdateSimpleGdadientSetting(this, new EventArgs());
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 外にtotalTimeの変更を伝えます
        /// </summary>
        /// <param name="stopTime"></param>
        private void UpdateStopTime(double stopTime)
        {
            // ChangeTotalTime is raised only when it has subscribers.
            if (this.ChangeTotalTime != null)
            {
                this.ChangeTotalTime(stopTime);
            }
        }

        /// <summary>
        /// NumericEditの有効数字をチェックする
        /// </summary>
        /// <param name="target"></param>
        private void CheckTimeSignificantDigits(CalvetixNumericEditor target)
        {
        }

        /// <summary>
        /// 内部の数値が何かしら変更されたら
        /// </summary>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            if (_isReadOnly)
            {
                return;
            }

            // Any value change that reaches this handler, including one made from code while not
            // read-only, sets IsDirty; DirtyEvent carries no arguments.
            this.IsDirty = true;

            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// 可視状態の切り替え情報を受け取る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SimpleGradientSettingsUI_VisibleChanged(object sender, EventArgs e)
        {
            // When the control becomes visible, the leave handler runs as though start B had lost
            // focus, so values loaded by UpdateUI while hidden are revalidated and, if valid, sent
            // to the graph and listeners.
            if (this.Visible)
            {
                UltraNumeric_Leave(this._ultraNumericStartB_Conc, e);
            }
        }
        #endregion

        /// <summary>
        /// Returns 0 when the Value is null or cannot be cast to double, since any exception is
        /// swallowed.
        /// </summary>
        private double GetNumericValue(CalvetixNumericEditor editor)
        {
            double ret = 0;

            try
            {
                ret = (double)editor.Value;
            }
            catch (Exception) { }

            return ret;
        }

        private void FireUpdatedInitFlow()
        {
            // Without subscribers, the editors are not even read.
            if (UpdatedInitFlow == null) return;

            double concB = GetNumericValue(this._ultraNumericStartB_Conc);
            double concC = GetNumericValue(this._ultraNumericStartC_Conc);
            double concD = GetNumericValue(this._ultraNumericStartD_Conc);

            if (UpdatedInitFlow != null)
            {
                // Carries the start concentrations of B, C and D; the three curves are
                // always 0.
                this.UpdatedInitFlow(
                        this,
                        new PumpInitFlowSettingUI.ChangeInitFlowEventArgs(
                            concB, concC, concD,
                            0, 0, 0));
            }
        }

        /// <summary>
        /// Each read of this mode in the class sits in a branch that also requires
        /// IsSimpleMethodUI: in UpdateUI, ValidateStartEndConc and ValidateData.
        /// </summary>
        internal enum EnumSimpleMethodSettingMode
        {
            /// <summary>
            /// グラジェント制御Off(流量モード) Conc=開始時に設定した値で固定
            /// </summary>
            GradientOff = 0,

            /// <summary>
            /// グラジェント制御On(濃度モード)
            /// </summary>
            GradientOn = 1
        }

        // グラジェント制御使用の有無を保持
        /// <summary>
        /// Start Conditionボタン押下時、Pump GUIからスタータイププロパティ情報を受け取る。
        /// </summary>
        /// <param name="mode"></param>
        internal void SetSimpleMethodSettingsMode(EnumSimpleMethodSettingMode mode)
        {
            // Outside the simple method UI the call does nothing, and the mode is not stored.
            if (this.IsSimpleMethodUI)
            {
                this._simpleMethodSettingsMode = mode;

                // GradientOn enables the end and time editors and GradientOff disables them; the
                // start editors are not touched.
                bool valid = (mode == EnumSimpleMethodSettingMode.GradientOn);
                _ultraNumericEndB_Conc.Enabled = valid;
                _ultraNumericEndC_Conc.Enabled = valid;
                _ultraNumericEndD_Conc.Enabled = valid;

                _ultraNumericT1.Enabled = valid;
                _ultraNumericT2.Enabled = valid;
                _ultraNumericT3.Enabled = valid;
                _ultraNumericT4.Enabled = valid;

                // Replays the leave handler for T1, so a valid setting is regenerated and pushed
                // out at once. ValidateData then refreshes every mark, which matters when T1's own
                // check fails and the leave handler stops there.
                this.UltraNumeric_Leave(_ultraNumericT1, new EventArgs());

                this.ValidateData();
            }
        }

        /// <summary>
        /// Same shape as EventHandler; it types UpdateSimpleGdadientSetting, which
        /// UltraNumeric_Leave raises with empty EventArgs.
        /// </summary>
        public delegate void UpdateSimpleGradientSettingEventHandler(object sender, EventArgs e);
    }
}
