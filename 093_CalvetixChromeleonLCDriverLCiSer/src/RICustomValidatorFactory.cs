/*
 * Supplies the RID unit's single validator, a one-channel acquisition on/off check keyed to the
 * "DataAcquisition" string.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators;
using Calvetix.UniversalControl.ProcessInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator
{
    public class RICustomValidatorFactory : ICustomValidatorFactory
    {
        public string GetUnitID()
        {
            return "RID";
        }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            // The result does not depend on the symbol-step IDs or the process interface.
            return new List<IPropertyValidator>()
            {
                new OneChAcqOnOffValidator(deviceSettings, "RIAcqOnOffValidator", "DataAcquisition"),
            };
        }
    }
}
