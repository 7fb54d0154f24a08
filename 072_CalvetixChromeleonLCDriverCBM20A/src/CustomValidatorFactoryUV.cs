/*
 * Assembles five validators for the unit whose ID is UnitID.UVD in a fixed order: sampling rate,
 * one model-dependent wavelength validator, acquisition on/off, and two wavelength-existence
 * checks, the second named for the time program and given true.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    public class CustomValidatorFactoryUV : ICustomValidatorFactory
    {
        public string GetUnitID()
        {
            return UnitID.UVD.ToString();
        }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            ModuleUniqueID deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            List<IPropertyValidator> validators = new List<IPropertyValidator>();
            validators.Add(new UVRFSamplingRateValidator(deviceUID, "UVSamplingRateValidator", 2, 1));

            // Case-sensitive substring test on the model name: any name containing "AV" takes the
            // 20AV validator and all others take the 20A one; a null ModelName throws here.
            if(deviceSettings.ModelName.Contains("AV"))
            {
                validators.Add(new UVWavelengthValidator20AV(deviceSettings));
            }
            else
            {
                validators.Add(new UVWavelengthValidator20A(deviceSettings));
            }
            // Maps keys 1 and 2 to the labels "Single" and "Dual"; the RF factory feeds the same
            // validator type keys 1 to 4.
            validators.Add(new UVRFAcqOnOffValidator(deviceSettings, "UVAcqOnOffValidator", new Dictionary<int, string>() { {1, "Single"}, {2, "Dual"} }));
            validators.Add(new WavelengthExistenceValidator(deviceSettings, "UVWavelengthValidator", false, new List<string>() { "Wavelength" }));
            validators.Add(new WavelengthExistenceValidator(deviceSettings, "UVWavelengthValidatorTimeProgram", true, new List<string>() { "Wavelength" }));
            return validators;
        }
    }
}
