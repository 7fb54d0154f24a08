/*
 * Defines a method-level property by handing CMProperty the general method property type, the
 * keys, the wrapped property, and the method set and preflight-set actions.
 */
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.MethodOperator;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public class CMMethodProperty : CMProperty
    {
        /// <summary>
        /// The logger goes only to the preflight action; SetMethodPropertyAction is built without
        /// it.
        /// </summary>
        public CMMethodProperty(string DDKKey, IProperty property, string ucKey, DriverLogger logger)
            :
            base(PropertyType.GeneralMethodType(), DDKKey, property, ucKey, 
            new SetMethodPropertyAction(),
            new PreflightSetMethodPropertyAction(logger)
            )
        {
        }
    }
}
