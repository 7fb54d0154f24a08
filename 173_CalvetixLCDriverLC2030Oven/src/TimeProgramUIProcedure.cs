/*
 * Turns oven time-program rows into command objects and supplies module and default-value
 * information for ovens A to D. GetModuleType maps an oven module ID and port to an EnumModule and
 * display text. CreateCommnadInfoarmation wraps the resources in TimeProgramCommandInformation.
 * CreateTimeProgramCommand picks one of four per-oven builders by the current Module; each builder
 * handles oven temperature, oven off and valve position and returns null for every other command.
 * Temperature values may arrive as numeric strings and are parsed to integers before use.
 */
namespace Calvetix.LCDriver.LC2030.Oven
{
    using Infragistics.Win.UltraWinEditors;
    using Calvetix.LCDriver.CommonData;
    using static Calvetix.LCDriver.CommonData.TimeProgramConstant;
    using static Calvetix.LCDriver.CommonData.TimeProgramData;
    using Calvetix.LCDriver.LCBase;
    using Calvetix.LCDriver.LCBaseUI;
    using Calvetix.UniversalControl.ResourceInterfaces;

    /// <summary>
    /// Time Program制御クラス 
    /// </summary>
    internal class TimeProgramUIProcedure : TimeProgramUIProcedureBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal TimeProgramUIProcedure()
        {
            // OvenA is the starting module until Module is set to something else.
            this.Module = EnumModule.OvenA;
        }

        #region メソッド（Time Program制御系）
        #region メソッド（Time Programコマンド作成）
        /// <summary>
        /// JAFCO時刻プログラムコマンドを作成する。
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="command">コマンド</param>
        /// <param name="value">パラメータ</param>
        /// <returns>JAFCO時刻プログラムコマンド</returns>
        protected override CommandBase CreateTimeProgramCommand(object module, object command, object value)
        {
            CommandBase timeProgramCommand = null;

            // The builder is chosen by the Module property; a module outside OvenA to OvenD
            // produces null.
            switch (this.Module)
            {
                case EnumModule.OvenA:
                     {
                        timeProgramCommand = this.CreateCommand_OvenA(command, value);
                        break;
                    }

                case EnumModule.OvenB:
                     {
                        timeProgramCommand = this.CreateCommand_OvenB(command, value);
                        break;
                    }

                case EnumModule.OvenC:
                     {
                        timeProgramCommand = this.CreateCommand_OvenC(command, value);
                        break;
                    }

                case EnumModule.OvenD:
                     {
                        timeProgramCommand = this.CreateCommand_OvenD(command, value);
                        break;
                    }

                default:
                     {
                        break;
                    }
            }

            return timeProgramCommand;
        }

        /// <summary>
        /// JAFCO時刻プログラムコマンド(オーブンA）を作成する。
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="value">パラメータ</param>
        /// <returns>JAFCO時刻プログラムコマンド</returns>
        private CommandBase CreateCommand_OvenA(object command, object value)
        {
            CommandBase timeProgramCommand = null;

            // A command that is not an EnumOvenCommand becomes -1, matches no case and returns
            // null.
            EnumOvenCommand commandType = (EnumOvenCommand)(-1);
            if (command is EnumOvenCommand)
            {
                commandType = (EnumOvenCommand)command;
            }

            switch (commandType)
            {
                case EnumOvenCommand.Unknown:
                     {
                        break;
                    }

                case EnumOvenCommand.OvenTemp:
                     {
                            Integrated_Oven_Command_Temperature model = new Integrated_Oven_Command_Temperature();
                            // A string is parsed with group separators in the current culture, so
                            // "1,200" becomes 1200 where the comma is the group separator; a
                            // string that does not parse stays a string.
                            if (value is string)
                            {
                                int ivalue = 0;
                                bool par = int.TryParse((string)value, System.Globalization.NumberStyles.Integer | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture, out ivalue);
                                if (par)
                                {
                                    value = ivalue;
                                }
                            }

                            // Only an int reaches Temperature; an unparsed string or any other
                            // type leaves it unset, but the command is still returned.
                            if (value is int)
                            {
                                model.Temperature = (int)value;
                            }

                            timeProgramCommand = model; 

                            break;
                    }

                case EnumOvenCommand.LinearTemp:
                     {
                        // LinearTemp, CTO_Rvr, CTO_Rv and Unknown build nothing and return null.
                        break;
                    }

                case EnumOvenCommand.OvenOff:
                     {
                        // Oven off takes no parameter, so the value is not read.
                        timeProgramCommand = new Integrated_Oven_Command_Off();
                        break;
                    }

                case EnumOvenCommand.CTO_Rvr:
                     {
                        break;
                    }

                case EnumOvenCommand.CTO_Rv:
                     {
                        break;
                    }

                case EnumOvenCommand.CTO_Rvl:
                     {
                            // Oven A uses the integrated valve command with its Rv property, while
                            // ovens B to D set Rvl on their own ValveL command types.
                            Integrated_Oven_Command_Valve_Position model = new Integrated_Oven_Command_Valve_Position();
                            // Only an int is accepted here; strings are not parsed as they are for
                            // temperature.
                            if (value is int)
                            {
                                model.Rv = (int)value;
                            }

                            timeProgramCommand = model; 
                            break;
                    }

                default:
                     {
                        break;
                    }
            }

            return timeProgramCommand;
        }

