using System.Linq;


namespace Calvetix.LCDriver.DataHelper.ReportParameterFormat
{
    /// <summary>
    /// Define Comment Parameter Format
    /// </summary>
    public class CommentParameterFormat : IReportParameterFormat
    {
        /// <summary>
        /// Get Report Line.
        /// </summary>
        /// <param name="parameterData">The parameter data.</param>
        /// <param name="indent">indent data</param>
        /// <param name="useSubIndentText">
        /// Whether use sub indent text.</param>
        /// <returns>Report text</returns>
        public string GetReportLine(ParameterData parameterData, 
            TextReportIndent indent, bool useSubIndentText)
        {
            // With the sub indent the comment is written one level deeper.
            if (useSubIndentText)
            {
                indent = indent.CreateIndent(1);
            }

            // The wrap width is whatever room is left on the line after the indent.
            WrappedTextFactory strCreator = new WrappedTextFactory(indent.GetLeftWithoutIndent(string.Empty));
            string strWrap = strCreator.Create(parameterData.Value);

            MultilineStringBuilder builder = new MultilineStringBuilder();
            builder.Append(indent.GetIndentText());
            // Only the first line gets the indent text from here; how wrapped lines are placed
            // depends on MultilineStringBuilder.
            builder.Append(strWrap);

            return builder.ToString();
        }
    }
}
