using System;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// Converter of unit, etc.
    /// </summary>
    public class UnitConverter
    {
        #region Const

        private static readonly double PSI2KGF = (double)0.070307;
        private static readonly double MPA2KGF = (double)10.1972;
        private static readonly double BAR2KGF = (double)1.01972;

        private static readonly double KGF2MPA = (double)0.0980665;
        private static readonly double KGF2BAR = (double)0.980665;
        private static readonly double KGF2PSI = (double)14.2233;

        private static readonly double MPA2BAR = (double)10.0;
        private static readonly double MPA2PSI = (double)145.038;

        private static readonly double BAR2MPA = (double)0.1;
        private static readonly double BAR2PSI = (double)14.5038;

        private static readonly double PSI2MPA = (double)0.00689476;
        private static readonly double PSI2BAR = (double)0.0689476;

        /// <summary>
        /// [kgf/c㎡]
        /// Max limit pressure value : 1326
        /// </summary>
        internal static readonly int MAX_PMAX_KGF = 1326;

        /// <summary>
        /// [psi]
        /// Max limit pressure value : 19000
        /// </summary>
        internal static readonly int MAX_PMAX_PSI = 19000;

        #region Pressure content calibration coefficient constant
        /// <summary>
        /// The hex constants are the IEEE-754 bit patterns of single-precision coefficients. They
        /// are turned back into floats below, so the exact float value is kept rather than a
        /// rounded decimal literal.
        /// </summary>
        private const uint D_PSI = 0x416398C8;
        private const uint D_KPA = 0x42C4220C;
        private const uint D_BAR = 0x3F7B0CDD;
        private const float F_PSI_TRUE = 14.2233F;  //You need to show it to the user

        /// <summary>
        /// Reinterprets the bytes as a float in machine byte order, then widens to double. The
        /// double therefore carries the float's rounding error, not an exact decimal.
        /// </summary>
        private static readonly double CBMPSI = BitConverter.ToSingle(BitConverter.GetBytes(D_PSI), 0);
        private static readonly double CBMKPA = BitConverter.ToSingle(BitConverter.GetBytes(D_KPA), 0);
        private static readonly double CBMBAR = BitConverter.ToSingle(BitConverter.GetBytes(D_BAR), 0);
        /// <summary>
        /// Used only by ConvertPressureUnitCbmNew. Changing it changes that method's psi results
        /// without affecting ConvertPressureUnitCbm, which keeps CBMPSI.
        /// </summary>
        private static readonly double CBMPSINEW = 14.223299980163574;
        #endregion

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        private UnitConverter()
        {
        }

        /// <summary>
        /// Pressure unit conversion
        /// </summary>
        /// <param name="baseValue">Base value</param>
        /// <param name="baseUnit">Base unit</param>
        /// <param name="targetUnit">Unit of conversion to</param>
        /// <param name="isRound">Is rounding?</param>
        /// <param name="maxPressure">Max pressure of solvent</param>
        /// <returns>Converted value</returns>
        public static double ConvertPressureUnit(double baseValue, EnumPressureUnit baseUnit, EnumPressureUnit targetUnit, bool isRound, double maxPressure = 0.0)
        {
            // Returns the original value if the base unit and the conversion destination unit are the same 
            if (baseUnit == targetUnit)
            {
                // A maxPressure of 0 means "no limit". Any other value, including a negative one,
                // is treated as a cap.
                if (maxPressure == 0.0)
                {
                    return baseValue;
                }

                // When the value is within the cap, execution falls through to the switch. The
                // matching same-unit case there returns baseValue unchanged.
                if (baseValue > maxPressure)
                {
                    return maxPressure;
                }
            }

            // Every supported pair either assigns result or returns directly, so this 0.0 never
            // reaches the caller through a listed unit pair.
            double result = 0.0;
            switch (baseUnit)
            {
                // Base unit in [kgf/cm2]
                case EnumPressureUnit.Unit_kgf:
                // Any base unit not listed here is treated as kgf/cm2.
                default:
                    switch (targetUnit)
                    {
                        case EnumPressureUnit.Unit_psi:
                            result = baseValue * KGF2PSI;
                            if (isRound)
                            {
                                // Rounds to a whole psi, with halves going up in magnitude. For
                                // example, 100 kgf gives 1422.33 psi, which rounds to 1422.
                                result = Math.Round(result, MidpointRounding.AwayFromZero);
                            }
                            break;
                        case EnumPressureUnit.Unit_MPa:
                            result = baseValue * KGF2MPA;
                            if (isRound)
                            {
                                // MPa keeps one decimal because whole MPa would be too coarse. For
                                // example, 100 kgf gives 9.80665 MPa, which rounds to 9.8.
                                result = Math.Round(result, 1, MidpointRounding.AwayFromZero);
                            }
                            break;
                        case EnumPressureUnit.Unit_bar:
                            result = baseValue * KGF2BAR;
                            if (isRound)
                            {
                                result = Math.Round(result, MidpointRounding.AwayFromZero);
                            }
                            break;
                        case EnumPressureUnit.Unit_kgf:
                        default:
                            // Reached for kgf to kgf and for unknown targets. It returns before
                            // the maxPressure clamp at the end of the method.
                            return baseValue;
                    }

                    break;

                // Base units in [psi]
                case EnumPressureUnit.Unit_psi:
                    switch (targetUnit)
                    {
                        case EnumPressureUnit.Unit_kgf:
                        // An unknown target falls into this case, so psi to an unknown unit is
                        // converted as psi to kgf.
                        default:
                            // For example, 19000 psi × 0.070307 = 1335.833 kgf.
                            result = baseValue * PSI2KGF;
                            if (isRound)
                            {
                                result = Math.Round(result, MidpointRounding.AwayFromZero);
                            }
                            break;
                        case EnumPressureUnit.Unit_MPa:
                            result = baseValue * PSI2MPA;
                            if (isRound)
                            {
                                result = Math.Round(result, 1, MidpointRounding.AwayFromZero);
                            }
                            break;
                        case EnumPressureUnit.Unit_bar:
                            result = baseValue * PSI2BAR;
                            if (isRound)
                            {
                                result = Math.Round(result, MidpointRounding.AwayFromZero);
                            }
                            break;
                        case EnumPressureUnit.Unit_psi:
                            return baseValue;
                    }

                    break;

                // Base unit in [MPa]
                case EnumPressureUnit.Unit_MPa:
                    switch (targetUnit)
                    {
                        case EnumPressureUnit.Unit_kgf:
                        // An unknown target is converted as MPa to kgf.
                        default:
                            result = baseValue * MPA2KGF;
                            if (isRound)
                            {
                                result = Math.Round(result, MidpointRounding.AwayFromZero);
                            }
                            break;
                        case EnumPressureUnit.Unit_psi:
                            result = baseValue * MPA2PSI;
                            if (isRound)
                            {
                                result = Math.Round(result, MidpointRounding.AwayFromZero);
                            }
                            break;
                        case EnumPressureUnit.Unit_bar:
                            result = baseValue * MPA2BAR;
                            if (isRound)
                            {
                                result = Math.Round(result, MidpointRounding.AwayFromZero);
                            }
                            break;
                        case EnumPressureUnit.Unit_MPa:
                            return baseValue;
                    }

                    break;

                // Base unit in [bar]
                case EnumPressureUnit.Unit_bar:
                    switch (targetUnit)
                    {
                        case EnumPressureUnit.Unit_kgf:
                        // An unknown target is converted as bar to kgf.
                        default:
                            result = baseValue * BAR2KGF;
                            if (isRound)
                            {
                                result = Math.Round(result, MidpointRounding.AwayFromZero);
                            }
                            break;
                        case EnumPressureUnit.Unit_psi:
                            result = baseValue * BAR2PSI;
                            if (isRound)
                            {
                                result = Math.Round(result, MidpointRounding.AwayFromZero);
                            }
                            break;
                        case EnumPressureUnit.Unit_MPa:
                            result = baseValue * BAR2MPA;
                            if (isRound)
                            {
                                result = Math.Round(result, 1, MidpointRounding.AwayFromZero);
                            }
                            break;
                        case EnumPressureUnit.Unit_bar:
                            return baseValue;
                    }

                    break;
            }

            // The clamp is applied after rounding, so a capped result is exactly maxPressure, even
            // when maxPressure itself is not a rounded value.
            if (maxPressure == 0.0)
            {
                return result;
            }
            else
            {
                // Only the upper bound is enforced. Negative results pass through unchanged.
                if (result > maxPressure)
                {
                    return maxPressure;
                }
                else
                {
                    return result;
                }
            }
        }

        /// <summary>
        /// Pressure unit conversion (Cbm)
        /// </summary>
        /// <param name="baseValue">Base value</param>
        /// <param name="baseUnit">Base unit</param>
        /// <param name="targetUnit">Unit of conversion to</param>
        /// <returns>Converted value</returns>
        public static double ConvertPressureUnitCbm(double baseValue, EnumPressureUnit baseUnit, EnumPressureUnit targetUnit)
        {
            // Returns the original value if the base unit and the conversion destination unit are the same 
            if (baseUnit == targetUnit)
            {
                // Returns before any coefficient is applied, so no float rounding error is added
                // when the units match.
                return baseValue;
            }

            // Every conversion goes through kgf/cm2 as a pivot. This means any pair needs only one
            // "to kgf" and one "from kgf" coefficient.
            double basekgf = 0.0;
            double result = 0.0;

            // First convert to the unit [kgf/cm2]
            switch (baseUnit)
            {
                // kgf/cm2
                case EnumPressureUnit.Unit_kgf: basekgf = baseValue; break;

                // psi
                case EnumPressureUnit.Unit_psi: basekgf = baseValue / CBMPSI; break;

                // MPa
                case EnumPressureUnit.Unit_MPa: basekgf = (baseValue * 1000) / CBMKPA; break;

                // bar
                case EnumPressureUnit.Unit_bar: basekgf = baseValue / CBMBAR; break;

                // An unknown base unit is treated as already being kgf/cm2.
                default: basekgf = baseValue; break;
            }

            // Convert from the unit [kgf/cm2] to the target unit
            switch (targetUnit)
            {
                // kgf/cm2
                case EnumPressureUnit.Unit_kgf: result = basekgf; break;

                // psi
                case EnumPressureUnit.Unit_psi: result = basekgf * CBMPSI; break;

                // MPa
                case EnumPressureUnit.Unit_MPa: result = (basekgf * CBMKPA) / 1000; break;

                // bar
                case EnumPressureUnit.Unit_bar: result = basekgf * CBMBAR; break;

                // An unknown target leaves the value in kgf/cm2.
                default: result = basekgf; break;
            }

            // No rounding and no clamp here, unlike ConvertPressureUnit. Callers get the raw
            // double.
            return result;
        }

        /// <summary>
        /// Pressure unit conversion (Cbm)
        /// </summary>
        /// <param name="baseValue">Base value</param>
        /// <param name="baseUnit">Base unit</param>
        /// <param name="targetUnit">Unit of conversion to after correction</param>
        /// <returns>Converted value after correction</returns>
        public static double ConvertPressureUnitCbmNew(double baseValue, EnumPressureUnit baseUnit, EnumPressureUnit targetUnit)
        {
            // Returns the original value if the base unit and the conversion destination unit are the same 
            if (baseUnit == targetUnit)
            {
                return baseValue;
            }

            // Same pivot through kgf/cm2 as ConvertPressureUnitCbm. Only the psi coefficient
            // differs.
            double basekgf = 0.0;
            double result = 0.0;

            // First convert to the unit [kgf/cm2]
            switch (baseUnit)
            {
                // kgf/cm2
                case EnumPressureUnit.Unit_kgf: basekgf = baseValue; break;

                // psi
                case EnumPressureUnit.Unit_psi: basekgf = baseValue / CBMPSINEW; break;

                // MPa
                case EnumPressureUnit.Unit_MPa: basekgf = (baseValue * 1000) / CBMKPA; break;

                // bar
                case EnumPressureUnit.Unit_bar: basekgf = baseValue / CBMBAR; break;

                default: basekgf = baseValue; break;
            }

            // Convert from the unit [kgf/cm2] to the target unit
            switch (targetUnit)
            {
                // kgf/cm2
                case EnumPressureUnit.Unit_kgf: result = basekgf; break;

                // psi
                case EnumPressureUnit.Unit_psi: result = basekgf * CBMPSINEW; break;

                // MPa
                case EnumPressureUnit.Unit_MPa: result = (basekgf * CBMKPA) / 1000; break;

                // bar
                case EnumPressureUnit.Unit_bar: result = basekgf * CBMBAR; break;

                default: result = basekgf; break;
            }

            return result;
        }

        /// <summary>
        /// Convert from [min] to [msec]
        /// </summary>
        /// <param name="value">min</param>
        /// <returns>msec</returns>
        public static int MIN2MSEC(double value)
        {
            // The minutes are first rounded to whole hundredths of a minute, then scaled up, so
            // the result is always a multiple of 600 ms. For example, 1.234 min gives 123 cmin,
            // which is 73800 ms.
            return (int)((int)((value * 100) + 0.5) * 600);
        }

        /// <summary>
        /// Convert from [Min] to [CMin]
        /// </summary>
        /// <param name="value">min</param>
        /// <returns>CMin</returns>
        public static int MIN2CMIN(double value)
        {
            // Adding 0.5 before truncating rounds half up for non-negative input only, since the
            // int cast truncates toward zero. For example, 1.236 min gives 124.1, which becomes
            // 124.
            return (int)((value * 100) + 0.5);
        }

        /// <summary>
        /// Convert from [msec] to [min]
        /// </summary>
        /// <param name="value">msec</param>
        /// <returns>min</returns>
        public static double MSEC2MIN(int value)
        {
            // Uses double division, so sub-minute fractions are kept. For example, 90000 ms gives
            // 1.5 min.
            return (double)value / (1000 * 60);
        }

        /// <summary>
        /// Convert from [CMin] to [min]
        /// </summary>
        /// <param name="value">CMin</param>
        /// <returns>min</returns>
        public static double CMIN2MIN(int value)
        {
            return (double)value / 100;            
        }

        /// <summary>
        /// Convert from [msec] to [CMin]
        /// </summary>
        /// <param name="value">msec</param>
        /// <returns>CMin</returns>
        public static int MSEC2CMIN(int value)
        {
            // Integer division truncates, so 1199 ms gives 1 cmin. Any part below 600 ms is
            // dropped.
            return value / 600;
        }

        /// <summary>
        /// Convert from [CMin] to [msec]
        /// </summary>
        /// <param name="value">CMin</param>
        /// <returns>msec</returns>
        public static int CMIN2MSEC(int value)
        {
            // int multiplication. Inputs above about 3.5 million cmin exceed int range.
            return (int)(value * 600);
        }

        /// <summary>
        /// Convert from [sec] to [msec]
        /// </summary>
        /// <param name="value">sec</param>
        /// <returns>msec</returns>
        public static int SEC2MSEC(double value)
        {
            // Rounds half up to whole milliseconds for non-negative input. For example, 1.2345 s
            // gives 1234.5 + 0.5, which becomes 1235.
            return (int)((value * 1000) + 0.5);
        }

        /// <summary>
        /// Get the unit text of the pressure unit
        /// </summary>
        /// <param name="pressureUnitType">Pressure unit</param>
        /// <returns>Unit text</returns>
        public static string GetPressureUnitType(EnumPressureUnit pressureUnitType)
        {
            // Units without a case return this empty string, not null.
            string result = string.Empty;

            switch (pressureUnitType)
            {
                case EnumPressureUnit.Unit_kgf:
                    result = Properties.Resources.PressureUnitType_kgf;
                    break;
                case EnumPressureUnit.Unit_psi:
                    result = Properties.Resources.PressureUnitType_psi;
                    break;
                case EnumPressureUnit.Unit_MPa:
                    result = Properties.Resources.PressureUnitType_MPa;
                    break;
                case EnumPressureUnit.Unit_bar:
                    result = Properties.Resources.PressureUnitType_bar;
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Get the unit text of the pressure unit (designated by int type)
        /// </summary>
        /// <param name="pressureUnit">Pressure unit (Spec1 specification)</param>
        /// <returns>Unit text</returns>
        public static string GetPressureUnitText(int pressureUnit)
        {
            string result = string.Empty;

            // Takes the device's integer code rather than the enum. 0 to 3 follow the same order
            // as the cases of GetPressureUnitType.
            switch (pressureUnit)
            {
                // kgf/cm2,kPa
                case 0:
                    result = Properties.Resources.PressureUnitType_kgf;
                    break;
                // psi
                case 1:
                    result = Properties.Resources.PressureUnitType_psi;
                    break;
                // MPa
                case 2:
                    result = Properties.Resources.PressureUnitType_MPa;
                    break;
                // bar
                case 3:
                    result = Properties.Resources.PressureUnitType_bar;
                    break;
                default:
                    break;
            }

            return result;
        }
    }
}
