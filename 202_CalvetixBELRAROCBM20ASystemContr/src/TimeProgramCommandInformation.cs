/*
 * Supplies the time-program edit screen with the controller's step commands. It turns the
 * key-value entries in the inherited CommandCollection into nested Infragistics ValueLists and
 * answers lookups between command enums and entries. CreateCommandValueListItem builds the module
 * item whose Tag is a list of recognized commands, and each command item is in turn tagged with
 * its list of allowed values or null. GetCommand is the single mapping from entry IDs to
 * EnumControllerCommand and returns -1 for anything it does not recognize; the list builder and
 * both lookups rely on it.
 */
using System.Linq;
using Infragistics.Win;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.SystemController.Properties;
using EnumModule = Calvetix.BELRARO.CBM20A.CommonData.TimeProgramConstant.EnumModule;
using EnumControllerCommand = Calvetix.BELRARO.CBM20A.CommonData.TimeProgramConstant.EnumControllerCommand;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// タイムプログラム edit画面 表示用情報
    /// </summary>
    internal class TimeProgramCommandInformation : TimeProgramCommandInformationBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="moduleType">モジュールの種別</param>
        /// <param name="moduleName">モジュール名</param>
        /// <param name="resource">モジュール外部情報</param>
        internal TimeProgramCommandInformation(EnumModule moduleType, string moduleName, object resource)
            : base(moduleType, moduleName, resource)
        {
            // The moduleName argument is passed to the base constructor but then replaced with the
            // controller's resource name.
            base.ModuleName = Properties.Resources.TimeProgram_Module_Controller;
        }

        /// <summary>
        /// コマンドに対応するKeyValueを返却する
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        protected override IUCKeyValue GetCommandKeyValue(object command)
        {
            IUCKeyValue entry = null;
            // Any other object type, including null, yields null.
            if (command is EnumControllerCommand)
            {
                EnumControllerCommand targetCommandType = (EnumControllerCommand)command;

                // Finds the first entry whose ID maps to the requested command; null if none does.
                entry = CommandCollection.Entries.FirstOrDefault(x => (GetCommand(x) == targetCommandType));
            }
            return entry;
        }

        /// <summary>
        /// KeyValueの内容を、EnumControllerCommandに変換して返却する
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        private EnumControllerCommand GetCommand(IUCKeyValue entry)
        {
            // -1 is the sentinel for an unrecognized entry; callers compare against it to skip
            // such entries.
            EnumControllerCommand retCommand = (EnumControllerCommand)(-1);
            // Entries are mapped only when this instance is for the controller module; otherwise
            // every entry yields the sentinel.
            if (entry != null && ModuleType == EnumModule.Controller)
            {
                if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_CONTROLLER_EVENT)
                {
                    retCommand = EnumControllerCommand.Event;
                }
                else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_CONTROLLER_START)
                {
                    retCommand = EnumControllerCommand.Start;
                }
                else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_CONTROLLER_STOP)
                {
                    retCommand = EnumControllerCommand.Stop;
                }
                else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_CONTROLLER_POWER)
                {
                    retCommand = EnumControllerCommand.Power;
                }
                else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_PUMP_PURGE)
                {
                    retCommand = EnumControllerCommand.PumpPurge;
                }
            }
            return retCommand;
        }
        
        /// <summary>
        /// コントロールに設定するデータを生成する。プログラムの初期化のタイミングで実行される
        /// </summary>
        /// <returns></returns>
        public override object CreateCommandValueListItem()
        {
            ValueListItem item = null;
            ValueList commandList = null;
            
            // Runs before CreateCommandList, which reads CommandCollection.
            this.UpdateCommandCollection();

            item = new ValueListItem(this.ModuleType, this.ModuleName);
            if (item != null)
            {
                // ステップ行コマンドリストを作成
                commandList = this.CreateCommandList();
                if (commandList != null)
                {
                    item.Tag = commandList;
                }
                else
                {
                    // With no recognized commands the module item is dropped, so the caller gets
                    // null.
                    item = null; // リストにItemを追加しない
                }
            }
            return item;
        }

        /// <summary>
        /// ステップ行コマンドリスト作成
        /// </summary>
        /// <returns></returns>
        private ValueList CreateCommandList()
        {
            ValueList list = null;
            ValueListItem item = null;

            if (CommandCollection != null)
            {
                EnumControllerCommand commandType;
                string commandText;

                foreach (var entry in CommandCollection.Entries)
                {
                    commandType = (EnumControllerCommand)(-1);
                    commandText = string.Empty;

                    commandType = GetCommand(entry);

                    commandText = GetCommandText(entry);
                    if (commandText == string.Empty)
                    {
                        // Falls back to the enum name, for example "PumpPurge", when the entry has
                        // no text defined.
                        commandText = commandType.ToString();
                    }

                    if (commandType != (EnumControllerCommand)(-1))
                    {
                        // Created lazily so that the result stays null when no entry is
                        // recognized.
                        if (list == null)
                        {
                            list = new ValueList();
                        }
                        item = list.ValueListItems.Add(commandType, commandText);

                        // Start and Stop get a null Tag, since they take no value.
                        item.Tag = this.CreatePossibleValues(commandType, entry);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// コマンドとentryから、バリューリストを生成する
        /// </summary>
        /// <param name="command"></param>
        /// <param name="entry"></param>
        /// <returns></returns>
        private ValueList CreatePossibleValues(EnumControllerCommand command, IUCKeyValue entry)
        {
            ValueList valueList = null;

            switch (command)
            {
                case EnumControllerCommand.Event:
                    // Event and PumpPurge offer the entry's allowed integers as plain items.
                    CreatePossibleValueList_Int(entry, out valueList);
                    break;
                case EnumControllerCommand.Start:
                    break;
                case EnumControllerCommand.Stop:
                    break;
                case EnumControllerCommand.Power:
                    // Power pairs its allowed integers with the POWER_ON_OFF texts by position.
                    CreatePossibleValueList_Int(entry, out valueList, TimeProgramConstant.POWER_ON_OFF);
                    break;
                case EnumControllerCommand.PumpPurge:
                    CreatePossibleValueList_Int(entry, out valueList);
                    break;
                default:
                    break;
            }
            return valueList;
        }

        /// <summary>
        /// KeyValueOfIntのバリューリストを生成する
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="valueList"></param>
        private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList)
        {
            valueList = null;

            // A null array leaves valueList null, so the command item's Tag is null.
            int[] valueArray = this.GetPossiblesValueInt(entry);
            if (valueArray != null)
            {
                valueList = new ValueList();

                foreach (int value in valueArray)
                {
                    valueList.ValueListItems.Add(value);
                }
            }
        }

        /// <summary>
        /// KeyValueOfIntのバリューリストを生成する。表示用に文字列を設定する
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="valueList"></param>
        /// <param name="displayValue"></param>
        private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList, string[] displayValue)
        {
            valueList = null;
            ValueListItem item = null;

            int[] valueArray = this.GetPossiblesValueInt(entry);
            if (valueArray != null)
            {
                valueList = new ValueList();

                for (int i = 0; i < valueArray.Length;i++ )
                {
                    item = valueList.ValueListItems.Add(valueArray[i]);
                    // Values beyond the supplied texts keep their default display; for example,
                    // three values with two texts label only the first two.
                    if (i < displayValue.Length)
                    {
                        item.DisplayText = displayValue[i];
                    }                    
                }
            }
        }

        /// <summary>
        /// コントロールに設定する初期値を生成する
        /// </summary>
        /// <param name="commandObject"></param>
        /// <returns></returns>
        public override object GetInitialValue(object commandObject)
        {
            if (!(commandObject is EnumControllerCommand))
            {
                return null;
            }
            EnumControllerCommand command = (EnumControllerCommand)commandObject;
            IUCKeyValue entry = null;
            object retValue = null;
            
            // If no entry maps to the command, entry is null and none of the type tests match, so
            // null is returned.
            entry = CommandCollection.Entries.FirstOrDefault(target => GetCommand(target) == command);

            // The entry's value type selects which base default getter is used; Int is tested
            // first, then Double, then String.
            if (entry is IUCKeyValueInt)
            {
                retValue = base.GetDefaultValueInt(entry);
            }
            else if (entry is IUCKeyValueDouble)
            {
                retValue = base.GetDefaultValueDouble(entry);
            }
            else if (entry is IUCKeyValueString)
            {
                retValue = base.GetDefaultValueString(entry);
            }
            return retValue;
        }
    }
}
