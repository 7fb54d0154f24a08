namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Describes the mechanism for creating a new report.
    /// use case: auto configuration verify
    /// </summary>
    public interface IReportCreator
    {
        /// <summary>
        /// Creates a new report.
        /// </summary>
        /// <param name="configurationXML">configuration XML</param>
        /// <returns>the created report text</returns>
        string CreateReportText(string configurationXML);
    }
}
