/*
 * Wraps a property so that a SetDemoPropertyAction built from that same property is passed to the
 * CMProperty base with the given type and keys.
 */
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public class CMDemoProperty : CMProperty
    {

        public CMDemoProperty(PropertyType type, string ddkKey, IProperty property, string ucKey)
            : base(type, ddkKey, property, ucKey,
                    new SetDemoPropertyAction(property))
        {
        }
    }
}
