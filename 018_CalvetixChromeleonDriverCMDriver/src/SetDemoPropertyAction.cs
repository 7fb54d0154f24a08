using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonDriver.CMDriver
{
    /// <summary>
    /// This class updates the property of DDK only, for demo properties.
    /// </summary>
    public class SetDemoPropertyAction : ISetPropertyAction
    {
        private readonly IProperty _property;

        public SetDemoPropertyAction(IProperty property)
        {
            _property = property;
        }

        /// <summary>
        /// The held property is not used; the property comes from args.
        /// </summary>
        public void Execute(SetPropertyEventArgs args)
        {
            DDKPropertyUpdater.UpdatePropertyOnly(args);
        }
    }
}
