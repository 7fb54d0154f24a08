using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
	/// <summary>
	/// マルチドライバのパネルに渡されるデータ．
	/// </summary>
	public class StatusTileData
	{
		/// <summary>
		/// 全てのデータパッケージ情報(キー情報、デバイス情報、システム状態情報、カラムオーブン装着情報、シリンジ情報)
		/// </summary>
		public StatusIndicateData StatusIndicateData { get; set; }

		/// <summary>
		/// システム機種（LC/LCMS）．
		/// </summary>
		public string SystemType { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public StatusTileData()
		{
			// Created up front so BindingData.StatusIndicateData is never null for a fresh
			// instance; callers may still replace it with null.
			StatusIndicateData = new StatusIndicateData();
		}
	}
}
