/*
 * Builds the system controller's catalog of time-program commands for a value-list UI and answers
 * lookups for single commands. It maps each entry of the inherited command collection to a
 * controller command by comparing the entry's ID with fixed resource IDs. Entries that map to
 * Unknown are left out. CreateCommandValueListItem refreshes the collection first and then builds
 * nested lists: one module item whose Tag is the command list, where each command item's Tag is
 * its list of allowed values or null. GetCommandKeyValue and GetInitialValue use the same
 * ID-to-command mapping to find an entry again.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using System.Linq;
using Infragistics.Win;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    /// <summary>
    /// SystemControllerのLC2030タイムプログラムコマンド情報を取得するためのユーティリティクラス
    /// </summary>
    internal class TimeProgramCommandInformation : TimeProgramCommandInformationBase
    {
        #region コンストラクタ
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="moduleType">モジュールの種類</param>
        /// <param name="moduleName">モジュール名</param>
        /// <param name="resource">リソースオブジェクト</param>
        internal TimeProgramCommandInformation(
            TimeProgramConstant.EnumModule moduleType,
            string moduleName,
            object resource) : base(moduleType, moduleName, resource)
        {
            // Replaces the moduleName argument with this assembly's resource string. The
            // assignment runs after the base constructor, so the resource text is what ModuleName
            // holds afterwards.
            ModuleName = Properties.Resources.TimeProgram_Module_Controller;
        }
        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// コマンドに対応するコマンドエントリ情報を取得する
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <returns>コマンドエントリ情報</returns>
        protected override IUCKeyValue GetCommandKeyValue(object command)
        {
            // Stays null when the argument is not a controller command or when no entry maps to
            // it. For example, passing a module enum value returns null.
            IUCKeyValue entry = null;
            if (command is TimeProgramConstant.EnumControllerCommand)
            {
                TimeProgramConstant.EnumControllerCommand targetCommandType = (TimeProgramConstant.EnumControllerCommand)command;
                // Scans the entries in order and returns the first one whose ID maps to the
                // requested command. If two entries shared an ID, only the first would ever be
                // found.
                entry = CommandCollection.Entries.FirstOrDefault(x => GetCommand(x) == targetCommandType);
            }
            return entry;
        }

        /// <summary>
        /// エントリに対応するコマンド種類を文字列から取得
        /// </summary>
        /// <param name="entry">コマンドエントリ情報</param>
        /// <returns>コマンド種類</returns>
        private TimeProgramConstant.EnumControllerCommand GetCommand(IUCKeyValue entry)
        {
            // Unknown is the result for a null entry, for any module type other than Controller,
            // and for any ID outside the five compared below.
            TimeProgramConstant.EnumControllerCommand command = TimeProgramConstant.EnumControllerCommand.Unknown;
            // Because of the module check, an instance built for another module type classifies
            // every entry as Unknown. CreateCommandList then adds no items and returns null.
            if (entry != null && ModuleType == TimeProgramConstant.EnumModule.Controller)
            {
                if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_CONTROLLER_EVENT)
                {
                    command = TimeProgramConstant.EnumControllerCommand.Event;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_CONTROLLER_START)
                {
                    command = TimeProgramConstant.EnumControllerCommand.Start;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_CONTROLLER_STOP)
                {
                    command = TimeProgramConstant.EnumControllerCommand.Stop;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_CONTROLLER_POWER)
                {
                    command = TimeProgramConstant.EnumControllerCommand.Power;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_PUMP_PURGE)
                {
                    // Pump purge is matched by a pump resource ID but is still classed as a
                    // controller command.
                    command = TimeProgramConstant.EnumControllerCommand.PumpPurge;
                }
            }
            return command;
        }

        /// <summary>
        /// Valuelist用マップ情報の作成
        /// </summary>
        /// <returns>Valuelist用リストアイテム</returns>
        public override object CreateCommandValueListItem()
        {
            // Returns a module-level item whose Tag holds the command list, or null when no entry
            // in the collection maps to a known command.
            ValueListItem item = null;
            ValueList commandList = null;

            //データ読み込み
            UpdateCommandCollection();

            //モジュール情報の作成
            item = new ValueListItem(ModuleType, ModuleName);
            if (item != null)
            {
                // コマンドリスト情報作成
                commandList = CreateCommandList();
                // An empty or unmapped collection yields a null command list. The whole module
                // item is then dropped by returning null, rather than returning an item that has
                // no commands.
                if (commandList != null)
                {
                    // ValuelistにValueList（コマンドリスト）を追加
                    item.Tag = commandList;
                }
                else
                {
                    item = null;
                }
            }
            return item;
        }

        /// <summary>
        /// コマンド一覧を格納したValueListを作成する
        /// </summary>
        /// <returns></returns>
        private ValueList CreateCommandList()
        {
            // The list is created only when the first recognized command appears, so the result is
            // null rather than an empty ValueList when nothing maps.
            ValueList result = null;

            // A null collection also leads to a null result.
            if (CommandCollection != null)
            {
                foreach (IUCKeyValue entry in CommandCollection.Entries)
                {
                    TimeProgramConstant.EnumControllerCommand command = TimeProgramConstant.EnumControllerCommand.Unknown;
                    string commandname = string.Empty;

                    command = GetCommand(entry);
                    // Display text comes from the entry. When it is empty the enum name is used
                    // instead; for example, a Start entry without text is shown as "Start".
                    commandname = GetCommandText(entry);
                    if (commandname == string.Empty)
                    {
                        commandname = command.ToString();
                    }

                    // Entries with an unrecognized ID are skipped without any notice.
                    if (command != TimeProgramConstant.EnumControllerCommand.Unknown)
                    {
                        if (result == null)
                        {
                            result = new ValueList();
                        }
                        // ValueListにValueListItem(コマンド一覧)を追加し、Tagプロパティにコマンドに対応した設定可能値一覧を設定
                        ValueListItem valueListItem = result.ValueListItems.Add(command, commandname);
                        // The command enum is the item's data value, and the list of allowed
                        // values, which may be null, is carried in Tag for the editor to read.
                        valueListItem.Tag = CreatePossibleValues(command, entry);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 指定コマンドに対応した設定値一覧を作成する
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="entry">コマンドエントリ情報</param>
        /// <returns>設定値Valuelist</returns>
        private ValueList CreatePossibleValues(TimeProgramConstant.EnumControllerCommand command, IUCKeyValue entry)
        {
            ValueList valueList = null;
            // Start and Stop take no parameter, so their Tag stays null. Event and PumpPurge list
            // plain integers, and Power pairs its integers with labels from POWER_ON_OFF.
            switch (command)
            {
                case TimeProgramConstant.EnumControllerCommand.Event: //Event
                    CreatePossibleValueList_Int(entry, out valueList);
                    break;
                case TimeProgramConstant.EnumControllerCommand.Start: //Start
                    break;
                case TimeProgramConstant.EnumControllerCommand.Stop: //Stop
                    break;
                case TimeProgramConstant.EnumControllerCommand.Power: //PowerLamp
                    CreatePossibleValueList_Int(entry, out valueList, TimeProgramConstant.POWER_ON_OFF);
                    break;
                case TimeProgramConstant.EnumControllerCommand.PumpPurge: //Purge
                    CreatePossibleValueList_Int(entry, out valueList);
                    break;
                default:
                    break;
            }
            return valueList;
        }

        /// <summary>
        /// 整数型の入力パターン
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="valueList"></param>
        private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList)
        {
            valueList = null;
            // A null array from the entry yields a null list, not an empty one.
            int[] values = GetPossiblesValueInt(entry);
            if (values != null)
            {
                valueList = new ValueList();
                foreach (int value in values)
                {
                    // With no labels given, each integer serves as both the data value and the
                    // displayed value.
                    valueList.ValueListItems.Add(value);
                }
            }
        }

        /// <summary>
        /// 整数型の入力パターン
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="valueList"></param>
        /// <param name="displayValue"></param>
        private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList, string[] displayValue)
        {
            valueList = null;
            ValueListItem valueListItem = null;
            int[] values = GetPossiblesValueInt(entry);
            if (values != null)
            {
                valueList = new ValueList();
                // Labels are paired with values by position. Values past the end of the label
                // array keep their default display text; for example, three values with two labels
                // leave the third one unlabeled.
                for (int i = 0; i < values.Length; i++)
                {
                    valueListItem = valueList.ValueListItems.Add(values[i]);
                    if (i < displayValue.Length)
                    {
                        valueListItem.DisplayText = displayValue[i];
                    }
                }
            }
        }

        /// <summary>
        /// タイムプログラムコマンドの初期値を取得
        /// </summary>
        /// <param name="commandObject"></param>
        /// <returns></returns>
        public override object GetInitialValue(object commandObject)
        {
            // Anything that is not a controller command, including null, returns null.
            if (!(commandObject is TimeProgramConstant.EnumControllerCommand))
            {
                return null;
            }

            TimeProgramConstant.EnumControllerCommand command = (TimeProgramConstant.EnumControllerCommand)commandObject;

            IUCKeyValue key = null;
            object value = null;
            // Uses the same ID mapping as GetCommandKeyValue. If no entry matches, key is null,
            // none of the type tests below succeed, and the result is null.
            key = CommandCollection.Entries.FirstOrDefault(target => GetCommand(target) == command);

            // The default is read according to the entry's key-value interface, tested in the
            // order int, double, string. An entry that implements none of these yields null.
            if (key is IUCKeyValueInt)
            {
                value = GetDefaultValueInt(key);
            }
            else if (key is IUCKeyValueDouble)
            {
                value = GetDefaultValueDouble(key);
            }
            else if (key is IUCKeyValueString)
            {
                value = GetDefaultValueString(key);
            }

            return value;
        }

        #endregion
    }
}
