/*
 * Holds one method's subcontroller settings as an XML-serializable object with root element
 * SubconBMethod: a version, the component type and model, configuration XML, four valve positions
 * and a time program list. One serializer instance is built in the static constructor and shared
 * through the internal Serializer property. Clone goes through the protected copy constructor.
 * That constructor copies each scalar property and fills a new list with Clone results of the
 * source's time program entries, so the copy does not share the source's list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData.Serializers;
using Calvetix.LCDriver.CommonData;

using Serializer = Calvetix.LCDriver.CBM20A.Subcontroller.Serializers.MethodDataB.MethodDataBSerializer;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    [Serializable()]
    [XmlRoot("SubconBMethod")]
    public class MethodDataB : ICloneable
    {
        private static XmlSerializer _xmlSerializer;
        public const int VERSION = 1;
        internal static XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }

        [XmlAttribute("Version")]
        public int Version { get; set; }
        public EnumComponentID Type { get; set; }
        public EnumSubControllerType Model { get; set; }
        public string ConfigurationXml { get; set; }

        public int ValveA_Position { get; set; }
        public int ValveB_Position { get; set; }
        public int ValveC_Position { get; set; }
        public int ValveD_Position { get; set; }

        public List<TimeProgramData> TimeProgram { get; set; }

        static MethodDataB()
        {
            _xmlSerializer = new Serializer();
        }

        public object Clone()
        {
            return new MethodDataB((MethodDataB)this);
        }

        public MethodDataB()
        {
            Version = VERSION; //Needed for serialization.
            Type = EnumComponentID.SUBCONB;
            TimeProgram = new List<TimeProgramData>();
        }

        protected MethodDataB(MethodDataB obj)
        {
            ConfigurationXml = obj.ConfigurationXml;
            Model = obj.Model;
            Type = obj.Type;
            ValveA_Position = obj.ValveA_Position;
            ValveB_Position = obj.ValveB_Position;
            ValveC_Position = obj.ValveC_Position;
            ValveD_Position = obj.ValveD_Position;
            Version = obj.Version;

            // A null source list stays null in the copy, because this constructor does not create
            // an empty list the way the public constructor does.
            if (obj.TimeProgram != null)
            {
                TimeProgram = new List<TimeProgramData>();
                foreach (TimeProgramData item in obj.TimeProgram)
                {
                    TimeProgram.Add((TimeProgramData)item.Clone());
                }
            }
        }
    }
}
