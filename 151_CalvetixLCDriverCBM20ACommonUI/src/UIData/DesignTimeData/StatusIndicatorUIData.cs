namespace Calvetix.LCDriver.CBM20A.CommonUI.UIData.DesignTimeData
{
    using CBM20A.CommonUI.Resources;

    /// <summary>
    /// Design Time Data For StatusIndicatorUIData
    /// </summary>
    public class StatusIndicatorUIData : CBM20A.CommonUI.UIData.StatusIndicatorUIData
    {
        /// <summary>
        /// StatusIndicatorColor
        /// </summary>
        public EnumStatusIndicatorStatus StatusIndicatorColor
        {
            get
            {
                // Fixed values that show the running look of the indicator in the designer.
                return EnumStatusIndicatorStatus.Running;
            }
        }

        /// <summary>
        /// Is Visible AnalysisTime
        /// </summary>
        public bool IsVisibleAnalysisTime
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Formatted Analysis Time
        /// </summary>
        public string FormattedAnalysisTime
        {
            get
            {
                // The two sample numbers fill the two placeholders of the localized analysis-time
                // format.
                return string.Format(SystemStatus.Format_AnalysisTime, 1.2345, 19.8765);
            }
        }

        /// <summary>
        /// Status Text
        /// </summary>
        public string StatusText
        {
            get
            {
                return SystemStatus.Running;
            }
        }
    }
}
