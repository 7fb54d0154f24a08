namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// Provides access to the expected trace configuration
    /// in the driver
    /// </summary>
    public interface IUCConfigIFExpectedTrace : IUCConfigIFBase
    {
        /// <summary>
        /// This function returns the total number of expected traces returned by
        /// this device
        /// </summary>
        /// <returns>Trace count</returns>
        int GetTotalNumberOfExpectedTraces();

        /// <summary>
        /// This function returns the information about a particular trace
        /// </summary>
        /// <param name="traceNumber">[in] trace to get information on</param>
        /// <param name="traceConfig">[out] Returned trace information</param>
        void GetExpectedTraceInfo(int traceNumber, out Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo traceConfig);
    }
}
