/*
 * Serves as the transition action of the wizard's General page. Execute copies the page's general
 * settings into the configuration. Unless the configuration is in simulation mode, it then sends
 * an auto-config command built from the page's XML through the send/receive service, parses the
 * reply and writes the result into the configuration. A false result means the step failed; in
 * most cases a warning box is shown first.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using System.Windows.Forms;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
	public class PerformAutoConfigAction : IPageTransitionAction
	{
		#region constructor
		public PerformAutoConfigAction(IConfigPageAutoConfig configPage,
			ISendReceiveService sendReceiveService,
			IConfiguration configToBeUpdated, List<string> ignoreModelNameList)
		{
			_logger = new DriverLogger(this, string.Empty);
			_sendReceiveService = sendReceiveService;
			_configToBeUpdated = configToBeUpdated;
			string device;
			if (_configToBeUpdated != null &&
				!string.IsNullOrEmpty(_configToBeUpdated.DeviceName))
			{
				device = _configToBeUpdated.DeviceName;
			}
			else
			{
				device = string.Empty;
			}
			_configPage = configPage;
			_ignoreModelNameList = ignoreModelNameList;
		}
		#endregion
		#region IPageTransitionAction メンバ
		public bool Execute()
		{
			// Without a page there is nothing to read settings or XML from, so the action fails
			// and leaves the configuration untouched.
			if (_configPage == null)
			{
				return false;
			}

			_configPage.UpdateGeneralSettings();
			// Simulation mode keeps the general settings just copied but never contacts the
			// instrument.
			if (_configToBeUpdated.IsSimulationMode)
			{
				return true;
			}
			var command = DataHelper.SendReceiveCommand.CreateAutoConfigCommand(
				_configPage.GetAutoConfigInfoXML());
			AutoConfiguration result =
				AutoConfiguration.Parse(_sendReceiveService.SendReceive(command.GetCommandXml()));
			// An error in the instrument reply is shown to the user, and nothing from the reply is
			// applied.
			if (result.HasError)
			{
				MessageBox.Show(result.ErrorMessage, "Auto Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// For example, if the reply yields models "A" and "B" and "B" is in the ignore list,
			// the warning appears and false is returned before UpdateConfigData runs.
			if (result.GetModelNameList(_configToBeUpdated).Exists(x => _ignoreModelNameList.Contains(x)))
			{
				MessageBox.Show(Properties.Resources.NotSupportedInstruments_Error, "Auto Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// Reached only when the reply has no error and no ignored model.
			result.UpdateConfigData(_configToBeUpdated);

			return true;
		}
		#endregion

		// fields
		private DriverLogger _logger;
		private IConfigPageAutoConfig _configPage;
		private IConfiguration _configToBeUpdated;
		private ISendReceiveService _sendReceiveService;
		private List<string> _ignoreModelNameList;
	}
}
