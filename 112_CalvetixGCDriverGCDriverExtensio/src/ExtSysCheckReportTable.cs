/*
 * Holds one device's report table (a table name, its rows and a column caption) and turns it into
 * XML or reads it back. The table keeps its own row list, but the row objects are shared with the
 * caller. Create writes only the name and the rows. CreateMetaDataAdded also writes the caption,
 * and for each row and caption item it asks for the metadata form.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.GCDriver.GCDriverExtension
{
	/// <summary>
	/// レポートに出力するテーブル（機器毎）を管理する
	/// </summary>
	public class ExtSysCheckReportTable
	{
		/// <summary>
		/// ルート要素
		/// </summary>
		private const string XML_ID = "SysChkReportTable";
		/// <summary>
		/// テーブル（機器）のIDを表す要素
		/// </summary>
		private const string XML_TABLE_ID = "TableName";
		/// <summary>
		/// テーブルに出力されるアイテム列の表す要素
		/// </summary>
		private const string XML_ROWS_ID = "TableRows";

		/// <summary>
		/// テーブル列ID
		/// </summary>
		private ExtSysCheckReportTableCaption _caption;
		/// <summary>
		/// テーブルの名前
		/// </summary>
		private string _tableID = string.Empty;
		/// <summary>
		/// テーブル項目の行コレクション
		/// </summary>
		private List<ExtSysCheckReportTableRow> _rows = new List<ExtSysCheckReportTableRow>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="tableID"></param>
		/// <param name="rows"></param>
		public ExtSysCheckReportTable(string tableID, List<ExtSysCheckReportTableRow> rows)
		{
			this._tableID = tableID;
			rows.ForEach(one => this._rows.Add(one));

			// The column IDs are the union of every row's item IDs, kept in first-seen order
			// without duplicates. Rows with IDs [A, B] and [B, C] give [A, B, C], and each ID
			// becomes a caption item whose key and value are both the ID.
			var captions = new List<string>();
			rows.ForEach(one =>
			{
				captions = captions.Union(one.GetRowItemIDCollection()).ToList();
			});

			this._caption = new ExtSysCheckReportTableCaption(captions);
		}

		/// <summary>
		/// Tableの内容からレポートテーブルを作成するコンストラクタ
		/// </summary>
		/// <param name="tableID"></param>
		/// <param name="rows"></param>
		/// <param name="caption"></param>
		public ExtSysCheckReportTable(string tableID, List<ExtSysCheckReportTableRow> rows, ExtSysCheckReportTableCaption caption)
		{
			this._tableID = tableID;
			rows.ForEach(one => this._rows.Add(one));

			// Rebuilds the caption from its own XML, so this table gets its own caption object.
			// Items with an empty key are dropped along the way.
			this._caption = new ExtSysCheckReportTableCaption(caption.Create());
		}

		public ExtSysCheckReportTable(XElement xelement)
		{
			// Each missing piece ends parsing early and leaves the later fields at their defaults.
			// Without a TableName element the table ID stays empty, so IsValid returns false.
			if (xelement.Name.LocalName != XML_ID) return;

			var table = xelement.Element(XML_TABLE_ID);
			if (table == null) return;
			this._tableID = table.Value;

			var rows = xelement.Element(XML_ROWS_ID);
			if (rows == null) return;

			foreach (var row in rows.Elements())
			{
				var tableRow = new ExtSysCheckReportTableRow(row);
				_rows.Add(tableRow);
			}

			// The caption is read only when a TableRows element was present, because a missing
			// rows element returns before this point.
			var captions = xelement.Element(ExtSysCheckReportTableCaption.XML_ID);
			if (captions == null) return;

			this._caption = new ExtSysCheckReportTableCaption(captions);
		}

		/// <summary>
		/// テーブルが有効化
		/// </summary>
		public bool IsValid()
		{
			return !string.IsNullOrEmpty(this._tableID);
		}

		/// <summary>
		/// レポート用XMLの要素を作成する
		/// </summary>
		/// <returns></returns>
		public XElement Create()
		{
			var rowsElements = new List<XElement>();

			_rows.ForEach(one => rowsElements.Add(one.Create()));
			var rowgElement = new XElement(XML_ROWS_ID, rowsElements.ToArray());

			return new XElement(XML_ID, new XElement(XML_TABLE_ID, _tableID), rowgElement);
		}

		/// <summary>
		/// メタデータ付加型テーブル作成
		/// </summary>
		/// <returns></returns>
		public XElement CreateMetaDataAdded()
		{
			var captionElement = this._caption.CreateMetaDataAdded();


			var rowsElements = new List<XElement>();

			_rows.ForEach(one => rowsElements.Add(one.CreateMetaDataAdded()));
			var rowgElement = new XElement(XML_ROWS_ID, rowsElements.ToArray());

			return new XElement(XML_ID, new XElement(XML_TABLE_ID, _tableID), captionElement, rowgElement);

		}


		/// <summary>
		/// システムチェックレポート行のコレクションを取得する
		/// </summary>
		/// <returns></returns>
		public List<ExtSysCheckReportTableRow> GetRows()
		{
			var rows = new List<ExtSysCheckReportTableRow>();
			_rows.ForEach(one =>
			{
				rows.Add(one);
			});

			return rows;
		}
	}
}
