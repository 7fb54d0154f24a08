/*
 * Tile lamp button. Mode picks the image for the lamp type and sets it as both the normal and the
 * status image, while StatusOn passes straight through to the base Status flag.
 */
using System.Drawing;

using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.LC2030.PDA.Tiles
{
    /// <summary>
    /// タイル上のランプボタン。Mode (MethodData.EnumLampType の値: 0 消灯, 1 D2, 2 W, 3 D2+W) の画像を表示し、
    /// StatusOn で点灯中の表示に切り替える。
    /// </summary>
    public class LampControl : StatusButtonControl
    {
        private int _mode = -1;

        public LampControl()
        {
            // Loads the image for mode 0, so the button never starts without one.
            this.Mode = 0;
        }

        /// <summary>ランプの使用モード。画像のないモードでは前の画像のまま。</summary>
        public int Mode
        {
            get { return _mode; }
            set
            {
                // The mode is stored even when no image exists for it. Mode can then report a
                // value while the picture still belongs to the previous mode: setting 7 after 1
                // keeps the D2 image.
                _mode = value;
                Image image = GetImage(value);
                if (image != null)
                {
                    this.Image = image;
                    this.StatusImage = image;
                }
            }
        }

        /// <summary>ランプ点灯中か</summary>
        public bool StatusOn
        {
            get { return this.Status; }
            set { this.Status = value; }
        }

        private static Image GetImage(int mode)
        {
            switch ((MethodData.EnumLampType)mode)
            {
                case MethodData.EnumLampType.Off: return Properties.Resources.Lamp_Off;
                case MethodData.EnumLampType.D2: return Properties.Resources.Lamp_D2;
                case MethodData.EnumLampType.W: return Properties.Resources.Lamp_W;
                case MethodData.EnumLampType.D2_W: return Properties.Resources.Lamp_D2W;
                default: return null;
            }
        }
    }
}
