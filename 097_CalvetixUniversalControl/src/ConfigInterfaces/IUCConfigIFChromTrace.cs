namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// Provides access to the Chromatography trace configuration
    /// in the driver
    /// </summary>
    public interface IUCConfigIFChromTrace : IUCConfigIFBase
    {
        /// <summary>
        /// This function returns the total number of chromatogram traces returned by
        /// this device
        /// </summary>
        /// <returns>Trace count</returns>
        int GetTotalNumberOfChromTraces();

        /// <summary>
        /// This function returns the information about a particular trace
        /// </summary>
        /// <param name="traceNumber">[in] trace to get information on</param>
        /// <param name="traceConfig">[out] Returned trace information</param>
        void GetChromTraceInfo(int traceNumber, out Calvetix.UniversalControl.DataInterfaces.IUCChromTraceInfo traceConfig);             
    }
}
