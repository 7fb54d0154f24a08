/*
 * Holds the USB device details that enumeration fills in, exposing them read-only through
 * IUSBDeviceInfo and as a multi-line text dump. Both strings start empty rather than null.
 */
using System.Text;

namespace Calvetix.Driver.CommunicationInterfaces
{
    public class USBDeviceInfo : IUSBDeviceInfo
    {
        public ushort ProductID
        {
            get { return _productID; }
            set { _productID = value; }
        }
        

        public string SerialNo
        {
            get { return _serialNo; }
            set { _serialNo = value; }
        }
        public string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }
        public ushort Speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        public override string ToString()
        {
            StringBuilder settingsString = new StringBuilder();

            // The product ID appears twice, first in decimal and then as four uppercase hex
            // digits, so 4660 prints as "ProductID:4660 (0x1234)". Each property gets its own
            // line, and the result ends with a line break.
            settingsString.AppendLine(string.Format("ProductID:{0} (0x{1})", ProductID.ToString(), ProductID.ToString("X4")));
            settingsString.AppendLine(string.Format("SerialNo:{0}", SerialNo));
            settingsString.AppendLine(string.Format("ProductName:{0}", ProductName));
            settingsString.AppendLine(string.Format("Speed:{0}", Speed.ToString()));

            return settingsString.ToString();
        }

        private ushort _productID;
        private string _serialNo = string.Empty;
        private string _productName = string.Empty;
        private ushort _speed;
    }
}
