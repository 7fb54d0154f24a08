using System.Collections.Generic;
using System.Text;

namespace Calvetix.GCGenericReport
{
    /// <summary>
    /// This is the format class for title.
    /// </summary>
    public class ModelNameTitleFormat : IReportFormat
    {
        private string _modelName;

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <param name="modelName">Target model name.</param>
        public ModelNameTitleFormat(string modelName)
        {
            _modelName = modelName;
        }

        /// <summary>
        /// Returns the report line text.
        /// </summary>
        /// <param name="elementCollection">Report elements which should be formated.</param>
        /// <returns>Report line text.</returns>
        public string GetReportLine(List<ReportStringValue> elementCollection)
        {
            var oneLine = new ByteOperationString(_modelName);
            // The underline length uses ByteOperationString's measure, the same one used for
            // column widths, so the underline lines up with the same kind of text.
            var oneLineLength = oneLine.GetLength();
            var seperatorLine = RepeatedStringFactory.Create("=", oneLineLength);

            var builder = new StringBuilder();
            builder.AppendLine(_modelName);
            builder.AppendLine(seperatorLine);

            return builder.ToString();
        }
    }
}
