/*
 * Builds host command symbols for the HS20 and binds each one to a direct-control action.
 * CreateCommand uses a standard command symbol when the factory recognises the DDK name, otherwise
 * a named custom one, attaches help text, and wires the action's Execute to the command event.
 * Commands flagged as not usable in methods also get a preflight handler. The symbol is then
 * wrapped together with its DDK and UC keys.
 */
using System;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.DDKCommands
{
	public class HS20Command : CMCommand
	{

        /// <summary>
        /// Registers the command under the general command property type, with the DDK key, the
        /// host symbol and the UC key passed straight to the base.
        /// </summary>
        public HS20Command( string ddkKey, ICommand command, string ucKey)
            : base(PropertyType.GeneralCommandType(), ddkKey, command, ucKey)
		{
		}

		public static HS20Command CreateCommand(  IDevice owner, IDeviceControl control, string ddkName, string ucName, EnumCategoryParam category, String unitID, bool notUseInMethod, bool notUseInDemo, DriverLogger logger)
		{
			string helpText = HS20PropertyHelpFactory.CreateHelpText(unitID, ddkName);

			ICommand command = null;
			StandardCommandID standardCommandID = default(StandardCommandID);
			// Standard command IDs map to symbols the host already defines, so those are created
			// through the device's standard-command API rather than by name.
			if (HS20CommandFactory.IsStandardCommand(ddkName, out standardCommandID))
			{
				command = CreateStandardCommand(owner, standardCommandID, helpText);
			}
			else
			{
				command = owner.CreateCommand(ddkName, helpText);
			}
			HS20CommandAction ddkAction = new HS20CommandAction(logger, control, ddkName, ucName, category, notUseInDemo);
			command.OnCommand += new CommandEventHandler(ddkAction.Execute);
			// Only commands barred from methods get the preflight handler, which logs an abort
			// entry when the device is not idle.
			if (notUseInMethod)
			{
				command.OnPreflightCommand += new CommandEventHandler(ddkAction.PreflightDirectControlCommand);
			}

			HS20Command driverCommand = new HS20Command(ddkName, command, ucName);
			return driverCommand;
		}

		public static ICommand CreateStandardCommand(IDevice device, StandardCommandID commandID, String helpText)
		{
			// With no device there is nothing to create the symbol on, so null is returned instead
			// of a command.
			if (device == null)
			{
				return null;
			}
			ICommand command = device.CreateStandardCommand(commandID);
			command.HelpText = helpText;
			return command;
		}

	}

}
