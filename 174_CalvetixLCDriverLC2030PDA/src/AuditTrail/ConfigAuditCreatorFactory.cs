/*
 * Picks the audit text creator for a configuration item: IDs in the system check section's member
 * list are recorded under that section's category name, and every other ID under "Config".
 */
using System.Linq;

using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.LC2030.PDA.AuditTrail
{
    /// <summary>
    /// 設定項目の ID から監査証跡テキストの作成クラスを選ぶ。
    /// </summary>
    public class ConfigAuditCreatorFactory : IAuditTextCreatorFactory
    {
        public IAuditTextCreator Get(string id, string title)
        {
            // システムチェック設定の項目はそのカテゴリで記録する。
            var targetSectionNames = Report.ConfigReportSection.SystemCheckSettings_Member.Split(',');
            // Each entry must match the ID exactly. Entries are not trimmed, so a space after a
            // comma in the resource stops that ID from matching.
            if (targetSectionNames.Contains(id))
            {
                return new DefaultWithCategoryCreator(title, Report.ConfigReportSection.SystemCheckSettings_Name);
            }
            return new DefaultAuditTextCreator("Config", title);
        }
    }
}
