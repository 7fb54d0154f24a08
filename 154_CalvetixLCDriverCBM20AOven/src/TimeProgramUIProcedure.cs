/*
 * Turns a time-program row's command and value columns into concrete per-oven command objects, and
 * supplies the module mapping and command information the base procedure uses.
 * CreateTimeProgramCommand dispatches on the instance's Module to one of four builders, OvenA to
 * OvenD. The builders share the same logic and differ only in which command classes they create.
 * GetModuleType turns an oven module ID and port into an EnumModule and its localized name.
 * CreateCommnadInfoarmation wraps each module in a TimeProgramCommandInformation. GetInitialValue
 * forwards oven commands to the base class's command map. Module is set to OvenA at construction.
 */
using System.Diagnostics.CodeAnalysis;
using Calvetix.LCDriver.CBM20A.Oven.Properties;
using Calvetix.LCDriver.CBM20A.Oven;
using Calvetix.LCDriver.CommonData;
using static Calvetix.LCDriver.CommonData.TimeProgramData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.UniversalControl.ResourceInterfaces;
namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// Calvetix.LCDriver.CBM20A.Oven で使用するクラスです
    /// </summary>
    internal class TimeProgramUIProcedure : TimeProgramUIProcedureBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal TimeProgramUIProcedure()
        {
            // 初期化(暫定)
            this.Module = TimeProgramConstant.EnumModule.OvenA;
        }

        #endregion コンストラクタ

        #region プロパティ

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// カラム値からコマンドデータを生成する
        /// </summary>
        /// <param name="module"></param>
        /// <param name="command"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "仕方なしに閉じる")]
        protected override CommandBase CreateTimeProgramCommand(object module, object command, object value)
        {
            // Stays null when Module is not one of the four ovens or when the builder does not
            // recognize the command.
            CommandBase result = null;

            // The switch reads this.Module and does not read the module argument, so Module must
            // be set to the intended oven before this is called.
            switch (this.Module)
            {
                case TimeProgramConstant.EnumModule.OvenA:
                {
                    result = this.CreateCommand_OvenA(command, value);
                    break;
                }
                case TimeProgramConstant.EnumModule.OvenB:
                {
                    result = this.CreateCommand_OvenB(command, value);
                    break;
                }
                case TimeProgramConstant.EnumModule.OvenC:
                {
                    result = this.CreateCommand_OvenC(command, value);
                    break;
                }
                case TimeProgramConstant.EnumModule.OvenD:
                {
                    result = this.CreateCommand_OvenD(command, value);
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Oven固有の値を基にしたCommandBaseを生成する。
        /// </summary>
        /// <param name="command"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "if文が複雑となるため対応しないで閉じる。")]
        private CommandBase CreateCommand_OvenA(object command, object value)
        {
            // Builds an OvenA command object from the command enum and the cell value. The value
            // may arrive as a string or an int, depending on how the column supplied it.
            CommandBase result = null;

            TimeProgramConstant.EnumOvenCommand commandType = TimeProgramConstant.EnumOvenCommand.Unknown;

            // A command that is not an EnumOvenCommand, including null, falls through to Unknown
            // and the method returns null.
            if (command is TimeProgramConstant.EnumOvenCommand)
            {
                commandType = (TimeProgramConstant.EnumOvenCommand)command;
            }

            switch (commandType)
            {
                case TimeProgramConstant.EnumOvenCommand.Unknown:
                {
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.OvenTemp:
                {
                    var commandTemperature = new OvenA_Command_Temperature();
                    // Only used as the TryParse output; its value is read only when parsing
                    // succeeds.
                    int parsedValue = 0;

                    // String input is parsed as an integer first. "40" becomes 40, while "12.5" or
                    // "abc" fail and the string is left in place.
                    if (value is string)
                    {
                        if (int.TryParse((string)value, out parsedValue))
                        {
                            value = parsedValue;
                        }
                    }
                    // If the value is still not an int, such as a failed parse or a double,
                    // Temperature is not assigned. The command object is still returned.
                    if (value is int)
                    {
                        commandTemperature.Temperature = (int)value;
                    }

                    result = commandTemperature;
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.LinearTemp:
                {
                    // Handles the value the same way as OvenTemp, but the result goes into
                    // LinearTemperature on an OvenA linear-temperature command.
                    var commandLinearTemp = new OvenA_Command_LinearTemp();
                    int parsedValue = 0;

                    // For example, "5" becomes 5; an unparseable string leaves LinearTemperature
                    // unassigned.
                    if (value is string)
                    {
                        if (int.TryParse((string)value, out parsedValue))
                        {
                            value = parsedValue;
                        }
                    }
                    if (value is int)
                    {
                        commandLinearTemp.LinearTemperature = (int)value;
                    }

                    result = commandLinearTemp;
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.OvenOff:
                {
                    // The off command carries no parameter, so value is not read.
                    result = new OvenA_Command_Off();
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.CTO_Rvl:
                {

                    // The valve position is assigned only when value already arrives as an int. A
                    // string such as "2" is not parsed in this branch, so Rvl stays unassigned.
                    var commandValveL_Position = new OvenA_Command_ValveL_Position();
                    if (value is int)
                    {
                        commandValveL_Position.Rvl = (int)value;
                    }
                    result = commandValveL_Position;
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.CTO_Rvr:
                {
                    
                    var commandValveR_Position = new OvenA_Command_ValveR_Position();
                    // As with the left valve, only an int value sets Rvr. Any other type returns
                    // the command with Rvr unassigned.
                    if (value is int)
                    {
                        commandValveR_Position.Rvr = (int)value;
                    }
                    result = commandValveR_Position;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Same conversion as CreateCommand_OvenA but creates the OvenB command classes. A change
        /// to the parsing rules has to be repeated in all four builders to keep the ovens
        /// consistent.
        /// </summary>
        private CommandBase CreateCommand_OvenB(object command, object value)
        {
            CommandBase result = null;

            TimeProgramConstant.EnumOvenCommand commandType = TimeProgramConstant.EnumOvenCommand.Unknown;

            // A non-enum command becomes Unknown and the method returns null.
            if (command is TimeProgramConstant.EnumOvenCommand)
            {
                commandType = (TimeProgramConstant.EnumOvenCommand)command;
            }

            switch (commandType)
            {
                case TimeProgramConstant.EnumOvenCommand.Unknown:
                {
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.OvenTemp:
                {
                    var commandTemperature = new OvenB_Command_Temperature();
                    int parsedValue = 0;

                    // Parses a string cell as an integer, as in OvenA. If parsing fails,
                    // Temperature is left unassigned.
                    if (value is string)
                    {
                        if (int.TryParse((string)value, out parsedValue))
                        {
                            value = parsedValue;
                        }
                    }
                    if (value is int)
                    {
                        commandTemperature.Temperature = (int)value;
                    }

                    result = commandTemperature;
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.LinearTemp:
                {
                    var commandLinearTemp = new OvenB_Command_LinearTemp();
                    int parsedValue = 0;

                    // The same string-to-int step, applied to the linear-temperature value.
                    if (value is string)
                    {
                        if (int.TryParse((string)value, out parsedValue))
                        {
                            value = parsedValue;
                        }
                    }
                    if (value is int)
                    {
                        commandLinearTemp.LinearTemperature = (int)value;
                    }

                    result = commandLinearTemp;
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.OvenOff:
                {
                    // No value is needed for the OvenB off command.
                    result = new OvenB_Command_Off();
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.CTO_Rvl:
                {

                    var commandValveL_Position = new OvenB_Command_ValveL_Position();
                    // Only an int value sets the OvenB left valve position; a string is not parsed
                    // here.
                    if (value is int)
                    {
                        commandValveL_Position.Rvl = (int)value;
                    }
                    result = commandValveL_Position;
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.CTO_Rvr:
                {
                    
                    var commandValveR_Position = new OvenB_Command_ValveR_Position();
                    // Only an int value sets the OvenB right valve position.
                    if (value is int)
                    {
                        commandValveR_Position.Rvr = (int)value;
                    }
                    result = commandValveR_Position;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Same conversion as CreateCommand_OvenA but creates the OvenC command classes.
        /// </summary>
        private CommandBase CreateCommand_OvenC(object command, object value)
        {
            CommandBase result = null;

            TimeProgramConstant.EnumOvenCommand commandType = TimeProgramConstant.EnumOvenCommand.Unknown;

            if (command is TimeProgramConstant.EnumOvenCommand)
            {
                commandType = (TimeProgramConstant.EnumOvenCommand)command;
            }

            switch (commandType)
            {
                case TimeProgramConstant.EnumOvenCommand.Unknown:
                {
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.OvenTemp:
                {
                    var commandTemperature = new OvenC_Command_Temperature();
                    int parsedValue = 0;

                    // Parses a string cell as an integer. For example, "60" becomes 60 and
                    // Temperature is set. A failed parse leaves it unassigned.
                    if (value is string)
                    {
                        if (int.TryParse((string)value, out parsedValue))
                        {
                            value = parsedValue;
                        }
                    }
                    if (value is int)
                    {
                        commandTemperature.Temperature = (int)value;
                    }

                    result = commandTemperature;
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.LinearTemp:
                {
                    var commandLinearTemp = new OvenC_Command_LinearTemp();
                    int parsedValue = 0;

                    // The same parsing rule, applied to LinearTemperature.
                    if (value is string)
                    {
                        if (int.TryParse((string)value, out parsedValue))
                        {
                            value = parsedValue;
                        }
                    }
                    if (value is int)
                    {
                        commandLinearTemp.LinearTemperature = (int)value;
                    }

                    result = commandLinearTemp;
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.OvenOff:
                {
                    result = new OvenC_Command_Off();
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.CTO_Rvl:
                {

                    var commandValveL_Position = new OvenC_Command_ValveL_Position();
                    // Only an int value sets the OvenC left valve position.
                    if (value is int)
                    {
                        commandValveL_Position.Rvl = (int)value;
                    }
                    result = commandValveL_Position;
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.CTO_Rvr:
                {
                    
                    var commandValveR_Position = new OvenC_Command_ValveR_Position();
                    // Only an int value sets the OvenC right valve position.
                    if (value is int)
                    {
                        commandValveR_Position.Rvr = (int)value;
                    }
                    result = commandValveR_Position;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Same conversion as CreateCommand_OvenA but creates the OvenD command classes.
        /// </summary>
        private CommandBase CreateCommand_OvenD(object command, object value)
        {
            CommandBase result = null;

            TimeProgramConstant.EnumOvenCommand commandType = TimeProgramConstant.EnumOvenCommand.Unknown;

            if (command is TimeProgramConstant.EnumOvenCommand)
            {
                commandType = (TimeProgramConstant.EnumOvenCommand)command;
            }

            switch (commandType)
            {
                case TimeProgramConstant.EnumOvenCommand.Unknown:
                {
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.OvenTemp:
                {
                    var commandTemperature = new OvenD_Command_Temperature();
                    int parsedValue = 0;

                    // Parses a string cell as an integer; a failed parse leaves Temperature
                    // unassigned.
                    if (value is string)
                    {
                        if (int.TryParse((string)value, out parsedValue))
                        {
                            value = parsedValue;
                        }
                    }
                    if (value is int)
                    {
                        commandTemperature.Temperature = (int)value;
                    }

                    result = commandTemperature;
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.LinearTemp:
                {
                    var commandLinearTemp = new OvenD_Command_LinearTemp();
                    int parsedValue = 0;

                    // The same parsing rule, applied to LinearTemperature.
                    if (value is string)
                    {
                        if (int.TryParse((string)value, out parsedValue))
                        {
                            value = parsedValue;
                        }
                    }
                    if (value is int)
                    {
                        commandLinearTemp.LinearTemperature = (int)value;
                    }

                    result = commandLinearTemp;
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.OvenOff:
                {
                    result = new OvenD_Command_Off();
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.CTO_Rvl:
                {

                    var commandValveL_Position = new OvenD_Command_ValveL_Position();
                    // Only an int value sets the OvenD left valve position.
                    if (value is int)
                    {
                        commandValveL_Position.Rvl = (int)value;
                    }
                    result = commandValveL_Position;
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.CTO_Rvr:
                {
                    
                    var commandValveR_Position = new OvenD_Command_ValveR_Position();
                    // Only an int value sets the OvenD right valve position.
                    if (value is int)
                    {
                        commandValveR_Position.Rvr = (int)value;
                    }
                    result = commandValveR_Position;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// モジュールのコマンド情報を生成する。
        /// </summary>
        /// <param name="moduleType"></param>
        /// <param name="moduleText"></param>
        /// <param name="resourceObject"></param>
        /// <returns></returns>
        protected override TimeProgramCommandInformationBase CreateCommnadInfoarmation(TimeProgramConstant.EnumModule moduleType, string moduleText, object resourceObject)
        {
            // The command information is built only from an IUCResources instance. Any other
            // object, or null, yields null, so the module gets no command information.
            var resource = resourceObject as IUCResources;
            if (resource == null)
            {
                return null;
            }
            // The constructor replaces moduleText with the localized name for the four oven
            // modules.
            return new TimeProgramCommandInformation(moduleType, moduleText, resource);
        }

        /// <summary>
        /// CreateTimeProgramCommnadMapやCreateModuleInfomationMapで使用するモジュール名から、モジュール名とTimeProgramConstant.EnumModuleの関連を作成する
        /// </summary>
        /// <param name="moduleID"></param>
        /// <param name="port"></param>
        /// <param name="moduleName"></param>
        /// <param name="moduleType"></param>
        /// <param name="moduleText"></param>
        protected override void GetModuleType(int moduleID, int port, string moduleName, out TimeProgramConstant.EnumModule moduleType, out string moduleText)
        {

            // The base sets moduleType and moduleText first, and only oven module IDs override
            // them. Any other module ID keeps the base result.
            base.GetModuleType(moduleID, port, moduleName, out moduleType, out moduleText);
            if (moduleID == ResourcePropertyConst.MODULE_TYPE_OVEN)
            {
                // Ports A to D select OvenA to OvenD together with their localized names.
                if (port == ResourcePropertyConst.MODULE_PORT_A)
                {
                    moduleType = TimeProgramConstant.EnumModule.OvenA;
                    moduleText = Properties.Resources.TimeProgram_Module_OvenA;
                }
                else if (port == ResourcePropertyConst.MODULE_PORT_B)
                {
                    moduleType = TimeProgramConstant.EnumModule.OvenB;
                    moduleText = Properties.Resources.TimeProgram_Module_OvenB;
                }
                else if (port == ResourcePropertyConst.MODULE_PORT_C)
                {
                    moduleType = TimeProgramConstant.EnumModule.OvenC;
                    moduleText = Properties.Resources.TimeProgram_Module_OvenC;
                }
                else if (port == ResourcePropertyConst.MODULE_PORT_D)
                {
                    moduleType = TimeProgramConstant.EnumModule.OvenD;
                    moduleText = Properties.Resources.TimeProgram_Module_OvenD;
                }
                else
                {
                    // A port matching none of A to D on an oven module falls back to OvenA, so
                    // every oven ID maps to some oven module.
                    moduleType = TimeProgramConstant.EnumModule.OvenA;
                    moduleText = Properties.Resources.TimeProgram_Module_OvenA;
                }
            }
        }

        /// <summary>
        /// コマンドによる要素の初期値を返却する
        /// </summary>
        /// <param name="type">モジュールの情報</param>
        /// <param name="command">コマンド</param>
        /// <returns>初期値</returns>
        public override object GetInitialValue(TimeProgramConstant.EnumModule type, object command)
        {
            // The type argument is not read. A command that is not an EnumOvenCommand returns
            // null.
            object result = null;
            if (command is TimeProgramConstant.EnumOvenCommand)
            {
                // The lookup goes to the command map held by the base class, which resolves the
                // command's default value.
                result = _timeProgramCommnadMap.GetInitialValue((TimeProgramConstant.EnumOvenCommand)command);
            }
            return result;
        }
        #endregion メソッド
    }
}
