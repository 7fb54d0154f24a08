/*
 * Builds text laid out as side-by-side columns over several rows. Each Append call first pads
 * every current row to the widest byte length, then writes one piece of text per row, so a block
 * starts in the same column on every row. AppendLine freezes the rows built so far into a stored
 * string and starts a new single-row block. ToString returns that stored text followed by the
 * current rows, one line each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// データレポート作成用の複数行同時生成StringBuilder
    /// AppendLeftJustify()でバイト配置を左寄に揃えながら、複数行同時に追加可能 
    /// </summary>
    public class MultilineStringBuilder
    {
        /// <summary>
        /// Always holds at least one row; Append grows it, and only AppendLine shrinks it back to
        /// one.
        /// </summary>
        List<StringBuilder> _stringBuilderCollection;//複数行同時生成に使用する行の集合
        /// <summary>
        /// Text of every block finished by AppendLine, which ToString puts before the current rows.
        /// </summary>
        string _toStringedData = string.Empty;

        /// <summary>
        /// 文字列づくり用スタート
        /// </summary>
        public MultilineStringBuilder()
        {
            _stringBuilderCollection = new List<StringBuilder>();
            _stringBuilderCollection.Add(new StringBuilder());//最低一要素作る
        }

        /// <summary>
        /// すべての行の文字数をそろえる
        /// </summary>
        void AdjustLength()
        {
            StringOperationService stringOpe = new StringOperationService();
            int longestLength = 0;

            //1行ずつ行の最大値を調べる
            foreach (var builder in _stringBuilderCollection)
            {
                // Widths come from StringOperationService.GetByteLength, not string length, so the
                // padding is measured in the same unit.
                int byteLength = stringOpe.GetByteLength(builder.ToString());
                longestLength = longestLength < byteLength
                                ? byteLength
                                : longestLength;
            }

            //すべての行に空白文字を入れて行の中で出力している文字列の長さを揃える
            foreach (var builder in _stringBuilderCollection)
            {
                int byteLength = stringOpe.GetByteLength(builder.ToString());
                // Only shorter rows are padded, by the gap: with byte lengths 2 and 5 the first
                // row gets GetEmptyString(3) and the second gets nothing.
                if (byteLength < longestLength)
                    builder.Append(stringOpe.GetEmptyString(longestLength - byteLength));
            }
        }

        /// <summary>
        /// 引数の要素数によって行の長さを調春し、
        /// 文字列を追加していく
        /// </summary>
        /// <param name="dataCollection">追加文字列</param>
        public void Append(List<string> dataCollection)
        {
            //引数の要素数より、文字列集合の要素数が少なければ足りないだけ要素を追加
            int stringBuilderCount = _stringBuilderCollection.Count;
            // Rows are added so there is one per item; existing rows beyond the list's count are
            // kept and still padded.
            if (stringBuilderCount < dataCollection.Count)
            {
                for (int i = 0; i < dataCollection.Count - stringBuilderCount; i++)
                    _stringBuilderCollection.Add(new StringBuilder());
            }

            //すべての行で長さをそろえて文字を追加していく
            AdjustLength();
            // Padding happens before this loop. If GetByteLength gives 1 and 3,
            // Append(["A","BBB"]) then Append(["x","y"]) leaves the rows as A, GetEmptyString(2),
            // x and BBBy; rows past the list's count get padding only.
            for (int i = 0; i < dataCollection.Count; i++)
            {
                _stringBuilderCollection[i].Append(dataCollection[i]);
            }
        }

        public void Append(string stringData)
        {
            List<string> appendDataCollection = new List<string>();
            string[] lineData = stringData.Split('\n');
            foreach (var oneLine in lineData)
            {
                // Splits on '\n' and drops one trailing '\r', so both line-break styles work.
                // Pieces that are empty before that strip are skipped, so "a\n\nb" gives two rows,
                // while a lone "\r" line still yields an empty row.
                if (oneLine.Length >= 1)
                {
                    string line = oneLine.Substring(oneLine.Length - 1, 1) == "\r" ?
                            oneLine.Remove(oneLine.Length - 1, 1) :
                            oneLine;
                    appendDataCollection.Add(line);
                }
            }
            Append(appendDataCollection);
        }

        /// <summary>
        /// 文字列ビルダーをクリアする
        /// </summary>
        public void AppendLine()
        {
            // The snapshot includes all earlier snapshots because ToString puts _toStringedData
            // first; resetting to one empty row afterwards keeps the at-least-one-row invariant.
            _toStringedData = this.ToString();
            _stringBuilderCollection.Clear();
            _stringBuilderCollection.Add(new StringBuilder());
        }

        public override string ToString()
        {
            // Each row ends with AppendLine, so the fresh empty row left by AppendLine adds one
            // more line break at the end.
            StringBuilder output = new StringBuilder(_toStringedData);
            foreach (var str in _stringBuilderCollection)
                output.AppendLine(str.ToString());

            return output.ToString();
        }
    }
}
