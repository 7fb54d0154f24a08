/*
 * Turns UC time program rows for the oven valve position command into DDK ValvePosition values at
 * the same times. The result ID is built once in the constructor from the device's unit ID and
 * device order. During conversion, rows with other IDs, values that are not integers and negative
 * values are skipped, and every other value is lowered by one.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_OvenValveTime : IPropertyConverter
    {
        /// <summary>
        /// Only rows with exactly this ID are converted; relatedValues is not used.
        /// </summary>
        const string UC_TARGETID = "@UCTime.Integrated_Oven_Command_Valve_Position";
        string _converterID = string.Empty;
        string _ddkResultID = string.Empty;

        public UCtoDDK_OvenValveTime(string converterID, ModuleUniqueID deviceUID)
        {
            _converterID = converterID;

            _ddkResultID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, "ValvePosition", true);
        }

        public string ConverterID
        {
            get { return _converterID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { UC_TARGETID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            List<IPropertyValueInternal> result = new List<IPropertyValueInternal>();
            foreach (IPropertyValueInternal row in targetCollection)
            {
                if (row.ID != UC_TARGETID) { continue; }
                int value;
                // Rows whose value cannot be read as an int are dropped without an error result.
                if (!row.TryGetValue(out value)) { continue; }
                //0値は3通路バルブではB側があるので0になればB側のついている      
                if (0 > value) { continue; }
                // Lowers the UC position by one while keeping the row's time, so a UC position of
                // 3 becomes DDK position 2.
                var one = new PropertyValue<int>(_ddkResultID, row.Time, value - 1);
                result.Add(one);
            }
            return new ConvertResult(result);
        }
    }
}
