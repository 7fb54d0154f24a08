using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.GCGenericReport {
    /// <summary>
    /// Formats report items into one fixed-width line whose width is the indent's contents length;
    /// output always passes through the indent so every line gets the same prefix.
    /// </summary>
    public class DefaultFormat : IReportFormat {
        private TextReportIndent _indent;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="indent">Indent instance.</param>
        /// <remarks>GetContentsLength() is used to calculate line length.</remarks>
        public DefaultFormat(TextReportIndent indent) {
            _indent = indent;
        }

        public string GetReportLine(List<ReportStringValue> elementCollection) {
            // This value is not used here; each helper reads the contents length again.
            int maxLength = _indent.GetContentsLength();
            // An empty list produces an empty string, not a blank line.
            if (elementCollection.Count == 0) {
                return string.Empty;
            }
            
            // A single item is laid out as name on the left and value right-aligned; two or more
            // items are spread across the line.
            if (elementCollection.Count == 1) {
                return GetOneItemReportLine(elementCollection.First());
            }

            return GetItemsReportLine(elementCollection);
        }

        /// <summary>
        /// Retrieves one line in a report.
        /// </summary>
        /// <param name="reportElement">One item to report.</param>
        /// <returns>A report string of one item.</returns>
        private string GetOneItemReportLine(ReportStringValue reportElement) {
            int maxLength = _indent.GetContentsLength();
            string valueString = reportElement.GetReportValue();
            string separatorString = ":";
            // The colon is counted in the name width, so "Gain:" with a contents length of 60
            // leaves 55 columns for the value.
            string nameWithUnitString = reportElement.GetReprotName() + separatorString;

            ByteOperationString nameString = new ByteOperationString(nameWithUnitString);
            ByteOperationString unitString = new ByteOperationString(valueString);

            // Equality also goes multiline, so a single-line pair always keeps at least one column
            // between the colon and the value.
            bool checkMultiline = maxLength <= nameString.GetLength() + unitString.GetLength();
            if (checkMultiline) {
                return _indent.GetIndentedString(GetMultilineStrings(nameString, unitString, maxLength));
            }
            
            // For example, with 60 columns and a 10-wide name, the value is padded on the left to
            // 50 and ends at column 60.
            int valueLength = maxLength - nameString.GetLength();
            string paddedValue = unitString.CreatePaddedLeft(valueLength);
            StringBuilder bulder = new StringBuilder(nameWithUnitString);
            bulder.Append(paddedValue);
            // The trailing line break is kept by GetIndentedString, so callers can concatenate
            // lines directly.
            bulder.AppendLine();

            string contents = bulder.ToString();
            return _indent.GetIndentedString(contents);
        }

        /// <summary>
        /// Reports multi items in one line.
        /// </summary>
        /// <param name="reportElement">Items to report.</param>
        /// <returns>A report string of one report line.</returns>
        private string GetItemsReportLine(List<ReportStringValue> reportElement) {
            int maxLength = _indent.GetContentsLength();
            List<ByteOperationString> nameUnitPairString = ConvertStringCollection(reportElement);
            int totalLength = GetTotalLength(nameUnitPairString);

            int emptyLength = maxLength - totalLength;
            // Gaps are the spaces between items, one fewer than the item count; this path is
            // reached only with two or more items, so the divisor is never zero.
            int spaceItemCount = nameUnitPairString.Count() - 1;
            // Integer division drops the remainder, so the last item may end short of the right
            // edge. For example, 60 columns minus 47 used gives 13 spare over 2 gaps, 6 each, and
            // 1 column is left unused. When the items leave less than one column per gap, each
            // item is reported on its own line instead.
            if (emptyLength < spaceItemCount) {
                StringBuilder lines = new StringBuilder();
                foreach (ReportStringValue element in reportElement) {
                    lines.Append(GetOneItemReportLine(element));
                }
                return lines.ToString();
            }
            int spaceLength = emptyLength / spaceItemCount;
            string reportString = GetContentString(nameUnitPairString, spaceLength);

            return _indent.GetIndentedString(reportString);
        }

        /// <summary>
        /// Calculates that the specified items are on one line.
        /// </summary>
        /// <param name="reportElement">Items to report.</param>
        /// <returns>Contents to be reported.Combined item name and value.</returns>
        private List<ByteOperationString> ConvertStringCollection(List<ReportStringValue> reportElement) {
            // Each entry is "name:value" with no space, measured as one unit for spacing.
            List<ByteOperationString> nameValuePairList = new List<ByteOperationString>();
            
            foreach(var element in reportElement) {
                StringBuilder builder = new StringBuilder();
                builder.Append(element.GetReprotName());
                builder.Append(":");
                builder.Append(element.GetReportValue());
                ByteOperationString nameValueString = new ByteOperationString(builder.ToString());
                nameValuePairList.Add(nameValueString);
            }
            return nameValuePairList;
        }

        /// <summary>
        /// The sum of item name and a report length is calculated.
        /// </summary>
        /// <param name="elementCollection">One collection of ReportStringValue.</param>
        /// <returns>Report length.</returns>
        private int GetTotalLength(List<ByteOperationString> elementCollection) {
            int totalLength = 0;
            foreach (ByteOperationString itemString in elementCollection) {
                totalLength += itemString.GetLength();
            }
            
            return totalLength;
        }

        /// <summary>
        /// A string for a report is created.
        /// </summary>
        private string GetContentString(List<ByteOperationString> elementCollection, int spaceLength) {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < elementCollection.Count(); i++) {
                // The last item gets no trailing padding, so the spacing sits only between items.
                int eachSpaceLength = (i == elementCollection.Count() - 1) ? 0 : spaceLength;
                int itemLength = elementCollection[i].GetLength() + eachSpaceLength;
                string stringElement = elementCollection[i].CreatePaddedRight(itemLength);
                stringBuilder.Append(stringElement);
            }
            
            stringBuilder.AppendLine();

            return stringBuilder.ToString();
        }

        /// <summary>
        /// When item name and a value become longer than a contents length, they are divided into multi lines.
        /// </summary>
        /// <param name="itemString">Name and unit of item to report.</param>
        /// <param name="valueString">Value in the case where there is an item specified.</param>
        /// <param name="totalLength">The length of one row for a report.</param>
        /// <returns>A report string that is divided into a multi line.</returns>
        /// <remarks>The contents are right-justified based on totalLength.</remarks>
        private string GetMultilineStrings(ByteOperationString itemString, ByteOperationString valueString, int totalLength) {
            StringBuilder stringBuilder = new StringBuilder();
            string itemContentsString = string.Empty;
            if (itemString.GetLength() <= totalLength) {
                itemContentsString = itemString.CreatePaddedRight(totalLength);
            }
            else {
                // A wrapped value is left-aligned, unlike a value that fits on one line.
                itemContentsString = DivideOneLineToMultiline(itemString, false, totalLength);
            }
            stringBuilder.Append(itemContentsString);
            stringBuilder.AppendLine();
            string valueContentsString = string.Empty;
            if (valueString.GetLength() <= totalLength) {
                valueContentsString = valueString.CreatePaddedLeft(totalLength);
            }
            else {
                valueContentsString = DivideOneLineToMultiline(valueString, false, totalLength);
            }
            stringBuilder.Append(valueContentsString);
            stringBuilder.AppendLine();

            return stringBuilder.ToString();
        }

        /// <summary>
        /// It processes when an item report exceeds 1 line. 
        /// </summary>
        /// <returns>It is divided into more than one lines and returns.</returns>
        private string DivideOneLineToMultiline(ByteOperationString oneLineString, bool paddedRight, int totalLength) {
            string wrappedString = oneLineString.CreateWrapped(totalLength);
            // CreateWrapped separates lines with Environment.NewLine; empty lines are dropped.
            string[] multilinesString = wrappedString.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            StringBuilder builder = new StringBuilder();
            foreach(string lineString in multilinesString) {
                ByteOperationString itemString = new ByteOperationString(lineString);
                builder.AppendLine(itemString.CreatePaddedRight(totalLength));
            }

            return builder.ToString();
        }
    }
}
