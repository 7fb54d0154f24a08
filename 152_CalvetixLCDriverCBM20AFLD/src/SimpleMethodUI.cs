/*
 * Method-editing control for the FLD detector. The host gives a configuration through
 * SetConfigSettings, or SetMethodSettings takes the one embedded in the method XML.
 * SetMethodSettings then loads MethodData into the acquisition checkbox, the end-time editor and
 * the embedded wavelength control. GetMethodSettings validates, copies control values back into
 * the loaded data, embeds the serialized configuration and returns the XML. The dirty state
 * combines this control's flag with the wavelength control's own flag. Validation messages go to
 * each editor or the ErrorProvider and are forwarded to the base error list.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl.Types;
using cd = Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.FLD
{
	public partial class SimpleMethodUI : MethodBaseUI,
		Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodBase,
		Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodBaseEvents,
		Calvetix.UniversalControl.IUCIFBase,
		Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodModifyState,
		Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodModifyStateEvents,
		Calvetix.UniversalControl.InterfaceAccess.IUCInterfaceAccessProvider,
		Calvetix.UniversalControl.ResourceInterfaces.IUCResourcesProvider
	{
		/// <summary>
		/// Stays null until a configuration deserializes; SetMethodSettings throws while it is
		/// still null.
		/// </summary>
		private ConfigData _configData;
		private MethodData _data;
		/// <summary>
		/// Read by the check-state validation handler to block toggling the acquisition checkbox.
		/// </summary>
		private bool _isReadOnly;
		/// <summary>
		/// The constructor binds it to _resources, and _resources is the object
		/// GetResourceInterface hands out.
		/// </summary>
		private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();
		private MethodUIResources _resources = new MethodUIResources();

		#region コンストラクタ

		public SimpleMethodUI()
			: base()
		{
			InitializeComponent();
			_helpID = CommonUI.UIHelpProcedure.EnumHelpID.UC_Method_Wizard_RFDetector;

			// Keeps the resource procedure's wavelength mode in step with user edits;
			// UpdateGeneralPanel does the same when data is loaded.
			_wavelengthSettingsUI.UpdateWavelenthMode += UpdateWavelengthMode;
			_resourceProcedure.SetMethodUIResource(_resources);
		}

		#region イベント

		private void UpdateWavelengthMode(int wavelengthMode)
		{
			_resourceProcedure.UpdateWavelengthMode(wavelengthMode, null);
		}

		#endregion

		#endregion

		#region 公開メソッド

		/// <summary>
		/// The XML string is encoded as UTF-16 (Encoding.Unicode) before deserializing. On a
		/// deserialization failure the error is logged and rethrown, and _configData keeps its
		/// previous value.
		/// </summary>
		public void SetConfigSettings(string xmlConfigSettings)
		{
			// Deserialise configuration data from xml
			MemoryStream memoryStream = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
			XmlSerializer serializer = ConfigData.Serializer;

			try
			{
				_configData = (ConfigData)serializer.Deserialize(memoryStream);
			}
			catch (System.InvalidOperationException exp)
			{
				this.NotifyLogEntry("error configuration XML", "error configuration XML");
				throw ExceptionHelper.CreateArgumentException("error configuration XML", exp, true);
			}
			// Update the header text
			HeaderText = _configData.ModelName;
			HeaderSubText = _configData.GetTabLabel();
			_resourceProcedure.CreateCommandList(_configData);

			this._wavelengthSettingsUI.Rf4chModeSupported = _configData.Attributes.Rf4chModeSupported;
		}

		/// <summary>
		/// The loaded method becomes _data before the configuration check. A fatal error thrown
		/// below therefore still leaves the new data in place.
		/// </summary>
		public void SetMethodSettings(string xmlMethodSettings)
		{
			// deserialise setting value
			MemoryStream memoryStream = new MemoryStream(Encoding.Unicode.GetBytes(xmlMethodSettings));
			XmlSerializer serializer = MethodData.Serializer;

			try
			{
				_data = (MethodData)serializer.Deserialize(memoryStream);
			}
			catch (System.InvalidOperationException exp)
			{
				this.NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
				throw ExceptionHelper.CreateArgumentException(InvalidMethodLogMessageLocalized, exp, true);
			}

			// Falls back to the configuration embedded in the method XML only when none was set
			// before.
			if (_configData == null)
			{
				if (string.IsNullOrEmpty(_data.ConfigurationXml))
				{
					this.NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
					throw ExceptionHelper.CreateUCFatalException("Configuration is not setting in method settings xml.", true);
				}
				else
				{
					try
					{
						this.SetConfigSettings(_data.ConfigurationXml);
					}
					catch (UCFatalException)
					{
						// A fatal failure here clears the configuration, so the check below raises
						// the generic "not setting" error.
						_configData = null;
					}
				}

			}

			if (_configData == null)
			{
				this.NotifyLogEntry("Configuration is not setting", "Configuration is not setting");
				throw ExceptionHelper.CreateUCFatalException("Configuration is not setting", true);
			}

			this.UpdateUI();

			// Loading values into the controls fires their change handlers, which set the flag.
			// Resetting it makes a fresh load count as unmodified.
			_isDirty = false;
		}


		/// <summary>
		/// Validation runs before any copy, so an invalid screen throws and leaves _data untouched.
		/// The configuration is written into the output XML so that SetMethodSettings can rebuild
		/// the control without a prior SetConfigSettings call.
		/// </summary>
		public void GetMethodSettings(out string xmlMethodSettings)
		{
			if (_data == null)
			{
				_data = new MethodData();
			}

			if (!ValidateMethodSettings())
			{
				throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
			}

			this.GetMethodData();

			_data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, _configData);

			MemoryStream memoryStream = new MemoryStream();
			XmlSerializer serializer = MethodData.Serializer;

			StringWriter stringWriter = new StringWriter();
			serializer.Serialize(stringWriter, _data);
			xmlMethodSettings = stringWriter.ToString();
		}

		public bool ValidateMethodSettings()
		{
			bool result = true;
			// && short-circuits: when the end time is invalid, the wavelength control's
			// ValidateData is not called.
			result &= ValidateData() && _wavelengthSettingsUI.ValidateData();

			return result;
		}


		public void ShowHelp()
		{
			this.ShowHelpDialog();
		}


		public void ActivateTab(int deviceType, int data)
		{
		}

		#endregion

		#region IUCIFBase メンバ

		#region イベント

		public event DriverRequestEventHandler DriverRequest;

		public event LogEntryEventHandler LogEntry;

		public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

		#endregion

		#region イベント発生メソッド

		private void FireDriverRequest(string[] identifiers, Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] driverRequestList)
		{
			if (DriverRequest != null)
			{
				DriverRequest(identifiers, ref driverRequestList);
			}
		}

		/// <summary>
		/// Exceptions from subscribers are logged at Error level and swallowed, so they never reach
		/// the caller.
		/// </summary>
		private void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
		{
            if (UpdateExpectedTrace != null)
			{
				try
				{
					UpdateExpectedTrace(traceNumber, time, data);
				}
				catch (System.Exception e)
				{
					DriverLogger.LogMessage(DriverLogger.LogLevel.Error, e.Message);
				}
			}
		}

		#endregion

		#endregion

		#region IUCUIMethodIF メンバ

		#region プロパティ

		private bool _isDirty;

		public bool IsDirty()
		{
			return (_isDirty || _wavelengthSettingsUI.IsDirty);
		}

		/// <summary>
		/// The checkbox is not set read-only here. The ValidateCheckState handler cancels its
		/// toggles instead, using _isReadOnly.
		/// </summary>
		public void SetReadOnlyMode(bool readOnly)
		{
			_isReadOnly = readOnly;

			this._ultraNumericEndTime.ReadOnly = readOnly;

			_wavelengthSettingsUI.SetReadOnlyMode(readOnly);
		}

		#endregion

		#region イベント

		public event DirtyEventHandler DirtyEvent;

		#endregion

		#endregion
		#region IUCResourcesProvider メンバ

		/// <summary>
		/// IUCResourcesProviderインターフェースを取得します。
		/// </summary>
		/// <param name="identifier">インターフェースを特定する識別子。</param>
		/// <param name="resources">取得したインターフェースを返却します。</param>
		public void GetResourceInterface(string identifier, out Calvetix.UniversalControl.ResourceInterfaces.IUCResources resources)
		{
			// Only this identifier returns _resources; any other identifier yields null.
			if (identifier == cd.ResourcePropertyConst.ID_RESOURCE_PROPERTIES)
			{
				resources = _resources;
				return;
			}
			resources = null;
		}

		#endregion

		#region 内部メソッド

		/// <summary>
		/// Validation runs after loading so error markers match the loaded values.
		/// </summary>
		private void UpdateUI()
		{
			this._ultraCheckDataAcquisition.Checked = this._data.DataAcquisition;
			this._ultraNumericEndTime.Value = this._data.AcquisitionStopTime;

			SetNumericEditorInputMask(this._ultraNumericEndTime, 1000, MethodData.MIN_END_TIME, MethodData.MAX_END_TIME);

			UpdateGeneralPanel();

			this.ValidateMethodSettings();

			this._isDirty = false;
		}

		private void UpdateGeneralPanel()
		{
			var data = new WavelengthSettingsUI.WavelengthData();
			data.Lamp = _data.Lamp;
			data.WavelengthMode = _data.WavelengthMode;
			data.EmissionWavelength1_ZeroOrder = _data.EmissionWavelength1_ZeroOrder;
			data.EmissionWavelength1ch = _data.EmissionWavelength1;
			data.EmissionWavelength2ch = _data.EmissionWavelength2;
			data.EmissionWavelength3ch = _data.EmissionWavelength3;
			data.EmissionWavelength4ch = _data.EmissionWavelength4;
			data.ExcitationWavelength1ch = _data.ExcitationWavelength1;
			data.ExcitationWavelength2ch = _data.ExcitationWavelength2;
			data.ExcitationWavelength3ch = _data.ExcitationWavelength3;
			data.ExcitationWavelength4ch = _data.ExcitationWavelength4;

			_wavelengthSettingsUI.UpdateUI(data);

			_resourceProcedure.UpdateWavelengthMode(_data.WavelengthMode, null);
		}
		private bool ValidateData()
		{
			bool isValid = true;

			// 測定停止時間
			if (!this.ValidateEndTime())
			{
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// The end time is range-checked against MIN_END_TIME..MAX_END_TIME only while acquisition
		/// is checked. When it is unchecked, the editor's error is set to an empty message.
		/// </summary>
		private bool ValidateEndTime()
		{
			bool isValid = true;

			// 測定停止時間
			if (this._ultraCheckDataAcquisition.Checked)
			{
				if (!this.ValidateNumeric(this._ultraNumericEndTime, MethodData.MIN_END_TIME, MethodData.MAX_END_TIME))
				{
					isValid = false;
				}
			}
			else
			{
				this.SetErrorProvider(this._ultraNumericEndTime, string.Empty);
			}

			return isValid;
		}


		/// <summary>
		/// Returns false without changing _data when validation fails. The stop time is written
		/// only when acquisition is on; otherwise the stored stop time keeps its earlier value.
		/// </summary>
		private bool GetMethodData()
		{
			if (!ValidateMethodSettings())
			{
				return false;
			}

			// Data Acquisition
			_data.DataAcquisition = _ultraCheckDataAcquisition.Checked;

			if (this._data.DataAcquisition)
			{
				// Acquisition stop time
				_data.UseAcquisitionStopTime = true;
				if (_data.UseAcquisitionStopTime)
				{
					_data.AcquisitionStopTime = (double)_ultraNumericEndTime.Value;
				}
			}

			GetDataGeneralPanel();

			return true;
		}

		/// <summary>
		/// Channels are copied up to the wavelength mode. With mode 2, channels 1 and 2 are copied,
		/// and channels 3 and 4 keep whatever _data already held. Channel 1 and the zero-order flag
		/// are always copied.
		/// </summary>
		private void GetDataGeneralPanel()
		{
			WavelengthSettingsUI.WavelengthData data = null;
			this._wavelengthSettingsUI.GetData(out data);

			_data.Lamp = data.Lamp;
			_data.WavelengthMode = data.WavelengthMode;

			_data.EmissionWavelength1_ZeroOrder = data.EmissionWavelength1_ZeroOrder;

			_data.EmissionWavelength1 = data.EmissionWavelength1ch;
			_data.ExcitationWavelength1 = data.ExcitationWavelength1ch;

			if (1 < data.WavelengthMode)
			{
				_data.EmissionWavelength2 = data.EmissionWavelength2ch;
				_data.ExcitationWavelength2 = data.ExcitationWavelength2ch;
			}

			if (2 < data.WavelengthMode)
			{
				_data.EmissionWavelength3 = data.EmissionWavelength3ch;
				_data.ExcitationWavelength3 = data.ExcitationWavelength3ch;
			}

			if (3 < data.WavelengthMode)
			{
				_data.EmissionWavelength4 = data.EmissionWavelength4ch;
				_data.ExcitationWavelength4 = data.ExcitationWavelength4ch;
			}
		}
		private void SetNumericEditorInputMask(CommonUI.CalvetixNumericEditor ultraNumericEditor, double changeDigitValue, double min, double max)
		{
		}

		protected override bool ValidateNumeric(CommonUI.CalvetixNumericEditor ultraNumericEditor, double min, double max)
		{
			bool result = base.ValidateNumeric(ultraNumericEditor, min, max);
			if (result)
			{
				SetNumericEditorInputMask(ultraNumericEditor, 1000, min, max);
			}
			return result;
		}
		/// <summary>
		/// Numeric editors show the message in their own ErrorText; other controls use the
		/// ErrorProvider, where an empty message removes the icon. In both cases the message, keyed
		/// by the sender's TabIndex, is passed on to AddErrorMessage.
		/// </summary>
		protected override void SetErrorProvider(Control sender, string message)
		{
			if (sender is CommonUI.CalvetixNumericEditor)
			{
				((CommonUI.CalvetixNumericEditor)sender).ErrorText = message;
			}
			else
			{
				_errorProvider.SetError(sender, message);
			}

			var argEventArgs = new LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventArgs(this);
			argEventArgs.SenderID = sender.TabIndex;
			argEventArgs.Message = message;
			AddErrorEvent(sender, argEventArgs);
		}

		/// <summary>
		/// The English text is always written to the driver log at Warn level. LogEntry subscribers
		/// receive both the localized and the English text.
		/// </summary>
		private void NotifyLogEntry(string localizedMessage, string enMessage)
		{
			DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, enMessage);

			if (this.LogEntry != null)
			{
				this.LogEntry(localizedMessage, enMessage);
			}
		}

		private void AddErrorEvent(object sender, LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventArgs e)
		{
			AddErrorMessage(sender, e);
		}

		/// <summary>
		/// Shared by the wavelength control's DirtyEvent and this control's own editors, so any
		/// edit marks the method dirty and notifies the host.
		/// </summary>
		private void UserControlUI_DirtyEvent()
		{
			this._isDirty = true;
			if (this.DirtyEvent != null)
			{
				this.DirtyEvent();
			}
		}

		#endregion

		#region 内部イベントハンドラ

		private void _ultraCheckDataAcquisition_CheckedChanged(object sender, EventArgs e)
		{
			UserControlUI_DirtyEvent();
			// The editor is enabled only while acquisition is on. Revalidating clears its error
			// marker when acquisition is switched off.
			this._ultraNumericEndTime.Enabled = this._ultraCheckDataAcquisition.Checked;

			this.ValidateEndTime();
		}

		private void ultraNumeric_ValueChanged(object sender, EventArgs e)
		{
			UserControlUI_DirtyEvent();
		}


		private void _ultraCheckDataAcquisition_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
		{
			//ReadOnly　では　Check　を　禁止
			if (this._isReadOnly)
			{
				// Resetting NewCheckState to the current state cancels the user's toggle.
				e.NewCheckState = this._ultraCheckDataAcquisition.CheckState;
			}
		}

		private void _ultraNumericEndTime_Leave(object sender, EventArgs e)
		{
			// Revalidates when focus leaves the editor, so a typed value is range-checked.
			this.ValidateEndTime();
		}

		private void _ultraNumericEndTime_Enter(object sender, EventArgs e)
		{
		}

		#endregion
	}
}
