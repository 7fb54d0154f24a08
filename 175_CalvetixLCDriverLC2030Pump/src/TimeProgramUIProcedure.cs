/*
 * Adapts the shared time-program UI procedure to the integrated pump. It marks itself as the
 * Integrated_Pump module and maps the pump module ID when module types are resolved. It builds the
 * pump's TimeProgramCommandInformation from an IUCResources object. It also turns a chosen
 * EnumPumpCommand and value into the matching pump command object. Initial values come from the
 * _timeProgramCommnadMap field.
 */
using Infragistics.Win;
using Calvetix.LCDriver.CommonData;
using static Calvetix.LCDriver.CommonData.TimeProgramConstant;
using static Calvetix.LCDriver.CommonData.TimeProgramData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// ポンプのタイムプログラム処理を行うクラスです。
    /// </summary>
    internal class TimeProgramUIProcedure : TimeProgramUIProcedureBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal TimeProgramUIProcedure()
        {
            this.Module = EnumModule.Integrated_Pump;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// タイムプログラムコマンドを作成する。
        /// </summary>
        /// <param name="module">モジュール</param>
        /// <param name="command">コマンド</param>
        /// <param name="value">登録対象のコマンド設定値のオブジェクト</param>
        /// <returns>作成したタイムプログラムコマンド</returns>
        protected override TimeProgramData.CommandBase CreateTimeProgramCommand(object module, object command, object value)
        {
            TimeProgramData.CommandBase result = null;

            EnumPumpCommand cmd = EnumPumpCommand.Unknown;

            // A null or non-pump command becomes Unknown, which skips the switch and returns null.
            cmd = command as EnumPumpCommand? ?? EnumPumpCommand.Unknown;

            if (cmd != EnumPumpCommand.Unknown)
            {
                switch (cmd)
                {
                    case EnumPumpCommand.SV_PumpA:    
                        Integrated_Pump_Command_SolenoidValve cmdSV= new Integrated_Pump_Command_SolenoidValve();

                        // A value of the wrong type is ignored, leaving the property at its
                        // default instead of failing; Port is handled the same way.
                        if (value is string)
                        {
                            cmdSV.SolenoidValve = (string)value;
                        }

                        result = cmdSV;
                        break;

                    case EnumPumpCommand.Port:
                        Integrated_Pump_Command_Port cmdPort = new Integrated_Pump_Command_Port();

                        if (value is string)
                        {
                            cmdPort.Port = (string)value;
                        }

                        result = cmdPort;
                        break;

                    case EnumPumpCommand.DegassingUnit:
                        Integrated_Pump_Command_DegassingUnit cmdDegassingUnit= new Integrated_Pump_Command_DegassingUnit();

                        // DegassingUnit expects an int, matching the integer value list built for
                        // that command.
                        if (value is int)
                        {
                            cmdDegassingUnit.DegassingUnit = (int)value;
                        }

                        result = cmdDegassingUnit;
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// モジュールのバリューリストを作成します。
        /// </summary>
        /// <returns>バリューリスト</returns>
        public override ValueList CreateModuleValueList()
        {
            return base.CreateModuleValueList();
        }

        protected override void GetModuleType(int moduleID, int port, string moduleName, out EnumModule moduleType, out string moduleText)
        {
            // The base resolves first; only the pump ID overrides its result, while other IDs keep
            // the base values.
            base.GetModuleType(moduleID, port, moduleName, out moduleType, out moduleText);

            // ポンプ
            if (moduleID == ResourcePropertyConst.MODULE_TYPE_PUMP)
            {
                moduleType = EnumModule.Integrated_Pump;
                moduleText = Properties.Resources.TimeProgram_Module_Pump;
            }
        }

        protected override TimeProgramCommandInformationBase CreateCommnadInfoarmation(EnumModule moduleType, string moduleText, object resourceObject)
        {
            IUCResources resources = resourceObject as IUCResources;

            // Without an IUCResources object no command information can be built, so null is
            // returned.
            if (resources == null)
            {
                return null;
            }

            // コマンド情報生成
            TimeProgramCommandInformationBase result = new TimeProgramCommandInformation(moduleType, moduleText, resources);

            return result;
        }

        public override object GetInitialValue(EnumModule module, object command)
        {
            object result = null;

            // Returns null while the map is unset or for non-pump commands; the module argument
            // plays no part in the lookup.
            if ((this._timeProgramCommnadMap != null) && (command is EnumPumpCommand))
            {
                result = this._timeProgramCommnadMap.GetInitialValue((EnumPumpCommand)command);
            }

            return result;
        }

        #endregion
    }
}
