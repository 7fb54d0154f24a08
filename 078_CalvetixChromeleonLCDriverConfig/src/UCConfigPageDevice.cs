/*
 * Shows one tab per device module, each holding a configuration control created from the module
 * ID, and moves configuration strings between those controls and the device settings.
 * InitializeUCConfigUI rebuilds the tabs and the pairs of controls and settings, filling any empty
 * setting with the module's default string. UpdateInternalValue later copies each control's
 * current string back into its setting. UCConfigPageDeviceLeaveAction calls it so that edits reach
 * the configuration when the transition runs. Log events from the controls are forwarded to the
 * driver logger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
	public class UCConfigPageDeviceLeaveAction : IPageTransitionAction
	{
		#region Constructor
		public UCConfigPageDeviceLeaveAction(IConfigPageUC page)
		{
			_page = page;
		}
		#endregion
		#region IPageTransitionAction メンバ

		/// <summary>
		/// Always returns true, so this action never blocks the transition; its only effect is
		/// writing edited values back.
		/// </summary>
		public bool Execute()
		{
			_page.UpdateInternalValue();
			return true;
		}

		#endregion

		private IConfigPageUC _page;
	}
	public class UCConfigPageDevice : UserControl, IConfigPageUC
	{
		#region Constructor
		public UCConfigPageDevice()
		{
			_logger = new DriverLogger(this, "");
			InitializeComponent();
		}
		/// <summary>
		/// Needs a configuration with a package key and device settings list, because the controls
		/// are built here straight away.
		/// </summary>
		public UCConfigPageDevice(string caption, IConfiguration configuration)
			: this()
		{
			_caption = caption;
			_deviceConfiguration = configuration;

			InitializeUCConfigUI();
		}
		#endregion

		#region IConfigPage メンバ
		public string Caption
		{
			get { return _caption; }
		}

		public bool Skip { get; set; }
		#endregion

		#region not Used IConfigPage

		public bool ValidatePage()
		{
			// True only when every paired control validates its settings; an empty collection also
			// yields true.
			return !_configUICollection.Exists(one => one.Key.ValidateConfigSettings() == false);
		}
		#endregion

		public void InitializeUCConfigUI()
		{
			// Old controls are unsubscribed and disposed first, so calling this again does not
			// leave stale handlers or pairs.
			DisposeConfigUICollection();
			UCCreator creator = new UCCreator(_deviceConfiguration.PackageKey);
			int tabCounter = 0;
			_tabControl.TabPages.Clear();
			foreach (var config in _deviceConfiguration.DeviceSettingsList)
			{
				// Modules with no matching control are skipped entirely: they get no pair and no
				// tab, and their settings stay unchanged.
				var ctrl = creator.CreateConfigUIorCombinedConfigUI(config.ModuleID) as IUCUIConfigBase;
				if (ctrl != null)
				{
					_configUICollection.Add(
						new KeyValuePair<IUCUIConfigBase, IDeviceSettings>(ctrl, config));

					// The module default is fetched only for an empty string; a stored
					// configuration is kept as it is.
					if (string.IsNullOrEmpty(config.CBMConfiguration))
					{
						var config_if = creator.CreateConfigIForCombinedConfigIF(config.ModuleID) as IUCConfigIFBase;
						if (config_if != null)
						{
							string defaltConfiguration;
							config_if.GetDefaultConfigSettings(out defaltConfiguration);
							config.CBMConfiguration = defaltConfiguration;
						}
					}
					ctrl.SetConfigSettings(config.CBMConfiguration);
					ctrl.LogEntry += new LogEntryEventHandler(_configUI_LogEntry);

					// A control that is not a WinForms Control is still paired for validation and
					// write-back but gets no tab.
					var formCtrl = ctrl as Control;
					if (formCtrl != null)
					{
						// tabCounter counts only the tabs actually added, so the index stays
						// valid. For example, if three modules are given and the second has no
						// Control, the tabs are named "0" and "1".
						_tabControl.TabPages.Add(tabCounter.ToString());
						_tabControl.TabPages[tabCounter].Controls.Add(formCtrl);
						tabCounter++;
					}
				}
			}
		}

		public void UpdateInternalValue()
		{
			foreach (var pair in _configUICollection)
			{
				var uc = pair.Key;
				string strConfig = string.Empty;
				uc.GetConfigSettings(out strConfig);
				// Each paired setting is overwritten, even when its control was not edited.
				pair.Value.CBMConfiguration = strConfig;
			}
		}

		void _configUI_LogEntry(string strLogMessage, string strENErrorMessage)
		{
			// Logged as the message followed by the second string in parentheses, e.g. "msg(err)".
			_logger.LogMessage(EAuditLevel.Message, string.Format("{0}({1})", strLogMessage, strENErrorMessage));
		}

		#region IDisposable members

		private void DisposeConfigUICollection()
		{
			foreach (var pair in _configUICollection)
			{
				var uc = pair.Key;
				// Removal with a new delegate instance works because delegates compare equal by
				// target and method.
				uc.LogEntry -= new LogEntryEventHandler(_configUI_LogEntry);
				var formCtrl = uc as Control;
				if (formCtrl != null)
				{
					formCtrl.Dispose();
				}
			}
			_configUICollection.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
			DisposeConfigUICollection();
		}

		#endregion

		#region Windows Form デザイナで生成されたコード

		private void InitializeComponent()
		{
			this._tabControl = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// _tabControl
			// 
			this._tabControl.Dock = DockStyle.Fill;
			this._tabControl.Location = new System.Drawing.Point(0, 0);
			this._tabControl.Name = "_tabControl";
			this._tabControl.SelectedIndex = 0;
			this._tabControl.Size = new System.Drawing.Size(544, 499);
			this._tabControl.TabIndex = 0;
			// 
			// UCConfigPageDevice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(_tabControl);
			this.Name = "UCConfigPageDevice";
			this.Size = new System.Drawing.Size(544, 499);
			this.ResumeLayout(false);
		}

		#endregion

		// fields

		private IConfiguration _deviceConfiguration;
		/// <summary>
		/// Pairs are kept in DeviceSettingsList order; this order drives validation and write-back.
		/// </summary>
		private List<KeyValuePair<IUCUIConfigBase, IDeviceSettings>> _configUICollection = new List<KeyValuePair<IUCUIConfigBase, IDeviceSettings>>();

		private DriverLogger _logger;
		private string _caption = string.Empty;
		private System.ComponentModel.IContainer components = null;
		private TabControl _tabControl;
	}
}
