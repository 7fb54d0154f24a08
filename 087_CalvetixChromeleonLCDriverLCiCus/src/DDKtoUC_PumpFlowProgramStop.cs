/*
 * Reports when the pump's flow program stops, as the UC StopTime. The target ID is built directly
 * from the device's unique ID string, and it doubles as the converter ID.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    /// <summary>
    /// Reverse of UCtoDDK_PumpFlowProgramStop: the time of the last flow-program stop entry
    /// becomes the UC "StopTime".
    /// </summary>
    public class DDKtoUC_PumpFlowProgramStop : IPropertyConverter
    {
        private readonly string _targetDDKID = string.Empty;
        private readonly string _resultKeyValueID = "StopTime";

        public DDKtoUC_PumpFlowProgramStop(ModuleUniqueID deviceUID)
        {
            _targetDDKID = deviceUID.GetUniqueIDString() + ".@Time.FlowProgram_Stop";
        }

        public string ConverterID { get { return _targetDDKID; } }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _targetDDKID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // LastOrDefault makes the latest stop entry in collection order win when there are
            // several.
            IPropertyValueInternal targetValue = targetCollection.LastOrDefault(one => one.ID == _targetDDKID);
            if (null == targetValue) { return ConvertResult.NotFound(_targetDDKID); }
            double time;
            // The entry's time, not its value, is read and becomes the StopTime value; e.g. a stop
            // entry at 12.5 gives StopTime 12.5.
            if (!targetValue.TryGetTime(out time)) { return ConvertResult.TypeMismatch(_targetDDKID, "time"); }

            return new ConvertResult(new List<IPropertyValueInternal>() { new PropertyValue<double>(_resultKeyValueID, time) });
        }
    }
}
