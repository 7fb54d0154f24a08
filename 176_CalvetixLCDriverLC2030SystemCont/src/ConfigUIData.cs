/*
 * Holds the system controller's settings for a data-bound configuration screen, converting between
 * an XML-serialized ConfigData and bindable properties. Set parses the XML, keeps the ConfigData
 * instance and copies its values into private fields, mapping data enums to UI enums. Get copies
 * the fields back, mapping the other way, and reserializes that same instance. Set must succeed
 * before Get, SetConnectionInfo or GetModel is called, since each of them dereferences the stored
 * ConfigData. IPAddress and UnitID are write-only inputs that only Get reads. Error messages are
 * read from the inherited _errorDict, and dirty and read-only state live in the base class.
 */
using System;
using System.ComponentModel;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using static Calvetix.LCDriver.LC2030.IntegratedBaseData.BindingCommonData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using EnumIntegratedLCHelpID =
    Calvetix.LCDriver.LC2030.IntegratedBaseUI.HelpProcedure.EnumIntegratedLCHelpID;
namespace Calvetix.LCDriver.LC2030.SystemController
{
    public class ConfigUIData : BindingUIDataBase, IBindingConfigUIData, IDataErrorInfo, IChangedCombinedConfig
    {
        /// <summary>
        /// Last successfully parsed configuration. It is null until Set succeeds, and Get writes
        /// into this same instance rather than building a new one.
        /// </summary>
        private ConfigData _data;
        /// <summary>
        /// Starts true. Set replaces it from the data, and Get uses it to decide whether the
        /// connection address is taken from _ipAddress.
        /// </summary>
        private bool _hasDeviceconfig = true;
        private bool _isEnabled = true;
        private bool _systemProtection;
        private EnumFireStartRelayOn _fireStartRelayOn;
        private EnumRelay _relay1;
        private EnumRelay _relay2;
        private EnumRelay _relay3;
        private EnumRelay _relay4;
        private bool _useAnalogInput;

        /// <summary>
        /// Read only by Get, and only when HasDeviceconfig is false. Set never loads it from the
        /// data.
        /// </summary>
        private string _ipAddress = "";
        /// <summary>
        /// Get writes this into the data every time. Set does not load it, so the serialized UnitID
        /// is the empty string unless the UnitID setter was called first.
        /// </summary>
        private string _unitID = string.Empty;

        public bool HasDeviceconfig
        {
            get
            {
                return _hasDeviceconfig;
            }
            set
            {
                // Equal values return early, so PropertyChanged is raised only on an actual
                // change. Every property below follows the same pattern.
                if (_hasDeviceconfig == value)
                    return;

                _hasDeviceconfig = value;
                NotifyPropertyChanged("HasDeviceconfig");
            }
        }

        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                if (_isEnabled == value)
                    return;

