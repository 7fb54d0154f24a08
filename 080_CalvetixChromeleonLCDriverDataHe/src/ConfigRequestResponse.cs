/*
 * Holds a configuration XML string and a request XML string, and turns them into and back from a
 * small XML document. ToXmlString writes the two strings as ConfigXml and XmlRequest children of a
 * ConfigRequestResponse root, and Parse reads them back. Because they are stored as element text,
 * embedded XML is escaped on write and unescaped on read.
 */
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.DataHelper
{
    public class ConfigRequestResponse
    {
        public string ConfigXml
        {
            get;
            set;
        }
        public string XmlRequest
        {
            get;
            set;
        }
        public string ToXmlString()
        {
            // A null property is written as an empty element, so after Parse it comes back as an
            // empty string, not null.
            return new XElement("ConfigRequestResponse",
                new XElement("ConfigXml", ConfigXml),
                new XElement("XmlRequest", XmlRequest)).ToString();
        }
        /// <summary>
        /// Throws if either child element is missing, because Element returns null and .Value is
        /// then read from null. The root's name is not checked.
        /// </summary>
        public static ConfigRequestResponse Parse(string xml)
        {
            XElement xe = XElement.Parse(xml);
            ConfigRequestResponse req = new ConfigRequestResponse()
            {
                ConfigXml = xe.Element("ConfigXml").Value,
                XmlRequest = xe.Element("XmlRequest").Value
            };
            return req;
        }
    }
}
