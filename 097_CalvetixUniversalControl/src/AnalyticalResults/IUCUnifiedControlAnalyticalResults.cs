using System.Linq;


namespace Calvetix.UniversalControl.AnalyticalResults
{
    /// <summary>
    /// Provides a way to get access to analytical results of
    /// one device housed in a component
    /// </summary>
    public interface IUCUnifiedControlAnalyticalResults
    {
        /// <summary>
        /// Function that gets analytical result data based on InstanceNumber.  There may be
        /// multiple results with the same instance number, therefore the entire collection of
        /// analytical results is returned from this call.        
        /// </summary>
        /// <param name="deviceNum">device to get information on</param>
        /// <param name="resultNumber">analytical component result to get information on</param>
        /// <param name="resultData">Returned result information</param>
        /// <param name="resultDataInfo">Returned result information about this collection of information</param>
        void GetAnalyticalResultData(int deviceNum, int resultNumber,
            out IUCAnalyticalResultData[] resultData, out IUCAnalyticalResultDataInfo resultDataInfo);
    }
}
