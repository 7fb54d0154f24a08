using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources;
using Calvetix.ChromeleonLCDriver.CMDriver;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands
{
    /// <summary>
    /// Creates a general-type command that carries its DDK key and UC key with no custom action or
    /// preflight.
    /// </summary>
    public class TimeProgramCommand : CMCommand
    {
        public TimeProgramCommand(string ddkKey, ICommand command, string ucKey)
            : base(PropertyType.GeneralCommandType(), ddkKey, command, ucKey)
        {
        }
    }

}
