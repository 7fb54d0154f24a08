/*
 * Placeholder factory that returns an empty ValidatorCollection, so every Validate,
 * ValidateStandAlone and ValidateOnlineFlow call on it returns a result with no errors.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DataValidator
{
    /// <summary>
    /// IValidatorFactory の Null Object
    /// </summary>
    public class NullValidatorFactory : IValidatorFactory
    {

        public ValidatorCollection CreateDDKValidator(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            return new ValidatorCollection(new List<IPropertyValidator>());
        }
    }
}
