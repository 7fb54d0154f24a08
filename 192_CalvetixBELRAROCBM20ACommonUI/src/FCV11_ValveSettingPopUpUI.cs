using System.Drawing;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// Pop-up that sets one (FCV11ALS, RSV30A) or three (FCV11AL) solenoid valves to side A or B and
    /// returns the choice as text ("A-B-A" or "B").
    /// </summary>
    public class FCV11_ValveSettingPopUpUI : UserControl, ISolenoidValvePopupControlContainer
    {
        private readonly CheckBox[] _valveB = new CheckBox[3];

        public FCV11_ValveSettingPopUpUI()
        {
            this.Size = new Size(345, 40);
            for (int i = 0; i < _valveB.Length; i++)
            {
                // Checked means the valve is on side B.
                _valveB[i] = new CheckBox { Text = "A", Location = new Point(10 + 115 * i, 10), Size = new Size(100, 22), Appearance = Appearance.Button };
                _valveB[i].CheckedChanged += (sender, e) => { CheckBox box = (CheckBox)sender; box.Text = box.Checked ? "B" : "A"; };
                this.Controls.Add(_valveB[i]);
            }
        }

        public EnumSolenoidValveType ValveType { get; set; }

        public bool UpdateUI(string solenoidValveMode)
        {
            // A null or empty mode is treated as every valve on side A.
            if (string.IsNullOrEmpty(solenoidValveMode))
            {
                solenoidValveMode = "A-A-A";
            }

            switch (this.ValveType)
            {
                case EnumSolenoidValveType.FCV11AL:
                    // "L-C-R" with dashes at 1 and 3; a shorter string leaves the missing valves as they were.
                    for (int i = 0; i < _valveB.Length && 2 * i < solenoidValveMode.Length; i++)
                    {
                        _valveB[i].Checked = solenoidValveMode[2 * i] != 'A';
                    }
                    break;

                case EnumSolenoidValveType.FCV11ALS:
                case EnumSolenoidValveType.RSV30A:
                    // Single-valve models use only the first character and show one valve.
                    _valveB[0].Checked = solenoidValveMode[0] != 'A';
                    _valveB[1].Visible = false;
                    _valveB[2].Visible = false;
                    this.Width = 115;
                    break;

                default:
                    throw ExceptionHelper.CreateArgumentException("Invalid solenoid valve type", true);
            }
            return true;
        }

        public string GetData()
        {
            switch (this.ValveType)
            {
                case EnumSolenoidValveType.FCV11AL:
                    return string.Format("{0}-{1}-{2}", _valveB[0].Text, _valveB[1].Text, _valveB[2].Text);

                case EnumSolenoidValveType.FCV11ALS:
                case EnumSolenoidValveType.RSV30A:
                    return _valveB[0].Text;

                default:
                    throw ExceptionHelper.CreateArgumentException("Invalid solenoid valve type", true);
            }
        }
    }
}
