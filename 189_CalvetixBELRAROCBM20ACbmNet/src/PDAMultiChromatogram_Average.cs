/*
 * Computes one absorbance value per spectrum from a wavelength range. SetElementWavelengthTable
 * turns the range into element indexes once per table. GetData then averages the raw values over
 * those elements. When the range falls on a single element whose wavelength lies outside the
 * range, GetData instead interpolates linearly between that element and a neighbour at the range's
 * midpoint.
 */
namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// PDAマルチトレースで波長レンジを平均化して吸光度を算出する
    /// </summary>
    public class PDAMultiChromatogram_Average : PDAMultiChromatogramBase, IPdaMultiChromatogram
    {
        private int _wavelengthFrom;    // 波長(開始)
        private int _wavelengthTo;  // 波長(終了)
        private bool _useReference; // 参照波長を使用するか
        private int _elementFrom;   // 配列要素インデックス(開始)
        private int _elementTo;     // 配列要素インデックス(終了)

        // 補間用
        private bool _isInterpolationMode;  // 補間モード
        /// <summary>
        /// Fraction of the way from element _elementFrom to _elementTo; used only in interpolation
        /// mode.
        /// </summary>
        private double _dX;         // 補間用パラメータ[0,1]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="wavelengthFrom">波長(開始)</param>
        /// <param name="wavelengthTo">波長(終了)</param>
        /// <param name="useReference">参照波長を使用するかどうか</param>
        public PDAMultiChromatogram_Average(int wavelengthFrom, int wavelengthTo, bool useReference)
        {
            this._wavelengthFrom = wavelengthFrom;
            this._wavelengthTo = wavelengthTo;
            this._useReference = useReference;
            // 配列要素インデックス初期値
            this._elementFrom = 0;
            this._elementTo = 0;
            this._isInterpolationMode = false;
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
            // Cleared first so that each new table starts from averaging mode.
            this._isInterpolationMode = false;

            GetElementIndex(this._wavelengthFrom, this._wavelengthTo, table, out this._elementFrom, out this._elementTo);
            if (this._elementFrom == this._elementTo)
            {
                // 求めた配列要素の波長と指定波長を比較して補間が必要かどうか調べる
                int dataWavelength = table.Wave[this._elementFrom];
                // Interpolates toward the next element when the element lies below the range and
                // toward the previous one when it lies above; an element inside the range is used
                // alone.
                if (dataWavelength < this._wavelengthFrom && this._elementTo + 1 < table.Wave.Length)
                {
                    this._isInterpolationMode = true;
                    // Interpolates only when a neighbour exists; at the table end the element is
                    // used as is.
                    this._elementTo++;
                }
                else if (dataWavelength > this._wavelengthTo && this._elementFrom > 0)
                {
                    this._isInterpolationMode = true;
                    this._elementFrom--;
                }

                // 補間が必要なら、補間に使うパラメータを求める
                if (this._isInterpolationMode)
                {
                    // Example: a range of 201 to 201 mapped to an element at 200 whose next
                    // element is at 204 gives wave 201 and _dX = (201 - 200) / (204 - 200) = 0.25.
                    double wave = (this._wavelengthTo + this._wavelengthFrom) / 2.0;
                    double elem0 = table.Wave[this._elementFrom];
                    double elem1 = table.Wave[this._elementTo];
                    this._dX = (wave - elem0) / (elem1 - elem0);
                }
            }
        }

        /// <summary>
        /// 吸光度を算出する
        /// </summary>
        /// <param name="spectrum">スペクトル</param>
        /// <returns>吸光度</returns>
        public double GetData(PdaSpectrum spectrum)
        {
            double data = 0;
            // Before any table is set both indexes are 0, so the result is Data[0].
            if (this._isInterpolationMode)
            {
                // 両隣の要素を補間する
                double data0 = spectrum.Data[this._elementFrom];
                double data1 = spectrum.Data[this._elementTo];
                // With _dX 0.25, values 10 and 30 give 10 + 20 * 0.25 = 15.
                data = data0 + (data1 - data0) * this._dX;
            }
            else
            {
                // 平均する
                for (int i = this._elementFrom; i <= this._elementTo; ++i)
                {
                    data += spectrum.Data[i];
                }
                // Inclusive count, at least 1 because the indexes are ordered: elements 3 to 5
                // divide by 3.
                data /= (this._elementTo - this._elementFrom + 1);
            }

            return data;
        }
    }
}
