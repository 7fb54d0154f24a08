namespace Calvetix.LCDriver.DataHelper.ReportParameterFormat
{
    /// <summary>
    /// Define HideNameParameterFormat class.
    /// </summary>
    public class HideNameParameterFormat : IReportParameterFormat
    {
        /// <summary>
        /// Gets the report line.
        /// </summary>
        /// <param name="parameterData">The parameter data.</param>
        /// <param name="indent">The indent.</param>
        /// <param name="useSubIndentText">if set to true use sub indent text.</param>
        /// <returns>
        /// Report Line.
        /// </returns>
        public string GetReportLine(ParameterData parameterData, 
            TextReportIndent indent , bool useSubIndentText )
        {

            // The sub-indent result is computed and then discarded. The returned line always uses
            // the outer indent.
            if( useSubIndentText )
            {
                TextReportIndent subIndent = indent.CreateIndent(1);
                subIndent.CreateTabAndValueString(parameterData.ToValueUnitString());
            }

                
            return indent.CreateTabAndValueString( parameterData.ToValueUnitString() );
        }
    }
}
