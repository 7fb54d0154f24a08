/*
 * Draws the flow program as a line chart: flow against time in isocratic mode, and the percentage
 * of each solvent line in gradient modes. UpdateGraph stores a time-sorted copy of the rows, and
 * SetPumpMode stores the mode. Both only invalidate the control. OnPaint then calls GetSeries,
 * which adds a final row that holds the last values out to the stop time, and it scales every
 * point into the plot rectangle. An empty program draws only the frame.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// 流量プログラムのグラフ（グラジエントは各液の濃度 %、アイソクラティックは流量）を描画するコントロール
    /// </summary>
    public class GradientGraphUI : ExpandableControlUIBase
    {
        /// <summary>
        /// Colours are chosen by series position: %A blue, %B red, %C green, %D orange. The single
        /// flow series is blue.
        /// </summary>
        private static readonly Color[] SeriesColors = { Color.Blue, Color.Red, Color.Green, Color.Orange };
        /// <summary>
        /// Never null, and sorted by time once UpdateGraph has run.
        /// </summary>
        private List<FlowProgramData> _program = new List<FlowProgramData>();
        private PumpMode _pumpMode = PumpMode.ISO;

        public GradientGraphUI()
        {
            // Double buffering avoids flicker on repaint, and ResizeRedraw repaints the whole
            // control when its size changes, because every point depends on the control size.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        /// <summary>
        /// 分析時間 (min)。グラフの横軸はこの時間までで、最後の行の値をこの時間まで保持します。
        /// </summary>
        public double LCStopTime { get; set; }

        /// <summary>
        /// ポンプの動作モード（描画する系列が変わります）
        /// </summary>
        public void SetPumpMode(PumpMode pumpMode)
        {
            _pumpMode = pumpMode;
            this.Invalidate();
        }

        /// <summary>
        /// 流量プログラムを時間順に並べてグラフを更新します（null の行は無視）。
        /// </summary>
        public void UpdateGraph(List<FlowProgramData> program)
        {
            // A null list is treated as empty. OrderBy is a stable sort, so rows with equal times
            // keep their input order.
            _program = (program ?? new List<FlowProgramData>()).Where(p => p != null).OrderBy(p => p.Time).ToList();
            this.Invalidate();
        }

        /// <summary>
        /// 描画する系列（名前と、時間・値の点列）。グラジエントは %A～、アイソクラティックは流量。
        /// </summary>
        internal List<KeyValuePair<string, PointF[]>> GetSeries()
        {
            var series = new List<KeyValuePair<string, PointF[]>>();
            if (_program.Count == 0)
            {
                return series;
            }
            // The later of the stop time and the last row time, so a short stop time never cuts
            // rows off. For example, rows ending at 10 min with LCStopTime 15 give a flat final
            // segment from 10 to 15.
            double endTime = Math.Max(this.LCStopTime, _program.Last().Time);
            var rows = new List<FlowProgramData>(_program);
            // The added row copies the flow and all percentages of the last row. Each series
            // therefore has at least two points and ends at endTime.
            rows.Add(new FlowProgramData { Time = endTime, Flow = _program.Last().Flow, PercentB = _program.Last().PercentB, PercentC = _program.Last().PercentC, PercentD = _program.Last().PercentD });
            if (_pumpMode == PumpMode.ISO)
            {
                series.Add(new KeyValuePair<string, PointF[]>("Flow", rows.Select(p => new PointF((float)p.Time, (float)p.Flow)).ToArray()));
                return series;
            }
            // BGE and BGEx2 use 2 lines, TGE uses 3, and every other non-isocratic mode uses 4.
            int lines = (_pumpMode == PumpMode.BGE || _pumpMode == PumpMode.BGEx2) ? 2 : (_pumpMode == PumpMode.TGE) ? 3 : 4;
            // %A is the remainder after the lines in use. With 4 lines, B 30, C 20 and D 10 give A
            // 40. Values left in C or D do not lower A when those lines are not in use.
            series.Add(new KeyValuePair<string, PointF[]>("%A", rows.Select(p => new PointF((float)p.Time, (float)(100 - p.PercentB - (lines > 2 ? p.PercentC : 0) - (lines > 3 ? p.PercentD : 0)))).ToArray()));
            series.Add(new KeyValuePair<string, PointF[]>("%B", rows.Select(p => new PointF((float)p.Time, (float)p.PercentB)).ToArray()));
            if (lines > 2)
            {
                series.Add(new KeyValuePair<string, PointF[]>("%C", rows.Select(p => new PointF((float)p.Time, (float)p.PercentC)).ToArray()));
            }
            if (lines > 3)
            {
                series.Add(new KeyValuePair<string, PointF[]>("%D", rows.Select(p => new PointF((float)p.Time, (float)p.PercentD)).ToArray()));
            }
            return series;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Margins of 40 px on the left, 10 px at the top, 20 px on the right and 30 px at the
            // bottom. Width and height are at least 1 px, so a tiny control still gives a valid
            // rectangle.
            Rectangle area = new Rectangle(40, 10, Math.Max(1, this.Width - 60), Math.Max(1, this.Height - 40));
            e.Graphics.DrawRectangle(Pens.Gray, area);
            var series = GetSeries();
            if (series.Count == 0)
            {
                return;
            }
            // The lower limit of 0.01 prevents division by zero when every time is 0.
            float maxX = Math.Max(0.01f, series.SelectMany(s => s.Value).Max(p => p.X));
            // Gradient percentages always use a fixed 0 to 100 scale. Flow is scaled to its own
            // maximum, with a lower limit of 0.01.
            float maxY = (_pumpMode == PumpMode.ISO) ? Math.Max(0.01f, series[0].Value.Max(p => p.Y)) : 100f;
            e.Graphics.DrawString(maxY.ToString("g4"), this.Font, Brushes.Black, 0, area.Top);
            e.Graphics.DrawString(maxX.ToString("g5") + " min", this.Font, Brushes.Black, area.Right - 40, area.Bottom + 4);
            for (int i = 0; i < series.Count; i++)
            {
                // Screen y grows downwards, so values are subtracted from the bottom edge. With
                // maxY 100, a value of 50 lands halfway up the area.
                PointF[] points = series[i].Value.Select(p => new PointF(area.Left + area.Width * p.X / maxX, area.Bottom - area.Height * p.Y / maxY)).ToArray();
                using (Pen pen = new Pen(SeriesColors[i % SeriesColors.Length], 2))
                {
                    // DrawLines needs at least two points, which the extra end row in GetSeries
                    // always provides.
                    e.Graphics.DrawLines(pen, points);
                }
                // Labels are placed 36 px apart along the top of the plot, in the colour of their
                // line.
                e.Graphics.DrawString(series[i].Key, this.Font, new SolidBrush(SeriesColors[i % SeriesColors.Length]), area.Left + 4 + 36 * i, area.Top + 2);
            }
        }
    }
}
