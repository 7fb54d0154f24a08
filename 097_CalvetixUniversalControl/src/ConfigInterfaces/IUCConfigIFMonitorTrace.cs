namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// Provides access to the monitor trace configuration
    /// in the driver
    /// </summary>
    public interface IUCConfigIFMonitorTrace : IUCConfigIFBase
    {
        /// <summary>
        /// This function returns the total number of monitor traces returned by
        /// this device
        /// </summary>
        /// <returns>Trace count</returns>
        int GetTotalNumberOfMonitorTraces();

        /// <summary>
        /// This function returns the information about a particular trace
        /// </summary>
        /// <param name="traceNumber">[in] trace to get information on</param>
        /// <param name="traceConfig">[out] Returned trace information</param>
        void GetMonitorTraceInfo(int traceNumber, out Calvetix.UniversalControl.DataInterfaces.IUCMonitorTraceInfo traceConfig);             
    }
}
