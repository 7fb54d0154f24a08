using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// Concentration display of the quaternary (LPGE) pump tile: %A (the rest to 100) and %B to
    /// %D. Without ValueAvailable the values show as "---"; Selected draws the frame highlighted.
    /// Clicking it raises Click, which the tile turns into the concentration dialog.
    /// </summary>
    public class ConcControl_QGE : UserControl
    {
        private bool _isGradient = true;
        private bool _selected;
        private bool _valueAvailable = true;
        private double _percentB;
        private double _percentC;
        private double _percentD;

        public ConcControl_QGE()
        {
            this.DoubleBuffered = true;
        }

        public bool IsGradient
        {
            get { return _isGradient; }
            set { _isGradient = value; this.Invalidate(); }
        }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; this.Invalidate(); }
        }

        public bool ValueAvailable
        {
            get { return _valueAvailable; }
            set { _valueAvailable = value; this.Invalidate(); }
        }

        public double PercentB
        {
            get { return _percentB; }
            set { _percentB = value; this.Invalidate(); }
        }

        public double PercentC
        {
            get { return _percentC; }
            set { _percentC = value; this.Invalidate(); }
        }

        public double PercentD
        {
            get { return _percentD; }
            set { _percentD = value; this.Invalidate(); }
        }

        /// <summary>
        /// The four lines as shown, e.g. "A 70.0%".
        /// </summary>
        public string[] GetTexts()
        {
            double[] values = { 100.0 - _percentB - _percentC - _percentD, _percentB, _percentC, _percentD };
            string[] texts = new string[4];
            for (int i = 0; i < 4; i++)
            {
                texts[i] = string.Format("{0} {1}%", (char)('A' + i), (_valueAvailable && _isGradient) ? values[i].ToString("0.0") : "---");
            }
            return texts;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string[] texts = GetTexts();
            int h = this.ClientSize.Height / 4;
            for (int i = 0; i < 4; i++)
            {
                TextRenderer.DrawText(e.Graphics, texts[i], this.Font, new Rectangle(2, i * h, this.ClientSize.Width - 4, h), this.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            if (_selected)
            {
                e.Graphics.DrawRectangle(SystemPens.Highlight, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            }
        }
    }

    /// <summary>
    /// Concentration display of the large tiles.
    /// </summary>
    public class L_ConcControl_QGE : ConcControl_QGE
    {
    }
}
