/*
 * A callback that passes a numbered expected trace as time and data arrays.
 */
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCUCDriver
{
    public interface IMethodUIExpectedTraceSender
    {
        void NotifyExpectedTrace(int traceNumber, double[] time, double[] data);
    }
}
