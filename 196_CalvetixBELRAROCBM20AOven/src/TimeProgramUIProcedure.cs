/*
 * Turns an oven module and command chosen in the time-program UI into a concrete command object,
 * and maps module IDs and ports to oven module types. CreateTimeProgramCommand picks one of four
 * builders, one per oven A to D, by the Module property. The builders differ only in which command
 * classes they create. Each builder converts the value: temperature and linear temperature accept
 * an int or a string that parses as an int, valve positions accept only an int, and OvenOff takes
 * no value. CreateCommnadInfoarmation supplies the TimeProgramCommandInformation behind the combo
 * data, and GetModuleType assigns OvenA to OvenD by port.
 */
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.LCBase;
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
using static Calvetix.BELRARO.CBM20A.CommonData.TimeProgramConstant;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    /// <summary>
    /// タイムプログラムUI用の処理実装クラス
    /// </summary>
    internal class TimeProgramUIProcedure : TimeProgramUIProcedureBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal TimeProgramUIProcedure()
        {
            // Module starts as OvenA, so until it is set to something else,
            // CreateTimeProgramCommand builds OvenA command classes.
            this.Module = EnumModule.OvenA;
        }

        /// <summary>
        /// コマンドのペア情報を確認し、確認結果に応じたTimeProgramCommand派生クラスのインスタンスを生成して返します。
        /// </summary>
        /// <param name="module">モジュールタイプ</param>
        /// <param name="command">コマンド</param>
        /// <param name="value">値</param>
        /// <returns>TimeProgramCommand派生クラスのインスタンス</returns>
        protected override Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase
            CreateTimeProgramCommand(object module, object command, object value)
        {
            CommandBase result = null;

            // The builder is chosen by this.Module, not by the module argument, which is not read
            // here. A Module outside OvenA to OvenD leaves the result null.
            switch (this.Module)
            {
                case EnumModule.OvenA:
                    result = this.CreateCommand_OvenA(command, value);
                    break;
                case EnumModule.OvenB:
                    result = this.CreateCommand_OvenB(command, value);
                    break;
                case EnumModule.OvenC:
                    result = this.CreateCommand_OvenC(command, value);
                    break;
                case EnumModule.OvenD:
                    result = this.CreateCommand_OvenD(command, value);
                    break;
                default:
                    break;
            }

            return result;
        }

        private CommandBase CreateCommand_OvenA(object command, object value)
        {
            CommandBase result = null;
            // -1 marks "no command". When command is not an EnumOvenCommand it stays -1, the
            // switch falls to default, and null is returned.
            EnumOvenCommand processingCommand = (EnumOvenCommand)(-1);

            // コマンド種別に対する処理用コマンドへの切替を行う
            if (command is EnumOvenCommand)
            {
                processingCommand = (EnumOvenCommand)command;
            }
            
            // 処理用コマンドに対するパラメータ設定処理を呼出します。
            switch (processingCommand)
            {
                case EnumOvenCommand.OvenTemp:
                    // The command object is created before the value is checked. A value that
                    // fails conversion still yields a command, with Temperature left as the new
                    // object has it.
                    OvenA_Command_Temperature temperatureCommand = new OvenA_Command_Temperature();

                    // Tempがstringの場合リターンしてしまうので、intに変換する
                    if (value is string)
                    {
                        int intValue = 0;
                        // A string such as "45" becomes the int 45. A string that fails to parse,
                        // such as "45.5", stays a string, and the int check below skips it.
                        if (int.TryParse((string)value, out intValue))
                        {
                            value = intValue;
                        }
                    }

                    //valueがintの場合のみ、処理を行う
                    if (value is int)
                    {
                        temperatureCommand.Temperature = (int)value;
                    }

                    result = temperatureCommand; 
                    break;
                case EnumOvenCommand.LinearTemp:
                    // LinearTemp takes the same string-to-int step as OvenTemp, but writes
                    // LinearTemperature.
                    OvenA_Command_LinearTemp linerTempCommand = new OvenA_Command_LinearTemp();

                    // LinearTempがstringの場合リターンしてしまうので、intに変換する
                    if (value is string)
                    {
                        int intValue = 0;
                        if (int.TryParse((string)value, out intValue))
                        {
                            value = intValue;
                        }
                    }

                    //valueがintの場合のみ、処理を行う
                    if (value is int)
                    {
                        linerTempCommand.LinearTemperature = (int)value;
                    }

                    result = linerTempCommand;
                    break;
                case EnumOvenCommand.OvenOff:
                    // OvenOff has no parameter, so value is ignored.
                    OvenA_Command_Off offOmmand = new OvenA_Command_Off();
                    result = offOmmand;                    
                    break;
                case EnumOvenCommand.CTO_Rvl:
                    OvenA_Command_ValveL_Position valveLcommand = new OvenA_Command_ValveL_Position();                    
                    // Valve positions are set only from an int. A string here, even "2", is not
                    // parsed, so Rvl is left unassigned while the command is still returned.
                    if (value is int)
                    {
                        valveLcommand.Rvl = (int)value;
                    }
                    result = valveLcommand;
                    break;
                case EnumOvenCommand.CTO_Rvr:
                    OvenA_Command_ValveR_Position valveRcommand = new OvenA_Command_ValveR_Position();
                    // The right valve follows the same rule: only an int value sets Rvr.
                    if (value is int)
                    {
                        valveRcommand.Rvr = (int)value;
                    }
                    result = valveRcommand;
                    break;
                default:
                    break;
            }

            // null only when the command is not one of the five oven commands.
            return result;
        }

        private CommandBase CreateCommand_OvenB(object command, object value)
        {
            CommandBase result = null;
            // Same steps as CreateCommand_OvenA, but every command object is an OvenB class, so
            // the result belongs to oven B.
            EnumOvenCommand processingCommand = (EnumOvenCommand)(-1);

            // コマンド種別に対する処理用コマンドへの切替を行う
            if (command is EnumOvenCommand)
            {
                processingCommand = (EnumOvenCommand)command;
            }
            
            // 処理用コマンドに対するパラメータ設定処理を呼出します。
            switch (processingCommand)
            {
                case EnumOvenCommand.OvenTemp:
                    OvenB_Command_Temperature temperatureCommand = new OvenB_Command_Temperature();

                    // Tempがstringの場合リターンしてしまうので、intに変換する
                    if (value is string)
                    {
                        int intValue = 0;
                        // For example, "60" parses to 60 and is stored as Temperature. An empty
                        // string fails TryParse and leaves value unchanged, so Temperature is not
                        // assigned.
                        if (int.TryParse((string)value, out intValue))
                        {
                            value = intValue;
                        }
                    }

                    //valueがintの場合のみ、処理を行う
                    if (value is int)
                    {
                        temperatureCommand.Temperature = (int)value;
                    }

                    result = temperatureCommand; 
                    break;
                case EnumOvenCommand.LinearTemp:
                    OvenB_Command_LinearTemp linerTempCommand = new OvenB_Command_LinearTemp();

                    // LinearTempがstringの場合リターンしてしまうので、intに変換する
                    if (value is string)
                    {
                        int intValue = 0;
                        // The parsed int replaces value so that the int check below accepts it.
                        if (int.TryParse((string)value, out intValue))
                        {
                            value = intValue;
                        }
                    }

                    //valueがintの場合のみ、処理を行う
                    if (value is int)
                    {
                        linerTempCommand.LinearTemperature = (int)value;
                    }

                    result = linerTempCommand;                    
                    break;
                case EnumOvenCommand.OvenOff:
                    OvenB_Command_Off offOmmand = new OvenB_Command_Off();
                    result = offOmmand;                    
                    break;
                case EnumOvenCommand.CTO_Rvl:
                    OvenB_Command_ValveL_Position valveLcommand = new OvenB_Command_ValveL_Position(); 
                    // As for oven A, a non-int value leaves Rvl unassigned, but the command object
                    // is still returned.
                    if (value is int)
                    {
                        valveLcommand.Rvl = (int)value;
                    }
                    result = valveLcommand;
                    break;
                case EnumOvenCommand.CTO_Rvr:
                    OvenB_Command_ValveR_Position valveRcommand = new OvenB_Command_ValveR_Position();
                    if (value is int)
                    {
                        valveRcommand.Rvr = (int)value;
                    }
                    result = valveRcommand; 
                    break;
                default:
                    // An unknown or non-enum command reaches here and the method returns null.
                    break;
            }

            return result;
        }

        private CommandBase CreateCommand_OvenC(object command, object value)
        {
            CommandBase result = null;
            // Mirrors the oven A builder with OvenC command classes; a command that is not an
            // EnumOvenCommand returns null.
            EnumOvenCommand processingCommand = (EnumOvenCommand)(-1);

            // コマンド種別に対する処理用コマンドへの切替を行う
            if (command is EnumOvenCommand)
            {
                processingCommand = (EnumOvenCommand)command;
            }
            
            // 処理用コマンドに対するパラメータ設定処理を呼出します。
            switch (processingCommand)
            {
                case EnumOvenCommand.OvenTemp:
                    OvenC_Command_Temperature temperatureCommand = new OvenC_Command_Temperature();

                    // Tempがstringの場合リターンしてしまうので、intに変換する
                    if (value is string)
                    {
                        int intValue = 0;
                        // TryParse does not throw on bad text, so a string like "abc" simply stays
                        // a string and Temperature is not set.
                        if (int.TryParse((string)value, out intValue))
                        {
                            value = intValue;
                        }
                    }

                    //valueがintの場合のみ、処理を行う
                    if (value is int)
                    {
                        temperatureCommand.Temperature = (int)value;
                    }

                    result = temperatureCommand; 
                    break;
                case EnumOvenCommand.LinearTemp:
                    OvenC_Command_LinearTemp linerTempCommand = new OvenC_Command_LinearTemp();

                    // LinearTempがstringの場合リターンしてしまうので、intに変換する
                    if (value is string)
                    {
                        // A parsed string such as "30" is stored back into value so the int check
                        // below sets LinearTemperature to 30.
                        int intValue = 0;
                        if (int.TryParse((string)value, out intValue))
                        {
                            value = intValue;
                        }
                    }

                    //valueがintの場合のみ、処理を行う
                    if (value is int)
                    {
                        linerTempCommand.LinearTemperature = (int)value;
                    }

                    result = linerTempCommand;
                    break;
                case EnumOvenCommand.OvenOff:
                    OvenC_Command_Off offOmmand = new OvenC_Command_Off();
                    result = offOmmand;                 
                    break;
                case EnumOvenCommand.CTO_Rvl:
                    OvenC_Command_ValveL_Position valveLcommand = new OvenC_Command_ValveL_Position();                    
                    // An int sets Rvl; any other type, strings included, leaves it unassigned.
                    if (value is int)
                    {
                        valveLcommand.Rvl = (int)value;
                    }
                    result = valveLcommand;
                    break;
                case EnumOvenCommand.CTO_Rvr:
                    OvenC_Command_ValveR_Position valveRcommand = new OvenC_Command_ValveR_Position();
                    // Likewise, only an int sets Rvr.
                    if (value is int)
                    {
                        valveRcommand.Rvr = (int)value;
                    }
                    result = valveRcommand; 
                    break;
                default:
                    break;
            }

            return result;
        }

        private CommandBase CreateCommand_OvenD(object command, object value)
        {
            CommandBase result = null;
            // Mirrors the oven A builder with OvenD command classes; only the created types
            // differ.
            EnumOvenCommand processingCommand = (EnumOvenCommand)(-1);

            // コマンド種別に対する処理用コマンドへの切替を行う
            if (command is EnumOvenCommand)
            {
                processingCommand = (EnumOvenCommand)command;
            }
            
            // 処理用コマンドに対するパラメータ設定処理を呼出します。
            switch (processingCommand)
            {
                case EnumOvenCommand.OvenTemp:
                    OvenD_Command_Temperature temperatureCommand = new OvenD_Command_Temperature();

                    // Tempがstringの場合リターンしてしまうので、intに変換する
                    if (value is string)
                    {
                        int intValue = 0;
                        // For example, "-5" parses to -5 and becomes Temperature; no range check
                        // is made here.
                        if (int.TryParse((string)value, out intValue))
                        {
                            value = intValue;
                        }
                    }

                    //valueがintの場合のみ、処理を行う
                    if (value is int)
                    {
                        temperatureCommand.Temperature = (int)value;
                    }

                    result = temperatureCommand;   
                    break;
                case EnumOvenCommand.LinearTemp:
                    OvenD_Command_LinearTemp linerTempCommand = new OvenD_Command_LinearTemp();

                    // LinearTempがstringの場合リターンしてしまうので、intに変換する
                    if (value is string)
                    {
                        // The same parse step applies to LinearTemp, so "12" is stored as
                        // LinearTemperature 12.
                        int intValue = 0;
                        if (int.TryParse((string)value, out intValue))
                        {
                            value = intValue;
                        }
                    }

                    //valueがintの場合のみ、処理を行う
                    if (value is int)
                    {
                        linerTempCommand.LinearTemperature = (int)value;
                    }

                    result = linerTempCommand; 
                    break;
                case EnumOvenCommand.OvenOff:
                    OvenD_Command_Off offOmmand = new OvenD_Command_Off();
                    result = offOmmand;                    
                    break;
                case EnumOvenCommand.CTO_Rvl:
                    OvenD_Command_ValveL_Position valveLcommand = new OvenD_Command_ValveL_Position();                    
                    // Only an int value sets Rvl; otherwise the valve command is returned without
                    // it.
                    if (value is int)
                    {
                        valveLcommand.Rvl = (int)value;
                    }
                    result = valveLcommand;
                    break;
                case EnumOvenCommand.CTO_Rvr:
                    OvenD_Command_ValveR_Position valveRcommand = new OvenD_Command_ValveR_Position();
                    // Only an int value sets Rvr.
                    if (value is int)
                    {
                        valveRcommand.Rvr = (int)value;
                    }
                    result = valveRcommand;   
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// モジュールに対応するコマンド情報を生成して返します。
        /// </summary>
        /// <param name="moduleType">モジュールタイプ</param>
        /// <param name="moduleText">モジュール名称</param>
        /// <param name="resourceObject">リソース</param>
        /// <returns>コマンド情報</returns>
        protected override TimeProgramCommandInformationBase CreateCommnadInfoarmation(TimeProgramConstant.EnumModule moduleType, string moduleText, object resourceObject)
        {
            // An object that is not an IUCResources, null included, yields null instead of an
            // information object.
            IUCResources resources = resourceObject as IUCResources;

            if (resources == null)
            {
                return null;
            }

            // The resource is passed on through the cast interface. The new object's constructor
            // then replaces moduleText with the oven resource name for OvenA to OvenD.
            return new TimeProgramCommandInformation(moduleType, moduleText, resources);
        }

        protected override void GetModuleType(int moduleID, int port, string moduleName, out EnumModule moduleType, out string moduleText)
        {
            // The base result is kept for every module ID except the oven one; only that ID
            // overwrites both outputs.
            base.GetModuleType(moduleID, port, moduleName, out moduleType, out moduleText);

            if (moduleID == MethodUIResources.MODULE_TYPE_OVEN)
            {
                // Ports A to D map to OvenA to OvenD, each with its matching resource name.
                if (port == MethodUIResources.MODULE_PORT_A)
                {
                    moduleType = EnumModule.OvenA;
                    moduleText = Properties.Resources.TimeProgram_Module_OvenA;
                }
                else if (port == MethodUIResources.MODULE_PORT_B)
                {
                    moduleType = EnumModule.OvenB;
                    moduleText = Properties.Resources.TimeProgram_Module_OvenB;
                }
                else if (port == MethodUIResources.MODULE_PORT_C)
                {
                    moduleType = EnumModule.OvenC;
                    moduleText = Properties.Resources.TimeProgram_Module_OvenC;
                }
                else if (port == MethodUIResources.MODULE_PORT_D)
                {
                    moduleType = EnumModule.OvenD;
                    moduleText = Properties.Resources.TimeProgram_Module_OvenD;
                }
                else
                {
                    // An oven on any other port is treated as OvenA, so an oven module never keeps
                    // the base result.
                    moduleType = EnumModule.OvenA;
                    moduleText = Properties.Resources.TimeProgram_Module_OvenA;
                }
            }
        }

        /// <summary>
        /// コマンドに対するデフォルト値を取得して返します。
        /// </summary>
        /// <param name="type">モジュールタイプ</param>
        /// <param name="command">コマンド</param>
        /// <returns>デフォルト値</returns>
        public override object GetInitialValue(EnumModule type, object command)
        {
            object value = null;

            // Only EnumOvenCommand values are looked up. The type argument is not used, and any
            // other command returns null.
            if (command is EnumOvenCommand)
            {
                // The default value for this command is taken from _timeProgramCommnadMap.
                value = this._timeProgramCommnadMap.GetInitialValue((EnumOvenCommand)command);
            }

            return value;
        }
    }
}
