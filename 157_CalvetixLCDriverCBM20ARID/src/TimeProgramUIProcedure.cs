/*
 * Supplies the detector-specific parts of the time program screen: the command choices shown for
 * each detector port, the default value of a command, and the conversion of a row's module,
 * command and value into a command object for port A or B. COMMANDS links the resource IDs of the
 * command collection to the RV command values, and both the list building and the default lookup
 * go through it. GetModuleType turns an RID module on port B into RID_B. That module type then
 * decides both the port number in CreateTimeProgramCommand and the DetA or DetB name in the
 * command information.
 */
using System;
using System.Globalization;
using System.Linq;
using Infragistics.Win;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.UniversalControl.KeyValueInterfaces;
using RV = Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumRIDCommand;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// タイムプログラム画面のRID固有処理: the detector's commands (from the method UI resources
    /// that MethodUIResourceProcedure builds), their initial values and the RID command of a row
    /// (DetA on port A, DetB on port B).
    /// </summary>
    internal class TimeProgramUIProcedure : TimeProgramUIProcedureBase
    {
        /// <summary>Resource IDs of the method UI command list and the command each one stands for.</summary>
        private static readonly Tuple<string, RV>[] COMMANDS =
        {
            Tuple.Create(ResourcePropertyConst.ID_TIME_PROGRAM_RID_RESPONSE, RV.Response),
            Tuple.Create(ResourcePropertyConst.ID_TIME_PROGRAM_RID_POLARITY, RV.Polarity),
            Tuple.Create(ResourcePropertyConst.ID_TIME_PROGRAM_RID_THRESHOLDLEVEL, RV.ThresholdLevel),
            Tuple.Create(ResourcePropertyConst.ID_TIME_PROGRAM_RID_CELL_TEMP, RV.CellTemp),
            Tuple.Create(ResourcePropertyConst.ID_TIME_PROGRAM_RID_RECORDER_RANGE, RV.RecorderRange),
            Tuple.Create(ResourcePropertyConst.ID_TIME_PROGRAM_RID_BALANCE, RV.Balance),
            Tuple.Create(ResourcePropertyConst.ID_TIME_PROGRAM_RID_PURGE_START, RV.PurgeStart),
            Tuple.Create(ResourcePropertyConst.ID_TIME_PROGRAM_RID_PURGE_END, RV.PurgeEnd),
            Tuple.Create(ResourcePropertyConst.ID_TIME_PROGRAM_RID_ZERO, RV.Zero),
            Tuple.Create(ResourcePropertyConst.ID_TIME_PROGRAM_RID_MARK, RV.Mark),
        };

        /// <summary>
        /// The RID command of a row; null for a command of another module. A value the command
        /// cannot take (not a number) leaves the command's initial value.
        /// </summary>
        protected override TimeProgramData.CommandBase CreateTimeProgramCommand(object module, object command, object value)
        {
            // Anything but an RV value, including null, belongs to another module and gets no
            // command.
            if (!(command is RV))
            {
                return null;
            }
            // Port 1 is used only for a module boxed as EnumModule.RID_B; RID_A, any other value
            // or a module of another type gives port 0.
            int port = (module is TimeProgramConstant.EnumModule && (TimeProgramConstant.EnumModule)module == TimeProgramConstant.EnumModule.RID_B) ? 1 : 0;
            double number;
            // The value is turned into text and parsed back with the invariant culture, so a
            // double 12.5 or the text "12.5" both give 12.5 under any system locale. Null becomes
            // an empty string and fails to parse, as does any text that is not a number.
            bool hasNumber = double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            switch ((RV)command)
            {
                case RV.Response:
                    var response = TimeProgramData.RID_Command_Response.Create(port);
                    // The integer commands truncate: a value of 3.7 sets 3.
                    if (hasNumber) response.Response = (int)number;
                    return response;
                case RV.Polarity:
                    var polarity = TimeProgramData.RID_Command_PolarityType.Create(port);
                    if (hasNumber) polarity.Polarity = (int)number;
                    return polarity;
                case RV.ThresholdLevel:
                    var threshold = TimeProgramData.RID_Command_ThresholdLevel.Create(port);
                    if (hasNumber) threshold.ThresholdLevel = number;
                    return threshold;
                case RV.CellTemp:
                    var cellTemperature = TimeProgramData.RID_Command_CellTemperature.Create(port);
                    if (hasNumber) cellTemperature.Temperature = number;
                    return cellTemperature;
                case RV.RecorderRange:
                    var range = TimeProgramData.RID_Command_RecorderOutputRange.Create(port);
                    if (hasNumber) range.RecorderRange = number;
                    return range;
                case RV.Balance:
                    // The remaining commands take no value, so value is ignored for them.
                    return TimeProgramData.RID_Command_Balance.Create(port);
                case RV.PurgeStart:
                    return TimeProgramData.RID_Command_PurgeStart.Create(port);
                case RV.PurgeEnd:
                    return TimeProgramData.RID_Command_PurgeEnd.Create(port);
                case RV.Zero:
                    return TimeProgramData.RID_Command_Zero.Create(port);
                case RV.Mark:
                    return TimeProgramData.RID_Command_Mark.Create(port);
            }
            // Reached only by an RV value not named in the switch.
            return null;
        }

        protected override TimeProgramCommandInformationBase CreateCommnadInfoarmation(TimeProgramConstant.EnumModule moduleType, string moduleText, object resourceObject)
        {
            return new TimeProgramCommandInformation(moduleType, moduleText, resourceObject);
        }

        /// <summary>The RID on port A is RID_A, on port B RID_B; other modules as the base maps them.</summary>
        protected override void GetModuleType(int moduleID, int port, string moduleName, out TimeProgramConstant.EnumModule moduleType, out string moduleText)
        {
            // The base mapping runs first, so every module keeps its usual type and text; only an
            // RID overrides both.
            base.GetModuleType(moduleID, port, moduleName, out moduleType, out moduleText);
            if (moduleID == ResourcePropertyConst.MODULE_TYPE_RID)
            {
                // Any port other than MODULE_PORT_B maps to RID_A, not only port A.
                moduleType = (port == ResourcePropertyConst.MODULE_PORT_B) ? TimeProgramConstant.EnumModule.RID_B : TimeProgramConstant.EnumModule.RID_A;
                moduleText = moduleName;
            }
        }

        public override object GetInitialValue(TimeProgramConstant.EnumModule type, object command)
        {
            // The module type is not used: the default comes from the command map alone and is
            // null until that map exists.
            return (this._timeProgramCommnadMap == null) ? null : this._timeProgramCommnadMap.GetInitialValue(command);
        }

        /// <summary>The RID's command list: commands with their choices (response, polarity).</summary>
        private class TimeProgramCommandInformation : TimeProgramCommandInformationBase
        {
            internal TimeProgramCommandInformation(TimeProgramConstant.EnumModule moduleType, string moduleName, object resource)
                : base(moduleType, moduleName, resource)
            {
                // Replaces the module name passed to the base with the model name plus DetA or
                // DetB; only RID_B gives DetB.
                ModuleName = string.Format(Properties.Resources.TimeProgram_Module_Detector, ModelName,
                    (moduleType == TimeProgramConstant.EnumModule.RID_B) ? Properties.Resources.TimeProgram_Module_DetB : Properties.Resources.TimeProgram_Module_DetA);
            }

            protected override IUCKeyValue GetCommandKeyValue(object command)
            {
                // Refreshed before it is read; if the collection is still null afterwards, no
                // entry can be found.
                UpdateCommandCollection();
                if (!(command is RV) || CommandCollection == null)
                {
                    return null;
                }
                // Finds the first collection entry whose ID is paired with this command in
                // COMMANDS; with no such entry the result is null.
                return CommandCollection.Entries.FirstOrDefault(entry => COMMANDS.Any(c => c.Item1 == entry.ID && c.Item2 == (RV)command));
            }

            public override object CreateCommandValueListItem()
            {
                UpdateCommandCollection();
                if (CommandCollection == null)
                {
                    return null;
                }
                ValueList commands = new ValueList();
                foreach (IUCKeyValue entry in CommandCollection.Entries)
                {
                    // Entries whose IDs are not in COMMANDS do not appear in the list.
                    Tuple<string, RV> command = COMMANDS.FirstOrDefault(c => c.Item1 == entry.ID);
                    if (command == null)
                    {
                        continue;
                    }
                    // Each command item holds the RV value with the entry's text, and its Tag
                    // later gets the list of allowed values, if there is one.
                    ValueListItem item = commands.ValueListItems.Add(command.Item2, GetCommandText(entry));
                    int[] possibles = GetPossiblesValueInt(entry);
                    string[] texts = (command.Item2 == RV.Response) ? TimeProgramConstant.RESPONSE_TEXTS : TimeProgramConstant.POLARITY_TEXTS;
                    // A command with no possible values keeps no value list in its Tag.
                    if (possibles != null)
                    {
                        ValueList values = new ValueList();
                        for (int i = 0; i < possibles.Length; i++)
                        {
                            // Responses are shown by their code, polarities in their listed order.
                            int index = (command.Item2 == RV.Response) ? possibles[i] : i;
                            // A code past the end of the text table is shown as its number. For
                            // example, Response possibles {0, 3} use RESPONSE_TEXTS[0] and [3],
                            // while polarity possibles {0, 3} use POLARITY_TEXTS[0] and [1].
                            values.ValueListItems.Add(possibles[i], (index < texts.Length) ? texts[index] : possibles[i].ToString());
                        }
                        item.Tag = values;
                    }
                }
                // The result nests three levels: the module item, whose Tag is a list of commands,
                // and each command item, whose Tag is a list of values.
                return new ValueListItem(ModuleType, ModuleName) { Tag = commands };
            }

            /// <summary>The default of the command's value; null for a command without a value.</summary>
            public override object GetInitialValue(object commandObject)
            {
                IUCKeyValue entry = GetCommandKeyValue(commandObject);
                // An int default is preferred; a double default is used only when there is no int
                // one, and the result is null when neither exists.
                return GetDefaultValueInt(entry) ?? GetDefaultValueDouble(entry);
            }
        }
    }
}
