namespace Calvetix.LCDriver.CBM20A.Oven {
	/// <summary>
	/// 駆動部情報用リソースをアプリケーションに返却するクラスです
	/// </summary>
	/// <seealso cref="Calvetix.LCDriver.DataHelper.UCResources"/>
	/// <seealso cref="Calvetix.LCDriver.CBM20A.Oven.UCAppInterface"/>
	internal class StatusResources: Calvetix.LCDriver.DataHelper.UCResources<StatusData, StatusPropertyManager> {
	}
}
