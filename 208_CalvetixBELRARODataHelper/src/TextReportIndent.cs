/*
 * Tracks one indent level and a maximum line width in bytes for text reports, and builds lines
 * that respect both. An indent level is a count of three-space tab strings, and all widths are
 * measured with StringOperationService.GetByteLength. GetSeparator spreads free space between the
 * values on one line, AppendToRightMargin and CreateTabAndValueString right-align a value to the
 * line width, and CreateIndent derives a new instance at a relative level that keeps the same
 * width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// テキストレポートのインデントを管理するクラス
    /// </summary>
    public class TextReportIndent
    {
        private int _maxLineLength;
        private int _indentIndex;

        public TextReportIndent(int indentIndex)
        {
            this._indentIndex = indentIndex;
            // Field initializers run before the constructor body, so DEFAULT_MAX_LINE_LENGTH
            // already holds 60 here.
            this._maxLineLength = DEFAULT_MAX_LINE_LENGTH;
        }

        private readonly int DEFAULT_MAX_LINE_LENGTH = 60; // 1行の長さ default
        private readonly string TAB_STRING = "   "; // タブ1つ分を表す文字列

        public void SetMaxLineLength(int maxLineLength)
        {
            this._maxLineLength = maxLineLength;
        }


        /// <summary>
        /// 該当の文字列が1行を占有した後に残る長さ
        /// </summary>
        /// <param name="occupiedString"></param>
        /// <returns></returns>
        public int GetLeft(string occupiedString)
        {
            StringOperationService service = new StringOperationService();
            // Free width after the given text, ignoring the indent; it goes negative when the text
            // is longer than the line.
            return this._maxLineLength - service.GetByteLength(occupiedString);
        }

        /// <summary>
        /// 該当の文字列が1行を占有した後に残る長さ
        /// (インデント部分を考慮した値)
        /// </summary>
        /// <param name="occupiedString"></param> 
        /// <returns></returns>
        public int GetLeftWithoutIndent(string occupiedString)
        {
            StringOperationService service = new StringOperationService();
            // Also subtracts the indent: at level 2 the indent is 6 bytes, so "abc" leaves 60 - 3
            // - 6 = 51.
            return this._maxLineLength - service.GetByteLength(occupiedString) - service.GetByteLength(GetIndentText());
        }

        public int GetIndentIndex()
        {
            return this._indentIndex;
        }

        /// <summary>
        /// 指定した数のタブ文字列を取得する
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private string GetIndentStringByNumber(int number)
        {
            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < number; i++)
            {
                builder.Append(TAB_STRING);
            }

            return builder.ToString();
        }

        /// <summary>
        /// インデント文字列を取得する
        /// インデント数は本インスタンスに登録したIndexで計算される
        /// </summary>
        /// <returns>インデント文字列</returns>
        public string GetIndentText()
        {
            return GetIndentStringByNumber(this._indentIndex);
        }

        /// <summary>
        /// 引数が1個の場合は空文字を返す
        /// 引数が複数のとき、行の残りスペースを可能な限り文字結合するようにスペースの配分を計算して返す
        /// </summary>
        /// <param name="parametersOnOneLine"></param>
        /// <returns></returns>
        public string GetSeparator(List<ParameterData> parametersOnOneLine)
        {
            // Zero or one parameter needs no gap at all.
            if (parametersOnOneLine.Count <= 1)
            {
                // 引数が１つの場合はスペース不要
                return string.Empty;
            }

            StringOperationService service = new StringOperationService();

            // 使っている文字列の長さの合計を求める
            int usingLength = 0;

            foreach (var parameter in parametersOnOneLine)
            {
                usingLength += service.GetByteLength(parameter.ToValueUnitString());
            }

            // 使っている文字列が大きすぎる場合はスペースを空けない
            if (usingLength + this._indentIndex * service.GetByteLength(this.TAB_STRING) > this._maxLineLength)
            {
                // When the values and the indent together exceed the line width, a single space is
                // used as the gap.
                return " ";
            }

            // スペースの数を求める
            int restSpace = this._maxLineLength - usingLength - this._indentIndex * service.GetByteLength(this.TAB_STRING);
            // Free bytes are split evenly over the gaps between values, with at least one space
            // and the remainder dropped. With width 60, level 1 (3 bytes) and three values of 20
            // bytes in total, 37 free bytes over 2 gaps give 18 spaces.
            int singleSpaceCount = restSpace / (parametersOnOneLine.Count - 1) < 1 ? 1 : restSpace / (parametersOnOneLine.Count - 1);

            // スペースの数に合わせて文字列にして返す
            StringBuilder separator = new StringBuilder();

            for (int i = 0; i < singleSpaceCount; i++)
            {
                separator.Append(" ");
            }

            return separator.ToString();
        }

        /// <summary>
        /// 右寄せで指定し文字を配置する
        /// </summary>
        /// <param name="distString"></param>
        /// <param name="srcString"></param>
        /// <returns></returns>
        public string AppendToRightMargin(string distString, string srcString)
        {
            // Wrapping is allowed: when the line would be too long, the value moves to a line of
            // its own.
            return AppendToRightMargin_CRLF(distString, srcString, true);

        }

        public string CreateTabAndValueString(string valueString)
        {
            // Uses the indent text itself as the leading text and never wraps; the indent bytes
            // then enter the length check twice, once as the indent and once as distString.
            return AppendToRightMargin_CRLF(this.GetIndentText(), valueString, false);
        }

        private string AppendToRightMargin_CRLF(string distString, string srcString, bool enableCRLFifTooLong)
        {
            StringBuilder builder = new StringBuilder();

            StringOperationService service = new StringOperationService();

            // The total includes the current indent even when distString already holds the start
            // of the line.
            int byteLength = service.GetByteLength(this.GetIndentText()) + service.GetByteLength(distString) + service.GetByteLength(srcString);

            builder.Append(distString);

            // Too long without wrapping: the value follows after one more indent and is not
            // padded.
            if (this._maxLineLength < byteLength && !enableCRLFifTooLong)
            { 
                //インデント(判定結果と単位文字列の間用)
                builder.Append(this.GetIndentText());
                builder.Append(srcString);
                builder.AppendLine();
                return builder.ToString();
            }

            // 1行の長さより大きい場合
            if (this._maxLineLength < byteLength)
            {
                if (enableCRLFifTooLong)
                {
                    builder.AppendLine();
                    // インデント長さより加算
                    int margin = this._maxLineLength - service.GetByteLength(srcString) - service.GetByteLength(this.GetIndentText());

                    // After the break, a value that fits beside its own margin is right-aligned to
                    // the full width; otherwise it is placed after the indent without padding.
                    // With width 60, level 0 and a 10-byte value the margin is 50, so the value is
                    // padded to 60 bytes.
                    string paddedString = margin < service.GetByteLength(srcString) ?
                                          this.GetIndentText() + srcString : service.PadLeft(srcString, this._maxLineLength);
                    builder.Append(paddedString);
                    builder.AppendLine();
                    return builder.ToString();
                }
            }

            // バイト数に合わせて文字を埋めて出力
            builder.Append(service.PadLeft(srcString, this._maxLineLength - service.GetByteLength(distString)));

            // The line fits: the value was padded to the width left after distString, so "Name:"
            // and "OK" at width 60 give "Name:", 53 spaces and "OK", 60 bytes in all, before this
            // line break.
            builder.AppendLine();

            return builder.ToString();
        }

        public TextReportIndent CreateIndent(int offset)
        {
            // A level below zero is raised to 0, so level 1 with offset -3 gives level 0; the line
            // width is copied to the new instance either way.
            if (this._indentIndex + offset < 0)
            {
                // 0以下はありえないので0で返す
                TextReportIndent indent1 = new TextReportIndent(0);
                indent1.SetMaxLineLength(this._maxLineLength);
                return indent1;
            }

            TextReportIndent indent2 = new TextReportIndent(this._indentIndex + offset);
            indent2.SetMaxLineLength(this._maxLineLength);
            return indent2;
        }
    }
}
