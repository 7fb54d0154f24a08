using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.FLD
{
	/// <summary>
	///  LCDriverのStatusData画面のデザイン
	/// </summary>
	class StatusResources : UCResources<StatusData, StatusPropertyManager>
	{
	}
}
