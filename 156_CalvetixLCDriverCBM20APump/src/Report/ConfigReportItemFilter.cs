/*
 * Decides which configuration items appear in the report. For pumps A–C, the valve serial number
 * and unit ID are shown only when that pump has a valve. The mixing setting also needs a valve
 * that supports mixing, and every other ID is shown.
 */
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.Pump.Report
{
    /// <summary>
    /// コンフィグ情報レポート用のフィルター
    /// バルブの項目は、そのポンプにバルブが接続されている場合のみ表示します（混合有無は混合可能なバルブのみ）。
    /// </summary>
    public class ConfigReportItemFilter : IReportItemFilter
    {
        private PumpProperty _property;

        public ConfigReportItemFilter(ConfigData config)
        {
            _property = new PumpProperty(config);
        }

        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            foreach (string pumpID in new string[] { "A", "B", "C" })
            {
                string prefix = "Pump" + pumpID + "_Valve_";
                // Returns at the first matching prefix, so later pump IDs are not checked.
                if (rcKeyValueID == prefix + "SerialNumber" || rcKeyValueID == prefix + "UnitID")
                {
                    return _property.IsValveInstalled(pumpID);
                }
                if (rcKeyValueID == prefix + "MobilePhaseMixingEnabled")
                {
                    return _property.CanMobilePhaseMixing(pumpID) && _property.IsValveInstalled(pumpID);
                }
            }
            return true;
        }
    }
}
