/*
 * Provides PDA validation through IValidatorFactory. Each CreateDDKValidator call wraps the list
 * built by one shared CustomValidatorFactoryPDA in a new ValidatorCollection and forwards the
 * settings, IDs and process interface unchanged.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;

using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators;


namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    public class PDAValidatorFactory : IValidatorFactory
    {
        /// <summary>
        /// The field is static, so every instance shares it. Its standalone flag is fixed to true,
        /// so the acquisition-time validators made here always run in standalone mode.
        /// </summary>
        static readonly CustomValidatorFactoryPDA _customValidatorFactory = new CustomValidatorFactoryPDA(true);

        public PDAValidatorFactory()
        { }

        public ValidatorCollection CreateDDKValidator(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            return new ValidatorCollection(_customValidatorFactory.Create(deviceSettings, idsForSymbolStep, processIF));
        }
    }
}
