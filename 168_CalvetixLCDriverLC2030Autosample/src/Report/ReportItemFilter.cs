/*
 * Decides for each report key ID whether its parameter is printed, from settings in the method
 * passed to the constructor and from an AutosamplerProperty built from that method's configuration
 * XML. The listed IDs depend on a mode, a flag or an option setting, and every other ID is shown.
 */
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.Autosampler.Report
{
    /// <summary>
    /// レポート出力時のアイテムフィルターです。
    /// </summary>
    public class ReportItemFilter : IReportItemFilter
    {
        private readonly MethodData _method;
        /// <summary>
        /// Built once from the method's ConfigurationXml; only the on-time injection check reads
        /// it.
        /// </summary>
        AutosamplerProperty _property;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="method">測定条件</param>
        public ReportItemFilter(MethodData method)
        {
            _method = method;
            _property = new AutosamplerProperty(_method.ConfigurationXml);
        }


        /// <summary>
        /// ReportKey情報IDを渡し、パラメータが出力対象であるかの可否を返します。
        /// </summary>
        /// <param name="rcKeyValueID">ReportKey情報ID</param>
        /// <returns>出力する／しない</returns>
        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            switch (rcKeyValueID)
            {
                case "PretreatmentOverlapTime":
                    // The overlap time is shown only in manual overlap mode.
                    return _method.PretreatmentOverlap == MethodData.EnumPretreatmentOverlapMode.Manual;

                case "AirGapVolume":
                    return _method.UseAirGapVolume;

                // Both rack plate IDs share the same rule.
                case "RackPlateL":
                case "RackPlateR":
                    return _method.CheckRackInAnalysis;

                case "UseOnTimeInjection":
                    return IsOnTimeSettingShown();

                // This depends on a global option setting, not on the method.
                case "InjectionVolume":
                    return OptionalSettings.Settings.MethodVolumeEnabled;

                case "Pretreat_CoInjection_UseAdvancedSetting":
                    return _method.PretreatMode == MethodData.EnumPretreatMode.CoInjection;

                // Any ID not listed here is always printed.
                default:
                    return true;
            }
        }

        /// <summary>
        /// The on-time injection setting is shown when it is turned on, and also when gradient
        /// adjustment is not supported, even if it is off.
        /// </summary>
        private bool IsOnTimeSettingShown()
        {
            if (_method.UseOnTimeInjection)
            {
                return true;
            }

            return !_property.GradientAdjustmentSupported;
        }
    }
}
