/*
 * Requires every TimeProgram_Stop entry to share one time, so the stop is in effect set once. Its
 * single ID is built from a ModuleUniqueID instead of device settings. ValidateValues compares the
 * times of the entries it is given.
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
    /// The system controller's time program stop command may be set once: every
    /// TimeProgram_Stop entry must carry the time of the first one.
    /// </summary>
    public class SysconTimeProgramStopValidator : IPropertyValidator
    {
        private const string STOP_DDK_NAME = "TimeProgram_Stop";
        private string _stopID;

        public SysconTimeProgramStopValidator(ModuleUniqueID deviceUID)
        {
            // Unit ID and device order come from the module ID, with the final flag set to true.
            _stopID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, STOP_DDK_NAME, true);
        }

        public string ValidatorID { get { return "SysconTimeProgramStop"; } }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _stopID };
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            // An empty collection or a single entry always passes.
            if (targetCollection.Count <= 1) { return ValidateResult.OK(); }

            // Every entry in the collection, whatever its ID, is compared with the first entry's
            // Time. Times 2.0 and 2.0 pass, while 2.0 and 3.5 fail.
            if (targetCollection.All(one => targetCollection.First().Time == one.Time))
            {
                return ValidateResult.OK();
            }

            // Any differing time gives the same stop message, with false as the last argument.
            return new ValidateResult(STOP_DDK_NAME, ValidateMessage.Syscon_TimeProgramStop, false);
        }

        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            return ValidateValues(targetCollection);
        }

        public bool IsFlowDeviceValidator() { return false; }
    }
}
