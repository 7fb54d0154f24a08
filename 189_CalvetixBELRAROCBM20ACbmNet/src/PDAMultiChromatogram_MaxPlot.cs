/*
 * Computes a max-plot chromatogram value. For each spectrum it finds the element with the largest
 * raw value inside a wavelength range. It returns the average over a band of bandwidth around that
 * element's wavelength. When the range maps to a single element, SetElementWavelengthTable
 * switches to a PDAMultiChromatogram_Average built over the range widened by half the bandwidth on
 * each side, and GetData defers to it.
 */
namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// PDAマルチトレースで最大吸収波長を算出する
    /// </summary>
    public class PDAMultiChromatogram_MaxPlot : PDAMultiChromatogramBase, IPdaMultiChromatogram
    {
        private int _wavelengthFrom; // 波長(開始)
        private int _wavelengthTo;  // 波長(終了)
        private int _bandwidth;     // バンド幅
        private bool _useReference; // 参照波長を使用するかどうか
        /// <summary>
        /// Lets GetData map the peak element back to a wavelength and look up the band, so it must
        /// be set before GetData runs in max-plot mode.
        /// </summary>
        private PdaEleToWaveTable _elementTable;
        private int _elementFrom;       // 配列要素インデックス(開始)
        private int _elementTo;     // 配列要素インデックス(終了)

        private bool _isAverageMode;    // 平均化モード
        private PDAMultiChromatogram_Average _average;  // 平均化モードの吸光度計算
        private double _dX;         // 波長補正

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="wavelengthFrom">波長(開始)</param>
        /// <param name="wavelengthTo">波長(終了)</param>
        /// <param name="bandwidth">バンド幅</param>
        /// <param name="useReference">参照波長を使用するかどうか</param>
        public PDAMultiChromatogram_MaxPlot(int wavelengthFrom, int wavelengthTo, int bandwidth, bool useReference)
        {
            this._wavelengthFrom = wavelengthFrom;
            this._wavelengthTo = wavelengthTo;
            this._bandwidth = bandwidth;
            this._useReference = useReference;

            // 配列要素インデックス初期値
            this._elementFrom = 0;
            this._elementTo = 0;
            this._isAverageMode = false;
            this._average = null;
            this._dX = 0;
        }

        /// <summary>
        /// 参照波長を使用するかどうかを返す
        /// </summary>
        public bool UseReference
        {
            get
            {
                return this._useReference;
            }
        }

        /// <summary>
        /// 波長テーブルを設定する
        /// </summary>
        /// <param name="table">波長テーブル</param>
        public void SetElementWavelengthTable(PdaEleToWaveTable table)
        {
            this._elementTable = table;

            this._isAverageMode = false;
            GetElementIndex(this._wavelengthFrom, this._wavelengthTo, table, out this._elementFrom, out this._elementTo);
            if (this._elementFrom == this._elementTo)
            {
                // 一点として吸光度を計算する
                this._isAverageMode = true;
                // Half the bandwidth uses integer division: a bandwidth of 5 widens each side by
                // 2.
                this._average = new PDAMultiChromatogram_Average(this._wavelengthFrom - this._bandwidth / 2, this._wavelengthTo + this._bandwidth / 2, this._useReference);
            }
        }

        /// <summary>
        /// 吸光度を算出する
        /// </summary>
        /// <param name="spectrum">スペクトル</param>
        /// <returns>吸光度</returns>
        public double GetData(PdaSpectrum spectrum)
        {
            if (this._isAverageMode)
            {
                return this._average.GetData(spectrum);
            }

            double data = 0;

            int maxPlotElement = 0;
            // Starts below any int so the first element always wins; ties do not replace it, so
            // the lowest-index maximum is kept.
            int maxPlotValue = int.MinValue;

            // 最大プロット番地を探す
            for (int i = this._elementFrom; i <= this._elementTo; i++)
            {
                int currentValue = spectrum.Data[i];
                if (currentValue > maxPlotValue)
                {
                    maxPlotValue = currentValue;
                    maxPlotElement = i;
                }
            }

            // 最大プロット番地前後のデータを求める(バンド幅で)
            int wavelength = this._elementTable.Wave[maxPlotElement];
            // Example: a peak at wavelength 254 with bandwidth 8 looks up 250 and 258; the band is
            // not limited to the original range.
            int elementFrom = GetElementIndex(wavelength - this._bandwidth / 2, this._elementTable);
            int elementTo = GetElementIndex(wavelength + this._bandwidth / 2, this._elementTable);

            // 平均化する
            for (int i = elementFrom; i <= elementTo; ++i)
            {
                data += spectrum.Data[i];
            }
            // The band ends come from separate lookups and are averaged inclusively, so elements
            // 10 to 14 divide by 5.
            data /= (elementTo - elementFrom + 1);

            return data;
        }
    }
}
