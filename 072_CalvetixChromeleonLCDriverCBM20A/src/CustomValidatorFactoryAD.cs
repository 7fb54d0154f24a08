/*
 * Supplies property validators for the AD unit: GetUnitID reports the unit's key as the enum
 * member's name, and Create builds a fresh one-element list holding a validator tied to the given
 * device settings.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    public class CustomValidatorFactoryAD : ICustomValidatorFactory
    {
        public string GetUnitID()
        {
            return UnitID.AD.ToString();
        }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            // Each call builds a new list, so a caller can change it without affecting later
            // results.
            return new List<IPropertyValidator>
            {
                new CustomValidators.OneChAcqOnOffValidator(deviceSettings,"ADAcqOnOffValidator","DataAcquisition")
            };  
        }
    }
}
