/*
 * Registers a single acquisition on/off validator, bound to the "DataAcquisition" property, for
 * the unit whose ID is UnitID.RID. The symbol-step IDs are not consulted, so each Create call
 * returns a new one-element list whatever the method contains.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    public class CustomValidatorFactoryRI : ICustomValidatorFactory
    {
        public string GetUnitID()
        {
            return UnitID.RID.ToString();
        }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            return new List<IPropertyValidator>()
            {
                new OneChAcqOnOffValidator(deviceSettings, "RIAcqOnOffValidator", "DataAcquisition")
            };
        }
    }
}
