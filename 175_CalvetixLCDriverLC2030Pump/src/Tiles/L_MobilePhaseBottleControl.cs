/*
 * Large tile bottle. Each property setter stores its value and invalidates the control. OnPaint
 * hands the client rectangle, small-size flag, bottle letter, remaining percent and font to
 * MobilePhaseBottleControl.DrawBottle.
 */
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.Pump.Tiles
{
    /// <summary>
    /// Mobile phase bottle of the large status tiles (same drawing as MobilePhaseBottleControl).
    /// </summary>
    public class L_MobilePhaseBottleControl : UserControl
    {
        public enum EnumBottleType
        {
            A = 0, B = 1, C = 2, D = 3
        };

        public enum EnumBottleSize
        {
            Normal = 0, Small = 1
        };

        private EnumBottleSize _bottleSize;
        private EnumBottleType _bottleType;
        private int _remainingPercent;

        public L_MobilePhaseBottleControl()
        {
            // Double buffering avoids flicker on the repaints that each setter triggers.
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

        public int RemainingPercent
        {
            get { return _remainingPercent; }
            // The value is not clamped here; it goes to DrawBottle as given.
            set { _remainingPercent = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The bottle type is passed as its enum name, so A through D become the letters "A" to
            // "D".
            MobilePhaseBottleControl.DrawBottle(e.Graphics, this.ClientRectangle, _bottleSize == EnumBottleSize.Small, _bottleType.ToString(), _remainingPercent, this.Font);
        }
    }
}
