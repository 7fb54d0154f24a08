/*
 * Turns the system controller's time-program selections into command objects and supplies its
 * command information. CreateTimeProgramCommand accepts only the Controller module and passes on
 * to CreateCommand. CreateCommand builds Event, Start, Stop or PumpPurge commands and copies in an
 * integer value for the commands that take one. GetModuleType recognizes the module by its ID
 * alone, and CreateCommnadInfoarmation wraps the resource object in a
 * TimeProgramCommandInformation. Initial values are delegated to the inherited
 * _timeProgramCommnadMap once it exists.
 */
using System;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.LCBaseUI;
using static Calvetix.LCDriver.CommonData.TimeProgramData;


namespace Calvetix.LCDriver.LC2030.SystemController
{
    /// <summary>
    /// タイムプログラムUI処理クラス
    /// </summary>
    public class TimeProgramUIProcedure : TimeProgramUIProcedureBase
    {
        #region 初期化
        /// <summary>
        /// タイムプログラムUI処理を初期化します。
        /// </summary>
        internal TimeProgramUIProcedure()
            : base(TimeProgramConstant.EnumModule.Controller)
        {
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// Createcommand
        /// </summary>
        /// <param name="module"></param>
        /// <param name="command"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        protected override CommandBase CreateTimeProgramCommand(object module, object command, object value)
        {
            // A null result means no command was built. That happens for an argument that is not a
            // module enum, for any module other than Controller, and for commands without a case
            // below.
            CommandBase retCmd = null;

            TimeProgramConstant.EnumModule controller = TimeProgramConstant.EnumModule.Unknown;
            // The module arrives as an object, so a type test guards the cast. For example,
            // passing a string returns null at once.
            if (module is TimeProgramConstant.EnumModule)
            {
                controller = (TimeProgramConstant.EnumModule)module;
            }
            else
            {
                return retCmd;
            }

            switch (controller)
            {
                case TimeProgramConstant.EnumModule.Controller:
                    retCmd = CreateCommand(command, value);
                    break;
                case TimeProgramConstant.EnumModule.Unknown:
                default:
                    break;
            }

            return retCmd;
        }

        /// <summary>
        /// コマンド生成
        /// </summary>
        /// <param name="command"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private CommandBase CreateCommand(object command, object value)
        {
            CommandBase retCmd = null;
            // A command argument that is not a controller enum stays Unknown, falls through to the
            // default case, and returns null.
            TimeProgramConstant.EnumControllerCommand commandType = TimeProgramConstant.EnumControllerCommand.Unknown;
            if (command is TimeProgramConstant.EnumControllerCommand)
            {
                commandType = (TimeProgramConstant.EnumControllerCommand)command;
            }

            switch (commandType)
            {
                case TimeProgramConstant.EnumControllerCommand.Event: // Event
                    Integrated_Syscon_Command_Event evCmd = new Integrated_Syscon_Command_Event();
                    // The value is applied only when it is a boxed Int32. Any other type, such as
                    // a long or a double, leaves the event field at its default, and the command
                    // is still returned.
                    if (value is Int32) evCmd.Event = (Int32)value;
                    retCmd = evCmd;
                    break;
                case TimeProgramConstant.EnumControllerCommand.Start: // Start
                    retCmd = new Integrated_Syscon_Command_Start();
                    break;
                case TimeProgramConstant.EnumControllerCommand.Stop: // Stop
                    retCmd = new Integrated_Syscon_Command_Stop();
                    break;
                // No command object is created for Power, so the result for it is null.
                case TimeProgramConstant.EnumControllerCommand.Power: // PowerLamp
                    break;
                case TimeProgramConstant.EnumControllerCommand.PumpPurge: // Purge
                    Integrated_Syscon_Command_Purge prgCmd = new Integrated_Syscon_Command_Purge();
                    // Follows the same Int32-only rule as Event.
                    if (value is Int32) prgCmd.Purge = (Int32)value;
                    retCmd = prgCmd;
                    break;
                default:
                    break;
            }
            return retCmd;
        }


        /// <summary>
        /// タイムプログラムコマンド情報クラス生成
        /// </summary>
        /// <param name="moduleType">モジュール種類</param>
        /// <param name="moduleText">モジュール表示テキスト</param>
        /// <param name="resourceObject">リソースオブジェクト</param>
        /// <returns></returns>
        protected override TimeProgramCommandInformationBase CreateCommnadInfoarmation(
            Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumModule moduleType
            , string moduleText, object resourceObject)
        {
            // The resource must implement IUCResources. Otherwise no information object is created
            // and null is returned.
            IUCResources iresource = resourceObject as IUCResources;
            if (iresource == null)
            {
                return null;
            }
            return new TimeProgramCommandInformation(moduleType, moduleText, iresource);
        }

        /// <summary>
        /// モジュールID・ポートからモジュールタイプを取得
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <param name="port">モジュールポート</param>
        /// <param name="moduleName">モジュール名</param>
        /// <param name="moduleType">モジュールタイプ</param>
        /// <param name="moduleText">モジュール表示テキスト</param>
        protected override void GetModuleType(int moduleID, int port, string moduleName, out Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumModule moduleType, out string moduleText)
        {
            // These defaults hold for every unrecognized ID: Unknown type and empty text.
            moduleType = TimeProgramConstant.EnumModule.Unknown;
            moduleText = string.Empty;
            // Only moduleID decides the type. Port and moduleName are not consulted, so every port
            // of a system controller maps to Controller.
            if (moduleID == ResourcePropertyConst.MODULE_TYPE_SYSTEM_CONTROLLER)
            {
                moduleType = TimeProgramConstant.EnumModule.Controller;
                moduleText = Properties.Resources.TimeProgram_Module_Controller;
            }
        }


        /// <summary>
        /// タイムプログラムの初期値を取得
        /// </summary>
        /// <param name="type">タイプ</param>
        /// <param name="command">コマンド</param>
        /// <returns>初期値（null：取得不可）</returns>
        public override object GetInitialValue(Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumModule type, object command)
        {
            object value = null;

            // Before the command map exists there is nothing to ask, so null is returned.
            if (_timeProgramCommnadMap == null)
            {
                return null;
            }
            // The type argument is never checked. Only controller commands are looked up; any
            // other command object returns null.
            if (command is TimeProgramConstant.EnumControllerCommand)
            {
                value = _timeProgramCommnadMap.GetInitialValue((TimeProgramConstant.EnumControllerCommand)command);
            }

            return value;
        }

        #endregion

    }
}
