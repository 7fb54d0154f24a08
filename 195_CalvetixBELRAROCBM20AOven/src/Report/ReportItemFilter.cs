/*
 * Decides for each method key ID whether it is printed, based on the oven model, temperature
 * control and heat compensation mode. Any ID not listed is shown.
 */
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Oven.Report
{
	/// <summary>
	/// 機種が持っている機能・バルブによって、レポートに表示するか決める処理なので、コードで管理
	/// </summary>
	public class ReportItemFilter : IReportItemFilter
	{
		private MethodData _method;

		/// <summary>
		/// ■コンストクラタ
		/// </summary>
		/// <param name="method"></param>
		public ReportItemFilter(MethodData method)
		{
			_method = method;
		}

		/// <summary>
		/// ■ある値がレポートに出力されるか
		/// </summary>
		public bool IsThisShownOnReport(string rcKeyValueID)
		{
			switch (rcKeyValueID)
			{
				// モードでかわるもの
				case "Temperature":
				case "MaximumTemperatureLimit":
				case "WaitOven":
					return _method.UseTemperatureControl;

				case "HeatCompensationMode":
					// The heat compensation mode is shown only for a CTO20A with temperature
					// control on.
					if ((EnumOvenType.CTO20A != _method.Model) || !_method.UseTemperatureControl)
					{
						return false;
					}

					return true;

				case "HeatCompensationFlow":
					// The flow also needs a non-zero mode. For example, a CTO20A with control on
					// and mode 0 hides it.
					if ((EnumOvenType.CTO20A != _method.Model) || !_method.UseTemperatureControl || (0 == _method.HeatCompensationMode))
					{
						return false;
					}

					return true;
			}

			return true;
		}
	}
}
