/*
 * Unwraps an internal property value into a boxed double, int, bool or string.
 */
namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public class PropertyValueToPrimitiveValue
    {
        public object GetPrimitiveValue(IPropertyValueInternal propertyValue)
        {
            // Types are tried in the order double, int, bool, string, and the first TryGetValue
            // that succeeds decides the result; if none succeeds the method returns null.
            double doubleValue;
            if (propertyValue.TryGetValue<double>(out doubleValue))
            {
                return doubleValue;
            }

            int intValue;
            if (propertyValue.TryGetValue<int>(out intValue))
            {
                return intValue;
            }

            bool boolValue;
            if (propertyValue.TryGetValue<bool>(out boolValue))
            {
                return boolValue;
            }

            string stringValue;
            if (propertyValue.TryGetValue<string>(out stringValue))
            {
                return stringValue;
            }

            return null;
        }
    }

}
