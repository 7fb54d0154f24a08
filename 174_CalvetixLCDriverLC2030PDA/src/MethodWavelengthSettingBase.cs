/*
 * Base wavelength setting shared by the 2D and analog channel settings: chromatogram type, channel
 * number, single wavelength, wavelength range and bandwidth, plus per-instance wavelength limits
 * that start at 190 and 800. The chromatogram type decides which fields matter: Absorbance uses
 * Wavelength and Bandwidth, MaxPlot uses the range and Bandwidth, and Average uses the range
 * alone. Text building, validation, equality and GetWavelengthRange all follow that split.
 * Validation passes the relevant fields and this instance's limits to the static helpers on
 * MethodUIData, so limits set by UpdateWavelengthMinMax or carried over by CopyData change what
 * ValidateData accepts.
 */
using System;
using System.Linq;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// 波長設定の基底クラス
    /// </summary>
    public class MethodWavelengthSettingBase : ICloneable
    {
        /// <summary>
        /// クロマトグラムの種類
        /// </summary>
        public MethodData.EnumChromatogramType ChromatogramType { get; set; }
        /// <summary>
        /// チャンネル番号
        /// </summary>
        public int ChannelNumber { get; set; }
        /// <summary>
        /// 波長(190～800)
        /// </summary>
        public double Wavelength { get; set; }
        /// <summary>
        /// 波長(開始値、190～800)
        /// </summary>
        public double FromWavelength { get; set; }
        /// <summary>
        /// 波長(終了値、190～800)
        /// </summary>
        public double ToWavelength { get; set; }
        /// <summary>
        /// バンド幅(nm)
        /// </summary>
        public double Bandwidth { get; set; }

        /// <summary>
        /// ICloneable.Clone
        /// </summary>
        /// <returns>複製したインスタンス</returns>
        public object Clone()
        {
            // MemberwiseClone copies every field, the private limits included, and keeps the
            // runtime type, so cloning a 2D or analog setting returns that subclass with its extra
            // properties.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 波長下限値
        /// </summary>
        private int _wavelengthMin = 190;
        /// <summary>
        /// 波長上限値
        /// </summary>
        private int _wavelengthMax = 800;

        /// <summary>
        /// 初期値でインスタンスを作成
        /// </summary>
        public MethodWavelengthSettingBase()
        {
            // Defaults give an Absorbance channel 1 at 500 nm with a 200 nm bandwidth, and a 290
            // to 600 nm range that takes effect if the type is later set to MaxPlot or Average.
            this.ChromatogramType = MethodData.EnumChromatogramType.Absorbance;
            this.ChannelNumber = 1;
            this.Wavelength = 500;
            this.FromWavelength = 290;
            this.ToWavelength = 600;
            this.Bandwidth = 200;
        }

        /// <summary>
        /// ディープコピーの作成
        /// </summary>
        /// <param name="source">設定元</param>
        public MethodWavelengthSettingBase(MethodWavelengthSettingBase source)
        {
            // The wavelength limits are not copied here, so the new instance starts again at 190
            // to 800 even when the source had others; CopyData and Clone do carry them.
            this.ChromatogramType = source.ChromatogramType;
            this.ChannelNumber = source.ChannelNumber;
            this.Wavelength = source.Wavelength;
            this.FromWavelength = source.FromWavelength;
            this.ToWavelength = source.ToWavelength;
            this.Bandwidth = source.Bandwidth;
        }

        /// <summary>
        /// 波長設定上/下限値の更新(内部のみ)
        /// </summary>
        /// <param name="min">波長下限値</param>
        /// <param name="max">波長上限値</param>
        internal void UpdateWavelengthMinMax(int min, int max)
        {
            // The values are stored as given, with no check that min is below max, and are then
            // used by validation and by GetWavelengthRange's fallback.
            this._wavelengthMin = min;
            this._wavelengthMax = max;
        }

        /// <summary>
        /// データの文字列を取得
        /// </summary>
        /// <returns>取得した文字列</returns>
        public virtual string GetMethodText()
        {
            // Subclasses override this and append their own text to this result.
            return GetDataAcquisitionSettings(this);
        }

        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <param name="source">設定元</param>
        public virtual void CopyData(MethodWavelengthSettingBase source)
        {
            // ChannelNumber is not copied, so the target keeps its channel; the subclasses compare
            // channels before calling this and return early when they differ.
            this.ChromatogramType = source.ChromatogramType;
            this.Wavelength = source.Wavelength;
            this.FromWavelength = source.FromWavelength;
            this.ToWavelength = source.ToWavelength;
            this.Bandwidth = source.Bandwidth;
            this._wavelengthMin = source._wavelengthMin;
            this._wavelengthMax = source._wavelengthMax;
        }

        /// <summary>
        /// データをvalidateする
        /// </summary>
        /// <param name="errorMessage">エラーがあったときのエラーメッセージ</param>
        /// <returns>True:成功、False:失敗</returns>
        internal virtual bool ValidateData(out string errorMessage)
        {
            errorMessage = "";
            string validationMessage = "";
            bool isValid = true;

            // Each check returns true for the types it does not cover, so for a given type at most
            // one of the two can fail, and errorMessage then holds that check's message.
            if (!ValidateWavelength(this.ChromatogramType, this.Wavelength, this.Bandwidth, out validationMessage))
            {
                errorMessage = validationMessage;
                isValid = false;
            }

            if (!ValidateWavelengthRange(this.ChromatogramType, this.FromWavelength, this.ToWavelength, this.Bandwidth, out validationMessage))
            {
                errorMessage = validationMessage;
                isValid = false;
            }

            return isValid;
        }

        /// <summary>信号取得方法の各設定を表すテキストを返します。
        /// </summary>
        /// <param name="data">信号取得方法のクロマトグラム設定</param>
        /// <returns>各設定を表すテキスト。</returns>
        internal static string GetDataAcquisitionSettings(MethodWavelengthSettingBase data)
        {
            // Gives "<type text>, <wavelength text>", with the wavelength part empty for a type
            // the switch does not handle.
            var chromatogramTypeText = MethodUIData.GetChromatogramTypeText(data.ChromatogramType);
            var wavelengthSettingText = GetWavelengthSettingText(data);
            return String.Format("{0}, {1}", chromatogramTypeText, wavelengthSettingText);
        }

        private static string GetWavelengthSettingText(MethodWavelengthSettingBase data)
        {
            var text = "";

            switch (data.ChromatogramType)
            {
                case MethodData.EnumChromatogramType.Absorbance:
                    // f0 rounds to whole nanometres, so 254.6 prints as 255; the defaults give
                    // "500 nm/Bw:200 nm", and for MaxPlot "[290-600] nm/Bw:200 nm".
                    text = String.Format(("{0:f0} nm/Bw:{1:f0} nm"), data.Wavelength, data.Bandwidth);
                    break;
                case MethodData.EnumChromatogramType.MaxPlot:
                    text = String.Format(("[{0:f0}-{1:f0}] nm/Bw:{2:f0} nm"), data.FromWavelength, data.ToWavelength, data.Bandwidth);
                    break;
                case MethodData.EnumChromatogramType.Average:
                    text = String.Format(("[{0:f0}-{1:f0}] nm"), data.FromWavelength, data.ToWavelength);
                    break;
            }

            return text;
        }

        private bool ValidateWavelength(MethodData.EnumChromatogramType chromatogramType, double wavelength, double bandwidth, out string errorMessage)
        {
            errorMessage = "";

            // 吸光度
            if (chromatogramType != MethodData.EnumChromatogramType.Absorbance)
            {
                return true;
            }
            // Both values are truncated toward zero before checking, e.g. 254.9 nm is checked as
            // 254, and the bandwidth becomes an integer before it becomes a decimal.
            return ValidateWavelength((int)wavelength, (decimal)(int)bandwidth, out errorMessage);
        }

        private bool ValidateWavelengthRange(MethodData.EnumChromatogramType chromatogramType, double wavelengthMin, double wavelengthMax, double bandwidth, out string errorMessage)
        {
            errorMessage = "";
            // MaxPlotとAverage以外はValidationしない
            if (chromatogramType != MethodData.EnumChromatogramType.MaxPlot
                                && chromatogramType != MethodData.EnumChromatogramType.Average)
            {
                return true;
            }

            if (chromatogramType == MethodData.EnumChromatogramType.Average)
            {
                // Average ignores the bandwidth, so 0 is validated in its place and the stored
                // Bandwidth does not fail an Average setting.
                bandwidth = 0;
            }

            return ValidateWavelength((int)wavelengthMin, (int)wavelengthMax, (decimal)(int)bandwidth, out errorMessage);
        }

        private bool ValidateWavelength(int value, decimal bandwidth, out string errorMessage)
        {
            errorMessage = "";

            // The limits come from this instance, so they follow UpdateWavelengthMinMax and
            // CopyData rather than any fixed range.
            return MethodUIData.ValidateWavelengthBandwidth(value, bandwidth,
                                                            this._wavelengthMin, this._wavelengthMax,
                                                            500M, out errorMessage);
        }

        private bool ValidateWavelength(int valueMin, int valueMax, decimal bandwidth, out string errorMessage)
        {
            errorMessage = "";

            return MethodUIData.ValidateWavelengthRangeBandwidth(valueMin, valueMax, bandwidth,
                                                                 this._wavelengthMin, this._wavelengthMax,
                                                                 500M, out errorMessage);
        }

        private static string GetChromatogramTypeShortText(MethodData.EnumChromatogramType type)
        {
            var text = "";
            // Absorbance and any unknown type have no short label and return an empty string.
            switch (type)
            {
                case MethodData.EnumChromatogramType.MaxPlot:
                    text = "Max.";
                    break;
                case MethodData.EnumChromatogramType.Average:
                    text = "Avg.";
                    break;
                case MethodData.EnumChromatogramType.Absorbance:
                    break;
                default:
                    break;
            }
            return text;
        }

        /// <summary>
        /// メソッド設定の比較
        /// </summary>
        /// <param name="source">比較元</param>
        /// <param name="target">比較先</param>
        /// <returns>True:同じ、False:異なる</returns>
        public static bool AreEqual(MethodWavelengthSettingBase source, MethodWavelengthSettingBase target)
        {
            // Both arguments must be non-null, since their properties are read directly; a channel
            // or type mismatch returns false before any wavelength is compared.
            if ((source.ChannelNumber != target.ChannelNumber) ||
                (source.ChromatogramType != target.ChromatogramType))
            {
                return false;
            }

            // Only the fields that matter for the type are compared, with exact double equality,
            // so two Average settings with different bandwidths count as equal while 500 and
            // 500.0001 do not.
            switch (source.ChromatogramType)
            {
                case MethodData.EnumChromatogramType.Absorbance:
                    if (source.Wavelength != target.Wavelength || source.Bandwidth != target.Bandwidth)
                    {
                        return false;
                    }
                    break;
                case MethodData.EnumChromatogramType.MaxPlot:
                    if (source.FromWavelength != target.FromWavelength
                        || source.ToWavelength != target.ToWavelength
                        || source.Bandwidth != target.Bandwidth)
                    {
                        return false;
                    }
                    break;
                case MethodData.EnumChromatogramType.Average:
                    if (source.FromWavelength != target.FromWavelength || source.ToWavelength != target.ToWavelength)
                    {
                        return false;
                    }
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// 波長範囲取得します
        /// </summary>
        /// <param name="waveFrom">波長の下限値</param>
        /// <param name="waveTo">波長の上限値</param>
        public void GetWavelengthRange(out int waveFrom, out int waveTo)
        {
            // Starts from the instance limits, which are returned unchanged only for a type the
            // switch does not handle.
            waveFrom = this._wavelengthMin;
            waveTo = this._wavelengthMax;

            switch (this.ChromatogramType)
            {
                case MethodData.EnumChromatogramType.Absorbance:
                    // The cast binds before the division, so the half bandwidth uses integer
                    // division: 500 nm with bandwidth 200 gives 400 to 600, and with bandwidth 5
                    // gives 498 to 502; the result is not clamped to the limits.
                    waveFrom = (int)this.Wavelength - (int)this.Bandwidth / 2;
                    waveTo = (int)this.Wavelength + (int)this.Bandwidth / 2;
                    break;
                case MethodData.EnumChromatogramType.MaxPlot:
                    // MaxPlot widens both ends of the range by half the bandwidth, so the defaults
                    // 290 to 600 with bandwidth 200 give 190 to 700.
                    waveFrom = (int)this.FromWavelength - (int)this.Bandwidth / 2;
                    waveTo = (int)this.ToWavelength + (int)this.Bandwidth / 2;
                    break;
                case MethodData.EnumChromatogramType.Average:
                    // Average returns the range as is, only truncated to integers.
                    waveFrom = (int)this.FromWavelength;
                    waveTo = (int)this.ToWavelength;
                    break;
                default:
                    break;
            }
        }

    }
}
