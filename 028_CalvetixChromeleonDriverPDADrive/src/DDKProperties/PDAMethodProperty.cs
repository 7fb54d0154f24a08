/*
 * Forwards its keys and property to CMProperty with the general method type, a
 * SetMethodPropertyAction and a PreflightSetMethodPropertyAction built from the logger and
 * control.
 */
using Calvetix.ChromeleonDriver.CMDriver;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    class PDAMethodProperty : CMProperty
    {
        public PDAMethodProperty(string DDKKey, IProperty property, string rcKey, DriverLogger logger,
            IPDACMControl control)
            : base(PropertyType.GeneralMethodType(), DDKKey, property, rcKey,
                            new SetMethodPropertyAction(), new PreflightSetMethodPropertyAction(logger, control))
        {

        }
    }
}
