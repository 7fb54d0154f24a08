/*
 * A radio-button popup for choosing a valve position, with the number of buttons (two or six)
 * fixed by the valve type given to the constructor. Each nickname setter stores its text and
 * relabels at once, and ValvePosition converts between the checked button and a zero-based index.
 */
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// Popup of the method screen that picks the valve direction: one button per valve position
    /// (two or six), labelled with the column nickname. ValvePosition is the zero-based button index.
    /// </summary>
    public class ValveSettingsPopUpUI : UserControl
    {
        private readonly RadioButton[] _radioPositions;
        /// <summary>
        /// Always six slots, so every nickname setter works; on a two-position popup, nicknames 3
        /// to 6 are stored but never displayed.
        /// </summary>
        private readonly string[] _nicknames = new string[6];

        public ValveSettingsPopUpUI(BindingCommonData.EnumOvenValvesType valveType)
        {
            // Any type other than position_2 gives six buttons.
            int count = (valveType == BindingCommonData.EnumOvenValvesType.position_2) ? 2 : 6;
            _radioPositions = new RadioButton[count];
            for (int i = 0; i < count; i++)
            {
                _radioPositions[i] = new RadioButton();
                _radioPositions[i].Location = new Point(3, 3 + i * 24);
                _radioPositions[i].Width = 200;
                this.Controls.Add(_radioPositions[i]);
            }
            // The height follows the number of buttons, 24 px each plus 6: 54 for two, 150 for
            // six.
            this.Size = new Size(210, 6 + count * 24);
            UpdateLabels();
        }

        public string Nickname1 { get { return _nicknames[0]; } set { _nicknames[0] = value; UpdateLabels(); } }
        public string Nickname2 { get { return _nicknames[1]; } set { _nicknames[1] = value; UpdateLabels(); } }
        public string Nickname3 { get { return _nicknames[2]; } set { _nicknames[2] = value; UpdateLabels(); } }
        public string Nickname4 { get { return _nicknames[3]; } set { _nicknames[3] = value; UpdateLabels(); } }
        public string Nickname5 { get { return _nicknames[4]; } set { _nicknames[4] = value; UpdateLabels(); } }
        public string Nickname6 { get { return _nicknames[5]; } set { _nicknames[5] = value; UpdateLabels(); } }

        /// <summary>
        /// Zero-based index of the chosen position; -1 when none is chosen.
        /// </summary>
        public int ValvePosition
        {
            get
            {
                for (int i = 0; i < _radioPositions.Length; i++)
                {
                    // The first checked button wins; with none checked the result is -1.
                    if (_radioPositions[i].Checked) return i;
                }
                return -1;
            }
            set
            {
                for (int i = 0; i < _radioPositions.Length; i++)
                {
                    // A value outside 0 to count - 1, such as -1, unchecks every button.
                    _radioPositions[i].Checked = (i == value);
                }
            }
        }

        private void UpdateLabels()
        {
            for (int i = 0; i < _radioPositions.Length; i++)
            {
                // Labels count from 1 while ValvePosition counts from 0, so index 0 reads "1", or
                // "1: ODS" when the first nickname is "ODS".
                _radioPositions[i].Text = string.IsNullOrEmpty(_nicknames[i])
                    ? (i + 1).ToString() : string.Format("{0}: {1}", i + 1, _nicknames[i]);
            }
        }
    }
}
