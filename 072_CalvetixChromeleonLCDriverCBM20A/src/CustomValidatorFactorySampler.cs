/*
 * Chooses sampler validators from the method's symbol-step IDs. The inject-command check is always
 * added, while the loop-volume and pretreatment checks are added only when some ID contains the
 * matching substring; both of these receive the package key stored at construction.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    class CustomValidatorFactorySampler : ICustomValidatorFactory
    {
        private string _packageKey;

        public CustomValidatorFactorySampler(string packageKey)
        {
            _packageKey = packageKey;
        }

        public string GetUnitID()
        {
            return UnitID.SAMPLER.ToString();
        }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            ModuleUniqueID deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            List<IPropertyValidator> validators = new List<IPropertyValidator>();
            validators.Add(new LCiCustomValidators.SamplerInjectCommandValidator(deviceUID));
            
            // This is a case-sensitive substring test, so an ID such as "X_LoopFillFactor_1"
            // qualifies. The two checks run independently, giving one to three validators, and a
            // null list throws ArgumentNullException from Any.
            if(idsForSymbolStep.Any(x => x.Contains("LoopFillFactor")))
            {
                validators.Add(new SamplerLoopVolumeValidator(_packageKey, deviceSettings));
            }

            if (idsForSymbolStep.Any(x => x.Contains("Pretreat_Mode")))
            {
                validators.Add(new LCiCustomValidators.SamplerPretreatValidator(_packageKey, deviceSettings));
            }
            return validators;
        }
    }
}
