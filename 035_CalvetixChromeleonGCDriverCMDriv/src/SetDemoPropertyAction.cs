/*
 * Handles a property write in demo mode by passing the event arguments to
 * DDKPropertyUpdater.UpdatePropertyOnly.
 */
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriver {
    public class SetDemoPropertyAction : ISetPropertyAction
    {
        public SetDemoPropertyAction(IProperty property)
        {
            _property = property;
        }

        public void Execute(SetPropertyEventArgs args)
        {
            DDKPropertyUpdater.UpdatePropertyOnly(args);
        }

        private readonly IProperty _property;
    }
}
