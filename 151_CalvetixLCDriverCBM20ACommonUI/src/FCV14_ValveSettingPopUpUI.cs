/*
 * Shows a six-position valve selector: an option set of six items drives a picture box that shows
 * the matching valve image. UpdateUI checks the item for a 1-based position, and GetData reads the
 * checked item back as a 1-based position, so both use the same numbering. Changing the checked
 * item raises the option set's ValueChanged event, and its handler swaps the picture.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System.Drawing;
using Calvetix.LCDriver.CommonData;
using System.Resources;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    public partial class FCV14_ValveSettingPopUpUI : UserControl, IValvePopupControlContainer
    {
        private static readonly int VALVE_1_POS = 1;
        private static readonly int VALVE_2_POS = 2;
        private static readonly int VALVE_3_POS = 3;
        private static readonly int VALVE_4_POS = 4;
        private static readonly int VALVE_5_POS = 5;
        private static readonly int VALVE_6_POS = 6;

        public bool IsValveL { get; set; }

        public void UpdateUI(int position)
        {
            // Positions 1 to 6 map to item indexes 0 to 5; for example, position 4 checks index 3.
            if (position == VALVE_1_POS)
            {
                this._ultraOptionSet.CheckedIndex = VALVE_1_POS - 1;
                return;
            }
            else if (position == VALVE_2_POS)
            {
                this._ultraOptionSet.CheckedIndex = VALVE_2_POS - 1;
                return;
            }
            else if (position == VALVE_3_POS)
            {
                this._ultraOptionSet.CheckedIndex = VALVE_3_POS - 1;
                return;
            }
            else if (position == VALVE_4_POS)
            {
                this._ultraOptionSet.CheckedIndex = VALVE_4_POS - 1;
                return;
            }
            else if (position == VALVE_5_POS)
            {
                this._ultraOptionSet.CheckedIndex = VALVE_5_POS - 1;
                return;
            }
            else if (position == VALVE_6_POS)
            {
                this._ultraOptionSet.CheckedIndex = VALVE_6_POS - 1;
                return;
            }
            // Any other position, such as 0 or 7, falls back to the first item.
            this._ultraOptionSet.CheckedIndex = VALVE_1_POS - 1;
        }

        public int GetData()
        {
            // Turns the 0-based checked index back into the 1-based position; for example, index 5
            // gives 6.
            return _ultraOptionSet.CheckedIndex + 1;
        }

        public FCV14_ValveSettingPopUpUI()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the ValueChanged handler wired there is
            // already attached when the first item is checked.
            this._ultraOptionSet.CheckedIndex = VALVE_1_POS - 1;
        }

        private void _ultraPictureBox_TextChanged(object sender, EventArgs e)
        {
            // The image list holds one picture per option item in the same order, so the checked
            // index picks the picture directly.
            this._ultraPictureBox.Image = this._imageList.Images[this._ultraOptionSet.CheckedIndex];
        }
    }
}
