/*
 * Builds the SAMPLER validators. The inject-command check is always included, and a pretreatment
 * check is added only when some symbol-step ID mentions Pretreat_Mode.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators;
using Calvetix.UniversalControl.ProcessInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator
{
    public class SamplerCustomValidatorFactory : ICustomValidatorFactory
    {
        /// <summary>
        /// Package key passed on to the pretreatment validator.
        /// </summary>
        private string _packageKey;

        public SamplerCustomValidatorFactory(string packageKey)
        {
            _packageKey = packageKey;
        }

        public string GetUnitID()
        {
            return "SAMPLER";
        }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            ModuleUniqueID uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            List<IPropertyValidator> validators = new List<IPropertyValidator>();
            validators.Add(new SamplerInjectCommandValidator(uid));

            // This is a substring match, so any ID containing "Pretreat_Mode" counts. An empty
            // list yields only the inject validator.
            if (idsForSymbolStep.Any(x => x.Contains("Pretreat_Mode")))
            {
                validators.Add(new SamplerPretreatValidator(_packageKey, deviceSettings));
            }          

            return validators;
        }
    }
}
