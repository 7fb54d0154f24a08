/*
 * Maps valve model enum values to display names and sorts oven valve models into 2-position and
 * 6-position kinds. Each name getter starts from an empty string and switches on the model,
 * reading one entry from the generated Properties.Resources class. A model that no case lists
 * comes back as an empty string, so callers should treat "" as "no name available". Is2Pos and
 * Is6Pos only test membership in fixed sets. The private constructor leaves the class usable only
 * through its static methods.
 */
using System;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// Valve Type
    /// </summary>
    public class ValveType
    {
        #region Constructor

        /// <summary>
        /// Constrctor
        /// </summary>
        private ValveType()
        {
        }
        #endregion

        /// <summary>
        /// Get the text of the solenoid valve name
        /// </summary>
        /// <param name="solenoidValveModel">Solenoid valve</param>
        /// <returns>Valve name text</returns>
        public static string GetSolenoidValveText(EnumSolenoidValveModel solenoidValveModel)
        {
            // With no default branch, an enum value not listed below keeps this empty string
            // instead of throwing.
            string result = string.Empty;

            switch (solenoidValveModel)
            {
                case EnumSolenoidValveModel.None: result = Properties.Resources.SolenoidValve_None; break;
                // Each model reads its own resource entry, so a new EnumSolenoidValveModel member
                // shows as "" until a case and resource are added here.
                case EnumSolenoidValveModel.LPGEUnit: result = Properties.Resources.SolenoidValve_LPGE_Unit; break;
                case EnumSolenoidValveModel.FCV10AL: result = Properties.Resources.SolenoidValve_FCV_10AL; break;
                case EnumSolenoidValveModel.FCV10ALvp: result = Properties.Resources.SolenoidValve_FCV_10ALvp; break;
                case EnumSolenoidValveModel.FCV11AL: result = Properties.Resources.SolenoidValve_FCV_11AL; break;
                case EnumSolenoidValveModel.FCV11ALS: result = Properties.Resources.SolenoidValve_FCV_11ALS; break;
                case EnumSolenoidValveModel.FCV15AL: result = Properties.Resources.SolenoidValve_FCV_15AL; break;
                case EnumSolenoidValveModel.RSV30A: result = Properties.Resources.SolenoidValve_ReservoirSwitchingValve30A; break;
                case EnumSolenoidValveModel.FCV7AL: result = Properties.Resources.SolenoidValve_FCV_7AL; break;
                case EnumSolenoidValveModel.FCV130AL: result = Properties.Resources.SolenoidValve_FCV_130AL; break;
                case EnumSolenoidValveModel.FCV200AL: result = Properties.Resources.SolenoidValve_FCV_200AL; break;
                case EnumSolenoidValveModel.FCV230AL_2: result = Properties.Resources.SolenoidValve_FCV_230AL_2; break;
                case EnumSolenoidValveModel.FCV230AL_4: result = Properties.Resources.SolenoidValve_FCV_230AL_4; break;
            }

            return result;
        }

        /// <summary>
        /// Gets the name text of the column oven valve
        /// </summary>
        /// <param name="valveType">Valve type</param>
        /// <returns>Valve name text</returns>
        public static string GetValveTypeText(EnumOvenValveModel valveType)
        {
            string result = string.Empty;

            switch (valveType)
            {
                // Oven valve names come from ValveType_ entries, which are separate from the
                // TwoPosValveType_ and SixPosValveType_ entries used for the same model names
                // further down. Editing one resource does not change the others.
                case EnumOvenValveModel.None : result = Properties.Resources.ValveType_None; break;
                case EnumOvenValveModel.FCV12AH : result = Properties.Resources.ValveType_FCV_12AH; break;
                case EnumOvenValveModel.FCV14AH : result = Properties.Resources.ValveType_FCV_14AH; break;
                case EnumOvenValveModel.FCV32AH : result = Properties.Resources.ValveType_FCV_32AH; break;
                case EnumOvenValveModel.FCV34AH : result = Properties.Resources.ValveType_FCV_34AH; break;
                case EnumOvenValveModel.FCV36AH : result = Properties.Resources.ValveType_FCV_36AH; break;
            }

            return result;
        }

        /// <summary>
        /// Get the name of the 2-way valve
        /// </summary>
        /// <param name="valve">Valve</param>
        /// <returns>Valve name</returns>
        public static string GetTwoPosValveName(Enum2posValveModel valve)
        {
            string result = string.Empty;

            switch (valve)
            {
                // None uses the shared Type_None entry, as do the six-way and SubController
                // getters, while the two getters above use their own None entries.
                case Enum2posValveModel.None: result = Properties.Resources.Type_None; break;
                case Enum2posValveModel.FCV12AH: result = Properties.Resources.TwoPosValveType_FCV_12AH; break;
                case Enum2posValveModel.FCV32AH: result = Properties.Resources.TwoPosValveType_FCV_32AH; break;
            }

            return result;
        }

        /// <summary>
        /// Get the six-way valve name
        /// </summary>
        /// <param name="valve">Valve model</param>
        /// <returns>Valve name</returns>
        public static string GetSixPosValveName(Enum6posValveModel valve)
        {
            string result = string.Empty;

            switch (valve)
            {
                case Enum6posValveModel.None: result = Properties.Resources.Type_None; break;
                case Enum6posValveModel.FCV13AL: result = Properties.Resources.SixPosValveType_FCV_13AL; break;
                case Enum6posValveModel.FCV14AH: result = Properties.Resources.SixPosValveType_FCV_14AH; break;
            }

            return result;
        }

        /// <summary>
        /// Get the SubController solenoid valve name
        /// </summary>
        /// <param name="valve">Valve model</param>
        /// <returns>Valve name</returns>
        public static string GetSubControllerSolenoidValveName(EnumSubconSolenoidValveModel valve)
        {
            string result = string.Empty;

            switch (valve)
            {
                case EnumSubconSolenoidValveModel.None: result = Properties.Resources.Type_None; break;
                // SubController names read SolenoidValveType_ entries, not the SolenoidValve_
                // entries used in GetSolenoidValveText. This enum has no LPGEUnit, RSV30A, FCV7AL
                // or FCV130AL-and-later cases.
                case EnumSubconSolenoidValveModel.FCV10AL: result = Properties.Resources.SolenoidValveType_FCV_10AL; break;
                case EnumSubconSolenoidValveModel.FCV10ALvp: result = Properties.Resources.SolenoidValveType_FCV_10ALvp; break;
                case EnumSubconSolenoidValveModel.FCV11AL: result = Properties.Resources.SolenoidValveType_FCV_11AL; break;
                case EnumSubconSolenoidValveModel.FCV11ALS: result = Properties.Resources.SolenoidValveType_FCV_11ALS; break;
                case EnumSubconSolenoidValveModel.FCV15AL: result = Properties.Resources.SolenoidValveType_FCV_15AL; break;
            }

            return result;
        }

        /// <summary>
        /// Is it 2-way valve?
        /// </summary>
        /// <param name="valveType">Valve type</param>
        /// <returns>Flg</returns>
        public static bool Is2Pos(EnumOvenValveModel valveType)
        {
            // Only these three models count as 2-way; None, FCV14AH, FCV34AH and any unlisted
            // value fall to false.
            switch (valveType)
            {
                case EnumOvenValveModel.FCV12AH:
                case EnumOvenValveModel.FCV32AH:
                case EnumOvenValveModel.FCV36AH:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Is a 6-way valve?
        /// </summary>
        /// <param name="valveType">Valve type</param>
        /// <returns>Flg</returns>
        public static bool Is6Pos(EnumOvenValveModel valveType)
        {
            // With Is2Pos, every model named in GetValveTypeText except None falls in exactly one
            // of the two sets. None is neither 2-way nor 6-way.
            if (valveType == EnumOvenValveModel.FCV14AH || valveType == EnumOvenValveModel.FCV34AH)
            {
                return true;
            }

            return false;
        }
    }
}
