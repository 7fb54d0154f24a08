/*
 * Holds one simulated spectrum, exposed through IUCUVSpectra with settable properties: its time,
 * wavelength start, end and step, and its values.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonDriver.CMDriver.Simulation
{
    public class RCUVSpectra : IUCUVSpectra
    {
        private double _time;
        private double _from;
        private double _to;
        private double _step;
        /// <summary>
        /// The constructor stores the caller's array reference, so later changes to that array show
        /// through DataStream.
        /// </summary>
        private double[] _data;
        /// <summary>
        /// All four peak-status flags combined (1|2|4|8) are the Unknown status, the default for every spectrum.
        /// </summary>
        private EPeakStatus _peakStatus = EPeakStatus.Unknown;

        
        public RCUVSpectra(double time, double from, double to, double step, double[] data)
        {
            _time = time;
            _from = from;
            _to = to;
            _step = step;
            _data = data;
        }
        
        public double[] DataStream
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// DemoDataEnginePDA passes the simulated elapsed time in milliseconds.
        /// </summary>
        public double MillisecondsSinceStartOfRun
        {
            get { return _time; }
            set { _time = value; }
        }

        public EPeakStatus PeakStatus
        {
            get { return _peakStatus; }
            set { _peakStatus = value; }
        }

        public double SpectrumWavelengthStart
        {
            get { return _from; }
            set { _from = value; }
        }

        /// <summary>
        /// DemoDataEnginePDA passes the same start, end and step it gave the generator, so the
        /// length of DataStream follows that range.
        /// </summary>
        public double SpectrumWavelengthStep
        {
            get { return _step; }
            set {  _step = value;}
        }

        public double SpectrumWavelengthTo
        {
            get { return _to; }
            set { _to = value; }
        }
    }
}
