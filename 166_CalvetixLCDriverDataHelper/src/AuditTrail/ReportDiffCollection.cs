/*
 * Holds an ordered list of per-item ReportDiff objects and renders them in one of two ways: as
 * plain text with one line per diff, or as an XML array of audit trail entries. Callers add diffs
 * with AddReportDiff and may call RemoveSame first so that unchanged items drop out. Plain-text
 * output does no filtering of its own.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;


namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// A class to manage the collection of <c>ReportDiff</c>
    /// </summary>
    public class ReportDiffCollection
    {
        private List<ReportDiff> _reportDiffCollection = new List<ReportDiff>();

        /// <summary>
        /// Adds the report diff.
        /// </summary>
        /// <param name="reportDiff">The report diff.</param>
        public void AddReportDiff(ReportDiff reportDiff)
        {
            _reportDiffCollection.Add(reportDiff);
        }
        /// <summary>
        /// Removes the same.
        /// </summary>
        public void RemoveSame()
        {
            // AreSame recomputes each diff's create, update, delete or same state, using the
            // comparator held by that diff.
            _reportDiffCollection.RemoveAll(diff => diff.AreSame());
        }

        /// <summary>
        /// To the report string.
        /// </summary>
        /// <returns>report string.</returns>
        public string ToReportString()
        {
            if (_reportDiffCollection.Count == 0)
            {
                return string.Empty;
            }

            StringBuilder builder = new StringBuilder();

            foreach( var diff in _reportDiffCollection )
            {
                // Each diff ends with a line break, so a Same diff still in the list writes an
                // empty string and becomes a blank line.
                builder.AppendLine(diff.ToReportString());
            }

            return builder.ToString();
        }

        /// <summary>
        /// to the xml string.
        /// </summary>
        /// <returns>XML string</returns>
        public string ToXML()
        {
            var entryColl = new List<AuditTrailEntryType>();

            foreach (ReportDiff oneDiff in _reportDiffCollection)
            {
                OperationEnum operation;
                // TryGetOperationEnum returns false only for Same, so unchanged items are left out
                // of the XML even when RemoveSame was not called.
                if (oneDiff.TryGetOperationEnum(out operation))
                {
                    var entry = new AuditTrailEntryType()
                    {
                        Operation = operation,
                        AuditTrailText = oneDiff.ToReportString()
                    };
                    entryColl.Add(entry);
                }
            }

            ArrayOfAuditTrailEntryType xmlCollector = new ArrayOfAuditTrailEntryType()
            {
                AuditTrailEntryType = entryColl.ToArray()
            };

            XmlSerializer serializer = ArrayOfAuditTrailEntryType.Serializer;
            StringWriter writer = new StringWriter();
            string result = string.Empty;
            // Any serialization failure is passed on to the caller.
            try
            {
                serializer.Serialize(writer, xmlCollector);
                result = writer.ToString();
            }
            finally
            {
                // Close runs in finally, so the writer is released whether or not Serialize
                // throws.
                writer.Close();
            }
            return result;
        }
    }
}
