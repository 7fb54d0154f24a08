/*
 * Reads a property value as a plain boxed object, trying double, int, bool and then string in that
 * order, and returns null if none succeeds. With PropertyValue<T>, int and bool values already
 * succeed at the double step, so 5 comes back as 5.0 and true comes back as 1.0.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    public class PropertyValueToPrimitiveValue
    {
        public object GetPrivitiveValue(IPropertyValueInternal propertyValue)
        {
            double doubleValue;
            if (propertyValue.TryGetValue<double>(out doubleValue))
            {
                return doubleValue;
            }
            int intValue;
            if (propertyValue.TryGetValue(out intValue))
            {
                return intValue;
            }
            bool boolValue;
            if (propertyValue.TryGetValue(out boolValue))
            {
                return boolValue;
            }
            string stringValue;
            if (propertyValue.TryGetValue(out stringValue))
            {
                return stringValue;
            }
            return null;
        }
    }
}
