/*
 * Carries a module's descriptive details and connection info as plain settable properties backed
 * by private fields, with no validation or defaults. Array and connection-info values are stored
 * by reference, so a caller who changes the array after setting it changes what this object
 * returns.
 */
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    public class UCConfigModuleDescription : IUCConfigModuleDescription
    {
        /// <summary>
        /// Every field stays null until its property is set.
        /// </summary>
        IUCKeyValueString[] _additionalDescriptions;
        IUCConnectionInfo _connectionInfo;
        string _firmwareRevision;
        string _moduleDisplayName;
        string _moduleID;
        string _serialNumber;
        string _vendor;

        public IUCKeyValueString[] AdditionalDescriptions
        {
            get { return _additionalDescriptions; }
            set { _additionalDescriptions = value; }
        }

        public IUCConnectionInfo ConnectionInfo
        {
            get { return _connectionInfo; }
            set { _connectionInfo = value; }
        }

        public string FirmwareRevision
        {
            get { return _firmwareRevision; }
            set { _firmwareRevision = value; }
        }

        public string ModuleDisplayName
        {
            get { return _moduleDisplayName; }
            set { _moduleDisplayName = value; }
        }

        public string ModuleID
        {
            get { return _moduleID; }
            set { _moduleID = value; }
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        public string Vendor
        {
            get { return _vendor; }
            set { _vendor = value; }
        }
    }
}
