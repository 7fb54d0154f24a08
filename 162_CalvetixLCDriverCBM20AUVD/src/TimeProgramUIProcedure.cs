/*
 * Builds the UV detector's time-program command objects for the two detector positions, A and B,
 * and supplies the dialog information, module identification and initial values that the base
 * time-program UI procedure asks for. CreateTimeProgramCommand reads the module enum and hands the
 * command and value to CreateCommand_DetA or CreateCommand_DetB. Each of those switches on the UVD
 * command enum, creates the matching command object and fills in its value field when the value
 * is, or parses as, the numeric type that field needs. GetModuleType keeps the base result and
 * overrides it only for the UVD module ID, choosing a detector by port. GetInitialValue reads the
 * inherited _timeProgramCommnadMap and gives the same answer for both detectors.
 */
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// タイムプログラムモジュールに依存する処理
    /// </summary>
    internal class TimeProgramUIProcedure : LCDriver.LCBaseUI.TimeProgramUIProcedureBase
    {
        #region [Public method]

        /// <summary>
        /// Constructor.
        /// </summary>
        internal TimeProgramUIProcedure()
            : base()
        {
            // The base constructor runs first, and this assignment then sets the procedure's
            // default module to detector A; later calls can pass either detector's module
            // explicitly.
            this.Module = TimeProgramConstant.EnumModule.UVD_A;
        }

        #endregion
        #region [Overridden method]
        #region [Virtual object method]

        /// <summary>
        /// Timeprogramに入るコマンド情報を作成する
        /// </summary>
        /// <param name="module">モジュールタイプ</param>
        /// <param name="command">コマンド</param>
        /// <param name="value">コマンド値</param>
        /// <returns>Timeprogramに入るコマンド情報</returns>
        protected override TimeProgramData.CommandBase CreateTimeProgramCommand(
            object module,
            object command,
            object value)
        {
            // Stays null when the module is not UVD_A or UVD_B, so callers must handle a null
            // command.
            TimeProgramData.CommandBase ret = null;

            // モジュールタイプ取得
            TimeProgramConstant.EnumModule type = TimeProgramConstant.EnumModule.Unknown;
            // A module that is not an EnumModule leaves the type at Unknown, which matches no case
            // and yields null.
            if (module is TimeProgramConstant.EnumModule)
                type = (TimeProgramConstant.EnumModule)module;

            // There is no default case, so Unknown or any module other than the two UVD positions
            // falls through and returns null.
            switch (type)
            {
                case TimeProgramConstant.EnumModule.UVD_A:
                    // Detector A commands and detector B commands go through separate builders
                    // because each builder creates its own DetA or DetB command classes, though
                    // both apply the same value rules.
                    ret = this.CreateCommand_DetA(command, value);
                    break;

                case TimeProgramConstant.EnumModule.UVD_B:
                    ret = this.CreateCommand_DetB(command, value);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Timeprogramに入るコマンド情報を作成する(DetA)
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="value">コマンド値</param>
        /// <returns>Timeprogramに入るコマンド情報</returns>
        private TimeProgramData.CommandBase CreateCommand_DetA(object command, object value)
        {
            // Stays null when the command is not an EnumUVDCommand or is a value such as Unknown
            // that no case below handles.
            TimeProgramData.CommandBase ret = null;

            // コマンドタイプ取得
            TimeProgramConstant.EnumUVDCommand cmd = TimeProgramConstant.EnumUVDCommand.Unknown;
            // A command object of any other type leaves cmd at Unknown, which no case matches, so
            // the method returns null without reading the value.
            if (command is TimeProgramConstant.EnumUVDCommand)
                cmd = (TimeProgramConstant.EnumUVDCommand)command;

            // Every matched case returns a new command object even if the value cannot be used; a
            // bad value only leaves the command's field at whatever its constructor set.
            switch (cmd)
            {
                case TimeProgramConstant.EnumUVDCommand.Wavelength1Ch:
                    {
                        TimeProgramData.UVD_DetA_Command_Wavelength1 tmp = 
                            new TimeProgramData.UVD_DetA_Command_Wavelength1();
                        int tmpValue = 0;

                        // A string value is converted to a boxed int on success so that the int
                        // check below applies to it; for example "254" becomes 254, while "254.5"
                        // or "" fail int.TryParse and leave value as a string that the int check
                        // then skips.
                        if (value is string)
                        {
                            if (int.TryParse((string)value, out tmpValue))
                            {
                                value = tmpValue;
                            }
                        }

                        // Only a boxed int passes this check, so a boxed double such as 254.0 is
                        // ignored here just like an unparsable string.
                        if (value is int)
                        {
                            // The value is unboxed as int before it is widened to double, because
                            // unboxing a boxed int straight to double would throw; 254 is stored
                            // as 254.0.
                            tmp.Wavelength = (double)(int)value;
                        }
                        // Returned even when Wavelength was not set, so callers get a command
                        // object for any valid command type.
                        ret = tmp;
                    }
                    break;

                // Channel 2 wavelength follows exactly the same string-to-int and int-to-double
                // rules as channel 1.
                case TimeProgramConstant.EnumUVDCommand.Wavelength2Ch:
                    {
                        TimeProgramData.UVD_DetA_Command_Wavelength2 tmp =
                            new TimeProgramData.UVD_DetA_Command_Wavelength2();
                        int tmpValue = 0;

                        if (value is string)
                        {
                            if (int.TryParse((string)value, out tmpValue))
                            {
                                value = tmpValue;
                            }
                        }

                        if (value is int)
                        {
                            tmp.Wavelength = (double)(int)value;
                        }
                        ret = tmp;
                    }
                    break;

                case TimeProgramConstant.EnumUVDCommand.Lamp:
                    {
                        TimeProgramData.UVD_DetA_Command_Lamp tmp =
                            new TimeProgramData.UVD_DetA_Command_Lamp();
                        int tmpValue = 0;

                        // The lamp setting accepts whole numbers only, either as a boxed int or as
                        // an int-parsable string such as "1".
                        if (value is string)
                        {
                            if (int.TryParse((string)value, out tmpValue))
                            {
                                value = tmpValue;
                            }
                        }

                        if (value is int)
                        {
                            // Stored as an int with no range check; whatever int arrives,
                            // including negative ones, is kept.
                            tmp.Lamp = (int)value;
                        }
                        ret = tmp;
                    }
                    break;

                case TimeProgramConstant.EnumUVDCommand.Response:
                    {
                        TimeProgramData.UVD_DetA_Command_Response tmp =
                            new TimeProgramData.UVD_DetA_Command_Response();
                        int tmpValue = 0;

                        // The response setting follows the same int-only rule as the lamp: "3" or
                        // 3 sets Response to 3, and "3.5" leaves it unset.
                        if (value is string)
                        {
                            if (int.TryParse((string)value, out tmpValue))
                            {
                                value = tmpValue;
                            }
                        }

                        if (value is int)
                        {
                            tmp.Response = (int)value;
                        }
                        ret = tmp;
                    }
                    break;

                case TimeProgramConstant.EnumUVDCommand.Polarity:
                    {
                        TimeProgramData.UVD_DetA_Command_PolarityType tmp =
                            new TimeProgramData.UVD_DetA_Command_PolarityType();

                        // Polarity has no string parsing, so only a boxed int is stored; a string
                        // such as "1" leaves Polarity at its constructor value.
                        if (value is int)
                        {
                            tmp.Polarity = (int)value;
                        }
                        ret = tmp;
                    }
                    break;

                case TimeProgramConstant.EnumUVDCommand.CellTemp:
                    {
                        TimeProgramData.UVD_DetA_Command_CellTemperature tmp =
                            new TimeProgramData.UVD_DetA_Command_CellTemperature();
                        int tmpValue = 0;

                        // The cell temperature is parsed as an int even though the field is a
                        // double, so "40" sets 40.0 but "40.5" is rejected.
                        if (value is string)
                        {
                            if (int.TryParse((string)value, out tmpValue))
                            {
                                value = tmpValue;
                            }
                        }

                        if (value is int)
                        {
                            tmp.Temperature = (double)(int)value;
                        }
                        ret = tmp;
                    }
                    break;

                case TimeProgramConstant.EnumUVDCommand.Waste:
                    {
                        TimeProgramData.UVD_DetA_Command_Waste tmp =
                            new TimeProgramData.UVD_DetA_Command_Waste();

                        // Waste, like Polarity, takes only a boxed int and ignores strings.
                        if (value is int)
                        {
                            tmp.Waste = (int)value;
                        }
                        ret = tmp;
                    }
                    break;

                case TimeProgramConstant.EnumUVDCommand.RecorderRange:
                    {
                        TimeProgramData.UVD_DetA_Command_RecorderOutputRange tmp =
                            new TimeProgramData.UVD_DetA_Command_RecorderOutputRange();
                        // The recorder range is the only value read as a double, so fractional
                        // input such as "0.5" is accepted.
                        double tmpValue = 0;

                        if (value is string)
                        {
                            // double.TryParse with no format provider uses the current culture, so
                            // whether "0.5" or "0,5" parses depends on the machine's settings.
                            if (double.TryParse((string)value, out tmpValue))
                            {
                                value = tmpValue;
                            }
                        }

                        // Only a boxed double is accepted here, so a boxed int such as 2 leaves
                        // RecorderRange unset, while the string "2" parses to 2.0 and is stored.
                        if (value is double)
                        {
                            tmp.RecorderRange = (double)value;
                        }
                        ret = tmp;
                    }
                    break;

                // SPD_Plot, Zero and Mark carry no value; the value argument is ignored for them.
                case TimeProgramConstant.EnumUVDCommand.SPD_Plot:
                    ret = new TimeProgramData.UVD_DetA_Command_SPD_Plot();
                    break;

                case TimeProgramConstant.EnumUVDCommand.Zero:
                    ret = new TimeProgramData.UVD_DetA_Command_Zero();
                    break;

                case TimeProgramConstant.EnumUVDCommand.Mark:
                    ret = new TimeProgramData.UVD_DetA_Command_Mark();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Timeprogramに入るコマンド情報を作成する(DetB)
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="value">コマンド値</param>
        /// <returns>Timeprogramに入るコマンド情報</returns>
        private TimeProgramData.CommandBase CreateCommand_DetB(object command, object value)
        {
            // Mirrors the DetA builder case for case, with the same parsing and type checks, but
            // creates the DetB command classes.
            TimeProgramData.CommandBase ret = null;

            // コマンドタイプ取得
            TimeProgramConstant.EnumUVDCommand cmd = TimeProgramConstant.EnumUVDCommand.Unknown;
            if (command is TimeProgramConstant.EnumUVDCommand)
                cmd = (TimeProgramConstant.EnumUVDCommand)command;

            switch (cmd)
            {
                case TimeProgramConstant.EnumUVDCommand.Wavelength1Ch:
                    {
                        TimeProgramData.UVD_DetB_Command_Wavelength1 tmp =
                            new TimeProgramData.UVD_DetB_Command_Wavelength1();
                        int tmpValue = 0;

                        if (value is string)
                        {
                            if (int.TryParse((string)value, out tmpValue))
                            {
                                value = tmpValue;
                            }
                        }

                        if (value is int)
                        {
                            // As for detector A, "254" becomes 254.0 and a non-integer string
                            // leaves Wavelength unset.
                            tmp.Wavelength = (double)(int)value;
                        }
                        ret = tmp;
                    }
                    break;

                case TimeProgramConstant.EnumUVDCommand.Wavelength2Ch:
                    {
                        TimeProgramData.UVD_DetB_Command_Wavelength2 tmp =
                            new TimeProgramData.UVD_DetB_Command_Wavelength2();
                        int tmpValue = 0;

                        if (value is string)
                        {
                            if (int.TryParse((string)value, out tmpValue))
                            {
                                value = tmpValue;
                            }
                        }

                        if (value is int)
                        {
                            tmp.Wavelength = (double)(int)value;
                        }
                        ret = tmp;
                    }
                    break;

                case TimeProgramConstant.EnumUVDCommand.Lamp:
                    {
                        TimeProgramData.UVD_DetB_Command_Lamp tmp =
                            new TimeProgramData.UVD_DetB_Command_Lamp();
                        int tmpValue = 0;

                        if (value is string)
                        {
                            if (int.TryParse((string)value, out tmpValue))
                            {
                                value = tmpValue;
                            }
                        }

                        if (value is int)
                        {
                            tmp.Lamp = (int)value;
                        }
                        ret = tmp;
                    }
                    break;

                case TimeProgramConstant.EnumUVDCommand.Response:
                    {
                        TimeProgramData.UVD_DetB_Command_Response tmp =
                            new TimeProgramData.UVD_DetB_Command_Response();
                        int tmpValue = 0;

                        if (value is string)
                        {
                            if (int.TryParse((string)value, out tmpValue))
                            {
                                value = tmpValue;
                            }
                        }

                        if (value is int)
                        {
                            tmp.Response = (int)value;
                        }
                        ret = tmp;
                    }
                    break;

                case TimeProgramConstant.EnumUVDCommand.Polarity:
                    {
                        TimeProgramData.UVD_DetB_Command_PolarityType tmp =
                            new TimeProgramData.UVD_DetB_Command_PolarityType();

                        // Polarity for detector B also accepts only a boxed int, never a string.
                        if (value is int)
                        {
                            tmp.Polarity = (int)value;
                        }
                        ret = tmp;
                    }
                    break;

                case TimeProgramConstant.EnumUVDCommand.CellTemp:
                    {
                        TimeProgramData.UVD_DetB_Command_CellTemperature tmp =
                            new TimeProgramData.UVD_DetB_Command_CellTemperature();
                        int tmpValue = 0;

                        if (value is string)
                        {
                            if (int.TryParse((string)value, out tmpValue))
                            {
                                value = tmpValue;
                            }
                        }

                        if (value is int)
                        {
                            // Cell temperature for detector B is likewise parsed as an int, then
                            // stored as a double.
                            tmp.Temperature = (double)(int)value;
                        }
                        ret = tmp;
                    }
                    break;

                case TimeProgramConstant.EnumUVDCommand.Waste:
                    {
                        TimeProgramData.UVD_DetB_Command_Waste tmp =
                            new TimeProgramData.UVD_DetB_Command_Waste();

                        if (value is int)
                        {
                            tmp.Waste = (int)value;
                        }
                        ret = tmp;
                    }
                    break;

                case TimeProgramConstant.EnumUVDCommand.RecorderRange:
                    {
                        TimeProgramData.UVD_DetB_Command_RecorderOutputRange tmp =
                            new TimeProgramData.UVD_DetB_Command_RecorderOutputRange();
                        double tmpValue = 0;

                        if (value is string)
                        {
                            // Parsed as a double in the current culture, as for detector A.
                            if (double.TryParse((string)value, out tmpValue))
                            {
                                value = tmpValue;
                            }
                        }

                        // A boxed int fails this check just as it does for detector A.
                        if (value is double)
                        {
                            tmp.RecorderRange = (double)value;
                        }
                        ret = tmp;
                    }
                    break;

                case TimeProgramConstant.EnumUVDCommand.SPD_Plot:
                    ret = new TimeProgramData.UVD_DetB_Command_SPD_Plot();
                    break;

                case TimeProgramConstant.EnumUVDCommand.Zero:
                    ret = new TimeProgramData.UVD_DetB_Command_Zero();
                    break;

                case TimeProgramConstant.EnumUVDCommand.Mark:
                    ret = new TimeProgramData.UVD_DetB_Command_Mark();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// タイムプログラム追加ダイアログに表示する情報を作成する
        /// </summary>
        /// <param name="moduleType">モジュールタイプ</param>
        /// <param name="moduleText">モジュールテキスト</param>
        /// <param name="resourceObject">リソース</param>
        /// <returns>情報</returns>
        protected override LCDriver.LCBase.TimeProgramCommandInformationBase CreateCommnadInfoarmation(
            TimeProgramConstant.EnumModule moduleType,
            string moduleText,
            object resourceObject)
        {
            // The resource object must implement IUCResources; if it does not, no information
            // object is built and the caller receives null.
            IUCResources res = resourceObject as IUCResources;
            if (res == null)
                return null;

            // The module type and text are passed through unchanged, so the information shown
            // depends on the GetModuleType result.
            return new TimeProgramCommandInformation(moduleType, moduleText, res);
        }

        /// <summary>
        /// モジュールタイプとモジュールテキストを取得する
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <param name="port">ポートNo.</param>
        /// <param name="moduleName">モジュール名</param>
        /// <param name="moduleType">モジュールタイプ</param>
        /// <param name="moduleText">モジュールテキスト</param>
        protected override void GetModuleType(
            int moduleID,
            int port,
            string moduleName,
            out TimeProgramConstant.EnumModule moduleType,
            out string moduleText)
        {
            // The base result is kept for every module other than the UVD ID; only the UVD branch
            // below replaces it.
            base.GetModuleType(moduleID, port, moduleName, out moduleType, out moduleText);
            if (moduleID == ResourcePropertyConst.MODULE_TYPE_UVD)
            {
                // Port A maps to UVD_A and port B to UVD_B, and in both cases the module text
                // becomes the supplied module name.
                if (port == ResourcePropertyConst.MODULE_PORT_A)
                {
                    moduleType = TimeProgramConstant.EnumModule.UVD_A;
                    moduleText = moduleName;
                }
                else if (port == ResourcePropertyConst.MODULE_PORT_B)
                {
                    moduleType = TimeProgramConstant.EnumModule.UVD_B;
                    moduleText = moduleName;
                }
                else
                {
                    // Don't come.
                    moduleType = TimeProgramConstant.EnumModule.UVD_A;
                    // Any other port is treated as detector A, so a UVD module always gets a UVD
                    // type here.
                    moduleText = moduleName;
                }
            }
        }

        /// <summary>
        /// 指定したタイムプログラムコマンドの初期値を取得する
        /// </summary>
        /// <param name="type">モジュールタイプ</param>
        /// <param name="command">コマンド</param>
        /// <returns>初期値</returns>
        public override object GetInitialValue(
            TimeProgramConstant.EnumModule type,
            object command)
        {
            object ret = null;
            // The module type argument is not used, so detectors A and B get the same initial
            // value for a command; a command that is not an EnumUVDCommand returns null.
            if (command is TimeProgramConstant.EnumUVDCommand)
            {
                ret = this._timeProgramCommnadMap.GetInitialValue((TimeProgramConstant.EnumUVDCommand)command);
            }
            return ret;
        }

        #endregion
        #endregion
    }
}
