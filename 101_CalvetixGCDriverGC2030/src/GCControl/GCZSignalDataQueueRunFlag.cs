/*
 * Tracks whether a stream of plot points is inside an analysis run and decides which points become
 * trace elements. For each point, UpdateFlag should be called before CreateElement. A run starts
 * on a first-data or in-analysis point and ends at the first later point outside analysis.
 */
using Calvetix.TalleDex.DALTENIX;
namespace Calvetix.GCDriver.GC2030.GCControl
{
    class GCZSignalDataQueueRunFlag
    {
        private bool _isStarted;
        private bool _isEnded;

        public void Reset()
        {
            _isStarted = false;
            _isEnded = false;
        }

        /// <summary>
        /// The point that starts a run returns early, so a first-data point outside analysis does
        /// not end the run at once; the next point outside analysis does.
        /// </summary>
        public void UpdateFlag(PlotData plotData)
        {
            if (!_isStarted)
            {
                if (plotData.Is1stData || plotData.InAnalysis)
                {
                    _isStarted = true;
                    return;
                }
            }
            if (_isStarted)
            {
                if (!plotData.InAnalysis)
                {
                    _isEnded = true;
                }
            }

        }

        public TraceElement CreateElement(PlotData plotData,bool alwaysCreate)
        {
            if (alwaysCreate)
            {
                return new TraceElement(plotData, false);
            }

            if(_isEnded)
            {
                // Ending resets both flags, and the element is built with true to mark the run's
                // last point. The next point needs a fresh start.
                Reset();
                return new TraceElement(plotData, true);
            }
            else if(!_isStarted)
            {
                // Points outside a run produce no element unless alwaysCreate is set.
                return null;
            }
            return new TraceElement(plotData, false);
        }

        public bool IsRunning()
        {
            return _isStarted;
        }
    }
}
