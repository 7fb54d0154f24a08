using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Infragistics.Win;
using Calvetix.BELRARO.CBM20A.CommonData;
using static Calvetix.BELRARO.CBM20A.CommonData.TimeProgramConstant;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Autosampler.Properties;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// This class defines a map between a module command and an external inading command.
    /// </summary>
    internal class TimeProgramCommandInformation : TimeProgramCommandInformationBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="moduleType">Module type.</param>
        /// <param name="moduleName">Module name</param>
        /// <param name="resource">Resource of the module</param>
        internal TimeProgramCommandInformation(EnumModule moduleType,
                                               string moduleName,
                                               object resource)
            : base(moduleType, moduleName, resource)
        {
            // The module name passed in is replaced by the localized autosampler name, so the time
            // program always shows this text regardless of the caller's value.
            ModuleName = Properties.Resources.TimeProgram_Module_Autosampler;            
        }

        /// <summary>
        /// Gets the command key value specified by the given command. 
        /// </summary>
        /// <param name="command"></param>
        /// <returns>Command key value</returns>
        /// <remarks>
        /// Overrides the base method.
        /// </remarks>
        protected override IUCKeyValue GetCommandKeyValue(object command)
        {
            IUCKeyValue commandKeyValue = null;

            // Any command that is not an EnumAutosamplerCommand yields null rather than a cast
            // exception.
            if (command is EnumAutosamplerCommand)
            {
                EnumAutosamplerCommand targetCommandType = (EnumAutosamplerCommand)command;

                // Returns the first entry whose ID maps to the requested command; an entry with an
                // unknown ID maps to NoCommand, so asking for NoCommand can return such an entry.
                commandKeyValue = CommandCollection.Entries.FirstOrDefault(
                        x => ((EnumAutosamplerCommand)GetCommandType(x) == targetCommandType) );
            }

            return commandKeyValue;
        }

        /// <summary>
        /// Gets command type.
        /// </summary>
        /// <param name="entry">Key value pair for the command.</param>
        /// <returns>Command type</returns>
        private object GetCommandType(IUCKeyValue entry)
        {
            // A null entry returns null, and the cast in GetCommandKeyValue would then throw;
            // FirstOrDefault only passes entries from Entries, so this relies on the collection
            // holding no nulls.
            if (entry == null) return null;

            // IDs not listed below fall back to NoCommand.
            EnumAutosamplerCommand commandType = EnumAutosamplerCommand.Unknown;
            if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_AUTOSAMPLER_INJECT)
                commandType = EnumAutosamplerCommand.Inject;
            else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_AUTOSAMPLER_RINSE)
                commandType = EnumAutosamplerCommand.Rinse;
            else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_AUTOSAMPLER_SPURGE)
                commandType = EnumAutosamplerCommand.Spurge;

            return commandType;
        }

        /// <summary>
        /// Creates a command object to be applied to ValueListItem.
        /// </summary>
        /// <remarks>
        /// Override the base methid.
        /// </remarks>
        public override object CreateCommandValueListItem()
        {
            ValueListItem valueListItem = null;
            ValueList commandList = null;

            // Update CommandCollection.
            UpdateCommandCollection();

            // Create a value list item for a module
            valueListItem = new ValueListItem(ModuleType, ModuleName);

            // The constructor never returns null, so this test always passes; the result is null
            // only when no command could be listed.
            if (valueListItem != null)
            {
                // Create a value list for commands
                commandList = CreateCommandList();

                // A module with no recognized commands is dropped entirely, so the caller gets
                // null instead of an empty module entry.
                if (commandList != null)
                    valueListItem.Tag = commandList;
                else
                    valueListItem = null;
            }

            return valueListItem;
        }

        /// <summary>
        /// Creates a value list for commmands
        /// </summary>
        /// <returns>A value list object</returns>
        private ValueList CreateCommandList()
        {
            ValueList commandList = null;
            ValueListItem commandItem = null;

            // With no collection the list stays null, which makes CreateCommandValueListItem
            // return null.
            if (CommandCollection != null)
            {
                foreach (IUCKeyValue entry in CommandCollection.Entries)
                {
                    EnumAutosamplerCommand command = EnumAutosamplerCommand.Unknown;
                    string commandText = string.Empty;
                    
                    command = GetCommand(entry);
                    commandText = GetCommandText(entry);
                    // An entry without display text falls back to the enum member name, so the row
                    // is never blank.
                    if (commandText == string.Empty) commandText = command.ToString();

                    // Entries outside the three known IDs, or any entry when the module type is
                    // not EXTERNAL_ROUTING_AUTOSAMPLER, are skipped.
                    if (command != EnumAutosamplerCommand.Unknown)
                    {
                        // The list is created lazily so that a module with no valid command
                        // returns null rather than an empty list.
                        if (commandList == null) commandList = new ValueList();
                        commandItem =commandList.ValueListItems.Add(command, commandText);

                        commandItem.Tag = CreatePossibleValues_Autosampler(command, entry);
                    }
                }
            }

            return commandList;
        }

        /// <summary>
        /// Gets a member of module command by specifying IRCKeyValue instance.
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        private EnumAutosamplerCommand GetCommand(IUCKeyValue entry)
        {
            EnumAutosamplerCommand commandType = EnumAutosamplerCommand.Unknown;

            // Unlike GetCommandType, this mapping also requires the external routing module type;
            // otherwise every entry maps to NoCommand.
            if ((entry != null) && (ModuleType == EnumModule.Autosampler))
            {
                if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_AUTOSAMPLER_RINSE)
                    commandType = EnumAutosamplerCommand.Rinse;
                else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_AUTOSAMPLER_INJECT)
                    commandType = EnumAutosamplerCommand.Inject;
                else if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_AUTOSAMPLER_SPURGE)
                    commandType = EnumAutosamplerCommand.Spurge;
            }

            return commandType;
        }


        /// <summary>
        /// Creates a value list used in the Program window.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="entry"></param>
        /// <returns></returns>
        private ValueList CreatePossibleValues_Autosampler(EnumAutosamplerCommand command, IUCKeyValue entry)
        {
            // The autosampler commands get no value choices, so every command item carries a null
            // Tag.
            ValueList valueList = null;

            return valueList;
        }

        /// <summary>
        /// Gets an initial value by specifing command. (Override the base method)
        /// </summary>
        /// <param name="commandObject">Command</param>
        /// <returns>Default value</returns>
        /// <remarks>
        /// Overrides the base method.
        /// </remarks>
        public override object GetInitialValue(object commandObject)
        {
            // Non-autosampler commands return null so the caller can treat them as having no
            // initial value.
            if ((commandObject is EnumAutosamplerCommand) == false) return null;

            EnumAutosamplerCommand command = (EnumAutosamplerCommand)commandObject;
            IUCKeyValue Entry = null;
            object initialValue = null;
            // get interface
            Entry = CommandCollection.Entries.FirstOrDefault(target => GetCommand(target) == command);

            // The default is read according to the entry's value type; an entry of another type,
            // or no match, gives null.
            if (Entry is IUCKeyValueInt)
            {
                initialValue = GetDefaultValueInt(Entry);
            }
            else if (Entry is IUCKeyValueDouble)
            {
                initialValue = GetDefaultValueDouble(Entry);
            }
            else if (Entry is IUCKeyValueString)
            {
                initialValue = GetDefaultValueString(Entry);
            }
            return initialValue;
        }
    }
}
