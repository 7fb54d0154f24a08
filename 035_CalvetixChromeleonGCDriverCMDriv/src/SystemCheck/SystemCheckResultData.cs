/*
 * Data shape for a system-check result, with the ResourceResult and ResultString elements that
 * ParseResponse reads.
 */
using System.Xml.Serialization;

namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    public class SystemCheckResultData
    {
        [XmlElement]
        public string ResourceResult { get; set; }

        [XmlElement]
        public string ResultString  { get; set; }
    }
}
