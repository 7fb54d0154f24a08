/*
 * Edits a simple gradient as start and end concentrations for up to three lines (B–D) plus four
 * durations T1–T4, and converts between that form and a flow program list. UpdateUI loads a
 * program into the editors, using TryGetTimes to recognise the expected row shape. GetData builds
 * the rows back, with T4 only lengthening the total time. Every editor change passes through
 * OnSettingChanged, which raises the dirty, initial-flow and total-time notifications and redraws
 * GraphUI; the _updating flag silences this while SetSetting loads values. The pump mode decides
 * how many concentration lines are visible. In simple-method UI with gradient off, only the start
 * row is produced.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// 簡易グラジエント設定。開始濃度を T1 保持し、T2 で終了濃度まで直線で変え、T3 保持した後、
    /// 開始濃度に戻して T4 平衡化します（分析時間 = T1 + T2 + T3 + T4）。
    /// </summary>
    public class SimpleGradientSettingsUI : ExpandableControlUIBase
    {
        public delegate void ChangeTotalTimeEventHandler(double time);
        public delegate void UpdateSimpleGradientSettingEventHandler(object sender, EventArgs e);

        internal enum EnumSimpleMethodSettingMode
        {
            GradientOff = 0,
            GradientOn = 1
        }

        /// <summary>終了濃度に戻すステップの時間幅 (min)</summary>
        private const double RETURN_STEP = 0.01;
        private const double TIME_MAX = 9999.99;
        /// <summary>
        /// Default durations 0, 5, 3 and 2 min, for a total of 10 min; used when there is no
        /// program, or when the simple UI cannot parse one.
        /// </summary>
        internal static readonly double INIT_T1_TIME = 0.0;
        internal static readonly double INIT_T2_TIME = 5.0;
        internal static readonly double INIT_T3_TIME = 3.0;
        internal static readonly double INIT_T4_TIME = 2.0;

        /// <summary>分析時間（T1～T4 の合計）の変更</summary>
        public event ChangeTotalTimeEventHandler ChangeTotalTime;
        /// <summary>設定の変更（予想波形の更新用）</summary>
        public event UpdateSimpleGradientSettingEventHandler UpdateSimpleGdadientSetting;
        /// <summary>開始濃度（初期流量設定）の変更</summary>
        public event EventHandler<PumpInitFlowSettingUI.ChangeInitFlowEventArgs> UpdatedInitFlow;

        /// <summary>
        /// Index 0–2 are lines B, C and D; the same holds for _end and _concLabels.
        /// </summary>
        private readonly CalvetixNumericEditor[] _start = new CalvetixNumericEditor[3];
        private readonly CalvetixNumericEditor[] _end = new CalvetixNumericEditor[3];
        /// <summary>
        /// Index 0–3 hold T1–T4.
        /// </summary>
        private readonly CalvetixNumericEditor[] _times = new CalvetixNumericEditor[4];
        private readonly UltraLabel[] _concLabels = new UltraLabel[3];
        private EnumPumpMode _operationMode = EnumPumpMode.BGE;
        private EnumSimpleMethodSettingMode _simpleMethodSettingsMode = EnumSimpleMethodSettingMode.GradientOn;
        /// <summary>
        /// True while SetSetting writes values, so those writes are not treated as user edits.
        /// </summary>
        private bool _updating;

        public SimpleGradientSettingsUI()
        {
            string[] timeNames = { "T1", "T2", "T3", "T4" };
            this.Controls.Add(new UltraLabel { Text = "Start", Bounds = new Rectangle(60, 0, 60, 20) });
            this.Controls.Add(new UltraLabel { Text = "End", Bounds = new Rectangle(124, 0, 60, 20) });
            for (int i = 0; i < 3; i++)
            {
                this._concLabels[i] = new UltraLabel { Text = "%" + (char)('B' + i), Bounds = new Rectangle(0, 24 + 26 * i, 56, 20) };
                // Tab order: starts 0–2, ends 3–5, times 6–9.
                this._start[i] = CreateEditor(NumericType.Double, "nnn.n", new Rectangle(60, 22 + 26 * i, 60, 22), i);
                this._end[i] = CreateEditor(NumericType.Double, "nnn.n", new Rectangle(124, 22 + 26 * i, 60, 22), 3 + i);
                this.Controls.Add(this._concLabels[i]);
            }
            for (int i = 0; i < 4; i++)
            {
                this.Controls.Add(new UltraLabel { Text = timeNames[i] + " (min)", Bounds = new Rectangle(200, 24 + 26 * i, 64, 20) });
                this._times[i] = CreateEditor(NumericType.Double, "nnnn.nn", new Rectangle(266, 22 + 26 * i, 70, 22), 6 + i);
            }
            this.Size = new Size(340, 130);
            this.SetDefaultSetting(0, 0, 0);
        }

        /// <summary>設定を描画するグラフ</summary>
        public GradientGraphUI GraphUI { get; set; }

        /// <summary>分析時間 (min)</summary>
        public double LCStopTime { get; set; }

        /// <summary>簡易メソッド画面で使用する（グラジエントの有無を切り替える）</summary>
        internal bool IsSimpleMethodUI { get; set; }

        /// <summary>
        /// 流量プログラムを簡易設定に変換して表示します。簡易設定の形でない流量プログラムは変換できず false を返します
        /// （簡易メソッド画面では開始・終了濃度だけを取り出します）。
        /// </summary>
        internal bool UpdateUI(EnumPumpMode pumpMode, double stopTime, List<FlowProgramData> timeProgram, bool isShowMessage)
        {
            _operationMode = pumpMode;
            int lines = GetConcCount();
            for (int i = 0; i < 3; i++)
            {
                // Hidden editors keep their values, but CreateRow and ValidateData ignore lines
                // beyond the count.
                this._concLabels[i].Visible = this._start[i].Visible = this._end[i].Visible = i < lines;
            }
            // A null list and null rows are dropped, and the rest are sorted by time before
            // parsing.
            List<FlowProgramData> rows = (timeProgram ?? new List<FlowProgramData>()).Where(p => p != null).OrderBy(p => p.Time).ToList();
            double[] times;
            if (rows.Count == 0)
            {
                this.SetDefaultSetting(0, 0, 0);
            }
            else if (TryGetTimes(rows, stopTime, out times))
            {
                // The end row is the last row at or before T1+T2 (1e-9 absorbs rounding). Example:
                // rows 0, 7, 10, 10.01 with stop time 12 give T1=0, T2=7, T3=3, T4=2, and the end
                // row is the one at 7.
                this.SetSetting(rows[0], rows.Last(r => r.Time <= times[0] + times[1] + 1e-9), times);
            }
            else if (this.IsSimpleMethodUI)
            {
                // Fallback for simple UI: the first row is the start, the last row is the end, and
                // default times are used.
                this.SetSetting(rows[0], rows.Last(), new double[] { INIT_T1_TIME, INIT_T2_TIME, INIT_T3_TIME, INIT_T4_TIME });
            }
            else
            {
                if (isShowMessage)
                {
                    MessageBox.Show(Properties.Resources.SimpleGradientNoticeMessage);
                }
                // On false the editors and LCStopTime are left untouched.
                return false;
            }
            this.LCStopTime = this.GetTotalTime();
            this.ValidateData();
            this.FireUpdatedInitFlow();
            // Cleared after the notifications so that loading a program does not count as an edit.
            this.IsDirty = false;
            return true;
        }

        /// <summary>
        /// 簡易設定から流量プログラムと分析時間を作ります。
        /// </summary>
        internal bool GetData(double currentFlow, out List<FlowProgramData> list, out double stopTime, bool isValidate)
        {
            list = new List<FlowProgramData>();
            // Preset so the gradient-off early return reports the current stop time unchanged.
            stopTime = this.LCStopTime;
            if (isValidate && !this.ValidateData())
            {
                return false;
            }
            FlowProgramData start = CreateRow(0, currentFlow, this._start);
            list.Add(start);
            if (this.IsSimpleMethodUI && _simpleMethodSettingsMode == EnumSimpleMethodSettingMode.GradientOff)
            {
                return true;
            }
            double[] t = this._times.Select(e => GetValue(e)).ToArray();
            // A start-hold row is added only when T1 > 0, which avoids two rows at time 0.
            if (t[0] > 0)
            {
                list.Add(CreateRow(t[0], currentFlow, this._start));
            }
            list.Add(CreateRow(t[0] + t[1], currentFlow, this._end));
            if (t[2] > 0)
            {
                list.Add(CreateRow(t[0] + t[1] + t[2], currentFlow, this._end));
            }
            // Return-to-start row. Example: T1=0, T2=5, T3=3 give rows at 0 (start), 5 (end), 8
            // (end hold) and 8.01 (start); with T4=2 the stop time is 10.
            list.Add(CreateRow(t[0] + t[1] + t[2] + RETURN_STEP, currentFlow, this._start));
            stopTime = this.GetTotalTime();
            return true;
        }

        /// <summary>
        /// 濃度（各 0 - 100 %、合計 100 % 以下）と時間（0 - 9999.99 min、T2 は 0 より大）をチェックします。
        /// </summary>
        internal bool ValidateData()
        {
            int lines = GetConcCount();
            bool gradient = !(this.IsSimpleMethodUI && _simpleMethodSettingsMode == EnumSimpleMethodSettingMode.GradientOff);
            bool result = ValidateConc(this._start.Take(lines).ToArray());
            if (gradient)
            {
                result &= ValidateConc(this._end.Take(lines).ToArray());
                for (int i = 0; i < 4; i++)
                {
                    // T2 must be at least 0.01 so the ramp cannot have zero length; the other
                    // times may be 0.
                    result &= ValidateNumeric(this._times[i], (i == 1) ? 0.01 : 0.0, TIME_MAX);
                }
            }
            return result;
        }

        public override void SetReadOnlyMode(bool readOnly)
        {
            base.SetReadOnlyMode(readOnly);
            foreach (CalvetixNumericEditor editor in this._start.Concat(this._end).Concat(this._times))
            {
                // Sets only ReadOnly; the Enabled state set by SetSimpleMethodSettingsMode is left
                // as it is.
                editor.ReadOnly = readOnly;
            }
        }

        /// <summary>
        /// 簡易メソッド画面でグラジエントの有無を切り替えます（なしの場合は終了濃度と時間を入力不可）。
        /// </summary>
        internal void SetSimpleMethodSettingsMode(EnumSimpleMethodSettingMode mode)
        {
            // Outside simple-method UI the mode never changes, so the gradient always applies.
            if (!this.IsSimpleMethodUI)
            {
                return;
            }
            _simpleMethodSettingsMode = mode;
            bool gradient = (mode == EnumSimpleMethodSettingMode.GradientOn);
            foreach (CalvetixNumericEditor editor in this._end.Concat(this._times))
            {
                editor.Enabled = gradient;
            }
            this.ValidateData();
            // Notifies because switching mode changes the rows GetData builds and the total time.
            this.OnSettingChanged();
        }

        /// <summary>
        /// 表示を更新します（入力チェックとグラフ）。
        /// </summary>
        internal void RefleshForms()
        {
            this.ValidateData();
            this.UpdateGraph();
        }

        private CalvetixNumericEditor CreateEditor(NumericType type, string mask, Rectangle bounds, int tabIndex)
        {
            CalvetixNumericEditor editor = new CalvetixNumericEditor { NumericType = type, MaskInput = mask, Bounds = bounds, TabIndex = tabIndex };
            editor.ValueChanged += (sender, e) => this.OnSettingChanged();
            this.Controls.Add(editor);
            return editor;
        }

        private int GetConcCount()
        {
            switch (_operationMode)
            {
                // TGE uses B and C, LPGE uses B–D, and BGE or any other mode uses only B.
                case EnumPumpMode.TGE: return 2;
                case EnumPumpMode.LPGE: return 3;
                default: return 1;
            }
        }

        private bool ValidateConc(CalvetixNumericEditor[] editors)
        {
            bool result = true;
            foreach (CalvetixNumericEditor editor in editors)
            {
                result &= ValidateNumeric(editor, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE);
            }
            // The sum is checked only when every value is in range, e.g. 60 + 50 = 110 fails, and
            // the error is shown on the first editor.
            if (result && editors.Sum(e => GetValue(e)) > MethodData.MAX_PERCENTAGE + LC_Constant.DoubleEpsilon)
            {
                SetErrorProvider(editors[0], Properties.Resources.FlowProgram_InvalidTotalConc);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 簡易設定の形（開始、[開始保持]、終了、[終了保持]、開始に戻す）の流量プログラムから T1～T4 を取り出します。
        /// </summary>
        private static bool TryGetTimes(List<FlowProgramData> rows, double stopTime, out double[] times)
        {
            times = null;
            // Rejects programs that do not start at time 0, have fewer than three rows, or use any
            // non-zero curve.
            if (rows[0].Time != 0 || rows.Count < 3 || rows.Any(r => r.CurveB != 0 || r.CurveC != 0 || r.CurveD != 0))
            {
                return false;
            }
            FlowProgramData start = rows[0], back = rows.Last();
            int index = 1;
            double t1 = 0;
            // The index limit leaves room for an end row and a return row after the start hold.
            if (SameConc(rows[index], start) && index < rows.Count - 2)
            {
                t1 = rows[index++].Time;
            }
            FlowProgramData end = rows[index++];
            // With no start hold, t1 is 0 and T2 equals the end row's time.
            double t2 = end.Time - t1, t3 = 0;
            if (index < rows.Count - 1 && SameConc(rows[index], end))
            {
                t3 = rows[index++].Time - end.Time;
            }
            // Exactly one row may remain; it must match the start concentrations and sit at end +
            // T3 + RETURN_STEP within 1e-6.
            if (index != rows.Count - 1 || !SameConc(back, start) || Math.Abs(back.Time - (end.Time + t3 + RETURN_STEP)) > 1e-6)
            {
                return false;
            }
            // T4 is whatever stop time is left over, clamped to 0 when the stop time is shorter
            // than T1+T2+T3.
            times = new double[] { t1, t2, t3, Math.Max(0, stopTime - (t1 + t2 + t3)) };
            return true;
        }

        private static bool SameConc(FlowProgramData a, FlowProgramData b)
        {
            // Exact double comparison; curves are not compared here.
            return a.PercentB == b.PercentB && a.PercentC == b.PercentC && a.PercentD == b.PercentD;
        }

        private void SetDefaultSetting(double concB, double concC, double concD)
        {
            FlowProgramData start = new FlowProgramData { PercentB = concB, PercentC = concC, PercentD = concD };
            // Start and end are the same object, so the default gradient is flat.
            this.SetSetting(start, start, new double[] { INIT_T1_TIME, INIT_T2_TIME, INIT_T3_TIME, INIT_T4_TIME });
        }

        private void SetSetting(FlowProgramData start, FlowProgramData end, double[] times)
        {
            _updating = true;
            double[] startConc = { start.PercentB, start.PercentC, start.PercentD };
            double[] endConc = { end.PercentB, end.PercentC, end.PercentD };
            for (int i = 0; i < 3; i++)
            {
                this._start[i].Value = startConc[i];
                this._end[i].Value = endConc[i];
            }
            for (int i = 0; i < 4; i++)
            {
                this._times[i].Value = times[i];
            }
            _updating = false;
        }

        private FlowProgramData CreateRow(double time, double flow, CalvetixNumericEditor[] conc)
        {
            int lines = GetConcCount();
            // Time is rounded to 2 decimals, and lines beyond the mode's count are written as 0.
            return new FlowProgramData
            {
                Time = Math.Round(time, 2),
                Flow = flow,
                PercentB = GetValue(conc[0]),
                PercentC = (lines >= 2) ? GetValue(conc[1]) : 0,
                PercentD = (lines >= 3) ? GetValue(conc[2]) : 0,
            };
        }

        private static double GetValue(CalvetixNumericEditor editor)
        {
            object value = editor.Value;
            return (value is double) ? (double)value : 0;
        }

        private double GetTotalTime()
        {
            if (this.IsSimpleMethodUI && _simpleMethodSettingsMode == EnumSimpleMethodSettingMode.GradientOff)
            {
                // With gradient off the time editors are disabled and unused, so the stop time
                // stays as set.
                return this.LCStopTime;
            }
            // Rounded so that float sums compare exactly with LCStopTime in OnSettingChanged.
            return Math.Round(this._times.Sum(e => GetValue(e)), 2);
        }

        private void OnSettingChanged()
        {
            if (_updating)
            {
                return;
            }
            this.FireDirtyEvent();
            this.FireUpdatedInitFlow();
            double total = this.GetTotalTime();
            // ChangeTotalTime fires only when the total really changes.
            if (total != this.LCStopTime)
            {
                this.LCStopTime = total;
                if (this.ChangeTotalTime != null)
                {
                    this.ChangeTotalTime(total);
                }
            }
            this.UpdateGraph();
            if (this.UpdateSimpleGdadientSetting != null)
            {
                this.UpdateSimpleGdadientSetting(this, EventArgs.Empty);
            }
        }

        private void FireUpdatedInitFlow()
        {
            if (this.UpdatedInitFlow != null)
            {
                // Built at time 0 with flow 0 just to read the start concentrations; unused lines
                // come out as 0.
                FlowProgramData start = CreateRow(0, 0, this._start);
                this.UpdatedInitFlow(this, new PumpInitFlowSettingUI.ChangeInitFlowEventArgs { ConcB = start.PercentB, ConcC = start.PercentC, ConcD = start.PercentD });
            }
        }

        private void UpdateGraph()
        {
            List<FlowProgramData> list;
            double stopTime;
            // GetData runs without validation, so the graph still draws while inputs are invalid.
            if (this.GraphUI != null && this.GetData(0, out list, out stopTime, false))
            {
                this.GraphUI.LCStopTime = stopTime;
                this.GraphUI.UpdateGraph(list);
            }
        }
    }
}
