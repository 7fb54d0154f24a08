/*
 * Formats a section title for a text report. It takes the report name of the first element only,
 * ends it with a line break, and indents it when an indent object was supplied.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Calvetix.GCGenericReport;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// ReportFormat for the SectionTitle
    /// </summary>
    class SectionTitleFormat : IReportFormat
    {
        private TextReportIndent _indent;
        public SectionTitleFormat(TextReportIndent indent)
        {
            _indent = indent;
        }


        public string GetReportLine(List<ReportStringValue> elementCollection)
        {
            //  No Elements
            if(elementCollection.Count == 0 ){return string.Empty;}

            // From StringValue.GetReportName() return Name for ReportData
            var name = elementCollection[0].GetReprotName();

            // Build String
            StringBuilder sb = new StringBuilder();
            // AppendLine adds Environment.NewLine, so the title already ends with a line break
            // before it is indented.
            sb.AppendLine(name);

            // Indent
            if (_indent == null)
            {
                // A null indent leaves the title unindented.
                return sb.ToString();
            }
            var indented = _indent.GetIndentedString(sb.ToString());
            return indented;
        }
    }
}
