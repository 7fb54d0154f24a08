namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// Provides access to the UV spectrum trace configuration
    /// in the driver
    /// </summary>
    public interface IUCConfigIFUVSpectrumTrace : IUCConfigIFBase
    {
        /// <summary>
        /// This function returns the total number of UV spectrum traces returned by
        /// this device
        /// </summary>
        /// <returns>Trace count</returns>
        int GetTotalNumberOfUVSpectrumTraces();

        /// <summary>
        /// This function returns the information about a particular trace
        /// </summary>
        /// <param name="traceNumber">[in] trace to get information on</param>
        /// <param name="traceConfig">[out] Returned trace information</param>
        void GetUVSpectrumTraceInfo(int traceNumber, out Calvetix.UniversalControl.DataInterfaces.IUCUVSpectrumTraceInfo traceConfig);
    }
}
