/*
 * Defines the XML-serializable messages for the device's request/response protocol. A
 * ControlRequest carries a command name and an optional Data string that holds another serialized
 * document. Resource requests and responses carry typed property values. ResultData reports the
 * outcome of a command.
 */
using System.Xml.Serialization;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    /// <summary>
    /// Data holds the nested XML of the command payload, such as a serialized ResourceRequest, or
    /// stays null for bare commands.
    /// </summary>
    public class ControlRequest
    {
        public string Command { get; set; }
        public string Data { get; set; }
    }

    public class ControlResponse
    {
        public string Command { get; set; }
        public string Data { get; set; }
    }

    public class ResourceRequest
    {
        public string ResourceID { get; set; }

        /// <summary>
        /// The element name written for each entry (PropertyInt, PropertyDouble or PropertyString)
        /// is chosen by the matching entry in PropertyTypes.
        /// </summary>
        [XmlElement(Type = typeof(PropertyInt), ElementName = "PropertyInt")]
        [XmlElement(Type = typeof(PropertyDouble), ElementName = "PropertyDouble")]
        [XmlElement(Type = typeof(PropertyString), ElementName = "PropertyString")]
        [XmlChoiceIdentifier("PropertyTypes")]
        public PropertyBase[] PropertyValue { get; set; }
        /// <summary>
        /// This array is used only to pick element names and is not written itself. It must have
        /// the same length as PropertyValue, with each entry matching the runtime type at that
        /// index.
        /// </summary>
        [XmlIgnore]
        public EnumPropertyType[] PropertyTypes { get; set; }
    }

    public class ResourceResponse
    {
        public string ResourceID { get; set; }
        public ResultData[] Result { get; set; }


        [XmlElement(Type = typeof(PropertyInt), ElementName = "PropertyInt")]
        [XmlElement(Type = typeof(PropertyDouble), ElementName = "PropertyDouble")]
        [XmlElement(Type = typeof(PropertyString), ElementName = "PropertyString")]
        [XmlChoiceIdentifier("PropertyTypes")]
        public PropertyBase[] PropertyValue { get; set; }
        [XmlIgnore]
        public EnumPropertyType[] PropertyTypes { get; set; }
    }
    public class PropertyBase
    {
        public string ID { get; set; }
    }

    public class PropertyInt : PropertyBase
    {
        public int Value { get; set; }
    }

    public class PropertyDouble : PropertyBase
    {
        public double Value { get; set; }
    }
    public class PropertyString : PropertyBase
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// The result code and the result text are kept as strings and converted by the caller.
    /// </summary>
    public class ResultData
    {
        public string ResourceResult { get; set; }
        public string ResultString { get; set; }
    }

    public class SystemCheckRequest
    {
        public string CheckMode { get; set; }
        public int ReportType { get; set; }

        public SystemCheckRequest()
        {
            CheckMode = EnumCheckMode.NoCheck.ToString();
            // A new request defaults to the NoCheck mode, stored as the enum name's text.
            ReportType = 2;
        }
    }
}
