/*
 * Wraps a DoDirectControlUpdator and also remembers a temperature for later restore. Each Update
 * first reads the check and value named by recentCheckName and recentName from the status XML.
 * When the check is nonzero and both reads succeed, the value is stored in _recentValue. The
 * wrapped updator then sets the property itself. GetRecentEnabledValue returns the stored value,
 * so its result depends on which Update calls came before.
 */
using System.Xml;
using System.Xml.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// Shows a temperature from the status XML and keeps the last temperature that was read while
    /// temperature control was on, so switching control back on can restore it.
    /// </summary>
    public class DoDirectControlTempUpdator
        : IDoDirectControlUpdator, IDoDirectControlRecentDoubleValueAcquirable
    {
        private readonly DoDirectControlUpdator _updator;
        private readonly string _recentName;
        private readonly string _recentCheckName;
        /// <summary>
        /// Starts at 0, which GetRecentEnabledValue returns until a status with the check on has
        /// been read.
        /// </summary>
        private double _recentValue;

        public DoDirectControlTempUpdator(string ucName, string checkName, string recentName, string recentCheckName, bool isConvert)
        {
            // The set type is Normal, so the OffsetOne shift of the wrapped updator never applies
            // here, even when isConvert is true.
            _updator = new DoDirectControlUpdator(ucName, checkName, DoDirectControlData.EnumSetPropertyType.Normal, isConvert);
            _recentName = recentName;
            _recentCheckName = recentCheckName;
            _recentValue = 0;
        }

        public bool Update(IProperty property, string statusXml, DriverLogger logger)
        {
            if (string.IsNullOrEmpty(statusXml))
            {
                return false;
            }
            try
            {
                var element = XElement.Parse(statusXml);
                int enabled;
                double value;
                // The value is taken only when both reads succeed and the check is nonzero. For
                // example, check 0 with value 40.0 keeps the previously stored value.
                if (CMParseXmlProperty.ParseStatusXmlNode(element, _recentCheckName, logger, out enabled) && enabled != 0
                    && CMParseXmlProperty.ParseStatusXmlNode(element, _recentName, logger, out value))
                {
                    _recentValue = value;
                }
            }
            catch (XmlException)
            {
                return false;
            }
            return _updator.Update(property, statusXml, logger);
        }

        public string CheckDoDirectControl
        {
            get
            {
                return _updator.CheckDoDirectControl;
            }
        }

        public void GetRecentEnabledValue(out double recentValue)
        {
            recentValue = _recentValue;
        }
    }
}
