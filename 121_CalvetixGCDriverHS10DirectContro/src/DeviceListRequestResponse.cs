/*
 * Holds device serial numbers as a command response and serializes them in two ways: as bare list
 * XML, or as the list nested inside an OK/NG response element with an XML declaration. The OK/NG
 * part is fixed at construction with the name "DeviceListRequestResponse" and a true flag.
 */
using Calvetix.GCUCDriverDomain;
using System.Xml.Linq;

namespace Calvetix.GCDriver.HS10DirectControl
{
    public class DeviceListRequestResponse : ICommandResponseData
    {
        private CommandResponseOKNG _okNGResponse;
        public DeviceListRequestResponse(
            System.Collections.Generic.List<string> deviceSerialNolist)
        {
            _okNGResponse = new CommandResponseOKNG("DeviceListRequestResponse", true);

            // _devicelist is already set here even though it is declared below, because C# runs
            // field initializers before the constructor body. Serial numbers are added in list
            // order.
            deviceSerialNolist.ForEach((one) =>
            {
                _devicelist.AddSerialNo(one);
            });
        }

        private DeviceList _devicelist = new DeviceList(true);

        public string GetDataXML()
        {
            return _devicelist.CreateXElement().ToString();
        }

        public string GetID()
        {
            return _okNGResponse.GetID();
        }

        public string ToXML()
        {
            XElement okngElement = _okNGResponse.Create();

            XElement dataElement = _devicelist.CreateXElement();

            // The list element becomes a child of the OK/NG element, so ToXML and GetDataXML emit
            // the same list markup.
            okngElement.Add(dataElement);

            var declaration = new XDeclaration("1.0", "utf-8", "true");

            var document = new XDocument(declaration, okngElement);

            return document.ToString();
        }
    }
}
