/*
 * Decides per report key ID whether a configuration entry is printed: UnitID is hidden when the
 * held configuration is standalone, and every other ID, or UnitID otherwise, is shown.
 */
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.PDA.Report
{
    class ConfigReportItemFilter : IReportItemFilter
    {
        private ConfigData _config;

        public ConfigReportItemFilter(ConfigData config)
        {
            _config = config;
        }

        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            switch (rcKeyValueID)
            {
                case "UnitID":
                    // if module is standalone, do not show unit IDs.
                    if (_config.IsStandAlone)
                    {
                        return false;
                    }
                    break;
            }

            return true;
        }
    }
}
