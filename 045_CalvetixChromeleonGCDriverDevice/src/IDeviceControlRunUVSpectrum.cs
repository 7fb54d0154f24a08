/*
 * Declares UV spectra retrieval for a run trace number; unlike the run interfaces, it does not
 * extend IDeviceControl.
 */
using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public interface IDeviceControlRunUVSpectrum
    {
        #region Methods

        void GetUVSpectrumRunTraceData(int traceNumber, out IUCUVSpectra[] uvSpectraArray, out IUCUVSpectrumTraceDataInfo traceDataInfo);
        #endregion Methods
    }
}
