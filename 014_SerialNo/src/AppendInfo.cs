/*
 * Holds the serial number that XmlSerializer fills from an XML file.
 */
namespace SerialNo
{
    public class AppendInfo
    {
        public string SerialNumber
        {
            get;
            set;
        }
    }
}
