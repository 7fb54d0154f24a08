/*
 * Describes the oven commands a time program can use for one oven module and builds selection
 * lists from them. The constructor picks the display name for ovens A to D. GetCommand maps each
 * entry of the inherited CommandCollection to an EnumOvenCommand, using -1 for entries that are
 * not oven temperature, oven off or valve position. CreateCommandValueListItem refreshes that
 * collection and nests a list of the mapped commands under a module item, each command carrying
 * its own list of allowed integer values where one exists. GetCommandKeyValue and GetInitialValue
 * find commands through the same mapping.
 */
namespace Calvetix.LCDriver.LC2030.Oven
{
    using System;
    using System.Linq;
    using Infragistics.Win;
    using Calvetix.LCDriver.CommonData;
    using static Calvetix.LCDriver.CommonData.TimeProgramConstant;
    using Calvetix.LCDriver.LCBase;
    using Calvetix.UniversalControl.KeyValueInterfaces;
    using Calvetix.UniversalControl.ResourceInterfaces;

    /// <summary>
    /// タイムプログラムコマンド情報クラス
    /// </summary>
    internal class TimeProgramCommandInformation : TimeProgramCommandInformationBase
    {
        #region コンストラクタ
        /// <summary>
        /// タイムプログラムコマンド情報クラスのコンストラクタ
        /// </summary>
        /// <param name="moduleType">モジュール種別</param>
        /// <param name="moduleName">モジュール名称</param>
        /// <param name="resource">リソース</param>
        internal TimeProgramCommandInformation(EnumModule moduleType, string moduleName, object resource)
                : base(moduleType, moduleName, resource)
        {
            // Module types other than OvenA to OvenD keep the name passed to the base constructor.
            switch (this.ModuleType)
            {
                case EnumModule.OvenA:
                     {
                        this.ModuleName = global::Calvetix.LCDriver.LC2030.Oven.Properties.Resources.TimeProgram_Module_OvenA;
                        break;
                    }

                case EnumModule.OvenB:
                     {
                        this.ModuleName = global::Calvetix.LCDriver.LC2030.Oven.Properties.Resources.TimeProgram_Module_OvenB;
                        break;
                    }

                case EnumModule.OvenC:
                     {
                        this.ModuleName = global::Calvetix.LCDriver.LC2030.Oven.Properties.Resources.TimeProgram_Module_OvenC;
                        break;
                    }

                case EnumModule.OvenD:
                     {
                        this.ModuleName = global::Calvetix.LCDriver.LC2030.Oven.Properties.Resources.TimeProgram_Module_OvenD;
                        break;
                    }

                default:
                     {
                        break;
                    }
            }
        }
        #endregion

        #region メソッド(コマンド情報バインド用)
        /// <summary>
        /// コマンドオブジェクトに対するキー情報を取得する
        /// </summary>
        /// <param name="command">コマンドオブジェクト</param>
        /// <returns>コマンドキー情報</returns>
        protected override IUCKeyValue GetCommandKeyValue(object command)
        {
            IUCKeyValue commandKeyValue = null;

            // Returns null for any non-oven command object or when no entry maps to the requested
            // command; if several entries match, the first one is used.
            if (command is EnumOvenCommand)
            {
                EnumOvenCommand targetCommandType = (EnumOvenCommand)command;
                commandKeyValue =
                    this.CommandCollection.Entries.FirstOrDefault(x => this.GetCommand(x) == targetCommandType);
            }

            return commandKeyValue;
        }

