namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// 吸光度／平均スペクトル／MaxPlotのファクトリークラス
    /// </summary>
    public class PDAMultiChromatogram
    {
        /// <summary>
        /// 吸光度クロマトグラム計算処理
        /// </summary>
        /// <param name="wavelength">波長</param>
        /// <param name="bandwidth">半値幅</param>
        /// <param name="useReference">参照</param>
        /// <returns>吸光度クロマトグラム計算処理</returns>
        public static IPdaMultiChromatogram CreateAbsorbance(int wavelength, int bandwidth, bool useReference)
        {
            // The wavelength and bandwidth are multiplied by 100 before they reach the calculator;
            // for example 254 becomes 25400 and 4 becomes 400.
            return new PDAMultiChromatogram_Absorbance(wavelength * 100, bandwidth * 100, useReference);
        }

        /// <summary>
        /// 平均スペクトル計算処理
        /// </summary>
        /// <param name="wavelengthFrom">開始波長</param>
        /// <param name="wavelengthTo">終了波長</param>
        /// <param name="useReference">参照</param>
        /// <returns>平均スペクトル計算処理</returns>
        public static IPdaMultiChromatogram CreateAverage(int wavelengthFrom, int wavelengthTo, bool useReference)
        {
            // The range ends are scaled by 100 in the same way as in CreateAbsorbance, so 250 to
            // 258 becomes 25000 to 25800.
            return new PDAMultiChromatogram_Average(wavelengthFrom * 100, wavelengthTo * 100, useReference);
        }

        /// <summary>
        /// MaxPlotスペクトル計算処理
        /// </summary>
        /// <param name="wavelengthFrom">開始波長</param>
        /// <param name="wavelengthTo">終了波長</param>
        /// <param name="bandwidth">半値幅</param>
        /// <param name="useReference">参照</param>
        /// <returns>MaxPlotスペクトル計算処理</returns>
        public static IPdaMultiChromatogram CreateMaxPlot(int wavelengthFrom, int wavelengthTo, int bandwidth, bool useReference)
        {
            // All three wavelength values are scaled by 100, so the calculator gets the range and
            // the bandwidth in the same unit.
            return new PDAMultiChromatogram_MaxPlot(wavelengthFrom * 100, wavelengthTo * 100, bandwidth * 100, useReference);
        }

        /// <summary>
        /// 参照用に吸光度クロマトグラム計算処理を生成する
        /// </summary>
        public static IPdaMultiChromatogram CreateReference(int wavelength, int bandwidth)
        {
            // This is an absorbance calculator with useReference forced to false, so the reference
            // trace does not itself apply a reference.
            return new PDAMultiChromatogram_Absorbance(wavelength * 100, bandwidth * 100, false);
        }
    }
}
