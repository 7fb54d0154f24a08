/*
 * Sets a DDK int, double or string property from the status XML element named by the UC name.
 * Update parses the whole XML, then tries the property as int, then double, then string. It reads
 * the value through CMParseXmlProperty and returns true only when the property was updated. The
 * check name is only stored and handed out through CheckDoDirectControl.
 * DoDirectControlTempUpdator wraps this class, and the other updators in this folder follow the
 * same parse-then-update pattern.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// Updates a direct-control property from the element of the module status XML that has the
    /// UC name. With convert on, an OffsetOne value is shifted from the module's 1-based value to
    /// the DDK's 0-based one.
    /// </summary>
    public class DoDirectControlUpdator : IDoDirectControlUpdator
    {
        private readonly string _ucName;
        private readonly string _checkName;
        /// <summary>
        /// Only OffsetOne changes behaviour, and only for int properties when _isConvert is set.
        /// </summary>
        private readonly DoDirectControlData.EnumSetPropertyType _setType;
        private readonly bool _isConvert;

        /// <summary>
        /// With the default arguments, values are passed through unchanged.
        /// </summary>
        public DoDirectControlUpdator(string ucName, string checkName, DoDirectControlData.EnumSetPropertyType setType = DoDirectControlData.EnumSetPropertyType.Normal, bool isConvert = false)
        {
            _ucName = ucName;
            _checkName = checkName;
            _setType = setType;
            _isConvert = isConvert;
        }

        public bool Update(IProperty property, string statusXml, DriverLogger logger)
        {
            // An empty UC name leaves nothing to look up, so the call returns false even for valid
            // XML.
            if (property == null || string.IsNullOrEmpty(statusXml) || string.IsNullOrEmpty(_ucName))
            {
                return false;
            }

            XElement element;
            try
            {
                element = XElement.Parse(statusXml);
            }
            catch (XmlException)
            {
                // Only malformed XML is logged here. A missing or unparsable element returns false
                // below without a message from this method.
                logger.Trace(string.Format("{0}: invalid status XML.", _ucName));
                return false;
            }

            var intProperty = property as IIntProperty;
            if (intProperty != null)
            {
                int value;
                if (!CMParseXmlProperty.ParseStatusXmlNode(element, _ucName, logger, out value))
                {
                    return false;
                }
                // Example: a module value of 1 becomes 0, and 3 becomes 2. Doubles and strings are
                // never shifted.
                if (_isConvert && _setType == DoDirectControlData.EnumSetPropertyType.OffsetOne)
                {
                    value -= 1;
                }
                intProperty.Update(value);
                return true;
            }

            var doubleProperty = property as IDoubleProperty;
            if (doubleProperty != null)
            {
                double value;
                if (!CMParseXmlProperty.ParseStatusXmlNode(element, _ucName, logger, out value))
                {
                    return false;
                }
                doubleProperty.Update(value);
                return true;
            }

            var stringProperty = property as IStringProperty;
            if (stringProperty != null)
            {
                // Null means no value was found, and false is returned. Any other string, an empty
                // one included, is written as is.
                var value = CMParseXmlProperty.GetElementValue(element, _ucName);
                if (value == null)
                {
                    return false;
                }
                stringProperty.Update(value);
                return true;
            }
            // Properties of any other type are not updated.
            return false;
        }

        /// <summary>
        /// The status name that must be on for direct control of this value, or empty.
        /// </summary>
        public string CheckDoDirectControl
        {
            get
            {
                return _checkName;
            }
        }
    }
}
