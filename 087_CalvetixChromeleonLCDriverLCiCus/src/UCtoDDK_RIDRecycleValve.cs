/*
 * Converts UC recycle valve settings into one DDK recycle threshold level for a device, in one of
 * two modes fixed at construction. For time programs, every
 * "@UCTime.RID_DetB_Command_ThresholdLevel" entry is only renamed to the time-program DDK ID,
 * keeping its value and time. Otherwise the string "RecycleMode" and the double
 * "RecycleThresholdLevel" are read together and reduced to a single threshold value. The converter
 * ID comes from the caller, so several instances can coexist.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;
using System.Linq;



namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_RIDRecycleValve : IPropertyConverter
    {
        /// <summary>
        /// Set once in the constructor. It selects both the target IDs and the branch that
        /// ConvertValues takes.
        /// </summary>
        private bool _isForTimeProgram;
        private const string UC_TIMEPROGRAM_THRESHOLD_LV = "@UCTime.RID_DetB_Command_ThresholdLevel";
        private const string UC_RECYCLE_MODE = "RecycleMode";
        private const string UC_THRESHOLD_LV = "RecycleThresholdLevel";

        private readonly string _converterID = string.Empty;

        private List<string> _targetUCIDs = new List<string>();

        private string _ddkResultID = string.Empty;
        private const string DDK_RECYCLE = "RecycleThresholdLevel";



        public UCtoDDK_RIDRecycleValve(string converterID, ModuleUniqueID deviceUID, bool isForTimeProgram)
        {
            this._converterID = converterID;
            this._isForTimeProgram = isForTimeProgram;

            // The same flag passed here makes the DDK ID a time-program ID or a plain one, so the
            // ID always matches the branch used in ConvertValues.
            this._ddkResultID = PropertyIDCreator.CreateDDKID(
                deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(),
                string.Empty, DDK_RECYCLE,
                isForTimeProgram);
            // The time-program variant needs only the threshold entry. The direct variant needs
            // the mode and the threshold together.
            if (isForTimeProgram)
            {
                this._targetUCIDs.Add(UC_TIMEPROGRAM_THRESHOLD_LV);
            }
            else
            {
                this._targetUCIDs.Add(UC_RECYCLE_MODE);
                this._targetUCIDs.Add(UC_THRESHOLD_LV);
            }
        }

        public string ConverterID => this._converterID;



        public List<string> GetTargetPropertyIDs()
        {
            return this._targetUCIDs;
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)        
        {
            // The time-program branch never reads mode or threshold, so it cannot fail. An input
            // with no matching entries gives an empty result.
            if (this._isForTimeProgram)
            {
                var forTimeProgs = new List<IPropertyValueInternal>();
                foreach (var v in targetCollection)
                {
                    if (v.ID != UC_TIMEPROGRAM_THRESHOLD_LV)
                    {
                        continue;
                    }

                    // Only the ID changes; the value and time pass through as they are.
                    var r = v.CreateIDChanged(this._ddkResultID);
                    forTimeProgs.Add(r);
                }

                return new ConvertResult(forTimeProgs);
            }
            
            // The threshold must be present and be a double even when the mode will override it,
            // because both checks run before the switch.
            var modeData = targetCollection.FirstOrDefault(one => one.ID == UC_RECYCLE_MODE);
            if (modeData == null)
                return new ConvertResult("Not found : [KeyValueID]RecycleMode");
            if(!modeData.TryGetValue<string>(out var mode))
                return new ConvertResult("Invalid type : [KeyValueID]RecycleMode");

            var thresData = targetCollection.FirstOrDefault(one => one.ID == UC_THRESHOLD_LV);
            if (thresData == null)
                return new ConvertResult("Not found : [KeyValueID]RecycleThresholdLevel");
            if(!thresData.TryGetValue<double>(out var threstValue))
                return new ConvertResult("Invalid type : [KeyValueID]RecycleThresholdLevel");

            var value = 0d;
            // The string match is exact and case-sensitive. "Recycle" gives 9999 and "Drain" gives
            // 0. Any other text, for example "KeepLevel" with a threshold of 12.5, gives 12.5.
            switch (mode)
            {
                case "Recycle":
                    value = 9999;
                    break;
                case "Drain":
                    value = 0;
                    break;
                default:          //KeepLevel
                    value = threstValue;
                    break;
            }

            var result = new List<IPropertyValueInternal>()
            {
                new PropertyValue<double>(this._ddkResultID, value)
            };

            return new ConvertResult(result);
        }


    }
}
