/*
 * Packs two XML strings, a config and a request, into one XML element as child text and reads them
 * back. XElement escapes the markup when writing, and Value returns it unescaped when reading.
 */
using System.Xml.Linq;

namespace Calvetix.ChromeleonDriver.DataHelper
{
    public class ConfigRequestResponse
    {
        public string ConfigXml { get; set; }
        public string XmlRequest { get; set; }

        public string ToXmlString()
        {
            return new XElement("ConfigRequestResponse",
                                new XElement("ConfigXml", ConfigXml),
                                new XElement("XmlRequest", XmlRequest)
                                ).ToString();
        }

        public static ConfigRequestResponse Parse(string xml)
        {
            // XElement.Parse throws on malformed input. If either child element is missing,
            // Element returns null and reading Value throws a NullReferenceException.
            XElement e = XElement.Parse(xml);
            return new ConfigRequestResponse()
                        {
                            ConfigXml = e.Element("ConfigXml").Value,
                            XmlRequest = e.Element("XmlRequest").Value
                        };
        }
    }
}
