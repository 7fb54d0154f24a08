/*
 * Reads one numeric value for a given pump from the status XML and writes it into a DDK int or
 * double property. Update parses the XML and picks that pump's ModuleStatus child by position. It
 * then hands that element and the value name to CMParseXmlProperty.ParseStatusXmlNode and writes
 * the parsed number into the property. The returned bool tells the caller whether the property was
 * changed. The object holds only the name and pump order given at construction, so one instance
 * can serve every status refresh of that value.
 */
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// Shows one value of a pump from the status XML: the element of that name in the pump's
    /// ModuleStatus element (pump order 1-based).
    /// </summary>
    class DoDirectControlPumpStatusUpdator
        : IDoDirectControlUpdator
    {
        private string _name;
        private int _pumpOrder;

        public DoDirectControlPumpStatusUpdator(string name, int pumpOrder)
        {
            _name = name;
            _pumpOrder = pumpOrder;
        }

        public bool Update(IProperty property, string statusXml, DriverLogger logger)
        {
            if (property == null || string.IsNullOrEmpty(statusXml))
            {
                return false;
            }
            XElement root;
            try
            {
                root = XElement.Parse(statusXml);
            }
            catch (XmlException)
            {
                return false;
            }
            // Only direct ModuleStatus children of the root are counted, in document order, and
            // pump order 1 takes index 0. An order past the last element gives null, so the method
            // returns false; for example, with two ModuleStatus children and pump order 3,
            // ElementAtOrDefault(2) is null.
            var moduleStatus = root.Elements("ModuleStatus").ElementAtOrDefault(_pumpOrder - 1);
            if (moduleStatus == null)
            {
                return false;
            }

            // Int is tried before double. A property of any other type, such as a string property,
            // is left unchanged and false is returned.
            var intProperty = property as IIntProperty;
            if (intProperty != null)
            {
                int value;
                if (!CMParseXmlProperty.ParseStatusXmlNode(moduleStatus, _name, logger, out value))
                {
                    return false;
                }
                intProperty.Update(value);
                return true;
            }
            var doubleProperty = property as IDoubleProperty;
            if (doubleProperty != null)
            {
                double value;
                if (!CMParseXmlProperty.ParseStatusXmlNode(moduleStatus, _name, logger, out value))
                {
                    return false;
                }
                doubleProperty.Update(value);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Always empty, so this value gives no check name.
        /// </summary>
        public string CheckDoDirectControl
        {
            get
            {
                return "";
            }
        }
    }
}
