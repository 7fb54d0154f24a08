using System;
using System.Drawing;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// Pop-up for the FCV15AL: solvent A or B and the rinsing pump on or off. The form text is
    /// "A,Rinsing pump on"; the method XML holds "A(On)" or "A".
    /// </summary>
    public class FCV15_ValveSettingPopUpUI : UserControl, ISolenoidValvePopupControlContainer
    {
        private static readonly string[] VALVE_MODES = { "A", "B" };
        private static readonly string PUMP_ON = "Rinsing pump on";
        private static readonly string PUMP_OFF = "Rinsing pump off";
        private static readonly int RINSING_PUMP_LABEL_POS = 2;

        private readonly RadioButton _solventA = new RadioButton { Text = "A", Location = new Point(10, 10), Size = new Size(50, 22), Checked = true };
        private readonly RadioButton _solventB = new RadioButton { Text = "B", Location = new Point(70, 10), Size = new Size(50, 22) };
        private readonly CheckBox _rinsingPump = new CheckBox { Text = "Rinsing pump", Location = new Point(130, 10), Size = new Size(120, 22) };

        /// <summary>XML text to form text: any suffix after the mode letter means the pump is on.</summary>
        public static string ConvertXmlTextToFormText(string xmlText)
        {
            try
            {
                string valveMode = xmlText.Substring(0, 1);
                return valveMode + "," + ((xmlText.Substring(1) != string.Empty) ? PUMP_ON : PUMP_OFF);
            }
            catch (Exception)
            {
                // Null or empty input falls back to mode A with the pump on.
                return "A" + "," + PUMP_ON;
            }
        }

        /// <summary>Form text to XML text: only the exact pump-on label adds "(On)".</summary>
        public static string ConvertFormTextToXmlText(string formText)
        {
            try
            {
                string valveMode = formText.Substring(0, 1);
                return (formText.Substring(RINSING_PUMP_LABEL_POS) == PUMP_ON) ? valveMode + "(On)" : valveMode;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public FCV15_ValveSettingPopUpUI()
        {
            this.Size = new Size(260, 40);
            this.Controls.Add(_solventA);
            this.Controls.Add(_solventB);
            this.Controls.Add(_rinsingPump);
        }

        public EnumSolenoidValveType ValveType { get; set; }

        public bool UpdateUI(string solenoidValveMode)
        {
            if (string.IsNullOrEmpty(solenoidValveMode))
            {
                solenoidValveMode = "A" + "," + PUMP_ON;
            }
            if (this.ValveType != EnumSolenoidValveType.FCV15AL)
            {
                throw ExceptionHelper.CreateArgumentException("Invalid solenoid valve type", true);
            }
            // An unknown mode selects A; any label other than the exact pump-on text means off.
            _solventB.Checked = solenoidValveMode.Substring(0, 1) == VALVE_MODES[1];
            _solventA.Checked = !_solventB.Checked;
            _rinsingPump.Checked = solenoidValveMode.Substring(RINSING_PUMP_LABEL_POS) == PUMP_ON;
            return true;
        }

        public string GetData()
        {
            if (this.ValveType != EnumSolenoidValveType.FCV15AL)
            {
                throw ExceptionHelper.CreateArgumentException("Invalid solenoid valve type", true);
            }
            return (_solventB.Checked ? VALVE_MODES[1] : VALVE_MODES[0]) + "," + (_rinsingPump.Checked ? PUMP_ON : PUMP_OFF);
        }
    }
}
