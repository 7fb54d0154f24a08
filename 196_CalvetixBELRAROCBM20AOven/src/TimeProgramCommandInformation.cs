/*
 * Builds the data an Infragistics combo uses to pick oven time-program commands. The constructor
 * sets a module name from resources, and CreateCommandValueListItem wraps that name around a list
 * of commands. Each command item in that list carries its own list of allowed values. GetCommand
 * turns each CommandCollection entry into an EnumOvenCommand by matching the entry ID, and
 * GetCommandKeyValue and GetInitialValue use the same mapping to find an entry from a command.
 * Only CTO_Rvl and CTO_Rvr get integer choice lists, and CreateCommandValueListItem calls
 * UpdateCommandCollection before it reads the collection.
 */
using System;
using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Infragistics.Win;
using static Calvetix.BELRARO.CBM20A.CommonData.TimeProgramConstant;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    /// <summary>
    /// タイムプログラム表示用　Ovenコマンド情報クラス
    ///  Ovenのコマンド情報に対する表示用データの作成を行います。
    /// </summary>
    internal class TimeProgramCommandInformation : TimeProgramCommandInformationBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="moduleType">モジュールタイプ</param>
        /// <param name="moduleName">モジュール名</param>
        /// <param name="resource">リソース</param>
        internal TimeProgramCommandInformation(EnumModule moduleType, string moduleName, object resource) 
            : base(moduleType, moduleName, resource)
        {
            // Only the four oven module types replace ModuleName with their resource text; any
            // other type keeps whatever ModuleName the base constructor left.
            switch (this.ModuleType)
            {
                case EnumModule.OvenA:
                    this.ModuleName = Properties.Resources.TimeProgram_Module_OvenA;
                    break;
                case EnumModule.OvenB:
                    this.ModuleName = Properties.Resources.TimeProgram_Module_OvenB;
                    break;
                case EnumModule.OvenC:
                    this.ModuleName = Properties.Resources.TimeProgram_Module_OvenC;
                    break;
                case EnumModule.OvenD:
                    this.ModuleName = Properties.Resources.TimeProgram_Module_OvenD;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// コマンドから対象のパラメータ（IRCKeyValue）の情報を取得します。
        /// </summary>
        /// <param name="command">command</param>
        /// <returns>IRCKeyValue</returns>
        protected override IUCKeyValue GetCommandKeyValue(object command)
        {
            IUCKeyValue result = null;

            // A command that is not an EnumOvenCommand, null included, returns null without
            // reading the collection.
            if (command is EnumOvenCommand)
            {
                EnumOvenCommand targetCommandType = (EnumOvenCommand)command;

                // Returns the first entry whose ID maps to the requested command, so a later entry
                // with the same mapping is never returned here; null when none matches.
                result = this.CommandCollection.Entries.FirstOrDefault(x =>
                {
                    return this.GetCommand(x) == targetCommandType;
                });
            }

            return result;
        }

        /// <summary>
        /// コマンドを取得します。
        /// </summary>
        /// <param name="entry">IRCKeyValue</param>
        /// <returns>EnumOvenCommand</returns>
        private EnumOvenCommand GetCommand(IUCKeyValue entry)
        {
            // -1 means "no command". It is returned for a null entry, for a module other than
            // OvenA to OvenD, and for an ID that matches none of the five oven IDs; callers
            // compare against this same cast.
            EnumOvenCommand result = (EnumOvenCommand)(-1);

            if (entry != null)
            {
                if ((this.ModuleType == EnumModule.OvenA) ||
                    (this.ModuleType == EnumModule.OvenB) ||
                    (this.ModuleType == EnumModule.OvenC) ||
                    (this.ModuleType == EnumModule.OvenD)       )
                {
                    // Each ID maps to exactly one command; for example, an entry whose ID equals
                    // ID_TIME_PROGRAM_OVEN_CTO_RVL yields CTO_Rvl.
                    if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_OVEN_TEMP)
                    {
                        result = EnumOvenCommand.OvenTemp;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_OVEN_LINEAR_TEMP)
                    {
                        result = EnumOvenCommand.LinearTemp;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_OVEN_OFF)
                    {
                        result = EnumOvenCommand.OvenOff;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_OVEN_CTO_RVL)
                    {
                        result = EnumOvenCommand.CTO_Rvl;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_OVEN_CTO_RVR)
                    {
                        result = EnumOvenCommand.CTO_Rvr;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// モジュールのValueListItemを生成して返します。
        /// </summary>
        /// <returns>ValueListItem</returns>
        public override object CreateCommandValueListItem()
        {
            ValueListItem result = null;
            ValueList commandList = null;

            // Refreshes CommandCollection first so that the command list below is built from the
            // current entries.
            this.UpdateCommandCollection();

            // モジュールのValueListItemを生成します。
            result = new ValueListItem(this.ModuleType, this.ModuleName);

            if (result != null)
            {
                // モジュールコンボボックスに対応するコマンドリストを生成します。
                commandList = this.CreateCommandList();

                // モジュールにコマンドリストが関連付けされているか確認します。
                if (commandList != null)
                {
                    // モジュールにコマンドリストを関連付けします。
                    result.Tag = commandList;
                }
                else
                {
                    // With no recognised command there is nothing to choose, so null is returned
                    // instead of a module item with no command list in its Tag.
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// ValueListItemを生成し、対象のValueListに追加します。
        /// </summary>
        /// <returns>ValueList</returns>
        private ValueList CreateCommandList()
        {
            ValueList result = null;
            ValueListItem commandListItem = null;

            // result stays null unless at least one entry maps to a known command, which is how
            // CreateCommandValueListItem detects a module without commands.
            if (this.CommandCollection != null)
            {
                foreach (IUCKeyValue entry in this.CommandCollection.Entries)
                {
                    EnumOvenCommand command = (EnumOvenCommand)(-1);
                    string commandText = string.Empty;

                    // コマンド名称コンボボックスに対応するコマンド種別と表示名称を切り替える
                    command = this.GetCommand(entry);
                    // When GetCommandText yields an empty string, the enum name is shown instead,
                    // for example "LinearTemp".
                    commandText = this.GetCommandText(entry);
                    
                    // 表示名称を取得します
                    if (commandText == string.Empty)
                    {
                        commandText = command.ToString();
                    }

                    // コマンド種別をチェックします
                    if (command != (EnumOvenCommand)(-1))
                    {
                        // ValueListにインスタンスが存在しなければ生成します。
                        if (result == null)
                        {
                            result = new ValueList();
                        }

                        // コマンドリスト用ValueListItemの生成、登録を行います。
                        commandListItem = result.ValueListItems.Add(command, commandText);

                        // コマンドに対応する候補値を生成し、関連付けします。
                        commandListItem.Tag = this.CreatePossibleValues(command, entry);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Ovenのコマンドから候補値を生成して返します。
        /// </summary>
        /// <param name="command">コマンド種別</param>
        /// <param name="entry">IRCKeyValue</param>
        /// <returns>候補値</returns>
        private ValueList CreatePossibleValues(EnumOvenCommand command,IUCKeyValue entry)
        {
            ValueList result = null;

            // OvenTemp, LinearTemp and OvenOff leave the result null; only the two valve commands
            // get an integer list.
            switch (command)
            {
                case EnumOvenCommand.OvenTemp:
                    break;
                case EnumOvenCommand.LinearTemp:
                    break;
                case EnumOvenCommand.OvenOff:
                    break;
                case EnumOvenCommand.CTO_Rvl:
                    this.CreatePossibleValueList_Int(entry, out result);
                    break;
                case EnumOvenCommand.CTO_Rvr:
                    this.CreatePossibleValueList_Int(entry, out result);
                    break;
            }

            return result;
        }

        /// <summary>
        /// 候補値整数のValueListを生成します。
        /// </summary>
        /// <param name="entry">IRCKeyValue</param>
        /// <param name="valueList">候補値</param>
        private void CreatePossibleValueList_Int(IUCKeyValue entry , out ValueList valueList)
        {
            valueList = null;
            // When GetPossiblesValueInt returns null, valueList stays null rather than becoming an
            // empty list.
            int[] list = this.GetPossiblesValueInt(entry);

            if (list != null)
            {
                valueList = new ValueList();
                foreach (int value in list)
                {
                    // Adds one item per value, in array order; for example, {0, 1, 2} gives three
                    // items 0, 1 and 2.
                    valueList.ValueListItems.Add(value);
                }
            }
        }

        /// <summary>
        /// コマンドのデフォルト値を取得して返します。
        /// </summary>
        /// <param name="commandObject">コマンド</param>
        /// <returns>default</returns>
        public override Object GetInitialValue( Object commandObject)
        {
            // 指定されたコマンドがEnumOvenCommand型でない場合
            if (!(commandObject is EnumOvenCommand))
            {
                // Any argument that is not an EnumOvenCommand, null included, yields null.
                return null;
            }

            EnumOvenCommand command = (EnumOvenCommand)commandObject;
            IUCKeyValue entry = null;
            Object initialValue = null;

            // コマンド制御用情報から指定されたコマンドに該当する情報を取得します。
            entry = this.CommandCollection.Entries.FirstOrDefault(target =>
            {
                // GetCommand()でコマンド情報を処理用コマンドに置き換えて比較を行います。
                return this.GetCommand(target) == command;
            });

            // 取得した情報の型ごとに、適したデフォルト値を取得します。
            if (entry is IUCKeyValueInt)
            {
                // The Int, Double and String key types are tried in that order. If no entry
                // matched, entry is null, every is test fails and null is returned.
                initialValue = GetDefaultValueInt(entry);
            }
            else if (entry is IUCKeyValueDouble)
            {
                initialValue = GetDefaultValueDouble(entry);
            }
            else if (entry is IUCKeyValueString)
            {
                initialValue = GetDefaultValueString(entry);
            }

            return initialValue;
        }
    }
}
