/*
 * Holds the editable general settings of a combined configuration for data binding and converts
 * them to and from settings XML. Set parses the XML into a CombinedConfigData and copies its
 * values into the bound fields. Get writes the fields and each module's ConfigXml back into that
 * same object and serializes it. The property setters validate into the shared error dictionary,
 * raise change notifications and push the IP address, unit ID and pressure unit to the registered
 * listeners.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;


namespace Calvetix.LCDriver.LC2030.CombinedConfiguration
{
	public class CombinedConfigUIData : BindingUIDataBase, IBindingConfigUIData, IDataErrorInfo
    {
        /// <summary>
        /// These 15-character limits are passed to ValidateTextData and match the MaxLength of the
        /// text boxes in ConfigCommonUI.
        /// </summary>
        internal const int MAXLEN_SERIALNUMBER = 15;
        internal const int MAXLEN_ROMVERSION = 15;
        internal const int MAXLEN_UNITID = 15;

        /// <summary>
        /// This is set only by a successful Set, and Get and GetModel dereference it, so Set must
        /// run first.
        /// </summary>
        CombinedConfigData _configData;

        /// <summary>
        /// Listeners that receive the IP address, unit ID and pressure unit whenever these change
        /// or SyncProperty runs.
        /// </summary>
        private List<IChangedCombinedConfig> _notifyUIList = new List<IChangedCombinedConfig>();

        private bool _hasDeviceconfig = true;
        private string _modelName = "";
        private string _ipAddress = "";
        private string _serialNumber = "";
        private string _romVersion = "";
        private string _unitID = "";
        private EnumPressureUnit _pumpPressureUnit;

        /// <summary>
        /// No object-level error is reported here, because errors are kept per property and read
        /// through the indexer.
        /// </summary>
        public string Error
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the message stored for a property by the validation helpers, or null when it has
        /// no entry.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if (_errorDict.ContainsKey(columnName))
                {
                    return _errorDict[columnName];
                }

                return null;
            }
        }

        public bool HasDeviceconfig
        {
            get
            {
                return _hasDeviceconfig;
            }
            set
            {
                // Each setter returns early on an unchanged value, so a repeated assignment raises
                // no notification.
                if (_hasDeviceconfig == value)
                {
                    return;
                }

                _hasDeviceconfig = value;
                NotifyPropertyChanged("HasDeviceconfig");
            }
        }

        public string ModelName
        {
            get
            {
                return _modelName;
            }
            set
            {
                if (_modelName == value)
                {
                    return;
                }

                _modelName = value;
                NotifyPropertyChanged("ModelName");
            }
        }

        public string IPAddress
        {
            get
            {
                return _ipAddress;
            }
            set
            {
                if (_ipAddress == value)
                {
                    return;
                }

                _ipAddress = value;

                // Validation runs before NotifyPropertyChanged, so the error entry is current when
                // the binding refreshes.
                bool isValid = this.ValidateIPAddress("IPAddress", _ipAddress);

                NotifyPropertyChanged("IPAddress");

                // Listeners receive only addresses that pass validation, but the bound value keeps
                // what was typed.
                if (isValid)
                {
                    NotifyChangeConnectionInfo();
                }
            }
        }

        public string SerialNumber
        {
            get
            {
                return _serialNumber;
            }
            set
            {
                if (_serialNumber == value)
                {
                    return;
                }

                _serialNumber = value;

                this.ValidateTextData("SerialNumber", _serialNumber, MAXLEN_SERIALNUMBER);

                NotifyPropertyChanged("SerialNumber");
            }
        }

        public string ROMVersion
        {
            get
            {
                return _romVersion;
            }
            set
            {
                if (_romVersion == value)
                {
                    return;
                }

                _romVersion = value;

                this.ValidateTextData("ROMVersion", _romVersion, MAXLEN_ROMVERSION);

                NotifyPropertyChanged("ROMVersion");
            }
        }

        public string UnitID
        {
            get
            {
                return _unitID;
            }
            set
            {
                if (_unitID == value)
                {
                    return;
                }

                _unitID = value;

                this.ValidateTextData("UnitID", _unitID, MAXLEN_UNITID);

                NotifyPropertyChanged("UnitID");
                // The unit ID is pushed to listeners even when ValidateTextData has flagged it.
                NotifyChangeUnitID();
            }
        }

        public EnumPressureUnit PumpPressureUnit
        {
            get
            {
                return _pumpPressureUnit;
            }
            set
            {
                if (_pumpPressureUnit == value)
                {
                    return;
                }
                _pumpPressureUnit = value;
                NotifyPropertyChanged("PumpPressureUnit");
                NotifyChangePresureUnit();
            }
        }

        /// <summary>
        /// Set assigns the list object from the parsed data, so both names refer to the same list
        /// until one of them is replaced.
        /// </summary>
        public List<CombinedModuleConfigData> ModuleConfigDataList { get; set; }

        /// <summary>
        /// Connection details travel only inside the settings XML through Set and Get, and both of
        /// these members always throw.
        /// </summary>
        public void SetConnectionInfo(ConnectionInfo connectionInfo)
        {
            throw new NotSupportedException();
        }

        public void GetConnectionInfo(out ConnectionInfo connectionInfo)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// When parsing fails or yields another type, every field stays as it was.
        /// </summary>
        public void Set(string settingsXml)
        {
            object setting = null;
            
            if (XmlUtil.TryParse(settingsXml, CombinedConfigData.Serializer, out setting))
            {
                if (setting is CombinedConfigData)
                {
                    _configData = setting as CombinedConfigData;

                    // UI Binding Property
                    _modelName = _configData.ModelName;
                    // These fields are assigned directly, so they are neither validated nor
                    // announced nor pushed to listeners.
                    _romVersion = _configData.ROMVersion;
                    _serialNumber = _configData.SerialNumber;
                    _pumpPressureUnit = _configData.PressureUnit;
                    _unitID = _configData.UnitID;
                    // HasDeviceconfig is set before IPAddress, so ValidateIPAddress checks the
                    // address against the newly loaded flag.
                    this.HasDeviceconfig = _configData.HasDeviceConfig;
                    this.ModuleConfigDataList = _configData.ModuleConfigDataList;

                    if (null != _configData.ConnectionInfo)
                    {
                        // Going through the property validates the address and pushes it to
                        // listeners if it changed, and a null ConnectionInfo leaves the previous
                        // address in place.
                        IPAddress = _configData.ConnectionInfo.Address;
                    }
                }
            }
        }

        public void Get(out string settingsXml)
        {
            _configData.ROMVersion = ROMVersion;
            _configData.ModelName = _modelName;
            _configData.SerialNumber = _serialNumber;
            _configData.PressureUnit = _pumpPressureUnit;
            _configData.UnitID = _unitID;
            // Unlike Set, this assumes ConnectionInfo is not null.
            _configData.ConnectionInfo.Address = IPAddress;
            
            // Every DeviceID in the stored list must also appear in ModuleConfigDataList, because
            // a miss leaves itemUI null. When IDs repeat, Find takes the first match.
            foreach(CombinedModuleConfigData itemEditing in _configData.ModuleConfigDataList)
            {
                CombinedModuleConfigData itemUI = this.ModuleConfigDataList.Find(
                    delegate(CombinedModuleConfigData m)
                    {
                        return (m.DeviceID == itemEditing.DeviceID);
                    });

                itemEditing.ConfigXml = itemUI.ConfigXml;
            }

            settingsXml = XmlUtil.GetSerializedString(CombinedConfigData.Serializer, _configData);
        }

        public bool Validate()
        {
            return ValidateError();
        }

        public bool IsDirty()
        {
            return Dirty;
        }

        public void SetReadonlyMode(bool isReadOnly)
        {
            ReadOnly = isReadOnly;
        }

        public string GetHelpID()
        {
            return HelpProcedure.GetHelpID(HelpProcedure.EnumIntegratedLCHelpID.UC_Config_General_IntegratedConfiguration);
        }

        public EnumIntegratedLCModel GetModel()
        {
            return _configData.Model;
        }

        /// <summary>
        /// Returns whether the address is acceptable and updates the error entry for id.
        /// </summary>
        private bool ValidateIPAddress(string id, string ipAddress)
        {
            // With a device configuration the address is not user-entered, so it always passes and
            // any old error is cleared.
            if (_hasDeviceconfig)
            {
                this.ClearErrorDict(id);
                return true;
            }

            string messages = "";

            // A value made only of the three separator dots, with no digits, is accepted as valid.
            if (ipAddress == "...")
            {
                this.ClearErrorDict(id);
                return true;
            }
            bool ret = TCPIPConnectionData.CheckData(ipAddress, out messages);
            // The message is stored whether or not the check passed, replacing any earlier entry
            // for id.
            _errorDict[id] = messages;

            return ret;
        }

        /// <summary>
        /// Null is ignored, and duplicates are not checked, so a listener added twice receives each
        /// update twice.
        /// </summary>
        internal void AddNotifyChanged(IChangedCombinedConfig changedCombinedConfig)
        {
            if (null == changedCombinedConfig)
            {
                return;
            }

            _notifyUIList.Add(changedCombinedConfig);
        }

        // プロパティ変更通知
        private void NotifyChangePresureUnit()
        {
            foreach(IChangedCombinedConfig idata in _notifyUIList)
            {
                idata.PressureUnit = _pumpPressureUnit;
            }
        }

        private void NotifyChangeConnectionInfo()
        {
            foreach (IChangedCombinedConfig idata in _notifyUIList)
            {
                idata.IPAddress = _ipAddress;
            }
        }

        private void NotifyChangeUnitID()
        {
            foreach (IChangedCombinedConfig idata in _notifyUIList)
            {
                idata.UnitID = _unitID;
            }
        }

        /// <summary>
        /// Pushes all three current values, for example to bring a newly added listener up to date.
        /// Unlike the IPAddress setter, it pushes the address without checking that it is valid.
        /// </summary>
        internal void SyncProperty()
        {
            this.NotifyChangeConnectionInfo();
            this.NotifyChangePresureUnit();
            this.NotifyChangeUnitID();
        }
    }
}
