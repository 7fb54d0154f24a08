/*
 * Holds a B-variant subcontroller method, serialized under the SubconBMethod root. It contains
 * pump valve positions A to D, the time program and the linked configuration XML. Unlike
 * MethodData it has no flow-path string, degassing mode or syringe speed range. New instances
 * carry VERSION and the SUBCONB component ID, and clone and serialize the same way MethodData
 * does.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Subcontroller.Serializers.MethodDataB;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	/// <summary>
	/// メソッドリソース
	/// </summary>
	[System.Serializable]
	[XmlRoot("SubconBMethod")]
	public class MethodDataB : ISerializableData, System.ICloneable
	{
		#region 定数
		/// <summary>
		/// The constructor copies this into Version, independently of MethodData's own VERSION.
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

		/// <summary>ポンプAバルブ位置</summary>
		public int ValveA_Position { get; set; }

		/// <summary>ポンプBバルブ位置</summary>
		public int ValveB_Position { get; set; }

		/// <summary>ポンプCバルブ位置</summary>
		public int ValveC_Position { get; set; }

		/// <summary>ポンプDバルブ位置</summary>
		public int ValveD_Position { get; set; }

		/// <summary>TimeProgram</summary>
		public List<TimeProgramData> TimeProgram { get; set; }

		/// <summary>シリアライザ</summary>
		public static System.Xml.Serialization.XmlSerializer Serializer
		{
			get { return _xmlSerializer; }
		}
		#endregion プロパティ

		//-------------------------------------------------------------------------------------------

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MethodDataB()
		{
			this.Version = VERSION;
			// SUBCONB sets this method apart from the SUBCON ID that MethodData stamps.
			Type = EnumComponentID.SUBCONB;
			TimeProgram = new List<TimeProgramData>();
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
		static MethodDataB()
		{
			// Built once when the type is first used and shared by Serializer and GetSerializer.
			_xmlSerializer = new MethodDataBSerializer();
		}
		#endregion 静的コンストラクタ
	}
}
