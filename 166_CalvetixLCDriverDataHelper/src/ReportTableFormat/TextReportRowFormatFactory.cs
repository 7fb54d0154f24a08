/*
 * Computes one width per table column and wraps each width in a TextReportRowFormat. A column's
 * width is the largest of its header name, the first row's unit and every row's table value, each
 * measured in StringOperationService byte lengths. The widths are summed with the indent, plus one
 * space between non-empty columns. If that estimate exceeds the maximum line length, only the last
 * column is shrunk so its cells wrap. The name-less Create reads header names from the first row
 * and hands over to the overload, which validates the table before computing any width.
 */
using System.Collections.Generic;
using System.Linq;


namespace Calvetix.LCDriver.DataHelper.ReportTableFormat
{
    /// <summary>
    /// A class that create <c>TextReportRowFormat</c> list instance.
    /// </summary>
    public class TextReportRowFormatFactory
    {
        private int _maxLineLength = 70;

        /// <summary>
        /// One extra byte is added to a non-empty header's width for every column except the first.
        /// </summary>
        private readonly int MIN_SPACE_CAPTION = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="TextReportRowFormatFactory"/> class.
        /// </summary>
        /// <param name="maxLineLength">Max line length for text report. (ignoring indentation)</param>
        public TextReportRowFormatFactory(int maxLineLength)
        {
            _maxLineLength = maxLineLength;
        }

        private int GetNumberOfParameters( TableData tableData )
        {
            List<RowData> rowDataCollection = tableData.Row;
            if( rowDataCollection == null || 
                rowDataCollection.Count == 0 )
            {
                return 0;
            }

            RowData firstRow = rowDataCollection.First();
            // The column count is taken from the first row only; ValidateData separately checks
            // that every row matches it.
            return firstRow.Parameter.Count;
        }

        private int GetCellLength( TableData tableData , 
            int columnIndex , string itemName )
        {
            if( tableData.Row == null ||
                tableData.Row.Count == 0 ||
                columnIndex < 0 ||
                tableData.Row.First().Parameter.Count <= columnIndex )
            {
                return 0;
            }

            var strOperator = new StringOperationService();

            ParameterData firstParameter = tableData.Row.First().Parameter[columnIndex ];
            int headerBytes = string.IsNullOrEmpty( itemName ) ?
                0 : strOperator.GetByteLength(itemName);
            if( columnIndex != 0 && headerBytes != 0 )
            {
                headerBytes += MIN_SPACE_CAPTION;
            }

            string unit = firstParameter.Unit;
            int unitLength = 0;
            if( !string.IsNullOrEmpty(unit ))
            {
                unitLength = strOperator.GetByteLength(unit); 
            }


            List<int> contentLengthCollection = new List<int>();
            foreach( RowData oneRow in tableData.Row )
            {
                // Indexing every row by columnIndex relies on all rows having the same parameter
                // count, which ValidateData ensures on the Create path.
                ParameterData oneParameterData = oneRow.Parameter[columnIndex];

                int currentContentLength = strOperator
                    .GetByteLength(oneParameterData.ToValueStringForTable());
                contentLengthCollection.Add(currentContentLength);
            }

            // Example: header "Flow" in column 1 gives 4 + 1 = 5, unit "mL/min" gives 6, and
            // values "1.0" and "10.25" give 3 and 5, so the width is 6. A column whose header,
            // unit and values are all empty gets 0.
            int maxLength = headerBytes;
            if (maxLength < unitLength)
            {
                maxLength = unitLength;
            }
            foreach( int contentLength in contentLengthCollection )
            {
                if( maxLength < contentLength )
                {
                    maxLength = contentLength;
                }
            }

            return maxLength;
        }



        private int[] CreateCellLengthCollection(
            TableData tableData , 
            int columnsCount,
            List<string> itemNameCollection)
        {
            int[] result = new int[columnsCount];

            // ValidateData has already checked this same count when called from Create, so the
            // null result is a second guard.
            if( itemNameCollection.Count != columnsCount )
            {
                return null;
            }
            
            for( int colIndex = 0 ; colIndex < columnsCount ; colIndex++ )
            {
                int maxLength = GetCellLength(tableData, colIndex, itemNameCollection[colIndex]);
                result[colIndex] = maxLength;
            }

            return result;
        }