        /// <summary>
        /// コマンド（種別）を取得する
        /// </summary>
        /// <param name="entry">コマンドIKeyValueの情報</param>
        /// <returns>コマンドIKeyValue</returns>
        private EnumOvenCommand GetCommand(IUCKeyValue entry)
        {
            // -1 is the marker for an entry that is not an oven command, and CreateCommandList
            // uses it to skip such entries.
            EnumOvenCommand commandType = (EnumOvenCommand)(-1);

            if (null != entry)
            {
                // Entries are mapped only for the four oven module types; for any other module
                // type every entry stays unmapped.
                if ((this.ModuleType == EnumModule.OvenA) ||
                    (this.ModuleType == EnumModule.OvenB) ||
                    (this.ModuleType == EnumModule.OvenC) ||
                    (this.ModuleType == EnumModule.OvenD))
                {
                    // Only three IDs map to commands, so OvenTemp, OvenOff and CTO_Rvl are the
                    // only commands this class ever lists.
                    if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_OVEN_TEMP)
                    {
                        commandType = EnumOvenCommand.OvenTemp;
                    }
                    else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_OVEN_OFF)
                    {
                        commandType = EnumOvenCommand.OvenOff;
                    }
                    else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_OVEN_CTO_RVL)
                    {
                        commandType = EnumOvenCommand.CTO_Rvl;
                    }
                }
            }

            return commandType;
        }
        #endregion

        #region メソッド（ValueListItem作成）
        /// <summary>
        /// ValueListItem作成
        /// <para>
        /// GC00060903-S7998対応（オートサンプラ本体対応）・RFC00076157-S8067
        /// </para>
        /// </summary>
        /// <returns>ValueListItem</returns>
        public override object CreateCommandValueListItem()
        {
            ValueListItem item = null;

            // The collection is refreshed first so that the command list below reflects the
            // current resources.
            base.UpdateCommandCollection();

            item = new ValueListItem(this.ModuleType, this.ModuleName);
            if (null != item)
            {
                // A module with no mappable command gives null rather than an item with an empty
                // list.
                ValueList valueList = this.CreateCommandList();
                if (null != valueList)
                {
                    item.Tag = valueList;
                }
                else
                {
                    item = null;
                }
            }

            return item;
        }

        /// <summary>
        /// データリストの作成
        /// </summary>
        /// <returns>コマンド IKeyValueの値リスト。情報無しの場合は、null。</returns>
        private ValueList CreateCommandList()
        {
            ValueList commandList = null;

            if (null != this.CommandCollection)
            {
                foreach (IUCKeyValue entry in this.CommandCollection.Entries)
                {
                    EnumOvenCommand id = (EnumOvenCommand)(-1);
                    string text     = string.Empty;

                    id = this.GetCommand(entry);
                    text = this.GetCommandText(entry);
                    // An entry with empty text falls back to the enum name, for example "OvenOff".
                    if (String.Empty == text)
                    {
                        text = id.ToString();
                    }

                    // Unmapped entries are skipped only after their text has been looked up; the
                    // list is created lazily, so it stays null when nothing maps.
                    if ((EnumOvenCommand)(-1) != id)
                    {
                        if (null == commandList)
                        {
                            commandList = new ValueList();
                        }

                        ValueListItem item = commandList.ValueListItems.Add(id, text);
                        // Each command item carries its allowed-value list in Tag, which is null
                        // for commands without one.
                        item.Tag = this.CreatePossibleValues(id, entry);
                    }
                }
            }

            return commandList;
        }

        /// <summary>
        /// ValueList(可能値リスト)の作成
        /// </summary>
        /// <param name="command">コマンド（種別）</param>
        /// <param name="entry">コマンドIKeyValueの情報</param>
        /// <returns>ValueList(可能値リスト)。情報無しの場合は、null。</returns>
        private ValueList CreatePossibleValues(EnumOvenCommand command, IUCKeyValue entry)
        {
            ValueList possibleValueList = null;
            // Only CTO_Rvl gets a value list; every other case, including those GetCommand never
            // produces, leaves it null.
            switch (command)
            {
                case EnumOvenCommand.OvenTemp:
                    {
                        break;
                    }

                //
                // Void
                //
                case EnumOvenCommand.Unknown:
                    {
                        break;
                    }

                case EnumOvenCommand.CTO_Rv:
                    {
                        break;
                    }

                case EnumOvenCommand.LinearTemp:
                    {
                        break;
                    }

                case EnumOvenCommand.OvenOff:
                    {
                        break;
                    }

                case EnumOvenCommand.CTO_Rvr:
                    {
                        break;
                    }

                //
                // int
                //
                case EnumOvenCommand.CTO_Rvl:
                    {
                        this.CreatePossibleValueList_Int(entry, out possibleValueList);
                        break;
                    }
            }

            return possibleValueList;
        }

        /// <summary>
        /// ValueList（整数）作成
        /// </summary>
        /// <param name="entry">コマンドIKeyValueの情報</param>
        /// <param name="valueList">値のリスト出力</param>
        private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList)
        {
            valueList = null;

            int[] possibleValues = null;
            possibleValues = this.GetPossiblesValueInt(entry);
            // When the base lookup returns no values the output stays null; otherwise the integers
            // are added in the order they are returned.
            if (null != possibleValues)
            {
                valueList = new ValueList();
                foreach (int possibleValue in possibleValues)
                {
                    valueList.ValueListItems.Add(possibleValue);
                }
            }
        }
        #endregion

        #region メソッド（対象コマンドの先頭の初期値取得）
        /// <summary>
        /// 必要な初期値の取得
        /// </summary>
        /// <param name="commandObject">コマンドオブジェクト</param>
        /// <returns>対象コマンドの値の初期値</returns>
        public override object GetInitialValue(object commandObject)
        {
            if (!(commandObject is EnumOvenCommand))
            {
                // Any object that is not an oven command has no initial value.
                return null;
            }

            EnumOvenCommand command = (EnumOvenCommand)commandObject;

            IUCKeyValue commandKeyValue = 
                this.CommandCollection.Entries.FirstOrDefault(target => this.GetCommand(target) == command);

            object ret = null;
            // The default is read according to the entry's value interface, checked as int, then
            // double, then string; no matching entry, or an entry of another kind, gives null.
            if (commandKeyValue is IUCKeyValueInt)
            {
                ret = this.GetDefaultValueInt(commandKeyValue);
            }
            else if (commandKeyValue is IUCKeyValueDouble)
            {
                ret = this.GetDefaultValueDouble(commandKeyValue);
            }
            else if (commandKeyValue is IUCKeyValueString)
            {
                ret = this.GetDefaultValueString(commandKeyValue);
            }

            return ret;
        }
        #endregion
    }
}
