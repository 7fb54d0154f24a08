namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// PDAマルチトレースに波長、バンド幅を指定し吸光度を算出する
    /// </summary>
    public class PDAMultiChromatogram_Absorbance : PDAMultiChromatogram_Average
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="wavelength">波長</param>
        /// <param name="bandwidth">バンド幅</param>
        /// <param name="useReference">参照波長を使用するかどうか</param>
        public PDAMultiChromatogram_Absorbance(int wavelength, int bandwidth, bool useReference)
            : base(wavelength - bandwidth / 2, wavelength + bandwidth / 2, useReference)
        {
        }
    }
}
