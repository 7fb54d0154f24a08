/*
 * Turns a module, command and value chosen for the time program into a command object for the
 * integrated UV detector. The constructor fixes Module to Integrated_UVD. CreateTimeProgramCommand
 * accepts only that module and an EnumUVDCommand, builds the matching command type, and copies the
 * value in when it can be read as a number.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// タイムプログラムモジュールに依存する処理 (一体型UV検出器)
    /// </summary>
    internal class TimeProgramUIProcedure : TimeProgramUIProcedureBase
    {
        internal TimeProgramUIProcedure()
        {
            this.Module = TimeProgramConstant.EnumModule.Integrated_UVD;
        }

        /// <summary>
        /// Timeprogramに入るコマンド情報を作成する。UVD以外のモジュール、未対応のコマンドは null。
        /// 値は文字列でも受け付け、数値として読めない値はコマンドの初期値のまま。
        /// </summary>
        protected override TimeProgramData.CommandBase CreateTimeProgramCommand(object module, object command, object value)
        {
            // Both type tests come before the casts, so an argument of another type returns null
            // instead of throwing.
            if (!(module is TimeProgramConstant.EnumModule) || (TimeProgramConstant.EnumModule)module != TimeProgramConstant.EnumModule.Integrated_UVD ||
                !(command is TimeProgramConstant.EnumUVDCommand))
            {
                return null;
            }

            double number;
            // The number is read once for all cases; the Zero command ignores it.
            bool hasNumber = TryGetNumber(value, out number);
            switch ((TimeProgramConstant.EnumUVDCommand)command)
            {
                case TimeProgramConstant.EnumUVDCommand.Wavelength1Ch:
                    {
                        TimeProgramData.Integrated_UVD_Command_Wavelength1 tmp = new TimeProgramData.Integrated_UVD_Command_Wavelength1();
                        if (hasNumber) tmp.Wavelength = number;
                        return tmp;
                    }
                case TimeProgramConstant.EnumUVDCommand.Wavelength2Ch:
                    {
                        TimeProgramData.Integrated_UVD_Command_Wavelength2 tmp = new TimeProgramData.Integrated_UVD_Command_Wavelength2();
                        if (hasNumber) tmp.Wavelength = number;
                        return tmp;
                    }
                case TimeProgramConstant.EnumUVDCommand.Lamp:
                    {
                        TimeProgramData.Integrated_UVD_Command_Lamp tmp = new TimeProgramData.Integrated_UVD_Command_Lamp();
                        // Integer commands truncate the number, so 1.9 sets Lamp to 1.
                        if (hasNumber) tmp.Lamp = (int)number;
                        return tmp;
                    }
                case TimeProgramConstant.EnumUVDCommand.Response:
                    {
                        TimeProgramData.Integrated_UVD_Command_Response tmp = new TimeProgramData.Integrated_UVD_Command_Response();
                        if (hasNumber) tmp.Response = (int)number;
                        return tmp;
                    }
                case TimeProgramConstant.EnumUVDCommand.Polarity:
                    {
                        TimeProgramData.Integrated_UVD_Command_PolarityType tmp = new TimeProgramData.Integrated_UVD_Command_PolarityType();
                        if (hasNumber) tmp.Polarity = (int)number;
                        return tmp;
                    }
                case TimeProgramConstant.EnumUVDCommand.Waste:
                    {
                        TimeProgramData.Integrated_UVD_Command_Waste tmp = new TimeProgramData.Integrated_UVD_Command_Waste();
                        if (hasNumber) tmp.Waste = (int)number;
                        return tmp;
                    }
                case TimeProgramConstant.EnumUVDCommand.Zero:
                    return new TimeProgramData.Integrated_UVD_Command_Zero();
            }
            // Reached for an EnumUVDCommand value that has no case above.
            return null;
        }

        private static bool TryGetNumber(object value, out double number)
        {
            // Set to 0 first because an out parameter must be assigned on every path; callers use
            // it only when the result is true.
            number = 0;
            if (value is string)
            {
                // Strings are parsed with the invariant culture and a float style, so "254.5" and
                // "2.5E2" are accepted, while "254,5" fails and leaves the command's default.
                return double.TryParse((string)value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number);
            }
            // Only boxed int and double are converted; other numeric types, such as long or float,
            // return false.
            if (value is int || value is double)
            {
                number = System.Convert.ToDouble(value);
                return true;
            }
            return false;
        }
    }
}
