/*
 * Data shape for a system-check control request, serialized as Command and Data elements.
 */
using System.Xml.Serialization;

namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    public class SystemCheckControlRequest
    {
        [XmlElement]
        public string Command { get; set; }

        [XmlElement]
        public string Data { get; set; }
    }
}
