using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.Oven.ParamUI
{
    /// <summary>
    /// Position selector of a rotary valve: one radio button per position, numbered from the
    /// first position on. ValveSettingControl shows the one that fits the valve model.
    /// </summary>
    public class RVSettingControlBase : UserControl
    {
        private readonly int _firstPosition;
        private readonly RadioButton[] _buttons;

        protected RVSettingControlBase(int firstPosition, int count)
        {
            _firstPosition = firstPosition;
            _buttons = new RadioButton[count];
            for (int i = 0; i < count; i++)
            {
                _buttons[i] = new RadioButton();
                _buttons[i].Text = (firstPosition + i).ToString();
                _buttons[i].Location = new Point(3, 3 + (i * 22));
                _buttons[i].AutoSize = true;
                this.Controls.Add(_buttons[i]);
            }
            this.Size = new Size(180, 6 + (count * 22));
        }

        /// <summary>
        /// The checked position; -1 while none is checked. A value outside the positions clears
        /// the selection.
        /// </summary>
        public int ValvePosition
        {
            get
            {
                for (int i = 0; i < _buttons.Length; i++)
                {
                    if (_buttons[i].Checked) return _firstPosition + i;
                }
                return -1;
            }
            set
            {
                for (int i = 0; i < _buttons.Length; i++)
                {
                    _buttons[i].Checked = (_firstPosition + i == value);
                }
            }
        }

        /// <summary>
        /// Labels the button of the index-th position (0-based) with the position and a column name.
        /// </summary>
        protected void SetName(int index, string name)
        {
            _buttons[index].Text = string.IsNullOrEmpty(name)
                ? (_firstPosition + index).ToString()
                : string.Format("{0} : {1}", _firstPosition + index, name);
        }
    }

    /// <summary>Two-position valve: positions 0 and 1.</summary>
    public class RVSettingControl_2pos : RVSettingControlBase
    {
        public RVSettingControl_2pos() : base(0, 2) { }
    }

    /// <summary>Six-position valve: positions 1 to 6.</summary>
    public class RVSettingControl_6pos : RVSettingControlBase
    {
        public RVSettingControl_6pos() : base(1, 6) { }
    }

    /// <summary>Two-position valve switching two named columns.</summary>
    public class RVSettingControl_Column2 : RVSettingControlBase
    {
        public RVSettingControl_Column2() : base(0, 2) { }
        public string Nickname1 { set { SetName(0, value); } }
        public string Nickname2 { set { SetName(1, value); } }
    }

    /// <summary>Six-position valve selecting one of six named columns.</summary>
    public class RVSettingControl_Column : RVSettingControlBase
    {
        public RVSettingControl_Column() : base(1, 6) { }
        public string Nickname1 { set { SetName(0, value); } }
        public string Nickname2 { set { SetName(1, value); } }
        public string Nickname3 { set { SetName(2, value); } }
        public string Nickname4 { set { SetName(3, value); } }
        public string Nickname5 { set { SetName(4, value); } }
        public string Nickname6 { set { SetName(5, value); } }
    }
}
