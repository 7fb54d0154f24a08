/*
 * Generates a simulated detector signal for one channel. Each sample evaluates GCZDemoDataFunction
 * at a running retention-time counter, adds the configured offset and optional random noise, then
 * advances the counter by the base rate. Prepare zeroes the counter and reseeds the generator, so
 * it belongs before a run's first GetData call. CleanUp zeroes the counter again.
 */
using System;

using Calvetix.TalleDex.DALTENIX.Def;

namespace Calvetix.TalleDex.DALTENIX.DataAcq
{
    /// <summary>
    /// 定常信号ピークを発生するデータ生成クラスを実装するクラスです。
    /// </summary>
    class DemoChromPeakDataCreator : IDemoChrom
    {
        private EChromDataChannel _ch;
        private GCZDemoDataPeakInfoTypeSettings _settings;
        private GCZDemoDataFunction _function;
        private int _currentRT;

        private bool _acquire = false;

        public bool Acquire
        {
            set { _acquire = value; }
        }

        private int _noiseLevel = 0;
        private GCZDemoDataPeakInfoTypeSettings.NoiseMode _noiseMode;

        private System.Random _rnd = new System.Random();

        /// <summary>
        /// Step added to _currentRT after every sample; with the default 40, sample i after Prepare
        /// is evaluated at time 40 × i.
        /// </summary>
        private int _baseRate = 40;

        public int BaseRate
        {
            set { _baseRate = value; }
        }

        public DemoChromPeakDataCreator(EChromDataChannel ch, GCZDemoDataPeakInfoTypeSettings settings)
        {
            this._ch = ch;
            this._settings = settings;
            this._function = new GCZDemoDataFunction(this._settings);

            this._noiseMode = this._settings.NoiseType;
            this._noiseLevel = this._settings.NoiseLevel;

            this._currentRT = 0;
        }

        public void CounterIncrement()
        {
            // do nothing...
        }

        public void Prepare()
        {
            this._currentRT = 0;
            // The seed mixes the tick count with the channel number, so channels prepared within
            // the same tick still get different noise sequences.
            this._rnd = new Random(Environment.TickCount * (int)this._ch);
        }

        public void CleanUp()
        {
            this._currentRT = 0;
        }

        public System.Collections.Generic.List<Double> GetData(int dataNum)
        {
            System.Collections.Generic.List<Double> dataSet = new System.Collections.Generic.List<double>();
            double singleValue = 0;


            for (int i = 0; i < dataNum; i++)
            {
                // singleValue is passed by ref, and whatever the function leaves there then has
                // the offset and noise added on top.
                this._function.GetData(this._currentRT, ref singleValue);
                singleValue += _settings.Offset;

                singleValue += CreateNoise();

                dataSet.Add(singleValue);

                // The counter is not reset between calls, so consecutive GetData batches continue
                // the same curve.
                this._currentRT += _baseRate;
            }


            return dataSet;
        }


        /// <summary>
        /// sigma is a whole number in [-1000, 999] and NextDouble is in [0, 1), so dividing by 1000
        /// gives a factor in (-1, 1) before scaling by the level. For example, sigma -500 and 0.4
        /// give -200, which becomes -0.2, and with level 10 the noise is -2.0.
        /// </summary>
        private double CreateNoise()
        {
            if (_noiseMode == GCZDemoDataPeakInfoTypeSettings.NoiseMode.FLAT)
                return 0;

            int maxSigma = 1000;

            double sigma = _rnd.Next(maxSigma * -1, maxSigma);
            double noise = _rnd.NextDouble() * sigma;
            noise = noise / maxSigma;
            noise *= _noiseLevel;

            return noise;
        }

    }
}
