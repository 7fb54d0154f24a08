/*
 * Builds the time-program command choices for detector A or B from the module's command
 * collection. Each key-value entry maps to a UVD command by its ID, and entries that map to
 * nothing are skipped. CreateCommandValueListItem produces one module item whose Tag is a list of
 * commands. Each command's Tag in turn holds its selectable values, or null for commands typed in
 * freely. GetInitialValue finds a command's entry again through GetCommandKeyValue and returns its
 * default in the entry's own type.
 */
using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Infragistics.Win;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// Time program commands of the UV detector A/B: command list, possible values, initial values.
    /// </summary>
    internal class TimeProgramCommandInformation : TimeProgramCommandInformationBase
    {
        /// <summary>
        /// Marks entries that are no UVD command, so they are left out of the command list.
        /// </summary>
        private const TimeProgramConstant.EnumUVDCommand NO_COMMAND = TimeProgramConstant.EnumUVDCommand.Unknown;

        internal TimeProgramCommandInformation(TimeProgramConstant.EnumModule moduleType, string moduleName, object resource)
            : base(moduleType, moduleName, resource)
        {
            // The base constructor has already set ModuleName from the argument. Here it is
            // replaced by the formatted detector label, with ModelName as the first argument and
            // the A or B text as the second.
            switch (ModuleType)
            {
                case TimeProgramConstant.EnumModule.UVD_A:
                    ModuleName = string.Format(Properties.Resources.TimeProgram_Module_Detector, ModelName, Properties.Resources.TimeProgram_Module_DetA);
                    return;
                case TimeProgramConstant.EnumModule.UVD_B:
                    ModuleName = string.Format(Properties.Resources.TimeProgram_Module_Detector, ModelName, Properties.Resources.TimeProgram_Module_DetB);
                    return;
            }
            // Any module type other than UVD_A or UVD_B ends with an empty module name.
            ModuleName = string.Empty;
        }

        protected override IUCKeyValue GetCommandKeyValue(object command)
        {
            if (command is TimeProgramConstant.EnumUVDCommand)
            {
                TimeProgramConstant.EnumUVDCommand target = (TimeProgramConstant.EnumUVDCommand)command;
                // Returns the first entry whose ID maps to the requested command, or null if none
                // does. The mapping runs for each entry until one matches.
                return CommandCollection.Entries.FirstOrDefault<IUCKeyValue>(_ => GetCommand(_) == target);
            }
            return null;
        }

        /// <summary>The UVD command of a command entry (A and B share the IDs); NO_COMMAND for others.</summary>
        private TimeProgramConstant.EnumUVDCommand GetCommand(IUCKeyValue entry)
        {
            // For modules other than A and B every entry maps to NO_COMMAND, so
            // CreateCommandValueListItem returns null for them.
            if (entry == null || (ModuleType != TimeProgramConstant.EnumModule.UVD_A && ModuleType != TimeProgramConstant.EnumModule.UVD_B))
            {
                return NO_COMMAND;
            }
            if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_UVD_WAVELENGTH_1CH) return TimeProgramConstant.EnumUVDCommand.Wavelength1Ch;
            if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_UVD_WAVELENGTH_2CH) return TimeProgramConstant.EnumUVDCommand.Wavelength2Ch;
            if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_UVD_LAMP) return TimeProgramConstant.EnumUVDCommand.Lamp;
            if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_UVD_RESPONSE) return TimeProgramConstant.EnumUVDCommand.Response;
            if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_UVD_POLARITY) return TimeProgramConstant.EnumUVDCommand.Polarity;
            if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_UVD_CELL_TEMP) return TimeProgramConstant.EnumUVDCommand.CellTemp;
            if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_UVD_WASTE) return TimeProgramConstant.EnumUVDCommand.Waste;
            if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_UVD_RECORDER_RANGE) return TimeProgramConstant.EnumUVDCommand.RecorderRange;
            if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_UVD_SPD_PLOT) return TimeProgramConstant.EnumUVDCommand.SPD_Plot;
            if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_UVD_ZERO) return TimeProgramConstant.EnumUVDCommand.Zero;
            if (entry.ID == MethodUIResources.ID_TIME_PROGRAM_UVD_MARK) return TimeProgramConstant.EnumUVDCommand.Mark;
            return NO_COMMAND;
        }

        /// <summary>The module item; its Tag holds the command list (null when the module has no command).</summary>
        public override object CreateCommandValueListItem()
        {
            // The collection is refreshed first, so the list reflects the current entries.
            UpdateCommandCollection();
            ValueList commandValueList = null;
            if (CommandCollection != null)
            {
                foreach (IUCKeyValue entry in CommandCollection.Entries)
                {
                    TimeProgramConstant.EnumUVDCommand cmdId = GetCommand(entry);
                    // Entries without a mapped ID are skipped, not shown as unknown.
                    if (cmdId == NO_COMMAND)
                    {
                        continue;
                    }
                    string name = GetCommandText(entry);
                    // The list is created only for the first mapped entry. A module whose entries
                    // all map to nothing therefore returns null, not an empty list.
                    if (commandValueList == null)
                    {
                        commandValueList = new ValueList();
                    }
                    // An empty command text falls back to the enum name, for example
                    // "Wavelength1Ch". The item's Tag is the possible-value list from
                    // CreatePossibleValues.
                    commandValueList.ValueListItems.Add(cmdId, name == string.Empty ? cmdId.ToString() : name).Tag = CreatePossibleValues(cmdId, entry);
                }
            }
            if (commandValueList == null)
            {
                return null;
            }
            // The module item's value is the module type and its text is the name set in the
            // constructor.
            ValueListItem item = new ValueListItem(this.ModuleType, this.ModuleName);
            item.Tag = commandValueList;
            return item;
        }

        /// <summary>Selectable values of lamp, response, polarity and waste; null for the commands entered freely.</summary>
        private ValueList CreatePossibleValues(TimeProgramConstant.EnumUVDCommand command, IUCKeyValue entry)
        {
            switch (command)
            {
                case TimeProgramConstant.EnumUVDCommand.Lamp:
                    return CreatePossibleValueList(entry, TimeProgramConstant.LAMP_TEXTS, false);
                case TimeProgramConstant.EnumUVDCommand.Response:
                    // Response texts are indexed by the value, the others by position.
                    return CreatePossibleValueList(entry, TimeProgramConstant.RESPONSE_TEXTS, true);
                case TimeProgramConstant.EnumUVDCommand.Polarity:
                    return CreatePossibleValueList(entry, TimeProgramConstant.POLARITY_TEXTS, false);
                case TimeProgramConstant.EnumUVDCommand.Waste:
                    return CreatePossibleValueList(entry, TimeProgramConstant.WASTE_TEXTS, false);
            }
            return null;
        }

        private ValueList CreatePossibleValueList(IUCKeyValue entry, string[] displayValue, bool textByValue)
        {
            // No integer range means no list, and the command is then treated like a freely
            // entered one.
            int[] ranges = this.GetPossiblesValueInt(entry);
            if (ranges == null)
            {
                return null;
            }
            ValueList valueList = new ValueList();
            for (int i = 0; i < ranges.Length; i++)
            {
                ValueListItem valueItem = valueList.ValueListItems.Add(ranges[i]);
                // Example: ranges {0, 2}. By value, the texts are taken from index 0 and 2. By
                // position, they come from index 0 and 1.
                int textIndex = textByValue ? ranges[i] : i;
                // A value or position outside the text array, including a negative value, gets no
                // display text.
                if (0 <= textIndex && textIndex < displayValue.Length)
                {
                    valueItem.DisplayText = displayValue[textIndex];
                }
            }
            return valueList;
        }

        public override object GetInitialValue(object commandObject)
        {
            if (!(commandObject is TimeProgramConstant.EnumUVDCommand))
            {
                return null;
            }
            // The entry's interface type decides the type of the default returned.
            IUCKeyValue entry = GetCommandKeyValue(commandObject);
            if (entry is IUCKeyValueInt)
            {
                return this.GetDefaultValueInt(entry);
            }
            if (entry is IUCKeyValueDouble)
            {
                return this.GetDefaultValueDouble(entry);
            }
            if (entry is IUCKeyValueString)
            {
                return this.GetDefaultValueString(entry);
            }
            // No matching entry, or an entry of another value type, gives null.
            return null;
        }
    }
}
