/*
 * Loads rack definitions from RackDefs.xml, located beside the executing assembly, when
 * constructed, then answers lookups from the maps it builds. Each RackDevice supplies its rack
 * unit ID, its list of rack types and a default type. Each TrayDescription supplies a plain and an
 * automatic description for one rack type. A missing file, a missing element or a duplicate key
 * makes the constructor throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using System.Reflection;
using System.Collections.ObjectModel;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
    public class RackDefinitions
    {
        /// <summary>
        /// Maps each rack unit ID to its rack types in file order.
        /// </summary>
        Dictionary<string, List<string>> _racktDevices = new Dictionary<string, List<string>>();
        string _defaultRackDevice = string.Empty;
        //Default Tray Type for each Device
        Dictionary<string, string> _defaultRackType = new Dictionary<string, string>();
        //Tray Description for each TrayType
        Dictionary<string, string> _trayDescriptions = new Dictionary<string, string>();
        /// <summary>
        /// Maps each rack type to its Description_Auto text and is filled alongside
        /// _trayDescriptions.
        /// </summary>
        Dictionary<string, string> _trayDescriptionsAuto = new Dictionary<string, string>();

        public RackDefinitions()
        {
            ParseRackDefs("RackDefs.xml");
        }

        public string DefaultRackDevice
        {
            get { return (_defaultRackDevice); }
        }

        public string GetDefaultRackType(string id)
        {
            string ret = "";

            // On a miss TryGetValue sets ret to null, so an unknown ID returns null rather than an
            // empty string.
            _defaultRackType.TryGetValue(id, out ret);

            return (ret);
        }

        public bool IsContainedRackDevice(string id)
        {
            return (_racktDevices.Keys.Contains(id));
        }

        /// <summary>
        /// As in GetDefaultRackType, an unknown rack type gives null.
        /// </summary>
        public string GetTrayDescription(string id, bool isAuto)
        {
            string ret = "";

            if (isAuto)
            {
                _trayDescriptionsAuto.TryGetValue(id, out ret);
            }
            else
            {
                _trayDescriptions.TryGetValue(id, out ret);
            }

            return (ret);
        }

        /// <summary>
        /// Returns a read-only view over the stored list, or null for an unknown rack unit ID.
        /// </summary>
        public ReadOnlyCollection<string> GetRackTypes(string rackUnitID)
        {
            List<string> types;
            _racktDevices.TryGetValue(rackUnitID, out types);
            if (types == null)
            {
                return null;
            }
            else
            {
                return (types.AsReadOnly());
            }

        }

        /**
         *   Parse file
         * 
         **/
        private void ParseRackDefs(string uri)
        {
            string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            XElement root = XElement.Load(Path.Combine(dir, uri));
            // Starts as the first RackDevice. Any device marked default="true" overrides it, and
            // the last such device wins.
            _defaultRackDevice = root.Element("RackDevices").Elements("RackDevice").First().Element("RackUnitID").Value;

            foreach (XElement e in root.Element("RackDevices").Elements("RackDevice"))
            {
                List<string> trayTypes = new List<string>();
                // Each device follows the same rule: its default is the first RackType unless a
                // later one is marked default="true".
                string defaultTrayType = e.Element("RackTypes").Elements("RackType").First().Value;
                foreach (XElement element in e.Element("RackTypes").Elements("RackType"))
                {
                    trayTypes.Add(element.Value);
                    if ((element.Attribute("default") != null) && (element.Attribute("default").Value == "true"))
                    {
                        defaultTrayType = element.Value;
                    }
                }
                // Add throws ArgumentException when two RackDevices share a RackUnitID.
                _racktDevices.Add(e.Element("RackUnitID").Value, trayTypes);
                _defaultRackType.Add(e.Element("RackUnitID").Value, defaultTrayType);

                if ((e.Attribute("default") != null) && (e.Attribute("default").Value == "true"))
                {
                    _defaultRackDevice = e.Element("RackUnitID").Value;
                }
            }

            foreach (XElement e in root.Element("TrayDescriptions").Elements("TrayDescription"))
            {
                // Each TrayDescription needs both Description and Description_Auto, and its
                // RackType must be unique.
                _trayDescriptions.Add(e.Element("RackType").Value, e.Element("Description").Value);
                _trayDescriptionsAuto.Add(e.Element("RackType").Value, e.Element("Description_Auto").Value);
            }
        }
    }
}
