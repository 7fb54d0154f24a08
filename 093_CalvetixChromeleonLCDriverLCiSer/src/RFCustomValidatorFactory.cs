/*
 * Supplies the validators for the FLD unit: a sampling-rate check, an analog-output mode check for
 * each of outputs 1 and 2, two wavelength-existence checks and an acquisition on/off check.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators;
using Calvetix.UniversalControl.ProcessInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator
{
    public class RFCustomValidatorFactory : ICustomValidatorFactory
    {
        public string GetUnitID()
        {
            return "FLD";
        }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            ModuleUniqueID uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            // The two wavelength-existence validators share the name and the Em/Ex wavelength list
            // and differ only in the boolean flag. The acquisition map pairs keys 1–4 with the
            // strings "1"–"4".
            return new List<IPropertyValidator>()
            {
                new UVRFSamplingRateValidator(uid, "RFSamplingRateValidator", 4, 1),
                new RFAnalogOutputModeValidator(uid, "RFAnalogOutput1ModeValidator", 1),
                new RFAnalogOutputModeValidator(uid, "RFAnalogOutput2ModeValidator", 2),
                new WavelengthExistenceValidator(deviceSettings, "RFWavelengthValidatorTimeProgram", false, new List<string>() { "EmWavelength", "ExWavelength" }),
                new WavelengthExistenceValidator(deviceSettings, "RFWavelengthValidatorTimeProgram", true, new List<string>() { "EmWavelength", "ExWavelength" }),
                new UVRFAcqOnOffValidator(deviceSettings, "RFAcqOnOffValidator", new Dictionary<int, string>()
                {
                                {1, "1"},
                                {2, "2"},
                                {3, "3"},
                                {4, "4"}
                })
            };
        }
    }
}
