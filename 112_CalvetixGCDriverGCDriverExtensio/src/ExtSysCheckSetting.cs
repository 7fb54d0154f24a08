using System.Xml.Linq;

namespace Calvetix.GCDriver.GCDriverExtension
{
	/// <summary>
	/// システムチェックの採択基準値を保持する
	/// </summary>
	public class ExtSysCheckSetting
	{
		/// <summary>
		/// ID
		/// </summary>
		private string _id = string.Empty;

		/// <summary>
		/// 値
		/// </summary>
		private string _stringValue = string.Empty;

		/// <summary>
		/// ルート要素
		/// </summary>
		private readonly string XML_ID = "SysChkSettings";
		/// <summary>
		/// IDを表す要素
		/// </summary>
		private readonly string XML_ID_ID = "ID";
		/// <summary>
		/// 値を表す要素
		/// </summary>
		private readonly string XML_VALUE_ID = "StringValue";

		/// <summary>
		/// XMLから変換したものか
		/// </summary>
		private bool _isValid = true;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id"></param>
		/// <param name="stringValue"></param>
		public ExtSysCheckSetting(string id, string stringValue)
		{
			this._id = id;
			this._stringValue = stringValue;
			this._isValid = true;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id"></param>
		/// <param name="boolValue"></param>
		public ExtSysCheckSetting(string id, bool boolValue)
		{
			this._id = id;
			// Stores "True" or "False". TryToGetBoolValue parses these back, ignoring case.
			this._stringValue = boolValue.ToString();
			this._isValid = true;
		}

		/// <summary>
		/// XMLから変換する
		/// </summary>
		/// <param name="xelement"></param>
		public ExtSysCheckSetting(XElement xelement)
		{
			if (xelement.Name.LocalName != XML_ID)
			{
				// A wrong root name or a missing child marks the setting invalid. The ID and value
				// then stay empty.
				this._isValid = false;
				return;
			}

			var idElement = xelement.Element(XML_ID_ID);
			var valueElement = xelement.Element(XML_VALUE_ID);

			if (idElement == null || valueElement == null)
			{
				this._isValid = false;
				return;
			}

			this._id = idElement.Value;
			this._stringValue = valueElement.Value;

			this._isValid = true;
		}

		/// <summary>
		/// 有効であるか
		/// </summary>
		public bool IsValid()
		{
			return _isValid;
		}

		/// <summary>
		/// IDを取得する
		/// </summary>
		/// <returns></returns>
		public string GetID()
		{
			return _id;
		}

		/// <summary>
		/// バリューを文字列として取得する
		/// </summary>
		public string GetStringValue()
		{
			return _stringValue;
		}

		/// <summary>
		/// バリューをbool型として取得する
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool TryToGetBoolValue(out bool value)
		{
			// When parsing fails, value is false and the method returns false.
			return bool.TryParse(_stringValue, out value);
		}

		/// <summary>
		/// XMLからを作成する
		/// </summary>
		/// <returns></returns>
		public XElement Create()
		{
			return new XElement(XML_ID, new XElement(XML_ID_ID, _id), new XElement(XML_VALUE_ID, _stringValue));
		}
	}
}
