/*
 * Contract for a chromatogram trace that takes time and value arrays with trace info, or dummy
 * data instead.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMChromTrace
    {
        void UpdateData(double[] time, double[] chromData, IUCChromTraceDataInfo traceDataInfo);
        void UpdateDummyData();
    }
}
