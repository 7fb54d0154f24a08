using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    /// <summary>
    /// Reverse of UCtoDDK_PumpFlowProgramStop: the time of the flow program's stop entry becomes
    /// the data system's StopTime.
    /// </summary>
    public class DDKtoUC_PumpFlowProgramStop : IPropertyConverter
    {
        readonly string RESULT_UC_ID = "StopTime";
        readonly string _targetddkID;

        public DDKtoUC_PumpFlowProgramStop(ModuleUniqueID deviceUID)
        {
            _targetddkID = deviceUID.GetUniqueIDString() + ".@Time.FlowProgram_Stop";
        }

        public string ConverterID
        {
            get { return _targetddkID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _targetddkID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // If several stop entries are present, the last one supplies the time.
            IPropertyValueInternal target = targetCollection.LastOrDefault(one => { return one.ID == _targetddkID; });
            if (target == null)
            {
                return ConvertResult.NotFound(_targetddkID);
            }

            double time;
            // The result comes from the entry's time, not its value. An entry with no time gives a
            // type mismatch that names its runtime type.
            if (!target.TryGetTime(out time))
            {
                return ConvertResult.TypeMismatch(target.GetType().Name, "time step");
            }

            return new ConvertResult(new List<IPropertyValueInternal>() { new PropertyValue<double>(RESULT_UC_ID, time) });
        }
    }
}
