/*
 * Edits and stores one detector's method settings: data-acquisition on/off, an acquisition end
 * time, and a sampling rate chosen either as a frequency or as a sampling period. Configuration
 * XML and method XML come in through SetConfigSettings and SetMethodSettings, are parsed into
 * _configData and _data, and UpdateUI copies _data onto the controls. GetMethodSettings goes the
 * other way: it validates, copies the controls back into _data through GetMethodData, embeds the
 * configuration XML in the method and serializes the result. Control handlers raise the dirty
 * event and keep the end-time editor and the two paired sampling combos editable or read-only to
 * match the chosen options and the read-only mode. Subscribers receive log, dirty, driver-request
 * and expected-trace notifications through events whose add and remove accessors use lock-free
 * compare-exchange loops.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper;
using DirtyEventHandler = Calvetix.UniversalControl.Types.DirtyEventHandler;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    /// <summary>
    /// Method settings user interface module.
    /// </summary>
    [CLSCompliant(false)]
    public class MethodUI : MethodBaseUI, IUCUIMethodModifyState
    {
        #region Definition of constant field

        /// <summary>
        /// Sampling periods in milliseconds. CreateSamplingCombo lists them in this order, so the
        /// combo row index is 0 for 20 ms, 1 for 100 ms and 2 for 1000 ms.
        /// </summary>
        private static readonly int SAMPLING_20MSEC = 20;
        private static readonly int SAMPLING_100MSEC = 100;
        private static readonly int SAMPLING_1000MSEC = 1000;

        /// <summary>
        /// Codes stored in MethodData.SamplingRate and used as the DataValue of the frequency combo
        /// items. GetSamplingRateItem pairs each code with its period, for example code 1 with 20
        /// ms, which it shows as 1000 / 20 = 50.
        /// </summary>
        private static readonly int SAMPLING_RATE_50HZ = 1;
        private static readonly int SAMPLING_RATE_10HZ = 2;
        private static readonly int SAMPLING_RATE_1HZ = 3;

        /// <summary>
        /// Index of the "Hz" item in _ultraOptionSetSampling. When it is checked the frequency
        /// combo is edited; otherwise the period combo is edited.
        /// </summary>
        private static readonly int SAMPLING_SETTING_HZ = 0;

        /// <summary>
        /// Indexes of the two items in _ultraOptionDataAcquisitionTime, whose data values are "0"
        /// and "1". END_TIME selects a user-entered end time; the other index uses no end time of
        /// its own.
        /// </summary>
        internal static readonly int SAME_AS_LC_STOP_TIME = 0;
        internal static readonly int END_TIME = 1;

        #endregion Definition of constant field

        #region Private Member variables

        /// <summary>
        /// Parsed configuration. It supplies the header text and is serialized back into every
        /// method returned by GetMethodSettings.
        /// </summary>
        private ConfigData _configData;
        /// <summary>
        /// The method being edited. It stays null until a method parses or GetMethodSettings
        /// creates an empty one.
        /// </summary>
        private MethodData _data;

        /// <summary>
        /// Holds the read-only flag between calls, because handlers such as
        /// OptionSetSampling_ValueChanged re-apply it each time an option changes.
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// Set by any user edit through UserControlUI_DirtyEvent and cleared each time a method is
        /// loaded into the controls.
        /// </summary>
        private bool _isDirty = false;

        /// <summary>
        /// Sampling periods behind both combos. CreateSamplingCombo clears and refills it, so this
        /// initial content is replaced in the constructor.
        /// </summary>
        private List<int> _possibleSamplingTime = new List<int>(new int[] { SAMPLING_20MSEC, SAMPLING_100MSEC, SAMPLING_1000MSEC });

        /// <summary>
        /// Backing delegates for the custom events. Each one is read directly by its Fire or Notify
        /// method and replaced only through compare-exchange in the event accessors.
        /// </summary>
        private DriverRequestEventHandler _driverRequestEventHandler;
        private LogEntryEventHandler _logEntryEventHandler;
        private UpdateExpectedTraceEventHandler _updateExpectedTraceEventHandler;
        private DirtyEventHandler _dirtyEventHandler;

        #endregion Private Member variables

        #region Constractor

        /// <summary>
        /// Initializes a new instance of the MethodUI class.
        /// </summary>
        public MethodUI() : base()
        {
            //Call a method supplied by Visual Studio .NET designer.
            this.InitializeComponent();

            // Create the lists of sampling rate.
            this.CreateSamplingCombo();

            // Show Help
            this._helpID = UIHelpProcedure.EnumHelpID.RC_Method_Detector_AnalogInput;

            // Not use time program 
            this.IsVisibleTimeProgram = false;
        }

        #endregion  Constractor

        #region IUCUIMethodBase member

        /// <summary>
        /// Sets the configuration settings for the UI.
        /// </summary>
        /// <param name="xmlConfigSettings">
        /// The configuration settings (XML).
        /// </param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The parse result is typed as object and cast afterwards, so a document that parses
            // into another type is treated like a failed parse.
            object config;
            bool parseSucceeded = XmlUtil.TryParse(xmlConfigSettings,
                                                   ConfigData.Serializer,
                                                   out config);

            // _configData is set only after the check, so a bad config XML keeps any
            // configuration loaded earlier. This path only logs and returns; it never throws.
            if (!parseSucceeded || config as ConfigData == null)
            {
                this.NotifyLogEntry("error configuration XML", "error configuration XML");
                return;
            }
            this._configData = config as ConfigData;

            // The model name from the configuration becomes the panel header, and any sub-header
            // is cleared.
            this.HeaderText = this._configData.ModelName;
            this.HeaderSubText = string.Empty;

            // With no method loaded yet, a default method is built from this configuration and
            // loaded, so the controls always have data to show. This branch cannot call back into
            // SetMethodSettings, because SetMethodSettings calls here only after _data has been
            // assigned.
            if (this._data == null)
            {
                try
                {
                    string settings = string.Empty;
                    // SetDefaultMethodSetting writes the default method XML into settings, which
                    // is then parsed and shown like any loaded method.
                    SetDefaultMethodSetting(new Analog.ProcessIF(), xmlConfigSettings, out settings);
                    this.SetMethodSettings(settings);
                }
                catch (Exception ex)
                {
                    // Any failure while building or loading the default method comes back to the
                    // caller as an ArgumentException that wraps the original error.
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", ex);
                }
            }
        }

        /// <summary>
        /// Sets the method settings for the UI.
        /// </summary>
        /// <param name="xmlMethodSettings">
        /// The method settings (XML).
        /// </param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            // The parse result is cast with "as", so a document of another type gives null and
            // takes the failure path below.
            object methodData;
            bool parseSucceeded = XmlUtil
                .TryParse(xmlMethodSettings, MethodData.Serializer, out methodData);

            // Unlike the config, a failed parse leaves _data null rather than keeping the
            // previous method. It is logged and the call returns without throwing.
            this._data = methodData as MethodData;
            if (!parseSucceeded || this._data == null)
            {
                this.NotifyLogEntry(InvalidMethodLogMessageLocalized,
                                    InvalidMethodLogMessageEn);
                return;
            }

            // Without a loaded configuration, the method's own embedded ConfigurationXml is used.
            // GetMethodSettings writes that XML into every method it returns.
            if (this._configData == null)
            {
                if (string.IsNullOrEmpty(this._data.ConfigurationXml))
                {
                    this.NotifyLogEntry("Configuration is not setting in method settings xml.",
                                        "Configuration is not setting in method settings xml.");
                    // throw RCFatalException if this configuration is fail.
                    throw ExceptionHelper.CreateRCFatalException("Configuration is not setting in method settings xml.", true);
                }

                try
                {
                    // SetConfigSettings only logs and returns on bad XML, leaving _configData
                    // null. That case and a UCFatalException both end at the check below, which
                    // throws.
                    this.SetConfigSettings(this._data.ConfigurationXml);
                }
                catch (UCFatalException)
                {
                    this._configData = null;
                }
            }
            // Runs after both configuration paths, so a method is never shown without a
            // configuration. For example, a method whose embedded XML does not parse logs twice
            // and then throws an ArgumentException.
            if (this._configData == null)
            {
                this.NotifyLogEntry("Configuration is not setting",
                                    "Configuration is not setting");
                // throw ArgumentException if this method is fail.
                throw ExceptionHelper.CreateArgumentException("Configuration is not setting", true);
            }
            // Copies _data onto the controls. The dirty flag is cleared afterwards so that loading
            // a method is not counted as a user edit.
            this.UpdateUI();

            // Initialized the variable of dirty
            this._isDirty = false;
        }

        /// <summary>
        /// Gets the method settings.
        /// </summary>
        /// <param name="xmlMethodSettings">
        /// The method settings (XML).
        /// </param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // A missing method is replaced with a new MethodData, whose values are then
            // overwritten from the controls.
            if (this._data == null)
            {
                this._data = new MethodData();
            }
            // Exit this method when the validation of setting is fail.
            if (this.ValidateMethodSettings() == false)
            {
                // throw DataException if ValidataMethodSetting is false.
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }

            // Validation has already passed at this point, so the early return inside
            // GetMethodData is not taken on this path.
            this.GetMethodData();

            // Return the configuration XML of driver initialize setting
            this._data.ConfigurationXml = XmlUtil.GetSerializedString(typeof(ConfigData), this._configData);

            // Result of this method: the method XML, now holding the control values and the
            // embedded configuration.
            xmlMethodSettings = XmlUtil.GetSerializedString(typeof(MethodData), this._data);
        }

        /// <summary>
        /// Validates the method settings for the UI.
        /// Returns false if the input is invalid;
        /// otherwise, returns true.
        /// </summary>
        /// <returns>
        /// true if the input is valid; otherwise, false.
        /// </returns>
        public bool ValidateMethodSettings()
        {
            // Each check can only clear validateResult, so any single failing check makes the
            // whole result false. The end-time check is currently the only one.
            bool validateResult = true;

            // ValidateEndTime also sets or clears the error marks on the end-time editor, so
            // calling this method refreshes those marks as well as returning a result.
            if (this.ValidateEndTime() == false)
            {
                validateResult = false;
            }
            
            return validateResult;
        }

        /// <summary>
        /// Shows the help interface for this device. 
        /// </summary>
        public void ShowHelp()
        {
            // The help topic was chosen in the constructor through _helpID.
            this.ShowHelpDialog();
        }

        /// <summary>
        /// Activates a tab of the interface. This module has nothing to activate.
        /// </summary>
        public void ActivateTab(int deviceType, int data)
        {
        }

        #endregion

        #region IUCUIMethodBaseEvents member

        /// <summary>
        /// Bubbles up requests to obtain the relevant instrument configuration settings.
        /// </summary>
        /// <param name="identifiers">
        /// Driver identifiers.
        /// For example, "Sycam.SYCDevice.002", "PAL.Injector.006.
        /// For an array property, the second [] element indicates the identifier. 
        /// </param>
        /// <param name="driverRequestList">
        /// A reference to an array of driver requests.
        /// The driver request name is either "Method" or "State".
        /// </param>
        public event DriverRequestEventHandler DriverRequest
        {
            // Lock-free subscription. The loop builds the combined delegate from the value it last
            // read and stores it only if the field still holds that value. If another thread
            // changed the field in between, CompareExchange returns the newer delegate and the
            // loop retries with it, so no concurrent subscription is lost.
            add
            {
                DriverRequestEventHandler original = this._driverRequestEventHandler;
                DriverRequestEventHandler comparand;
                DriverRequestEventHandler combined;

                do
                {
                    comparand = original;
                    combined = (DriverRequestEventHandler)Delegate
                                   .Combine(comparand, value);
                    original = System.Threading.Interlocked
                                       .CompareExchange<DriverRequestEventHandler>
                                           (ref this._driverRequestEventHandler,
                                            combined, comparand);
                }
                while (original != comparand);
            }
            // Same retry loop with Delegate.Remove. Removing a handler that was never added leaves
            // the delegate unchanged.
            remove
            {
                DriverRequestEventHandler original = this._driverRequestEventHandler;
                DriverRequestEventHandler comparand;
                DriverRequestEventHandler removed;

                do
                {
                    comparand = original;
                    removed = (DriverRequestEventHandler)Delegate
                                  .Remove(comparand, value);
                    original = System.Threading.Interlocked
                                       .CompareExchange<DriverRequestEventHandler>
                                           (ref this._driverRequestEventHandler,
                                            removed, comparand);
                }
                while (original != comparand);
            }
        }
 
       	/// <summary>
        /// Bubbles up a log entry message for system logging.
        /// </summary>
        public event LogEntryEventHandler LogEntry
        {
            // Same compare-exchange subscription loop as DriverRequest, applied to the log-entry
            // delegate.
            add
            {
                LogEntryEventHandler original
                    = this._logEntryEventHandler;
                LogEntryEventHandler comparand;
                LogEntryEventHandler combined;

                do
                {
                    comparand = original;
                    combined = (LogEntryEventHandler)
                                   Delegate.Combine(comparand, value);
                    original = System.Threading.Interlocked
                                       .CompareExchange<LogEntryEventHandler>
                                           (ref this._logEntryEventHandler,
                                            combined, comparand);
                }
                while (original != comparand);
            }
            // Removal uses the same retry loop, so a concurrent add or remove is not overwritten.
            remove
            {
                LogEntryEventHandler original = this._logEntryEventHandler;
                LogEntryEventHandler comparand;
                LogEntryEventHandler removed;

                do
                {
                    comparand = original;
                    removed = (LogEntryEventHandler)
                                  Delegate.Remove(comparand, value);
                    original = System.Threading.Interlocked
                                       .CompareExchange<LogEntryEventHandler>
                                           (ref this._logEntryEventHandler,
                                            removed, comparand);
                }
                while (original != comparand);
            }
        }

        /// <summary>
        /// Bubbles up the gradient of the trace which is expected to measure.
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace
        {
            // Same compare-exchange subscription loop, applied to the expected-trace delegate.
            add
            {
                UpdateExpectedTraceEventHandler original
                    = this._updateExpectedTraceEventHandler;
                UpdateExpectedTraceEventHandler comparand;
                UpdateExpectedTraceEventHandler combined;

                do
                {
                    comparand = original;
                    combined = (UpdateExpectedTraceEventHandler)
                                   Delegate.Combine(comparand, value);
                    original = System.Threading.Interlocked
                                       .CompareExchange<UpdateExpectedTraceEventHandler>
                                           (ref this._updateExpectedTraceEventHandler,
                                            combined, comparand);
                }
                while (original != comparand);
            }
            // Removal uses the same retry loop as the other events.
            remove
            {
                UpdateExpectedTraceEventHandler original = this._updateExpectedTraceEventHandler;
                UpdateExpectedTraceEventHandler comparand;
                UpdateExpectedTraceEventHandler removed;

                do
                {
                    comparand = original;
                    removed = (UpdateExpectedTraceEventHandler)
                                  Delegate.Remove(comparand, value);
                    original = System.Threading.Interlocked
                                       .CompareExchange<UpdateExpectedTraceEventHandler>
                                           (ref this._updateExpectedTraceEventHandler,
                                            removed, comparand);
                }
                while (original != comparand);
            }
        }

        /// <summary>
        /// Fires the DriverRequest event.
        /// </summary>
        private void FireDriverRequest(string[] identifiers,
                                       IUCDriverRequest[] driverRequestList)
        {
            // Raising is skipped when nobody has subscribed, so the call is a no-op without
            // subscribers.
            if (this._driverRequestEventHandler != null)
            {
                this._driverRequestEventHandler(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// Fires this._updateExpectedTraceEventHandler event.
        /// </summary>
        private void FireUpdateExpectedTrace(int traceNumber,
                                             double[] time,
                                             double[] data)
        {
            // Exceptions thrown by subscribers are logged at Error level and stop here, so raising
            // the trace update never throws to the caller.
            if (this._updateExpectedTraceEventHandler != null)
            {
                try
                {
                    this._updateExpectedTraceEventHandler(traceNumber,
                                                          time,
                                                          data);
                }
                catch (Exception ex)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Error,
                                            ex.Message);
                }
            }
        }       

        #endregion

        #region Implementation of IUCUIMethodModifyState interface

        /// <summary>
        /// Gets a value indicating whether the user has made changes to the available
        /// settings through this interface and has not yet committed them to the system.
        /// Returns true if changes have not been committed to the system; otherwise,
        /// returns false.
        /// </summary>
        /// <returns>
        /// True if changes have not been committed to the system; otherwise, false.
        /// </returns>
        public bool IsDirty()
        {
            bool ret = this._isDirty;

            return ret;
        }

        /// <summary>
        /// Sets the interface to display in read-only mode. 
        /// This method is normally used when a user does not have the authority to change any instrument settings.
        /// </summary>
        /// <param name="readOnly">
        /// Pass in true to enable read-only mode; otherwise, pass in false for normal mode.
        /// </param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // The flag is kept so that later option changes re-apply read-only mode through their
            // handlers.
            this._isReadOnly = readOnly;

            this._ultraOptionDataAcquisitionTime.Enabled = (readOnly == false);

            // The end time can be typed only when the end-time option is selected and the UI is
            // not read-only. With the other option it is always read-only.
            if (this._ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
            {
                this._ultraNumericEndTime.ReadOnly = readOnly;
            }
            else
            {
                this._ultraNumericEndTime.ReadOnly = true;
            }

            this._ultraOptionSetSampling.Enabled = (readOnly == false);

            // In read-only mode both sampling combos are locked. Otherwise the sampling-option
            // handler decides which of the two is editable.
            if (this._isReadOnly == true)
            {
                this._ultraComboSamplingHz.ReadOnly = readOnly;
                this._ultraComboSamplingTime.ReadOnly = readOnly;
            }
            else
            {
                // Re-applies the current sampling option: only the combo that matches the checked
                // mode becomes editable.
                this.OptionSetSampling_ValueChanged(this._ultraOptionSetSampling, new EventArgs());
            }
        }

        /// <summary>
        /// Bubbles up a dirty event to indicate a change to any values on the interface.
        /// </summary>
        public event DirtyEventHandler DirtyEvent
        {
            add
            {
                DirtyEventHandler original = this._dirtyEventHandler;
                DirtyEventHandler comparand;
                DirtyEventHandler combined;

                do
                {
                    comparand = original;
                    combined = (DirtyEventHandler)Delegate
                                  .Combine(comparand, value);
                    original = System.Threading.Interlocked
                                       .CompareExchange<DirtyEventHandler>
                                           (ref this._dirtyEventHandler,
                                            combined, comparand);
                }
                while (original != comparand);
            }
            remove
            {
                DirtyEventHandler original = this._dirtyEventHandler;
                DirtyEventHandler comparand;
                DirtyEventHandler removed;

                do
                {
                    comparand = original;
                    removed = (DirtyEventHandler)Delegate.Remove(comparand, value);
                    original = System.Threading.Interlocked
                                       .CompareExchange<DirtyEventHandler>
                                           (ref this._dirtyEventHandler,
                                            removed, comparand);
                }
                while (original != comparand);
            }
        }
        #endregion

        #region Private method

        private void UpdateUI()
        {
            // Setting control values here can run the change handlers, which mark the UI dirty.
            // The flag is therefore cleared at the end of this method.
            this._ultraCheckDataAcquisition.Checked = this._data.DataAcquisition;

			this._ultraNumericEndTime.Value = this._data.AcquisitionStopTime;

            // A method that has no end time of its own shows MethodData.INIT_END_TIME in the
            // editor instead of its stored AcquisitionStopTime.
            if (this._data.UseAcquisitionStopTime == false)
            {
                this._ultraOptionDataAcquisitionTime.CheckedIndex = SAME_AS_LC_STOP_TIME;
                this._ultraNumericEndTime.Value = MethodData.INIT_END_TIME;
            }
            else
            {
                this._ultraOptionDataAcquisitionTime.CheckedIndex = END_TIME;
            }
            
            // The sampling mode index maps directly to the option items, with 0 for "Hz".
            // SamplingRate is matched against the frequency combo's DataValue codes 1, 2 and 3.
            this._ultraOptionSetSampling.CheckedIndex = this._data.SamplingRateSelectMode;
            this._ultraComboSamplingHz.Value = this._data.SamplingRate;

            // Check the validate settings data
            this.ValidateMethodSettings();
            this._isDirty = false;
        }

        private bool ValidateEndTime()
        {
            // With no end time of its own, the end-time editor is always valid, so any error left
            // from an earlier check is cleared here in both places it can be shown.
            if (this._ultraOptionDataAcquisitionTime.CheckedIndex == SAME_AS_LC_STOP_TIME)
            {
                // clear error text
                this.SetErrorProvider(this._ultraNumericEndTime, string.Empty);
                this._ultraNumericEndTime.ErrorText = string.Empty;
                
                return true;
            }

            bool result = true;

            // The range check applies only while acquisition is enabled. An unchecked acquisition
            // box clears the error, so a stale end-time error cannot block saving.
            if (this._ultraCheckDataAcquisition.Checked)
            {
                if (this._ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
                {
                    // ValidateNumeric checks the editor against MethodData.MIN_END_TIME and
                    // MAX_END_TIME.
                    if (!this.ValidateNumeric(this._ultraNumericEndTime,
                                    MethodData.MIN_END_TIME,
                                    MethodData.MAX_END_TIME))
                    {
                        result = false;
                    }
                }
                else
                {
                    // Reached only when neither option is selected, for example a CheckedIndex of
                    // -1, and then nothing is validated.
                    this.SetErrorProvider(this._ultraNumericEndTime, string.Empty);
                }
            }
            else
            {
                this.SetErrorProvider(this._ultraNumericEndTime, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// Gets method data from UI.
        /// </summary>
        private void GetMethodData()
        {
            // Validate setting
            if (!this.ValidateMethodSettings())
            {
                // Invalid input leaves _data untouched rather than storing partial values.
                return;
            }

            this._data.DataAcquisition = this._ultraCheckDataAcquisition.Checked;

            // When acquisition is off, UseAcquisitionStopTime and AcquisitionStopTime keep the
            // values they already had in _data.
            if (this._data.DataAcquisition)
            {
                if (this._ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
                {
                    this._data.UseAcquisitionStopTime = true;
                }
                else
                {
                    this._data.UseAcquisitionStopTime = false;
                }

                try
                {
                    this._data.AcquisitionStopTime = (double)this._ultraNumericEndTime.Value;
                }
                catch (Exception)
                {
                }
            }

            this._data.SamplingRateSelectMode = this._ultraOptionSetSampling.CheckedIndex;
            // Stores the selected item's DataValue, that is the code 1, 2 or 3, not the frequency.
            // For example, the "10" row stores 2.
            this._data.SamplingRate = (int)this._ultraComboSamplingHz.SelectedItem.DataValue;

            //Return null value for compatibility with M50A.
            if (this._data.TimeProgram != null && this._data.TimeProgram.Count == 0)
            {
                this._data.TimeProgram = null;
            }
        }

		/// <summary>
		/// Set error infomation.
		/// </summary>
		/// <param name="sender">
		/// A control need error information display.
		/// </param>
		/// <param name="message">
		/// An error message
		/// </param>
		protected override void SetErrorProvider(Control sender, string message)
        {
        	// The numeric editor shows its own error text; other controls use the form's
        	// ErrorProvider.
        	if (sender is CalvetixNumericEditor)
        	{
        		((CalvetixNumericEditor)sender).ErrorText = message;
        	}
        	else
        	{
                this._errorProvider.SetError(sender, message);
            }

			// The error is also reported with the control's TabIndex as its identifier. An empty
			// message is sent the same way, so clears reach the error bar as well as errors.
			CommonUI.AddErrorInformationEventArgs errInfo = new CommonUI.AddErrorInformationEventArgs(this);

			errInfo.SenderID = sender.TabIndex;
			errInfo.Message = message;

			this.AddErrorEvent(sender, errInfo);
        }

        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English message is always written to the driver log at Warn level, even when no
            // subscriber handles LogEntry.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, enMessage);

            if (this._logEntryEventHandler != null)
            {
                this._logEntryEventHandler(localizedMessage, enMessage);
            }
        }

        private void CreateSamplingCombo()
        {
            // Both lists are cleared first, so calling this again does not add duplicate entries.
            this._possibleSamplingTime.Clear();

            this._possibleSamplingTime.Add(SAMPLING_20MSEC);
            this._possibleSamplingTime.Add(SAMPLING_100MSEC);
            this._possibleSamplingTime.Add(SAMPLING_1000MSEC);

            this._ultraComboSamplingHz.Items.Clear();
            this._ultraComboSamplingTime.Items.Clear();

            // Create the combo items.
            foreach (int samplingTime in this._possibleSamplingTime)
            {
                this._ultraComboSamplingTime.Items.Add(samplingTime);
                this._ultraComboSamplingHz.Items.Add(this.GetSamplingRateItem(samplingTime));
            }
        }

        private ValueListItem GetSamplingRateItem(int samplingTime)
        {
            ValueListItem result = null;

            // Integer division turns the period into a frequency: 20 gives 50, 100 gives 10 and
            // 1000 gives 1.
            int hz = 1000 / samplingTime;

            // if samplingRate is 50 Hz
            if (samplingTime == SAMPLING_20MSEC)
            {
                // Known periods get the stored code as their value and the frequency as their
                // display text. For example, 20 ms gives value 1 and text "50".
                result = new ValueListItem(SAMPLING_RATE_50HZ, hz.ToString());
            }
                // if samplingRate is 10 Hz
            else if (samplingTime == SAMPLING_100MSEC)
            {
                result = new ValueListItem(SAMPLING_RATE_10HZ, hz.ToString());
            }
                // if samplingRate is 1 Hz
            else if (samplingTime == SAMPLING_1000MSEC)
            {
                result = new ValueListItem(SAMPLING_RATE_1HZ, hz.ToString());
            }
            else
            {
                // Any other period uses the frequency itself as the item's value.
                result = new ValueListItem(hz);
            }

            return result;
        }

        /// <summary>
        /// Turns a stored rate code into frequency text: 1 gives "50", 2 gives "10", 3 gives "1",
        /// and any other code also gives "50".
        /// </summary>
        private string GetSamplingString(int samplingRateIndex)
        {
            int hz = 0;

            if (samplingRateIndex == SAMPLING_RATE_50HZ)
            {
                hz = 1000 / SAMPLING_20MSEC;
            }
            else if (samplingRateIndex == SAMPLING_RATE_10HZ)
            {
                hz = 1000 / SAMPLING_100MSEC;
            }
            else if (samplingRateIndex == SAMPLING_RATE_1HZ)
            {
                hz = 1000 / SAMPLING_1000MSEC;
            }
            else
            {
                hz = 1000 / SAMPLING_20MSEC;
            }
            return hz.ToString();
        }

		/// <summary>
		/// add error Event
		/// </summary>
		private void AddErrorEvent(object sender, CommonUI.AddErrorInformationEventArgs e)
		{
            // Passes the error straight to the base class's AddErrorMessage.
            this.AddErrorMessage(sender, e);
		}

        #endregion

        #region Event Handler 

        /// <summary>
        /// Dirty event method.
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // The flag is set before subscribers run, so a handler that calls IsDirty already sees
            // true.
            this._isDirty = true;

            if (this._dirtyEventHandler != null)
            {
                this._dirtyEventHandler();
            }
        }

        /// <summary>
        /// Value changed event method.
        /// </summary>
        private void Combo_ValueChanged(object sender,
                                        EventArgs e)
        {
            // Run the dirty event.
            this.UserControlUI_DirtyEvent();

            // Mirrors the selected row into the other combo, so the frequency and the period
            // always describe the same rate. For example, picking "10" Hz selects 100 ms.
            if (sender == this._ultraComboSamplingHz)
            {
                this._ultraComboSamplingTime.SelectedIndex = this._ultraComboSamplingHz.SelectedIndex;

            }
            else if (sender == this._ultraComboSamplingTime)
            {
                this._ultraComboSamplingHz.SelectedIndex = this._ultraComboSamplingTime.SelectedIndex;
            }
        }

        private void OptionSetSampling_ValueChanged(object sender,
                                        EventArgs e)
        {
            // Exactly one sampling combo is editable: the one that matches the checked mode. In
            // read-only mode both are locked because _isReadOnly is true.
            if (this._ultraOptionSetSampling.CheckedIndex == SAMPLING_SETTING_HZ)
            {
                this._ultraComboSamplingHz.ReadOnly = this._isReadOnly;
                this._ultraComboSamplingTime.ReadOnly = true;
            }
            else
            {
                this._ultraComboSamplingHz.ReadOnly = true;
                this._ultraComboSamplingTime.ReadOnly = this._isReadOnly;
            }
        }

        private void _ultraCheckDataAcquisition_CheckedChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();

            // The end-time option and its editor are usable only while acquisition is enabled.
            // Revalidating afterwards clears the end-time error once acquisition is turned off.
            this._ultraOptionDataAcquisitionTime.Enabled = _ultraCheckDataAcquisition.Checked;
            this._ultraNumericEndTime.Enabled = _ultraCheckDataAcquisition.Checked;

            this.ValidateEndTime();
        }

        #endregion

        #region Ultra Contorol Event Handler

        private void ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();
        }

        private void Check_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            UltraCheckEditor check = sender as UltraCheckEditor;

            if (check != null)
            {
                if (this._isReadOnly == true)
                {
                    // In read-only mode the proposed state is replaced with the current one, so
                    // clicks cannot change the check box.
                    e.NewCheckState = check.CheckState;
                }
            }
        }

        private void _ultraOptionDataAcquisitionTime_ValueChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();

            // Outside read-only mode the end time is typed only when the end-time option is
            // selected. In read-only mode it stays locked whichever option is chosen.
            if (this._isReadOnly == false)
            {
                this._ultraNumericEndTime.ReadOnly =
                    this._ultraOptionDataAcquisitionTime.CheckedIndex == SAME_AS_LC_STOP_TIME;
            }
            else
            {
                this._ultraNumericEndTime.ReadOnly = this._isReadOnly;
            }
            // Revalidating here clears the end-time error when the user switches away from the
            // end-time option.
            this.ValidateEndTime();
        }

        private void _ultraNumericEndTime_Leave(object sender, EventArgs e)
        {
            // The end time is range-checked when focus leaves the editor. With the other option
            // selected, any leftover error is cleared instead.
            if (this._ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
            {
                this.ValidateEndTime();

            }else
            {
				// clear error text
				this.SetErrorProvider(this._ultraNumericEndTime, string.Empty);
            }
        }

        #endregion

        #region Dispose - Overrided Method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes _errorProvider, which was created inside that
            // container.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Winfoms - Component Designer generated code

        /// <summary>
        /// Container for non-visual components created in InitializeComponent, such as the error
        /// provider.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGeneral;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckDataAcquisition;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetSampling;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSamplingHz;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSamplingTime;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelAcquisition;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericEndTime;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionDataAcquisitionTime;
        private System.Windows.Forms.ErrorProvider _errorProvider;

        /// <summary>
        /// Builds and lays out the controls and wires their change handlers. The sampling option
        /// items "Hz" and "time" start with index 0 checked, matching SAMPLING_SETTING_HZ. The
        /// acquisition-time items use the data values "0" and "1", matching SAME_AS_LC_STOP_TIME
        /// and END_TIME. The end-time editor starts read-only with a "nnnn.nn" input mask. The
        /// period combo also starts read-only, which fits the "Hz" option being checked at the
        /// start.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSamplingTimeUnit;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelsamplingHzUnit;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSampling;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTimeUnit;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelEndTime;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this._ultraPanelGeneral = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboSamplingTime = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboSamplingHz = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraOptionSetSampling = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraCheckDataAcquisition = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelAcquisition = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericEndTime = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraOptionDataAcquisitionTime = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelSamplingTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelsamplingHzUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSampling = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelEndTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            this._ultraPanelGeneral.ClientArea.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).BeginInit();
            this._ultraPanelAcquisition.ClientArea.SuspendLayout();
            this._ultraPanelAcquisition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.BELRARO.CBM20A.Analog.Properties.Resources.icon_detector;
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelAcquisition);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelGeneral);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            this._ultraPanelMain.MinimumSize = new System.Drawing.Size(676, 464);
            // 
            // _ultraPanelAdvanced
            // 
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            // 
            // _ultraLabelSamplingTimeUnit
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            _ultraLabelSamplingTimeUnit.Appearance = appearance8;
            resources.ApplyResources(_ultraLabelSamplingTimeUnit, "_ultraLabelSamplingTimeUnit");
            _ultraLabelSamplingTimeUnit.Name = "_ultraLabelSamplingTimeUnit";
            // 
            // _ultraLabelsamplingHzUnit
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            _ultraLabelsamplingHzUnit.Appearance = appearance9;
            resources.ApplyResources(_ultraLabelsamplingHzUnit, "_ultraLabelsamplingHzUnit");
            _ultraLabelsamplingHzUnit.Name = "_ultraLabelsamplingHzUnit";
            // 
            // _ultraLabelSampling
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            _ultraLabelSampling.Appearance = appearance10;
            resources.ApplyResources(_ultraLabelSampling, "_ultraLabelSampling");
            _ultraLabelSampling.Name = "_ultraLabelSampling";
            // 
            // _ultraLabelTimeUnit
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelTimeUnit.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelTimeUnit, "_ultraLabelTimeUnit");
            _ultraLabelTimeUnit.Name = "_ultraLabelTimeUnit";
            // 
            // _ultraLabelEndTime
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelEndTime.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelEndTime, "_ultraLabelEndTime");
            _ultraLabelEndTime.Name = "_ultraLabelEndTime";
            // 
            // _ultraPanelGeneral
            // 
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelGeneral.Appearance = appearance11;
            this._ultraPanelGeneral.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelGeneral.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            // 
            // _ultraPanelGeneral.ClientArea
            // 
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraComboSamplingTime);
            this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraLabelSamplingTimeUnit);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraComboSamplingHz);
            this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraLabelsamplingHzUnit);
            this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraOptionSetSampling);
            this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraLabelSampling);
            this._ultraPanelGeneral.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
            this._ultraPanelGeneral.Name = "_ultraPanelGeneral";
            // 
            // _ultraComboSamplingTime
            // 
            this._ultraComboSamplingTime.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboSamplingTime, "_ultraComboSamplingTime");
            this._ultraComboSamplingTime.Name = "_ultraComboSamplingTime";
            this._ultraComboSamplingTime.ReadOnly = true;
            this._ultraComboSamplingTime.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboSamplingHz
            // 
            this._ultraComboSamplingHz.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboSamplingHz, "_ultraComboSamplingHz");
            this._ultraComboSamplingHz.Name = "_ultraComboSamplingHz";
            this._ultraComboSamplingHz.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraOptionSetSampling
            // 
            this._ultraOptionSetSampling.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionSetSampling.CheckedIndex = 0;
            this._ultraOptionSetSampling.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem11.DataValue = "Hz";
            resources.ApplyResources(valueListItem11, "valueListItem11");
            valueListItem11.ForceApplyResources = "";
            valueListItem12.DataValue = "time";
            resources.ApplyResources(valueListItem12, "valueListItem12");
            valueListItem12.ForceApplyResources = "";
            this._ultraOptionSetSampling.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12});
            this._ultraOptionSetSampling.ItemSpacingVertical = 10;
            resources.ApplyResources(this._ultraOptionSetSampling, "_ultraOptionSetSampling");
            this._ultraOptionSetSampling.Name = "_ultraOptionSetSampling";
            this._ultraOptionSetSampling.ValueChanged += new System.EventHandler(this.OptionSetSampling_ValueChanged);
            // 
            // _ultraCheckDataAcquisition
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckDataAcquisition.Appearance = appearance12;
            resources.ApplyResources(this._ultraCheckDataAcquisition, "_ultraCheckDataAcquisition");
            this._ultraCheckDataAcquisition.Name = "_ultraCheckDataAcquisition";
            this._ultraCheckDataAcquisition.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
            this._ultraCheckDataAcquisition.CheckedChanged += new System.EventHandler(this._ultraCheckDataAcquisition_CheckedChanged);
            // 
            // _ultraPanelAcquisition
            // 
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelAcquisition.Appearance = appearance13;
            this._ultraPanelAcquisition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelAcquisition.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            // 
            // _ultraPanelAcquisition.ClientArea
            // 
            this._ultraPanelAcquisition.ClientArea.Controls.Add(_ultraLabelEndTime);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraNumericEndTime);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraCheckDataAcquisition);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(_ultraLabelTimeUnit);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraOptionDataAcquisitionTime);
            this._ultraPanelAcquisition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelAcquisition, "_ultraPanelAcquisition");
            this._ultraPanelAcquisition.Name = "_ultraPanelAcquisition";
            // 
            // _ultraNumericEndTime
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericEndTime.Appearance = appearance3;
            this._ultraNumericEndTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEndTime, "_ultraNumericEndTime");
            this._ultraNumericEndTime.MaskInput = "nnnn.nn";
            this._ultraNumericEndTime.MaxLength = 15;
            this._ultraNumericEndTime.MaxValue = null;
            this._ultraNumericEndTime.MinValue = null;
            this._ultraNumericEndTime.Name = "_ultraNumericEndTime";
            this._ultraNumericEndTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEndTime.PromptChar = ' ';
            this._ultraNumericEndTime.ReadOnly = true;
            this._ultraNumericEndTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEndTime.ValueChanged += new System.EventHandler(this.ultraNumeric_ValueChanged);
            this._ultraNumericEndTime.Leave += new System.EventHandler(this._ultraNumericEndTime_Leave);
            // 
            // _ultraOptionDataAcquisitionTime
            // 
            appearance14.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraOptionDataAcquisitionTime.Appearance = appearance14;
            this._ultraOptionDataAcquisitionTime.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionDataAcquisitionTime.CheckedIndex = 0;
            this._ultraOptionDataAcquisitionTime.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem1.DataValue = "0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = global::Calvetix.BELRARO.CBM20A.Analog.Resources.MethodReportStrings.SamplingRateSelectMode;
            this._ultraOptionDataAcquisitionTime.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionDataAcquisitionTime.ItemSpacingVertical = 11;
            resources.ApplyResources(this._ultraOptionDataAcquisitionTime, "_ultraOptionDataAcquisitionTime");
            this._ultraOptionDataAcquisitionTime.Name = "_ultraOptionDataAcquisitionTime";
            this._ultraOptionDataAcquisitionTime.TextIndentation = 5;
            this._ultraOptionDataAcquisitionTime.ValueChanged += new System.EventHandler(this._ultraOptionDataAcquisitionTime_ValueChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // MethodUI
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderIcon = global::Calvetix.BELRARO.CBM20A.Analog.Properties.Resources.icon_detector;
            this.Name = "MethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneral.ClientArea.PerformLayout();
            this._ultraPanelGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSamplingHz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetSampling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).EndInit();
            this._ultraPanelAcquisition.ClientArea.ResumeLayout(false);
            this._ultraPanelAcquisition.ClientArea.PerformLayout();
            this._ultraPanelAcquisition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

		#endregion
    }
}
