/*
 * Lays out text-report lines within a fixed byte width, 60 unless changed, at an indent level made
 * of three-space units. It reports how many bytes are left on a line, computes the spacing between
 * parameters that share a line, and right-aligns a value after a label. All widths are byte counts
 * from StringOperationService. CreateIndent makes a deeper or shallower instance that keeps the
 * same width.
 */
using System.Collections.Generic;
using System.Text;

namespace Calvetix.LCDriver.DataHelper
{
    public class TextReportIndent
    {
        private int _maxLineLength;
        private int _indentIndex;
        private readonly int DEFAULT_MAX_LINE_LENGTH = 60;
        private readonly string TAB_STRING = "   ";

        public TextReportIndent(int indentIndex)
        {
            _indentIndex = indentIndex;
            _maxLineLength = DEFAULT_MAX_LINE_LENGTH;
        }

        public void SetMaxLineLength(int maxLineLength)
        {
            _maxLineLength = maxLineLength;
        }

        /// <summary>
        /// Bytes left on the line after occupiedString; the result is negative when the text
        /// already overflows.
        /// </summary>
        public int GetLeft(string occupiedString)
        {
            StringOperationService service = new StringOperationService();
            return _maxLineLength - service.GetByteLength(occupiedString);
        }

        /// <summary>
        /// Also subtracts the indent. Example: width 60, level 2 (6 bytes), 10-byte text gives 60 -
        /// 10 - 6 = 44.
        /// </summary>
        public int GetLeftWithoutIndent(string occupiedString)
        {
            StringOperationService service = new StringOperationService();
            return (_maxLineLength - service.GetByteLength(occupiedString)) - service.GetByteLength(GetIndentText());
        }

        public int GetIndentIndex()
        {
            return _indentIndex;
        }

        private string GetIndentStringByNumber(int number)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < number; i++)
            {
                sb.Append(TAB_STRING);
            }
            return sb.ToString();
        }

        public string GetIndentText()
        {
            return GetIndentStringByNumber(_indentIndex);
        }

        /// <summary>
        /// Spreads the spare bytes evenly over the gaps between values. Example: width 60, level 1
        /// (3 bytes), three 10-byte values: spare 60 - 30 - 3 = 27, two gaps, so each separator is
        /// 13 spaces and the remainder is dropped. An empty or one-item list gives an empty string.
        /// </summary>
        public string GetSeparator(List<ParameterData> parametersOnOneLine)
        {
            if (parametersOnOneLine.Count <= 1)
            {
                return string.Empty;
            }

            StringOperationService service = new StringOperationService();

            int totalLength = 0;
            foreach (ParameterData parameter in parametersOnOneLine)
            {
                totalLength += service.GetByteLength(parameter.ToValueUnitString());
            }

            // スペースを必ず一つは入れるようにする
            if ((totalLength + (this._indentIndex * service.GetByteLength(this.TAB_STRING))) > _maxLineLength)
            {
                return " ";
            }

            int emptyLength = _maxLineLength - totalLength - (this._indentIndex * service.GetByteLength(this.TAB_STRING));
            int length = (emptyLength / (parametersOnOneLine.Count - 1)) < 1 ? 1 : (emptyLength / (parametersOnOneLine.Count - 1));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                sb.Append(" ");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Public form that moves an over-long value onto its own line.
        /// </summary>
        public string AppendToRightMargin(string distString, string srcString)
        {
            return AppendToRightMargin_CRLF(distString, srcString, true);
        }

        public string CreateTabAndValueString(string valueString)
        {
            return AppendToRightMargin_CRLF(GetIndentText(), valueString, false);
        }

        /// <summary>
        /// Three outcomes. If everything fits, the label is followed by the value left-padded to
        /// end at the width. If it is too long and line breaks are off, the label, the indent and
        /// the value stay on one line. If it is too long and line breaks are on, the label ends the
        /// line and the value goes on the next one. The length check counts the indent as well as
        /// both strings.
        /// </summary>
        private string AppendToRightMargin_CRLF(string distString, string srcString, bool enableCRLFifTooLong)
        {
            StringBuilder resultString = new StringBuilder();
            StringOperationService service = new StringOperationService();
            var length = service.GetByteLength(this.GetIndentText()) + service.GetByteLength(distString) + service.GetByteLength(srcString);


            resultString.Append(distString);

            if (_maxLineLength < length && enableCRLFifTooLong == false)
            {
                resultString.Append(this.GetIndentText());
                resultString.Append(srcString);
                resultString.AppendLine();
                return resultString.ToString();
            }
            else if (_maxLineLength < length & enableCRLFifTooLong == true)
            {
                resultString.AppendLine();

                // On the new line the value is indented rather than right-aligned when the room
                // left after it and the indent is smaller than the value. Example: width 60, level
                // 0, 40-byte value gives 60 - 40 = 20 < 40, so it is indented.
                var str = (_maxLineLength - service.GetByteLength(srcString)) - service.GetByteLength(this.GetIndentText()) < service.GetByteLength(srcString) ? this.GetIndentText() + srcString : service.PadLeft(srcString, _maxLineLength);
                resultString.Append(str);
                resultString.AppendLine();
                return resultString.ToString();
            }

            // Pads the value so label and value end exactly at the width. Example: width 60,
            // 20-byte label, 10-byte value gives 30 spaces.
            resultString.Append(service.PadLeft(srcString, (_maxLineLength - service.GetByteLength(distString))));
            resultString.AppendLine();
            return resultString.ToString();
        }

        /// <summary>
        /// A level that would go below zero is clamped to 0; the line width is copied in both
        /// cases.
        /// </summary>
        public TextReportIndent CreateIndent(int offset)
        {
            if (this._indentIndex + offset < 0)
            {
                var textReportIndent = new TextReportIndent(0);
                textReportIndent.SetMaxLineLength(this._maxLineLength);
                return textReportIndent;
            }

            var info = new TextReportIndent(this._indentIndex + offset);
            info.SetMaxLineLength(this._maxLineLength);
            return info;
        }
    }
}
