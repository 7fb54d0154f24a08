using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.ChromeleonDriver.InstrumentDomain
{
    /// <summary>
    /// Contains instrument's rack setting.  
    /// </summary>
    public class RackSetting
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RackSetting()
        {
        }
        /// <summary>
        /// Contruct  RackSetting object. 
        /// </summary>
        /// <param name="enaboleAutoDetection">True if instrument has auto dataction of the rack</param>
        /// <param name="hasRackChanger">True if the instrument has rack changer</param>
        /// <param name="trayMap">Rack position id is a key, and Tray type name is value</param>
        /// <param name="order">MTP Order</param>
        public RackSetting(bool enaboleAutoDetection, bool hasRackChanger, Dictionary<RackPositionID, string> trayMap, MTPOrderType order)
        {
            _enableAutoDetection = enaboleAutoDetection;
            _hasRackChanger = hasRackChanger;
            // The caller's dictionary is kept by reference, so later changes to it show through
            // RackTypeMap.
            _rackTypeMap = trayMap;
            _mtpOrder = order;
        }

        private bool _enableAutoDetection = true;
        private bool _hasRackChanger = false;
        private Dictionary<RackPositionID, string> _rackTypeMap = new Dictionary<RackPositionID, string>();
        private MTPOrderType _mtpOrder;
        
        /// <summary>
        /// Gets or sets the Boolean of the EnableAutoDetection
        /// </summary>
        public bool EnableAutoDetection
        {
            get { return _enableAutoDetection; }
            set { _enableAutoDetection = value; }
        }

        /// <summary>
        /// Gets or sets the Boolean of the EnableRackChanger
        /// </summary>
        public bool EnableRackChanger
        {
            get { return _hasRackChanger; }
            set { _hasRackChanger = value; }
        }

        /// <summary>
        /// Gets or sets the key value pair of rack position ID and it corresponding tray type.
        /// If instrument has not the tray at the position, or tray don't has the type, then value is null.
        /// </summary>
        public Dictionary<RackPositionID, string> RackTypeMap
        {
            get { return _rackTypeMap; }
            set { _rackTypeMap = value; }
        }
        
        /// <summary>
        /// Get or set the order type of plate apparatus
        /// </summary>
        public MTPOrderType MTPOrder 
        {
            get { return _mtpOrder; }
            set { _mtpOrder = value; } 
        }

        /// <summary>
        /// Parse XML
        /// </summary>
        public static RackSetting Parse(XElement rackElement)
        {
            // LINQ to XML writes a bool as "true"/"false", so this comparison matches what
            // Serialize produces; any other text reads as false.
            bool enableAutoDetection = (rackElement.Element("EnableAutoDetection").Value == "true");
            bool hasRackChanger = (rackElement.Element("HasRackChanger").Value == "true");

            // Enum.Parse accepts either the member name or its number, and throws on anything
            // else, so a bad MTPOrder aborts the whole parse.
            var order = (MTPOrderType)Enum.Parse(typeof(MTPOrderType), rackElement.Element("MTPOrder").Value);

            Dictionary<RackPositionID, string> trayMap = new Dictionary<RackPositionID, string>();
            foreach (var element in rackElement.Element("RackTypes").Elements("RackType"))
            {
                // The id attribute must name a RackPositionID; repeating a position throws on Add.
                trayMap.Add((RackPositionID)Enum.Parse(typeof(RackPositionID), element.Attribute("id").Value), element.Value);
            }

            var info = new RackSetting(enableAutoDetection, hasRackChanger, trayMap, order);

            return info;
        }

        /// <summary>
        /// Serialize to XML
        /// </summary>
        public static XElement Serialize(RackSetting rackSetting)
        {
            if (rackSetting == null)
            {
                return null;
            }
            // The element order here is not required by Parse, which looks children up by name.
            XElement root = new XElement("Rack",
                new XElement("EnableAutoDetection", rackSetting.EnableAutoDetection),
                new XElement("HasRackChanger", rackSetting.EnableRackChanger),
                new XElement("MTPOrder", rackSetting.MTPOrder));

            XElement racktypes = new XElement("RackTypes");
            foreach (var pair in rackSetting.RackTypeMap)
            {
                // A null tray type becomes an empty RackType element, which Parse reads back as an
                // empty string, not null.
                racktypes.Add(new XElement("RackType", new XAttribute("id", pair.Key), pair.Value));
            }

            root.Add(racktypes);

            return root;
        }
    }
}
