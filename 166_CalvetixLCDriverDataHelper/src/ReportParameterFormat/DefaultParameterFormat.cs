using System.Text;


namespace Calvetix.LCDriver.DataHelper.ReportParameterFormat
{
    /// <summary>
    /// ex. Separator : ":"
    /// "    PersonName: CommSupport" 
    /// </summary>
    public class DefaultParameterFormat : IReportParameterFormat
    {
        private string _separator;

        private readonly string SEPARATOR = ":";


        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultParameterFormat"/> class.
        /// </summary>
        /// <param name="separator">The separator.</param>
        public DefaultParameterFormat(string separator)
        {
            _separator = separator;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultParameterFormat"/> class.
        /// </summary>
        public DefaultParameterFormat()
        {
            _separator = SEPARATOR;
        }
        /// <summary>
        /// Gets the report line.
        /// </summary>
        /// <param name="parameterData">The parameter data.</param>
        /// <param name="indent">The indent.</param>
        /// <param name="useSubIndentText">if set to <c>true</c> [use sub indent text].</param>
        /// <returns></returns>
        public string GetReportLine(ParameterData parameterData, 
            TextReportIndent indent, bool useSubIndentText)
        {
            // The sub-indent only affects the caption's leading text. The value is still placed
            // using the outer indent's right margin.
            TextReportIndent subIndent = indent.CreateIndent(1);

            StringBuilder captionBuilder = new StringBuilder(
                useSubIndentText ? subIndent.GetIndentText() : indent.GetIndentText() );
            captionBuilder.Append(parameterData.Name);
            captionBuilder.Append(_separator);

            
            string caption = captionBuilder.ToString();

            // The value and its unit go to the right margin after the caption, so values line up
            // across lines.
            return indent.AppendToRightMargin(caption, parameterData.ToValueUnitString());
        }
    }
}
