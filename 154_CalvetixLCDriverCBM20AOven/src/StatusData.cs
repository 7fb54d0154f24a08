/*
 * Holds one snapshot of a column oven's status: the temperature-control and oven-on flags, the
 * set, actual and room temperatures, the temperature limit, and the position and rotation count of
 * the left and right valves. It is XML-serialized under the root element "OvenStatus" through one
 * serializer instance, and Clone returns a field-by-field copy.
 */
using System;
using System.Xml.Serialization;

using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.CBM20A.Oven {
	/// <summary>
	/// データクラスです。
	/// </summary>
	[XmlRoot("OvenStatus")]
	[Serializable]
	public class StatusData: Calvetix.LCDriver.DataHelper.UCStatusDataBase, ICloneable {
		#region Serializer（シリアライザ）
		private static XmlSerializer _xmlSerializer;
		/// <summary>
		/// Runs once per type, before first use, so every caller of Serializer shares the same
		/// pre-built serializer instead of building one per call.
		/// </summary>
		static StatusData() {
			_xmlSerializer = new Calvetix.LCDriver.CBM20A.Oven.Serializers.StatusData.StatusDataSerializer();
		}
		internal static XmlSerializer Serializer {
			get { return _xmlSerializer; }
		}
		#endregion

		#region プロパティ（ユーザー記入領域）
		/// <summary>温度制御を実行します/停止します</summary>
		public bool UseTemperatureControl { get; set; }

		/// <summary>
		/// カラムオーブンの温度を C 単位で取得／指定します。
		/// </summary>
		public double Temperature { get; set; }

		/// <summary>カラムオーブンの恒温制御をおこないます/温度制御を停止します</summary>
		public bool OvenOn { get; set; }

		/// <summary>
		/// カラムオーブンの現在温度を C 単位で取得／指定します。
		/// </summary>
		public double Temperature_Actual { get; set; }

		/// <summary>室温[℃]</summary>
		public double RoomTemp { get; set; }

		/// <summary>温度制限[℃]</summary>
		public double MaximumTemperatureLimit { get; set; }

		/// <summary>バルブL現在位置</summary>
		public int ValveL_Position { get; set; }

		/// <summary>バルブR現在位置</summary>
		public int ValveR_Position { get; set; }

		/// <summary>バルブL回転数</summary>
		public int RotaryValveL_Rotations { get; set; }

		/// <summary>バルブR回転数</summary>
		public int RotaryValveR_Rotations { get; set; }

		#endregion

		#region コピーに関するメソッド
		/// <summary>
		/// このデータクラスをコピーします
		/// </summary>
		/// <returns>コピーしたデータクラス</returns>
		public object Clone() {
			// Shallow copy: every property declared here is a bool, double or int, so the copy's
			// values change independently of the original's.
			return this.MemberwiseClone();
		}
		#endregion

	}
}
