using System;

namespace Calvetix.LCDriver.CBM20A.Oven {
	/// <summary>
	/// メンテナンスメニュー用データクラス
	/// </summary>
	public class SystemCheckData : ICloneable {

		/// <summary>バルブL回転数</summary>
		public int RotaryValveL_Rotations { get; set; }

		/// <summary>バルブR回転数</summary>
		public int RotaryValveR_Rotations { get; set; }

		/// <summary>
		/// このデータクラスをコピーします
		/// </summary>
		/// <returns>コピーしたデータクラス</returns>
		public object Clone() {
			// A shallow copy is complete here because both counters are value types.
			return MemberwiseClone();
		}
	}
}
