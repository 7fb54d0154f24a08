/*
 * Represents a 2D wavelength setting: it adds an Acquire flag and a UseReference flag to the
 * shared wavelength fields of the base class. The base class builds the method summary text, and
 * this class appends a reference marker when UseReference is set. For status display, one public
 * entry point picks a short format built from resource strings or a detailed multi-line English
 * format. Equality, validation and copying each run the base logic and then account for the two
 * flags. When Acquire is false, validation is skipped, and data is copied only between settings
 * that have the same ChannelNumber.
 */
using System;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.PDA.Properties;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    public class MethodWavelengthSetting2D : MethodWavelengthSettingBase
    {

        /// <summary>
        /// Gets or sets a value indicating whether acquire.
        /// </summary>
        /// <value>
        /// <c>true</c> if acquire; otherwise, <c>false</c>.
        /// </value>
        public bool Acquire { get; set; }


        /// <summary>
        /// Gets or sets a value indicating whether use ref's.
        /// </summary>
        /// <value>
        /// <c>true</c> if use ref's; otherwise, <c>false</c>.
        /// </value>
        public bool UseReference { get; set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="MethodWavelengthSetting2D"/> class.
        /// </summary>
        public MethodWavelengthSetting2D() : base()
        {
            // 初期値
            this.Acquire = true;
            // Both flags default to true, so a new setting acquires and uses a reference until
            // told otherwise.
            this.UseReference = true;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="MethodWavelengthSetting2D" /> class.
        /// </summary>
        /// <param name="source">The source.</param>
        public MethodWavelengthSetting2D(MethodWavelengthSetting2D source) : base(source)
        {
            // The base copy constructor has already copied the type, channel and wavelength
            // fields, so only the two flags are copied here.
            this.Acquire = source.Acquire;
            this.UseReference = source.UseReference;
        }


        public override string GetMethodText()
        {
            string ideAcqMethod = base.GetMethodText();
            // The marker is appended to whatever the base text is, so a summary "X" becomes "X,
            // Ref"; with UseReference false the base text is returned unchanged.
            ideAcqMethod += this.UseReference ? ", Ref" : "";
            return ideAcqMethod;
        }


        /// <summary>
        /// Get the parameter Text
        /// </summary>
        /// <param name="isDetail">Shown on the monitor screen.</param>
        /// <returns></returns>
        public string GetAcquisitionSettingTextForStatusUI(bool isDetail)
        {
            string strMethodValue = "";
            // isDetail picks the multi-line English format; otherwise the format comes from
            // localized resource strings.
            if (isDetail)
            {
                strMethodValue = GetWavelengthSettingTextForDetailStatusUI(this);
            }
            else
            {
                strMethodValue = GetWavelengthSettingTextForStatusUI(this);
            }
            return strMethodValue;
        }


        /// <summary>
        /// 波長設定をMTX, AGS向けの文字表現する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string GetWavelengthSettingTextForStatusUI(MethodWavelengthSetting2D data)
        {
            string strWavelength = "";
            // Any ChromatogramType other than the three handled here leaves the result as an empty
            // string.
            switch (data.ChromatogramType)
            {
                case MethodData.EnumChromatogramType.Absorbance:
                    // The reference flag only selects which of two resource formats is used; both
                    // receive Wavelength then Bandwidth as arguments 0 and 1.
                    if (data.UseReference == true)
                    {
                        strWavelength = String.Format(Properties.Resources.StatusUI_AbsorbanceFormatUseReference, data.Wavelength, data.Bandwidth);
                    }
                    else
                    {
                        strWavelength = String.Format(Properties.Resources.StatusUI_AbsorbanceFormatNoRerefence, data.Wavelength, data.Bandwidth);
                    }
                    break;
                case MethodData.EnumChromatogramType.MaxPlot:
                    // Range types pass FromWavelength and ToWavelength; Bandwidth is not given to
                    // these resource formats.
                    strWavelength = String.Format(Properties.Resources.StatusUI_MaxPlotFormat, data.FromWavelength, data.ToWavelength);
                    break;
                case MethodData.EnumChromatogramType.Average:
                    strWavelength = String.Format(Properties.Resources.StatusUI_AverageFormat, data.FromWavelength, data.ToWavelength);
                    break;
            }
            return strWavelength;
        }


        /// <summary>
        /// MCF向けに波長設定を文字表現する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string GetWavelengthSettingTextForDetailStatusUI(MethodWavelengthSetting2D data)
        {
            string strWavelength = "";

            // 元々はclr aboにあり、再度作成するがCBMからは使用しない方向。
            string refText = "";
            // The marker is placed after the type name in every case below, so it appears for all
            // three chromatogram types.
            if (data.UseReference == true)
            {
                refText = "(Ref.)";
            }

            switch (data.ChromatogramType)
            {
                case MethodData.EnumChromatogramType.Absorbance:
                    // Example: Wavelength 254, Bandwidth 4 and UseReference true give "Absorbance
                    // (Ref.)\n254 / 4 nm"; with UseReference false a space is left before the line
                    // break.
                    strWavelength = String.Format("Absorbance {0}\n{1} / {2} nm", refText, data.Wavelength, data.Bandwidth);
                    break;
                case MethodData.EnumChromatogramType.MaxPlot:
                    // Example with the base defaults (290, 600, bandwidth 200) and a reference:
                    // "Max plot (Ref.)\n290-600 / 200 nm". The doubles use default formatting, so
                    // 254.5 prints as "254.5".
                    strWavelength = String.Format("Max plot {0}\n{1}-{2} / {3} nm", refText, data.FromWavelength, data.ToWavelength, data.Bandwidth);
                    break;
                case MethodData.EnumChromatogramType.Average:
                    // Average shows only the range, with no bandwidth.
                    strWavelength = String.Format("Average {0}\n{1}-{2} nm", refText, data.FromWavelength, data.ToWavelength);
                    break;
            }
            return strWavelength;
        }


        /// <summary>
        /// 表現文字取得
        /// </summary>
        /// <param name="data"></param>
        /// <param name="addReferenceText"></param>
        /// <returns></returns>
        private static string GetChromatogramTypeShortText(MethodWavelengthSetting2D data, bool addReferenceText = false)
        {
            // 元々はclr aboにあり、再度作成するがCBMからは使用しない方向。
            // 周辺のAcquisitionに関するUI設計が変わるのでそちらを参考にして取り扱う。
            string refText = "";
            // The marker is produced only when the caller asks for it and UseReference is set.
            if (addReferenceText && data.UseReference == true)
            {
                refText = "(Ref.)";
            }

            // Each of the three listed cases replaces ret with its own text, so refText is what
            // gets returned only for other chromatogram types.
            string ret = refText;
            switch (data.ChromatogramType)
            {
                case MethodData.EnumChromatogramType.Absorbance:
                    ret = String.Format("{0} / {1}", data.Wavelength, data.Bandwidth);
                    break;
                case MethodData.EnumChromatogramType.MaxPlot:
                    ret = String.Format("Max. {0}-{1} / {2}", data.FromWavelength, data.ToWavelength, data.Bandwidth);
                    break;
                case MethodData.EnumChromatogramType.Average:
                    ret = String.Format("{0} / {1}", data.Wavelength, data.Bandwidth);
                    break;
            }
            return ret;
        }


        /// <summary>
        /// 2つのデータが同一かを調べます。
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public static bool AreEqual(MethodWavelengthSetting2D source, MethodWavelengthSetting2D target)
        {
            // The base comparison checks the channel, the type and the fields that the type uses;
            // the flags are compared only after it passes.
            bool baseComparison = MethodWavelengthSettingBase.AreEqual(source, target);
            if (baseComparison == false)
            {
                return false;
            }

            // 取得
            if (source.Acquire != target.Acquire)
            {
                return false;
            }

            // リファレンス
            if (source.UseReference != target.UseReference)
            {
                return false;
            }

            // ここまで来たら同一の値
            return true;
        }


        /// <summary>
        /// Validate data of this instance on the analytical method edit situation.
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        internal override bool ValidateData(out string errorMessage)
        {
            // 取得しない場合はValidateが非アクティブなので真始動としてTrueを返す。
            if (this.Acquire == false)
            {
                // A setting that is not acquired is reported as valid with an empty message,
                // whatever its wavelength values are.
                errorMessage = "";
                return true;
            }

            // chromatogramTypeによります。
            return base.ValidateData(out errorMessage);
        }


        /// <summary>
        /// 他のインスタンスのデータをコピーする。
        /// </summary>
        /// <param name="source"></param>
        public override void CopyData(MethodWavelengthSettingBase source)
        {
            // チャンネル号機により、データをコピーできない可能性があるので処理しない。
            if (this.ChannelNumber != source.ChannelNumber)
            {
                // When the channels differ nothing is copied, not even the base fields.
                return;
            }

            // まずは基底部分をコピーし、個別部分をコピーする。
            base.CopyData(source);


            //UseRefer
            MethodWavelengthSetting2D source2D = source as MethodWavelengthSetting2D;
            // Acquire is copied only from another 2D setting; for any other source type it keeps
            // its current value while UseReference is reset to true.
            if (source2D != null)
            {
                this.UseReference = source2D.UseReference;
                this.Acquire = source2D.Acquire;
            }
            else
            {
                // 型が異なるデータが来た場合にはデフォルト値
                this.UseReference = true;
            }
        }
    }
}
