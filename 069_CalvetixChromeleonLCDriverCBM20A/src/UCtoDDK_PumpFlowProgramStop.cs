using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class UCtoDDK_PumpFlowProgramStop : IPropertyConverter
    {
        public UCtoDDK_PumpFlowProgramStop(ModuleUniqueID deviceUID)
        {
            this._devcieUID = deviceUID;
            this._resultDDKID = deviceUID.GetUniqueIDString() + ".@Time.FlowProgram_Stop";
        }

        public string ConverterID
        {
            get { return this._targetKeyValueID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>{ this._targetKeyValueID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // Because of LastOrDefault, when several StopTime entries are present, the last one in
            // the collection is used.
            var targetValue = targetCollection.LastOrDefault(one => one.ID == this._targetKeyValueID);
            if (targetValue == null)
                return ConvertResult.NotFound(this._targetKeyValueID);

            double rawValue;
            if(!targetValue.TryGetValue<double>(out rawValue))
            {
                return ConvertResult.TypeMismatch(targetValue.GetType().Name, "double");
            }

            // The four-argument form with true and 1 has the same shape as the Inject event built
            // by UCtoDDK_SamplerInject, where 0 takes the value's place.
            var results = new PropertyValue<int>(this._resultDDKID, true, rawValue, 1);
            return new ConvertResult(new List<IPropertyValueInternal>{ results });
        }

        private ModuleUniqueID _devcieUID;
        private readonly string _resultDDKID = string.Empty;
        private readonly string _targetKeyValueID = "StopTime";
    }
}
