/*
 * Builds the controller module's time-program commands and the lookups the shared time-program UI
 * base relies on. A command request first passes through CreateTimeProgramCommand, which accepts
 * only the Controller module, and then through CreateCommand, which turns a loosely typed command
 * and value into a concrete command object. The other overrides map a module ID to a module type
 * and tab text, wrap resources in command information, and read initial values from the inherited
 * command map. Every unmatched case yields null or Unknown rather than throwing.
 */
using static Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// TimeProgram UI処理
    /// </summary>
    public class TimeProgramUIProcedure : Calvetix.BELRARO.CBM20A.CommonUI.TimeProgramUIProcedureBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal TimeProgramUIProcedure()
            : base(TimeProgramConstant.EnumModule.Controller)
        {
        }

        /// <summary>
        /// TimeProgram時間コマンド生成
        /// </summary>
        /// <param name="module">モジュール(列挙型)</param>
        /// <param name="command">コマンド(列挙型)</param>
        /// <param name="value">値</param>
        /// <returns>TimeProgram時間コマンド</returns>
        protected override Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase CreateTimeProgramCommand(
          object module,
          object command,
          object value)
        {
            CommandBase timeProgramCommand = null;

            // A null module or one of any other type stays Unknown, so no case matches and null is
            // returned.
            TimeProgramConstant.EnumModule enumModule = TimeProgramConstant.EnumModule.Unknown;
            if ((module is TimeProgramConstant.EnumModule) == true)
            {
                enumModule = (TimeProgramConstant.EnumModule)module;
            }

            switch (enumModule)
            {
                case TimeProgramConstant.EnumModule.Controller:
                    // The value is passed on as given, so conversion and validation happen per
                    // command in CreateCommand.
                    timeProgramCommand = this.CreateCommand(command, value);
                    break;
            }

            return timeProgramCommand;
        }

        /// <summary>
        /// TimeProgram時間コマンド生成
        /// </summary>
        /// <param name="command">コマンド(列挙型)</param>
        /// <param name="value">値</param>
        /// <returns>TimeProgram時間コマンド</returns>
        private CommandBase CreateCommand(object command, object value)
        {
            // Stays null when the command is not an EnumControllerCommand or matches no case
            // below, and the caller receives that null.
            CommandBase timeProgramCommand = null;

            // コマンドデータ
            TimeProgramConstant.EnumControllerCommand enumCommand = TimeProgramConstant.EnumControllerCommand.Unknown;
            // コマンドが異なる場合
            if ((command is TimeProgramConstant.EnumControllerCommand) == true)
            {
                enumCommand = (TimeProgramConstant.EnumControllerCommand)command;
            }

            switch (enumCommand)
            {
                // イベント
                case TimeProgramConstant.EnumControllerCommand.Event:
                    // The event number is set only when value is a boxed int; any other value
                    // leaves Event unassigned on the new command.
                    Syscon_Command_Event eventCmd = new Syscon_Command_Event();

                    if ((value is int) == true)
                    {
                        eventCmd.Event = (int)value;
                    }

                    timeProgramCommand = eventCmd;
                    break;

                // リレースタート
                case TimeProgramConstant.EnumControllerCommand.Start:
                    // Start and Stop take no value, so the value argument is ignored for them.
                    timeProgramCommand = new Syscon_Command_Start();
                    break;

                // リレーストップ
                case TimeProgramConstant.EnumControllerCommand.Stop:
                    timeProgramCommand = new Syscon_Command_Stop();
                    break;

                // 電源の統合
                case TimeProgramConstant.EnumControllerCommand.Power:
                    Syscon_Command_Power cmdPower = new Syscon_Command_Power();

                    // A value may arrive as text, so a parsable string is first replaced by its
                    // int, letting the int check below handle both forms.
                    if ((value is string) == true)
                    {
                        int parseValue = 0;

                        // For example, "3" parses to 3 and Power becomes 3, while "abc" fails to
                        // parse, value stays a string, and Power is left unassigned.
                        if (int.TryParse((string)value, out parseValue) == true)
                        {
                            value = parseValue;
                        }
                    }

                    if ((value is int) == true)
                    {
                        cmdPower.Power = (int)value;
                    }

                    timeProgramCommand = cmdPower;
                    break;

                // パージ
                case TimeProgramConstant.EnumControllerCommand.PumpPurge:
                    // パージの場合は0:Off 1:On
                    Syscon_Command_Purge cmdPurge = new Syscon_Command_Purge();
                    // Only a boxed int is copied; a string such as "1" is not parsed here, unlike
                    // the Power case.
                    if ((value is int) == true)
                    {
                        cmdPurge.Purge = (int)value;
                    }

                    timeProgramCommand = cmdPurge;
                    break;
            }

            return timeProgramCommand;
        }

        /// <summary>
        /// コマンド情報生成
        /// </summary>
        /// <param name="moduleType">モジュールタイプ</param>
        /// <param name="moduleText">モジュールテキスト</param>
        /// <param name="resourceObject">リソース</param>
        /// <returns>コマンド情報</returns>
        protected override Calvetix.BELRARO.CBM20A.LCBase.TimeProgramCommandInformationBase CreateCommnadInfoarmation(
            TimeProgramConstant.EnumModule moduleType, string moduleText, object resourceObject)
        {
            IUCResources resource = resourceObject as IUCResources;
            // The as cast gives null for both a null argument and an object that is not
            // IUCResources, so either case returns null instead of throwing.
            if (resource == null)
            {
                return null;
            }

            return new TimeProgramCommandInformation(moduleType, moduleText, resource);
        }

        /// <summary>
        /// モジュールタイプの取得
        /// </summary>
        /// <param name="moduleID">EnumModuleIDにキャストする前のモジュールID</param>
        /// <param name="port">ポート</param>
        /// <param name="moduleName">モジュール名</param>
        /// <param name="moduleType">EnumModuleにキャストしたモジュールタイプ</param>
        /// <param name="moduleText">ModuleTabのテキスト(コンボボックスでの表示文字列ではない)</param>
        protected override void GetModuleType(int moduleID, int port, string moduleName, out TimeProgramConstant.EnumModule moduleType,
            out string moduleText)
        {
            // タイプ、テキストの初期化
            moduleType = TimeProgramConstant.EnumModule.Unknown;
            moduleText = string.Empty;

            // Only the system controller ID is recognised; port and moduleName do not affect the
            // result, and any other ID keeps Unknown with empty text.
            if (moduleID == MethodUIResources.MODULE_TYPE_SYSTEM_CONTROLLER)
            {
                moduleType = TimeProgramConstant.EnumModule.Controller;
                moduleText = Properties.Resources.TimeProgram_Module_Controller;
            }
        }

        /// <summary>
        /// 初期値取得処理
        /// </summary>
        /// <param name="type">モジュールタイプ</param>
        /// <param name="command">コマンド</param>
        /// <returns>初期値</returns>
        public override object GetInitialValue(TimeProgramConstant.EnumModule type, object command)
        {
            object initialValue = null;
            // SystemControllerの場合
            if ((command is TimeProgramConstant.EnumControllerCommand) == true)
            {   // TimePortgramCommandMapから初期値を取得する
                // The type check above ensures this cast cannot fail, and the result depends only
                // on command, so a non-controller command returns null.
                initialValue =
                    this._timeProgramCommnadMap.GetInitialValue((object)(TimeProgramConstant.EnumControllerCommand)command);
            }
            return initialValue;
        }
    }
}
