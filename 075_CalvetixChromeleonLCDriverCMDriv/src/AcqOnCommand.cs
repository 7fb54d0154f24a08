/*
 * Builds the AcqOn method symbol for one signal and hooks up its handlers. Create is the only way
 * in, because the constructor is private. It subscribes the run-time action and a
 * PreflightAcqOnCommand, built from the device control, directly to the command's events. It then
 * passes the key to the base with no actions, so each handler is attached once.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public class AcqOnCommand : CMCommand
    {
        private static readonly string DDKID_Format = "@Signal#{0}.AcqOn";
        
        private AcqOnCommand(string DDKKey, ICommand command, string ucKey)
            : base(new PropertyType(PropertyCategory.Method, PropertyOption.None),
                DDKKey,
                command,
                ucKey
            )
        {
        }

        public static AcqOnCommand Create(
            string signalID, 
            ICommand command, 
            IDeviceControl control, 
            DriverLogger logger)
        {
            command.OnCommand += new AcqOnCommandAction(logger).Execute;
            command.OnPreflightCommand += new PreflightAcqOnCommand(logger,control).Execute;

            return new AcqOnCommand(string.Format(DDKID_Format,signalID), command, "");
        }
    }

    public class AcqOnCommandAction : ICommandAction
    {
        private readonly DriverLogger _logger;
        public AcqOnCommandAction(DriverLogger logger)
        {
            _logger = logger;
        }

        public void Execute(CommandEventArgs args)
        {
        }
}
}
