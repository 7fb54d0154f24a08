namespace Calvetix.UniversalControl.AnalyticalResults
{
    /// <summary>
    /// Provides a way to get access to analytical results
    /// collected by other analyzer modules
    /// </summary>
    public interface IUCControlAnalyticalResults
    {
        /// <summary>
        /// Function that gets analytical result data based on InstanceNumber.  There may be
        /// multiple results with the same instance number, therefore the entire collection of
        /// analytical results is returned from this call.        
        /// </summary>
        /// <param name="resultNumber">result to get information on</param>
        /// <param name="resultData">Returned result information</param>
        /// <param name="resultDataInfo">Returned result information about this collection of information</param>
        void GetAnalyticalResultData(int resultNumber,
            out IUCAnalyticalResultData[] resultData, out IUCAnalyticalResultDataInfo resultDataInfo);
    }
}
