/*
 * Holds the editable pump configuration for a settings page, backed by a ConfigData object that
 * Set parses from XML and Get serializes back. Set must run first: it replaces _data, loads
 * per-model limits for the mixer and delay volumes, and pushes the stored values through the bound
 * properties. It then separates duplicate outlet ports and builds the system-check data. The
 * property setters keep text and value forms in step and raise change notifications, and the
 * outlet-port text setters keep the three outlets on distinct ports by swapping. Get copies the
 * edited fields back into _data, writing some only for valve-fitted or MT models, and returns the
 * serialized XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using UI = Calvetix.LCDriver.LC2030.IntegratedBaseUI;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using static Calvetix.LCDriver.LC2030.IntegratedBaseUI.ConfigModuleBaseUI;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LC2030.Pump.Properties;
using Calvetix.LCDriver.LCBase;

using LCBC= Calvetix.LCDriver.LC2030.Pump.ConfigData;
using Res = Calvetix.LCDriver.LC2030.IntegratedBaseData.Resources.NamedStrings;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// Per-field error text is exposed through IDataErrorInfo by looking up _errorDict. All edited
    /// state lives here between a Set call and the following Get call.
    /// </summary>
    public class ConfigUIData : BindingUIDataBase, IBindingConfigUIData, IBindingUIData, IDataErrorInfo, IChangedCombinedConfig
    {
        /// <summary>
        /// Length limit passed to ValidateTextData by the SerialNumber setter.
        /// </summary>
        internal const int MAXLEN_SERIALNUMBER = 15;

        public ConfigUIData()
        {
        }


        /// <summary>
        /// Created once and refilled by SetSystemCheckData on each Set. The ConfigUISystemCheckData
        /// property hands out this same instance every time.
        /// </summary>
        private UI.ConfigModuleBaseUI.ConfigUISystemCheckData _configUISystemCheckData= new Calvetix.LCDriver.LC2030.IntegratedBaseUI.ConfigModuleBaseUI.ConfigUISystemCheckData();

        private bool _isReadOnly;
        /// <summary>
        /// Raises a notification only on a real change. SetReadonlyMode writes the backing field
        /// directly and so raises none.
        /// </summary>
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                if (_isReadOnly == value)
                {
                    return;
                }
                _isReadOnly = value;
                NotifyPropertyChanged("IsReadOnly");
            }
        }

        /// <summary>
        /// When false, Get overwrites the connection address with the value given through
        /// IPAddress.
        /// </summary>
        public bool HasDeviceconfig
        {
            get { return _hasDeviceconfig; }
            set
            {
                if (_hasDeviceconfig == value)
                {
                    return;
                }
                _hasDeviceconfig = value;
                NotifyPropertyChanged("HasDeviceconfig");
            }
        }
        /// <summary>
        /// Starts true, so Get leaves the address alone until Set loads HasDeviceConfig from the
        /// stored data.
        /// </summary>
        private bool _hasDeviceconfig = true;

        #region [ValveProperties]

        /// <summary>
        /// The parsed settings object, null until Set succeeds. Get, GetModel, SetConnectionInfo
        /// and the volume text setters read it without a null check, so Set must run before them.
        /// </summary>
        private ConfigData _data;

        // Solenoid Valve
        private string _solenoidValveText = "";
        /// <summary>
        /// Display text of the valve model. The enum form is derived from it, and any text that
        /// matches no known model maps to None.
        /// </summary>
        public string SolenoidValve
        {
            get { return _solenoidValveText; }
            set
            {
                if (_solenoidValveText == value)
                {
                    return;
                }
                _solenoidValveText = value;

                // Choosing None marks the valve as not installed and clears SerialNumber, which
                // runs that property's validation and notification as well.
                _solenoidValve = SolenoidValveStringToValue(this._solenoidValveText);
                if (_solenoidValve == EnumSolenoidValveModel.None) {
                    ValveInstalled = false;

                    SerialNumber = string.Empty;
                } else {
                    ValveInstalled = true;
                }

                NotifyPropertyChanged("SolenoidValve");
            }
        }

        /// <summary>
        /// Integer form of the pressure unit. It is set from stored data in Set or by the
        /// PressureUnit setter, whichever runs later, and Get writes it back.
        /// </summary>
        private int _pressureUnit;
        /// <summary>
        /// Model that Get uses to decide which valve fields to write.
        /// </summary>
        private EnumSolenoidValveModel _solenoidValve;

        private bool _valveInstalled;
        /// <summary>
        /// Follows SolenoidValve, being true for any model other than None, and is copied to
        /// _data.ValveInstalled in Get.
        /// </summary>
        public bool ValveInstalled
        {
            get { return _valveInstalled; }
            set
            {
                if (value == _valveInstalled) {
                    return;
                }

                _valveInstalled = value;
                NotifyPropertyChanged("ValveInstalled");
            }
        }

        /// <summary>
        /// Maps a model to its display text through ValveType. Any model outside the three listed
        /// yields the None text.
        /// </summary>
        private string SolenoidValveValueToString(EnumSolenoidValveModel valve) {
            switch (valve) {
                case EnumSolenoidValveModel.None:
                    return ValveType.GetSolenoidValveText(EnumSolenoidValveModel.None);
                case EnumSolenoidValveModel.FCV11AL:
                    return ValveType.GetSolenoidValveText(EnumSolenoidValveModel.FCV11AL);
                case EnumSolenoidValveModel.FCV11ALS:
                    return ValveType.GetSolenoidValveText(EnumSolenoidValveModel.FCV11ALS);
            }
            return ValveType.GetSolenoidValveText(EnumSolenoidValveModel.None);
        }

        /// <summary>
        /// Inverse of SolenoidValveValueToString, comparing against the same ValveType texts;
        /// unmatched text gives None. A null argument throws, since Equals is called on it.
        /// </summary>
        private EnumSolenoidValveModel SolenoidValveStringToValue(string valve) {
            if (valve.Equals(ValveType.GetSolenoidValveText(EnumSolenoidValveModel.None))) {
                return EnumSolenoidValveModel.None;
            } else if (valve.Equals(ValveType.GetSolenoidValveText(EnumSolenoidValveModel.FCV11AL))) {
                return EnumSolenoidValveModel.FCV11AL;
            } else if (valve.Equals(ValveType.GetSolenoidValveText(EnumSolenoidValveModel.FCV11ALS))) {
                return EnumSolenoidValveModel.FCV11ALS;
            }
            return EnumSolenoidValveModel.None;
        }

        // Serial Number
        private string _serialNumber = "";
        /// <summary>
        /// The new value is stored before ValidateTextData checks it against MAXLEN_SERIALNUMBER.
        /// Text over 15 characters is therefore kept, and Get writes it whenever a valve model is
        /// selected.
        /// </summary>
        public string SerialNumber
        {
            get { return _serialNumber; }
            set
            {
                if (_serialNumber == value)
                {
                    return;
                }
                _serialNumber = value;
                ValidateTextData("SerialNumber", _serialNumber, MAXLEN_SERIALNUMBER);
                NotifyPropertyChanged("SerialNumber");
            }
        }

        // Output 1 Port
        private string _out1Port = "A";
        /// <summary>
        /// Outlet 1's port as display text. The value form is recomputed from it, and text matching
        /// no port name maps to port A.
        /// </summary>
        public string Out1Port
        {
            get { return _out1Port; }
            set
            {
                if (_out1Port == value)
                {
                    return;
                }
                // The old port is kept so that an outlet already on the new port can be given it.
                string OldValue = _out1Port;

                _out1Port = value;
                _out1PortValue = PortStringToValue(_out1Port);

                // Setting an outlet to a port another outlet already uses swaps them: the other
                // outlet gets this outlet's old port. Example: Out1=A, Out2=B and Out1 set to B
                // gives Out1=B, Out2=A. The swapped outlet is notified too, so its bindings
                // are refreshed by this setter.
                if (_out1Port == _out2Port) {
                    _out2Port = OldValue;
                    _out2PortValue = PortStringToValue(_out2Port);
                    NotifyPropertyChanged("Out2Port");
                    NotifyPropertyChanged("Out2PortValue");
                }
                if (_out1Port == _out3Port) {
                    _out3Port = OldValue;
                    _out3PortValue = PortStringToValue(_out3Port);
                    NotifyPropertyChanged("Out3Port");
                    NotifyPropertyChanged("Out3PortValue");
                }

                NotifyPropertyChanged("Out1Port");
                NotifyPropertyChanged("Out1PortValue");
            }
        }

        private LCBC.EnumMobilePhasePort _out1PortValue;
        /// <summary>
        /// Unlike the Out1Port text setter, this one does not swap and can leave two outlets on the
        /// same port. Set calls PostValueCheck after assigning all three to separate them.
        /// </summary>
        public LCBC.EnumMobilePhasePort Out1PortValue
        {
            get { return _out1PortValue; }
            set
            {
                if (_out1PortValue == value)
                {
                    return;
                }
                _out1PortValue = value;
                _out1Port = PortValueToString(_out1PortValue);

                this.NotifyPropertyChanged("Out1Port");
                this.NotifyPropertyChanged("Out1PortValue");
            }
        }

        /// <summary>
        /// Maps a port to its localized name from the shared resources. Values other than A to D
        /// fall back to the name of A.
        /// </summary>
        private string PortValueToString(LCBC.EnumMobilePhasePort port) {
            switch (port) {
                case LCBC.EnumMobilePhasePort.A:
                    return Res.PortNameA;
                case LCBC.EnumMobilePhasePort.B:
                    return Res.PortNameB;
                case LCBC.EnumMobilePhasePort.C:
                    return Res.PortNameC;
                case LCBC.EnumMobilePhasePort.D:
                    return Res.PortNameD;
            }
            return Res.PortNameA;
        }

        /// <summary>
        /// Inverse of PortValueToString: text matching no port name gives A. A null argument
        /// throws, since Equals is called on it.
        /// </summary>
        private LCBC.EnumMobilePhasePort PortStringToValue(string port) {
            if (port.Equals(Res.PortNameA)) {
                return LCBC.EnumMobilePhasePort.A;
            } else if (port.Equals(Res.PortNameB)) {
                return LCBC.EnumMobilePhasePort.B;
            } else if (port.Equals(Res.PortNameC)) {
                return LCBC.EnumMobilePhasePort.C;
            } else if (port.Equals(Res.PortNameD)) {
                return LCBC.EnumMobilePhasePort.D;
            }
            return LCBC.EnumMobilePhasePort.A;
        }

        // Output 2 Port
        private string _out2Port = "B";
        /// <summary>
        /// Same swap rule as Out1Port. Example: with Out1=A, Out2=B, Out3=C, setting Out2 to C
        /// gives Out2=C and Out3=B, with Out1 untouched.
        /// </summary>
        public string Out2Port
        {
            get { return _out2Port; }
            set
            {
                if (_out2Port == value)
                {
                    return;
                }
                string OldValue = _out2Port;

                _out2Port = value;
                _out2PortValue = PortStringToValue(_out2Port);

                if (_out2Port == _out1Port) {
                    _out1Port = OldValue;
                    _out1PortValue = PortStringToValue(_out1Port);
                    NotifyPropertyChanged("Out1Port");
                    NotifyPropertyChanged("Out1PortValue");
                }
                if (_out2Port == _out3Port) {
                    _out3Port = OldValue;
                    _out3PortValue = PortStringToValue(_out3Port);
                    NotifyPropertyChanged("Out3Port");
                    NotifyPropertyChanged("Out3PortValue");
                }

                NotifyPropertyChanged("Out2Port");
                NotifyPropertyChanged("Out2PortValue");
            }
        }

        private LCBC.EnumMobilePhasePort _out2PortValue = LCBC.EnumMobilePhasePort.B;
        /// <summary>
        /// Sets the port without swapping, as Out1PortValue does.
        /// </summary>
        public LCBC.EnumMobilePhasePort Out2PortValue
        {
            get { return _out2PortValue; }
            set
            {
                if (_out2PortValue == value)
                {
                    return;
                }
                _out2PortValue = value;
                _out2Port = PortValueToString(_out2PortValue);

                this.NotifyPropertyChanged("Out2Port");
                this.NotifyPropertyChanged("Out2PortValue");
            }
        }

        // Output 3 Port
        private string _out3Port = "C";
        /// <summary>
        /// Same swap rule again. Example: with Out1=A and Out3=C, setting Out3 to A gives Out3=A
        /// and Out1=C.
        /// </summary>
        public string Out3Port
        {
            get { return _out3Port; }
            set
            {
                if (_out3Port == value)
                {
                    return;
                }
                string OldValue = _out3Port;

                _out3Port = value;
                _out3PortValue = PortStringToValue(_out3Port);

                if (_out3Port == _out1Port) {
                    _out1Port = OldValue;
                    _out1PortValue = PortStringToValue(_out1Port);
                    NotifyPropertyChanged("Out1Port");
                    NotifyPropertyChanged("Out1PortValue");
                }
                if (_out3Port == _out2Port) {
                    _out2Port = OldValue;
                    _out2PortValue = PortStringToValue(_out2Port);
                    NotifyPropertyChanged("Out2Port");
                    NotifyPropertyChanged("Out2PortValue");
                }

                NotifyPropertyChanged("Out3Port"); 
                NotifyPropertyChanged("Out3PortValue");
            }
        }

        private LCBC.EnumMobilePhasePort _out3PortValue = LCBC.EnumMobilePhasePort.C;
        public LCBC.EnumMobilePhasePort Out3PortValue
        {
            get { return _out3PortValue; }
            set
            {
                if (_out3PortValue == value)
                {
                    return;
                }
                _out3PortValue = value;
                _out3Port = PortValueToString(_out3PortValue);

                this.NotifyPropertyChanged("Out3Port");
                this.NotifyPropertyChanged("Out3PortValue");
            }
        }
        #endregion

        #region [プロパティ]

        #region [一体型のデータ]
        /// <summary>積算時間Lrのデータの保存用データ</summary>
        private int _totalDeliveredVolumeLR;
        /// <summary>
        /// Loaded in Set and written back by Get.
        /// </summary>
        public int TotalDeliveredVolumeLR {
            get { return _totalDeliveredVolumeLR; }
            set {
                if (_totalDeliveredVolumeLR == value)
                    return;

                _totalDeliveredVolumeLR = value;
                NotifyPropertyChanged("TotalDeliveredVolumeLR");
            }
        }

        /// <summary>
        /// Returns the same instance each time; its contents are rebuilt on every Set.
        /// </summary>
        public ConfigUISystemCheckData ConfigUISystemCheckData {
            get {
                return _configUISystemCheckData;
            }
        }

        #endregion


        string _flowPathName1 = "";
        /// <summary>
        /// Channel names. Get writes FlowPathName1 and FlowPathName2 back only for MT models.
        /// </summary>
        public string FlowPathName1 {
            get { return _flowPathName1; }
            set {
                if (_flowPathName1 == value)
                    return;

                _flowPathName1 = value;
                NotifyPropertyChanged("FlowPathName1");
            }
        }

        string _flowPathName2 = "";
        public string FlowPathName2 {
            get { return _flowPathName2; }
            set {
                if (_flowPathName2 == value)
                    return;

                _flowPathName2 = value;
                NotifyPropertyChanged("FlowPathName2");
            }
        }

        /// <summary>
        /// Each volume has a text, a parsed value and a description holding the limits that Set
        /// loads for the current model and type.
        /// </summary>
        private string _mixerVolume1Text = "";
        private System.Nullable<double> _mixerVolume1 = 0;
        private UIKeyDescription<double> _mixerVolume1Desc = new UIKeyDescription<double>();
        /// <summary>
        /// Ignores assignments unless _data's model is an MT model, so Set must have run first.
        /// Otherwise an unchanged text is skipped, and a new one is stored and validated.
        /// </summary>
        public string MixerVolume1Text
        {
            get { return _mixerVolume1Text; }
            set
            {
                if (DeviceType.IsMTModel(this._data.Model) == false) {
                    return;
                }

                if (_mixerVolume1Text == value)
                {
                    return;
                }
                _mixerVolume1Text = value;
                ValidateMixerVolume1Text();
            }
        }
        /// <summary>
        /// Validates the text against the limits in _mixerVolume1Desc. It raises the text
        /// notification whether or not the text is valid.
        /// </summary>
        void ValidateMixerVolume1Text()
        {
            double? recvData = null;
            // The numeric value is updated only when the text passes validation against the limits
            // loaded in Set. Otherwise the value held so far (the stored one after Set) is kept,
            // and Get writes that value.
            if (ValidateDoubleData("MixerVolume1Text", _mixerVolume1Text, _mixerVolume1Desc, out recvData))
            {
                _mixerVolume1 = recvData;
            }
            NotifyPropertyChanged("MixerVolume1Text");
        }

        private string _mixerVolume2Text = "";
        private System.Nullable<double> _mixerVolume2 = 0;
        private UIKeyDescription<double> _mixerVolume2Desc = new UIKeyDescription<double>();
        public string MixerVolume2Text
        {
            get { return _mixerVolume2Text; }
            set
            {
                if (DeviceType.IsMTModel(this._data.Model) == false) {
                    return;
                }

                if (_mixerVolume2Text == value)
                {
                    return;
                }

                _mixerVolume2Text = value;
                ValidateMixerVolume2Text();
            }
        }
        void ValidateMixerVolume2Text() {
            double? recvData = null;
            if (ValidateDoubleData("MixerVolume2Text", _mixerVolume2Text, _mixerVolume2Desc, out recvData))
            {
                _mixerVolume2 = recvData;
            }
            NotifyPropertyChanged("MixerVolume2Text");
        }

        /// <summary>
        /// Starts null rather than empty, unlike the mixer texts, and stays so unless Set assigns
        /// it for an MT model.
        /// </summary>
        private string _delayVolume1Text;
        private System.Nullable<double> _delayVolume1 = 0;
        private UIKeyDescription<double> _delayVolume1Desc = new UIKeyDescription<double>();
        public string DelayVolume1Text
        {
            get { return _delayVolume1Text; }
            set
            {
                if (DeviceType.IsMTModel(this._data.Model) == false) {
                    return;
                }

                if (_delayVolume1Text == value)
                {
                    return;
                }

                _delayVolume1Text = value;
                ValidateDelayVolume1Text();
            }
        }
        void ValidateDelayVolume1Text() {
            double? recvData = null;
            if (ValidateDoubleData("DelayVolume1Text", _delayVolume1Text, _delayVolume1Desc, out recvData))
            {
                _delayVolume1 = recvData;
            }
            NotifyPropertyChanged("DelayVolume1Text");
        }

        private string _delayVolume2Text;
        private System.Nullable<double> _delayVolume2 = 0;
        private UIKeyDescription<double> _delayVolume2Desc = new UIKeyDescription<double>();
        public string DelayVolume2Text
        {
            get { return _delayVolume2Text; }
            set
            {
                if (DeviceType.IsMTModel(this._data.Model) == false) {
                    return;
                }

                if (_delayVolume2Text == value)
                {
                    return;
                }

                _delayVolume2Text = value;
                ValidateDelayVolume2Text();
            }
        }
        void ValidateDelayVolume2Text() {
            double? recvData = null;
            if (ValidateDoubleData("DelayVolume2Text", _delayVolume2Text, _delayVolume2Desc, out recvData))
            {
                _delayVolume2 = recvData;
            }
            NotifyPropertyChanged("DelayVolume2Text");
        }

        /// <summary>
        /// Set only through IPAddress and used by Get only when HasDeviceconfig is false. It stays
        /// empty until assigned.
        /// </summary>
        private string _ipAddress = "";

        #endregion

        #region [エラー]
        /// <summary>
        /// Always empty: errors are reported per property through the indexer below, not as one
        /// object-level message.
        /// </summary>
        public string Error
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the message stored in _errorDict for the named property. It returns null when
        /// that property has no entry, which IDataErrorInfo binding reads as no error.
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

        #endregion

        #region [interface]

        /// <summary>
        /// Copies the five fields into a new ConnectionInfo on _data, so reassigning fields on the
        /// caller's object afterwards does not affect the stored settings. _data must already be
        /// set.
        /// </summary>
        public void SetConnectionInfo(ConnectionInfo connectionInfo)
        {
            _data.ConnectionInfo = new ConnectionInfo();
            _data.ConnectionInfo.Address = connectionInfo.Address;
            _data.ConnectionInfo.Details = connectionInfo.Details;
            _data.ConnectionInfo.SharedPort = connectionInfo.SharedPort;
            _data.ConnectionInfo.SubAddress = connectionInfo.SubAddress;
            _data.ConnectionInfo.Type = connectionInfo.Type;
        }

        /// <summary>
        /// Hands back the stored object itself, so changes made through it change _data. Returns
        /// null when no settings or no connection info is loaded.
        /// </summary>
        public void GetConnectionInfo(out ConnectionInfo connectionInfo)
        {
            connectionInfo = null;
            if (_data != null && _data.ConnectionInfo != null)
            {
                connectionInfo = _data.ConnectionInfo;
            }
        }

        public void Set(string settingsXml)
        {
            object settingsData = null;
            bool ret = XmlUtil.TryParse(settingsXml, LCBC.Serializer, out settingsData);

            // _data is replaced only when the XML can be read.
            LCBC data = settingsData as LCBC;
            if (ret == false || data == null)
            {
                return;
            }
            _data = data;

            // The manager is given the model and component type before loading descriptions. The
            // limit lookups below and in SetSystemCheckData read from what it loads here.
            ConfigPropertyManager cfgPrm = new ConfigPropertyManager();
            cfgPrm.Model = _data.Model;
            cfgPrm.ComponentType = _data.Type;
            cfgPrm.LoadPropertyDescription();

            // 各項目の最大・最小値を取得
            ConfigUIData.GetLimit(cfgPrm.GetDescription("Channel1_MixerVolume"), ref _mixerVolume1Desc);
            ConfigUIData.GetLimit(cfgPrm.GetDescription("Channel1_DelayVolume"), ref _delayVolume1Desc);
            ConfigUIData.GetLimit(cfgPrm.GetDescription("Channel2_MixerVolume"), ref _mixerVolume2Desc);
            ConfigUIData.GetLimit(cfgPrm.GetDescription("Channel2_DelayVolume"), ref _delayVolume2Desc);

            // Valve
            SolenoidValve = SolenoidValveValueToString(_data.Valve_Model);

            // Assigned through the value setters, which do not swap, so stored duplicates remain
            // until PostValueCheck below separates them.
            Out1PortValue = _data.Valve1_ConnectedPort;
            Out2PortValue = _data.Valve2_ConnectedPort;
            Out3PortValue = _data.Valve3_ConnectedPort;

            // チェック
            PostValueCheck();

            // Replaces any value given through PressureUnit before this call.
            _pressureUnit = _data.PressureUnitValue;
            // Runs after SolenoidValve, which clears the serial number when the text changes to
            // None. This line then restores the stored serial number.
            SerialNumber = _data.Valve_SerialNumber;
            // Assigned directly because the SolenoidValve setter does nothing when its text is
            // unchanged. That would otherwise leave the model from an earlier Set, and a model
            // outside the three mapped ones would otherwise become None here.
            _solenoidValve = _data.Valve_Model;

            // 積算時間Lrのデータの保存用データ
            TotalDeliveredVolumeLR = _data.SystemCheck_TotalDeliveredVolume;

            FlowPathName1 = _data.Channel1_Name;
            FlowPathName2 = _data.Channel2_Name;

            // Stored volumes are truncated to whole numbers for display. Example: 35.7 is shown as
            // 35. Because the setter ignores non-MT models, the text fields stay at their defaults
            // for those models. The values themselves are kept as stored, so Get writes 35.7 back
            // until the user edits the text.
            MixerVolume1Text = ((int)_data.Channel1_MixerVolume).ToString();
            MixerVolume2Text = ((int)_data.Channel2_MixerVolume).ToString();

            DelayVolume1Text = ((int)_data.Channel1_DelayVolume).ToString();
            DelayVolume2Text = ((int)_data.Channel2_DelayVolume).ToString();

            // Assigned after the text setters, whose validation would otherwise have left the
            // truncated numbers in these fields.
            _mixerVolume1 = _data.Channel1_MixerVolume;
            _mixerVolume2 = _data.Channel2_MixerVolume;
            _delayVolume1 = _data.Channel1_DelayVolume;
            _delayVolume2 = _data.Channel2_DelayVolume;

            HasDeviceconfig = _data.HasDeviceConfig;

            // Runs after TotalDeliveredVolumeLR is loaded, because it copies that value and the
            // current IsReadOnly.
            SetSystemCheckData(cfgPrm);

            // Cleared last, after all the property assignments above.
            _isDirty = false;
        }

        /// <summary>
        /// Writes the edited state into _data and serializes it, which requires a successful Set
        /// first. Example: with FCV11ALS selected, the serial number and Out1 are written while
        /// Out2 and Out3 keep their stored values. With None, neither the ports nor the serial
        /// number change.
        /// </summary>
        public void Get(out string settingsXml)
        {
            // Valve
            _data.ValveInstalled = this._valveInstalled;
            _data.Valve_Model = this._solenoidValve;
            if (_solenoidValve != EnumSolenoidValveModel.None) {
                _data.Valve_SerialNumber = SerialNumber;
            }

            // Out1
            if (_solenoidValve != EnumSolenoidValveModel.None) {
                _data.Valve1_ConnectedPort = this._out1PortValue;
            }
            // Out2, Out3
            if (_solenoidValve == EnumSolenoidValveModel.FCV11AL) {
                _data.Valve2_ConnectedPort = this._out2PortValue;
                _data.Valve3_ConnectedPort = this._out3PortValue;
            }

            _data.PressureUnitValue = _pressureUnit;

            // 積算時間Lrのデータの保存用データ
            _data.SystemCheck_TotalDeliveredVolume = _totalDeliveredVolumeLR;

            // _data.ConnectionInfo must not be null at this point.
            if (HasDeviceconfig == false) {
                _data.ConnectionInfo.Address = _ipAddress;
            }

            // For non-MT models the channel names and volumes are left as stored. The casts
            // require the nullable volumes to hold values.
            if (DeviceType.IsMTModel(_data.Model)) {
                _data.Channel1_Name = _flowPathName1;
                _data.Channel2_Name = _flowPathName2;
                _data.Channel1_MixerVolume = (double)_mixerVolume1;
                _data.Channel2_MixerVolume = (double)_mixerVolume2;
                _data.Channel1_DelayVolume = (double)_delayVolume1;
                _data.Channel2_DelayVolume = (double)_delayVolume2;
            }

            settingsXml = XmlUtil.GetSerializedString(LCBC.Serializer, _data);
        }

        /// <summary>
        /// Returns the result of ValidateError.
        /// </summary>
        public bool Validate()
        {
            return ValidateError();
        }

        public bool IsDirty()
        {
            return Dirty;
        }

        /// <summary>
        /// Sets the base ReadOnly flag and the field behind IsReadOnly directly, so no IsReadOnly
        /// notification is raised. The system-check read-only flag copied during Set is not updated
        /// here.
        /// </summary>
        public void SetReadonlyMode(bool isReadOnly)
        {
            this.ReadOnly = isReadOnly;
            this._isReadOnly = isReadOnly;
        }

        #endregion

        #region [共通メソッド]
        /// <summary>
        /// Help topic for the pump configuration page. The system-check page uses a separate ID set
        /// in SetSystemCheckData.
        /// </summary>
        public string GetHelpID()
        {
            return UI::HelpProcedure.GetHelpID(UI::HelpProcedure.EnumIntegratedLCHelpID.UC_Config_Modules_Pump_Pump);
        }
        #endregion

        /// <summary>
        /// Reads _data, so Set must have succeeded first.
        /// </summary>
        public EnumIntegratedLCModel GetModel()
        {
            return this._data.Model;
        }

        // システム設定画面から指定されるデバイス単位の設定値
        public EnumPressureUnit PressureUnit
        {
            // Stored as the enum's integer value; a later Set overwrites it with the stored unit.
            set { _pressureUnit = (int)value; }
        }

        // システム設定画面から指定されるデバイスのIPアドレスとUnitIDの取得
        public String IPAddress
        {
            // Kept for Get, which writes it to the connection address only when HasDeviceconfig is
            // false.
            set { _ipAddress = value; }
        }

        public string UnitID
        {
            // The assigned value is discarded.
            set  { }
        }

        /// <summary>
        /// Rebuilds the system-check data. It makes a one-entry parameter list for the total
        /// delivered volume, with its limits, display name and current value, and sets the title,
        /// help ID, read-only flag and model. Each call replaces the previous list.
        /// </summary>
        private void SetSystemCheckData(ConfigPropertyManager propertyManager)
        {
            List<IConfigUISystemCheckParameter> list = new List<IConfigUISystemCheckParameter>();

            #region 全システムチェック時に必ず行われる積算時間のチェック
            SystemCheckParameterInt systemCheckParameter_TotalDeliveredVolume = new SystemCheckParameterInt();
            UIKeyDescription<int> description_TotalDeliveredVolume = new UIKeyDescription<int>();
            ConfigUIData.GetLimit(propertyManager.GetDescription("SystemCheck_TotalDeliveredVolume"), ref description_TotalDeliveredVolume);
            systemCheckParameter_TotalDeliveredVolume.UIKey = description_TotalDeliveredVolume;
            systemCheckParameter_TotalDeliveredVolume.Name = Properties.Resources.TotalDeliveryVolume;
            // Copies the current value, so later changes to TotalDeliveredVolumeLR reach this
            // parameter only on the next Set.
            systemCheckParameter_TotalDeliveredVolume.Parameter = _totalDeliveredVolumeLR;

            // パラメータ
            list.Add(systemCheckParameter_TotalDeliveredVolume);
            #endregion

            _configUISystemCheckData.ConfigUISystemCheckParameter = list;


            Type type = typeof(ConfigUI);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(type);
            
            // エラーサマリーに表示するタイトル
            _configUISystemCheckData.Title = Calvetix.LCDriver.CommonData.Resources.ComponentName.PUMP;
            // FLOWレジューム画面ヘルプ
            _configUISystemCheckData.HelpID = UI.HelpProcedure.GetHelpID(UI.HelpProcedure.EnumIntegratedLCHelpID.UC_Config_Modules_Pump_SystemCheck);
            
            // Readonly判定
            _configUISystemCheckData.IsReadOnly = this.IsReadOnly;
            // _data is non-null here because Set calls this method only after a successful parse.
            _configUISystemCheckData.Model = _data.Model;
        }

        /// <summary>
        /// Gives a duplicated outlet a free port through the non-swapping value setters. It scans
        /// the enum's values in order and takes the first port not used by the other two outlets;
        /// with at least four ports and two excluded, one is always found. Out1 never moves, only
        /// Out2 or Out3. Example: Out1=A, Out2=A, Out3=C, with B the first free value, gives
        /// Out2=B.
        /// </summary>
        public void PostValueCheck() {
            if (this._out1PortValue == this._out2PortValue) {
                foreach (LCBC.EnumMobilePhasePort port in Enum.GetValues(typeof(LCBC.EnumMobilePhasePort))) {
                    if (this._out1PortValue != port  &&
                            this._out3PortValue != port) {
                        this.Out2PortValue = port;
                        break;
                    }
                }
            }

            if (this._out1PortValue == this._out3PortValue) {
                foreach (LCBC.EnumMobilePhasePort port in Enum.GetValues(typeof(LCBC.EnumMobilePhasePort))) {
                    if (this._out1PortValue != port  &&
                            this._out2PortValue != port) {
                        this.Out3PortValue = port;
                        break;
                    }
                }
            }

            // Handles the case where only Out2 and Out3 match, and Out3 is the one moved. Example:
            // A, C, C becomes A, C, B if B is the first value unused by Out1 and Out2.
            if (this._out2PortValue == this._out3PortValue) {
                foreach (LCBC.EnumMobilePhasePort port in Enum.GetValues(typeof(LCBC.EnumMobilePhasePort))) {
                    if (this._out1PortValue != port  &&
                            this._out2PortValue != port) {
                        this.Out3PortValue = port;
                        return;
                    }
                }
            }
        }
    }
}
