/*
 * Holds one detector channel's chromatogram type and wavelength values, together with the device
 * wavelength limits that UpdateWavelengthMinMax sets from the detector model. ValidateData checks
 * the values against those limits through the shared MethodUIProcedure checks. GetMethodText and
 * GetDataAcquisitionSettings turn the setting into a one-line text. GetWavelengthRange reports the
 * span of wavelengths the setting covers. The limits belong to the instance: Clone and the copy
 * constructor carry them over, while CopyData keeps the target's own limits.
 */
using System;
using System.Linq;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// Wavelength setting on analytical method.
    /// </summary>
    public class MethodWavelengthSettingBase : ICloneable
    {
        public MethodData.EnumChromatogramType ChromatogramType { get; set; }

        public int ChannelNumber { get; set; }

        public double Wavelength { get; set; }

        public double FromWavelength { get; set; }

        public double ToWavelength { get; set; }

        public double Bandwidth { get; set; }

        /// <summary>
        /// 装置の波長範囲。UpdateWavelengthMinMax でモデルに合わせる (既定は BELRARO の範囲)。
        /// </summary>
        private int _minWavelength = MethodData.MinWavelength_BELRARO;
        private int _maxWavelength = MethodData.MaxWavelength_BELRARO;

        /// <summary>
        /// 波長範囲をモデル (M20A とそれ以外) に合わせる。
        /// </summary>
        internal void UpdateWavelengthMinMax(EnumPDAType model)
        {
            // Only SPDM20A selects the M20A limits, and every other model value selects the
            // BELRARO limits, so a new model falls back to the BELRARO range unless it is added
            // here.
            _minWavelength = (model == EnumPDAType.SPDM20A) ? MethodData.MinWavelength_M20A : MethodData.MinWavelength_BELRARO;
            _maxWavelength = (model == EnumPDAType.SPDM20A) ? MethodData.MaxWavelength_M20A : MethodData.MaxWavelength_BELRARO;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public object Clone()
        {
            // Every field is copied, including the private device limits, so the clone validates
            // against the same range as the original.
            return this.MemberwiseClone();
        }

        public MethodWavelengthSettingBase()
        {
            // 初期値
            this.ChannelNumber = 1;
            // Defaults make a valid Absorbance setting: 500 nm with bandwidth 200 spans 400 to 600
            // nm, inside the device range.
            this.Wavelength = 500;
            // From and To are used only by MaxPlot and Average, while Wavelength is used only by
            // Absorbance. All of them are set anyway so that switching the type yields usable
            // values.
            this.FromWavelength = 290;
            this.ToWavelength = 600;
            this.Bandwidth = 200;
        }

        /// <summary>
        /// Unlike CopyData, this copies ChannelNumber and the device limits as well, so the new
        /// object is a full duplicate of the source.
        /// </summary>
        public MethodWavelengthSettingBase(MethodWavelengthSettingBase source)
        {
            this.ChromatogramType = source.ChromatogramType;
            this.ChannelNumber = source.ChannelNumber;
            this._minWavelength = source._minWavelength;
            this._maxWavelength = source._maxWavelength;
            this.Wavelength = source.Wavelength;
            this.FromWavelength = source.FromWavelength;
            this.ToWavelength = source.ToWavelength;
            this.Bandwidth = source.Bandwidth;
        }

        public virtual string GetMethodText()
        {
            return GetDataAcquisitionSettings(this);
        }

        /// <summary>
        /// 他のインスタンスのデータをコピーする。
        /// </summary>
        public virtual void CopyData(MethodWavelengthSettingBase source)
        {
            // ChannelNumber and the device limits are left untouched, so data copied into a
            // setting for another channel or model keeps that target's identity and range.
            this.ChromatogramType = source.ChromatogramType;
            this.Wavelength = source.Wavelength;
            this.FromWavelength = source.FromWavelength;
            this.ToWavelength = source.ToWavelength;
            this.Bandwidth = source.Bandwidth;
        }

        /// <summary>
        /// analytical method editor状態向けにデータの値検証を行う。
        /// </summary>
        /// <param name="errorMessage"></param>
        internal virtual bool ValidateData(out string errorMessage)
        {
            errorMessage = "";
            String errMsg = "";
            // For any one type, at most one of the two checks below can fail. Absorbance reaches
            // only the single-wavelength check, MaxPlot and Average reach only the range check,
            // and each check returns true for the types it skips. errorMessage therefore carries
            // the one relevant message, or "" when the data is valid.
            bool isValid = true;

            // チャンネル１：波長チェック
            if (ValidateWavelength(this.ChromatogramType, this.Wavelength, this.Bandwidth, _minWavelength, _maxWavelength, out errMsg) == false)
            {
                errorMessage = errMsg;
                isValid = false;
            }

            // チャンネル１：波長レンジチェック
            if (ValidateWavelengthRange(this.ChromatogramType, this.FromWavelength, this.ToWavelength, this.Bandwidth, _minWavelength, _maxWavelength, out errMsg) == false)
            {
                errorMessage = errMsg;
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// MCF向けに波長設定を文字表現する
        /// </summary>
        /// <param name="data"></param>
        internal static string GetDataAcquisitionSettings(MethodWavelengthSettingBase data)
        {
            // ChromatogramTypeが取るデータアキュイジション上の値を取得
            string ideAcqMethodChromatogramType = MethodUIProcedure.GetChromatogramTypeText(data.ChromatogramType);

            // 波長情報を取るデータアキュイジション上の値を取得
            string ideAcqMethodWavelength = GetWavelengthSettingText(data);

            // データアキュイジション上の値をまとめて取得
            string ideAcqMethod = String.Format("{0}, {1}", ideAcqMethodChromatogramType, ideAcqMethodWavelength);

            // With the constructor defaults and type Absorbance, the wavelength part is "500
            // nm/Bw:200 nm", joined after the type text and a comma.
            return ideAcqMethod;
        }

        /// <summary>
        /// 波長設定をMTX, AGS向けの文字表現する
        /// </summary>
        /// <param name="data"></param>
        private static string GetWavelengthSettingText(MethodWavelengthSettingBase data)
        {
            // A type not handled below leaves this empty, so the caller's text ends with ", " and
            // nothing after it.
            string strWavelengthSetting = "";
            switch (data.ChromatogramType)
            {
                case MethodData.EnumChromatogramType.Absorbance:
                    // f0 rounds to whole nanometres, so a wavelength of 254.6 is shown as 255.
                    strWavelengthSetting = String.Format("{0:f0} nm/Bw:{1:f0} nm", data.Wavelength, data.Bandwidth);
                    break;
                case MethodData.EnumChromatogramType.MaxPlot:
                    // Gives "[290-600] nm/Bw:200 nm" with the constructor defaults.
                    strWavelengthSetting = String.Format("[{0:f0}-{1:f0}] nm/Bw:{2:f0} nm", data.FromWavelength, data.ToWavelength, data.Bandwidth);
                    break;
                case MethodData.EnumChromatogramType.Average:
                    // No bandwidth is printed for Average, matching the range check, which forces
                    // its bandwidth to 0.
                    strWavelengthSetting = String.Format("[{0:f0}-{1:f0}] nm", data.FromWavelength, data.ToWavelength);
                    break;
            }
            return strWavelengthSetting;
        }

        /// <summary>
        /// 波長とバンド幅の間の相関性を評価します
        /// 波長範囲の取り方によってはメソッドが意図した挙動と異なるケースを発生するおそれがあるため評価します
        /// </summary>
        /// <param name="chromatogramType"></param>
        /// <param name="wavelength"></param>
        /// <param name="bandwidth"></param>
        /// <param name="errorMessage"></param>
        private static bool ValidateWavelength(MethodData.EnumChromatogramType chromatogramType, double wavelength, double bandwidth, int min, int max, out string errorMessage)
        {
            errorMessage = "";
            if (chromatogramType != MethodData.EnumChromatogramType.Absorbance)
            {
                return true;
            }

            // The double-to-int casts truncate toward zero, so 254.9 nm and a 4.7 nm bandwidth
            // reach the shared check as 254 and 4.
            bool isValid = ValidateWavelength((int)wavelength, (decimal)(int)bandwidth, (decimal)min, (decimal)max, out errorMessage);

            return isValid;
        }

        private static bool ValidateWavelengthRange(MethodData.EnumChromatogramType chromatogramType, double wavelengthMin, double wavelengthMax, double bandwidth, int min, int max, out string errorMessage)
        {
            errorMessage = "";
            if (chromatogramType != MethodData.EnumChromatogramType.MaxPlot
                && chromatogramType != MethodData.EnumChromatogramType.Average)
            {
                return true;
            }
            if (chromatogramType == MethodData.EnumChromatogramType.Average)
            {
                // AVGの場合はBandwidth=0で、MaxPlotの範囲として処理する。
                bandwidth = 0;
            }

            // From, To and bandwidth are truncated to whole numbers before the range check; for
            // Average the bandwidth arrives here as 0.
            bool isValid = ValidateWavelength((int)wavelengthMin, (int)wavelengthMax, (decimal)(int)bandwidth, (decimal)min, (decimal)max, out errorMessage);

            return isValid;
        }

        private static bool ValidateWavelength(int value, decimal bandwidth, decimal min, decimal max, out string errorMessage)
        {
            // 500 is passed as a fixed extra limit to the shared bandwidth check, alongside the
            // device range.
            return MethodUIProcedure.ValidateWavelengthBandwidth(value, bandwidth, min, max, 500m, out errorMessage);
        }

        /// <summary>
        /// 波長とバンド幅の間の相関性を評価します
        /// 波長範囲の取り方によってはメソッドが意図した挙動と異なるケースを発生するおそれがあるため評価します
        /// </summary>
        /// <param name="valueMin"></param>
        /// <param name="valueMax"></param>
        /// <param name="bandwidth"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="errorMessage"></param>
        private static bool ValidateWavelength(int valueMin, int valueMax, decimal bandwidth, decimal min, decimal max, out string errorMessage)
        {
            // Same fixed extra limit of 500 as the single-wavelength overload, passed to the range
            // variant of the shared check.
            return MethodUIProcedure.ValidateWavelengthRangeBandwidth(valueMin, valueMax, bandwidth, min, max, 500m, out errorMessage);
        }

        /// <summary>
        /// Get Single/Range Wavelength. Change the display details for each chromatogramtype.
        /// </summary>
        /// <param name="waveFrom"></param>
        public void GetWavelengthRange(out int waveFrom, out int waveTo)
        {
            // Any type outside the three cases returns the full device range.
            waveFrom = _minWavelength;
            // These fallback values come from the device limits set by the constructor default or
            // by UpdateWavelengthMinMax.
            waveTo = _maxWavelength;

            switch (this.ChromatogramType)
            {
                case MethodData.EnumChromatogramType.Absorbance:
                    // Half the bandwidth uses integer division, so an odd bandwidth loses its
                    // remainder. With 500 nm and a 201 nm bandwidth, the half is 100, giving 400
                    // to 600.
                    waveFrom = (int)this.Wavelength - ((int)this.Bandwidth / 2);
                    waveTo = (int)this.Wavelength + ((int)this.Bandwidth / 2);
                    break;
                case MethodData.EnumChromatogramType.MaxPlot:
                    // Both ends widen by half the bandwidth. With the defaults 290 to 600 and
                    // bandwidth 200, the result is 190 to 700.
                    waveFrom = (int)this.FromWavelength - ((int)this.Bandwidth / 2);
                    waveTo = (int)this.ToWavelength + ((int)this.Bandwidth / 2);
                    break;
                case MethodData.EnumChromatogramType.Average:
                    // Average ignores the bandwidth, so the range is returned unchanged apart from
                    // truncation to whole nanometres.
                    waveFrom = (int)this.FromWavelength;
                    waveTo = (int)this.ToWavelength;
                    break;
                default:
                    break;
            }
        }
    }
}
