/*
 * Immutable double value with an ID and a display precision. Every change method returns a new
 * instance that keeps the ID and decimal places, and the original is never modified. The class
 * writes itself to an XElement named by its ID and reads a changed copy back from one, so
 * CreateXElement and the XElement overload of TryCreateChanged form a round trip.
 */
using Calvetix.GCKeyValueMetaData;
using System;
using System.Xml;
using System.Xml.Linq;

namespace Calvetix.GCGenericData
{
    public class DoubleValue : IValueDouble, IValueXelementCreator
    {
        double _value;
        int _decimalPlaces;

        string _id = string.Empty;

        public DoubleValue(string id, double value, int decimalPlaces)
        {
            _id = id;
            _value = value;
            _decimalPlaces = decimalPlaces;
        }

        public DoubleValue(string id, double value)
        {
            _id = id;
            _value = value;
            _decimalPlaces = 0;
        }

        public string GetID()
        {
            return _id;
        }

        public bool AreSame(IValueAbstruct otherValue)
        {
            IValueDouble other = otherValue as IValueDouble;
            if (other == null)
            {
                return false;
            }
            // Equality uses an absolute tolerance of 1e-7: 1.00000005 and 1.0 count as the same,
            // while 1.0000002 and 1.0 do not.
            return Math.Abs(other.GetValue() - _value) < 0.0000001;
        }

        public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue)
        {
            IValueDouble val = value as IValueDouble;
            if (val != null)
            {
                newValue = CreateChanged(val.GetValue());
                return true;
            }
            // A non-double argument still yields a copy holding the current value, so the caller
            // gets a usable result along with false.
            newValue = CreateChanged(this._value);
            return false;
        }

        /// <summary>
        /// IValueDoubleの実装
        /// </summary>
        /// <returns></returns>
        public string GetDisplayString()
        {
            // A negative precision uses default culture-dependent formatting; otherwise the format
            // is fixed-point. For example, 3.14159 with 2 places gives "3.14", and with the
            // two-argument constructor (0 places) it gives "3".
            if (_decimalPlaces < 0)
            {
                return _value.ToString();
            }

            var parameter = "F" + _decimalPlaces.ToString();
            return _value.ToString(parameter);
        }

        /// <summary>
        /// IValueDoubleの実装
        /// </summary>
        /// <returns></returns>
        public double GetValue()
        {
            return _value;
        }

        /// <summary>
        /// IValueDoubleの実装
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public IValueDouble CreateChanged(double value)
        {
            return new DoubleValue(this._id, value, this._decimalPlaces);
        }
        #region IValueXelementCreater実装
        /// <summary>
        /// IValueXelementCreaterの実装
        /// </summary>
        /// <returns></returns>
        public XElement CreateXElement()
        {
            XElement ret = new XElement(XName.Get(this._id), this._value);
            return ret;
        }

        /// <summary>
        /// IValueXelementCreaterの実装
        /// </summary>
        /// <param name="element"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryCreateChanged(XElement element, out IValueAbstruct result)
        {
            if (this._id != element.Name.LocalName)
            {
                result = new DoubleValue(this._id, this._value, this._decimalPlaces);
                return false;
            }
            
            var valueString = element.Value;

            double val = XmlConvert.ToDouble(valueString);

            result = new DoubleValue(this._id, val, this._decimalPlaces);
            return true;
        }
        #endregion
    }
}
