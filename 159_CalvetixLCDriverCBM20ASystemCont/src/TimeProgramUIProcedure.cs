/*
 * Turns a time program row into a controller command object. The base class calls
 * CreateTimeProgramCommand with the row's module, command and value, and this override answers
 * only for the controller module set in the constructor. The value is read once into an integer
 * and used only by the commands that carry one.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// 時間プログラム画面の手続き (システムコントローラ): 行の命令と値からコントローラ命令
    /// (イベント、電源、開始、停止、ポンプパージ) を作る。値は数値か数値の文字列。
    /// </summary>
    internal class TimeProgramUIProcedure : LCDriver.LCBaseUI.TimeProgramUIProcedureBase
    {
        internal TimeProgramUIProcedure()
            : base()
        {
            this.Module = TimeProgramConstant.EnumModule.Controller;
        }

        /// <summary>Other modules and unknown commands give no command (null).</summary>
        protected override TimeProgramData.CommandBase CreateTimeProgramCommand(object module, object command, object value)
        {
            // The type tests come before the casts, so other modules or command types return null
            // instead of throwing.
            if (!(module is TimeProgramConstant.EnumModule) || (TimeProgramConstant.EnumModule)module != TimeProgramConstant.EnumModule.Controller
                || !(command is TimeProgramConstant.EnumControllerCommand))
            {
                return null;
            }
            int number = 0;
            if (value is string)
            {
                // A string that does not parse leaves number at 0, and any value that is neither
                // string nor int also gives 0.
                int.TryParse((string)value, out number);
            }
            else if (value is int)
            {
                number = (int)value;
            }
            switch ((TimeProgramConstant.EnumControllerCommand)command)
            {
                case TimeProgramConstant.EnumControllerCommand.Event:
                    return new TimeProgramData.Syscon_Command_Event() { Event = number };
                case TimeProgramConstant.EnumControllerCommand.Power:
                    return new TimeProgramData.Syscon_Command_Power() { Power = number };
                case TimeProgramConstant.EnumControllerCommand.Start:
                    // Start and Stop carry no value, so the parsed number is unused for them.
                    return new TimeProgramData.Syscon_Command_Start();
                case TimeProgramConstant.EnumControllerCommand.Stop:
                    return new TimeProgramData.Syscon_Command_Stop();
                case TimeProgramConstant.EnumControllerCommand.PumpPurge:
                    return new TimeProgramData.Syscon_Command_Purge() { Purge = number };
                default:
                    return null;
            }
        }
    }
}
