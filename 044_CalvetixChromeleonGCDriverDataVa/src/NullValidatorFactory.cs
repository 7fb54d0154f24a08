/*
 * Factory that always returns a collection with no validators, so each of its Validate modes gives
 * an OK result. MethodValidator and DefaultValidatorFactory use it as their fallback.
 */
using System.Collections.Generic;

using Calvetix.ChromeleonGCDriver.AbstructInstrument;

using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataValidator
{
    /// <summary>
    /// 空のValidatorFactory
    /// </summary>
    public class NullValidatorFactory : IValidatorFactory
    {
        public ValidatorCollection CreateDDKValidator(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            ValidatorCollection validatorRetCollection = new ValidatorCollection(new List<IPropertyValidator>());
            return validatorRetCollection;
        }
    }
}
