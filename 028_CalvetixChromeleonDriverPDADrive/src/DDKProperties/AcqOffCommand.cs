/*
 * Wraps a channel's existing AcqOff DDK command as a CMCommand keyed per signal, and attaches the
 * off action and a preflight handler to it. Create is the only way to build one, because the
 * constructor is private.
 */
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class AcqOffCommand : CMCommand
    {
        private static readonly string DDKID_Format = "@Time.@Signal#{0}.AcqOff";

        private AcqOffCommand(string DDKKey, ICommand command, string rcKey)
            : base(new PropertyType(PropertyCategory.Action, PropertyOption.Executable), DDKKey, command, rcKey)
        {
        }

        public static AcqOffCommand Create(
            string signalID,
            ICommand command, IPDACMControl control, DriverLogger logger)
        {
            command.OnCommand += new AcqOffCommandAction(logger, control).Execute;
            command.OnPreflightCommand += new PreflightAcqOffCommand(logger, control).Execute;

            // For signal ID 3 the key is @Time.@Signal#3.AcqOff, and the resource key is left
            // empty.
            var ddkKey = string.Format(DDKID_Format, signalID);
            return new AcqOffCommand(ddkKey, command, string.Empty);
        }
    }
}
