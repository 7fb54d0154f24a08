/*
 * Typed property value with an ID and optional time-step data in minutes. The two-argument
 * constructor makes a plain value and the three-argument one always makes a time step.
 * CreateIDChanged copies the value under a new ID and keeps the time only for time steps.
 * CreateXElement writes the layout that DefaultPropertyValueFactoryRC.CreateByXML reads back.
 */
using System;
using System.Xml.Linq;

namespace Calvetix.ChromeleonDriver.DataConverter
{
    public class PropertyValue<T> : IPropertyValue, IXElementFactory
    {
        private double _timeInMinuts = 0;
        private bool _isTimeStep = false;

        private T _value;
        private string _id = string.Empty;

        public PropertyValue(string id, T value)
        {
            _id = id;
            _value = value;
            _isTimeStep = false;
        }

        public PropertyValue(string id, double timeInMinuts, T value)
        {
            _id = id;
            _value = value;
            _timeInMinuts = timeInMinuts;
            _isTimeStep = true;
        }

        public PropertyValue(string id, bool isTimeStep, double timeInMinuts, T value)
        {
            _id = id;
            _isTimeStep = isTimeStep;
            _timeInMinuts = timeInMinuts;
            _value = value;
        }

        public string ID { get { return _id; } }

        public IPropertyValue CreateIDChanged(string id)
        {
            // A plain value's time is dropped, so its copy also reports time 0.
            if (!_isTimeStep) { return new PropertyValue<T>(id, _value); }
            return new PropertyValue<T>(id, _timeInMinuts, _value);
        }

        public bool TryGetTime(out double time)
        {
            // The time is set even for plain values, so callers must check the return value before
            // using it.
            time = _timeInMinuts;
            return _isTimeStep;
        }

        public T Value { get { return _value; } }

        public XElement CreateXElement()
        {
            var eID = new XElement("ID", _id);
            var eTime = new XElement("Time", _timeInMinuts);
            var eIsTimeStep = new XElement("IsTimeStep", _isTimeStep);
            var eValue = new XElement("Value", _value);
            var eType = new XElement("Type", "PropertyValue_" + typeof(T).Name);

            var result = new XElement("PropertyValue", new XElement[] { eID, eTime, eIsTimeStep, eValue, eType });

            return result;
        }
    }
}
