/*
 * Converts an autosampler configuration between its XML form, a ConfigData object, and bindable UI
 * properties. Set parses the XML and loads numeric limits for the model through
 * ConfigPropertyManager. It then pushes each stored value through the public setters, so change
 * notifications fire and text entries are validated. Last, it builds the system-check parameter
 * list and clears the dirty flag. Get copies the UI-side fields back into the same ConfigData
 * instance and serializes it again, so Set must have succeeded before Get, GetModel,
 * SetConnectionInfo or the DelayCorrectionVolume setter is used. Numeric entries are kept twice,
 * as the text the user typed and as the last integer that passed validation, and Get writes only
 * the integer.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    /// <summary>
    /// _errorDict and _isDirty are fields that are not declared here, so they come from
    /// BindingUIDataBase, along with the static GetLimit used to load limits.
    /// </summary>
    public class ConfigUIData : BindingUIDataBase, IBindingConfigUIData, IChangedCombinedConfig
    {
        /// <summary>
        /// Assigned only by Set, and only when parsing succeeds; Get updates and serializes this
        /// same instance.
        /// </summary>
        private ConfigData _data;
        private bool _isReadOnly;
        private bool _injectionTrigger;
        private BindingCommonData.EnumRackOder _rackOrder;
        private bool _smallVialMode;
        private bool _silentMode;
        private bool _fastInjectionMode;
        /// <summary>
        /// Created once here and refilled in place by SetSystemCheckData on every Set, so a binding
        /// to the ConfigUISystemCheckData property keeps seeing the same object.
        /// </summary>
        private ConfigModuleBaseUI.ConfigUISystemCheckData _configUISystemCheckData = new ConfigModuleBaseUI.ConfigUISystemCheckData();

        /// <summary>
        /// Whether a device configuration exists
        /// </summary>
        private bool _hasDeviceconfig = true;

        /// <summary>
        /// Delay correction volume
        /// </summary>
        int? _delayCorrectionVolume = 0;
        /// <summary>
        /// Delay correction volume(Text)
        /// </summary>
        private string _delayCorrectionVolumeText = "";
        /// <summary>
        /// Delay correction volume decide numeric
        /// </summary>
        /// <remarks>
        /// Range of value, decide digit
        /// </remarks>
        private UIKeyDescription<double> _delayCorrectionVolumeIdentification = new UIKeyDescription<double>();

        /// <summary>
        /// Maximum injection volume
        /// </summary>
        int? _maxInjectionVolume = 0;
        /// <summary>
        /// Maximum injection volume(Text)
        /// </summary>
        private string _maxInjectionVolumeText = "";
        /// <summary>
        /// Maximum injection volume decide numeric
        /// </summary>
        /// <remarks>
        /// Range of value, decide digit
        /// </remarks>
        private UIKeyDescription<double> _maxInjectionVolumeIdentification = new UIKeyDescription<double>();
        
        /// <summary>
        /// Depressurization
        /// </summary>
        int? _depressurizationNeedleStroke = 0;
        /// <summary>
        /// depressurizationNeedleStrokeText(Text)
        /// </summary>
        private string _depressurizationNeedleStrokeText = "";
        /// <summary>
        /// Depressurization decide numeric
        /// </summary>
        /// <remarks>
        /// Range of value, decide digit
        /// </remarks>
        private UIKeyDescription<int> _depressurizationNeedleStrokeIdentification = new UIKeyDescription<int>();

        /// <summary>
        /// Data error
        /// </summary>
        public string Error
        {
            // Always reports an empty string; per-property messages come only from the indexer.
            get
            {
                return "";
            }
        }

        public string this[string columnName]
        {
            get
            {
                // Returns the message stored under the property name in the inherited error
                // dictionary, or null when the name has no entry.
                if (_errorDict.ContainsKey(columnName))
                {
                    return _errorDict[columnName];
                }
                else
                {
                    return null;
                }
            }
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                // This equality guard is repeated in each simple setter below; it skips the
                // notification when a binding writes back the value the property already holds.
                if (_isReadOnly == value) return;
                _isReadOnly = value;
                NotifyPropertyChanged("IsReadOnly");
            }
        }

        /// <summary>
        /// Filled from _data.HasDeviceConfig in Set and never written back; Get tests the data flag
        /// itself, not this property.
        /// </summary>
        public bool HasDeviceconfig
        {
            get { return _hasDeviceconfig; }
            set
            {
                if (_hasDeviceconfig == value) return;
                _hasDeviceconfig = value;
                NotifyPropertyChanged("HasDeviceconfig");
            }
        }

        /// <summary>
        /// Maps to SynchronizeInjectionWithExternalInput in both Set and Get.
        /// </summary>
        public bool InjectionTrigger
        {
            get { return _injectionTrigger; }
            set
            {
                if (_injectionTrigger == value) return;
                _injectionTrigger = value;
                NotifyPropertyChanged("InjectionTrigger");
            }
        }

        /// <summary>
        /// Uses the UI enum; Convert2UIData and Convert2Data translate it to and from the data
        /// enum.
        /// </summary>
        public BindingCommonData.EnumRackOder RackOrder
        {
            get { return _rackOrder; }
            set
            {
                if (_rackOrder == value) return;
                _rackOrder = value;
                NotifyPropertyChanged("RackOrder");
            }
        }
        
        /// <summary>
        /// Delay correction volume(text exposure)
        /// </summary>
        public string DelayCorrectionVolume
        {
            get
            {
                return _delayCorrectionVolumeText;
            }
            set
            {
                //Exclude MT models.
                if (DeviceType.IsMTModel(this._data.Model))
                {
                    return;
                }

                // Ends the recursive call made below once the normalized text equals the stored
                // text.
                if (_delayCorrectionVolumeText == value) return;

                _delayCorrectionVolumeText = value;
                double? newValueDouble;
                //Check the value
                if(this.ValidateDoubleData(
                        "DelayCorrectionVolume",
                        this._delayCorrectionVolumeText,
                        this._delayCorrectionVolumeIdentification,out newValueDouble))
                {
                    // The cast truncates toward zero, and the setter re-enters with the normalized
                    // text. For example, "12.7" validates and stores 12, then re-enters with "12",
                    // which validates again and re-enters once more, where the equality check
                    // stops it. The notification fires at each level that changed the text. If
                    // validation fails, the typed text is kept and the number is unchanged.
                    _delayCorrectionVolume = (int)newValueDouble.Value;
                    this.DelayCorrectionVolume = this._delayCorrectionVolume.ToString();
                }
                NotifyPropertyChanged("DelayCorrectionVolume");
            }
        }

        /// <summary>
        /// Delay correction volume determination information
        /// </summary>
        public UIKeyDescription<double> DelayCorrectionVolumeIdentification
        {
            get { return this._delayCorrectionVolumeIdentification; }
            // Only swaps the reference; Set passes this field by ref to GetLimit on every load, so
            // the limits are reloaded then.
            set { this._delayCorrectionVolumeIdentification = value; }
        }
        
        /// <summary>
        /// Maximum injection volume(text exposure)
        /// </summary>
        public string MaxInjectionVolume
        {
            get
            {
                return _maxInjectionVolumeText;
            }
            set
            {
                // Same validate-and-normalize flow as DelayCorrectionVolume, but with no model
                // exclusion, so this setter does not touch _data.
                if (_maxInjectionVolumeText == value) return;

                _maxInjectionVolumeText = value;
                double? newValueDouble;
                //Check the value
                if (this.ValidateDoubleData(
                        "MaxInjectionVolume",
                        this._maxInjectionVolumeText,
                        this._maxInjectionVolumeIdentification,out newValueDouble))
                {
                    // For example, "250.9" stores 250, and the setter re-enters with "250".
                    _maxInjectionVolume = (int)newValueDouble.Value;
                    this.MaxInjectionVolume = this._maxInjectionVolume.ToString();
                }
                NotifyPropertyChanged("MaxInjectionVolume");
            }
        }
        
        /// <summary>
        /// Maximum injection volume determination information
        /// </summary>
        public UIKeyDescription<double> MaxInjectionVolumeIdentification
        {
            get { return this._maxInjectionVolumeIdentification; }
            set { this._maxInjectionVolumeIdentification = value; }
        }

        /// <summary>
        /// Depressurization(text exposure)
        /// </summary>
        public string DepressurizationNeedleStroke
        {
            get
            {
                return _depressurizationNeedleStrokeText;
            }
            set
            {
                if (_depressurizationNeedleStrokeText == value) return;
                _depressurizationNeedleStrokeText = value;
                int? newValueInt;
                //Check the value
                if (this.ValidateIntData(
                        "DepressurizationNeedleStroke",
                        this._depressurizationNeedleStrokeText,
                        this._depressurizationNeedleStrokeIdentification,
                        out newValueInt))
                {
                    _depressurizationNeedleStroke = newValueInt;
                    this.DepressurizationNeedleStroke = this._depressurizationNeedleStroke.ToString();
                }
                NotifyPropertyChanged("DepressurizationNeedleStroke");
            }
        }

        /// <summary>
        /// Depressurization tdetermination information
        /// </summary>
        public UIKeyDescription<int> DepressurizationNeedleStrokeIdentification
        {
            get { return this._depressurizationNeedleStrokeIdentification; }
            set { this._depressurizationNeedleStrokeIdentification = value; }
        }

        public bool SmallVialMode
        {
            get { return _smallVialMode; }
            set
            {
                if (_smallVialMode == value) return;
                _smallVialMode = value;
                NotifyPropertyChanged("SmallVialMode");
            }
        }

        public bool SilentMode
        {
            get { return _silentMode; }
            set
            {
                if (_silentMode == value) return;
                _silentMode = value;
                NotifyPropertyChanged("SilentMode");
            }
        }

        public bool FastInjectionMode
        {
            get { return _fastInjectionMode; }
            set
            {
                if (_fastInjectionMode == value) return;
                _fastInjectionMode = value;
                NotifyPropertyChanged("FastInjectionMode");
            }
        }
        
        /// <summary>
        /// Written only through the IPAddress setter and read only by Get, which copies it into the
        /// connection info when there is no device configuration.
        /// </summary>
        private string _ipAddress = "";
        
        /// <summary>
        /// This and the six counters below are plain bound values with no validation here. Set
        /// loads them from the SystemCheck_ fields of the data, and Get copies them straight back.
        /// </summary>
        public int MaxNumberOfNeedleSeal
        {
            get { return _maxNumberOfNeedleSeal; }
            set
            {
                if (_maxNumberOfNeedleSeal == value) return;
                _maxNumberOfNeedleSeal = value;
                NotifyPropertyChanged("MaxNumberOfNeedleSeal");
            }
        }
        private int _maxNumberOfNeedleSeal;

        public int MaxNumberOfUsingNeedle
        {
            get { return _maxNumberOfUsingNeedle; }
            set
            {
                if (_maxNumberOfUsingNeedle == value) return;
                _maxNumberOfUsingNeedle = value;
                NotifyPropertyChanged("MaxNumberOfUsingNeedle");
            }
        }
        private int _maxNumberOfUsingNeedle;
       
        public int MaxNumberOfSampleLoop
        {
            get { return _maxNumberOfSampleLoop; }
            set
            {
                if (_maxNumberOfSampleLoop == value) return;
                _maxNumberOfSampleLoop = value;
                NotifyPropertyChanged("MaxNumberOfSampleLoop");
            }
        }
        private int _maxNumberOfSampleLoop;

        /// <summary>
        /// The Stator properties map to the SystemCheck_*StatorUsed fields and the Rotor properties
        /// map to the SystemCheck_*Rotations fields, in both Set and Get.
        /// </summary>
        public int MaxNumberOfHighPressureValveRotationsStator
        {
            get { return _maxNumberOfHighPressureValveRotationsStator; }
            set
            {
                if (_maxNumberOfHighPressureValveRotationsStator == value) return;
                _maxNumberOfHighPressureValveRotationsStator = value;
                NotifyPropertyChanged("MaxNumberOfHighPressureValveRotationsStator");
            }
        }
        private int _maxNumberOfHighPressureValveRotationsStator;
        
        public int MaxNumberOfHighPressureValveRotationsRotor
        {
            get { return _maxNumberOfHighPressureValveRotationsRotor; }
            set
            {
                if (_maxNumberOfHighPressureValveRotationsRotor == value) return;
                _maxNumberOfHighPressureValveRotationsRotor = value;
                NotifyPropertyChanged("MaxNumberOfHighPressureValveRotationsRotor");
            }
        }
        private int _maxNumberOfHighPressureValveRotationsRotor;

        public int MaxNumberOfLowPressureValveRotationsStator
        {
            get { return _maxNumberOfLowPressureValveRotationsStator; }
            set
            {
                if (_maxNumberOfLowPressureValveRotationsStator == value) return;
                _maxNumberOfLowPressureValveRotationsStator = value;
                NotifyPropertyChanged("MaxNumberOfLowPressureValveRotationsStator");
            }
        }
        private int _maxNumberOfLowPressureValveRotationsStator;

        public int MaxNumberOfLowPressureValveRotationsRotor
        {
            get { return _maxNumberOfLowPressureValveRotationsRotor; }
            set
            {
                if (_maxNumberOfLowPressureValveRotationsRotor == value) return;
                _maxNumberOfLowPressureValveRotationsRotor = value;
                NotifyPropertyChanged("MaxNumberOfLowPressureValveRotationsRotor");
            }
        }
        private int _maxNumberOfLowPressureValveRotationsRotor;

        /// <summary>
        /// Read-only reference; its contents are rebuilt by SetSystemCheckData during Set.
        /// </summary>
        public ConfigModuleBaseUI.ConfigUISystemCheckData ConfigUISystemCheckData
        {
            get { return _configUISystemCheckData; }
        }
        
        /// <summary>
        /// Needs a loaded configuration, because it writes straight into _data.
        /// </summary>
        public void SetConnectionInfo(ConnectionInfo connectionInfo)
        {
            this._data.ConnectionInfo = connectionInfo;
        }
        
        public void GetConnectionInfo(out ConnectionInfo connectionInfo)
        {
            // Starts as null, so callers get null when nothing is loaded or the data has no
            // connection info.
            connectionInfo = null;

            if (this._data != null
                && this._data.ConnectionInfo != null)
            {
                connectionInfo = this._data.ConnectionInfo;
            }
            return;
        }

        public void Set(string settingsXml)
        {
            object configData;
            // TryParse reports failure through its return value, and the as-cast also rejects a
            // result of any other type.
            bool ret = XmlUtil.TryParse(settingsXml, ConfigData.Serializer, out configData);
            // _data is replaced only when the XML can be read.
            var data = configData as ConfigData;

            // On failure the previous configuration, all UI values and the dirty flag stay as they
            // were.
            if (!ret || data == null)
            {
                return;
            }
            _data = data;

            // The limits depend on model and component type, so a manager is built for each load.
            var propertyManager = new ConfigPropertyManager();
            propertyManager.Model = this._data.Model;
            propertyManager.ComponentType = this._data.Type;
            propertyManager.LoadPropertyDescription();

            // The limits are loaded before the text properties below are assigned, so each value
            // is checked against the ranges of the newly loaded model rather than the previous
            // one. The data key here is "MaximumInjectionVolume", not the UI property name.
            BindingUIDataBase.GetLimit(propertyManager.GetDescription("DelayCorrectionVolume"), ref this._delayCorrectionVolumeIdentification);
            BindingUIDataBase.GetLimit(propertyManager.GetDescription("MaximumInjectionVolume"), ref this._maxInjectionVolumeIdentification);
            BindingUIDataBase.GetLimit(propertyManager.GetDescription("DepressurizationNeedleStroke"), ref this._depressurizationNeedleStrokeIdentification);

            this.InjectionTrigger = _data.SynchronizeInjectionWithExternalInput;
            this.RackOrder = Convert2UIData(_data.RackOrder);
            // Goes through the public setters so bindings are notified and the text is validated
            // and normalized. The (int) cast drops any fraction, so 12.9 shows as "12". For an MT
            // model the setter ignores this assignment.
            this.DelayCorrectionVolume = ((int)_data.DelayCorrectionVolume).ToString();
            this.MaxInjectionVolume = ((int)_data.MaximumInjectionVolume).ToString();
            this.DepressurizationNeedleStroke = _data.DepressurizationNeedleStroke.ToString();
            this.SmallVialMode = _data.UseSmallVialMode;
            this.SilentMode = _data.UseSilentMode;
            this.FastInjectionMode = _data.UseFastInjectionMode;
            this.MaxNumberOfNeedleSeal = _data.SystemCheck_MaxNumberOfNeedleSeal;
            this.MaxNumberOfUsingNeedle = _data.SystemCheck_MaxNumberOfUsingNeedle;
            this.MaxNumberOfSampleLoop = _data.SystemCheck_MaxNumberOfSampleLoop;
            this.MaxNumberOfHighPressureValveRotationsStator = _data.SystemCheck_HighPressureValveStatorUsed;
            this.MaxNumberOfHighPressureValveRotationsRotor = _data.SystemCheck_HighPressureValveRotations;
            this.MaxNumberOfLowPressureValveRotationsStator = _data.SystemCheck_LowPressureValveStatorUsed;
            this.MaxNumberOfLowPressureValveRotationsRotor = _data.SystemCheck_LowPressureValveRotations;
            this.HasDeviceconfig = this._data.HasDeviceConfig;

            // Runs after the counters are assigned, because it copies their current values into
            // the parameter list.
            this.SetSystemCheckData(propertyManager);
            // Cleared last, so the object reads as unchanged right after loading, whatever the
            // property writes above did.
            _isDirty = false;
        }

        public void Get(out string settingsXml)
        {
            // Needs _data from a successful Set; every field below is written into that instance.
            _data.SynchronizeInjectionWithExternalInput = _injectionTrigger;
            _data.RackOrder = Convert2Data(_rackOrder);
            // Matches the setter's MT exclusion: for MT models the loaded delay correction volume
            // is serialized unchanged.
            if (!DeviceType.IsMTModel(this._data.Model))
            {
                _data.DelayCorrectionVolume = this._delayCorrectionVolume.Value;
            }
            _data.MaximumInjectionVolume = this._maxInjectionVolume.Value;
            _data.DepressurizationNeedleStroke = this._depressurizationNeedleStroke.Value;
            _data.UseSmallVialMode = _smallVialMode;
            _data.UseSilentMode = _silentMode;
            _data.UseFastInjectionMode = _fastInjectionMode;
            _data.SystemCheck_MaxNumberOfNeedleSeal = _maxNumberOfNeedleSeal;
            _data.SystemCheck_MaxNumberOfUsingNeedle = _maxNumberOfUsingNeedle;
            _data.SystemCheck_MaxNumberOfSampleLoop = _maxNumberOfSampleLoop;
            _data.SystemCheck_HighPressureValveStatorUsed = _maxNumberOfHighPressureValveRotationsStator;
            _data.SystemCheck_HighPressureValveRotations = _maxNumberOfHighPressureValveRotationsRotor;
            _data.SystemCheck_LowPressureValveStatorUsed = _maxNumberOfLowPressureValveRotationsStator;
            _data.SystemCheck_LowPressureValveRotations = _maxNumberOfLowPressureValveRotationsRotor;
   
            //If device file is not exist, set ip address to module file
            if (!this._data.HasDeviceConfig)
            {
                _data.ConnectionInfo.Address = this._ipAddress;
            }

            // Serializes the instance Set parsed, so data fields not exposed by this class are
            // written back as they were loaded.
            settingsXml = XmlUtil.GetSerializedString(ConfigData.Serializer, _data);
        }

        private ConfigData.EnumRackOrder Convert2Data(BindingCommonData.EnumRackOder uiRackOrder)
        {
            // In both conversions, values that match no case fall through to ColumnMajor.
            ConfigData.EnumRackOrder result = ConfigData.EnumRackOrder.ColumnMajor;
            switch (uiRackOrder)
            {
                case BindingCommonData.EnumRackOder.ColumnMajor:
                    result = ConfigData.EnumRackOrder.ColumnMajor;
                    break;
                case BindingCommonData.EnumRackOder.RowMajor:
                    result = ConfigData.EnumRackOrder.RowMajor;
                    break;
                default:
                    break;
            }
            return result;
        }

        private BindingCommonData.EnumRackOder Convert2UIData(ConfigData.EnumRackOrder rackOrder)
        {
            BindingCommonData.EnumRackOder result = BindingCommonData.EnumRackOder.ColumnMajor;
            switch (rackOrder)
            {
                case ConfigData.EnumRackOrder.ColumnMajor:
                    result = BindingCommonData.EnumRackOder.ColumnMajor;
                    break;
                case ConfigData.EnumRackOrder.RowMajor:
                    result = BindingCommonData.EnumRackOder.RowMajor;
                    break;
                default:
                    break;
            }
            return result;
        }

        public bool Validate()
        {
            // Returns false at the first entry with a non-empty message. Entries holding null or
            // an empty string count as cleared, and an empty dictionary yields true.
            foreach (KeyValuePair<string, string> keyValue in _errorDict)
            {
                if (_errorDict.ContainsKey(keyValue.Key) && !string.IsNullOrEmpty(_errorDict[keyValue.Key]))
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsDirty()
        {
            // Dirty comes from the base class; Set clears _isDirty once loading is done.
            return Dirty;
        }

        public void SetReadonlyMode(bool isReadOnly)
        {
            // Goes through the property so the binding is notified. The system-check data copies
            // IsReadOnly only when SetSystemCheckData runs during Set, so a later call here does
            // not reach it.
            IsReadOnly = isReadOnly;
        }

        public string GetHelpID()
        {
            return HelpProcedure.GetHelpID(HelpProcedure.EnumIntegratedLCHelpID.UC_Config_Modules_AutoSampler_AutoSampler);
        }

        public CommonData.EnumIntegratedLCModel GetModel()
        {
            // Needs a loaded configuration.
            return this._data.Model;
        }

        public CommonData.EnumPressureUnit PressureUnit
        {
            // The value is discarded.
            set { }
        }

        public string IPAddress
        {
            // Only stored; it reaches _data in Get, and only when the configuration has no device
            // file.
            set { 
                _ipAddress = value; 
            }
        }

        public string UnitID
        {
            // The value is discarded.
            set { } 
        }

        /// <summary>
        /// Builds seven system-check parameters, each with limits loaded under its SystemCheck_
        /// key, a localized label and the current counter value. Parameter receives a copy of the
        /// int, so later changes to the MaxNumberOf properties are not seen here until the next
        /// Set.
        /// </summary>
        private void SetSystemCheckData(ConfigPropertyManager propertyManager)
        {
            // Entries are added in this order: needle seal, using needle, sample loop, then rotor
            // before stator for the high- and low-pressure valves.
            var listSysCheck = new List<IConfigUISystemCheckParameter>();

            //Needle Seal
            var paraNeedleSeal = new SystemCheckParameterInt();
            var keyNeedleSeal = new UIKeyDescription<int>();
            BindingUIDataBase.GetLimit(propertyManager.GetDescription("SystemCheck_MaxNumberOfNeedleSeal"), ref keyNeedleSeal);
            paraNeedleSeal.UIKey = keyNeedleSeal;
            paraNeedleSeal.Name = Properties.Resources.MaxNumberOfNeedleSeal;
            paraNeedleSeal.Parameter = this._maxNumberOfNeedleSeal;
            listSysCheck.Add(paraNeedleSeal);

            //Using needle
            var keyNeedle = new UIKeyDescription<int>();
            var paraNeedle = new SystemCheckParameterInt();
            BindingUIDataBase.GetLimit(propertyManager.GetDescription("SystemCheck_MaxNumberOfUsingNeedle"), ref keyNeedle);
            paraNeedle.UIKey = keyNeedle;
            paraNeedle.Name = Properties.Resources.MaxNumberOfUsingNeedle;
            paraNeedle.Parameter = this._maxNumberOfUsingNeedle;
            listSysCheck.Add(paraNeedle);

            //Sample Loop
            var keySampleLoop = new UIKeyDescription<int>();
            var paraSampleLoop = new SystemCheckParameterInt();
            BindingUIDataBase.GetLimit(propertyManager.GetDescription("SystemCheck_MaxNumberOfSampleLoop"), ref keySampleLoop);
            paraSampleLoop.UIKey = keySampleLoop;
            paraSampleLoop.Name = Properties.Resources.MaxNumberOfSampleLoop;
            paraSampleLoop.Parameter = this._maxNumberOfSampleLoop;
            listSysCheck.Add(paraSampleLoop);

            //High pressure rotations
            var keyHighRotation = new UIKeyDescription<int>();
            var paraHighRotation = new SystemCheckParameterInt();
            BindingUIDataBase.GetLimit(propertyManager.GetDescription("SystemCheck_HighPressureValveRotations"), ref keyHighRotation);
            paraHighRotation.UIKey = keyHighRotation;
            // The Rotations key pairs with the Rotor label and property, matching the mapping in
            // Set and Get.
            paraHighRotation.Name = Properties.Resources.MaxNumberOfHighPressureValveRotationsRotor;
            paraHighRotation.Parameter = this._maxNumberOfHighPressureValveRotationsRotor;
            listSysCheck.Add(paraHighRotation);

            //High pressure stator
            var keyHighStator = new UIKeyDescription<int>();
            var paraHighStator = new SystemCheckParameterInt();
            // The StatorUsed key pairs with the Stator label and property.
            BindingUIDataBase.GetLimit(propertyManager.GetDescription("SystemCheck_HighPressureValveStatorUsed"), ref keyHighStator);
            paraHighStator.UIKey = keyHighStator;
            paraHighStator.Name = Properties.Resources.MaxNumberOfHighPressureValveRotationsStator;
            paraHighStator.Parameter = this._maxNumberOfHighPressureValveRotationsStator;
            listSysCheck.Add(paraHighStator);

            //Low pressure rotations
            var keyLowRotation = new UIKeyDescription<int>();
            var paraLowRotation = new SystemCheckParameterInt();
            BindingUIDataBase.GetLimit(propertyManager.GetDescription("SystemCheck_LowPressureValveRotations"), ref keyLowRotation);
            paraLowRotation.UIKey = keyLowRotation;
            paraLowRotation.Name = Properties.Resources.MaxNumberOfLowPressureValveRotationsRotor;
            paraLowRotation.Parameter = this._maxNumberOfLowPressureValveRotationsRotor;
            listSysCheck.Add(paraLowRotation);

            //Low pressure stator
            var keyLowStator = new UIKeyDescription<int>();
            var paraLowStator = new SystemCheckParameterInt();
            BindingUIDataBase.GetLimit(propertyManager.GetDescription("SystemCheck_LowPressureValveStatorUsed"), ref keyLowStator);
            paraLowStator.UIKey = keyLowStator;
            paraLowStator.Name = Properties.Resources.MaxNumberOfLowPressureValveRotationsStator;
            paraLowStator.Parameter = this._maxNumberOfLowPressureValveRotationsStator;
            listSysCheck.Add(paraLowStator);

            // Replaces the whole list rather than editing it, so each Set starts with a fresh
            // list.
            this._configUISystemCheckData.ConfigUISystemCheckParameter = listSysCheck;

            _configUISystemCheckData.Title = CommonData.Resources.ComponentName.SAMPLER;
            _configUISystemCheckData.HelpID = HelpProcedure.GetHelpID(HelpProcedure.EnumIntegratedLCHelpID.UC_Config_Modules_Autosampler_SystemCheck);
            // Snapshot of the read-only state at load time.
            _configUISystemCheckData.IsReadOnly = this.IsReadOnly;
            // Reads _data, which Set assigned before calling this method.
            _configUISystemCheckData.Model = this._data.Model;
        }
    }
}
