/*
 * Supplies the sampler-specific validators for one device, under the fixed unit ID "SAMPLER". Each
 * Create call returns a new list of three validators, all keyed to the device's unit ID and device
 * order. HS20ValidatorFactory calls Create and wraps its result.
 */
using System;
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.ChromeleonGCDriver.HS20CustomValidators;

namespace Calvetix.ChromeleonGCDriver.HS20MethodOperator
{


    

    public class HS20CustomValidatorFactory
    {
       
        //***********************************
        //*public methods
        //***********************************
        public String GetUnitID()
        {
            return "SAMPLER";
        }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            ModuleUniqueID deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            // The list order is inject command, then retention time, then trap cooling
            // temperature.
            List<IPropertyValidator> lstValidators = new List<IPropertyValidator>();

            lstValidators.Add(new SamplerInjectCommandValidator(deviceUID));
            // The second argument is a name string matching the validator class name as it is
            // spelled.
            lstValidators.Add(new PropertyRetentionTimeValiator(deviceUID, "PropertyRetentionTimeValiator"));
            lstValidators.Add(new TrapCoolingTemperatureValiator(deviceUID, "TrapCoolingTemperatureValiator"));
            return lstValidators;
        }
    }

    

}
