/*
 * Maps each timed temperature-control DDK entry of the fluorescence detector to a boolean UC
 * command at the same time.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    /// <summary>
    /// Reverse of UCtoDDK_RFTempCtrlTime: each timed temperature-control entry (0/1) becomes the
    /// UC time-program on/off command at the same time.
    /// </summary>
    public class DDKtoUC_RFTempCtrlTime : IPropertyConverter
    {
        private readonly string _targetID = string.Empty;
        private readonly string _ucID = "@UCTime.FLD_DetB_Command_UseTemperatureControl";

        public DDKtoUC_RFTempCtrlTime(ModuleUniqueID deviceUID)
        {
            this._targetID = $"{deviceUID.GetUniqueIDString()}.@Time.TempCtrl";
        }

        public string ConverterID => this._targetID;

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { this._targetID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            var result = new List<IPropertyValueInternal>();
            foreach (var one in targetCollection.FindAll(m => m.ID == this._targetID))
            {
                // An entry is kept only when both its time and an int value can be read; any other
                // entry is skipped without an error.
                if (one.TryGetTime(out var time) && one.TryGetValue<int>(out var mode))
                {
                    // Any non-zero mode counts as on: time 2.5 with mode 1 gives true at 2.5, and
                    // mode 0 gives false.
                    result.Add(new PropertyValue<bool>(this._ucID, time, mode != 0));
                }
            }
            return new ConvertResult(result);
        }
    }
}
