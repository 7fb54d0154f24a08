/*
 * Builds the Infragistics combo data for the time-program settings of the FLD_A and FLD_B modules.
 * The constructor sets the module's display name. CreateCommandValueListItem refreshes the base
 * command collection and then builds a nested list: one module item whose Tag holds a list of
 * commands, where each command item's Tag holds that command's selectable values. GetCommand turns
 * an entry's ID into a command enum value, with -1 meaning "no command". GetCommandKeyValue,
 * GetInitialValue and the list builders all rely on that mapping to read base.CommandCollection.
 */
using System;
using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Infragistics.Win;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// タイムプログラム設定のCombo表示項目・値を作成する
    /// </summary>
    internal class TimeProgramCommandInformation :
        TimeProgramCommandInformationBase
    {
        /// <summary>
        /// The moduleName passed to the base constructor is replaced here, so for FLD modules the
        /// shown name always comes from the resource format string.
        /// </summary>
        internal TimeProgramCommandInformation(
            TimeProgramConstant.EnumModule moduleType, string moduleName, object resource)
            : base(moduleType, moduleName, resource)
        {

            switch (base.ModuleType)
            {
                // Both detector cases use the same format string with base.ModelName, and differ
                // only in the detector label put after it.
                case TimeProgramConstant.EnumModule.FLD_A:
                    base.ModuleName = string.Format(Properties.Resources.TimeProgram_Module_Detector,
                        base.ModelName, Properties.Resources.TimeProgram_Module_DetA);
                    break;
                case TimeProgramConstant.EnumModule.FLD_B:
                    base.ModuleName = string.Format(Properties.Resources.TimeProgram_Module_Detector,
                        base.ModelName, Properties.Resources.TimeProgram_Module_DetB);
                    break;
                default:
                    // Any other module type gets an empty name, and GetCommand then maps none of
                    // its entries.
                    base.ModuleName = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// コマンドコレクションから,指定したコマンドのデータを取得する。
        /// </summary>
        /// <param name="command">列挙子でキャストされたコマンド</param>
        /// <returns></returns>
        protected override IUCKeyValue GetCommandKeyValue(object command)
        {
            // The result stays null when the argument is not an EnumFLDCommand or when no entry
            // maps to it.
            IUCKeyValue value = null;

            //　コマンドが列挙子であるかチェック。
            if (command is TimeProgramConstant.EnumFLDCommand)
            {
                TimeProgramConstant.EnumFLDCommand targetCommandType = (TimeProgramConstant.EnumFLDCommand)command;

                // Entries is read without a null check, so CommandCollection must already be
                // filled, as UpdateCommandCollection does before the lists are built. If several
                // entries map to the same command, only the first one is returned.
                value = base.CommandCollection.Entries.FirstOrDefault(
                    x => this.GetCommand(x) == targetCommandType);
            }

            return value;
        }

        /// <summary>
        /// コマンドコレクションのエントリデータから,コマンドを選出する。
        /// </summary>
        /// <param name="entry">FLDのコマンドコレクションのエントリデータ</param>
        /// <returns></returns>
        private TimeProgramConstant.EnumFLDCommand GetCommand(IUCKeyValue entry)
        {
            // The cast value -1 is the "no command" marker, and CreateCommandList tests (int)type
            // != -1 to skip such entries.
            TimeProgramConstant.EnumFLDCommand command = (TimeProgramConstant.EnumFLDCommand)(-1);

            if (entry != null)
            {
                // Entries are mapped only for the FLD_A and FLD_B modules. For any other module
                // every entry stays -1, so CreateCommandList returns null and no module item is
                // produced.
                if (base.ModuleType == TimeProgramConstant.EnumModule.FLD_A ||
                    base.ModuleType == TimeProgramConstant.EnumModule.FLD_B)
                {
                    // The IDs are compared in order and the first match wins. An entry whose ID
                    // matches none of these keeps the -1 marker.
                    if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_EM_1CH)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.EmWavelength;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_EM_2CH)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.EmWavelength2Ch;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_EM_3CH)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.EmWavelength3Ch;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_EM_4CH)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.EmWavelength4Ch;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_EX_1CH)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.ExWavelength;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_EX_2CH)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.ExWavelength2Ch;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_EX_3CH)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.ExWavelength3Ch;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_EX_4CH)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.ExWavelength4Ch;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_XE_LAMP)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.XeLamp;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_RESPONSE)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.Response;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_CELL_TEMP)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.CellTemp;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_GAIN)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.Gain;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_SENSITIVITY)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.Sensitivity;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_RECORDER_RANGE)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.RecorderRange;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_RECORDER_RANGE_2CH)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.RecorderRange2Ch;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_RF_PLOT)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.RF_Plot;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_ZERO)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.Zero;
                    }
                    else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_FLD_MARK)
                    {
                        command = TimeProgramConstant.EnumFLDCommand.Mark;
                    }
                }
            }

            return command;
        }

        /// <summary>
        /// 0がOKな設定値のデータかどうかチェックする。
        /// </summary>
        /// <param name="command">タイムプログラムのコマンド</param>
        /// <returns>true:0がOK　false:0がNG</returns>
        protected override bool CommandIsAllowZero(object command)
        {
            //コマンドが列挙子であるかチェック。
            if (!(command is TimeProgramConstant.EnumFLDCommand))
            {
                // A command object of any other type is treated as not allowing zero.
                return false;
            }

            TimeProgramConstant.EnumFLDCommand commandType = (TimeProgramConstant.EnumFLDCommand)command;

            // False is the default, so zero is rejected for every command except the one case
            // below.
            bool checkResult = false;
            // Zero is accepted only for EmWavelength, and only while WavelengthMode equals 1.
            // Every other combination, including the other emission channels, returns false.
            if (commandType == TimeProgramConstant.EnumFLDCommand.EmWavelength)
            {
                if (this.WavelengthMode == 1)
                {
                    checkResult = true;
                }
            }

            return checkResult;
        }

        /// <summary>
        /// モジュール情報を展開したValueListItemを作成する
        /// </summary>
        /// <returns>ValueListItem</returns>
        public override object CreateCommandValueListItem()
        {
            ValueListItem returnVal = null;

            // The collection is refreshed first, so the lists built below match the current
            // entries and the later lookups see a filled collection.
            base.UpdateCommandCollection();

            // The item's data value is the module enum and its display text is the name set in the
            // constructor.
            returnVal = new ValueListItem(base.ModuleType, base.ModuleName);

            if (returnVal != null)
            {
                ValueList list = this.CreateCommandList();
                if (list != null)
                {
                    // The command list is carried in Tag, so the caller gets the module and its
                    // commands as one object.
                    returnVal.Tag = list;
                }
                else
                {
                    // When no entry maps to a command, the whole module item is dropped and null
                    // is returned.
                    returnVal = null;
                }
            }

            return returnVal;
        }

        /// <summary>
        /// ValueListを作成する
        /// </summary>
        /// <returns>ValueList</returns>
        private ValueList CreateCommandList()
        {
            // The list is created only when the first mapped entry appears, so the method returns
            // null if the collection is null or none of its entries map.
            ValueList valueList = null;

            if (base.CommandCollection != null)
            {
                foreach (IUCKeyValue entry in base.CommandCollection.Entries)
                {
                    TimeProgramConstant.EnumFLDCommand type = (TimeProgramConstant.EnumFLDCommand)(-1);
                    string cmdName = string.Empty;

                    // An unmapped entry still gets its text looked up, but the -1 check below
                    // discards it.
                    type = this.GetCommand(entry);
                    cmdName = base.GetCommandText(entry);
                    // When the entry has no text, the enum name is used instead. For example, an
                    // entry mapped to Gain with empty text is shown as "Gain".
                    if (cmdName == string.Empty)
                    {
                        cmdName = type.ToString();
                    }

                    // Entries with the -1 marker are skipped, so only recognised commands appear
                    // in the list.
                    if ((int)type != -1)
                    {
                        if (valueList == null)
                        {
                            valueList = new ValueList();
                        }
                        // The item's data value is the enum command itself, which is the form
                        // GetCommandKeyValue, CommandIsAllowZero and GetInitialValue expect to
                        // receive.
                        ValueListItem tmpValueListItem = valueList.ValueListItems.Add(type, cmdName);
                        // The Tag is null for commands that have no fixed set of choices, as
                        // decided by CreatePossibleValues.
                        tmpValueListItem.Tag = this.CreatePossibleValues(type, entry);
                    }
                }
            }

            return valueList;
        }

        /// <summary>
        /// コマンドとEntryから使用する範囲を作る
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="entry">エントリ</param>
        /// <returns>使用可能な範囲</returns>
        private ValueList CreatePossibleValues(TimeProgramConstant.EnumFLDCommand command, IUCKeyValue entry)
        {
            ValueList valueList = null;

            // Only XeLamp, Response, CellTemp, Gain and Sensitivity get a choice list, each paired
            // with its own display-text array. The wavelength, recorder-range, RF_Plot, Zero and
            // Mark commands fall through with a null list.
            switch (command)
            {
                case TimeProgramConstant.EnumFLDCommand.XeLamp:
                    this.CreatePossibleValueList_Int(entry, out valueList, TimeProgramConstant.POWER_ON_OFF);
                    break;
                case TimeProgramConstant.EnumFLDCommand.Response:
                    this.CreatePossibleValueList_Int(entry, out valueList, TimeProgramConstant.RESPONSE_TEXTS);
                    break;
                case TimeProgramConstant.EnumFLDCommand.CellTemp:
                    this.CreatePossibleValueList_Int(entry, out valueList, TimeProgramConstant.POWER_ON_OFF);
                    break;
                case TimeProgramConstant.EnumFLDCommand.Gain:
                    this.CreatePossibleValueList_Int(entry, out valueList, TimeProgramConstant.GAIN_TEXTS);
                    break;
                case TimeProgramConstant.EnumFLDCommand.Sensitivity:
                    this.CreatePossibleValueList_Int(entry, out valueList, TimeProgramConstant.SENSITIVITY_TEXTS);
                    break;
                case TimeProgramConstant.EnumFLDCommand.ExWavelength:
                case TimeProgramConstant.EnumFLDCommand.ExWavelength2Ch:
                case TimeProgramConstant.EnumFLDCommand.ExWavelength3Ch:
                case TimeProgramConstant.EnumFLDCommand.ExWavelength4Ch:
                case TimeProgramConstant.EnumFLDCommand.EmWavelength:
                case TimeProgramConstant.EnumFLDCommand.EmWavelength2Ch:
                case TimeProgramConstant.EnumFLDCommand.EmWavelength3Ch:
                case TimeProgramConstant.EnumFLDCommand.EmWavelength4Ch:
                case TimeProgramConstant.EnumFLDCommand.RecorderRange:
                case TimeProgramConstant.EnumFLDCommand.RecorderRange2Ch:
                case TimeProgramConstant.EnumFLDCommand.RF_Plot:
                case TimeProgramConstant.EnumFLDCommand.Zero:
                case TimeProgramConstant.EnumFLDCommand.Mark:
                default:
                    break;
            }

            return valueList;
        }


        /// <summary>
        /// エントリからValueListを作成する
        /// </summary>
        /// <param name="entry">エントリ</param>
        /// <param name="valueList">値リスト</param>
        /// <param name="displayValue">表示値</param>
        private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList, string[] displayValue)
        {
            valueList = null;
            ValueListItem item;
            // The allowed integers come from the entry through the base class. A null result
            // leaves valueList null, so the command gets no choice list.
            int[] possibleValue = base.GetPossiblesValueInt(entry);

            if (possibleValue != null)
            {
                valueList = new ValueList();
                // Values and texts are paired by index. For example, with possible values {0, 1}
                // and a two-element POWER_ON_OFF array, value 0 shows the first text and value 1
                // the second.
                for (int i = 0; i < possibleValue.Count(); i++)
                {
                    item = valueList.ValueListItems.Add(possibleValue[i]);
                    // If there are fewer texts than values, the extra items keep their default
                    // display text instead of failing.
                    if (i < displayValue.Length)
                    {
                        item.DisplayText = displayValue[i];
                    }
                }
            }
        }

        /// <summary>
        /// エントリからValueListを作成する
        /// </summary>
        /// <param name="entry">エントリ</param>
        /// <param name="valueList">値リスト</param>
        private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList)
        {
            // This overload gives each item only its integer value, so the item's own default text
            // is shown.
            valueList = null;
            int[] possibleValue = base.GetPossiblesValueInt(entry);

            if (possibleValue != null)
            {
                valueList = new ValueList();
                foreach (int v in possibleValue)
                {
                    valueList.ValueListItems.Add(v);
                }
            }
        }


        /// <summary>
        /// 対象コマンドの初期値を全体から探し出す。
        /// </summary>
        /// <param name="commandObject">コマンド(列挙)</param>
        /// <returns>Entryから取得した初期値</returns>
        public override object GetInitialValue(object commandObject)
        {

            // Anything that is not an EnumFLDCommand has no initial value.
            if (!(commandObject is TimeProgramConstant.EnumFLDCommand))
            {
                return null;
            }
            TimeProgramConstant.EnumFLDCommand command = (TimeProgramConstant.EnumFLDCommand)commandObject;

            IUCKeyValue value = null;
            object defaultValue = null;

            // This is the same lookup as in GetCommandKeyValue. When no entry matches, value is
            // null, none of the type checks below succeed, and null is returned.
            value = base.CommandCollection.Entries.FirstOrDefault(
                target => this.GetCommand(target) == command);


            // The entry's interface type decides which base getter is used, so the result is a
            // boxed int, a boxed double or a string.
            if (value is IUCKeyValueInt)
            {
                defaultValue = base.GetDefaultValueInt(value);
            }
            else if (value is IUCKeyValueDouble)
            {
                defaultValue = base.GetDefaultValueDouble(value);
            }
            else if (value is IUCKeyValueString)
            {
                defaultValue = base.GetDefaultValueString(value);
            }

            return defaultValue;
        }
    }
}
