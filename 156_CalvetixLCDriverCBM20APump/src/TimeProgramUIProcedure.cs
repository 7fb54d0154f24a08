/*
 * Adapts the shared time-program UI procedure to the pump module, turning SV_PumpA to SV_PumpD
 * rows into solenoid valve commands. GetModuleType labels pump modules, and
 * CreateCommnadInfoarmation accepts only resource objects. CreateTimeProgramCommand builds a
 * command from a row's command and value, and GetInitialValue takes defaults from
 * _timeProgramCommnadMap.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using static Calvetix.LCDriver.CommonData.TimeProgramData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// Calvetix.LCDriver.CBM20A.Pump で使用するタイムプログラム UI の手続きクラスです（ソレノイドバルブ A～D のコマンド）。
    /// </summary>
    internal class TimeProgramUIProcedure : TimeProgramUIProcedureBase
    {
        internal TimeProgramUIProcedure()
        {
            // Marks this procedure as belonging to the pump module.
            this.Module = TimeProgramConstant.EnumModule.Pumps;
        }

        /// <summary>
        /// カラム値からコマンドデータを生成する（ポンプのコマンド以外は null）
        /// </summary>
        protected override CommandBase CreateTimeProgramCommand(object module, object command, object value)
        {
            Pump_Command_SolenoidValve result = null;
            // Any command object that is not an EnumPumpCommand counts as Unknown, which matches
            // no case and yields null.
            TimeProgramConstant.EnumPumpCommand commandType = (command is TimeProgramConstant.EnumPumpCommand) ? (TimeProgramConstant.EnumPumpCommand)command : TimeProgramConstant.EnumPumpCommand.Unknown;
            switch (commandType)
            {
                case TimeProgramConstant.EnumPumpCommand.SV_PumpA:
                    result = new Pump_Command_SolenoidValveA();
                    break;
                case TimeProgramConstant.EnumPumpCommand.SV_PumpB:
                    result = new Pump_Command_SolenoidValveB();
                    break;
                case TimeProgramConstant.EnumPumpCommand.SV_PumpC:
                    result = new Pump_Command_SolenoidValveC();
                    break;
                case TimeProgramConstant.EnumPumpCommand.SV_PumpD:
                    result = new Pump_Command_SolenoidValveD();
                    break;
            }
            // 文字列以外の値ではバルブ位置はコマンドの初期値のまま
            if (result != null && value is string)
            {
                // The string is stored as given; nothing here checks it against the valve's
                // positions.
                result.SolenoidValve = (string)value;
            }
            return result;
        }

        protected override TimeProgramCommandInformationBase CreateCommnadInfoarmation(TimeProgramConstant.EnumModule moduleType, string moduleText, object resourceObject)
        {
            // IUCResources 以外ではコマンド情報を作らない
            if (!(resourceObject is Calvetix.UniversalControl.ResourceInterfaces.IUCResources))
            {
                return null;
            }
            return new TimeProgramCommandInformationBase(moduleType, moduleText, resourceObject);
        }

        protected override void GetModuleType(int moduleID, int port, string moduleName, out TimeProgramConstant.EnumModule moduleType, out string moduleText)
        {
            // Every other module ID keeps the base result. Only the pump module type replaces both
            // the type and the text.
            base.GetModuleType(moduleID, port, moduleName, out moduleType, out moduleText);
            if (moduleID == ResourcePropertyConst.MODULE_TYPE_PUMP)
            {
                moduleType = TimeProgramConstant.EnumModule.Pumps;
                moduleText = Properties.Resources.TimeProgram_Module_Pump;
            }
        }

        public override object GetInitialValue(TimeProgramConstant.EnumModule type, object command)
        {
            // Returns null when no command map is set or the command is not a pump command. The
            // type argument is not used.
            if (_timeProgramCommnadMap != null && command is TimeProgramConstant.EnumPumpCommand)
            {
                return _timeProgramCommnadMap.GetInitialValue(command);
            }
            return null;
        }
    }
}
