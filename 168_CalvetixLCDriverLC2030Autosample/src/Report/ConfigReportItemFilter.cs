/*
 * Hides the DelayCorrectionVolume entry from the report only when DeviceType.IsMTModel reports the
 * configured model as an MT model, and shows every other entry.
 */
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.Autosampler.Report
{
    public class ConfigReportItemFilter : IReportItemFilter
    {
        private ConfigData _config;
        public ConfigReportItemFilter(ConfigData config)
        {
            _config = config;
        }

        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            if ("DelayCorrectionVolume" == rcKeyValueID && DeviceType.IsMTModel(_config.Model))
            {
                return false;
            }
            return true;
        }
    }
}
