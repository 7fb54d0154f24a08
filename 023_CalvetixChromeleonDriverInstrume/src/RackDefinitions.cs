using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Calvetix.ChromeleonDriver.InstrumentDomain 
{
    /// <summary>
    /// Object representing the types/sizes of racks (trays) that can be used in the instrument
    /// </summary>
    public class RackDefinitions
    {
        private Dictionary<string, List<string>> _racktDevices = new Dictionary<string, List<string>>();
        private string _defaultRackDevice = string.Empty;
        private Dictionary<string, string> _defaultRackType = new Dictionary<string, string>();
        private Dictionary<string, string> _trayDescriptions = new Dictionary<string, string>();
        private Dictionary<string, string> _trayDescriptionsAuto = new Dictionary<string, string>();

        /// <summary>
        /// Constructor
        /// </summary>
        public RackDefinitions()
        {
            this.ParseRackDefs("RackDefs.xml");
        }

        /// <summary>
        /// Get defalt rack device unit id.
        /// If the rack device set, this method return set specified rack device id.
        ///  If not, this method return one of the rack devices definied in RackDefs.xml.
        /// </summary>
        public string DefaultRackDevice
        {
            get
            {
                return _defaultRackDevice;
            }
        }

        /// <summary>
        /// Get default tray type of specified rack device.
        /// </summary>
        /// <param name="id">Rack device address</param>
        /// <returns>Default tray types of rack</returns>
        public string GetDefaultRackType(string id)
        {
            string result;
            // Returns null for an unknown id; a null id throws from TryGetValue.
            _defaultRackType.TryGetValue(id, out result);
            return result;
        }

        /// <summary>
        /// Determine whether specified rack device id included rack definition.
        /// </summary>
        /// <param name="id">Rack unit </param>
        /// <returns>True if the rack device is defined</returns>
        public bool IsContainedRackDevice(string id)
        {
            return _racktDevices.Keys.Contains(id);
        }

        /// <summary>
        /// Get tray description from tray type
        /// </summary>
        /// <param name="id">Tray type</param>
        /// <param name="isAuto">True if get description of auto.</param>
        /// <returns>Description string</returns>
        public string GetTrayDescription(string id, bool isAuto)
        {
            string result;
            if (isAuto)
            {
                // The auto and manual tables share keys but hold separate text; an unknown tray
                // type yields null.
                _trayDescriptionsAuto.TryGetValue(id, out result);
                
            }
            else
            {
                _trayDescriptions.TryGetValue(id, out result);
            }
            return result;
        }

        /// <summary>
        /// Get available tray types from pecified rack device address. 
        /// If id is null, the methos return null.
        /// If specified id does not exist in RackDefs.xml, retrun null.
        /// </summary>
        /// <param name="rackUnitID">Rack unit id</param>
        /// <returns>tray types</returns>
        public ReadOnlyCollection<string> GetRackTypes(string rackUnitID)
        {
            List<string> rackTypes;
            this._racktDevices.TryGetValue(rackUnitID, out rackTypes);
            if( rackTypes == null )
            {
                return null;
            }
            // The read-only wrapper lets callers view the list without changing the parsed
            // definitions.
            return rackTypes.AsReadOnly();
        }
        
        /// <summary>
        /// Parse RackDef.xml.
        /// </summary>
        /// <param name="uri">RackDef.xml file path</param>
        private void ParseRackDefs(string uri)
        {
            // RackDefs.xml is resolved next to this assembly's file, not the process working
            // directory, so the driver finds it wherever the host is started from.
            var doc = XElement.Load(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), uri));

            // The first RackDevice is the fallback default; an empty RackDevices list makes
            // First() throw, so the file must define at least one device.
            _defaultRackDevice = doc.Element("RackDevices").Elements("RackDevice").First().Element("RackUnitID").Value;

            // A later device marked default="true" overrides the fallback, and if several are
            // marked the last one wins.
            foreach (var element in doc.Element("RackDevices").Elements("RackDevice"))
            {
                List<string> sizes = new List<string>();
                // Each device starts with its first RackType as default, so a device with no
                // RackType entries makes First() throw.
                string defaultType = element.Element("RackTypes").Elements("RackType").First().Value;
                foreach (var typeElm in element.Element("RackTypes").Elements("RackType"))
                {
                    sizes.Add(typeElm.Value);
                    // Only the exact lowercase text "true" marks a default; "True" or "1" is
                    // ignored. With several marked types the last one wins.
                    if (typeElm.Attribute("default") != null && typeElm.Attribute("default").Value == "true")
                    {
                        defaultType = typeElm.Value;
                    }
                }

                // Dictionary.Add throws on a repeated RackUnitID, so each device id must appear
                // once in the file.
                _racktDevices.Add(element.Element("RackUnitID").Value, sizes);
                _defaultRackType.Add(element.Element("RackUnitID").Value, defaultType);

                if (element.Attribute("default") != null && element.Attribute("default").Value == "true")
                {
                    _defaultRackDevice = element.Element("RackUnitID").Value;
                }
            }

            foreach (var element in doc.Element("TrayDescriptions").Elements("TrayDescription"))
            {
                // Every TrayDescription needs RackType, Description and Description_Auto children;
                // a missing one gives a null reference, and a repeated RackType throws on Add.
                _trayDescriptions.Add(element.Element("RackType").Value, element.Element("Description").Value);
                _trayDescriptionsAuto.Add(element.Element("RackType").Value, element.Element("Description_Auto").Value);
            }                
        }
    }
}
