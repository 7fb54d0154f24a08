/*
 * Builds a DDK command that hands execution to CommandAction and preflight to
 * CommandPreflightAction, and wraps the result as a TimeProgramCommand keyed by the DDK and UC
 * names.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands
{
    public class TimeProgramCommand : CMCommand
    {
        public TimeProgramCommand(string ddkKey, ICommand command, string ucKey)
            : base(PropertyType.GeneralCommandType(), ddkKey, command, ucKey)
        {
        }

        /// <summary>
        /// Creates the DDK command that runs the module's time program command.
        /// </summary>
        public static TimeProgramCommand CreateCommand(IDevice owner, IDeviceControl control,
            string ddkName, string ucName, string unitID, DriverLogger logger)
        {
            // Help text comes from the unit ID and DDK name before the command exists, because
            // CreateCommand takes it as an argument.
            string helpText = PropertyHelpFactory.CreateHelpText(unitID, ddkName);
            ICommand commandIF = owner.CreateCommand(ddkName, helpText);

            CommandAction action = new CommandAction(logger, control, ddkName, ucName, "");
            commandIF.OnCommand += action.Execute;
            // notUseInDemo keeps its default of false, so unlike the rinse command this preflight
            // does not refuse simulation mode.
            CommandPreflightAction preflight = new CommandPreflightAction(logger, control);
            commandIF.OnPreflightCommand += preflight.Execute;

            return new TimeProgramCommand(ddkName, commandIF, ucName);
        }
    }

}
