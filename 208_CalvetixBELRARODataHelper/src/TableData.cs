/*
 * Holds one report table as a list of rows and renders it as text. The layout state is set from
 * outside before rendering: SetRelativeIndentIndex and SetIndentIndex build the indent, and
 * SetAttribute or SetTabelFormat choose the table format, with a default picked from the attribute
 * when none was given. GetTextReportString writes an optional bracketed name header and then the
 * rows as laid out by the format.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// レポートのListクラスの定義
    /// </summary>
    [XmlRoot("Table")]
    public class TableData : ReportBase
    {
        /// <summary>
        /// No wrapper element: each row is its own Row element directly inside Table, the shape the
        /// report reader expects.
        /// </summary>
        [XmlElement()]
        public List<RowData> Row { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TableData()
            : base()
        { 
            // Row stays null until Add is called or the XML reader fills it.
            this.Row = null;
        }
        
        /// <summary>
        /// 値リスト行データ追加
        /// </summary>
        /// <param name="row">行データ</param>
        public void Add(RowData row)
        {
            // Null rows are dropped without error; the list is created on the first real row.
            if (row == null)
            {
                return;
            }

            if (Row == null)
            {
                Row = new List<RowData>();
            }

            Row.Add(row);
        }

        /// <summary>
        /// SectionからみたIDataObject基底クラスの相対インデント位置を登録する
        /// </summary>
        /// <param name="relativeIndentIndex"></param>
        public void SetRelativeIndentIndex(int relativeIndentIndex)
        {
            this._relativeIndentIndex = relativeIndentIndex;
        }

        private TextReportIndent _indent;
        private IReportTableFormat _tableFormat;
        private IReportAttribute _attribute;

        private int _relativeIndentIndex;

        public TextReportIndent GetIndent()
        {
            return _indent;
        }

        /// <summary>
        /// SectionDataより呼ばれるインデックス調整
        /// </summary>
        /// <param name="indent"></param>
        /// <param name="offset"></param>
        public void SetIndentIndex(TextReportIndent indent, int offset)
        {
            // The indent is a new object at the given indent's level plus this table's relative
            // index plus offset; CreateIndent raises a negative total to zero. GetTextReportString
            // reads it when it writes the header, so this has to be called first.
            _indent = indent.CreateIndent(this._relativeIndentIndex + offset);
        }

        public void SetTabelFormat(IReportTableFormat tableFormat)
        {
            _tableFormat = tableFormat;
        }

        public void SetAttribute(IReportAttribute attribute)
        {
            _attribute = attribute;
            // A format already set by SetTabelFormat is kept; otherwise the default is chosen now
            // from the new attribute.
            if (this._tableFormat == null)
            {
                SetDefaultTabelFormat();
            }
        }


        /// <summary>
        /// テキストレポートの文字列を取得
        /// </summary>
        /// <returns></returns>
        public string GetTextReportString()
        {
            StringBuilder builder = new StringBuilder();
            
            // The header line, the indent followed by "[Name]", is written only for
            // AttributeConfig tables whose ID is not "General".
            if( (this._attribute is ReportAttribute.AttributeConfig) && (this.ID != "General"))
            {
                // インデント
                builder.Append(this._indent.GetIndentText());

                // [テーブル名]
                builder.Append("[");
                builder.Append(Name);
                builder.Append("]");
                builder.AppendLine();
            }

            // Without a prior SetAttribute, _attribute is null, which is not AttributeConfig, so
            // the default becomes TableChart_ColumnRowName.
            if (this._tableFormat == null)
            {
                SetDefaultTabelFormat();
            }

            // テーブルを取得
            builder.Append(this._tableFormat.GetTextReport(this));

            return builder.ToString();
        }

        private void SetDefaultTabelFormat()
        {
            if (this._attribute is ReportAttribute.AttributeConfig)
            {
                _tableFormat = new ReportTableFormat.TableSimple();
            }
            else
            {
                _tableFormat = new ReportTableFormat.TableChart_ColumnRowName();
            }
        }

        /// <summary>
        /// 値を持っているかチェック
        /// </summary>
        /// <returns>値を持っていない場合はtrue,持っている場合はfalse</returns>
        public bool IsEmpty()
        {
            return this.Row == null || this.Row.Count == 0;
        }
    }
}
