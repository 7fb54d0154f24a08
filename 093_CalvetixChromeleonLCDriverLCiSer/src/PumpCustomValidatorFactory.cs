using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators;
using Calvetix.UniversalControl.ProcessInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator
{
    public class PumpCustomValidatorFactory : ICustomValidatorFactory
    {
        public string GetUnitID()
        {
            return "PUMP";
        }

        public List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            ModuleUniqueID uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            List<IPropertyValidator> validators = new List<IPropertyValidator>();
            // パージ
            for (int index=1; index<=4; index++)
            {
                // The validator name suffix equals the line index, e.g. index 3 gives
                // "PumpAutopurgeLineValidator3".
                validators.Add(new PumpAutopurgeLineValidator(uid, string.Format("PumpAutopurgeLineValidator{0}", index), index));
            }
            validators.Add(new PumpPressureMinMaxValidator(uid, "PumpPressureMinMaxValidator"));
            // This one receives the whole device settings instead of the module ID.
            validators.Add(new PumpTimeProgramValidator(deviceSettings, "PumpTimeProgramValidator"));
            validators.Add(new PumpFlowProgramStopValidator(uid));

            return validators;
        }
    }
}
