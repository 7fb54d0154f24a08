/*
 * Adds the time-program stop validator for the system controller only when the method uses it.
 * Otherwise it yields an empty list, so ValidatorFactory produces an empty collection for this
 * unit.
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
    class CustomValidatorFactorySyscon : ICustomValidatorFactory
    {
        public string GetUnitID()
        {
            return UnitID.SYSCON.ToString();
        }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            // Case-sensitive substring test over all symbol-step IDs; with an empty ID list Any is
            // false and the early empty return is taken.
            if (!idsForSymbolStep.Any(x => x.Contains("TimeProgram_Stop")))
            {
                //Do nothing
                return new List<IPropertyValidator>();
            }
            else
            {
                return new List<IPropertyValidator>()
                {
                    new SysconTimeProgramStopValidator(new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder))
                };
            }
        }
    }
}
