/*
 * Picks an audit text creator for a config item by its id. Column nickname ids, the rotary valve
 * rotation check and valve serial or type ids get a creator tagged with their report section;
 * other ids get a default creator.
 */
using Calvetix.LCDriver.DataHelper.AuditTrail;
using System.Text.RegularExpressions;
using Calvetix.LCDriver.LC2030.Oven.Report;

namespace Calvetix.LCDriver.LC2030.Oven.AuditTrail
{
    /// <summary>
    /// コンフィグ監査取得テキスト
    /// </summary>
    public class ConfigAuditCreatorFactory : IAuditTextCreatorFactory
    {
        public IAuditTextCreator Get(string id, string title)
        {
            // The pattern has no anchors, so any id that contains, for example, "Column3_Nickname"
            // matches. "Column7_Nickname" does not match and reaches the default.
            var columnNickname = new Regex("Column[1-6]_Nickname");
            if (columnNickname.IsMatch(id))
            {
                return new DefaultWithCategoryCreator(title, ConfigReportSection.ColumnSettings_Name);
            }
            // 最終バルブ回転履歴
            else if (id == "SystemCheck_RotaryValveRotations")
            {
                return new DefaultWithCategoryCreator(title, ConfigReportSection.SystemCheckSettings_Name);
            }
            // バルブ情報
            else if (id == "Valve_SerialNumber" ||
                id == "Valve_Type")
            {
                return new DefaultWithCategoryCreator(title, ConfigReportSection.Valve_Name);
            }

            // Ids that match no case above are labelled with the fixed "Config" text.
            return new DefaultAuditTextCreator("Config", title);
        }
    }
}
