/*
 * Report item filter driven by the configuration's stand-alone flag.
 */
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.PDA.Report
{
    class ConfigReportItemFilter : IReportItemFilter
    {
        private ConfigData _config;

        public ConfigReportItemFilter(ConfigData config)
        {
            this._config = config;
        }

        #region IReportItemFilter メンバ

        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            // Only UnitID on a stand-alone configuration is hidden; every other ID, and UnitID
            // otherwise, returns true.
            return !(rcKeyValueID == "UnitID" && _config.IsStandAlone);
        }

        #endregion
    }
}
