/*
 * Chooses validators for a device by its unit ID. The constructor registers one custom factory per
 * supported unit and hands the package key to the factories that need it. CreateDDKValidator finds
 * the factory whose unit ID matches the device and wraps what that factory creates in a
 * ValidatorCollection.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator
{
    public class ValidatorFactory : IValidatorFactory
    {
        private string _packageKey = string.Empty;
        /// <summary>
        /// Registration order matters, because lookup takes the first factory with a matching unit
        /// ID.
        /// </summary>
        private List<ICustomValidatorFactory> _customValidatorFactories = new List<ICustomValidatorFactory>();

        public ValidatorFactory(string packageKey)
        {
            _packageKey = packageKey;
            _customValidatorFactories.Add(new PDACustomValidatorFactory());
            _customValidatorFactories.Add(new UVCustomValidatorFactory());
            _customValidatorFactories.Add(new RFCustomValidatorFactory());
            _customValidatorFactories.Add(new RICustomValidatorFactory());
            _customValidatorFactories.Add(new SysconCustomValidatorFactory(_packageKey));
            _customValidatorFactories.Add(new PumpCustomValidatorFactory());
            _customValidatorFactories.Add(new SamplerCustomValidatorFactory(_packageKey));
        }

        public ValidatorCollection CreateDDKValidator(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            ModuleUniqueID deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            List<IPropertyValidator> validators = new List<IPropertyValidator>();

            // The match compares the factory's unit ID string with the one derived from the
            // device's UnitID and DeviceOrder.
            ICustomValidatorFactory customFactory = _customValidatorFactories.FirstOrDefault(one => one.GetUnitID() == deviceUID.GetUnitID());
            if (customFactory != null)
            {
                var customValidators = customFactory.Create(deviceSettings, idsForSymbolStep, processIF);
                validators.AddRange(customValidators);
            }

            // A device with no matching factory gets an empty collection rather than null.
            return new ValidatorCollection(validators);
        }
    }
}
