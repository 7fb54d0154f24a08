/*
 * A settings control for a UV detector module that moves one ConfigData object between XML, the
 * form controls and the host. SetConfigSettings parses XML into _data and calls UpdateUI to fill
 * the controls. User edits and the system-check dialog set _isDirty and raise DirtyEvent.
 * GetConfigSettings validates, copies the editable controls back into _data with GetConfigData,
 * and serializes the result. _data, _isDirty and _isReadOnly are shared by all of these paths, so
 * settings should be loaded before they are read back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.CBM20A.UVD
{
	/// <summary>
	/// Adds the host's config, dirty-state and event interfaces on top of the shared detector base
	/// control.
	/// </summary>
	public class ConfigUI : DetectorConfigBaseUI,
		Calvetix.UniversalControl.UI.ConfigInterfaces.IUCUIConfigBase,
		Calvetix.UniversalControl.UI.ConfigInterfaces.IUCUIConfigBaseEvents,
		Calvetix.UniversalControl.IUCIFBase,
		Calvetix.UniversalControl.UI.ConfigInterfaces.IUCUIConfigModifyState,
		Calvetix.UniversalControl.UI.ConfigInterfaces.IUCUIConfigModifyStateEvents
	{
		/// <summary>
		/// Defaults to the "CalvetixLC" system type, which is passed to help and the system-check
		/// dialog.
		/// </summary>
		public ConfigUI() : this("CalvetixLC"){}
		/// <summary>
		/// Starts as an empty ConfigData so members that read _data do not meet null before
		/// SetConfigSettings runs.
		/// </summary>
		private ConfigData _data = new ConfigData();
		private bool _isReadOnly = false;
		/// <summary>
		/// Set by the change handlers and the system-check dialog; cleared only at the end of
		/// UpdateUI.
		/// </summary>
		private bool _isDirty;
		private System.ComponentModel.IContainer components;

		#region Constructor

		public ConfigUI(string systemType)
		{
			_systemType = systemType;
			// AdjustSize runs after InitializeComponent, so it sees the controls built there.
			InitializeComponent();
			AdjustSize();
		}
		#endregion

		#region IUCUIConfigBase
		/// <summary>
		/// [IUCUIConfigBase]
		/// </summary>
		public void SetConfigSettings(string xmlConfigSettings)
		{
			object temp = null;
			// Fails on unparsable XML and also on XML that deserializes to some other type; _data
			// is left unchanged in both cases.
			if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out temp) || !(temp is ConfigData))
			{
				NotifyLogEntry("error configuration XML", "error configuration XML");
				throw ExceptionHelper.CreateArgumentException("error configuration XML", true);
			}
			_data = (ConfigData)temp;
			UpdateUI();
		}
		/// <summary>
		/// [IUCUIConfigBase]
		/// </summary>
		public void GetConfigSettings(out string xmlConfigSettings)
		{
			// Without a device configuration no XML is produced; the caller gets an exception
			// instead.
			if (!ValidateConfigSettings())
				throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);

			GetConfigData();

			xmlConfigSettings = XmlUtil.GetSerializedString(ConfigData.Serializer, _data);
		}
		/// <summary>
		/// [IUCUIConfigBase]
		/// </summary>
		public void SetConnectionInfo(Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo connectionInfo)
		{
			// A new ConnectionInfo is built and filled field by field, so _data does not hold the
			// caller's object.
			_data.ConnectionInfo = new ConnectionInfo(); 
			_data.ConnectionInfo.Address		= connectionInfo.Address;
			_data.ConnectionInfo.Details		= connectionInfo.Details;
			_data.ConnectionInfo.SharedPort		= connectionInfo.SharedPort;
			_data.ConnectionInfo.SubAddress		= connectionInfo.SubAddress;
			_data.ConnectionInfo.Type			= connectionInfo.Type;
		}
		/// <summary>
		/// [IUCUIConfigBase]
		/// </summary>
		public void GetConnectionInfo(out Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo connectionInfo)
		{
			// The caller receives null when no connection information has been stored.
			connectionInfo = null;

			if (_data != null && _data.ConnectionInfo != null)
			{
				UCConnectionInfo	wk	= new UCConnectionInfo();
				wk.Address		= _data.ConnectionInfo.Address;
				wk.Details		= _data.ConnectionInfo.Details;
				wk.SharedPort	= _data.ConnectionInfo.SharedPort;
				wk.SubAddress	= _data.ConnectionInfo.SubAddress;
				wk.Type			= _data.ConnectionInfo.Type;
				connectionInfo  = wk;
			}
		}
		/// <summary>
		/// [IUCUIConfigBase]
		/// </summary>
		public void ShowHelp() 
		{
			ShowHelp(this as Control);
		}

		/// <summary>
		/// [IUCUIConfigBase]
		/// </summary>
		public bool ValidateConfigSettings() 
		{
			return _data.HasDeviceConfig;
		}
		#endregion

		#region IUCUIConfigBaseEvents
		/// <summary>
		/// [IUCUIConfigBaseEvents]
		/// </summary>
		public event Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest;
		
		/// <summary>
		/// [IUCUIConfigBaseEvents]
		/// </summary>
		public event Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry;
		
		private void FireDriverRequest(string[] identifiers, ref Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] driverRequestList)
		{
			// Fire the event if it's been registered to.
			if(DriverRequest != null)
				DriverRequest(identifiers, ref driverRequestList);
		}

		private void FireLogEntry(string strLogMessage, string strENErrorMessage)
		{
			// Fire the event if it's been registered to.
			if(LogEntry != null)
				LogEntry(strLogMessage, strENErrorMessage);
		}
		#endregion
		
		#region IUCUIConfigModifyState
      	public bool IsDirty()
      	{
			if (_isDirty)
				return true;

			// Compares the controls with the loaded values as well as checking the flag, so a
			// pending change counts even if no event marked it.
			if (_ultraTextUnitID.Text			!= _data.UnitID)			return true;
			
			if (_ultraCheckUseRecycleValve.Checked			!= _data.UseRecycleValve)			return true;

			return false;
      	}
		
		public void SetReadOnlyMode(bool readOnly)
		{
			_isReadOnly				= readOnly;
			// Only the unit ID box is locked here; the recycle-valve checkbox is held by its
			// ValidateCheckState handler instead.
			_ultraTextUnitID.ReadOnly					= _isReadOnly;

		}
      	/// <summary>
		/// [IUCUIConfigModifyState]
      	/// </summary>
      	public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

      	private void FireDirtyEvent()
      	{
         	// Fire the event if it's been registered to.
         	if(DirtyEvent != null)
            	DirtyEvent();
      	}
	  #endregion

		#region Methods
		private void UpdateUI()
		{
			base.UpdateUI(_data.HasDeviceConfig);

			_ultraTextModel.Text			= _data.ModelName;
			_ultraTextPort.Text				= _data.ModulePortName;
			_ultraTextSerialNumber.Text		= _data.SerialNumber;
			// A serial number that came with the data is locked; only an empty one can be typed
			// in.
			_ultraTextSerialNumber.ReadOnly	= !string.IsNullOrEmpty(_data.SerialNumber);
			_ultraTextRomVersion.Text		= _data.ROMVersion;
			
			_ultraTextUnitID.Text			= _data.UnitID;
			_ultraCheckUseRecycleValve.Checked		= _data.UseRecycleValve;
			
			// Assigning the controls above can raise their change handlers and set _isDirty, so
			// the flag is cleared last.
			ValidateConfigSettings();
			_isDirty = false;
		}

		private void GetConfigData()
		{
			_data.UnitID = _ultraTextUnitID.Text;
			_data.UseRecycleValve = _ultraCheckUseRecycleValve.Checked;
			
			// A locked serial number is never written back, so a loaded value survives
			// GetConfigData.
			if (!_ultraTextSerialNumber.ReadOnly)
				_data.SerialNumber = _ultraTextSerialNumber.Text;
		}

		protected override bool ShowHelp(Control parent)
		{
			// Without a device configuration, the base control's help is used instead of the
			// detector topic.
			if(!_data.HasDeviceConfig)
				return base.ShowHelp(this);

			return UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.UC_Config_Modules_Detector_UVDetector_UVDetector, _systemType);
		}
		
		private void NotifyLogEntry(string localizedMessage, string enMessage)
		{
			// The English text always goes to the driver log at Error level, even when no LogEntry
			// handler is attached.
			DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);
			
			if(LogEntry == null)
				return;
			
			LogEntry(localizedMessage, enMessage);
		}

		#endregion

		#region Event Method
		/// <summary>
		/// Solenoid Check
		/// </summary>
		private void _ultraCheckUseRecycleValve_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
		{
			// Read Only時はイベントを無効にてに更新
			if( _isReadOnly )
				e.NewCheckState = _ultraCheckUseRecycleValve.CheckState;
		}
		
		private void _ultraButtonSystemCheck_Click(object sender, System.EventArgs e) 
		{
			SystemCheckUI systemCheckBaseUI = new SystemCheckUI();
			systemCheckBaseUI.SetSystemType(_systemType);
			systemCheckBaseUI.Model = _data.Model;
			systemCheckBaseUI.SetData(_data.SystemCheckConfig);
			// Changes are taken only when the dialog returns OK; its data is then stored whether
			// or not it reports itself dirty.
			if(SystemCheckFrameUI.ShowSystemCheckUI(systemCheckBaseUI, ComponentName.UV, _isReadOnly) == DialogResult.OK)
			{
				if(systemCheckBaseUI.IsDirty())
				{
					_isDirty = true;
					FireDirtyEvent();
				}
				_data.SystemCheckConfig = systemCheckBaseUI.GetData();
			}
		}

		private void Text_ValueChanged(object sender, System.EventArgs e) 
		{
			_isDirty = true;
			FireDirtyEvent();
		}

		private void _ultraCheckUseRecycleValve_CheckedChanged(object sender, EventArgs e)
		{
			_isDirty = true;
			FireDirtyEvent();
		}
		private void ConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Windows 10 で HelpProvider.HelpNamespace を使ったヘルプが機能しないため
			// メソッドを一本化して、ここでヘルプ処理を呼び出す
			Control control = sender as Control;
			// Whatever ShowHelp returns tells WinForms whether the help request was handled.
			hlpevent.Handled = ShowHelp(control);
		}
		#endregion

		#region Contents of "Configuration Settings" Tab
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckUseRecycleValve;
		#endregion

		#region Dispose
		/// <summary>
		/// Releases the designer's component container before the base control cleans up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer created code
		/// <summary>
		/// Layout is suspended while the solenoid panel and recycle-valve checkbox are added. The
		/// serial number and unit ID boxes share the Text_ValueChanged handler, and the control's
		/// minimum size is 550 by 123.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
			Infragistics.Win.Misc.UltraPanel _ultraPanelSolenoid;
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this._ultraCheckUseRecycleValve = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			_ultraPanelSolenoid = new Infragistics.Win.Misc.UltraPanel();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).BeginInit();
			this._ultraPanelCommon.ClientArea.SuspendLayout();
			this._ultraPanelCommon.SuspendLayout();
			this._ultraPanelGeneral.ClientArea.SuspendLayout();
			this._ultraPanelGeneral.SuspendLayout();
			_ultraPanelSolenoid.ClientArea.SuspendLayout();
			_ultraPanelSolenoid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseRecycleValve)).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraButtonSystemCheck
			// 
			resources.ApplyResources(this._ultraButtonSystemCheck, "_ultraButtonSystemCheck");
			this._ultraButtonSystemCheck.Click += new System.EventHandler(this._ultraButtonSystemCheck_Click);
			// 
			// _ultraTextSerialNumber
			// 
			this._ultraTextSerialNumber.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
			// 
			// _ultraTextUnitID
			// 
			this._ultraTextUnitID.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
			// 
			// _ultraPanelGeneral.ClientArea
			// 
			this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraPanelSolenoid);
			// 
			// _ultraPanelSolenoid.ClientArea
			// 
			_ultraPanelSolenoid.ClientArea.Controls.Add(this._ultraCheckUseRecycleValve);
			_ultraPanelSolenoid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			resources.ApplyResources(_ultraPanelSolenoid, "_ultraPanelSolenoid");
			_ultraPanelSolenoid.Name = "_ultraPanelSolenoid";
			//
			// _ultraCheckUseRecycleValve
			//
			appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
			_ultraCheckUseRecycleValve.Appearance = appearance1;
			resources.ApplyResources(this._ultraCheckUseRecycleValve, "_ultraCheckUseRecycleValve");
			this._ultraCheckUseRecycleValve.Name = "_ultraCheckUseRecycleValve";
			this._ultraCheckUseRecycleValve.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseRecycleValve_ValidateCheckState);
			this._ultraCheckUseRecycleValve.CheckedChanged += new System.EventHandler(this._ultraCheckUseRecycleValve_CheckedChanged);
			//
			// ConfigUI
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.MinimumSize = new System.Drawing.Size(550, 123);
			this.Name = "ConfigUI";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigUI_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).EndInit();
			this._ultraPanelCommon.ClientArea.ResumeLayout(false);
			this._ultraPanelCommon.ClientArea.PerformLayout();
			this._ultraPanelCommon.ResumeLayout(false);
			this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
			this._ultraPanelGeneral.ResumeLayout(false);
			_ultraPanelSolenoid.ClientArea.ResumeLayout(false);
			_ultraPanelSolenoid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseRecycleValve)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
