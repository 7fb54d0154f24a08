/*
 * Holds the degassing unit's model, serial number and unit ID as a cloneable config item. The
 * model starts as None until set. Clone is a member copy, and every field is an enum or a string.
 */
using System;
using System.Xml.Serialization;

using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	/// <summary>
	/// 脱気ユニットのコンフィグターゲット
	/// </summary>
	public class DegassingUnitData : ICloneable
	{
		public enum EnumDegassingUnitType : int
		{
			None,
			DGU10A
		}


		//------------------------------------------------------------------------------------------

		#region プロパティ
		/// <summary>モデル</summary>
		public EnumDegassingUnitType Model
		{
			get;
			set;
		}

		/// <summary>シリアル番号</summary>
		public string SerialNumber
		{
			get;
			set;
		}

		/// <summary>SubconAとの接続番号</summary>
		public string UnitID
		{
			get;
			set;
		}

		#endregion プロパティ

		//------------------------------------------------------------------------------------------

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DegassingUnitData()
		{
			// MethodPropertyManager skips the degassing method descriptions while the model is
			// None.
			Model = EnumDegassingUnitType.None;
		}
		#endregion コンストラクタ

		//------------------------------------------------------------------------------------------

		#region Cloneメンバ
		/// <summary>
		/// オブジェクト複製
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
		#endregion Cloneメンバ
	}
}
