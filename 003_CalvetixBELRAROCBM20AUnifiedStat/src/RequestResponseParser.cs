using System;
using System.Windows.Forms;
using System.Xml;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    /// <summary>
    /// Parsing utility for RequestResponse message.
    /// </summary>
    public class RequestResponseParser
    {
        /// <summary>
        /// Gets command specification in RequestResponse.
        /// </summary>
        /// <param name="xmlResponse">
        /// xml formated RequestResponse message.
        /// </param>
        /// <returns>
        /// Command specification. Return "" if xmlResponse is empty.
        /// </returns>
        public static string GetCommandInRequestResponse(string xmlResponse)
        {
            string strCommand = "";
            // Null input returns "" here, before LoadXml could throw on it.
            if (string.IsNullOrEmpty(xmlResponse))
            {
                return "";
            }

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities in the incoming message are not
            // fetched.
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(xmlResponse);

                // Get the content of Command element
                XmlNode commandNode = xmlDoc.DocumentElement.SelectSingleNode("//Command");
                // "//Command" matches the first Command element at any depth. A message without
                // one gives "".
                strCommand = commandNode != null ? commandNode.InnerText : "";
            }
            catch (XmlException xe)
            {
                // Malformed XML returns "" instead of passing the exception on to the event
                // raiser.
                strCommand = "";
            }
            catch (ArgumentException ae)
            {
                strCommand = "";
            }
            return strCommand;
        }
    }
}
