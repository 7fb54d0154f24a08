/*
 * Wraps a Chromeleon property as a configuration property, fixing its type to the general config
 * type and passing the key, symbol and UC key unchanged.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.ConfigParser;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public class CMConfigProperty : CMProperty
    {
        public CMConfigProperty(string DDKKey, IProperty property, string ucKey)
            : base(Calvetix.ChromeleonLCDriver.CMDriver.PropertyType.GeneralConfigType(),
            DDKKey,
            property,
            ucKey
            )
        { }
    }
}
