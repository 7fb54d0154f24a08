using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// Flat set of display and feature switches for one module. Every bool defaults to false and
    /// every string to null until assigned.
    /// </summary>
    public class ConfigOptions
    {
        /// <summary>
        /// AutoSampler Tray label.
        /// </summary>
        public string ASTrayLabel { get; set; }

        public bool EnableBaselineCheck { get; set; }

        public bool EnablePDA { get; set; }

        public bool EnableSEC { get; set; }

        /// <summary>
        /// If this option is true,System Check will be displayed.
        /// </summary>
        public bool EnableSystemCheck { get; set; }

        public bool EnableSystemSuitability { get; set; }

        public string FirmwareRevision { get; set; }

        public bool HideExpectedTraceGraph { get; set; }

        public string ModuleID { get; set; }

        public bool SampleIdentification { get; set; }

        public string SerialNumber { get; set; }

        public string TabLabel { get; set; }

        public string UniqueStorageName { get; set; }

        public bool WantDownloadTabSupport { get; set; }

        public bool WantFractionCollection { get; set; }

        /// <summary>
        /// If this option is false, Pre/Post Sequence Phase tabs will be hidden.
        /// i.e., the Timed Event tab will be displayed directly under the Run tab.
        /// </summary>
        public bool WantPrePostSequencePhases { get; set; }

        public bool WantUploadMethodSupport { get; set; }

        public bool EnablePretreatment { get; set; }

        public bool MethodVolumeOption { get; set; }
    }
}
