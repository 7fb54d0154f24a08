/*
 * Holds the status drawn on one tile; the constructor creates a StatusIndicateData so the property
 * starts non-null.
 */
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
	public class StatusTileData
	{
		/// <summary>
		/// タイルに描画されるステータス情報を含むインスタンス
		/// ステータス情報が「文字と色」のペアにセットされています。
		/// </summary>
		public StatusIndicateData StatusIndicateData { get; set; }

		public StatusTileData()
		{
			StatusIndicateData = new StatusIndicateData();
		}
	}
}
