/*
 * Supplies a fixed set of seven validators for the unit whose ID is UnitID.FLD. Create ignores the
 * symbol-step IDs, so every call returns the same checks in a new list, some keyed by a
 * ModuleUniqueID and others given the settings directly.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    public class CustomValidatorFactoryRF : ICustomValidatorFactory
    {
        public string GetUnitID()
        {
            return UnitID.FLD.ToString();
        }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            // Built from unit ID and device order so the sampling-rate validator and both
            // analog-output validators address the same module instance.
            ModuleUniqueID deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            // The two analog-output validators differ only in name and channel number, 1 or 2; the
            // two wavelength checks differ only in name and flag, and both cover the emission and
            // excitation wavelength properties.
            return new List<IPropertyValidator>()
            {
                new RFUseEmZeroOrderValidator(deviceSettings)

                ,new UVRFSamplingRateValidator(deviceUID, "RFSamplingRateValidator", 4, 1)
                ,new LCiCustomValidators.RFAnalogOutputModeValidator(deviceUID, "RFAnalogOutput1ModeValidator", 1)
                ,new LCiCustomValidators.RFAnalogOutputModeValidator(deviceUID, "RFAnalogOutput2ModeValidator", 2)
                ,new WavelengthExistenceValidator(deviceSettings, "RFWavelengthValidator", false, new List<string>() {"EmWavelength", "ExWavelength"})
                ,new WavelengthExistenceValidator(deviceSettings, "RFWavelengthValidatorTimeProgram", true, new List<string>() {"EmWavelength", "ExWavelength" })
                ,new UVRFAcqOnOffValidator(deviceSettings, "RFAcqOnOffValidator", new Dictionary<int, string>() { {1, "1"}, {2, "2"}, {3, "3"}, {4, "4"} })
            };
        }
    }
}
