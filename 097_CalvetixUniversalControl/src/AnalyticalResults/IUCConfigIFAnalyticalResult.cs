namespace Calvetix.UniversalControl.AnalyticalResults
{
    /// <summary>
    /// Provides access to config info about data collected as part of run
    /// </summary>
    public interface IUCConfigIFAnalyticalResult
    {
        /// <summary>
        /// This function returns the total number of analytical results returned by
        /// this device
        /// </summary>
        /// <returns>Trace count</returns>
        int GetTotalNumberOfAnalyticalResults();

        /// <summary>
        /// This function returns the information about a particular result
        /// </summary>
        /// <param name="resultNumber">result to get information on</param>
        /// <param name="resultConfig">[out] Returned result information</param>
        void GetAnalyticalResultInfo(int resultNumber, out IUCAnalyticalResultInfo resultConfig);
    }
}
