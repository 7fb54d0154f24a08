/*
 * Turns a status XML into the power property. It parses the XML, reads Status6 through
 * CMParseXmlProperty, and writes 1 to the int property unless the PowerDown bit is set, in which
 * case it writes 0. Update returns false and leaves the property untouched when the property isn't
 * an int property, the XML is null, empty or malformed, or Status6 can't be read.
 */
using System.Xml;
using System.Xml.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties
{
    /// <summary>
    /// Shows the instrument power (1 = on) from the system controller's Status6: the power is
    /// off while its PowerDown bit is set.
    /// </summary>
    public class DoDirectControlPowerUpdator : IDoDirectControlUpdator
    {
        private const string StatusName = "Status6";

        public bool Update(IProperty property, string statusXml, DriverLogger logger)
        {
            var intProperty = property as IIntProperty;
            if (intProperty == null || string.IsNullOrEmpty(statusXml))
            {
                return false;
            }
            int status6;
            try
            {
                if (!CMParseXmlProperty.ParseStatusXmlNode(XElement.Parse(statusXml), StatusName, logger, out status6))
                {
                    return false;
                }
            }
            catch (XmlException)
            {
                // A malformed status string counts as no update instead of reaching the caller as
                // an exception.
                return false;
            }
            // Only the PowerDown flag decides; a Status6 with PowerDown plus any other bits still
            // gives 0.
            bool powerDown = ((CBMStatus6)status6 & CBMStatus6.PowerDown) == CBMStatus6.PowerDown;
            intProperty.Update(powerDown ? 0 : 1);
            return true;
        }

        public string CheckDoDirectControl
        {
            get { return ""; }
        }
    }
}
