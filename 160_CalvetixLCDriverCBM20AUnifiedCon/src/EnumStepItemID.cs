namespace Calvetix.LCDriver.CBM20A.UnifiedControl
{
	/// <summary>
	/// 注入ステップID
	/// </summary>
	internal enum EnumStepItemID
	{
		/// <summary>分析開始</summary>
		Run = 0,
		/// <summary>自動パージ</summary>
		AutoPurge = 1
	}
}
