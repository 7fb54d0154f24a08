/*
 * Ramp-set events are accepted and ignored; Execute does not use its arguments.
 */
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public class SetRampAction : ISetRampAction
    {
        public void Execute(SetRampEventArgs args)
        {
            // nothing to do
        }
    }
}
