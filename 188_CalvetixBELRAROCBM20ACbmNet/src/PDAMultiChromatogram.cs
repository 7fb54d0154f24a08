/*
 * Static factories that build IPdaMultiChromatogram settings for absorbance, average and max-plot
 * chromatograms. Each one multiplies every wavelength and bandwidth argument by 100 before passing
 * it to the concrete class, so 254 becomes 25400.
 */
#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.CbmNet {
    //
    // PDAマルチクロマト情報
    //   convert from PCS_LC(C#) Ver1.0^^[CbMExtension]#\CBM_Netlib\PDAMultiChromatogram.cs  2014/08/20 1.0
    //   2019.01.13 Create M30ACBM20A
    //
    public class PDAMultiChromatogram {

		// ｱｸｾｽ::吸光度
		public static IPdaMultiChromatogram CreateAbsorbance (int wavelength, int bandwidth, bool useReference) {
			return new PDAMultiChromatogram_Absorbance (wavelength * 100, bandwidth * 100, useReference); }

		// ｱｸｾｽ::平均
		public static IPdaMultiChromatogram CreateAverage (int wavelengthFrom, int wavelengthTo, bool useReference) {
			return new PDAMultiChromatogram_Average (wavelengthFrom * 100, wavelengthTo * 100, useReference); }

		// ｱｸｾｽ::最大プロット
		public static IPdaMultiChromatogram CreateMaxPlot (int wavelengthFrom, int wavelengthTo, int bandwidth, bool useReference) {
			return new PDAMultiChromatogram_MaxPlot (wavelengthFrom * 100, wavelengthTo * 100, bandwidth * 100, useReference); }

		// ｱｸｾｽ::波長リファレンス
		public static IPdaMultiChromatogram CreateReference (int wavelength, int bandwidth) {
			// A reference request is built as an absorbance object with useReference forced to
			// false, so it differs from CreateAbsorbance(w, b, false) only in the call used.
			return new PDAMultiChromatogram_Absorbance (wavelength * 100, bandwidth * 100, false); }
    }
}
#pragma warning restore 1591
