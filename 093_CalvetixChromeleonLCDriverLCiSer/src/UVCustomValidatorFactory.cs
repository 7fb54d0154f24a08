/*
 * Supplies the UVD unit's validators: sampling rate, wavelength, single/dual acquisition on/off
 * and wavelength existence in the time program.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators;
using Calvetix.UniversalControl.ProcessInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator
{
    public class UVCustomValidatorFactory : ICustomValidatorFactory
    {
        public string GetUnitID()
        {
            return "UVD";
        }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            ModuleUniqueID uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            // The acquisition map pairs channel count 1 with "Single" and 2 with "Dual". The
            // existence check covers only "Wavelength", with its flag set to true.
            return new List<IPropertyValidator>()
            {
                new UVRFSamplingRateValidator(uid, "UVSamplingRateValidator", 2, 20),
                new UVWavelengthValidator(deviceSettings, "UVWavelengthValidator"),
                new UVRFAcqOnOffValidator(deviceSettings, "UVAcqOnOffValidator", new Dictionary<int, string>()
                {
                    {1, "Single"},
                    {2, "Dual"}
                }),
                new WavelengthExistenceValidator(deviceSettings, "UVWavelengthValidatorTimeProgram", true, new List<string>(){"Wavelength"})
            };
        }
    }
}
