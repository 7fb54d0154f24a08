/*
 * Holds one PDA channel's wavelength setting, adding two flags, Acquire and UseReference, to
 * MethodWavelengthSettingBase, and renders it as method text and as status tile text. Both flags
 * start true and pass together through the copy constructor and CopyData. Acquire decides whether
 * ValidateData checks anything at all. UseReference adds a reference marker to the method text and
 * picks between the two absorbance formats on the status tile.
 */
using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.PDA.Properties;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// Channel setting with acquisition and reference flags; Acquire gates validation.
    /// </summary>
    public class MethodWavelengthSetting2D : MethodWavelengthSettingBase
    {

        /// <summary>
        /// When false, ValidateData passes with an empty message and never reaches the base checks.
        /// </summary>
        public bool Acquire { get; set; }

        /// <summary>
        /// Appends ", Ref" in GetMethodText and selects the reference format for absorbance on the
        /// status tile; MaxPlot and Average text ignore it.
        /// </summary>
        public bool UseReference { get; set; }

        public MethodWavelengthSetting2D() : base()
        {
            // 初期値
            this.Acquire = true;
            this.UseReference = true;
        }

        /// <summary>
        /// The two flags are taken from source here, after base(source) has run.
        /// </summary>
        public MethodWavelengthSetting2D(MethodWavelengthSetting2D source) : base(source)
        {
            this.Acquire = source.Acquire;
            this.UseReference = source.UseReference;
        }

        public override string GetMethodText()
        {
            string ideAcqMethod = base.GetMethodText();
            // With UseReference true, the base text is followed by ", Ref"; with it false, the
            // base text is returned as it is.
            ideAcqMethod += this.UseReference ? ", Ref" : "";
            return ideAcqMethod;
        }

        /// <summary>
        /// Get the parameter Text shown on the status tile.
        /// </summary>
        public string GetAcquisitionSettingTextForStatusUI()
        {
            return GetWavelengthSettingTextForStatusUI(this);
        }

        /// <summary>
        /// 波長設定をMTX, AGS向けの文字表現する
        /// </summary>
        /// <param name="data"></param>
        private static string GetWavelengthSettingTextForStatusUI(MethodWavelengthSetting2D data)
        {
            string strWavelength = "";
            // Absorbance shows one wavelength with its bandwidth, while MaxPlot and Average show a
            // From–To range; any other chromatogram type returns an empty string.
            switch (data.ChromatogramType)
            {
                case MethodData.EnumChromatogramType.Absorbance:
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
                    strWavelength = String.Format(Properties.Resources.StatusUI_MaxPlotFormat, data.FromWavelength, data.ToWavelength);
                    break;
                case MethodData.EnumChromatogramType.Average:
                    strWavelength = String.Format(Properties.Resources.StatusUI_AverageFormat, data.FromWavelength, data.ToWavelength);
                    break;
            }
            return strWavelength;
        }

        /// <summary>
        /// Validate data of this instance on the analytical method edit situation.
        /// </summary>
        /// <param name="errorMessage"></param>
        internal override bool ValidateData(out string errorMessage)
        {
            // 取得しない場合はValidateが非アクティブなので真始動としてTrueを返す。
            if (this.Acquire == false)
            {
                errorMessage = "";
                return true;
            }

            // chromatogramTypeによります。
            return base.ValidateData(out errorMessage);
        }

        /// <summary>
        /// 他のインスタンスのデータをコピーする。
        /// </summary>
        public override void CopyData(MethodWavelengthSettingBase source)
        {
            // チャンネル号機により、データをコピーできない可能性があるので処理しない。
            if (this.ChannelNumber != source.ChannelNumber)
            {
                // Settings of different channels are left untouched, including their base part.
                return;
            }

            // まずは基底部分をコピーし、個別部分をコピーする。
            base.CopyData(source);

            //UseRefer
            MethodWavelengthSetting2D source2D = source as MethodWavelengthSetting2D;
            // A source of another MethodWavelengthSettingBase type carries no flags, so
            // UseReference falls back to true while Acquire keeps its current value.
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
