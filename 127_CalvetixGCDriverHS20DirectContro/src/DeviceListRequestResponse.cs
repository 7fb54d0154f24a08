/*
 * Builds the XML reply to a device list request. The serial numbers passed in are copied into a
 * DeviceList at construction, and GetID comes from the OK/NG response element. The list is
 * rendered either on its own by GetDataXML, or inside the OK/NG element by ToXML.
 */
using Calvetix.GCUCDriverDomain;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// デバイスリスト要求の応答 (シリアル番号はリストの順に追加されます)
    /// </summary>
    public class DeviceListRequestResponse : ICommandResponseData
    {
        private CommandResponseOKNG _okNGResponse = new CommandResponseOKNG("DeviceListRequestResponse", true);

        private DeviceList _devicelist = new DeviceList(true);

        public DeviceListRequestResponse(List<string> deviceSerialNolist)
        {
            // A null list throws here. An empty list leaves the device list with no serial
            // numbers.
            deviceSerialNolist.ForEach(one => _devicelist.AddSerialNo(one));
        }

        public string GetDataXML()
        {
            return _devicelist.CreateXElement().ToString();
        }

        public string GetID()
        {
            return _okNGResponse.GetID();
        }

        /// <summary>
        /// The device list is nested inside the OK/NG element.
        /// </summary>
        public string ToXML()
        {
            XElement okngElement = _okNGResponse.Create();
            okngElement.Add(_devicelist.CreateXElement());

            return new XDocument(new XDeclaration("1.0", "utf-8", "true"), okngElement).ToString();
        }
    }
}
