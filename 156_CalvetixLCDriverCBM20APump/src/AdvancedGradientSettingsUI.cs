/*
 * An editable grid holding the pump's flow program: time, flow, solvent concentrations and curves.
 * UpdateUI fills it from a time-sorted list and always has a time-0 initial row, which the grid
 * keeps read-only and which changes only through UpdateFlow and UpdatedInitFlow. Every edit
 * recomputes %A, marks the control dirty, reports the row count through UpdateFlowProgramLine and
 * redraws GraphUI once every row parses. ValidateData checks ranges, time order and the line
 * limits shared with the time program. GetData returns rows only when validation passes. The pump
 * mode decides how many solvent columns are shown and read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// 詳細グラジエント設定（流量プログラムの表）。1行目は時間 0 の初期値で、初期流量設定から変更されます。
    /// </summary>
    public class AdvancedGradientSettingsUI : ExpandableControlUIBase
    {
        internal delegate int DelegateGetTimeProgramLine();
        internal delegate void DelegateUpdateFlowProgramLine(int line);
        internal delegate bool DelegateValidateLCStopTime();

        /// <summary>タイムプログラムの行数を取得します（流量プログラムとの合計行数のチェック用）。</summary>
        internal event DelegateGetTimeProgramLine GetTimeProgramLine;
        /// <summary>流量プログラムの行数をタイムプログラムに通知します。</summary>
        internal event DelegateUpdateFlowProgramLine UpdateFlowProgramLine;
        /// <summary>分析時間をチェックします。</summary>
        internal event DelegateValidateLCStopTime ValidateLCStopTime;

        /// <summary>
        /// These indices must match the order of ColumnNames.
        /// </summary>
        private const int COL_TIME = 0, COL_FLOW = 1, COL_A = 2, COL_B = 3, COL_C = 4, COL_D = 5, COL_CURVE_B = 6, COL_CURVE_C = 7, COL_CURVE_D = 8;
        private static readonly string[] ColumnNames = { "Time (min)", "Flow (mL/min)", "A.Conc (%)", "B.Conc (%)", "C.Conc (%)", "D.Conc (%)", "B.Curve", "C.Curve", "D.Curve" };
        private readonly DataGridView _grid = new DataGridView();
        private EnumPumpMode _pumpOperationMode = EnumPumpMode.ISO;
        /// <summary>
        /// Used as the upper flow limit until SetFlowDecimalPoint supplies the real one.
        /// </summary>
        private double _maxFlow = MethodData.MAX_FLOW;
        /// <summary>
        /// True while the code writes cells itself, so Grid_CellValueChanged ignores those writes.
        /// </summary>
        private bool _updating;

        public AdvancedGradientSettingsUI()
        {
            this._grid.Dock = DockStyle.Fill;
            this._grid.AllowUserToResizeRows = false;
            this._grid.RowHeadersWidth = 24;
            foreach (string name in ColumnNames)
            {
                this._grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = name, SortMode = DataGridViewColumnSortMode.NotSortable });
            }
            // %A is always derived from B, C and D, so it cannot be typed.
            this._grid.Columns[COL_A].ReadOnly = true;
            this._grid.CellValueChanged += this.Grid_CellValueChanged;
            // Deletion is refused for the initial row and whenever the control is read-only.
            this._grid.UserDeletingRow += (sender, e) => e.Cancel = (e.Row.Index == 0) || this._isReadOnly;
            // After a deletion, the control is marked dirty, the row count is reported again and
            // the graph is redrawn.
            this._grid.UserDeletedRow += (sender, e) => this.OnProgramChanged();
            this.Controls.Add(this._grid);
            this.PumpOperationMode = EnumPumpMode.ISO;
        }

        /// <summary>流量プログラムの変更を描画するグラフ</summary>
        public GradientGraphUI GraphUI { get; set; }

        /// <summary>高速LC（タイムプログラムの行数制限が変わります）</summary>
        public bool FastLC { get; set; }

        /// <summary>
        /// ポンプの動作モード。使用しない液の濃度・カーブの列は表示しません。
        /// </summary>
        public EnumPumpMode PumpOperationMode
        {
            get { return _pumpOperationMode; }
            set
            {
                _pumpOperationMode = value;
                // For example, TGE gives 3 lines, so A, B and C are shown with the B and C curves,
                // and D is hidden. ISO shows only time and flow.
                int lines = GetLineCount(value);
                this._grid.Columns[COL_A].Visible = lines >= 2;
                this._grid.Columns[COL_B].Visible = this._grid.Columns[COL_CURVE_B].Visible = lines >= 2;
                this._grid.Columns[COL_C].Visible = this._grid.Columns[COL_CURVE_C].Visible = lines >= 3;
                this._grid.Columns[COL_D].Visible = this._grid.Columns[COL_CURVE_D].Visible = lines >= 4;
            }
        }

        /// <summary>
        /// 流量の小数点以下の桁数と最大流量を設定します。
        /// </summary>
        internal void SetFlowDecimalPoint(int decimalPoint, double maxFlow)
        {
            // Any value other than 3 selects four decimals.
            this._grid.Columns[COL_FLOW].DefaultCellStyle.Format = (decimalPoint == 3) ? "f3" : "f4";
            this._maxFlow = maxFlow;
        }

        /// <summary>
        /// 流量プログラムを表に表示します。空の場合は時間 0、流量 flow の初期行を作ります。
        /// </summary>
        internal bool UpdateUI(double flow, List<FlowProgramData> timeProgram)
        {
            // Reapplies column visibility before filling the grid.
            this.PumpOperationMode = _pumpOperationMode;
            // A null list and null entries are tolerated, and rows are sorted by time whatever
            // their input order.
            List<FlowProgramData> rows = (timeProgram ?? new List<FlowProgramData>()).Where(p => p != null).OrderBy(p => p.Time).ToList();
            if (rows.Count == 0)
            {
                // An empty program still gets its time-0 row, with the given flow and INIT_CURVE
                // for every curve.
                rows.Add(new FlowProgramData { Time = 0, Flow = flow, CurveB = MethodData.INIT_CURVE, CurveC = MethodData.INIT_CURVE, CurveD = MethodData.INIT_CURVE });
            }
            _updating = true;
            this._grid.Rows.Clear();
            foreach (FlowProgramData row in rows)
            {
                // %A is shown as the remainder: with B 30, C 10 and D 0 it shows "60.0". Flow uses
                // up to four decimals, so 1.25 shows as "1.25".
                this._grid.Rows.Add(FormatValue(row.Time, "f2"), FormatValue(row.Flow, null), FormatValue(100 - row.PercentB - row.PercentC - row.PercentD, "f1"),
                    FormatValue(row.PercentB, "f1"), FormatValue(row.PercentC, "f1"), FormatValue(row.PercentD, "f1"), row.CurveB, row.CurveC, row.CurveD);
            }
            // 1行目（初期値）は初期流量設定で変更する
            this._grid.Rows[0].ReadOnly = true;
            _updating = false;
            // A freshly loaded program does not count as a user change.
            this.IsDirty = false;
            if (this.UpdateFlowProgramLine != null)
            {
                // The reported count includes the initial row.
                this.UpdateFlowProgramLine(rows.Count);
            }
            this.UpdateGradientGraph();
            return true;
        }

        /// <summary>
        /// 表の流量プログラムを取得します。isValidate で異常がある場合は空のリストを返します。
        /// </summary>
        internal void GetData(out List<FlowProgramData> timeProgram, bool isValidate, bool isRemoveNull)
        {
            // On failure the caller gets an empty list, not null. With isValidate false, no check
            // runs.
            if (isValidate && !this.ValidateData(false, false))
            {
                timeProgram = new List<FlowProgramData>();
                return;
            }
            // With isRemoveNull false, unreadable rows appear as null entries.
            timeProgram = ReadRows(isRemoveNull);
        }

        /// <summary>
        /// チェックせずに現在の表の内容を取得します（読めない行は除きます）。
        /// </summary>
        internal void GetCurrentFlowProgram(out List<FlowProgramData> timeProgram)
        {
            timeProgram = ReadRows(true);
        }

        /// <summary>
        /// 時間（昇順、0 - 最大分析時間）、流量（最小 - 最大流量）、濃度（各 0 - 100 %、合計 100 % 以下）、
        /// カーブの範囲と行数をチェックします。
        /// </summary>
        internal bool ValidateData(bool isShowMessage, bool isCheckMaxLine)
        {
            // Commits the cell being edited so that its value is checked too.
            this._grid.EndEdit();
            string message = string.Empty;
            // Starting at -1 allows the first row at time 0, and each later time must be strictly
            // greater: times 0, 5, 5 fail on the third row.
            double lastTime = -1;
            int lines = GetLineCount(_pumpOperationMode);
            int rowCount = 0;
            foreach (DataGridViewRow row in this._grid.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                // Counts real rows only, leaving out the new-row placeholder.
                rowCount++;
                FlowProgramData data = ReadRow(row);
                if (data == null)
                {
                    message = string.Format(Properties.Resources.FlowProgram_InvalidRow, row.Index + 1);
                    break;
                }
                if (data.Time <= lastTime || data.Time > MethodData.MAX_LC_STOP_TIME)
                {
                    message = string.Format(Properties.Resources.ErrorMessage_InvalidRange, 0, MethodData.MAX_LC_STOP_TIME, 0.01);
                    break;
                }
                lastTime = data.Time;
                if (data.Flow < MethodData.MIN_FLOW || data.Flow > _maxFlow)
                {
                    message = string.Format(Properties.Resources.ErrorMessage_InvalidRange, MethodData.MIN_FLOW, _maxFlow, 0.0001);
                    break;
                }
                double[] percents = { data.PercentB, data.PercentC, data.PercentD };
                int[] curves = { data.CurveB, data.CurveC, data.CurveD };
                // Checks the lines-1 solvents after A (BGE checks only B) and stops at the first
                // error.
                for (int i = 0; i < lines - 1 && message.Length == 0; i++)
                {
                    if (percents[i] < MethodData.MIN_PERCENTAGE || percents[i] > MethodData.MAX_PERCENTAGE)
                    {
                        message = string.Format(Properties.Resources.ErrorMessage_InvalidRange, MethodData.MIN_PERCENTAGE, MethodData.MAX_PERCENTAGE, 0.1);
                    }
                    else if (curves[i] < MethodData.MIN_CURVE || curves[i] > MethodData.MAX_CURVE)
                    {
                        message = string.Format(Properties.Resources.ErrorMessage_InvalidRange, MethodData.MIN_CURVE, MethodData.MAX_CURVE, 1);
                    }
                }
                // The tolerance allows for rounding: 33.3 + 33.3 + 33.4 may add up to slightly
                // more than 100.
                if (message.Length == 0 && percents.Take(lines - 1).Sum() > MethodData.MAX_PERCENTAGE + LC_Constant.DoubleEpsilon)
                {
                    message = Properties.Resources.FlowProgram_InvalidTotalConc;
                }
                if (message.Length != 0)
                {
                    break;
                }
            }
            if (message.Length == 0 && isCheckMaxLine)
            {
                // The total counts flow rows plus the time program rows reported by
                // GetTimeProgramLine, or 0 when no handler is attached.
                int timeProgramLine = (this.GetTimeProgramLine != null) ? this.GetTimeProgramLine() : 0;
                int maxLine = this.FastLC ? TimeProgramUIProcedureBase.MAX_TIME_PROGRAM_LINE_FAST_LC : TimeProgramUIProcedureBase.MAX_TIME_PROGRAM_LINE;
                int maxTotal = this.FastLC ? TimeProgramUIProcedureBase.MAX_TOTAL_TIME_PROGRAM_LINE_FAST_LC : TimeProgramUIProcedureBase.MAX_TOTAL_TIME_PROGRAM_LINE;
                if (rowCount > maxLine || rowCount + timeProgramLine > maxTotal)
                {
                    message = string.Format(Properties.Resources.FlowProgram_TooManyLines, maxLine);
                }
            }
            // An empty message clears an earlier error on the grid.
            this.SetErrorProvider(this._grid, message);
            bool result = (message.Length == 0);
            // The stop-time check runs only when the grid itself is valid.
            if (result && this.ValidateLCStopTime != null)
            {
                result = this.ValidateLCStopTime();
            }
            return result;
        }

        public override void SetReadOnlyMode(bool readOnly)
        {
            base.SetReadOnlyMode(readOnly);
            this._grid.ReadOnly = readOnly;
            this._grid.AllowUserToAddRows = !readOnly;
            if (!readOnly && this._grid.Rows.Count > 0)
            {
                // The initial row and the %A column are locked again so they stay uneditable once
                // editing is enabled.
                this._grid.Rows[0].ReadOnly = true;
                this._grid.Columns[COL_A].ReadOnly = true;
            }
        }

        /// <summary>
        /// 初期流量を1行目に反映します。
        /// </summary>
        internal void UpdateFlow(double flow)
        {
            if (this._grid.Rows.Count > 0 && !this._grid.Rows[0].IsNewRow)
            {
                // Writing this cell raises CellValueChanged, so the control is marked dirty and
                // the graph redrawn just as for a user edit.
                this._grid.Rows[0].Cells[COL_FLOW].Value = FormatValue(flow, null);
            }
        }

        /// <summary>
        /// 初期濃度と曲線値の変更を1行目に反映します。
        /// </summary>
        public void UpdatedInitFlow(double concB, double concC, double concD, int curveB, int curveC, int curveD)
        {
            if (this._grid.Rows.Count == 0 || this._grid.Rows[0].IsNewRow)
            {
                return;
            }
            DataGridViewRow row = this._grid.Rows[0];
            // These writes go through CellValueChanged, which also recomputes %A for the first
            // row.
            row.Cells[COL_B].Value = FormatValue(concB, "f1");
            row.Cells[COL_C].Value = FormatValue(concC, "f1");
            row.Cells[COL_D].Value = FormatValue(concD, "f1");
            row.Cells[COL_CURVE_B].Value = curveB;
            row.Cells[COL_CURVE_C].Value = curveC;
            row.Cells[COL_CURVE_D].Value = curveD;
        }

        private static int GetLineCount(EnumPumpMode mode)
        {
            switch (mode)
            {
                case EnumPumpMode.BGE: return 2;
                case EnumPumpMode.TGE: return 3;
                case EnumPumpMode.LPGE: return 4;
                // ISO and any unlisted mode count as a single solvent line.
                default: return 1;
            }
        }

        private static string FormatValue(double value, string format)
        {
            // A null format gives up to four decimals with no trailing zeros, so 0.5 becomes
            // "0.5".
            return value.ToString(format ?? "0.####", CultureInfo.CurrentCulture);
        }

        private List<FlowProgramData> ReadRows(bool isRemoveNull)
        {
            this._grid.EndEdit();
            List<FlowProgramData> list = new List<FlowProgramData>();
            foreach (DataGridViewRow row in this._grid.Rows)
            {
                if (!row.IsNewRow)
                {
                    FlowProgramData data = ReadRow(row);
                    if (data != null || !isRemoveNull)
                    {
                        list.Add(data);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 1行を読みます。時間か流量が読めない場合は null（使わない液の濃度・カーブは 0）。
        /// </summary>
        private FlowProgramData ReadRow(DataGridViewRow row)
        {
            int lines = GetLineCount(_pumpOperationMode);
            double time, flow;
            // Time and flow are required. Concentrations and curves that cannot be read become 0,
            // and curves are truncated by the int cast, so 2.7 becomes 2. Columns for unused
            // solvents are not read.
            if (!TryRead(row.Cells[COL_TIME].Value, out time) || !TryRead(row.Cells[COL_FLOW].Value, out flow))
            {
                return null;
            }
            FlowProgramData data = new FlowProgramData { Time = time, Flow = flow };
            double value;
            if (lines >= 2) { data.PercentB = TryRead(row.Cells[COL_B].Value, out value) ? value : 0; data.CurveB = (int)(TryRead(row.Cells[COL_CURVE_B].Value, out value) ? value : 0); }
            if (lines >= 3) { data.PercentC = TryRead(row.Cells[COL_C].Value, out value) ? value : 0; data.CurveC = (int)(TryRead(row.Cells[COL_CURVE_C].Value, out value) ? value : 0); }
            if (lines >= 4) { data.PercentD = TryRead(row.Cells[COL_D].Value, out value) ? value : 0; data.CurveD = (int)(TryRead(row.Cells[COL_CURVE_D].Value, out value) ? value : 0); }
            return data;
        }

        private static bool TryRead(object cellValue, out double value)
        {
            value = 0;
            // Uses the current culture, as FormatValue does, so the values written to the grid
            // parse back.
            return cellValue != null && double.TryParse(Convert.ToString(cellValue, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out value);
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips the control's own writes and header-row events.
            if (_updating || e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == COL_B || e.ColumnIndex == COL_C || e.ColumnIndex == COL_D)
            {
                // %A は残り（100 - B - C - D）
                FlowProgramData data = ReadRow(this._grid.Rows[e.RowIndex]);
                if (data != null)
                {
                    // Guards the %A write so it does not re-enter this handler.
                    _updating = true;
                    this._grid.Rows[e.RowIndex].Cells[COL_A].Value = FormatValue(100 - data.PercentB - data.PercentC - data.PercentD, "f1");
                    _updating = false;
                }
            }
            this.OnProgramChanged();
        }

        private void OnProgramChanged()
        {
            this.FireDirtyEvent();
            if (this.UpdateFlowProgramLine != null)
            {
                // Counts every real row, including unreadable ones.
                this.UpdateFlowProgramLine(ReadRows(false).Count);
            }
            this.UpdateGradientGraph();
        }

        /// <summary>
        /// 表に異常がなければグラフを更新します。
        /// </summary>
        private void UpdateGradientGraph()
        {
            // The graph is redrawn only when every row parses, so a half-typed row leaves the last
            // good graph on screen.
            if (this.GraphUI != null && ReadRows(false).All(r => r != null))
            {
                this.GraphUI.UpdateGraph(ReadRows(true));
            }
        }
    }
}
