/*
 * Converts time-program entries with the fixed UC ID
 * "@UCTime.FLD_DetB_Command_UseTemperatureControl" into integer DDK entries under the device's
 * "@Time.TempCtrl" ID. Each boolean switch becomes 1 or 0 at the same time point, one output per
 * valid input.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_RFTempCtrlTime : IPropertyConverter
    {
        private readonly string _targetID = "@UCTime.FLD_DetB_Command_UseTemperatureControl";
        private readonly string _ddkID = string.Empty;


        public UCtoDDK_RFTempCtrlTime(ModuleUniqueID deviceUID)
        {
            this._ddkID = $"{deviceUID.GetUniqueIDString()}.@Time.TempCtrl";
        }

        public string ConverterID => _targetID;




        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { this._targetID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            var targets = targetCollection.FindAll(one => one.ID == this._targetID);
            var result = new List<IPropertyValueInternal>();
            foreach (var one in targets)
            {
                // Entries without a time, or whose value is not a bool, are dropped without any
                // error. Convert.ToInt32 turns true into 1 and false into 0; for example, true at
                // time 2.0 becomes 1 at time 2.0.
                if (one.TryGetTime(out var time) && one.TryGetValue<bool>(out var mode))
                {
                    var dataOn = new PropertyValue<int>(this._ddkID, time, Convert.ToInt32(mode));
                    result.Add(dataOn);
                }
            }
            return new ConvertResult(result);
        }


    }
}
