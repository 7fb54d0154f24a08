using System;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.Logger;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// This class is implementation of IUCUIConfigBase and IUCUIConfigModifyState of Universal control
    /// </summary>
    public partial class ConfigUI : ConfigBaseUI, IUCUIConfigBase, IUCUIConfigModifyState
    {
        #region Private Members

        private ConfigData _data = new ConfigData();
        private Boolean _isReadOnly;
        /// <summary>
        /// The mode starts as Off, so the first UpdateSystemPMax does not read the numeric editor
        /// as a manual value.
        /// </summary>
        private ConfigData.EnumSystemPMaxModeType _currentPMaxMode = ConfigData.EnumSystemPMaxModeType.Off;
        private EnumPressureUnit _recentPressureUnit;
        private Boolean _isDirty;
        private double _currentManualPMax;

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ConfigUI()
            : this("CalvetixLC")
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="systemType"></param>
        public ConfigUI(string systemType)
        {
            // The system type is passed to the help procedure when help is shown.
            this._systemType = systemType;

            InitializeComponent();

            // The editor is given a value before any settings are loaded, so it holds a value
            // before the first read.
            this._ultraNumericPMax.Value = 1;

            AdjustSize();
        }

        #endregion

        #region Implementation of IUCUIConfigBase

        /// <summary>
        /// With the implementation of this method, the configuration tool sets device configuration information that was obtained
        /// from the device driver or the predecessor configuration tool to the configuration tool.
        /// This method is called when tool starts.
        /// </summary>
        /// <param name="xmlConfigSettings">string that was serialized XML data of configuration information</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object serializedObject = null;
            // The XML must both parse and produce a ConfigData object. Otherwise the error is
            // logged and an exception is thrown, and the current data is kept.
            if (!(XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out serializedObject) && (serializedObject is ConfigData)))
            {
                this.NotifyLogEntry("error configuration XML", "error configuration XML");
                throw ExceptionHelper.CreateArgumentException("error configuration XML", true);
            }

            // The parsed object replaces the whole data set, including any connection info set
            // earlier.
            this._data = serializedObject as ConfigData;

            UpdateUI();
        }

        /// <summary>
        /// With the implementation of this method, the configuration tool returns the configuration information set in the configuration tool.
        /// This method is called when tool ends.
        /// </summary>
        /// <param name="xmlConfigSettings">out. configuration information. string that was serialized XML data of configuration information
        /// </param>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // Validation runs before the controls are copied into _data, so an out-of-range manual
            // limit throws and is never serialized.
            if (!ValidateConfigSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);
            }
            // The control values must be copied into _data before serialization, or the XML would
            // hold the values as loaded.
            GetConfigData();

            xmlConfigSettings = XmlUtil.GetSerializedString(ConfigData.Serializer, this._data);
        }

        /// <summary>
        /// With the implementation of this method, the configuration tool sets the connection information(GPID, IP address) set by the device driver.
        /// This method is called when tool starts.
        /// </summary>
        /// <param name="connectionInfo">Connection information.</param>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            // Any connection info already held is replaced by a fresh copy of the given fields.
            this._data.ConnectionInfo = new ConnectionInfo();
            this._data.ConnectionInfo.Address = connectionInfo.Address;
            this._data.ConnectionInfo.Details = connectionInfo.Details;
            this._data.ConnectionInfo.SharedPort = connectionInfo.SharedPort;
            this._data.ConnectionInfo.SubAddress = connectionInfo.SubAddress;
            this._data.ConnectionInfo.Type = connectionInfo.Type;
        }

        /// <summary>
        /// With the implementation of this method, the configuration tool returns the connection information (GPID, IP address) set in the configuration tool.
        /// This method is called when tool ends.
        /// </summary>
        /// <param name="connectionInfo">Connection information.</param>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            // The output stays null when no connection info has been set.
            connectionInfo = null;
            if (this._data != null && this._data.ConnectionInfo != null)
            {
                UCConnectionInfo ucConnInfo = new UCConnectionInfo();
                ucConnInfo.Address = this._data.ConnectionInfo.Address;
                ucConnInfo.Details = this._data.ConnectionInfo.Details;
                ucConnInfo.SharedPort = this._data.ConnectionInfo.SharedPort;
                ucConnInfo.SubAddress = this._data.ConnectionInfo.SubAddress;
                ucConnInfo.Type = this._data.ConnectionInfo.Type;
                connectionInfo = ucConnInfo;
            }
        }

        /// <summary>
        /// With the implementation of this method, the configuration tool creates Help screen and issues ShowDialog.
        /// This method is called when Help button is pressed.
        /// </summary>
        public void ShowHelp()
        {
            ShowHelp(this);
        }

        /// <summary>
        /// Checks the set configuration value.
        /// </summary>
        /// <returns>Check results. Returns true if all values are normal.
        /// Returns false if an abnormal value is contained.</returns>
        public bool ValidateConfigSettings()
        {
            // Without device configuration, the settings are always invalid.
            if (!this._data.HasDeviceConfig) { return false; }

            // Only the MANUAL limit is range-checked, in the unit currently on screen. Off and
            // AUTO always pass. This reads SelectedItem.DataValue, so the combo must already be
            // filled by SetComboSystemPMax.
            if ((ConfigData.EnumSystemPMaxModeType)this._ultraComboSystemPMax.SelectedItem.DataValue == ConfigData.EnumSystemPMaxModeType.MANUAL)
            {
                double value = GetNumericValue();
                return this._data.ValidateSystemPMax(value, this._recentPressureUnit);
            }
            return true;
        }

        /// <summary>
        /// The event is raised when the driver information of the device being communicated with is required.
        /// If the device driver itself is needed, then include its object in the event argument.
        /// If the necessary driver is in the reference list, then enter that assembly's identifier string.
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// Checks whether DriverRequest is null.
        /// </summary>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// This event is raised when changing for log output is occurrence.
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// Checks whether LogEntry is null.
        /// </summary>
        private void FireLogEntry(String strLogMessage, String strENErrorMessage)
        {
            if (LogEntry != null)
            {
                LogEntry(strLogMessage, strENErrorMessage);                
            }
        }

        #endregion

        #region Implementation of IUCUIConfigModifyState

        /// <summary>
        /// This method reports whether changes are exist.
        /// In the configuration tool, DialogResult is set to Cancel when no change exists
        /// when configuration information is returned to Plus.
        /// Plus does not write the setting value to the device.
        /// </summary>
        /// <returns>Returns true if changed. Returns false if not changed.</returns>
        public bool IsDirty()
        {
            return this._isDirty;
        }

        /// <summary>
        /// In the configuration tool with degraded authorization, this method changes the operation mode to be ReadOnly mode.
        /// This method is called just before issue of ShowDialog or configuration tool.
        /// </summary>
        /// <param name="readOnly">true:ReadOnly mode false:normal mode</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            this._isReadOnly = readOnly;

            this._ultraTextUnitID.ReadOnly = this._isReadOnly;
            this._ultraComboFireStartRelaysOn.ReadOnly = this._isReadOnly;
            this._ultraComboSystemPMax.ReadOnly = this._isReadOnly;
            // The numeric editor's read-only state depends on both the mode and _isReadOnly, so it
            // is recomputed here rather than set directly.
            UpdateSystemPMax();

            this._ultraComboRelaysEvent1.ReadOnly = this._isReadOnly;
            this._ultraComboRelaysEvent2.ReadOnly = this._isReadOnly;
            this._ultraComboRelaysEvent3.ReadOnly = this._isReadOnly;
            this._ultraComboRelaysEvent4.ReadOnly = this._isReadOnly;
        }

        /// <summary>
        /// This event is raised when dirty state is changed
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// Execute the fire event
        /// </summary>
        private void FireDirtyEvent()
        {
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Updates the display of UI.
        /// </summary>
        private void UpdateUI()
        {
            UpdateUI(this._data.HasDeviceConfig);

            // (1)Calcurate range of SystemPMax for each unit and Determine whether SystemPMax is within the range
            // Convert according to the unit used this time,

            // To get Min and Max, change the unit to the initial value
            double maxAuto, minAuto, max;
            int scale;
            this._data.GetSystemPMax_MinMax(this._data.PressureUnitType, out maxAuto, out minAuto, out scale, out max);

            // When the mode is not MANUAL, the stored manual value is replaced by the top of the
            // range in the data's own unit. Switching to MANUAL later then starts from the
            // maximum.
            if (this._data.SystemPMaxModeType != ConfigData.EnumSystemPMaxModeType.MANUAL)
            {
                this._data.SystemPMaxValue = max;
            }

            // This is the value MANUAL mode shows. UpdateSystemPMax overwrites it with the edited
            // number whenever it leaves MANUAL.
            this._currentManualPMax = this._data.SystemPMaxValue;

            // Model
            this._ultraTextModel.Text = this._data.ModelName;

            // SerialNumber
            this._ultraTextSerialNumber.Text = this._data.SerialNumber;
            // The serial number can be edited only when the device reported none. Once it is set,
            // the field stays read-only.
            this._ultraTextSerialNumber.ReadOnly = !String.IsNullOrEmpty(this._data.SerialNumber);

            // ROMVersion
            this._ultraTextRomVersion.Text = this._data.ROMVersion;

            // UnitID
            this._ultraTextUnitID.Text = this._data.UnitID;

            // SystemProtectionEnabled
            this._ultraCheckSystemProtection.Checked = this._data.SystemProtectionEnabled;

            // TurnOffRelaysOnError
            this._ultraCheckTurnOffRelaysOnError.Checked = this._data.TurnOffRelaysOnError;

            // FireStartRelayOnType
            SetComboFireStartRelayOn();

            // _recentPressureUnit is set to the unit stored in the data before UpdatePressureUnit
            // runs. On load, the conversion there then goes from a unit to the same unit and only
            // rounds and formats the value.
            this._recentPressureUnit = this._data.PressureUnitType;
            // SetComboSystemPMax
            SetComboSystemPMax();
            UpdatePressureUnit(this._recentPressureUnit, true);

            // relayEvent
            SetComboRelays();

            // CBM20The turnOffRelaysOnOnError is hidden.
            this._ultraCheckTurnOffRelaysOnError.Visible = (this._data.Model != EnumSysconType.CBM20Alite);


            // The return value is ignored here. The error icon on the numeric editor is set by
            // Numeric_Leave, which UpdatePressureUnit calls just before.
            ValidateConfigSettings();

            // Setting the controls above fires their ValueChanged, CheckedChanged and TextChanged
            // handlers, and each of those sets _isDirty. The flag is cleared last so that loading
            // settings never counts as a user change.
            this._isDirty = false;
        }

        /// <summary>
        /// Stores the setting value of the user interface on the memory.
        /// </summary>
        private void GetConfigData()
        {
            // The serial number is written back only when it was editable, so a value the device
            // reported is never overwritten.
            if (this._ultraTextSerialNumber.ReadOnly == false)
            {
                this._data.SerialNumber = this._ultraTextSerialNumber.Text;
            }

            this._data.UnitID = this._ultraTextUnitID.Text;
            this._data.SystemProtectionEnabled = this._ultraCheckSystemProtection.Checked;
            this._data.TurnOffRelaysOnError = this._ultraCheckTurnOffRelaysOnError.Checked;
            this._data.FireStartRelayOnType = (ConfigData.EnumFireStartRelayOnType)this._ultraComboFireStartRelaysOn.SelectedItem.DataValue;
            this._data.SystemPMaxModeType = (ConfigData.EnumSystemPMaxModeType)this._ultraComboSystemPMax.SelectedItem.DataValue;
            this._data.Relay1Type = (ConfigData.EnumRelaysType)this._ultraComboRelaysEvent1.SelectedItem.DataValue;
            this._data.Relay2Type = (ConfigData.EnumRelaysType)this._ultraComboRelaysEvent2.SelectedItem.DataValue;
            this._data.Relay3Type = (ConfigData.EnumRelaysType)this._ultraComboRelaysEvent3.SelectedItem.DataValue;
            this._data.Relay4Type = (ConfigData.EnumRelaysType)this._ultraComboRelaysEvent4.SelectedItem.DataValue;
            // The numeric value is stored only for MANUAL. For other modes, SystemPMaxValue keeps
            // the maximum set in UpdateUI.
            if (this._data.SystemPMaxModeType == ConfigData.EnumSystemPMaxModeType.MANUAL)
            {
                this._data.SystemPMaxValue = GetNumericValue();
            }

        }

        /// <summary>
        /// Update the combox for the FireStartRelaysOn.
        /// </summary>
        private void SetComboFireStartRelayOn()
        {
            // The combo is cleared before items are added, so repeated loads do not duplicate
            // entries.
            this._ultraComboFireStartRelaysOn.Items.Clear();
            this._ultraComboFireStartRelaysOn.Items.Add(ConfigData.EnumFireStartRelayOnType.Disable, this.GetFireStartRelayOnType(ConfigData.EnumFireStartRelayOnType.Disable));
            this._ultraComboFireStartRelaysOn.Items.Add(ConfigData.EnumFireStartRelayOnType.AllRuns, this.GetFireStartRelayOnType(ConfigData.EnumFireStartRelayOnType.AllRuns));
            this._ultraComboFireStartRelaysOn.Items.Add(ConfigData.EnumFireStartRelayOnType.InjOnly, this.GetFireStartRelayOnType(ConfigData.EnumFireStartRelayOnType.InjOnly));

            this._ultraComboFireStartRelaysOn.Value = this._data.FireStartRelayOnType;
        }

        /// <summary>
        /// Update the combox for the SetComboSystemPMax.
        /// </summary>
        private void SetComboSystemPMax()
        {
            this._ultraComboSystemPMax.Items.Clear();
            this._ultraComboSystemPMax.Items.Add(ConfigData.EnumSystemPMaxModeType.Off, this.GetSystemPMaxMode(ConfigData.EnumSystemPMaxModeType.Off));
            this._ultraComboSystemPMax.Items.Add(ConfigData.EnumSystemPMaxModeType.AUTO, this.GetSystemPMaxMode(ConfigData.EnumSystemPMaxModeType.AUTO));
            this._ultraComboSystemPMax.Items.Add(ConfigData.EnumSystemPMaxModeType.MANUAL, this.GetSystemPMaxMode(ConfigData.EnumSystemPMaxModeType.MANUAL));

            this._ultraComboSystemPMax.Value = this._data.SystemPMaxModeType;
        }

        /// <summary>
        /// Updates the relays combox.
        /// This process is determined by Model.
        /// </summary>
        private void SetComboRelays()
        {
            // setting the combo item
            this.SetEachComboRelays(this._ultraComboRelaysEvent1);
            this.SetEachComboRelays(this._ultraComboRelaysEvent2);
            this.SetEachComboRelays(this._ultraComboRelaysEvent3);
            this.SetEachComboRelays(this._ultraComboRelaysEvent4);

            // setting the current value
            this._ultraComboRelaysEvent1.Value = this._data.Relay1Type;
            this._ultraComboRelaysEvent2.Value = this._data.Relay2Type;
            this._ultraComboRelaysEvent3.Value = this._data.Relay3Type;
            this._ultraComboRelaysEvent4.Value = this._data.Relay4Type;


            // 1 2 3 4
            this._ultraComboRelaysEvent1.Visible = true;
            this._ultraComboRelaysEvent2.Visible = true;
            int relayGroupBoxHeight = 0;


            // CBM20 shows two relays and CBM20A shows four. The group box ends 9 pixels below the
            // last relay combo that counts for the model.
            switch (this._data.Model)
            {
                case EnumSysconType.CBM20Alite:
                    this._ultraComboRelaysEvent3.Visible = false;
                    this._ultraComboRelaysEvent4.Visible = false;

                    relayGroupBoxHeight = this._ultraComboRelaysEvent2.Top + this._ultraComboRelaysEvent2.Height + 9;
                    break;
                case EnumSysconType.CBM20A:
                    this._ultraComboRelaysEvent3.Visible = true;
                    this._ultraComboRelaysEvent4.Visible = true;

                    relayGroupBoxHeight = this._ultraComboRelaysEvent4.Top + this._ultraComboRelaysEvent4.Height + 9;
                    break;
                default:
                    this._ultraComboRelaysEvent3.Visible = true;
                    this._ultraComboRelaysEvent4.Visible = true;

                    relayGroupBoxHeight = this._ultraComboRelaysEvent4.Top + this._ultraComboRelaysEvent4.Height + 9;
                    break;
            }

            // Relay labels 3 and 4 follow the visibility of their combos.
            this._ultraLabelRelays3.Visible = this._ultraComboRelaysEvent3.Visible;
            this._ultraLabelRelays4.Visible = this._ultraComboRelaysEvent4.Visible;

            this._ultraGroupBoxGroupRelays.Height = relayGroupBoxHeight;
        }

        /// <summary>
        /// Updates the relays combox.
        /// </summary>
        /// <param name="ultraComboRelays">Combo box.</param>
        private void SetEachComboRelays(UltraComboEditor ultraComboRelays)
        {
            ultraComboRelays.Items.Clear();
            ultraComboRelays.Items.Add(ConfigData.EnumRelaysType.Start, this.GetRelaysType(ConfigData.EnumRelaysType.Start));
            ultraComboRelays.Items.Add(ConfigData.EnumRelaysType.Stop, this.GetRelaysType(ConfigData.EnumRelaysType.Stop));
            ultraComboRelays.Items.Add(ConfigData.EnumRelaysType.Error, this.GetRelaysType(ConfigData.EnumRelaysType.Error));
            ultraComboRelays.Items.Add(ConfigData.EnumRelaysType.Event, this.GetRelaysType(ConfigData.EnumRelaysType.Event));
        }

        /// <summary>
        /// Update the system PMax.
        /// </summary>
        private void UpdateSystemPMax()
        {
            ConfigData.EnumSystemPMaxModeType selectedItemType = (ConfigData.EnumSystemPMaxModeType)this._ultraComboSystemPMax.SelectedItem.DataValue;

            // Find the value of numeric before update
            if (this._currentPMaxMode == ConfigData.EnumSystemPMaxModeType.MANUAL)
            {
                try
                {


                    switch (this._ultraNumericPMax.NumericType)
                    {
                        case NumericType.Decimal:
                            this._currentManualPMax = (double)(Decimal)this._ultraNumericPMax.Value;
                            break;
                        case NumericType.Double:
                            this._currentManualPMax = (double)this._ultraNumericPMax.Value;
                            break;
                        case NumericType.Integer:
                            this._currentManualPMax = (int)this._ultraNumericPMax.Value;
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }

            switch (selectedItemType)
            {
                case ConfigData.EnumSystemPMaxModeType.Off:
                    this._ultraNumericPMax.Visible = false;
                    this._ultraLabelUnit.Visible = false;

                    if (!this._ultraNumericPMax.ReadOnly)
                    {
                        GetNumericValue();
                    }

                    break;

                case ConfigData.EnumSystemPMaxModeType.AUTO:
                    if (!this._ultraNumericPMax.ReadOnly)
                    {
                        GetNumericValue();
                    }

                    this._ultraNumericPMax.Visible = true;
                    // AUTO shows a value that cannot be edited, so the editor becomes read-only
                    // and borderless. MANUAL below restores the border and sets ReadOnly from
                    // _isReadOnly.
                    this._ultraNumericPMax.ReadOnly = true;
                    this._ultraNumericPMax.BorderStyle = UIElementBorderStyle.None;


                    // The AUTO limit is stored in the data's pressure unit and shown converted to
                    // the unit on screen, rounded to zero decimals.
                    double automValue = UnitConverter.ConvertPressureUnit(this._data.SystemPMaxAutoValue, this._data.PressureUnitType, this._recentPressureUnit, true);
                    CalvetixNumericEditor.MathRound(ref automValue , 0);

                    this._ultraNumericPMax.Value = automValue;

                    this._ultraLabelUnit.Visible = true;
                    break;

                case ConfigData.EnumSystemPMaxModeType.MANUAL:
                    this._ultraNumericPMax.Visible = true;
                    // In MANUAL mode the number is editable unless the whole panel is read-only.
                    if (this._isReadOnly == false)
                    {
                        this._ultraNumericPMax.ReadOnly = false;
                    }
                    else
                    {
                        this._ultraNumericPMax.ReadOnly = this._isReadOnly;
                    }

                    this._ultraNumericPMax.BorderStyle = UIElementBorderStyle.Default;
                    this._ultraNumericPMax.Value = this._currentManualPMax;

                    this._ultraLabelUnit.Visible = true;
                    break;
            }

            // This refreshes the error icon for the new mode. In AUTO it clears the icon. In the
            // other modes the current number is checked against the range.
            Numeric_Leave(this._ultraNumericPMax, new EventArgs());
            // The mode is recorded only after the capture above, so the next call knows whether
            // the numeric editor held a manual value.
            this._currentPMaxMode = selectedItemType;
        }

        /// <summary>
        /// Determine the type of numby and get the value
        /// </summary>
        /// <returns></returns>
        private double GetNumericValue()
        {
            double value = 0;
            try
            {
                if (this._ultraNumericPMax.NumericType == NumericType.Double)
                {
                    value = (double)this._ultraNumericPMax.Value;
                }
                else
                {
                    value = (int)this._ultraNumericPMax.Value;
                }
            }
            catch (InvalidCastException)
            {
                value = 0;
            }
            catch (NullReferenceException)
            {
                value = 0;
            }
            return value;
        }

        /// <summary>
        /// Update PressureUnit 
        /// </summary>
        /// <param name="currentUnit">Current pressure unit.</param>
        /// <param name="initialize">Do you call initialization.</param>
        private void UpdatePressureUnit(EnumPressureUnit currentUnit, Boolean initialize = false)
        { 
            // When correction is necessary, change Numeric display and modify the validation for min max.

            // true pressure unit will be converted according to the type of unit
            double truePressure = 0;

            // at the time of initialization, set from the object ConfigData (internal pressure unit = kgcm2)
            if (initialize)
            {
                if (this._data.SystemPMaxModeType == ConfigData.EnumSystemPMaxModeType.AUTO)
                {
                    truePressure = this._data.SystemPMaxAutoValue;
                }
                else
                {
                    truePressure = this._data.SystemPMaxValue;
                }

            }
            else
            {
                // Not doing initialization, change unit's combo point, so use current value
                truePressure = this.GetNumericValue();
            }

            // Range is calculated according to the current unit.
            double maxAuto, minAuto, max;
            int scale;
            // The range is taken for the unit the number is currently in (the previous unit),
            // because truePressure is still expressed in that unit.
            this._data.GetSystemPMax_MinMax(this._recentPressureUnit, out maxAuto, out minAuto, out scale, out max);

            // When unit is converted, conversion is not displayed on the line's limit value when exceeded, 
            // so determine beforehand
            double convertedValue = UnitConverter.ConvertPressureUnit(truePressure, this._recentPressureUnit, currentUnit, true, minAuto);

            int pmaxValue;

            switch (currentUnit)
            {
                case EnumPressureUnit.Unit_psi:
                    // numeric update
                    this._ultraNumericPMax.MaskInput = string.Empty;

                    this._ultraNumericPMax.NumericType = NumericType.Double;

                    if (CalvetixNumericEditor.MathRound(ref convertedValue, 1))
                    {
                        this._ultraNumericPMax.Value = convertedValue;
                    }

                    this._ultraNumericPMax.MaskInput = "nnn.n";
                    break;

                // kgf/cm2, bar, MPa
                case EnumPressureUnit.Unit_kgf:
                case EnumPressureUnit.Unit_bar:
                case EnumPressureUnit.Unit_MPa:
                    // numeric update
                    this._ultraNumericPMax.MaskInput = string.Empty;

                    this._ultraNumericPMax.NumericType = NumericType.Integer;

                    // The kgf/cm2, bar and MPa units are shown as integers. The editor value is
                    // written only when MathRound reports success. Otherwise the previous value
                    // stays.
                    if (CalvetixNumericEditor.MathRound(convertedValue, out pmaxValue))
                    {
                        this._ultraNumericPMax.Value = pmaxValue;
                    }
                    break;
            }

            // This is updated only after the conversion, since the conversion used the old value
            // as its source unit.
            this._recentPressureUnit = currentUnit;
            // Numeric display update
            this._ultraLabelUnit.Text = this.GetPressureUnitType(currentUnit);
            // The editor accepts an empty value. GetNumericValue returns 0 when the value cannot
            // be cast.
            this._ultraNumericPMax.Nullable = true;

            this.Numeric_Leave(this._ultraNumericPMax, new EventArgs());
        }

        /// <summary>
        /// Convert the enum value to string description.
        /// </summary>
        /// <param name="fireStartRelayOnType">FireStartRelayOn type.</param>
        /// <returns></returns>
        private String GetFireStartRelayOnType(ConfigData.EnumFireStartRelayOnType fireStartRelayOnType)
        {
            String resultString = string.Empty;
            switch (fireStartRelayOnType)
            {
                case ConfigData.EnumFireStartRelayOnType.Disable:
                    resultString = Properties.Resources.FireStartRelayOnType_Disable;
                    break;
                case ConfigData.EnumFireStartRelayOnType.AllRuns:
                    resultString = Properties.Resources.FireStartRelayOnType_AllRuns;
                    break;
                case ConfigData.EnumFireStartRelayOnType.InjOnly:
                    resultString = Properties.Resources.FireStartRelayOnType_InjOnly;
                    break;
            }
            return resultString;
        }

        /// <summary>
        /// Convert the enum value pressure unit full name to string.
        /// </summary>
        /// <param name="pressureUnitType">Pressure unit type.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private String GetPressureUnitType(EnumPressureUnit pressureUnitType)
        {
            return UnitConverter.GetPressureUnitType(pressureUnitType);
        }

        /// <summary>
        /// Get the system PMax mode type.
        /// </summary>
        /// <param name="systemPMaxModeType">System PMax mode type.</param>
        /// <returns></returns>
        private string GetSystemPMaxMode(ConfigData.EnumSystemPMaxModeType systemPMaxModeType)
        {
            String resultString = string.Empty;
            switch (systemPMaxModeType)
            {
                case ConfigData.EnumSystemPMaxModeType.Off:
                    resultString = Properties.Resources.SystemPMaxModeType_Off;
                    break;
                case ConfigData.EnumSystemPMaxModeType.AUTO:
                    resultString = Properties.Resources.SystemPMaxModeType_Auto;
                    break;
                case ConfigData.EnumSystemPMaxModeType.MANUAL:
                    resultString = Properties.Resources.SystemPMaxModeType_Manual;
                    break;
            }
            return resultString;
        }

        /// <summary>
        /// Get the replay type.
        /// </summary>
        /// <param name="relaysType">Replay type.</param>
        /// <returns></returns>
        private String GetRelaysType(ConfigData.EnumRelaysType relaysType)
        {
            String resultString = string.Empty;
            switch (relaysType)
            {
                case ConfigData.EnumRelaysType.Start:
                    resultString = Properties.Resources.RelaysType_Start;
                    break;
                case ConfigData.EnumRelaysType.Stop:
                    resultString = Properties.Resources.RelaysType_Stop;
                    break;
                case ConfigData.EnumRelaysType.Error:
                    resultString = Properties.Resources.RelaysType_Error;
                    break;
                case ConfigData.EnumRelaysType.Event:
                    resultString = Properties.Resources.RelaysType_Event;
                    break;
            }
            return resultString;
        }
        #endregion

        #region Help

        /// <summary>
        /// Show help.
        /// </summary>
        protected override bool ShowHelp(Control parent)
        {
            // Without device configuration, the base class help is shown instead of the preset
            // help.
            if (!this._data.HasDeviceConfig) { return base.ShowHelp(this); }

            return UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.UC_Config_Modules_SystemController, this._systemType);
        }

        #endregion

        #region log methods

        /// <summary>
        /// LogEntry and logging
        /// </summary>
        /// <param name="localizedMessage">UI is the message to display</param>
        /// <param name="enMessage">Message to be recorded in the log file use in English</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void NotifyLogEntry(String localizedMessage, String enMessage)
        {
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);
            this.FireLogEntry(localizedMessage, enMessage);
        }
        #endregion

        #region Event Handler


        private void _ultraCheck_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            if (this._isReadOnly)
            {
                Infragistics.Win.UltraWinEditors.UltraCheckEditor check = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
                if (check != null)
                {
                    // In read-only mode the pending check state is replaced with the current one,
                    // so clicks do not change the box.
                    e.NewCheckState = check.CheckState;
                }
            }
        }

        private void _ultraCheckSystemProtection_CheckedChanged(object sender, EventArgs e)
        {
            this._isDirty = true;
            this.FireDirtyEvent();
        }

        /// <summary>
        /// This also fires when SetComboSystemPMax assigns Value during loading, so
        /// UpdateSystemPMax runs as part of UpdateUI.
        /// </summary>
        private void _ultraComboSystemPMax_TextChanged(object sender, EventArgs e)
        {
            this._isDirty = true;
            this.FireDirtyEvent();
            UpdateSystemPMax();
        }

        /// <summary>
        /// This handler intentionally does nothing. The pressure unit is not redrawn when its text
        /// changes.
        /// </summary>
        private void _ultraComboPressureUnit_TextChanged(object sender, EventArgs e)
        {
            // If there is a change, the need to repaint may be considered. 
            // But, if a different pressure unit at the start of selection, is comfortable to re-select, 
            // so do not update here 
        }

        private void _ultraComboFireStartRelaysOn_ValueChanged(object sender, EventArgs e)
        {
            this._isDirty = true;
            this.FireDirtyEvent();
        }

        private void _ultraComboRelaysEvent_ValueChanged(object sender, EventArgs e)
        {
            this._isDirty = true;
            this.FireDirtyEvent();
        }

        private void Text_ValueChanged(object sender, EventArgs e)
        {
            this._isDirty = true;
            this.FireDirtyEvent();
        }

        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Numeric_Leave is also called from code paths that can run before the mode combo has
            // a selection. Without this guard, the cast below would fail.
            if (this._ultraComboSystemPMax.SelectedItem == null) { return; }

            // An AUTO value cannot be edited, so it is never flagged.
            if (sender == this._ultraNumericPMax &&
                (ConfigData.EnumSystemPMaxModeType)this._ultraComboSystemPMax.SelectedItem.DataValue == ConfigData.EnumSystemPMaxModeType.AUTO)
            {
                this._errorProvider.SetError(this._ultraNumericPMax, "");
                return;
            }

            double manualValue = GetNumericValue();

            double maxAuto, minAuto, max;
            int scale;
            bool isSystemPMaxValid = this._data.ValidateSystemPMax(manualValue, this._recentPressureUnit);
            // The range message shows max, min and the step 10^-scale. For example, scale 1 gives
            // a step of 0.1 and scale 0 gives a step of 1.
            this._data.GetSystemPMax_MinMax(this._recentPressureUnit, out maxAuto, out minAuto, out scale, out max);
            if (isSystemPMaxValid)
            {
                this._errorProvider.SetError(this._ultraNumericPMax, string.Empty);
            }
            else
            {
                // Set a error message
                this._errorProvider.SetError(this._ultraNumericPMax, string.Format(Properties.Resources.ErrorMessage_InvalidRange, maxAuto, minAuto, Math.Pow(10, -1 * scale)));
            }
        }

        private void ConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control control = sender as Control;
            hlpevent.Handled = this.ShowHelp(control);
        }

        #endregion
    }
}
