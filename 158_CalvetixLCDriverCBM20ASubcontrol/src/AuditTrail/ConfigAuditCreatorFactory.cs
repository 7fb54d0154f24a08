/*
 * Picks how a config audit-trail entry's text is built from its id. If the id names the serial
 * number, unit ID or model of one of six listed units, the creator gets that unit's display name
 * from the report resources as its category. Any other id gets a default creator under "Config".
 */
using System.Collections.Generic;
using System.Text;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.CBM20A.Subcontroller.Report;

namespace Calvetix.LCDriver.CBM20A.Subcontroller.AuditTrail
{
    public class ConfigAuditCreatorFactory : IAuditTextCreatorFactory
    {
        public IAuditTextCreator Get(string id, string title)
        {
            System.Resources.ResourceManager rm = ConfigReportSection.ResourceManager;

            List<string> idList = new List<string>();
            idList.Add("ValveA");
            idList.Add("ValveB");
            idList.Add("ValveC");
            idList.Add("ValveD");
            idList.Add("DegassingUnit");
            idList.Add("SolenoidValve");

            foreach (string model in idList)
            {
                // For example, id "ValveB_Model" matches model "ValveB", so the category is the
                // resource string "ValveB_Name".
                if (id == model + "_SerialNumber" || 
                    id == model + "_UnitID" ||
                    id == model + "_Model")
                {
                    return new DefaultWithCategoryCreator(title, rm.GetString(model + "_Name"));
                }
            }
            
            return new DefaultAuditTextCreator("Config", title);
        }
    }
}
