using System.Xml.Linq;

namespace Calvetix.GCDriver.GCDriverExtension
{
	/// <summary>
	/// レポートに出力するキーバリューセットを保持する。
	/// </summary>
	public class ExtSysCheckReportKeyValue
	{
		/// <summary>
		/// キーを表す要素
		/// </summary>
		private const string XML_KEY_ID = "Key";
		/// <summary>
		/// バリューを表す要素
		/// </summary>
		private const string XML_VALUE_ID = "Value";
		/// <summary>
		/// 翻訳することを表す要素
		/// </summary>
		private const string XML_TRANSLATE_ID = "TranslateValue";

		/// <summary>
		/// キーを表す固有ID
		/// </summary>
		private string _xmlID = string.Empty;

		/// <summary>
		/// キー
		/// </summary>
		private string _key = string.Empty;

		/// <summary>
		/// バリュー
		/// </summary>
		private string _value = string.Empty;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="xmlID"></param>
		/// <param name="key"></param>
		/// <param name="value"></param>
		public ExtSysCheckReportKeyValue(string xmlID, string key, string value)
		{
			_xmlID = xmlID;
			_key = key;
			_value = value;
		}

		public ExtSysCheckReportKeyValue(XElement xelement)
		{
			// The element name is kept so Create writes the same name back.
			this._xmlID = xelement.Name.LocalName;

			var key = xelement.Element(XML_KEY_ID);
			// A missing Key leaves the item invalid. A missing Value leaves the value empty.
			if (key == null) return;
			this._key = key.Value;

			var value = xelement.Element(XML_VALUE_ID);
			if (value == null) return;
			this._value = value.Value;
		}

		/// <summary>
		/// 正しく設定されているかを取得する
		/// </summary>
		/// <returns></returns>
		public bool IsValid()
		{
			// Validity depends only on the key; an empty value is allowed.
			return !string.IsNullOrEmpty(this._key);
		}

		/// <summary>
		/// 保持しているキーのIDを取得する
		/// </summary>
		/// <returns></returns>
		public string GetID()
		{
			return this._key;
		}

		/// <summary>
		/// レポート用XMLの要素を作成する
		/// </summary>
		/// <returns></returns>
		public XElement Create()
		{
			return new XElement(_xmlID, new XElement(XML_KEY_ID, _key), new XElement(XML_VALUE_ID, _value));
		}

		/// <summary>
		/// レポート用XMLの要素を作成する
		/// </summary>
		/// <returns></returns>
		public XElement CreateMetaDataAdded(bool needTranslate)
		{
			// The bool is written as "true" or "false".
			return new XElement(_xmlID, new XElement(XML_KEY_ID, _key), new XElement(XML_VALUE_ID, _value), new XElement(XML_TRANSLATE_ID, needTranslate));
		}

		/// <summary>
		/// バリューの文字列を取得する
		/// </summary>
		/// <returns></returns>
		public string GetValue()
		{
			return this._value;
		}
	}
}
