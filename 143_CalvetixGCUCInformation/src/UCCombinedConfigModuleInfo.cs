using System;

using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.GCUCInformation
{
    /// <summary>
    /// Pairs a device ID with its configuration XML.
    /// </summary>
    public class UCCombinedConfigModuleInfo : IUCCombinedConfigModuleInfo
    {

        // Constructor for device ID and device configuration XML
        public UCCombinedConfigModuleInfo(String id, String configXML)
        {
            _id = id;
            _configXML = configXML;
        }

        // Representation of the setting-values and getting-values
        #region IUCCombinedConfigModuleInfo Members

        // XML which holds the configuration of the device
        string _configXML = string.Empty;
        public string ModuleConfiguration
        {
            get { return _configXML;  }
            set { _configXML = value; }
        }

        // ID of the device
        string _id = string.Empty;
        public string ModuleDeviceID
        {
            get { return _id; }
            set { _id = value; }
        }

        #endregion
    }
}
