/*
 * Contract for a spectrum trace that takes UV spectra arrays with trace info, or dummy data
 * instead.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMSpectrumTrace
    {
        void UpdateData(IUCUVSpectra[] uvSpectraArray, IUCUVSpectrumTraceDataInfo traceDataInfo);
        void UpdateDummyData();
    }
}
