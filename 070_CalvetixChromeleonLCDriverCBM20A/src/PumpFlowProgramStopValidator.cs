/*
 * Makes sure that all FlowProgram_Stop entries of a pump time program share one time.
 * ValidateValues passes a collection of zero or one entry. Otherwise it compares every entry's
 * time with the first entry's time, and any difference yields the stop-command message. The
 * stand-alone check always passes.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators.Resources;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    /// <summary>
    /// The flow program stop command may be set once: every FlowProgram_Stop entry must carry the
    /// time of the first one.
    /// </summary>
    public class PumpFlowProgramStopValidator : IPropertyValidator
    {
        private const string STOP_DDK_NAME = "FlowProgram_Stop";
        private string _stopID;

        public PumpFlowProgramStopValidator(IDeviceSettings deviceSettings)
        {
            _stopID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, string.Empty, STOP_DDK_NAME, true);
        }

        public string ValidatorID { get { return "PumpFlowProgramStop"; } }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _stopID };
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            if (targetCollection.Count <= 1) { return ValidateResult.OK(); }

            // Every entry in the given collection counts, whatever its ID. Example: stops at 10.0
            // and 10.0 pass, while stops at 10.0 and 12.0 fail.
            if (targetCollection.All(one => targetCollection.First().Time == one.Time))
            {
                return ValidateResult.OK();
            }

            return new ValidateResult(STOP_DDK_NAME, ValidateMessage.Pump_FlowProgramStop, false);
        }

        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            return ValidateResult.OK();
        }

        public bool IsFlowDeviceValidator() { return true; }
    }
}
