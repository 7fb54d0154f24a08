/*
 * Holds one subcontroller method, serialized under the SubconMethod root. It contains valve
 * positions for pumps A to D, the flow-path selection as a string, the degassing unit mode, the
 * time program and the linked configuration XML. New instances carry VERSION and the SUBCON
 * component ID, and start with an empty time program list. ControlIF clones it before each
 * single-key edit, and MethodParams converts its values to and from device parameters.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Subcontroller.Serializers.MethodData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	/// <summary>
	/// メソッドリソース
	/// </summary>
	[System.Serializable]
	[XmlRoot("SubconMethod")]
	public class MethodData : ISerializableData, System.ICloneable
	{
		#region 定数
		/// <summary>
		/// The constructor copies this into Version, so a new method carries 1 until
		/// deserialization sets the attribute.
		/// </summary>
		public const int VERSION = 1;
		#endregion 定数

		//-------------------------------------------------------------------------------------------

		#region プロパティ
		/// <summary>
		/// バージョン
		/// </summary>
		[XmlAttribute("Version")]
		public int Version { get; set; }

		/// <summary>モジュールコンポーネントID</summary>
		public EnumComponentID Type { get; set; }

		/// <summary>機種情報</summary>
		public EnumSubControllerType Model { get; set; }

		/// <summary>メソッドに紐づくコンフィグ情報（リバース時に参照するため）</summary>
		public string ConfigurationXml { get; set; }

		/// <summary>
		/// Setection of Flow Pathの設定値
		/// A、ON
		/// </summary>
		public string SolenoidValve_Position { get; set; }

		/// <summary>ポンプAバルブ位置</summary>
		public int ValveA_Position { get; set; }

		/// <summary>ポンプBバルブ位置</summary>
		public int ValveB_Position { get; set; }

		/// <summary>ポンプCバルブ位置</summary>
		public int ValveC_Position { get; set; }

		/// <summary>ポンプDバルブ位置</summary>
		public int ValveD_Position { get; set; }

		/// <summary>脱気ユニットモード</summary>
		public int DegassingUnitMode { get; set; }

		/// <summary>TimeProgram</summary>
		public List<TimeProgramData> TimeProgram { get; set; }

		/// <summary>シリアライザ</summary>
		public static System.Xml.Serialization.XmlSerializer Serializer
		{
			get { return _xmlSerializer; }
		}

		/// <summary>プロパティシート最小値</summary>
		public static readonly int MIN_SYRINGE_SPEED;
		/// <summary>プロパティシート最大値</summary>
		public static readonly int MAX_SYRINGE_SPEED;
		#endregion プロパティ

		//-------------------------------------------------------------------------------------------

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MethodData()
		{
			this.Version = VERSION;
			Type = EnumComponentID.SUBCON;
			// Starts with an empty list, so a new method never has a null TimeProgram.
			TimeProgram = new List<TimeProgramData>();
			this.SolenoidValve_Position = "";
		}
		#endregion コンストラクタ

		//------------------------------------------------------------------------------------------

		#region ISerialize メンバ

		/// <summary>
		/// シリアライザを取得します
		/// </summary>
		/// <returns></returns>
		public System.Xml.Serialization.XmlSerializer GetSerializer()
		{
			return _xmlSerializer;
		}

		#endregion

		//------------------------------------------------------------------------------------------

		#region ICloneableメンバ
		/// <summary>
		/// オブジェクト複製
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Member-wise copy, so the clone shares the TimeProgram list with the original.
			// Replacing the list on the clone leaves the original alone, but changing the list's
			// items affects both.
			return this.MemberwiseClone();
		}
		#endregion

		//------------------------------------------------------------------------------------------

		#region プライベートフィールド
		/// <summary>Serializer</summary>
		private static System.Xml.Serialization.XmlSerializer _xmlSerializer;

		#endregion プライベートフィールド
		#region 静的コンストラクタ
		/// <summary>
		/// 静的コンストラクタ
		/// </summary>
		static MethodData()
		{
			// The syringe speed range is 1 to 150, assigned once when the type is first used.
			MIN_SYRINGE_SPEED = 1;
			MAX_SYRINGE_SPEED = 150;

			// One serializer is built per type and returned by both Serializer and GetSerializer.
			_xmlSerializer = new MethodDataSerializer();
		}
		#endregion 静的コンストラクタ
	}
}
