/*
 * Edits a simple gradient as start and end concentrations for solvents B, C and D plus four times
 * T1 to T4, and converts it to and from a list of FlowProgramData through one shared
 * FlowProgramConverter. UpdateUI loads a time program into the editors, but only while the control
 * is hidden; becoming visible then replays a focus-leave on StartB so everything is revalidated
 * and redrawn. Each focus-leave validates the edited group, rebuilds the program with GetData, and
 * pushes the stop time, initial flow and graph to listeners and GraphUI. Every error icon goes
 * through SetErrorProvider, which also reports it outward by AddErrorEvent. The _isReadOnly flag
 * and the simple-method mode decide which handlers and checks run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Pump.Properties;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>Simple Gradient Settings</summary>
    public partial class SimpleGradientSettingsUI : UserControl
    {
        /// <summary>時間の最小値。入力規制されているので0でOK</summary>
        private static readonly double TIME_MIN = 0.0;
        /// <summary>時間の最小値（０以外）</summary>
        private static readonly double TIME_MIN_NoneZero = 0.01;
        /// <summary>時間の最大値</summary>
        private static readonly double TIME_MAX = 9999.88;
        /// <summary>フォームエラーのイベントを呼ぶ際のベース番号</summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 100;

        /// <summary>濃度Bの初期値 フィールドのデフォルト値もこの値を使う(ライブラリにあわせる)</summary>
        private static readonly double INIT_START_CONC_B = 5.0;
        /// <summary>濃度Cの初期値 フィールドのデフォルト値もこの値を使う(ライブラリにあわせる)</summary>
        private static readonly double INIT_START_CONC_C = 0.0;
        /// <summary>濃度Dの初期値 フィールドのデフォルト値もこの値を使う(ライブラリにあわせる)</summary>
        private static readonly double INIT_START_CONC_D = 0.0;
        /// <summary>濃度Bの最終値の初期値 フィールドのデフォルト値もこの値を使う(ライブラリにあわせる)</summary>
        private static readonly double INIT_END_CONC_B = 95.0;
        /// <summary>濃度Cの最終値の初期値 フィールドのデフォルト値もこの値を使う(ライブラリにあわせる)</summary>
        private static readonly double INIT_END_CONC_C = 0.0;
        /// <summary>濃度Dの最終値の初期値 フィールドのデフォルト値もこの値を使う(ライブラリにあわせる)</summary>
        private static readonly double INIT_END_CONC_D = 0.0;
        /// <summary>時間T1の初期値 フィールドのデフォルト値もこの値を使う(ライブラリにあわせる)</summary>
        internal static readonly double INIT_T1_TIME = 0.0;
        /// <summary>時間T2の初期値 フィールドのデフォルト値もこの値を使う(ライブラリにあわせる)</summary>
        internal static readonly double INIT_T2_TIME = 5.0;
        /// <summary>時間T3の初期値 フィールドのデフォルト値もこの値を使う(ライブラリにあわせる)</summary>
        internal static readonly double INIT_T3_TIME = 3.0;
        /// <summary>時間T4の初期値 フィールドのデフォルト値もこの値を使う(ライブラリにあわせる)</summary>
        internal static readonly double INIT_T4_TIME = 2.0;

        /// <summary>濃度の小数点以下桁 入力規制の時に必要</summary>
        private static readonly int DECIMAL_POINT_CONC = 1;

        /// <summary>T4のタイムイベント非表示時の値</summary>
        private static readonly double T4_TIME_WHEN_INVISIBLE = 0.01;

        /// <summary>ダーティイベント</summary>
        public event Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler DirtyEvent;

        /// <summary>エラーを外にだす</summary>
        public event Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler AddErrorEvent;
        
        /// <summary>総時間変更通知</summary>
        /// <param name="time">時間</param>
        /// <param name="limitMin">最小値制限値。Nullの場合、制限なし</param>
        public delegate void ChangeTotalTimeEventHandler(double time, double? limitMin);

        /// <summary>総時間変更通知イベント（CBM20ALCの傾斜プログラムのタイムプログラムの先頭を変更する。）</summary>
        public event ChangeTotalTimeEventHandler ChangeTotalTime;

        /// <summary>単純シーケンスの設定を更新したとき</summary>
        public event UpdateSimpleGradientSettingEventHandler UpdateSimpleGdadientSetting;

        /// <summary>
        /// シンプルなシーケンスの設定を更新したとき。
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">更新情報</param>
        public delegate void UpdateSimpleGradientSettingEventHandler(object sender, EventArgs e);

        /// <summary>初期流量のイベント</summary>
        public event EventHandler<PumpInitFlowSettingUI.ChangeInitFlowEventArgs> UpdatedInitFlow;

        /// <summary>グラフUI</summary>
        public GradientGraphUI GraphUI { get; set; }

        /// <summary>コントロールの状態が変更されている場合True 外から変更する場合がある</summary>
        public bool IsDirty { get; set; }
        
        /// <summary>LCモジュールのストップ時間</summary>
        public double LCStopTime { get; set; }
        /// <summary>読み取り専用モード</summary>
        private bool _isReadOnly;

        /// <summary>オペレーションモード</summary>
        private EnumPumpMode _operationMode;

        #region メソッド簡易設定
        /// <summary>コントローラー通信タイプがメソッド簡易設定である場合True。それ以外はFalse</summary>
        internal bool IsSimpleMethodUI { get; set; }
        /// <summary>メソッド簡易設定の設定値変更モード</summary>
        internal enum EnumSimpleMethodSettingMode
        {
            /// <summary>
            /// Zero is GradientOff, but the field below starts at GradientOn, so a fresh control
            /// treats the gradient as on until SetSimpleMethodSettingsMode changes it.
            /// </summary>
            GradientOff = 0, // オフ
            GradientOn,      // オン
        }
        /// <summary>メソッド簡易設定の設定値変更モード</summary>
        private EnumSimpleMethodSettingMode _simpleMethodSettingsMode = EnumSimpleMethodSettingMode.GradientOn;
        #endregion

        /// <summary>データ変換クラス</summary>
        private FlowProgramConverter _converter = new FlowProgramConverter();

        /// <summary>コンストラクタ</summary>
        public SimpleGradientSettingsUI()
        {
            // Must run first, because every editor used below is created there.
            InitializeComponent();

            // 変更フラグ
            this.IsDirty = false;

            // コントローラー通信タイプ
            this.IsSimpleMethodUI = false;

            #region 初期値
            // These defaults are kept in the converter and read back only by InitializeData; they
            // do not fill the editors here.
            this._converter.DefaultSimpleData.StartConcB = SimpleGradientSettingsUI.INIT_START_CONC_B;            // 濃度Bの初期値
            this._converter.DefaultSimpleData.StartConcC = SimpleGradientSettingsUI.INIT_START_CONC_C;            // 濃度Cの初期値
            this._converter.DefaultSimpleData.StartConcD = SimpleGradientSettingsUI.INIT_START_CONC_D;            // 濃度Dの初期値
            this._converter.DefaultSimpleData.EndConcB   = SimpleGradientSettingsUI.INIT_END_CONC_B;              // 濃度Bの最終値の初期値
            this._converter.DefaultSimpleData.EndConcC   = SimpleGradientSettingsUI.INIT_END_CONC_C;              // 濃度Cの最終値の初期値
            this._converter.DefaultSimpleData.EndConcD   = SimpleGradientSettingsUI.INIT_END_CONC_D;              // 濃度Dの最終値の初期値
            this._converter.DefaultSimpleData.T1         = SimpleGradientSettingsUI.INIT_T1_TIME;              // 時間T1の初期値
            this._converter.DefaultSimpleData.T2         = SimpleGradientSettingsUI.INIT_T2_TIME;              // 時間T2の初期値
            this._converter.DefaultSimpleData.T3         = SimpleGradientSettingsUI.INIT_T3_TIME;              // 時間T3の初期値
            this._converter.DefaultSimpleData.T4         = SimpleGradientSettingsUI.INIT_T4_TIME;              // 時間T4の初期値
            #endregion

            // With the method stop time turned off, T4 stays hidden and holds 0.01 for good.
            // UpdateUI and InitializeData skip T4 in that case, and GetData substitutes the same
            // 0.01, so the value here is what later validation of T4 sees.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                // ストップタイムがなしである場合
                // T4Timeを非表示にして非表示値を設定する
                this._ultraNumericT4.Value = SimpleGradientSettingsUI.T4_TIME_WHEN_INVISIBLE;
                // Hidden editors still take part in ValidateNumericControl. T4 passes at 0.01
                // because its minimum is raised to 0.01 there.
                this._ultraNumericT4.Visible = false;
            }
        }

        /// <summary>ポンプの動作状態に関連する項目をセットする</summary>
        /// <param name="pumpMode">ポンプの動作状態</param>
        /// <param name="stopTime">LCストップタイム</param>
        /// <param name="timeProgram">傾斜プログラム</param>
        /// <param name="isShowMessage">メッセージの表示</param>
        /// <returns>更新した場合True。キャンセルされた場合False</returns>
        internal bool UpdateUI(EnumPumpMode pumpMode, double stopTime, List<FlowProgramData> timeProgram, bool isShowMessage = false)
        {
            // 表示中は更新を許可しない
            if (this.Visible)
            {
                // Returns true, not false, so callers treat a visible control as up to date even
                // though nothing was loaded. The VisibleChanged handler rebuilds from the editors
                // instead.
                return true;
            }

            // Stored before SetPumpMode, because ValidateStartEndConc reads it later.
            this._operationMode = pumpMode;

            // Sets editor visibility, which ValidateTotalNumericValue relies on when it sums only
            // visible editors.
            this.SetPumpMode(pumpMode);

            // Sorts the caller's list in place by Time, with nulls first. For a null m and a
            // non-null n the result is 0 - 1 = -1. Times 3.0, 0.0, 1.5 end up ordered 0.0, 1.5,
            // 3.0.
            timeProgram.Sort(delegate(FlowProgramData m, FlowProgramData n) { if (m == null || n == null) { return (m == null ? 0 : 1) - (n == null ? 0 : 1); } return 0 < m.Time - n.Time ? 1 : m.Time - n.Time < 0 ? -1 : 0; });

            // FlowProgramData型のListにする
            List<FlowProgramData> timeProgramFull = new List<FlowProgramData>();
            // The sorted list is copied without its null entries, so the converter gets only real
            // rows.
            foreach (FlowProgramData f in timeProgram)
            {
                if (f == null)
                {
                    continue;
                }
                timeProgramFull.Add(f);
            }

            #region 傾斜プログラムの初期値変更の見直し
            // When the converter cannot express the program as a simple gradient, the normal UI
            // asks for confirmation. Its simple-method variant carries on with whatever SimpleData
            // the converter holds.
            if (!this._converter.SetFlowProgram(stopTime, timeProgramFull))
            {
                // メソッド簡易設定でない場合のみメッセージを表示する
                if (!this.IsSimpleMethodUI)
                {
                    // Defaults to Cancel, so without isShowMessage a failed conversion always
                    // aborts and returns false, leaving the editors untouched.
                    DialogResult dr = DialogResult.Cancel;

                    if (isShowMessage)
                    {
                        // Only OK lets the load continue. Closing or cancelling the box returns
                        // false below.
                        dr = MessageBox.Show(Properties.Resources.SimpleGradientNoticeMessage, Properties.Resources.MessageBoxTitle_confirmation, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                    }

                    if (dr == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }
            #endregion

            // Time Program の 濃度、時間を計算した結果をセット
            FlowProgramConverter.SimpleSetting setting = this._converter.SimpleData;

            // Each assignment raises ValueChanged, which sets IsDirty and fires DirtyEvent unless
            // read-only. IsDirty is cleared again at the end of this method.
            this._ultraNumericStartB_Conc.Value = setting.StartConcB;
            this._ultraNumericStartC_Conc.Value = setting.StartConcC;
            this._ultraNumericStartD_Conc.Value = setting.StartConcD;
            this._ultraNumericEndB_Conc.Value = setting.EndConcB;
            this._ultraNumericEndC_Conc.Value = setting.EndConcC;
            this._ultraNumericEndD_Conc.Value = setting.EndConcD;
            this._ultraNumericT1.Value = setting.T1;
            this._ultraNumericT2.Value = setting.T2;
            this._ultraNumericT3.Value = setting.T3;
            // T4 is written only when the stop time is enabled. Otherwise it keeps the 0.01 set in
            // the constructor.
            if (OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                // メソッドストップタイムありなら設定
                // ここで設定しないとT4Visibleの時に余計な値が入る
                this._ultraNumericT4.Value = setting.T4;
            }

            // Unlike ValidateData, these calls are not chained with &&, so every editor's error
            // icon is refreshed even after an earlier one fails.
            this.ValidateNumericControl(this._ultraNumericStartB_Conc, FlowProgramData.MinPercent, FlowProgramData.MaxPercent);
            this.ValidateNumericControl(this._ultraNumericStartC_Conc, FlowProgramData.MinPercent, FlowProgramData.MaxPercent);
            this.ValidateNumericControl(this._ultraNumericStartD_Conc, FlowProgramData.MinPercent, FlowProgramData.MaxPercent);
            // This array is reused below for the start-versus-end comparison.
            CalvetixNumericEditor[] start = { this._ultraNumericStartB_Conc, this._ultraNumericStartC_Conc, this._ultraNumericStartD_Conc };
            this.ValidateTotalNumericValue(start, FlowProgramData.MinPercent, FlowProgramData.MaxPercent, SimpleGradientSettingsUI.DECIMAL_POINT_CONC);

            // In simple-method GradientOff mode, only the start concentrations matter. Stale icons
            // on the end and time editors are cleared rather than checked.
            if (this.IsSimpleMethodUI && this._simpleMethodSettingsMode == EnumSimpleMethodSettingMode.GradientOff)
            {
                // Offの場合は右側ソース流量の表示はしない
                SetErrorProvider(this._ultraNumericEndB_Conc, String.Empty);
                // Clearing also sends an empty message through AddErrorEvent, so outside error
                // lists drop these entries too.
                SetErrorProvider(this._ultraNumericEndC_Conc, String.Empty);
                SetErrorProvider(this._ultraNumericEndD_Conc, String.Empty);
                SetErrorProvider(this._ultraNumericT1, String.Empty);
                SetErrorProvider(this._ultraNumericT2, String.Empty);
                SetErrorProvider(this._ultraNumericT3, String.Empty);
                SetErrorProvider(this._ultraNumericT4, String.Empty);
            }
            else
            {
                // Onの場合は右側流量含めて内容を確認する
                this.ValidateNumericControl(this._ultraNumericEndB_Conc, FlowProgramData.MinPercent, FlowProgramData.MaxPercent);
                // Each end concentration is checked on its own, then the sum of the visible ones,
                // then whether the whole end set equals the start set.
                this.ValidateNumericControl(this._ultraNumericEndC_Conc, FlowProgramData.MinPercent, FlowProgramData.MaxPercent);
                this.ValidateNumericControl(this._ultraNumericEndD_Conc, FlowProgramData.MinPercent, FlowProgramData.MaxPercent);
                // B, C and D must stay in the same order as in start, because ValidateStartEndConc
                // pairs them by index.
                CalvetixNumericEditor[] end = { this._ultraNumericEndB_Conc, this._ultraNumericEndC_Conc, this._ultraNumericEndD_Conc };
                this.ValidateTotalNumericValue(end, FlowProgramData.MinPercent, FlowProgramData.MaxPercent, SimpleGradientSettingsUI.DECIMAL_POINT_CONC);
                this.ValidateStartEndConc(start, end);
                // T2 and T4 get a minimum of 0.01 inside ValidateNumericControl, so only T1 and T3
                // may be zero.
                this.ValidateNumericControl(this._ultraNumericT1, SimpleGradientSettingsUI.TIME_MIN, SimpleGradientSettingsUI.TIME_MAX);
                this.ValidateNumericControl(this._ultraNumericT2, SimpleGradientSettingsUI.TIME_MIN, SimpleGradientSettingsUI.TIME_MAX);
                this.ValidateNumericControl(this._ultraNumericT3, SimpleGradientSettingsUI.TIME_MIN, SimpleGradientSettingsUI.TIME_MAX);
                this.ValidateNumericControl(this._ultraNumericT4, SimpleGradientSettingsUI.TIME_MIN, SimpleGradientSettingsUI.TIME_MAX);
            }

            // 総時間変更を親ノードに伝える
            double? tmpFlowProgramTimeMax = this.GetMaxFlowProgramTime();
            // Sends the stop time the caller passed in, not one recomputed by the converter,
            // together with T1+T2+T3+0.01 as the lower limit.
            this.UpdateStopTime(stopTime, tmpFlowProgramTimeMax);
            
            // 初期流量変更を知らせる
            this.FireUpdatedInitFlow();
            // 終わったら、変更フラグ下ろす
            this.IsDirty = false;

            // Reached both for a clean conversion and after the user accepted the notice.
            return true;
        }

        #region 追加、変更

        /// <summary>
        /// FlowProgramの最大時間を取得
        /// </summary>
        /// <returns>FlowProgramの最大時間</returns>
        private double? GetMaxFlowProgramTime()
        {
            // Stays null when any of T1 to T3 has no double value, for example while an editor is
            // blank. Listeners then get no lower limit.
            double? result = null;
            if (this._ultraNumericT1.Value is double && this._ultraNumericT2.Value is double && this._ultraNumericT3.Value is double)
            {
                // With the defaults T1=0, T2=5 and T3=3, this gives 8.01. T4 is not included.
                result = ((double)this._ultraNumericT1.Value + (double)this._ultraNumericT2.Value + (double)this._ultraNumericT3.Value + 0.01);
            }
            return result;
        }

        /// <summary>スタート流量とエンド流量が同じかをチェックする</summary>
        /// <param name="start">スタート流量の数値エディタ</param>
        /// <param name="end">エンド流量の数値エディタ</param>
        /// <returns>スタート流量とエンド流量が異なる値である場合True。それ以外はFalse</returns>
        private bool ValidateStartEndConc(CalvetixNumericEditor[] start, CalvetixNumericEditor[] end)
        {
            #region メソッド簡易設定
            // These early exits only apply in simple-method mode. The normal UI always runs the
            // comparison below.
            if (this.IsSimpleMethodUI)
            {
                // In isocratic mode, start and end are not compared. Every icon in both groups is
                // cleared and the check counts as passed.
                if (this._operationMode == EnumPumpMode.ISO)
                {
                    // エラー表示だけ消して終わる。
                    foreach (CalvetixNumericEditor editor in start)
                    {
                        SetErrorProvider(editor, string.Empty);
                    }
                    foreach (CalvetixNumericEditor editor in end)
                    {
                        SetErrorProvider(editor, string.Empty);
                    }
                    // True here means "no conflict". ValidateData and UpdateUI continue as if
                    // start and end differed.
                    return true;
                }
                else if (this._simpleMethodSettingsMode == EnumSimpleMethodSettingMode.GradientOff)
                {
                    // シーケンスオフの場合は左側の流量にだけエラー表示がでるので
                    foreach (CalvetixNumericEditor editor in end)
                    {
                        // Only the end group is cleared, so range errors on the start editors stay
                        // visible.
                        SetErrorProvider(editor, string.Empty);
                    }

                    // 以後のチェックは不要
                    return true;
                }
            }
            #endregion

            // Starts as false and becomes true as soon as one pair differs. Hidden C and D editors
            // are compared too, so their values can make the sets differ.
            bool result = false;
            try
            {
                // The comparison covers visible and hidden pairs alike.
                double v = 0;
                double x = 0;
                for (int i = 0; i < start.Length; i++)
                {
                    // Unboxing a null Value throws here and lands in the catch, which returns
                    // false without touching any icon.
                    v = (double)start[i].Value;
                    x = (double)end[i].Value;
                    // Both sides are rounded to one decimal before comparing. So 5.04 and 5.0
                    // become equal, and the pair counts as unchanged.
                    CalvetixNumericEditor.MathRound(ref v, 1);
                    CalvetixNumericEditor.MathRound(ref x, 1);
                    // With start 5/0/0 and end 95/0/0, pair B already differs and the loop stops
                    // with true.
                    if (!FlowProgramConverter.DoubleEqual(v, x, 0.01))
                    {
                        result = true;
                        break;
                    }
                }
                // With start 5/0/0 and end 5/0/0, no pair differs, so all six editors carry the
                // same message.
                if (result == false)
                {
                    // 2つとも必ずエラーにする
                    foreach (CalvetixNumericEditor editor in start)
                    {
                        // The same message goes on both groups, so fixing either side clears the
                        // error on the next check.
                        SetErrorProvider(editor, Properties.Resources.ErrorMessage_StartConcSameAsEndConc);
                    }
                    foreach (CalvetixNumericEditor editor in end)
                    {
                        SetErrorProvider(editor, Properties.Resources.ErrorMessage_StartConcSameAsEndConc);
                    }
                }
                else
                {
                    // 異なってたら消しておく
                    foreach (CalvetixNumericEditor editor in start)
                    {
                        // Also removes range icons left on these editors by earlier checks.
                        SetErrorProvider(editor, string.Empty);
                    }
                    foreach (CalvetixNumericEditor editor in end)
                    {
                        SetErrorProvider(editor, string.Empty);
                    }
                }
            }
            catch (Exception)
            {
                // Covers the null-value case. Any icons from a previous run are left as they were.
                result = false;
            }
            // ValidateData chains on this value, so false stops the time checks that follow it.
            return result;
        }

        #endregion 追加、変更

        /// <summary>
        /// 再描画させる
        /// </summary>
        internal void RefleshForms()
        {
            // Assigning null and then the same image again makes the BackgroundImage setter run
            // twice, so the control repaints with the unchanged image.
            Image image = this.BackgroundImage;
            this.BackgroundImage = null;
            this.BackgroundImage = image;
        }

        /// <summary>傾斜プログラムデータを作成可能かを検査する</summary>
        /// <returns>傾斜プログラムデータを作成できる場合True。それ以外はFalse</returns>
        internal bool ValidateData()
        {
            // Chained with &&, so after the first failure the later checks are skipped. Their
            // editors keep whatever icon they had before.
            bool result = true;

            #region 初期流量分

            // Only the three start editors are range-checked individually before the initial flow
            // is reported.
            result = result && this.ValidateNumericControl(this._ultraNumericStartB_Conc, FlowProgramData.MinPercent, FlowProgramData.MaxPercent);
            result = result && this.ValidateNumericControl(this._ultraNumericStartC_Conc, FlowProgramData.MinPercent, FlowProgramData.MaxPercent);
            result = result && this.ValidateNumericControl(this._ultraNumericStartD_Conc, FlowProgramData.MinPercent, FlowProgramData.MaxPercent);
            // 初期流量変更を知らせる
            if (result)
            {
                // Listeners hear about the new start concentrations even if the start sum check
                // below then fails.
                this.FireUpdatedInitFlow();
            }
            CalvetixNumericEditor[] start = { this._ultraNumericStartB_Conc, this._ultraNumericStartC_Conc, this._ultraNumericStartD_Conc };
            // The start sum is checked here, after the initial flow has already been reported.
            result = result && this.ValidateTotalNumericValue(start, FlowProgramData.MinPercent, FlowProgramData.MaxPercent, SimpleGradientSettingsUI.DECIMAL_POINT_CONC);
            #endregion

            #region メソッド簡易設定
            // Returns early with only the start results. No program is built, and GraphUI is not
            // touched in this mode.
            if (this.IsSimpleMethodUI && this._simpleMethodSettingsMode == EnumSimpleMethodSettingMode.GradientOff)
            {
                // Offの場合は右側ソース流量の表示はしない
                SetErrorProvider(this._ultraNumericEndB_Conc, String.Empty);
                SetErrorProvider(this._ultraNumericEndC_Conc, String.Empty);
                SetErrorProvider(this._ultraNumericEndD_Conc, String.Empty);
                SetErrorProvider(this._ultraNumericT1, String.Empty);
                SetErrorProvider(this._ultraNumericT2, String.Empty);
                SetErrorProvider(this._ultraNumericT3, String.Empty);
                SetErrorProvider(this._ultraNumericT4, String.Empty);
                // A true result here skips the stop-time limit check below.
                return result;
            }
            else
            {
                // Checked in the same order as in UpdateUI, but chained with &&, so one failure
                // leaves the remaining editors unchecked.
                result = result && this.ValidateNumericControl(this._ultraNumericEndB_Conc, FlowProgramData.MinPercent, FlowProgramData.MaxPercent);
                result = result && this.ValidateNumericControl(this._ultraNumericEndC_Conc, FlowProgramData.MinPercent, FlowProgramData.MaxPercent);
                result = result && this.ValidateNumericControl(this._ultraNumericEndD_Conc, FlowProgramData.MinPercent, FlowProgramData.MaxPercent);
                CalvetixNumericEditor[] end = { this._ultraNumericEndB_Conc, this._ultraNumericEndC_Conc, this._ultraNumericEndD_Conc };
                result = result && this.ValidateTotalNumericValue(end, FlowProgramData.MinPercent, FlowProgramData.MaxPercent, SimpleGradientSettingsUI.DECIMAL_POINT_CONC);
                // Here a start set equal to the end set makes the whole data invalid.
                result = result && this.ValidateStartEndConc(start, end);

                result = result && this.ValidateNumericControl(this._ultraNumericT1, SimpleGradientSettingsUI.TIME_MIN, SimpleGradientSettingsUI.TIME_MAX);
                result = result && this.ValidateNumericControl(this._ultraNumericT2, SimpleGradientSettingsUI.TIME_MIN, SimpleGradientSettingsUI.TIME_MAX);
                result = result && this.ValidateNumericControl(this._ultraNumericT3, SimpleGradientSettingsUI.TIME_MIN, SimpleGradientSettingsUI.TIME_MAX);
                // T4 is checked even when hidden. Its fixed 0.01 passes the 0.01 minimum that
                // ValidateNumericControl applies to T4.
                result = result && this.ValidateNumericControl(this._ultraNumericT4, SimpleGradientSettingsUI.TIME_MIN, SimpleGradientSettingsUI.TIME_MAX);
            }
            if (result)
            {
                // The program is built only to measure the total time against
                // FlowProgramData.MaxStopTime.
                List<FlowProgramData> timeProgram = null;
                // A flow of 1.0 is passed to GetData here; this program is used only to measure
                // time and draw the graph.
                double stopTime = 0.0;
                // isValidate must be false here, since GetData with validation calls back into
                // this method.
                this.GetData(1.0, out timeProgram, out stopTime, false);

                // 少数桁を2けたまでにする
                CalvetixNumericEditor.MathRound(ref stopTime, 2);

                // Allows 0.001 of rounding slack. A stop time equal to MaxStopTime passes, and
                // anything more than 0.001 above it fails.
                if ((FlowProgramData.MaxStopTime - stopTime) < -0.001)
                {
                    // The sum limit is reported on all four time editors, since any of them could
                    // be shortened.
                    SetErrorProvider(this._ultraNumericT1, String.Format(Properties.Resources.ErrorMessage_InvalidRange_SumTime, FlowProgramData.MaxStopTime));
                    SetErrorProvider(this._ultraNumericT2, String.Format(Properties.Resources.ErrorMessage_InvalidRange_SumTime, FlowProgramData.MaxStopTime));
                    SetErrorProvider(this._ultraNumericT3, String.Format(Properties.Resources.ErrorMessage_InvalidRange_SumTime, FlowProgramData.MaxStopTime));
                    SetErrorProvider(this._ultraNumericT4, String.Format(Properties.Resources.ErrorMessage_InvalidRange_SumTime, FlowProgramData.MaxStopTime));
                    // A total over the limit makes the data invalid even though every single field
                    // is in range.
                    result = false;
                }
                else
                {
                    // Clears the total-time message left by an earlier failure of this same check.
                    SetErrorProvider(this._ultraNumericT1, String.Empty);
                    SetErrorProvider(this._ultraNumericT2, String.Empty);
                    SetErrorProvider(this._ultraNumericT3, String.Empty);
                    SetErrorProvider(this._ultraNumericT4, String.Empty);

                    // 描画のために取ってきた値を基にストップタイムを更新
                    double? tmpFlowProgramTimeMax = this.GetMaxFlowProgramTime();
                    // The stop time comes from the converter here, unlike in UpdateUI, which
                    // passes on the caller's value.
                    this.UpdateStopTime(stopTime, tmpFlowProgramTimeMax);
                    // GraphUI must be set before this point. Nothing here checks it for null.
                    this.GraphUI.LCStopTime = stopTime;
                    this.GraphUI.UpdateGraph(timeProgram);
                }
            }
            #endregion
            return result;
        }

        /// <summary>時間プログラムデータを取得する</summary>
        /// <param name="currentFlow">流量</param>
        /// <param name="list">値時間プログラム</param>
        /// <param name="stopTime">値時間</param>
        /// <param name="isValidate">検査する場合True。それ以外はFalse。既定値はTrue</param>
        /// <returns>値タイムプログラムを取得できる場合True。それ以外はFalse</returns>
        internal bool GetData(double currentFlow, out List<FlowProgramData> list, out double stopTime, bool isValidate = true)
        {
            // Callers get an empty list and the maximum stop time whenever this returns false.
            list = new List<FlowProgramData>();
            stopTime = FlowProgramData.MaxStopTime;

            // With validation on, this runs the full ValidateData, which itself rebuilds the
            // program once with validation off before the rebuild below.
            if (isValidate && !this.ValidateData())
            {
                return false;
            }

            #region 傾斜プログラムの初期値変更の見直し

            // Each cast assumes a non-null double. With isValidate false, the caller has to
            // guarantee that, as ValidateData does by calling this only after its own checks pass.
            FlowProgramConverter.SimpleSetting setting = new FlowProgramConverter.SimpleSetting();
            setting.StartConcB = (double)this._ultraNumericStartB_Conc.Value;
            setting.StartConcC = (double)this._ultraNumericStartC_Conc.Value;
            setting.StartConcD = (double)this._ultraNumericStartD_Conc.Value;
            setting.EndConcB = (double)this._ultraNumericEndB_Conc.Value;
            setting.EndConcC = (double)this._ultraNumericEndC_Conc.Value;
            setting.EndConcD = (double)this._ultraNumericEndD_Conc.Value;
            setting.T1 = (double)this._ultraNumericT1.Value;
            setting.T2 = (double)this._ultraNumericT2.Value;
            setting.T3 = (double)this._ultraNumericT3.Value;
            // When the stop time is off, T4 is taken as the fixed 0.01 instead of being read from
            // the hidden editor.
            if (OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                setting.T4 = (double)this._ultraNumericT4.Value;
            }
            else
            {
                setting.T4 = SimpleGradientSettingsUI.T4_TIME_WHEN_INVISIBLE;
            }

            // The converter builds the time program from these values, so its StopTime and
            // FlowProgramList match this setting only when it returns true.
            bool ret = this._converter.SetSimpleData(currentFlow, setting);

            if (!ret)
            {
                return false;
            }
            // Both results are read from the shared converter. Later calls to it, such as
            // CheckInitFlowProgram, act on that same instance.
            stopTime = this._converter.StopTime;
            list = this._converter.FlowProgramList;

            #endregion

            return ret;
        }

        /// <summary>読み取り専用モードを設定する</summary>
        /// <param name="readOnly">読み取り専用モードに設定する場合True。設定しない場合False</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // The flag also turns Numeric_ValueChanged and UltraNumeric_Leave into no-ops, so
            // changes made in code while read-only neither mark the control dirty nor trigger
            // validation.
            this._isReadOnly = readOnly;
            this._ultraNumericStartB_Conc.ReadOnly = readOnly;
            this._ultraNumericStartC_Conc.ReadOnly = readOnly;
            this._ultraNumericStartD_Conc.ReadOnly = readOnly;
            this._ultraNumericEndB_Conc.ReadOnly = readOnly;
            this._ultraNumericEndC_Conc.ReadOnly = readOnly;
            this._ultraNumericEndD_Conc.ReadOnly = readOnly;
            this._ultraNumericT1.ReadOnly = readOnly;
            this._ultraNumericT2.ReadOnly = readOnly;
            this._ultraNumericT3.ReadOnly = readOnly;
            this._ultraNumericT4.ReadOnly = readOnly;
        }

        /// <summary>ポンプモードを設定する</summary>
        /// <param name="pumpMode">ポンプモード</param>
        private void SetPumpMode(EnumPumpMode pumpMode)
        {
            // Modes with no case below keep all three solvents visible.
            bool visibleB = true;
            bool visibleC = true;
            bool visibleD = true;
            switch (pumpMode)
            {
                case EnumPumpMode.ISO:
                    // Isocratic mode throws. UpdateUI therefore cannot load an isocratic program,
                    // but it has already stored the mode at this point.
                    throw ExceptionHelper.CreateArgumentException("Isocratic is not supported in simple setting", true);
                // Binary mode shows only B, ternary shows B and C, and low-pressure mode shows B,
                // C and D.
                case EnumPumpMode.BGE:
                    visibleB = true;
                    visibleC = false;
                    visibleD = false;
                    break;
                case EnumPumpMode.TGE:
                    visibleB = true;
                    visibleC = true;
                    visibleD = false;
                    break;
                case EnumPumpMode.LPGE:
                    visibleB = true;
                    visibleC = true;
                    visibleD = true;
                    break;
            }

            // Visibility drives validation: ValidateTotalNumericValue sums only the visible
            // editors, so hidden C or D values do not count toward the total.
            this._ultraNumericStartB_Conc.Visible = visibleB;
            this._ultraNumericStartC_Conc.Visible = visibleC;
            this._ultraNumericStartD_Conc.Visible = visibleD;
            this._ultraNumericEndB_Conc.Visible = visibleB;
            this._ultraNumericEndC_Conc.Visible = visibleC;
            this._ultraNumericEndD_Conc.Visible = visibleD;

            this._ultraLabelStartB_Conc.Visible = visibleB;
            this._ultraLabelStartC_Conc.Visible = visibleC;
            this._ultraLabelStartD_Conc.Visible = visibleD;
            this._ultraLabelEndB_Conc.Visible = visibleB;
            this._ultraLabelEndC_Conc.Visible = visibleC;
            this._ultraLabelEndD_Conc.Visible = visibleD;
        }

        /// <summary>値が正しいかを検査する</summary>
        /// <param name="target">検査対象</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>値が正しい場合True。それ以外はFalse</returns>
        private bool ValidateNumericControl(CalvetixNumericEditor target, double min, double max)
        {
            // T2 and T4 must be non-zero. Their minimum becomes 0.01 whatever the caller passed,
            // and their maximum rises by 0.01, so 9999.88 becomes 9999.89.
            if (target == this._ultraNumericT2 || target == this._ultraNumericT4)
            {
                min = SimpleGradientSettingsUI.TIME_MIN_NoneZero;
                max += SimpleGradientSettingsUI.TIME_MIN_NoneZero;
            }

            // The editor checks its own value against the range and fills ErrorText when it fails.
            bool result = target.ValidateValue(min, max);
            if (result)
            {
                this.SetErrorProvider(target, string.Empty);
                result = true;
            }
            else
            {
                // The editor's own ErrorText is shown and also sent out through AddErrorEvent.
                this.SetErrorProvider(target, target.ErrorText);
                result = false;
            }
            return result;
        }

        /// <summary>表示中のエディタの合計値が範囲内かを検査する</summary>
        /// <param name="targetList">対象のエディタ。Visible==Trueのもののみ数える</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="step">小数点以下桁。エラーメッセージの刻み幅に使う</param>
        /// <returns>合計値が範囲内の場合True。それ以外はFalse</returns>
        private bool ValidateTotalNumericValue(CalvetixNumericEditor[] targetList, double min, double max, int step)
        {
            // The sum covers only visible editors, so in binary mode B alone must fall within the
            // range.
            bool result = false;
            double sumValue = 0.0;

            List<CalvetixNumericEditor> targets = new List<CalvetixNumericEditor>();

            foreach (CalvetixNumericEditor editor in targetList)
            {
                // Skipped editors also get no icon from this check, so an icon set earlier on a
                // hidden editor stays.
                if (!editor.Visible)
                {
                    continue;
                }
                try
                {
                    // Unboxing a null Value throws NullReferenceException, which ends the check as
                    // invalid without changing any icon.
                    sumValue += (double)editor.Value;
                }
                catch (NullReferenceException)
                {
                    // 入力補正前のバリデーションは実行しない
                    return false;
                }
                targets.Add(editor);
            }

            // Both bounds allow LC_Constant.DoubleEpsilon of slack, so a sum of 60.0 + 40.0 that
            // lands a hair above a limit of 100 still passes.
            result = min - sumValue < LC_Constant.DoubleEpsilon && sumValue - max < LC_Constant.DoubleEpsilon;
            string target = string.Empty;
            if (!result)
            {
                // The third argument gives the step: for step 1 it is 10^-1 = 0.1.
                target = String.Format(Properties.Resources.ErrorMessage_InvalidRange, min, max, Math.Pow(10, -1 * step));
            }
            // Every counted editor gets the same text, and an empty text clears the icons again
            // when the sum is back in range.
            foreach (CalvetixNumericEditor editor in targets)
            {
                this.SetErrorProvider(editor, target);
            }
            return result;
        }

        /// <summary>エラープロバイダを設定する</summary>
        /// <param name="sender">送信元</param>
        /// <param name="message">メッセージ</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // The icon is set before outside listeners hear about it, even when nobody listens.
            this._errorProvider.SetError(sender, message);

            // エラーを外に通知する
            if (this.AddErrorEvent != null)
            {
                // Only non-empty messages are wrapped with the prefix for this panel. An empty
                // string still goes out so that listeners can drop the entry.
                if (message != String.Empty)
                {
                    message = String.Format(Properties.Resources.ErrorMessage_SimpleGradientSettings, message);
                }
                AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
                // TabIndex plus 100 identifies each editor toward listeners, so two editors with
                // the same TabIndex would report under the same ID.
                e.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                e.Message = message;
                this.AddErrorEvent(sender, e);
            }
        }

        /// <summary>CalvetixNumericEditorのフォーカスが来たとき</summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void UltraNumeric_Enter(object sender, EventArgs e)
        {
            CalvetixNumericEditor editor = sender as CalvetixNumericEditor;
            if (editor == null)
            {
                return;
            }

            // Only the time editors reset their mask, to the same four-by-two-digit pattern the
            // designer gives them.
            if (editor == this._ultraNumericT1 || editor == this._ultraNumericT2 || editor == this._ultraNumericT3 || editor == this._ultraNumericT4)
            {
                editor.MaskInput = "nnnn.nn";
            }
        }

        /// <summary>CalvetixNumericEditorからフォーカスが離れたとき</summary>
        /// <param name="sender">送信者。</param>
        /// <param name="e">イベント情報</param>
        private void UltraNumeric_Leave(object sender, EventArgs e)
        {
            // 読み取り専用モードの場合は、何も行わない
            if (this._isReadOnly)
            {
                // No validation, recalculation or graph update happens while read-only.
                return;
            }

            CalvetixNumericEditor editor = sender as CalvetixNumericEditor;
            if (editor == null)
            {
                return;
            }

            // Only the group the user left is checked: its own range, then its sum. The other
            // groups are rechecked inside GetData.
            bool isValid = true;
            if (editor == this._ultraNumericStartB_Conc || editor == this._ultraNumericStartC_Conc || editor == this._ultraNumericStartD_Conc)
            {
                CalvetixNumericEditor[] start = { this._ultraNumericStartB_Conc, this._ultraNumericStartC_Conc, this._ultraNumericStartD_Conc };
                isValid = isValid && this.ValidateNumericControl(editor, FlowProgramData.MinPercent, FlowProgramData.MaxPercent);
                isValid = isValid && this.ValidateTotalNumericValue(start, FlowProgramData.MinPercent, FlowProgramData.MaxPercent, SimpleGradientSettingsUI.DECIMAL_POINT_CONC);
            }
            else if (editor == this._ultraNumericEndB_Conc || editor == this._ultraNumericEndC_Conc || editor == this._ultraNumericEndD_Conc)
            {
                CalvetixNumericEditor[] end = { this._ultraNumericEndB_Conc, this._ultraNumericEndC_Conc, this._ultraNumericEndD_Conc };
                isValid = isValid && this.ValidateNumericControl(editor, FlowProgramData.MinPercent, FlowProgramData.MaxPercent);
                isValid = isValid && this.ValidateTotalNumericValue(end, FlowProgramData.MinPercent, FlowProgramData.MaxPercent, SimpleGradientSettingsUI.DECIMAL_POINT_CONC);
            }
            else if (editor == this._ultraNumericT1 || editor == this._ultraNumericT2 || editor == this._ultraNumericT3 || editor == this._ultraNumericT4)
            {
                // T2 and T4 still get their 0.01 minimum inside ValidateNumericControl.
                isValid = isValid && this.ValidateNumericControl(editor, SimpleGradientSettingsUI.TIME_MIN, SimpleGradientSettingsUI.TIME_MAX);
            }

            if (isValid)
            {
                List<FlowProgramData> timeProgram = null;
                double stopTime = 0.0;
                // Runs the full ValidateData, which rebuilds the program, updates the stop time
                // and redraws the graph once already. This branch then repeats those steps with
                // its own result.
                if (this.GetData(1.0, out timeProgram, out stopTime))
                {
                    double? tmpFlowProgramTimeMax = this.GetMaxFlowProgramTime();
                    this.UpdateStopTime(stopTime, tmpFlowProgramTimeMax);

                    // 変更時に点線表示を更新する
                    this.FireUpdatedInitFlow();

                    // カーブプロット対応
                    this.GraphUI.LCStopTime = stopTime;
                    // GraphUI must be set before any editor loses focus, and before the control
                    // first becomes visible.
                    this.GraphUI.UpdateGraph(timeProgram);

                    // シンプルメソッドのコンテキスト割当の変更を通知する
                    if (this.UpdateSimpleGdadientSetting != null)
                    {
                        // Fires only after a successful rebuild, so listeners never hear about an
                        // invalid setting.
                        this.UpdateSimpleGdadientSetting(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>総時間の変更を通知する</summary>
        /// <param name="stopTime">Value時間</param>
        /// <param name="limitMin">制限値</param>
        private void UpdateStopTime(double stopTime, double? limitMin)
        {
            // The first argument is the total run time and the second the lower limit taken from
            // T1+T2+T3+0.01.
            if (this.ChangeTotalTime != null)
            {
                this.ChangeTotalTime(stopTime, limitMin);
            }
        }

        /// <summary>
        /// 数値が変更されたとき
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // 読み取り専用モードの場合は、何も行わない
            if (this._isReadOnly)
            {
                // Read-only mode leaves IsDirty alone. This keeps programmatic loads, such as
                // UpdateUI filling the editors, from marking the control dirty.
                return;
            }

            // Every value change marks the control dirty, including assignments made in code,
            // which is why UpdateUI clears the flag afterwards.
            this.IsDirty = true;

            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>表示状態が変わる間際</summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void SimpleGradientSettingsUI_VisibleChanged(object sender, EventArgs e)
        {
            // 表示直前に描画させる方が楽。他にViewを通知する層もあるため。
            if (this.Visible)
            {
                // Leaving StartB stands in for a user edit, so showing the control revalidates all
                // fields and redraws from the current values. It is skipped while read-only.
                this.UltraNumeric_Leave(this._ultraNumericStartB_Conc, e);
            }
        }

        /// <summary>
        /// 初期流量の変更を通知する
        /// </summary>
        private void FireUpdatedInitFlow()
        {
            // Returns early so the start values are only read when someone listens.
            if (this.UpdatedInitFlow == null)
            {
                return;
            }

            // A blank editor counts as 0 here, so listeners get a number even before the user
            // finishes typing.
            double startConcB = this.GetNumericValue(this._ultraNumericStartB_Conc);
            double startConcC = this.GetNumericValue(this._ultraNumericStartC_Conc);
            double startConcD = this.GetNumericValue(this._ultraNumericStartD_Conc);
            if (this.UpdatedInitFlow != null)
            {
                // Only the three start concentrations are filled in; the remaining three arguments
                // are always 0.
                this.UpdatedInitFlow(this, new PumpInitFlowSettingUI.ChangeInitFlowEventArgs(startConcB, startConcC, startConcD, 0, 0, 0));
            }
        }

        /// <summary>エディタの値取得。Nullの時は0</summary>
        /// <param name="editor">エディタ</param>
        /// <returns>値</returns>
        private double GetNumericValue(CalvetixNumericEditor editor)
        {
            double result = 0.0;
            try
            {
                // Any failure, such as unboxing a null Value, leaves the result at 0.0.
                result = (double)editor.Value;
            }
            catch (Exception)
            {
                // なにもしない
            }
            return result;
        }

        #region メソッド簡易設定の送液のON/OFF
        /// <summary>メソッド簡易設定の設定値変更モードを設定する</summary>
        /// <param name="mode">変更後の設定</param>
        internal void SetSimpleMethodSettingsMode(EnumSimpleMethodSettingMode mode)
        {
            // メソッド簡易設定の時のみ変更可能
            if (IsSimpleMethodUI == true)
            {
                // Outside simple-method mode, the call has no effect and the stored mode stays as
                // it was.
                this._simpleMethodSettingsMode = mode;

                // 送液OFFの場合は、下記の項目を無効にする。
                bool isEnableSetting = mode == EnumSimpleMethodSettingMode.GradientOn ? true : false;

                // When the gradient is off, the end concentrations and all four times are greyed
                // out, leaving only the start values editable.
                this._ultraNumericEndB_Conc.Enabled = isEnableSetting;
                this._ultraNumericEndC_Conc.Enabled = isEnableSetting;
                this._ultraNumericEndD_Conc.Enabled = isEnableSetting;
                this._ultraNumericT1.Enabled = isEnableSetting;
                this._ultraNumericT2.Enabled = isEnableSetting;
                this._ultraNumericT3.Enabled = isEnableSetting;
                this._ultraNumericT4.Enabled = isEnableSetting;

                // 送液モードを変更したときにエラーチェックを行う
                this.UltraNumeric_Leave(this._ultraNumericT1, new EventArgs());
                // Runs after the simulated leave on T1, so the end and time icons match the new
                // mode. In Off mode it clears them.
                ValidateData();
            }
        }

        #endregion

        /// <summary>
        /// データの初期化。
        /// 外部から強制的に初期化するためのインターフェイス。
        /// </summary>
        internal void InitializeData()
        {
            #region 傾斜プログラムの初期値変更の見直し

            // Each assignment raises ValueChanged, so a reset marks the control dirty unless it is
            // read-only.
            this._ultraNumericEndB_Conc.Value = this._converter.DefaultSimpleData.EndConcB;
            this._ultraNumericEndC_Conc.Value = this._converter.DefaultSimpleData.EndConcC;
            this._ultraNumericEndD_Conc.Value = this._converter.DefaultSimpleData.EndConcD;
            this._ultraNumericStartB_Conc.Value = this._converter.DefaultSimpleData.StartConcB;
            this._ultraNumericStartC_Conc.Value = this._converter.DefaultSimpleData.StartConcC;
            this._ultraNumericStartD_Conc.Value = this._converter.DefaultSimpleData.StartConcD;
            this._ultraNumericT1.Value = this._converter.DefaultSimpleData.T1;
            this._ultraNumericT2.Value = this._converter.DefaultSimpleData.T2;
            this._ultraNumericT3.Value = this._converter.DefaultSimpleData.T3;

            // T4 keeps its hidden 0.01 when the stop time is disabled.
            if (OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                // メソッドストップタイムありなら設定
                // ここで設定しないとT4Visibleの時に余計な値が入る
                this._ultraNumericT4.Value = this._converter.DefaultSimpleData.T4;
            }
            #endregion
        }

        /// <summary>ユーザの設定が、タイムプログラムを追加する場合、初期流量としてその流量が適正かどうか検証する。</summary>
        /// <param name="data">データ</param>
        /// <returns>チェックの結果 True:適正</returns>
        internal bool CheckInitFlowProgram(MethodUIData data)
        {
            // Programs edited in the advanced gradient mode are not checked against the simple
            // layout.
            if (data.UseAdvancedGradientSetting)
            {
                return true;
            }

            // The method's own stop time is what the converter checks against.
            double originalStopTime = data.StopTimeValue;

            List<FlowProgramData> timeProgram = new List<FlowProgramData>();
            // Builds a new list so that the insert and sort below do not reorder or extend
            // data.FlowProgram itself. The FlowProgramData items are shared.
            data.FlowProgram.ForEach(m => { timeProgram.Add(m); });

            // A time within 0.001 of zero counts as the initial row, so 0.0005 stops a second row
            // from being added.
            if (!timeProgram.Exists(m => Math.Abs(m.Time) < 0.001))
            {
                // Time=0のタイムプログラムがない場合だけ追加する。
                FlowProgramData tmp = new FlowProgramData();
                // Time=0
                tmp.Time = 0.0;
                // The added row is built from the method's initial flow, concentration and curve
                // values, giving the converter a full starting point.
                tmp.Flow = data.Flow_D;
                tmp.PercentB = data.PercentB_D;
                tmp.PercentC = data.PercentC_D;
                tmp.PercentD = data.PercentD_D;
                tmp.CurveB = data.CurveB_I;
                tmp.CurveC = data.CurveC_I;
                tmp.CurveD = data.CurveD_I;
                // Inserted at the front, though the sort below would place a time-0 row first
                // anyway unless negative times exist.
                timeProgram.Insert(0, tmp);
            }
            // Unlike the sort in UpdateUI, this comparer does not handle null entries.
            timeProgram.Sort(delegate(FlowProgramData m, FlowProgramData n) { return 0 < m.Time - n.Time ? 1 : m.Time - n.Time < 0 ? -1 : 0; });
            // Uses the same _converter instance that UpdateUI and GetData rely on, so this check
            // runs against the control's working converter.
            return this._converter.SetFlowProgram(originalStopTime, timeProgram);
        }
    }
}
