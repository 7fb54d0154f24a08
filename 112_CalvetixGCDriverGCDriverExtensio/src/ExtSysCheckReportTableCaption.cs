/*
 * Holds a report table's column captions as key/value items, where the key is the column ID and
 * the value is the text shown, and writes or reads them as a TableCaption element. Items with an
 * empty key are filtered out when built from key/value items or from XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.GCDriver.GCDriverExtension
{
	/// <summary>
	/// レポートのテーブル列キャプションを保持する
	/// </summary>
	public class ExtSysCheckReportTableCaption
	{

		private List<ExtSysCheckReportKeyValue> _itemCollection = new List<ExtSysCheckReportKeyValue>();

		public ExtSysCheckReportTableCaption(List<ExtSysCheckReportKeyValue> itemCollection)
		{
			if (itemCollection == null)
			{
				return;
			}

			_itemCollection = itemCollection.FindAll(one => one.IsValid());
		}

		public ExtSysCheckReportTableCaption(XElement xelement)
		{
			if (xelement.Name.LocalName != XML_ID) return;

			foreach (var one in xelement.Elements())
			{
				var reportKeyValue = new ExtSysCheckReportKeyValue(one);
				if (reportKeyValue.IsValid())
				{
					_itemCollection.Add(reportKeyValue);
				}
			}
		}

		/// <summary>
		/// 文字列リストからコンストラクタ
		/// </summary>
		/// <param name="captions"></param>
		public ExtSysCheckReportTableCaption(List<string> captions)
		{
			if (captions == null)
			{
				return;
			}

			// Each caption string becomes both key and value, so the column shows its ID as its
			// text.
			captions.ForEach(caption => _itemCollection.Add(new ExtSysCheckReportKeyValue("TableCaptionKeyValue", caption, caption)));

		}


		/// <summary>
		/// 隠す列を指定するコンストラクタ
		/// </summary>
		/// <param name="captions"></param>
		/// <param name="hideCaptions"></param>
		public ExtSysCheckReportTableCaption(List<string> captions, List<string> hideCaptions)
		{
			this._itemCollection = new List<ExtSysCheckReportKeyValue>();

			if (hideCaptions != null && captions != null)
			{
				// Removes from the caller's own hideCaptions list every name that is also a
				// visible caption. For captions [A, B] and hideCaptions [B, C] the list becomes
				// [C], and the items are A=A, B=B and C with an empty value, with hidden ones
				// last.
				hideCaptions.RemoveAll(captions.Contains);
			}

			if (captions != null)
			{
				captions.ForEach(caption => _itemCollection.Add(new ExtSysCheckReportKeyValue("TableCaptionKeyValue", caption, caption)));
			}
			if (hideCaptions != null)
			{
				hideCaptions.ForEach(hideCaption => _itemCollection.Add(new ExtSysCheckReportKeyValue("TableCaptionKeyValue", hideCaption, string.Empty)));
			}
		}


		/// <summary>
		/// Returns each item's key in stored order, hidden columns included.
		/// </summary>
		public List<string> GetRowItemIDCollection()
		{
			var rowItemCollection = new List<string>();

			_itemCollection.ForEach(one =>
			{
				rowItemCollection.Add(one.GetID());
			});

			return rowItemCollection;
		}

		/// <summary>
		/// レポート用XMLの要素を作成する
		/// </summary>
		/// <returns></returns>
		public XElement Create()
		{
			var itemElements = new List<XElement>();

			_itemCollection.ForEach(one =>
			{
				itemElements.Add(one.Create());
			});

			return new XElement(XML_ID, itemElements.ToArray());
		}

		/// <summary>
		/// レポート用XMLの要素を作成する
		/// </summary>
		/// <returns></returns>
		public XElement CreateMetaDataAdded()
		{
			var itemElements = new List<XElement>();

			_itemCollection.ForEach(one =>
			{
				// Every item is written with TranslateValue set to true in the metadata form.
				itemElements.Add(one.CreateMetaDataAdded(true));
			});

			return new XElement(XML_ID, itemElements.ToArray());
		}

		/// <summary>
		/// ここに設定されている情報を取得する
		/// </summary>
		/// <returns></returns>
		public List<ExtSysCheckReportKeyValue> GetItemCollection()
		{
			var itemCollection = new List<ExtSysCheckReportKeyValue>();

			_itemCollection.ForEach(one =>
			{
				itemCollection.Add(one);
			});

			return itemCollection;
		}

		/// <summary>
		/// Root element name, also used by ExtSysCheckReportTable to find this element inside a
		/// table.
		/// </summary>
		public static readonly string XML_ID = "TableCaption";
	}
}
