/*
 * Holds the wavelength setting for one 2D chromatogram channel, adding an acquire switch and a
 * reference-wavelength switch to the base setting's type, channel, wavelengths and bandwidth. The
 * reference flag feeds the text built here: the method text gets ", Ref" appended, and the
 * status-UI text picks either a compact resource-based form or a detailed two-line form.
 * Validation is skipped when acquisition is off. Copying from another setting happens only when
 * the channel numbers match, and falls back to reference-on when the source is not a 2D setting.
 */
using System.Linq;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// 2Dデータ取込の波長設定
    /// </summary>
    public class MethodWavelengthSetting2D : MethodWavelengthSettingBase
    {
        /// <summary>
        /// 2Dデータ取込の取込有無
        /// <para>※True：取込、 False：取込なし</para>
        /// </summary>
        public bool Acquire { get; set; }
        /// <summary>
        /// 参照波長使用の有無
        /// </summary>
        public bool UseReference { get; set; }

        /// <summary>
        /// 初期値でインスタンスを作成
        /// </summary>
        public MethodWavelengthSetting2D()
            : base()
        {
            // New settings start with acquisition and the reference wavelength both on; CopyData
            // from a non-2D source also turns the reference back on but leaves Acquire as it was.
            this.Acquire = true;
            this.UseReference = true;
        }

        /// <summary>
        /// ディープコピーの作成
        /// </summary>
        /// <param name="source">設定元</param>
        public MethodWavelengthSetting2D(MethodWavelengthSetting2D source)
            : base(source)
        {
            this.Acquire = source.Acquire;
            this.UseReference = source.UseReference;
        }

        /// <summary>
        /// データの文字列を取得
        /// </summary>
        /// <returns>取得した文字列</returns>
        public override string GetMethodText()
        {
            // Appends to the base text, so the default setting reads as the chromatogram type text
            // followed by ", 500 nm/Bw:200 nm, Ref".
            return base.GetMethodText()
                + (UseReference ? ", Ref" : "");
        }

        /// <summary>Gets the display text from the acquisition method setting data.
        /// </summary>
        /// <param name="isDetail">Indicates whether the text is detailed or not.</param>
        /// <returns>Text to be used with the status UI of the acquisition method setting data.</returns>
        public string GetAcquisitionSettingTextForStatusUI(bool isDetail)
        {
            string text = "";

            // True gives the multi-line form built from literal strings; false gives the single
            // form built from the resource formats.
            if (isDetail)
            {
                text = GetWavelengthSettingTextForDetailStatusUI(this);
            }
            else
            {
                text = GetWavelengthSettingTextForStatusUI(this);
            }

            return text;
        }

        private static string GetWavelengthSettingTextForStatusUI(MethodWavelengthSetting2D data)
        {
            string text = "";
            // A chromatogram type outside the three handled cases leaves the text empty.
            switch (data.ChromatogramType)
            {
                case MethodData.EnumChromatogramType.Absorbance:
                    // Wavelength and bandwidth fill both resource formats; UseReference only
                    // decides which resource is used.
                    if(data.UseReference)
                        text = string.Format(Properties.Resources.StatusUI_AbsorbanceFormatUseReference, data.Wavelength, data.Bandwidth);
                    else
                    text = string.Format(Properties.Resources.StatusUI_AbsorbanceFormatNoRerefence, data.Wavelength, data.Bandwidth);
                    break;
                case MethodData.EnumChromatogramType.MaxPlot:
                    text = string.Format(Properties.Resources.StatusUI_MaxPlotFormat, data.FromWavelength, data.ToWavelength);
                    break;
                case MethodData.EnumChromatogramType.Average:
                    text = string.Format(Properties.Resources.StatusUI_AverageFormat, data.FromWavelength, data.ToWavelength);
                    break;
            }
            return text;
        }

        private static string GetWavelengthSettingTextForDetailStatusUI(MethodWavelengthSetting2D data)
        {
            string text = "";
            string refText = "";

            // refText stays empty without a reference, so the first line then ends with a space,
            // e.g. "Absorbance \n500 / 200 nm" for the defaults.
            if (data.UseReference)
            {
                refText = "(Ref.)";
            }

            switch (data.ChromatogramType)
            {
                case MethodData.EnumChromatogramType.Absorbance:
                    text = string.Format("Absorbance {0}\n{1} / {2} nm", refText, data.Wavelength, data.Bandwidth);
                    break;
                case MethodData.EnumChromatogramType.MaxPlot:
                    // Max plot shows the range and the bandwidth, e.g. "Max plot (Ref.)\n290-600 /
                    // 200 nm" for the defaults, while Average leaves the bandwidth out.
                    text = string.Format("Max plot {0}\n{1}-{2} / {3} nm", refText, data.FromWavelength, data.ToWavelength, data.Bandwidth);
                    break;
                case MethodData.EnumChromatogramType.Average:
                    text = string.Format("Average {0}\n{1}-{2} nm", refText, data.FromWavelength, data.ToWavelength);
                    break;
            }
            return text;
        }

        private static string GetChromatogramTypeShortText(MethodWavelengthSetting2D data, bool addReferenceText = false)
        {
            string text = "";
            if (addReferenceText && data.UseReference)
            {
                text = "(Ref.)";
            }
            switch (data.ChromatogramType)
            {
                case MethodData.EnumChromatogramType.Absorbance:
                    text = string.Format("{0} / {1}", data.Wavelength, data.Bandwidth);
                    break;
                case MethodData.EnumChromatogramType.MaxPlot:
                    // For the default range and bandwidth this yields "Max. 290-600 / 200".
                    text = string.Format("Max. {0}-{1} / {2}", data.FromWavelength, data.ToWavelength, data.Bandwidth);
                    break;
                case MethodData.EnumChromatogramType.Average:
                    text = string.Format("{0} / {1}", data.Wavelength, data.Bandwidth);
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
        public static bool AreEqual(MethodWavelengthSetting2D source, MethodWavelengthSetting2D target)
		{
			// The base comparison checks channel, type and only the wavelength fields that matter
			// for that type; a difference in either flag checked after it also makes the settings
			// unequal.
			if (MethodWavelengthSettingBase.AreEqual(source, target) == false)
			{
				return false;
			}

			if (source.Acquire != target.Acquire)
			{
				return false;
			}

			if (source.UseReference != target.UseReference)
			{
				return false;
			}

			return true;
		}

        internal override bool ValidateData(out string errorMessage)
        {
            // A channel that is not acquired passes with an empty message whatever its wavelength
            // values, so out-of-range values do not fail validation here while acquisition is off.
            if (Acquire == false)
            {
                errorMessage = "";
                return true;
            }

            return base.ValidateData(out errorMessage);
        }

        /// <summary>
        /// 基底クラスのデータをコピー
        /// </summary>
        /// <param name="source">設定元</param>
        public override void CopyData(MethodWavelengthSettingBase source)
        {
            // A source for a different channel is ignored entirely, leaving this instance
            // unchanged.
            if (this.ChannelNumber != source.ChannelNumber)
            {
                return;
            }
            base.CopyData(source);
            // The as cast yields null for a base or analog setting, which selects the fallback
            // branch.
            var data2D = source as MethodWavelengthSetting2D;
            if (data2D != null)
            {
                this.UseReference = data2D.UseReference;
                this.Acquire = data2D.Acquire;
            }
            else
            {
                this.UseReference = true;
            }
        }
    }
}
