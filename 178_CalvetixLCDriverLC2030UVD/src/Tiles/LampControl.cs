/*
 * Shows the lamp state on a status button. Setting Mode picks the off or D2 image and sets Status
 * to true for any mode other than LampOff. LampMode values equal MethodData.EnumLampType values,
 * so StatusUI and GetImage can cast between the two types.
 */
using System.Drawing;

using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.LC2030.UVD.Tiles
{
    /// <summary>
    /// タイル上のランプボタン。Mode (消灯 / 点灯) の画像を表示する。
    /// </summary>
    public class LampControl : StatusButtonControl
    {
        /// <summary>ランプの状態 (値は MethodData.EnumLampType と同じ)</summary>
        public enum LampMode
        {
            LampOff = MethodData.EnumLampType.Off,
            LampOn = MethodData.EnumLampType.D2,
        }

        private LampMode _mode = LampMode.LampOff;

        public LampControl()
        {
            // Assigned through the property rather than the field, so the off image is loaded when
            // the control is created.
            this.Mode = LampMode.LampOff;
        }

        /// <summary>ランプの状態。画像のない値では前の画像のまま。</summary>
        public LampMode Mode
        {
            get { return _mode; }
            set
            {
                _mode = value;
                Image image = GetImage(value);
                if (image != null)
                {
                    this.Image = image;
                    this.StatusImage = image;
                }
                // Status follows the value even when no image exists for it.
                this.Status = (value != LampMode.LampOff);
            }
        }

        private static Image GetImage(LampMode mode)
        {
            switch ((MethodData.EnumLampType)mode)
            {
                case MethodData.EnumLampType.Off: return Properties.Resources.Det_Lamp_OFF_N;
                case MethodData.EnumLampType.D2: return Properties.Resources.Det_Lamp_D2_N;
                default: return null;
            }
        }
    }
}
