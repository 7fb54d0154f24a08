/*
 * Wizard page that shows a rack-setting control for the first device settings entry that carries a
 * rack setting. When there is no such entry it marks itself Skip so the wizard passes over it.
 * Once the configuration has device settings, Initialize marks the page skipped and clears Skip
 * only after the control has been found, initialized and placed in the panel. UpdateInternalValue
 * asks the control to update and then passes the configuration's device settings list to its
 * update method.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.CMConfigurationUI.Properties;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
	public partial class RackConfigControl : UserControl, IConfigPageUC, IConfigPage
	{
		IConfiguration _configuration = null;
		IRackControlUI _rackContorlUI = null;
		/// <summary>
		/// True means the wizard hides the tab and passes over it.
		/// </summary>
		bool _skip = true;

		public RackConfigControl()
		{
            // No configuration is set here, so InitializeUCConfigUI would fail on the null
            // configuration.
            _skip = true;
			InitializeComponent();
		}
		/// コンストラクター
		public RackConfigControl(IConfiguration config, IRackControlUI rackContorlUI)
		{
			InitializeComponent();

			//Ⅰ2008.10.14 要望対応：コンディショニング無しバージョンではconfigのみの場合があるのでNULL単語
			this._skip = true;
			this._configuration	= config;
			if (rackContorlUI != null)
			{
				this._rackContorlUI = rackContorlUI;
				// Provisional value. Initialize keeps it only when the configuration has no device
				// settings; otherwise Initialize resets it.
				this._skip = !this._rackContorlUI.Exist();
			}
			Initialize();
		}
		
		//初期化
		private void Initialize()
		{
			// Example: with an empty list and a rack UI whose Exist() returns true, the page stays
			// visible with an empty panel.
			if(this._configuration.DeviceSettingsList.Count == 0)
				return;

			if (this._rackContorlUI == null)
				return;
			
			this._skip = true;
			RackSetting rackSetting = null;

			foreach(IDeviceSettings devSettings in this._configuration.DeviceSettingsList)
			{
				IRackSettings rackSettings = devSettings as IRackSettings;

				// Device settings that do not implement IRackSettings are passed over.
				if (rackSettings == null)
					continue;
				rackSetting = rackSettings.RackSetting;

				// The first non-null rack setting wins, and later device entries are ignored.
				if(rackSetting != null)
					break;
			}

			if(rackSetting == null)
				return;

			this._rackContorlUI.RackSetting = rackSetting;
			this._rackContorlUI.InitializeContorl();

			Control control = this._rackContorlUI as Control;

			if (control != null)
			{
				control.Dock = DockStyle.Fill;
				// Clearing first lets InitializeUCConfigUI run again without stacking controls.
				this._ultraRackPanel.ClientArea.Controls.Clear();
				this._ultraRackPanel.ClientArea.Controls.Add(control);
				this._skip = false;
			}
		}
		#region IConfigPageUC メンバ

		public string Caption
		{
			// Ⅰ2008.05.21追加機能 : リソースの導入
			get
			{
				return Resources.CaptionRackPage;
			}
		}

		public bool Skip
		{
			get
			{
				return this._skip;
			}
			set
			{
				this._skip = value;
			}
		}

		public bool ValidatePage()
		{
			return true;
		}
		public void InitializeUCConfigUI()
		{
			this.Initialize();
		}
		#endregion
		#region IConfigPage メンバ

		public void UpdateInternalValue()
		{
			//ラックコントロールの値を取得して・・・
			this._rackContorlUI.UpdateControl();

			IConfigurationUpdatable configure = this._configuration as IConfigurationUpdatable;

            List<IDeviceSettings> deviceSettingList = _configuration.DeviceSettingsList;
            // Requires a rack UI and a configuration that implements IConfigurationUpdatable. The
            // configuration's own list object is passed back to it.
            configure.UpdateDeviceSettings(deviceSettingList);
		}
		#endregion
	}
}
