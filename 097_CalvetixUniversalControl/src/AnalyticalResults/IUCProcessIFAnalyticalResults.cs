namespace Calvetix.UniversalControl.AnalyticalResults
{
    /// <summary>
    /// Provides access to run info about analytical results
    /// </summary>
    public interface IUCProcessIFAnalyticalResults
    {
        /// <summary>
        /// This function returns the run information about a particular result
        /// </summary>
        /// <param name="resultNumber">result to get information on</param>
        /// <param name="resultRunInfo">[out] Returned result run information</param>
        void GetAnalyticalResultsRunInfo(int resultNumber, out IUCAnalyticalResultRunInfo resultRunInfo);
    }
}
