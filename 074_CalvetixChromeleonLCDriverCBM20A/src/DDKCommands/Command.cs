/*
 * Builds a general DDK command whose run sends a module command by direct control. CreateCommand
 * registers the command on the owning device, wires a CommandAction to OnCommand and a preflight
 * action to OnPreflightCommand, then wraps the interface together with its UC name.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands
{
    /// <summary>
    /// A general DDK command that runs a module command (UC name and argument) by direct control.
    /// </summary>
    public class Command : CMCommand
    {
        public Command(string ddkKey, ICommand command, string ucKey)
            : base(PropertyType.GeneralCommandType(), ddkKey, command, ucKey)
        {
        }

        public static Command CreateCommand(IDevice owner, IDeviceControl control, string ddkName, string ucName,
            string argument, string unitID, bool notUseInDemo, DriverLogger logger)
        {
            // Help text is looked up from the unit ID and the DDK name.
            string helpText = PropertyHelpFactory.CreateHelpText(unitID, ddkName);
            ICommand commandIF = owner.CreateCommand(ddkName, helpText);

            CommandAction action = new CommandAction(logger, control, ddkName, ucName, argument);
            // The UC name and argument are captured in the action now and sent each time the
            // command runs.
            commandIF.OnCommand += action.Execute;
            CommandPreflightAction preflight = new CommandPreflightAction(logger, control, notUseInDemo);
            // notUseInDemo reaches only the preflight action.
            commandIF.OnPreflightCommand += preflight.Execute;

            return new Command(ddkName, commandIF, ucName);
        }
    }
}
