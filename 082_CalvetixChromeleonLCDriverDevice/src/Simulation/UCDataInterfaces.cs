/*
 * These simple data holders implement the UniversalControl trace and spectrum interfaces for
 * simulated data. The two trace-info classes share one base, which holds only a settable
 * end-of-data flag. UCUVSpectra holds one spectrum: its time since the start of the run, its
 * wavelength start, end and step, and its data values. Every value is set through the constructor
 * and stays settable through a property, except the peak status, which only has a default.
 */
using System.Linq;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
namespace Calvetix.ChromeleonLCDriver.DeviceControl.Simulation
{
    public class UCTraceDataInfo
    {
        /// <summary>
        /// The field is protected so derived types can read or change the flag without going
        /// through the property.
        /// </summary>
        protected bool _endOfData;

        public UCTraceDataInfo(bool endOfData)
        {
            _endOfData = endOfData;
        }

        /// <summary>
        /// The setter lets a caller mark the end of data after construction, as well as through the
        /// constructor.
        /// </summary>
        public bool EndOfData
        {
            get { return _endOfData; }
            set { _endOfData = value; }
        }
    }

    /// <summary>
    /// UCChromTraceDataInfo adds nothing to the base and exists only to give chromatogram traces
    /// the interface type they need.
    /// </summary>
    public class UCChromTraceDataInfo : UCTraceDataInfo, IUCChromTraceDataInfo
    {
        public UCChromTraceDataInfo(bool endOfData)
            : base(endOfData)
        {
        }
    }

    //-------------------------------------------------------

    public class UCUVSpectrumTraceDataInfo : UCTraceDataInfo, IUCUVSpectrumTraceDataInfo
    {
        /// <summary>
        /// This constructor only forwards the end-of-data flag. The spectrum trace info carries no
        /// other state.
        /// </summary>
        public UCUVSpectrumTraceDataInfo(bool endOfData)
            : base(endOfData)
        {
        }
    }

    //--------------------------------------------------------

    public class UCUVSpectra : IUCUVSpectra
    {
        private double _time;
        private double _from;
        private double _to;
        private double _step;
        private double[] _data;
        /// <summary>
        /// The constructor does not set this field, so every spectrum starts as Unknown until the
        /// property is assigned.
        /// </summary>
        private EPeakStatus _peakStatus = EPeakStatus.Unknown;

        public UCUVSpectra(double time, double from, double to, double step, double[] data)
        {
            _time = time;
            _from = from;
            _to = to;
            _step = step;
            // The array reference is stored as it is, so later changes to the caller's array show
            // through DataStream.
            _data = data;
        }

        public double[] DataStream
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// This returns the same value that was passed to the constructor as the time.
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

        public double SpectrumWavelengthStep
        {
            get { return _step; }
            set { _step = value; }
        }

        public double SpectrumWavelengthTo
        {
            get { return _to; }
            set { _to = value; }
        }
    }

}
