namespace Calvetix.LCDriver.DataHelper.ReportParameterFormat
{
    /// <summary>
    /// Res class useful when you would like to hide the parameter.
    /// </summary>
    public class HideFormat : IReportParameterFormat
    {

        /// <summary>
        /// Null instance not to display the item.
        /// </summary>
        /// <param name="parameterData">parameter item data</param>
        /// <param name="indent">indent</param>
        /// <param name="useSubIndentText">true if use sub indent.</param>
        /// <returns>Always empty string</returns>
        public string GetReportLine( ParameterData parameterData , 
            TextReportIndent indent , bool useSubIndentText )
        {
            // The parameter is not read, so nothing is written for it, not even a blank line.
            return string.Empty;
        }
    }
}
