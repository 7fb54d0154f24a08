using System;

namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// One acquired point: retention time in ms, value, whether it starts a run, whether it lies
    /// in the analysis, and the sampling interval in ms it was taken at.
    /// </summary>
    public class PlotData
    {
        private int _rt;
        private double _intensity;
        private bool _is1stData;
        private bool _inAnalysis;
        private int _interval;

        public PlotData(int rt, double intensity, bool is1stData, bool inAnalysis, int interval)
        {
            _rt = rt;
            _intensity = intensity;
            _is1stData = is1stData;
            _inAnalysis = inAnalysis;
            _interval = interval;
        }

        public PlotData(PlotData src)
            : this(src._rt, src._intensity, src._is1stData, src._inAnalysis, src._interval)
        {
        }

        public int RT
        {
            get { return _rt; }
        }

        public double Intensity
        {
            get { return _intensity; }
            set { _intensity = value; }
        }

        public bool Is1stData
        {
            get { return _is1stData; }
        }

        public bool InAnalysis
        {
            get { return _inAnalysis; }
            set { _inAnalysis = value; }
        }

        public int Interval
        {
            get { return _interval; }
        }
    }
}
