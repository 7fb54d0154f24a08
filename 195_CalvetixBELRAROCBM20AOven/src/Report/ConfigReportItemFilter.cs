/*
 * Decides for each config key ID whether it appears on the report: valve fields are hidden when
 * that valve is not installed, and column nicknames are hidden when column settings are off. Any
 * ID not listed is shown.
 */
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.Oven.Report
{
	/// <summary>
	/// 機種が持っている機能・バルブによって、レポートに表示するか決める処理なので、コードで管理
	/// </summary>
	public class ConfigReportItemFilter : IReportItemFilter
	{
		private ConfigData _config;

		/// <summary>
		/// ■コンストクラタ
		/// </summary>
		/// <param name="config"></param>
		public ConfigReportItemFilter(ConfigData config)
		{
			_config = config;
		}

		/// <summary>
		/// ■ある値がレポートに出力されるか
		/// </summary>
		public bool IsThisShownOnReport(string rcKeyValueID)
		{
			switch (rcKeyValueID)
			{
				// バルブ L
				case "ValveL_SerialNumber":
				case "ValveL_UnitID":
					return _config.ValveL_Installed;

				// バルブ R
				case "ValveR_SerialNumber":
				case "ValveR_UnitID":
					return _config.ValveR_Installed;

				// Columnニックネーム
				case "Column1_Nickname":
				case "Column2_Nickname":
					return _config.UseColumnSettings;
				case "Column3_Nickname":
				case "Column4_Nickname":
				case "Column5_Nickname":
				case "Column6_Nickname":
					// Nicknames 3 to 6 also need a left valve of model FCV14AH. For example, with
					// column settings on and ValveL_Model set to FCV12AH, Column3_Nickname returns
					// false.
					if(_config.UseColumnSettings)
					{
						return _config.ValveL_Model == Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV14AH;
					}
					return false;
				// Rotations
				case "SystemCheck_RotaryValveL_Rotations":
					return _config.ValveL_Installed;
				case "SystemCheck_RotaryValveR_Rotations":
					return _config.ValveR_Installed;
			}

			return true;
		}
	}
}
