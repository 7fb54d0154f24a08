using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_PumpFlowProgramStop : IPropertyConverter
    {
        private ModuleUniqueID _devcieUID;
        private readonly string _resultDDKID = string.Empty;
        private readonly string _targetKeyValueID = "StopTime";

        public UCtoDDK_PumpFlowProgramStop(ModuleUniqueID deviceUID)
        {
            _devcieUID = deviceUID;

            _resultDDKID = deviceUID.GetUniqueIDString() + ".@Time.FlowProgram_Stop";
        }

        public string ConverterID { get { return _targetKeyValueID; } }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _targetKeyValueID };
        }

        public ConvertResult ConvertValues
        (List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // When several StopTime values are present, the last one is used.
            IPropertyValueInternal targetValue = targetCollection.LastOrDefault(one => one.ID == _targetKeyValueID);
            if (null == targetValue) { return new ConvertResult("Not found:" + _targetKeyValueID); }
            double value;
            // A missing or non-numeric stop time gives an error result instead of an entry.
            if (!targetValue.TryGetValue(out value)) { return new ConvertResult("Not a double value:" + targetValue.GetType().Name); }

            // The stop time goes into an int-typed property value through the constructor that
            // takes the time and a value of 1.
            var result = new PropertyValue<int>(_resultDDKID, true, value, 1);
            

            return new ConvertResult(new List<IPropertyValueInternal>() { result });
        }
    }
}
