/*
 * Parses a driver configuration XML string and keeps the sixteen timebase names from its Driver
 * element, plus the name of the first timebase selected in the timebase bitmask. The constructor
 * does all the work, and the properties only return what it stored.
 */
using System.Xml;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    public class DriverInfo
    {
        private const int MaxTimebaseCount = 16;

        private int _number;
        private int _configured;
        private string[] _names;
        private string _timebaseName;

        public string[] TimebaseNames
        {
            get { return _names; }
        }

        public string TimebaseName
        {
            get { return _timebaseName; }
        }

        public DriverInfo(string configuration)
        {
            _timebaseName = null;

            XElement doc = XElement.Parse(configuration);
            XElement driverEl = doc.Element("Driver");

            // The timebase attribute is read as a bitmask; if the Driver element or this attribute
            // is missing, the access throws a NullReferenceException.
            _number = XmlConvert.ToInt32(driverEl.Attribute("timebase").Value);
            XAttribute cfg = driverEl.Attribute("configured");
            if (cfg != null)
            {
                _configured = XmlConvert.ToInt32(cfg.Value);
            }

            _names = new string[MaxTimebaseCount];
            for (var i = 0; i < MaxTimebaseCount; i++)
            {
                var bit = 1 << i;
                var attrName = "timebaseName" + i.ToString();
                var name = driverEl.Attribute(attrName).Value;

                _names[i] = name;

                // Only the lowest set bit picks the name. With timebase 6 (binary 110), bit 0 is
                // clear, so timebaseName1 is chosen even though bit 2 is also set.
                if (_timebaseName == null)
                {
                    if ((_number & bit) == bit)
                    {
                        _timebaseName = name;
                    }
                }
            }
        }
    }
}
