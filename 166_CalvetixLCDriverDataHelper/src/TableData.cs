/*
 * Holds one report table as a list of rows and renders it as text through a pluggable table
 * format. The owning SectionData calls SetAttribute and SetIndentIndex during its SetUp.
 * GetTextReportString then writes an optional [Name] header and hands the table body to the
 * format, choosing a default format by attribute type when none was set.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// テーブル情報を保存するクラス
    /// </summary>
    public class TableData : ReportBase
    {
        TextReportIndent _indent;//整形用
        IReportTableFormat _tableFormat;
        IReportAttribute _attribute;
        /// <summary>
        /// Defaults to 0 when SetRelativeIndentIndex is never called.
        /// </summary>
        int _relativeIndentIndex;//ｲﾝﾃﾞﾝﾄ増加率(ｾｸｼｮﾝに囲まれているなら0)

        [XmlElement]
        public List<RowData> Row { set; get; }

        public TableData()
        {
            this.Row = null;
        }


        #region リストの追加
        public void Add(RowData row)
        {
            if (row == null)
                return;

            if (this.Row == null)
                Row = new List<RowData>();

            Row.Add(row);
        }

        #endregion

        public void SetRelativeIndentIndex(int relativeIndentIndex)
        {
            _relativeIndentIndex = relativeIndentIndex;
        }

        public TextReportIndent GetIndent()
        {
            return _indent;
        }

        /// <summary>
        /// テーブルに対し，ｲﾝﾃﾞﾝﾄ情報を伝える．
        /// ※レベルが2以上の場合は関数内でセクション記述に対するインデントの追加を行うこと．
        /// </summary>
        /// <param name="indent">基底となるブロック情報</param>
        public void SetIndentIndex(TextReportIndent indent, int offset)
        {
            // The relative index is added to the parent's offset: a relative index of 1 with an
            // offset of 2 gives CreateIndent(3).
            _indent = indent.CreateIndent( _relativeIndentIndex + offset);
        }

        public void SetTabelFormat(IReportTableFormat tableFormat)
        {
            _tableFormat = tableFormat;
        }

        public void SetAttribute(IReportAttribute attribute)
        {
            _attribute = attribute;
            // A format set earlier with SetTabelFormat is kept; only a missing one is replaced by
            // the default.
            if (_tableFormat == null)
                SetDefaultTabelFormat();
        }

        public string GetTextReportString()
        {
            StringBuilder output_text = new StringBuilder();

            // The [Name] header appears only for the AttributeConfig attribute, and never for the
            // table whose ID is "General".
            if (_attribute is ReportAttribute.AttributeConfig && this.ID != "General")
            {
                output_text.Append(_indent.GetIndentText());
                output_text.Append("[");
                output_text.Append(Name);
                output_text.Append("]");
                output_text.AppendLine();
            }

            if (_tableFormat == null)
                SetDefaultTabelFormat();

            output_text.Append(_tableFormat.GetTextReport(this));
            return output_text.ToString();
        }

        private void SetDefaultTabelFormat()
        {
            // AttributeConfig gets TableSimple; every other attribute, including a null one, gets
            // TableChart_ColumnRowName.
            if (_attribute is ReportAttribute.AttributeConfig)
            {
                _tableFormat = new ReportTableFormat.TableSimple();
            }
            else
            {
                _tableFormat = new ReportTableFormat.TableChart_ColumnRowName();
            }
        }

        public bool IsEmpty()
        {
            // Tables with a null or empty row list count as empty, and SectionData.SetUp removes
            // them.
            return (Row == null || Row.Count == 0);
        }
    }
}
