/*
 * Builds the subcontroller's time-program command choices as nested Infragistics ValueLists and
 * looks up each command's default value. GetCommand is the shared lookup: it turns an entry's ID
 * into an EnumSubconCommand. CreateCommandValueListItem, GetCommandKeyValue and GetInitialValue
 * all rely on it. CreateCommandValueListItem refreshes the base command collection and returns one
 * item for the module. That item's Tag holds a list of commands, and each command's Tag holds the
 * values it accepts. Entries whose ID maps to no command come out as Unknown and are left out of
 * the lists.
 */
using System.Linq;

using Infragistics.Win;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// タイムプログラム　コマンド情報
    /// </summary>
    internal class TimeProgramCommandInformation : TimeProgramCommandInformationBase
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal TimeProgramCommandInformation(
            TimeProgramConstant.EnumModule moduleType,
            string moduleName,
            object resource
            )
            : base(moduleType, moduleName, resource)
        {
            // Only Subcon and SubconB replace the name given to the base constructor with a
            // resource string; any other module type keeps the moduleName argument.
            switch(this.ModuleType)
            {
                case TimeProgramConstant.EnumModule.Subcon:
                    base.ModuleName = Properties.Resources.TimeProgram_Module_Subcon;
                    break;
                case TimeProgramConstant.EnumModule.SubconB:
                    base.ModuleName = Properties.Resources.TimeProgram_Module_SubconB;
                    break;
            }
        }
        #endregion

        #region 基底クラスのメソッド実装
        /// <summary>
        /// コマンド用KeyValueオブジェクト取得
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        protected override IUCKeyValue GetCommandKeyValue(object command)
        {
            IUCKeyValue result = null;
            // An argument that is not an EnumSubconCommand, including null, gives null without a
            // search. Otherwise the first entry whose ID maps to the command is returned, or null
            // when none does.
            if (command is TimeProgramConstant.EnumSubconCommand)
            {
                TimeProgramConstant.EnumSubconCommand targetCommandType = (TimeProgramConstant.EnumSubconCommand)command;
                result = CommandCollection.Entries.FirstOrDefault(
                    x => GetCommand(x) == targetCommandType);
            }

            return result;
        }

        /// <summary>
        /// Entryに対応するコマンド取得 
        /// </summary>
        /// <param name="entry"></param>
        /// <returns>entyに対するコマンド.コマンドを省略するEntryとして定義している場合-1</returns>
        private TimeProgramConstant.EnumSubconCommand GetCommand(IUCKeyValue entry)
        {
            // Unknown is the fallback for a null entry, for a module type other than Subcon or
            // SubconB, and for an ID matching none of the six constants.
            TimeProgramConstant.EnumSubconCommand result = TimeProgramConstant.EnumSubconCommand.Unknown;

            if (entry == null)
            {
                return result;
            }

            // With any other module type every entry maps to Unknown, so CreateCommandList returns
            // null and CreateCommandValueListItem returns null as well.
            if (this.ModuleType == TimeProgramConstant.EnumModule.Subcon ||
                this.ModuleType == TimeProgramConstant.EnumModule.SubconB)
            {
                if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_VALVE_A_POSITION)
                {
                    result = TimeProgramConstant.EnumSubconCommand.ValvePositionA;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_VALVE_B_POSITION)
                {
                    result = TimeProgramConstant.EnumSubconCommand.ValvePositionB;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_VALVE_C_POSITION)
                {
                    result = TimeProgramConstant.EnumSubconCommand.ValvePositionC;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_VALVE_D_POSITION)
                {
                    result = TimeProgramConstant.EnumSubconCommand.ValvePositionD;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_SOLENOID_VALVE)
                {
                    result = TimeProgramConstant.EnumSubconCommand.SolenoidValve;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_SUBCON_DEGASSING_UNIT_STATE)
                {
                    result = TimeProgramConstant.EnumSubconCommand.DegassingUnitState;
                }
            }

            return result;
        }

        /// <summary>
        /// コマンド用　ValueListItem生成
        /// </summary>
        /// <returns></returns>
        public override object CreateCommandValueListItem()
        {
            ValueListItem item = null;
            ValueList commandList = null;

            //このモジュールが送るコマンド情報を作る
            base.UpdateCommandCollection();

            // The item's data value is the module type and its display text is the module name.
            // The UpdateCommandCollection call just above must run first, because
            // CreateCommandList reads the refreshed CommandCollection.
            item = new ValueListItem(this.ModuleType, this.ModuleName);
            if (item != null)
            {
                // A null list means no entry mapped to a known command, so the whole item is
                // dropped and this module offers no choice.
                commandList = CreateCommandList();
                if (commandList != null)
                {
                    item.Tag = commandList;
                }
                else
                {
                    item = null;
                }
            }

            return item;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ValueListItem.Tagをキーにした"このユニット内のコマンド一覧"を作る
        /// </summary>
        /// <returns></returns>
        private ValueList CreateCommandList()
        {
            ValueList commandList = null;

            if (CommandCollection != null)
            {
                // Entries are read in collection order, so the commands appear in the drop-down in
                // that same order.
                foreach (IUCKeyValue entry in CommandCollection.Entries)
                {
                    TimeProgramConstant.EnumSubconCommand item = TimeProgramConstant.EnumSubconCommand.Unknown;
                    string itemName = string.Empty;
                    item = GetCommand(entry);

                    // A command with an empty text is labelled with its enum name instead, for
                    // example "ValvePositionA" for the valve A entry.
                    itemName = GetCommandText(entry);
                    if (itemName == string.Empty)
                    {
                        itemName = item.ToString();
                    }

                    // Unknown entries are skipped. The list is created only when the first known
                    // command appears, so a null result always means there were no usable
                    // commands.
                    if (item != TimeProgramConstant.EnumSubconCommand.Unknown)
                    {
                        if (commandList == null)
                        {
                            commandList = new ValueList();
                        }
                        ValueListItem commandItem = commandList.ValueListItems.Add(
                            item,
                            itemName);
                        // The Tag holds the list of values this command accepts. It is null when
                        // the base class returns no possible values for the entry.
                        commandItem.Tag = CreatePossibleValues(item, entry);
                    }
                }
            }
            return commandList;
        }

        /// <summary>
        /// ValueListItem.Tagをキーにした"指定したコマンドで指定可能なパラメータの一覧"を作る
        /// </summary>
        /// <param name="command"></param>
        /// <param name="entry"></param>
        /// <returns></returns>
        private ValueList CreatePossibleValues(TimeProgramConstant.EnumSubconCommand command, IUCKeyValue entry)
        {
            ValueList valueList = null;

            switch (command)
            {
                // The four valve-position commands share the plain numeric list, with each value
                // shown as itself.
                case TimeProgramConstant.EnumSubconCommand.ValvePositionA:                                                  // バルブA 設定位置 (１～１２［ポート])
                case TimeProgramConstant.EnumSubconCommand.ValvePositionB:                                                  // バルブB 設定位置
                case TimeProgramConstant.EnumSubconCommand.ValvePositionC:                                                  // バルブC 設定位置
                case TimeProgramConstant.EnumSubconCommand.ValvePositionD:                                                  // バルブD 設定位置
                    CreatePossibleValueList_Int(entry, out valueList);
                    break;
                // The solenoid valve takes named string values, so its list pairs each stored
                // value with its display text.
                case TimeProgramConstant.EnumSubconCommand.SolenoidValve:                                            // ソレノイドバルブ動作設定
                    CreatePossibleValueList_String(entry, out valueList);
                    break;
                case TimeProgramConstant.EnumSubconCommand.DegassingUnitState:                                              // 脱気装置動作設定
                    // The degassing unit's numbers get labels from DEGASSING_UNIT_TEXTS, matched
                    // by position in the array.
                    CreatePossibleValueList_Int(entry, out valueList, TimeProgramConstant.DEGASSING_UNIT_TEXTS);
                    break;
            }

            return valueList;
        }

        /// <summary>
        /// ValueListItem.Tagをキーにした"指定した値の数値の一覧"を作る
        /// </summary>
        private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList, string[] displayValue)
        {
            valueList = null;

            ValueListItem item = null;
            // Null possible values leave valueList null, while an empty array gives an empty
            // ValueList.
            int[] possibleValues = base.GetPossiblesValueInt(entry);

            if (possibleValues != null)
            {
                valueList = new ValueList();
                for (int i = 0; i < possibleValues.Length; i++)
                {
                    item = valueList.ValueListItems.Add(possibleValues[i]);

                    // Labels pair with values by index, and a value past the end of the text array
                    // keeps its default display. For example, values {0, 1, 2} with two texts show
                    // the two texts and then the plain value 2.
                    if (i < displayValue.Length)
                    {
                        item.DisplayText = displayValue[i];
                    }
                }
            }
        }

        /// <summary>
        /// ValueListItem.Tagをキーにした"指定した値の数値の一覧"を作る
        /// </summary>
        private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList)
        {
            valueList = null;

            // This works the same as the labelled overload but sets no DisplayText on any item.
            int[] possibleValues = base.GetPossiblesValueInt(entry);
            if (possibleValues != null)
            {
                valueList = new ValueList();
                foreach (int value in possibleValues)
                {
                    valueList.ValueListItems.Add(value);
                }
            }
        }

        /// <summary>
        /// ValueListItem.Tagをキーにした"指定した値の文字列の一覧"を作る
        /// </summary>
        private void CreatePossibleValueList_String(IUCKeyValue entry, out ValueList valueList)
        {
            valueList = null;

            IUCKeyIdentificationPossibleValuesNamedString[] possibleValues = base.GetPossiblesValueString(entry);
            if (possibleValues != null)
            {
                valueList = new ValueList();
                foreach (IUCKeyIdentificationPossibleValuesNamedString possibleValue in possibleValues)
                {
                    // Value is the data stored for the time program, and DisplayValue is what the
                    // user sees.
                    valueList.ValueListItems.Add(
                        possibleValue.Value,
                        possibleValue.DisplayValue
                        );
                }
            }
        }
        #endregion

        /// <summary>
        /// 各項目の初期値を取得する。
        /// </summary>
        /// <param name="commandObject"></param>
        /// <returns></returns>
        public override object GetInitialValue(object commandObject)
        {
            // Any object that is not an EnumSubconCommand, including null, has no initial value.
            if (commandObject is TimeProgramConstant.EnumSubconCommand == false)
            {
                return null;
            }

            TimeProgramConstant.EnumSubconCommand command = (TimeProgramConstant.EnumSubconCommand)commandObject;
            IUCKeyValue keyValue = null;
            object initialValue = null;

            // This uses the same ID-to-command lookup as GetCommandKeyValue. If no entry matches,
            // keyValue is null, none of the type checks below succeed, and null is returned.
            keyValue = CommandCollection.Entries.FirstOrDefault(target => GetCommand(target) == command);

            // The default is read according to the entry's key-value interface, checked in the
            // order Int, Double, String. An entry implementing more than one uses the first that
            // matches, and one implementing none returns null.
            if (keyValue is IUCKeyValueInt)
            {
                initialValue = GetDefaultValueInt(keyValue);
            }
            else if (keyValue is IUCKeyValueDouble)
            {
                initialValue = GetDefaultValueDouble(keyValue);
            }
            else if (keyValue is IUCKeyValueString)
            {
                initialValue = GetDefaultValueString(keyValue);
            }

            return initialValue;
        }
    }
}
