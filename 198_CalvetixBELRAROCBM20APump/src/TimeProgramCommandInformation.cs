using System;
using System.Linq;
using CalvetixResources = Calvetix.BELRARO.CBM20A.Pump.Properties.Resources;
using static Calvetix.BELRARO.CBM20A.CommonData.TimeProgramConstant;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>
	/// This class is the definition class modules and module information and command information(each instruments) on time program.
	/// </summary>
	internal class TimeProgramCommandInformation : TimeProgramCommandInformationBase
	{
		#region [constructor]
		#region <<TimeProgramCommandInformation()>>
		/// <summary>
		/// This method is constructor TimeProgramCommandInformation class.
		/// </summary>
		/// <param name="moduleType">Module Type</param>
		/// <param name="moduleName">Module Name</param>
		/// <param name="resource">Rapid resource</param>
		internal TimeProgramCommandInformation(TimeProgramConstant.EnumModule moduleType, string moduleName, IUCResources resource)
            : base(moduleType, moduleName, resource)
        {
			// Overrides the name passed to the base constructor, so the pump module always shows
			// the pump resource text whatever moduleName was given.
			ModuleName = CalvetixResources.TimeProgram_Module_Pump;
        }
        #endregion
        #endregion

        /// <summary>
        /// Get IRCKeyValue for given command
        /// </summary>
        /// <param name="command">command type</param>
        /// <returns>command entry if value is valid, otherwise null</returns>
        protected override IUCKeyValue GetCommandKeyValue(object command)
        {
            IUCKeyValue rtn = null;

            // Any other command type, including null, falls through and yields null rather than
            // throwing.
            if (command is TimeProgramConstant.EnumPumpCommand)
            {
                TimeProgramConstant.EnumPumpCommand targetCommandType = (TimeProgramConstant.EnumPumpCommand)command;
                // Matches by mapping each entry's ID back to a command; when several entries map
                // to the same command, the first one wins.
                rtn = CommandCollection.Entries.FirstOrDefault(x => GetCommand(x) == targetCommandType);
            }

            return rtn;
        }

        /// <summary>
        /// Returns command for given entry by comparing ID
        /// </summary>
        /// <param name="entry">IRCKeyValue</param>
        /// <returns>command type if ID matches, otherwise -1</returns>
        private TimeProgramConstant.EnumPumpCommand GetCommand(IUCKeyValue entry)
        {
            // -1 is the "no command" sentinel; callers compare against this same cast to skip
            // entries that are not solenoid valve commands.
            TimeProgramConstant.EnumPumpCommand command = (TimeProgramConstant.EnumPumpCommand)(-1);

			// Only a Pump module maps IDs; for any other module type every entry returns the
			// sentinel.
			if (entry != null && ModuleType == TimeProgramConstant.EnumModule.Pumps)
			{
				if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_PUMP_SV_A)
                {
					command = TimeProgramConstant.EnumPumpCommand.SV_PumpA;
                }
				else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_PUMP_SV_B)
                {
					command = TimeProgramConstant.EnumPumpCommand.SV_PumpB;
                }
				else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_PUMP_SV_C)
                {
					command = TimeProgramConstant.EnumPumpCommand.SV_PumpC;
                }
				else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_PUMP_SV_D)
                {
					command = TimeProgramConstant.EnumPumpCommand.SV_PumpD;
                }
			}

            return command;
        }

        /// <summary>
        /// Create ValueListItem of given module
        /// </summary>
        /// <returns>ValueListItem of the module with its command list, or null if there are no commands</returns>
        public override object CreateCommandValueListItem()
        {
			ValueListItem item = null;
			ValueList list = null;

            // The command collection is refreshed first so that the list below reflects the
            // current resource entries.
            UpdateCommandCollection();

            item = new ValueListItem(ModuleType, ModuleName);

            // This check never fails after a constructor call; the item is dropped below only when
            // no command list can be built.
            if (item != null)
            {
                list = CreateCommandList();

                if (list != null)
                {
                    item.Tag = list;
                }
                else
                {
                    // A module with no recognised commands yields null, so callers can leave it
                    // out of the module list.
                    item = null;
                }
            }

			return item;
        }

        /// <summary>
        /// Create command list
        /// </summary>
        /// <returns>ValueList of command name with CommandID corresponding to module ID </returns>
        private ValueList CreateCommandList()
        {
			ValueList rtnList = null;
            // The list starts as null and is created lazily, so it stays null when no entry maps
            // to a known command.
            CreateCommandList_EachPump(CommandCollection, null, ref rtnList);
            return rtnList;
        }

        /// <summary>
        /// Create command list
        /// </summary>
        /// <param name="commandCollection">IRCKeyValueCollection</param>
        /// <param name="addCollection">collection that receives the added entries</param>
        /// <param name="commandList">ValueList the commands are added to</param>
        /// <returns>ValueList of command name with CommandID corresponding to module ID </returns>
        private ValueList CreateCommandList_EachPump(IUCKeyValueCollection commandCollection, IUCKeyValueCollection addCollection, ref ValueList commandList)
        {
			ValueListItem valueListItem = null;

            if (commandCollection != null)
            {
                TimeProgramConstant.EnumPumpCommand command = (TimeProgramConstant.EnumPumpCommand)(-1);
                string commandString = string.Empty;
                object item;

                foreach (IUCKeyValue entry in commandCollection.Entries)
                {
                    command = GetCommand(entry);
                    commandString = GetCommandText(entry);

                    // Falls back to the enum name when the entry has no display text, for example
                    // "PUMP_SV_A".
                    if (commandString == string.Empty)
                    {
                        commandString = command.ToString();
                    }

                    // Entries whose ID is not one of the four valve IDs are skipped, so they never
                    // reach the list.
                    if (command != (TimeProgramConstant.EnumPumpCommand)(-1))
                    {
                        if (commandList == null)
                        {
							commandList = new ValueList();
                        }

                        // Duplicate check: a second entry mapping to a command already in the list
                        // is ignored, keeping the first entry's text and possible values.
                        item = commandList.ValueListItems.All.FirstOrDefault(target =>
                            {
                                bool ret = false;
                                ValueListItem lo_ValueListItem = target as ValueListItem;
                                if (lo_ValueListItem != null && lo_ValueListItem.DataValue is TimeProgramConstant.EnumPumpCommand && (TimeProgramConstant.EnumPumpCommand)lo_ValueListItem.DataValue == command)
                                {
                                    ret = true;
                                }
                                return ret;
                            });


                        if (item == null)
                        {
							valueListItem = commandList.ValueListItems.Add(command, commandString);
							// The possible values travel in the item's Tag so the grid can offer
							// them once this command is chosen.
							valueListItem.Tag = CreatePossibleValues(command, entry);
							if (addCollection != null)
							{
								// Only entries actually added are collected, so addCollection
								// mirrors the list contents without duplicates.
								addCollection.Add(entry);
							}
                        }
                    }
                }
            }

            return commandList;
        }

		/// <summary>
        /// Create possible values of given command
        /// </summary>
        /// <param name="command">command type</param>
        /// <param name="entry">IRCKeyValue</param>
        /// <returns>ValueList of possible values</returns>
        private ValueList CreatePossibleValues(TimeProgramConstant.EnumPumpCommand command, IUCKeyValue entry)
        {
            ValueList list = null;

            switch (command)
            {
                case TimeProgramConstant.EnumPumpCommand.SV_PumpA:
				case TimeProgramConstant.EnumPumpCommand.SV_PumpB:
				case TimeProgramConstant.EnumPumpCommand.SV_PumpC:
				case TimeProgramConstant.EnumPumpCommand.SV_PumpD:
                    // All four valves take named string settings; the Value is stored and the
                    // DisplayValue is shown.
                    CreatePossibleValueList_String(entry, out list);
                    break;
                // Unknown commands get a null value list, which leaves the item's Tag empty.
                default:
                    break;
            }

            return list;
        }

        /// <summary>
        /// Create possible value list for int commands
        /// </summary>
        /// <param name="entry">IRCKeyValue</param>
        /// <param name="valueList">ValueList of possible values</param>
        private void CreatePossibleValueList_Int(IUCKeyValue entry, out ValueList valueList)
        {
            valueList = null;
            int[] possibleValue = GetPossiblesValueInt(entry);

            if (possibleValue != null)
            {
                valueList = new ValueList();

                foreach (int value in possibleValue)
                {
                    valueList.ValueListItems.Add(value);
                }
            }
        }

        /// <summary>
        /// Create possible value list for string commands
        /// </summary>
        /// <param name="entry">IRCKeyValue</param>
        /// <param name="valueList">ValueList of possible values</param>
        private void CreatePossibleValueList_String(IUCKeyValue entry, out ValueList valueList)
        {
            valueList = null;
            IUCKeyIdentificationPossibleValuesNamedString[] values = GetPossiblesValueString(entry);

            // No possible values gives a null list rather than an empty one.
            if (values != null)
            {
                valueList = new ValueList();

                foreach (IUCKeyIdentificationPossibleValuesNamedString value in values)
                {
                    valueList.ValueListItems.Add(value.Value, value.DisplayValue);
                }
            }
        }

        /// <summary>
        /// Get default value of given command
        /// </summary>
        /// <param name="commandObject">command object</param>
        /// <returns>Command's default value</returns>
        public override object GetInitialValue(object commandObject)
        {
            if (!(commandObject is TimeProgramConstant.EnumPumpCommand))
            {
                return null;
            }

            TimeProgramConstant.EnumPumpCommand command = (TimeProgramConstant.EnumPumpCommand)commandObject;
			IUCKeyValue entry = null;
            object retDefaultValue = null;

            // entry is null when no entry maps to the command; none of the type checks then match
            // and the result is null.
            entry = CommandCollection.Entries.FirstOrDefault(x => GetCommand(x) == command);

            // The default is read according to the entry's value type; an entry of any other type
            // gives null.
            if (entry is IUCKeyValueInt)
            {
                retDefaultValue = GetDefaultValueInt(entry);
            }
			else if (entry is IUCKeyValueDouble)
			{
				retDefaultValue = GetDefaultValueDouble(entry);
			}
			else if (entry is IUCKeyValueString)
			{
				retDefaultValue = GetDefaultValueString(entry);
			}

            return retDefaultValue;
        }
    }
}
