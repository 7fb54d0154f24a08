/*
 * Maps the entries of a resource command collection to the three autosampler command values and
 * builds the value list the time program editor offers for this module. CreateCommandValueListItem
 * refreshes the collection, then builds one module item whose Tag holds a sublist with one item
 * per recognised command. Entries that are not recognised are skipped, and if none are recognised
 * the module item itself is null. GetCommandKeyValue and GetInitialValue work the other way, from
 * a command value back to its entry and that entry's default value.
 */
using System.Linq;
using Infragistics.Win;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    internal class TimeProgramCommandInformation : TimeProgramCommandInformationBase
    {
        internal TimeProgramCommandInformation(TimeProgramConstant.EnumModule moduleType, string moduleName, object resource)
            : base(moduleType, moduleName, resource)
        {
            // Overrides the module name passed to the constructor, so every instance shows the
            // same resource label.
            ModuleName = Properties.Resources.TimeProgram_Module_Autosampler;
        }

        /// <summary>
        /// Returns the first entry whose ID maps to the requested command, or null when the
        /// argument is not an autosampler command or nothing matches. Asking for Unknown matches
        /// the first entry with an unrecognised ID.
        /// </summary>
        protected override IUCKeyValue GetCommandKeyValue(object command)
        {
            IUCKeyValue resultValue = null;
            if (command is TimeProgramConstant.EnumAutosamplerCommand)
            {
                TimeProgramConstant.EnumAutosamplerCommand targetCommandType = (TimeProgramConstant.EnumAutosamplerCommand)command;
                resultValue = CommandCollection.Entries.FirstOrDefault(
                    x => (TimeProgramConstant.EnumAutosamplerCommand)GetCommandType(x) == targetCommandType);
            }

            return resultValue;
        }

        /// <summary>
        /// Unlike GetCommand, this mapping ignores ModuleType; a null entry gives null, and an
        /// unmatched ID gives Unknown.
        /// </summary>
        private object GetCommandType(IUCKeyValue entry)
        {
            if (entry == null)
            {
                return null;
            }

            TimeProgramConstant.EnumAutosamplerCommand command = TimeProgramConstant.EnumAutosamplerCommand.Unknown;
            if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_AUTOSAMPLER_INJECT)
            {
                command = TimeProgramConstant.EnumAutosamplerCommand.Inject;
            }
            else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_AUTOSAMPLER_RINSE)
            {
                command = TimeProgramConstant.EnumAutosamplerCommand.Rinse;
            }
            else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_AUTOSAMPLER_SPURGE)
            {
                command = TimeProgramConstant.EnumAutosamplerCommand.Spurge;
            }

            return command;
        }

        public override object CreateCommandValueListItem()
        {
            ValueListItem listItem = null;
            ValueList commnadList = null;
            // Refreshes CommandCollection before the list is built from it.
            UpdateCommandCollection();
            listItem = new ValueListItem(ModuleType, ModuleName);
            if (listItem != null)
            {
                commnadList = CreateCommandList();
                if (commnadList != null)
                {
                    listItem.Tag = commnadList;
                }
                else
                {
                    // With no recognised command the module item is dropped, and the caller gets
                    // null.
                    listItem = null;
                }
            }
            return listItem;
        }

        private ValueList CreateCommandList()
        {
            ValueList commnadList = null;
            if (CommandCollection != null)
            {
                foreach (IUCKeyValue entry in CommandCollection.Entries)
                {
                    TimeProgramConstant.EnumAutosamplerCommand command = TimeProgramConstant.EnumAutosamplerCommand.Unknown;
                    string commandString = string.Empty;
                    command = GetCommand(entry);
                    commandString = GetCommandText(entry);
                    // Falls back to the enum name when the entry supplies no text.
                    if (commandString == string.Empty)
                    {
                        commandString = command.ToString();
                    }

                    // Unknown entries are left out, and the sublist is created only once the first
                    // recognised entry appears.
                    if (command != TimeProgramConstant.EnumAutosamplerCommand.Unknown)
                    {
                        if (commnadList == null)
                        {
                            commnadList = new ValueList();
                        }
                        ValueListItem item = commnadList.ValueListItems.Add(command, commandString);
                        item.Tag = CreatePossibleValues_Autosampler(command, entry);
                    }
                }
            }
            return commnadList;
        }

        /// <summary>
        /// Returns Unknown for a null entry, for any module type other than Autosampler, or for an
        /// ID that matches none of the three; CreateCommandList uses Unknown to skip the entry.
        /// </summary>
        private TimeProgramConstant.EnumAutosamplerCommand GetCommand(IUCKeyValue entry)
        {
            TimeProgramConstant.EnumAutosamplerCommand command = TimeProgramConstant.EnumAutosamplerCommand.Unknown;
            if (entry != null && ModuleType == TimeProgramConstant.EnumModule.Autosampler)
            {
                if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_AUTOSAMPLER_RINSE)
                {
                    command = TimeProgramConstant.EnumAutosamplerCommand.Rinse;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_AUTOSAMPLER_INJECT)
                {
                    command = TimeProgramConstant.EnumAutosamplerCommand.Inject;
                }
                else if (entry.ID == ResourcePropertyConst.ID_TIME_PROGRAM_AUTOSAMPLER_SPURGE)
                {
                    command = TimeProgramConstant.EnumAutosamplerCommand.Spurge;
                }
            }

            return command;
        }

        private ValueList CreatePossibleValues_Autosampler(TimeProgramConstant.EnumAutosamplerCommand command, IUCKeyValue entry)
        {
            return null ;
        }

        /// <summary>
        /// Finds the first entry for the command and reads its default through the base-class
        /// getter that matches the entry's value type. Returns null for a non-command argument, a
        /// missing entry, or an entry of another value type.
        /// </summary>
        public override object GetInitialValue(object commandObject)
        {
            if (!(commandObject is TimeProgramConstant.EnumAutosamplerCommand))
            {
                return null;
            }

            TimeProgramConstant.EnumAutosamplerCommand command = (TimeProgramConstant.EnumAutosamplerCommand)commandObject;
            IUCKeyValue targetEntry = null;
            object resultValue = null;

            targetEntry = CommandCollection.Entries.FirstOrDefault(target => GetCommand(target) == command);
            if (targetEntry is IUCKeyValueInt)
            {
                resultValue = GetDefaultValueInt(targetEntry);
            }
            else if (targetEntry is IUCKeyValueDouble)
            {
                resultValue = GetDefaultValueDouble(targetEntry);
            }
            else if (targetEntry is IUCKeyValueString)
            {
                resultValue = GetDefaultValueString(targetEntry);
            }

            return resultValue;
        }
    }
}
