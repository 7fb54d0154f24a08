/*
 * Extracts a boxed primitive from a property value by trying double, int, bool and string in turn.
 * The first TryGetValue that succeeds decides the type, and null comes back when none do.
 */
namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    public class PropertyValueToPrimitiveValue
    {
        public object GetPrimitiveValue(IPropertyValueInternal propertyValue)
        {
            double valueDbl;
            if (propertyValue.TryGetValue(out valueDbl))
                return valueDbl;

            int valueInt;
            if (propertyValue.TryGetValue(out valueInt))
                return valueInt;

            bool valueBool;
            if (propertyValue.TryGetValue(out valueBool))
                return valueBool;

            string valueString;
            if (propertyValue.TryGetValue(out valueString))
                return valueString;

            return null;
        }
    }
}
