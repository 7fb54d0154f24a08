/*
 * Maps a module's key-value command entries to EnumOvenCommand values by their IDs, and builds the
 * Infragistics ValueList tree the time-program command editor reads. The tree has three levels:
 * one item per module, whose Tag is a list of its commands, and each command item's Tag is a list
 * of allowed parameter values or null. GetCommand is the shared ID-to-command mapping behind the
 * keyed lookup, the command list and the initial-value lookup. CreateCommandValueListItem
 * refreshes CommandCollection before reading it. The constructor replaces the given module name
 * with a localized resource string for the four oven modules.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms.Design;
using Infragistics.Win;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.Oven.Properties;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// CBM-20A 専用コマンド情報
    /// </summary>
    internal class TimeProgramCommandInformation : TimeProgramCommandInformationBase
    {
        #region コンストラクタ

        /// <summary>
        /// After the base constructor runs, OvenA to OvenD overwrite ModuleName with their
        /// localized resource text. Any other module type leaves ModuleName as the base constructor
        /// left it.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "わかりやすいでロジック実装したため上記警告出たが、対応しない。")]
        internal TimeProgramCommandInformation(TimeProgramConstant.EnumModule moduleType, string moduleName, object resource)
            : base(moduleType, moduleName, resource)
        {
            switch (this.ModuleType)
            {
                case TimeProgramConstant.EnumModule.OvenA:
                {
                    this.ModuleName = Properties.Resources.TimeProgram_Module_OvenA;
                    break;
                }
                case TimeProgramConstant.EnumModule.OvenB:
                {
                    this.ModuleName = Properties.Resources.TimeProgram_Module_OvenB;
                    break;
                }
                case TimeProgramConstant.EnumModule.OvenC:
                {
                    this.ModuleName = Properties.Resources.TimeProgram_Module_OvenC;
                    break;
                }
                case TimeProgramConstant.EnumModule.OvenD:
                {
                    this.ModuleName = Properties.Resources.TimeProgram_Module_OvenD;
                    break;
                }
                default:
                {
                    break;
                }
            }
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// 対象のKeyValueを取得する。
        /// </summary>
        /// <param name="command"></param>
        /// <returns>KeyValue型</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "if文が複雑となるため対応しないで閉じる。")]
        protected override IUCKeyValue GetCommandKeyValue(object command)
        {
            // Stays null when the command is not an EnumOvenCommand, such as null or another
            // module's enum, or when no entry maps to it.
            IUCKeyValue value = null;
            // Oven共通
            if (command is TimeProgramConstant.EnumOvenCommand)
            {
                var targetCommandType = (TimeProgramConstant.EnumOvenCommand)command;
                // CommandCollection is read without a null check here, so it must already be
                // populated. If several entries map to the same command, the first in Entries
                // order wins.
                value = this.CommandCollection.Entries.FirstOrDefault(x => GetCommand(x) == targetCommandType);
            }
            return value;
        }

        /// <summary>
        /// IUCKeyValue から、EnumOvenCommand を取得する。
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "仕方なしに閉じる")]
        private TimeProgramConstant.EnumOvenCommand GetCommand(IUCKeyValue entry)
        {
            // Unknown is the fallback for a null entry, a non-oven module or an unrecognized ID.
            // CreateCommandList skips entries that map to Unknown.
            TimeProgramConstant.EnumOvenCommand result = TimeProgramConstant.EnumOvenCommand.Unknown;

            if (entry == null)
            {
                return result;
            }

            // Only the four oven module types take part in the ID matching. For any other
            // ModuleType every entry maps to Unknown, so no command list is built.
            if (this.ModuleType == TimeProgramConstant.EnumModule.OvenA ||
                    this.ModuleType == TimeProgramConstant.EnumModule.OvenB ||
                    this.ModuleType == TimeProgramConstant.EnumModule.OvenC ||
                    this.ModuleType == TimeProgramConstant.EnumModule.OvenD)
            {
                // The ID is compared against the five oven constants in turn. For example, an
                // entry whose ID equals ID_TIME_PROGRAM_OVEN_OFF yields OvenOff.
                if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_OVEN_TEMP)
                {
                    result = TimeProgramConstant.EnumOvenCommand.OvenTemp;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_OVEN_LINEAR_TEMP)
                {
                    result = TimeProgramConstant.EnumOvenCommand.LinearTemp;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_OVEN_OFF)
                {
                    result = TimeProgramConstant.EnumOvenCommand.OvenOff;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_OVEN_CTO_RVL)
                {
                    result = TimeProgramConstant.EnumOvenCommand.CTO_Rvl;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_OVEN_CTO_RVR)
                {
                    result = TimeProgramConstant.EnumOvenCommand.CTO_Rvr;
                }
            }
            return result;
        }

        /// <summary>
        /// TimeProgramCommandEditor用のValueListItem(モジュールID、モジュール名を保持)を生成する。
        /// </summary>
        /// <returns></returns>
        public override object CreateCommandValueListItem()
        {
            ValueListItem valueListItem = null;

            // CommandCollection is refreshed first so that the command list below is built from
            // current entries.
            this.UpdateCommandCollection();

            // The item's data value is the EnumModule and its display text is the module name set
            // in the constructor.
            valueListItem = new ValueListItem(this.ModuleType, this.ModuleName);
            if (valueListItem != null)
            {
                // A null list means no entry mapped to a known command. The whole module item is
                // then returned as null instead of carrying an empty command list.
                ValueList commandList = CreateCommandList();
                if (commandList != null)
                {
                    valueListItem.Tag = commandList;
                }
                else
                {
                    // コマンド情報がないモジュールは null を返す
                    valueListItem = null;
                }
            }

            return valueListItem;
        }

        /// <summary>
        /// コマンド一覧を作成する
        /// </summary>
        /// <returns></returns>
        private ValueList CreateCommandList()
        {
            // Created lazily on the first recognized command, so null returned to the caller means
            // "no commands".
            ValueList valueList = null;
            if (this.CommandCollection != null)
            {
                foreach (IUCKeyValue entry in this.CommandCollection.Entries)
                {
                    TimeProgramConstant.EnumOvenCommand command = TimeProgramConstant.EnumOvenCommand.Unknown;
                    String commandText = String.Empty;

                    command = GetCommand(entry);
                    // When GetCommandText gives an empty string, the enum name is shown instead,
                    // for example "OvenTemp".
                    commandText = GetCommandText(entry);
                    if (commandText == string.Empty)
                    {
                        commandText = command.ToString();
                    }

                    // Unknown commands are skipped even if they have display text.
                    if (command != TimeProgramConstant.EnumOvenCommand.Unknown)
                    {
                        if (valueList == null)
                        {
                            valueList = new ValueList();
                        }

                        // The list item's value is the enum and its text is the display string.
                        // Its Tag holds the parameter choices, which may be null.
                        ValueListItem listItem = valueList.ValueListItems.Add(command, commandText);
                        listItem.Tag = this.CreatePossibleValues(command, entry);
                    }
                }
            }

            return valueList;
        }

        /// <summary>
        /// 画面のコンボボックスで選択できるパラメータの一覧を生成する。
        /// </summary>
        /// <param name="command"></param>
        /// <param name="entry"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength", Justification = "仕方なしに閉じる")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "仕方なしに閉じる")]
        private ValueList CreatePossibleValues(TimeProgramConstant.EnumOvenCommand command, IUCKeyValue entry)
        {
            // Only CTO_Rvl and CTO_Rvr get a list of choices. OvenTemp, LinearTemp, OvenOff and
            // Unknown return null, so no selectable list is attached to them.
            ValueList valueList = null;

            switch (command)
            {
                case TimeProgramConstant.EnumOvenCommand.Unknown:
                {
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.OvenTemp:
                {
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.LinearTemp:
                {
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.OvenOff:
                {
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.CTO_Rvl:
                {
                        CreatePossibleValueList_Int(entry, out valueList);
                    break;
                }
                case TimeProgramConstant.EnumOvenCommand.CTO_Rvr:
                {
                    CreatePossibleValueList_Int(entry, out valueList);
                    break;
                }


            }
            return valueList;
        }

        /// <summary>
        /// int型
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="valueList"></param>
        private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList)
        {
            // Null only when GetPossiblesValueInt returns null. An empty array gives an empty
            // list. An array {1, 2} gives two items with values 1 and 2.
            valueList = null;
            int[] possibleValuesInt = this.GetPossiblesValueInt(entry);
            if (possibleValuesInt != null)
            {
                valueList = new ValueList();
                foreach (int int1 in possibleValuesInt)
                {
                    valueList.ValueListItems.Add(int1);
                }
            }
        }

        /// <summary>
        /// 初期値設定
        /// </summary>
        /// <param name="commandObject"></param>
        /// <returns></returns>
        public override object GetInitialValue(object commandObject)
        {
            // Anything that is not an EnumOvenCommand, including null, has no initial value.
            if (!(commandObject is TimeProgramConstant.EnumOvenCommand))
            {
                return null;
            }

            var command = (TimeProgramConstant.EnumOvenCommand)commandObject;

            IUCKeyValue setting = null;
            object defaultValue = null;

            // Uses the same first-match lookup as GetCommandKeyValue. When nothing matches,
            // setting stays null, none of the type tests below pass, and null is returned.
            setting = this.CommandCollection.Entries.FirstOrDefault(target => (GetCommand(target) == command));

            // The default is read through the entry's key-value interface type. Int is tested
            // first, then double, then string. An entry implementing none of these yields null.
            if (setting is IUCKeyValueInt)
            {
                defaultValue = this.GetDefaultValueInt(setting);
            }
            else if (setting is IUCKeyValueDouble)
            {
                defaultValue = this.GetDefaultValueDouble(setting);
            }
            else if (setting is IUCKeyValueString)
            {
                defaultValue = this.GetDefaultValueString(setting);
            }

            return defaultValue;
        }


        #endregion メソッド
    }
}
