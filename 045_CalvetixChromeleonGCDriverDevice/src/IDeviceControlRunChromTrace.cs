/*
 * Adds chromatogram trace retrieval to the run contract, returning time and signal arrays plus
 * trace information for a trace number.
 */
using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public interface IDeviceControlRunChromTrace : IDeviceControlRun, IDeviceControl
    {

        #region Methods

        void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out IUCChromTraceDataInfo traceDataInfo);
        #endregion Methods
    }
}
