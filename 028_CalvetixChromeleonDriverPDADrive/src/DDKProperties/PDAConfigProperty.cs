/*
 * Forwards its DDK key, DDK property and RC key to CMProperty with the general config type and
 * adds no behaviour.
 */
using Calvetix.ChromeleonDriver.CMDriver;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    class PDAConfigProperty : CMProperty
    {
        public PDAConfigProperty(string DDKKey, IProperty property, string rcKey)
            : base(PropertyType.GeneralConfigType(), DDKKey, property, rcKey)
        {

        }
    }
}
