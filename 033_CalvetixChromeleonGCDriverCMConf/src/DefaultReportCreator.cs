namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// The class implement IReportCreator.
    /// </summary>
    public class DefaultReportCreator : IReportCreator
    {
        /// <summary>
        /// The configuration XML is returned unchanged as the report text.
        /// </summary>
        public string CreateReportText(string configurationXML)
        {
            return configurationXML;
        }
    }
}
