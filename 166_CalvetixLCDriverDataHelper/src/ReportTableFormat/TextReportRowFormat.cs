using System.Linq;
using System.Text;

namespace Calvetix.LCDriver.DataHelper.ReportTableFormat
{
    /// <summary>
    /// A class that defines format for row report.
    /// </summary>
    public class TextReportRowFormat
    {
        private int _cellLength;

        /// <summary>
        /// Initializes a new instance of the <see cref="TextReportRowFormat"/> class.
        /// </summary>
        /// <param name="cellLength_withoutSpace">Cell Length, Intented length must not be included.</param>
        public TextReportRowFormat(int cellLength_withoutSpace)
        {
            _cellLength = cellLength_withoutSpace;
        }

        /// <summary>
        /// Get right-aligned cell string by using <c>_cellLength</c>.
        /// </summary>
        /// <param name="cellData"><c>ParameterData</c> instance</param>
        /// <returns>Right-aligned cell string by using <c>_cellLength</c></returns>
        public string GetCellStringRight(ParameterData cellData)
        {
            string value = cellData.ToValueStringForTable();
            return GetCellStringRight(value);
        }

        /// <summary>
        /// Get right-aligned or left-aligned cell text by using <c>_cellLength</c>.
        /// </summary>
        /// <param name="cellData">string data</param>
        /// <param name="isRight">Whether right-aligned or left-aligned</param>
        /// <returns> 
        /// right-aligned or left-aligned cell text by using <c>_cellLength</c>.
        /// </returns>
        public string GetCellStringRightLeft(string cellData, bool isRight)
        {
            // A zero-width cell renders as nothing. Hidden columns rely on this to vanish.
            if( _cellLength == 0 )
            {
                return string.Empty;
            }
            // Empty input becomes a single space so the cell still pads out to full width.
            string userInputCellData = string.IsNullOrEmpty(cellData) ? " " : cellData;

            StringOperationService strOperator = new StringOperationService();

            // Splitting on '\r' and '\n' separately turns each "\r\n" into an extra empty line,
            // which is then padded as a blank line.
            string[] cellDataLines = userInputCellData.Split(new char[] { '\r', '\n' });
            StringBuilder resultBuilder = new StringBuilder();
            for( int currentLine = 0; currentLine < cellDataLines.Count(); currentLine++)
            {
                string oneLine = cellDataLines[currentLine];

                // Width is compared in bytes, matching how GetCellLength measured the column.
                if( _cellLength < strOperator.GetByteLength( oneLine ) )
                {
                    // over the cell length
                    // wrap the string
                    WrappedTextFactory factory =
                        new WrappedTextFactory(_cellLength);

                    string wrappedText = factory.Create(oneLine);

                    resultBuilder.Append(wrappedText);
                }
                else
                {
                    // pad the string
                    string oneLineText = isRight ?
                        strOperator.PadLeft(oneLine, _cellLength) :
                        strOperator.PadRight(oneLine, _cellLength);

                    resultBuilder.Append(oneLineText);
                }
                if (currentLine < cellDataLines.Count() - 1)
                {
                    resultBuilder.AppendLine();
                }
            }
            return resultBuilder.ToString();
        }


        /// <summary>
        /// Get right-aligned cell text by using <c>_cellLength</c>.
        /// </summary>
        /// <param name="cellData">string data</param>
        /// <returns> 
        /// right-aligned cell text by using <c>_cellLength</c>.
        /// </returns>
        public string GetCellStringRight(string cellData)
        {
            return GetCellStringRightLeft(cellData, true);
        }

        /// <summary>
        /// Get left-aligned cell text by using <c>_cellLength</c>.
        /// </summary>
        /// <param name="cellData"><c>ParameterData</c> instance</param>
        /// <returns> 
        /// left-aligned cell text by using <c>_cellLength</c>.
        /// </returns>
        public string GetCellStringLeft(ParameterData cellData)
        {
            string value = cellData.ToValueStringForTable();
            // This empty-to-space substitution repeats the one inside GetCellStringRightLeft, so
            // it has no further effect.
            string userInputCellData = string.IsNullOrEmpty(value) ? " " : value;
            return GetCellStringRightLeft(userInputCellData, false);
        }

        /// <summary>
        /// Get string only contain sequence of "-".
        /// </summary>
        /// <returns>string only contain sequence of "-". 
        ///  Empty string if CellLength is 0.</returns>
        public string GetSeparatorLine()
        {
            if (_cellLength == 0)
            {
                return string.Empty;
            }

            StringBuilder result = new StringBuilder();
            for (int count = 0; count < _cellLength; count++)
            {
                result.Append("-");
            }

            return result.ToString();
        }

        /// <summary>
        /// To check whether the cell length is 0.
        /// </summary>
        /// <returns>
        /// True if the cell lenth is 0.
        /// Or false.
        /// </returns>
        public bool IsCelllengthZero()
        {
            return _cellLength == 0;
        }
    }
}
