/*
 * Creates a ClearError command on the owner's DDK device, with help text looked up from the
 * PropertyHelp resources, and wraps it as a CMCommand. The DDK key and the resource key are both
 * ClearError. Running the command calls ClearError on the PDA control.
 */
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class ClearErrorCommand : CMCommand
    {
        private static readonly string DDKName = "ClearError";

        private static readonly string RCName = "ClearError";

        private ClearErrorCommand(string DDKKey, ICommand command, string rcKey)
            : base(PropertyType.GeneralCommandType(), DDKKey, command, rcKey)
        {
        }

        public static ClearErrorCommand Create(ICMDevice owner, IPDACMControl control, DriverLogger logger)
        {
            var _command = owner.AsIDevice().CreateCommand(DDKName, PropertyHelper.GetHelpText(Resources.PropertyHelp.ResourceManager, DDKName));

            _command.OnCommand += new ClearErrorCommandAction(logger, control).Execute;

            return new ClearErrorCommand(DDKName, _command, RCName);
        }
    }
}
