/*
 * Copies a property value into a typed key value. GetValue unwraps the four supported
 * PropertyValue types into a boxed object. UpdateKeyValue converts that object to the key value's
 * type with Convert, so, for example, a double property can fill an int key value.
 */
using System;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonDriver.DataConverter
{
    public class DefaultKeyValueUpdator : IKeyValueUpdator
    {
        public object GetValue(IPropertyValue propertyValue)
        {
            var propVal_double = propertyValue as PropertyValue<double>;
            if (propVal_double != null) return propVal_double.Value;

            var propVal_int = propertyValue as PropertyValue<int>;
            if (propVal_int != null) return propVal_int.Value;

            var propVal_bool = propertyValue as PropertyValue<bool>;
            if (propVal_bool != null) return propVal_bool.Value;

            var propVal_str = propertyValue as PropertyValue<string>;
            if (propVal_str != null) return propVal_str.Value;

            // Any other element type gives null, which UpdateKeyValue reports as false.
            return null;
        }

        public bool UpdateKeyValue(IUCKeyValue keyValue, IPropertyValue propertyValue)
        {
            try
            {
                var value = GetValue(propertyValue);
                if (value == null) { return false; }

                var keyVal_double = keyValue as IUCKeyValueDouble;
                if (keyVal_double != null)
                {
                    keyVal_double.Value = Convert.ToDouble(value);
                    return true;
                }

                var keyVal_int = keyValue as IUCKeyValueInt;
                if (keyVal_int != null)
                {
                    // Convert.ToInt32 rounds doubles to the nearest even integer, so 2.5 becomes 2
                    // and 3.5 becomes 4. A string must parse as an integer.
                    keyVal_int.Value = Convert.ToInt32(value);
                    return true;
                }

                var keyVal_bool = keyValue as IUCKeyValueBool;
                if (keyVal_bool != null)
                {
                    keyVal_bool.Value = Convert.ToBoolean(value);
                    return true;
                }

                var keyVal_str = keyValue as IUCKeyValueString;
                if (keyVal_str != null)
                {
                    keyVal_str.Value = Convert.ToString(value);
                    return true;
                }

                // Key values of any other kind are left unchanged and reported as false.
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
