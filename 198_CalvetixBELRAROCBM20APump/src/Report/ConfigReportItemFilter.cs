/*
 * Decides which pump configuration items appear on a configuration report, using a PumpProperty
 * built once from the ConfigData given to the constructor. The valve serial number and unit ID for
 * pumps A to C show only when that pump's valve is installed. The mobile-phase mixing flag also
 * needs mixing capability. Every other ID is shown.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Report
{
    /// <summary>
    /// コンフィグ情報レポート用のフィルター
    /// </summary>
    public class ConfigReportItemFilter : LCBase.IReportItemFilter
    {
        private PumpProperty _property;

        public ConfigReportItemFilter(ConfigData config)
        {
            _property = new PumpProperty(config);
        }

        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            if (rcKeyValueID == "PumpA_Valve_SerialNumber" || rcKeyValueID == "PumpA_Valve_UnitID")
            {
                return _property.IsValveInstalled("A");
            }
            else if (rcKeyValueID == "PumpA_Valve_MobilePhaseMixingEnabled")
            {
                // CanMobilePhaseMixing is evaluated first, and IsValveInstalled is called only
                // when it returns true.
                return _property.CanMobilePhaseMixing("A") && _property.IsValveInstalled("A");
            }

            else if (rcKeyValueID == "PumpB_Valve_SerialNumber" || rcKeyValueID == "PumpB_Valve_UnitID")
            {
                return _property.IsValveInstalled("B");
            }
            else if (rcKeyValueID == "PumpB_Valve_MobilePhaseMixingEnabled")
            {
                return _property.CanMobilePhaseMixing("B") && _property.IsValveInstalled("B");
            }

            else if (rcKeyValueID == "PumpC_Valve_SerialNumber" || rcKeyValueID == "PumpC_Valve_UnitID")
            {
                return _property.IsValveInstalled("C");
            }
            else if (rcKeyValueID == "PumpC_Valve_MobilePhaseMixingEnabled")
            {
                return _property.CanMobilePhaseMixing("C") && _property.IsValveInstalled("C");
            }

            return true;
        }
    }
}
