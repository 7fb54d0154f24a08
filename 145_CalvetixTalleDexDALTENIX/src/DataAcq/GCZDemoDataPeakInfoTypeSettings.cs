using System;
using System.Collections.Generic;

namespace Calvetix.TalleDex.DALTENIX.DataAcq
{
    /// <summary>
    /// Peaks, offset and noise of the demo chromatogram (saved with GCZDemoDataSettings, so all
    /// settings are public read/write properties).
    /// </summary>
    [Serializable]
    public class GCZDemoDataPeakInfoTypeSettings
    {
        public enum NoiseMode
        {
            /// <summary>No noise is added.</summary>
            FLAT,
            /// <summary>Uniform random noise scaled by NoiseLevel.</summary>
            RANDOM,
        }

        private List<DemoPeakInfo> _peakInfoList = new List<DemoPeakInfo>();
        private double _offset;
        private NoiseMode _noiseType = NoiseMode.FLAT;
        private int _noiseLevel;

        public List<DemoPeakInfo> PeakInfoList
        {
            get { return _peakInfoList; }
            set { _peakInfoList = value; }
        }

        public double Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public NoiseMode NoiseType
        {
            get { return _noiseType; }
            set { _noiseType = value; }
        }

        public int NoiseLevel
        {
            get { return _noiseLevel; }
            set { _noiseLevel = value; }
        }

        /// <summary>
        /// Three peaks at 1, 2 and 3 minutes on a flat baseline with a little noise.
        /// </summary>
        public static GCZDemoDataPeakInfoTypeSettings GetDefault()
        {
            GCZDemoDataPeakInfoTypeSettings settings = new GCZDemoDataPeakInfoTypeSettings();
            settings.PeakInfoList.Add(new DemoPeakInfo(1.0, 3.0, 100000.0));
            settings.PeakInfoList.Add(new DemoPeakInfo(2.0, 3.0, 200000.0));
            settings.PeakInfoList.Add(new DemoPeakInfo(3.0, 4.0, 150000.0));
            settings.Offset = 0.0;
            settings.NoiseType = NoiseMode.RANDOM;
            settings.NoiseLevel = 10;
            return settings;
        }
    }
}
