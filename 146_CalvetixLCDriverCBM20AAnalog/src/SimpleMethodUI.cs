using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.Logger;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.Analog.Properties;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    /// <summary>
    /// Single Channel Analog Method UI
    /// </summary>
    public partial class SimpleMethodUI : MethodBaseUI, IUCUIMethodBase, IUCUIMethodModifyState
    {
        #region Field
        /// <summary>
        /// Sample rate of 20ms.
        /// <para>Unit: ms</para>
        /// </summary>
        private static readonly int SAMPLING_20MSEC = 20;
        /// <summary>
        /// Sample rate of 100ms.
        /// <para>Unit: ms</para>
        /// </summary>
        private static readonly int SAMPLING_100MSEC = 100;
        /// <summary>
        /// Sample rate of 1000ms.
        /// <para>Unit: ms</para>
        /// </summary>
        private static readonly int SAMPLING_1000MSEC = 1000;

        /// <summary>
        /// ConfigData
        /// </summary>
        private ConfigData _configData;
        /// <summary>
        /// MethodData
        /// </summary>
        private MethodData _data;

        /// <summary>
        /// Confirm that value can be changed.<br/>
        /// Or intended to be read-only value
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Judgment of whether information has been changed
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// There is a possibility that material spectrometer will hold the sampling time.<br />
        /// Explanation of the multiplication value of sampling time.
        /// </summary>
        private List<int> _possibleSamplingTime = new List<int>(new[] { SAMPLING_20MSEC, SAMPLING_100MSEC, SAMPLING_1000MSEC });

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public SimpleMethodUI()
            : base()
        {
            InitializeComponent();
            _helpID = Calvetix.LCDriver.CBM20A.CommonUI.UIHelpProcedure.EnumHelpID.UC_Method_Detector_AnalogInput;
        }
        #endregion

        #region IUCUIMethodBase メンバ
        /// <summary>
        /// Set configuration settings
        /// </summary>
        /// <param name="xmlConfigSettings">XML text of configuration</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
            XmlSerializer serializer = ConfigData.Serializer;
            try
            {
                _configData = (ConfigData)serializer.Deserialize(ms);
            }
            catch (InvalidOperationException xe)
            {
                NotifyLogEntry("error configuration XML", "error configuration XML");
                throw ExceptionHelper.CreateArgumentException("error configuration XML", xe, true);
            }
            // set information to be displayed
            HeaderText = _configData.ModelName;
            HeaderSubText = string.Empty;
        }

        /// <summary>
        /// Set method setting information
        /// </summary>
        /// <param name="xmlMethodSettings">XML text of method</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(xmlMethodSettings));
            XmlSerializer serializer = MethodData.Serializer;
            try
            {
                _data = (MethodData)serializer.Deserialize(ms);
            }
            catch (InvalidOperationException xe)
            {
                NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                throw ExceptionHelper.CreateArgumentException(InvalidMethodLogMessageLocalized, xe, true);
            }

            // A method XML that carries its own configuration can be loaded before
            // SetConfigSettings was called; the embedded ConfigurationXml is used only when no
            // configuration is already held, so an existing one is never replaced here.
            if (_configData == null)
            {
                // try to load from _data
                if (string.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateUCFatalException("Configuration is not setting in method settings xml.", true);
                }
                // SetConfigSettings reports bad XML as an argument exception, which this catch
                // does not take; only a UCFatalException is swallowed and turned into the
                // missing-configuration error below.
                try
                {
                    SetConfigSettings(_data.ConfigurationXml);
                }
                catch (UCFatalException)
                {
                    // configuration xml is invalid.
                    _configData = null;
                }
            }
            // Checked again because both branches above can leave _configData null, and UpdateUI
            // and GetMethodSettings need a configuration.
            if (_configData == null)
            {
                NotifyLogEntry("Configuration is not setting", "Configuration is not setting");
                throw ExceptionHelper.CreateUCFatalException("Configuration is not setting", true);
            }

            // UpdateUI raises the checkbox and value change events, which set _isDirty; the flag
            // is cleared afterwards so that a fresh load does not count as a user edit.
            UpdateUI();
            _isDirty = false;
        }

        /// <summary>
        /// Retrieve method settings.<br/>
        /// Return a string obtained by serialization of method information.
        /// </summary>
        /// <param name="xmlMethodSettings">XML text of Method</param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            if (_data == null)
            {
                _data = new MethodData();
            }
            // Validation runs before GetMethodData so that an out of range end time raises a data
            // exception instead of being written into the XML.
            if (ValidateMethodSettings() == false)
            {
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }

            GetMethodData();
            // Set configuration XML
            _data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, _configData);
            MemoryStream ms = new MemoryStream();
            XmlSerializer serializer = MethodData.Serializer;
            StringWriter sw = new StringWriter();
            serializer.Serialize(sw, _data);
            xmlMethodSettings = sw.ToString();
        }

        /// <summary>
        /// Validation of Method setting information
        /// </summary>
        /// <returns>valid if true</returns>
        public bool ValidateMethodSettings()
        {
            bool isValid = true;

            if (!ValidateEndTime()) isValid = false;

            return isValid;
        }

        /// <summary>
        /// Show help
        /// </summary>
        public void ShowHelp()
        {
            ShowHelpDialog();
        }

        /// <summary>
        /// Activate a specific tab.
        /// </summary>
        /// <param name="deviceType">Driver type to activate</param>
        /// <param name="data">Activation data</param>
        public void ActivateTab(int deviceType, int data) { }

        /// <summary>
        /// Driver request
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// Send log entry
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// Update Expected Trace
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>
        /// Fire <see cref="DriverRequest"/> event.
        /// </summary>
        /// <param name="identifiers">Driver identifiers</param>
        /// <param name="driverRequestList">List of IUCDriverRequests</param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// Fire the UpdateExpectedTrace event.
        /// </summary>
        /// <param name="traceNumber">Trace index</param>
        /// <param name="time">array of time</param>
        /// <param name="data">array of peak</param>
        private void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
        {
            if (UpdateExpectedTrace != null)
            {
                try
                {
                    UpdateExpectedTrace(traceNumber, time, data);
                }
                catch (Exception e)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Error, e.Message);
                }
            }
        }

        #endregion

        #region IUCDirty member

        /// <summary>
        /// Inquire whether it has changed or not.
        /// </summary>
        /// <returns>modified state</returns>
        public bool IsDirty()
        {
            return _isDirty;
        }

        #endregion

        #region IUCUIMethodModifyState

        /// <summary>
        /// Settings ReadOnlyMode
        /// </summary>
        /// <param name="readOnly">Read-only mode to set. Set <c>true</c>, if read-only mode.</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;
            _ultraNumericEndTime.ReadOnly = readOnly;
        }

        /// <summary>
        /// Execute <see cref="DirtyEvent"/>
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        #endregion

        #region UpdateUI

        /// <summary>
        /// Update the display according to the set value.
        /// </summary>
        private void UpdateUI()
        {
            // Setting Checked fires CheckedChanged, which enables or disables the end time editor
            // and validates it, so the checkbox is set before the value.
            _ultraCheckDataAcquisition.Checked = _data.DataAcquisition;
            _ultraNumericEndTime.Value = _data.AcquisitionStopTime;
            // EndTimeのマスクの設定
            SetNumericEditorInputMask(_ultraNumericEndTime, 1000);

            // value validation
            ValidateMethodSettings();
            _isDirty = false;
        }

        /// <summary>
        /// End of data acquisition time validation.
        /// </summary>
        /// <returns>valid if true</returns>
        private bool ValidateEndTime()
        {
            bool isValid = true;

            // The end time is range checked only while acquisition is on; when off, any earlier
            // error text is cleared so a stale error cannot block saving.
            if (_ultraCheckDataAcquisition.Checked)
            {
                if (!ValidateNumeric(_ultraNumericEndTime, MethodData.MIN_END_TIME, MethodData.MAX_END_TIME))
                {
                    isValid = false;
                }
                else
                {
                    // Only a value that passed the range check is rounded and re-masked, so an
                    // invalid entry stays visible as typed.
                    SetNumericEditorInputMask(_ultraNumericEndTime, 1000);
                }
            }
            else
            {
                //BeyondLC Analog, if no check,should be clear validator data.
                SetErrorProvider(_ultraNumericEndTime, string.Empty);
            }
            return isValid;
        }

        /// <summary>
        /// Set the value in the MethodData object from the display.
        /// </summary>
        private void GetMethodData()
        {
            if (!ValidateMethodSettings()) return;

            _data.DataAcquisition = _ultraCheckDataAcquisition.Checked;
            

            if (_data.DataAcquisition)
            {
                // UseAcquisitionStopTime is always true while acquisition is on, so the inner test
                // always passes; with acquisition off, the stored end time is left unchanged.
                _data.UseAcquisitionStopTime = true;
                // DataSampling OFF The input value of End Time when you do not pay attention.
                if (_data.UseAcquisitionStopTime)
                {
                    _data.AcquisitionStopTime = (double)_ultraNumericEndTime.Value;
                }
            }
        }

        /// <summary>
        /// Convert the displayed value into integer.
        /// </summary>
        /// <param name="ultraNumericEditor">Numeric edit area to set</param>
        /// <param name="changeDigitValue">Unit: ms</param>
        private void SetNumericEditorInputMask(CalvetixNumericEditor ultraNumericEditor, double changeDigitValue)
        {
            // Values under changeDigitValue keep two decimals and larger ones keep one, for
            // example 12.345 becomes 12.35 with mask "nnnn.nn" and 1234.56 becomes 1234.6 with
            // mask "nnnn.n".
            double value = (double)ultraNumericEditor.Value;
            CalvetixNumericEditor.MathRound(ref value, 2);
            // 1000ms = 1sec
            if (value < changeDigitValue)
            {
                value = Math.Round(value, 2, MidpointRounding.AwayFromZero);
                ultraNumericEditor.MaskInput = "nnnn.nn";
            }
            else
            {
                value = Math.Round(value, 1, MidpointRounding.AwayFromZero);
                ultraNumericEditor.MaskInput = "nnnn.n";
            }
            // Writing Value back fires ValueChanged, which marks the panel dirty; UpdateUI clears
            // the flag after calling this.
            ultraNumericEditor.Value = value;
        }
        #endregion

        #region SetException
        /// <summary>
        /// Set error text to <see cref="ErrorProvider"/>
        /// </summary>
        /// <param name="sender">Error occurrence source</param>
        /// <param name="message">Error text</param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }

            // ErrorMessageListにメッセージ追加
            AddErrorInformationEventArgs args = new AddErrorInformationEventArgs(this);
            // The tab index of the control is used as the error key, so each control has at most
            // one entry in the error list.
            args.SenderID = sender.TabIndex;
            args.Message = message;
            AddErrorEvent(sender, args);
        }
        #endregion

        #region NotifyLogEntry
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English text always goes to the driver log, even when nobody handles LogEntry.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, enMessage);
            if (LogEntry != null)
            {
                LogEntry(localizedMessage, enMessage);
            }
        }
        #endregion

        #region DeviceCommonUI

        /// <summary>
        /// Add an error message.
        /// </summary>
        /// <param name="sender">generation source</param>
        /// <param name="e">AddErrorInformationEventArgs</param>
        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            AddErrorMessage(sender, e);
        }

        /// <summary>
        /// Notification that a modification has occurred.
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            _isDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// Check <see cref="UltraCheckEditor"/> CheckedChanged event
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">CheckedEventArgs</param>
        private void _ultraCheckDataAcquisition_CheckedChanged(object sender, EventArgs e)
        {
            UserControlUI_DirtyEvent();
            _ultraNumericEndTime.Enabled = _ultraCheckDataAcquisition.Checked;
            ValidateEndTime();
        }

        /// <summary>
        /// UltraNumericEdit ValueChanged event
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">EventArgs</param>
        private void ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// Check <see cref="UltraCheckEditor"/> ValidateCheckState event
        /// </summary>
        /// <param name="sender">source of event</param>
        /// <param name="e">ValidateCheckStateEventArgs</param>
        private void Check_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            if (sender is UltraCheckEditor)
            {
                UltraCheckEditor editor = sender as UltraCheckEditor;
                // In read-only mode the requested state is replaced by the current one, so clicks
                // cannot toggle the checkbox while the editor stays enabled.
                if (editor != null && _isReadOnly == true)
                {
                    e.NewCheckState = editor.CheckState;
                }
            }
        }

        /// <summary>
        /// ultraNumericEndTime_Leave
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EventArgs</param>
        private void _ultraNumericEndTime_Leave(object sender, System.EventArgs e)
        {
            ValidateEndTime();
        }

        /// <summary>
        /// _ultraNumericEndTime_Enter
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EventArgs</param>
        private void _ultraNumericEndTime_Enter(object sender, EventArgs e)
        {
            // 入力時にはMaskInputを変更、正確な値を入力できるようにする
            _ultraNumericEndTime.MaskInput = "nnnn.nn";
        }
        #endregion
    }
}
