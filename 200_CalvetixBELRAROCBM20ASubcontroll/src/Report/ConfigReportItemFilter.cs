/*
 * Decides which configuration items appear in the report. Each unit's serial number and unit ID
 * are shown only when that unit is installed, and every other ID is always shown. The filter holds
 * either a ConfigData or a ConfigDataB, depending on which constructor was used.
 */
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Subcontroller.Report
{
	/// <summary>
	/// 報表顯示項目過濾
	/// </summary>
	public class ConfigReportItemFilter : IReportItemFilter
	{
		/// <summary>
		/// Exactly one of these two fields is non-null after construction, unless a null argument
		/// was passed.
		/// </summary>
		ConfigData _config;
		ConfigDataB _configB;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="config"></param>
		public ConfigReportItemFilter(ConfigData config)
		{
			_config = config;
			_configB = null;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="config"></param>
		public ConfigReportItemFilter(ConfigDataB config)
		{
			_config = null;
			_configB = config;
		}

		/// <summary>
		/// RC Key value item is shown o report or not
		/// </summary>
		/// <param name="rcKeyValueID"></param>
		/// <returns></returns>
		public bool IsThisShownOnReport(string rcKeyValueID)
		{
			switch (rcKeyValueID)
			{
				case "DegassingUnit_SerialNumber":
				case "DegassingUnit_UnitID":
					// Only ConfigData has degassing and solenoid units. With a ConfigDataB, or a
					// null config, these items are hidden.
					return (_config != null && _config.DegassingUnit_Installed);
				case "SolenoidValve_SerialNumber":
				case "SolenoidValve_UnitID":
					return (_config != null && _config.SolenoidValve_Installed);//VP-A
				case "ValveA_SerialNumber":
				case "ValveA_UnitID":
					// Valves A to D are checked in whichever config is set. For example,
					// ValveC_UnitID is shown when ValveC_Installed is true in either config.
					return ((_config != null && _config.ValveA_Installed) || (_configB != null && _configB.ValveA_Installed));
				case "ValveB_SerialNumber":
				case "ValveB_UnitID":
					return ((_config != null && _config.ValveB_Installed) || (_configB != null && _configB.ValveB_Installed));
				case "ValveC_SerialNumber":
				case "ValveC_UnitID":
					return ((_config != null && _config.ValveC_Installed) || (_configB != null && _configB.ValveC_Installed)); /*VP-A2*/
				case "ValveD_SerialNumber":
				case "ValveD_UnitID":
					return ((_config != null && _config.ValveD_Installed) || (_configB != null && _configB.ValveD_Installed)); /*VP-A2*/
				default:
					// Unlisted IDs, including the model entries, are always shown.
					return true;
			}
		}
	}
}
