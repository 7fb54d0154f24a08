/*
 * Decides which configuration items appear on a report. Relay-related items are hidden unless the
 * configured model is CBM20A. Of the two SystemPMax value items, only the one that matches the
 * current SystemPMaxMode is shown.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.CBM20A.SystemController.Report
{
    public class ConfigReportItemFilter : IReportItemFilter
    {
        ConfigData _config;
        public ConfigReportItemFilter(ConfigData config)
        {
            _config = config;
        }

        /// <summary>
        /// Any ID not listed here returns true, so new items are shown by default.
        /// </summary>
        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            switch (rcKeyValueID)
            {
                case "TurnOffRelaysOnError":
                case "Relay3":
                case "Relay4":
                    return (_config.Model == EnumSysconType.CBM20A);
                case "SystemPMaxValue":
                    return (_config.SystemPMaxMode == 3);
                case "SystemPMaxAutoValue":
                    return (_config.SystemPMaxMode == 2);
                default:
                    return true;
            }
        }
    }
}