        /// <summary>
        /// JAFCO時刻プログラムコマンド(オーブンB)を作成する。
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="value">パラメータ</param>
        /// <returns>JAFCO時刻プログラムコマンド</returns>
        private CommandBase CreateCommand_OvenB(object command, object value)
        {
            CommandBase timeProgramCommand = null;

            // Same structure as the oven A builder, built on oven B command types.
            EnumOvenCommand commandType = (EnumOvenCommand)(-1);
            if (command is EnumOvenCommand)
            {
                commandType = (EnumOvenCommand)command;
            }

            switch (commandType)
            {
                case EnumOvenCommand.Unknown:
                    {
                        break;
                    }

                case EnumOvenCommand.OvenTemp:
                    {
                        OvenB_Command_Temperature model = new OvenB_Command_Temperature();

                        // パーオーブンを3000 ProCtrlの時刻プログラム上で数値がカンマ付文字列で入る場合がある。数値に戻しておく必要がある。
                        if (value is string)
                        {
                            int ivalue = 0;
                            // Group separators such as "1,000" are accepted when parsing.
                            bool par = int.TryParse((string)value, System.Globalization.NumberStyles.Integer | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture, out ivalue);
                            if (par)
                            {
                                value = ivalue;
                            }
                        }

                        // Temperature stays unset when the value is neither an int nor a string
                        // that parses.
                        if (value is int)
                        {
                            model.Temperature = (int)value;
                        }

                        timeProgramCommand = model;
                        break;
                    }

                case EnumOvenCommand.LinearTemp:
                    {
                        break;
                    }

                case EnumOvenCommand.OvenOff:
                    {
                        // Needs no parameter, so the value is not read.
                        timeProgramCommand = new OvenB_Command_Off();
                        break;
                    }

                case EnumOvenCommand.CTO_Rvr:
                    {
                        break;
                    }

                case EnumOvenCommand.CTO_Rv:
                    {
                        break;
                    }

                case EnumOvenCommand.CTO_Rvl:
                    {
                        OvenB_Command_ValveL_Position model = new OvenB_Command_ValveL_Position();
                        // A position that is not an int leaves Rvl unset, but the command is still
                        // returned.
                        if (value is int)
                        {
                            model.Rvl = (int)value;
                        }

                        timeProgramCommand = model;
                        break;
                    }

                default:
                    {
                        break;
                    }
            }

            return timeProgramCommand;
        }

