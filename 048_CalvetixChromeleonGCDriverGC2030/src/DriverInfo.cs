/*
 * Parses a driver configuration XML string once, in the constructor, into read-only values: a
 * timebase bit mask, sixteen slot names and two line numbers. The selected timebase name is the
 * name of the lowest slot whose bit is set in the mask. A line number is 0 when its element is
 * absent.
 */
using System;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
    public class DriverInfo
    {
        private const int MaxTimebaseCount = 16;
        private int _number;
        private int _configured;
        private int _line1;
        private int _line2;
        private string[] _names;
        private string _timebaseName = null;

        public string[] TimebaseNames
        {
            get { return _names; }
        }

        public string TimebaseName
        {
            get { return _timebaseName; }
        }

        public int Line1
        {
            get { return _line1; }
        }
        public int Line2
        {
            get { return _line2; }
        }

        public DriverInfo(string configuration)
        {
            XElement root = XElement.Parse(configuration);
            XElement driver = root.Element("Driver");

            // The "timebase" attribute is read as a bit mask over the name slots, not as an index,
            // and it must be present.
            _number = int.Parse(driver.Attribute("timebase").Value);

            XAttribute attrConfigured = driver.Attribute("configured");
            if (attrConfigured != null)
            {
                _configured = int.Parse(attrConfigured.Value);
            }

            _names = new string[MaxTimebaseCount];
            // Every slot from 0 to 15 must have its "timebaseNameN" attribute, because a missing
            // attribute makes the Value read fail.
            for (int i = 0; i < MaxTimebaseCount; i++)
            {
                // For example, a mask of 6 sets bits 1 and 2, so slotBit is 2 and then 4
                // matching that slot.
                int slotBit = 1 << i;
                string name = "timebaseName" + i.ToString();
                string timebaseName = driver.Attribute(name).Value;
                _names[i] = timebaseName;

                // Only the lowest set bit chooses the name, because later matches are skipped once
                // one is stored. With mask 6, slot 1's name wins over slot 2's. With mask 0,
                // TimebaseName stays null.
                if (_timebaseName == null)
                {
                    if ((_number & slotBit) == slotBit)
                    {
                        _timebaseName = timebaseName;
                    }
                }
            }

            // Line1 and Line2 are child elements, unlike the attributes above, and a missing
            // element gives 0.
            XElement xmlLine1 = driver.Element("Line1");
            if (xmlLine1 != null)
            {
                _line1 = int.Parse(xmlLine1.Value);
            }
            else
            {
                _line1 = 0;
            }

            XElement xmlLine2 = driver.Element("Line2");
            if (xmlLine2 != null)
            {
                _line2 = int.Parse(xmlLine2.Value);
            }
            else
            {
                _line2 = 0;
            }
        }
    }
}
