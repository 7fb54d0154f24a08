/*
 * Hands its type, keys and property to the base class, together with a SetDemoPropertyAction built
 * around that same property.
 */
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class CMDemoProperty : CMProperty
    {
        public CMDemoProperty(PropertyType type, string ddkKey,IProperty property, string ucKey)
            : base(type, ddkKey, property, ucKey, new SetDemoPropertyAction(property))
        {
        }
    }
}
