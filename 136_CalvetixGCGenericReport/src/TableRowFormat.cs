/*
 * Renders one table row as a single line of cells sized by a shared TableDefinition. Each
 * element's ID picks its column width. A value that fits is passed through CreatePaddedLeft to
 * that width and a longer one through CreateWrapped. Cells are joined by single spaces, an
 * optional row-name cell comes first, and the finished line goes through the indent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCGenericReport
{
    /// <summary>
    /// This is the table row format class.
    /// </summary>
    public class TableRowFormat : IReportFormat
    {
        private TextReportIndent _indent;
        private TableDefinition _definition;
        /// <summary>
        /// Null or empty means the row has no row-name cell.
        /// </summary>
        private string _rowName;

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <param name="indent">Indent.</param>
        /// <param name="definition">Table definition.</param>
        public TableRowFormat(TextReportIndent indent, TableDefinition definition)
        {
            _indent = indent;
            _definition = definition;
            _rowName = null;
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <param name="indent">Indent.</param>
        /// <param name="definition">Table definition.</param>
        /// <param name="rowName">Row name for this row.</param>
        public TableRowFormat(TextReportIndent indent, TableDefinition definition, string rowName)
        {
            _indent = indent;
            _definition = definition;
            _rowName = rowName;
        }

        /// <summary>
        /// Returns the report line text.
        /// </summary>
        /// <param name="elementCollection">Report elements which should be formated.</param>
        /// <returns>Report line text.</returns>
        public string GetReportLine(List<ReportStringValue> elementCollection)
        {
            // A row with no cells yields an empty string, without indentation or any other text.
            if (elementCollection.Count() == 0)
            {
                return string.Empty;
            }

            var oneLineBuilder = new MultilineStringBuilder();

            // row name
            if ((_rowName != null) && (!string.IsNullOrEmpty(_rowName)))
            {
                // The row name's width is looked up under the fixed ID "RowName". If that width is
                // zero or less the cell is empty, but the following space is still written.
                var firstString = GetCellString(_rowName);
                oneLineBuilder.Append(firstString);

                oneLineBuilder.Append(" ");
            }

            // row content
            for (int oneCellIndex = 0; oneCellIndex < elementCollection.Count(); oneCellIndex++)
            {
                var oneCell = GetCellString(elementCollection[oneCellIndex]);
                // A cell whose width is zero or less comes back empty, yet its separator is still
                // appended, so it still adds a space. Example: if two cells pad to widths 4 and 6,
                // the line holds 4 + 1 + 6 positions before indentation.
                oneLineBuilder.Append(oneCell);

                // no separator after the last cell
                if (oneCellIndex != elementCollection.Count() - 1)
                {
                    oneLineBuilder.Append(" ");
                }
            }

            // create line
            var lineString = oneLineBuilder.ToString();
            var result = _indent.GetIndentedString(lineString);

            return result;
        }

        private string GetCellString(ReportStringValue element)
        {
            // get cell length
            var id = element.GetID();
            var cellLength = _definition.GetLength(id);
            if (cellLength <= 0)
            {
                return string.Empty;
            }

            // get value string
            var value = element.GetReportValueNoAdditional();
            var valueStringData = new ByteOperationString(value);
            // A value exactly as long as the width is padded, not wrapped.
            if (valueStringData.GetLength() <= cellLength)
            {
                return valueStringData.CreatePaddedLeft(cellLength);
            }
            else
            {
                return valueStringData.CreateWrapped(cellLength);
            }
        }

        private string GetCellString(string rowName)
        {
            var cellLength = _definition.GetLength("RowName");

            if (cellLength <= 0)
            {
                return string.Empty;
            }

            var valueStringData = new ByteOperationString(rowName);
            if (valueStringData.GetLength() <= cellLength)
            {
                return valueStringData.CreatePaddedLeft(cellLength);
            }
            else
            {
                return valueStringData.CreateWrapped(cellLength);
            }
        }
    }
}
