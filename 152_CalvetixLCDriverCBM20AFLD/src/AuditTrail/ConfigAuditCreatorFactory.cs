/*
 * Picks the audit text creator for each config setting: ids listed in the system-check member
 * string are tagged with that section's name, and every other id falls under the "Config"
 * category.
 */
using System.Linq;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.CBM20A.FLD.Report;

namespace Calvetix.LCDriver.CBM20A.FLD.AuditTrail
{
    /// <summary>
    /// 設定の監査証跡出力内容の生成
    /// </summary>
    public class ConfigAuditCreatorFactory : IAuditTextCreatorFactory
    {
        /// <summary>
        /// Split keeps any spaces around the commas, so an id matches only when it is listed
        /// exactly: "A,B" matches "B", but "A, B" does not.
        /// </summary>
        public IAuditTextCreator Get(string id, string title)
        {
            // Ids listed in the system-check section get that section's category.
            if (ConfigReportSection.SystemCheckSettings_Member.Split(',').Contains(id))
            {
                return new DefaultWithCategoryCreator(title, ConfigReportSection.SystemCheckSettings_Name);
            }
            return new DefaultAuditTextCreator("Config", title);
        }
    }
}