        /// <summary>
        /// JAFCO時刻プログラムコマンド(オーブンC)を作成する。
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="value">パラメータ</param>
        /// <returns>JAFCO時刻プログラムコマンド</returns>
        private CommandBase CreateCommand_OvenC(object command, object value)
        {
            CommandBase timeProgramCommand = null;

            // Oven C follows the oven B builder using its own command types.
            EnumOvenCommand commandType = (EnumOvenCommand)(-1);
            if (command is EnumOvenCommand)
            {
                commandType = (EnumOvenCommand)command;
            }

            switch (commandType)
            {
                case EnumOvenCommand.Unknown:
                    {
                        break;
                    }

                case EnumOvenCommand.OvenTemp:
                    {
                        OvenC_Command_Temperature model = new OvenC_Command_Temperature();

                        // オーブンを3000 ProCtrlの時刻プログラム上で数値がカンマ付文字列で入る場合がある。数値に戻しておく必要がある。
                        if (value is string)
                        {
                            int ivalue = 0;
                            // For example, "1,200" becomes 1200 under a culture whose group
                            // separator is a comma; a string that fails to parse is left as it is.
                            bool par = int.TryParse((string)value, System.Globalization.NumberStyles.Integer | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture, out ivalue);
                            if (par)
                            {
                                value = ivalue;
                            }
                        }

                        // Temperature stays unset unless the value ended up as an int.
                        if (value is int)
                        {
                            model.Temperature = (int)value;
                        }

                        timeProgramCommand = model;
                        break;
                    }

                case EnumOvenCommand.LinearTemp:
                    {
                        break;
                    }

                case EnumOvenCommand.OvenOff:
                    {
                        timeProgramCommand = new OvenC_Command_Off();
                        break;
                    }

                case EnumOvenCommand.CTO_Rvr:
                    {
                        break;
                    }

                case EnumOvenCommand.CTO_Rv:
                    {
                        break;
                    }

                case EnumOvenCommand.CTO_Rvl:
                    {
                        OvenC_Command_ValveL_Position model = new OvenC_Command_ValveL_Position();

                        // A position that is not an int leaves Rvl unset, but the command is still
                        // returned.
                        if (value is int)
                        {
                            model.Rvl = (int)value;
                        }

                        timeProgramCommand = model;
                        break;
                    }

                default:
                    {
                        break;
                    }
            }

            return timeProgramCommand;
        }

        /// <summary>
        /// JAFCO時刻プログラムコマンド(オーブンD)を作成する。
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="value">パラメータ</param>
        /// <returns>JAFCO時刻プログラムコマンド</returns>
        private CommandBase CreateCommand_OvenD(object command, object value)
        {
            CommandBase timeProgramCommand = null;

            // Oven D follows the oven B builder using its own command types.
            EnumOvenCommand commandType = (EnumOvenCommand)(-1);
            if (command is EnumOvenCommand)
            {
                commandType = (EnumOvenCommand)command;
            }

            switch (commandType)
            {
                case EnumOvenCommand.Unknown:
                    {
                        break;
                    }

                case EnumOvenCommand.OvenTemp:
                    {
                        OvenD_Command_Temperature model = new OvenD_Command_Temperature();

                        // オーブンを3000 ProCtrlの時刻プログラム上で数値がカンマ付文字列で入る場合がある。数値に戻しておく必要がある。
                        if (value is string)
                        {
                            int ivalue = 0;
                            // Same culture-aware parse as the other ovens; a failed parse leaves
                            // the string in place.
                            bool par = int.TryParse((string)value, System.Globalization.NumberStyles.Integer | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture, out ivalue);
                            if (par)
                            {
                                value = ivalue;
                            }
                        }
                        
                        // Temperature stays unset unless the value ended up as an int.
                        if (value is int)
                        {
                            model.Temperature = (int)value;
                        }

                        timeProgramCommand = model;
                        break;
                    }

                case EnumOvenCommand.LinearTemp:
                    {
                        break;
                    }

                case EnumOvenCommand.OvenOff:
                    {
                        timeProgramCommand = new OvenD_Command_Off();
                        break;
                    }

                case EnumOvenCommand.CTO_Rvr:
                    {
                        break;
                    }

                case EnumOvenCommand.CTO_Rv:
                    {
                        break;
                    }

                case EnumOvenCommand.CTO_Rvl:
                    {
                        OvenD_Command_ValveL_Position model = new OvenD_Command_ValveL_Position();
                        if (value is int)
                        {
                            // Only an int sets the position; any other value leaves it unset.
                            model.Rvl = (int)value;
                        }

                        timeProgramCommand = model;
                        break;
                    }

                default:
                    {
                        break;
                    }
            }

            return timeProgramCommand;
        }

