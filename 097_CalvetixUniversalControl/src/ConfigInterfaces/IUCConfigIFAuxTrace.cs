namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// Provides access to the auxiliary trace configuration
    /// in the driver
    /// </summary>
    public interface IUCConfigIFAuxTrace : IUCConfigIFBase
    {
        /// <summary>
        /// This function returns the total number of auxiliary traces returned by
        /// this device
        /// </summary>
        /// <returns>Trace count</returns>
        int GetTotalNumberOfAuxTraces();

        /// <summary>
        /// This function returns the information about a particular trace
        /// </summary>
        /// <param name="traceNumber">[in] trace to get information on</param>
        /// <param name="traceConfig">[out] Returned trace information</param>
        void GetAuxTraceInfo(int traceNumber, out Calvetix.UniversalControl.DataInterfaces.IUCAuxTraceInfo traceConfig);
    }
}
