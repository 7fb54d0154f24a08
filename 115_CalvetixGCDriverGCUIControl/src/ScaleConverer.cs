using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCUCDriverUI;
using Calvetix.GCDriver.GCUIControl.TileStatusUI;

namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// 大きさ調整のためのコンバータ
    /// Enlarges sizes and positions by the same factor as the tiles (SizeCalculator), and turns
    /// designer font sizes given in pixels into points for the control's screen.
    /// </summary>
    public class ScaleConverer
    {
        private readonly Control _target;
        private readonly SizeCalculator _calculator = new SizeCalculator();

        public ScaleConverer(Control target)
        {
            _target = target;
        }

        public Size GetEnlargedSize(Size originalSize)
        {
            return _calculator.Calculate(EUISizeMode.Large, originalSize);
        }

        public Point GetEnlargedLocation(Point originalLocation)
        {
            return _calculator.Calculate(EUISizeMode.Large, originalLocation);
        }

        public int GetEnlargedLength(int originalLength)
        {
            return GetEnlargedSize(new Size(originalLength, 0)).Width;
        }

        /// <summary>
        /// Pixel font size to points at the screen's DPI (96 DPI when no Graphics can be made).
        /// </summary>
        public float ToFontMonitorSize(float pixelSize)
        {
            float dpi = 96f;
            try
            {
                using (Graphics g = _target.CreateGraphics())
                {
                    if (0 < g.DpiY) dpi = g.DpiY;
                }
            }
            catch
            {
            }
            return pixelSize * 72f / dpi;
        }

        public float ToFontMonitorEnlargedSize(float pixelSize)
        {
            // The tiles' enlargement factor, read off a 100-pixel length.
            return ToFontMonitorSize(pixelSize) * GetEnlargedLength(100) / 100f;
        }
    }
}
