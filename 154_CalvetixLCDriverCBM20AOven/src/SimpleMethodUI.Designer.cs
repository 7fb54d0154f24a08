using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.Oven.Properties;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;

namespace Calvetix.LCDriver.CBM20A.Oven
{
	/// <summary>
	/// This object represents the properties and methods of a Simple Method UI.
	/// </summary>
	public class SimpleMethodUI 
		: MethodBaseUI, IUCUIMethodBase, IUCUIMethodBaseEvents, IUCIFBase,
		IUCUIMethodModifyState, IUCUIMethodModifyStateEvents,
		IUCInterfaceAccessConsumer, IUCInterfaceAccessProvider, IUCResourcesProvider
	{
		// Config
		private ConfigData _configData;

		// Method
		private MethodData _data;
		private bool _isReadOnly;

		// UI
		private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();

		// Resources
		private MethodUIResources _resources = new MethodUIResources();
		private IUCResources _systemControllerResources;

		// Unit Property
		private bool _isDirty;


		#region UI
		private IContainer components;
		private Infragistics.Win.Misc.UltraPanel _ultraPanelColumnOven;
		private UltraCheckEditor _ultraCheckUseOven;
		private CalvetixNumericEditor _ultraNumericOvenTemperature;
		private CalvetixNumericEditor _ultraNumericLimitTemperature;
		private ErrorProvider _errorProvider;

		#endregion

		/// <summary>
		/// Constructs an instance of the <see cref="SimpleMethodUI"/> class.
		/// </summary>
		public SimpleMethodUI()
		{
			InitializeComponent();
			this._helpID = UIHelpProcedure.EnumHelpID.UC_Method_Wizard_Oven;
			_resources.SetResourcePropertyEvent += _resources_SetResourcePropertyEvent;
			_resourceProcedure.SetMethodUIResource(_resources);
		}

		#region IUCUIMethodBase member
		/// <summary>
		/// Set the configuration settings in the configuration xml format.
		/// </summary>
		/// <param name="xmlConfigSettings">Configuration settings in xml format.</param>
		public void SetConfigSettings(string xmlConfigSettings)
		{
			byte[] buffer = System.Text.Encoding.Unicode.GetBytes(xmlConfigSettings);
			MemoryStream stream = new MemoryStream(buffer);
			XmlSerializer serializer = ConfigData.Serializer;
			try
			{
				this._configData = (ConfigData)serializer.Deserialize(stream);
			}
			catch (InvalidOperationException ex)
			{
				NotifyLogEntry("error configuration XML", "error configuration XML");
				throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
			}
			base.HeaderText = _configData.ModelName;
			base.HeaderSubText = _configData.GetTabLabel();
			_resourceProcedure.CreateCommandList(_configData);
		}

		/// <summary>
		/// Sets the method settings of this instance in the method settings
		/// xml format.
		/// </summary>
		/// <param name="xmlMethodSettings">Method settings in xml format.</param>
		public void SetMethodSettings(string xmlMethodSettings)
		{
			// deserialize from source. 
			byte[] buffer = System.Text.Encoding.Unicode.GetBytes(xmlMethodSettings);
			MemoryStream stream = new MemoryStream(buffer);
			XmlSerializer serializer = MethodData.Serializer;
			try
			{
				this._data = (MethodData)serializer.Deserialize(stream);
			}
			catch (InvalidOperationException ex)
			{
				NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
				throw ExceptionHelper.CreateArgumentException(InvalidMethodLogMessageLocalized, ex, true);
			}

			if (this._configData == null)
			{
				if (string.IsNullOrEmpty(this._data.ConfigurationXml))
				{
					NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
					throw ExceptionHelper.CreateUCFatalException("Configuration is not setting in method settings xml.", true);
				}

				try
				{
					this.SetConfigSettings(this._data.ConfigurationXml);
				}
				catch (UCFatalException)
				{
					this._configData = null;
				}
			}

			if (this._configData == null)
			{
				NotifyLogEntry("Configuration is not setting", "Configuration is not setting");
				throw ExceptionHelper.CreateUCFatalException("Configuration is not setting", true);
			}

			this.UpdateUI();

			_isDirty = false;
		}

		/// <summary>
		/// Retrieves the current method settings of this instance in the method settings
		/// xml format.
		/// </summary>
		/// <param name="xmlMethodSettings">Current method settings in xml format.</param>
		public void GetMethodSettings(out string xmlMethodSettings)
		{
			if (this._data == null)
			{
				this._data = new MethodData();
			}

			if (!this.ValidateMethodSettings())
			{
				throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);
			}

			this.GetMethodData();

			this._data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, this._configData);

