/*
 * Builds typed property values from three sources: key values read from resources, key values
 * handed in directly, and XML. Each source supports double, int, bool and string, and anything
 * else is dropped without being reported. CreateByXML reads the child elements of a root in the
 * layout that PropertyValue.CreateXElement writes, with ID, Time, IsTimeStep, Value and Type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonDriver.DataConverter
{
    public class DefaultPropertyValueFactoryRC : IPropertyValueFactoryRC
    {
        public List<IPropertyValue> CreateByResources(IUCResources resources, List<string> rcIDCollection)
        {
            var results = new List<IPropertyValue>();
            IUCKeyValue[] keyValues;
            IUCResourceResult[] resourceResult;
            // Reads all requested IDs in one call. The resource results are not examined, and null
            // entries in keyValues are skipped.
            resources.GetResourceProperties(rcIDCollection.ToArray(), out keyValues, out resourceResult);

            foreach (var keyValue in keyValues)
            {
                if (keyValue == null) { continue; }
                var propVal =  CreateByKeyValue(keyValue);
                if (propVal != null)
                {
                    results.Add(propVal);
                }
            }

            return results;
        }

        /// <summary>
        /// With a time, the value becomes a time step at that time in minutes; without one, it is a
        /// plain value with time 0.
        /// </summary>
        public IPropertyValue CreateByKeyValue(IUCKeyValue keyValue, double? time = null)
        {
            var id = keyValue.ID;

            var key_double = keyValue as IUCKeyValueDouble;
            if (key_double != null)
            {
                if (time.HasValue){ return new PropertyValue<double>(id, (double)time.Value, key_double.Value); }
                return new PropertyValue<double>(id, key_double.Value);
            }

            var key_int = keyValue as IUCKeyValueInt;
            if (key_int != null)
            {
                if (time.HasValue) { return new PropertyValue<int>(id, (double)time.Value, key_int.Value); }
                return new PropertyValue<int>(id, key_int.Value);
            }

            var key_bool = keyValue as IUCKeyValueBool;
            if (key_bool != null)
            {
                if (time.HasValue) { return new PropertyValue<bool>(id, (double)time.Value, key_bool.Value); }
                return new PropertyValue<bool>(id, key_bool.Value);
            }

            var key_str = keyValue as IUCKeyValueString;
            if (key_str != null)
            {
                if (time.HasValue) { return new PropertyValue<string>(id, (double)time.Value, key_str.Value); }
                return new PropertyValue<string>(id, key_str.Value);
            }

            return null;
        }

        public List<IPropertyValue> CreateByXML(string xmlPropertyValue)
        {
            // XElement.Parse throws on malformed XML, and that exception is not caught here.
            var rootXElement = XElement.Parse(xmlPropertyValue);
            var result = new List<IPropertyValue>();

            // Only direct children of the root are read, and each one that fails to convert is
            // skipped.
            foreach (var element in rootXElement.Elements())
            {
                var propVal = CreateByXElement(element);
                if (propVal != null)
                {
                    result.Add(propVal);
                }
            }
            return result;
        }

        private IPropertyValue CreateByXElement(XElement element)
        {
            var eID = element.Element("ID");
            var eTime = element.Element("Time");
            var eIsTimeStep = element.Element("IsTimeStep");
            var eValue = element.Element("Value");
            var eType = element.Element("Type");

            // An element without ID yields no value. A missing Time reads as 0 and a missing
            // IsTimeStep as false.
            if (eID == null) { return null; }
            var id = eID.Value;

            var time = eTime != null ? Convert.ToDouble(eTime.Value) : 0.0;
            var isTimeStep = eIsTimeStep != null ? Convert.ToBoolean(eIsTimeStep.Value) : false;

            // The Type text must exactly match the names CreateXElement builds from
            // typeof(T).Name, such as PropertyValue_Int32 for int. Any other type name yields
            // null.
            if (eType.Value == "PropertyValue_Double")
            {
                double val;
                if (eValue == null || !double.TryParse(eValue.Value, out val)) { return null; }
                return new PropertyValue<double>(id, isTimeStep, time, val);
            }
            else if (eType.Value == "PropertyValue_Int32")
            {
                int val;
                if (eValue == null || !int.TryParse(eValue.Value, out val)) { return null; }
                return new PropertyValue<int>(id, isTimeStep, time, val);
            }
            else if (eType.Value == "PropertyValue_Boolean")
            {
                bool val;
                if (eValue == null || !bool.TryParse(eValue.Value, out val)) { return null; };
                return new PropertyValue<bool>(id, isTimeStep, time, val);
            }
            else if (eType.Value == "PropertyValue_String")
            {
                // A present but empty Value element gives an empty string, not null.
                if (eValue == null) { return null; }
                var val = eValue.Value;
                return new PropertyValue<string>(id, isTimeStep, time, val);
            }

            return null;
        }
    }
}
