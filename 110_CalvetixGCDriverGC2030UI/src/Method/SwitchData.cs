/*
 * Holds a start time, an end time and an Is2nd flag, set once by the constructor and readable only
 * through get-only properties.
 */
namespace Calvetix.GCDriver.GC2030UI.Method
{
    public class SwitchData
    {
        private double _startTime;
        private double _endTime;
        private bool _is2nd;

        public SwitchData(double startTime, double endTime, bool is2nd)
        {
            _startTime = startTime;
            _endTime = endTime;
            _is2nd = is2nd;
        }

        public double StartTime { get { return _startTime; } }

        public double EndTime { get { return _endTime; } }

        public bool Is2nd { get { return _is2nd; } }
    }
}
