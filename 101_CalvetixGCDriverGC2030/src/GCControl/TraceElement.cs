/*
 * Wraps one PlotData point with an end-of-data flag supplied by the creator. The start flag and
 * the validity come from the point itself.
 */
using System.Collections.Generic;
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.GC2030.GCControl
{
    public class TraceElement
    {
        private PlotData _ncbmPlotData;
        private bool _isEnd;
        public TraceElement(PlotData ncbmPlotData,bool isEndOfData)
        {
            _ncbmPlotData = ncbmPlotData;
            _isEnd = isEndOfData;
        }

        public bool IsEndOfData()
        {
            return _isEnd;
        }
        public bool IsStartOfData()
        {
            return _ncbmPlotData.Is1stData;
        }

        public KeyValuePair<double, double> GetTimeSecInensity()
        {
            // The retention time is divided by 1000 to give seconds, so RT 2500 becomes 2.5. The
            // intensity is passed through unchanged.
            return new KeyValuePair<double, double>(
                _ncbmPlotData.RT / 1000.0, 
                _ncbmPlotData.Intensity);
        }

        public bool IsValid()
        {
            return _ncbmPlotData.InAnalysis;
        }
    }
}
