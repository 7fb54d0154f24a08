/*
 * Round-trips a config XML string and a request XML string through a two-element XML envelope,
 * which ToXmlString writes and Parse reads back.
 */
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper
{
    public class ConfigRequestResponse
    {
        public string ConfigXml { get; set; }

        public string XmlRequest { get; set; }

        public string ToXmlString()
        {
            var ret = new XElement("ConfigRequestResponse",
                new XElement("ConfigXml", ConfigXml),
                new XElement("XmlRequest", XmlRequest));

            return ret.ToString();
        }

        public static ConfigRequestResponse Parse(string xml)
        {
            XElement root = XElement.Parse(xml);

            var ret = new ConfigRequestResponse();
            // A null property written by ToXmlString comes back here as an empty string. A missing
            // element makes Element return null, so Value throws.
            ret.ConfigXml = root.Element("ConfigXml").Value;
            ret.XmlRequest = root.Element("XmlRequest").Value;

            return ret;
        }
    }
}
