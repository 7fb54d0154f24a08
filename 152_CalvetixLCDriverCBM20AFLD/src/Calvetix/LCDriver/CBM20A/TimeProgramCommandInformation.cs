/*
 * Builds the command choices for a time-program table for fluorescence detector modules FLD_A and
 * FLD_B, from a base-class CommandCollection of key/value entries. The constructor sets the
 * module's display name, and CreateCommandValueListItem calls UpdateCommandCollection, then builds
 * a nested Infragistics ValueList. It has one item per module, its Tag holds the list of commands,
 * and each command's Tag holds its list of allowed values or null. GetCommand maps an entry's ID
 * to an EnumFLDCommand and is the one lookup shared by GetCommandKeyValue, CreateCommandList and
 * GetInitialValue. The last two lookups read CommandCollection as they find it and do not refresh
 * it first.
 */
using System;
using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Infragistics.Win;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A
{
    namespace FLD
    {
        /// <summary>
        /// タイムプログラムのコマンド情報を管理するクラス
        /// </summary>
        class TimeProgramCommandInformation : TimeProgramCommandInformationBase
        {
            /// <summary>
            /// TimeProgramCommandInformationクラスのコンストラクタ
            /// </summary>
            internal TimeProgramCommandInformation(TimeProgramConstant.EnumModule moduleType, string moduleName, object resource)
                : base(moduleType, moduleName, resource)
            {
                // The display name depends only on the module type passed to the base constructor
                // and read back through ModuleType.
                switch (ModuleType)
                {
                    // 蛍光検出器A
                    case TimeProgramConstant.EnumModule.FLD_A:
                        // Fills the shared detector format resource with ModelName and the
                        // detector-A label resource.
                        ModuleName = string.Format(Properties.Resources.TimeProgram_Module_Detector, ModelName, Properties.Resources.TimeProgram_Module_DetA);
                        break;

                    // 蛍光検出器B
                    case TimeProgramConstant.EnumModule.FLD_B:
                        // Uses the same format as detector A, with the detector-B label resource.
                        ModuleName = string.Format(Properties.Resources.TimeProgram_Module_Detector, ModelName, Properties.Resources.TimeProgram_Module_DetB);
                        break;

                    // Any other module type gets an empty name. Because GetCommand then maps every
                    // entry to Unknown, CreateCommandValueListItem returns null for such a module.
                    default:
                        ModuleName = string.Empty;
                        break;
                }
            }

            /// <summary>
            /// 引数のcommandに一致するITimeProgramCommandEntryを返します。
            /// </summary>
            /// <param name="command">コマンドに指定したenum</param>
            /// <returns>一致するITimeProgramCommandEntry</returns>
            protected override IUCKeyValue GetCommandKeyValue(Object command)
            {
                IUCKeyValue cEntry = null;
                // Input that is not an EnumFLDCommand, including null or another module's enum,
                // returns null without searching.
                if (command is TimeProgramConstant.EnumFLDCommand)
                {
                    TimeProgramConstant.EnumFLDCommand commandType = (TimeProgramConstant.EnumFLDCommand)command;
                    // The first entry whose mapped command matches wins, so a duplicated ID
                    // resolves to its earlier entry. Passing Unknown matches the first entry that
                    // GetCommand cannot map, not null.
                    cEntry = CommandCollection.Entries.FirstOrDefault((x) => GetCommand(x) == commandType);
                }
                return cEntry;
            }

            /// <summary>
            /// シーケンスのperformタグの中のcommandタグのenum
            /// </summary>
            /// <param name="entry"></param>
            /// <returns></returns>
            private TimeProgramConstant.EnumFLDCommand GetCommand(IUCKeyValue entry)
            {
                // Starts as Unknown so that every path not listed below falls through to that
                // value.
                TimeProgramConstant.EnumFLDCommand commandType = TimeProgramConstant.EnumFLDCommand.Unknown;
                if (entry != null)
                {
                    // Only FLD_A and FLD_B map entries to commands. For any other module type
                    // every entry resolves to UNKNOWN, so CreateCommandList adds nothing and
                    // GetInitialValue finds no entry.
                    if ((ModuleType == TimeProgramConstant.EnumModule.FLD_A) || (ModuleType == TimeProgramConstant.EnumModule.FLD_B))
                    {
                        // The IDs are tested in a fixed order, and the first equal ID decides the
                        // command. The 1ch emission and excitation IDs map to the enum values
                        // without a channel suffix.
                        if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EM_1CH)
                        {
                            commandType = TimeProgramConstant.EnumFLDCommand.EmWavelength;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EM_2CH)
                        {
                            commandType = TimeProgramConstant.EnumFLDCommand.EmWavelength2Ch;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EM_3CH)
                        {
                            commandType = TimeProgramConstant.EnumFLDCommand.EmWavelength3Ch;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EM_4CH)
                        {
                            commandType = TimeProgramConstant.EnumFLDCommand.EmWavelength4Ch;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EX_1CH)
                        {
                            commandType = TimeProgramConstant.EnumFLDCommand.ExWavelength;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EX_2CH)
                        {
                            commandType = TimeProgramConstant.EnumFLDCommand.ExWavelength2Ch;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EX_3CH)
                        {
                            commandType = TimeProgramConstant.EnumFLDCommand.ExWavelength3Ch;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_EX_4CH)
                        {
                            commandType = TimeProgramConstant.EnumFLDCommand.ExWavelength4Ch;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_XE_LAMP)
                        {
                            // The Xe lamp command gets its allowed values from POWER_ON_OFF in
                            // CreatePossibleValues.
                            commandType = TimeProgramConstant.EnumFLDCommand.XeLamp;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_RESPONSE)
                        {
                            // The response command is the only one whose labels are picked by
                            // value rather than by position.
                            commandType = TimeProgramConstant.EnumFLDCommand.Response;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_CELL_TEMP)
                        {
                            commandType = TimeProgramConstant.EnumFLDCommand.CellTemp;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_GAIN)
                        {
                            commandType = TimeProgramConstant.EnumFLDCommand.Gain;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_SENSITIVITY)
                        {
                            commandType = TimeProgramConstant.EnumFLDCommand.Sensitivity;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_RECORDER_RANGE)
                        {
                            commandType = TimeProgramConstant.EnumFLDCommand.RecorderRange;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_RECORDER_RANGE_2CH)
                        {
                            commandType = TimeProgramConstant.EnumFLDCommand.RecorderRange2Ch;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_RF_PLOT)
                        {
                            // The RF plot, zero and mark commands get no allowed-value list, so
                            // the table leaves their value unrestricted.
                            commandType = TimeProgramConstant.EnumFLDCommand.RF_Plot;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_ZERO)
                        {
                            commandType = TimeProgramConstant.EnumFLDCommand.Zero;
                        }
                        else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_FLD_MARK)
                        {
                            commandType = TimeProgramConstant.EnumFLDCommand.Mark;
                        }
                    }
                }
                // UNKNOWN is returned for a null entry, an unrecognised ID, or a module type other
                // than FLD_A and FLD_B.
                return commandType;
            }

            /// <summary>
            /// 引数のcommendに対して初期値ゼロをOKとするかどうかを取得します。
            /// </summary>
            /// <param name="command">コマンドのenum</param>
            /// <returns>true : ゼロの場合、コマンドを削除する, false : ゼロの場合、ゼロを送る</returns>
            protected override bool CommandIsAllowZero(Object command)
            {
                // Input that is not an EnumFLDCommand is treated as not allowing zero.
                if (!( command is TimeProgramConstant.EnumFLDCommand)) return false;
                TimeProgramConstant.EnumFLDCommand commandType = (TimeProgramConstant.EnumFLDCommand)command;
                // Every command except the one tested below returns false, whatever the wavelength
                // mode.
                bool ret = false;
                //1chのEM波長は波長モードが1の場合にゼロを許可する
                if(
                    ( commandType == TimeProgramConstant.EnumFLDCommand.EmWavelength ) &&
                    ( WavelengthMode == 1 ) )
                {
                    // Only the 1ch emission wavelength qualifies, and only when WavelengthMode is
                    // exactly 1. For example, EmWavelength with mode 2 returns false, and
                    // EmWavelength2Ch with mode 1 also returns false.
                    ret = true;
                }
                return ret;
            }

            /// <summary>
            /// テーブルのコマンド列に表示する値リストアイテムを作成します。
            /// </summary>
            /// <returns></returns>
            public override object CreateCommandValueListItem()
            {
                ValueListItem item = null;
                ValueList valueList = null;

                // This runs before CommandCollection is read, so the list is built from the
                // collection as it stands after the update.
                UpdateCommandCollection();

                // The item's data value is the module enum itself, and its display text is the
                // name set in the constructor, which is empty for unsupported modules.
                item = new ValueListItem(ModuleType, ModuleName);
                if (item != null)
                {
                    valueList = CreateCommandList();
                    if (valueList != null)
                    {
                        // The table reads this Tag to offer the module's commands once the module
                        // is chosen.
                        item.Tag = valueList;
                    }
                    else
                    {
                        // When no entry maps to a known command, null is returned instead of a
                        // module item that has no commands.
                        item = null;
                    }
                }

                return item;
            }

            /// <summary>
            ///  テーブルのコマンド列に表示するリストアイテムを作成します。
            /// </summary>
            /// <returns></returns>
            private ValueList CreateCommandList()
            {
                ValueList command = null;

                // If the collection is null, the method returns null, just as it does for a
                // collection with no recognised entries.
                if (CommandCollection != null)
                {
                    foreach (IUCKeyValue entry in CommandCollection.Entries)
                    {
                        TimeProgramConstant.EnumFLDCommand commandType = TimeProgramConstant.EnumFLDCommand.Unknown;
                        string commandText = string.Empty;

                        commandType = GetCommand(entry);
                        // The text is fetched for every entry, but it is only used when the
                        // command is known.
                        commandText = GetCommandText(entry);

                        // When GetCommandText gives an empty string, the enum name is shown
                        // instead. For example, a gain entry with no text is listed as "Gain".
                        if (commandText == string.Empty)
                        {
                            commandText = commandType.ToString();
                        }

                        // Entries that map to Unknown are skipped, so unrecognised IDs never
                        // appear in the command column.
                        if (commandType != TimeProgramConstant.EnumFLDCommand.Unknown)
                        {
                            // The list is created on the first recognised entry, so the result
                            // stays null when none is found.
                            if (command == null)
                            {
                                command = new ValueList();
                            }
                            // Items keep the collection's order. The data value is the command
                            // enum, and the Tag holds the list of allowed values built for that
                            // entry, or null for commands entered freely.
                            command.ValueListItems.Add(commandType, commandText).Tag = CreatePossibleValues(commandType, entry);
                        }
                    }
                }

                return command;
            }

            /// <summary>
            /// 引数のコマンドに応じたリストを返します。
            /// </summary>
            /// <param name="command">コマンドのenum</param>
            /// <param name="entry">シーケンスファイルのエントリ</param>
            /// <returns>コマンドに応じたリスト</returns>
            private ValueList CreatePossibleValues(TimeProgramConstant.EnumFLDCommand command, IUCKeyValue entry)
            {
                ValueList pValueList = null;

                // Wavelength, recorder range, RF plot, zero and mark commands fall through with a
                // null list. The other five commands build a list from the entry's integer values.
                switch (command)
                {
                    case TimeProgramConstant.EnumFLDCommand.EmWavelength:
                    case TimeProgramConstant.EnumFLDCommand.EmWavelength2Ch:
                    case TimeProgramConstant.EnumFLDCommand.EmWavelength3Ch:
                    case TimeProgramConstant.EnumFLDCommand.EmWavelength4Ch:
                    case TimeProgramConstant.EnumFLDCommand.ExWavelength:
                    case TimeProgramConstant.EnumFLDCommand.ExWavelength2Ch:
                    case TimeProgramConstant.EnumFLDCommand.ExWavelength3Ch:
                    case TimeProgramConstant.EnumFLDCommand.ExWavelength4Ch:
                    case TimeProgramConstant.EnumFLDCommand.RecorderRange:
                    case TimeProgramConstant.EnumFLDCommand.RecorderRange2Ch:
                    case TimeProgramConstant.EnumFLDCommand.RF_Plot:
                    case TimeProgramConstant.EnumFLDCommand.Zero:
                    case TimeProgramConstant.EnumFLDCommand.Mark:
                        break;

                    case TimeProgramConstant.EnumFLDCommand.XeLamp:
                        // The lamp's values are labelled by their position in POWER_ON_OFF.
                        CreatePossibleValueList_Int(entry, out pValueList, TimeProgramConstant.POWER_ON_OFF);
                        break;

                    case TimeProgramConstant.EnumFLDCommand.Response:
                        // The response values use the overload that indexes RESPONSE_TEXTS by each
                        // value rather than by its position.
                        CreatePossibleValueList_ResponseInt(entry, out pValueList, TimeProgramConstant.RESPONSE_TEXTS);
                        break;

                    case TimeProgramConstant.EnumFLDCommand.CellTemp:
                        // Cell temperature shares the same POWER_ON_OFF labels as the lamp.
                        CreatePossibleValueList_Int(entry, out pValueList, TimeProgramConstant.POWER_ON_OFF);
                        break;

                    case TimeProgramConstant.EnumFLDCommand.Gain:
                        CreatePossibleValueList_Int(entry, out pValueList, TimeProgramConstant.GAIN_TEXTS);
                        break;

                    case TimeProgramConstant.EnumFLDCommand.Sensitivity:
                        CreatePossibleValueList_Int(entry, out pValueList, TimeProgramConstant.SENSITIVITY_TEXTS);
                        break;

                    // Unknown cannot arrive from CreateCommandList, because it filters that value
                    // out before calling here.
                    default:
                        break;
                }

                return pValueList;
            }

            /// <summary>
            /// INT型に指定できる値のリストを作成する
            /// </summary>
            /// <param name="entry">コマンドのエントリ</param>
            /// <param name="valueList">生成した値のリスト</param>
            /// <param name="displayValue">値の表示文字列</param>
            private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList, string[] displayValue)
            {
                valueList = null;
                ValueListItem item = null;

                // When GetPossiblesValueInt returns null, the out list stays null and the command
                // gets no Tag list.
                int[] valueArray = GetPossiblesValueInt(entry);
                if (valueArray != null)
                {
                    valueList = new ValueList();
                    for (int i = 0; i < valueArray.Length; i++)
                    {
                        item = valueList.ValueListItems.Add(valueArray[i]);
                        // The labels are matched by position: the i-th value gets displayValue[i].
                        // For example, values {1, 3} with four labels show labels 0 and 1. Values
                        // beyond the label count keep the item's default text.
                        if (i < displayValue.Length)
                        {
                            item.DisplayText = displayValue[i];
                        }
                    }
                }
            }
            /// <summary>
            /// INT型に指定できる値のリストを作成する
            /// </summary>
            /// <param name="entry">コマンドのエントリ</param>
            /// <param name="valueList">生成した値のリスト</param>
            /// <param name="displayValue">値の表示文字列</param>
            private void CreatePossibleValueList_ResponseInt(IUCKeyValue entry, out ValueList valueList, string[] displayValue)
            {
                valueList = null;
                ValueListItem item = null;

                int[] valueArray = GetPossiblesValueInt(entry);
                if (valueArray != null)
                {
                    valueList = new ValueList();
                    for (int i = 0; i < valueArray.Length; i++)
                    {
                        item = valueList.ValueListItems.Add(valueArray[i]);
                        // Here the value itself is the index: values {1, 3} with four labels show
                        // labels 1 and 3. A value equal to or above the label count keeps its
                        // default text.
                        if (valueArray[i] < displayValue.Length)
                        {
                            item.DisplayText = displayValue[valueArray[i]];
                        }
                    }
                }
            }
            /// <summary>
            /// INT型に指定できる値のリストを作成する
            /// </summary>
            /// <param name="entry">コマンドのエントリ</param>
            /// <param name="valueList">生成した値のリスト</param>
            private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList)
            {
                // This variant adds the integer values with no display labels at all.
                valueList = null;

                int[] valueArray = GetPossiblesValueInt(entry);
                if (valueArray != null)
                {
                    // Values are added in the order GetPossiblesValueInt returns them, and
                    // duplicates are not removed.
                    valueList = new ValueList();
                    foreach (int value in valueArray)
                    {
                        valueList.ValueListItems.Add(value);
                    }
                }
            }

            /// <summary>
            /// 引数のコマンドの初期値を返します。
            /// </summary>
            /// <param name="commandObject">コマンド</param>
            /// <returns>初期値</returns>
            public override object GetInitialValue(object commandObject)
            {
                // Input that is not an EnumFLDCommand yields null, which means no initial value.
                if (!(commandObject is TimeProgramConstant.EnumFLDCommand)) return null;

                TimeProgramConstant.EnumFLDCommand command = (TimeProgramConstant.EnumFLDCommand)commandObject;

                IUCKeyValue entry = null;
                object initial = null;

                // This uses the same first-match lookup as GetCommandKeyValue, so a duplicated ID
                // returns the default of its earlier entry.
                entry = CommandCollection.Entries.FirstOrDefault<IUCKeyValue>(target => GetCommand(target) == command);

                // The entry's interface type selects which default getter runs, tested in the
                // order int, double, string. A null entry, or one of any other type, leaves the
                // result null.
                if (entry is IUCKeyValueInt)
                {
                    initial = GetDefaultValueInt(entry);
                }
                else if (entry is IUCKeyValueDouble)
                {
                    initial = GetDefaultValueDouble(entry);
                }
                else if (entry is IUCKeyValueString)
                {
                    initial = GetDefaultValueString(entry);
                }

                // The boxed default is returned as-is, so callers must cast to the type that
                // matches the entry.
                return initial;
            }
        }
    }

}
