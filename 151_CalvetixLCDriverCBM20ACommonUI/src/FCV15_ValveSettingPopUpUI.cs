/*
 * Edits a solenoid valve setting made of a solvent choice, A or B, and a rinsing pump on/off flag,
 * using clickable pictures that show an on or off image. Each picture's Tag holds its state: the
 * solvent pictures hold their index into VALVE_MODES, the pump picture holds a bool, and
 * _valveOnPicture points at the solvent picture that is currently on. UpdateUI parses the form
 * text "mode,label" into these states, and GetData builds the same form text back from them. The
 * two static methods convert between that form text and the XML text, which is the mode letter,
 * optionally followed by "(On)".
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System.Drawing;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    public partial class FCV15_ValveSettingPopUpUI : UserControl, ISolenoidValvePopupControlContainer
    {
        private static readonly int VALVE_ON = 1;
        private static readonly int VALVE_OFF = 0;
        private static readonly int MODE_A = 0;
        private static readonly int MODE_B = 1;
        private static readonly string[] VALVE_MODES = { "A", "B" };
        private static readonly string PUMP_ON = Properties.Resources.FCV15AL_RinsingPumpOn;
        private static readonly string PUMP_OFF = Properties.Resources.FCV15AL_RinsingPumpOff;
        /// <summary>
        /// In form text the pump label starts at index 2, after the one-letter mode and the comma.
        /// </summary>
        private static readonly int RINSING_PUMP_LABEL_POS = 2;

        /// <summary>
        /// The solvent picture that currently shows the on image; only one of A and B is on at a
        /// time.
        /// </summary>
        private UltraPictureBox _valveOnPicture;

        /// <summary>
        /// フォームテキスト文字列へ変換します。
        /// </summary>
        /// <param name="xmlText">XMLテキスト設定値</param>
        /// <returns>フォームテキスト文字列</returns>
        public static string ConvertXmlTextToFormText(string xmlText)
        {
            string ret = string.Empty;

            try
            {
                // Any text after the first character counts as pump on; for example, "B(On)" gives
                // "B," plus PUMP_ON, and "A" gives "A," plus PUMP_OFF.
                string valveMode = xmlText.Substring(0, 1);
                if (xmlText.Substring(1) != string.Empty)
                {
                    ret = ret + valveMode + "," + PUMP_ON;
                }
                else
                {
                    ret = ret + valveMode + "," + PUMP_OFF;
                }
            }
            catch (Exception )
            {
                // Null or empty input makes Substring throw, and the result then defaults to
                // solvent A with the pump on.
                ret = "A" + "," + PUMP_ON;
            }

            return ret;
        }

        /// <summary>
        /// XMLテキスト文字列へ変換します。
        /// </summary>
        /// <param name="formText">フォームテキスト文字列</param>
        /// <returns>XMLテキスト文字列</returns>
        public static string ConvertFormTextToXmlText(string formText)
        {
            string ret = string.Empty;

            try
            {
                string valveMode = formText.Substring(0, 1);
                // Only an exact match with PUMP_ON adds "(On)"; for example, "B," plus PUMP_ON
                // gives "B(On)". Input shorter than two characters throws and yields an empty
                // string.
                if (formText.Substring(RINSING_PUMP_LABEL_POS) == PUMP_ON)
                {
                    ret = valveMode + "(On)";
                }
                else
                {
                    ret = valveMode;
                }
            }
            catch (Exception )
            {
                ret = string.Empty;
            }

            return ret;
        }

        public FCV15_ValveSettingPopUpUI()
        {
            InitializeComponent();
            // The Tags A=0 and B=1 index VALVE_MODES in GetData, and the pump Tag starts as false.
            this._ultraPictureSolventA.Tag = MODE_A;
            this._ultraPictureSolventB.Tag = MODE_B;
            this._ultraPictureRinsingPump.Tag = false;
            // Solvent A starts as the on picture, which matches the images set below.
            this._valveOnPicture = this._ultraPictureSolventA;
            this._ultraPictureSolventA.Image = this._imageListValve.Images[VALVE_ON];
            this._ultraPictureSolventB.Image = this._imageListValve.Images[VALVE_OFF];

        }

        /// <summary>
        /// 設定バルブタイプ
        /// </summary>
        public EnumSolenoidValveModel ValveType { get; set; }

        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        /// <param name="solenoidValveMode">モード</param>
        /// <returns>処理実行結果</returns>
        public bool UpdateUI(string solenoidValveMode)
        {
            if (string.IsNullOrEmpty(solenoidValveMode))
            {
                // This is the same default that ConvertXmlTextToFormText uses for unreadable
                // input.
                solenoidValveMode = "A" + "," + PUMP_ON;
            }

            switch (this.ValveType)
            {
                case EnumSolenoidValveModel.FCV15AL:
                    this.SetValveMode(solenoidValveMode);
                    break;
                default:
                    // Only FCV15AL is handled, so ValveType must be set to it before UpdateUI or
                    // GetData is called.
                    throw ExceptionHelper.CreateArgumentException("Invalid solenoid valve type", true);
            }

            return true;
        }

        /// <summary>
        /// 設定された値を取得します。
        /// </summary>
        /// <returns>設定された値</returns>
        public string GetData()
        {
            string ret = string.Empty;

            switch (this.ValveType)
            {
                case EnumSolenoidValveModel.FCV15AL:
                    // The Tag of the picture that is on, 0 or 1, picks "A" or "B".
                    ret = VALVE_MODES[(int)this._valveOnPicture.Tag];
                    if ((bool)this._ultraPictureRinsingPump.Tag)
                    {
                        ret = ret + "," + PUMP_ON;
                    }
                    else
                    {
                        ret = ret + "," + PUMP_OFF;
                    }
                    break;
                default:
                    throw ExceptionHelper.CreateArgumentException("Invalid solenoid valve type", true);
            }

            return ret;
        }

        private void SetValveMode(string solenoidValveMode)
        {
            // Expects form text: the mode letter at index 0 and the pump label from index 2
            // onward.
            string mode = solenoidValveMode.Substring(0, 1);
            string label = solenoidValveMode.Substring(RINSING_PUMP_LABEL_POS);
            UltraPictureBox sv = null;
            if (mode == VALVE_MODES[MODE_A])
            {
                sv = this._ultraPictureSolventA;
            }
            else if (mode == VALVE_MODES[MODE_B])
            {
                sv = this._ultraPictureSolventB;
            }
            else
            {
                // 不明なモードの場合はAを選択しておく。
                sv = this._ultraPictureSolventA;
            }

            this.SetSolenoidValveImage(sv);

            bool pumpOn = true;
            // Any label other than PUMP_ON, including an empty one, turns the pump off.
            if (label == PUMP_ON)
            {
                pumpOn = true;
            }
            else
            {
                pumpOn = false;
            }
            this.SetRinsingPumpImage(pumpOn);
        }

        private void SetSolenoidValveImage(UltraPictureBox valveOn)
        {
            // The old picture is turned off before the new one is turned on, so passing the
            // picture that is already on leaves it on instead of switching it off.
            this._valveOnPicture.Image = this._imageListValve.Images[VALVE_OFF];
            valveOn.Image = this._imageListValve.Images[VALVE_ON];
            this._valveOnPicture = valveOn;
        }

        private void SetRinsingPumpImage(bool isOn)
        {
            if (isOn)
            {
                this._ultraPictureRinsingPump.Image = this._imageListValve.Images[VALVE_ON];
            }
            else
            {
                this._ultraPictureRinsingPump.Image = this._imageListValve.Images[VALVE_OFF];
            }
            // Tag keeps the state so GetData and the click handler can read it back.
            this._ultraPictureRinsingPump.Tag = isOn;
        }

        private void PictureSolvent_Click(object sender, EventArgs e)
        {
            UltraPictureBox uc = sender as UltraPictureBox;
            if (uc != null)
            {
                // Both solvent pictures share this handler, so clicking either one makes it the
                // only one on, like a radio button.
                this.SetSolenoidValveImage(uc);
            }
        }

        private void PictureRinsingPump_Click(object sender, EventArgs e)
        {
            UltraPictureBox uc = sender as UltraPictureBox;
            if (uc != null)
            {
                // Each click flips the stored pump state.
                bool isOn = !(bool)uc.Tag;
                this.SetRinsingPumpImage(isOn);
            }
        }
    }
}
