/*
 * Holds an id and a typed value, optionally marked as a time step with a time in minutes. Changes
 * produce new instances through CreateIDChanged and CreateValueChanged rather than altering this
 * one. TryGetValue reads the value as another type, with limited coercion among bool, int and
 * double. CreateXElement writes all the fields to XML.
 */
using System;

using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    public class PropertyValue<T> : IPropertyValueInternal , IXElementFactory
    {
        public PropertyValue(string id, T value)
        {
            _id = id;
            _value = value;
            _isTimeStep = false;
        }
        /// <summary>
        /// This constructor always marks the value as a time step.
        /// </summary>
        public PropertyValue(string id, double timeInMinuts, T value)
        {
            _id = id;
            _value = value;
            _timeInMinuts = timeInMinuts;
            _isTimeStep = true;
        }
        /// <summary>
        /// Carries the flag and the time independently, so a non-step value can still hold a time.
        /// </summary>
        public PropertyValue(string id, bool isTimeStep, double timeInMinuts, T value)
        {
            _id = id;
            _isTimeStep = isTimeStep;
            _timeInMinuts = timeInMinuts;
            _value = value;
        }

        public string ID { get { return _id; } }
        public IPropertyValueInternal CreateIDChanged(string id)
        {
            // A non-step copy is built without a time, so any time held by a value from the
            // three-argument constructor resets to 0.0.
            if (!_isTimeStep)
                return new PropertyValue<T>(id, _value);
            return new PropertyValue<T>(id, _timeInMinuts, _value);
        }

        public double Time { get { return _timeInMinuts; } }
        public bool TryGetTime(out double time)
        {
            time = _timeInMinuts;
            // The time is always written out. The return value says whether it belongs to a time
            // step.
            return _isTimeStep;
        }

        public bool TryGetValue<valueType>(out valueType value)
        {
            //財産としての value型がいつでも一致するわけではない。
            //いつでもであれば、キャストでコンバートできる。
            if (_value is valueType)
            {
                // Boxing through object is needed because C# does not allow a direct cast from T
                // to an unrelated generic type.
                object o = _value;
                value = (valueType)o;
                return true;
            }
            //int と bool は駄目とか。Convert使わないとだめだった。
            try 
            {
                // Only bool, int and double convert into each other. Any other pairing, such as a
                // long or a string, returns false.
                if (typeof(valueType) == typeof(bool))
                {
                    if (_value is int || _value is double)
                    {
                        // Zero gives false and any other number gives true, so 0.0 is false and 5
                        // is true.
                        object o = Convert.ToBoolean(_value);
                        value = (valueType)o;
                        return true;
                    }
                }
                if (typeof(valueType) == typeof(int))
                {
                    if (_value is double || _value is bool)
                    {
                        // Convert.ToInt32 rounds to even, so 2.5 becomes 2 and 3.5 becomes 4.
                        // Values out of range, or NaN, throw and are caught below.
                        object o = Convert.ToInt32(_value);
                        value = (valueType)o;
                        return true;
                    }
                }
                if (typeof(valueType) == typeof(double))
                {
                    if (_value is bool || _value is int)
                    {
                        object o = Convert.ToDouble(_value);
                        value = (valueType)o;
                        return true;
                    }
                }
            }
            catch
            {
                value = default(valueType);
                return false;
            }
            value = default(valueType);
            return false;
        }

        public IPropertyValueInternal CreateValueChanged<valueType>(valueType value)
        {
            // The value type may change, while the id, time-step flag and time carry over.
            return new PropertyValue<valueType>(_id, _isTimeStep, _timeInMinuts, value);
        }

        public T Value { get { return _value; } }

        public XElement CreateXElement()
        {
            XElement id = new XElement("ID", _id);
            XElement time = new XElement("Time", _timeInMinuts);
            XElement isTimeStep = new XElement("IsTimeStep", _isTimeStep);
            XElement value = new XElement("Value", _value);
            // This records T's short name, for example "PropertyValue_Double" for double.
            XElement valueType = new XElement("Type", "PropertyValue_" + typeof(T).Name);

            return new XElement("PropertyValue", id, time, isTimeStep, value, valueType);
        }

        private double _timeInMinuts = 0.0;
        private bool _isTimeStep = false;
        private T _value = default(T);
        private string _id = string.Empty;

    }
}
