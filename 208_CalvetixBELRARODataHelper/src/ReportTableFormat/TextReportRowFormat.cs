/*
 * Formats single cells of a text report row to a fixed width counted in bytes by
 * StringOperationService rather than in characters. Each logical line of a cell value is either
 * padded with spaces to that width, right- or left-aligned, or, when it is longer, handed to
 * WrappedTextFactory; the lines are then joined with line breaks. A width of zero turns every cell
 * and every separator line into an empty string.
 */
using System;
using System.Text;
using System.Linq;

namespace Calvetix.BELRARO.DataHelper.ReportTableFormat
{
    /// <summary>
    /// テキストレポートの行のだけのフォーマットをするクラス
    /// テキストレポート出力処理が利用するので1行の表現ができるようになっている
    /// </summary>
    public class TextReportRowFormat
    {
        /// <summary>
        /// Cell width in bytes, not characters; zero means the column produces no text at all,
        /// which callers can test with IsCelllengthZero.
        /// </summary>
        private int _cellLength;

        public TextReportRowFormat(int cellLength_withoutSpace)
        {
            this._cellLength = cellLength_withoutSpace;
        }

        /// <summary>
        /// 右寄せのデータ表現作成
        /// </summary>
        /// <param name="cellData"></param>
        /// <returns></returns>
        public string GetCellStringRight(ParameterData cellData)
        {
            string cellDataString = cellData.ToValueStringForTable();

            // Converts the parameter through ToValueStringForTable and then takes the same
            // right-aligned path as a plain string.
            return GetCellStringRight(cellDataString);
        }

        public string GetCellStringRightLeft(string cellData, bool isRight)
        { 
            if (_cellLength == 0)
            {
                // 長さが0の場合は空を返却
                return string.Empty;
            }

            // A null or empty value becomes one space, so an empty cell still pads out to the full
            // width instead of producing an empty line.
            string _cellData = string.IsNullOrEmpty(cellData) ? " " : cellData;

            StringOperationService service = new StringOperationService();

            // 論理行単位で処理する
            string[] lines = _cellData.Split(new char[] { '\r', '\n' });
            System.Text.StringBuilder builder = new StringBuilder();

            // Split treats '\r' and '\n' each as a separator, so "a\r\nb" gives "a", "", "b" and
            // three lines of output, the middle one made only of spaces.
            for (int i = 0; i < lines.Count(); i++)
            {
                string line = lines[i];

                // The comparison is in bytes: with width 5, right-aligned "12" pads to "   12",
                // while a line of 6 bytes goes to the wrapper instead of being padded.
                if (_cellLength < service.GetByteLength(line))
                {
                    // セルの長さより大きい場合は折り畳みする
                    WrappedTextFactory factory = new WrappedTextFactory(_cellLength);
                    string wrappedString = factory.Create(line);
                    builder.Append(wrappedString);
                }
                else
                {
                    // 右寄せか左寄せか
                    string paddedString = isRight ? service.PadLeft(line, _cellLength) : service.PadRight(line, _cellLength);
                    builder.Append(paddedString);
                }

                // Line breaks go only between lines, so the last line has none and the caller
                // decides what follows the cell.
                if (i < lines.Count() - 1)
                {
                    builder.AppendLine();
                }
            }

            return builder.ToString();
        }

        public string GetCellStringRight(string cellData)
        {
            return GetCellStringRightLeft(cellData, true);
        }

        /// <summary>
        /// 左寄せのデータ表現作成
        /// </summary>
        /// <param name="cellData"></param>
        /// <returns></returns>
        public string GetCellStringLeft(ParameterData cellData)
        {
            string cellDataString = cellData.ToValueStringForTable();
            string cellDataStringTemp = string.IsNullOrEmpty(cellDataString) ? " " : cellDataString;

            return GetCellStringRightLeft(cellDataStringTemp, false);
        }

        /// <summary>
        /// 文字：----------
        /// </summary>
        /// <returns></returns>
        public string GetSeparatorLine()
        {
            if (_cellLength == 0)
            {
                // 長さが0の場合は空を返却
                return string.Empty;
            }

            System.Text.StringBuilder builder = new StringBuilder();

            // One dash per byte of width, so width 4 gives "----", the same width as a padded
            // cell.
            for (int i = 0; i < _cellLength; i++)
            {
                builder.Append("-");
            }

            return builder.ToString();
        }

        /// <summary>
        /// 大きさが0かのチェック
        /// </summary>
        /// <returns></returns>
        public bool IsCelllengthZero()
        {
            return (this._cellLength == 0);
        }
    }
}
