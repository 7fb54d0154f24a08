/*
 * Builds the PDA-specific property validators for one device: a sampling-rate check keyed by the
 * device's unit ID and order, and a wavelength check that also receives the semi-micro flag fixed
 * when the factory was constructed.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    public class CustomValidatorFactoryPDA : ICustomValidatorFactory
    {
        /// <summary>
        /// Set once in the constructor and passed unchanged to every PDAWavelengthValidator this
        /// factory creates; ValidatorFactory constructs this factory with false.
        /// </summary>
        private bool _isSemiMicro;
        public CustomValidatorFactoryPDA(bool isSemiMicro)
        {
            this._isSemiMicro = isSemiMicro;
        }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            List<IPropertyValidator> validators = new List<IPropertyValidator>();

            ModuleUniqueID deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            validators.Add(new PDASamplingRateValidator(deviceUID));
            validators.Add(new PDAWavelengthValidator(deviceSettings, this._isSemiMicro));

            return validators;
        }

        public string GetUnitID()
        {
            return UnitID.PDA.ToString();
        }
    }
}
