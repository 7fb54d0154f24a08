/*
 * Supplies the pump module's command choices for the time-program editor. Entries in
 * CommandCollection are mapped to EnumPumpCommand by their ID, an Infragistics ValueList of
 * commands is built, and each command item gets a nested ValueList of allowed values in its Tag.
 * CreateCommandValueListItem refreshes CommandCollection first, then hangs the command list under
 * a module item, giving a module → command → value tree. GetCommand backs every lookup, including
 * default-value retrieval. It recognises entries only when ModuleType is Integrated_Pump;
 * otherwise every entry maps to Unknown and is skipped.
 */
using Infragistics.Win;
using Calvetix.LCDriver.CommonData;
using static Calvetix.LCDriver.CommonData.TimeProgramConstant;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Linq;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// タイムプログラムコマンドクラス
    /// </summary>
    internal class TimeProgramCommandInformation : TimeProgramCommandInformationBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ(デフォルト利用禁止)
        /// </summary>
        internal TimeProgramCommandInformation(EnumModule moduleType, string moduleName, IUCResources resource)
            : base(moduleType, moduleName, resource)
        {
            // Overwrites the moduleName given to the base constructor with the pump resource
            // string, so the shown name does not depend on the caller's argument.
            this.ModuleName = Properties.Resources.TimeProgram_Module_Pump;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コマンドオブジェクトより、キー情報を取得します。
        /// </summary>
        /// <param name="command">コマンドオブジェクト</param>
        /// <returns>キー情報</returns>
        protected override IUCKeyValue GetCommandKeyValue(object command)
        {
            IUCKeyValue result = null;

            // Anything that is not an EnumPumpCommand, or has no matching entry, yields null; when
            // several entries map to the same command, the first one wins.
            if (command is EnumPumpCommand)
            {
                EnumPumpCommand targetCommandType = (EnumPumpCommand)command;

                result = CommandCollection.Entries.FirstOrDefault(x =>
                {
                    return this.GetCommand(x) == targetCommandType;
                });
            }


            return result;
        }

        /// <summary>
        /// コマンドキー情報から、コマンド情報を取得します。
        /// </summary>
        /// <param name="entry">キー情報</param>
        /// <returns>コマンド情報</returns>
        private EnumPumpCommand GetCommand(IUCKeyValue entry)
        {
            // Unknown is returned for a null entry, for a non-pump module and for any ID not
            // listed below; callers treat Unknown as "skip this entry".
            EnumPumpCommand result = EnumPumpCommand.Unknown;

            if ((entry != null) && (ModuleType == EnumModule.Integrated_Pump))
            {
                if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_PUMP_SV_A)
                {
                    result = EnumPumpCommand.SV_PumpA;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_PUMP_Port)
                {
                    result = EnumPumpCommand.Port;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_PUMP_DEGASSING_UNIT)
                {
                    result = EnumPumpCommand.DegassingUnit;
                }
            }
            return result;
        }

        /// <summary>
        /// ValueListItem情報を作成します。
        /// </summary>
        /// <returns>作成したValueListItem情報</returns>
        public override object CreateCommandValueListItem()
        {
            ValueListItem item = null;
            ValueList commandList = null;

            // CreateCommandList reads CommandCollection, so it is refreshed before the list is
            // built.
            UpdateCommandCollection();

            item = new ValueListItem(ModuleType, ModuleName);

            if (item != null)
            {
                commandList = CreateCommandList();

                if (commandList != null)
                {
                    item.Tag = commandList;
                }
                else
                {
                    // When no entry maps to a pump command, null is returned instead of an empty
                    // module item, so the caller can leave the module out.
                    item = null;
                }
            }

            return item;
        }

        /// <summary>
        /// Commandのバリューリストを作成します。
        /// </summary>
        /// <returns>作成したバリューリスト</returns>
        private ValueList CreateCommandList()
        {
            ValueList valueList = null;

            // Passes null for addCollection, so no entries are collected; valueList stays null if
            // no command is recognised.
            this.CreateCommandList_EachPump(this.CommandCollection, null, ref valueList);

            return valueList;
        }

        /// <summary>
        /// Appends one item per distinct recognised command to commandList, creating the list on
        /// first use, and returns that same list. If two entries map to the same command, only the
        /// first is added and the later one's possible values are never used. When addCollection is
        /// given, each entry that was added is also copied into it.
        /// </summary>
        private ValueList CreateCommandList_EachPump(IUCKeyValueCollection commandCollection, IUCKeyValueCollection addCollection, ref ValueList commandList)
        {
            if (commandCollection != null)
            {
                EnumPumpCommand command = EnumPumpCommand.Unknown;
                string commandName = string.Empty;

                // コマンドを登録する
                foreach (IUCKeyValue entry in commandCollection.Entries)
                {
                    command = this.GetCommand(entry);
                    commandName = GetCommandText(entry); 

                    // Falls back to the enum name when the entry has no text, e.g. "SV_PumpA"; the
                    // name is only used if the command is not Unknown.
                    if (commandName == string.Empty)
                    {
                        commandName = command.ToString();
                    }

                    if (command != EnumPumpCommand.Unknown)
                    {
                        if (commandList == null)
                        {
                            commandList = new ValueList();
                        }

                        // Scans existing items by DataValue to keep one item per command; since
                        // GetCommand yields only three commands, the list never exceeds three
                        // items.
                        if (commandList.ValueListItems.All.FirstOrDefault(target =>
                        {
                            bool result = false;

                            ValueListItem item = target as ValueListItem;

                            if ((item != null) && (item.DataValue is EnumPumpCommand) && ((EnumPumpCommand)item.DataValue == command))
                            {
                                result = true;
                            }

                            return result;
                        }) == null)
                        {
                            ValueListItem addItem = commandList.ValueListItems.Add(command, commandName);

                            // The Tag holds this command's allowed values, the second level of
                            // choices; it is null when the entry offers no possible values.
                            addItem.Tag = this.CreatePossibleValues(command, entry);

                            if (addCollection != null)
                            {
                                addCollection.Add(entry);
                            }
                        }
                    }
                }
            }

            return commandList;
        }

        /// <summary>
        /// 設定可能値文字列を作成する
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <returns>作成したバリューリスト</returns>
        private ValueList CreatePossibleValues(EnumPumpCommand command, IUCKeyValue entry)
        {
            ValueList valueList = null;

            if (command != EnumPumpCommand.Unknown)
            {
                // SV_PumpA and Port take named string values, while DegassingUnit takes integers
                // labelled by POWER_ON_OFF; any other command leaves the result null.
                switch (command)
                {
                    case EnumPumpCommand.SV_PumpA:
                    case EnumPumpCommand.Port:
                        this.CreatePossibleValueList_String(entry, out valueList);
                        break;

                    case EnumPumpCommand.DegassingUnit:
                        this.CreatePossibleValueList_Int(entry, out valueList, TimeProgramConstant.POWER_ON_OFF);
                        break;
                }
            }

            return valueList;
        }

        /// <summary>
        /// バリューリスト（整数）を作成を作成します。
        /// </summary>
        /// <param name="entry">機能設定値のキー情報</param>
        /// <param name="valueList">作成したバリューリスト</param>
        private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList)
        {
            // Each possible integer is added as a bare value with no label; no possible values
            // gives a null list rather than an empty one.
            valueList = null;

            int[] possibleValue = base.GetPossiblesValueInt(entry);

            if (possibleValue != null)
            {
                valueList = new ValueList();

                foreach (int id in possibleValue)
                {
                    valueList.ValueListItems.Add(id);
                }
            }
        }

        /// <summary>
        /// バリューリスト（文字列）を作成を作成します。
        /// </summary>
        /// <param name="entry">機能設定値のキー情報</param>
        /// <param name="valueList">作成したバリューリスト</param>
        private void CreatePossibleValueList_String(IUCKeyValue entry, out ValueList valueList)
        {
            valueList = null;

            IUCKeyIdentificationPossibleValuesNamedString [] possibleValue = base.GetPossiblesValueString(entry);

            if (possibleValue != null)
            {
                valueList = new ValueList();

                foreach (IUCKeyIdentificationPossibleValuesNamedString item in possibleValue)
                {
                    // Item.Value is what the command stores, while DisplayValue is the text shown
                    // in the list.
                    valueList.ValueListItems.Add(item.Value, item.DisplayValue);
                }
            }
        }

        /// <summary>
        /// バリューリスト（整数）を作成を作成します。
        /// </summary>
        /// <param name="entry">機能設定値のキー情報</param>
        /// <param name="valueList">作成したバリューリスト</param>
        /// <param name="displayValue">表示文字列</param>
        private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList, string [] displayValue)
        {
            // Labels the i-th value with displayValue[i]; extra values keep the text Add gives
            // them, e.g. three values with two labels leave the third without a label from the
            // array.
            valueList = null;
            
            ValueListItem item = null;
            int [] possibleValue = base.GetPossiblesValueInt(entry);

            if (possibleValue != null)
            {
                valueList = new ValueList();

                for (int i = 0; i < possibleValue.Length; i++)
                {
                    item = valueList.ValueListItems.Add(possibleValue[i]);

                    if (i < displayValue.Length)
                    {
                        item.DisplayText = displayValue[i];
                    }
                }
            }
        }

        /// <summary>
        /// コマンドオブジェクトより、初期値を取得します。
        /// </summary>
        /// <param name="commandObject">コマンドオブジェクト</param>
        /// <returns>値を示すオブジェクト</returns>
        public override object GetInitialValue(object commandObject)
        {
            // Non-pump command objects give null instead of throwing on the cast.
            if (!(commandObject is EnumPumpCommand))
            {
                return null;
            }

            EnumPumpCommand command = (EnumPumpCommand)commandObject;

            IUCKeyValue targetEntry = null;
            object result = null;

            // Same first-match lookup as GetCommandKeyValue, so both resolve a command to the same
            // entry.
            targetEntry = CommandCollection.Entries.FirstOrDefault(x =>
            {
                return this.GetCommand(x) == command;
            });


            // The entry's concrete key-value type picks which typed default is read; a null entry
            // or any other type leaves the result null.
            if (targetEntry is IUCKeyValueInt)
            {
                result = base.GetDefaultValueInt(targetEntry);
            }
            else if (targetEntry is IUCKeyValueDouble)
            {
                result = base.GetDefaultValueDouble(targetEntry);
            }
            else if (targetEntry is IUCKeyValueString)
            {
                result = base.GetDefaultValueString(targetEntry);
            }

            return result;

        }

        #endregion
    }
}
