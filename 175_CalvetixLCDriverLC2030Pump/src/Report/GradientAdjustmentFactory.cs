/*
 * Builds the gradient adjustment section of a method report. Create starts from an empty section
 * that SectionReportDataCollector produces for the given section ID and resource manager, then
 * adds one parameter whose value is the text chosen by CreateGradientAdjustmentValue. That text
 * depends on the method's adjustment mode and, for the before-injection and after-injection modes,
 * on whether the adjustment is measured in volume or in time.
 */
using System.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LC2030.Pump.Resources;

namespace Calvetix.LCDriver.LC2030.Pump.Report
{
    /// <summary>
    /// グラジエント調整条件（レポート）を作成するレポートファクトリ
    /// </summary>
    public class GradientAdjustmentFactory
    {
        private ParameterDataFactory _parameterDataFactory;
        private ResourceManager _resourceReportSection;
        private PumpProperty _property;

        /// <summary>
        /// 静的Method情報の作成に必要な情報を設定して初期化
        /// </summary>
        public GradientAdjustmentFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, PumpProperty property)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
            _property = property;
        }

        /// <summary>
        /// 静的Method情報のSectionDataを作成を行う
        /// </summary>
        /// <param name="sectionID"></param>
        /// <param name="propertyManager"></param>
        /// <param name="methodData"></param>
        /// <returns></returns>
        public SectionData Create(string sectionID, UCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            // No item filter is passed, and only the empty section shell is taken from the
            // collector; the whole section content is the single parameter added below.
            SectionData retSection = new SectionReportDataCollector(sectionID, _resourceReportSection, (IReportItemFilter)null).CreateEmptySection();

            ParameterData retParameter = new ParameterData();
            retParameter.ID = "GradientAdjustment";
            retParameter.Name = MethodReportStrings.GradientAdjustment;
            retParameter.Value = CreateGradientAdjustmentValue(methodData);
            retSection.Add(retParameter);

            return retSection;
        }

        /// <summary>
        /// Maps the adjustment mode to localized text; None and any mode not listed both give the
        /// None text, and Auto inserts no value.
        /// </summary>
        private string CreateGradientAdjustmentValue(MethodData methodData)
        {
            switch (methodData.GradientAdjustmentMode)
            {
                case MethodData.EnumGradientAdjustmentMode.None:
                    {
                        return MethodReportStrings.GradientAdjustment_None;
                    }
                case MethodData.EnumGradientAdjustmentMode.Auto:
                    {
                        return MethodReportStrings.GradientAdjustment_Auto;
                    }
                case MethodData.EnumGradientAdjustmentMode.BeforeInjection:
                    {
                        // Only the Volume unit uses the volume value; any other unit falls back to
                        // the time value. string.Format places that value into the {0}-style slot
                        // of the localized template.
                        if (methodData.GradientAdjustmentUnit == MethodData.EnumGradientAdjustmentUnit.Volume)
                        {
                            return string.Format(MethodReportStrings.GradientAdjustment_BeforeVolume, methodData.GradientAdjustmentValue_Volume);
                        }
                        else
                        {
                            return string.Format(MethodReportStrings.GradientAdjustment_BeforeTime, methodData.GradientAdjustmentValue_Time);
                        }
                    }
                // Applies the same unit rule as before injection, using the after-injection
                // templates.
                case MethodData.EnumGradientAdjustmentMode.AfterInjection:
                    {
                        if (methodData.GradientAdjustmentUnit == MethodData.EnumGradientAdjustmentUnit.Volume)
                        {
                            return string.Format(MethodReportStrings.GradientAdjustment_AfterVolume, methodData.GradientAdjustmentValue_Volume);
                        }
                        else
                        {
                            return string.Format(MethodReportStrings.GradientAdjustment_AfterTime, methodData.GradientAdjustmentValue_Time);
                        }
                    }
                default:
                    {
                        return MethodReportStrings.GradientAdjustment_None;
                    }
            }
        }
    }
}
