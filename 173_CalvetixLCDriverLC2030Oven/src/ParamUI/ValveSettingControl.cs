/*
 * A tile panel that shows one radio button per valve position and reports the checked one as a
 * position number. Six buttons always exist; ValveType sets how many are visible and whether
 * numbering starts at 0 or 1, and UpdateLabels rebuilds their text from the numbering and the
 * column nicknames. OK runs DoSetParamHandle and raises Close only when that succeeds, while
 * Cancel raises Close at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.IntegratedBaseUI.ParamUI;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.LCDriver.LC2030.Oven.ParamUI
{
    /// <summary>
    /// Tile panel that picks the switching valve position, one button per position (named by the
    /// column nicknames when column settings are used); OK hands the choice to DoSetParamHandle.
    /// </summary>
    public class ValveSettingControl : UserControl, IUCGenericItemObjectClosedEvent, ITilePanelActionBase
    {
        /// <summary>
        /// Always six buttons, one for each possible position; a two-position valve only hides
        /// buttons 2 to 5, so they keep whatever check state they had.
        /// </summary>
        private readonly RadioButton[] _radioPositions = new RadioButton[6];
        private readonly Button _buttonOK = new Button();
        private readonly Button _buttonCancel = new Button();
        /// <summary>
        /// Until ValveType is set, the panel behaves as a six-position valve numbered 1 to 6.
        /// </summary>
        private ConfigData.EnumOvenValvePositionType _valveType = ConfigData.EnumOvenValvePositionType.SixPositionValve;

        public event CloseEventHandler Close;

        public DoSetParamDelegate DoSetParamHandle { get; set; }

        public ValveSettingControl()
        {
            for (int i = 0; i < _radioPositions.Length; i++)
            {
                _radioPositions[i] = new RadioButton();
                _radioPositions[i].Location = new Point(3, 3 + i * 24);
                _radioPositions[i].Width = 200;
                this.Controls.Add(_radioPositions[i]);
            }
            _buttonOK.Text = "OK";
            _buttonOK.Location = new Point(3, 150);
            _buttonOK.Click += new EventHandler(this.buttonOK_Click);
            _buttonCancel.Text = "Cancel";
            _buttonCancel.Location = new Point(110, 150);
            // Cancel closes without calling DoSetParamHandle, so nothing is handed on.
            _buttonCancel.Click += (s, e) => { if (Close != null) Close(); };
            this.Controls.AddRange(new Control[] { _buttonOK, _buttonCancel });
            this.Size = new Size(240, 180);
            // At this point no nicknames have been set, so every button shows only its plain
            // number.
            UpdateLabels();
        }

        /// <summary>
        /// Setting these properties does not rebuild the labels by itself; the new text appears on
        /// the next set of ValveType or ValvePosition, since both call UpdateLabels.
        /// </summary>
        public bool UseColumnSettings { get; set; }
        public string Column1_Nickname { get; set; }
        public string Column2_Nickname { get; set; }
        public string Column3_Nickname { get; set; }
        public string Column4_Nickname { get; set; }
        public string Column5_Nickname { get; set; }
        public string Column6_Nickname { get; set; }

        /// <summary>
        /// Valve type: a two-position valve offers positions 0 and 1, a six-position valve 1 to 6.
        /// </summary>
        public ConfigData.EnumOvenValvePositionType ValveType
        {
            get { return _valveType; }
            set
            {
                _valveType = value;
                UpdateLabels();
            }
        }

        /// <summary>
        /// Chosen position (two-position valves count from 0, six-position valves from 1); -1
        /// when none is chosen.
        /// </summary>
        public int ValvePosition
        {
            get
            {
                for (int i = 0; i < _radioPositions.Length; i++)
                {
                    // Hidden buttons are skipped, so a check left on button 4 from an earlier
                    // six-position setting is not reported. For example, with a two-position valve
                    // and the second button checked, the result is 1 + 0 = 1; with a six-position
                    // valve and the first button checked, it is 0 + 1 = 1.
                    if (_radioPositions[i].Visible && _radioPositions[i].Checked) return i + FirstPosition;
                }
                return -1;
            }
            set
            {
                // The labels are refreshed first, so nicknames and UseColumnSettings set earlier
                // show up together with the new selection.
                UpdateLabels();
                for (int i = 0; i < _radioPositions.Length; i++)
                {
                    // Each button is set on or off; a value outside the visible range unchecks all
                    // of them, and the getter then returns -1.
                    _radioPositions[i].Checked = (i + FirstPosition == value);
                }
            }
        }

        private int FirstPosition
        {
            // The offset between a button index and its position number: 0 for a two-position
            // valve, 1 otherwise.
            get { return (_valveType == ConfigData.EnumOvenValvePositionType.TwoPositionValve) ? 0 : 1; }
        }

        private void UpdateLabels()
        {
            string[] nicknames = { Column1_Nickname, Column2_Nickname, Column3_Nickname, Column4_Nickname, Column5_Nickname, Column6_Nickname };
            // Any type other than TwoPositionValve, None included, shows all six buttons.
            int count = (_valveType == ConfigData.EnumOvenValvePositionType.TwoPositionValve) ? 2 : 6;
            for (int i = 0; i < _radioPositions.Length; i++)
            {
                _radioPositions[i].Visible = i < count;
                // For example, on a six-position valve with column settings on and
                // Column3_Nickname "ODS", button index 2 reads "3: ODS"; with settings off, or an
                // empty nickname, it reads just "3".
                _radioPositions[i].Text = (UseColumnSettings && !string.IsNullOrEmpty(nicknames[i]))
                    ? string.Format("{0}: {1}", i + FirstPosition, nicknames[i]) : (i + FirstPosition).ToString();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A refused entry keeps the panel open.
            if (DoSetParamHandle != null && !DoSetParamHandle())
            {
                return;
            }
            if (Close != null)
            {
                Close();
            }
        }
    }
}
