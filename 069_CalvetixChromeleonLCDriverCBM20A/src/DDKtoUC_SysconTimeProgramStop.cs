/*
 * Produces the UC "StopTime" value from the Syscon time program stop property. ConvertValues takes
 * the last entry with the DDK ID and copies its Time, not its stored value, into a new double
 * property.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class DDKtoUC_SysconTimeProgramStop : IPropertyConverter
    {
        ModuleUniqueID _devcieUID;

        readonly string RESULT_UC_ID = "StopTime";
        readonly string _targetddkID = string.Empty;

        public DDKtoUC_SysconTimeProgramStop(ModuleUniqueID deviceUID)
        {
            _devcieUID = deviceUID;

            _targetddkID = deviceUID.GetUniqueIDString() + ".@Time.TimeProgram_Stop";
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

            double value = target.Time;

            IPropertyValueInternal pvConverted = new PropertyValue<double>(RESULT_UC_ID, value);
            return new ConvertResult(new List<IPropertyValueInternal>() { pvConverted });
        }
    }
}