        private int CalculateEstimatedTotalLength(
            TextReportIndent indent , 
            int[] cellLengthCollection)
        {
            StringOperationService strOperator = new StringOperationService();

            int indentLength = strOperator.GetByteLength(indent.GetIndentText());

            foreach (int length in cellLengthCollection)
            {
                // Zero-width columns add neither width nor a separating space.
                if (length != 0)
                {
                    indentLength += 1 + length;
                }
            }

            // Subtracting one leaves one space between each pair of columns instead of one per
            // column. For an indent of 4 and widths 6, 5, 0 and 8, the total is 4 + 7 + 6 + 9 - 1
            // = 25.
            indentLength--;

            return indentLength;
        }
        /// <summary>
        /// Create <c>TextReportRowFormat</c> for each column.
        /// </summary>
        /// <param name="tableData">table data.</param>
        /// <param name="indent">indent</param>
        /// <returns>column format info collection.
        /// <c>.Count</c> becomes 0, when the error occurs.</returns>
        public List<TextReportRowFormat> Create( 
            TableData tableData, TextReportIndent indent )
        {
            List<TextReportRowFormat> resultColl = new List<TextReportRowFormat>();

            if( tableData.Row == null ||
                tableData.Row.Count == 0 )
            {
                // A table without rows yields an empty list, the same signal the overload gives
                // for invalid input.
                return resultColl;
            }

            int columnsCount = GetNumberOfParameters(tableData );
            List<string> nameCollection = new List<string>();
            RowData firstRow = tableData.Row.First();
            for( int col = 0 ; col < columnsCount ; col++ )
            {
                // Header names come from the first row's parameter Name values, in column order.
                string oneName = firstRow.Parameter[col].Name;
                nameCollection.Add(oneName);
            }

            return Create( tableData, indent, nameCollection);
        }



        private bool ValidateData(TableData tableData, List<string> itemNameCollection)
        {
            if (tableData.Row == null ||
                tableData.Row.Count == 0)
            {
                return false;
            }

            int columnsCount = tableData.Row.First().Parameter.Count;
            if (itemNameCollection.Count != columnsCount)
            {
                return false;
            }

            foreach (RowData oneRow in tableData.Row)
            {
                if( columnsCount != oneRow.Parameter.Count )
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Create <c>TextReportRowFormat</c> for each column with specified name.
        /// </summary>
        /// <param name="tableData">table data.</param>
        /// <param name="indent">indent information.</param>
        /// <param name="itemNameCollection">collection of item name. 
        /// This order becomes 1st argument to 3rd argument.</param>
        /// <returns>
        /// column format information collection.
        /// <c>.Count</c> becomes 0, when the error occurs.</returns>
        public List<TextReportRowFormat> Create(TableData tableData, 
            TextReportIndent indent, List<string> itemNameCollection)
        {
            List<TextReportRowFormat> resultColl = new List<TextReportRowFormat>();

            // Rejects a table without rows, a name list whose length differs from the first row's
            // column count, and any row with a different column count. Each of these cases returns
            // an empty list.
            if (!ValidateData(tableData, itemNameCollection))
            {
                return resultColl;
            }


            int columnsCount = GetNumberOfParameters(tableData );

            int[] cellLengthCollection =
                CreateCellLengthCollection(tableData, columnsCount, itemNameCollection);
            if (cellLengthCollection == null)
            {
                return resultColl;
            }

            int estimatedTotalLength =
                CalculateEstimatedTotalLength(indent,  cellLengthCollection);

            if( estimatedTotalLength > _maxLineLength)
            {
                // Only the last column absorbs the overflow. With a maximum of 70, an estimate of
                // 80 and a last width of 20, the last width becomes 70 - 60 = 10.
                int newValue = _maxLineLength - (estimatedTotalLength - cellLengthCollection.Last());
                // If the other columns alone already reach the limit, newValue is zero or
                // negative, so the widths stay as computed and the line stays over the limit.
                if( 0 < newValue)
                {
                    cellLengthCollection[cellLengthCollection.Count() - 1] = newValue;
                }
            }

            foreach (int length in cellLengthCollection)
            {
                resultColl.Add(new TextReportRowFormat(length));
            }

            return resultColl;
        }
    }
}
