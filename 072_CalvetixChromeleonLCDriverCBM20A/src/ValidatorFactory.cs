/*
 * Routes each device to its unit's custom validator factory. The constructor registers one factory
 * per unit type in a fixed list, and CreateDDKValidator lets the first factory whose GetUnitID
 * string equals the device's build validators, which it wraps in a ValidatorCollection. A device
 * with no matching factory gets an empty collection.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    public class ValidatorFactory : IValidatorFactory
    {
        private string _packageKey = string.Empty;
        /// <summary>
        /// Searched in insertion order, so if two factories ever report the same unit ID, the one
        /// added earlier wins.
        /// </summary>
        private List<ICustomValidatorFactory> _customValidatorFactories = new List<ICustomValidatorFactory>();

        public ValidatorFactory(string packageKey)
        {
            _packageKey = packageKey;
            _customValidatorFactories.Add(new CustomValidatorFactorySyscon());
            _customValidatorFactories.Add(new CustomValidatorFactoryPump(packageKey));
            _customValidatorFactories.Add(new CustomValidatorFactorySampler(packageKey));
            // The PDA factory is built with isStandAlone false, so the acquisition-time checks here
            // take the form for runs under the controller.
            _customValidatorFactories.Add(new CustomValidatorFactoryPDA(false));
            _customValidatorFactories.Add(new CustomValidatorFactoryUV());
            _customValidatorFactories.Add(new CustomValidatorFactoryRF());
            _customValidatorFactories.Add(new CustomValidatorFactoryRI());
            _customValidatorFactories.Add(new CustomValidatorFactoryAD());
        }

        public ValidatorCollection CreateDDKValidator(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            ModuleUniqueID deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            List<IPropertyValidator> validators = new List<IPropertyValidator>();
            // Plain string equality between the strings that each GetUnitID returns; a unit ID
            // that no factory reports leaves factory null.
            ICustomValidatorFactory factory = _customValidatorFactories.FirstOrDefault(one => one.GetUnitID() == deviceUID.GetUnitID());
            if (factory != null)
            {
                List<IPropertyValidator> newValidators = factory.Create(deviceSettings, idsForSymbolStep, processIF);
                // The elements are copied into this method's own list, so the returned collection
                // is a different list object from the one the factory returned.
                validators.AddRange(newValidators);
            }

            return new ValidatorCollection(validators);
        }
    }
}