			MemoryStream stream = new MemoryStream();
			XmlSerializer serializer = MethodData.Serializer;

			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, this._data);
			xmlMethodSettings = writer.ToString();
		}

		/// <summary>
		/// Void ValidateMethodSettings.
		/// </summary>
		/// <returns>ValidateMethodSettings.</returns>
		public bool ValidateMethodSettings()
		{
			return this.ValidateDataGeneralPanel();
		}

		/// <summary>
		/// Void ShowHelp.
		/// </summary>
		public void ShowHelp()
		{
			this.ShowHelpDialog();
		}

		/// <summary>
		/// Activates the tab of the specified device.
		/// </summary>
		/// <param name="deviceType">Device type.</param>
		/// <param name="data">Data.</param>
		public void ActivateTab(int deviceType, int data)
		{
		}

		#endregion

		#region IUCUIMethodBaseEvents Members

		/// <summary>
		/// An implementation for <see cref="IUCUIMethodBaseEvents.DriverRequest"/> event.
		/// </summary>
		public event Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest;

		/// <summary>
		/// CALLED BY the subclasses, the method raises the DriverRequest event.
		/// Side effects if any.
		/// </summary>
		/// <param name="identifiers">Identifiers</param>
		/// <param name="driverRequestList">Driver request list.</param>
		private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
		{
			if (DriverRequest != null)
			{
				this.DriverRequest(identifiers, ref driverRequestList);
			}
		}

		/// <summary>
		/// An implementation for <see cref="IUCUIMethodBaseEvents.LogEntry"/> event.
		/// </summary>
		public event LogEntryEventHandler LogEntry;

		/// <summary>
		/// CALLED BY the subclasses, the method raises the UpdateExpectedTrace event.
		/// Side effects if any.
		/// </summary>
		/// <param name="time"></param>
		private void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
		{
			// KNOWN_PROBLEM : UpdateExpectedTrace Event에서 예외가 발생(Method Compile Error 유발, UI 상의 문제로 Population 처리 불가능.)하는데,
			// 일단 예외를 붙잡아 남겨둔다.
			if (UpdateExpectedTrace != null)
			{
				try
				{
					UpdateExpectedTrace(traceNumber, time, data);
				}
				catch (Exception ex)
				{
					DriverLogger.LogMessage(DriverLogger.LogLevel.Trace, ex.Message);
				}
			}
		}

		/// <summary>
		/// An implementation for <see cref="IUCUIMethodBaseEvents.UpdateExpectedTrace"/> event.
		/// </summary>
		public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

		/// <summary>
		/// Determines if any aspect of the settings have changed after the
		/// SetConfigSettings method is invoked.
		/// </summary>
		/// <returns><c>true</c> if the settings for this instance has been modified;
		/// otherwise, <c>false</c>.</returns>
		public bool IsDirty()
		{
			return _isDirty;
		}
		#endregion

		#region IUCUIMethodModifyState Members

		/// <summary>
		/// Set this UI as readonly UI.
		/// </summary>
		/// <param name="readOnly">readOnly</param>
		public void SetReadOnlyMode(bool readOnly)
		{
			_isReadOnly = readOnly;
			_ultraNumericOvenTemperature.ReadOnly = readOnly;
			_ultraNumericLimitTemperature.ReadOnly = readOnly;
		}

		/// <summary>
		/// An implementation for <see cref="IUCUIMethodModifyState.DirtyEvent"/> event.
		/// </summary>
		public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

		#endregion

		#region IUCInterfaceAccessConsumer Members

		/// <summary>
		/// Set the interface to get another interface
		/// </summary>
		/// <param name="interfaceAccess">Access interface</param>
		public void SetInterfaceAccessProvider(IUCInterfaceAccessProvider interfaceAccess)
		{
			if (interfaceAccess == null)
			{
				return;
			}
			IUCResourcesProvider resourceProvider = interfaceAccess as IUCResourcesProvider;
			if (resourceProvider == null)
			{
				return;
			}

			IUCResources resourceProperties;
			resourceProvider.GetResourceInterface(ResourcePropertyConst.ID_RESOURCE_PROPERTIES, out resourceProperties);
			if (resourceProperties == null)
			{
				return;
			}

			IUCKeyValue keyValue;
			IUCResourceResult result = resourceProperties.GetResourceProperty(ResourcePropertyConst.ID_MODULE_TYPE, out keyValue);
			if (result.ResourceResult != EResourceResult.OK)
			{
				return;
			}

			_systemControllerResources = resourceProperties;
		}

		#endregion

		#region IUCResourcesProvider Members

		public void GetResourceInterface(string identifier, out IUCResources resources)
		{
			if (identifier == ResourcePropertyConst.ID_RESOURCE_PROPERTIES)
			{
				resources = _resources;
				return;
			}
			resources = null;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Updates the UI using opened data.
		/// </summary>
		private void UpdateUI()
		{
			UpdateGeneralPanel();
			this.ValidateMethodSettings();

			this._isDirty = false;
		}

		/// <summary>
		/// Updates the UI using Data.
		/// </summary>
		private void UpdateGeneralPanel()
		{
			this._ultraCheckUseOven.Checked = _data.UseTemperatureControl;
			this._ultraNumericOvenTemperature.Value = (int)_data.Temperature;
			this._ultraNumericLimitTemperature.Value = (int)_data.MaximumTemperatureLimit;
		}

		/// <summary>
		/// Retrieves Method Data.
		/// </summary>
		/// <returns></returns>
		private bool GetMethodData()
		{
			this.GetDataGeneralPanel();
			
			return true;
		}

		/// <summary>
		/// Retrieves the current values of the general panel into the method data.
		/// </summary>
		private void GetDataGeneralPanel()
		{
			this._data.UseTemperatureControl = _ultraCheckUseOven.Checked;

			if (_ultraCheckUseOven.Checked)
			{
				_data.Temperature = (int)_ultraNumericOvenTemperature.Value;
				_data.MaximumTemperatureLimit = (int)_ultraNumericLimitTemperature.Value;
			}
			else
			{
				_data.Temperature = MethodData.INIT_OVEN_TEMPERATURE_LIMIT;
				if (_configData.Model == EnumOvenType.CTO30A)
				{
					_data.MaximumTemperatureLimit = MethodData.MAX_OVEN_TEMPERATURE_LIMIT_CTO30A;
				}
				else
				{
					_data.MaximumTemperatureLimit = MethodData.MAX_OVEN_TEMPERATURE_LIMIT;
				}
			}
		}

		/// <summary>
		/// Determines whether the current values of the general panel are valid.
		/// </summary>
		/// <returns><c>true</c> if the current values of the general panel are valid;
		/// otherwise, <c>false</c>.</returns>
		private bool ValidateDataGeneralPanel()
		{
			bool valid = true;

			if (!ValidateOvenTemperature())
				valid = false;

			if (!ValidateLimit())
				valid = false;
			
			return valid;
		}

		/// <summary>
		/// Determines whether the current values of the Oven Temperature are valid.
		/// </summary>
		/// <returns><c>true</c> if the current values of the Oven Temperature are valid;
		/// otherwise, <c>false</c>.</returns>
		private bool ValidateOvenTemperature()
		{
			if (!_ultraCheckUseOven.Checked)
			{
				SetErrorProvider(this._ultraNumericOvenTemperature, string.Empty);
				return true;
			}
			// CTO-30A Support
			bool valid = true;
			if (_configData.Model == EnumOvenType.CTO30A)
			{
				valid = ValidateNumeric(this._ultraNumericOvenTemperature, 
					MethodData.MIN_OVEN_TEMPERATURE,
					MethodData.MAX_OVEN_TEMPERATURE_CTO30A);
			}
			else
			{
				valid = ValidateNumeric(this._ultraNumericOvenTemperature,
					MethodData.MIN_OVEN_TEMPERATURE,
					MethodData.MAX_OVEN_TEMPERATURE);
			}
			return valid;
		}

		/// <summary>
		/// Determines whether the current values of the Temperatur Limit are valid.
		/// </summary>
		/// <returns><c>true</c> if the current values of the Temperatur Limit are valid;
		/// otherwise, <c>false</c>.</returns>
		private bool ValidateLimit()
		{
			if (!_ultraCheckUseOven.Checked)
			{
				SetErrorProvider(this._ultraNumericLimitTemperature, string.Empty);
				return true;
			}

			// CTO-30A Support
			bool valid = true;
			if (_configData.Model == EnumOvenType.CTO30A)
			{
				valid = ValidateNumeric(this._ultraNumericLimitTemperature,
					MethodData.MIN_OVEN_TEMPERATURE_LIMIT,
					MethodData.MAX_OVEN_TEMPERATURE_LIMIT_CTO30A);
			}
			else
			{
				valid = ValidateNumeric(this._ultraNumericLimitTemperature,
					MethodData.MIN_OVEN_TEMPERATURE_LIMIT,
					MethodData.MAX_OVEN_TEMPERATURE_LIMIT);
			}

			return valid;
		}

		/// <summary>
		/// Sets the error provider.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="message"></param>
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
			AddErrorInformationEventArgs errorEventArgs = new AddErrorInformationEventArgs(this);
			errorEventArgs.SenderID = sender.TabIndex;
			errorEventArgs.Message = message;
			AddErrorEvent(sender, errorEventArgs);
		}

		/// <summary>
		/// Add the method error event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
		{
			this.AddErrorMessage(sender, e);
		}

		/// <summary>
		/// Marks the method as modified and raises the dirty event.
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
		/// Use Oven event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraCheckUseOven_CheckedChanged(object sender, EventArgs e)
		{
			UserControlUI_DirtyEvent();
			this._ultraNumericOvenTemperature.Enabled = _ultraCheckUseOven.Checked;
			this._ultraNumericLimitTemperature.Enabled = _ultraCheckUseOven.Checked;
			this.ValidateOvenTemperature();
			this.ValidateLimit();
		}

		/// <summary>
		/// Value changed event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Numeric_ValueChanged(object sender, EventArgs e)
		{
			UserControlUI_DirtyEvent();
		}

		/// <summary>
		/// Validate method event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraCheckUseOven_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
		{
			if (_isReadOnly)
			{
				e.NewCheckState = _ultraCheckUseOven.CheckState;
			}
		}

		/// <summary>
		/// Validate method event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Numeric_Leave(object sender, EventArgs e)
		{
			if (sender == _ultraNumericOvenTemperature)
			{
				this.ValidateOvenTemperature();
			}
			else if (sender == _ultraNumericLimitTemperature)
			{
				this.ValidateLimit();
			}
		}
		#endregion

		#region _resources
		/// <summary>
		/// _resources_SetResourcePropertyEvent
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		private IUCResourceResult _resources_SetResourcePropertyEvent(object sender, MethodUIResources.MethodUIResourcesEventArgs e)
		{
			UpdateThisResource(e.Value);
			return new ResourceResult(EResourceResult.OK, string.Empty);
		}

		/// <summary>
		/// UpdateThisResource
		/// </summary>
		/// <param name="keyValue"></param>
		private void UpdateThisResource(IUCKeyValue keyValue)
		{
			if (keyValue.ID == ResourcePropertyConst.ID_FLOW)
			{
				if (keyValue is IUCKeyValueDouble)
				{
					this._resourceProcedure.KeyValueFlow.Value =
						((IUCKeyValueDouble)keyValue).Value;
				}
			}
		}

		#endregion _resources

		/// <summary>
		/// Notifies a logging requst.
		/// </summary>
		/// <param name="localizedMessage"></param>
		/// <param name="enMessage"></param>
		private void NotifyLogEntry(string localizedMessage, string enMessage)
		{
			DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, enMessage);
			if (this.LogEntry == null)
			{
				return;
			}
			this.LogEntry(localizedMessage, enMessage);
		}

		/// <summary> 
		/// Applies appropriate resource handling.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleMethodUI));
			this._ultraPanelColumnOven = new Infragistics.Win.Misc.UltraPanel();
			this._ultraNumericLimitTemperature = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
			this._ultraNumericOvenTemperature = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
			this._ultraCheckUseOven = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			Infragistics.Win.Misc.UltraLabel _ultraLabelOvenTemperature;
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelOvenTemperatureUnit;
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraTEperatureLimit;
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelLimitTemperature;
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			_ultraLabelOvenTemperature = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelOvenTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
			_ultraTEperatureLimit = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelLimitTemperature = new Infragistics.Win.Misc.UltraLabel();
			this._ultraPanelMain.ClientArea.SuspendLayout();
			this._ultraPanelMain.SuspendLayout();
			this._ultraPanelAdvanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
			this._ultraPanelColumnOven.ClientArea.SuspendLayout();
			this._ultraPanelColumnOven.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericLimitTemperature)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericOvenTemperature)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseOven)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			this.SuspendLayout();
			this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.CBM20A.Oven.Properties.Resources.icon_oven;
			// 
			// _ultraPanelMain.ClientArea
			// 
			this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelColumnOven);
			resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
			resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
			this._ultraExpandableTimeProgramUI.Expanded = false;
			resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
			appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance14, "appearance14");
			_ultraLabelOvenTemperature.Appearance = appearance14;
			resources.ApplyResources(_ultraLabelOvenTemperature, "_ultraLabelOvenTemperature");
			_ultraLabelOvenTemperature.Name = "_ultraLabelOvenTemperature";
			appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance12, "appearance12");
			_ultraLabelOvenTemperatureUnit.Appearance = appearance12;
			resources.ApplyResources(_ultraLabelOvenTemperatureUnit, "_ultraLabelOvenTemperatureUnit");
			_ultraLabelOvenTemperatureUnit.Name = "_ultraLabelOvenTemperatureUnit";
			appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance10, "appearance10");
			_ultraTEperatureLimit.Appearance = appearance10;
			resources.ApplyResources(_ultraTEperatureLimit, "_ultraLabelTEperatureLimit");
			_ultraTEperatureLimit.Name = "_ultraLabelTEperatureLimit";
			appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance11, "appearance11");
			_ultraLabelLimitTemperature.Appearance = appearance11;
			resources.ApplyResources(_ultraLabelLimitTemperature, "_ultraLabelLimitTemperature");
			_ultraLabelLimitTemperature.Name = "_ultraLabelLimitTemperature";
			// 
			// _ultraPanelColumnOven
			// 
			appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this._ultraPanelColumnOven.Appearance = appearance27;
			this._ultraPanelColumnOven.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._ultraPanelColumnOven.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
			// 
			// _ultraPanelColumnOven.ClientArea
			// 
			this._ultraPanelColumnOven.ClientArea.Controls.Add(_ultraTEperatureLimit);
			this._ultraPanelColumnOven.ClientArea.Controls.Add(this._ultraNumericLimitTemperature);
			this._ultraPanelColumnOven.ClientArea.Controls.Add(_ultraLabelLimitTemperature);
			this._ultraPanelColumnOven.ClientArea.Controls.Add(_ultraLabelOvenTemperatureUnit);
			this._ultraPanelColumnOven.ClientArea.Controls.Add(this._ultraNumericOvenTemperature);
			this._ultraPanelColumnOven.ClientArea.Controls.Add(this._ultraCheckUseOven);
			this._ultraPanelColumnOven.ClientArea.Controls.Add(_ultraLabelOvenTemperature);
			this._ultraPanelColumnOven.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			resources.ApplyResources(this._ultraPanelColumnOven, "_ultraPanelColumnOven");
			this._ultraPanelColumnOven.Name = "_ultraPanelColumnOven";
			// 
			// _ultraNumericLimitTemperature
			// 
			resources.ApplyResources(appearance3, "appearance3");
			this._ultraNumericLimitTemperature.Appearance = appearance3;
			this._ultraNumericLimitTemperature.IsRoundDigit = false;
			resources.ApplyResources(this._ultraNumericLimitTemperature, "_ultraNumericLimitTemperature");
			this._ultraNumericLimitTemperature.MaskInput = "nnn";
			this._ultraNumericLimitTemperature.MaxValue = null;
			this._ultraNumericLimitTemperature.MinValue = null;
			this._ultraNumericLimitTemperature.Name = "_ultraNumericLimitTemperature";
			this._ultraNumericLimitTemperature.PromptChar = ' ';
			this._ultraNumericLimitTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this._ultraNumericLimitTemperature.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
			this._ultraNumericLimitTemperature.Leave += new System.EventHandler(this.Numeric_Leave);
			// 
			// _ultraNumericOvenTemperature
			// 
			resources.ApplyResources(appearance6, "appearance6");
			this._ultraNumericOvenTemperature.Appearance = appearance6;
			this._ultraNumericOvenTemperature.IsRoundDigit = false;
			resources.ApplyResources(this._ultraNumericOvenTemperature, "_ultraNumericOvenTemperature");
			this._ultraNumericOvenTemperature.MaskInput = "nnn";
			this._ultraNumericOvenTemperature.MaxValue = null;
			this._ultraNumericOvenTemperature.MinValue = null;
			this._ultraNumericOvenTemperature.Name = "_ultraNumericOvenTemperature";
			this._ultraNumericOvenTemperature.PromptChar = ' ';
			this._ultraNumericOvenTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this._ultraNumericOvenTemperature.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
			this._ultraNumericOvenTemperature.Leave += new System.EventHandler(this.Numeric_Leave);
			// 
			// _ultraCheckUseOven
			// 
			appearance28.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraCheckUseOven.Appearance = appearance28;
			this._ultraCheckUseOven.Checked = true;
			this._ultraCheckUseOven.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this._ultraCheckUseOven, "_ultraCheckUseOven");
			this._ultraCheckUseOven.Name = "_ultraCheckUseOven";
			this._ultraCheckUseOven.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseOven_ValidateCheckState);
			this._ultraCheckUseOven.CheckedChanged += new System.EventHandler(this._ultraCheckUseOven_CheckedChanged);
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			// 
			// SimpleMethodUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.HeaderIcon = global::Calvetix.LCDriver.CBM20A.Oven.Properties.Resources.icon_oven;
			this.IsVisibleTimeProgram = false;
			this.Name = "SimpleMethodUI";
			this.VisibleErrorBar = true;
			this._ultraPanelMain.ClientArea.ResumeLayout(false);
			this._ultraPanelMain.ResumeLayout(false);
			this._ultraPanelAdvanced.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
			this._ultraPanelColumnOven.ClientArea.ResumeLayout(false);
			this._ultraPanelColumnOven.ClientArea.PerformLayout();
			this._ultraPanelColumnOven.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericLimitTemperature)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericOvenTemperature)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseOven)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
