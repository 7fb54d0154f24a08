using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// Graph of the gradient time program on the method page: %B, %C and %D (as many as the
    /// pump mode delivers) over 0 to LCStopTime; each step runs linearly to the next one and the
    /// last value holds to the stop time. In isocratic mode only the port name is shown.
    /// </summary>
    public class GradientGraphUI : UserControl
    {
        private static readonly Color[] LineColors = { Color.Red, Color.Green, Color.Blue };
        private List<FlowProgramData> _program = new List<FlowProgramData>();
        private int _lineCount = 3;

        public GradientGraphUI()
        {
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// End of the time axis in minutes.
        /// </summary>
        public double LCStopTime { get; set; }

        /// <summary>
        /// Mobile phase port shown in isocratic mode.
        /// </summary>
        public MethodUIData.EnumMobilePhase IsoPort { get; set; }

        public void SetPumpMode(EnumPumpMode mode)
        {
            switch (mode)
            {
                case EnumPumpMode.ISO: _lineCount = 0; break;
                case EnumPumpMode.BGE: _lineCount = 1; break;
                case EnumPumpMode.TGE: _lineCount = 2; break;
                default: _lineCount = 3; break;
            }
            this.Invalidate();
        }

        public void UpdateGraph(List<FlowProgramData> program)
        {
            _program = new List<FlowProgramData>();
            if (program != null)
            {
                _program.AddRange(program.FindAll(p => p != null));
                _program.Sort((a, b) => a.Time.CompareTo(b.Time));
            }
            this.Invalidate();
        }

        /// <summary>
        /// Concentration of line (0 = B, 1 = C, 2 = D) at a time: 0 before the first step, linear
        /// between steps, the last value after the last step.
        /// </summary>
        public double GetPercent(int line, double time)
        {
            double before = 0.0;
            double beforeTime = 0.0;
            foreach (FlowProgramData p in _program)
            {
                double v = line == 0 ? p.PercentB : (line == 1 ? p.PercentC : p.PercentD);
                if (p.Time >= time)
                {
                    return p.Time <= beforeTime ? v : before + (v - before) * (time - beforeTime) / (p.Time - beforeTime);
                }
                before = v;
                beforeTime = p.Time;
            }
            return before;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle area = new Rectangle(30, 5, this.ClientSize.Width - 40, this.ClientSize.Height - 25);
            if (area.Width <= 0 || area.Height <= 0)
            {
                return;
            }
            e.Graphics.DrawRectangle(Pens.Gray, area);
            if (_lineCount == 0)
            {
                TextRenderer.DrawText(e.Graphics, IsoPort.ToString(), this.Font, area, this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }
            double stop = LCStopTime > 0 ? LCStopTime : 1.0;
            for (int line = 0; line < _lineCount; line++)
            {
                PointF[] points = new PointF[area.Width + 1];
                for (int x = 0; x <= area.Width; x++)
                {
                    double percent = GetPercent(line, stop * x / area.Width);
                    points[x] = new PointF(area.Left + x, (float)(area.Bottom - area.Height * percent / 100.0));
                }
                using (Pen pen = new Pen(LineColors[line]))
                {
                    e.Graphics.DrawLines(pen, points);
                }
            }
        }
    }
}
