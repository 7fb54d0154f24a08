using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.ChromeleonDriver.InstrumentDomain
{
    /// <summary>
    /// Parase and get xml format string of RinseSolutionSetting type.
    /// </summary>
    public class RinseSolutionSettings
    {
        private RinseSolutionSettings()
        {
        }

        /// <summary>
        /// Parse  xml format string of RinseSolutionInfo.
        /// Invalid RinseSolutionSettings whiile be drop. 
        /// </summary>
        /// <param name="infoXml">Xml format text of RinseSolutionInfo</param>
        /// <returns>RinseSolution info list</returns>
        public static List<RinseSolutionSetting> Parse(string infoXml)
        {
            List<RinseSolutionSetting> settings = new List<RinseSolutionSetting>();
            var doc = XElement.Parse(infoXml);
            
            foreach (XElement element in doc.Element("MobilePhaseDataList").Elements("MobilePhaseData"))
            {
                int capacity;
                int alarmLevel;
                // An entry is kept only when both numbers parse as integers; otherwise it is
                // skipped silently instead of failing the whole list.
                if (int.TryParse(element.Element("SetVolume").Value, out capacity)
                    && int.TryParse(element.Element("AlarmLevel").Value, out alarmLevel))
                {
                    RinseSolutionSetting rack = new RinseSolutionSetting();
                    rack.Capacity = capacity;
                    rack.AlarmLevel = alarmLevel;
                    // SolventName is read only after both numbers succeed, and a missing element
                    // throws even for an otherwise valid entry.
                    rack.SolventName = element.Element("SolventName").Value;
                    settings.Add(rack);
                }
            }
            return settings;
        }

        /// <summary>
        /// Convert to xml string
        /// </summary>
        /// <param name="settings">RinseSolutionSetting list</param>
        /// <returns>Xml format string</returns>
        public static string GetRackInfoXml(List<RinseSolutionSetting> settings)
        {
            // The root name is not checked by Parse, which only looks for MobilePhaseDataList
            // beneath it.
            XElement root = new XElement("SamplerMobilePhaseSettings");
            XElement settingChildren = new XElement("MobilePhaseDataList");
            // A null list throws here; an empty list yields an empty MobilePhaseDataList.
            foreach (RinseSolutionSetting setting in settings)
            {
                settingChildren.Add(
                    new XElement("MobilePhaseData",
                    new XElement("SetVolume", setting.Capacity),
                    new XElement("AlarmLevel", setting.AlarmLevel),
                    new XElement("SolventName", setting.SolventName)
                    ));
            }
            root.Add(settingChildren);
            return root.ToString();
        }
    }

    /// <summary>
    /// Object represent rinse solution setting on autosapmples
    /// </summary>
    public class RinseSolutionSetting
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RinseSolutionSetting()
        {
        }
        /// <summary>
        /// Capacity starts at 1 rather than 0, so a setting created without a value keeps a
        /// non-zero capacity.
        /// </summary>
        private int _capacity = 1;

        private int _alarmLevel;

        private string _name;

        /// <summary>
        /// Capacity (ubit: ml)
        /// </summary>
        public int Capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }

        /// <summary>
        /// Alert level (unit: ml)
        /// </summary>
        public int AlarmLevel
        {
            get { return _alarmLevel; }
            set { _alarmLevel = value; }
        }

        /// <summary>
        /// Name of solvent
        /// </summary>
        public string SolventName
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