                _isEnabled = value;
                NotifyPropertyChanged("IsEnabled");
            }
        }

        public bool SystemProtection
        {
            get
            {
                return _systemProtection;
            }
            set
            {
                if (_systemProtection == value)
                    return;

                _systemProtection = value;
                NotifyPropertyChanged("SystemProtection");
            }
        }

        public EnumFireStartRelayOn FireStartRelayOn
        {
            get
            {
                return _fireStartRelayOn;
            }
            set
            {
                if (_fireStartRelayOn == value)
                    return;

                _fireStartRelayOn = value;
                NotifyPropertyChanged("FireStartRelayOn");
            }
        }

        public EnumRelay Relay1
        {
            get
            {
                return _relay1;
            }
            set
            {
                if (_relay1 == value)
                    return;

                _relay1 = value;
                NotifyPropertyChanged("Relay1");
            }
        }

        public EnumRelay Relay2
        {
            get
            {
                return _relay2;
            }
            set
            {
                if (_relay2 == value)
                    return;

                _relay2 = value;
                NotifyPropertyChanged("Relay2");
            }
        }

        public EnumRelay Relay3
        {
            get
            {
                return _relay3;
            }
            set
            {
                if (_relay3 == value)
                    return;

                _relay3 = value;
                NotifyPropertyChanged("Relay3");
            }
        }

        public EnumRelay Relay4
        {
            get
            {
                return _relay4;
            }
            set
            {
                if (_relay4 == value)
                    return;

                _relay4 = value;
                NotifyPropertyChanged("Relay4");
            }
        }

        public bool UseAnalogInput
        {
            get
            {
                return _useAnalogInput;
            }
            set
            {
                if (_useAnalogInput == value) return;
                _useAnalogInput = value;
                NotifyPropertyChanged("UseAnalogInput");
            }
        }

        #region Implementations for IDataErrorInfo

        // Implementation: Retrieve the error message for the property name. Return null if there is no error. This property is intended as a shortcut to IDataErrorInfo.Item[System.String] to prevent the use of a hard-coded property name. The change notification is not necessary because this property will never exposed to the user interface.
        public string Error
        {
            get
            {
                // Always empty. Per-property messages come only from the indexer.
                return "";
            }
        }

        // Implementation: Retrieve the error message for the property name. Return null if there is no error. This property should be used by a data binding infrastructure component (typically the view layer of the MVVM Pattern).
        public string this[string columnName]
        {
            get
            {
                // Looks up the message in the inherited _errorDict. A property with no entry, e.g.
                // Relay1 when nothing has been recorded for it, yields null, which binding treats
                // as valid.
                if (_errorDict.ContainsKey(columnName) == true)
                    return _errorDict[columnName];

                return null;
            }
        }

        #endregion

        #region IBindingData methods
        public void SetConnectionInfo(ConnectionInfo connectionInfo)
        {
            // Throws if Set has not yet stored a ConfigData, unlike GetConnectionInfo, which
            // checks for null.
            _data.ConnectionInfo = connectionInfo;
        }
        public void GetConnectionInfo(out ConnectionInfo connectionInfo)
        {
            // Stays null when no data is loaded or when the loaded data carries no connection
            // info.
            connectionInfo = null;
            if((_data != null) && (_data.ConnectionInfo != null))
                connectionInfo = _data.ConnectionInfo;
        }

        public void Set(string settingsXml)
        {
            object data;
            var result = XmlUtil.TryParse(settingsXml, ConfigData.Serializer, out data);
            var newData = data as ConfigData;

            // A parse failure or an object of another type leaves all current state unchanged,
            // including the dirty flag.
            if ((result == false) || (newData == null))
                return;
            _data = newData;

            // Backing fields are assigned directly, so these loads raise no PropertyChanged. Only
            // HasDeviceconfig below goes through its setter and notifies.
            _systemProtection = _data.SystemProtectionEnabled;

            _fireStartRelayOn = Convert2UIData(_data.FireStartRelayOn);
            _relay1 = Convert2UIData(_data.Relay1);
            _relay2 = Convert2UIData(_data.Relay2);
            _relay3 = Convert2UIData(_data.Relay3);
            _relay4 = Convert2UIData(_data.Relay4);

            _useAnalogInput = _data.OptionalADInstalled;

            HasDeviceconfig = _data.HasDeviceConfig;

            // Cleared last so that freshly loaded values are not counted as user edits.
            _isDirty = false;

        }

        public void Get(out string settingsXml)
        {
            // Needs a prior successful Set. Every UI field is copied back into the stored instance
            // before serializing, so the parts of ConfigData this class does not expose are
            // written out as they were loaded.
            _data.SystemProtectionEnabled = _systemProtection;

            _data.FireStartRelayOn = Convert2Data(_fireStartRelayOn);
            _data.Relay1 = Convert2Data(_relay1);
            _data.Relay2 = Convert2Data(_relay2);
            _data.Relay3 = Convert2Data(_relay3);
            _data.Relay4 = Convert2Data(_relay4);

            _data.OptionalADInstalled = _useAnalogInput;

            // Without a device config, the address given through IPAddress replaces the connection
            // address. With one, the loaded address is kept.
            if(HasDeviceconfig == false)
            {
                _data.ConnectionInfo.Address = _ipAddress;
            }
            _data.UnitID = _unitID;

            settingsXml = XmlUtil.GetSerializedString(ConfigData.Serializer, _data);

        }

        private EnumFireStartRelayOn Convert2UIData(ConfigData.EnumFireStartRelayOnType fireStartRelayOnType)
        {
            // Fallback for a value that matches no case, e.g. an undefined numeric enum value maps
            // to all_runs.
            var relay = EnumFireStartRelayOn.all_runs;

            switch (fireStartRelayOnType)
            {
                case ConfigData.EnumFireStartRelayOnType.AllRuns:
                    relay = EnumFireStartRelayOn.all_runs;
                    break;
                case ConfigData.EnumFireStartRelayOnType.Disable:
                    relay = EnumFireStartRelayOn.disable;
                    break;
                case ConfigData.EnumFireStartRelayOnType.InjOnly:
                    relay = EnumFireStartRelayOn.inj_only;
                    break;
            }

            return relay;
        }

        private ConfigData.EnumFireStartRelayOnType Convert2Data(EnumFireStartRelayOn fireStartRelayOn)
        {
            // AllRuns is both the all_runs mapping and the fallback, so any unmatched UI value is
            // saved as AllRuns.
            var relay = ConfigData.EnumFireStartRelayOnType.AllRuns;

            switch(fireStartRelayOn)
            {
                case EnumFireStartRelayOn.disable:
                    relay = ConfigData.EnumFireStartRelayOnType.Disable;
                    break;
                case EnumFireStartRelayOn.all_runs:
                    relay = ConfigData.EnumFireStartRelayOnType.AllRuns;
                    break;
                case EnumFireStartRelayOn.inj_only:
                    relay = ConfigData.EnumFireStartRelayOnType.InjOnly;
                    break;
            }

            return relay;
        }

        private ConfigData.EnumRelaysType Convert2Data(EnumRelay uiRelay)
        {
            // Any unmatched value maps to Event. Together with the reverse mapping below, the five
            // named values round-trip unchanged: Stop becomes relay_stop on load and Stop again on
            // save.
            var relay = ConfigData.EnumRelaysType.Event;

            switch(uiRelay)
            {
                case EnumRelay.relay_start:
                    relay = ConfigData.EnumRelaysType.Start;
                    break;
                case EnumRelay.relay_stop:
                    relay = ConfigData.EnumRelaysType.Stop;
                    break;
                case EnumRelay.relay_error:
                    relay = ConfigData.EnumRelaysType.Error;
                    break;
                case EnumRelay.relay_event:
                    relay = ConfigData.EnumRelaysType.Event;
                    break;
                case EnumRelay.relay_ready:
                    relay = ConfigData.EnumRelaysType.Ready;
                    break;
            }

            return relay;
        }




        private EnumRelay Convert2UIData(ConfigData.EnumRelaysType relay)
        {
            // The relay_event default mirrors Convert2Data's Event default, so an unrecognized
            // stored relay value is saved back as Event.
            var uiRelay = EnumRelay.relay_event;

            switch (relay)
            {
                case ConfigData.EnumRelaysType.Start:
                    uiRelay = EnumRelay.relay_start;
                    break;
                case ConfigData.EnumRelaysType.Stop:
                    uiRelay = EnumRelay.relay_stop;
                    break;
                case ConfigData.EnumRelaysType.Error:
                    uiRelay = EnumRelay.relay_error;
                    break;
                case ConfigData.EnumRelaysType.Event:
                    uiRelay = EnumRelay.relay_event;
                    break;
                case ConfigData.EnumRelaysType.Ready:
                    uiRelay = EnumRelay.relay_ready;
                    break;
            }

            return uiRelay;
        }

        public bool Validate()
        {
            // The result comes from the inherited ValidateError.
            return ValidateError();
        }

        public bool IsDirty()
        {
            return Dirty;
        }

        public void SetReadonlyMode(bool isReadOnly)
        {
            // Sets only the inherited ReadOnly flag. IsEnabled is left unchanged here.
            ReadOnly = isReadOnly;
        }

        public string GetHelpID()
        {
            return HelpProcedure.GetHelpID(EnumIntegratedLCHelpID.UC_Config_Modules_SystemController);
        }

        public EnumIntegratedLCModel GetModel()
        {
            // Dereferences _data, so Set must have succeeded first.
            return _data.Model;
        }

        public EnumPressureUnit PressureUnit
        {
            // Accepts and discards the value. Nothing in this class stores or uses a pressure
            // unit.
            set { return; }
        }

        public string IPAddress
        {
            // Write-only. Takes effect at the next Get, and only when HasDeviceconfig is false.
            set { _ipAddress = value; }
        }
        public string UnitID
        {
            // Write-only. The stored value replaces the data's UnitID at the next Get.
            set { _unitID = value; }
        }
        #endregion
    }
}
