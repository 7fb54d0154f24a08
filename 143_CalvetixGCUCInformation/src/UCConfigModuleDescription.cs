/*
 * Describes one configured module for IUCConfigModuleDescription. The identity strings and
 * connection info are fixed at construction and exposed through read-only properties, while extra
 * key-value descriptions can be added later. The parameterless constructor leaves the strings
 * empty and supplies a new UCConnectionInfo, so ConnectionInfo is not null in that case.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;


namespace Calvetix.GCUCInformation
{
    public class UCConfigModuleDescription : IUCConfigModuleDescription
    {
        private IUCConnectionInfo _connectionInfo;
        /// <summary>
        /// As long as entries come only through AddDiscription, the list holds at most one entry
        /// per ID.
        /// </summary>
        private List<IUCKeyValueString> _additionalDescriptionList = new List<IUCKeyValueString>();
        private string _firmwareRevision = string.Empty;
        private string _moduleDisplayName = string.Empty;
        private string _moduleID = string.Empty;
        private string _serialNumber = string.Empty;
        private string _vendor = string.Empty;

        /// <summary>
        /// Stores the arguments as given, without null checks, so each property returns exactly
        /// what was passed.
        /// </summary>
        public UCConfigModuleDescription(IUCConnectionInfo connectionInfo, 
                                         string firmwareRevision, 
                                         string moduleDisplayName, 
                                         string moduleID, 
                                         string serialNumber, 
                                         string vendor)
        {
            _connectionInfo = connectionInfo;
            _firmwareRevision = firmwareRevision;
            _moduleDisplayName = moduleDisplayName;
            _moduleID = moduleID;
            _serialNumber = serialNumber;
            _vendor = vendor;
        }

        public UCConfigModuleDescription()
        {
            _connectionInfo = new UCConnectionInfo();
        }

        /// <summary>
        /// Replaces instead of duplicating: entries with the same ID are removed before the new one
        /// is appended, so a replaced entry moves to the end. Example: adding IDs A, B, then A
        /// again yields B, A. On an empty list the predicate never runs, so entry.ID is read only
        /// when entries already exist.
        /// </summary>
        public void AddDiscription(IUCKeyValueString entry)
        {
            if(_additionalDescriptionList.Exists(one => one.ID == entry.ID))
            {
                _additionalDescriptionList.RemoveAll(one => one.ID == entry.ID);
            }
            _additionalDescriptionList.Add(entry);
        }

        #region IUCConfigModuleDescription Members

        /// <summary>
        /// Builds a new array on each read, so changing the returned array does not alter the
        /// stored list.
        /// </summary>
        public IUCKeyValueString[] AdditionalDescriptions
        {
            get { return _additionalDescriptionList.ToArray(); }
        }

        public IUCConnectionInfo ConnectionInfo
        {
            get { return _connectionInfo; }
        }

        public string FirmwareRevision
        {
            get { return _firmwareRevision; }
        }

        public string ModuleDisplayName
        {
            get { return _moduleDisplayName; }
        }

        public string ModuleID
        {
            get { return _moduleID; }
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
        }

        public string Vendor
        {
            get { return _vendor; }
        }

        #endregion

    }
}
