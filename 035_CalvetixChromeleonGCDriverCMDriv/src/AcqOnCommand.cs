/*
 * Wraps the acquisition-on command for one signal. Create hooks an execute handler and a preflight
 * handler onto the command's events. It then builds the wrapper keyed by the signal ID.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class AcqOnCommand : CMCommand
    {
        static readonly string DDKID_Format = "@Signal#{0}.AcqOn";

        private AcqOnCommand(string DDKKey, ICommand command, string ucKey)
            :base(new PropertyType(PropertyCategory.Method, PropertyOption.None), DDKKey, command, ucKey)
        { }

        public static AcqOnCommand Create(string signalID, ICommand command, IDeviceControl control, DriverLogger logger)
        {
            command.OnCommand +=new CommandEventHandler(new AcqOnCommandAction(logger).Execute);
            command.OnPreflightCommand += new CommandEventHandler(new PreflightAcqOnCommand(logger, control).Execute);
            // The signal ID fills the format, so signal "2" gets the key "@Signal#2.AcqOn". The
            // ucKey is left empty.
            return new AcqOnCommand(string.Format(DDKID_Format, signalID), command, "");
        }
    }
}
