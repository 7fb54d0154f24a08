/*
 * Describes the time-program commands of a UV detector module, channel A or B, for an Infragistics
 * editor. Entries in the inherited CommandCollection are matched to EnumUVDCommand values by their
 * resource ID in GetCommand, and every other method looks entries up through that mapping.
 * CreateCommandValueListItem first calls UpdateCommandCollection and then builds a tree of value
 * lists: the module item's Tag holds the list of commands, and each command item's Tag holds its
 * list of allowed values, if it has one. GetInitialValue uses the same mapping to find an entry
 * and read its default value.
 */
using System;
using System.Linq;

using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Infragistics.Win;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.UVD.Properties;
using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.CBM20A.CommonData;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// UVD-specific subclass; shared behaviour such as CommandCollection, GetCommandText and the
    /// range and default readers comes from TimeProgramCommandInformationBase.
    /// </summary>
    internal class TimeProgramCommandInformation
        : TimeProgramCommandInformationBase
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="TimeProgramCommandInformation"/> class.
        /// </summary>
        /// <param name="moduleType">Type of the module.</param>
        /// <param name="moduleName">Name of the module.</param>
        /// <param name="resource">The resource.</param>
        internal TimeProgramCommandInformation(TimeProgramConstant.EnumModule moduleType,
                                                string moduleName,
                                                object resource) : base(moduleType, moduleName, resource)
        {
            // Replaces the name the base constructor set from moduleName with a detector label
            // built from ModelName and the channel-letter resource.
            switch (ModuleType)
            {
                case TimeProgramConstant.EnumModule.UVD_A:
                    ModuleName = string.Format(Properties.Resources.TimeProgram_Module_Detector, ModelName, Properties.Resources.TimeProgram_Module_DetA);
                    return;
                case TimeProgramConstant.EnumModule.UVD_B:
                    ModuleName = string.Format(Properties.Resources.TimeProgram_Module_Detector, ModelName, Properties.Resources.TimeProgram_Module_DetB);
                    return;
            }
            // Reached only for module types other than UVD_A and UVD_B, which get an empty name.
            ModuleName = string.Empty;
        }
        #endregion

        /// <summary>
        /// Scans CommandCollection.Entries in order and returns the first entry whose ID maps to
        /// the requested command. It returns null when the argument is not an EnumUVDCommand or
        /// when no entry matches.
        /// </summary>
        protected override IUCKeyValue GetCommandKeyValue(object command)
        {
            IUCKeyValue commandKeyValue = null;
            if (command is TimeProgramConstant.EnumUVDCommand)
            {
                TimeProgramConstant.EnumUVDCommand targetCommandType =
                    (TimeProgramConstant.EnumUVDCommand)command;
                commandKeyValue = CommandCollection.Entries.FirstOrDefault<IUCKeyValue>(_ => GetCommand(_) == targetCommandType);
            }
            return commandKeyValue;
        }
        /// <summary>
        /// Maps an entry's ID to a command by comparing it against the UVD resource ID constants in
        /// turn. It returns -1 cast to the enum when the entry is null, the module is not UVD_A or
        /// UVD_B, or the ID is not recognised, and callers test for that value.
        /// </summary>
        private TimeProgramConstant.EnumUVDCommand GetCommand(IUCKeyValue entry)
        {
            TimeProgramConstant.EnumUVDCommand ret = (TimeProgramConstant.EnumUVDCommand)(-1);
            if (entry != null)
            {
                if ((ModuleType == TimeProgramConstant.EnumModule.UVD_A) || (ModuleType == TimeProgramConstant.EnumModule.UVD_B))
                {
                    if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_UVD_WAVELENGTH_1CH)
                    {
                        ret = TimeProgramConstant.EnumUVDCommand.Wavelength1Ch;
                    }
                    else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_UVD_WAVELENGTH_2CH)
                    {
                        ret = TimeProgramConstant.EnumUVDCommand.Wavelength2Ch;
                    }
                    else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_UVD_LAMP)
                    {
                        ret = TimeProgramConstant.EnumUVDCommand.Lamp;
                    }
                    else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_UVD_RESPONSE)
                    {
                        ret = TimeProgramConstant.EnumUVDCommand.Response;
                    }
                    else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_UVD_POLARITY)
                    {
                        ret = TimeProgramConstant.EnumUVDCommand.Polarity;
                    }
                    else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_UVD_CELL_TEMP)
                    {
                        ret = TimeProgramConstant.EnumUVDCommand.CellTemp;
                    }
                    else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_UVD_WASTE)
                    {
                        ret = TimeProgramConstant.EnumUVDCommand.Waste;
                    }
                    else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_UVD_RECORDER_RANGE)
                    {
                        ret = TimeProgramConstant.EnumUVDCommand.RecorderRange;
                    }
                    else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_UVD_SPD_PLOT)
                    {
                        ret = TimeProgramConstant.EnumUVDCommand.SPD_Plot;
                    }
                    else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_UVD_ZERO)
                    {
                        ret = TimeProgramConstant.EnumUVDCommand.Zero;
                    }
                    else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_UVD_MARK)
                    {
                        ret = TimeProgramConstant.EnumUVDCommand.Mark;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds the module's top-level item, with ModuleType as the data value and ModuleName as
        /// the display text. Its Tag holds the command list.
        /// </summary>
        public override object CreateCommandValueListItem()
        {
            ValueListItem item = null;
            ValueList commandValueList = null;

            // Refreshes CommandCollection before CreateCommandList and GetCommand read it.
            UpdateCommandCollection();
            item = new ValueListItem(this.ModuleType, this.ModuleName);

            if (item != null)
            {
                commandValueList = CreateCommandList();

                if (commandValueList != null)
                {
                    item.Tag = commandValueList;
                }
                else
                {
                    // If no entry maps to a known command, the module yields null instead of an
                    // item with an empty list.
                    item = null;
                }
            }

            return item;
        }

        /// <summary>
        /// Creates the list the first time a recognised command is found, so it stays null when
        /// CommandCollection is null or no entry maps. Example: entries for Lamp and for an unknown
        /// ID give a list that holds only Lamp.
        /// </summary>
        private ValueList CreateCommandList()
        {
            ValueList onlinePossibleCommand = null;

            if (this.CommandCollection != null)
            {
                foreach (IUCKeyValue entry in CommandCollection.Entries)
                {
                    TimeProgramConstant.EnumUVDCommand cmdId = (TimeProgramConstant.EnumUVDCommand)(-1);
                    string name = string.Empty;
                    cmdId = GetCommand(entry);

                    // Create the name.
                    name = this.GetCommandText(entry);
                    // Uses the enum member name, such as "Lamp", when the base supplies no text.
                    // For unmapped entries the name is computed but never used.
                    if (name == string.Empty)
                    {
                        name = cmdId.ToString();
                    }

                    // Skips entries whose ID gave the -1 sentinel.
                    if ((int)cmdId != -1)
                    {
                        if (onlinePossibleCommand == null)
                        {
                            onlinePossibleCommand = new ValueList();
                        }

                        // Add returns the new item, so its Tag can take the allowed-values list
                        // directly. That list is null for commands that have no value list.
                        onlinePossibleCommand.ValueListItems.Add(cmdId, name).Tag =
                            CreatePossibleValues(cmdId, entry);
                    }
                }
            }
            return onlinePossibleCommand;
        }

        /// <summary>
        /// Only Lamp, Response, Polarity and Waste get a value list. The wavelength, CellTemp,
        /// RecorderRange, SPD_Plot, Zero and Mark commands, and any other value, return null.
        /// </summary>
        private ValueList CreatePossibleValues(TimeProgramConstant.EnumUVDCommand command,
                                                IUCKeyValue entry)
        {
            ValueList valueList = null;
            switch (command)
            {
                case TimeProgramConstant.EnumUVDCommand.Wavelength1Ch:
                case TimeProgramConstant.EnumUVDCommand.Wavelength2Ch:
                    break;
                case TimeProgramConstant.EnumUVDCommand.Lamp:
                    this.CreatePossibleValueList_Int(entry, out valueList, TimeProgramConstant.LAMP_TEXTS);
                    break;
                case TimeProgramConstant.EnumUVDCommand.Response:
                    this.CreatePossibleValueList_ResponseInt(entry, out valueList, TimeProgramConstant.RESPONSE_TEXTS);
                    break;
                case TimeProgramConstant.EnumUVDCommand.Polarity:
                    this.CreatePossibleValueList_Int(entry, out valueList, TimeProgramConstant.POLARITY_TEXTS);
                    break;
                case TimeProgramConstant.EnumUVDCommand.CellTemp:
                    break;
                case TimeProgramConstant.EnumUVDCommand.Waste:
                    this.CreatePossibleValueList_Int(entry, out valueList, TimeProgramConstant.WASTE_TEXTS);
                    break;
                case TimeProgramConstant.EnumUVDCommand.RecorderRange:
                    break;
                case TimeProgramConstant.EnumUVDCommand.SPD_Plot:
                    break;
                case TimeProgramConstant.EnumUVDCommand.Zero:
                    break;
                case TimeProgramConstant.EnumUVDCommand.Mark:
                    break;
                default:
                    break;
            }

            return valueList;
        }

        /// <summary>
        /// Labels values by position: the i-th allowed value gets the i-th display text. Example:
        /// ranges {0,1,2} with two texts label the first two values, and the third is added without
        /// an assigned text.
        /// </summary>
        private void CreatePossibleValueList_Int(IUCKeyValue entry,
                                                    out ValueList valueList,
                                                    string[] displayValue)
        {
            valueList = null;
            ValueListItem valueItem = null;            

            // Get the range.
            int[] ranges = this.GetPossiblesValueInt(entry);
            // A null range from the base leaves valueList null, so the command item's Tag is null.
            if (ranges != null)
            {
                valueList = new ValueList();
                for (int i = 0; i < ranges.Length; i++)
                {
                    valueItem = valueList.ValueListItems.Add(ranges[i]);
                    if (i < displayValue.Length)
                    {
                        valueItem.DisplayText = displayValue[i];
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the positional overload, this uses each value itself as the index into the texts.
        /// Example: ranges {2,5} with four texts give 2 the text at index 2, and 5 is added without
        /// one.
        /// </summary>
        private void CreatePossibleValueList_ResponseInt(IUCKeyValue entry,
                                                    out ValueList valueList,
                                                    string[] displayValue)
        {
            valueList = null;
            ValueListItem valueItem = null;

            // Get the range.
            int[] ranges = this.GetPossiblesValueInt(entry);
            if (ranges != null)
            {
                valueList = new ValueList();
                for (int i = 0; i < ranges.Length; i++)
                {
                    valueItem = valueList.ValueListItems.Add(ranges[i]);
                    if (ranges[i] < displayValue.Length)
                    {
                        valueItem.DisplayText = displayValue[ranges[i]];
                    }
                }
            }
        }

        /// <summary>
        /// Adds every allowed value with no display text, in the order the base returns them.
        /// </summary>
        private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList)
        {
            valueList = null;

            // Get the range.
            int[] ranges = this.GetPossiblesValueInt(entry);
            if (ranges != null)
            {
                valueList = new ValueList();
                foreach (int value in ranges)
                {
                    valueList.ValueListItems.Add(value);
                }
            }
        }

        /// <summary>
        /// Finds the entry for the command the same way GetCommandKeyValue does, then reads its
        /// default through the reader for its key-value type. The integer check runs first, then
        /// double, then string.
        /// </summary>
        public override object GetInitialValue(object commandObject)
        {
            if (!(commandObject is TimeProgramConstant.EnumUVDCommand))
            {
                // Anything that is not a UVD command has no initial value.
                return null;
            }

            TimeProgramConstant.EnumUVDCommand command
                = (TimeProgramConstant.EnumUVDCommand)commandObject;

            IUCKeyValue test = null;
            object value = null;

            test = CommandCollection.Entries.
                    FirstOrDefault<IUCKeyValue>(target => GetCommand(target) == command);
            if (test is IUCKeyValueInt)
            {
                value = this.GetDefaultValueInt(test);
            }
            else if (test is IUCKeyValueDouble)
            {
                value = this.GetDefaultValueDouble(test);
            }
            else if (test is IUCKeyValueString)
            {
                value = this.GetDefaultValueString(test);
            }

            // Stays null when no entry matches or the entry implements none of the three typed
            // interfaces.
            return value;
        }
    }
}
