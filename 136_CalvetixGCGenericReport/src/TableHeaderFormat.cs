/*
 * Builds the header block of a table: the section title, then the column-name row, an optional
 * unit row and a dashed rule, each ending in a line break. Only the first list element is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.GCGenericReport {
    public class TableHeaderFormat : IReportFormat {
        private TextReportIndent _indent;
        private TableDefinition _format;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="indent">Indent instance</param>
        /// <param name="format">Format for Table</param>
        public TableHeaderFormat(TextReportIndent indent, TableDefinition format) {
            _indent = indent;
            _format = format;
        }

        public string GetReportLine(List<ReportStringValue> elementCollection) {
            if (elementCollection.Count() == 0) {
                return string.Empty;
            }

            ReportStringValue headerElement = elementCollection.First();
            string sectionName = headerElement.GetReprotName();
            string id = headerElement.GetID();
            // When the first element has no name, its ID is shown as the title instead.
            string indentSectionName = string.IsNullOrEmpty(sectionName) ? id : sectionName;
            string indentedName = _indent.GetIndentedString(indentSectionName);
            // These rows use the indent held by the TableDefinition, while the title uses this
            // class's own indent.
            string itemHeader = _format.GetItemHeader();
            string unitHeader = _format.GetUnitHeader();
            string lineHeader = _format.GetLineHeader();

            StringBuilder builder = new StringBuilder();
            builder.AppendLine(indentedName);
            builder.AppendLine(itemHeader);
            // The unit row is skipped when no column has a unit name.
            if (!_format.IsEmptyUnitNames()) {
                builder.AppendLine(unitHeader);
            }
            builder.AppendLine(lineHeader);
            
            return builder.ToString();
        }
    }
}
