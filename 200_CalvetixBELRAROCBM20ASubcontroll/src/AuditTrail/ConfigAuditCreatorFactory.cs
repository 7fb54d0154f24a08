/*
 * Picks the audit-trail text creator for one configuration item. Serial number, unit ID and model
 * items of the listed units get a category label taken from the report resources. Every other item
 * gets the generic "Config" creator.
 */
using System.Collections.Generic;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using Calvetix.BELRARO.CBM20A.Subcontroller.Report;
using Calvetix.BELRARO.CBM20A.Subcontroller.Properties;

namespace Calvetix.BELRARO.CBM20A.Subcontroller.AuditTrail
{
    /// <summary>
    /// 監査証跡テキスト成形クラス
    /// </summary>
    public class ConfigAuditCreatorFactory : IAuditTextCreatorFactory
    {
        /// <summary>監査証跡テキスト成形オブジェクトの作成</summary>
        /// <param name="id">項目ID</param>
        /// <param name="title">項目名</param>
        /// <returns>監査証跡テキスト成形オブジェクト</returns>
        public IAuditTextCreator Get(string id, string title)
        {
            System.Resources.ResourceManager resourceManager = ConfigReportSection.ResourceManager;

            List<string> prefix = new List<string>();
            prefix.Add("ValveA");
            prefix.Add("ValveB");
            prefix.Add("ValveC");
            prefix.Add("ValveD");
            prefix.Add("DegassingUnit");
            prefix.Add("SolenoidValve");

            foreach (string p in prefix)
            {
                // For example, id "ValveC_UnitID" matches prefix "ValveC" and takes its category
                // from resource key "ValveC_Name". "ValveC_Installed" matches none of the three
                // suffixes, so it falls through to the default creator.
                if (id == (p + "_SerialNumber") || id == (p + "_UnitID") || id == (p + "_Model"))
                {
                    return new DefaultWithCategoryCreator(title, resourceManager.GetString(p + "_Name"));
                }
            }

            //通常は以下を返します
            return new DefaultAuditTextCreator("Config", title);
        }
    }
}
