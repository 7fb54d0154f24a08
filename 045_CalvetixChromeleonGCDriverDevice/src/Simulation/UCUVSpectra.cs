/*
 * Holds one UV spectrum sample: the constructor stores the run time, the wavelength start, end and
 * step, and the data array, and each property reads or replaces one of these fields.
 */
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.DeviceControl.Simulation
{
    /// <summary>
    /// UVスペクトル用データクラス
    /// </summary>
    public class UCUVSpectra : Calvetix.UniversalControl.DataInterfaces.IUCUVSpectra
    {
        /// <summary>
        /// No argument is checked, so the wavelength range, step and data length need not agree,
        /// and a null data array is stored as is.
        /// </summary>
        public UCUVSpectra(double time, double from, double to, double step, double[] data)
        {
            this._time = time;
            this._from = from;
            this._to = to;
            this._step = step;
            // The array reference is kept, so later changes to the caller's array show through
            // DataStream.
            this._data = data;
        }

        #region IUCUVSpectra メンバ

        private double _time;
        public double MillisecondsSinceStartOfRun
        {
            get => _time;
            set => _time = value;
        }

        private double _from;
        public double SpectrumWavelengthStart
        {
            get => _from;
            set => _from = value;
        }

        private double _to;
        public double SpectrumWavelengthTo
        {
            get => _to;
            set => _to = value;
        }

        private double _step;
        public double SpectrumWavelengthStep
        {
            get => _step;
            set => _step = value;
        }

        private double[] _data = null;
        public double[] DataStream
        {
            get => _data;
            set => _data = value;
        }

        /// <summary>
        /// By default the status is Unknown (all four low flags, 15), until a caller assigns one.
        /// </summary>
        private Calvetix.UniversalControl.DataInterfaces.EPeakStatus _peakStatus = Calvetix.UniversalControl.DataInterfaces.EPeakStatus.Unknown;
        /// <summary>
        /// The constructor does not set this; it changes only through the setter.
        /// </summary>
        public Calvetix.UniversalControl.DataInterfaces.EPeakStatus PeakStatus
        {
            get => _peakStatus;
            set => _peakStatus = value;
        }

        #endregion
    }
}
