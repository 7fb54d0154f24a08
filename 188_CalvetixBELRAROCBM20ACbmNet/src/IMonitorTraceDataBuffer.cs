#region Using directives
#endregion

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// モニターデータバッファのインターフェース。
	/// </summary>
	public interface IMonitorTraceDataBuffer
	{
		/// <summary>
		/// バッファされているトレースデータを取得する。
		/// </summary>
		/// <param name="time">時間の配列。</param>
		/// <param name="data">データの配列。</param>
		/// <param name="containsStart">開始点を含むかどうか。</param>
		/// <param name="startIndex">開始点のインデックス。</param>
		void GetTraceData(out double[] time, out double[] data, out bool containsStart, out int startIndex);
	}
}
