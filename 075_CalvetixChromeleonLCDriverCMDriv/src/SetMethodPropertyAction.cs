/*
 * Handles a set-property event by passing its arguments to DDKPropertyUpdater.UpdatePropertyOnly.
 */
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public class SetMethodPropertyAction : ISetPropertyAction
    {
        public void Execute(SetPropertyEventArgs args)
        {
            DDKPropertyUpdater.UpdatePropertyOnly(args);
        }
    }
}
