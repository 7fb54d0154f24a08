/*
 * Holds one node of a report tree, with child sections, parameters and tables, and renders the
 * tree as indented text. The lists are filled by XML deserialization or by the Add methods. SetUp
 * must run on the root before any text is produced: it hands the report attribute down, gives
 * every child an indent derived from its parent's, and removes empty child sections and tables.
 * GetTextReportsUnderSection then walks the tree depth-first, writing each section's header and
 * parameters, then its tables, then its child sections. The hide settings change the offset a
 * child's indent is built with, so they must be applied before the parent's SetUp.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;


namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// 階層ごとのデータ格納用のクラス
    /// </summary>
    public class SectionData : ReportBase
    {
        /// <summary>
        /// Null until SetIndentIndex runs, either from the parent's SetUp or, for a ReportData
        /// root, from its own SetUp.
        /// </summary>
        TextReportIndent _indent;//整形用のインデント
        /// <summary>
        /// Null until SetUp; GetTextReportString reads it unconditionally.
        /// </summary>
        protected IReportAttribute _attribute;
        /// <summary>
        /// When true, GetTextReportString omits the &lt;Name&gt; header even if the attribute would
        /// show it.
        /// </summary>
        bool _hideSectionName = false;
        int _offsetForSetup = 0;            // ｾｸｼｮﾝ名表示をしないときに．次のｾｸｼｮﾝ
                                            // でｲﾝﾃﾞﾝﾄ用offsetに設定する．定数は負の値．
        [XmlElement]
        public List<SectionData> Section { set; get; }    //ｾｸｼｮﾝ情報
        [XmlElement]
        public List<ParameterData> Parameter { set; get; }//情報
        [XmlElement]
        public List<TableData> Table { set; get; }

        #region リストへの追加
        /// <summary>
        /// ｾｸｼｮﾝリストに要素追加
        /// </summary>
        public void Add(SectionData section)
        {
            if (section == null)
                return;

            // The lists start null and stay null if the XML has no such element. Each Add creates
            // its list on first use, and a null argument is ignored.
            if (Section == null)
                Section = new List<SectionData>();
            
            Section.Add(section);
        }
        /// <summary>
        /// パラメータリストに引数を追加
        /// </summary>
        public void Add(ParameterData parameter)
        {
            if (parameter == null)
                return;

            if (Parameter == null)
                Parameter = new List<ParameterData>();

            Parameter.Add(parameter);
        }

        /// <summary>
        /// 指定したIDの直後にパラメータリストに引数を挿入する
        /// ID存在しない場合は通常追加を行う
        /// </summary>
        /// <param name="id_after">挿入したいIDの直前のパラメータのID</param>
        /// <param name="parameter">挿入したいパラメータクラスのインスタンス</param>
        public void Insert(string id_after, ParameterData parameter)
        {
            if (parameter == null)
                return;

            if (Parameter == null)
                Parameter = new List<ParameterData>();

            // When no parameter has the ID id_after, the new one goes to the end, as Add would put
            // it.
            if (Parameter.Exists(one_parameter => one_parameter.ID == id_after) == false)
            {
                Parameter.Add(parameter);
                return;
            }

            // FindLastIndex picks the last match, so with IDs A, B, A an insert after "A" lands at
            // index 3, the end.
            int index = Parameter.FindLastIndex(one_parameter => one_parameter.ID == id_after);
            Parameter.Insert(index + 1, parameter);
        }

        public void Add(TableData table)
        {
            if (table == null)
                return;

            if (Table == null)
                Table = new List<TableData>();

            Table.Add(table);
        }
        #endregion

        /// <summary>
        /// 整形用インデックスのセット
        /// </summary>
        public void SetIndentIndex(TextReportIndent indent)
        {
            _indent = indent;
        }

        /// <summary>
        /// 整形用インデックスのセット
        /// </summary>
        public void SetIndentIndex(TextReportIndent indent, int offset)
        {
            // The offset from the parent's attribute is lowered by _offsetForSetup, which is -1
            // after a hide call. An offset of 1 then gives CreateIndent(0), moving the content up
            // to where the hidden name would be.
            _indent = indent.CreateIndent(offset + _offsetForSetup);
        }

        /// <summary>
        /// レポート作成時にパラメータの名前表示をしない
        /// </summary>
        public void SetHideParameterName()
        {
            // Requires Parameter to be non-null, since foreach over null throws; parameters added
            // after this call keep their own format.
            foreach (var i in Parameter)
            {
                i.SetReportParameterFormat(new ReportParameterFormat.HideNameParameterFormat());
            }
            // Takes effect only through SetIndentIndex(indent, offset), so it must be called
            // before the parent's SetUp.
            _offsetForSetup = -1;
        }


        /// <summary>
        /// レポート作成時にセクション名の表記をしない
        /// </summary>
        public void SetHideSectionName()
        {
            _hideSectionName = true;
            _offsetForSetup = -1;
        }


        /// <summary>
        /// テキストレポートで使用するパラメータの整形された文章を返す．
        /// </summary>
        public string GetTextReportString()
        {
            StringBuilder textReport = new StringBuilder();


            // The <Name> header is written on its own line only when the attribute allows this
            // section and it is not hidden.
            if (_attribute.IsSectionItemVisible(this) && !_hideSectionName)
            {
                textReport.Append(_indent.GetIndentText());
                textReport.Append("<");
                textReport.Append(Name);
                textReport.Append(">");
                textReport.AppendLine();
            }


            if (Parameter != null)
            {
                foreach (ParameterData p in Parameter)
                {
                    // Each parameter receives the same visibility flag that decided the header.
                    string output_line = p.GetReportLine(_indent, _attribute.IsSectionItemVisible(this));
                    textReport.Append(output_line);
                }
            }
            return textReport.ToString();
        }


        /// <summary>
        /// セクション直下で管理している全テーブル，全レポートの取得
        /// </summary>
        public string GetTextReportsUnderSection()
        {
            StringBuilder textReport = new StringBuilder();

            //属しているテーブル，セクションをすべてレポートする
            textReport.Append(GetTextReportString());
            // Tables come before child sections, so a section's tables print ahead of any nested
            // section.
            if (Table != null)
            {
                foreach (TableData t in Table)
                {
                    textReport.Append(t.GetTextReportString());//テーブルをバイト数を合わせて出力
                }
            }

            if (Section != null)
            {
                foreach (SectionData s in Section)
                {
                    textReport.Append(s.GetTextReportsUnderSection());
                }
            }
            return textReport.ToString();
        }


        public void SetUp(IReportAttribute attribute)
        {
            _attribute = attribute;
            // A ReportData instance starts its own indent at level 0; every other section relies
            // on its parent having called SetIndentIndex before SetUp.
            if (this is ReportData)
                SetIndentIndex(new TextReportIndent(0));

            if (Section != null)
            {
                // Empty sections are removed before indents are assigned. The check uses IsEmpty
                // as the child stands now, before the child's own SetUp prunes its children.
                Section.RemoveAll(
                    one_section => one_section.IsEmpty()
                );

                foreach (SectionData sd in Section)
                {
                    // The child's indent is set before its SetUp, because that SetUp derives its
                    // own children's indents from it.
                    sd.SetIndentIndex(_indent, _attribute.GetSectionIndentOffset(this));
                    sd.SetUp(attribute);
                }
            }
            // Without tables SetUp ends here; child sections have already been handled.
            if (Table == null)
                return;

            Table.RemoveAll(one_table => one_table.IsEmpty());
            foreach (var one_table in Table)
            {
                // SetAttribute runs before any report text is built, so a table without its own
                // format gets the default for this attribute.
                one_table.SetAttribute(attribute);
                one_table.SetIndentIndex(_indent, _attribute.GetTableIndentOffset(this));
            }
        }

        /// <summary>
        /// 空かどうかを確認する
        /// </summary>
        public bool IsEmpty()
        {
            // A section is empty only when it has no child sections, no parameters and every table
            // it holds has no rows.
            bool is_empty = (
                (Section == null || Section.Count == 0) &&
                (Parameter == null || Parameter.Count == 0)
            );


            // Any child section or parameter makes the section non-empty. Child sections are
            // counted, not checked, so a section holding only empty sections still counts as
            // non-empty.
            if (is_empty == false)
                return false;


            //section と　parameter　が空　で　table の中身がすべてない　場合に中身がないと判断する
            bool is_contents_all_empty_of_table = true;
            // With no tables this stays true; otherwise one table with rows is enough, so tables
            // with 0 and 3 rows give false.
            if (Table != null)
                is_contents_all_empty_of_table = !Table.Exists(one_table => one_table.IsEmpty() == false);

            return (is_empty && is_contents_all_empty_of_table);
        }


        public void MergeTop(SectionData section)
        {
            // The argument must be non-null. Its child sections, tables and parameters are
            // appended here by reference through the Add methods, in that order, while its Name
            // and ID are not taken.
            List<SectionData> sectionList = section.Section;
            if (sectionList != null)
            {
                sectionList.ForEach(oneSection =>
                {
                    this.Add(oneSection);
                });
            }

            List<TableData> tableList = section.Table;
            if (tableList != null)
            {
                tableList.ForEach(oneTable =>
                {
                    this.Add(oneTable);
                });
            }

            List<ParameterData> parameterList = section.Parameter;
            if (parameterList != null)
            {
                parameterList.ForEach(oneParameter =>
                {
                    this.Add(oneParameter);
                });
            }
        }
    }
}
