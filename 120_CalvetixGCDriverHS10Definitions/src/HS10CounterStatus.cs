/*
 * Holds the latest analysis, V1, needle and sample-loop counts as read-only properties; SetStatus
 * replaces all four together, and until it is called each property reads zero.
 */
namespace Calvetix.GCDriver.HS10Definitions
{
    public class HS10CounterStatus
    {
        public int AnalysisCount { get; private set; }
        public uint V1Count { get; private set; }
        public uint NeedleCount { get; private set; }
        public uint LoopCount { get; private set; }

        public void SetStatus(int analysisCount, uint v1Count, uint needleCount, uint sampleLoopCount)
        {
            AnalysisCount = analysisCount;
            V1Count = v1Count;
            NeedleCount = needleCount;
            LoopCount = sampleLoopCount;
        }
    }
}
