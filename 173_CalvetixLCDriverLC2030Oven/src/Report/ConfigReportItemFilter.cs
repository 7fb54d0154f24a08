/*
 * Decides, from an entry's ID string, whether a configuration report shows that entry. The valve
 * serial number is always hidden, the column nicknames depend on the stored configuration, and any
 * other ID is shown.
 */
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.Oven.Report
{
    public class ConfigReportItemFilter
        : IReportItemFilter
    {
        private ConfigData _config;

        public ConfigReportItemFilter(ConfigData config)
            : base()
        {
            _config = config;
        }

        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            switch (rcKeyValueID)
            {
                case "Valve_SerialNumber": return false;
                case "Column1_Nickname":
                case "Column2_Nickname":
                    return _config.UseColumnSettings;
                // Nicknames 3 to 6 need column settings on and a six-position valve, so with any
                // other valve type only nicknames 1 and 2 can appear.
                case "Column3_Nickname":
                case "Column4_Nickname":
                case "Column5_Nickname":
                case "Column6_Nickname":
                    return _config.UseColumnSettings && _config.Valve_Type == ConfigData.EnumOvenValvePositionType.SixPositionValve;
            }

            return true;
        }
    }
}
