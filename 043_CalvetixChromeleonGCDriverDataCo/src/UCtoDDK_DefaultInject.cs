/*
 * A converter that needs no input: it targets no property IDs and always returns one integer value
 * under the ID formed by the device's unique ID string plus ".Inject".
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public class UCtoDDK_DefaultInject : IPropertyConverter
    {
        private readonly string _ddkID = string.Empty;

        public UCtoDDK_DefaultInject(ModuleUniqueID deviceUID)
        {
            _ddkID = deviceUID.GetUniqueIDString() + ".Inject";
        }

        public string ConverterID
        {
            get { return "Inject"; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            // With no target IDs, ConverterCollection never records a not-found or failed ID for
            // this converter.
            return new List<string>();
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // The arguments true, 0.0 and 1 are fixed, so the output depends on neither
            // targetCollection nor relatedValues.
            return new ConvertResult(new List<IPropertyValueInternal>() { new PropertyValue<int>(_ddkID,true, 0.0, 1) });
        }
    }

}
