/*
 * Converts ControlRequest objects, which carry a Command and a Data string, to and from XML text
 * through XmlUtil. The instance methods first copy this object's two fields into a new
 * ControlRequest and then serialize that copy.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    public class ControlRequestHelper : ControlRequest
    {
        public static ControlRequest Deserialize(string xmlRequest)
        {
            object result;
            // Returns null both when parsing fails and when the parsed object is not a
            // ControlRequest.
            if (XmlUtil.TryParse(xmlRequest, ControlRequest.Serializer, out result))
            {
                return result as ControlRequest;
            }
            return null;
        }

        public static string Serialize(ControlRequest request)
        {
            return XmlUtil.GetSerializedString(typeof(ControlRequest), request);
        }

        public static string CreateXmlRequest(string command, string data)
        {
            ControlRequest request = new ControlRequest();
            request.Command = command;
            request.Data = data;
            return XmlUtil.GetSerializedString(typeof(ControlRequest), request);
        }

        public string Serialize()
        {
            return Serialize(GetObject());
        }

        /// <summary>
        /// Copies Command and Data into a new base-type instance, so Serialize passes a plain
        /// ControlRequest rather than this helper type.
        /// </summary>
        public ControlRequest GetObject()
        {
            ControlRequest request = new ControlRequest();
            request.Command = this.Command;
            request.Data = this.Data;
            return request;
        }
    }
}
