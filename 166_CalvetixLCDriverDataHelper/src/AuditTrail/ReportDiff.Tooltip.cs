/*
 * Holds one audit difference as an old and a new list of parameters, either of which may be empty,
 * and turns it into display text. The constructors accept either single ParameterData values or
 * whole RowData rows, and they never leave OldData or NewData null. GetOperation classifies the
 * pair by which side has entries. GetToolTip asks the text creator for the before/after text,
 * re-indents it line by line through SplitTooltipText, ReplaceIndent and MakeTooltipIndent, and
 * lays it out as a FROM block and a TO block.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// 変更前、変更後のParameterDataを扱うクラス
    /// </summary>
    public class ReportDiff
    {
        /// <summary>
        /// IAuditTextCreatorの派生クラスを取得・設定する
        /// </summary>
        private IAuditTextCreator _textCreator;

        /// <summary>
        /// Keyを作成する
        /// </summary>
        private IParameterComparator _parameterComparator;

    /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="textCreator">IAuditTextCreator</param>
        /// <param name="parameterComparator">IParameterComparator</param>
        /// <param name="oldData">ParameterDataもしくはnull</param>
        /// <param name="newData">ParameterDataもしくはnull</param>
        public ReportDiff(IAuditTextCreator textCreator, IParameterComparator parameterComparator, ParameterData oldData, ParameterData newData)
        {
            _textCreator = textCreator;
            _parameterComparator = parameterComparator;

            // A null ParameterData gives an empty list rather than a list holding null;
            // GetOperation relies on this to tell Added from Deleted.
            this.OldData = new List<ParameterData>();
            if (oldData != null)
            {
                this.OldData.Add(oldData);
            }

            this.NewData = new List<ParameterData>();
            if (newData != null)
            {
                this.NewData.Add(newData);
            }
        }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="textCreator">IAuditTextCreator</param>
        /// <param name="parameterComparator">IParameterComparator</param>
        /// <param name="oldData">RowDataもしくはnull</param>
        /// <param name="newData">RowDataもしくはnull</param>
        public ReportDiff(IAuditTextCreator textCreator, IParameterComparator parameterComparator, RowData oldData, RowData newData)
        {
            _textCreator = textCreator;
            _parameterComparator = parameterComparator;
            // A missing row is replaced by a new RowData, so neither list is ever null. The result
            // is a separate list holding the row's ParameterData objects, so adding or removing
            // entries here does not touch the row.
            this.OldData = oldData == null ? ReportDiff.RowDataToParameterList(new RowData()) : ReportDiff.RowDataToParameterList(oldData);
            this.NewData = newData == null ? ReportDiff.RowDataToParameterList(new RowData()) : ReportDiff.RowDataToParameterList(newData);
        }

        /// <summary>
        /// このインスタンスの作成したIAuditTextCreatorを返す
        /// </summary>
        public IAuditTextCreator TextCreator
        {
            get
            {
                return this._textCreator;
            }
        }

        /// <summary>
        /// ParameterDataのコレクションを取得・設定します。
        /// </summary>
        public List<ParameterData> OldData { get; set; }

        /// <summary>
        /// ParameterDataのコレクションを取得・設定します。
        /// </summary>
        public List<ParameterData> NewData { get; set; }

        /// <summary>
        /// 追加、変更、削除のどれに当たるかを判別する
        /// </summary>
        /// <returns>OperationEnum enumの値（Added、Changed、Deleted）</returns>
        public OperationEnum GetOperation()
        {
            // Example: old empty and new with 2 entries gives Added; old with 2 and new empty
            // gives Deleted; both non-empty gives Changed. Moved is never returned.
            if (this.NewData.Count > 0 && this.OldData.Count <= 0)
            {
                return OperationEnum.Added;
            }
            else if (this.OldData.Count > 0 && this.NewData.Count <= 0)
            {
                return OperationEnum.Deleted;
            }
            else if (this.OldData.Count > 0 && this.NewData.Count > 0)
            {
                return OperationEnum.Changed;
            }
            else
            {
                return OperationEnum.Changed;  // 本当は、null を返せればよいが、何かあったので、Changed を返します。
            }
        }

        /// <summary>
        /// 追加OperationEnum.Added、変更OperationEnum.Changedの場合は、変更後のID
        /// </summary>
        /// <returns>変更後のID</returns>
        public string GetNewID()
        {
            // Only the first new parameter's ID is used; for a Deleted diff the result is the
            // empty string.
            return this.NewData.Count <= 0 ? string.Empty : this.NewData[0].ID;  // NewData[0] == ID
        }

        /// <summary>
        /// 変更前と変更後のテキストボックスに表示する文字列を返却する
        ///   変更前　：表示文字列
        ///   変更後　：表示文字列
        /// </summary>
        /// <returns>変更前と変更後のテキストボックスに表示する文字列</returns>
        public string GetToolTip()
        {
            // The creator's changed text is re-indented first; text without the NEW_OLD_LINE
            // marker comes back unchanged.
            var new_old_text = SplitTooltipText(this._textCreator.GetChanged(this.OldData, this.NewData));

            var tip = new StringBuilder();
            string[] new_old;
            // Without the marker, the whole text becomes the FROM part and the TO part is the
            // empty string.
            if (new_old_text.IndexOf(TextReport.NEW_OLD_LINE) < 0)
            {
                new_old = new string[] { new_old_text, string.Empty };
            }
            else
            {
                // The marker is turned into "<o>" before splitting on TextReport.SEPARATOR, and
                // empty pieces are dropped, so the first two non-empty pieces become FROM and TO.
                new_old = new_old_text.Replace(TextReport.NEW_OLD_LINE, "<o>").Split(TextReport.SEPARATOR, StringSplitOptions.RemoveEmptyEntries);
            }

            // OperationEnum.Changed is converted to its name, so each block starts with "Changed
            // FROM:" or "Changed TO:" followed by CRLF.
            tip.Append(OperationEnum.Changed + " FROM:" + "\r\n");
            tip.Append(new_old[0] + "\r\n");

            // An empty TO part is not null, so the TO block is still written, with a blank body.
            if (new_old[1] != null)
            {
                tip.Append(OperationEnum.Changed + " TO:" + "\r\n");
                tip.Append(new_old[1] + "\r\n");
            }
            return tip.ToString();
        }

        /// <summary>
        /// ToolTip用テキストを加工
        /// </summary>
        /// <param name="text">ToolTip用テキスト</param>
        /// <returns>加工後のテキスト</returns>
        private string SplitTooltipText(string text)
        {
            // 変更前・変更後であれば処理を行わない
            if (text.Contains(TextReport.NEW_OLD_LINE) == false)
            {
                return text.Replace(TextReport.NEW_OLD_LINE, "");
            }

            // Holds one flag per indent depth, recording whether that depth's heading has been
            // written. The array lives for one call only, so headings repeat across separate
            // tooltips.
            bool[] isUsed = new bool[TextReport.MaxIndentDepth];
            for (int i = 0; i < isUsed.Length; i++)
            {
                isUsed[i] = false;
            }

            var tmp = new StringBuilder();
            // Lines are split on TextReport.NewLineStrings with empty lines kept; ReplaceIndent
            // adds its own CRLF endings.
            foreach (var oneLine in text.Split(TextReport.NewLineStrings, StringSplitOptions.None))
            {
                tmp.Append(this.ReplaceIndent(isUsed, oneLine));
            }

            return tmp.ToString();
        }

        /// <summary>
        /// ToolTip用テキストを加工
        /// </summary>
        /// <param name="isUsed">インデントの深さごとの使用済みフラグ</param>
        /// <param name="text">ToolTip用テキスト</param>
        /// <returns>加工後のテキスト</returns>
        private string ReplaceIndent(bool[] isUsed, string text)
        {
            // The first character's code is used as the depth, so it must be below
            // TextReport.MaxIndentDepth. The line must also contain the separator character, which
            // divides a heading part from a body part; otherwise the indexing below throws.
            var depth = Convert.ToInt32(text[0]);
            var splitString = text.Split(new char[] { Convert.ToChar(0x0002) }, StringSplitOptions.None);

            splitString[1] = splitString[1].Replace(TextReport.NEW_OLD_LINE, "");

            // A line whose body is empty once the marker is removed is dropped entirely, heading
            // included.
            if (splitString[1] == string.Empty)
            {
                return string.Empty;
            }

            // Example: two body lines at depth 1 give the heading once, followed by both bodies,
            // each prefixed by one TooltipIndent.
            if (isUsed[depth])
            {
                return this.MakeTooltipIndent(splitString[1], depth) + "\r\n";
            }

            // The flag is set only after a non-empty body, so a depth whose lines are all empty
            // never prints its heading.
            isUsed[depth] = true;

            return splitString[0] + "\r\n" + this.MakeTooltipIndent(splitString[1], depth) + "\r\n";
        }

        /// <summary>
        /// ToolTip用テキストを加工
        /// </summary>
        /// <param name="text">ToolTip用テキスト</param>
        /// <param name="repeatCount">加工回数</param>
        /// <returns>加工後のテキスト</returns>
        private string MakeTooltipIndent(string text, int repeatCount)
        {
            var tmp = new StringBuilder();
            // A repeatCount of 0 returns the text as is; 3 prefixes three copies of
            // TextReport.TooltipIndent.
            for (int i = 0; i < repeatCount; i++)
            {
                tmp.Append(TextReport.TooltipIndent);  // インデントを加える
            }

            tmp.Append(text);

            return tmp.ToString();
        }

        /// <summary>
        /// RowDataから、ParameterDataのコレクションを取得
        /// </summary>
        /// <param name="rowData">RowDataオブジェクト</param>
        /// <returns>ParameterDataのコレクション</returns>
        private static List<ParameterData> RowDataToParameterList(RowData rowData)
        {
            var parameterDataCollection = new List<ParameterData>();
            // Only the list is new; it holds the same ParameterData objects as the row.
            rowData.Parameter.ForEach(oneData => parameterDataCollection.Add(oneData));

            return parameterDataCollection;
        }
    }
}
