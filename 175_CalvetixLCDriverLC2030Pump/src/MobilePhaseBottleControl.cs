using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// Mobile phase bottle of the status tile: the bottle outline, filled up to the remaining
    /// percent, with the port letter (A-D) on it.
    /// </summary>
    public class MobilePhaseBottleControl : UserControl
    {
        public enum EnumBottleSize
        {
            Normal = 0, Small = 1
        };

        public enum EnumBottleType
        {
            A = 0, B = 1, C = 2, D = 3
        };

        private EnumBottleSize _bottleSize;
        private EnumBottleType _bottleType;
        private int _remainingPercent;

        public MobilePhaseBottleControl()
        {
            this.DoubleBuffered = true;
        }

        public EnumBottleSize BottleSize
        {
            get { return _bottleSize; }
            set { _bottleSize = value; this.Invalidate(); }
        }

        public EnumBottleType BottleType
        {
            get { return _bottleType; }
            set { _bottleType = value; this.Invalidate(); }
        }

        /// <summary>
        /// Remaining volume in percent; values outside 0-100 are drawn as empty or full.
        /// </summary>
        public int RemainingPercent
        {
            get { return _remainingPercent; }
            set { _remainingPercent = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawBottle(e.Graphics, this.ClientRectangle, _bottleSize == EnumBottleSize.Small, _bottleType.ToString(), _remainingPercent, this.Font);
        }

        /// <summary>
        /// Draws one bottle; the small bottle uses the lower two thirds of the area.
        /// </summary>
        internal static void DrawBottle(Graphics g, Rectangle area, bool small, string letter, int percent, Font font)
        {
            Rectangle body = new Rectangle(area.X + 1, area.Y + area.Height / 5, area.Width - 3, area.Height - area.Height / 5 - 2);
            if (small)
            {
                body = new Rectangle(body.X, body.Bottom - body.Height * 2 / 3, body.Width, body.Height * 2 / 3);
            }
            int p = System.Math.Max(0, System.Math.Min(100, percent));
            int fill = body.Height * p / 100;
            g.FillRectangle(Brushes.LightSkyBlue, body.X, body.Bottom - fill, body.Width, fill);
            g.DrawRectangle(Pens.DimGray, body);
            g.DrawRectangle(Pens.DimGray, body.X + body.Width / 3, body.Y - area.Height / 8, body.Width / 3, area.Height / 8);
            TextRenderer.DrawText(g, letter, font, body, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
