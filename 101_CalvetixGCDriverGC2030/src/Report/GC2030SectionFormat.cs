/*
 * Formats one report line from a list of name-value elements so that it fits the content width
 * given by the indent. A single element becomes its name, optionally wrapped in a marker, followed
 * by the value aligned to the right edge. If name and value do not fit together, they go on two
 * lines instead, each wrapped when longer than the width. Two or more elements become "name:value"
 * pieces spread across the width with equal gaps. Lengths are measured by ByteOperationString, and
 * every non-empty result passes through the indent's GetIndentedString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Calvetix.GCGenericReport;

namespace Calvetix.GCDriver.GC2030.Report
{
    ///<summary>
    /// 最も頻繁に使われるフォーマット。
    /// ０行目に「ヘッダ」、１行目に「具体的な値」が入るパターン
    ///</summary>
    ///<remarks>
    ///一つのラインのレポートを生成
    ///CommonNumber(strLine);//count=1
    ///CommonBoolean(strLine);//count=1
    ///CommonString(strLine);//count=1
    ///CommonEnum(strLine);//count=1
    ///CommonTable(langTable, valTable, numberFormat);//count=2
    ///CommonPairNumber(parameterName, parameterNumberValue, numberFormat);//count=2
    ///CommonPairString(parameterName, parameterValue, valueWithUnit);//count=2
    ///CommonPairBoolean(parameterName, parameterBoolValue);//count=2
    ///CommonPairStatus(parameterName, parameterStatus);//count=2
    ///CommonPairOnOff(parameterName, parameterBoolValue);//count=2
    ///CommonPairUseNotUse(parameterName, parameterBoolValue);//count=2
    ///CommonPairRuns(parameterName, parameterBoolValue);//count=2
    ///CommonPairYesNo(parameterName, parameterBoolValue);//count=2
    ///</remarks> 
    public class GC2030SectionFormat : IReportFormat
    {
        ///<summary> ヘッダリストインスタンス </summary>
        private TextReportIndent _indent;

        ///<summary> 囲いマーク分類 </summary>
        private Marker _marker = Marker.None;

        ///<summary> 囲いマーク分類enum</summary>
        public enum Marker
        {
            /// <summary>囲いマーク[]</summary>
            SquareBracket = 0,
            /// <summary>囲いマーク==</summary>
            Equal = 1,
            /// <summary>囲いマーク＜＞</summary>
            Inquality = 2,
            /// <summary>なし</summary>
            None = 9,
        }

        ///<summary> コンストラクタ </summary>
        public GC2030SectionFormat(TextReportIndent indent, Marker marker)
        {
            _indent = indent;
            _marker = marker;
        }

        ///<see cref="IReportFormat"/>
        public string GetReportLine(List<ReportStringValue> elementCollection)
        {
            var totalLength = _indent.GetContentsLength();

            // An empty list returns an empty string without any indentation.
            if(elementCollection.Count == 0)
            {
                return string.Empty;
            }

            //1エレメント
            if (elementCollection.Count == 1)
            {
                return GetOneItemReportLine(elementCollection.First());
            }

            return GetItemsReportLine(elementCollection);
        }

        ///<summary>アイテム１すべての行を作成します。 </summary>
        private string GetOneItemReportLine(ReportStringValue reportElement)
        {
            int totalLength = _indent.GetContentsLength();
            var valueText = reportElement.GetReportValue();
            var reportName = reportElement.GetReprotName();
            // None leaves the name bare, as does any value with no case here. For example, Equal
            // turns "Oven" into "=Oven=".
            switch (_marker)
            {
                case Marker.Equal:
                    reportName = "=" + reportName + "=";
                    break;
                case Marker.Inquality:
                    reportName = "<" + reportName + ">";
                    break;
                case Marker.SquareBracket:
                    reportName = "[" + reportName + "]";
                    break;

            }
            var nameText = new ByteOperationString(reportName);
            var valText = new ByteOperationString(valueText);
            // The two-line layout is used when name plus value reach the width, including an exact
            // fit. With width 28, a name of 10 and a value of 18 total 28, so the line splits.
            if (totalLength <= nameText.GetLength() + valText.GetLength())
            {// setname+setValueが28文字を超える場合、改行が発生するので、一応。
                return _indent.GetIndentedString(GetMultilineStrings(nameText, valText, totalLength));
            }
            else
            {
                //28
 //               →["AUX Temp Trace" Start                                ]   
 //               →           Side-A-Heater : Not Used   

                int paddedLength = totalLength - nameText.GetLength();
                // The value is padded on the left to the width minus the name length, so it ends
                // at the right edge. With width 28 and the 6-long name "[Oven]", the value is
                // padded to 22.
                var paddedLeft = valText.CreatePaddedLeft(paddedLength);
                StringBuilder sb = new StringBuilder(reportName);
                sb.Append(paddedLeft);
                sb.AppendLine();
                var reportLine = sb.ToString();

                return _indent.GetIndentedString(reportLine);
            }
        }

        ///<summary>アイテム１から最大の行を作成します。 </summary>
        private string GetItemsReportLine(List<ReportStringValue> reportElement)
        {
            var totalLength = _indent.GetContentsLength();

            List< ByteOperationString> convertedCollection = ConvertStringCollection(reportElement);

            var totalParameterValueLength = GetTotalLength(convertedCollection);

            var itemCount = convertedCollection.Count(); //2

            // itemCount is at least 2 here, because GetReportLine handles counts 0 and 1, so the
            // divisor is never zero. With width 40 and three pieces totalling 25, each gap is
            // (40-25)/2 = 7. Integer division drops the remainder, so the line reaches 39.
            var spaceLength = (totalLength - totalParameterValueLength) / (itemCount - 1);

            string content = GetContentString(convertedCollection, spaceLength);

            return _indent.GetIndentedString(content);
        }

        ///<summary> まとめて行長を取得する(スペースを含む) </summary>
        private List< ByteOperationString> ConvertStringCollection(List<ReportStringValue> reportElement)
        {
            List< ByteOperationString> convertedCollection = new List< ByteOperationString>();

            foreach (var one in reportElement)
            {
                StringBuilder oneTotalStringBuilder = new StringBuilder();
                // Name and value are joined by ":" with no spaces, and this combined length is
                // what the gap calculation uses.
                oneTotalStringBuilder.Append(one.GetReprotName());
                oneTotalStringBuilder.Append(":");
                oneTotalStringBuilder.Append(one.GetReportValue());
                ByteOperationString oneTotalString = new ByteOperationString(oneTotalStringBuilder.ToString());
                convertedCollection.Add(oneTotalString);
            }
            return convertedCollection;
        }

        ///<summary>誰か一人でも、長い文字列を持っていたら、行から溢れる</summary>
        ///<param name="elementCollection">生のString</param>
        ///<returns>TextElementList</returns>
        private int GetTotalLength(List< ByteOperationString> elementCollection)
        {
            int totalParameterValueLength = 0;

            foreach (var one in elementCollection)
            {
                totalParameterValueLength += one.GetLength();
            }
            return totalParameterValueLength;
        }

        ///<summary>文字列一覧から１行の文字列を構築 </summary>
        ///<param name="elementCollection">生のString</param>
        ///<param name="spaceLength">内容の長さ、スペースの長さ</param>
        ///<returns>行行全体の文字列</returns>
        private string GetContentString(List< ByteOperationString> elementCollection, int spaceLength)
        {
            StringBuilder contentStringBuilder = new StringBuilder();

            for (int i = 0; i < elementCollection.Count(); i++)
            {
                int spaceLengthToPad;
                // The last piece gets no trailing gap, so gaps appear only between pieces.
                if (i == elementCollection.Count() - 1)
                {
                    spaceLengthToPad = 0;
                }
                else
                {
                    spaceLengthToPad = spaceLength;
                }

                var elementLength = elementCollection[i].GetLength() + spaceLengthToPad;

                // Each piece is padded on the right to its own length plus the gap.
                string paddedLengthString = elementCollection[i].CreatePaddedRight(elementLength);
                contentStringBuilder.Append(paddedLengthString);
            }
            contentStringBuilder.AppendLine();
            return contentStringBuilder.ToString();

        }

        ///<summary>文字列二つを１行の複数行の文字列を構築 </summary>
        ///<param name="itemString">項目名行文字列</param>
        ///<param name="valueString">値行文字列</param>
        ///<param name="totalLength">折り返し最大長</param>
        ///<returns>行行全体の文字列(４行)</returns>
        private string GetMultilineStrings(
            ByteOperationString itemString,
            ByteOperationString valueString,
            int totalLength)
        {
            StringBuilder stringBuilder = new StringBuilder();

            String padItemName;
            // The name is padded on the right to the full width when it fits, and is wrapped
            // otherwise.
            if (itemString.GetLength() <= totalLength)
            {
                padItemName = itemString.CreatePaddedRight(totalLength);
            }
            else
            {
                padItemName = DivideOneLineToMultiline(itemString, false, totalLength);
            }
            stringBuilder.Append(padItemName);
            stringBuilder.AppendLine();

            String padValue;
            if (valueString.GetLength() <= totalLength)
            {
                // A value that fits is padded on the left to the full width, which aligns it to
                // the right under the name.
                padValue = valueString.CreatePaddedLeft(totalLength);
            }
            else
            {
                padValue = DivideOneLineToMultiline(valueString, false, totalLength);
            }

            stringBuilder.Append(padValue);

            stringBuilder.AppendLine();

            return stringBuilder.ToString();
        }

        ///<summary>文字列をtotalLength文字に収まらせて、折り返す。　 </summary>
        ///<param name="oneLineString">１行の文字列</param>
        ///<param name="paddedRight">折り返された行はそろえるかどうか</param>
        ///<param name="totalLength">折り返し最大長</param>
        ///<returns>折り返した文字列</returns>
        private String DivideOneLineToMultiline(ByteOperationString oneLineString, bool paddedRight, int totalLength)
        {
            string wrappedString = oneLineString.CreateWrapped(totalLength);

            // The wrapped text is split on CRLF with empty entries removed, so blank lines are
            // dropped. Each remaining line is then padded to the width and ended with a newline.
            String[] wrappedLines = wrappedString.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            StringBuilder outputSb = new StringBuilder();
            foreach (var oneLine in wrappedLines)
            {
                var oneByte = new ByteOperationString(oneLine);
                outputSb.AppendLine(oneByte.CreatePaddedRight(totalLength));//右寄せはしない
            }
            return outputSb.ToString();
            //この時点で指定文字数以内は折り返し済
        }

    }


}
