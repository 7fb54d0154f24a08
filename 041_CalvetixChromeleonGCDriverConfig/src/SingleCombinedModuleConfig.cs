/*
 * User-control page that hosts the config UI for the first device setting of a configuration.
 * InitializeUCConfigUI discards any previous UI, creates one for that module, loads its settings
 * XML, and docks it to fill the page. It stops early, leaving the page empty, when there is no
 * device setting, or when the created object lacks the interface or is not a Control.
 * UpdateInternalValue writes validated settings back under the saved module/order ID.
 */
using System.Windows.Forms;
using System;
using System.Linq;
using Abstruct = Calvetix.ChromeleonGCDriver.AbstructConfig;
using AssemblyInfra = Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.UniversalControl.UI.ConfigInterfaces;

namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
	public partial class SingleCombinedModuleConfig : UserControl, IConfigPageUC
	{
		private Abstruct.IConfiguration _configuration;
		private IUCUIConfigModifyState _configUI;
		private AssemblyInfra.DriverLogger _logger =AssemblyInfra.DriverLogger.CreateConfigLogger();
		private Abstruct.UCIFUniqueID _ucID;

		#region Constructors
		public SingleCombinedModuleConfig()
		{
			InitializeComponent();
		}

		public SingleCombinedModuleConfig(Abstruct.IConfiguration configuration)
			: this()
		{
			_logger = AssemblyInfra.DriverLogger.CreateConfigLogger();
			_configuration = configuration;
			this.InitializeUCConfigUI();
		}

		public void InitializeUCConfigUI()
		{
			this.Controls.Clear();
			// Disposing the previous UI lets the page be rebuilt by calling this again without
			// leaking the old control.
			if (_configUI is IDisposable)
				((IDisposable)_configUI).Dispose();
			_configUI = null;

			var ccr = new AssemblyInfra.UCCreator(_configuration.PackageKey);
			var ds = _configuration.DeviceSettingsList.FirstOrDefault();
			if (null == ds)
			{
				return;
			}
			// This ID is kept so UpdateInternalValue writes the settings back to the same module
			// entry.
			this._ucID = new AbstructConfig.UCIFUniqueID(ds.ModuleID, ds.DeviceOrder);

			_configUI = ccr.CreateConfigUIorCombinedConfigUI(ds.ModuleID) as IUCUIConfigModifyState;
			if (null == _configUI)
			{
				return;
			}
			_configUI.SetConfigSettings(ds.CBMConfiguration);
			_configUI.SetReadOnlyMode(false);

			var uc = _configUI as Control;
			if (null == uc)
			{
				return;
			}
			uc.Dock = DockStyle.Fill;
			this.Controls.Add(uc);
		}
		#endregion

		#region IConfigPageUC Members

		public void UpdateInternalValue()
		{
			// Settings that fail validation are not written, and nothing signals this to the
			// caller.
			if (null == _configUI || !_configUI.ValidateConfigSettings())
			{
				return;
			}

			string configSettings;
			_configUI.GetConfigSettings(out configSettings);
			this._configuration.UpdateConfigXML(_ucID, configSettings);
		}

		public string Caption
		{
			get { return Properties.Resources.CaptionModulesPage; }
		}
		
		public bool Skip { get; set; }

		public bool ValidatePage()
		{
			if (null == _configUI)
			{
				// A page without a UI counts as valid, so it never blocks the wizard.
				return true;
			}
			bool ret = _configUI.ValidateConfigSettings();
			return ret;
		}
		#endregion
	}
}