        #endregion

        #region メソッド（Time Programコマンド情報作成系の上書き）
        /// <summary>
        /// JAFCO時刻プログラムコマンド情報クラスの作成
        /// </summary>
        /// <param name="moduleType">モジュール種別</param>
        /// <param name="moduleText">モジュールテキスト</param>
        /// <param name="resourceObject">リソースオブジェクト</param>
        /// <returns>打点にて、継承元の処理中のキャスト失敗時に、下請けからオブジェクトを渡してもらう用。
        /// それ以外は、基本的に、継承元のメソッドが呼ばれない。</returns>
        protected override TimeProgramCommandInformationBase CreateCommnadInfoarmation(EnumModule moduleType, string moduleText, object resourceObject)
        {
            IUCResources resource = resourceObject as IUCResources;
            // Anything that is not IUCResources gives null instead of a command information
            // object.
            if (null == resource)
            {
                return null;
            }

            return new TimeProgramCommandInformation(moduleType, moduleText, resource);
        }

        /// <summary>
        /// モジュール種別を取得する
        /// <para>
        /// GC00060903-S7998対応（オートサンプラ本体対応）・RFC00076157-S8067
        /// </para>
        /// </summary>
        /// <param name="moduleID">モジュールのID</param>
        /// <param name="port">モジュールのPort</param>
        /// <param name="moduleName">モジュール名</param>
        /// <param name="moduleType">モジュールを保持する列挙型</param>
        /// <param name="moduleText">画面表示用テキスト</param>
        protected override void GetModuleType(int moduleID, int port, string moduleName, out EnumModule moduleType, out string moduleText)
        {
            // The base result stays in place for non-oven module IDs, while oven IDs overwrite
            // both outputs below.
            base.GetModuleType(moduleID, port, moduleName, out moduleType, out moduleText);
            if (moduleID == ResourcePropertyConst.MODULE_TYPE_OVEN)
            {
                if (port == ResourcePropertyConst.MODULE_PORT_A)
                {
                    moduleType = EnumModule.OvenA;
                    moduleText = global::Calvetix.LCDriver.LC2030.Oven.Properties.Resources.TimeProgram_Module_OvenA;

                    return;
                }
                else if (port == ResourcePropertyConst.MODULE_PORT_B)
                {
                    moduleType = EnumModule.OvenB;
                    moduleText = global::Calvetix.LCDriver.LC2030.Oven.Properties.Resources.TimeProgram_Module_OvenB;

                    return;
                }
                else if (port == ResourcePropertyConst.MODULE_PORT_C)
                {
                    moduleType = EnumModule.OvenC;
                    moduleText = global::Calvetix.LCDriver.LC2030.Oven.Properties.Resources.TimeProgram_Module_OvenC;

                    return;
                }
                else if (port == ResourcePropertyConst.MODULE_PORT_D)
                {
                    moduleType = EnumModule.OvenD;
                    moduleText = global::Calvetix.LCDriver.LC2030.Oven.Properties.Resources.TimeProgram_Module_OvenD;

                    return;
                }

                // An oven on a port other than A to D is treated as oven A.
                moduleType = EnumModule.OvenA;
                moduleText = global::Calvetix.LCDriver.LC2030.Oven.Properties.Resources.TimeProgram_Module_OvenA;
            }
        }
        #endregion

        #region メソッド(デフォルト値設定用)
        /// <summary>
        /// コマンドに必要な初期値の取得
        /// </summary>
        /// <param name="type">モジュール種別</param>
        /// <param name="command">コマンド</param>
        /// <returns>対象モジュールとコマンドの値の初期値。未取得時、null。</returns>
        public override object GetInitialValue(EnumModule type, object command)
        {
            object value = null;
            // Without a command map there is no default to give.
            if (null == this._timeProgramCommnadMap)
            {
                return null;
            }

            // Command objects that are not oven commands give null, and the map looks the default
            // up by command alone.
            if (command is EnumOvenCommand)
            {
                value = this._timeProgramCommnadMap.GetInitialValue((EnumOvenCommand)command);
            }

            return value;
        }
        #endregion
        #endregion
    }
}
