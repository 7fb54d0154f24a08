#region using句
using System;

using Calvetix.LCDriver.CommonData;
#endregion

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
	/// <summary>
	/// 2位置バルブユニットの情報を外部に出力する時に使用する形式のクラスです。
	/// </summary>
	public class TwoPositionValveUnitData : System.ICloneable
	{
		/// <summary>
		/// 2位置バルブモデルの取得／設定を行います。
		/// </summary>
		public Enum2posValveModel Model { get; set; }

		/// <summary>
		/// シリアル番号を取得／設定を行います。
		/// </summary>
		public string SerialNumber { get; set; }

		/// <summary>
		/// 管理IDを取得／設定を行います。
		/// </summary>
		public string UnitID { get; set; }

		/// <summary>
		/// オブジェクトをコピーします。
		/// </summary>
		/// <returns>オブジェクトのコピー</returns>
		public object Clone()
		{
			// A shallow copy; the properties are an enum and strings, so the copy shares no
			// mutable state.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// イニシャライズします。
		/// </summary>
		public TwoPositionValveUnitData()
		{
			// Starts at None so an unset model is distinguishable from a real one.
			this.Model = Enum2posValveModel.None;
		}
	}
}
