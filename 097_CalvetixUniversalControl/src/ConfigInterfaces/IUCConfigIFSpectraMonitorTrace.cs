namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// Provides access to the spectra monitor trace configuration
    /// in the driver
    /// </summary>
    public interface IUCConfigIFSpectraMonitorTrace : IUCConfigIFBase
    {
        /// <summary>
        /// This function returns the total number of spectra monitor traces returned by
        /// this module
        /// </summary>
        /// <returns>Trace count</returns>
        int GetTotalNumberOfSpectraMonitorTraces();

        /// <summary>
        /// This function returns the information about a particular trace
        /// </summary>
        /// <param name="traceNumber">[in] trace to get information on</param>
        /// <param name="traceConfig">[out] Returned trace information</param>
        void GetSpectraMonitorTraceInfo(int traceNumber, out Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoBase traceConfig);
    } 
}
