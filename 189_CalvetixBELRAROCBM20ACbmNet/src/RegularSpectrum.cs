/*
 * Resamples a raw PDA spectrum onto an evenly spaced wavelength grid. The grid starts at 19000 in
 * nm*100 units and steps by a whole number of nm. SetElementWavelengthTable precomputes, for every
 * grid point, the two surrounding table elements and a fixed-point weight. SetWavelengthRange
 * selects a slice of the grid, and GetData interpolates each grid point in that slice from the
 * spectrum's raw integer values.
 */
namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// PDAスペクトルデータを生成する
    /// </summary>
    public class RegularSpectrum : IPDARegularSpectrum
    {
        private const int PDA_SLIT1_DATA_NUM = 1023;
        public static readonly int MAX_STEPCOUNT = 8;

        private int _wavelengthFrom;    // 波長(開始)
        private int _wavelengthTo;  // 波長(終了)
        private int _step;          // ステップ
        private int _stepCount;     // 配列数
        private int _indexFrom;     // 配列インデックス(開始)
        private int _indexTo;       // 配列インデックス(終了)
        private int[] _elementFrom; // 配列要素インデックス(開始)
        private int[] _elementTo;   // 配列要素インデックス(終了)
        private int[] _dX;          // 波長補正

        public RegularSpectrum(int step)
        {
            // Grid step in nm*100: step 2 gives 200.
            this._step = step * 100;
            // Number of grid points for a step of `step` nm; a step of 2 gives 256 points.
            this._stepCount = (PDA_SLIT1_DATA_NUM - 3) / (step * 2) + 1;
            this._indexFrom = 0;
            // Until SetWavelengthRange is called, GetData returns the whole grid.
            this._indexTo = this._stepCount - 1;
            // Step 1 gives 1020 / 2 + 1 = 511 points and step 8 gives 1020 / 16 + 1 = 64.
            this._elementFrom = new int[this._stepCount];
            this._elementTo = new int[this._stepCount];
            this._dX = new int[this._stepCount];
        }

        /// <summary>
        /// 波長テーブルを設定する
        /// </summary>
        /// <param name="table">波長テーブル</param>
        public void SetElementWavelengthTable(PdaEleToWaveTable table)
        {
            int currentWavelength = 19000; // 波長(nm*100)
            for (int i = 0; i < this._stepCount; i++)
            {
                {
                    // 計算用パラメータをクリアする
                    int dX = 0;

                    // 前後の配列要素番号を算出する(補間に使う)
                    int ef = PDAUtil.GetElementIndex(currentWavelength, table);
                    int et = ef;

                    int elementWavelength = table.Wave[ef];
                    // An exact match leaves ef and et equal with weight 0, so that element is used
                    // as is.
                    if (elementWavelength < currentWavelength)
                    {
                        et++;
                    }
                    else if (elementWavelength > currentWavelength)
                    {
                        ef--;
                    }

                    // 補間が必要な場合は、補間に使うパラメータを求める
                    if (ef < et)
                    {
                        double w = currentWavelength;
                        double e0 = table.Wave[ef];
                        double e1 = table.Wave[et];
                        // Weight in 1/4096 units, truncated: point 19100 between elements at 19050
                        // and 19150 gives 0.5 * 4096 = 2048.
                        dX = (int)((w - e0) / (e1 - e0) * 4096);
                    }

                    this._elementFrom[i] = ef;
                    this._elementTo[i] = et;
                    this._dX[i] = dX;
                }

                currentWavelength += this._step;
            }
        }

        /// <summary>
        /// 波長の範囲を設定する
        /// </summary>
        /// <param name="wavelengthFrom">波長(開始)</param>
        /// <param name="wavelengthTo">波長(終了)</param>
        public void SetWavelengthRange(int wavelengthFrom, int wavelengthTo)
        {
            this._wavelengthFrom = wavelengthFrom;
            this._wavelengthTo = wavelengthTo;

            // Integer division picks grid points: from 20000 with step 200 gives index 5, and to
            // 40000 gives 105.
            this._indexFrom = (this._wavelengthFrom - 19000) / this._step;
            this._indexTo = (this._wavelengthTo - 19000) / this._step;
        }

        /// <summary>
        /// 吸光度の配列を算出する
        /// </summary>
        /// <param name="spectrum">スペクトル</param>
        /// <returns>吸光度の配列 長さ:_indexTo-_indexFrom+1</returns>
        public double[] GetData(PdaSpectrum spectrum)
        {
            // Before SetElementWavelengthTable every map entry is 0, so every point reads data[0].
            double[] tempData = new double[this._indexTo - this._indexFrom + 1];

            int[] data = spectrum.Data;

            int index = 0;
            for (int j = this._indexFrom; j <= this._indexTo; j++)
            {
                double currentData = 0;
                int ef = this._elementFrom[j];
                int et = this._elementTo[j];
                // Scales the stored weight back: 2048 / 4096.0 = 0.5.
                double dX = this._dX[j] / 4096.0;

                // 補間する
                double data0 = data[ef];
                double data1 = data[et];
                currentData = (data0 + (data1 - data0) * dX);

                tempData[index] = currentData;

                index++;
            }

            return tempData;
        }
    }
}
