/*
 * Turns time-program entries into command objects for two detectors, A and B, and supplies the
 * module lookup, command information and initial values that go with them.
 * CreateTimeProgramCommand reads the module value to choose the Detector A or Detector B builder.
 * That builder picks a command class from the EnumUVDCommand value and copies the setting into it,
 * turning a numeric string into a number first. GetModuleType maps a module ID and port onto UVD_A
 * or UVD_B. CreateCommnadInfoarmation wraps the plugin resources in a
 * TimeProgramCommandInformation. GetInitialValue reads defaults from the inherited
 * _timeProgramCommnadMap.
 */
using System;

using Calvetix.BELRARO.CBM20A.CommonData;
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
using Calvetix.BELRARO.CBM20A.UVD.Properties;

using TPConstant = Calvetix.BELRARO.CBM20A.CommonData.TimeProgramConstant;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// RC用統一分析条件実行時制御UIプロシージャクラス.<br />
    /// (タイムプログラム用モジュール Detector A/B共通クラス)
    /// </summary>
    internal class TimeProgramUIProcedure : CommonUI.TimeProgramUIProcedureBase
    {
        #region - Constructor -

        /// <summary>
        /// <see cref="TimeProgramUIProcedure"/> インスタンス生成
        /// </summary>
        internal TimeProgramUIProcedure()
        {
            // The instance starts as Detector A. GetModuleType can report UVD_B for port B, but
            // this class never changes Module after construction.
            this.Module = TPConstant.EnumModule.UVD_A;
        }

        #endregion

        #region - Proctected Methods -

        /// <summary>
        /// コマンドクラス インスタンスを生成する。
        /// </summary>
        /// <param name="module">Module</param>
        /// <param name="command">Command</param>
        /// <param name="value">Value(UVD情報クラス で定義されているUVDの設定値)</param>
        /// <returns>コマンドクラス インスタンス</returns>
        protected override CommandBase CreateTimeProgramCommand(object module, object command, object value)
        {
            // Stays null for any module other than UVD_A or UVD_B, so the caller gets no command
            // for those modules.
            CommandBase result = null;
            TPConstant.EnumModule moduleId = default(TPConstant.EnumModule);

            // When module is not a boxed EnumModule (for example a plain int or null), moduleId
            // keeps default(EnumModule), the enum's zero value. A case below runs for it only if
            // that zero value is UVD_A or UVD_B.
            if (module is TPConstant.EnumModule)
            { moduleId = (TPConstant.EnumModule)module; }
            switch (moduleId)
            {
                // The two detectors use separate command classes, so the module decides which
                // builder runs, while the command and value pass through unchanged.
                case CommonData.TimeProgramConstant.EnumModule.UVD_A:
                    result = CreateCommand_DetA(command, value);
                    break;
                case CommonData.TimeProgramConstant.EnumModule.UVD_B:
                    result = CreateCommand_DetB(command, value);
                    break;
            }
            return result;
        }
        #endregion

        #region - Private Methods -

        /// <summary>
        /// UVDコマンドクラスを生成する(Detector-A用)
        /// </summary>
        /// <param name="command">Command</param>
        /// <param name="value">Value(UVD情報クラス で定義されているUVDの設定値)</param>
        /// <returns>UVDコマンドクラス</returns>
        private CommandBase CreateCommand_DetA(object command, object value)
        {
            // Stays null for Unknown and for any enum value not listed below, and the method
            // returns that null.
            CommandBase result = null;
            TPConstant.EnumUVDCommand commandId = TPConstant.EnumUVDCommand.Unknown;

            // A command that is not a boxed EnumUVDCommand, including null, is treated as Unknown
            // and produces no command.
            if (command is TPConstant.EnumUVDCommand)
            { commandId = (TPConstant.EnumUVDCommand)command; }
            switch (commandId)
            {
                case TPConstant.EnumUVDCommand.Unknown:
                    break;
                case TPConstant.EnumUVDCommand.Wavelength1Ch:
                    // Values for integer commands are accepted either as a boxed int or as a
                    // string. A string is parsed with Int32.TryParse, so "254" sets Wavelength to
                    // 254. If parsing fails ("254.5", "", null) or the value is some other type
                    // such as long or double, Wavelength is left at whatever the command class
                    // sets by default, and the command is still returned.
                    UVD_DetA_Command_Wavelength1 commandData1 = new UVD_DetA_Command_Wavelength1();
                    {
                        if (value is string)
                        {
                            int parsedValue = 0;

                            if (Int32.TryParse((string)value, out parsedValue))
                            {
                                // Replacing value with the parsed int lets the single `is int`
                                // check below handle typed and string input alike.
                                value = parsedValue;
                            }
                        }
                        if (value is int)
                        {
                            commandData1.Wavelength = (int)value;
                        }
                    }
                    result = commandData1;
                    break;
                case TPConstant.EnumUVDCommand.Wavelength2Ch:
                    // Same conversion as channel 1: an int or a parsable integer string sets
                    // Wavelength, and anything else leaves it at the class default.
                    UVD_DetA_Command_Wavelength2 commandData2 = new UVD_DetA_Command_Wavelength2();
                    {
                        if (value is string)
                        {
                            int parsedValue = 0;

                            if (Int32.TryParse((string)value, out parsedValue))
                            {
                                value = parsedValue;
                            }
                        }
                        if (value is int)
                        {
                            commandData2.Wavelength = (int)value;
                        }
                    }
                    result = commandData2;
                    break;
                case TPConstant.EnumUVDCommand.Lamp:
                    // Lamp follows the same int-or-integer-string rule. A value that does not fit
                    // still yields a Lamp command with an unset Lamp property.
                    UVD_DetA_Command_Lamp commandData3 = new UVD_DetA_Command_Lamp();
                    {
                        if (value is string)
                        {
                            int parsedValue = 0;

                            if (Int32.TryParse((string)value, out parsedValue))
                            {
                                value = parsedValue;
                            }
                        }
                        if (value is int)
                        {
                            commandData3.Lamp = (int)value;
                        }
                    }
                    result = commandData3;
                    break;
                case TPConstant.EnumUVDCommand.Response:
                    // Response follows the same int-or-integer-string rule as the wavelength
                    // commands.
                    UVD_DetA_Command_Response commandData4 = new UVD_DetA_Command_Response();
                    {
                        if (value is string)
                        {
                            int parsedValue = 0;

                            if (Int32.TryParse((string)value, out parsedValue))
                            {
                                value = parsedValue;
                            }
                        }
                        if (value is int)
                        {
                            commandData4.Response = (int)value;
                        }
                    }
                    result = commandData4;
                    break;
                case TPConstant.EnumUVDCommand.Polarity:
                    // Polarity has no string parsing: only a boxed int sets it. A string such as
                    // "1" leaves Polarity unset, although the command is still created.
                    UVD_DetA_Command_PolarityType commandData5 = new UVD_DetA_Command_PolarityType();
                    {
                        if (value is int)
                        {
                            commandData5.Polarity = (int)value;
                        }
                    }
                    result = commandData5;
                    break;
                case TPConstant.EnumUVDCommand.CellTemp:
                    // int.TryParse is the same method as Int32.TryParse, so cell temperature
                    // follows the wavelength rule. "40" gives Temperature 40, while "40.5" leaves
                    // it unset.
                    UVD_DetA_Command_CellTemperature commandData6 = new UVD_DetA_Command_CellTemperature();
                    {
                        if (value is string)
                        {
                            int parsedValue = 0;

                            if (int.TryParse((string)value, out parsedValue))
                            {
                                value = parsedValue;
                            }
                        }

                        if (value is int)
                        {
                            commandData6.Temperature = (int)value;
                        }
                    }
                    result = commandData6;
                    break;
                case TPConstant.EnumUVDCommand.Waste:
                    // Like Polarity, Waste is set only from a boxed int. String input is ignored.
                    UVD_DetA_Command_Waste commandData7 = new UVD_DetA_Command_Waste();
                    {
                        if (value is int)
                        {
                            commandData7.Waste = (int)value;
                        }
                    }
                    result = commandData7;
                    break;
                case TPConstant.EnumUVDCommand.RecorderRange:
                    // This is the only command whose value is a double. A string goes through
                    // double.TryParse, which uses the current culture, so whether "0.5" or "0,5"
                    // parses depends on that culture. A boxed int such as 1 is not a double, so it
                    // is ignored and RecorderRange stays unset.
                    UVD_DetA_Command_RecorderOutputRange commandData8 = new UVD_DetA_Command_RecorderOutputRange();
                    {
                        if (value is string)
                        {
                            double parsedValue = 0.0d;

                            if (double.TryParse((string)value, out parsedValue))
                            {
                                value = parsedValue;
                            }
                        }
                        if (value is double)
                        {
                            commandData8.RecorderRange = (double)value;
                        }
                    }
                    result = commandData8;
                    break;
                case TPConstant.EnumUVDCommand.SPD_Plot:
                    // SPD_Plot, Zero and Mark carry no setting, so value is ignored and a fresh
                    // command is returned as is.
                    UVD_DetA_Command_SPD_Plot commandData9 = new UVD_DetA_Command_SPD_Plot();
                    result = commandData9;
                    break;
                case TPConstant.EnumUVDCommand.Zero:
                    UVD_DetA_Command_Zero commandData10 = new UVD_DetA_Command_Zero();
                    result = commandData10;
                    break;
                case TPConstant.EnumUVDCommand.Mark:
                    UVD_DetA_Command_Mark commandData11 = new UVD_DetA_Command_Mark();
                    result = commandData11;
                    break;
            }
            return result;
        }

        /// <summary>
        /// UVDコマンドクラスを生成する(Detector-B用)
        /// </summary>
        /// <param name="command">Command</param>
        /// <param name="value">Value(UVD情報クラス で定義されているUVDの設定値)</param>
        /// <returns>UVDコマンドクラス</returns>
        private CommandBase CreateCommand_DetB(object command, object value)
        {
            // Mirrors CreateCommand_DetA case by case with the DetB command classes. The null
            // result for Unknown and unlisted commands, and the conversion rules for each command,
            // are the same.
            CommandBase result = null;
            TPConstant.EnumUVDCommand commandId = TPConstant.EnumUVDCommand.Unknown;

            if (command is TPConstant.EnumUVDCommand)
            { commandId = (TPConstant.EnumUVDCommand)command; }
            switch (commandId)
            {
                case TPConstant.EnumUVDCommand.Unknown:
                    break;
                case TPConstant.EnumUVDCommand.Wavelength1Ch:
                    // A channel 1 wavelength for Detector B is set from an int or an integer
                    // string. Any other input leaves the class default.
                    UVD_DetB_Command_Wavelength1 commandData1 = new UVD_DetB_Command_Wavelength1();
                    {
                        if (value is string)
                        {
                            int parsedValue = 0;

                            if (Int32.TryParse((string)value, out parsedValue))
                            {
                                value = parsedValue;
                            }
                        }
                        if (value is int)
                        {
                            commandData1.Wavelength = (int)value;
                        }
                    }
                    result = commandData1;
                    break;
                case TPConstant.EnumUVDCommand.Wavelength2Ch:
                    UVD_DetB_Command_Wavelength2 commandData2 = new UVD_DetB_Command_Wavelength2();
                    {
                        if (value is string)
                        {
                            int parsedValue = 0;

                            if (Int32.TryParse((string)value, out parsedValue))
                            {
                                value = parsedValue;
                            }
                        }
                        if (value is int)
                        {
                            commandData2.Wavelength = (int)value;
                        }
                    }
                    result = commandData2;
                    break;
                case TPConstant.EnumUVDCommand.Lamp:
                    UVD_DetB_Command_Lamp commandData3 = new UVD_DetB_Command_Lamp();
                    {
                        if (value is string)
                        {
                            int parsedValue = 0;

                            if (Int32.TryParse((string)value, out parsedValue))
                            {
                                value = parsedValue;
                            }
                        }
                        if (value is int)
                        {
                            commandData3.Lamp = (int)value;
                        }
                    }
                    result = commandData3;
                    break;
                case TPConstant.EnumUVDCommand.Response:
                    UVD_DetB_Command_Response commandData4 = new UVD_DetB_Command_Response();
                    {
                        if (value is string)
                        {
                            int parsedValue = 0;

                            if (Int32.TryParse((string)value, out parsedValue))
                            {
                                value = parsedValue;
                            }
                        }
                        if (value is int)
                        {
                            commandData4.Response = (int)value;
                        }
                    }
                    result = commandData4;
                    break;
                case TPConstant.EnumUVDCommand.Polarity:
                    // Polarity and Waste for Detector B take only a boxed int, exactly as for
                    // Detector A.
                    UVD_DetB_Command_PolarityType commandData5 = new UVD_DetB_Command_PolarityType();
                    {
                        if (value is int)
                        {
                            commandData5.Polarity = (int)value;
                        }
                    }
                    result = commandData5;
                    break;
                case TPConstant.EnumUVDCommand.CellTemp:
                    UVD_DetB_Command_CellTemperature commandData6 = new UVD_DetB_Command_CellTemperature();
                    {
                        if (value is string)
                        {
                            int parsedValue = 0;

                            if (int.TryParse((string)value, out parsedValue))
                            {
                                value = parsedValue;
                            }
                        }
                        if (value is int)
                        {
                            commandData6.Temperature = (int)value;
                        }
                    }
                    result = commandData6;
                    break;
                case TPConstant.EnumUVDCommand.Waste:
                    UVD_DetB_Command_Waste commandData7 = new UVD_DetB_Command_Waste();
                    {
                        if (value is int)
                        {
                            commandData7.Waste = (int)value;
                        }
                    }
                    result = commandData7;
                    break;
                case TPConstant.EnumUVDCommand.RecorderRange:
                    // Detector B's recorder range also needs a double or a string that
                    // double.TryParse accepts under the current culture. An int is ignored.
                    UVD_DetB_Command_RecorderOutputRange commandData8 = new UVD_DetB_Command_RecorderOutputRange();
                    {
                        if (value is string)
                        {
                            double parsedValue = 0.0d;

                            if (double.TryParse((string)value, out parsedValue))
                            {
                                value = parsedValue;
                            }
                        }
                        if (value is double)
                        {
                            commandData8.RecorderRange = (double)value;
                        }
                    }
                    result = commandData8;
                    break;
                case TPConstant.EnumUVDCommand.SPD_Plot:
                    // These three value-less commands ignore value for Detector B too.
                    UVD_DetB_Command_SPD_Plot commandData9 = new UVD_DetB_Command_SPD_Plot();
                    result = commandData9;
                    break;
                case TPConstant.EnumUVDCommand.Zero:
                    UVD_DetB_Command_Zero commandData10 = new UVD_DetB_Command_Zero();
                    result = commandData10;
                    break;
                case TPConstant.EnumUVDCommand.Mark:
                    UVD_DetB_Command_Mark commandData11 = new UVD_DetB_Command_Mark();
                    result = commandData11;
                    break;
            }
            return result;
        }

        #endregion

        #region - Overrides -

        /// <summary>
        /// Detector情報を生成する。
        /// </summary>
        /// <param name="moduleType">モジュールタイプ</param>
        /// <param name="moduleText">モジュール名</param>
        /// <param name="resourceObject">プラグインの<b>Resource</b>プロパティ</param>
        /// <returns>Detector情報の参照</returns>
        protected override LCBase.TimeProgramCommandInformationBase CreateCommnadInfoarmation(CommonData.TimeProgramConstant.EnumModule moduleType, string moduleText, object resourceObject)
        {
            // The `as` cast means a null resource object, or one that does not implement
            // IUCResources, returns null instead of throwing.
            Calvetix.UniversalControl.ResourceInterfaces.IUCResources resources = resourceObject as Calvetix.UniversalControl.ResourceInterfaces.IUCResources;

            if (resources == null)
            { return null; }
            return new TimeProgramCommandInformation(moduleType, moduleText, resources);
        }

        /// <summary>
        /// モジュールタイプとモジュール名を取得する。
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <param name="port">The port.</param>
        /// <param name="moduleName">モジュール名</param>
        /// <param name="moduleType">モジュールタイプ</param>
        /// <param name="moduleText">モジュール名</param>
        protected override void GetModuleType(int moduleID, int port, string moduleName, out CommonData.TimeProgramConstant.EnumModule moduleType, out string moduleText)
        {
            // The base call fills both out values first. This override replaces them only when the
            // module ID is the detector type, so every other ID keeps the base result.
            base.GetModuleType(moduleID, port, moduleName, out moduleType, out moduleText);

            if (moduleID == MethodUIResources.MODULE_TYPE_UVD)
            {
                // Port A maps to UVD_A and port B to UVD_B. In every detector case the display
                // text is the module name unchanged.
                if (port == MethodUIResources.MODULE_PORT_A)
                {
                    moduleType = CommonData.TimeProgramConstant.EnumModule.UVD_A;
                    moduleText = moduleName;
                }
                else if (port == MethodUIResources.MODULE_PORT_B)
                {
                    moduleType = CommonData.TimeProgramConstant.EnumModule.UVD_B;
                    moduleText = moduleName;
                }
                else
                {
                    // Any port that is neither A nor B falls back to Detector A, the same module
                    // the constructor assigns.
                    moduleType = CommonData.TimeProgramConstant.EnumModule.UVD_A;
                    moduleText = moduleName;
                }
            }
        }

        /// <summary>
        /// モジュールの初期値を取得する
        /// </summary>
        /// <param name="type">Type</param> 
        /// <param name="command">コマンド</param>
        /// <returns>initialValue</returns>
        public override object GetInitialValue(TPConstant.EnumModule type, object command)
        {
            // Returns null when command is not a boxed EnumUVDCommand.
            object initialValue = null;

            if (command is TPConstant.EnumUVDCommand)
            {
                // The lookup uses only the command, not type, so Detector A and Detector B get the
                // same initial value for the same command.
                initialValue = this._timeProgramCommnadMap.GetInitialValue((TPConstant.EnumUVDCommand)command);
            }
            return initialValue;
        }

        #endregion
    }
}
