/*
 * A WinForms page for general device settings: it edits a device name and a demo (simulation)
 * flag, and hands auto-configuration, extra validation and the device list to an embedded
 * auto-config control. The constructor loads the controls from the configuration, setting up the
 * embedded control before passing it the simulation state. UpdateGeneralSettings writes the values
 * back only when the configuration supports updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.CMConfigurationUI;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.HS20.Configuration.Properties;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
	public partial class HS20GeneralConfigPage : UserControl, IConfigPageAutoConfig, IConfigPage
	{
		#region private field

		#region [Logger]
		private DriverLogger _logger;
		#endregion

		#region DeviceName
		private static List<string> _deviceList = new List<string>();
		#endregion

		#region [IConfiguration]
		private IConfiguration _configuration;
		#endregion

		#region [IsWizard]
		private bool _isWizard;
		#endregion

		#endregion private field

		/// <summary>
		/// Builds the controls only; _configuration stays null, so UpdateGeneralSettings returns
		/// early on an instance made this way.
		/// </summary>
		public HS20GeneralConfigPage()
		{
			InitializeComponent();
		}

		public HS20GeneralConfigPage( IConfiguration configuration, bool isWizard,
			ISendReceiveService sendReceiveServiceService,
			IConverterSignalSettings converter, IRackSettingsFactory rackSettingsFactory )
			: this()
		{
			this._logger = new DriverLogger( this, string.Empty );
			this._isWizard = isWizard;
			this._configuration = configuration;

			this._embeddedAutoConfigUI.Initialize( isWizard, sendReceiveServiceService, this._configuration, converter, rackSettingsFactory );
			this._chkDemoMode.Checked = _configuration.IsSimulationMode;
			this._embeddedAutoConfigUI.SetSimulationMode( this._chkDemoMode.Checked );
			this._txDevcieName.Text = _configuration.DeviceName;

			// Outside the wizard the checkbox is read-only, which matches UpdateGeneralSettings
			// keeping the stored simulation mode there.
			this._chkDemoMode.Enabled = this._isWizard;
		}

		#region IConfigPage メンバー

		public string Caption
		{
			get
			{
				return Resources.Caption_GeneralPage;
			}
		}

		public bool Skip
		{
			get;
			set;
		}

		/// <summary>
		/// The embedded control is validated only if the device name passes, so only the first
		/// failing part reports an error.
		/// </summary>
		public bool ValidatePage()
		{
			if ( !ValidateDeviceName() )
			{
				return false;
			}

			return this._embeddedAutoConfigUI.ValidateControl();
		}

		#endregion IConfigPage メンバー

		private bool ValidateDeviceName()
		{
			bool checkResult = true;
			string errorMessage = string.Empty;

			checkResult = ValidationTools.ValidateDeviceName( this._txDevcieName.Text, out errorMessage );

			if ( !checkResult )
			{
				// Shows the validator's message next to the name box; on success Clear removes
				// every error this provider holds.
				this._errorProvider.SetError( this._txDevcieName, errorMessage );
			}
			else
			{
				this._errorProvider.Clear();
			}

			return checkResult;
		}

		#region IConfigPageAutoConfig メンバー

		public string GetAutoConfigInfoXML()
		{
			return this._embeddedAutoConfigUI.GetAutoConfigInfoXML();
		}

		#endregion IConfigPageAutoConfig メンバー

		public void UpdateGeneralSettings()
		{
			// IConfigurationUpdatable にダイナミックキャストします。
			IConfigurationUpdatable updatable = _configuration as IConfigurationUpdatable;
			if ( updatable == null )
			{
				return;
			}

			// In the wizard a checked box gives true; outside it the checkbox is ignored and the
			// current stored value is written back unchanged.
			bool isSimulationMode =
				this._isWizard ? this._chkDemoMode.Checked : updatable.IsSimulationMode;

			string deviceName = this._txDevcieName.Text;

			updatable.UpdateGeneral( isSimulationMode, deviceName );
		}

		public void SetDeviceList( List<string> deviceList )
		{
			// The same list is first applied to the embedded control and then saved by it.
			this._embeddedAutoConfigUI.SetDeviceList( deviceList );
			this._embeddedAutoConfigUI.SaveDeviceList( deviceList );
		}

		public int GetDeviceListCount()
		{
			int count = 0;
			// Outside the wizard the count is always 0, without asking the embedded control.
			if ( this._isWizard )
			{
				count = this._embeddedAutoConfigUI.GetDeviceList().Count();
			}

			return count;
		}
	}
}
