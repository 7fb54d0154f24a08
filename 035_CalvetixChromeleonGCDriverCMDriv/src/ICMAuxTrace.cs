/*
 * Contract for an aux trace that takes time and value arrays with trace info, or dummy data
 * instead.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMAuxTrace
    {
        void UpdateData(double[] time, double[] chromData, IUCAuxTraceDataInfo traceDataInfo);
        void UpdateDummyData();
    }
}
